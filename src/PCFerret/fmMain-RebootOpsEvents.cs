/*
 * Handles the Reboot Operations tab, where listviewRebootOperations mirrors the FileOps list in
 * the same order, since the handlers use a row's index to read its FileOps entry. Clicking a row
 * writes its details as HTML into wbAdditionalInfo. Deleting rows removes them from both lists,
 * writes the rest to the PendingFileRenameOperations registry value and calls RebootOptions;
 * adding opens fmAddRebootEntry and then calls RebootOptions. Printing and saving both first call
 * GetRebootOpsForPrintOrSave, which builds an HTML report from the list view rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Microsoft.Win32;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using LanviTra;

namespace PCFerret
{
    public partial class fmMain : Form
    {
        /// <summary>
        /// The Reboot Operations report last built by GetRebootOpsForPrintOrSave. Saving writes
        /// this copy, since the browser's own cannot be read back on every platform.
        /// </summary>
        private string rebootOperationsReport;

        /// <summary>
        /// Shows file or folder details for a single selected row; several rows, or an obsolete
        /// entry, clear the pane instead.
        /// </summary>
        private void listviewRebootOperations_Click(object sender, EventArgs e)
        {
            if (listviewRebootOperations.SelectedItems.Count == 0)
            {
                return;
            }

            int itemNumber;
            string fqfn;
            char[] splitTrim = { '\\' };
            string attributes;



            // The first selected row's index, which also indexes FileOps because the two lists
            // keep the same order.
            itemNumber = listviewRebootOperations.SelectedIndices[0];
            if (listviewRebootOperations.SelectedItems.Count > 1 ||
                FileOps[itemNumber].isObsolete)
            {
                lblAdditionalInfo.Text = "Additional Information";
                // The pane is emptied by opening a new document and writing nothing; Document can
                // be null, so it is checked first.
                if (wbAdditionalInfo.Document != null)
                {
                    wbAdditionalInfo.Document.OpenNew(true);
                    wbAdditionalInfo.Document.Write("");
                    wbAdditionalInfo.Document.OpenNew(true);
                }
                return;
            }


            // File rows title the pane with CurrentFileName, folder rows with fqfnSource.
            if (FileOps[itemNumber].isFile)
            {
                fqfn = FileOps[itemNumber].CurrentFileName;

                // Names of 76 characters or more are cut to their first 76 characters, trimmed,
                // and followed by "...", so a 90-character name keeps 76 of them.
                if (fqfn.Length >= 76)
                {
                    fqfn = fqfn.Substring(0, 76).Trim() + "...";
                }

                lblAdditionalInfo.Text = "Additional File Information: " + fqfn;
            }
            else
            {
                fqfn = FileOps[itemNumber].fqfnSource;
                // Trailing backslashes go first, so "C:\Temp\" shows as "C:\Temp"; the limit is 74
                // here because the folder label's prefix is two characters longer.
                fqfn = fqfn.TrimEnd(splitTrim);
                if (fqfn.Length >= 74)
                {
                    fqfn = fqfn.Substring(0, 74).Trim() + "...";
                }

                lblAdditionalInfo.Text = "Additional Folder Information: " + fqfn;
            }


            // A browser with no engine (Mono's) has no document: the pane keeps only its title.
            if (wbAdditionalInfo.Document == null)
            {
                return;
            }
            // Starts a fresh document, replacing the previous row's table.
            wbAdditionalInfo.Document.OpenNew(true);
            

            if (FileOps[itemNumber].isFile)
            {
                // "Normal" is the text for a file with no other attribute flags, so it is shown as
                // a sentence instead.
                attributes = FileOps[itemNumber].fInfo.Attributes.ToString();
                if (attributes == "Normal")
                {
                    attributes = "No Attributes Set.";
                }
                // Two label and value pairs per row; each version string goes through nullStr,
                // while size, attributes and dates are written as they are.
                wbAdditionalInfo.Document.Write("<table width=\"100%\" border=\"1\" cellspacing=\"0\" cellpadding=\"2\">");
                wbAdditionalInfo.Document.Write("<tr>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Company Name</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + nullStr(FileOps[itemNumber].VersionInfo.CompanyName) + "</font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>File Description</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + nullStr(FileOps[itemNumber].VersionInfo.FileDescription) + "</font></td>");
                wbAdditionalInfo.Document.Write("</tr>");
                wbAdditionalInfo.Document.Write("<tr>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Comments</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + nullStr(FileOps[itemNumber].VersionInfo.Comments) + "</font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Version</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + nullStr(FileOps[itemNumber].VersionInfo.FileVersion) + "</font></td>");
                wbAdditionalInfo.Document.Write("</tr>");
                wbAdditionalInfo.Document.Write("<tr>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>File Size</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + NumberFormats.FormatBytes(FileOps[itemNumber].fInfo.Length) + "</font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Copyright</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + nullStr(FileOps[itemNumber].VersionInfo.LegalCopyright) + "</font></td>");
                wbAdditionalInfo.Document.Write("</tr>");
                wbAdditionalInfo.Document.Write("<tr>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Original File Name</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + nullStr(FileOps[itemNumber].VersionInfo.OriginalFilename) + "</font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Trademark</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + nullStr(FileOps[itemNumber].VersionInfo.LegalTrademarks) + "</font></td>");
                wbAdditionalInfo.Document.Write("</tr>");
                wbAdditionalInfo.Document.Write("<tr>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Attributes</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + attributes + "</font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Created</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + FileOps[itemNumber].fInfo.CreationTime.ToString() + "</font></td>");
                wbAdditionalInfo.Document.Write("</tr>");
                wbAdditionalInfo.Document.Write("<tr>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Last Modified</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + FileOps[itemNumber].fInfo.LastWriteTime.ToString() + "</font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Last Accessed</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + FileOps[itemNumber].fInfo.LastAccessTime.ToString() + "</font></td>");
                wbAdditionalInfo.Document.Write("</tr>");
                wbAdditionalInfo.Document.Write("</table>");
            }
            else
            {
                // Folders have no version data, so only the four folder values held in FileOps are
                // shown, written without encoding.
                wbAdditionalInfo.Document.Write("<table width=\"100%\" border=\"1\" cellspacing=\"0\" cellpadding=\"2\">");
                wbAdditionalInfo.Document.Write("<tr>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Attributes</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + FileOps[itemNumber].FolderAttributes + "</font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Created</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + FileOps[itemNumber].FolderC + "</font></td>");
                wbAdditionalInfo.Document.Write("</tr>");
                wbAdditionalInfo.Document.Write("<tr>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Last Modified</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + FileOps[itemNumber].FolderM + "</font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\"><b>Last Accessed</b></font></td>");
                wbAdditionalInfo.Document.Write("<td><font size=\"2\" face=\"Arial, Helvetica, sans-serif\">" + FileOps[itemNumber].FolderA + "</font></td>");
                wbAdditionalInfo.Document.Write("</tr>");
                wbAdditionalInfo.Document.Write("</table>");
            }


        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
           RebootOptions();
        }

        private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteRow();
        }

        /// <summary>
        /// Removes the selected rows from FileOps and the list view once the user confirms, then
        /// writes what is left to the registry and calls RebootOptions.
        /// </summary>
        private void deleteRow()
        {
            string message = "";
            int selectedCount = 0;
            int rowNbr = 0;
            

            selectedCount = listviewRebootOperations.SelectedItems.Count;

            if (selectedCount == 1)
            {
                // The assignment inside the index picks the single selected row's FileOps entry
                // for the message.
                message = "Are you sure you wish to delete this entry? This action cannot be undone.\n\nSource: " + FileOps[rowNbr = listviewRebootOperations.SelectedIndices[0]].fqfnSource;
            }
            else
            {
                message = "Are you sure you wish to delete the " + selectedCount.ToString() + " selected entries?  This action cannot be undone.";
            }

            if (MessageBox.Show(message, "Caution", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                foreach (ListViewItem itemRow in listviewRebootOperations.SelectedItems)
                {
                    // Each row's current Index is read just before removal so that the matching
                    // FileOps entry goes with it.
                    rowNbr = itemRow.Index;
                    FileOps.RemoveAt(rowNbr);
                    listviewRebootOperations.Items.Remove(itemRow);
                }

                // The registry already holds the remaining rows when RebootOptions runs next.
                ListViewToReg();
                RebootOptions();
            }
        }

        /// <summary>
        /// Writes every row into PendingFileRenameOperations as two strings, a source path and then
        /// a destination or an empty string, each path carrying the "\??\" prefix. A row that
        /// deletes C:\old.tmp, for example, becomes "\??\C:\old.tmp" followed by "".
        /// </summary>
        private void ListViewToReg()
        {
            int Ai = 0;
            int lvCount = 0;
            int sCount = 0;
            string[] regLines;



            lvCount = listviewRebootOperations.Items.Count;
            // Two strings per row, so the array holds exactly lvCount * 2 entries.
            regLines = new string[lvCount * 2];


            // sCount advances once in the loop header and once inside each case, which makes two
            // per row.
            for (Ai = 0, sCount = 0; Ai < lvCount; Ai++, sCount++)
            {
                switch (FileOps[Ai].Operation)
                {
                    // An empty second string is the form that asks for the source to be deleted at
                    // restart.
                    case 1:
                        regLines[sCount] = "\\??\\" + FileOps[Ai].fqfnSource;
                        regLines[++sCount] = "";
                        break;

                    // Operations 2 and 3 are written alike, as a source and a destination.
                    case 2:

                    case 3:
                        {
                            regLines[sCount] = "\\??\\" + FileOps[Ai].fqfnSource;

                            if (FileOps[Ai].isOverwrite)
                            {
                                // A "!" before the destination is written when isOverwrite is set.
                                regLines[++sCount] = "!\\??\\" + FileOps[Ai].fqfnDest;
                            }
                            else
                            {
                                regLines[++sCount] = "\\??\\" + FileOps[Ai].fqfnDest;
                            }

                            break;
                        }
                }
            }

            try
            {
                // A string array makes SetValue store a multi-string value that replaces the whole
                // previous list. Writing under HKEY_LOCAL_MACHINE needs administrator rights, and
                // a failure only shows the warning.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Session Manager", "PendingFileRenameOperations", regLines);
            }
            catch
            {
                MessageBox.Show("Unable to write data to the Registry.\n\nPlease check with your systems administrator\nto confirm that your account has admin rights", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns "---" for null or empty text and HTML-encodes anything else, so "A &amp; B"
        /// becomes "A &amp;amp; B" and version strings cannot break the table markup.
        /// </summary>
        private string nullStr(string text)
        {
            if (text != null && text != "")
            {
                return WebUtility.HtmlEncode(text);
            }
            else
            {
                return "---";
            }
        }

        private void tsGeneratePW_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed when it closes.
            fmCreatePW fmCreatePW = new fmCreatePW();

            fmCreatePW.ShowDialog();
            fmCreatePW.Dispose();
        }

        private void listviewRebootOperations_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The delete commands are enabled only while at least one row is selected.
            if (listviewRebootOperations.SelectedItems.Count == 0)
            {
                deleteRowToolStripMenuItem.Enabled = false;
                smDelete.Enabled = false;
            }
            else
            {
                deleteRowToolStripMenuItem.Enabled = true;
                smDelete.Enabled = true;
            }
        }

        private void addEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addRebootEntry();
        }

        private void addRebootEntry()
        {
            // The dialog is modal, so RebootOptions runs only after it closes.
            fmAddRebootEntry fmAddRow = new fmAddRebootEntry();

            fmAddRow.ShowDialog();
            fmAddRow.Dispose();

            listviewRebootOperations.Refresh();
            RebootOptions();
        }
        private void Refresh_Click(object sender, EventArgs e)
        {
            RebootOptions();
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            deleteRow();
        }

        private void smAdd_Click(object sender, EventArgs e)
        {
            addRebootEntry();
        }

        private void smPrintReport_Click(object sender, EventArgs e)
        {
            printRebootOpsReport();
        }

        /// <summary>
        /// The report is rebuilt before the printer check, so rebootOperationsReport is current
        /// even if printing stops there.
        /// </summary>
        private void printRebootOpsReport()
        {
            GetRebootOpsForPrintOrSave();

            PrintDialog printDialog = new PrintDialog();
            printDialog.AllowPrintToFile = false;

            // Invalid settings mean that no printer is installed, and the print dialog is never
            // shown.
            if (!printDialog.PrinterSettings.IsValid)
            {
                MessageBox.Show("There are currently no printers installed on this computer.", "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen printer becomes the default first, and Print runs once per requested
                // copy, since WebBrowser.Print uses the default printer and takes no copy count.
                LanviTra.PCFGlobals.SetDefaultPrinter(printDialog.PrinterSettings.PrinterName);
                for (int cnt = 0; cnt < printDialog.PrinterSettings.Copies; cnt++)
                {
                    wbPrintRebootOperations.Print();
                }
            }
        }
        /// <summary>
        /// Builds the HTML report from the rows currently in the list view, keeps it in
        /// rebootOperationsReport for saving and loads it into wbPrintRebootOperations for printing.
        /// </summary>
        private void GetRebootOpsForPrintOrSave()
        {
            // The print browser is reset to a blank page and emptied before the new report is set.
            wbPrintRebootOperations.Navigate("about:blank");
            if (wbPrintRebootOperations.Document != null)
            {
                wbPrintRebootOperations.Document.Write(string.Empty);
            }


            // The assembly version is printed in the report header.
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            StringBuilder htmlText = new StringBuilder();
            htmlText.Append("<font face=\"Arial, Helvetica, sans-serif\">\n");


            UpdateStatus("Generating Report ...", false, false);

            string currentDate;
            // MM/dd/yyyy gives a month-first date; the time has no leading zero on the hour and is
            // lowercased, as in "2:05:09 pm".
            currentDate = DateTime.Now.ToString("MM/dd/yyyy");

            string currentTime;
            currentTime = DateTime.Now.ToString("h:mm:ss tt").ToLower();

            // Joined with a backslash and split again, so userdata[0] holds the machine name and
            // userdata[1] the user name.
            string[] userdata = (Environment.MachineName + "\\" + Environment.UserName).Split('\\');




            htmlText.Append("<p><font size=\"7\" color=\"#85C340\"><b>PC</font><font size=\"7\" color=\"#000000\">Ferret</b><br></font>");
            htmlText.Append("<font color=\"#656668\">Version " + version + "</font></i></p>\n");
            htmlText.Append("<hr color=\"green\"; size=\"3\">\n");


            htmlText.Append("<div align=\"center\"><font size=\"6\">Reboot Operations Report</font></div><br>");
            htmlText.Append("<div align=\"center\">");
            htmlText.Append("  <table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
            htmlText.Append("    <tr>");
            htmlText.Append("      <td " + "<font size=\"4\">Report Created: &nbsp;&nbsp;</font></td>");
            htmlText.Append("      <td " + "<font size=\"4\">" + currentDate + " at " + currentTime + "</font></td>");
            htmlText.Append("    </tr>");
            htmlText.Append("    <tr>");
            htmlText.Append("      <td " + "<font size=\"4\">User Name: &nbsp;&nbsp;</font></td>");
            htmlText.Append("      <td " + "<font size=\"4\">" + userdata[1] + "</font></td>");
            htmlText.Append("    </tr>");
            htmlText.Append("    <tr>");
            htmlText.Append("      <td " + "<font size=\"4\">Computer Name: &nbsp;&nbsp;</font></td>");
            htmlText.Append("      <td " + "<font size=\"4\">" + userdata[0] + "</font></td>");
            htmlText.Append("    </tr>");
            htmlText.Append("  </table>");
            htmlText.Append("  </br>");
            htmlText.Append("</div>");






            htmlText.Append("<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"4\">");
            htmlText.Append("<tr>");
            htmlText.Append("<td><b>Action</b><td><b>Source</b><td><b>Destination / Folder or File Name</b><td><b>Overwrite</font></b></td>");
            htmlText.Append("</tr>");

            // One table row per list view row, with its four columns HTML-encoded.
            foreach(ListViewItem lvi in listviewRebootOperations.Items)
            {
                htmlText.Append("<tr>");
                htmlText.Append("<td>" + WebUtility.HtmlEncode(lvi.SubItems[0].Text) + "</td>" +
                    "<td>" + WebUtility.HtmlEncode(lvi.SubItems[1].Text) + "</td>" +
                    "<td>" + WebUtility.HtmlEncode(lvi.SubItems[2].Text) + "</td>" +
                    "<td>" + WebUtility.HtmlEncode(lvi.SubItems[3].Text) + "</td>");
                htmlText.Append("</tr>");
            }
            htmlText.Append("</table>\n");

            htmlText.Append("<hr color=\"green\"; size=\"3\">\n");
            htmlText.Append("<br><div align=\"center\"><font size=\"2\" color=\"#C0C0C0\">" + LanviTra.PCFGlobals.htmlCopyrightMessage + "</font></div>\n");
            htmlText.Append("</font>\n");

            // Stored for SaveRebootOperationsReport, which writes this string instead of reading
            // from the browser.
            rebootOperationsReport = htmlText.ToString();
            wbPrintRebootOperations.DocumentText = rebootOperationsReport;

            UpdateStatus("Ready.", false, false);

        }

        private void printReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            printRebootOpsReport();
        }

        private void smSave_Click(object sender, EventArgs e)
        {
            saveRebootOptions();
        }

        private void saveRebootOptions()
        {
            GetRebootOpsForPrintOrSave();
            SaveRebootOperationsReport();
        }
        private void saveReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetRebootOpsForPrintOrSave();
            SaveRebootOperationsReport();
        }
        /// <summary>
        /// Rebuilds the report, then asks for a file name; cancelling the dialog writes nothing.
        /// </summary>
        private void SaveRebootOperationsReport()
        {
            GetRebootOpsForPrintOrSave();

            // The dialog opens in KHC\PCFerret under the roaming application data folder.
            SaveReportDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).ToString() + @"\KHC\PCFerret";



            if (SaveReportDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Writes the HTML that GetRebootOpsForPrintOrSave last built, as UTF-8.
                    File.WriteAllText(SaveReportDialog.FileName, rebootOperationsReport, Encoding.UTF8);
                    MessageBox.Show("Report successfully written to disk", "PCFerret - Information");
                }
                catch
                {
                    // Any write failure, such as missing permission or a full disk, ends up here
                    // and shows this warning instead of the success message.
                    MessageBox.Show("An error occurred while attempting to write your report to media.\n\nPossible causes of this error are:\n\n\tInadequate Write Permission.\n\tNot enough disk space.\n\tRemovable media not present.\n\tUnresponsive network drive.\n\nPlease check your media and try again.", "PCFerret - Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
