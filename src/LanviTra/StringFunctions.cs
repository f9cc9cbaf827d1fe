using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Management;
using System.Collections;

namespace LanviTra
{
    sealed class StringFunctions
        {
            /// <summary>
            /// Checks if the supplied value is not null or is not an empty string
            /// </summary>
            public static string FormatObjectString(ManagementObject m, string FieldName, string ErrMsg)
            {
                string retVal;

                try
                {
                    retVal = m[FieldName].ToString().Trim();
                }
                catch
                {
                    retVal = ErrMsg;
                }
                    
                if (retVal == "")
                    return ErrMsg;
     
                return retVal;
            }
            
            /// <summary>
            /// Removes blank lines in input array
            /// </summary> 
            public static Int32 RemoveBlankLinesFromArray(ref string[] inArray)
            {  
                ArrayList myarr = new ArrayList();
                myarr.AddRange(inArray);
                for (Int32 i = 0 ; i < myarr.Count ; i++)
                {
                    string outstr = (string) myarr[i];
                    if (outstr == null || outstr == "")
                    { 
                        // Remove deletes the first equal item, which for an empty string or null
                        // is at or before i; stepping i back rechecks the slot that moved into
                        // place.
                        myarr.Remove(outstr);
                        i--;
                    }
                }

                String[] resultarr = myarr.ToArray(typeof(string)) as String[];
                inArray = resultarr;  
                return myarr.Count;
            }
            
            /// <summary>
            /// Removes the row at the given index from the input array
            /// </summary>
            public static void RemoveRowFromArray(ref FileOperations[] inArray, Int32 index)
            {
                ArrayList myarr = new ArrayList();
                myarr.AddRange(inArray);
                
                // An out-of-range index leaves the contents unchanged, but the array is still
                // replaced by a new copy.
                if (index >= 0 && index < myarr.Count)
                    myarr.RemoveAt(index);
                

                FileOperations[] resultarr = myarr.ToArray(typeof(FileOperations)) as FileOperations[];

                inArray = resultarr;
            }
            
            /// <summary>
            /// Prefixes each line followed by a blank line with "DN" and removes that blank line
            /// </summary>
            public static Int32 ConvertBlankLinesFromArray(ref string[] inArray)
            {  
                ArrayList myarr = new ArrayList();
                myarr.AddRange(inArray);
                for (Int32 i = 0 ; i < myarr.Count - 1 ; i++)
                {
                    string outstr = (string) myarr[i];
                    string outstr2 = (string) myarr[i+1];
                    if (outstr2 == null || outstr2 == "")
                    {
                        myarr[i] = "DN" + myarr[i];
                        myarr.RemoveAt(i + 1);
                    }
                }

                String[] resultarr = myarr.ToArray(typeof(string)) as String[];
                inArray = resultarr;  
                return myarr.Count;
            }

            /// <summary>
            /// Convert strings from Unicode to ANSI. (i.e - Non-ASCII -> ASCII)
            /// </summary>
            public static string UnicodeToANSIString(string Str)
            {
                // Characters outside ASCII become the ASCII encoder's replacement character, so
                // the text keeps its length.
                string myStr = Str;
                //ASCII
                Encoding ascii = Encoding.ASCII;
                //Unicode
                Encoding unicode = Encoding.Unicode;
                //Conver the string into a byte[]
                byte[] unicodeBytes = unicode.GetBytes(myStr);
                //Perform the conversion from one encoding to the other
                byte[] asciiBytes = Encoding.Convert(unicode, ascii, unicodeBytes);

                //convert the new byte[] into a char[] and then a string
                // THe new string will not contain any funny characters

                char[] asciiChars = new char[ascii.GetCharCount(asciiBytes, 0, asciiBytes.Length)];
                ascii.GetChars(asciiBytes, 0, asciiBytes.Length, asciiChars, 0);
                string finalString = new string(asciiChars);
                return finalString;
            }       
        }
}
