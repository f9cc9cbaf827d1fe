using System;

namespace LanviTra
{
    sealed class NumberFormats
        {
            /// <summary>
            /// Convertbytes into KB, MB, GB, TB
            /// </summary>
            public static string FormatBytes(Double Bytes)
            {
                Double KB = 1 * 1024;
                Double MB = 1024 * KB;
                Double GB = 1024 * MB;
                Double TB = 1024 * GB;
                string displayMe;

                // Picks the largest 1024-based unit the value reaches, formatted with two
                // decimals. For example, 1610612736 gives "1.50 Gigabytes", and 8589934592 gives
                // "8.00 Gigabytes", which the Replace shortens to "8 Gigabytes".
                if (Bytes >= TB)
                    displayMe = string.Format("{0:N2} Terabytes", Bytes / TB).Replace(".00", "");
                else if ((Bytes >= GB))
                    displayMe = string.Format("{0:N2} Gigabytes", (Bytes / GB)).Replace(".00", "");
                else if ((Bytes >= MB))
                    displayMe = string.Format("{0:N2} Megabytes", (Bytes / MB)).Replace(".00", "");
                else if ((Bytes >= KB))
                    displayMe = string.Format("{0:N2} Kilobytes", (Bytes / KB)).Replace(".00", "");
                else
                    displayMe = string.Format("{0} Bytes", Bytes);

                return displayMe;
            }

        }
}
