using System;
using System.Configuration;

namespace LanviTra
{
    sealed class Utilities
    {
        public static bool LastAccessDisabled() { throw new NotImplementedException(); }
        public static bool isNTFSDrive(string drive) { throw new NotImplementedException(); }
        public static bool isThereAnActiveInternetConnection() { throw new NotImplementedException(); }
        public static void removeReadOnlyAttribFromFile(string fqfn) { throw new NotImplementedException(); }
        public static void FixConfigFile(ConfigurationErrorsException cex) { throw new NotImplementedException(); }
        public static bool copyADSFile(string adsPath, string destination, long size) { throw new NotImplementedException(); }
        public static int countADS(string fqfn) { throw new NotImplementedException(); }
        public static int getFileHeaderData(string fqfn, ref byte[] buffer, long offset, int count) { throw new NotImplementedException(); }
        public static bool getFileFooterData(string fqfn, ref byte[] buffer, int count) { throw new NotImplementedException(); }
        public static string isVideoFile(byte[] header) { throw new NotImplementedException(); }
        public static string isImageFile(byte[] header, byte[] footer, string fqfn) { throw new NotImplementedException(); }
        public static string isZipFile(byte[] header) { throw new NotImplementedException(); }
        public static string isEncryptedFile(byte[] header) { throw new NotImplementedException(); }
        public static string isMSOfficeFileFFBT(string fqfn) { throw new NotImplementedException(); }
        public static bool IsRegFile(string fqfn, string unused, bool unused2) { throw new NotImplementedException(); }
        public static string isImageFileExtension(string fqfn, bool unused) { throw new NotImplementedException(); }
        public static string isEncryptedFileExtension(string fqfn, bool unused) { throw new NotImplementedException(); }
        public static string isMSOfficeFileExtensionFFBT(string fqfn) { throw new NotImplementedException(); }
        public static bool isFileExtensionValid(string fqfn, int group) { throw new NotImplementedException(); }
        public static string GetZipExtensionFromFqfn(string fqfn) { throw new NotImplementedException(); }
    }
}
