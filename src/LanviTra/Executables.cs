using System;
using System.IO;
using System.Text;

namespace LanviTra
{
    class Executables
    {
        private static readonly string[] programExtensions = { "EXE", "COM", "PIF", "SCR", "BIN" };
        private static readonly string[] scriptExtensions = { "BAT", "CMD", "VB", "VBE", "VBS", "VBSCRIPT", "WS", "WSF" };

        /// <summary>
        /// Set by IsFileExecutable: true when the file's content, not its extension, decided
        /// that it is executable.
        /// </summary>
        public bool byAnalysis;

        /// <summary>
        /// True when the file is a program (checkPrograms) or a script (checkScripts). The
        /// extension is looked at first; only when it says nothing is the content read: an MZ or
        /// ELF header marks a program, and a "#!" line, "@echo", an encoded script ("#@~^"), a
        /// Windows Script job, WScript. or CreateObject( marks a script. For an ADS (isADS) the
        /// path is "file:stream" and the stream's own name gives the extension. In a Find File By
        /// Type search (isFFBT) the extensions ticked on the Options page (DLL, PYD, MUI, TLB,
        /// SYS, OCX, AX, RLL, DIC) are not reported.
        /// </summary>
        public bool IsFileExecutable(string fqfn, bool isADS, bool isFFBT, bool checkScripts, bool checkPrograms)
        {
            byAnalysis = false;

            string name = isADS ? fqfn.Substring(fqfn.LastIndexOf(':') + 1) : fqfn;
            string ext = Path.GetExtension(name).Replace(".", "").ToUpper();

            if (isFFBT && isExcludedExtension(ext))
                return false;

            if ((checkPrograms && Array.IndexOf(programExtensions, ext) >= 0) || (checkScripts && Array.IndexOf(scriptExtensions, ext) >= 0))
                return true;

            byte[] header = new byte[0x200];
            if (Utilities.getFileHeaderData(fqfn, ref header, 0, header.Length) != 0)
                return false;

            if ((checkPrograms && isProgramHeader(header)) || (checkScripts && isScriptText(header)))
            {
                byAnalysis = true;
                return true;
            }
            return false;
        }

        private static bool isExcludedExtension(string ext)
        {
            PCFerret.Properties.Settings settings = PCFerret.Properties.Settings.Default;
            return (settings.FFBTDll && ext == "DLL") || (settings.FFBTPyd && ext == "PYD") || (settings.FFBTMUI && ext == "MUI") ||
                   (settings.FFBTTLB && ext == "TLB") || (settings.FFBTSYS && ext == "SYS") || (settings.FFBTOCX && ext == "OCX") ||
                   (settings.FFBTAX && ext == "AX") || (settings.FFBTRLL && ext == "RLL") || (settings.FFBTDIC && ext == "DIC");
        }

        /// <summary>
        /// An MZ (DOS and Windows) or ELF header.
        /// </summary>
        private static bool isProgramHeader(byte[] header)
        {
            return (header[0] == 0x4D && header[1] == 0x5A) ||
                   (header[0] == 0x7F && header[1] == 0x45 && header[2] == 0x4C && header[3] == 0x46);
        }

        private static bool isScriptText(byte[] header)
        {
            string text = Encoding.UTF8.GetString(header).TrimStart('\uFEFF', ' ', '\t', '\r', '\n');
            return text.StartsWith("#!", StringComparison.Ordinal) ||
                   text.StartsWith("#@~^", StringComparison.Ordinal) ||
                   text.StartsWith("@echo", StringComparison.OrdinalIgnoreCase) ||
                   text.StartsWith("<job", StringComparison.OrdinalIgnoreCase) ||
                   text.StartsWith("<package", StringComparison.OrdinalIgnoreCase) ||
                   text.IndexOf("WScript.", StringComparison.OrdinalIgnoreCase) >= 0 ||
                   text.IndexOf("CreateObject(", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
