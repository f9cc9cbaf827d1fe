/*
 * Describes each desktop monitor from Win32_DesktopMonitor: device ID, manufacturer, name and
 * current resolution. The result is null when no monitors are returned, and "No data available" if
 * the query fails.
 */
using System.Management;

namespace LanviTra
{
    sealed class Monitor
        {
            public static string GetMonitor()
            {
                string retStr = null;
                string width, height = null;

                try
                {
                    ManagementScope oMs = new ManagementScope("\\\\.\\ROOT\\cimv2");
                    ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_DesktopMonitor");
                    ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
                    ManagementObjectCollection oReturnCollection = oSearcher.Get();
                    foreach (ManagementObject oReturn in oReturnCollection)
                    {
                        retStr = retStr + "<span style=\"background:#DCDCDC\"><b>Device ID: " + StringFunctions.FormatObjectString(oReturn, "DeviceID", "Unknown") + "</b></span><br>\n";
                        retStr = retStr + "Manufacturer: " + StringFunctions.FormatObjectString(oReturn, "MonitorManufacturer", "Unknown") + "<br>\n";
                        retStr = retStr + "Model: " + StringFunctions.FormatObjectString(oReturn, "Name", "Unknown") + "<br>\n";
                        width = StringFunctions.FormatObjectString(oReturn, "ScreenWidth", "Unknown");
                        height = StringFunctions.FormatObjectString(oReturn, "ScreenHeight", "Unknown");
                        // Detects a missing value by comparing with the "Unknown" fallback passed
                        // above, so changing that fallback text would break this check. For
                        // example, 1920 and 1080 print "1920 X 1080", while a missing height
                        // prints "Unknown".
                        if (width == "Unknown" || height == "Unknown")
                            retStr = retStr + "Resolution: Unknown<br>\n";
                        else
                            retStr = retStr + "Resolution: " + width + " X " + height + "<br>\n";
                    }
                }
                catch
                {
                    retStr = "No data available<br>\n";
                }

                return retStr;
            }

        }
}
