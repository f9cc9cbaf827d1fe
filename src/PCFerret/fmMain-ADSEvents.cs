/*
 * Event handlers of the main form for the alternate data stream list lvADS and for some toolbar
 * and menu actions. Context menu and toolbar items are enabled according to how many rows are
 * selected and what the focused row holds. Each action reads the path from column 0, the stream
 * name from column 3 and the stream size from column 5 of lvADS rows. Viewing opens fmHexView
 * modally, copying and deleting go through Utilities and the NTFS stream library, and the report
 * is written as HTML, header first, through writeReportHeaderToDisk. Update checks fetch a version
 * string over FTPS and compare it with the running assembly's version.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Principal;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

using Trinet.Core.IO.Ntfs;

using PCFerret.Properties;

using LanviTra;

using FilesAPI;

namespace PCFerret
{
    public partial class fmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts the FFBT toolbar buttons and their matching context menu items in step for the idle
        /// state. Go is enabled and Stop disabled, and the other pairs depend on the selection as
        /// set out below.
        /// </summary>
        private void resetFFBTMenus()
        {

            tsbGoFFBT.Enabled = true;
            tsbStopFFBT.Enabled = false;

            // With no rows or no selection, every per-item action is disabled.
            if (lvFFBT.Items.Count == 0 || lvFFBT.SelectedItems.Count == 0)
            {
                tsbViewFileFFBT.Enabled = false;
                tmsFFBTViewFile.Enabled = false;

                tsbAnalyzeFileFFBT.Enabled = false;
                tmsFFBTRunFileAnalysis.Enabled = false;

                tsbDeleteFFBT.Enabled = false;
                tmsFFBTDelete.Enabled = false;

                tsbPrintFFBT.Enabled = false;
                tmsFFBTPrintFileList.Enabled = false;

                tsbSaveFFBT.Enabled = false;
                tmsFFBTSaveSelectedFiles.Enabled = false;

                tsbFFBTCopyToClipboard.Enabled = false;
                tmsFFBTCopyPathToClipboard.Enabled = false;

                tsbFileSuffixCom.Enabled = false;
                tsFileSuffixCom.Enabled = false;
            }
            else
            {
                // Several selected rows allow only the actions that work on a whole selection:
                // delete, print and save. View, analyze, copy path and suffix stay disabled
                // because they act on one file.
                if (lvFFBT.SelectedItems.Count > 1)
                {
                    tsbViewFileFFBT.Enabled = false;
                    tmsFFBTViewFile.Enabled = false;

                    tsbAnalyzeFileFFBT.Enabled = false;
                    tmsFFBTRunFileAnalysis.Enabled = false;

                    tsbDeleteFFBT.Enabled = true;
                    tmsFFBTDelete.Enabled = true;

                    tsbPrintFFBT.Enabled = true;
                    tmsFFBTPrintFileList.Enabled = true;

                    tsbSaveFFBT.Enabled = true;
                    tmsFFBTSaveSelectedFiles.Enabled = true;

                    tsbFFBTCopyToClipboard.Enabled = false;
                    tmsFFBTCopyPathToClipboard.Enabled = false;

                    tsbFileSuffixCom.Enabled = false;
                    tsFileSuffixCom.Enabled = false;
                }
                else
                {
                    // Exactly one selected row enables every action.
                    tsbViewFileFFBT.Enabled = true;
                    tmsFFBTViewFile.Enabled = true;

                    tsbAnalyzeFileFFBT.Enabled = true;
                    tmsFFBTRunFileAnalysis.Enabled = true;

                    tsbDeleteFFBT.Enabled = true;
                    tmsFFBTDelete.Enabled = true;

                    tsbPrintFFBT.Enabled = true;
                    tmsFFBTPrintFileList.Enabled = true;

                    tsbSaveFFBT.Enabled = true;
                    tmsFFBTSaveSelectedFiles.Enabled = true;

                    tsbFFBTCopyToClipboard.Enabled = true;
                    tmsFFBTCopyPathToClipboard.Enabled = true;

                    tsbFileSuffixCom.Enabled = true;
                    tsFileSuffixCom.Enabled = true;
                }
            }
        }

        private void lvADS_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Determine whether the column is the same as the last column clicked.
            FilesAPI.ItemComparer sorter = lvADS.ListViewItemSorter as FilesAPI.ItemComparer;
            // The sorter is created on the first click and then reused; the as cast gives null
            // while no ItemComparer is attached.
            if (sorter == null)
            {
                // Set the column number that is to be sorted; default to ascending.
                sorter = new FilesAPI.ItemComparer(e.Column);
                sorter.Order = System.Windows.Forms.SortOrder.Ascending;

                // Apply the comparer
                lvADS.ListViewItemSorter = sorter;
            }

            // Determine what the last sort order was and change it.
            else if (e.Column == sorter.Column)
            {
                // A second click on the same column flips the order between ascending and
                // descending.
                if (sorter.Order == System.Windows.Forms.SortOrder.Ascending)
                    sorter.Order = System.Windows.Forms.SortOrder.Descending;
                else
                    sorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                sorter.Column = e.Column;
                sorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            lvADS.Sort();
        }

        /// <summary>
        /// Both this menu item and the ADS one can land here; viewADSFile tells them apart by the
        /// sender's text.
        /// </summary>
        private void viewFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            viewADSFileContent(sender);
        }

        private void viewADSFileContent(object sender)
        {
            viewADSFile(sender);
        }

        /// <summary>
        /// Opens the focused lvADS row in fmHexView as a modal dialog, and returns at once when
        /// systemFilePresent reports false.
        /// </summary>
        private void viewADSFile(object sender)
        {
            if (! systemFilePresent()) return;

            fmHexView frmHexView = new fmHexView();

            // These defaults describe a standard file; they are overwritten below only when the
            // ADS item was clicked.
            frmHexView.ADSFileName = "";
            frmHexView.ADSFileSize = 0;
            frmHexView.ADSFile = false;
            frmHexView.Caller = "Main";
            frmHexView.ViewFQFN = lvADS.Items[lvADS.FocusedItem.Index].SubItems[0].Text;

            long iStandardFileSize;

            // A ToolStripMenuItem's ToString returns its text, so this matches the item captioned
            // "View &ADS File", mnemonic ampersand included. Any other sender views the main file.
            if (sender.ToString() == "View &ADS File")
            {
                frmHexView.ADSFile = true;
                frmHexView.ADSFileName = lvADS.Items[lvADS.FocusedItem.Index].SubItems[3].Text;

                // Column 5 holds the size with thousands separators. Removing the commas lets
                // "1,024" parse as 1024, and text that still fails to parse leaves the size at 0.
                long.TryParse(lvADS.Items[lvADS.FocusedItem.Index].SubItems[5].Text.Replace(",", null), out iStandardFileSize);

                frmHexView.ADSFileSize = iStandardFileSize;
            }
            else
            {
                // For a standard file the size comes from the file system, not from the list.
                iStandardFileSize = new FileInfo(frmHexView.ViewFQFN).Length;

                frmHexView.StandardFileSize = iStandardFileSize;
            }


            // Keeps the status text after its first eight characters so it can be put back once
            // the modal view closes.
            string sCurResultsStatus = sslabelStatus.Text.Substring(8);

            UpdateStatus("Processing File ...", false, true);

            // ShowDialog blocks until the view closes, so the status restore and Dispose run only
            // afterwards.
            frmHexView.ShowDialog();

            UpdateStatus(sCurResultsStatus, false, true);

            frmHexView.Dispose();
        }

        /// <summary>
        /// Runs as the lvADS context menu opens and sets which items are usable. The steps run in
        /// order, and later ones override earlier ones.
        /// </summary>
        private void cmsADS_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            resetADSMenus();

            // With nothing selected, every item is disabled and the remaining steps are skipped.
            if (lvADS.SelectedItems.Count == 0)
            {
                tsmViewADSFile.Enabled = false;
                tsmViewFile.Enabled = false;

                tsmCopy.Enabled = false;
                tsmDeleteADS.Enabled = false;
                tsmDeleteFileAndADS.Enabled = false;

                tsmSave.Enabled = false;
                tsmPrintList.Enabled = false;

                return;
            }

            //-------------------------------------------------------

            if (lvADS.Items[lvADS.FocusedItem.Index].SubItems[2].Text.Contains("Directory"))
            {
                // A directory row, whose column 2 contains "Directory", can have its stream viewed
                // but not its main content, and the file-and-stream delete stays off.
                tsmViewADSFile.Enabled = true;
                tsmViewFile.Enabled = false;

                tsmCopy.Enabled = true;
                tsmDeleteADS.Enabled = true;
                tsmDeleteFileAndADS.Enabled = false;

                tsmSave.Enabled = true;
                tsmPrintList.Enabled = true;
            }
            else
            {
                tsmViewADSFile.Enabled = true;
                tsmViewFile.Enabled = true;

                tsmCopy.Enabled = true;
                tsmDeleteADS.Enabled = true;
                tsmDeleteFileAndADS.Enabled = true;

                tsmSave.Enabled = true;
                tsmPrintList.Enabled = true;

            }

            // Characters 3 to 14 of the path are compared with "$recycle.bin", ignoring case: for
            // "C:\$Recycle.Bin\..." Substring(3, 12) gives "$Recycle.Bin". The length check of 15
            // keeps Substring in range. Rows in that folder lose copy and delete, and other rows
            // get them back.
            if (lvADS.Items[lvADS.FocusedItem.Index].SubItems[0].Text.Length >= 15)
            {
                if (lvADS.Items[lvADS.FocusedItem.Index].SubItems[0].Text.Substring(3, 12).ToLower() == "$recycle.bin")
                {
                    tsmCopy.Enabled = false;
                    tsmDeleteADS.Enabled = false;
                    tsmDeleteFileAndADS.Enabled = false;
                }
                else
                {
                    tsmCopy.Enabled = true;
                    tsmDeleteADS.Enabled = true;
                    tsmDeleteFileAndADS.Enabled = true;
                }
            }

            // With several rows selected, copy and both view items are turned off, since each acts
            // on one stream only.
            if (lvADS.SelectedItems.Count > 1)
            {
                tsmCopy.Enabled = false;
                tsmViewADSFile.Enabled = false;
                tsmViewFile.Enabled = false;
                
            }

            // This last step sets the file-and-stream delete from the directory test alone, so it
            // decides that item whatever the steps above set.
            if (lvADS.Items[lvADS.FocusedItem.Index].SubItems[2].Text.Contains("Directory"))
                tsmDeleteFileAndADS.Enabled = false;
            else
                tsmDeleteFileAndADS.Enabled = true;
        }

        /// <summary>
        /// Lets the user pick any file and shows it in fmFileInfo as a modal dialog; cancelling the
        /// file dialog returns before anything else happens.
        /// </summary>
        private void tsbAnalyzeFile_Click(object sender, System.EventArgs e)
        {
            fmFileInfo frmFileInfo = new fmFileInfo();

            DialogResult dr = DialogResult.None;

            ofdFileAnalysis.CheckFileExists = true;
            ofdFileAnalysis.CheckPathExists = true;
            ofdFileAnalysis.Title = "SELECT THE FILE YOU WOULD LIKE PCFERRET TO ANALYZE THEN CLICK / TAP, \"OPEN\"";

            dr = ofdFileAnalysis.ShowDialog();

            if (dr == DialogResult.Cancel) return;

            frmFileInfo.FQFN = ofdFileAnalysis.FileName;
            frmFileInfo.Caller = "Main";

            // A UNC path (\\server\share) has no drive letter and is a network file.
            DriveInfo diDrive = frmFileInfo.FQFN.StartsWith(@"\\") ? null : new DriveInfo(frmFileInfo.FQFN.Substring(0, 1));

            // DriveType is compared by its name. A UNC path or a network drive gets the network
            // message, and any other drive gets the analyzing message. The status is set before
            // ShowDialog so it shows while the dialog works, and it is reset to Ready afterwards.
            if (diDrive == null || "" + diDrive.DriveType == "Network")
                UpdateStatus("Getting Network Drive details. This may take a few seconds ...", true, true);
            else
                UpdateStatus("Analyzing file. Please wait ...", false, true);

            frmFileInfo.ShowDialog();

            frmFileInfo.Dispose();

            UpdateStatus("Ready.", false, true);
        }

        /// <summary>
        /// Checks for updates at startup only when the setting is on and a connection is found.
        /// Passing true keeps the "up to date" message from showing, though a failure still shows
        /// its warning.
        /// </summary>
        private void fmMain_Load(object sender, System.EventArgs e)
        {
            if (  Settings.Default.GeneralCheckForUpdatesOnStartup )
            {
                if (Utilities.isThereAnActiveInternetConnection())
                {
                  checkForUpdate(true);
                }
            }
        }
        
        /// <summary>
        /// A manual check first tells the user when no connection is found. Otherwise it runs with
        /// onStartup false, so the result is always reported.
        /// </summary>
        private void tsmUpdates_Click(object sender, System.EventArgs e)
        {
            if (! Utilities.isThereAnActiveInternetConnection())
            {
                MessageBox.Show("There does not appear to be an active Internet connection.\n\n" +
                                "This may be due to your PC not being connected to the Internet or it may be" +
                                " due to PCFerret being blocked by your firewall (if any).", "PCFerret - Information",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }
            else
            {
                checkForUpdate(false);
            }
        }

        /// <summary>
        /// Downloads the published version string and compares it with the running assembly's
        /// version text. An exact match means up to date; any other valid string, higher or lower,
        /// opens fmUpdate with that string. Every failure, including the two ArgumentExceptions
        /// thrown here, ends in the catch, which shows a warning even at startup.
        /// </summary>
        private static void checkForUpdate( bool onStartup)
        {
            // Declared outside the try so the finally can close it once GetResponse has succeeded.
            FtpWebResponse response = null;

            try
            {
                String sCurVersion;
                String sNewVersion = "";

                sCurVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(@"ftp://updates.example/update.ver");
                request.KeepAlive = false;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                // The login and the file travel over TLS (explicit FTPS), and the server's
                // certificate is checked as usual. The account is read from the program's
                // configuration file (App.config).
                request.EnableSsl = true;

                // A key missing from appSettings yields null for that part of the credential.
                request.Credentials = new NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["UpdateUser"],
                                                            System.Configuration.ConfigurationManager.AppSettings["UpdatePassword"]);

                response = (FtpWebResponse)request.GetResponse();

                Stream responseStream = response.GetResponseStream();

                // An unreadable stream is turned into an exception so it takes the same warning
                // path as a network failure.
                if (! responseStream.CanRead)
                    throw new System.ArgumentException("");

                StreamReader reader = new StreamReader(responseStream);

                sNewVersion = reader.ReadToEnd();

                // Any reply that is not exactly 10 characters long is treated as invalid and ends
                // in the warning.
                if (sNewVersion.Length != 10)
                    throw new System.ArgumentException("");

                // String equality here is an ordinal match, so only identical text counts as
                // current.
                if (sCurVersion == sNewVersion)
                {
                    if (!onStartup)
                        MessageBox.Show("Your copy of PCFerret is up to date.", "PCFerret Update Check",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    reader.Close();
                    response.Close();

                    return;
                }

                // fmUpdate receives the downloaded string in its Version property and is shown
                // modally before the connection is closed.
                fmUpdate frmUpdate = new fmUpdate();
                frmUpdate.Version = sNewVersion;
                frmUpdate.ShowDialog();

                reader.Close();
                response.Close();
            }
            catch
            {
                MessageBox.Show("Unable to download updates at this time.\n\nPlease try again later.", "PCFerret Update Check",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Closing the response also closes its stream, which the reader reads.
                if (response != null)
                    response.Close();
            }
        }

        private void tsmCopy_Click(object sender, System.EventArgs e)
        {
            CopyADSToStandardFile();
        }

        /// <summary>
        /// Saves the focused row's stream to an ordinary file the user picks. The save dialog
        /// starts in the source file's folder, with the stream name plus ".ADS" as the file name,
        /// and cancelling returns without copying.
        /// </summary>
        private void CopyADSToStandardFile()
        {
            // Get Source Info
            string sADSToCopyName = lvADS.Items[lvADS.FocusedItem.Index].SubItems[3].Text;
            string sSourcePathName = lvADS.Items[lvADS.FocusedItem.Index].SubItems[0].Text;

            // Set Save File Dialog
            saveCopyADSToFile.InitialDirectory = Path.GetDirectoryName(sSourcePathName);
            saveCopyADSToFile.FileName = sADSToCopyName + ".ADS";

            // Show Save File Dialog
            if (saveCopyADSToFile.ShowDialog() != DialogResult.OK) return;

            // Copy The File
            long iStandardFileSize;
            // The size comes from column 5 with the commas removed, as in viewADSFile; if it does
            // not parse, 0 is passed.
            long.TryParse(lvADS.Items[lvADS.FocusedItem.Index].SubItems[5].Text.Replace(",", null), out iStandardFileSize);

            // The source is given as path:stream, the form NTFS uses to name an alternate data
            // stream. The boolean result of copyADSFile picks the message shown.
            if (Utilities.copyADSFile(sSourcePathName + ":" + sADSToCopyName,
                    saveCopyADSToFile.FileName, iStandardFileSize) == false)
            {
                MessageBox.Show("An error occurred while attempting to copy the ADS to the specified file name." +
                    "\n\nPossible causes of this error are:\n\n\tInadequate Write Permission.\n\tNot enough disk space.\n" +
                    "\tRemovable media not present.\n\tUnresponsive network drive.\n\nPlease check your media and try again.",
                    "PCFerret - Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("The Alternate Data Stream has been successfully copied to the specified file name.",
                    "PCFerret - Copy ADS To File", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void tsmDeleteADS_Click(object sender, System.EventArgs e)
        {
            deleteSelectedADSs();
        }

        /// <summary>
        /// Deletes the streams of all selected rows after one confirmation whose text depends on
        /// the count. Whatever the answer, the menus are reset and the status is set to Ready.
        /// </summary>
        private void deleteSelectedADSs()
        {
            string sMsgText = "";

            int iSelectedItemCount = lvADS.SelectedItems.Count;

            if (iSelectedItemCount == 1)
                sMsgText = "Are you sure you wish to delete this ADS?  This action cannot be undone.";
            else
                sMsgText = "Are you sure you wish to delete the " + iSelectedItemCount.ToString() +
                    " selected ADSs?  This action cannot be undone.";

            if (MessageBox.Show(sMsgText, "Confirmation Required", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.Yes)
            { 

                // Process Each Selected ADS
                foreach (ListViewItem lvSelectedItem in lvADS.SelectedItems)
                {
                    // Get the handle to the file
                    var file = new FileInfo(lvSelectedItem.Text);

                    // Every stream of the file whose name equals column 3 is deleted. The row is
                    // removed only when no exception was thrown; a failure shows a message and
                    // goes on to the next row.
                    try
                    {
                        // Loop through the ADSs of the file until we find one that matches and remove it.
                        foreach (AlternateDataStreamInfo stream in FileSystem.ListAlternateDataStreams(file))
                        {
                            if (stream.Name == lvSelectedItem.SubItems[3].Text)
                                stream.Delete();
                        }

                        // Remove the item from the list.
                        lvADS.Items.Remove(lvSelectedItem);
                    }
                    catch
                    {
                        MessageBox.Show("Unable to delete the ADS.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            resetADSMenus();

            UpdateStatus("Ready.", false, true);
        }

        private void tsmDeleteFileAndADS_Click(object sender, System.EventArgs e)
        {
            deleteSelectedFilesAndADSs();
        }

        /// <summary>
        /// Deletes the files of the selected rows after one confirmation. Directory rows are only
        /// counted and reported at the end, never deleted.
        /// </summary>
        private void deleteSelectedFilesAndADSs()
        {
            string sMsgText = "";

            int iADSCount;
            int iNoOfFolders = 0;

            int iSelectedItemCount = lvADS.SelectedItems.Count;

            string sFQFN = null;

            if (iSelectedItemCount == 1)
                sMsgText = "Are you sure you wish to delete this file? This action cannot be undone.";
            else
                sMsgText = "Are you sure you wish to delete the " + iSelectedItemCount.ToString() +
                    " selected entries?  This action cannot be undone.";

            if (MessageBox.Show(sMsgText, "Confirmation Required", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Process Each Selected Item
                foreach (ListViewItem lvSelectedItem in lvADS.SelectedItems)
                {
                    if (lvSelectedItem.SubItems[2].Text.Contains("Directory"))
                    {
                        iNoOfFolders++;
                    }
                    else
                    {
                        sFQFN = lvSelectedItem.Text;

                        // The stream count is taken before the delete, because afterwards the file
                        // can no longer be queried. It limits how many rows
                        // delListViewEntriesForFile removes.
                        iADSCount = Utilities.countADS(sFQFN);

                        try
                        {
                            // The read-only attribute is cleared first so File.Delete can remove a
                            // read-only file.
                            Utilities.removeReadOnlyAttribFromFile(sFQFN);

                            if (File.Exists(sFQFN))
                                File.Delete(sFQFN);
                        }
                        catch
                        {
                            MessageBox.Show("Unable to delete the file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            // Runs after both success and failure. Rows are removed whenever the
                            // file no longer exists, so a file that is gone despite an error still
                            // leaves the list.
                            if (!File.Exists(sFQFN))
                                delListViewEntriesForFile(lvADS, sFQFN, iADSCount);
                        }
                    }
                }
            }

            if (iNoOfFolders > 0)
            {
                string sMsg;

                // The single-folder message is the default and is replaced when more than one
                // folder was found.
                sMsg = "The file selection contained 1 folder, which was not deleted.";

                if (iNoOfFolders > 1)
                {
                    sMsg = "The file selection contained " + iNoOfFolders.ToString() +
                        " folders, which were not deleted.";
                }

                MessageBox.Show(sMsg, "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            resetADSMenus();

            UpdateStatus("Ready.", false, true);

        }

        /// <summary>
        /// Removes the rows of lvADS whose column 0 equals the path, stopping once noOfADSs rows
        /// are gone. Stepping i back after a removal makes the loop look at the row that slid into
        /// that index. With noOfADSs 0 the early stop never fires, so every matching row is
        /// removed.
        /// </summary>
        private void delListViewEntriesForFile(ListView list, string search, int noOfADSs)
        {
            int i;
            int iADSsProcessed = 0;

            for (i = 0; i < list.Items.Count; i++)
            {
                if (lvADS.Items[i].SubItems[0].Text == search)
                {
                    lvADS.Items[i].Remove();
                    i -= 1;

                    if (++iADSsProcessed == noOfADSs)
                        return;
                }
            }
        }

        private void tsmSave_Click(object sender, System.EventArgs e)
        {
            saveADSReport();
        }

        private void saveADSReport()
        {
            if (sfdADSReport.ShowDialog() != DialogResult.OK) return;

            // An existing read-only file has its attribute cleared so the StreamWriter can
            // overwrite it.
            if (File.Exists(sfdADSReport.FileName))
                Utilities.removeReadOnlyAttribFromFile(sfdADSReport.FileName);

            TextWriter report = new StreamWriter(sfdADSReport.FileName);

            // writeReportHeaderToDisk shows its own error message, so a failure here only closes
            // the writer, ignoring any error from that, and returns.
            if (!writeReportHeaderToDisk(report, "Alternate Data Streams<br>Selected Files Report"))
            {
                // cleanup and then exit
                try
                {
                    report.Close();
                }
                catch
                {
                }

                return;
            }

            try
            {
                report.Write("<table");
                report.Write(" style=\"text-align: left; background-color: white;\" width=\"100%\"");
                report.Write(" border=\"1\" cellpadding=\"4\" cellspacing=\"4\">");
                report.Write("  <tbody>");
                report.Write("    <tr>");
                report.Write("      <td");
                report.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                report.Write(" align=\"undefined\" valign=\"undefined\">File Name</td>");
                report.Write("      <td");
                report.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                report.Write(" align=\"undefined\" valign=\"undefined\">Ext</td>");
                report.Write("      <td");
                report.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                report.Write(" align=\"undefined\" valign=\"undefined\">Attributes</td>");
                report.Write("      <td");
                report.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                report.Write(" align=\"undefined\" valign=\"undefined\">Stream File Name</td>");
                report.Write("      <td");
                report.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                report.Write(" align=\"undefined\" valign=\"undefined\">Ext</td>");
                report.Write("      <td");
                report.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                report.Write(" align=\"undefined\" valign=\"undefined\">Stream Size</td>");
                report.Write("      <td");
                report.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                report.Write(" align=\"undefined\" valign=\"undefined\">Created (UTC)</td>");
                report.Write("      <td");
                report.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");

                // When the operating system has last access times turned off, the column title
                // gets a red asterisk that the footnote below explains.
                if (!Utilities.LastAccessDisabled())
                    report.Write(" align=\"undefined\" valign=\"undefined\">Last Accessed (UTC)</td>");
                else
                    report.Write(" align=\"undefined\" valign=\"undefined\">Last Accessed" +
                                 "<font color=\"#ff0000\"><b>*</b></font> (UTC)</td>");

                report.Write("      <td");
                report.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                report.Write(" align=\"undefined\" valign=\"undefined\">Last Modified (UTC)</td>");
                report.Write("    </tr>");

                foreach (ListViewItem item in lvADS.SelectedItems)
                {
                    report.Write("    <tr>");
                    report.Write("      <td style=\"font-family: Arial;;\"");
                    // Cell text comes from columns 0 to 8 and is HTML-encoded, so a name such as
                    // "a<b.txt" shows as text instead of breaking the markup.
                    report.Write(" align=\"undefined\" valign=\"undefined\">" + WebUtility.HtmlEncode(item.SubItems[0].Text) + "</td>");
                    report.Write("      <td style=\"font-family: Arial;\"");
                    report.Write(" align=\"undefined\" valign=\"undefined\">" + WebUtility.HtmlEncode(item.SubItems[1].Text) + "</td>");
                    report.Write("      <td style=\"font-family: Arial;\"");
                    report.Write(" align=\"undefined\" valign=\"undefined\">" + WebUtility.HtmlEncode(item.SubItems[2].Text) + "</td>");
                    report.Write("      <td style=\"font-family: Arial;\"");
                    report.Write(" align=\"undefined\" valign=\"undefined\">" + WebUtility.HtmlEncode(item.SubItems[3].Text) + "</td>");
                    report.Write("      <td style=\"font-family: Arial;\"");
                    report.Write(" align=\"undefined\" valign=\"undefined\">" + WebUtility.HtmlEncode(item.SubItems[4].Text) + "</td>");
                    report.Write("      <td style=\"font-family: Arial;\"");
                    report.Write(" align=\"right\" valign=\"undefined\">" + WebUtility.HtmlEncode(item.SubItems[5].Text) + "</td>");
                    report.Write("      <td style=\"font-family: Arial;\"");
                    report.Write(" align=\"undefined\" valign=\"undefined\">" + WebUtility.HtmlEncode(item.SubItems[6].Text) + "</td>");
                    report.Write("      <td style=\"font-family: Arial;\"");
                    report.Write(" align=\"undefined\" valign=\"undefined\">" + WebUtility.HtmlEncode(item.SubItems[7].Text) + "</td>");
                    report.Write("      <td style=\"font-family: Arial;\"");
                    report.Write(" align=\"undefined\" valign=\"undefined\">" + WebUtility.HtmlEncode(item.SubItems[8].Text) + "</td>");
                    report.Write("    </tr>");
                }

                report.Write("  </tbody>");
                report.Write("</table>");

                if (Utilities.LastAccessDisabled())
                    report.Write("<br><div align=\"left\"><font color=\"#ff0000\">*The operating system's Last " +
                                 "Accessed Time is currently disabled. See PCFerret's help file for more " +
                                 "information.</font></div>\n");

                report.Write("<br><div align=\"center\"><font size=\"2\" color=\"#C0C0C0\">" +
                               PCFGlobals.htmlCopyrightMessage + "</font></div>\n");

            }
            catch
            {
                MessageBox.Show("There has been a failure to write data to your chosen file. " +
                    "These are the most likely causes:\n\n1. The device / disk may have " +
                    "insufficient space remaining.\n2. The file may be locked by another program / " +
                    "process\n\nIf the error persists, please contact your systems administrator or " +
                    "check-out our website's FAQ.", "PCFerret - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The return inside catch still runs the finally, so the writer is closed and the
                // success message is skipped.
                return;
            }
            finally
            {
                report.Close();
            }

            MessageBox.Show("Your report has been successfully written to your chosen file.",
                "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Writes the report's title block: product name, assembly version, the header text, the
        /// creation date and time, and the user and computer names. The header is written without
        /// encoding, so callers can pass markup such as a line break tag. Returns false after
        /// showing an error message if any write throws, and true otherwise.
        /// </summary>
        private static bool writeReportHeaderToDisk(TextWriter report, string header)
        {
            string sDate;
            string sTime;
            string[] sUserInfo;

            DateTime dt = DateTime.Now;

            // The date is month/day/year and the time is lowercased, so 3:07:09 PM is written as
            // "3:07:09 pm".
            sDate = dt.ToString("MM/dd/yyyy");
            sTime = DateTime.Now.ToString("h:mm:ss tt").ToLower();

            // Joining with a backslash and splitting again puts the machine name at index 0 and
            // the user name at index 1: "HOST" and "USER" become "HOST\USER" and then ["HOST",
            // "USER"].
            sUserInfo = (Environment.MachineName + "\\" + Environment.UserName).Split('\\');

            try
            {
                report.Write("<font face=\"Arial, Helvetica, sans-serif\">\n");
                report.Write("<p><font size=\"7\" color=\"#85C340\"><b>PC</font><font size=\"7\" color=\"#000000\">" +
                             "Ferret</b><br></font>");
                report.Write("<font color=\"#656668\">Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString() +
                             "</font></i></p>\n");

                report.Write("<hr color=\"green\"; size=\"3\">\n");
                report.Write("<div align=\"center\"><font size=\"6\">" + header + "</font></div><br>");

                report.Write("<div align=\"center\">");
                report.Write("  <table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
                report.Write("    <tr>");
                report.Write("      <td <font size=\"4\">Report Created: &nbsp;&nbsp;</font></td>");
                report.Write("      <td <font size=\"4\">" + sDate + " at " + sTime + "</font></td>");
                report.Write("    </tr>");
                report.Write("    <tr>");
                report.Write("      <td <font size=\"4\">User Name: &nbsp;&nbsp;</font></td>");
                report.Write("      <td <font size=\"4\">" + WebUtility.HtmlEncode(sUserInfo[1]) + "</font></td>");
                report.Write("    </tr>");
                report.Write("    <tr>");
                report.Write("      <td <font size=\"4\">Computer Name: &nbsp;&nbsp;</font></td>");
                report.Write("      <td <font size=\"4\">" + WebUtility.HtmlEncode(sUserInfo[0]) + "</font></td>");
                report.Write("    </tr>");
                report.Write("  </table>");
                report.Write("  </br>");
                report.Write("</div>");
            }
            catch
            {
                MessageBox.Show("There has been a failure to write data to your chosen file. These are the " +
                                "most likely causes:\n\n1. The device / disk may have insufficient space " +
                                "remaining.\n2. The file may be locked by another program / process\n\nIf the " +
                                "error persists, please contact your systems administrator or check-out our " +
                                "website's FAQ.", "PCFerret - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        private void tsmPrintList_Click(object sender, System.EventArgs e)
        {
            printSelectedADSs();
        }

    }
}
