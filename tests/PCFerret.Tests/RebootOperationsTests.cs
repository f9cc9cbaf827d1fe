/*
 * Checks the Reboot Operations tab of fmMain against a PendingFileRenameOperations multi-string
 * value. Each test writes the value as source/destination pairs, opens the form, selects tab 2,
 * and compares the list view rows with the static FileOps list that loading fills. Private fields
 * and handlers are reached through UiDriver reflection, and UiDriver.Run returns the message box
 * texts a handler raised. The constructor builds the folder tree that the entries point at, and
 * Dispose removes both the folder and the value, so every test starts with no value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanviTra;
using Microsoft.Win32;
using Xunit;

namespace PCFerret.Tests
{
    /// <summary>
    /// The Reboot Operations tab against the Session Manager's PendingFileRenameOperations value in
    /// Mono's file-backed registry, which the run settings (PCFerret.Tests.runsettings) keep in the test
    /// run's own folder through MONO_REGISTRY_PATH. Each test deletes the value at the end.
    /// (With SystemDetailsReportTests in one collection: see there.)
    /// </summary>
    [Collection("fmMain reports")]
    public class RebootOperationsTests : IDisposable
    {
        private const string SessionManager = @"SYSTEM\CurrentControlSet\Control\Session Manager";
        private const string ValueName = "PendingFileRenameOperations";

        /// <summary>A temporary folder written the Windows way, with backslashes, which MONO_IOMAP maps.</summary>
        private readonly string folder = (Path.GetTempPath() + "pcf-reboot-" + Guid.NewGuid().ToString("N")).Replace('/', '\\');

        /// <summary>
        /// Creates old, dir1 and other as real folders, and a.txt, b.txt and c.txt as real files.
        /// Each file's content is its own name, so b.txt is exactly 5 bytes long. Paths such as
        /// gone.txt are left absent on purpose, so that their entries are shown as obsolete.
        /// </summary>
        public RebootOperationsTests()
        {
            Directory.CreateDirectory(folder + @"\old");
            Directory.CreateDirectory(folder + @"\dir1");
            Directory.CreateDirectory(folder + @"\other");
            foreach (string name in new[] { "a.txt", "b.txt", "c.txt" })
            {
                File.WriteAllText(folder + @"\" + name, name);
            }
        }

        /// <summary>
        /// CreateSubKey works even where the key is absent. DeleteValue with false does not throw
        /// when a test never wrote the value, as in WithNoValueTheListIsEmpty.
        /// </summary>
        public void Dispose()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SessionManager))
            {
                key.DeleteValue(ValueName, false);
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Stores the strings as REG_MULTI_SZ. The value is read as pairs: a source, then a
        /// destination, where an empty destination means delete.
        /// </summary>
        private static void WriteValue(params string[] lines)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SessionManager))
            {
                key.SetValue(ValueName, lines, RegistryValueKind.MultiString);
            }
        }

        private static string[] ReadValue()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SessionManager))
            {
                return (string[])key.GetValue(ValueName);
            }
        }

        /// <summary>
        /// The list view is a private form field, so it is fetched by its field name.
        /// </summary>
        private static ListView List(fmMain form)
        {
            return UiDriver.Field<ListView>(form, "listviewRebootOperations");
        }

        /// <summary>
        /// FileOps is a static field of fmMain, read through the type rather than a form instance.
        /// Its contents therefore depend on the last list load, not on any particular form.
        /// </summary>
        private static List<FileOperations> FileOps()
        {
            return UiDriver.Field<List<FileOperations>>(typeof(fmMain), "FileOps");
        }

        /// <summary>
        /// Builds one row as every subitem's text joined by " | ", followed by the row's image key.
        /// This lets a whole row be compared as a single string.
        /// </summary>
        private static string Describe(ListViewItem item)
        {
            return string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)) + " | " + item.ImageKey;
        }

        /// <summary>
        /// Flattens an entry into its Operation number, its kind (file, folder or none), its
        /// overwrite and obsolete flags, and its source and destination. Comparing these strings
        /// checks the parsed model apart from the list's display text.
        /// </summary>
        private static string Describe(FileOperations op)
        {
            return op.Operation + " " + (op.isFile ? "file" : op.isFolder ? "folder" : "none") +
                (op.isOverwrite ? " overwrite" : "") + (op.isObsolete ? " obsolete" : "") + " " + op.fqfnSource + " > " + op.fqfnDest;
        }

        [Fact]
        public void EntriesOfEveryKindShowWithTheirIconsInStepWithFileOps()
        {
            string f = folder;
            // Covers each kind of entry. A trailing backslash makes a folder delete. A destination
            // in another folder makes a move. A "!" prefix marks overwrite. A destination in the
            // same folder makes a rename, even when that folder is only upper-cased. gone.txt does
            // not exist, so its entries are obsolete.
            WriteValue(
                @"\??\" + f + @"\a.txt", "",
                @"\??\" + f + @"\old\", "",
                @"\??\" + f + @"\b.txt", @"\??\" + f + @"\other\b.txt",
                @"\??\" + f + @"\c.txt", @"!\??\" + f + @"\c2.txt",
                @"\??\" + f + @"\dir1", @"\??\" + f + @"\other\dir1",
                @"\??\" + f + @"\dir1", @"\??\" + f.ToUpper() + @"\dir2",
                @"\??\" + f + @"\gone.txt", "",
                @"\??\" + f + @"\gone.txt", @"\??\" + f + @"\other\gone.txt");
            using (var form = new fmMain())
            {
                SystemDetailsReportTests.SelectTab(form, 2);

                // Rows drop the \??\ and ! prefixes. Deletes show --- in the destination and
                // overwrite columns, and a rename shows only the new name, so c2.txt appears
                // rather than the full path.
                Assert.Equal(new[]
                {
                    "Delete File | " + f + @"\a.txt | --- | --- | DeleteFile.png",
                    "Delete Folder | " + f + @"\old\ | --- | --- | DeleteFolder.png",
                    "Move File | " + f + @"\b.txt | " + f + @"\other\b.txt | No | MoveFile.png",
                    "Rename File | " + f + @"\c.txt | c2.txt | Yes | RenameFile.png",
                    "Move Folder | " + f + @"\dir1 | " + f + @"\other\dir1 | No | MoveFolder.png",
                    "Rename Folder | " + f + @"\dir1 | dir2 | No | RenameFolder.png",
                    "Delete (Obsolete) | " + f + @"\gone.txt | --- | --- | DeleteFolderORFile.png",
                    "Move (Obsolete) | " + f + @"\gone.txt | " + f + @"\other\gone.txt | No | Obsolete.png",
                }, List(form).Items.Cast<ListViewItem>().Select(Describe));
                // In FileOps, 1 is delete, 2 is move and 3 is rename. The rename keeps the full
                // destination path, including the upper-cased folder, and the "!" survives only as
                // the overwrite flag.
                Assert.Equal(new[]
                {
                    "1 file " + f + @"\a.txt > ",
                    "1 folder " + f + @"\old\ > ",
                    "2 file " + f + @"\b.txt > " + f + @"\other\b.txt",
                    "3 file overwrite " + f + @"\c.txt > " + f + @"\c2.txt",
                    "2 folder " + f + @"\dir1 > " + f + @"\other\dir1",
                    "3 folder " + f + @"\dir1 > " + f.ToUpper() + @"\dir2",
                    "1 none obsolete " + f + @"\gone.txt > ",
                    "2 none obsolete " + f + @"\gone.txt > " + f + @"\other\gone.txt",
                }, FileOps().Select(Describe));
                // Every row's image key must exist in the small image list, or the row would
                // appear without an icon.
                Assert.All(List(form).Items.Cast<ListViewItem>(), item => Assert.True(List(form).SmallImageList.Images.ContainsKey(item.ImageKey), item.ImageKey));

                // Index 2 is the b.txt move. It was given 5 bytes in the constructor, and its path
                // is split into a source folder, a destination folder and a file name.
                FileOperations file = FileOps()[2];
                Assert.Equal(5, file.fInfo.Length);
                Assert.NotNull(file.VersionInfo);
                Assert.Equal(f, file.CurrentPath);
                Assert.Equal(f + @"\other", file.DestinationFolder);
                Assert.Equal("b.txt", file.NewFileName);
                // Index 1 is the old folder delete, whose attributes and modified time come from
                // the real directory.
                FileOperations dir = FileOps()[1];
                Assert.Contains("Directory", dir.FolderAttributes);
                Assert.Equal(Directory.GetLastWriteTime(f + @"\old").ToString(), dir.FolderM);
                // The busy label must be hidden again once the load has finished.
                Assert.False(UiDriver.Field<Label>(form, "lblBusy").Visible);
            }
        }

        [Fact]
        public void DeleteRowRewritesTheValueLessTheDeletedEntry()
        {
            string f = folder;
            string[] value =
            {
                @"\??\" + f + @"\a.txt", "",
                @"\??\" + f + @"\b.txt", @"!\??\" + f + @"\other\b.txt",
                @"\??\" + f + @"\gone.txt", "",
                @"\??\" + f + @"\c.txt", @"\??\" + f + @"\c2.txt",
            };
            WriteValue(value);
            using (var form = new fmMain())
            {
                SystemDetailsReportTests.SelectTab(form, 2);
                // Reading Handle creates the list view's window before a row is selected.
                List(form).Handle.ToString();
                // Row 2 is the gone.txt delete, the third pair in the value.
                List(form).Items[2].Selected = true;

                var messages = UiDriver.Run(() => UiDriver.Call(form, "Delete_Click", null, EventArgs.Empty));

                Assert.Equal(new[] { "Are you sure you wish to delete this entry? This action cannot be undone.\n\nSource: " + f + @"\gone.txt" }, messages);
                // The gone.txt pair sits at items 4 and 5, so the rewritten value keeps items 0 to
                // 3 and 6 to 7. That turns 8 strings into 6.
                Assert.Equal(value.Take(4).Concat(value.Skip(6)), ReadValue());
                // The list is reloaded from the rewritten value, leaving only the a, b and c
                // sources.
                Assert.Equal(new[] { f + @"\a.txt", f + @"\b.txt", f + @"\c.txt" }, List(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.Equal(3, FileOps().Count);
            }
        }

        [Fact]
        public void WithNoValueTheListIsEmpty()
        {
            using (var form = new fmMain())
            {
                // Before the tab is selected, the list holds a single item. Selecting the tab must
                // clear that item when no value exists.
                Assert.Single(List(form).Items);

                SystemDetailsReportTests.SelectTab(form, 2);

                Assert.Empty(List(form).Items);
                Assert.Empty(FileOps());
            }
        }

        /// <summary>Mono's browser has no document: a row click sets the pane's title and goes on.</summary>
        [Fact]
        public void ClickingAFileOrFolderRowTitlesThePaneWithItsPath()
        {
            // One file delete and one folder delete. The folder entry's trailing backslash is
            // dropped in the title set at 198.
            WriteValue(@"\??\" + folder + @"\a.txt", "", @"\??\" + folder + @"\old\", "");
            using (var form = new fmMain())
            {
                SystemDetailsReportTests.SelectTab(form, 2);
                List(form).Handle.ToString();
                Label title = UiDriver.Field<Label>(form, "lblAdditionalInfo");

                List(form).Items[0].Selected = true;
                UiDriver.Call(form, "listviewRebootOperations_Click", null, EventArgs.Empty);
                Assert.Equal("Additional File Information: " + folder + @"\a.txt", title.Text);

                List(form).Items[0].Selected = false;
                List(form).Items[1].Selected = true;
                UiDriver.Call(form, "listviewRebootOperations_Click", null, EventArgs.Empty);
                Assert.Equal("Additional Folder Information: " + folder + @"\old", title.Text);
            }
        }

        [Fact]
        public void SaveReportWritesEveryListedSource()
        {
            WriteValue(@"\??\" + folder + @"\a.txt", "", @"\??\" + folder + @"\b.txt", @"\??\" + folder + @"\other\b.txt");
            string path = folder + @"\reboot.html";
            using (var form = new fmMain())
            {
                SystemDetailsReportTests.SelectTab(form, 2);
                // The save dialog's file name is set in advance. AnswerFileDialog is passed to Run
                // to deal with the dialog the handler opens.
                UiDriver.Field<SaveFileDialog>(form, "SaveReportDialog").FileName = path;

                var messages = UiDriver.Run(() => UiDriver.Call(form, "saveReportToolStripMenuItem_Click", null, EventArgs.Empty), SystemDetailsReportTests.AnswerFileDialog);

                Assert.Equal(new[] { "Report successfully written to disk" }, messages);
                string html = File.ReadAllText(path);
                Assert.Contains("Reboot Operations Report", html);
                Assert.Contains(">" + Environment.UserName + "<", html);
                Assert.Contains(">" + folder + @"\a.txt<", html);
                Assert.Contains(">" + folder + @"\b.txt<", html);
                Assert.Contains(PCFGlobals.htmlCopyrightMessage, html);
            }
        }

        /// <summary>The report's header splits the user's name at "\", which Mono's account name lacks.</summary>
        [Fact]
        public void PrintReportBuildsItsHeaderThenStopsWithoutAPrinter()
        {
            WriteValue(@"\??\" + folder + @"\a.txt", "");
            using (var form = new fmMain())
            {
                SystemDetailsReportTests.SelectTab(form, 2);

                // Building the header must not fail. The only message expected is the one
                // reporting that no printer is installed.
                var messages = UiDriver.Run(() => UiDriver.Call(form, "smPrintReport_Click", null, EventArgs.Empty));

                Assert.Equal(new[] { "There are currently no printers installed on this computer." }, messages);
            }
        }
    }
}
