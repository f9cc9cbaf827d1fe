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
