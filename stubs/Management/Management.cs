// Stand-in for WMI (System.Management), the Windows service that Linux hosts lack: it answers the
// program's WMI queries ("SELECT * FROM class", with one optional "WHERE InterfaceIndex=N", and
// the "ASSOCIATORS OF" chain from a logical disk to its disk drive) from this machine's own state:
// /etc/passwd and /etc/shadow, /proc, /sys, the X screens (xdpyinfo, Debian's x11-utils), CUPS's
// printers.conf and the DHCP clients' lease files; names of PCI devices come from pci.ids (Debian's
// pci.ids) when it is installed. A property the machine does not tell stays null. A class this host
// does not have throws, as WMI does for an invalid class.
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path) { }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString) { QueryString = queryString; }
        public string QueryString { get; private set; }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string scope;
        private readonly string queryString;

        public ManagementObjectSearcher(ObjectQuery query) : this("root\\cimv2", query.QueryString) { }
        public ManagementObjectSearcher(string queryString) : this("root\\cimv2", queryString) { }

        public ManagementObjectSearcher(string scope, string queryString)
        {
            this.scope = scope;
            this.queryString = queryString;
        }

        /// <summary>
        /// Reads the machine's state now; throws ArgumentException for a query or class this host
        /// does not have.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(ThisHost.Answer(scope, queryString));
        }

        /// <summary>Nothing to release: each answer is read in full by Get.</summary>
        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects) { this.objects = objects; }

        public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }

        public void Dispose() { }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The property's value, or null when the machine does not tell it.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                object value;
                Properties.TryGetValue(propertyName, out value);
                return value;
            }
        }
    }

    /// <summary>
    /// Builds the answer to each query from this Linux machine.
    /// </summary>
    internal static class ThisHost
    {
        private const string PciIds = "/usr/share/misc/pci.ids";

        public static List<ManagementObject> Answer(string scope, string query)
        {
            Match m = Regex.Match(query, @"^\s*ASSOCIATORS\s+OF\s+\{(\w+)\.DeviceID\s*=\s*'([^']*)'\}\s+WHERE\s+AssocClass\s*=\s*(\w+)\s*$", RegexOptions.IgnoreCase);
            if (m.Success)
                return Associators(m.Groups[1].Value + "/" + m.Groups[3].Value, m.Groups[2].Value);
            m = Regex.Match(query, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)(?:\s+WHERE\s+InterfaceIndex\s*=\s*(\d+))?\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new ArgumentException("Invalid query: " + query);
            List<ManagementObject> found = Select(scope, m.Groups[1].Value);
            if (m.Groups[2].Success)
            {
                uint index = uint.Parse(m.Groups[2].Value);
                found = found.Where(o => o["InterfaceIndex"] is uint && (uint)o["InterfaceIndex"] == index).ToList();
            }
            return found;
        }

        private static List<ManagementObject> Select(string scope, string className)
        {
            // SecurityCenter (Windows XP) and SecurityCenter2 list the antivirus, antispyware and
            // firewall products that registered there; this host has no security center.
            if (Regex.IsMatch(scope ?? "", @"\\SecurityCenter2?$", RegexOptions.IgnoreCase))
            {
                if (Regex.IsMatch(className, "^(AntiVirusProduct|AntiSpywareProduct|FirewallProduct)$", RegexOptions.IgnoreCase))
                    return new List<ManagementObject>();
            }
            else
            {
                switch (className.ToLowerInvariant())
                {
                    case "win32_useraccount": return UserAccounts();
                    case "win32_physicalmemory": return PhysicalMemory();
                    case "win32_desktopmonitor": return XScreens().Select(s => New("DeviceID", s[0], "ScreenWidth", uint.Parse(s[1]), "ScreenHeight", uint.Parse(s[2]))).ToList();
                    case "win32_videocontroller": return VideoControllers();
                    case "win32_sounddevice": return SoundDevices();
                    case "win32_usbcontroller": return UsbControllers();
                    case "win32_networkadapter": return NetworkAdapters(false);
                    case "win32_networkadapterconfiguration": return NetworkAdapters(true);
                    case "win32_printer": return Printers();
                }
            }
            throw new ArgumentException("Invalid class: " + className);
        }

        /// <summary>
        /// The accounts in /etc/passwd, with the flags their /etc/shadow line gives (null where
        /// there is none or it cannot be read), by the rules of shadow(5), passwd -S and chage.
        /// </summary>
        private static List<ManagementObject> UserAccounts()
        {
            string host = Environment.MachineName;
            long today = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalDays;
            Dictionary<string, string[]> shadow = new Dictionary<string, string[]>();
            foreach (string[] s in Lines(Read("/etc/shadow")).Select(l => l.Split(':')).Where(s => s.Length >= 8))
                shadow[s[0]] = s;
            List<ManagementObject> accounts = new List<ManagementObject>();
            foreach (string[] p in Lines(Read("/etc/passwd")).Select(l => l.Split(':')).Where(p => p.Length >= 7))
            {
                ManagementObject account = New("Name", p[0], "FullName", p[4].Split(',')[0], "Caption", host + "\\" + p[0],
                    "Domain", host, "LocalAccount", true, "AccountType", 512u);
                string[] s;
                if (shadow.TryGetValue(p[0], out s))
                {
                    long changed = Days(s[2]), min = Days(s[3]), max = Days(s[4]), expires = Days(s[7]);
                    account.Properties["Disabled"] = expires > 0 && today >= expires;
                    account.Properties["Lockout"] = s[1].StartsWith("!") || s[1].StartsWith("*");
                    account.Properties["PasswordRequired"] = s[1] != "";
                    account.Properties["PasswordExpires"] = changed >= 0 && max >= 0 && max < 10000;
                    account.Properties["PasswordChangeable"] = !(min >= 0 && max >= 0 && min > max);
                }
                accounts.Add(account);
            }
            return accounts;
        }

        private static List<ManagementObject> PhysicalMemory()
        {
            string kB = Value(Read("/proc/meminfo"), @"^MemTotal:\s*(\d+) kB");
            List<ManagementObject> banks = new List<ManagementObject>();
            if (kB != null)
                banks.Add(New("Capacity", ulong.Parse(kB) * 1024));
            return banks;
        }

        /// <summary>
        /// The DRM cards; the first one shows the X display's current mode.
        /// </summary>
        private static List<ManagementObject> VideoControllers()
        {
            List<string[]> screens = XScreens();
            List<ManagementObject> cards = new List<ManagementObject>();
            foreach (string card in Entries("/sys/class/drm", @"^card\d+$"))
            {
                string[] pci = PciNames(card + "/device");
                string driver = Value(Read(card + "/device/uevent"), "^DRIVER=(.+)$");
                string vram = Read(card + "/device/mem_info_vram_total");
                ManagementObject o = New("Name", pci[1] == null ? null : pci[0] + " " + pci[1], "InstalledDisplayDrivers", driver,
                    "DriverVersion", driver == null ? null : Read("/sys/module/" + driver + "/version"),
                    "AdapterRam", vram == null ? null : (object)ulong.Parse(vram));
                if (cards.Count == 0 && screens.Count > 0)
                {
                    o.Properties["CurrentHorizontalResolution"] = uint.Parse(screens[0][1]);
                    o.Properties["CurrentVerticalResolution"] = uint.Parse(screens[0][2]);
                    o.Properties["CurrentBitsPerPixel"] = uint.Parse(screens[0][3]);
                }
                cards.Add(o);
            }
            return cards;
        }

        /// <summary>
        /// The ALSA cards: " 0 [PCH            ]: HDA-Intel - HDA Intel PCH" in /proc/asound/cards.
        /// </summary>
        private static List<ManagementObject> SoundDevices()
        {
            List<ManagementObject> cards = new List<ManagementObject>();
            foreach (Match m in Regex.Matches(Read("/proc/asound/cards") ?? "", @"^\s*(\d+) \[[^\]]*\]: .*? - (.+)$", RegexOptions.Multiline))
                cards.Add(New("Manufacturer", PciNames("/sys/class/sound/card" + m.Groups[1].Value + "/device")[0], "ProductName", m.Groups[2].Value.Trim()));
            return cards;
        }

        /// <summary>
        /// One controller per root hub's serial, which is the controller's bus address (an xHCI
        /// controller has two root hubs).
        /// </summary>
        private static List<ManagementObject> UsbControllers()
        {
            HashSet<string> seen = new HashSet<string>();
            List<ManagementObject> controllers = new List<ManagementObject>();
            foreach (string hub in Entries("/sys/bus/usb/devices", @"^usb\d+$"))
            {
                string serial = Read(hub + "/serial") ?? hub;
                if (!seen.Add(serial))
                    continue;
                string[] pci = PciNames("/sys/bus/pci/devices/" + serial);
                controllers.Add(New("Manufacturer", pci[0], "Name", pci[1] ?? Read(hub + "/product")));
            }
            return controllers;
        }

        /// <summary>
        /// The interfaces in /sys/class/net, or their configurations: DHCPEnabled when a DHCP
        /// client holds a lease for the interface.
        /// </summary>
        private static List<ManagementObject> NetworkAdapters(bool configurations)
        {
            List<ManagementObject> adapters = new List<ManagementObject>();
            foreach (string nic in Entries("/sys/class/net", "."))
            {
                string name = Path.GetFileName(nic), index = Read(nic + "/ifindex"), flags = Read(nic + "/flags"), mac = Read(nic + "/address");
                object interfaceIndex = index == null ? null : (object)uint.Parse(index);
                if (configurations)
                {
                    string server;
                    bool dhcp = Lease(name, index, out server);
                    adapters.Add(New("InterfaceIndex", interfaceIndex, "DHCPEnabled", dhcp, "DHCPServer", server));
                    continue;
                }
                string[] pci = PciNames(nic + "/device");
                adapters.Add(New("NetConnectionID", name, "Manufacturer", pci[0], "ProductName", pci[1],
                    "ServiceName", Value(Read(nic + "/device/uevent"), "^DRIVER=(.+)$"), "MACAddress", mac == "" ? null : mac?.ToUpperInvariant(),
                    "InterfaceIndex", interfaceIndex, "NetEnabled", flags == null ? null : (object)((Convert.ToInt32(flags, 16) & 1) != 0)));
            }
            return adapters;
        }

        /// <summary>
        /// Finds the interface's lease in dhclient's lease blocks (/var/lib/dhcp, and
        /// NetworkManager's dhclient files) or in the KEY=value leases of NetworkManager's internal
        /// client and systemd-networkd; the last one found gives the server.
        /// </summary>
        private static bool Lease(string nic, string index, out string server)
        {
            bool found = false;
            server = null;
            foreach (string file in Files("/var/lib/dhcp", "*.leases").Concat(Files("/var/lib/NetworkManager", "*-" + nic + ".lease"))
                .Concat(index == null ? new string[0] : Files("/run/systemd/netif/leases", index)))
            {
                string text = Read(file) ?? "";
                foreach (Match m in Regex.Matches(text, @"lease\s*\{[^}]*\}"))
                {
                    if (m.Value.Contains("interface \"" + nic + "\";"))
                    {
                        found = true;
                        server = Value(m.Value, @"dhcp-server-identifier\s+([^;\s]+);");
                    }
                }
                if (Regex.IsMatch(text, "^ADDRESS=", RegexOptions.Multiline))
                {
                    found = true;
                    server = Value(text, @"^SERVER_ADDRESS=(\S+)");
                }
            }
            return found;
        }

        /// <summary>
        /// The printers in CUPS's printers.conf; the default one is written as DefaultPrinter.
        /// </summary>
        private static List<ManagementObject> Printers()
        {
            List<ManagementObject> printers = new List<ManagementObject>();
            foreach (Match m in Regex.Matches(Read("/etc/cups/printers.conf") ?? "", @"<(Default)?Printer ([^>]+)>([\s\S]*?)</(?:Default)?Printer>"))
            {
                string shared = Value(m.Groups[3].Value, @"^\s*Shared\s+(\w+)");
                printers.Add(New("Name", m.Groups[2].Value, "Default", m.Groups[1].Success, "Shared", shared == null ? null : (object)(shared == "Yes")));
            }
            return printers;
        }

        /// <summary>
        /// A logical disk's partitions are the block devices mounted there; a partition's disk
        /// drive is the disk in /sys/block holding it, answered only where the disk tells its model.
        /// </summary>
        private static List<ManagementObject> Associators(string association, string id)
        {
            List<ManagementObject> found = new List<ManagementObject>();
            if (association.Equals("Win32_LogicalDisk/Win32_LogicalDiskToPartition", StringComparison.OrdinalIgnoreCase))
            {
                // The caller names a drive by the first two characters of its root path, upper
                // cased (C: of C:\); a mount point is taken the same way.
                foreach (string[] f in Lines(Read("/proc/mounts")).Select(l => l.Split(' ')).Where(f => f.Length > 1 && f[0].StartsWith("/dev/")))
                {
                    string device = Path.GetFileName(f[0]);
                    if (f[1].Substring(0, Math.Min(2, f[1].Length)).ToUpper() == id && Directory.Exists("/sys/class/block/" + device))
                        found.Add(New("DeviceID", device));
                }
            }
            else if (association.Equals("Win32_DiskPartition/Win32_DiskDriveToDiskPartition", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string disk in Entries("/sys/block", "."))
                {
                    string model = Read(disk + "/device/model");
                    if ((Path.GetFileName(disk) == id || Directory.Exists(disk + "/" + id)) && !string.IsNullOrEmpty(model))
                        found.Add(New("Model", model));
                }
            }
            else
                throw new ArgumentException("Invalid query: ASSOCIATORS OF " + association);
            return found;
        }

        /// <summary>
        /// The X screens as { "display.screen", width, height, depth }, from xdpyinfo; none when
        /// there is no display or no xdpyinfo.
        /// </summary>
        private static List<string[]> XScreens()
        {
            List<string[]> screens = new List<string[]>();
            string text;
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("xdpyinfo") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                using (Process p = Process.Start(start))
                {
                    text = p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    if (p.ExitCode != 0)
                        return screens;
                }
            }
            catch (ComponentModel.Win32Exception)
            {
                return screens;
            }
            string display = Value(text, @"^name of display:\s*(\S+)");
            foreach (Match m in Regex.Matches(text, @"screen #(\d+):\s+dimensions:\s+(\d+)x(\d+) pixels[\s\S]*?depth of root window:\s+(\d+) planes"))
                screens.Add(new[] { display + "." + m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Value });
            return screens;
        }

        /// <summary>
        /// A PCI device's { vendor, device } names from pci.ids; nulls for a device not on the PCI
        /// bus or when pci.ids is not installed.
        /// </summary>
        private static string[] PciNames(string device)
        {
            string[] names = new string[2];
            string vendor = Read(device + "/vendor"), product = Read(device + "/device");
            if (!File.Exists(device + "/config") || vendor == null || product == null || !File.Exists(PciIds))
                return names;
            foreach (string line in File.ReadLines(PciIds))
            {
                if (names[0] == null)
                {
                    if (line.StartsWith(vendor.Substring(2) + "  "))
                        names[0] = line.Substring(6);
                }
                else if (line.StartsWith("\t" + product.Substring(2) + "  "))
                {
                    names[1] = line.Substring(7);
                    break;
                }
                else if (line.Length > 0 && line[0] != '\t' && line[0] != '#')
                    break;
            }
            return names;
        }

        private static ManagementObject New(params object[] namesAndValues)
        {
            ManagementObject o = new ManagementObject();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                o.Properties[(string)namesAndValues[i]] = namesAndValues[i + 1];
            return o;
        }

        /// <summary>
        /// The file's text, trimmed; null when it is missing or cannot be read.
        /// </summary>
        private static string Read(string path)
        {
            try
            {
                return File.ReadAllText(path).Trim();
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        private static string[] Lines(string text)
        {
            return (text ?? "").Split('\n');
        }

        private static string Value(string text, string pattern)
        {
            Match m = Regex.Match(text ?? "", pattern, RegexOptions.Multiline);
            return m.Success ? m.Groups[1].Value.Trim() : null;
        }

        /// <summary>
        /// A shadow(5) day count; -1 when the field is empty.
        /// </summary>
        private static long Days(string field)
        {
            return field == "" ? -1 : long.Parse(field);
        }

        /// <summary>
        /// The folders (or links to folders) in a /sys folder whose names match, in name order.
        /// </summary>
        private static IEnumerable<string> Entries(string folder, string namePattern)
        {
            if (!Directory.Exists(folder))
                return new string[0];
            return Directory.GetFileSystemEntries(folder).Where(e => Directory.Exists(e) && Regex.IsMatch(Path.GetFileName(e), namePattern))
                .OrderBy(e => e, StringComparer.Ordinal);
        }

        private static string[] Files(string folder, string pattern)
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder, pattern) : new string[0];
        }
    }
}
