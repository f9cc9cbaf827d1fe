using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;

namespace LanviTra
{
    sealed class PCFGlobals
    {
        [DllImport("winspool.drv", EntryPoint = "SetDefaultPrinterW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetDefaultPrinterW(string name);

        /// <summary>
        /// The help file, which lies beside the program.
        /// </summary>
        public static string helpPath
        {
            get { return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "PCFerret.html"); }
        }

        /// <summary>
        /// The footer line of every report: the program's copyright, HTML-encoded.
        /// </summary>
        public static string htmlCopyrightMessage
        {
            get
            {
                var copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
                return WebUtility.HtmlEncode(copyright == null ? "" : copyright.Copyright);
            }
        }

        /// <summary>
        /// Makes the named printer the system default, because WebBrowser.Print always prints to
        /// the default printer. Windows sets it through the spooler, other systems through CUPS.
        /// </summary>
        public static bool SetDefaultPrinter(string name)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return SetDefaultPrinterW(name);
            }
            try
            {
                var psi = new ProcessStartInfo("lpoptions", "-d \"" + name.Replace("\"", "") + "\"") { UseShellExecute = false };
                using (Process lpoptions = Process.Start(psi))
                {
                    lpoptions.WaitForExit();
                    return lpoptions.ExitCode == 0;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
