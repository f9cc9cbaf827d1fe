/*
 * Finds alternate data streams on an NTFS drive and lists them in lvADS. callADS resets the shared
 * counters and the abort flag, locks the menus and calls Ads. Ads reads the chosen options from
 * the settings and hands them to ProcessDirectory, which walks the folders and calls getADS for
 * each folder and file; getADS adds one row per stream and colours and counts the suspicious ones.
 * Each loop calls Application.DoEvents and checks fUserAbort, which tsbStop_Click sets, so the
 * scan runs on the UI thread yet can still be stopped. fADSRunning keeps the form from closing
 * during a scan, and fADSActive stops resetADSMenus from changing buttons until callADS finishes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LanviTra;
using Trinet.Core.IO.Ntfs;

namespace PCFerret
{
    public partial class fmMain : Form
    {



        /// <summary>
        /// Asks for the search options, then scans. If the drive is not NTFS, or the scan reports a
        /// bad input, the method calls itself again so the user can change the selection, and the
        /// search that the retry runs is the only one.
        /// </summary>
        private void Ads()
        {
            string startLocation = "";
            string searchPattern = "";
            bool subDir = false;
            bool includeDirADS = false;
            bool fIncludeZI = false;
            DialogResult uiResult = DialogResult.None;



            // The dialog's result only decides whether to go on; the options themselves are read
            // from Properties.Settings after it closes.
            var ssel = new fmSelectFiles();

            uiResult = ssel.ShowDialog();

            // On cancel the menus are re-enabled, but resetADSMenus makes no change here because
            // callADS still has fADSActive set; callADS repeats both calls after Ads returns.
            if (uiResult == DialogResult.Cancel)
            {
                ssel.Dispose();
                DisableMenus(false);
                resetADSMenus();
                return;
            }
            ssel.Dispose();

            try
            {
                // If the settings file is corrupt, FixConfigFile is called and no search is run.
                startLocation = (string)Properties.Settings.Default["ADSFileDir"];
                searchPattern = (string)Properties.Settings.Default["ADSFiles"];
                subDir = (bool)Properties.Settings.Default["ADSSubDir"];
                includeDirADS = (bool)Properties.Settings.Default["IncludeDirADS"];
                fIncludeZI = (bool)Properties.Settings.Default["IncludeZI"];
            }
            catch (System.Configuration.ConfigurationErrorsException cex)
            {
                Utilities.FixConfigFile(cex);
                return;
            }

            // Set before scanning so fmMain_FormClosing refuses to close, and read below to tell
            // whether a retry ran a search.
            fADSRunning = true;
            // Rows from an earlier scan are dropped; the counters were already reset by callADS.
            lvADS.Items.Clear();

            // Cached for getADS, which marks last-access times with " *" when this returns true.
            lastAccessedDisabled = Utilities.LastAccessDisabled();

            // Valid entries on a NTFS drive ?
            if (!Utilities.isNTFSDrive(startLocation.Substring(0,1)))
            {                
                // Only the first character of startLocation is tested, so "D:\Photos" checks drive
                // "D".
                MessageBox.Show("The chosen drive is not a NTFS formatted drive.\n\nAlternate Data Streams can only exist on NTFS formatted drives.\n\nTo continue, press the OK button and modify the folder selection.", "PCFerret - NTFS Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A retry that searched has cleared fADSRunning, and this call ends. A cancelled
                // retry leaves it set, and this call's location is scanned after all.
                Ads();
                if (!fADSRunning)
                {
                    return;
                }
            }

            // A true result means the folder or pattern was rejected, so the options dialog is
            // shown again, and the retry's search, if any, is the only one.
            if (ProcessDirectory(startLocation, searchPattern, subDir, includeDirADS, fIncludeZI, true))
            {
                Ads();
                // Cleared even if the retry was cancelled, because this call runs no further
                // search of its own.
                fADSRunning = false;
                return;
            }


            // Reached after a full scan or a user abort, and the counts gathered so far are shown
            // in both cases.
            fADSRunning = false;
            // The plain "Ready." is replaced at once by the line with totals, each formatted with
            // N0, so 1204 folders show as "1,204".
            UpdateStatus("Ready.", false, true);
            UpdateStatus("Ready.    Statistics: Directory Count: " + dirCount.ToString("N0") + "  File Count: " + fileCount.ToString("N0") + "  Stream (ADS) Count: " + streamCount.ToString("N0"), false, true);


            // With no streams, exeCount is also zero, so this notice is the only message shown.
            if (streamCount == 0)
            {
                MessageBox.Show("No Alternate Data Streams were found.", "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            // exeCount holds the rows that getADS coloured red or dark red; this warning takes the
            // place of the usual completion message.
            if (exeCount > 0)
            {
                string whatFile = "";

                if (exeCount == 1)
                {
                    whatFile = "Search Complete.\n\nA file suspected of being executable or a file containing an invalid Zone Identifier, has been detected in an Alternate Data Stream. The file has been marked in red.";
                }
                else
                {
                    whatFile = "Files suspected of being executable or containing an invalid Zone Identifier, have been detected in the Alternate Data Streams. These files have been marked in red.";
                }

                MessageBox.Show(
                    whatFile + 
                    "\n\nFurther information on such files can be obtained by right-clicking the file name and selecting the \"View ADS File\" option.\n\nAs a precaution, it is recommended that a security scan is run on your PC using a reputable anti-virus scanner and an anti-malware scanner.", 
                    "PCFerret - Warning!",
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);

                // Reset here because callADS does not reset it; a scan that flags nothing leaves
                // it at zero already.
                exeCount = 0;
                return;
            }

            if (streamCount > 0)
            {
                MessageBox.Show("Search Complete. See Status Line for details.", "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Scans one folder and, when searchSubfolder is set, each folder below it by recursion. A
        /// rejected pattern, a missing starting folder or an over-long path shows a message and
        /// returns true; the recursion discards its calls' results, so only the first call's true
        /// makes Ads restart. Abort and every other outcome return false.
        /// </summary>
        private bool ProcessDirectory(string targetDirectory, string fileSearchPattern, bool searchSubfolder, bool includeDirADS, bool ZI, bool firstTimeCalled)
        {
            try
            {
                string[] fileEntries = null;


                // Counted before the abort check, so a folder reached just as the user stops is
                // still counted.
                dirCount++;

                // Lets the form handle clicks, including tsbStop, between folders.
                Application.DoEvents();

                if (fUserAbort)
                {
                    return false;
                }


                // Folder streams are read with fDir set, so getADS uses the folder path itself.
                if (includeDirADS)
                {
                    getADS(targetDirectory, "", true, ZI);
                }


                // Both calls list only this folder's files; deeper folders are reached by the
                // recursion below, not by GetFiles.
                try
                {
                    if (searchSubfolder)
                    {
                        fileEntries = Directory.GetFiles(targetDirectory, fileSearchPattern);
                    }
                    else
                    {
                        fileEntries = Directory.GetFiles(targetDirectory, fileSearchPattern, SearchOption.TopDirectoryOnly);
                    }
                }

                catch (ArgumentOutOfRangeException)
                {
                    // A pattern that GetFiles rejects this way is reported and returns true,
                    // whichever call meets it.
                    MessageBox.Show("Invalid File Search Pattern.\n\nExamples of valid search patterns:\n\t*.*\n\tMyNumber?File\n\nTo continue, press the OK button and modify the specified File Search Pattern.", "PCFerret - Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                catch (DirectoryNotFoundException)
                {
                    // A missing folder is reported only for the starting folder; in a nested call
                    // fileEntries stays null, the foreach below throws, and the outer catch ends
                    // that call with false.
                    if (firstTimeCalled)
                    {
                        MessageBox.Show("Folder not found.\n\nThis folder may have been renamed or deleted.\n\nTo continue, press the OK button and modify the folder selection.", "PCFerret - Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                }
                catch (PathTooLongException)
                {
                    MessageBox.Show("The specified Folder exceeds the maximum permissible length for a Microsoft API function.\n\nPlease consult your Systems Administrator for a possible resolution or check our website FAQ.\n\nTo continue, press the OK button and modify the folder selection.", "PCFerret - System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                catch
                {


                }


                // Any other GetFiles failure, such as denied access, also leaves fileEntries null,
                // so this folder's files and subfolders are skipped through the outer catch.
                foreach (string fileName in fileEntries)
                {
                    // Every matched file is counted, whether or not it has streams.
                    fileCount++;
                    UpdateStatus("Searching for Alternate Data Streams. Files Processed: " + string.Format("{0:n0}", fileCount), false, true);
                    Application.DoEvents();
                    if (fUserAbort)
                    {
                        return false;
                    }

                    // targetDirectory is passed too, but for a file getADS reads only fileName.
                    getADS(targetDirectory, fileName, false, ZI);
                }

                Application.DoEvents();
                if (fUserAbort)
                {
                    return false;
                }

                // Every subfolder is entered whatever the pattern; only files are filtered by it.
                if (searchSubfolder)
                {
                    string[] subdirectoryEntries = Directory.GetDirectories(targetDirectory);

                    foreach (string subdirectory in subdirectoryEntries)
                    {
                        // Each subdirectory is counted at the top of its own ProcessDirectory call.
                        Application.DoEvents();

                        if (fUserAbort)
                        {
                            return false;
                        }

                        // The result is discarded, so an input error deep in the tree never
                        // restarts the search.
                        ProcessDirectory(subdirectory, fileSearchPattern, searchSubfolder, includeDirADS, ZI, false);
                    }
                }
            }
            catch
            {
            }
            // False means finished or aborted; Ads shows the totals either way.
            return false;
        }


        /// <summary>
        /// Adds one lvADS row per alternate data stream of a file, or of the folder when fDir is
        /// set, and raises streamCount and exeCount. Any exception while listing the streams ends
        /// the method quietly, and the rows already added stay.
        /// </summary>
        private void getADS(string path, string sFQFN, bool fDir, bool ZI)
        {
            // The array is refilled for each stream, with all ten entries set before the row is
            // added.
            string[] row = new string[10];
            string adsExtension = "";
            LanviTra.Executables executables = new LanviTra.Executables();
            string zoneId;

            if (fDir)
            {
                sFQFN = path;
            }

            // A folder is opened as a FileInfo too; its Attributes text then contains "Directory",
            // which resetADSMenus checks.
            FileSystemInfo fs = new FileInfo(sFQFN);

            try
            {
                foreach (AlternateDataStreamInfo adsInfo in Trinet.Core.IO.Ntfs.FileSystem.ListAlternateDataStreams(fs))
                {
                    // Checked per stream, so a file with many streams can still be stopped
                    // partway.
                    Application.DoEvents();
                    if (fUserAbort)
                    {
                        break;
                    }

                    // When ZI is off, Zone.Identifier streams are not listed; the other streams are.
                    if (ZI || string.Compare(adsInfo.Name, "Zone.Identifier", true) != 0)
                    {
                        row[0] = adsInfo.FilePath;
                        // Extension keeps its dot, so "notes.txt" shows "txt"; a name with no
                        // extension shows "---".
                        if (fs.Extension == "")
                        {
                            row[1] = "---";
                        }
                        else
                        {
                            row[1] = fs.Extension.Substring(1);
                        }
                        row[2] = fs.Attributes.ToString();
                        row[3] = adsInfo.Name;
                        // The stream name's own extension, so a stream called "data.exe" shows
                        // "exe".
                        adsExtension = Path.GetExtension(row[3]);
                        if (adsExtension == "")
                        {
                            row[4] = "---";
                        }
                        else
                        {
                            row[4] = adsExtension.Substring(1);
                        }
                        // N0 adds group separators, so a size of 1048576 shows as "1,048,576".
                        row[5] = string.Format("{0:N0}", adsInfo.Size);
                        row[6] = fs.CreationTimeUtc.ToString();
                        row[7] = fs.LastAccessTimeUtc.ToString() + (lastAccessedDisabled ? " *" : "");
                        row[8] = fs.LastWriteTimeUtc.ToString();

                        // Only a Zone.Identifier stream is read as text and compared against the
                        // zone table. One that cannot be read shows "---".
                        if (string.Compare(adsInfo.Name, "Zone.Identifier", true) == 0)
                        {
                            try
                            {
                                using (TextReader tr = adsInfo.OpenText())
                                {

                                    zoneId = tr.ReadToEnd();

                                    // The whole stream text must match an entry exactly, line
                                    // endings included; a stream with an extra line, or with
                                    // "ZoneId=0", falls to the default and is flagged below.
                                    switch (zoneId)
                                    {
                                        case "[ZoneTransfer]\r\nZoneId=1\r\n":
                                            row[9] = "Trusted";
                                            break;
                                        case "[ZoneTransfer]\r\nZoneId=2\r\n":
                                            row[9] = "Intranet";
                                            break;
                                        case "[ZoneTransfer]\r\nZoneId=3\r\n":
                                            row[9] = "Internet";
                                            break;
                                        case "[ZoneTransfer]\r\nZoneId=4\r\n":
                                            row[9] = "Untrusted";
                                            break;
                                        default:
                                            row[9] = "THIS IS NOT A VALID ZONE IDENTIFIER!";
                                            break;
                                    }
                                }
                            }
                            catch
                            {
                                // A read failure shows "---" rather than the invalid-zone text, so
                                // the row is not flagged.
                                row[9] = "---";
                            }
                        }
                        else
                        {
                            row[9] = "---";
                        }

                        // Every row uses image index 0.
                        lvADS.Items.Add(new ListViewItem(row, 0));


                        // In "C:\$Recycle.Bin\..." the name "$Recycle.Bin" sits at characters 3 to
                        // 14; the length check keeps Substring in range, and ToLower makes the
                        // match case-insensitive.
                        if (row[0].Length >= 15 && row[0].Substring(3, 12).ToLower() == "$recycle.bin")
                        {
                            lvADS.Items[lvADS.Items.Count - 1].BackColor = System.Drawing.Color.LightGray;
                        }

                        // A flagged row turns red, or dark red if it is already grey from the
                        // recycle bin. Folder streams skip the executable test and are flagged
                        // only for an invalid zone text.
                        if ((!fDir &&
                            executables.IsFileExecutable(adsInfo.ToString(), true, false, true, true)) ||
                            row[9] == "THIS IS NOT A VALID ZONE IDENTIFIER!")
                        {
                            if (lvADS.Items[lvADS.Items.Count - 1].BackColor == System.Drawing.Color.LightGray)
                            {
                                lvADS.Items[lvADS.Items.Count - 1].BackColor = System.Drawing.Color.DarkRed;
                            }
                            else
                            {
                                lvADS.Items[lvADS.Items.Count - 1].BackColor = System.Drawing.Color.Red;
                            }
                            // One per flagged stream; Ads uses it to pick the singular or the
                            // plural warning.
                            exeCount++;
                        }
                        // Only listed streams are counted, so Zone.Identifier streams hidden while
                        // ZI is off add nothing.
                        streamCount++;

                        // Repaints so that rows appear while the scan is still running.
                        lvADS.Refresh();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closing is refused while fADSRunning or fFFBTRunning is set; setting e.Cancel keeps the
        /// form open.
        /// </summary>
        private void fmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (fADSRunning)
            {
                e.Cancel = true;
                return;
            }
            if (fFFBTRunning)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// True disables the context menu, main menu, toolbar and search button together, and false
        /// enables them all again.
        /// </summary>
        private void DisableMenus(bool fDisable)
        {
            if (fDisable)
            {
                cmsADS.Enabled = false;
                msMain.Enabled = false;
                tsMain.Enabled = false;
                tsbADSSearch.Enabled = false;
            }
            else
            {

                cmsADS.Enabled = true;
                msMain.Enabled = true;
                tsMain.Enabled = true;
                tsbADSSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Only sets fUserAbort; the scan stops at its next DoEvents check, so a row in progress
        /// may still be added.
        /// </summary>
        private void tsbStop_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you wish to stop the ADS Search?", "PCFerret - Abort ADS Search", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                fUserAbort = true;
        }

        private void tsbADSRefresh_Click(object sender, EventArgs e)
        {
            callADS();
        }

        /// <summary>
        /// Entry point for a search: resets the counters and the abort flag, locks the UI, runs Ads
        /// and then restores the buttons from the current selection. fADSActive is set around Ads
        /// so that any resetADSMenus call inside it leaves the buttons as they are.
        /// </summary>
        private void callADS()
        {
            fileCount = 0;
            dirCount = 0;
            streamCount = 0;
            fUserAbort = false;
            DisableMenus(true);

            tsbViewFile.Enabled = false;
            tsbViewADS.Enabled = false;
            tsbCopyADS.Enabled = false;
            tsbDeleteADS.Enabled = false;
            tsbDelFileAndADS.Enabled = false;
            tsbPrintADS.Enabled = false;
            tsbSaveADS.Enabled = false;
            // Stop is the only action left enabled while the scan runs.
            tsbStop.Enabled = true;

            fADSActive = true;

            Ads();

            fADSActive = false;
            tsbStop.Enabled = false;
            DisableMenus(false);
            resetADSMenus();
        }

        /// <summary>
        /// Sets the action buttons from the selection: with nothing selected all are off, with
        /// several only the multi-row actions such as delete, print and save are on, and with one
        /// all are on.
        /// </summary>
        private void resetADSMenus()
        {
            if (fADSActive)
            {
                // If still running, do not change anything
                return;
            }

            if (lvADS.Items.Count == 0 || lvADS.SelectedItems.Count == 0)
            {
                tsbViewFile.Enabled = false;
                tsbViewADS.Enabled = false;
                tsbCopyADS.Enabled = false;
                tsbDeleteADS.Enabled = false;
                tsbDelFileAndADS.Enabled = false;
                tsbPrintADS.Enabled = false;
                tsbSaveADS.Enabled = false;
            }
            else
            {
                if (lvADS.SelectedItems.Count > 1)
                {
                    tsbCopyADS.Enabled = false;
                    tsbViewADS.Enabled = false;
                    tsbViewFile.Enabled = false;
                }
                else
                {
                    tsbCopyADS.Enabled = true;
                    tsbViewADS.Enabled = true;
                    tsbViewFile.Enabled = true;
                }
                tsbDeleteADS.Enabled = true;
                tsbDelFileAndADS.Enabled = true;
                tsmViewADSFile.Enabled = true;
                tsmViewFile.Enabled = true;
                tsbPrintADS.Enabled = true;
                tsbSaveADS.Enabled = true;

            }

            // Do not allow file actions on directory items
            if (lvADS.FocusedItem != null && lvADS.FocusedItem.Index != -1 && lvADS.Items[lvADS.FocusedItem.Index].SubItems[2].Text.Contains("Directory"))
            {
                // SubItems[2] is the attributes column that getADS filled from
                // FileSystemInfo.Attributes, so a folder's row contains "Directory".
                tsbViewFile.Enabled = false;
                tsbDelFileAndADS.Enabled = false;
            }
        }
    }
}
