/*
 * Describes each printer from Win32_Printer: its name, whether it is the default, its horizontal
 * and vertical resolution, and whether it is shared. There is no per-printer catch, so a cast
 * failure on the Default or Shared flag sends control to the outer catch, and the whole output
 * becomes "No data available". With no printers, the result is null.
 */
using System.Management;

namespace LanviTra
{
    sealed class Printers
        {
            public static string GetPrinters()
            {
                string retStr = null;

                try
                {
                    ManagementScope oMs = new ManagementScope("\\\\.\\ROOT\\cimv2");
                    ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_Printer");
                    ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
                    ManagementObjectCollection oReturnCollection = oSearcher.Get();
                    foreach (ManagementObject oReturn in oReturnCollection)
                    {
                        retStr = retStr + "<span style=\"background:#DCDCDC\"><b>Make / Model: " + StringFunctions.FormatObjectString(oReturn, "Name", "Unknown") + "</b></span><br>\n";
                        // The (bool) cast throws if Default is null, which discards every printer
                        // listed so far.
                        retStr = retStr + "Default Printer: " + (((bool)oReturn["Default"] == true) ? "Yes" : "No") + "<br>\n";
                        retStr = retStr + "Horizontal Resolution: " + StringFunctions.FormatObjectString(oReturn, "HorizontalResolution", "Unknown") + "<br>\n";
                        retStr = retStr + "Vertical Resolution: " + StringFunctions.FormatObjectString(oReturn, "VerticalResolution", "Unknown") + "<br>\n";
                        retStr = retStr + "Shared: " + (((bool)oReturn["Shared"] == true) ? "Yes" : "No") + "<br>\n";
                    }
                }
                catch
                {
                    retStr = "No data available<br>\n";
                }

                // Null when the query returned no printers.
                return retStr;
            }
        }

}
