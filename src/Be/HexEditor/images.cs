using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Management;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using Be.HexEditor; 

namespace Be.HexEditor {
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class images
    {
        // Fields
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        // Methods
        internal images()
        {
        }

        // Properties
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Be.HexEditor.images", typeof(images).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static Bitmap CopyHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("CopyHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap CutHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("CutHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap FindHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("FindHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap FindNextHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("FindNextHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap Logo
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Logo", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap openHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("openHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap PasteHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("PasteHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap saveHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("saveHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
    }
}
namespace LanviTra {
	using System;
	using System.Diagnostics;
	using System.IO;
	
	public class FileOperations 
	{
		public bool isFile = false;
		public bool isFolder = false;
		public bool isOverwrite = false;
		public bool isObsolete = false;
		public int Operation;
		public string CurrentFileName = "---", CurrentPath = "---";
		public string fqfnSource;
		public string fqfnDest;
		public string DestinationFolder = "---";
		public string NewFileName = "---";
		public FileVersionInfo VersionInfo;
		public FileInfo fInfo;
		public string FolderM;
		public string FolderA;
		public string FolderC;
		public string FolderAttributes;
	}
}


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

namespace LanviTra
{
	using System;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	internal sealed class ApplicationRunningHelper
	{
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);
		[DllImport("user32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
		[DllImport("user32.dll")]
		private static extern bool IsIconic(IntPtr hWnd);
		
		/// <summary>
		/// Checks if the process is running, and if another instance is running, then bring it in the foreground.
		/// </summary>
		/// <returns>True if already running, false otherwise.</returns>
		public static bool AlreadyRunning()
		{
			// Get the current process
			Process currentProcess = Process.GetCurrentProcess();
			// Get all the processes running by the same name
			Process[] allProcesses = Process.GetProcessesByName(currentProcess.ProcessName);
			// Iterate all processes to find another instance of the current application
			if (allProcesses.Length > 1)
			{
				for (int i = 0; i < allProcesses.Length; i++)
				{
					if (allProcesses[i].Id != currentProcess.Id)
					{
						IntPtr hWnd = allProcesses[i].MainWindowHandle;
						// If the window is iconized, show it
						if (IsIconic(hWnd)) ShowWindowAsync(hWnd, 9);
						SetForegroundWindow(hWnd);
						break;
					}
				}
				return true;
			}
			return false;
		}
	}
}
