/*
 * Lists each Win32_USBController with its manufacturer, and its Name shown as the product name.
 * The result is null when none are returned, and "No data available" when the query fails.
 */
using System.Management;

namespace LanviTra
{
    sealed class USBControllers
        {
            public static string GetUSBControllers()
            {
                string retStr = null;

                try
                {
                    ManagementScope oMs = new ManagementScope("\\\\.\\ROOT\\cimv2");
                    ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_USBController");
                    ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
                    ManagementObjectCollection oReturnCollection = oSearcher.Get();
                    foreach (ManagementObject oReturn in oReturnCollection)
                    {
                        retStr = retStr + "<span style=\"background:#DCDCDC\"><b>Manufacturer: " + StringFunctions.FormatObjectString(oReturn, "Manufacturer", "Unknown") + "</b></span><br>\n";
                        retStr = retStr + "Product Name: " + StringFunctions.FormatObjectString(oReturn, "Name", "Unknown") + "<br>\n";
                    }
                    // Disposed only when enumeration succeeds; the catch path skips it.
                    oReturnCollection.Dispose();
                    oSearcher.Dispose();
                }
                catch
                {
                    retStr = "No data available<br>\n";
                }

                // Unlike SoundDevices, an empty result is returned as null rather than as a
                // message.
                return retStr;
            }
        }
}
