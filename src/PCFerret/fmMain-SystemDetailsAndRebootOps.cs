using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using LanviTra;

namespace PCFerret
{
    public partial class fmMain : Form
    {
        /// <summary>
        /// Shows "Status: " + text on the status line. fWait shows the wait cursor, for a step
        /// that may take a while such as reading a network drive; fRefresh repaints the status
        /// line at once, for callers that keep the UI thread busy.
        /// </summary>
        private void UpdateStatus(string text, bool fWait, bool fRefresh)
        {
            sslabelStatus.Text = "Status: " + text;
            Cursor = fWait ? Cursors.WaitCursor : Cursors.Default;
            if (fRefresh)
            {
                ssStatus.Refresh();
            }
        }

        /// <summary>
        /// The System Details report last built by SystemDetailsThread, the page wbSystemDetails
        /// shows. Saving writes this copy, since the browser's own cannot be read back on every
        /// platform.
        /// </summary>
        private string systemDetailsReport;

        /// <summary>
        /// Reads the Session Manager's PendingFileRenameOperations value and rebuilds FileOps and
        /// the list view from it, one entry per source/destination pair, so that row i describes
        /// FileOps[i]. An empty destination is a delete (1); a destination in the source's own
        /// folder is a rename (3), in another folder a move (2). A "!" before the destination
        /// marks an overwrite. The "\??\" prefixes are dropped here and put back by ListViewToReg.
        /// </summary>
        private void RebootOptions()
        {
            string[] regLines;
            string source;
            string dest;
            string sourceFolder;
            string action;
            string destColumn;
            string overwriteColumn;
            string imageKey;
            int splitAt;
            char[] splitTrim = { '\\', '/' };
            LanviTra.FileOperations fileOp;

            lblBusy.Visible = true;
            lblBusy.Refresh();

            FileOps.Clear();
            listviewRebootOperations.Items.Clear();

            // A missing key or value gives null, which leaves the list empty.
            regLines = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Session Manager", "PendingFileRenameOperations", null) as string[];

            if (regLines != null)
            {
                // A delete is a source followed by an empty destination. The source is marked
                // with "DN" and the empty line removed, so every unmarked line left is a source
                // followed by its destination.
                StringFunctions.ConvertBlankLinesFromArray(ref regLines);
                StringFunctions.RemoveBlankLinesFromArray(ref regLines);

                for (int i = 0; i < regLines.Length; i++)
                {
                    fileOp = new LanviTra.FileOperations();

                    if (regLines[i].StartsWith("DN"))
                    {
                        fileOp.Operation = 1;
                        source = regLines[i].Substring(2);
                        dest = "";
                    }
                    else
                    {
                        source = regLines[i];
                        dest = regLines[++i];

                        if (dest.StartsWith("!"))
                        {
                            fileOp.isOverwrite = true;
                            dest = dest.Substring(1);
                        }

                        if (dest.StartsWith(@"\??\"))
                        {
                            dest = dest.Substring(4);
                        }
                    }

                    if (source.StartsWith(@"\??\"))
                    {
                        source = source.Substring(4);
                    }

                    fileOp.fqfnSource = source;
                    fileOp.fqfnDest = dest;
                    fileOp.CurrentFileName = source;

                    // Folders may end in a separator ("\" on Windows, "/" elsewhere), which is
                    // dropped before the split, so "C:\Temp\Old\" lies in "C:\Temp".
                    splitAt = source.TrimEnd(splitTrim).LastIndexOfAny(splitTrim);
                    sourceFolder = (splitAt >= 0) ? source.Substring(0, splitAt) : "";
                    fileOp.CurrentPath = sourceFolder;

                    if (fileOp.Operation != 1)
                    {
                        splitAt = dest.TrimEnd(splitTrim).LastIndexOfAny(splitTrim);
                        fileOp.DestinationFolder = (splitAt >= 0) ? dest.Substring(0, splitAt) : "";
                        fileOp.NewFileName = dest.TrimEnd(splitTrim).Substring(splitAt + 1);

                        if (string.Equals(fileOp.DestinationFolder, sourceFolder, StringComparison.OrdinalIgnoreCase))
                        {
                            fileOp.Operation = 3;
                        }
                        else
                        {
                            fileOp.Operation = 2;
                        }
                    }

                    if (Directory.Exists(source))
                    {
                        DirectoryInfo dInfo = new DirectoryInfo(source);

                        fileOp.isFolder = true;
                        fileOp.FolderAttributes = dInfo.Attributes.ToString();
                        fileOp.FolderC = dInfo.CreationTime.ToString();
                        fileOp.FolderA = dInfo.LastAccessTime.ToString();
                        fileOp.FolderM = dInfo.LastWriteTime.ToString();
                    }
                    else if (File.Exists(source))
                    {
                        fileOp.isFile = true;
                        fileOp.fInfo = new FileInfo(source);
                        fileOp.VersionInfo = FileVersionInfo.GetVersionInfo(source);
                    }
                    else
                    {
                        // The source is gone, so the operation can no longer take place.
                        fileOp.isObsolete = true;
                    }

                    switch (fileOp.Operation)
                    {
                        case 1:
                            action = "Delete";
                            destColumn = "---";
                            overwriteColumn = "---";
                            break;
                        case 2:
                            action = "Move";
                            destColumn = fileOp.fqfnDest;
                            overwriteColumn = fileOp.isOverwrite ? "Yes" : "No";
                            break;
                        default:
                            action = "Rename";
                            destColumn = fileOp.NewFileName;
                            overwriteColumn = fileOp.isOverwrite ? "Yes" : "No";
                            break;
                    }

                    // The image keys are the action and the kind, such as "MoveFolder.png". An
                    // obsolete delete cannot tell a file from a folder.
                    if (fileOp.isObsolete)
                    {
                        imageKey = (fileOp.Operation == 1) ? "DeleteFolderORFile.png" : "Obsolete.png";
                        action = action + " (Obsolete)";
                    }
                    else if (fileOp.isFolder)
                    {
                        imageKey = action + "Folder.png";
                        action = action + " Folder";
                    }
                    else
                    {
                        imageKey = action + "File.png";
                        action = action + " File";
                    }

                    FileOps.Add(fileOp);
                    listviewRebootOperations.Items.Add(new ListViewItem(new string[] { action, fileOp.fqfnSource, destColumn, overwriteColumn }, imageKey));
                }
            }

            lblBusy.Visible = false;
        }

        /// <summary>
        /// Builds the System Details report, one section per source, shows it in wbSystemDetails
        /// and keeps the HTML in systemDetailsReport for printing and saving. It runs on the UI
        /// thread, so the status line is repainted as each section is read.
        /// </summary>
        private void SystemDetailsThread()
        {
            StringBuilder htmlText = new StringBuilder();

            UpdateStatus("Generating System Details Report ...", true, true);

            // The same header as the saved ADS and FFBT reports.
            writeReportHeaderToDisk(new StringWriter(htmlText), "System Details Report");

            // Each section is a heading and the HTML its source returns; the sources give "No
            // data available" when the system cannot be asked.
            appendSystemDetailsSection(htmlText, "Operating System", () => WebUtility.HtmlEncode(OSVersionInfo.Name) + "<br>\n");
            appendSystemDetailsSection(htmlText, "Security", Security.GetSecurityDetails);
            appendSystemDetailsSection(htmlText, "User Accounts", Accounts.GetUserAccountDetails);
            appendSystemDetailsSection(htmlText, "Drives", DriveDetails.GetDriveDetails);
            appendSystemDetailsSection(htmlText, "Memory", Memory.GetMemory);
            appendSystemDetailsSection(htmlText, "Video", VideoDetails.GetVideoDetails);
            appendSystemDetailsSection(htmlText, "Monitor", LanviTra.Monitor.GetMonitor);
            appendSystemDetailsSection(htmlText, "Network Adapters", NetworkAdapter.GetAdapterName);
            appendSystemDetailsSection(htmlText, "Printers", Printers.GetPrinters);
            appendSystemDetailsSection(htmlText, "Sound Devices", SoundDevices.GetSoundDevices);
            appendSystemDetailsSection(htmlText, "USB Controllers", USBControllers.GetUSBControllers);

            htmlText.Append("<hr color=\"green\"; size=\"3\">\n");
            htmlText.Append("<br><div align=\"center\"><font size=\"2\" color=\"#C0C0C0\">" + PCFGlobals.htmlCopyrightMessage + "</font></div>\n");
            htmlText.Append("</font>\n");

            systemDetailsReport = htmlText.ToString();
            wbSystemDetails.DocumentText = systemDetailsReport;

            UpdateStatus("Ready.", false, true);
        }

        /// <summary>
        /// Appends one System Details section: its heading, then what its source returns, with
        /// the status line saying which section is being read.
        /// </summary>
        private void appendSystemDetailsSection(StringBuilder htmlText, string heading, Func<string> source)
        {
            UpdateStatus("Reading " + heading + " details ...", true, true);
            htmlText.Append("<hr color=\"green\"; size=\"1\">\n<p><font size=\"5\" color=\"#85C340\"><b>" + heading + "</b></font></p>\n");
            htmlText.Append("<p>" + source() + "</p>\n");
        }

        /// <summary>
        /// Prints the System Details report shown in wbSystemDetails, the kept page. With no
        /// printer installed it says so and returns before the dialog opens.
        /// </summary>
        private void PrintSystemDetailsReport()
        {
            PrintDialog printDialog = new PrintDialog();
            printDialog.AllowPrintToFile = false;

            if (!printDialog.PrinterSettings.IsValid)
            {
                MessageBox.Show("There are currently no printers installed on this computer.", "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // WebBrowser.Print always prints to the default printer, so the chosen printer
                // becomes the default first, and the page is printed once per copy.
                PCFGlobals.SetDefaultPrinter(printDialog.PrinterSettings.PrinterName);
                for (int cnt = 0; cnt < printDialog.PrinterSettings.Copies; cnt++)
                {
                    wbSystemDetails.Print();
                }
            }
        }

        /// <summary>
        /// Writes the kept System Details report to the file chosen in sfdReports, first clearing
        /// the read-only attribute of a file it replaces.
        /// </summary>
        private void saveSystemDetailsReport()
        {
            if (sfdReports.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (File.Exists(sfdReports.FileName))
            {
                Utilities.removeReadOnlyAttribFromFile(sfdReports.FileName);
            }

            try
            {
                File.WriteAllText(sfdReports.FileName, systemDetailsReport, Encoding.UTF8);
            }
            catch
            {
                MessageBox.Show("There has been a failure to write data to your chosen file. " +
                    "These are the most likely causes:\n\n1. The device / disk may have " +
                    "insufficient space remaining.\n2. The file may be locked by another program / " +
                    "process\n\nIf the error persists, please contact your systems administrator or " +
                    "check-out our website's FAQ.", "PCFerret - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            MessageBox.Show("Your report has been successfully written to your chosen file.",
                "PCFerret - Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// View > Refresh and the report's context menu rerun the current tab, as the tab's own
        /// Refresh button does.
        /// </summary>
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            tcMain_SelectedIndexChanged(sender, e);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            PrintSystemDetailsReport();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            saveSystemDetailsReport();
        }
    }
}
