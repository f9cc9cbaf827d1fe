/*
 * Handles the Find File By Type tab of the main form, along with the welcome page's hover hints,
 * help shortcuts, Ctrl+A selection and form disposal. addItemToLv turns each search match into a
 * list row with eight columns in a fixed order. The toolbar and context-menu actions read those
 * columns back by index: path and name for the full file path, column 4 for the size, column 2 for
 * the extension, and all eight for the printed and saved reports. tsbStart_Click resets the
 * counters and the abort flag and then runs findFilesByType. tsbStopFFBT_Click only sets the
 * shared flags fFFBTRunning and fUserAbort, and selection changes refresh the tab's menus only
 * while no search is running.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Drawing;
using AxWMPLib;
using WMPLib;
using System.Management;
using System.Diagnostics;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Net.NetworkInformation;
using PCFerret.Properties;

using LanviTra;
using FilesAPI;

namespace PCFerret
{
    public partial class fmMain : Form
    {

        /// <summary>
        /// Builds one list row from a match and appends it to lvFFBT. The full path is fPath, a
        /// backslash, then fname, so fPath is expected to have no trailing separator. The row's
        /// values go into the shared field lvItemList, which every call overwrites, and the match
        /// counter goes up by one for each row added, including rows whose size could not be read.
        /// </summary>
        private void addItemToLv(string fname, string ext, string fPath)
        {
            //Set up items to be added to list view
            FileInfo newFileInfo = new FileInfo(fPath + @"\" + fname);

            // The column order is a contract. Other handlers read SubItems[0] and [1] to rebuild
            // the path, [2] for the extension and [4] for the size, and the reports print all
            // eight in this order. Moving a column means updating every one of those readers.
            lvItemList[0] = fPath;              // File path
            lvItemList[1] = fname;              // File name
            lvItemList[2] = ext;                // File type
            // This is the enum's flag text, for example "ReadOnly, Archive", so the report shows
            // it as it stands.
            lvItemList[3] = newFileInfo.Attributes.ToString(); // File attributes

            // File size with commas
            try
            {
                // Length throws if the file vanished after it was found; the error is shown and
                // the row is still added, with "---" for its size. With comma grouping, 1234567
                // becomes "1,234,567".
                lvItemList[4] = string.Format("{0:N0}", newFileInfo.Length);
            }
            catch (Exception ex)
            {
                lvItemList[4] = "---";
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            // All three timestamps use UTC, and the report headers label them "(UTC)" to match.
            lvItemList[5] = newFileInfo.CreationTimeUtc.ToString();
            // When lastAccessedDisabled is set, " *" is appended, so the value reads like "... *".
            // This marker lines up with the red asterisk and footnote the reports add when
            // last-access tracking is off.
            lvItemList[6] = newFileInfo.LastAccessTimeUtc.ToString() + ((lastAccessedDisabled == true) ? " *" : "");
            lvItemList[7] = newFileInfo.LastWriteTimeUtc.ToString();

            // Add to listview
            lvFFBT.Items.Add(new ListViewItem(lvItemList));

            // Keep track of the number of matches
            matchCountFFBT += 1;
        }

        /// <summary>
        /// Asks for confirmation and, on Yes, only clears fFFBTRunning and sets fUserAbort. Nothing
        /// is stopped directly here, so the search has to read these flags to end. Answering No
        /// changes nothing.
        /// </summary>
        private void tsbStopFFBT_Click(object sender, EventArgs e)
        {
            DialogResult drAns;

            drAns = MessageBox.Show("Do you wish to stop the Find File By Type Search?", "PCFerret - Abort Find File By Type Search",  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            
            if (drAns == System.Windows.Forms.DialogResult.Yes)
            {
                fFFBTRunning = false; 
                fUserAbort = true;  
            }
        }

        private void lvADS_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            MessageBox.Show("Here");
        }

        private void lvADS_ItemSelectionChanged_1(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            resetADSMenus();
        }

        /// <summary>
        /// Menus are refreshed on selection changes only while no search is running, so the button
        /// states stay as they are while results are still being added.
        /// </summary>
        private void lvFFBT_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (fFFBTRunning == false)
            {
                resetFFBTMenus();
            }
        }

        /// <summary>
        /// Each welcome-page feature label has a hover pair like this one. On hover it hides its
        /// one-line description label and shows a hidden picture box placed at the same x position.
        /// On leave it swaps them back, so exactly one of the two is visible at a time.
        /// </summary>
        private void lblSystemDetails_MouseHover(object sender, EventArgs e)
        {
            lblH3.Visible = false;
            pbSystemDetails.Visible = true;
        }

        /// <summary>
        /// Undoes the hover swap. It relies on the designer starting each picture box hidden and
        /// each description label visible.
        /// </summary>
        private void lblSystemDetails_MouseLeave(object sender, EventArgs e)
        {
            lblH3.Visible = true;
            pbSystemDetails.Visible = false;
        }

        private void lblRebootOperations_MouseHover(object sender, EventArgs e)
        {
            lblH4.Visible = false;
            pbRebootOps.Visible = true;
        }

        private void lblRebootOperations_MouseLeave(object sender, EventArgs e)
        {
            lblH4.Visible = true;
            pbRebootOps.Visible = false;
        }

        private void lblADS_MouseHover(object sender, EventArgs e)
        {
            lblH5.Visible = false;
            pbADS.Visible = true;
        }

        private void lblADS_MouseLeave(object sender, EventArgs e)
        {
            lblH5.Visible = true;
            pbADS.Visible = false;
        }

        private void lblFFBT_MouseHover(object sender, EventArgs e)
        {
            lblH6.Visible = false;
            pbFFBT.Visible = true;
        }

        private void lblFFBT_MouseLeave(object sender, EventArgs e)
        {
            lblH6.Visible = true;
            pbFFBT.Visible = false;
        }

        private void lblAnalyzeFile_MouseHover(object sender, EventArgs e)
        {
            lblH7.Visible = false;
            pbAnalyzeFile.Visible = true;
        }

        private void lblAnalyzeFile_MouseLeave(object sender, EventArgs e)
        {
            lblH7.Visible = true;
            pbAnalyzeFile.Visible = false;
        }

        private void lblGeneratePassword_MouseHover(object sender, EventArgs e)
        {
            lblH8.Visible = false;
            pbPassword.Visible = true;
        }

        private void lblGeneratePassword_MouseLeave(object sender, EventArgs e)
        {
            lblH8.Visible = true;
            pbPassword.Visible = false;
        }

        /// <summary>
        /// Opens the help file at PCFGlobals.helpPath on the topic id given as the third argument.
        /// The three Find File By Type help handlers below share one topic id with each other.
        /// </summary>
        private void pbHelp_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, PCFGlobals.helpPath, "12");
        }

        #region "Find File By Type Events"

        /// <summary>
        /// Sorts lvFFBT by the clicked column. The ItemComparer is created on the first click and
        /// kept in ListViewItemSorter, so its column and order carry over between clicks. For
        /// example: clicking column 2 sorts it ascending, clicking column 2 again makes it
        /// descending, and then clicking column 4 sorts column 4 ascending.
        /// </summary>
        private void lvFFBT_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ItemComparer sorter = lvFFBT.ListViewItemSorter as ItemComparer;

            // The `as` cast gives null both when no sorter is set yet and when a sorter of another
            // type is set, and either way it is replaced with a new ItemComparer.
            if (sorter == null)
            {
                sorter = new ItemComparer(e.Column);
                sorter.Order = SortOrder.Ascending;
                lvFFBT.ListViewItemSorter = sorter;
            }

            // A new sorter starts Ascending with this column; a click on its column again flips it.
            else if (e.Column == sorter.Column)
            {
                if (sorter.Order == SortOrder.Ascending)
                    sorter.Order = SortOrder.Descending;
                else
                    sorter.Order = SortOrder.Ascending;
            }
            else
            {
                // Switching to another column always restarts at ascending, whatever order the
                // previous column had.
                sorter.Column = e.Column;
                sorter.Order = SortOrder.Ascending;
            }

            // Sort is called explicitly because changing Column or Order on the existing sorter
            // does not re-sort the list by itself.
            lvFFBT.Sort();
        }

        /// <summary>
        /// The toolbar button, F1 on the list and F1 on the toolbar all open the same help topic.
        /// </summary>
        private void tsbFFBTHelp_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, PCFGlobals.helpPath, "21");
        }

        private void lvFFBT_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowHelp(this, PCFGlobals.helpPath, "21");
        }

        private void tsFindFileByType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowHelp(this, PCFGlobals.helpPath, "21");
        }

        private void tsADS_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the file analysis dialog for the focused row, which assumes FocusedItem is set.
        /// The path is rebuilt from the path and name columns, and a missing file ends the handler
        /// with a warning before any dialog is made.
        /// </summary>
        private void tsbAnalyzeFileFFBT_Click(object sender, EventArgs e)
        {
            fmFileInfo frm;

            frm = new fmFileInfo();

            // For example, path "C:\Docs" and name "a.txt" give "C:\Docs\a.txt".
            frm.FQFN = lvFFBT.Items[lvFFBT.FocusedItem.Index].SubItems[0].Text + "\\" + lvFFBT.Items[lvFFBT.FocusedItem.Index].SubItems[1].Text;

            // See if the file is still there ....
            if (File.Exists(frm.FQFN) == false)
            {
                MessageBox.Show("The file \"" + lvFFBT.Items[lvFFBT.FocusedItem.Index].SubItems[1].Text + "\" cannot be found.\n\nThe file may been deleted, renamed or moved.", "PCFerret - File Analysis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            frm.Caller = "Main";

            // Check for network drives to avoid crashing the app ... A UNC path (\\server\share)
            // has no drive letter and is a network file.
            DriveInfo driveInfo = frm.FQFN.StartsWith(@"\\") ? null : new DriveInfo(frm.FQFN.Substring(0, 1));

            // A UNC path gives a null driveInfo and a mapped network drive reports DriveType
            // Network. Both get the slower network status message. For "D:\x.bin", DriveInfo is
            // built from "D" and its type decides.
            if (driveInfo == null || driveInfo.DriveType.ToString() == "Network")
            {
                UpdateStatus("Getting Network Drive details. This may take a few seconds ...", true, true);
            }
            else
            {
                UpdateStatus("Analyzing file. Please wait ...", false, true);
            }

            // ShowDialog blocks until the analysis form closes. Only then is the form disposed and
            // the status reset to "Ready."
            frm.ShowDialog();
            frm.Dispose();

            UpdateStatus("Ready.", false, true);
        }

        /// <summary>
        /// Opens the hex viewer on the focused row's file as an ordinary file. The ADS fields are
        /// cleared so the viewer does not treat it as a stream. Nothing happens unless
        /// systemFilePresent returns true.
        /// </summary>
        private void tsbViewFileFFBT_Click(object sender, EventArgs e)
        {
            if (systemFilePresent() == false)
            {
                return;
            }

            fmHexView frm;
            string txt;
            long fSize;

            frm = new fmHexView();

            frm.ADSFileName = "";
            frm.ADSFileSize = 0;
            frm.ADSFile = false;
            frm.Caller = "Main";
            frm.ViewFQFN = lvFFBT.Items[lvFFBT.FocusedItem.Index].SubItems[0].Text + "\\" + lvFFBT.Items[lvFFBT.FocusedItem.Index].SubItems[1].Text;

            // The size column holds grouped text such as "1,234,567". Removing the commas gives
            // 1234567. A row whose size was "---" fails to parse and leaves fSize at 0.
            Int64.TryParse(lvFFBT.Items[lvFFBT.FocusedItem.Index].SubItems[4].Text.Replace(",", null), out fSize);
            frm.StandardFileSize = fSize;
            
            // The status label reads "Status: " plus the message, so skipping its first 8
            // characters keeps only the message, for example "Ready.", which is restored once the
            // viewer closes.
            txt = sslabelStatus.Text.Substring(8);
            UpdateStatus("Processing File ...", false, true);

            frm.ShowDialog();
            UpdateStatus(txt, false, true);
            frm.Dispose();
        }

        /// <summary>
        /// Puts the focused row's full path (path column, backslash, name column) on the clipboard
        /// as text.
        /// </summary>
        private void tsbFFBTCopyToClipboard_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lvFFBT.Items[lvFFBT.FocusedItem.Index].SubItems[0].Text + "\\" + lvFFBT.Items[lvFFBT.FocusedItem.Index].SubItems[1].Text);
        }

        /// <summary>
        /// Deletes every selected file after one confirmation. A row is removed from the list only
        /// when File.Delete succeeds. Failures are counted, and the count decides which summary
        /// message is shown.
        /// </summary>
        private void tsbDeleteFFBT_Click(object sender, EventArgs e)
        {
            string msg = "";
            string FQFN = null;
            int lvCount, failCounter = 0;

            // The count is taken before any deletion, because removing rows shrinks SelectedItems
            // while later steps still compare against the original count.
            lvCount = lvFFBT.SelectedItems.Count;

            if (lvCount == 1)
            {
                msg = "Are you sure you wish to delete this file from your computer? This action " +
                    "cannot be undone.";
            }
            else
            {
                msg = "Are you sure you wish to delete the " + lvCount.ToString() +
                    " selected files from your computer?  This action cannot be undone.";
            }


            // Continue with low-level delete only if the user confirms their actions
            if (MessageBox.Show(msg, "Confirmation Required",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                foreach (ListViewItem item in lvFFBT.SelectedItems)
                {
                    // The full path is rebuilt from columns 0 and 1, just as the other actions do.
                    FQFN = item.SubItems[0].Text + "\\" + item.SubItems[1].Text;

                    try
                    {
                        // Remove read-only attribute, in case it's set ...
                        Utilities.removeReadOnlyAttribFromFile(FQFN);

                        // Try to delete the file, if it still exists ....
                        if (File.Exists(FQFN) == true)
                        {
                            // A file that no longer exists is skipped. It is neither deleted nor
                            // counted as a failure, and its row stays in the list.
                            try
                            {
                                File.Delete(FQFN);
                                item.Remove();
                            }
                            catch
                            {
                                failCounter += 1;
                            }
                        }
                    }
                    catch
                    {
                        failCounter += 1;
                    }
                }

                // Notify user of any errors found while deleting the file(s)
                msg = null;
                // Example: with 3 files selected, 3 failures give the "selected file(s)" message,
                // while 1 failure gives the "one or more files" message.
                if (failCounter > 0)
                {

                    if (lvCount == failCounter)
                    {
                        msg = "Unabled to the delete selected file(s).\n\n";
                    }
                    else
                    {
                        msg = "Unabled to delete one or more files.\n\n";
                    }

                    MessageBox.Show(msg + "This may due to the file(s) no longer existing or the " +
                    "file(s) being locked by another process or application.", "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Selected file(s) deleted.", "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Refresh the ListView to remove the deleted file from the list.
                lvFFBT.Refresh();
            }

            // The status is reset to "Ready." whether or not the user confirmed.
            UpdateStatus("Ready.", false, true);
        }

        /// <summary>
        /// Builds an HTML report of the selected rows in the hidden wbFFBTReport browser and prints
        /// it. If no valid printer is installed it stops before building anything.
        /// </summary>
        private void tsbPrintFFBT_Click(object sender, EventArgs e)
        {
            if (pdFFBTReport.PrinterSettings.IsValid == false)
            {
                MessageBox.Show("There are currently no printers installed on this computer.", "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Get & format current time & other data ....
            string dt = DateTime.Now.ToString("MM/dd/yyyy");
            // The time is lower-cased, so for example "3:05:09 PM" becomes "3:05:09 pm".
            string dat = DateTime.Now.ToString("h:mm:ss tt").ToLower();

            // Joining the machine and user names with a backslash and splitting again gives [0]
            // the machine name and [1] the user name, which fill the report's two info rows.
            String[] userComp = (Environment.MachineName + "\\" + Environment.UserName).Split('\\');

            // Create report & ensure object is empty ...
            StringBuilder sb = new StringBuilder();

            // Any earlier report is blanked out before the new HTML is assigned further down.
            if (wbFFBTReport.Document != null)
            {
                wbFFBTReport.Document.Write(string.Empty);
            }

            // Generate the HTML page with table data ...
            sb.Append("<font face=\"Arial, Helvetica, sans-serif\">\n");
            sb.Append("<p><font size=\"7\" color=\"#85C340\"><b>PC</font><font size=\"7\" color=\"#000000\">Ferret</b><br></font>");
            // The version shown is the running assembly's version, so the report matches the build
            // that produced it.
            sb.Append("<font color=\"#656668\">Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "</font></i></p>\n");
            sb.Append("<hr color=\"green\"; size=\"3\">\n");

            // Find Files By Type
            sb.Append("<div align=\"center\"><font size=\"6\">Find Files By Type<br>Selected Files Report</font></div><br>");
            sb.Append("<div align=\"center\">");
            sb.Append("  <table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
            sb.Append("    <tr>");
            sb.Append("      <td <font size=\"4\">Report Created: &nbsp;&nbsp;</font></td>");
            sb.Append("      <td <font size=\"4\">" + dt + " at " + dat + "</font></td>");
            sb.Append("    </tr>");
            sb.Append("    <tr>");
            sb.Append("      <td <font size=\"4\">User Name: &nbsp;&nbsp;</font></td>");
            sb.Append("      <td <font size=\"4\">" + userComp[1] + "</font></td>");
            sb.Append("    </tr>");
            sb.Append("    <tr>");
            sb.Append("      <td <font size=\"4\">Computer Name: &nbsp;&nbsp;</font></td>");
            sb.Append("      <td <font size=\"4\">" + userComp[0] + "</font></td>");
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
            sb.Append(" align=\"undefined\" valign=\"undefined\">Path</td>");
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
            sb.Append(" align=\"undefined\" valign=\"undefined\">Stream Size</td>");
            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
            sb.Append(" align=\"undefined\" valign=\"undefined\">Created (UTC)</td>");
            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");

            // The Last Accessed header gets a red asterisk when last-access tracking is off. This
            // matches the " *" that addItemToLv appends to that column's values and the footnote
            // added after the table.
            if (Utilities.LastAccessDisabled() == false)
            {
                sb.Append(" align=\"undefined\" valign=\"undefined\">Last Accessed (UTC)</td>");
            }
            else
            {
                sb.Append(" align=\"undefined\" valign=\"undefined\">Last Accessed<font color=\"#ff0000\"><b>*</b></font> (UTC)</td>");
            }

            sb.Append("      <td");
            sb.Append(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
            sb.Append(" align=\"undefined\" valign=\"undefined\">Last Modified (UTC)</td>");
            sb.Append("    </tr>");

            // Only the selected rows are printed. With no selection the report still prints, with
            // a header row and no data rows.
            foreach (ListViewItem item in lvFFBT.SelectedItems)
            {
                sb.Append("    <tr>");
                sb.Append("      <td style=\"font-family: Arial;;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[0].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[1].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append (" align=\"undefined\" valign=\"undefined\">" + item.SubItems[2].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[3].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                // The size column is right-aligned so the comma-grouped numbers line up.
                sb.Append(" align=\"right\" valign=\"undefined\">" + item.SubItems[4].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[5].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[6].Text + "</td>");
                sb.Append("      <td style=\"font-family: Arial;\"");
                sb.Append(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[7].Text + "</td>");
                sb.Append("    </tr>");
            }

            sb.Append("  </tbody>");
            sb.Append("</table>");

            if (Utilities.LastAccessDisabled() == true)
            {
                sb.Append("<br><div align=\"left\"><font color=\"#ff0000\">*The operating system's Last Accessed Time is currently disabled. See PCFerret's help file for more information.</font></div>\n");
            }

            // The footer text comes from PCFGlobals.htmlCopyrightMessage, the same one the saved
            // report writes.
            sb.Append("<br><div align=\"center\"><font size=\"2\" color=\"#C0C0C0\">" + PCFGlobals.htmlCopyrightMessage + "</font></div>\n");
            sb.Append("</font>");

            // Load the generated report string into web browser ...
            wbFFBTReport.DocumentText = sb.ToString();

            // Print the generated report ...
            if (pdFFBTReport.ShowDialog() == DialogResult.OK)
            {
                // WebBrowser.Print takes no printer argument and uses the default printer, so the
                // printer chosen in the dialog is made the default before printing. Cancelling the
                // dialog leaves the report unprinted.
                PCFGlobals.SetDefaultPrinter(pdFFBTReport.PrinterSettings.PrinterName);
                wbFFBTReport.Print();
            }
        }

        /// <summary>
        /// Writes the same selected-rows table as the print report to an HTML file the user picks.
        /// The page header comes from writeReportHeaderToDisk, and this method writes the table and
        /// footer after it.
        /// </summary>
        private void tsbSaveFFBT_Click(object sender, EventArgs e)
        {
            if (sfdFFBTReport.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Try & remove any read-only attributes that may exist on the
            //   file we are trying to overwrite ...
            if (File.Exists(sfdFFBTReport.FileName) == true)
            {
                // This clears the read-only flag so that the StreamWriter below can overwrite an
                // existing file instead of failing to open it.
                Utilities.removeReadOnlyAttribFromFile(sfdFFBTReport.FileName);
            }

            // Create write object ...
            TextWriter tw = new StreamWriter(sfdFFBTReport.FileName);

            // If the header cannot be written, the writer is closed and the method returns without
            // writing the table and without any message from this method.
            if (!writeReportHeaderToDisk(tw, "Find File By Type<br>Selected Files Report"))
            {
                // Make sure we close the object fully ...
                try
                {
                    tw.Close();
                }
                catch
                {
                    // Throw away any error as our original error is far
                    //  more important than this error, as this error is
                    //  most likely a repeat of the original send error.
                }
                return;
            }

            #region "Continue with FFBT Report"

            // The table markup matches the printed report, except that the size header here reads
            // "Size".
            try
            {
                //Write table & document end ...
                tw.Write("<table");
                tw.Write(" style=\"text-align: left; background-color: white;\" width=\"100%\"");
                tw.Write(" border=\"1\" cellpadding=\"4\" cellspacing=\"4\">");
                tw.Write("  <tbody>");
                tw.Write("    <tr>");
                tw.Write("      <td");
                tw.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                tw.Write(" align=\"undefined\" valign=\"undefined\">Path</td>");
                tw.Write("      <td");
                tw.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                tw.Write(" align=\"undefined\" valign=\"undefined\">File Name</td>");
                tw.Write("      <td");
                tw.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                tw.Write(" align=\"undefined\" valign=\"undefined\">Ext</td>");
                tw.Write("      <td");
                tw.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                tw.Write(" align=\"undefined\" valign=\"undefined\">Attributes</td>");
                tw.Write("      <td");
                tw.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                tw.Write(" align=\"undefined\" valign=\"undefined\">Size</td>");
                tw.Write("      <td");
                tw.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                tw.Write(" align=\"undefined\" valign=\"undefined\">Created (UTC)</td>");
                tw.Write("      <td");
                tw.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");

                if (Utilities.LastAccessDisabled() == false)
                {
                    tw.Write(" align=\"undefined\" valign=\"undefined\">Last Accessed (UTC)</td>");
                }
                else
                {
                    tw.Write(" align=\"undefined\" valign=\"undefined\">Last Accessed<font color=\"#ff0000\"><b>*</b></font> (UTC)</td>");
                }

                tw.Write("      <td");
                tw.Write(" style=\"font-family: Arial; font-weight: bold; background-color: rgb(228, 228, 228);\"");
                tw.Write(" align=\"undefined\" valign=\"undefined\">Last Modified (UTC)</td>");
                tw.Write("    </tr>");

                // As with printing, only the selected rows are written, in list order.
                foreach (ListViewItem item in lvFFBT.SelectedItems)
                {
                    tw.Write("    <tr>");
                    tw.Write("      <td style=\"font-family: Arial;;\"");
                    tw.Write(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[0].Text + "</td>");
                    tw.Write("      <td style=\"font-family: Arial;;\"");
                    tw.Write(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[1].Text + "</td>");
                    tw.Write("      <td style=\"font-family: Arial;\"");
                    tw.Write(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[2].Text + "</td>");
                    tw.Write("      <td style=\"font-family: Arial;\"");
                    tw.Write(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[3].Text + "</td>");
                    tw.Write("      <td style=\"font-family: Arial;\"");
                    tw.Write(" align=\"right\" valign=\"undefined\">" + item.SubItems[4].Text + "</td>");
                    tw.Write("      <td style=\"font-family: Arial;\"");
                    tw.Write(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[5].Text + "</td>");
                    tw.Write("      <td style=\"font-family: Arial;\"");
                    tw.Write(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[6].Text + "</td>");
                    tw.Write("      <td style=\"font-family: Arial;\"");
                    tw.Write(" align=\"undefined\" valign=\"undefined\">" + item.SubItems[7].Text + "</td>");
                    tw.Write("    </tr>");
                }

                tw.Write("  </tbody>");
                tw.Write("</table>");

                if (Utilities.LastAccessDisabled() == true)
                {
                    tw.Write("<br><div align=\"left\"><font color=\"#ff0000\">*The operating system's Last Accessed Time is currently disabled. See PCFerret's help file for more information.</font></div>\n");
                }

                tw.Write("<br><div align=\"center\"><font size=\"2\" color=\"#C0C0C0\">" + PCFGlobals.htmlCopyrightMessage + "</font></div>\n");
            }
            catch
            {
                // Any write failure shows this message and returns. The finally block below still
                // closes the writer, so a partly written file can be left on disk.
                MessageBox.Show("There has been a failure to write data to your chosen file. " +
                        "These are the most likely causes:\n\n" +
                        "1. The device / disk may have insufficient space remaining.\n" +
                        "2. The file may be locked by another program / process\n\n" +
                        "If the error persists, please contact your systems administrator or " +
                        "check-out our website's FAQ.", "PCFerret - Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // And make sure we close the object fully ...
                tw.Close();
            }

            // This is reached only when every write succeeded, because the catch returns before
            // it.
            MessageBox.Show("Your report has been successfully written to your chosen file.", "PCFerret - Information",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            #endregion
        }

        /// <summary>
        /// Opens the options dialog modally and disposes it afterwards. fIsFromFFBTTab is set to
        /// false even though this handler sits in this tab's code.
        /// </summary>
        private void tsOptions_Click(object sender, EventArgs e)
        {
            fmOptions frm = new fmOptions();

            frm.fIsFromFFBTTab = false;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Looks up the first selected row's extension on an external search site. It uses
        /// SelectedIndices[0] rather than the focused item, so it needs at least one row selected.
        /// </summary>
        private void tsbFileSuffixCom_Click(object sender, EventArgs e)
        {
            // Make sure we query the correct index or lvFFBT item ....
            string ext = lvFFBT.Items[lvFFBT.SelectedIndices[0]].SubItems[2].Text;

            // Launch web browser with the file extension lookup results ...
            string url = "http://www.filesuffix.com/search?s=" + Uri.EscapeDataString(ext) + "&submit=Search";

            try
            {
                // Starting a URL opens the system's default browser. Uri.EscapeDataString encodes
                // the extension first, so for example ".c#" becomes ".c%23" in the query.
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                MessageBox.Show("PCFerret was unable to launch a web browser on your computer.", "PCFerret - Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        /// <summary>
        /// Resets the file and directory counters and clears fUserAbort before a new search.
        /// Without the reset, a Stop from the previous run would leave the flag set, since nothing
        /// else shown here clears it.
        /// </summary>
        private void tsbStart_Click(object sender, EventArgs e)
        {
            fileCount = 0;
            dirCount = 0;
            fUserAbort = false;

            UpdateStatus("Ready.", false, true);
            findFilesByType();
        }

        /// <summary>
        /// Opens the fmTor dialog modally and disposes it when it closes.
        /// </summary>
        private void tsTor_Click(object sender, EventArgs e)
        {
            fmTor frm = new fmTor();
            frm.ShowDialog();
            frm.Dispose();
        }

        #region "Ctrl + A Key Event Handlers"

        /// <summary>
        /// Ctrl+A selects every item one at a time, so ItemSelectionChanged fires once per item.
        /// For the ADS list that means resetADSMenus runs once for each item.
        /// </summary>
        private void lvADS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
            {
                foreach (ListViewItem item in lvADS.Items)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// The same Ctrl+A select-all for the reboot operations list.
        /// </summary>
        private void listviewRebootOperations_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
            {
                foreach (ListViewItem item in listviewRebootOperations.Items)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// The same Ctrl+A select-all for the search results. Each selection change calls
        /// resetFFBTMenus unless a search is running.
        /// </summary>
        private void lvFFBT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
            {
                foreach (ListViewItem item in lvFFBT.Items)
                {
                    item.Selected = true;
                }
            }
        }

        #endregion

        #region "Resources / Disposal"

        /// <summary>
        /// Disposes the designer's components container, which holds the context menus and image
        /// lists, before the base Form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs even when disposing is false, so the Form's own cleanup always
            // happens.
            base.Dispose(disposing);
        }

        #endregion
    }
}
