/*
 * Lists each physical memory module from Win32_PhysicalMemory with its bank label, tag, capacity,
 * speed and widths, then appends the sum of all capacities it could read. A capacity that cannot
 * be converted is shown as unavailable and left out of the total. With no modules, the output is
 * only a total of "0 Bytes". If the query fails, the whole output becomes "No data available".
 */
using System;
using System.Management;

namespace LanviTra
{
    sealed class Memory
        {
            public static string GetMemory()
            {
                string retStr = null;
                string total = "";
                double dblTot = 0.0;
                double dblCap = 0.0;

                try
                {
                    ManagementScope oMs = new ManagementScope("\\\\.\\ROOT\\cimv2");
                    ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_PhysicalMemory");
                    ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
                    ManagementObjectCollection oReturnCollection = oSearcher.Get();
                    foreach (ManagementObject oReturn in oReturnCollection)
                    {
                        retStr = retStr + "<span style=\"background:#DCDCDC\"><b>Bank: " + StringFunctions.FormatObjectString(oReturn, "BankLabel", "Not labeled") + "</b></span><br>\n";
                        retStr = retStr + "Tag: " + StringFunctions.FormatObjectString(oReturn, "Tag", "Data not available") + "<br>\n";
                        try
                        {
                            // Capacity is a byte count. For example, two modules of 8589934592
                            // bytes each print "8 Gigabytes" apiece and add up to dblTot
                            // 17179869184, shown as "16 Gigabytes".
                            dblCap = Convert.ToDouble(oReturn["Capacity"]);
                            dblTot = dblTot + dblCap;
                            total = NumberFormats.FormatBytes(dblCap);
                            retStr = retStr + "Capacity: " + ((total != "") ? total : "No data available") + "<br>\n";
                        }
                        catch
                        {
                            retStr = retStr + "Capacity: No data available<br>\n";
                        }
                        retStr = retStr + "Speed (Nanoseconds): " + StringFunctions.FormatObjectString(oReturn, "Speed", "Data not available") + "<br>\n";
                        retStr = retStr + "Data Width: " + StringFunctions.FormatObjectString(oReturn, "DataWidth", "Data not available") + "<br>\n";
                        retStr = retStr + "Total Width: " + StringFunctions.FormatObjectString(oReturn, "TotalWidth", "Data not available") + "<br>\n";
                    }

                    // Appended after the loop, so it sums every module whose capacity converted.
                    retStr = retStr + "<span style=\"background:#DCDCDC\"><b>TOTAL MEMORY: " + NumberFormats.FormatBytes(dblTot) + "</b></span><br>\n";
                }
                catch
                {
                    // The field reads above handle their own failures, so this catch is reached by
                    // query or enumeration failures, and it discards any partial text.
                    retStr = "No data available<br>\n";
                }
                return retStr;
            }
        }
}
