/*
 * Lists each Win32_SoundDevice with its manufacturer and product name. It returns "No Sound Card
 * detected" when no devices are returned, and "No data available" when the query fails.
 */
using System.Management;

namespace LanviTra
{
sealed class SoundDevices
        {
        public static string GetSoundDevices()
        {
            
            string retStr = null;
            
            try
            {
                ManagementScope oMs = new ManagementScope("\\\\.\\ROOT\\cimv2");
                ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_SoundDevice");
                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
                ManagementObjectCollection oReturnCollection = oSearcher.Get();
                foreach (ManagementObject oReturn in oReturnCollection)
                {
                    retStr = retStr + "<span style=\"background:#DCDCDC\"><b>Manufacturer: " + StringFunctions.FormatObjectString(oReturn, "Manufacturer", "Unknown") + "</b></span><br>\n";
                    retStr = retStr + "Product Name: " + StringFunctions.FormatObjectString(oReturn, "ProductName", "Unknown") + "<br>\n";
                }
                // Disposed only on the success path; the catch below does not dispose them.
                oReturnCollection.Dispose();
                oSearcher.Dispose();
            }
            catch
            {
                retStr = "No data available<br>\n";
            }
            // Null only when the loop appended nothing.
            if (retStr == null)
                return "No Sound Card detected";
            else
                return retStr;
        }

    }
}
