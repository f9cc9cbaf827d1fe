namespace LanviTra
{
    public class FileID
    {
        /// <summary>
        /// After IsFileIdentifiable returned true: the upper-case extension the content implies,
        /// such as "PNG", or the extensions that all fit, written "A, B or C" (as in
        /// "PDF, FDF or AI"). Null after it returned false.
        /// </summary>
        public string Extension;

        /// <summary>
        /// Identifies a file (or "file:stream") by its content, through the same detectors as
        /// Find File By Type: Adobe documents, Office files, archives, encrypted files, images,
        /// videos, Windows programs and registry files, in that order, so that an Office package
        /// is not taken for a plain ZIP, nor a self-extracting archive for a plain program. A PDF
        /// header does not tell a PDF from an Illustrator file, so it gives "PDF, FDF or AI". The
        /// other two arguments are not used.
        /// </summary>
        public bool IsFileIdentifiable(string fqfn, string unused, bool unused2)
        {
            Extension = null;

            // Long enough for the PKSFX mark at offset 526.
            byte[] header = new byte[0x220];
            if (Utilities.getFileHeaderData(fqfn, ref header, 0, header.Length) != 0)
                return false;
            byte[] footer = new byte[0x12];
            Utilities.getFileFooterData(fqfn, ref footer, footer.Length);

            Extension = identify(fqfn, header, footer);
            return Extension != null;
        }

        private static string identify(string fqfn, byte[] header, byte[] footer)
        {
            if (header[0] == '%' && header[1] == 'P' && header[2] == 'D' && header[3] == 'F')
                return "PDF, FDF or AI";
            if (header[0] == '%' && header[1] == 'F' && header[2] == 'D' && header[3] == 'F')
                return "FDF";

            string office = Utilities.isMSOfficeFileFFBT(fqfn);
            if (office == "DOC")
                return "DOC or ASD";
            if (office != null)
                return office;

            switch (Utilities.isZipFile(header))
            {
                case "TAR.Z Using standard (Lempel-Ziv-Welch) compression":
                case "TAR.Z Using LZH (Lempel-Ziv-Huffman) compression":
                    return "Z or TAR.Z";
                case "Gzip":
                    return "GZ, TGZ or TAR.GZ";
                case "BZh":
                    return "BZ2, TB or TAR.BZ2";
                case "7-Zip":
                    return "7Z";
                case "PKZip, WinZip or JAR":
                    return "ZIP, ZIPX or JAR";
                case "ZLock Pro":
                case "PKZip Empty archive file":
                case "PKZip Multivolume archive file":
                    return "ZIP";
                case "PKSFX Self-extracting executable compressed file":
                case "PKLite":
                    return "EXE or ZIP";
            }

            switch (Utilities.isEncryptedFile(header))
            {
                case "1Password 4 Cloud Keychain Encrypted Attachment":
                    return "ATTACHMENT";
                case "AxCrypt":
                    return "AXX";
                case "Puffer":
                    return "PUF";
            }

            string image = Utilities.isImageFile(header, footer, fqfn);
            if (image == "BMP / DIB")
                return "BMP or DIB";
            if (image == "JPEG")
                return "JPG or JPEG";
            if (image == "TIFF (Intel)" || image == "TIFF (Mac)")
                return "TIF or TIFF";
            if (image != null)
                return image;

            string video = Utilities.isVideoFile(header);
            if (video == "WMV / ASF")
                return "WMV or ASF";
            if (video == "MPEG")
                return "MPG or MPEG";
            if (video != null)
                return video;

            if (header[0] == 'M' && header[1] == 'Z')
                return "EXE or DLL";

            if (Utilities.IsRegFile(fqfn, null, false))
                return "REG";

            return null;
        }
    }
}
