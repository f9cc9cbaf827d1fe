/*
 * Drives the main form's System Details report through its private handlers. Selecting the tab or
 * pressing Refresh builds the HTML kept in systemDetailsReport, and Save, Print and the Find File
 * By Type save act on that text. Each test gets its own temporary folder, which the constructor
 * makes and Dispose removes. AnswerFileDialog answers the file dialogs, and the texts of the
 * message boxes each action raises come back from UiDriver.Run for comparison. Sections are
 * checked by position, so each heading must appear after the one before it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanviTra;
using Xunit;

namespace PCFerret.Tests
{
    /// <summary>
    /// The System Details report, and the report headers that name the user and the computer. It
    /// shares a collection with RebootOperationsTests, so the two never answer each other's
    /// windows.
    /// </summary>
    [Collection("fmMain reports")]
    public class SystemDetailsReportTests : IDisposable
    {
        /// <summary>
        /// Section headings in the order the report must give them; the footer is looked for only
        /// after the last one.
        /// </summary>
        private static readonly string[] Sections =
        {
            "Operating System", "Security", "User Accounts", "Drives", "Memory", "Video", "Monitor",
            "Network Adapters", "Printers", "Sound Devices", "USB Controllers"
        };

        /// <summary>
        /// A new folder name per test, since xUnit builds a new instance of the class for each
        /// test.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pcf-sysdetails-" + Guid.NewGuid().ToString("N"));

        public SystemDetailsReportTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Clears the read-only flag that SaveReplacesAReadOnlyFile sets before the whole
            // folder is deleted.
            foreach (string file in Directory.GetFiles(folder))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Answers a file dialog as a user would, pressing Save on the name set beforehand. (Mono's
        /// dialog ignores a DialogResult set on its form. The click is posted, so the timer that
        /// answers windows is free to answer a message box the click opens.)
        /// </summary>
        internal static bool AnswerFileDialog(Form form)
        {
            // Returning false leaves a message box unanswered here, so the runner deals with it
            // and its text ends up among the returned messages; any other window is taken for the
            // save dialog.
            if (form.GetType().Name == "MessageBoxForm")
            {
                return false;
            }
            form.BeginInvoke((Action)(() => ((Button)form.AcceptButton).PerformClick()));
            return true;
        }

        /// <summary>Selects a tab as a click would; the tab control raises its events once it has a handle.</summary>
        internal static void SelectTab(fmMain form, int index)
        {
            TabControl tabs = UiDriver.Field<TabControl>(form, "tcMain");
            // Reading Handle creates the control's handle; without it, setting SelectedIndex
            // raises no events and the report is never built.
            tabs.Handle.ToString();
            tabs.SelectedIndex = index;
        }

        private static string SaveReport(fmMain form, string path)
        {
            UiDriver.Field<SaveFileDialog>(form, "sfdReports").FileName = path;
            // Message-box texts are joined with newlines, so a save that raises two boxes yields
            // both, which is what the EndsWith check in SaveReplacesAReadOnlyFile allows for.
            return string.Join("\n", UiDriver.Run(() => UiDriver.Call(form, "tsbSave_Click", null, EventArgs.Empty), AnswerFileDialog));
        }

        [Fact]
        public void SelectingTheTabBuildsTheReportWithHeaderEverySectionAndFooter()
        {
            using (var form = new fmMain())
            {
                SelectTab(form, 1);

                string html = UiDriver.Field<string>(form, "systemDetailsReport");
                Assert.NotNull(html);
                Assert.Contains("System Details Report", html);
                Assert.Contains("Version " + typeof(fmMain).Assembly.GetName().Version, html);
                Assert.Contains("Report Created: ", html);
                Assert.Contains(">" + Environment.UserName + "<", html);
                Assert.Contains(">" + Environment.MachineName + "<", html);
                Assert.Contains(OSVersionInfo.Name, html);
                // at starts at 0, so even the first heading must come after the report header.
                int at = 0;
                foreach (string section in Sections)
                {
                    int next = html.IndexOf("<b>" + section + "</b>", StringComparison.Ordinal);
                    Assert.True(next > at, section + " missing or out of order");
                    at = next;
                }
                Assert.Contains(PCFGlobals.htmlCopyrightMessage, html.Substring(at));
                Assert.Equal("Status: Ready.", UiDriver.Field<ToolStripStatusLabel>(form, "sslabelStatus").Text);
            }
        }

        [Fact]
        public void ViewRefreshRebuildsTheReportOfTheCurrentTab()
        {
            using (var form = new fmMain())
            {
                SelectTab(form, 1);
                // Clearing the kept report first means that only a rebuild by Refresh can put USB
                // Controllers back into it.
                typeof(fmMain).GetField("systemDetailsReport", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, null);

                UiDriver.Call(form, "tsbRefresh_Click", null, EventArgs.Empty);

                Assert.Contains("USB Controllers", UiDriver.Field<string>(form, "systemDetailsReport"));
            }
        }

        [Fact]
        public void SaveWritesTheKeptReportToTheChosenFile()
        {
            string path = Path.Combine(folder, "details.html");
            using (var form = new fmMain())
            {
                // Calling SystemDetails directly builds and keeps the report without selecting the
                // tab, which gives Save something to write.
                UiDriver.Call(form, "SystemDetails");

                string messages = SaveReport(form, path);

                Assert.Equal("Your report has been successfully written to your chosen file.", messages);
                // The file must hold exactly the kept report, with nothing added or changed.
                Assert.Equal(UiDriver.Field<string>(form, "systemDetailsReport"), File.ReadAllText(path));
            }
        }

        [Fact]
        public void SaveReplacesAReadOnlyFile()
        {
            string path = Path.Combine(folder, "old.html");
            File.WriteAllText(path, "old report");
            // A read-only file already sits at the path; the save must still replace its contents.
            File.SetAttributes(path, FileAttributes.ReadOnly);
            using (var form = new fmMain())
            {
                UiDriver.Call(form, "SystemDetails");

                string messages = SaveReport(form, path);

                Assert.EndsWith("Your report has been successfully written to your chosen file.", messages);
                Assert.Equal(UiDriver.Field<string>(form, "systemDetailsReport"), File.ReadAllText(path));
            }
        }

        [Fact]
        public void SaveToAMissingFolderReportsTheFailure()
        {
            // The subfolder does not exist, so the write fails; StartsWith allows further text
            // after the failure message.
            string path = Path.Combine(folder, "missing", "details.html");
            using (var form = new fmMain())
            {
                UiDriver.Call(form, "SystemDetails");

                string messages = SaveReport(form, path);

                Assert.StartsWith("There has been a failure to write data to your chosen file.", messages);
                Assert.False(File.Exists(path));
            }
        }

        [Fact]
        public void PrintWithoutAPrinterSaysSo()
        {
            using (var form = new fmMain())
            {
                UiDriver.Call(form, "SystemDetails");

                // No window handler is passed, so only message boxes are answered; this
                // expectation holds only on a machine with no printers.
                var messages = UiDriver.Run(() => UiDriver.Call(form, "tsbPrint_Click", null, EventArgs.Empty));

                Assert.Equal(new[] { "There are currently no printers installed on this computer." }, messages);
            }
        }

        /// <summary>
        /// The saved Find File By Type report's header names the user and the computer.
        /// </summary>
        [Fact]
        public void SavedFileListReportNamesTheUserAndTheComputer()
        {
            string path = Path.Combine(folder, "ffbt.html");
            using (var form = new fmMain())
            {
                // The name is preset on the FFBT dialog so its Save button writes there; no search
                // runs first, so only the header is checked.
                UiDriver.Field<SaveFileDialog>(form, "sfdFFBTReport").FileName = path;

                UiDriver.Run(() => UiDriver.Call(form, "tsbSaveFFBT_Click", null, EventArgs.Empty), AnswerFileDialog);

                string html = File.ReadAllText(path);
                // The header's markup is matched character for character, including the spacing
                // between the cells.
                Assert.Contains("User Name: &nbsp;&nbsp;</font></td>      <td <font size=\"4\">" + Environment.UserName + "<", html);
                Assert.Contains("Computer Name: &nbsp;&nbsp;</font></td>      <td <font size=\"4\">" + Environment.MachineName + "<", html);
            }
        }
    }
}
