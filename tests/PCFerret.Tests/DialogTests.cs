/*
 * Drives fmMain's select-files, find-by-type and add-reboot-entry dialogs through its private
 * members by name, using UiDriver. Each test starts a call inside UiDriver.Run and passes a
 * callback that receives each form shown. The callback fills controls and clicks buttons, and
 * returns false for forms it leaves alone. Some tests keep the list Run returns and check the
 * message texts in it. Tests that touch the ADS settings or PendingFileRenameOperations save the
 * old values first and put them back in finally, because both persist beyond the test. Named
 * streams on this host are extended attributes written through libc.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PCFerret.Tests
{
    /// <summary>
    /// The dialogs that start the ADS and Find Files By Type searches and add reboot entries,
    /// driven through fmMain's own code where fmMain opens them.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// This is the root-key-qualified form that Registry.GetValue and SetValue take.
        /// WritePending opens the same path under LocalMachine when it has to delete the value, so
        /// the two must stay in step.
        /// </summary>
        private const string SessionManager = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Session Manager";
        /// <summary>
        /// The tests treat this multi-string value as pairs: a prefixed source path followed by its
        /// destination, which is empty when there is none.
        /// </summary>
        private const string Pending = "PendingFileRenameOperations";

        /// <summary>
        /// Returns 0 on success, which SetStream asserts. The size is passed as IntPtr to match the
        /// native size argument.
        /// </summary>
        [DllImport("libc", SetLastError = true)]
        private static extern int setxattr(string path, string name, byte[] value, IntPtr size, int flags);

        [Fact]
        public void AdsSearchScansWhatSelectFilesChose()
        {
            string dir = NewTempDir();
            // OK in fmSelectFiles stores its choices into the settings, so they are captured here
            // and restored in finally.
            object[] saved = SaveAdsSettings();
            try
            {
                Directory.CreateDirectory(Path.Combine(dir, "sub"));
                // The folder's own stream is only expected because cbIncludeDirADS is ticked
                // below.
                SetStream(dir, "dirnote", "folder stream");
                SetStream(NewFile(dir, "a.txt"), "note", "hidden text");
                string zoned = NewFile(dir, "c.txt");
                // c.txt carries a zone stream, which the unticked cbIncludeZI drops, and a second
                // stream that must still be listed.
                SetStream(zoned, "Zone.Identifier", "[ZoneTransfer]\r\nZoneId=3\r\n");
                SetStream(zoned, "other", "x");
                // d.log fails the *.txt pattern, and b.txt lies in sub, which the unticked
                // cbADSSubDirs skips. Neither may appear in the rows.
                SetStream(NewFile(dir, "d.log"), "note", "x");
                SetStream(NewFile(Path.Combine(dir, "sub"), "b.txt"), "note", "x");

                using (var form = new fmMain())
                {
                    int shown = 0;
                    // A retry reopens the dialog (non-NTFS drive message); it is cancelled then.
                    UiDriver.Run(() => UiDriver.Call(form, "callADS"), dlg =>
                    {
                        // The post-increment lets only the first fmSelectFiles through: it sees 0,
                        // and every later one sees 1 or more and gets false.
                        if (!(dlg is fmSelectFiles) || shown++ > 0)
                        {
                            return false;
                        }
                        UiDriver.Field<TextBox>(dlg, "tbADSFolder").Text = dir;
                        UiDriver.Field<TextBox>(dlg, "tbADSFiles").Text = "*.txt";
                        UiDriver.Field<CheckBox>(dlg, "cbADSSubDirs").Checked = false;
                        UiDriver.Field<CheckBox>(dlg, "cbIncludeDirADS").Checked = true;
                        UiDriver.Field<CheckBox>(dlg, "cbIncludeZI").Checked = false;
                        UiDriver.Field<Button>(dlg, "btnOK").PerformClick();
                        return true;
                    });

                    // Each row becomes the file name plus column 3, the stream name, for example
                    // a.txt:note. Both sides are sorted, so list order does not matter.
                    var rows = UiDriver.Field<ListView>(form, "lvADS").Items.Cast<ListViewItem>()
                        .Select(i => Path.GetFileName(i.SubItems[0].Text) + ":" + i.SubItems[3].Text);
                    // With zone streams left out, c.txt's other stream is still listed.
                    Assert.Equal(new[] { Path.GetFileName(dir) + ":dirnote", "a.txt:note", "c.txt:other" }.OrderBy(r => r), rows.OrderBy(r => r));
                }
            }
            finally
            {
                RestoreAdsSettings(saved);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AdsRetryAfterTheDriveErrorSearchesOnlyTheFolderChosenLast()
        {
            string first = NewTempDir();
            string second = NewTempDir();
            object[] saved = SaveAdsSettings();
            try
            {
                SetStream(NewFile(first, "a.txt"), "note", "x");
                SetStream(NewFile(second, "b.txt"), "note", "x");
                using (var form = new fmMain())
                {
                    int shown = 0;
                    // Each folder is refused (no NTFS here) and the dialog reopens; the third time
                    // it is cancelled, and the folder chosen last is searched once.
                    List<string> messages = UiDriver.Run(() => UiDriver.Call(form, "callADS"), dlg =>
                    {
                        // The first two fmSelectFiles pass, because shown is 0 and then 1 before
                        // the increment. The third sees 2 and gets false.
                        if (!(dlg is fmSelectFiles) || shown++ == 2)
                        {
                            return false;
                        }
                        // After the increment, shown is 1 on the first dialog, which gets first,
                        // and 2 on the second, which gets second.
                        UiDriver.Field<TextBox>(dlg, "tbADSFolder").Text = shown == 1 ? first : second;
                        UiDriver.Field<Button>(dlg, "btnOK").PerformClick();
                        return true;
                    });

                    Assert.Equal(new[] { "b.txt:note" }, UiDriver.Field<ListView>(form, "lvADS").Items.Cast<ListViewItem>()
                        .Select(i => Path.GetFileName(i.SubItems[0].Text) + ":" + i.SubItems[3].Text));
                    // Two drive refusals, one per filled dialog, followed by the completion
                    // message make three.
                    Assert.Equal(3, messages.Count);
                    Assert.Equal("Search Complete. See Status Line for details.", messages[2]);
                    // The running flag must be cleared again once the single search has finished.
                    Assert.False(UiDriver.Field<bool>(form, "fADSRunning"));
                }
            }
            finally
            {
                RestoreAdsSettings(saved);
                Directory.Delete(first, true);
                Directory.Delete(second, true);
            }
        }

        [Fact]
        public void SelectFilesOpensWithTheStoredChoicesAndOkSavesThem()
        {
            object[] saved = SaveAdsSettings();
            try
            {
                // The values follow SaveAdsSettings' order: folder, pattern, subfolders, folder
                // streams, zone streams.
                RestoreAdsSettings(new object[] { "/stored", "*.old", false, true, false });
                var shownValues = new List<object>();
                DialogResult result = DialogResult.None;
                using (var dlg = new fmSelectFiles())
                {
                    // The result is assigned inside the lambda because ShowDialog returns only
                    // when the dialog closes under UiDriver.Run.
                    UiDriver.Run(() => result = dlg.ShowDialog(), f =>
                    {
                        if (f != dlg)
                        {
                            return false;
                        }
                        var folder = UiDriver.Field<TextBox>(dlg, "tbADSFolder");
                        var files = UiDriver.Field<TextBox>(dlg, "tbADSFiles");
                        var boxes = new[] { "cbADSSubDirs", "cbIncludeDirADS", "cbIncludeZI" }.Select(n => UiDriver.Field<CheckBox>(dlg, n)).ToArray();
                        // This records what the dialog shows on opening, before any control is
                        // changed.
                        shownValues.AddRange(new object[] { folder.Text, files.Text }.Concat(boxes.Select(b => (object)b.Checked)));
                        folder.Text = "/new/place";
                        files.Text = "*.doc";
                        foreach (CheckBox box in boxes)
                        {
                            // Flipping every box makes each saved flag differ from the stored one:
                            // false, true, false becomes true, false, true.
                            box.Checked = !box.Checked;
                        }
                        UiDriver.Field<Button>(dlg, "btnOK").PerformClick();
                        return true;
                    });
                }

                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(new object[] { "/stored", "*.old", false, true, false }, shownValues);
                // A new settings object reads what the next start of the program would read.
                var reread = new Properties.Settings();
                Assert.Equal(new object[] { "/new/place", "*.doc", true, false, true },
                    new object[] { reread.ADSFileDir, reread.ADSFiles, reread.ADSSubDir, reread.IncludeDirADS, reread.IncludeZI });
            }
            finally
            {
                RestoreAdsSettings(saved);
            }
        }

        [Fact]
        public void AdsSearchRefusesAnEmptyFolderAndCancelStartsNoScan()
        {
            object[] saved = SaveAdsSettings();
            try
            {
                // A non-empty stored folder lets the test show that refusing an empty folder
                // leaves the setting untouched.
                RestoreAdsSettings(new object[] { "/kept", "*.*", true, true, true });
                using (var form = new fmMain())
                {
                    bool stayedOpen = false;
                    List<string> messages = UiDriver.Run(() => UiDriver.Call(form, "callADS"), dlg =>
                    {
                        if (!(dlg is fmSelectFiles))
                        {
                            return false;
                        }
                        UiDriver.Field<TextBox>(dlg, "tbADSFolder").Text = "";
                        // Clicked after the timer tick returns, so the tick can answer the message.
                        dlg.BeginInvoke(new Action(() =>
                        {
                            UiDriver.Field<Button>(dlg, "btnOK").PerformClick();
                            // Read straight after OK: if the dialog is still visible with no
                            // DialogResult, OK was refused.
                            stayedOpen = dlg.Visible && dlg.DialogResult == DialogResult.None;
                            // Cancel then closes the dialog, so callADS returns without scanning
                            // and lvADS stays empty.
                            UiDriver.Field<Button>(dlg, "btnCancel").PerformClick();
                        }));
                        return true;
                    });

                    Assert.True(stayedOpen);
                    // Assert.Single demands exactly one message, the refusal naming the folder
                    // field, with no drive error or completion message after it.
                    Assert.Contains("folder to search", Assert.Single(messages));
                    Assert.Equal("/kept", Properties.Settings.Default.ADSFileDir);
                    Assert.Empty(UiDriver.Field<ListView>(form, "lvADS").Items);
                }
            }
            finally
            {
                RestoreAdsSettings(saved);
            }
        }

        [Fact]
        public void FindFilesByTypeSearchesWhatTheReusedSelectionHolds()
        {
            string dir = NewTempDir();
            try
            {
                // a.png matches the ticked type, b.txt matches no ticked type, and c.png can only
                // be reached when subfolders are searched.
                NewFile(dir, "a.png");
                NewFile(dir, "b.txt");
                Directory.CreateDirectory(Path.Combine(dir, "sub"));
                NewFile(Path.Combine(dir, "sub"), "c.png");
                using (var form = new fmMain())
                {
                    string[][] itemTexts = null;
                    string pattern = null;
                    UiDriver.Run(() => UiDriver.Call(form, "findFilesByType"), dlg =>
                    {
                        var ffbt = dlg as fmFindFileByTypeSelection;
                        if (ffbt == null)
                        {
                            return false;
                        }
                        // Each list's item texts are captured in this order of lists (other,
                        // executable, encryption, movies, images, compression) and compared below.
                        itemTexts = new[] { ffbt.clbOther, ffbt.clbExecutable, ffbt.clbEncryption, ffbt.clbMovies, ffbt.clbImages, ffbt.clbCompression }
                            .Select(l => l.Items.Cast<object>().Select(o => o.ToString()).ToArray()).ToArray();
                        pattern = ffbt.tbFFBTFiles.Text;
                        ffbt.tbFFBTFolder.Text = dir;
                        ffbt.cbFFBTSubDirs.Checked = false;
                        ffbt.cbSearchByExt.Checked = true;
                        // PNG is found by its text. IndexOf would give -1 if the text were absent,
                        // and SetItemChecked throws on that index.
                        ffbt.clbImages.SetItemChecked(ffbt.clbImages.Items.IndexOf("PNG"), true);
                        UiDriver.Field<Button>(ffbt, "btnOK").PerformClick();
                        return true;
                    });

                    // The texts CheckForFFBTmatch compares (fmMain-FFBTMatch.cs).
                    Assert.Equal(new[]
                    {
                        new[] { "Adobe (PDF, FDF, AI)", "Microsoft Access (ACCDB, MDB)", "Microsoft Excel (XLSX, XLS)", "Microsoft PowerPoint (PPTX, PPT)", "Microsoft Publisher (PUB)", "Microsoft Word (DOCX, DOC, ASD)" },
                        new[] { "Program (EXE, COM, PIF, SCR, BIN)", "Scripts (BAT, CMD, VBS, WS, etc)", "Registry File (REG)" },
                        new[] { "1Password 4 Cloud Keychain", "AxCrypt (AXX)", "Encrypt Files (ENC)", "Encrypt4Free (AEP)", "MEO Encryption Software (MEO)", "Puffer (PUF)", "Secure IT", "Secure IT-Self Decrypting" },
                        new[] { "ASF", "AVI", "FLV", "M4V", "MOV", "MP4", "MPEG, MPG", "REC", "RM", "SWF", "WMV" },
                        new[] { "BMP, DIB", "CUR", "GIF", "HDR", "ICO", "JPEG, JPG", "MP4", "PCX", "PNG", "PSD", "PSP", "REC", "RLE", "TGA", "TIFF (Intel)", "TIFF (Mac)", "WEBP" },
                        new[] { "7-Zip (7z)", "BZH (BZ2, TAR.BZ2, TB)", "Gzip (GZ, TGZ, TAR.GZ)", "PKLite (ZIP)", "PKSFX (ZIP)", "PKZip Empty Archive (ZIP)", "PKZip Multivolume Archive (ZIP)", "PKZip, WinZip, Jar (ZIP[X], JAR)", "TAR.Z Using LZH (TAR.Z)", "TAR.Z Using LZW (TAR.Z)", "ZLock Pro (ZIP)" },
                    }, itemTexts);
                    Assert.Equal("*.*", pattern);
                    // Only a.png appears: b.txt has no ticked type, and c.png is in sub, which was
                    // left unticked.
                    Assert.Equal(new[] { "a.png" }, FfbtNames(form));

                    // The second search reopens the same dialog: only the subfolder choice changes.
                    UiDriver.Run(() => UiDriver.Call(form, "findFilesByType"), dlg =>
                    {
                        var ffbt = dlg as fmFindFileByTypeSelection;
                        if (ffbt == null)
                        {
                            return false;
                        }
                        // Folder, extension mode and the PNG tick are not set again, so c.png
                        // appearing shows they were kept from the first search.
                        ffbt.cbFFBTSubDirs.Checked = true;
                        UiDriver.Field<Button>(ffbt, "btnOK").PerformClick();
                        return true;
                    });
                    Assert.Equal(new[] { "a.png", "c.png" }, FfbtNames(form));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AddEntryAppendsToPendingOperationsAndTheListShowsIt()
        {
            // The machine's current value is kept for finally. It is null when the value is
            // absent, which makes WritePending delete the value again.
            string[] original = ReadPending();
            string dir = NewTempDir();
            try
            {
                string file = NewFile(dir, "old.txt");
                // This is an existing pair with a prefixed source and an empty destination. The
                // new entry must be appended after it, not replace it.
                string[] earlier = { "\\??\\" + Path.Combine(dir, "first.txt"), "" };
                Registry.SetValue(SessionManager, Pending, earlier);
                using (var form = new fmMain())
                {
                    UiDriver.Run(() => UiDriver.Call(form, "addRebootEntry"), dlg =>
                    {
                        if (!(dlg is fmAddRebootEntry))
                        {
                            return false;
                        }
                        UiDriver.Field<RadioButton>(dlg, "rbRename").Checked = true;
                        UiDriver.Field<TextBox>(dlg, "tbSource").Text = file;
                        UiDriver.Field<TextBox>(dlg, "tbDestination").Text = "new.txt";
                        UiDriver.Field<Button>(dlg, "btnOK").PerformClick();
                        return true;
                    });

                    // The rename adds the prefixed source, then the new name resolved into the
                    // source's folder, so new.txt becomes dir/new.txt.
                    Assert.Equal(earlier.Concat(new[] { "\\??\\" + file, "\\??\\" + Path.Combine(dir, "new.txt") }), ReadPending());
                    Assert.Contains(UiDriver.Field<ListView>(form, "listviewRebootOperations").Items.Cast<ListViewItem>(),
                        i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text.Contains("old.txt")));
                }
            }
            finally
            {
                WritePending(original);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Expected destinations per action: delete writes an empty string, move joins the chosen
        /// folder with the source's name, and rename with overwrite ticked gains a leading !.
        /// </summary>
        [Theory]
        [InlineData("rbDelete", "", false, "")]
        [InlineData("rbMove", "{dir}/dest", false, "\\??\\{dir}/dest/old.txt")]
        [InlineData("rbRename", "new.txt", true, "!\\??\\{dir}/new.txt")]
        public void AddEntryCreatesTheValueWithThePairListViewToRegWrites(string action, string destination, bool overwrite, string expected)
        {
            string[] original = ReadPending();
            string dir = NewTempDir();
            try
            {
                // Starting with no value means the comparison sees only the pair this one entry
                // creates.
                WritePending(null);
                string file = NewFile(dir, "old.txt");
                // {dir} is replaced in both destination and expected, so the inline data can name
                // paths inside the temp folder.
                DialogResult result = ShowAddEntry(action, file, destination.Replace("{dir}", dir), overwrite, out List<string> messages, out bool stayedOpen);

                Assert.Equal(DialogResult.OK, result);
                Assert.Empty(messages);
                Assert.Equal(new[] { "\\??\\" + file, expected.Replace("{dir}", dir) }, ReadPending());
            }
            finally
            {
                WritePending(original);
                Directory.Delete(dir, true);
            }
        }

        [Theory]
        [InlineData("rbDelete", "", "", "source file or folder")]
        [InlineData("rbMove", "/tmp/old.txt", "", "destination folder")]
        [InlineData("rbRename", "/tmp/old.txt", "", "new name")]
        public void AddEntryRefusesAMissingSourceOrDestination(string action, string source, string destination, string named)
        {
            string[] original = ReadPending();
            try
            {
                WritePending(null);
                DialogResult result = ShowAddEntry(action, source, destination, false, out List<string> messages, out bool stayedOpen);

                // stayedOpen is true only when OK left the dialog visible with no result. The
                // Cancel click that follows is what produces DialogResult.Cancel.
                Assert.True(stayedOpen);
                Assert.Contains(named, Assert.Single(messages));
                Assert.Equal(DialogResult.Cancel, result);
                // A refused entry must not create the value at all.
                Assert.Null(ReadPending());
            }
            finally
            {
                WritePending(original);
            }
        }

        /// <summary>
        /// Fills fmAddRebootEntry, clicks OK, and cancels it if it is still open afterwards. The
        /// clicks run after the timer tick returns, so the tick can answer a refusal message.
        /// </summary>
        private static DialogResult ShowAddEntry(string action, string source, string destination, bool overwrite, out List<string> messages, out bool stayedOpen)
        {
            DialogResult result = DialogResult.None;
            // A lambda cannot assign an out parameter, so the callback sets this local and it is
            // copied to stayedOpen after the dialog closes.
            bool open = false;
            using (var dlg = new fmAddRebootEntry())
            {
                messages = UiDriver.Run(() => result = dlg.ShowDialog(), f =>
                {
                    if (f != dlg)
                    {
                        return false;
                    }
                    // action is the radio button's field name, for example rbMove.
                    UiDriver.Field<RadioButton>(dlg, action).Checked = true;
                    UiDriver.Field<TextBox>(dlg, "tbSource").Text = source;
                    UiDriver.Field<TextBox>(dlg, "tbDestination").Text = destination;
                    UiDriver.Field<CheckBox>(dlg, "cbOverwrite").Checked = overwrite;
                    dlg.BeginInvoke(new Action(() =>
                    {
                        UiDriver.Field<Button>(dlg, "btnOK").PerformClick();
                        open = dlg.Visible && dlg.DialogResult == DialogResult.None;
                        // Cancel is clicked only after a refusal; an accepted OK has already
                        // closed the dialog with OK.
                        if (open)
                        {
                            UiDriver.Field<Button>(dlg, "btnCancel").PerformClick();
                        }
                    }));
                    return true;
                });
            }
            stayedOpen = open;
            return result;
        }

        private static string[] FfbtNames(fmMain form)
        {
            // Column 1 holds the file name. The names are sorted so that tests do not depend on
            // scan order.
            return UiDriver.Field<ListView>(form, "lvFFBT").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(n => n).ToArray();
        }

        private static string[] ReadPending()
        {
            // The result is null both when the value is missing and when it is not a string array.
            return Registry.GetValue(SessionManager, Pending, null) as string[];
        }

        private static void WritePending(string[] value)
        {
            // Passing a string array makes SetValue write a multi-string value.
            if (value != null)
            {
                Registry.SetValue(SessionManager, Pending, value);
                return;
            }
            // A null argument removes the value. DeleteValue with false ignores a value that is
            // already gone, and ?. skips a key that does not open.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Session Manager", true))
            {
                key?.DeleteValue(Pending, false);
            }
        }

        private static object[] SaveAdsSettings()
        {
            var s = Properties.Settings.Default;
            // The order here is the order RestoreAdsSettings reads back by index.
            return new object[] { s.ADSFileDir, s.ADSFiles, s.ADSSubDir, s.IncludeDirADS, s.IncludeZI };
        }

        private static void RestoreAdsSettings(object[] values)
        {
            var s = Properties.Settings.Default;
            s.ADSFileDir = (string)values[0];
            s.ADSFiles = (string)values[1];
            s.ADSSubDir = (bool)values[2];
            s.IncludeDirADS = (bool)values[3];
            s.IncludeZI = (bool)values[4];
            // Save persists to the user settings file, which is why a new Settings object, or the
            // next program start, sees these values.
            s.Save();
        }

        private static string NewTempDir()
        {
            // A GUID-based name keeps each test's folder apart from every other.
            string dir = Path.Combine(Path.GetTempPath(), "pcf-dialogs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string NewFile(string dir, string name)
        {
            string path = Path.Combine(dir, name);
            // Each file gets distinct, non-empty text derived from its name.
            File.WriteAllText(path, "content of " + name);
            return path;
        }

        /// <summary>This host's named stream: the extended attribute user.NAME.</summary>
        private static void SetStream(string path, string name, string text)
        {
            byte[] value = Encoding.UTF8.GetBytes(text);
            // The name gains the user. prefix. Flags 0 creates the attribute or replaces an
            // existing one, and the test fails on any non-zero return.
            Assert.Equal(0, setxattr(path, "user." + name, value, (IntPtr)value.Length, 0));
        }
    }
}
