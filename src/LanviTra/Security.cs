/*
 * Reports installed security products through the Windows Security Center WMI classes.
 * GetSecurityDetails always asks GetDetails for option 1 (antivirus); GetDetails also handles 2
 * (antispyware) and 3 (firewall). The namespace depends on the OS name from OSVersionInfo:
 * root\SecurityCenter for Windows XP and root\SecurityCenter2 otherwise. On XP each product gets
 * detailed lines; elsewhere only the display names of products whose signed executable exists on
 * disk are listed. SearchForServiceInRegistry is a separate check that looks for a service by
 * display name under HKLM.
 */
using System;
using System.Linq;
using System.Management;
using System.IO;
using Microsoft.Win32;

namespace LanviTra
{
    sealed class Security
    {
        public static string GetSecurityDetails()
        {
            return GetDetails(1);
        }

        private static string GetDetails(int Option)
        {
            string outStr = null;
            string query = null;
            string NameSpace = null;
            string productType = null;
            int count = 0;
            // Only an exact match with "WINDOWS XP", after uppercasing, selects the older
            // namespace and the detailed output.
            bool bIsXP = (OSVersionInfo.Name.ToUpper() == "WINDOWS XP" ? true : false);

            if (bIsXP)
                NameSpace = "root\\SecurityCenter";
            else
                NameSpace = "root\\SecurityCenter2";

            // An Option outside 1 to 3 leaves query null. The WQL then names no class, the search
            // fails, and the method returns "No data available".
            switch (Option)
            {
                case 1:
                    query = "AntiVirusProduct";
                    productType = "Antivirus";
                    break;
                case 2:
                    query = "AntiSpywareProduct";
                    productType = "Antispyware";
                    break;
                case 3:
                    query = "FirewallProduct";
                    productType = "Firewall";
                    break;
            }

            //Select management objects (WMI)
            try
            {
                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(NameSpace, "SELECT * FROM " + query);
                foreach (ManagementObject oReturn in oSearcher.Get())
                {
                    try
                    {
                        if (bIsXP)
                        {
                            outStr = outStr + "Product: " + StringFunctions.FormatObjectString(oReturn, "displayName", "Unknown") + "<br>";
                            // Option 2 adds no extra line here. Option 3 reads the firewall's
                            // enabled flag and, just below, skips the up-to-date line.
                            switch (Option)
                            {
                                case 1:
                                    outStr = outStr + "On Access Scanning Enabled: " + (((bool)oReturn["onAccessScanningEnabled"] == true) ? "Yes" : "No") + "<br>";
                                    break;
                                case 3:
                                    outStr = outStr + "Enabled: " + (((bool)oReturn["enabled"] == true) ? "Yes" : "No") + "<br>";
                                    break;
                            }
                            if (Option != 3)
                                outStr = outStr + "Up To Date: " + (((bool)oReturn["productUptoDate"] == true) ? "Yes" : "No") + "<br>";
                            outStr = outStr + "Version Number: " + StringFunctions.FormatObjectString(oReturn, "versionNumber", "Unknown") + "<br>";
                            count = count + 1;
                        }
                        else
                        {
                            //Windows 7 fix
                            if (File.Exists(oReturn["pathToSignedProductExe"].ToString()))
                            {
                                // Only products whose pathToSignedProductExe file exists are
                                // listed and counted. A null path throws in ToString, and that
                                // product is skipped.
                                outStr = outStr + StringFunctions.FormatObjectString(oReturn, "displayName", "Unknown") + "<br>";
                                count = count + 1;
                            }
                        }
                    }
                    catch { }
                }

                // count holds the number of products actually listed. With none, the text is "No
                // Antivirus detected." for option 1.
                if (count > 0)
                {
                    if (bIsXP)
                        outStr = outStr + "<b><i>Note: Some of the listed antivirus products may be old software which was not properly uninstalled. <font size=\"1\"><a href=\"http://support.microsoft.com/kb/980867\" target=\"_blank\">(?)</a></font></b></i><br>";
                }
                else
                    outStr = outStr + "No " + productType + " detected.";
            }
            catch
            {
                // Returns at once, dropping any text gathered before the failure.
                return "No data available<br>\n";
            }
            return outStr;
        }

        /// <summary>
        /// Opens HKLM\SYSTEM\CurrentControlSet\services and returns true at the first subkey whose
        /// DisplayName equals Product, ignoring case. It returns false if none match.
        /// </summary>
        public static Boolean SearchForServiceInRegistry(String Product)
        {
            string[] installed = null; 
            string ValueName = null; 
            RegistryKey baseRegistryKey = Registry.LocalMachine;
            string regpath = "SYSTEM\\CurrentControlSet\\services";
            bool Success = false; 
            RegistryKey SubKey = null; 
                        
            // Connect to the working registry key
            baseRegistryKey = baseRegistryKey.OpenSubKey(regpath);
            installed = baseRegistryKey.GetSubKeyNames();

            foreach (String myKey in installed)
            {
                try
                {
                    SubKey = baseRegistryKey.OpenSubKey(myKey);
                    // The as cast yields null for a missing or non-string value, and Equals with
                    // null is false. A subkey that cannot be opened throws and is skipped by the
                    // catch.
                    ValueName = SubKey.GetValue("DisplayName") as string;
                    // The subkey is closed before the comparison, so the break below leaves no key
                    // open.
                    SubKey.Close();
                    if (Product.Equals(ValueName, StringComparison.OrdinalIgnoreCase))
                    {
                        Success = true;
                        break;  // If found, break from loop
                    }
                }
                catch { } // Continue loop if error encountered
            }
            // Closes the services key opened above, which was reassigned from the LocalMachine
            // root.
            baseRegistryKey.Close();

            return Success;
        }     
    }

}
