/*
 * Prints a report of the selected alternate data streams, routes toolbar, menu and F1 events to
 * their actions and help topics, and runs the find-files-by-type search over a folder tree. A
 * search starts in findFilesByType, which shows the fmFFBT dialog, locks most commands, zeroes the
 * shared counters and passes the chosen folder to processFFBTFiles. That method clears lvFFBT,
 * walks the tree through the recursive processFFBTDirectory, and picks a summary message from the
 * counters filled during the walk. The walk pumps the message loop between steps so that a set
 * fUserAbort flag can stop it. A rejected pattern or folder sends control back to findFilesByType,
 * so the dialog reappears.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Security.Principal;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using LanviTra;

using System.IO.Compression;
using RegexOptions = System.Text.RegularExpressions.RegexOptions;

namespace PCFerret
{
    public partial class fmMain : Form
    {
        /// <summary>
        /// Builds an HTML page from the rows selected in lvADS, loads it into wbADSReport and
        /// prints it on the printer the user picks. Each selected item must have at least nine
        /// subitems, because cells 0 through 8 are read by index. If the print dialog is cancelled,
        /// the page stays loaded but is not printed.
        /// </summary>
        private void printSelectedADSs()
        {
            // Stops before any work when the printer settings are not valid, which the message
            // reports as no printer being installed.
            if (!pdADSReport.PrinterSettings.IsValid)
            {
                MessageBox.Show("There are currently no printers installed on this computer.",
                    "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string sDate = DateTime.Now.ToString("MM/dd/yyyy");
            // Lower-cased 12-hour time, so 3:05:09 PM appears as 3:05:09 pm next to the MM/dd/yyyy
            // date.
            string sTime = DateTime.Now.ToString("h:mm:ss tt").ToLower();
            // Joins machine and user with a backslash and splits them again, so index 0 is the
            // computer name and index 1 the user name; for HOST and USER the array is {HOST,
            // USER}.
            string[] arrWindowsUserData = (Environment.MachineName + "\\" + Environment.UserName).Split(new char[] { '\\' });
            StringBuilder sb = new StringBuilder();

            // Clears any page already shown in the browser control before the new report text is
            // assigned.
            if (wbADSReport.Document != null)
            {
                wbADSReport.Document.Write(string.Empty);
            }

            sb.Append("<font face=\"Arial, Helvetica, sans-serif\">\n");
            sb.Append("<p><font size=\"7\" color=\"#85C340\"><b>PC</font><font size=\"7\" color=\"#000000\">Ferret</b><br></font>");
            // Version.ToString gives all four parts of the assembly version, such as 1.2.0.0.
            sb.Append("<font color=\"#656668\">Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "</font></i></p>\n");
            sb.Append("<hr color=\"green\"; size=\"3\">\n");
            sb.Append("<div align=\"center\"><font size=\"6\">Alternate Data Streams<br>Selected Files Report</font></div><br>");
            sb.Append("<div align=\"center\">");
            sb.Append("  <table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
            sb.Append("    <tr>");
            sb.Append("      <td <font size=\"4\">Report Created: &nbsp;&nbsp;</font></td>");
            sb.Append("      <td <font size=\"4\">" + sDate + " at " + sTime + "</font></td>");
            sb.Append("    </tr>");
            sb.Append("    <tr>");
            sb.Append("      <td <font size=\"4\">User Name: &nbsp;&nbsp;</font></td>");
            sb.Append("      <td <font size=\"4\">" + arrWindowsUserData[1] + "</font></td>");
            sb.Append("    </tr>");
            sb.Append("    <tr>");
            sb.Append("      <td <font size=\"4\">Computer Name: &nbsp;&nbsp;</font></td>");
            sb.Append("      <td <font size=\"4\">" + arrWindowsUserData[0] + "</font></td>");
            sb.Append("    </tr>");
            sb.Append("  </table>");
            sb.Append("  </br>");
            sb.Append("</div>");
            sb.Append("<table");
            sb.Append(" style=\"text-align: left; background-color: white;\" width=\"100%\"");
            sb.Append(" border=\"1\" cellpadding=\"4\" cellspacing=\"4\">");
            sb.Append("  <tbody>");
            sb.Append("    <tr>");
            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
            sb.Append(" align=\"undefined\" valign=\"undefined\">File Name</td>");
            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
            sb.Append(" align=\"undefined\" valign=\"undefined\">Ext</td>");
            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
            sb.Append(" align=\"undefined\" valign=\"undefined\">Attributes</td>");
            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
            sb.Append(" align=\"undefined\" valign=\"undefined\">Stream File Name</td>");
            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
            sb.Append(" align=\"undefined\" valign=\"undefined\">Ext</td>");
            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
            sb.Append(" align=\"undefined\" valign=\"undefined\">Stream Size</td>");
            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
            sb.Append(" align=\"undefined\" valign=\"undefined\">Created (UTC)</td>");
            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");

            // The Last Accessed header gets a red asterisk when Utilities.LastAccessDisabled
            // returns true. The same test after the table adds the matching footnote, so the
            // marker and its explanation appear together.
            if (!Utilities.LastAccessDisabled())
                sb.Append(" align=\"undefined\" valign=\"undefined\">Last Accessed (UTC)</td>");
            else
                sb.Append(" align=\"undefined\" valign=\"undefined\">Last Accessed<font color=\"#ff0000\"><b>*</b></font> (UTC)</td>");

            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
            sb.Append(" align=\"undefined\" valign=\"undefined\">Last Modified (UTC)</td>");
            sb.Append("    </tr>");

            // Adds one table row per selected item, in SelectedItems order. The subitem text goes
            // into the cells as it is, and only the Stream Size cell is right-aligned.
            foreach (ListViewItem lvi in lvADS.SelectedItems)
            {
                sb.Append("    <tr>");
                sb.Append("      <td style=\"font-family: Arial;;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + lvi.SubItems[0].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + lvi.SubItems[1].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + lvi.SubItems[2].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + lvi.SubItems[3].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + lvi.SubItems[4].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"right\" valign=\"undefined\">" + lvi.SubItems[5].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + lvi.SubItems[6].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + lvi.SubItems[7].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + lvi.SubItems[8].Text + "</td>");
                sb.Append("    </tr>");
            }

            sb.Append("  </tbody>");
            sb.Append("</table>");


            if (Utilities.LastAccessDisabled())
                sb.Append("<br><div align=\"left\"><font color=\"#ff0000\">*The operating system's Last Accessed Time is currently disabled. See PCFerret's help file for more information.</font></div>\n");

            // The footer text comes from PCFGlobals.htmlCopyrightMessage, so every report shares
            // the same notice.
            sb.Append("<br><div align=\"center\"><font size=\"2\" color=\"#C0C0C0\">" +
                PCFGlobals.htmlCopyrightMessage + "</font></div>\n");

            sb.Append("</font>");

            // Assigning DocumentText hands the finished markup to the browser control, and Print
            // sends that page to the printer.
            wbADSReport.DocumentText = sb.ToString();

            // WebBrowser.Print takes no printer argument and prints to the default printer, so the
            // printer chosen in pdADSReport is passed to SetDefaultPrinter first.
            if (pdADSReport.ShowDialog() == DialogResult.OK)
            {
                // Make the selected printer the default printer.
                PCFGlobals.SetDefaultPrinter(pdADSReport.PrinterSettings.PrinterName);
                // Print the modified document.
                wbADSReport.Print();
            }


        }

        /// <summary>
        /// Calls the tab-change handler again so the current tab reloads its contents as if it had
        /// just been selected.
        /// </summary>
        private void tsBtnRefresh_Click(object sender, EventArgs e)
        {
            tcMain_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// These toolbar handlers only forward to the report, view, copy and delete routines; the
        /// checks and the work happen in those methods.
        /// </summary>
        private void tsbPrintSystemDetailsReport_Click(object sender, EventArgs e)
        {
            PrintSystemDetailsReport();
        }

        private void tsbSaveSystemDetailsReport_Click(object sender, EventArgs e)
        {
            saveSystemDetailsReport();
        }

        private void lvADS_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void tsbViewFile_Click(object sender, EventArgs e)
        {
            viewADSFile(sender);
        }

        private void tsbViewADS_Click(object sender, EventArgs e)
        {
            viewADSFileContent(sender);
        }

        private void tsbCopyADS_Click(object sender, EventArgs e)
        {
            CopyADSToStandardFile();
        }

        private void tsbDeleteADS_Click(object sender, EventArgs e)
        {
            deleteSelectedADSs();
        }

        private void tsbDelFileAndADS_Click(object sender, EventArgs e)
        {
            deleteSelectedFilesAndADSs();
        }


        private void tsbPrintADS_Click(object sender, EventArgs e)
        {
            printSelectedADSs();
        }

        private void tsbSaveADS_Click(object sender, EventArgs e)
        {
            saveADSReport();
        }


        private void tsmAbout_Click(object sender, EventArgs e)
        {
            // ShowDialog does not dispose a form when it closes, so the About form is disposed
            // explicitly once the dialog returns.
            fmAbout fmModalForm = new fmAbout();
            fmModalForm.ShowDialog();
            fmModalForm.Dispose();
        }

        /// <summary>
        /// Checks that both interop libraries are in the folder of the running assembly. Both
        /// checks always run, one message covers either file being missing, and the method returns
        /// false in that case, matching the message that the View File and View ADS File features
        /// are disabled.
        /// </summary>
        public static bool systemFilePresent()
        {
            bool fOkay = true;
            // Folder of the executing assembly with a trailing backslash, so the file names can be
            // appended directly.
            string sPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";

            if (!File.Exists(sPath + "AxInterop.WMPLib.dll")) fOkay = false;
            if (!File.Exists(sPath + "Interop.WMPLib.dll")) fOkay = false;

            if (!fOkay)
                MessageBox.Show("Some files are missing from PCFerret's installation. Consequently, the View File / View ADS File features, have been disabled.\n\nThis issue can be resolved by re-installing PCFerret. It is not necessary to uninstall PCFerret first.",
                                "PCFerret - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            return fOkay;
        }



        private void fmMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Chooses a help topic from the selected tab index; any index other than 0 to 4 shows
            // no help.
            switch (tcMain.SelectedIndex)
            {
                case 0: Help.ShowHelp(this, PCFGlobals.helpPath, "12"); break;
                case 1: Help.ShowHelp(this, PCFGlobals.helpPath, "13"); break;
                case 2: Help.ShowHelp(this, PCFGlobals.helpPath, "14"); break;
                case 3: Help.ShowHelp(this, PCFGlobals.helpPath, "11"); break;
                case 4: Help.ShowHelp(this, PCFGlobals.helpPath, "21"); break;
            }
        }

        /// <summary>
        /// The F1 and help handlers below each open a fixed topic; tpMain uses the same topic as
        /// tab 0 in fmMain_HelpRequested.
        /// </summary>
        private void tpMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, PCFGlobals.helpPath, "12");
        }

        private void tpSystemDeatils_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, PCFGlobals.helpPath, "13");
        }

        private void tpRebootOperations_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, PCFGlobals.helpPath, "14");
        }

        private void tsmHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, PCFGlobals.helpPath, "10");
        }

        private void lblAdditionalInfo_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, PCFGlobals.helpPath, "14");
        }

        private void lvADS_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, PCFGlobals.helpPath, "11");
        }

        private void listviewRebootOperations_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, PCFGlobals.helpPath, "14");
        }


        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, PCFGlobals.helpPath, "14");
        }

        private void tsbSystemDetailsHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, PCFGlobals.helpPath, "13");
        }

        private void tsbADSHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, PCFGlobals.helpPath, "11");
        }


        /// <summary>
        /// Runs one search from the dialog to the finished list. It returns at once if the dialog
        /// result is Cancel, and any other result continues. processFFBTFiles can call it again
        /// after bad input; the inner call then runs a complete search, and the outer call still
        /// finishes its own re-enabling steps afterwards.
        /// </summary>
        private void findFilesByType()
        {
            // The long-wait notice depends only on the FFBTLongWaitWarning user setting and
            // appears before the dialog.
            if (Properties.Settings.Default.FFBTLongWaitWarning)
                MessageBox.Show("Finding files by type will instruct PCFerret to open and analyze selected files. The more file types selected, the longer this will take.\n\nYou can switch this message off/on by going to the Tools -> Options -> Find File By Type options (Long Wait Warning).",
                                "PCFerret - Long Wait Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);


            DialogResult answer = DialogResult.None;
            answer = fmFFBT.ShowDialog();
            if (answer == DialogResult.Cancel) return;

            // Disables the commands that act on results or start other work while the walk pumps
            // messages, and enables tsbStopFFBT so the running search can be stopped.
            tsbViewFileFFBT.Enabled = false;
            tsbGoFFBT.Enabled = false;
            tsbAnalyzeFileFFBT.Enabled = false;
            tsbDeleteFFBT.Enabled = false;
            tsbPrintFFBT.Enabled = false;
            tsbSaveFFBT.Enabled = false;
            TsBtnExit.Enabled = false;
            tsbGeneratePW.Enabled = false;
            tsbAnalyzeFile.Enabled = false;
            tsbFileSuffixCom.Enabled = false;
            tmsFFBTViewFile.Enabled = false;
            tmsFFBTRunFileAnalysis.Enabled = false;
            tmsFFBTDelete.Enabled = false;
            tmsFFBTPrintFileList.Enabled = false;
            tmsFFBTSaveSelectedFiles.Enabled = false;
            tmsFFBTCopyPathToClipboard.Enabled = false;
            tsFileSuffixCom.Enabled = false;
            msMain.Enabled = false;
            tsbStopFFBT.Enabled = true;

            // The counters are zeroed before each search because the walk only adds to them. Both
            // the status line and the closing summary read these totals.
            dCountFFBT = 0;
            fCountFFBT = 0;
            matchCountFFBT = 0;
            mismatchCountFFBT = 0;

            // The Last Accessed state is read once per search, and processFFBTFiles reads it again
            // before it walks the folders.
            lastAccessedDisabled = Utilities.LastAccessDisabled();

            processFFBTFiles(fmFFBT.tbFFBTFolder.Text);

            // Only TsBtnExit, tsbGeneratePW, tsbAnalyzeFile and msMain are switched back on here;
            // the other controls disabled above are not re-enabled in this method, and
            // resetFFBTMenus runs just before.
            resetFFBTMenus();

            TsBtnExit.Enabled = true;
            tsbGeneratePW.Enabled = true;
            tsbAnalyzeFile.Enabled = true;

            msMain.Enabled = true;

            tsbStopFFBT.Enabled = false;
        }


        /// <summary>
        /// Clears the old results, walks sDir using the pattern and subfolder choice from fmFFBT,
        /// then shows exactly one summary message unless control went back to the dialog.
        /// </summary>
        void processFFBTFiles(string sDir)
        {
            lvFFBT.Items.Clear();
            lastAccessedDisabled = Utilities.LastAccessDisabled();

            // A true result means the pattern or folder was rejected. The dialog is then shown
            // again through a nested findFilesByType call so the user can correct it, and that
            // call's search, if any, reports its own result. Abort and normal completion both
            // return false.
            if (processFFBTDirectory(sDir, fmFFBT.tbFFBTFiles.Text, fmFFBT.cbFFBTSubDirs.Checked, true))
            {
                findFilesByType();
                return;
            }

            // No matches takes priority over the mismatch warning.
            if (matchCountFFBT == 0)
            {
                MessageBox.Show("No files matched the criteria.", "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else if (mismatchCountFFBT > 0)
            {
                MessageBox.Show("Search Complete.\n\nOne or more files has been detected which analysis has determined is likely to match the search criteria, but the file's extension does not match the content. This may indicate that the file's name has been modified in order to obscure its content. Such files are highlighted in red, orange or yellow.\n\nFor more information on highlighted files, see Help.\n\nFurther information on a file can be obtained by right-clicking the file name and selecting the File Analysis option.",
                                "PCFerret - Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // exeCount is reset only on this path, after the mismatch warning has been closed.
                exeCount = 0;
            }
            else if (matchCountFFBT > 0)
            {
                // Reached when at least one file matched and none was flagged as a mismatch.
                MessageBox.Show("Search Complete. See Status Line for details.", "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }



        /// <summary>
        /// Lists the matching files in one directory, checks each one, then recurses into the
        /// subfolders when searchSubfolder is set. It returns true only after a message has asked
        /// the user to change the pattern or folder. Abort, normal completion and swallowed errors
        /// all return false.
        /// </summary>
        bool processFFBTDirectory(string targetDirectory, string fileSearchPattern, bool searchSubfolder, bool firstTimeCalled)
        {
            try
            {
                string[] fileList = null;

                // Found a subdirectory.
                dCountFFBT++;

                // Pumps pending window messages so the form repaints and a Stop click can set
                // fUserAbort. The flag is checked right after each pump: here, once per file,
                // after the files and once per subfolder.
                System.Windows.Forms.Application.DoEvents();
                if (fUserAbort) return false;

                // Process the list of files found in the directory.
                try
                {
                    // Both branches list only this directory's files, because the two-argument
                    // GetFiles also searches the top directory only; deeper folders are reached
                    // through the recursion below.
                    if (searchSubfolder)
                        fileList = Directory.GetFiles(targetDirectory, fileSearchPattern);
                    else
                        fileList = Directory.GetFiles(targetDirectory, fileSearchPattern, SearchOption.TopDirectoryOnly);
                }
                catch (ArgumentOutOfRangeException)
                {
                    // A true result makes processFFBTFiles reopen the dialog so the pattern can be
                    // edited.
                    MessageBox.Show("Invalid File Search Pattern.\n\nExamples of valid search patterns:\n\t*.*\n\tMyNumber?File\n\nTo continue, press the OK button and modify the specified File Search Pattern.",
                                    "PCFerret - Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                catch (DirectoryNotFoundException)
                {
                    // A missing folder is reported only while firstTimeFFBTCalled is set. Entering
                    // a subfolder clears the flag, so later missing folders fall through with
                    // fileList still null.
                    if (firstTimeFFBTCalled)
                    {
                        MessageBox.Show("Folder not found.\n\nThis folder may have been renamed or deleted.\n\nTo continue, press the OK button and modify the folder selection.",
                            "PCFerret - Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                }
                catch (PathTooLongException)
                {
                    // Like the invalid pattern case, this returns true and sends the user back to
                    // the folder selection.
                    MessageBox.Show("The specified Folder exceeds the maximum permissible length for a Microsoft API function.\n\nPlease consult your Systems Administrator for a possible resolution or check our website FAQ.\n\nTo continue, press the OK button and modify the folder selection.",
                                    "PCFerret - System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                catch { }

                // Any other listing error, such as refused access, is swallowed and leaves
                // fileList null. The foreach below then throws, and the outer catch ends this
                // directory, skipping its files and subfolders, and the call returns false.
                fFFBTRunning = true;

                foreach (string filenamePath in fileList)
                {
                    // Found a file
                    fCountFFBT++;

                    System.Windows.Forms.Application.DoEvents();
                    if (fUserAbort) return false;

                    CheckForFFBTmatch(filenamePath);
                    // The status line refreshes after every file; N0 adds group separators, so
                    // 12345 shows as 12,345 under an English culture.
                    UpdateStatus("Statistics: Directory Count: " + dCountFFBT.ToString("N0") + "  File Count: " + fCountFFBT.ToString("N0") + "  Matches: " + matchCountFFBT.ToString("N0"), false, true);
                }

                System.Windows.Forms.Application.DoEvents();
                if (fUserAbort) return false;

                if (searchSubfolder)
                {
                    // A failure while listing subfolders jumps to the outer catch, so none of this
                    // directory's subfolders are searched.
                    string[] subDirList = Directory.GetDirectories(targetDirectory);
                    foreach (string dir in subDirList)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (fUserAbort) return false;

                        firstTimeFFBTCalled = false;
                        // The nested result is not checked. A subfolder that shows the pattern or
                        // path-length message and returns true does not stop the walk, and the
                        // loop goes on to the next sibling.
                        processFFBTDirectory(dir, fileSearchPattern, searchSubfolder, false);
                    }
                }


            }
            catch { }

            // Reached after the directory finishes or after a swallowed error; an abort returns
            // earlier and does not reach this line.
            fFFBTRunning = false;
            return false;
        }
    }
}
