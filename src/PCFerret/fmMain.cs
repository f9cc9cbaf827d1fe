/*
 * Main window of a Windows Forms tool that shows system details, reboot operations, alternate data
 * stream results and find-files-by-type results on separate tabs. The constructor sets up the
 * column layouts of the three detail list views and turns off browser shortcuts in the report
 * viewers. Choosing a tab starts that tab's report routine. While an ADS or find-by-type scan flag
 * is set, the tab control is forced back to that scan's tab, so no other report can start. The
 * menu exit closes the form, and the toolbar exit button asks for confirmation unless the home tab
 * is showing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Security.Permissions;
using System.Management;  // for get motherboard info
using System.Text.RegularExpressions;              //parse data
using Microsoft.CSharp;
using Microsoft.Win32;

namespace PCFerret
{
    public partial class fmMain : Form
    {
        /// <summary>
        /// Controls and dialogs used by the form; the constructor configures several of them, so
        /// any renamed field must also be renamed where it is created and wired to its events.
        /// </summary>
        private MenuStrip msMain;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem tsExit;
        private ToolStrip tsMain;
        private ToolStripButton TsBtnExit;
        private StatusStrip ssStatus;
        private SaveFileDialog sfdReports;
        private SaveFileDialog sfDialog;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem tsRefresh;
        private ContextMenuStrip cmsSystemDetails;
        private ToolStripMenuItem csmSystemDetailsRefresh;
        private ToolStripMenuItem csmSystemDetailsPrint;
        private ToolStripMenuItem csmSystemDetailsSave;
        private ToolStripStatusLabel sslabelStatus;
        private ImageList imageListRebootOperations;
        private ContextMenuStrip cmsRebootops;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripMenuItem deleteRowToolStripMenuItem;
        private ToolStripMenuItem addEntryToolStripMenuItem;
        private ToolStripMenuItem printReportToolStripMenuItem;
        private ToolStripMenuItem saveReportToolStripMenuItem;
        private ToolStripMenuItem toolsPasswordGUIDToolStripMenuItem;
        private ToolStripMenuItem tsGeneratePW;
        private ToolStripButton tsbGeneratePW;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem tsmHelp;
        private ToolStripMenuItem tsmAbout;
        private SaveFileDialog SaveReportDialog;
        private ContextMenuStrip cmsADS;
        private ToolStripMenuItem tsmViewADSFile;
        private OpenFileDialog ofdFileAnalysis;
        private ToolStripButton tsbAnalyzeFile;
        private ToolStripMenuItem tsAnalyzeFile;
        private TabPage tpADS;
        private ToolStrip tsADS;
        private ToolStripButton tsbStop;
        private ToolStripButton tsbADSSearch;
        private ListView lvADS;
        private TabPage tpRebootOperations;
        private Label lblBusy;
        private WebBrowser wbAdditionalInfo;
        private WebBrowser wbPrintRebootOperations;
        private ToolStrip tsRebootOptions;
        private ToolStripButton smRefresh;
        private ToolStripButton smDelete;
        private ToolStripButton smAdd;
        private ToolStripButton smPrintReport;
        private ToolStripButton smSave;
        private Panel pnlAdditionalInfo;
        private Label lblAdditionalInfo;
        private Panel panel1;
        private ListView listviewRebootOperations;
        private TabPage tpSystemDeatils;
        private WebBrowser wbSystemDetails;
        private TabPage tpMain;
        private PictureBox pbLogo;
        private TabControl tcMain;
        private ToolStripMenuItem tsmUpdates;
        private ToolStripMenuItem tsmCopy;
        private ToolStripMenuItem tsmDeleteADS;
        private ToolStripMenuItem tsmDeleteFileAndADS;
        private ToolStripMenuItem tsmSave;
        private ToolStripMenuItem tsmPrintList;
        private SaveFileDialog saveCopyADSToFile;
        private SaveFileDialog sfdADSReport;
        private WebBrowser wbADSReport;
        private PrintDialog pdADSReport;
        private ToolStrip tsSystemDetails;
        private ToolStripButton tsBtnRefresh;
        private ToolStripButton tsbPrintSystemDetailsReport;
        private ToolStripButton tsbSaveSystemDetailsReport;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbViewFile;
        private ToolStripButton tsbViewADS;
        private ToolStripButton tsbCopyADS;
        private ToolStripButton tsbDeleteADS;
        private ToolStripButton tsbDelFileAndADS;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbPrintADS;
        private ToolStripButton tsbSaveADS;
        private ToolStripButton tsbRebootOpsHelp;
        private ToolStripButton tsbSystemDetailsHelp;
        private ToolStripButton tsbADSHelp;
        private TabPage tpFindFileByType;
        private ToolStrip tsFindFileByType;
        private ToolStripButton tsbStopFFBT;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbViewFileFFBT;
        private ToolStripButton tsbAnalyzeFileFFBT;
        private ToolStripButton tsbDeleteFFBT;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbPrintFFBT;
        private ToolStripButton tsbSaveFFBT;
        private ToolStripButton tsbFFBTHelp;
        private ListView lvFFBT;
        private Label lblTagLine;
        private Label lblH2;
        private Label lblH1;
        private PictureBox pbHelp;
        private Label lblNeedHelp2;
        private Label lblNeedHelp1;
        private Label lblH8;
        private Label lblH7;
        private Label lblH6;
        private Label lblH5;
        private Label lblH4;
        private Label lblH3;
        private Label lblGeneratePassword;
        private Label lblAnalyzeFile;
        private Label lblFFBT;
        private Label lblADS;
        private Label lblRebootOperations;
        private Label lblSystemDetails;
        private PictureBox pbPassword;
        private PictureBox pbAnalyzeFile;
        private PictureBox pbFFBT;
        private PictureBox pbADS;
        private PictureBox pbRebootOps;
        private PictureBox pbSystemDetails;
        private ToolStripButton tsbFFBTCopyToClipboard;
        private ContextMenuStrip cmsFFBT;
        private ToolStripMenuItem tmsFFBTRunFileAnalysis;
        private ToolStripMenuItem tmsFFBTViewFile;
        private ToolStripMenuItem tmsFFBTCopyPathToClipboard;
        private ToolStripMenuItem tmsFFBTDelete;
        private ToolStripMenuItem tmsFFBTPrintFileList;
        private ToolStripMenuItem tmsFFBTSaveSelectedFiles;
        private WebBrowser wbFFBTReport;
        private PrintDialog pdFFBTReport;
        private SaveFileDialog sfdFFBTReport;
        private ImageList ilTabs;
        private ToolStripMenuItem tsOptions;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbOptions;
        private ToolStripButton tsbFileSuffixCom;
        private ToolStripMenuItem tsFileSuffixCom;
        private ToolStripButton tsbGoFFBT;
        private ToolStripMenuItem tsTor;
        private ToolStripMenuItem tsmViewFile;

        /// <summary>
        /// Created by a field initializer, so this selection form exists as soon as fmMain is
        /// constructed, before the constructor body runs.
        /// </summary>
        fmFindFileByTypeSelection fmFFBT = new fmFindFileByTypeSelection();
        
        //---------------------------------------------------------
       
        public fmMain()
        {
            // Must run first: the list views and browsers configured below are created here, and
            // touching them earlier would throw a NullReferenceException.
            InitializeComponent();
            String Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // tpSystemDetails formatting
            wbSystemDetails.WebBrowserShortcutsEnabled = false;

            //tpRebootOperations formatting
            wbPrintRebootOperations.WebBrowserShortcutsEnabled = false;
            // Columns only show in Details view, and FullRowSelect lets a click anywhere in a row
            // select the whole entry; the four widths are in pixels and add up to 776.
            listviewRebootOperations.View = View.Details;
            listviewRebootOperations.GridLines = false;
            listviewRebootOperations.FullRowSelect = true;
            listviewRebootOperations.Columns.Add("Action", 124);
            listviewRebootOperations.Columns.Add("Source", 288);
            listviewRebootOperations.Columns.Add("Destination / New Folder or File Name", 288);
            listviewRebootOperations.Columns.Add("Overwrite", 76);

            // tpADS
            lvADS.View = View.Details;
            // Same Details and full-row setup as the reboot list; the trailing numbers on the
            // column adds are their indexes, which match the order of the Add calls.
            lvADS.GridLines = false;
            lvADS.FullRowSelect = true;
            lvADS.Columns.Add("File Name", 292);          // 0
            lvADS.Columns.Add("Ext", 60);                 // 1
            lvADS.Columns.Add("Attributes", 200);         // 2
            lvADS.Columns.Add("Stream File Name", 124);   // 3
            lvADS.Columns.Add("Ext", 60);                 // 4
            lvADS.Columns.Add("Stream Size", 120);        // 5
            lvADS.Columns.Add("Created (UTC)", 144 );     // 6
            lvADS.Columns.Add("Accessed (UTC)", 144);     // 7
            lvADS.Columns.Add("Modified (UTC)", 144);     // 8
            lvADS.Columns.Add("Zone ID", 224);            // 9
            // Index 5 is "Stream Size", right-aligned so sizes line up by their last digit;
            // inserting or reordering a column above it means this index must change too.
            lvADS.Columns[5].TextAlign = HorizontalAlignment.Right;

            // tpFindFileByType
            lvFFBT.View = View.Details;
            // Same pattern for the find-by-type list, with eight columns numbered 0 to 7.
            lvFFBT.GridLines = false;
            lvFFBT.FullRowSelect = true;
            lvFFBT.Columns.Add("Path", 280);           // 0
            lvFFBT.Columns.Add("File Name", 160);      // 1
            lvFFBT.Columns.Add("Ext", 60);             // 2
            lvFFBT.Columns.Add("Attributes", 200);     // 3
            lvFFBT.Columns.Add("Size", 120);           // 4
            lvFFBT.Columns.Add("Created (UTC)", 144);  // 5
            lvFFBT.Columns.Add("Accessed (UTC)", 144); // 6
            lvFFBT.Columns.Add("Modified (UTC)", 144); // 7
            // Index 4 is "Size", right-aligned for the same reason as the stream size column
            // above; it must track any change in column order.
            lvFFBT.Columns[4].TextAlign = HorizontalAlignment.Right;
        }

        //=================================================
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // process the menu click event for File->Exit
            this.Close();
        }
        //---------------------------------------------------------
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // process the click event for the Exit button
            this.Close();
        }
        //---------------------------------------------------------

        //================================================
        private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A running ADS scan takes priority: switching tabs is undone by selecting tpADS
            // again, and no other report routine runs while the flag is set.
            if (fADSRunning)
            {
                tcMain.SelectedTab = tpADS;
            }
            else if (fFFBTRunning)
            {
                // The find-by-type scan gets the same treatment, checked only when no ADS scan is
                // running.
                tcMain.SelectedTab = tpFindFileByType;
            }
            else
            {
                // The cases assume tcMain's tab order: 0 is the home tab, then system details,
                // reboot operations, ADS and find-by-type; reordering the tabs in the designer
                // means renumbering these cases, and any index above 4 changes nothing.
                switch (tcMain.SelectedIndex)
                {
                    // The home tab has nothing to refresh, so the Refresh menu item is turned off.
                    case 0:
                        tsRefresh.Enabled = false;
                        break;
                    case 1:
                        tsRefresh.Enabled = true;
                        // The report is rebuilt every time its tab is selected, not only the first
                        // time, so returning to this tab always shows current data.
                        SystemDetails();
                        break;
                    case 2:
                        tsRefresh.Enabled = true;
                        RebootOptions();
                        break;
                    case 3:
                        tsRefresh.Enabled = true;
                        callADS();
                        break;
                    case 4:
                        tsRefresh.Enabled = true;
                        findFilesByType();
                        break;
                }
            }
        }
        //=================================================
        private void tcMain_Deselected(object sender, TabControlEventArgs e)
        {
            // Leaving any tab turns Refresh off; only the switch in tcMain_SelectedIndexChanged
            // turns it back on, for tabs 1 to 4, so it stays off for the home tab and while a scan
            // pins the tab.
            tsRefresh.Enabled = false;
        }
        //=================================================
        private void TsBtnExit_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only away from the home tab, where a report or scan may be
            // showing. Application.Exit ends the whole application rather than closing this form
            // only, which is what the other two exit handlers do with this.Close.
            if (tcMain.SelectedIndex != 0)
            {
                if (MessageBox.Show("Exit PCFerret?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) ==
                    System.Windows.Forms.DialogResult.Yes)
                {
                    System.Windows.Forms.Application.Exit();
                }
            }
            else
            {
                // On the home tab there is no work in progress to lose, so the application exits
                // at once.
                System.Windows.Forms.Application.Exit();
            }
        }

        //================================================================
        // This routine is ued to create the SystemDetails Report
        // It is called from the method tcMain_SelectedIndexChanged
        //   when the tab selcted is Sytem Details.
        private void SystemDetails()
        {
            // Builds the system details report. Refresh is enabled again after this call returns,
            // even though tcMain_SelectedIndexChanged has already enabled it before calling this
            // method.
            SystemDetailsThread();
            tsRefresh.Enabled = true;
        }
    }
}
