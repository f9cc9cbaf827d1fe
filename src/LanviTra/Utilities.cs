using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Text;
using Microsoft.Win32;
using Trinet.Core.IO.Ntfs;

namespace LanviTra
{
    sealed class Utilities
    {
        private static readonly string[] imageExtensions = { "BMP", "DIB", "CUR", "TGA", "GIF", "HDR", "ICO", "JPEG", "JPG", "JPE", "PCX", "PNG", "PSD", "PSP", "RLE", "TIF", "TIFF", "WEBP" };
        private static readonly string[] encryptedExtensions = { "AXX", "ENC", "AEP", "MEO", "PUF" };

        /// <summary>
        /// The extension groups isFileExtensionValid checks against, by the numbers fmMain passes:
        /// 0 Adobe, 1 Word, 2 Access, 3 PowerPoint, 4 Excel and 5 Publisher.
        /// </summary>
        private static readonly string[][] extensionGroups =
        {
            new string[] { "PDF", "FDF", "AI" },
            new string[] { "DOC", "DOCX", "DOCM", "DOT", "DOTX", "DOTM", "ASD" },
            new string[] { "MDB", "ACCDB", "MDE", "ACCDE" },
            new string[] { "PPT", "PPTX", "PPTM", "PPS", "PPSX", "PPSM", "POT", "POTX", "POTM" },
            new string[] { "XLS", "XLSX", "XLSM", "XLSB", "XLT", "XLTX", "XLTM" },
            new string[] { "PUB" }
        };

