/*
 * These tests check file analysis (fmFileInfo) and the hex viewer (fmHexView) against files
 * written into a fresh temp folder, with named streams stored as user extended attributes through
 * libc setxattr. Each test builds a form, or an fmMain with one focused list row, and drives it
 * through Capture. Capture runs the action, hands the first window of the wanted type to an
 * inspection callback, closes that window, and only then rethrows the first failure. Private
 * controls and handlers are reached through UiDriver by their field and method names, so renaming
 * them breaks these tests.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using Xunit;

namespace PCFerret.Tests
{
    /// <summary>
    /// File analysis (fmFileInfo) and the file viewer (fmHexView), on files made in a temp folder.
    /// A file's named stream is its user.NAME extended attribute on this host.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so the GUID suffix gives each test its own
        /// folder and no file or stream leaks between tests.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pcf-viewer-" + Guid.NewGuid().ToString("N"));

        public ViewerTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete removes every file the test wrote, along with the extended
            // attributes on them; xUnit calls this after each test.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// setxattr returns 0 on success and -1 on failure; SetLastError keeps errno available
        /// after the call.
        /// </summary>
        [DllImport("libc", SetLastError = true)]
        private static extern int setxattr(string path, string name, byte[] value, IntPtr size, int flags);

        private static void AddStream(string path, string name, byte[] value)
        {
            // The size goes as an IntPtr to match the native size_t, and flags 0 creates or
            // replaces the attribute. A filesystem without user attributes fails the test here,
            // before any form opens.
            Assert.Equal(0, setxattr(path, "user." + name, value, (IntPtr)value.Length, 0));
        }

        /// <summary>
        /// Runs action, hands the window of type T that it opens to inspect, and closes it. A
        /// failure inside inspect, or an exception the window's own code raised in the message
        /// loop, fails the test after the window is gone.
        /// </summary>
        private static void Capture<T>(Action action, Action<T> inspect) where T : Form
        {
            // seen records whether a window of type T ever appeared. failure keeps only the first
            // exception, because the ?? never replaces one already stored.
            bool seen = false;
            Exception failure = null;
            ThreadExceptionEventHandler onError = (s, e) => failure = failure ?? e.Exception;
            // Exceptions thrown by the window's event handlers inside the message loop arrive
            // through ThreadException rather than through this call stack, so they are collected
            // here.
            Application.ThreadException += onError;
            try
            {
                var messages = UiDriver.Run(action, form =>
                {
                    // Returning false leaves windows of other types to UiDriver.
                    if (!(form is T))
                    {
                        return false;
                    }
                    seen = true;
                    try
                    {
                        inspect((T)form);
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                    }
                    // The window is closed even when inspect threw, so ShowDialog returns and the
                    // test cannot hang.
                    form.Close();
                    return true;
                });
                if (failure != null)
                {
                    // ExceptionDispatchInfo rethrows with the original stack trace, which points
                    // at the failing assert or handler rather than at this line.
                    ExceptionDispatchInfo.Capture(failure).Throw();
                }
                // This is checked after the rethrow, so a real failure is reported in place of a
                // misleading "no window opened".
                Assert.True(seen, "No " + typeof(T).Name + " opened. " + string.Join(" | ", messages));
            }
            finally
            {
                // The handler is removed in the finally block, so one test's collector never picks
                // up another test's errors.
                Application.ThreadException -= onError;
            }
        }

        private static string[] HexLines(fmHexView view)
        {
            // Splitting on CRLF with empty entries removed makes an empty text box give an empty
            // array, which the missing-stream test relies on.
            return UiDriver.Field<TextBox>(view, "txtHex").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string Status(fmHexView view)
        {
            return UiDriver.Field<ToolStripStatusLabel>(view, "sslabelHexView").Text;
        }

        /// <summary>
        /// Mono's ListView keeps a focused item only once it has its window handle.
        /// </summary>
        private static void Focus(ListView lv, ListViewItem item)
        {
            lv.Items.Add(item);
            // Reading Handle forces the window handle to be created, and must come after the Add
            // and before FocusedItem is set.
            Assert.NotEqual(IntPtr.Zero, lv.Handle);
            lv.FocusedItem = item;
        }

        /// <summary>
        /// One focused row on the ADS tab, as the search lists it: file, extension, attributes,
        /// stream, stream extension, stream size.
        /// </summary>
        private static fmMain MainWithADSRow(string file, string stream, long size)
        {
            var main = new fmMain();
            var lv = UiDriver.Field<ListView>(main, "lvADS");
            // The row has ten columns, with the stream name in the fourth. The size uses thousands
            // separators, so 20 gives "20" and 102400 gives "102,400".
            var item = new ListViewItem(new[] { file, "txt", "Normal", stream, "---", string.Format("{0:N0}", size), "", "", "", "---" });
            Focus(lv, item);
            return main;
        }

        [Theory]
        [InlineData("picture.png", 0, "Yes")]
        [InlineData("picture.txt", 2, "No")]
        public void AnalyzeFile_ShowsContentTypeExtensionFitAndStreamCount(string name, int streams, string fits)
        {
            string path = Path.Combine(dir, name);
            using (var bmp = new Bitmap(2, 2))
            {
                // A 2x2 PNG, so the content is PNG whatever the extension. The .png case fits with
                // no streams, and the .txt case gets two streams and does not fit.
                bmp.Save(path, ImageFormat.Png);
            }
            for (int i = 0; i < streams; i++)
            {
                AddStream(path, "s" + i, Encoding.ASCII.GetBytes("stream " + i));
            }

            using (var form = new fmFileInfo { FQFN = path, Caller = "Main" })
            {
                Capture<fmFileInfo>(() => form.ShowDialog(), f =>
                {
                    // Rows are keyed by their caption in the first column; a duplicate caption
                    // would make ToDictionary throw.
                    var rows = UiDriver.Field<ListView>(f, "lvFileInfo").Items.Cast<ListViewItem>().ToDictionary(r => r.Text);
                    Assert.Equal(name, rows["File Name"].SubItems[1].Text);
                    Assert.Equal(dir, rows["Folder"].SubItems[1].Text);
                    // For a length of 1234 the expected text is "1234 Bytes (1,234 bytes)".
                    Assert.Equal(string.Format("{0} Bytes ({0:N0} bytes)", new FileInfo(path).Length), rows["Size"].SubItems[1].Text);
                    Assert.Contains("PNG", rows["File Type (By Content)"].SubItems[1].Text);
                    Assert.Equal(fits, rows["Extension Matches Content"].SubItems[1].Text);
                    // A mismatch row is red; a matching row keeps the same back colour as the File
                    // Name row.
                    Assert.Equal(fits == "No" ? Color.Red : rows["File Name"].BackColor, rows["Extension Matches Content"].BackColor);
                    Assert.Equal(streams.ToString(), rows["Alternate Data Streams"].SubItems[1].Text);
                });
            }
        }

        /// <summary>
        /// The extension fits when it is one of the types the content implies, written "A, B or C".
        /// </summary>
        [Theory]
        [InlineData(".Png", "PNG", true)]
        [InlineData(".ai", "PDF, FDF or AI", true)]
        [InlineData(".fdf", "PDF, FDF or AI", true)]
        [InlineData(".pd", "PDF, FDF or AI", false)]
        [InlineData("", "PNG", false)]
        public void AnalyzeFile_ExtensionFitsOneOfTheContentTypes(string extension, string contentTypes, bool fits)
        {
            using (var form = new fmFileInfo())
            {
                // ".Png" fitting "PNG" shows the leading dot is dropped and case is ignored. ".pd"
                // failing against "PDF, FDF or AI" shows a whole type must match, not a prefix. An
                // empty extension fits nothing.
                Assert.Equal(fits, UiDriver.Call(form, "extensionFits", extension, contentTypes));
            }
        }

        /// <summary>
        /// The ADS tab's toolbar: View ADS File shows the stream (the button's Text is what tells
        /// viewADSFile which one was used), View File the file itself. A 20-byte content ends in
        /// a short line whose text column still lines up.
        /// </summary>
        [Theory]
        [InlineData("tsbViewADS", "Hello from a stream!", "PCFerret - View ADS File")]
        [InlineData("tsbViewFile", "Hello from the file!", "PCFerret - View File")]
        public void ViewFromADSToolbar_ShowsTheStreamOrTheFileInHex(string button, string expected, string title)
        {
            string path = Path.Combine(dir, "notes.txt");
            File.WriteAllText(path, "Hello from the file!");
            AddStream(path, "secret", Encoding.ASCII.GetBytes("Hello from a stream!"));

            using (var main = MainWithADSRow(path, "secret", 20))
            {
                var sender = UiDriver.Field<ToolStripButton>(main, button);
                Capture<fmHexView>(() => UiDriver.Call(main, button + "_Click", sender, EventArgs.Empty), view =>
                {
                    // Twenty bytes give 20*3-1 = 59 hex characters. Substring(0, 47) is exactly
                    // the first 16 bytes, and Substring(48) skips the separating space to leave
                    // the last 4 bytes in 11 characters.
                    string hex = string.Join(" ", expected.Select(c => ((int)c).ToString("X2")));
                    Assert.Equal(title, view.Text);
                    // The padding of 12*3+2 = 38 stands in for the 12 missing byte columns plus
                    // the two-space gap. Since 11+38 = 49 = 47+2, the text column starts at the
                    // same place on both lines.
                    Assert.Equal(new[]
                    {
                        "00000000  " + hex.Substring(0, 47) + "  " + expected.Substring(0, 16),
                        "00000010  " + hex.Substring(48) + new string(' ', 12 * 3 + 2) + expected.Substring(16)
                    }, HexLines(view));
                    Assert.Equal("20 bytes", Status(view));
                    Assert.False(UiDriver.Field<AxWindowsMediaPlayer>(view, "axPlayer").Visible);
                });
                // After the viewer closes, the main form's status is back to Ready.
                Assert.Equal("Status: Ready.", UiDriver.Field<ToolStripStatusLabel>(main, "sslabelStatus").Text);
            }
        }

        [Fact]
        public void ViewFileFFBT_VideoAlsoShowsThePlayerWithTheFile()
        {
            byte[] avi = new byte[64];
            // A minimal RIFF/AVI header in 64 bytes. The RIFF size 56 (0x38) is the total minus
            // the 8-byte RIFF header, and BitConverter writes it little-endian, as the expected
            // "38 00 00 00" shows.
            Encoding.ASCII.GetBytes("RIFF").CopyTo(avi, 0);
            BitConverter.GetBytes(56).CopyTo(avi, 4);
            Encoding.ASCII.GetBytes("AVI LIST").CopyTo(avi, 8);
            File.WriteAllBytes(Path.Combine(dir, "clip.avi"), avi);

            using (var main = new fmMain())
            {
                var lv = UiDriver.Field<ListView>(main, "lvFFBT");
                // The FFBT row holds the folder first and the file name second; the viewer joins
                // them with a backslash, as the URL check shows.
                var item = new ListViewItem(new[] { dir, "clip.avi", "AVI", "Normal", "64", "", "", "" });
                Focus(lv, item);

                Capture<fmHexView>(() => UiDriver.Call(main, "tsbViewFileFFBT_Click", null, EventArgs.Empty), view =>
                {
                    Assert.StartsWith("00000000  52 49 46 46 38 00 00 00 41 56 49 20 4C 49 53 54  RIFF8...AVI LIST", HexLines(view)[0]);
                    var player = UiDriver.Field<AxWindowsMediaPlayer>(view, "axPlayer");
                    Assert.True(player.Visible);
                    Assert.Equal(dir + "\\clip.avi", player.URL);
                    Assert.Equal("clip.avi", player.Controls[0].Text);
                });
            }
        }

        [Fact]
        public void ViewFile_BigFileShowsOnlyTheFirstBytesAndSaysSo()
        {
            string path = Path.Combine(dir, "big.bin");
            File.WriteAllBytes(path, new byte[100 * 1024]);

            using (var form = new fmHexView { ViewFQFN = path, ADSFileName = "", Caller = "Main" })
            {
                Capture<fmHexView>(() => form.ShowDialog(), view =>
                {
                    string[] lines = HexLines(view);
                    Assert.Equal(64 * 1024 / 16, lines.Length);
                    // 100 KiB of zeros is 102,400 bytes, but only 65,536 are shown: 4096 lines of
                    // 16, so the last line's offset is 0xFFF0.
                    Assert.StartsWith("0000FFF0  00 ", lines.Last());
                    Assert.Equal("Showing the first 65,536 of 102,400 bytes", Status(view));
                });
            }
        }

        [Fact]
        public void ViewADSFile_StreamThatIsGoneIsReported()
        {
            string path = Path.Combine(dir, "plain.txt");
            File.WriteAllText(path, "no streams");

            using (var main = MainWithADSRow(path, "vanished", 5))
            {
                var sender = UiDriver.Field<ToolStripButton>(main, "tsbViewADS");
                Capture<fmHexView>(() => UiDriver.Call(main, "tsbViewADS_Click", sender, EventArgs.Empty), view =>
                {
                    // The label names the file and the stream as path:stream even when the stream
                    // does not exist.
                    Assert.Equal(path + ":vanished", UiDriver.Field<Label>(view, "lblFileName").Text);
                    Assert.StartsWith("The content cannot be read: ", Status(view));
                    Assert.Empty(HexLines(view));
                });
            }
        }

        /// <summary>
        /// Copy puts the selected part of the hex view on the clipboard, and with nothing
        /// selected leaves the clipboard as it was. The clipboard works under Xvfb with Mono.
        /// </summary>
        [Fact]
        public void Copy_CopiesOnlyTheSelectedText()
        {
            string path = Path.Combine(dir, "copy.txt");
            // The file itself is empty, so every byte shown comes from the stream.
            File.WriteAllText(path, "");
            AddStream(path, "data", Encoding.ASCII.GetBytes("ABCDEFGH"));

            using (var form = new fmHexView { ViewFQFN = path, ADSFile = true, ADSFileName = "data", Caller = "Main" })
            {
                Capture<fmHexView>(() => form.ShowDialog(), view =>
                {
                    var txt = UiDriver.Field<TextBox>(view, "txtHex");
                    var copy = UiDriver.Field<Button>(view, "btnCopy");
                    // Seeding the clipboard shows whether a copy with nothing selected overwrote
                    // it.
                    Clipboard.SetText("before");
                    txt.SelectionLength = 0;
                    copy.PerformClick();
                    Assert.Equal("before", Clipboard.GetText());
                    // Offset 10 skips the 8-digit offset and two spaces, and 11 characters cover
                    // "41 42 43 44", the bytes of ABCD.
                    txt.Select(10, 11);
                    copy.PerformClick();
                    Assert.Equal("41 42 43 44", Clipboard.GetText());
                });
            }
        }
    }
}
