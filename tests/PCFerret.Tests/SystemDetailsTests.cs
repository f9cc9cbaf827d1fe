/*
 * Compares each System Details section the program builds with what the Linux machine reports by
 * itself. The tests run passwd, chage, findmnt and lsblk, and they read /proc, /sys, /etc and the
 * X screen. Block cuts one entry out of a report by its heading and Listed counts entries by a
 * label, so each assertion looks at a single account, adapter or device class.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LanviTra;
using Xunit;

namespace PCFerret.Tests
{
    /// <summary>
    /// The lease test writes where dhclient keeps its leases, so nothing else runs beside it.
    /// </summary>
    [CollectionDefinition("SystemDetails", DisableParallelization = true)]
    public class SystemDetailsCollection
    {
    }

    /// <summary>
    /// The System Details sections, read through the WMI stand-in, against what the machine says.
    /// </summary>
    [Collection("SystemDetails")]
    public class SystemDetailsTests
    {
        [Fact]
        public void AccountsAreThePasswdUsersWithTheFlagsPasswdAndChageShow()
        {
            string report = Accounts.GetUserAccountDetails();
            // passwd -S: L for a locked password, NP for none, P for a usable one.
            string[] statuses = Run("passwd", "-Sa").Split('\n').Where(l => l != "").ToArray();
            // passwd -Sa must give one line per /etc/passwd entry, so the loop below covers every
            // account.
            Assert.Equal(File.ReadAllLines("/etc/passwd").Count(l => l.Contains(":")), statuses.Length);
            foreach (string[] status in statuses.Select(l => l.Split(' ')))
            {
                // The first field is the account name and the second its status; for example, a
                // line "root L ..." expects Account Locked: Yes and Password Required: Yes.
                string account = Block(report, "<b>Account Name: " + status[0] + "</b>");
                Assert.Contains("Domain: " + Environment.MachineName + "<br>", account);
                Assert.Contains("Account Locked: " + (status[1] == "L" ? "Yes" : "No") + "<br>", account);
                Assert.Contains("Password Required: " + (status[1] == "NP" ? "No" : "Yes") + "<br>", account);
            }
            // Expiry is checked for root only, using chage's own wording: "never" means Password
            // Expires: No.
            string chage = Run("chage", "-l root");
            string root = Block(report, "<b>Account Name: root</b>");
            Assert.Contains("Password Expires: " + (Regex.IsMatch(chage, @"Password expires\s*: never") ? "No" : "Yes"), root);
            // Account Disabled is checked only when the account never expires; otherwise the test
            // makes no claim about it.
            if (Regex.IsMatch(chage, @"Account expires\s*: never"))
                Assert.Contains("Account Disabled: No", root);
        }

        [Fact]
        public void MemoryTotalIsMemTotalOfProcMeminfo()
        {
            // MemTotal is given in kB; for example, 8000000 kB becomes 8192000000 bytes before
            // NumberFormats.FormatBytes formats it for the comparison.
            long kB = long.Parse(Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s*(\d+) kB").Groups[1].Value);
            string report = Memory.GetMemory();
            Assert.Contains("Capacity: " + NumberFormats.FormatBytes(kB * 1024.0) + "<br>", report);
            Assert.Contains("<b>TOTAL MEMORY: " + NumberFormats.FormatBytes(kB * 1024.0) + "</b>", report);
        }

        [Fact]
        public void NetworkAdaptersAreTheInterfacesOfSysClassNet()
        {
            string report = NetworkAdapter.GetAdapterName();
            // Each interface is a link to a folder, so Directory.Exists keeps the interfaces and
            // drops plain files.
            string[] nics = Directory.GetFileSystemEntries("/sys/class/net").Where(Directory.Exists).ToArray();
            // Each adapter has exactly one status line, so the count must equal the number of
            // interfaces.
            Assert.Equal(nics.Length, Regex.Matches(report, "Network Card Status: ").Count);
            foreach (string nic in nics)
            {
                string adapter = Block(report, "<b>" + Path.GetFileName(nic) + "</b>");
                string mac = File.ReadAllText(nic + "/address").Trim().ToUpper();
                // flags holds hexadecimal text such as 0x1003; its lowest bit is the kernel's up
                // flag, so 0x1003 expects Enabled.
                bool up = (Convert.ToInt32(File.ReadAllText(nic + "/flags").Trim(), 16) & 1) != 0;
                // An empty address file is expected as N/A; otherwise the MAC is compared in upper
                // case.
                Assert.Contains("MAC Address: " + (mac == "" ? "N/A" : mac) + "<br>", adapter);
                // Either answer passes here; the lease test below checks the value itself.
                Assert.Matches("DCHP Enabled: (Yes|No)", adapter);
                Assert.Contains("Network Card Status: " + (up ? "Enabled" : "Disabled"), adapter);
            }
        }

        [Fact]
        public void DhcpLeaseOfAnInterfaceGivesItsServer()
        {
            // A dhclient lease for lo, where dhclient keeps its leases; removed afterwards.
            bool made = !Directory.Exists("/var/lib/dhcp");
            string lease = "/var/lib/dhcp/dhclient.pcferret-test.leases";
            Directory.CreateDirectory("/var/lib/dhcp");
            File.WriteAllText(lease, "lease {\n  interface \"lo\";\n  fixed-address 127.0.0.1;\n  option dhcp-server-identifier 127.0.0.2;\n}\n");
            try
            {
                string report = NetworkAdapter.GetAdapterName();
                Assert.Contains("DCHP Enabled: Yes<br>DHCP Server IP Address: 127.0.0.2<br>", Block(report, "<b>lo</b>"));
                // The server address must appear exactly once, so the report attaches it to lo
                // alone and not to every adapter.
                Assert.Single(Regex.Matches(report, "127.0.0.2").Cast<Match>());
            }
            finally
            {
                File.Delete(lease);
                if (made)
                    Directory.Delete("/var/lib/dhcp");
            }
        }

        [Fact]
        public void MonitorIsTheXScreen()
        {
            // For example, a 1920 by 1080 primary screen expects "Resolution: 1920 X 1080<br>".
            var screen = Screen.PrimaryScreen.Bounds;
            Assert.Contains("Resolution: " + screen.Width + " X " + screen.Height + "<br>", Monitor.GetMonitor());
        }

        [Fact]
        public void DeviceSectionsListWhatTheSystemHasOrSayNone()
        {
            // Video cards are drm folders named card0, card1 and so on; connector folders such as
            // card0-HDMI-A-1 fail the pattern and are not counted.
            int cards = Entries("/sys/class/drm").Count(d => Regex.IsMatch(Path.GetFileName(d), @"^card\d+$"));
            // Each card line in /proc/asound/cards starts with its index and a bracket; if the
            // file is missing, the count is 0.
            int sound = File.Exists("/proc/asound/cards") ? Regex.Matches(File.ReadAllText("/proc/asound/cards"), @"^\s*\d+ \[", RegexOptions.Multiline).Count : 0;
            // An xHCI controller has two root hubs, both with the controller's address as serial.
            int usb = Entries("/sys/bus/usb/devices").Where(d => Regex.IsMatch(Path.GetFileName(d), @"^usb\d+$"))
                .Select(d => File.ReadAllText(d + "/serial")).Distinct().Count();
            // Each printer section opens with <Printer or <DefaultPrinter, so the default printer
            // is counted too.
            int printers = File.Exists("/etc/cups/printers.conf") ? Regex.Matches(File.ReadAllText("/etc/cups/printers.conf"), "<(Default)?Printer ").Count : 0;
            Assert.Equal(cards, Listed(VideoDetails.GetVideoDetails(), "Name: "));
            Assert.Equal(usb, Listed(USBControllers.GetUSBControllers(), "Product Name: "));
            Assert.Equal(printers, Listed(Printers.GetPrinters(), "Make / Model: "));
            string soundReport = SoundDevices.GetSoundDevices();
            // With no sound card the section is one fixed sentence and not an empty list.
            if (sound == 0)
                Assert.Equal("No Sound Card detected", soundReport);
            else
                Assert.Equal(sound, Listed(soundReport, "Product Name: "));
        }

        [Fact]
        public void SecurityCenterHasNoProductsHere()
        {
            Assert.Equal("No Antivirus detected.", Security.GetSecurityDetails());
        }

        [Fact]
        public void RootDriveShowsItsDiskModelWhereTheDiskTellsIt()
        {
            // findmnt names the device mounted at /, and lsblk -s walks from it down to the disks
            // beneath it; their model lines are joined with spaces, so a root spread over two
            // disks gives both models.
            string model = string.Join(" ", Run("lsblk", "-sno MODEL " + Run("findmnt", "-no SOURCE /").Trim()).Split('\n').Select(l => l.Trim()).Where(l => l != ""));
            string report = DriveDetails.GetDriveDetails();
            // An empty model must show as Data not available, and the whole block through Drive
            // Type is matched, so the model line must follow the heading directly.
            Assert.Contains("<b>Drive Letter: /</b></span><br>\nMake/Model: " + (model == "" ? "Data not available" : model) + "<br>\nDrive Type: Fixed<br>\n", report);
            // The total comes from DriveInfo for / and is passed through NumberFormats.FormatBytes
            // before it is compared.
            Assert.Contains("Total Available Disk Space: " + NumberFormats.FormatBytes(new DriveInfo("/").TotalSize) + "<br>", report);
        }

        /// <summary>
        /// How many entries a section lists; a section with none gives null, never the failed
        /// query's "No data available".
        /// </summary>
        private static int Listed(string report, string label)
        {
            // The failed-query text is refused outright, so a section that cannot be read fails
            // the test instead of counting as zero.
            Assert.NotEqual("No data available<br>\n", report);
            // A null section counts as 0; for example, a machine with no printers then expects 0
            // from the printers.conf count.
            return report == null ? 0 : Regex.Matches(report, Regex.Escape(label)).Count;
        }

        /// <summary>
        /// The part of a report from the heading up to the next heading.
        /// </summary>
        private static string Block(string report, string heading)
        {
            int start = report.IndexOf(heading, StringComparison.Ordinal);
            Assert.True(start >= 0, heading + " is missing from the report");
            // The next "<span" starts the following heading; if there is none, the block runs to
            // the end of the report.
            int end = report.IndexOf("<span", start, StringComparison.Ordinal);
            return end < 0 ? report.Substring(start) : report.Substring(start, end - start);
        }

        private static string[] Entries(string folder)
        {
            // A missing folder gives no entries, so a machine without that device class counts
            // zero.
            return Directory.Exists(folder) ? Directory.GetFileSystemEntries(folder).Where(Directory.Exists).ToArray() : new string[0];
        }

        private static string Run(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(start))
            {
                // Output is read to the end before waiting, so a full pipe cannot stall the child
                // process.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
