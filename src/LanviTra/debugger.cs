/*
 * Writes one line to a fixed debug file, appending to or replacing its contents, optionally
 * prefixed with the local date and 24-hour time.
 */
namespace LanviTra
{
	using System;
	using System.Diagnostics;
	using System.IO;
	
	sealed class debugger
	{
		public static void debug(string text, bool timeStamp, bool append)
		{
			StreamWriter sw = new StreamWriter(@"c:\temp-wip\debug.txt", append);
			if (timeStamp)
			{
				sw.WriteLine(DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + ": " + text);
			}
			else
			{
				sw.WriteLine(text);
			}
			sw.Close();
		}
	}
}
