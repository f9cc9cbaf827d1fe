using System;

namespace LanviTra
{
    sealed class OSVersionInfo
    {
        /// <summary>
        /// The Windows version's name, such as "Windows XP" or "Windows 8", from the NT version
        /// number; on any other system, the system's own version text.
        /// </summary>
        public static string Name
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                if (os.Platform != PlatformID.Win32NT)
                {
                    return os.VersionString;
                }
                switch (os.Version.Major * 10 + os.Version.Minor)
                {
                    case 50: return "Windows 2000";
                    case 51: return "Windows XP";
                    case 52: return "Windows Server 2003";
                    case 60: return "Windows Vista";
                    case 61: return "Windows 7";
                    case 62: return "Windows 8";
                    case 63: return "Windows 8.1";
                    case 100: return "Windows 10";
                    default: return os.VersionString;
                }
            }
        }
    }
}
