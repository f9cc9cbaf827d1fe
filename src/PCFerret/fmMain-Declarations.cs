using System.Collections.Generic;
using System.Windows.Forms;
using System.Management; // included for Win32_OperatingSystem

namespace PCFerret
{
    public partial class fmMain : Form
    {
        #region "declaration section"	// ===============================================

        /// <summary>
        /// Holds the column texts for one list view row, so at most eight columns can be filled per
        /// item.
        /// </summary>
        private static string[] lvItemList = new string[8];

        // set when the system does not update last-access times; listed access times get " *"
        private static bool lastAccessedDisabled = false;

        // ==== error and progress for traverse folders =======================

        // this list keeps FileOperations objects
        private static List<LanviTra.FileOperations> FileOps = new List<LanviTra.FileOperations>();

        // single instance of fileid for array traversal
        private LanviTra.FileID fileID = new LanviTra.FileID();

        // bool to indicate that a Find File By Type search is running right now
        private static bool fFFBTRunning = false;

        // the number of ADS rows flagged as suspected executables or invalid zone identifiers
        private static int exeCount = 0;

        // a missing folder is reported only for the folder a search starts in
        private static bool firstTimeFFBTCalled = true;

        // for ADS scan results, for shut-down context check.
        private static bool fADSRunning = false;
        /// <summary>
        /// Kept apart from fADSRunning so the ADS results state and the running state can differ.
        /// </summary>
        private static bool fADSActive = false;

        // for tally
        private static long dirCount = 0L;
        /// <summary>
        /// All tallies are static, so they are shared by every fmMain instance.
        /// </summary>
        private static long fileCount = 0L;
        private static long streamCount = 0L;

        /// <summary>
        /// Counters for the Find File By Type search; they are int, unlike the long tally counters
        /// above, so they overflow past about 2.1 billion entries.
        /// </summary>
        private static int dCountFFBT = 0;
        private static int fCountFFBT = 0;
        private int matchCountFFBT = 0;
        private int mismatchCountFFBT = 0;

        // user abort flag
        private static bool fUserAbort = false;

        #endregion

    }
}