        /// <summary>
        /// True when NTFS does not update last-access times. Since Windows 10 the value carries a
        /// "system managed" flag in its high bit, so only the lowest bit, set for disabled, is
        /// read. A missing key or value means the times are updated.
        /// </summary>
        public static bool LastAccessDisabled()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\FileSystem"))
                {
                    object value = (key == null) ? null : key.GetValue("NtfsDisableLastAccessUpdate");
                    if (value == null)
                        return false;
                    return (Convert.ToInt64(value) & 1) == 1;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when the volume of the given drive (a letter such as "C", or a root) is NTFS. A
        /// drive that cannot be read counts as not NTFS.
        /// </summary>
        public static bool isNTFSDrive(string drive)
        {
            try
            {
                return string.Compare(new DriveInfo(drive).DriveFormat, "NTFS", true) == 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when any network interface other than loopback or a tunnel is up. Only the
        /// interfaces' state is read; no traffic is sent, so a firewall or a dead line past the
        /// interface is not noticed here.
        /// </summary>
        public static bool isThereAnActiveInternetConnection()
        {
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.OperationalStatus == OperationalStatus.Up &&
                        ni.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                        ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                        return true;
                }
            }
            catch
            {
            }
            return false;
        }

        public static void removeReadOnlyAttribFromFile(string fqfn)
        {
            FileAttributes attributes = File.GetAttributes(fqfn);
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                File.SetAttributes(fqfn, attributes & ~FileAttributes.ReadOnly);
        }

        /// <summary>
        /// Deletes the damaged user settings file named by the exception (or by its inner
        /// exception, which is where a failed read of user.config names it), then reloads the
        /// settings, which fall back to their defaults.
        /// </summary>
        public static void FixConfigFile(ConfigurationErrorsException cex)
        {
            string fileName = cex.Filename;
            if (string.IsNullOrEmpty(fileName) && cex.InnerException is ConfigurationErrorsException)
                fileName = ((ConfigurationErrorsException)cex.InnerException).Filename;

            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                File.Delete(fileName);

            PCFerret.Properties.Settings.Default.Reload();
        }

        /// <summary>
        /// Copies the stream "file:stream" to a standard file. size is the length the list shows;
        /// the whole stream is copied whatever it says. False when anything fails.
        /// </summary>
        public static bool copyADSFile(string adsPath, string destination, long size)
        {
            try
            {
                using (Stream source = getStream(adsPath).OpenRead())
                using (FileStream target = File.Create(destination))
                {
                    source.CopyTo(target);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The number of alternate data streams of a file, or 0 when they cannot be listed.
        /// </summary>
        public static int countADS(string fqfn)
        {
            try
            {
                return FileSystem.ListAlternateDataStreams(new FileInfo(fqfn)).Count;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads count bytes from offset into buffer, which is cleared first, so a short file
        /// leaves zeros behind its end. Returns 0 when anything was read and 1 when the file (or
        /// "file:stream") cannot be opened or holds nothing at that offset.
        /// </summary>
        public static int getFileHeaderData(string fqfn, ref byte[] buffer, long offset, int count)
        {
            try
            {
                using (Stream stream = openRead(fqfn))
                {
                    Array.Clear(buffer, 0, count);
                    stream.Seek(offset, SeekOrigin.Begin);
                    return (readFully(stream, buffer, count) > 0) ? 0 : 1;
                }
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Reads the last count bytes of the file into buffer (all of a shorter file, from the
        /// start of buffer). False when the file cannot be read.
        /// </summary>
        public static bool getFileFooterData(string fqfn, ref byte[] buffer, int count)
        {
            try
            {
                using (Stream stream = openRead(fqfn))
                {
                    Array.Clear(buffer, 0, count);
                    stream.Seek(Math.Max(0, stream.Length - count), SeekOrigin.Begin);
                    readFully(stream, buffer, count);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Names the video format of a header by its magic number, with the texts fmMain compares:
        /// "WMV / ASF", "AVI", "FLV", "SWF", "RM", "REC", "MPEG", "MOV", "M4V" or "MP4"; null for
        /// anything else. ISO media files (bytes 4 to 7 "ftyp") are told apart by their brand.
        /// </summary>
        public static string isVideoFile(byte[] header)
        {
            if (hasBytes(header, 0, 0x30, 0x26, 0xB2, 0x75, 0x8E, 0x66, 0xCF, 0x11, 0xA6, 0xD9, 0x00, 0xAA, 0x00, 0x62, 0xCE, 0x6C))
                return "WMV / ASF";
            if (hasText(header, 0, "RIFF") && hasText(header, 8, "AVI "))
                return "AVI";
            if (hasBytes(header, 0, 0x46, 0x4C, 0x56, 0x01))
                return "FLV";
            if (hasText(header, 0, "FWS") || hasText(header, 0, "CWS") || hasText(header, 0, "ZWS"))
                return "SWF";
            if (hasText(header, 0, ".RMF"))
                return "RM";
            if (hasText(header, 0, ".REC"))
                return "REC";
            if (hasBytes(header, 0, 0x00, 0x00, 0x01, 0xBA) || hasBytes(header, 0, 0x00, 0x00, 0x01, 0xB3))
                return "MPEG";
            if (hasText(header, 4, "ftyp"))
            {
                if (hasText(header, 8, "qt  "))
                    return "MOV";
                if (hasText(header, 8, "M4V"))
                    return "M4V";
                if (hasText(header, 8, "isom") || hasText(header, 8, "iso2") || hasText(header, 8, "mp41") || hasText(header, 8, "mp42") || hasText(header, 8, "avc1") || hasText(header, 8, "MSNV"))
                    return "MP4";
                return null;
            }
            // Older QuickTime files start with an atom other than ftyp.
            if (hasText(header, 4, "moov") || hasText(header, 4, "mdat") || hasText(header, 4, "wide") || hasText(header, 4, "free") || hasText(header, 4, "skip") || hasText(header, 4, "pnot"))
                return "MOV";
            return null;
        }

        /// <summary>
        /// Names the image format by the header's magic number, or for TGA by the
        /// "TRUEVISION-XFILE." trailer in the last 18 bytes (footer). The texts are those fmMain
        /// compares; null for anything else. The decision rests on the bytes alone, so fqfn is
        /// not read.
        /// </summary>
        public static string isImageFile(byte[] header, byte[] footer, string fqfn)
        {
            if (hasBytes(header, 0, 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A))
                return "PNG";
            if (hasText(header, 0, "GIF87a") || hasText(header, 0, "GIF89a"))
                return "GIF";
            if (hasBytes(header, 0, 0xFF, 0xD8, 0xFF))
                return "JPEG";
            // "BM" alone starts much plain text, so the two reserved words must be zero too.
            if (hasText(header, 0, "BM") && hasBytes(header, 6, 0x00, 0x00, 0x00, 0x00))
                return "BMP / DIB";
            if (hasBytes(header, 0, 0x49, 0x49, 0x2A, 0x00))
                return "TIFF (Intel)";
            if (hasBytes(header, 0, 0x4D, 0x4D, 0x00, 0x2A))
                return "TIFF (Mac)";
            if (hasText(header, 0, "8BPS"))
                return "PSD";
            if (hasBytes(header, 0, 0x7E, 0x42, 0x4B, 0x00) || hasText(header, 0, "Paint Shop Pro Image File"))
                return "PSP";
            if (hasText(header, 0, "#?RADIANCE") || hasText(header, 0, "#?RGBE"))
                return "HDR";
            if (hasText(header, 0, "RIFF") && hasText(header, 8, "WEBP"))
                return "WEBP";
            // Icons and cursors carry their image count after the type; it is never zero.
            if (hasBytes(header, 0, 0x00, 0x00, 0x01, 0x00) && !hasBytes(header, 4, 0x00, 0x00))
                return "ICO";
            if (hasBytes(header, 0, 0x00, 0x00, 0x02, 0x00) && !hasBytes(header, 4, 0x00, 0x00))
                return "CUR";
            // ZSoft PCX: 0A, a version of 0, 2, 3, 4 or 5, then run-length encoding 01.
            if (header.Length > 2 && header[0] == 0x0A && (header[1] == 0 || (header[1] >= 2 && header[1] <= 5)) && header[2] == 0x01)
                return "PCX";
            // Utah RLE: the magic number 0xCC52, stored low byte first.
            if (hasBytes(header, 0, 0x52, 0xCC))
                return "RLE";
            if (hasText(footer, 0, "TRUEVISION-XFILE.") && hasBytes(footer, 17, 0x00))
                return "TGA";
            return null;
        }

        /// <summary>
        /// Names the archive format by the header's magic number, with the texts fmMain compares.
        /// A spanned (multivolume) ZIP starts PK 07 08, an empty one PK 05 06. PKLITE writes its name at offset 30 of an MZ header, so a
        /// 32-byte header shows only its "PK"; PKSFX is marked at offset 526 and so is found only
        /// in a header at least that long.
        /// </summary>
        public static string isZipFile(byte[] header)
        {
            if (hasBytes(header, 0, 0x1F, 0x9D))
                return "TAR.Z Using standard (Lempel-Ziv-Welch) compression";
            if (hasBytes(header, 0, 0x1F, 0xA0))
                return "TAR.Z Using LZH (Lempel-Ziv-Huffman) compression";
            if (hasBytes(header, 0, 0x1F, 0x8B, 0x08))
                return "Gzip";
            if (hasText(header, 0, "BZh"))
                return "BZh";
            if (hasBytes(header, 0, 0x37, 0x7A, 0xBC, 0xAF, 0x27, 0x1C))
                return "7-Zip";
            if (hasBytes(header, 0, 0x50, 0x4B, 0x03, 0x04, 0x14, 0x00, 0x01, 0x00, 0x63, 0x00, 0x00, 0x00, 0x00, 0x00))
                return "ZLock Pro";
            if (hasBytes(header, 0, 0x50, 0x4B, 0x03, 0x04))
                return "PKZip, WinZip or JAR";
            if (hasBytes(header, 0, 0x50, 0x4B, 0x05, 0x06))
                return "PKZip Empty archive file";
            if (hasBytes(header, 0, 0x50, 0x4B, 0x07, 0x08))
                return "PKZip Multivolume archive file";
            if (hasText(header, 526, "PKSpX"))
                return "PKSFX Self-extracting executable compressed file";
            if (hasText(header, 0, "MZ") && hasText(header, 30, "PK"))
                return "PKLite";
            return null;
        }

        /// <summary>
        /// Names the encryption program by the header's magic number, with the texts fmMain
        /// compares: 1Password 4 attachments ("OPCLDAT"), AxCrypt (its GUID) and Puffer ("PUFX",
        /// or "Begin Puffer" when ASCII-armored). Encrypt Files, Encrypt4Free, MEO and Secure IT
        /// have no published signature, so they are found by their extension only.
        /// </summary>
        public static string isEncryptedFile(byte[] header)
        {
            if (hasText(header, 0, "OPCLDAT"))
                return "1Password 4 Cloud Keychain Encrypted Attachment";
            if (hasBytes(header, 0, 0xC0, 0xB9, 0x07, 0x2E, 0x4F, 0x93, 0xF1, 0x46, 0xA0, 0x15, 0x79, 0x2C, 0xA1, 0xD9, 0xE8, 0x21))
                return "AxCrypt";
            if (hasText(header, 0, "PUFX") || hasText(header, 0, "Begin Puffer"))
                return "Puffer";
            return null;
        }

        /// <summary>
        /// Names the Office format from the file's contents: "DOC", "XLS", "PPT" or "PUB" for a
        /// compound file whose root holds WordDocument, Workbook (or Book), PowerPoint Document
        /// or Quill; "MDB" or "ACCDB" for a Jet or ACE database; "DOCX", "XLSX" or "PPTX" for an
        /// Open XML package with word/, xl/ or ppt/ parts. The content of an AutoRecovery file
        /// cannot be told from a Word document, so it is reported as "DOC". Null otherwise.
        /// </summary>
        public static string isMSOfficeFileFFBT(string fqfn)
        {
            byte[] header = new byte[0x20];
            if (getFileHeaderData(fqfn, ref header, 0, header.Length) != 0)
                return null;

            try
            {
                if (hasBytes(header, 0, 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1))
                {
                    List<string> names;
                    using (Stream stream = openRead(fqfn))
                    {
                        names = getCompoundFileRootNames(stream);
                    }
                    if (names.Contains("WordDocument"))
                        return "DOC";
                    if (names.Contains("Workbook") || names.Contains("Book"))
                        return "XLS";
                    if (names.Contains("PowerPoint Document"))
                        return "PPT";
                    if (names.Contains("Quill"))
                        return "PUB";
                    return null;
                }

                if (hasBytes(header, 0, 0x00, 0x01, 0x00, 0x00) && hasText(header, 4, "Standard Jet DB"))
                    return "MDB";
                if (hasBytes(header, 0, 0x00, 0x01, 0x00, 0x00) && hasText(header, 4, "Standard ACE DB"))
                    return "ACCDB";

                if (hasBytes(header, 0, 0x50, 0x4B, 0x03, 0x04))
                {
                    using (Stream stream = openRead(fqfn))
                    using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Read))
                    {
                        // Every Open XML package lists its parts' types in [Content_Types].xml.
                        if (zip.GetEntry("[Content_Types].xml") == null)
                            return null;
                        foreach (ZipArchiveEntry entry in zip.Entries)
                        {
                            if (entry.FullName.StartsWith("word/", StringComparison.OrdinalIgnoreCase))
                                return "DOCX";
                            if (entry.FullName.StartsWith("xl/", StringComparison.OrdinalIgnoreCase))
                                return "XLSX";
                            if (entry.FullName.StartsWith("ppt/", StringComparison.OrdinalIgnoreCase))
                                return "PPTX";
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// True when the file is a registry export: it starts with "REGEDIT" (REGEDIT4 and the
        /// Windows 3.x form) or "Windows Registry Editor Version 5.00", in ANSI, UTF-8 or UTF-16.
        /// The other two arguments are not used.
        /// </summary>
        public static bool IsRegFile(string fqfn, string unused, bool unused2)
        {
            byte[] header = new byte[0x80];
            if (getFileHeaderData(fqfn, ref header, 0, header.Length) != 0)
                return false;

            string text;
            if (hasBytes(header, 0, 0xFF, 0xFE))
                text = Encoding.Unicode.GetString(header, 2, header.Length - 2);
            else if (hasBytes(header, 0, 0xEF, 0xBB, 0xBF))
                text = Encoding.UTF8.GetString(header, 3, header.Length - 3);
            else
                text = Encoding.ASCII.GetString(header);

            return text.StartsWith("REGEDIT", StringComparison.Ordinal) ||
                   text.StartsWith("Windows Registry Editor Version 5.00", StringComparison.Ordinal);
        }

        /// <summary>
        /// The upper-case extension when it is one of the image extensions, else null.
        /// </summary>
        public static string isImageFileExtension(string fqfn, bool unused)
        {
            string ext = getExtension(fqfn);
            return (Array.IndexOf(imageExtensions, ext) >= 0) ? ext : null;
        }

        /// <summary>
        /// The upper-case extension when it is AXX, ENC, AEP, MEO or PUF, else null.
        /// </summary>
        public static string isEncryptedFileExtension(string fqfn, bool unused)
        {
            string ext = getExtension(fqfn);
            return (Array.IndexOf(encryptedExtensions, ext) >= 0) ? ext : null;
        }

        /// <summary>
        /// The Office family of the extension as a short code: "MDB", "XLS", "PPT", "PUB", "ASD"
        /// (Word AutoRecovery) or "DOC"; null for any other extension.
        /// </summary>
        public static string isMSOfficeFileExtensionFFBT(string fqfn)
        {
            if (isFileExtensionValid(fqfn, 2))
                return "MDB";
            if (isFileExtensionValid(fqfn, 4))
                return "XLS";
            if (isFileExtensionValid(fqfn, 3))
                return "PPT";
            if (isFileExtensionValid(fqfn, 5))
                return "PUB";
            if (getExtension(fqfn) == "ASD")
                return "ASD";
            if (isFileExtensionValid(fqfn, 1))
                return "DOC";
            return null;
        }

        /// <summary>
        /// True when the extension belongs to the group: 0 Adobe, 1 Word, 2 Access, 3 PowerPoint,
        /// 4 Excel, 5 Publisher. Any other group number gives false.
        /// </summary>
        public static bool isFileExtensionValid(string fqfn, int group)
        {
            if (group < 0 || group >= extensionGroups.Length)
                return false;
            return Array.IndexOf(extensionGroups[group], getExtension(fqfn)) >= 0;
        }

        /// <summary>
        /// The upper-case extension of an archive name, keeping the compound endings TAR.GZ,
        /// TAR.BZ2 and TAR.Z whole: "a.tar.gz" gives "TAR.GZ", "a.zip" gives "ZIP" and a name
        /// without an extension gives "".
        /// </summary>
        public static string GetZipExtensionFromFqfn(string fqfn)
        {
            string name = Path.GetFileName(fqfn).ToUpper();
            foreach (string compound in new string[] { "TAR.GZ", "TAR.BZ2", "TAR.Z" })
            {
                if (name.EndsWith("." + compound))
                    return compound;
            }
            return getExtension(fqfn);
        }

        private static string getExtension(string fqfn)
        {
            return Path.GetExtension(fqfn).Replace(".", "").ToUpper();
        }

        /// <summary>
        /// The stream that a "file:stream" path names; the last colon separates the two.
        /// </summary>
        private static AlternateDataStreamInfo getStream(string adsPath)
        {
            int colon = adsPath.LastIndexOf(':');
            return FileSystem.GetAlternateDataStream(new FileInfo(adsPath.Substring(0, colon)), adsPath.Substring(colon + 1));
        }

        /// <summary>
        /// Opens a file for reading, or the stream of a "file:stream" path through the stream
        /// API: a path that is no file and has a colon in its last part names a stream.
        /// </summary>
        private static Stream openRead(string fqfn)
        {
            int colon = fqfn.LastIndexOf(':');
            if (!File.Exists(fqfn) && colon > fqfn.LastIndexOfAny(new char[] { '\\', '/' }) && colon > 1)
                return getStream(fqfn).OpenRead();
            return new FileStream(fqfn, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        private static int readFully(Stream stream, byte[] buffer, int count)
        {
            int total = 0;
            int read;
            while (total < count && (read = stream.Read(buffer, total, count - total)) > 0)
                total += read;
            return total;
        }

        private static bool hasBytes(byte[] data, int offset, params byte[] signature)
        {
            if (data == null || offset + signature.Length > data.Length)
                return false;
            for (int i = 0; i < signature.Length; i++)
            {
                if (data[offset + i] != signature[i])
                    return false;
            }
            return true;
        }

        private static bool hasText(byte[] data, int offset, string text)
        {
            return hasBytes(data, offset, Encoding.ASCII.GetBytes(text));
        }

        /// <summary>
        /// The names of the entries at the root of a compound (OLE2) file. The directory is
        /// read by following its sector chain through the FAT, whose sectors are listed in the
        /// header and, past the first 109, in the DIFAT chain. The root's children form a tree
        /// through the left and right sibling links, which is walked from the root's child, so
        /// streams of embedded objects further down are not counted.
        /// </summary>
        private static List<string> getCompoundFileRootNames(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);

            stream.Seek(0x1E, SeekOrigin.Begin);
            int sectorSize = 1 << reader.ReadUInt16();
            stream.Seek(0x30, SeekOrigin.Begin);
            int directorySector = reader.ReadInt32();
            stream.Seek(0x44, SeekOrigin.Begin);
            int difatSector = reader.ReadInt32();
            int difatCount = reader.ReadInt32();

            List<int> fatSectors = new List<int>();
            for (int i = 0; i < 109; i++)
                fatSectors.Add(reader.ReadInt32());
            for (int i = 0; i < difatCount && difatSector >= 0; i++)
            {
                stream.Seek((long)(difatSector + 1) * sectorSize, SeekOrigin.Begin);
                for (int j = 0; j < sectorSize / 4 - 1; j++)
                    fatSectors.Add(reader.ReadInt32());
                difatSector = reader.ReadInt32();
            }

            // A damaged chain that loops would never end; no chain is longer than the file.
            long maxSectors = stream.Length / sectorSize;
            MemoryStream directory = new MemoryStream();
            byte[] sector = new byte[sectorSize];
            for (long n = 0; directorySector >= 0 && n < maxSectors; n++)
            {
                stream.Seek((long)(directorySector + 1) * sectorSize, SeekOrigin.Begin);
                directory.Write(sector, 0, readFully(stream, sector, sectorSize));

                int entriesPerSector = sectorSize / 4;
                stream.Seek((long)(fatSectors[directorySector / entriesPerSector] + 1) * sectorSize + (directorySector % entriesPerSector) * 4, SeekOrigin.Begin);
                directorySector = reader.ReadInt32();
            }

            byte[] entries = directory.ToArray();
            int entryCount = entries.Length / 128;
            List<string> names = new List<string>();
            if (entryCount == 0)
                return names;

            Stack<int> pending = new Stack<int>();
            pending.Push(BitConverter.ToInt32(entries, 0x4C));
            while (pending.Count > 0 && names.Count < entryCount)
            {
                int id = pending.Pop();
                if (id < 0 || id >= entryCount)
                    continue;
                int entry = id * 128;
                int nameLength = Math.Min((int)BitConverter.ToUInt16(entries, entry + 0x40), 64);
                names.Add(Encoding.Unicode.GetString(entries, entry, Math.Max(nameLength - 2, 0)));
                pending.Push(BitConverter.ToInt32(entries, entry + 0x44));
                pending.Push(BitConverter.ToInt32(entries, entry + 0x48));
            }
            return names;
        }
    }
}
