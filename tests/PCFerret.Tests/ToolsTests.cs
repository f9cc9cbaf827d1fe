/*
 * Drives the tool windows that the main form opens from its menus and toolbar: the password
 * generator, the detection window fmTor, About, the update check and Help. Each test calls a
 * private click handler. The handler passed to UiDriver.Run reads the window that opens, closes it
 * and returns true, while message-box texts come back from Run to be compared. Some tests reach
 * outside the process by writing registry keys, starting helper processes, a local update server
 * or a help viewer script, and each of these tests restores the machine in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PCFerret.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void GeneratePasswordGivesTheChosenLengthAndKindsAndCopiesIt()
        {
            // Captured inside the window handler and checked only after the main form has been
            // disposed.
            string password = null;
            string copied = null;
            using (var main = new fmMain())
            {
                var messages = UiDriver.Run(() => UiDriver.Call(main, "tsGeneratePW_Click", null, EventArgs.Empty), form =>
                {
                    if (!(form is fmCreatePW))
                    {
                        return false;
                    }
                    // 40 characters with symbols turned off must give only ASCII letters and
                    // digits, with at least one upper-case letter, one lower-case letter and one
                    // digit.
                    UiDriver.Field<NumericUpDown>(form, "nudLength").Value = 40;
                    UiDriver.Field<CheckBox>(form, "cbSymbols").Checked = false;
                    UiDriver.Field<Button>(form, "btnGenerate").PerformClick();
                    password = UiDriver.Field<TextBox>(form, "txtPassword").Text;
                    UiDriver.Field<Button>(form, "btnCopy").PerformClick();
                    // Read while the window is still open, straight after Copy, so the clipboard
                    // holds what Copy put there.
                    copied = Clipboard.GetText();
                    form.Close();
                    return true;
                });
                // No message box may appear anywhere along the way.
                Assert.Empty(messages);
            }
            Assert.Equal(40, password.Length);
            // c < 128 rules out the non-ASCII letters and digits that char.IsLetterOrDigit would
            // accept.
            Assert.All(password, c => Assert.True(c < 128 && char.IsLetterOrDigit(c), "unexpected character " + c));
            Assert.Contains(password, char.IsUpper);
            Assert.Contains(password, char.IsLower);
            Assert.Contains(password, char.IsDigit);
            Assert.Equal(password, copied);
        }

        /// <summary>
        /// With no kind of character chosen the form refuses with a message and shows no password.
        /// The click is posted to the form, so the message box opens outside the driver's timer
        /// tick and the next tick answers it.
        /// </summary>
        [Fact]
        public void GeneratePasswordRefusesWhenNoKindIsChosen()
        {
            string password = null;
            // Starts true, so the test fails if the posted action never runs.
            bool copyEnabled = true;
            // The window is shown modally on its own, with no main form behind it.
            var messages = UiDriver.Run(() =>
            {
                using (var form = new fmCreatePW())
                {
                    form.ShowDialog();
                }
            }, form =>
            {
                if (!(form is fmCreatePW))
                {
                    return false;
                }
                foreach (string name in new[] { "cbUpperCase", "cbLowerCase", "cbDigits", "cbSymbols" })
                {
                    UiDriver.Field<CheckBox>(form, name).Checked = false;
                }
                form.BeginInvoke(new Action(() =>
                {
                    UiDriver.Field<Button>(form, "btnGenerate").PerformClick();
                    password = UiDriver.Field<TextBox>(form, "txtPassword").Text;
                    copyEnabled = UiDriver.Field<Button>(form, "btnCopy").Enabled;
                    form.Close();
                }));
                return true;
            });
            Assert.Equal(new[] { "Please choose at least one kind of character to use in the password." }, messages);
            // An empty password box and a disabled Copy button show that the refusal left nothing
            // behind.
            Assert.Equal("", password);
            Assert.False(copyEnabled);
        }

        /// <summary>
        /// Path under Registry.LocalMachine where the test plants service keys or, in the "none"
        /// cases, requires that none exist.
        /// </summary>
        private const string servicesKey = @"SYSTEM\CurrentControlSet\services";

        /// <summary>
        /// "service": the Tor service's key is present; "other": the services key holds only
        /// another service; "none": there is no services key, so SearchForServiceInRegistry
        /// throws. With "process" a program named tor runs during the check.
        /// </summary>
        [Theory]
        [InlineData("service", false, "Tor was detected on this PC.", "The Tor service (Tor Win32 Service) is installed.", "No Tor process (tor) is running.")]
        [InlineData("other", false, "Tor was not detected on this PC.", "The Tor service (Tor Win32 Service) is not installed.", "No Tor process (tor) is running.")]
        [InlineData("none", false, "Tor was not detected on this PC.", "The installed services could not be checked for the Tor service.", "No Tor process (tor) is running.")]
        [InlineData("none", true, "Tor was detected on this PC.", "The installed services could not be checked for the Tor service.", "A Tor process (tor) is running.")]
        public void DetectTorReportsTheServiceAndTheProcess(string registry, bool process, string result, string service, string running)
        {
            // The "service" case plants the key under the name the check looks for; the "other"
            // case uses a name the check does not look for.
            string testKey = servicesKey + (registry == "service" ? @"\Tor" : @"\PCFerretTestService");
            // The outermost key this test creates, removed again at the end.
            string created = null;
            string dir = null;
            Process tor = null;
            try
            {
                if (registry == "none")
                {
                    // The "none" cases need the services key to be absent, so they hold only on a
                    // machine without one.
                    Assert.Null(Registry.LocalMachine.OpenSubKey(servicesKey));
                }
                else
                {
                    // The first path in the chain that does not exist yet is the outermost key
                    // CreateSubKey will make. For example, if SYSTEM exists but
                    // SYSTEM\CurrentControlSet does not, created is SYSTEM\CurrentControlSet, and
                    // deleting it removes everything the test added.
                    created = new[] { "SYSTEM", @"SYSTEM\CurrentControlSet", servicesKey, testKey }.First(k => Registry.LocalMachine.OpenSubKey(k) == null);
                    using (RegistryKey key = Registry.LocalMachine.CreateSubKey(testKey))
                    {
                        // Only the "service" case uses the display name that the service line of
                        // the window reports.
                        key.SetValue("DisplayName", registry == "service" ? "Tor Win32 Service" : "Some Other Service");
                    }
                }
                if (process)
                {
                    dir = Path.Combine(Path.GetTempPath(), "pcferret-tor-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(dir);
                    // A copy of sleep under the process name the check looks for gives a running
                    // process with no other effect.
                    File.Copy("/bin/sleep", Path.Combine(dir, "tor"));
                    Process.Start("/bin/chmod", "+x " + Path.Combine(dir, "tor")).WaitForExit();
                    // The process runs for 60 seconds unless the finally block kills it first.
                    tor = Process.Start(new ProcessStartInfo(Path.Combine(dir, "tor"), "60") { UseShellExecute = false });
                }

                string[] texts = null;
                using (var main = new fmMain())
                {
                    UiDriver.Run(() => UiDriver.Call(main, "tsTor_Click", null, EventArgs.Empty), form =>
                    {
                        if (!(form is fmTor))
                        {
                            return false;
                        }
                        // The labels are read in the order of the expected array below: overall
                        // result, service line, process line.
                        texts = new[] { "lblResult", "lblService", "lblProcess" }.Select(n => UiDriver.Field<Label>(form, n).Text).ToArray();
                        form.Close();
                        return true;
                    });
                }
                Assert.Equal(new[] { result, service, running }, texts);
            }
            finally
            {
                if (tor != null)
                {
                    // The process is killed, waited for and disposed, so it never outlives the
                    // test.
                    tor.Kill();
                    tor.WaitForExit();
                    tor.Dispose();
                }
                if (dir != null)
                {
                    Directory.Delete(dir, true);
                }
                if (created != null)
                {
                    // Passing false means cleanup does not throw if the key is already gone.
                    Registry.LocalMachine.DeleteSubKeyTree(created, false);
                }
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndCopyright()
        {
            string version = null;
            string copyright = null;
            using (var main = new fmMain())
            {
                UiDriver.Run(() => UiDriver.Call(main, "tsmAbout_Click", null, EventArgs.Empty), form =>
                {
                    if (!(form is fmAbout))
                    {
                        return false;
                    }
                    version = UiDriver.Field<Label>(form, "lblVersion").Text;
                    copyright = UiDriver.Field<Label>(form, "lblCopyright").Text;
                    form.Close();
                    return true;
                });
            }
            Assert.Equal("Version 1.0.0.1000", version);
            Assert.Equal(((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(typeof(fmMain).Assembly, typeof(AssemblyCopyrightAttribute))).Copyright, copyright);
        }

        /// <summary>
        /// Runs checkForUpdate against the update server stand-in on 127.0.0.1 port 21, offering
        /// the given text as update.ver over FTPS, with the stand-in's certificate in the test
        /// run's own Mono trust store. Needs root (port 21) and the /etc/hosts line of
        /// stubs/update-server/README.md; it checks the line first, so that without it no name
        /// lookup for updates.example leaves the machine.
        /// </summary>
        [Theory]
        [InlineData("1.0.0.1000", false, "Your copy of PCFerret is up to date.", null)]
        [InlineData("1.0.0.1000", true, null, null)]
        [InlineData("1.0.1.1000", false, null, "New version: 1.0.1.1000")]
        [InlineData("1.0.0.10000", false, "Unable to download updates at this time.\n\nPlease try again later.", null)]
        public void CheckForUpdateComparesTheServersVersionWithItsOwn(string offered, bool onStartup, string message, string shown)
        {
            // Fixed folder where the server keeps its TLS files; the certificate there is trusted
            // below.
            const string TlsDir = "/tmp/PCFerret.Tests/update-server";
            Assert.True(File.ReadAllLines("/etc/hosts").Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Any(f => f.Length > 1 && f[0] == "127.0.0.1" && f.Contains("updates.example")),
                "updates.example must point at 127.0.0.1 in /etc/hosts: see stubs/update-server/README.md");

            // A fresh folder for the server's files, deleted in the finally block.
            string root = Path.Combine(Path.GetTempPath(), "pcferret-update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "\"" + FindInRepository("stubs/update-server/serve.py") + "\" --version " + offered + " --root \"" + root + "\" --port 21 --tls-dir " + TlsDir)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            try
            {
                // A successful connection shows the server is listening before trust is set up and
                // the check runs; a server that quits early fails the test with its error output.
                WaitForPort(21, server);
                Process trust = Process.Start(new ProcessStartInfo("cert-sync", "--user " + TlsDir + "/updates.example.pem") { UseShellExecute = false, RedirectStandardOutput = true });
                // Output is read before waiting so the pipe cannot fill, and a nonzero exit fails
                // the test before the check starts.
                trust.StandardOutput.ReadToEnd();
                trust.WaitForExit();
                Assert.Equal(0, trust.ExitCode);
                string label = null;
                // checkForUpdate is private and static, so it is invoked by reflection with
                // onStartup as its only argument.
                var messages = UiDriver.Run(() => typeof(fmMain).GetMethod("checkForUpdate", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { onStartup }), form =>
                {
                    if (!(form is fmUpdate))
                    {
                        return false;
                    }
                    label = UiDriver.Field<Label>(form, "lblNewVersion").Text;
                    form.Close();
                    return true;
                });
                // Offering 1.0.0.1000 on demand gives the up-to-date message, while at startup
                // nothing appears. Offering 1.0.1.1000 opens fmUpdate showing the new version
                // without any message. Offering 1.0.0.10000 expects the download-failure message.
                Assert.Equal(message == null ? new string[0] : new[] { message }, messages);
                Assert.Equal(shown, label);
            }
            finally
            {
                // The server is killed only if it is still running, then waited for, so it has
                // ended before its folder is removed.
                if (!server.HasExited)
                {
                    server.Kill();
                }
                server.WaitForExit();
                server.Dispose();
                Directory.Delete(root, true);
            }
        }

        /// <summary>
        /// Help.ShowHelp starts the program named by MONO_HELP_VIEWER; here a script that writes
        /// its arguments to a file. The variable is set at run time, in the test process.
        /// </summary>
        [Fact]
        public void ViewHelpStartsTheHelpViewerWithTheHelpFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pcferret-help-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string viewer = Path.Combine(dir, "viewer");
            string record = Path.Combine(dir, "arguments");
            // The script writes its arguments one per line to a temporary name and then moves that
            // file into place, so the test never reads a half-written record.
            File.WriteAllText(viewer, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"" + record + ".tmp\"\nmv \"" + record + ".tmp\" \"" + record + "\"\n");
            Process.Start("/bin/chmod", "+x \"" + viewer + "\"").WaitForExit();
            // The previous value, null included, is restored in finally, so later tests see the
            // variable as it was.
            string oldViewer = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                using (var main = new fmMain())
                {
                    // No message box may appear; the viewer runs as its own process, so its record
                    // is waited for below.
                    Assert.Empty(UiDriver.Run(() => UiDriver.Call(main, "tsmHelp_Click", null, EventArgs.Empty)));
                }
                // Polls up to 100 times at 100 ms, about ten seconds, for the viewer to write its
                // record.
                for (int i = 0; i < 100 && !File.Exists(record); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(File.Exists(record), "the help viewer was not started");
                // The viewer gets a single argument: the help path followed by "::/10".
                Assert.Equal(new[] { LanviTra.PCFGlobals.helpPath + "::/10" }, File.ReadAllLines(record));
                Assert.Equal("PCFerret.html", Path.GetFileName(LanviTra.PCFGlobals.helpPath));
                // helpPath follows the program's assembly, which the test runner shadow-copies
                // without the help file; the copy shipped beside the built program is read instead.
                string html = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PCFerret.html"));
                // Each listed topic must exist as an element id in the help file shipped beside
                // the program.
                foreach (string topic in new[] { "10", "11", "12", "13", "14", "21", "45" })
                {
                    Assert.Contains("id=\"" + topic + "\"", html);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", oldViewer);
                Directory.Delete(dir, true);
            }
        }

        private static string FindInRepository(string relative)
        {
            // Walks up from the test's base directory through each parent, so the script is found
            // wherever the build output sits below it; reaching the root without a match throws
            // FileNotFoundException naming the relative path.
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, relative);
                if (File.Exists(path))
                {
                    return path;
                }
            }
            throw new FileNotFoundException(relative);
        }

        private static void WaitForPort(int port, Process server)
        {
            // Up to 100 tries, with a 100 ms pause after each refused connection.
            for (int i = 0; i < 100; i++)
            {
                if (server.HasExited)
                {
                    // A server that has exited will never start listening, so the test fails at
                    // once with its standard error.
                    Assert.Fail("the update server stopped: " + server.StandardError.ReadToEnd());
                }
                try
                {
                    // The connection is closed at once; all that matters is that it was accepted.
                    using (var client = new TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            Assert.Fail("the update server did not start");
        }
    }
}
