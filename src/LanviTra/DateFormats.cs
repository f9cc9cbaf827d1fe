/*
 * Turns a WMI datetime string, whose first eight characters are yyyyMMdd, into MM/dd/yyyy text, or
 * returns "No Date Specified." when it cannot.
 */
namespace LanviTra
{
    sealed class DateFormats
        {
            public static string GetFormattedDate(string dt)
            {
                //20120121094048.687500+300
                string retStr = "No Date Specified.";
                if (dt == null)
                    return retStr;

                try
                {
                    // Substring throws for inputs shorter than eight characters, so the catch
                    // returns the fallback. For example, "2012" yields "No Date Specified.".
                    retStr = dt.Substring(4, 2) + "/" + dt.Substring(6, 2) + "/" + dt.Substring(0, 4);
                }
                catch
                {
                    return retStr;
                }

                return retStr;
            }

            
        }
}
