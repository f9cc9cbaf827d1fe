/*
 * Describes each Win32_VideoController: name, adapter memory, current display mode and refresh
 * rates, and driver date, version, INF details and installed driver files. Each risky read has its
 * own catch that prints "No data available" for that line, so one bad property does not drop the
 * whole adapter. The display-mode lines are skipped when OSVersionInfo reports Windows 8. If the
 * query fails, the whole output becomes "No data available".
 */
using System;
using System.Management;

namespace LanviTra
{
    sealed class VideoDetails
        {
            public static string GetVideoDetails()
            {
                string retVal;
                string retStr = null;
                
                try
                {
                    ManagementScope oMs = new ManagementScope("\\\\.\\ROOT\\cimv2");
                    ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_VideoController");
                    ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
                    ManagementObjectCollection oReturnCollection = oSearcher.Get();
                    double _temp;
                    foreach (ManagementObject oReturn in oReturnCollection)
                    {
                        // Entries have no highlighted heading; each adapter starts with its Name
                        // line.
                        retStr = retStr + "Name: " + StringFunctions.FormatObjectString(oReturn, "Name", "Data not available") + "<br>\n";

                        try
                        {
                            _temp = Convert.ToDouble(oReturn["AdapterRam"]);
                            if (_temp > 0)
                                retStr = retStr + "Adapter Ram: " + (NumberFormats.FormatBytes(_temp)) + "<br>\n";
                            else
                                retStr = retStr + "Adapter Ram: No data available<br>\n";
                        }
                        catch
                        { 
                            retStr = retStr + "Adapter Ram: No data available<br>\n"; 
                        }
                        
                        // Correct display values for Windows 8.0
                        if (OSVersionInfo.Name.ToUpper() != "WINDOWS 8")
                        {
                            // These six lines are skipped when the uppercased OS name is exactly
                            // "WINDOWS 8".
                            retStr = retStr + "Current Bits Per Pixel: " + StringFunctions.FormatObjectString(oReturn, "CurrentBitsPerPixel", "Unknown")       + "<br>\n";
                            retStr = retStr + "Current Horizontal Resolution: " + StringFunctions.FormatObjectString(oReturn, "CurrentHorizontalResolution", "Unknown")     + "<br>\n";
                            retStr = retStr + "Current Vertical Resolution: " + StringFunctions.FormatObjectString(oReturn, "CurrentVerticalResolution", "Unknown")       + "<br>\n";
                            retStr = retStr + "Current Refresh Rate (Hz): " + StringFunctions.FormatObjectString(oReturn, "CurrentRefreshRate", "Unknown")             + "<br>\n";
                            retStr = retStr + "Minimum Refresh Rate (Hz): " + StringFunctions.FormatObjectString(oReturn, "MinRefreshRate", "Unknown")                + "<br>\n";
                            retStr = retStr + "Maximum Refresh Rate (Hz): " + StringFunctions.FormatObjectString(oReturn, "MaxRefreshRate", "Unknown")                + "<br>\n";
                        }

                        try
                        {
                            // DriverDate is a WMI datetime string, so a value beginning "20120121"
                            // prints "01/21/2012". A null property throws in ToString and falls to
                            // the catch.
                            retStr = retStr + "Driver Date: " + DateFormats.GetFormattedDate(oReturn["DriverDate"].ToString()) + "<br>\n";
                        }
                        catch
                        {
                            retStr = retStr + "Driver Date: No data available<br>\n";
                        }

                        retStr = retStr + "Driver Version: " + StringFunctions.FormatObjectString(oReturn, "DriverVersion", "Unknown")  + "<br>\n";
                        retStr = retStr + "Inf File Name: " + StringFunctions.FormatObjectString(oReturn, "InfFileName", "Unknown")  + "<br>\n";
                        retStr = retStr + "Inf Section: " + StringFunctions.FormatObjectString(oReturn, "InfSection", "Unknown") + "<br>\n";
                        try
                        {
                            // Any commas in the value get a space after them, e.g. "a.dll,b.dll"
                            // becomes "a.dll, b.dll". A null value throws and is reported as no
                            // data.
                            retVal = oReturn["InstalledDisplayDrivers"].ToString();
                            if (retVal != "")
                                retStr = retStr + "Installed Display Drivers: " + oReturn["InstalledDisplayDrivers"].ToString().Replace(",", ", ") + "<br>\n";
                            else
                                retStr = retStr + "Installed Display Drivers: No data available<br>\n";
                        }
                        catch
                        {
                            retStr = retStr + "Installed Display Drivers: No data available<br>\n";
                        }
                    }
                    // Disposed only on the success path; a query failure skips this.
                    oReturnCollection.Dispose();
                    oSearcher.Dispose();
                }
                catch
                {
                    // Replaces any text already built for earlier adapters.
                    retStr = "No data available<br>\n";
                }

                return retStr;
            }
        }
}
