/*
 * Builds an HTML fragment describing every user account that WMI's Win32_UserAccount class
 * reports. For each account it turns the numeric AccountType into a fixed description, then
 * appends the name, full name, caption and domain through StringFunctions.FormatObjectString with
 * fallback text, followed by Yes/No lines for the lock and password flags. If reading one
 * account's properties fails, the loop moves on to the next account. If the query itself fails,
 * the whole result becomes "No data available". When no accounts are returned, the method returns
 * null.
 */
using System;
using System.Management;

namespace LanviTra
{
    sealed class Accounts
        {
            public static string GetUserAccountDetails()
            {
                // Stays null until the first account is appended, and string concatenation treats
                // null as empty.
                string retStr = null;
                String AccDesc = null;
                UInt32 i = 0;
                try
                {
                    ManagementScope oMs = new ManagementScope("\\\\.\\ROOT\\cimv2");
                    ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_UserAccount");
                    ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
                    ManagementObjectCollection oReturnCollection = oSearcher.Get();
                    foreach (ManagementObject oReturn in oReturnCollection)
                    {
                        try
                        {
                            // AccountType is read as text and then parsed, so its boxed WMI type
                            // does not matter. For example, 512 selects the typical-user
                            // description, and any value not listed, including combined flag
                            // values, falls through to "Undetermined.".
                            i = (UInt32)Convert.ToInt32(oReturn["AccountType"].ToString());
                            switch (i)
                            {
                                case 256:
                                    AccDesc = "Local user account for users who have a primary account in another domain. This account provides user access to this domain only not to any domain that trusts this domain.";
                                    break;
                                case 512:
                                    AccDesc = "Default account type that represents a typical user.";
                                    break;
                                case 2048:
                                    AccDesc = "Account for a system domain that trusts other domains.";
                                    break;
                                case 4096:
                                    AccDesc = "Computer account for a computer system running Windows 2000 or Windows NT that is a member of this domain.";
                                    break;
                                case 8192:
                                    AccDesc = "Account for a system backup domain controller that is a member of this domain.";
                                    break;
                                default:
                                    AccDesc = "Undetermined.";
                                    break;
                            }

                            // Each account opens with a bold heading on a grey background. Every
                            // later line ends in "<br>" plus a newline, so the fragment renders
                            // line by line.
                            retStr = retStr + "<span style=\"background:#DCDCDC\"><b>Account Name: " + StringFunctions.FormatObjectString(oReturn, "Name", "Unknown") + "</b></span><br>\n";
                            retStr = retStr + "Full Name: " + StringFunctions.FormatObjectString(oReturn, "FullName", "Not Specified") + "<br>\n";
                            retStr = retStr + "Description: " + AccDesc + "<br>\n";
                            retStr = retStr + "Caption: " + StringFunctions.FormatObjectString(oReturn, "Caption", "Unknown") + "<br>\n";
                            retStr = retStr + "Domain: " + StringFunctions.FormatObjectString(oReturn, "Domain", "N/A") + "<br>\n";
                            // A null flag makes the (bool) cast throw. The inner catch swallows
                            // it, the lines already appended for this account remain, and the loop
                            // continues with the next account.
                            retStr = retStr + "Local Account: " + (((bool)oReturn["LocalAccount"] == true) ? "Yes" : "No") + "<br>\n";
                            retStr = retStr + "Account Disabled: " + (((bool)oReturn["Disabled"] == true) ? "Yes" : "No") + "<br>\n";
                            retStr = retStr + "Account Locked: " + (((bool)oReturn["Lockout"] == true) ? "Yes" : "No") + "<br>\n";
                            retStr = retStr + "Password Required: " + (((bool)oReturn["PasswordRequired"] == true) ? "Yes" : "No") + "<br>\n";
                            retStr = retStr + "Password Expires: " + (((bool)oReturn["PasswordExpires"] == true) ? "Yes" : "No") + "<br>\n";
                            retStr = retStr + "Password Changeable: " + (((bool)oReturn["PasswordChangeable"] == true) ? "Yes" : "No") + "<br>\n";
                        }
                        catch { }
                    }
                }
                catch
                {
                    // Reached only if building or running the query fails. Any text gathered so
                    // far is replaced.
                    retStr = "No data available<br>\n";
                }
                return retStr;
            }
        }

}
