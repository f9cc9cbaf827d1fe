/*
 * Lists every Win32_NetworkAdapter instance under its connection name, with manufacturer, product
 * name, service name, MAC address, DHCP state and enabled status. IsDHCP runs a second WMI query
 * against Win32_NetworkAdapterConfiguration, matched by the adapter's InterfaceIndex. When an
 * adapter's value cannot be cast, that adapter's entry stops there and the loop continues. A query
 * failure gives "No data available", and an empty result gives "No Network Adapters detected.".
 */
using System;
using System.Management;

namespace LanviTra
{
    sealed class NetworkAdapter
    {
                
        public static string GetAdapterName()
        {
            string retStr = null;
            try
            {
                ManagementScope oMs = new ManagementScope("\\\\.\\ROOT\\cimv2");
                ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_NetworkAdapter");
                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
                ManagementObjectCollection oReturnCollection = oSearcher.Get();
                foreach (ManagementObject oReturn in oReturnCollection)
                {
                    try
                    {
                        // Adapters without a connection name get the heading "Network Connection".
                        retStr = retStr + "<span style=\"background:#DCDCDC\"><b>" + StringFunctions.FormatObjectString(oReturn, "NetConnectionID", "Network Connection") + "</b></span><br>\n";
                        retStr = retStr + "Manufacturer: " + StringFunctions.FormatObjectString(oReturn, "Manufacturer", "Unknown") + "<br>\n";
                        retStr = retStr + "Product Name: " + StringFunctions.FormatObjectString(oReturn, "ProductName", "Unknown") + "<br>\n";
                        retStr = retStr + "Device name: " + StringFunctions.FormatObjectString(oReturn, "ServiceName", "Unknown") + "<br>\n";
                        retStr = retStr + "MAC Address: " + StringFunctions.FormatObjectString(oReturn, "MACAddress", "N/A") + "<br>\n";
                        // The unboxing cast throws for a null InterfaceIndex. The inner catch then
                        // leaves this adapter's entry without its DHCP and status lines.
                        retStr = retStr + "DCHP Enabled: " + IsDHCP((UInt32)oReturn["InterfaceIndex"]) + "<br>\n";
                        // A null NetEnabled likewise throws here, so the status line is omitted
                        // for that adapter.
                        if ((bool)oReturn["NetEnabled"] == true)
                            retStr = retStr + "Network Card Status: Enabled<br>\n";
                        else
                            retStr = retStr + "Network Card Status: Disabled<br>\n";
                    }
                    catch { }
                }
            }
            catch
            {
                retStr = "No data available<br>\n";
            }
            // Null means the loop appended nothing, i.e. no adapters were returned.
            if (retStr == null)
                return "No Network Adapters detected.";
            else
                return retStr;
        }

        /// <summary>
        /// Returns "No", "Yes" followed by a DHCP server line, or "Unknown" plus a newline when the
        /// query fails. The "&lt;br&gt;" inside the Yes text puts the server address on its own
        /// line under the DHCP entry.
        /// </summary>
        private static string IsDHCP(UInt32 IntIdx)
        {
            string retStr = "No";
            try
            {
                ManagementScope oMs = new ManagementScope("\\\\.\\ROOT\\cimv2");
                ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE InterfaceIndex=" + IntIdx.ToString());
                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
                ManagementObjectCollection oReturnCollection = oSearcher.Get();
                // If several configurations share the index, the last one decides. If none match,
                // "No" is kept.
                foreach (ManagementObject oReturn in oReturnCollection)
                {
                    if ((bool)oReturn["DHCPEnabled"] == true)
                    {
                        retStr = "Yes";
                        if (oReturn["DHCPServer"] != null)
                            retStr = retStr + "<br>DHCP Server IP Address: " + oReturn["DHCPServer"];
                        else
                            retStr = retStr + "<br>DHCP Server IP Address: Unknown";

                    }
                    else
                        retStr = "No";
                }
            }
            catch
            {
                retStr = "Unknown\n";
            }
            return retStr;
        }
        
    }

}
