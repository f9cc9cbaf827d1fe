/*
 * Sorts one file into the file-type categories ticked on the fmFFBT form, adding a row to lvFFBT
 * through addItemToLv for each category it matches. CheckForFFBTmatch runs six independent loops:
 * Other, Executable, Encryption, Movies, Images and Compression. A file can therefore get a row
 * from several of them. With cbSearchByExt ticked, only the name's extension decides. Otherwise
 * LanviTra helpers inspect the file, and a row whose extension disagrees with the detected type is
 * coloured and counted in mismatchCountFFBT. Colouring always targets the last item in lvFFBT, so
 * it relies on addItemToLv having just appended the new row.
 */
using AxWMPLib;
using LanviTra;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.XPath;
using WMPLib;

namespace PCFerret
{
    public partial class fmMain : Form
    {
        /// <summary>
        /// fqfn is a full path, and the method reports only through lvFFBT rows and
        /// mismatchCountFFBT. Inside each category loop, break ends that category once the file has
        /// matched, or once it is clear nothing can match, since headers and detected types depend
        /// only on the file. continue moves on to the next ticked item. A break never stops the
        /// later categories, which still run in the order written.
        /// </summary>
        private void CheckForFFBTmatch(string fqfn)
        {
            string fileName = System.IO.Path.GetFileName(fqfn);
            // The dot is stripped and the text uppercased, so the later == tests against uppercase
            // codes work. For "C:\a\report.tar.gz", fileExt is "GZ" because GetExtension returns
            // only the last part. For a name with no extension, fileExt is empty, which ends every
            // extension-mode loop at once.
            string fileExt = System.IO.Path.GetExtension(fqfn).Replace(".", "").ToUpper();
            string folder = System.IO.Path.GetDirectoryName(fqfn);
            // lpBuffer is passed by ref to the header reads in the Movies, Images and Compression
            // loops and is refilled by each of them. footerBuffer takes 0x12 (18) bytes from
            // getFileFooterData and is used only by the image check.
            byte[] lpBuffer = new byte[32];
            byte[] footerBuffer = new byte[0x12];
            // encryptionHeader is a separate 0x20 (32) byte buffer, filled only by the encryption
            // check.
            byte[] encryptionHeader = new byte[0x20];
            // Items are compared by their display text. The string literals in this loop must
            // equal the clbOther entries character for character, or the branch for that entry
            // never fires.
            foreach (object otherItem in fmFFBT.clbOther.CheckedItems)
            {
                // Reset to null for each item, then holds the Office code returned for the file
                // while the current item is tested.
                string validCheckString = null;
                // In extension mode every path through this block ends in break or continue, so
                // the content checks below run only when cbSearchByExt is clear.
                if (fmFFBT.cbSearchByExt.Checked)
                {
                    if (string.IsNullOrEmpty(fileExt))
                    {
                        // With no extension no item in this category can match, so the loop ends
                        // rather than testing each ticked item.
                        break;
                    }
                    // An Adobe item whose extension is not PDF, FDF or AI falls through to the
                    // Office name test below and is skipped there.
                    if (otherItem.ToString() == "Adobe (PDF, FDF, AI)" && ((string.Compare(fileExt, "PDF", true) == 0) || (string.Compare(fileExt, "FDF", true) == 0) || (string.Compare(fileExt, "AI", true) == 0)))
                    {
                        // Extension mode lists fileExt as found and never colours a row or touches
                        // mismatchCountFFBT, here or in any later category.
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    // Only the five Office items go on. Any other item, including Adobe with a
                    // non-matching extension, moves to the next ticked item.
                    if (otherItem.ToString() != "Microsoft Access (ACCDB, MDB)" && otherItem.ToString() != "Microsoft Excel (XLSX, XLS)" && otherItem.ToString() != "Microsoft PowerPoint (PPTX, PPT)" && otherItem.ToString() != "Microsoft Publisher (PUB)" && otherItem.ToString() != "Microsoft Word (DOCX, DOC, ASD)")
                    {
                        continue;
                    }
                    // The code returned for the path is compared below: MDB for Access, XLS for
                    // Excel, PPT for PowerPoint, PUB for Publisher, and DOC or ASD for Word.
                    validCheckString = LanviTra.Utilities.isMSOfficeFileExtensionFFBT(fqfn);
                    // Each bracket is false only when this item and the code form an accepted
                    // pair, so the whole test is true, and the item skipped, when no pair matches.
                    // For the Excel item with code "XLS", the Excel bracket is false and the file
                    // is added. With code "XLS" and the Word item, every bracket is true and the
                    // item is skipped.
                    if (((otherItem.ToString() != "Microsoft Access (ACCDB, MDB)") || (validCheckString != "MDB")) && (((otherItem.ToString() != "Microsoft Excel (XLSX, XLS)") || (validCheckString != "XLS")) && (((otherItem.ToString() != "Microsoft PowerPoint (PPTX, PPT)") || (validCheckString != "PPT")) && (((otherItem.ToString() != "Microsoft Publisher (PUB)") || (validCheckString != "PUB")) && ((otherItem.ToString() != "Microsoft Word (DOCX, DOC, ASD)") || ((validCheckString != "DOC") && (validCheckString != "ASD")))))))
                    {
                        continue;
                    }
                    // A match adds one row and ends the category, so a second ticked Office item
                    // is not tested for this file.
                    this.addItemToLv(fileName, fileExt, folder);
                    break;
                }
                // The next line reads fileID.Extension after this call succeeds, so the two must
                // stay in this order. An identifiable file of another type falls through to the
                // Office test and is skipped there.
                if (otherItem.ToString() == "Adobe (PDF, FDF, AI)" && this.fileID.IsFileIdentifiable(fqfn, null, false))
                {
                    // The identifier may report the combined value "PDF, FDF or AI" as well as a
                    // single code; all four values count as Adobe.
                    if ((((this.fileID.Extension == "PDF") || (this.fileID.Extension == "FDF")) || (this.fileID.Extension == "PDF, FDF or AI")) || (this.fileID.Extension == "AI"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        // Adobe uses check number 0. A false result marks the newly added row red
                        // and counts one mismatch; a true result leaves the row uncoloured.
                        if (!LanviTra.Utilities.isFileExtensionValid(fqfn, 0))
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                            // This method only ever increments mismatchCountFFBT and never resets
                            // it, so the value accumulates across categories and across calls.
                            this.mismatchCountFFBT++;
                        }
                        break;
                    }
                }
                // Content mode again lets only the five Office items past. Adobe items that did
                // not match above end here.
                if (otherItem.ToString() != "Microsoft Access (ACCDB, MDB)" && otherItem.ToString() != "Microsoft Excel (XLSX, XLS)" && otherItem.ToString() != "Microsoft PowerPoint (PPTX, PPT)" && otherItem.ToString() != "Microsoft Publisher (PUB)" && otherItem.ToString() != "Microsoft Word (DOCX, DOC, ASD)")
                {
                    continue;
                }
                // When a settings flag for MSI, DAT, KIC, MSM or MSP is on and the file has that
                // extension, the whole Other category is skipped. This happens before
                // isMSOfficeFileFFBT is called for the file.
                if ((PCFerret.Properties.Settings.Default.FFBTMSI && (fileExt == "MSI")) || (PCFerret.Properties.Settings.Default.FFBTDAT && (fileExt == "DAT")) || (PCFerret.Properties.Settings.Default.FFBTKIC && (fileExt == "KIC")) || (PCFerret.Properties.Settings.Default.FFBTMSM && (fileExt == "MSM")) || (PCFerret.Properties.Settings.Default.FFBTMSP && (fileExt == "MSP")))
                {
                    break;
                }
                validCheckString = LanviTra.Utilities.isMSOfficeFileFFBT(fqfn);
                // DOCX, ASD, XLSX, ACCDB and PPTX are first rewritten to their family's short code,
                // which the test below compares.
                if ((validCheckString == "DOCX") || (validCheckString == "ASD"))
                {
                    validCheckString = "DOC";
                }
                else if (validCheckString == "XLSX")
                {
                    validCheckString = "XLS";
                }
                else if (validCheckString == "ACCDB")
                {
                    validCheckString = "MDB";
                }
                else if (validCheckString == "PPTX")
                {
                    validCheckString = "PPT";
                }
                // At most one pair can hold for a given item and code. A match always adds a row
                // and ends the category, whether or not the extension then checks out; no match
                // moves on to the next ticked item.
                if ((((otherItem.ToString() == "Microsoft Access (ACCDB, MDB)") && (validCheckString == "MDB")) || ((otherItem.ToString() == "Microsoft Excel (XLSX, XLS)") && (validCheckString == "XLS"))) || (((otherItem.ToString() == "Microsoft PowerPoint (PPTX, PPT)") && (validCheckString == "PPT")) || (((otherItem.ToString() == "Microsoft Publisher (PUB)") && (validCheckString == "PUB")) || ((otherItem.ToString() == "Microsoft Word (DOCX, DOC, ASD)") && (validCheckString == "DOC")))))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    // Short-circuiting means only the check for the file's family runs: DOC uses
                    // 1, MDB 2, PPT 3, XLS 4 and PUB 5. For code "XLS", every other bracket is
                    // true at its first half, so the test reduces to isFileExtensionValid(fqfn,
                    // 4). A true result leaves the row uncoloured.
                    if ((((validCheckString != "DOC") || LanviTra.Utilities.isFileExtensionValid(fqfn, 1)) && ((validCheckString != "XLS") || LanviTra.Utilities.isFileExtensionValid(fqfn, 4))) && (((validCheckString != "MDB") || LanviTra.Utilities.isFileExtensionValid(fqfn, 2)) && ((validCheckString != "PPT") || LanviTra.Utilities.isFileExtensionValid(fqfn, 3)) && ((validCheckString != "PUB") || LanviTra.Utilities.isFileExtensionValid(fqfn, 5))))
                    {
                        break;
                    }
                    // Reached only when that family check returned false: the new row turns red
                    // and mismatchCountFFBT rises by one.
                    this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                    this.mismatchCountFFBT++;
                    break;
                }
            }
            // Executable items are Program, Scripts and Registry File. Unlike the other
            // categories, a match here is followed by continue rather than break, so the remaining
            // ticked executable items are still tested against the same file.
            foreach (object executableItem in fmFFBT.clbExecutable.CheckedItems)
            {
                if (fmFFBT.cbSearchByExt.Checked)
                {
                    if (string.IsNullOrEmpty(fileExt))
                    {
                        break;
                    }
                    // Program accepts EXE, COM, PIF, SCR or BIN, and the item always ends with
                    // continue, matched or not.
                    if (executableItem.ToString() == "Program (EXE, COM, PIF, SCR, BIN)")
                    {
                        if (((string.Compare(fileExt, "EXE", true) == 0) || (string.Compare(fileExt, "COM", true) == 0) || (string.Compare(fileExt, "PIF", true) == 0) || (string.Compare(fileExt, "SCR", true) == 0)) || (string.Compare(fileExt, "BIN", true) == 0))
                        {
                            this.addItemToLv(fileName, fileExt, folder);
                        }
                        // Using continue here rather than break is what lets a Scripts or Registry
                        // item still be tested after Program.
                        continue;
                    }
                    if (executableItem.ToString() == "Scripts (BAT, CMD, VBS, WS, etc)")
                    {
                        // Scripts accepts BAT, CMD, VB, VBE, VBS, VBSCRIPT, WS or WSF.
                        if (((((string.Compare(fileExt, "BAT", true) == 0) || (string.Compare(fileExt, "CMD", true) == 0)) || ((string.Compare(fileExt, "VB", true) == 0) || (string.Compare(fileExt, "VBE", true) == 0))) || (((string.Compare(fileExt, "VBS", true) == 0) || (string.Compare(fileExt, "VBSCRIPT", true) == 0)) || (string.Compare(fileExt, "WS", true) == 0))) || (string.Compare(fileExt, "WSF", true) == 0))
                        {
                            this.addItemToLv(fileName, fileExt, folder);
                        }
                        continue;
                    }
                    // Registry needs "REG". Since fileExt was uppercased, a name ending in .reg
                    // matches as well.
                    if ((executableItem.ToString() == "Registry File (REG)") && (fileExt == "REG"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                    }
                }
                else
                {
                    if (executableItem.ToString() == "Program (EXE, COM, PIF, SCR, BIN)")
                    {
                        // A fresh Executables object is made for this check. Its byAnalysis is
                        // read only after IsFileExecutable returns, so that call must come first.
                        LanviTra.Executables executables = new LanviTra.Executables();
                        // The four bool flags are passed as given; the Scripts check below calls
                        // the same method with a different combination.
                        if (executables.IsFileExecutable(fqfn, false, true, false, true))
                        {
                            this.addItemToLv(fileName, fileExt, folder);
                            // byAnalysis gates all colouring. When it is false, a matched file is
                            // listed without a colour whatever its extension.
                            if (executables.byAnalysis && (fileExt == "DLL"))
                            {
                                // DLL is none of the five program extensions, so this inner test
                                // is true whenever it is reached. A DLL found by analysis is
                                // therefore marked yellow rather than red, and both colours count
                                // one mismatch.
                                if (executables.byAnalysis && ((((fileExt != "EXE") && (fileExt != "COM")) && ((fileExt != "PIF") && (fileExt != "SCR"))) && (fileExt != "BIN")))
                                {
                                    this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Yellow;
                                    this.mismatchCountFFBT++;
                                }
                            }
                            else if (executables.byAnalysis && ((((fileExt != "EXE") && (fileExt != "COM")) && ((fileExt != "PIF") && (fileExt != "SCR"))) && (fileExt != "BIN")))
                            {
                                // Any other extension outside EXE, COM, PIF, SCR and BIN, for
                                // example "TXT" with byAnalysis set, is marked red.
                                this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                                this.mismatchCountFFBT++;
                            }
                        }
                        // After Program, whether or not the file was executable, the loop goes on
                        // to the next ticked item.
                        continue;
                    }
                    if (executableItem.ToString() == "Scripts (BAT, CMD, VBS, WS, etc)")
                    {
                        // As with Program, a new Executables object is used, so byAnalysis
                        // reflects only this call.
                        LanviTra.Executables scriptExecutables = new LanviTra.Executables();
                        if (scriptExecutables.IsFileExecutable(fqfn, false, true, true, false))
                        {
                            this.addItemToLv(fileName, fileExt, folder);
                            if ((scriptExecutables.byAnalysis && (fileExt != "EXE")) && (((fileExt != "COM") && (fileExt != "PIF")) && ((fileExt != "SCR") && (fileExt != "BIN"))))
                            {
                                this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                                this.mismatchCountFFBT++;
                            }
                        }
                        continue;
                    }
                    // A file that IsRegFile accepts is listed whatever its extension.
                    if ((executableItem.ToString() == "Registry File (REG)") && LanviTra.Utilities.IsRegFile(fqfn, null, false))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        // Any extension other than "REG" on an accepted file marks the row red and
                        // counts one mismatch.
                        if (fileExt != "REG")
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                            this.mismatchCountFFBT++;
                        }
                    }
                }
            }
            foreach (object encryptionItem in fmFFBT.clbEncryption.CheckedItems)
            {
                // encryptedExt is recomputed for every ticked item and is the code the extension
                // branch compares, such as "AXX" for the AxCrypt item.
                string encryptedExt = LanviTra.Utilities.isEncryptedFileExtension(fqfn, true);
                // In extension mode every path below ends in break or continue, so the header read
                // runs only in content mode.
                if (fmFFBT.cbSearchByExt.Checked)
                {
                    if (string.IsNullOrEmpty(fileExt))
                    {
                        break;
                    }
                    // Only AxCrypt, Encrypt Files, Encrypt4Free, MEO and Puffer have branches
                    // here. The 1Password and both Secure IT items never match in extension mode
                    // and reach the continue below.
                    if ((encryptionItem.ToString() == "AxCrypt (AXX)") && (encryptedExt == "AXX"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((encryptionItem.ToString() == "Encrypt Files (ENC)") && (encryptedExt == "ENC"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((encryptionItem.ToString() == "Encrypt4Free (AEP)") && (encryptedExt == "AEP"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((encryptionItem.ToString() == "MEO Encryption Software (MEO)") && (encryptedExt == "MEO"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    // The Puffer item is "Puffer (PUF)", the same text the content branch below
                    // compares; addItemToLv counts the match, as in every other branch.
                    if ((encryptionItem.ToString() == "Puffer (PUF)") && (encryptedExt == "PUF"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    // No branch matched this item, so the next ticked item is tried.
                    continue;
                }
                // A non-zero return from getFileHeaderData is treated as a failed read. The header
                // is the same for every item, so the category ends instead of retrying.
                if (LanviTra.Utilities.getFileHeaderData(fqfn, ref encryptionHeader, 0, encryptionHeader.Length) != 0)
                {
                    break;
                }
                string encryptionType = LanviTra.Utilities.isEncryptedFile(encryptionHeader);
                // A null type means the header matched no encryption format that isEncryptedFile
                // reports, so no item can match and the category ends.
                if (encryptionType == null)
                {
                    break;
                }
                // 1Password and both Secure IT types are listed without any extension test, so
                // their rows are never coloured or counted.
                if ((encryptionItem.ToString() == "1Password 4 Cloud Keychain") && (encryptionType == "1Password 4 Cloud Keychain Encrypted Attachment"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    break;
                }
                if ((encryptionItem.ToString() == "AxCrypt (AXX)") && (encryptionType == "AxCrypt"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    // AxCrypt, Encrypt Files, Encrypt4Free, MEO and Puffer each expect one
                    // extension. An AxCrypt header on "notes.txt" gives fileExt "TXT", so the row
                    // turns red and one mismatch is counted.
                    if (fileExt != "AXX")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    // Matched or mismatched, the category ends after the first item whose type
                    // agrees with the header.
                    break;
                }
                if ((encryptionItem.ToString() == "Encrypt Files (ENC)") && (encryptionType == "Encrypt Files"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "ENC")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((encryptionItem.ToString() == "Encrypt4Free (AEP)") && (encryptionType == "Encrypt4Free or Advanced Encryption Package"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "AEP")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((encryptionItem.ToString() == "MEO Encryption Software (MEO)") && (encryptionType == "MEO Encryption Software"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "MEO")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((encryptionItem.ToString() == "Puffer (PUF)") && (encryptionType == "Puffer"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "PUF")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((encryptionItem.ToString() == "Secure IT") && (encryptionType == "Secure IT"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    break;
                }
                if ((encryptionItem.ToString() == "Secure IT-Self Decrypting") && (encryptionType == "Secure IT-Self Decrypting"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    break;
                }
            }
            // Movie items are named after their extensions. Content mode reads 32 bytes into
            // lpBuffer and asks isVideoFile for a type name.
            foreach (object movieItem in fmFFBT.clbMovies.CheckedItems)
            {
                if (fmFFBT.cbSearchByExt.Checked)
                {
                    if (string.IsNullOrEmpty(fileExt))
                    {
                        break;
                    }
                    // In extension mode each item accepts just its own extension, with "MPEG, MPG"
                    // taking either.
                    if ((movieItem.ToString() == "ASF") && (fileExt == "ASF"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((movieItem.ToString() == "AVI") && (fileExt == "AVI"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((movieItem.ToString() == "FLV") && (fileExt == "FLV"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((movieItem.ToString() == "M4V") && (fileExt == "M4V"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((movieItem.ToString() == "MOV") && (fileExt == "MOV"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((movieItem.ToString() == "MP4") && (fileExt == "MP4"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((movieItem.ToString() == "MPEG, MPG") && ((fileExt == "MPEG") || (fileExt == "MPG")))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((movieItem.ToString() == "REC") && (fileExt == "REC"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((movieItem.ToString() == "RM") && (fileExt == "RM"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((movieItem.ToString() == "SWF") && (fileExt == "SWF"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((movieItem.ToString() == "WMV") && (fileExt == "WMV"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    // The extension did not fit this item; try the next ticked one.
                    continue;
                }
                // lpBuffer is refilled here for each ticked item, and a read failure ends the
                // category.
                if (LanviTra.Utilities.getFileHeaderData(fqfn, ref lpBuffer, 0, lpBuffer.Length) != 0)
                {
                    break;
                }
                string videoType = LanviTra.Utilities.isVideoFile(lpBuffer);
                // A null videoType means no movie type was recognised, so every item would fail
                // and the category stops.
                if (videoType == null)
                {
                    break;
                }
                // The type "WMV / ASF" serves both the WMV and ASF items, and either accepts a WMV
                // or ASF extension. "clip.asf" with that header is therefore uncoloured whichever
                // of the two items is ticked.
                if ((movieItem.ToString() == "WMV") && (videoType == "WMV / ASF"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if ((fileExt != "WMV") && (fileExt != "ASF"))
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((movieItem.ToString() == "MOV") && (videoType == "MOV"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "MOV")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((movieItem.ToString() == "M4V") && (videoType == "M4V"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "M4V")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((movieItem.ToString() == "MP4") && (videoType == "MP4"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "MP4")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((movieItem.ToString() == "SWF") && (videoType == "SWF"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "SWF")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((movieItem.ToString() == "REC") && (videoType == "REC"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "REC")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((movieItem.ToString() == "RM") && (videoType == "RM"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "RM")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((movieItem.ToString() == "FLV") && (videoType == "FLV"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "FLV")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                // isVideoFile reports "MPEG", which the "MPEG, MPG" item matches and accepts with
                // either extension.
                if ((movieItem.ToString() == "MPEG, MPG") && (videoType == "MPEG"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if ((fileExt != "MPEG") && (fileExt != "MPG"))
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((movieItem.ToString() == "AVI") && (videoType == "AVI"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "AVI")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                // Even with both WMV and ASF ticked, only one row is added, because whichever
                // comes first in CheckedItems matches and breaks the loop.
                if ((movieItem.ToString() == "ASF") && (videoType == "WMV / ASF"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if ((fileExt != "WMV") && (fileExt != "ASF"))
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
            }
            // The Images list also holds MP4 and REC items. Extension mode matches them, but
            // content mode has no branch for them, so there they never match.
            foreach (object imageItem in fmFFBT.clbImages.CheckedItems)
            {
                if (fmFFBT.cbSearchByExt.Checked)
                {
                    // As in the other categories, an empty fileExt ends the extension-mode check
                    // for images.
                    if (string.IsNullOrEmpty(fileExt))
                    {
                        break;
                    }
                    if ((imageItem.ToString() == "BMP, DIB") && ((fileExt == "BMP") || (fileExt == "DIB")))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "CUR") && (fileExt == "CUR"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "TGA") && (fileExt == "TGA"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "GIF") && (fileExt == "GIF"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "HDR") && (fileExt == "HDR"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "ICO") && (fileExt == "ICO"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "JPEG, JPG") && ((fileExt == "JPEG") || (fileExt == "JPG")))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    // An MP4 file can also be listed by the Movies loop when MP4 is ticked there,
                    // giving it a row from each category.
                    if ((imageItem.ToString() == "MP4") && (fileExt == "MP4"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "PCX") && (fileExt == "PCX"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "REC") && (fileExt == "REC"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "PNG") && (fileExt == "PNG"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "PSD") && (fileExt == "PSD"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "PSP") && (fileExt == "PSP"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "RLE") && (fileExt == "RLE"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    // Both TIFF items accept TIFF or TIF here, so in extension mode whichever of
                    // them comes first in CheckedItems claims the file.
                    if ((imageItem.ToString() == "TIFF (Intel)") && ((fileExt == "TIFF") || (fileExt == "TIF")))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "TIFF (Mac)") && ((fileExt == "TIFF") || (fileExt == "TIF")))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    if ((imageItem.ToString() == "WEBP") && (fileExt == "WEBP"))
                    {
                        this.addItemToLv(fileName, fileExt, folder);
                        break;
                    }
                    // No ticked image item fits the extension yet; move to the next.
                    continue;
                }
                if (LanviTra.Utilities.getFileHeaderData(fqfn, ref lpBuffer, 0, lpBuffer.Length) != 0)
                {
                    break;
                }
                // getFileFooterData reports failure as false, while the header call reports it as
                // non-zero; either failure ends the category.
                if (!LanviTra.Utilities.getFileFooterData(fqfn, ref footerBuffer, footerBuffer.Length))
                {
                    break;
                }
                // isImageFile receives the header, the footer and the path. A null result ends the
                // category, as below.
                string imageType = LanviTra.Utilities.isImageFile(lpBuffer, footerBuffer, fqfn);
                if (imageType == null)
                {
                    break;
                }
                // With the FFBTETL setting on, ETL files are dropped from the image category even
                // after a type was detected.
                if (PCFerret.Properties.Settings.Default.FFBTETL && (fileExt == "ETL"))
                {
                    break;
                }
                // Image mismatches use two colours: orange when isImageFileExtension returns a
                // value for the path, red when it returns null. A TGA header on "photo.jpg" gives
                // an orange row if that call returns non-null for the .jpg name, otherwise a red
                // one.
                if ((imageItem.ToString() == "TGA") && (imageType == "TGA"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "TGA")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        // The count rises once for either colour, so orange and red rows weigh the
                        // same in mismatchCountFFBT.
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "PSP") && (imageType == "PSP"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "PSP")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "HDR") && (imageType == "HDR"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "HDR")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "PNG") && (imageType == "PNG"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "PNG")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "ICO") && (imageType == "ICO"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "ICO")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "CUR") && (imageType == "CUR"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "CUR")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "WEBP") && (imageType == "WEBP"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "WEBP")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "PSD") && (imageType == "PSD"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "PSD")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "GIF") && (imageType == "GIF"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "GIF")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                // isImageFile tells the Mac and Intel TIFF types apart, but both accept TIFF or
                // TIF as a correct extension.
                if ((imageItem.ToString() == "TIFF (Mac)") && (imageType == "TIFF (Mac)"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if ((fileExt != "TIFF") && (fileExt != "TIF"))
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "TIFF (Intel)") && (imageType == "TIFF (Intel)"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if ((fileExt != "TIFF") && (fileExt != "TIF"))
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                // The detected type is "JPEG", while the item text is "JPEG, JPG"; either
                // extension leaves the row uncoloured.
                if ((imageItem.ToString() == "JPEG, JPG") && (imageType == "JPEG"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if ((fileExt != "JPEG") && (fileExt != "JPG"))
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "RLE") && (imageType == "RLE"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "RLE")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                // The detected type "BMP / DIB" maps to the "BMP, DIB" item, and either extension
                // is accepted.
                if ((imageItem.ToString() == "BMP, DIB") && (imageType == "BMP / DIB"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if ((fileExt != "BMP") && (fileExt != "DIB"))
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((imageItem.ToString() == "PCX") && (imageType == "PCX"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "PCX")
                    {
                        if (LanviTra.Utilities.isImageFileExtension(fqfn, true) == null)
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        }
                        else
                        {
                            this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Orange;
                        }
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
            }
            // Compression uses zipExt from GetZipExtensionFromFqfn alongside fileExt. The
            // extension branch compares zipExt against codes that include TAR.GZ, TAR.BZ2 and
            // TAR.Z.
            foreach (object compressionItem in fmFFBT.clbCompression.CheckedItems)
            {
                // zipExt is recomputed for each ticked item and is also read by the TAR.Z mismatch
                // tests in content mode.
                string zipExt = LanviTra.Utilities.GetZipExtensionFromFqfn(fqfn);
                if (fmFFBT.cbSearchByExt.Checked)
                {
                    // Here the emptiness of zipExt, not fileExt, ends the category.
                    if (string.IsNullOrEmpty(zipExt))
                    {
                        break;
                    }
                    if ((compressionItem.ToString() == "7-Zip (7z)") && (zipExt == "7Z"))
                    {
                        // Extension-mode rows pass zipExt to addItemToLv, while content-mode rows
                        // below pass fileExt.
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    if ((compressionItem.ToString() == "BZH (BZ2, TAR.BZ2, TB)") && (((zipExt == "BZ2") || (zipExt == "TAR.BZ2")) || (zipExt == "TB")))
                    {
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    if ((compressionItem.ToString() == "Gzip (GZ, TGZ, TAR.GZ)") && (((zipExt == "GZ") || (zipExt == "TGZ")) || (zipExt == "TAR.GZ")))
                    {
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    // Six items accept ZIP: PKLite, PKSFX, PKZip, PKZip Empty, PKZip Multivolume
                    // and ZLock Pro. In extension mode, whichever of them comes first in
                    // CheckedItems takes every ZIP file.
                    if ((compressionItem.ToString() == "PKLite (ZIP)") && (zipExt == "ZIP"))
                    {
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    if ((compressionItem.ToString() == "PKSFX (ZIP)") && (zipExt == "ZIP"))
                    {
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    if ((compressionItem.ToString() == "PKZip, WinZip, Jar (ZIP[X], JAR)") && (zipExt == "ZIP"))
                    {
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    if ((compressionItem.ToString() == "PKZip Empty Archive (ZIP)") && (zipExt == "ZIP"))
                    {
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    if ((compressionItem.ToString() == "PKZip Multivolume Archive (ZIP)") && (zipExt == "ZIP"))
                    {
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    // Both TAR.Z items accept TAR.Z, so the first of them ticked takes the file in
                    // the same way.
                    if ((compressionItem.ToString() == "TAR.Z Using LZH (TAR.Z)") && (zipExt == "TAR.Z"))
                    {
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    if ((compressionItem.ToString() == "TAR.Z Using LZW (TAR.Z)") && (zipExt == "TAR.Z"))
                    {
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    if ((compressionItem.ToString() == "ZLock Pro (ZIP)") && (zipExt == "ZIP"))
                    {
                        this.addItemToLv(fileName, zipExt, folder);
                        break;
                    }
                    // No compression item fits zipExt yet; try the next.
                    continue;
                }
                if (LanviTra.Utilities.getFileHeaderData(fqfn, ref lpBuffer, 0, lpBuffer.Length) != 0)
                {
                    // A failed header read ends the compression category, as in Movies and Images.
                    break;
                }
                string zipType = LanviTra.Utilities.isZipFile(lpBuffer);
                // Files that isMSOfficeFileFFBT recognises are left out of this category, even
                // when isZipFile gives them a type.
                if ((zipType == null) || (LanviTra.Utilities.isMSOfficeFileFFBT(fqfn) != null))
                {
                    break;
                }
                // From here on, mismatches compare fileExt, which only ever holds the last
                // extension part, so the TAR.Z entries compare zipExt, which keeps "TAR.Z" whole.
                // TAR.GZ and TAR.BZ2 names pass through their last part, GZ or BZ2.
                if ((compressionItem.ToString() == "TAR.Z Using LZW (TAR.Z)") && (zipType == "TAR.Z Using standard (Lempel-Ziv-Welch) compression"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (zipExt != "TAR.Z")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((compressionItem.ToString() == "TAR.Z Using LZH (TAR.Z)") && (zipType == "TAR.Z Using LZH (Lempel-Ziv-Huffman) compression"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (zipExt != "TAR.Z")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                // ZLock Pro, Multivolume, Empty, PKSFX and PKLite types each expect the single
                // extension ZIP.
                if ((compressionItem.ToString() == "ZLock Pro (ZIP)") && (zipType == "ZLock Pro"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "ZIP")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((compressionItem.ToString() == "PKZip Multivolume Archive (ZIP)") && (zipType == "PKZip Multivolume archive file"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "ZIP")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((compressionItem.ToString() == "PKZip Empty Archive (ZIP)") && (zipType == "PKZip Empty archive file"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "ZIP")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((compressionItem.ToString() == "PKZip, WinZip, Jar (ZIP[X], JAR)") && (zipType == "PKZip, WinZip or JAR"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    // The PKZip type accepts ZIP, JAR or ZIPX, so "lib.jar" with that header is
                    // not coloured.
                    if (((fileExt != "ZIP") && (fileExt != "JAR")) && (fileExt != "ZIPX"))
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((compressionItem.ToString() == "PKSFX (ZIP)") && (zipType == "PKSFX Self-extracting executable compressed file"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "ZIP")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((compressionItem.ToString() == "PKLite (ZIP)") && (zipType == "PKLite"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (fileExt != "ZIP")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((compressionItem.ToString() == "Gzip (GZ, TGZ, TAR.GZ)") && (zipType == "Gzip"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    if (((fileExt != "GZ") && (fileExt != "TGZ")) && (fileExt != "TAR.GZ"))
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((compressionItem.ToString() == "BZH (BZ2, TAR.BZ2, TB)") && (zipType == "BZh"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    // In content mode the BZh type also accepts a BZH extension, which the
                    // extension branch does not list.
                    if (((fileExt != "BZH") && (fileExt != "BZ2")) && ((fileExt != "TAR.BZ2") && (fileExt != "TB")))
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
                if ((compressionItem.ToString() == "7-Zip (7z)") && (zipType == "7-Zip"))
                {
                    this.addItemToLv(fileName, fileExt, folder);
                    // A 7-Zip header on "backup.zip" gives fileExt "ZIP", so the row turns red and
                    // one mismatch is counted.
                    if (fileExt != "7Z")
                    {
                        this.lvFFBT.Items[lvFFBT.Items.Count - 1].BackColor = Color.Red;
                        this.mismatchCountFFBT++;
                    }
                    break;
                }
            }
        }
    }
}
