/*
 * Checks the file-type detectors in Utilities, FileID and Executables against sample files built
 * in memory, then runs fmMain's find-by-type and ADS scans over such files. Each test instance
 * creates a fresh temp folder and deletes it in Dispose, and Write drops a chosen sample into that
 * folder. Sample builds each kind either as a short header padded to 64 bytes with B, as a real
 * zip or gzip made by the framework, or as a small compound file from Ole2. Tests that change
 * settings, the registry or fmMain's static state undo the change in finally, by
 * Settings.Default.Reload, by deleting the value or by resetting the field.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using LanviTra;
using Microsoft.Win32;
using PCFerret.Properties;
using Xunit;

namespace PCFerret.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test runs in its own folder and Dispose
    /// removes it afterwards.
    /// </summary>
    public class LanviTraTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "lanvitra-" + Guid.NewGuid().ToString("N"));

        [DllImport("libc", SetLastError = true)]
        private static extern int setxattr(string path, string name, byte[] value, IntPtr size, int flags);

        public LanviTraTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        // ---- samples: a few header bytes, or a real archive / compound file built here ----

        /// <summary>Bytes from strings (ASCII) and numbers, padded with zeros to 64.</summary>
        private static byte[] B(params object[] parts)
        {
            var bytes = new List<byte>();
            foreach (object part in parts)
            {
                // Strings contribute their ASCII bytes and everything else goes through
                // Convert.ToByte, so a number above 255 would throw.
                if (part is string)
                    bytes.AddRange(Encoding.ASCII.GetBytes((string)part));
                else
                    bytes.Add(Convert.ToByte(part));
            }
            // Padding keeps every header sample longer than the 0x20 header and 0x12 footer reads.
            // For example, B("GIF89a", 1, 0, 1, 0) is 10 bytes plus 54 zeros.
            while (bytes.Count < 64)
                bytes.Add(0);
            return bytes.ToArray();
        }

        /// <summary>
        /// Every entry contains the same small text, and calling it with no names gives an archive
        /// with no entries.
        /// </summary>
        private static byte[] Zip(params string[] entries)
        {
            var memory = new MemoryStream();
            // leaveOpen is true because the archive writes its central directory when disposed,
            // and memory must still be readable after that.
            using (var zip = new ZipArchive(memory, ZipArchiveMode.Create, true))
            {
                foreach (string entry in entries)
                {
                    using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                        writer.Write("<x/>");
                }
            }
            return memory.ToArray();
        }

        /// <summary>
        /// A compound file of 512-byte sectors: FAT in sector 0, directory in sector 2 then 1 (so
        /// its chain must be followed), root-level streams chained as right siblings; with nested,
        /// the last root-level entry is a storage holding a stream of that name.
        /// </summary>
        private static byte[] Ole2(string nested, params string[] names)
        {
            // The file is the 512-byte header followed by sectors 0, 1 and 2 at offsets 512, 1024
            // and 1536.
            var file = new byte[512 * 4];
            // Writes a four-byte int in the host's byte order at the given offset.
            Action<int, int> put = (pos, value) => BitConverter.GetBytes(value).CopyTo(file, pos);
            new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }.CopyTo(file, 0);
            file[0x18] = 0x3E; file[0x1A] = 3; file[0x1C] = 0xFE; file[0x1D] = 0xFF; file[0x1E] = 9; file[0x20] = 6;
            put(0x2C, 1); put(0x30, 2); put(0x38, 4096); put(0x3C, -2); put(0x44, -2);
            for (int i = 0; i < 109; i++)
                put(0x4C + i * 4, i == 0 ? 0 : -1);
            // In the table at sector 0, entry 2 holds 1, which chains the directory from sector 2
            // on to sector 1.
            for (int i = 0; i < 128; i++)
                put(512 + i * 4, i == 0 ? -3 : i == 1 ? -2 : i == 2 ? 1 : -1);
            // Each tuple holds name, type byte, right-sibling index and child index. The root's
            // child is entry 1, the first name.
            var entries = new List<Tuple<string, int, int, int>> { Tuple.Create("Root Entry", 5, -1, 1) };
            for (int i = 0; i < names.Length; i++)
            {
                bool storage = nested != null && i == names.Length - 1;
                // Entry i+1 points to i+2 as its right sibling and the last to -1. With nested
                // set, the last name becomes a storage whose child is index names.Length + 1. For
                // xlsembed, ObjectPool at index 3 gets child 4, WordDocument.
                entries.Add(Tuple.Create(names[i], storage ? 1 : 2, i + 1 < names.Length ? i + 2 : -1, storage ? names.Length + 1 : -1));
            }
            if (nested != null)
                entries.Add(Tuple.Create(nested, 2, -1, -1));
            for (int k = 0; k < entries.Count; k++)
            {
                // Four 128-byte entries fit in a sector: indexes 0 to 3 fill sector 2 from 1536,
                // and 4 to 7 fill sector 1 from 1024. The doc sample's fifth entry therefore lands
                // at 1024.
                int pos = (k < 4 ? 3 * 512 : 2 * 512) + (k % 4) * 128;
                Encoding.Unicode.GetBytes(entries[k].Item1).CopyTo(file, pos);
                // The length counts the name plus a terminator in two-byte units: "Root Entry" has
                // 10 characters, giving 22.
                BitConverter.GetBytes((ushort)((entries[k].Item1.Length + 1) * 2)).CopyTo(file, pos + 0x40);
                file[pos + 0x42] = (byte)entries[k].Item2;
                put(pos + 0x44, -1); put(pos + 0x48, entries[k].Item3); put(pos + 0x4C, entries[k].Item4); put(pos + 0x74, -2);
            }
            return file;
        }

        /// <summary>
        /// Unknown kinds, such as "text", fall through to plain text, which the tests use as the
        /// no-match case.
        /// </summary>
        private static byte[] Sample(string kind)
        {
            switch (kind)
            {
                case "png": return B(0x89, "PNG", 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, "IHDR");
                case "gif": return B("GIF89a", 1, 0, 1, 0);
                case "jpeg": return B(0xFF, 0xD8, 0xFF, 0xE0, 0, 16, "JFIF");
                case "bmp": return B("BM", 0x3A, 0, 0, 0, 0, 0, 0, 0, 0x36, 0, 0, 0, 40);
                case "tiffI": return B("II", 0x2A, 0, 8, 0, 0, 0);
                case "tiffM": return B("MM", 0, 0x2A, 0, 0, 0, 8);
                case "psd": return B("8BPS", 0, 1);
                case "psp": return B("Paint Shop Pro Image File\n", 0x1A);
                case "hdr": return B("#?RADIANCE\n");
                case "webp": return B("RIFF", 0x24, 0, 0, 0, "WEBPVP8 ");
                case "ico": return B(0, 0, 1, 0, 1, 0, 16, 16);
                case "cur": return B(0, 0, 2, 0, 1, 0, 32, 32);
                case "pcx": return B(0x0A, 5, 1, 8);
                case "rle": return B(0x52, 0xCC, 0, 0);
                // Three header bytes padded to 64 are followed by the first 18 bytes of the padded
                // text block. The text therefore fills the last 18 bytes, exactly what the 0x12
                // footer read returns.
                case "tga": return B(0, 0, 2).Concat(B("TRUEVISION-XFILE.").Take(18)).ToArray();
                case "asf": return B(0x30, 0x26, 0xB2, 0x75, 0x8E, 0x66, 0xCF, 0x11, 0xA6, 0xD9, 0x00, 0xAA, 0x00, 0x62, 0xCE, 0x6C);
                case "avi": return B("RIFF", 0x24, 0, 0, 0, "AVI LIST");
                case "flv": return B("FLV", 1, 5);
                case "swf": return B("CWS", 10);
                case "rm": return B(".RMF", 0, 0, 0, 0x12);
                case "rec": return B(".REC", 0, 0);
                case "mpeg": return B(0, 0, 1, 0xBA, 0x44);
                case "mp4": return B(0, 0, 0, 0x18, "ftypisom");
                case "m4v": return B(0, 0, 0, 0x18, "ftypM4V ");
                case "mov": return B(0, 0, 0, 0x14, "ftypqt  ");
                case "zip": return Zip("a.txt");
                // Zip() with no names gives a valid archive with no entries, which the detectors
                // must tell apart from the one-entry zip.
                case "emptyzip": return Zip();
                case "spannedzip": return B("PK", 7, 8, "PK", 3, 4);
                case "zlock": return B("PK", 3, 4, 0x14, 0, 1, 0, 0x63, 0, 0, 0, 0, 0);
                case "gzip":
                    // The stream is disposed before ToArray, which MemoryStream still allows, so
                    // the gzip trailer is included.
                    var memory = new MemoryStream();
                    using (var gzip = new GZipStream(memory, CompressionMode.Compress))
                        gzip.Write(new byte[100], 0, 100);
                    return memory.ToArray();
                case "bz2": return B("BZh91AY&SY");
                case "7z": return B("7z", 0xBC, 0xAF, 0x27, 0x1C, 0, 4);
                case "tarz": return B(0x1F, 0x9D, 0x90);
                case "tarzlzh": return B(0x1F, 0xA0);
                // "MZ" padded and cut to 30 bytes puts the text at offset 30 of a 94-byte file.
                case "pklite": return B("MZ").Take(30).Concat(B("PKLITE Copr.")).ToArray();
                // The 94-byte pklite sample, 432 zeros and a padded text block place that text at
                // offset 526.
                case "pksfx": return Sample("pklite").Concat(new byte[432]).Concat(B("PKSpX")).ToArray();
                // The compound-file kinds differ only in their stream names. msi has just
                // SummaryInformation and is expected to match no format.
                case "doc": return Ole2(null, "1Table", "CompObj", "SummaryInformation", "WordDocument");
                case "xls": return Ole2(null, "Workbook", "SummaryInformation");
                case "xlsembed": return Ole2("WordDocument", "Workbook", "ObjectPool");
                case "ppt": return Ole2(null, "Current User", "PowerPoint Document");
                case "pub": return Ole2(null, "Contents", "Quill");
                case "msi": return Ole2(null, "SummaryInformation");
                case "mdb": return B(0, 1, 0, 0, "Standard Jet DB", 0);
                case "accdb": return B(0, 1, 0, 0, "Standard ACE DB", 0);
                case "docx": return Zip("[Content_Types].xml", "_rels/.rels", "word/document.xml");
                case "xlsx": return Zip("[Content_Types].xml", "xl/workbook.xml");
                case "pptx": return Zip("[Content_Types].xml", "ppt/presentation.xml");
                case "axx": return B(0xC0, 0xB9, 0x07, 0x2E, 0x4F, 0x93, 0xF1, 0x46, 0xA0, 0x15, 0x79, 0x2C, 0xA1, 0xD9, 0xE8, 0x21);
                case "puf": return B("PUFX", 1);
                case "apuf": return B("Begin Puffer Data\r\n");
                case "opcl": return B("OPCLDAT", 1);
                case "pdf": return B("%PDF-1.4\n");
                case "fdf": return B("%FDF-1.2\n");
                case "exe": return B("MZ", 0x90, 0, 3, 0, 0, 0, 4);
                case "elf": return B(0x7F, "ELF", 2, 1, 1);
                case "batch": return B("@echo off\r\ndel *.tmp\r\n");
                case "vbs": return B("Set sh = CreateObject(\"WScript.Shell\")\r\n");
                case "shebang": return B("#!/bin/sh\necho hi\n");
                // This sample is UTF-16 text behind a two-byte order mark, whereas reg4 is plain
                // ASCII. Both must be recognised.
                case "reg": return new byte[] { 0xFF, 0xFE }.Concat(Encoding.Unicode.GetBytes("Windows Registry Editor Version 5.00\r\n")).ToArray();
                case "reg4": return B("REGEDIT4\r\n");
                default: return B("Plain text, nothing special.\r\n");
            }
        }

        private string Write(string name, string kind)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, Sample(kind));
            return path;
        }

        // ---- detectors, through the reads fmMain uses (header 0x20, footer 0x12) ----

        [Theory]
        [InlineData("video", "asf", "WMV / ASF"), InlineData("video", "avi", "AVI"), InlineData("video", "flv", "FLV")]
        [InlineData("video", "swf", "SWF"), InlineData("video", "rm", "RM"), InlineData("video", "rec", "REC")]
        [InlineData("video", "mpeg", "MPEG"), InlineData("video", "mp4", "MP4"), InlineData("video", "m4v", "M4V")]
        [InlineData("video", "mov", "MOV"), InlineData("video", "webp", null)]
        [InlineData("image", "png", "PNG"), InlineData("image", "gif", "GIF"), InlineData("image", "jpeg", "JPEG")]
        [InlineData("image", "bmp", "BMP / DIB"), InlineData("image", "tiffI", "TIFF (Intel)"), InlineData("image", "tiffM", "TIFF (Mac)")]
        [InlineData("image", "psd", "PSD"), InlineData("image", "psp", "PSP"), InlineData("image", "hdr", "HDR")]
        [InlineData("image", "webp", "WEBP"), InlineData("image", "ico", "ICO"), InlineData("image", "cur", "CUR")]
        [InlineData("image", "pcx", "PCX"), InlineData("image", "rle", "RLE"), InlineData("image", "tga", "TGA")]
        [InlineData("image", "avi", null)]
        [InlineData("archive", "zip", "PKZip, WinZip or JAR"), InlineData("archive", "emptyzip", "PKZip Empty archive file")]
        [InlineData("archive", "zlock", "ZLock Pro"), InlineData("archive", "gzip", "Gzip"), InlineData("archive", "bz2", "BZh")]
        [InlineData("archive", "7z", "7-Zip"), InlineData("archive", "tarz", "TAR.Z Using standard (Lempel-Ziv-Welch) compression")]
        [InlineData("archive", "tarzlzh", "TAR.Z Using LZH (Lempel-Ziv-Huffman) compression"), InlineData("archive", "pklite", "PKLite")]
        [InlineData("archive", "exe", null), InlineData("archive", "text", null)]
        [InlineData("encryption", "axx", "AxCrypt"), InlineData("encryption", "puf", "Puffer"), InlineData("encryption", "apuf", "Puffer")]
        [InlineData("encryption", "opcl", "1Password 4 Cloud Keychain Encrypted Attachment"), InlineData("encryption", "text", null)]
        [InlineData("office", "doc", "DOC"), InlineData("office", "xls", "XLS"), InlineData("office", "xlsembed", "XLS")]
        [InlineData("office", "ppt", "PPT"), InlineData("office", "pub", "PUB"), InlineData("office", "msi", null)]
        [InlineData("office", "mdb", "MDB"), InlineData("office", "accdb", "ACCDB"), InlineData("office", "docx", "DOCX")]
        [InlineData("office", "xlsx", "XLSX"), InlineData("office", "pptx", "PPTX"), InlineData("office", "zip", null)]
        [InlineData("registry", "reg", "True"), InlineData("registry", "reg4", "True"), InlineData("registry", "text", "False")]
        [InlineData("fileid", "pdf", "PDF, FDF or AI"), InlineData("fileid", "fdf", "FDF"), InlineData("fileid", "png", "PNG")]
        [InlineData("fileid", "jpeg", "JPG or JPEG"), InlineData("fileid", "doc", "DOC or ASD"), InlineData("fileid", "docx", "DOCX")]
        [InlineData("fileid", "pksfx", "EXE or ZIP"), InlineData("fileid", "exe", "EXE or DLL"), InlineData("fileid", "reg", "REG")]
        [InlineData("fileid", "text", null)]
        public void DetectorsNameEachListedFormatFromItsContent(string family, string kind, string expected)
        {
            // Every kind is written under the same neutral name, so only the content can decide
            // the result.
            string path = Write("sample.dat", kind);
            byte[] header = new byte[0x20];
            byte[] footer = new byte[0x12];
            Assert.Equal(0, Utilities.getFileHeaderData(path, ref header, 0, 0x20));
            // Both reads must succeed before any detector is judged: the header read returns 0 and
            // the footer read true.
            Assert.True(Utilities.getFileFooterData(path, ref footer, 0x12));
            var fileID = new FileID();
            // IsFileIdentifiable runs only for the fileid family. Its Extension property supplies
            // the actual value below.
            bool identified = family == "fileid" && fileID.IsFileIdentifiable(path, null, false);
            // The family picks the detector. The registry check's bool is turned into "True" or
            // "False" so every row compares as a string.
            string actual =
                family == "video" ? Utilities.isVideoFile(header) :
                family == "image" ? Utilities.isImageFile(header, footer, path) :
                family == "archive" ? Utilities.isZipFile(header) :
                family == "encryption" ? Utilities.isEncryptedFile(header) :
                family == "office" ? Utilities.isMSOfficeFileFFBT(path) :
                family == "registry" ? Utilities.IsRegFile(path, null, false).ToString() :
                fileID.Extension;
            Assert.Equal(expected, actual);
            // identified must be true exactly for fileid rows that expect a name.
            Assert.Equal(family == "fileid" && expected != null, identified);
        }

        [Theory]
        [InlineData("exe", "app.dat", false, true, "True", true), InlineData("elf", "tool", false, true, "True", true)]
        [InlineData("text", "app.exe", false, true, "True", false), InlineData("text", "app.dat", false, true, "False", false)]
        [InlineData("batch", "job.txt", true, false, "True", true), InlineData("vbs", "x.txt", true, false, "True", true)]
        [InlineData("shebang", "x", true, false, "True", true), InlineData("text", "go.vbs", true, false, "True", false)]
        [InlineData("batch", "x.txt", false, true, "False", false)]
        public void ExecutablesTellProgramsAndScriptsByExtensionThenContent(string kind, string name, bool scripts, bool programs, string expected, bool byAnalysis)
        {
            var executables = new Executables();
            // The last two arguments are the theory's scripts and programs flags. The bool result
            // is compared as text.
            Assert.Equal(expected, executables.IsFileExecutable(Write(name, kind), false, true, scripts, programs).ToString());
            // byAnalysis tells content from name: text saved as app.exe gives True with byAnalysis
            // false, while exe bytes in app.dat give True with byAnalysis true.
            Assert.Equal(byAnalysis, executables.byAnalysis);
        }

        [Theory]
        [InlineData("zip", "a.tar.gz", "TAR.GZ"), InlineData("zip", "a.Tar.Bz2", "TAR.BZ2"), InlineData("zip", "a.tar.z", "TAR.Z")]
        [InlineData("zip", "README", ""), InlineData("office", "a.accdb", "MDB")]
        [InlineData("office", "a.xlsx", "XLS"), InlineData("office", "a.pptx", "PPT")]
        [InlineData("office", "a.asd", "ASD"), InlineData("office", "a.docx", "DOC"), InlineData("office", "a.pdf", null)]
        [InlineData("image", "a.Jpg", "JPG"), InlineData("image", "a.txt", null), InlineData("encrypted", "a.aep", "AEP")]
        [InlineData("group0", "a.ai", "True"), InlineData("group1", "a.asd", "True"), InlineData("group2", "a.mdb", "True")]
        [InlineData("group3", "a.pps", "True"), InlineData("group4", "a.doc", "False"), InlineData("group6", "a.pub", "False")]
        public void ExtensionHelpersSortNamesIntoTheCallersGroups(string helper, string name, string expected)
        {
            string path = "C:\\dir\\" + name;
            string actual =
                helper == "zip" ? Utilities.GetZipExtensionFromFqfn(path) :
                helper == "office" ? Utilities.isMSOfficeFileExtensionFFBT(path) :
                helper == "image" ? Utilities.isImageFileExtension(path, true) :
                helper == "encrypted" ? Utilities.isEncryptedFileExtension(path, true) :
                Utilities.isFileExtensionValid(path, helper[5] - '0').ToString();
            Assert.Equal(expected, actual);
        }

        // ---- Find File By Type through fmMain ----

        /// <summary>
        /// Runs processFFBTFiles on the folder with one item ticked in one list; returns the rows
        /// (by default as "name|ext|colour", colour Red, Orange, Yellow or empty) and the match count.
        /// </summary>
        private List<string> FindByType(bool byExtension, string list, string item, out int matches, Func<ListViewItem, string> show = null)
        {
            using (var form = new fmMain())
            {
                // The form's own selection object is filled without ever being shown, and
                // processFFBTFiles is then called on the folder directly.
                var selection = UiDriver.Field<fmFindFileByTypeSelection>(form, "fmFFBT");
                selection.tbFFBTFolder.Text = folder;
                selection.tbFFBTFiles.Text = "*.*";
                selection.cbFFBTSubDirs.Checked = false;
                selection.cbSearchByExt.Checked = byExtension;
                // list is the public field name, for example clbImages, read by reflection.
                var box = (CheckedListBox)typeof(fmFindFileByTypeSelection).GetField(list).GetValue(selection);
                int index = box.Items.IndexOf(item);
                // An item missing from the list is added first. Items.Add returns its new index,
                // which is then ticked.
                box.SetItemChecked(index < 0 ? box.Items.Add(item) : index, true);
                UiDriver.Run(() => UiDriver.Call(form, "processFFBTFiles", folder));
                matches = UiDriver.Field<int>(form, "matchCountFFBT");
                var colours = new[] { Color.Red, Color.Orange, Color.Yellow };
                return UiDriver.Field<ListView>(form, "lvFFBT").Items.Cast<ListViewItem>().Select(show ??
                    (row => row.SubItems[1].Text + "|" + row.SubItems[2].Text + "|" + (colours.Contains(row.BackColor) ? row.BackColor.Name : ""))).ToList();
            }
        }

        [Theory]
        [InlineData(false, "clbImages", "PNG", "pic.png", "png", "pic.png|PNG|")]
        [InlineData(false, "clbImages", "PNG", "pic.jpg", "png", "pic.jpg|JPG|Orange")]
        [InlineData(false, "clbImages", "PNG", "pic.txt", "png", "pic.txt|TXT|Red")]
        [InlineData(false, "clbImages", "TGA", "shot.dat", "tga", "shot.dat|DAT|Red")]
        [InlineData(false, "clbExecutable", "Program (EXE, COM, PIF, SCR, BIN)", "lib.dll", "exe", "lib.dll|DLL|Yellow")]
        [InlineData(false, "clbExecutable", "Program (EXE, COM, PIF, SCR, BIN)", "notes.txt", "exe", "notes.txt|TXT|Red")]
        [InlineData(false, "clbExecutable", "Program (EXE, COM, PIF, SCR, BIN)", "app.exe", "text", "app.exe|EXE|")]
        [InlineData(false, "clbExecutable", "Scripts (BAT, CMD, VBS, WS, etc)", "run.txt", "batch", "run.txt|TXT|Red")]
        [InlineData(false, "clbExecutable", "Scripts (BAT, CMD, VBS, WS, etc)", "run.bat", "batch", "run.bat|BAT|")]
        [InlineData(false, "clbExecutable", "Registry File (REG)", "keys.txt", "reg", "keys.txt|TXT|Red")]
        [InlineData(false, "clbOther", "Microsoft Word (DOCX, DOC, ASD)", "letter.txt", "doc", "letter.txt|TXT|Red")]
        [InlineData(false, "clbOther", "Microsoft Word (DOCX, DOC, ASD)", "letter.asd", "doc", "letter.asd|ASD|")]
        [InlineData(false, "clbOther", "Microsoft Word (DOCX, DOC, ASD)", "letter.docx", "docx", "letter.docx|DOCX|")]
        [InlineData(false, "clbOther", "Microsoft Excel (XLSX, XLS)", "sheet.doc", "xls", "sheet.doc|DOC|Red")]
        [InlineData(false, "clbOther", "Adobe (PDF, FDF, AI)", "paper.txt", "pdf", "paper.txt|TXT|Red")]
        [InlineData(false, "clbEncryption", "Puffer (PUF)", "vault.bin", "puf", "vault.bin|BIN|Red")]
        [InlineData(false, "clbEncryption", "AxCrypt (AXX)", "vault.axx", "axx", "vault.axx|AXX|")]
        [InlineData(false, "clbMovies", "ASF", "clip.wmv", "asf", "clip.wmv|WMV|")]
        [InlineData(false, "clbMovies", "MPEG, MPG", "clip.avi", "mpeg", "clip.avi|AVI|Red")]
        [InlineData(false, "clbCompression", "Gzip (GZ, TGZ, TAR.GZ)", "logs.dat", "gzip", "logs.dat|DAT|Red")]
        [InlineData(false, "clbCompression", "PKZip, WinZip, Jar (ZIP[X], JAR)", "app.jar", "zip", "app.jar|JAR|")]
        [InlineData(false, "clbCompression", "PKZip, WinZip, Jar (ZIP[X], JAR)", "report.zip", "docx", null)]
        [InlineData(false, "clbCompression", "PKZip Multivolume Archive (ZIP)", "parts.zip", "spannedzip", "parts.zip|ZIP|")]
        [InlineData(false, "clbCompression", "PKZip Multivolume Archive (ZIP)", "none.zip", "emptyzip", null)]
        [InlineData(false, "clbCompression", "TAR.Z Using LZW (TAR.Z)", "src.tar.z", "tarz", "src.tar.z|Z|")]
        [InlineData(true, "clbEncryption", "Puffer (PUF)", "vault.puf", "text", "vault.puf|PUF|")]
        [InlineData(true, "clbOther", "Microsoft Word (DOCX, DOC, ASD)", "draft.asd", "text", "draft.asd|ASD|")]
        [InlineData(true, "clbCompression", "Gzip (GZ, TGZ, TAR.GZ)", "logs.tar.gz", "text", "logs.tar.gz|TAR.GZ|")]
        public void FindFileByTypeListsAndColoursEachFile(bool byExtension, string list, string item, string name, string kind, string expectedRow)
        {
            Write(name, kind);
            int matches;
            List<string> rows = FindByType(byExtension, list, item, out matches);
            // A null expectedRow means the file must not be listed at all.
            Assert.Equal(expectedRow == null ? new string[0] : new[] { expectedRow }, rows);
            // The form's match counter must agree with the number of rows.
            Assert.Equal(rows.Count, matches);
        }

        [Fact]
        public void FindFileByTypeLeavesOutProgramsWithExtensionsTickedInOptions()
        {
            Write("lib.dll", "exe");
            Write("codec.ax", "exe");
            int matches;
            // The setting is changed in memory only, and Reload in finally discards the change.
            Settings.Default.FFBTDll = true;
            try
            {
                // lib.dll is left out while codec.ax is still listed, marked Red.
                Assert.Equal(new[] { "codec.ax|AX|Red" }, FindByType(false, "clbExecutable", "Program (EXE, COM, PIF, SCR, BIN)", out matches));
            }
            finally
            {
                Settings.Default.Reload();
            }
        }

        // ---- ADS tab, registry, settings ----

        [Fact]
        public void AdsSearchReadsStreamsThroughTheStreamApiAndMarksExecutableOnes()
        {
            string file = Write("host.txt", "text");
            byte[] program = Sample("exe");
            // payload holds program bytes under a plain name. evil.exe holds one byte under a name
            // ending in .exe.
            Assert.Equal(0, setxattr(file, "user.payload", program, (IntPtr)program.Length, 0));
            Assert.Equal(0, setxattr(file, "user.evil.exe", new byte[] { 1 }, (IntPtr)1, 0));
            Assert.Equal(0, setxattr(file, "user.notes", Encoding.ASCII.GetBytes("hello"), (IntPtr)5, 0));
            byte[] zone = Encoding.ASCII.GetBytes("[ZoneTransfer]\r\nZoneId=3\r\n");
            Assert.Equal(0, setxattr(file, "user.Zone.Identifier", zone, (IntPtr)zone.Length, 0));
            // These values are never saved, so Reload in finally brings back the stored ones.
            Settings.Default.ADSFileDir = folder;
            Settings.Default.ADSFiles = "*.*";
            Settings.Default.ADSSubDir = false;
            Settings.Default.IncludeDirADS = false;
            Settings.Default.IncludeZI = true;
            int dialogs = 0;
            try
            {
                using (var form = new fmMain())
                {
                    // The folder's drive is not NTFS: the error shows, the reopened dialog is
                    // cancelled, and the first call scans anyway (the given behaviour).
                    List<string> messages = UiDriver.Run(() => UiDriver.Call(form, "callADS"), f =>
                    {
                        if (!(f is fmSelectFiles))
                            return false;
                        // Setting DialogResult closes each dialog: the first with OK, the reopened
                        // one with Cancel.
                        f.DialogResult = dialogs++ == 0 ? DialogResult.OK : DialogResult.Cancel;
                        return true;
                    });
                    Assert.Equal(2, dialogs);
                    Assert.StartsWith("The chosen drive is not a NTFS formatted drive.", messages[0]);
                    Assert.StartsWith("Files suspected of being executable", messages.Last());
                    var rows = UiDriver.Field<ListView>(form, "lvADS").Items.Cast<ListViewItem>()
                        .OrderBy(row => row.SubItems[3].Text, StringComparer.Ordinal).Select(row => row.SubItems[3].Text + "|" + row.SubItems[9].Text + "|" + (row.BackColor == Color.Red)).ToList();
                    // Only the zone stream is read as a zone marker.
                    Assert.Equal(new[] { "Zone.Identifier|Internet|False", "evil.exe|---|True", "notes|---|False", "payload|---|True" }, rows);
                }
                Assert.Equal(4, Utilities.countADS(file));
                string copy = Path.Combine(folder, "payload.ADS");
                // The copy is made from the file:stream path with the stream's length and must
                // equal the program bytes.
                Assert.True(Utilities.copyADSFile(file + ":payload", copy, program.Length));
                Assert.Equal(program, File.ReadAllBytes(copy));
                // A stream that does not exist makes the copy return false.
                Assert.False(Utilities.copyADSFile(file + ":missing", copy, 0));
            }
            finally
            {
                Settings.Default.Reload();
                // exeCount is static, so the count from this scan would otherwise carry into the
                // next test in the process.
                typeof(fmMain).GetField("exeCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
            }
        }

        [Theory]
        [InlineData(null, false), InlineData(0, false), InlineData(1, true)]
        [InlineData(unchecked((int)0x80000001), true), InlineData(unchecked((int)0x80000002), false)]
        public void LastAccessTimesMarkedWhenTheRegistrySaysTheyAreNotUpdated(object value, bool disabled)
        {
            const string keyPath = "SYSTEM\\CurrentControlSet\\Control\\FileSystem";
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyPath))
            {
                // A null value leaves the registry value absent, which is the case under test.
                if (value != null)
                    key.SetValue("NtfsDisableLastAccessUpdate", value, RegistryValueKind.DWord);
            }
            try
            {
                Write("pic.png", "png");
                int matches;
                // Column 6 holds the last-access text, read alone for this check.
                List<string> accessed = FindByType(false, "clbImages", "PNG", out matches, row => row.SubItems[6].Text);
                Assert.Equal(disabled, accessed.Single().EndsWith(" *"));
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyPath))
                    key.DeleteValue("NtfsDisableLastAccessUpdate", false);
            }
        }

        [Fact]
        public void HostStateHelpersAnswerForThisMachine()
        {
            // eth0 is up here; loopback would not count.
            Assert.True(Utilities.isThereAnActiveInternetConnection());
            string file = Write("locked.txt", "text");
            File.SetAttributes(file, FileAttributes.ReadOnly);
            // The file was made read-only just before, so the cleared flag shows the helper's
            // effect.
            Utilities.removeReadOnlyAttribFromFile(file);
            Assert.Equal(0, (int)(File.GetAttributes(file) & FileAttributes.ReadOnly));
        }

        [Fact]
        public void FixConfigFileDeletesTheNamedFileAndReloadsSettings()
        {
            // A stray file named user.config stands in the folder so its deletion can be observed.
            string broken = Write("user.config", "text");
            Settings.Default.FFBTDll = true;
            try
            {
                // The path travels in the inner exception, and the outer one carries none, so the
                // helper must reach the inner one to find it.
                Utilities.FixConfigFile(new ConfigurationErrorsException("outer", new ConfigurationErrorsException("inner", broken, 1)));
                Assert.False(File.Exists(broken));
                // FFBTDll was set in memory only, so reading false shows the settings were
                // reloaded from storage.
                Assert.False(Settings.Default.FFBTDll);
            }
            finally
            {
                // The reload runs even on failure, so the in-memory change does not reach later
                // tests.
                Settings.Default.Reload();
            }
        }
    }
}
