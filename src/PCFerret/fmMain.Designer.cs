using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PCFerret
{
    public partial class fmMain : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmMain));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsExit = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsPasswordGUIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsGeneratePW = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAnalyzeFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.TsBtnExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGeneratePW = new System.Windows.Forms.ToolStripButton();
            this.tsbAnalyzeFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOptions = new System.Windows.Forms.ToolStripButton();
            this.cmsSystemDetails = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.csmSystemDetailsRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.csmSystemDetailsPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.csmSystemDetailsSave = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRebootops = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListRebootOperations = new System.Windows.Forms.ImageList(this.components);
            this.cmsADS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmViewADSFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteADS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteFileAndADS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrintList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSave = new System.Windows.Forms.ToolStripMenuItem();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.sslabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.sfdReports = new System.Windows.Forms.SaveFileDialog();
            this.sfDialog = new System.Windows.Forms.SaveFileDialog();
            this.SaveReportDialog = new System.Windows.Forms.SaveFileDialog();
            this.ofdFileAnalysis = new System.Windows.Forms.OpenFileDialog();
            this.tpADS = new System.Windows.Forms.TabPage();
            this.wbADSReport = new System.Windows.Forms.WebBrowser();
            this.tsADS = new System.Windows.Forms.ToolStrip();
            this.tsbStop = new System.Windows.Forms.ToolStripButton();
            this.tsbADSSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbViewFile = new System.Windows.Forms.ToolStripButton();
            this.tsbViewADS = new System.Windows.Forms.ToolStripButton();
            this.tsbCopyADS = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteADS = new System.Windows.Forms.ToolStripButton();
            this.tsbDelFileAndADS = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintADS = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveADS = new System.Windows.Forms.ToolStripButton();
            this.tsbADSHelp = new System.Windows.Forms.ToolStripButton();
            this.lvADS = new System.Windows.Forms.ListView();
            this.tpRebootOperations = new System.Windows.Forms.TabPage();
            this.lblBusy = new System.Windows.Forms.Label();
            this.wbAdditionalInfo = new System.Windows.Forms.WebBrowser();
            this.wbPrintRebootOperations = new System.Windows.Forms.WebBrowser();
            this.tsRebootOptions = new System.Windows.Forms.ToolStrip();
            this.smRefresh = new System.Windows.Forms.ToolStripButton();
            this.smDelete = new System.Windows.Forms.ToolStripButton();
            this.smAdd = new System.Windows.Forms.ToolStripButton();
            this.smPrintReport = new System.Windows.Forms.ToolStripButton();
            this.smSave = new System.Windows.Forms.ToolStripButton();
            this.tsbRebootOpsHelp = new System.Windows.Forms.ToolStripButton();
            this.pnlAdditionalInfo = new System.Windows.Forms.Panel();
            this.lblAdditionalInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listviewRebootOperations = new System.Windows.Forms.ListView();
            this.tpSystemDeatils = new System.Windows.Forms.TabPage();
            this.tsSystemDetails = new System.Windows.Forms.ToolStrip();
            this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintSystemDetailsReport = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveSystemDetailsReport = new System.Windows.Forms.ToolStripButton();
            this.tsbSystemDetailsHelp = new System.Windows.Forms.ToolStripButton();
            this.wbSystemDetails = new System.Windows.Forms.WebBrowser();
            this.tpMain = new System.Windows.Forms.TabPage();
            this.pbPassword = new System.Windows.Forms.PictureBox();
            this.pbAnalyzeFile = new System.Windows.Forms.PictureBox();
            this.pbFFBT = new System.Windows.Forms.PictureBox();
            this.pbADS = new System.Windows.Forms.PictureBox();
            this.pbRebootOps = new System.Windows.Forms.PictureBox();
            this.pbSystemDetails = new System.Windows.Forms.PictureBox();
            this.lblGeneratePassword = new System.Windows.Forms.Label();
            this.lblAnalyzeFile = new System.Windows.Forms.Label();
            this.lblFFBT = new System.Windows.Forms.Label();
            this.lblADS = new System.Windows.Forms.Label();
            this.lblRebootOperations = new System.Windows.Forms.Label();
            this.lblSystemDetails = new System.Windows.Forms.Label();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.lblNeedHelp2 = new System.Windows.Forms.Label();
            this.lblNeedHelp1 = new System.Windows.Forms.Label();
            this.lblH8 = new System.Windows.Forms.Label();
            this.lblH7 = new System.Windows.Forms.Label();
            this.lblH6 = new System.Windows.Forms.Label();
            this.lblH5 = new System.Windows.Forms.Label();
            this.lblH4 = new System.Windows.Forms.Label();
            this.lblH3 = new System.Windows.Forms.Label();
            this.lblH2 = new System.Windows.Forms.Label();
            this.lblH1 = new System.Windows.Forms.Label();
            this.lblTagLine = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpFindFileByType = new System.Windows.Forms.TabPage();
            this.wbFFBTReport = new System.Windows.Forms.WebBrowser();
            this.lvFFBT = new System.Windows.Forms.ListView();
            this.cmsFFBT = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmsFFBTViewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsFFBTRunFileAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsFFBTCopyPathToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsFFBTDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFileSuffixCom = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsFFBTPrintFileList = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsFFBTSaveSelectedFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFindFileByType = new System.Windows.Forms.ToolStrip();
            this.tsbStopFFBT = new System.Windows.Forms.ToolStripButton();
            this.tsbGoFFBT = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbViewFileFFBT = new System.Windows.Forms.ToolStripButton();
            this.tsbAnalyzeFileFFBT = new System.Windows.Forms.ToolStripButton();
            this.tsbFFBTCopyToClipboard = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteFFBT = new System.Windows.Forms.ToolStripButton();
            this.tsbFileSuffixCom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintFFBT = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveFFBT = new System.Windows.Forms.ToolStripButton();
            this.tsbFFBTHelp = new System.Windows.Forms.ToolStripButton();
            this.ilTabs = new System.Windows.Forms.ImageList(this.components);
            this.saveCopyADSToFile = new System.Windows.Forms.SaveFileDialog();
            this.sfdADSReport = new System.Windows.Forms.SaveFileDialog();
            this.pdADSReport = new System.Windows.Forms.PrintDialog();
            this.pdFFBTReport = new System.Windows.Forms.PrintDialog();
            this.sfdFFBTReport = new System.Windows.Forms.SaveFileDialog();
            this.tsmViewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.msMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.cmsSystemDetails.SuspendLayout();
            this.cmsRebootops.SuspendLayout();
            this.cmsADS.SuspendLayout();
            this.ssStatus.SuspendLayout();
            this.tpADS.SuspendLayout();
            this.tsADS.SuspendLayout();
            this.tpRebootOperations.SuspendLayout();
            this.tsRebootOptions.SuspendLayout();
            this.pnlAdditionalInfo.SuspendLayout();
            this.tpSystemDeatils.SuspendLayout();
            this.tsSystemDetails.SuspendLayout();
            this.tpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnalyzeFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFFBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbADS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRebootOps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSystemDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpFindFileByType.SuspendLayout();
            this.cmsFFBT.SuspendLayout();
            this.tsFindFileByType.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsPasswordGUIDToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(784, 24);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "Main Menu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.fileToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(29, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // tsExit
            // 
            this.tsExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsExit.Image = ((System.Drawing.Image)(resources.GetObject("tsExit.Image")));
            this.tsExit.Name = "tsExit";
            this.tsExit.Size = new System.Drawing.Size(92, 22);
            this.tsExit.Text = "&Exit";
            this.tsExit.ToolTipText = "Exit PCFerret";
            this.tsExit.Click += new System.EventHandler(this.TsBtnExit_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // tsRefresh
            // 
            this.tsRefresh.Enabled = false;
            this.tsRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsRefresh.Image")));
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(113, 22);
            this.tsRefresh.Text = "Refresh";
            this.tsRefresh.ToolTipText = "Refresh";
            this.tsRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // toolsPasswordGUIDToolStripMenuItem
            // 
            this.toolsPasswordGUIDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsGeneratePW,
            this.tsAnalyzeFile,
            this.tsTor,
            this.toolStripMenuItem1,
            this.tsOptions});
            this.toolsPasswordGUIDToolStripMenuItem.Name = "toolsPasswordGUIDToolStripMenuItem";
            this.toolsPasswordGUIDToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsPasswordGUIDToolStripMenuItem.Text = "Tools";
            // 
            // tsGeneratePW
            // 
            this.tsGeneratePW.Image = ((System.Drawing.Image)(resources.GetObject("tsGeneratePW.Image")));
            this.tsGeneratePW.Name = "tsGeneratePW";
            this.tsGeneratePW.Size = new System.Drawing.Size(174, 22);
            this.tsGeneratePW.Text = "Generate Password";
            this.tsGeneratePW.ToolTipText = "Generate Password";
            this.tsGeneratePW.Click += new System.EventHandler(this.tsGeneratePW_Click);
            // 
            // tsAnalyzeFile
            // 
            this.tsAnalyzeFile.Image = ((System.Drawing.Image)(resources.GetObject("tsAnalyzeFile.Image")));
            this.tsAnalyzeFile.Name = "tsAnalyzeFile";
            this.tsAnalyzeFile.Size = new System.Drawing.Size(174, 22);
            this.tsAnalyzeFile.Text = "&Analyze File";
            this.tsAnalyzeFile.ToolTipText = "Analyze File";
            this.tsAnalyzeFile.Click += new System.EventHandler(this.tsbAnalyzeFile_Click);
            // 
            // tsTor
            // 
            this.tsTor.Image = ((System.Drawing.Image)(resources.GetObject("tsTor.Image")));
            this.tsTor.Name = "tsTor";
            this.tsTor.Size = new System.Drawing.Size(174, 22);
            this.tsTor.Text = "Detect Tor Browser";
            this.tsTor.Click += new System.EventHandler(this.tsTor_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(171, 6);
            // 
            // tsOptions
            // 
            this.tsOptions.Image = ((System.Drawing.Image)(resources.GetObject("tsOptions.Image")));
            this.tsOptions.Name = "tsOptions";
            this.tsOptions.Size = new System.Drawing.Size(174, 22);
            this.tsOptions.Text = "&Options";
            this.tsOptions.ToolTipText = "PCFerret Options";
            this.tsOptions.Click += new System.EventHandler(this.tsOptions_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHelp,
            this.tsmUpdates,
            this.tsmAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // tsmHelp
            // 
            this.tsmHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsmHelp.Image")));
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.Size = new System.Drawing.Size(173, 22);
            this.tsmHelp.Text = "View &Help";
            this.tsmHelp.ToolTipText = "View PCFerret\'s Help";
            this.tsmHelp.Click += new System.EventHandler(this.tsmHelp_Click);
            // 
            // tsmUpdates
            // 
            this.tsmUpdates.Image = ((System.Drawing.Image)(resources.GetObject("tsmUpdates.Image")));
            this.tsmUpdates.Name = "tsmUpdates";
            this.tsmUpdates.Size = new System.Drawing.Size(173, 22);
            this.tsmUpdates.Text = "&Check For Updates";
            this.tsmUpdates.ToolTipText = "Check For Update (requires Internet connection)";
            this.tsmUpdates.Click += new System.EventHandler(this.tsmUpdates_Click);
            // 
            // tsmAbout
            // 
            this.tsmAbout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsmAbout.Image = ((System.Drawing.Image)(resources.GetObject("tsmAbout.Image")));
            this.tsmAbout.Name = "tsmAbout";
            this.tsmAbout.Size = new System.Drawing.Size(173, 22);
            this.tsmAbout.Text = "&About";
            this.tsmAbout.ToolTipText = "About PCFerret";
            this.tsmAbout.Click += new System.EventHandler(this.tsmAbout_Click);
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsBtnExit,
            this.toolStripSeparator2,
            this.tsbGeneratePW,
            this.tsbAnalyzeFile,
            this.toolStripSeparator6,
            this.tsbOptions});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.Padding = new System.Windows.Forms.Padding(7, 0, 1, 0);
            this.tsMain.Size = new System.Drawing.Size(784, 23);
            this.tsMain.TabIndex = 1;
            this.tsMain.Text = "tsMain";
            // 
            // TsBtnExit
            // 
            this.TsBtnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TsBtnExit.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnExit.Image")));
            this.TsBtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsBtnExit.Name = "TsBtnExit";
            this.TsBtnExit.Size = new System.Drawing.Size(23, 20);
            this.TsBtnExit.ToolTipText = "Exit PCFerret";
            this.TsBtnExit.Click += new System.EventHandler(this.TsBtnExit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // tsbGeneratePW
            // 
            this.tsbGeneratePW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGeneratePW.Image = ((System.Drawing.Image)(resources.GetObject("tsbGeneratePW.Image")));
            this.tsbGeneratePW.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGeneratePW.Name = "tsbGeneratePW";
            this.tsbGeneratePW.Size = new System.Drawing.Size(23, 20);
            this.tsbGeneratePW.ToolTipText = "Generate Password";
            this.tsbGeneratePW.Click += new System.EventHandler(this.tsGeneratePW_Click);
            // 
            // tsbAnalyzeFile
            // 
            this.tsbAnalyzeFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAnalyzeFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbAnalyzeFile.Image")));
            this.tsbAnalyzeFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAnalyzeFile.Name = "tsbAnalyzeFile";
            this.tsbAnalyzeFile.Size = new System.Drawing.Size(23, 20);
            this.tsbAnalyzeFile.Text = "Analyze File";
            this.tsbAnalyzeFile.Click += new System.EventHandler(this.tsbAnalyzeFile_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 23);
            // 
            // tsbOptions
            // 
            this.tsbOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOptions.Image = ((System.Drawing.Image)(resources.GetObject("tsbOptions.Image")));
            this.tsbOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOptions.Name = "tsbOptions";
            this.tsbOptions.Size = new System.Drawing.Size(23, 20);
            this.tsbOptions.Text = "PCFerret Options";
            this.tsbOptions.Click += new System.EventHandler(this.tsOptions_Click);
            // 
            // cmsSystemDetails
            // 
            this.cmsSystemDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.csmSystemDetailsRefresh,
            this.csmSystemDetailsPrint,
            this.csmSystemDetailsSave});
            this.cmsSystemDetails.Name = "cmsSystemDetails";
            this.cmsSystemDetails.Size = new System.Drawing.Size(114, 70);
            // 
            // csmSystemDetailsRefresh
            // 
            this.csmSystemDetailsRefresh.Image = global::PCFerret.Properties.Resources.refresh16x16;
            this.csmSystemDetailsRefresh.Name = "csmSystemDetailsRefresh";
            this.csmSystemDetailsRefresh.Size = new System.Drawing.Size(113, 22);
            this.csmSystemDetailsRefresh.Text = "Refresh";
            this.csmSystemDetailsRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // csmSystemDetailsPrint
            // 
            this.csmSystemDetailsPrint.Image = global::PCFerret.Properties.Resources.Print16X16;
            this.csmSystemDetailsPrint.Name = "csmSystemDetailsPrint";
            this.csmSystemDetailsPrint.Size = new System.Drawing.Size(113, 22);
            this.csmSystemDetailsPrint.Text = "Print";
            this.csmSystemDetailsPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // csmSystemDetailsSave
            // 
            this.csmSystemDetailsSave.Image = global::PCFerret.Properties.Resources.Save16x16;
            this.csmSystemDetailsSave.Name = "csmSystemDetailsSave";
            this.csmSystemDetailsSave.Size = new System.Drawing.Size(113, 22);
            this.csmSystemDetailsSave.Text = "Save";
            this.csmSystemDetailsSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // cmsRebootops
            // 
            this.cmsRebootops.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.deleteRowToolStripMenuItem,
            this.addEntryToolStripMenuItem,
            this.printReportToolStripMenuItem,
            this.saveReportToolStripMenuItem});
            this.cmsRebootops.Name = "cmsRebootops";
            this.cmsRebootops.Size = new System.Drawing.Size(194, 114);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = global::PCFerret.Properties.Resources.refresh16x16;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.ToolTipText = "Refresh Display";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // deleteRowToolStripMenuItem
            // 
            this.deleteRowToolStripMenuItem.Enabled = false;
            this.deleteRowToolStripMenuItem.Image = global::PCFerret.Properties.Resources.DeleteRow;
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.deleteRowToolStripMenuItem.Text = "Delete Selected Row(s)";
            this.deleteRowToolStripMenuItem.ToolTipText = "Delete Selected Row(s)";
            this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
            // 
            // addEntryToolStripMenuItem
            // 
            this.addEntryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addEntryToolStripMenuItem.Image")));
            this.addEntryToolStripMenuItem.Name = "addEntryToolStripMenuItem";
            this.addEntryToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.addEntryToolStripMenuItem.Text = "Add Entry";
            this.addEntryToolStripMenuItem.ToolTipText = "Add New Reboot Operation";
            this.addEntryToolStripMenuItem.Click += new System.EventHandler(this.addEntryToolStripMenuItem_Click);
            // 
            // printReportToolStripMenuItem
            // 
            this.printReportToolStripMenuItem.Image = global::PCFerret.Properties.Resources.Print16X16;
            this.printReportToolStripMenuItem.Name = "printReportToolStripMenuItem";
            this.printReportToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.printReportToolStripMenuItem.Text = "Print Report";
            this.printReportToolStripMenuItem.ToolTipText = "Print Report";
            this.printReportToolStripMenuItem.Click += new System.EventHandler(this.printReportToolStripMenuItem_Click);
            // 
            // saveReportToolStripMenuItem
            // 
            this.saveReportToolStripMenuItem.Image = global::PCFerret.Properties.Resources.Save16x16;
            this.saveReportToolStripMenuItem.Name = "saveReportToolStripMenuItem";
            this.saveReportToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.saveReportToolStripMenuItem.Text = "Save Report";
            this.saveReportToolStripMenuItem.ToolTipText = "Save Report";
            this.saveReportToolStripMenuItem.Click += new System.EventHandler(this.saveReportToolStripMenuItem_Click);
            // 
            // imageListRebootOperations
            // 
            this.imageListRebootOperations.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRebootOperations.ImageStream")));
            this.imageListRebootOperations.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListRebootOperations.Images.SetKeyName(0, "DeleteFile.png");
            this.imageListRebootOperations.Images.SetKeyName(1, "MoveFile.png");
            this.imageListRebootOperations.Images.SetKeyName(2, "RenameFile.png");
            this.imageListRebootOperations.Images.SetKeyName(3, "DeleteFolder.png");
            this.imageListRebootOperations.Images.SetKeyName(4, "MoveFolder.png");
            this.imageListRebootOperations.Images.SetKeyName(5, "RenameFolder.png");
            this.imageListRebootOperations.Images.SetKeyName(6, "DeleteFolderORFile.png");
            this.imageListRebootOperations.Images.SetKeyName(7, "Obsolete.png");
            this.imageListRebootOperations.Images.SetKeyName(8, "DeleteRow.png");
            this.imageListRebootOperations.Images.SetKeyName(9, "DeleteAll.png");
            // 
            // cmsADS
            // 
            this.cmsADS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmViewFile,
            this.tsmViewADSFile,
            this.tsmCopy,
            this.tsmDeleteADS,
            this.tsmDeleteFileAndADS,
            this.tsmPrintList,
            this.tsmSave});
            this.cmsADS.Name = "cmsADS";
            this.cmsADS.Size = new System.Drawing.Size(234, 158);
            this.cmsADS.Opening += new System.ComponentModel.CancelEventHandler(this.cmsADS_Opening);
            // 
            // tsmViewADSFile
            // 
            this.tsmViewADSFile.Enabled = false;
            this.tsmViewADSFile.Image = ((System.Drawing.Image)(resources.GetObject("tsmViewADSFile.Image")));
            this.tsmViewADSFile.Name = "tsmViewADSFile";
            this.tsmViewADSFile.Size = new System.Drawing.Size(233, 22);
            this.tsmViewADSFile.Text = "View &ADS File";
            this.tsmViewADSFile.ToolTipText = "View ADS File";
            this.tsmViewADSFile.Click += new System.EventHandler(this.viewFileToolStripMenuItem_Click);
            // 
            // tsmCopy
            // 
            this.tsmCopy.Enabled = false;
            this.tsmCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsmCopy.Image")));
            this.tsmCopy.Name = "tsmCopy";
            this.tsmCopy.Size = new System.Drawing.Size(233, 22);
            this.tsmCopy.Text = "&Copy ADS to a Standard File";
            this.tsmCopy.ToolTipText = "Copy ADS File to a Standard File";
            this.tsmCopy.Click += new System.EventHandler(this.tsmCopy_Click);
            // 
            // tsmDeleteADS
            // 
            this.tsmDeleteADS.Enabled = false;
            this.tsmDeleteADS.Image = ((System.Drawing.Image)(resources.GetObject("tsmDeleteADS.Image")));
            this.tsmDeleteADS.Name = "tsmDeleteADS";
            this.tsmDeleteADS.Size = new System.Drawing.Size(233, 22);
            this.tsmDeleteADS.Text = "&Delete Selected ADSs";
            this.tsmDeleteADS.ToolTipText = "Delete Selected ADS(s)";
            this.tsmDeleteADS.Click += new System.EventHandler(this.tsmDeleteADS_Click);
            // 
            // tsmDeleteFileAndADS
            // 
            this.tsmDeleteFileAndADS.Enabled = false;
            this.tsmDeleteFileAndADS.Image = ((System.Drawing.Image)(resources.GetObject("tsmDeleteFileAndADS.Image")));
            this.tsmDeleteFileAndADS.Name = "tsmDeleteFileAndADS";
            this.tsmDeleteFileAndADS.Size = new System.Drawing.Size(233, 22);
            this.tsmDeleteFileAndADS.Text = "Delete &Selected Files and ADSs";
            this.tsmDeleteFileAndADS.ToolTipText = "Delete Selected File(s) and ADS(s)";
            this.tsmDeleteFileAndADS.Click += new System.EventHandler(this.tsmDeleteFileAndADS_Click);
            // 
            // tsmPrintList
            // 
            this.tsmPrintList.Enabled = false;
            this.tsmPrintList.Image = global::PCFerret.Properties.Resources.Print16X16;
            this.tsmPrintList.Name = "tsmPrintList";
            this.tsmPrintList.Size = new System.Drawing.Size(233, 22);
            this.tsmPrintList.Text = "&Print Selected Result(s)";
            this.tsmPrintList.ToolTipText = "Print Selected Result(s)";
            this.tsmPrintList.Click += new System.EventHandler(this.tsmPrintList_Click);
            // 
            // tsmSave
            // 
            this.tsmSave.Enabled = false;
            this.tsmSave.Image = global::PCFerret.Properties.Resources.Save16x16;
            this.tsmSave.Name = "tsmSave";
            this.tsmSave.Size = new System.Drawing.Size(233, 22);
            this.tsmSave.Text = "&Save Selected Result(s)";
            this.tsmSave.ToolTipText = "Save Selected Result(s)";
            this.tsmSave.Click += new System.EventHandler(this.tsmSave_Click);
            // 
            // ssStatus
            // 
            this.ssStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslabelStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 539);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(784, 22);
            this.ssStatus.TabIndex = 3;
            // 
            // sslabelStatus
            // 
            this.sslabelStatus.Name = "sslabelStatus";
            this.sslabelStatus.Size = new System.Drawing.Size(94, 17);
            this.sslabelStatus.Text = "Status: Ready.";
            this.sslabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sfdReports
            // 
            this.sfdReports.AddExtension = false;
            this.sfdReports.CheckPathExists = false;
            this.sfdReports.DefaultExt = "txt";
            this.sfdReports.FileName = "PCFerret-Report";
            this.sfdReports.Title = "Save PCFerret Report";
            // 
            // sfDialog
            // 
            this.sfDialog.CheckPathExists = false;
            this.sfDialog.DefaultExt = "html";
            this.sfDialog.FileName = "PCFerret-Report.html";
            // 
            // SaveReportDialog
            // 
            this.SaveReportDialog.CheckPathExists = false;
            this.SaveReportDialog.DefaultExt = "html";
            this.SaveReportDialog.FileName = "PCFerret-Report.html";
            // 
            // ofdFileAnalysis
            // 
            this.ofdFileAnalysis.AddExtension = false;
            // 
            // tpADS
            // 
            this.tpADS.Controls.Add(this.wbADSReport);
            this.tpADS.Controls.Add(this.tsADS);
            this.tpADS.Controls.Add(this.lvADS);
            this.tpADS.ImageIndex = 3;
            this.tpADS.Location = new System.Drawing.Point(4, 23);
            this.tpADS.Name = "tpADS";
            this.tpADS.Padding = new System.Windows.Forms.Padding(3);
            this.tpADS.Size = new System.Drawing.Size(776, 487);
            this.tpADS.TabIndex = 3;
            this.tpADS.Text = "ADS";
            this.tpADS.UseVisualStyleBackColor = true;
            // 
            // wbADSReport
            // 
            this.wbADSReport.IsWebBrowserContextMenuEnabled = false;
            this.wbADSReport.Location = new System.Drawing.Point(501, 80);
            this.wbADSReport.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbADSReport.Name = "wbADSReport";
            this.wbADSReport.ScriptErrorsSuppressed = true;
            this.wbADSReport.ScrollBarsEnabled = false;
            this.wbADSReport.Size = new System.Drawing.Size(250, 250);
            this.wbADSReport.TabIndex = 2;
            this.wbADSReport.Visible = false;
            this.wbADSReport.WebBrowserShortcutsEnabled = false;
            // 
            // tsADS
            // 
            this.tsADS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStop,
            this.tsbADSSearch,
            this.toolStripSeparator3,
            this.tsbViewFile,
            this.tsbViewADS,
            this.tsbCopyADS,
            this.tsbDeleteADS,
            this.tsbDelFileAndADS,
            this.toolStripSeparator4,
            this.tsbPrintADS,
            this.tsbSaveADS,
            this.tsbADSHelp});
            this.tsADS.Location = new System.Drawing.Point(3, 3);
            this.tsADS.Name = "tsADS";
            this.tsADS.Size = new System.Drawing.Size(770, 25);
            this.tsADS.TabIndex = 1;
            this.tsADS.Text = "toolStrip1";
            this.tsADS.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsADS_ItemClicked);
            // 
            // tsbStop
            // 
            this.tsbStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStop.Enabled = false;
            this.tsbStop.Image = ((System.Drawing.Image)(resources.GetObject("tsbStop.Image")));
            this.tsbStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.Size = new System.Drawing.Size(23, 22);
            this.tsbStop.ToolTipText = "Stop Processing";
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // tsbADSSearch
            // 
            this.tsbADSSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbADSSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsbADSSearch.Image")));
            this.tsbADSSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbADSSearch.Name = "tsbADSSearch";
            this.tsbADSSearch.Size = new System.Drawing.Size(23, 22);
            this.tsbADSSearch.ToolTipText = "Start Search";
            this.tsbADSSearch.Click += new System.EventHandler(this.tsbADSRefresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbViewFile
            // 
            this.tsbViewFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbViewFile.Enabled = false;
            this.tsbViewFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewFile.Image")));
            this.tsbViewFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewFile.Name = "tsbViewFile";
            this.tsbViewFile.Size = new System.Drawing.Size(23, 22);
            this.tsbViewFile.ToolTipText = "View File";
            this.tsbViewFile.Click += new System.EventHandler(this.tsbViewFile_Click);
            // 
            // tsbViewADS
            // 
            this.tsbViewADS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbViewADS.Enabled = false;
            this.tsbViewADS.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewADS.Image")));
            this.tsbViewADS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewADS.Name = "tsbViewADS";
            this.tsbViewADS.Size = new System.Drawing.Size(23, 22);
            this.tsbViewADS.Text = "View &ADS File";
            this.tsbViewADS.ToolTipText = "View ADS File";
            this.tsbViewADS.Click += new System.EventHandler(this.tsbViewADS_Click);
            // 
            // tsbCopyADS
            // 
            this.tsbCopyADS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopyADS.Enabled = false;
            this.tsbCopyADS.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopyADS.Image")));
            this.tsbCopyADS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopyADS.Name = "tsbCopyADS";
            this.tsbCopyADS.Size = new System.Drawing.Size(23, 22);
            this.tsbCopyADS.ToolTipText = "Copy ADS to a Standard File";
            this.tsbCopyADS.Click += new System.EventHandler(this.tsbCopyADS_Click);
            // 
            // tsbDeleteADS
            // 
            this.tsbDeleteADS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteADS.Enabled = false;
            this.tsbDeleteADS.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteADS.Image")));
            this.tsbDeleteADS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteADS.Name = "tsbDeleteADS";
            this.tsbDeleteADS.Size = new System.Drawing.Size(23, 22);
            this.tsbDeleteADS.ToolTipText = "Delete Selected ADS(s)";
            this.tsbDeleteADS.Click += new System.EventHandler(this.tsbDeleteADS_Click);
            // 
            // tsbDelFileAndADS
            // 
            this.tsbDelFileAndADS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelFileAndADS.Enabled = false;
            this.tsbDelFileAndADS.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelFileAndADS.Image")));
            this.tsbDelFileAndADS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelFileAndADS.Name = "tsbDelFileAndADS";
            this.tsbDelFileAndADS.Size = new System.Drawing.Size(23, 22);
            this.tsbDelFileAndADS.ToolTipText = "Delete Selected File(s) and ADS(s)";
            this.tsbDelFileAndADS.Click += new System.EventHandler(this.tsbDelFileAndADS_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrintADS
            // 
            this.tsbPrintADS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintADS.Enabled = false;
            this.tsbPrintADS.Image = global::PCFerret.Properties.Resources.Print16X16;
            this.tsbPrintADS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintADS.Name = "tsbPrintADS";
            this.tsbPrintADS.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintADS.ToolTipText = "Print Selected Result(s)";
            this.tsbPrintADS.Click += new System.EventHandler(this.tsbPrintADS_Click);
            // 
            // tsbSaveADS
            // 
            this.tsbSaveADS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveADS.Enabled = false;
            this.tsbSaveADS.Image = global::PCFerret.Properties.Resources.Save16x16;
            this.tsbSaveADS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveADS.Name = "tsbSaveADS";
            this.tsbSaveADS.Size = new System.Drawing.Size(23, 22);
            this.tsbSaveADS.ToolTipText = "Save Selected Result(s)";
            this.tsbSaveADS.Click += new System.EventHandler(this.tsbSaveADS_Click);
            // 
            // tsbADSHelp
            // 
            this.tsbADSHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbADSHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbADSHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbADSHelp.Image")));
            this.tsbADSHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbADSHelp.Name = "tsbADSHelp";
            this.tsbADSHelp.Size = new System.Drawing.Size(23, 22);
            this.tsbADSHelp.Text = "Help";
            this.tsbADSHelp.Click += new System.EventHandler(this.tsbADSHelp_Click);
            // 
            // lvADS
            // 
            this.lvADS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvADS.ContextMenuStrip = this.cmsADS;
            this.lvADS.FullRowSelect = true;
            this.lvADS.Location = new System.Drawing.Point(-1, 31);
            this.lvADS.Name = "lvADS";
            this.lvADS.Size = new System.Drawing.Size(779, 437);
            this.lvADS.TabIndex = 0;
            this.lvADS.UseCompatibleStateImageBehavior = false;
            this.lvADS.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvADS_ColumnClick);
            this.lvADS.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvADS_ItemSelectionChanged_1);
            this.lvADS.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.lvADS_HelpRequested);
            this.lvADS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvADS_KeyDown);
            this.lvADS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvADS_MouseClick);
            // 
            // tpRebootOperations
            // 
            this.tpRebootOperations.Controls.Add(this.lblBusy);
            this.tpRebootOperations.Controls.Add(this.wbAdditionalInfo);
            this.tpRebootOperations.Controls.Add(this.wbPrintRebootOperations);
            this.tpRebootOperations.Controls.Add(this.tsRebootOptions);
            this.tpRebootOperations.Controls.Add(this.pnlAdditionalInfo);
            this.tpRebootOperations.Controls.Add(this.panel1);
            this.tpRebootOperations.Controls.Add(this.listviewRebootOperations);
            this.tpRebootOperations.ImageIndex = 2;
            this.tpRebootOperations.Location = new System.Drawing.Point(4, 23);
            this.tpRebootOperations.Name = "tpRebootOperations";
            this.tpRebootOperations.Padding = new System.Windows.Forms.Padding(3);
            this.tpRebootOperations.Size = new System.Drawing.Size(776, 487);
            this.tpRebootOperations.TabIndex = 2;
            this.tpRebootOperations.Text = "Reboot Operations";
            this.tpRebootOperations.UseVisualStyleBackColor = true;
            this.tpRebootOperations.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tpRebootOperations_HelpRequested);
            // 
            // lblBusy
            // 
            this.lblBusy.AutoSize = true;
            this.lblBusy.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBusy.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblBusy.Location = new System.Drawing.Point(263, 131);
            this.lblBusy.Name = "lblBusy";
            this.lblBusy.Size = new System.Drawing.Size(248, 26);
            this.lblBusy.TabIndex = 7;
            this.lblBusy.Text = "Retrieving information ...";
            this.lblBusy.Visible = false;
            // 
            // wbAdditionalInfo
            // 
            this.wbAdditionalInfo.AllowNavigation = false;
            this.wbAdditionalInfo.AllowWebBrowserDrop = false;
            this.wbAdditionalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wbAdditionalInfo.IsWebBrowserContextMenuEnabled = false;
            this.wbAdditionalInfo.Location = new System.Drawing.Point(2, 298);
            this.wbAdditionalInfo.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbAdditionalInfo.Name = "wbAdditionalInfo";
            this.wbAdditionalInfo.Size = new System.Drawing.Size(775, 169);
            this.wbAdditionalInfo.TabIndex = 3;
            this.wbAdditionalInfo.Url = new System.Uri("", System.UriKind.Relative);
            this.wbAdditionalInfo.WebBrowserShortcutsEnabled = false;
            // 
            // wbPrintRebootOperations
            // 
            this.wbPrintRebootOperations.Location = new System.Drawing.Point(373, 54);
            this.wbPrintRebootOperations.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbPrintRebootOperations.Name = "wbPrintRebootOperations";
            this.wbPrintRebootOperations.Size = new System.Drawing.Size(404, 176);
            this.wbPrintRebootOperations.TabIndex = 6;
            this.wbPrintRebootOperations.Visible = false;
            // 
            // tsRebootOptions
            // 
            this.tsRebootOptions.CanOverflow = false;
            this.tsRebootOptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsRebootOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smRefresh,
            this.smDelete,
            this.smAdd,
            this.smPrintReport,
            this.smSave,
            this.tsbRebootOpsHelp});
            this.tsRebootOptions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsRebootOptions.Location = new System.Drawing.Point(3, 3);
            this.tsRebootOptions.Name = "tsRebootOptions";
            this.tsRebootOptions.Size = new System.Drawing.Size(770, 25);
            this.tsRebootOptions.Stretch = true;
            this.tsRebootOptions.TabIndex = 5;
            // 
            // smRefresh
            // 
            this.smRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.smRefresh.Image = global::PCFerret.Properties.Resources.refresh16x16;
            this.smRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.smRefresh.Name = "smRefresh";
            this.smRefresh.Size = new System.Drawing.Size(23, 22);
            this.smRefresh.ToolTipText = "Refresh";
            this.smRefresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // smDelete
            // 
            this.smDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.smDelete.Enabled = false;
            this.smDelete.Image = global::PCFerret.Properties.Resources.DeleteRow;
            this.smDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.smDelete.Name = "smDelete";
            this.smDelete.Size = new System.Drawing.Size(23, 22);
            this.smDelete.ToolTipText = "Delete Selected Row(s)";
            this.smDelete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // smAdd
            // 
            this.smAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.smAdd.Image = ((System.Drawing.Image)(resources.GetObject("smAdd.Image")));
            this.smAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.smAdd.Name = "smAdd";
            this.smAdd.Size = new System.Drawing.Size(23, 22);
            this.smAdd.ToolTipText = "Add New Reboot Operation";
            this.smAdd.Click += new System.EventHandler(this.smAdd_Click);
            // 
            // smPrintReport
            // 
            this.smPrintReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.smPrintReport.Image = global::PCFerret.Properties.Resources.Print16X16;
            this.smPrintReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.smPrintReport.Name = "smPrintReport";
            this.smPrintReport.Size = new System.Drawing.Size(23, 22);
            this.smPrintReport.ToolTipText = "Print Report";
            this.smPrintReport.Click += new System.EventHandler(this.smPrintReport_Click);
            // 
            // smSave
            // 
            this.smSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.smSave.Enabled = false;
            this.smSave.Image = global::PCFerret.Properties.Resources.Save16x16;
            this.smSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.smSave.Name = "smSave";
            this.smSave.Size = new System.Drawing.Size(23, 22);
            this.smSave.ToolTipText = "Save Report";
            this.smSave.Click += new System.EventHandler(this.smSave_Click);
            // 
            // tsbRebootOpsHelp
            // 
            this.tsbRebootOpsHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRebootOpsHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRebootOpsHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbRebootOpsHelp.Image")));
            this.tsbRebootOpsHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRebootOpsHelp.Name = "tsbRebootOpsHelp";
            this.tsbRebootOpsHelp.Size = new System.Drawing.Size(23, 22);
            this.tsbRebootOpsHelp.Text = "Help";
            this.tsbRebootOpsHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // pnlAdditionalInfo
            // 
            this.pnlAdditionalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAdditionalInfo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlAdditionalInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAdditionalInfo.Controls.Add(this.lblAdditionalInfo);
            this.pnlAdditionalInfo.Location = new System.Drawing.Point(-7, 266);
            this.pnlAdditionalInfo.Name = "pnlAdditionalInfo";
            this.pnlAdditionalInfo.Size = new System.Drawing.Size(782, 30);
            this.pnlAdditionalInfo.TabIndex = 2;
            // 
            // lblAdditionalInfo
            // 
            this.lblAdditionalInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdditionalInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdditionalInfo.Location = new System.Drawing.Point(0, 0);
            this.lblAdditionalInfo.Name = "lblAdditionalInfo";
            this.lblAdditionalInfo.Size = new System.Drawing.Size(780, 28);
            this.lblAdditionalInfo.TabIndex = 0;
            this.lblAdditionalInfo.Text = "Additional Information";
            this.lblAdditionalInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAdditionalInfo.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.lblAdditionalInfo_HelpRequested);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Navy;
            this.panel1.Location = new System.Drawing.Point(0, 309);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 0);
            this.panel1.TabIndex = 1;
            // 
            // listviewRebootOperations
            // 
            this.listviewRebootOperations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listviewRebootOperations.ContextMenuStrip = this.cmsRebootops;
            this.listviewRebootOperations.FullRowSelect = true;
            this.listviewRebootOperations.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listviewRebootOperations.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listviewRebootOperations.Location = new System.Drawing.Point(-1, 30);
            this.listviewRebootOperations.Name = "listviewRebootOperations";
            this.listviewRebootOperations.Size = new System.Drawing.Size(780, 239);
            this.listviewRebootOperations.SmallImageList = this.imageListRebootOperations;
            this.listviewRebootOperations.TabIndex = 0;
            this.listviewRebootOperations.UseCompatibleStateImageBehavior = false;
            this.listviewRebootOperations.View = System.Windows.Forms.View.List;
            this.listviewRebootOperations.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listviewRebootOperations_ItemSelectionChanged);
            this.listviewRebootOperations.Click += new System.EventHandler(this.listviewRebootOperations_Click);
            this.listviewRebootOperations.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.listviewRebootOperations_HelpRequested);
            this.listviewRebootOperations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listviewRebootOperations_KeyDown);
            // 
            // tpSystemDeatils
            // 
            this.tpSystemDeatils.BackColor = System.Drawing.Color.Transparent;
            this.tpSystemDeatils.Controls.Add(this.tsSystemDetails);
            this.tpSystemDeatils.Controls.Add(this.wbSystemDetails);
            this.tpSystemDeatils.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpSystemDeatils.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tpSystemDeatils.ImageIndex = 1;
            this.tpSystemDeatils.Location = new System.Drawing.Point(4, 23);
            this.tpSystemDeatils.Name = "tpSystemDeatils";
            this.tpSystemDeatils.Padding = new System.Windows.Forms.Padding(3);
            this.tpSystemDeatils.Size = new System.Drawing.Size(776, 487);
            this.tpSystemDeatils.TabIndex = 1;
            this.tpSystemDeatils.Text = "System Details";
            this.tpSystemDeatils.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tpSystemDeatils_HelpRequested);
            // 
            // tsSystemDetails
            // 
            this.tsSystemDetails.CanOverflow = false;
            this.tsSystemDetails.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSystemDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnRefresh,
            this.tsbPrintSystemDetailsReport,
            this.tsbSaveSystemDetailsReport,
            this.tsbSystemDetailsHelp});
            this.tsSystemDetails.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsSystemDetails.Location = new System.Drawing.Point(3, 3);
            this.tsSystemDetails.Name = "tsSystemDetails";
            this.tsSystemDetails.Size = new System.Drawing.Size(770, 25);
            this.tsSystemDetails.Stretch = true;
            this.tsSystemDetails.TabIndex = 6;
            // 
            // tsBtnRefresh
            // 
            this.tsBtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRefresh.Image = global::PCFerret.Properties.Resources.refresh16x16;
            this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRefresh.Name = "tsBtnRefresh";
            this.tsBtnRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsBtnRefresh.ToolTipText = "Refresh";
            this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
            // 
            // tsbPrintSystemDetailsReport
            // 
            this.tsbPrintSystemDetailsReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintSystemDetailsReport.Image = global::PCFerret.Properties.Resources.Print16X16;
            this.tsbPrintSystemDetailsReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintSystemDetailsReport.Name = "tsbPrintSystemDetailsReport";
            this.tsbPrintSystemDetailsReport.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintSystemDetailsReport.ToolTipText = "Print Report";
            this.tsbPrintSystemDetailsReport.Click += new System.EventHandler(this.tsbPrintSystemDetailsReport_Click);
            // 
            // tsbSaveSystemDetailsReport
            // 
            this.tsbSaveSystemDetailsReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveSystemDetailsReport.Image = global::PCFerret.Properties.Resources.Save16x16;
            this.tsbSaveSystemDetailsReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveSystemDetailsReport.Name = "tsbSaveSystemDetailsReport";
            this.tsbSaveSystemDetailsReport.Size = new System.Drawing.Size(23, 22);
            this.tsbSaveSystemDetailsReport.ToolTipText = "Save Report";
            this.tsbSaveSystemDetailsReport.Click += new System.EventHandler(this.tsbSaveSystemDetailsReport_Click);
            // 
            // tsbSystemDetailsHelp
            // 
            this.tsbSystemDetailsHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbSystemDetailsHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSystemDetailsHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbSystemDetailsHelp.Image")));
            this.tsbSystemDetailsHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSystemDetailsHelp.Name = "tsbSystemDetailsHelp";
            this.tsbSystemDetailsHelp.Size = new System.Drawing.Size(23, 22);
            this.tsbSystemDetailsHelp.Text = "Help";
            this.tsbSystemDetailsHelp.Click += new System.EventHandler(this.tsbSystemDetailsHelp_Click);
            // 
            // wbSystemDetails
            // 
            this.wbSystemDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Document;
            this.wbSystemDetails.AllowWebBrowserDrop = false;
            this.wbSystemDetails.ContextMenuStrip = this.cmsSystemDetails;
            this.wbSystemDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbSystemDetails.IsWebBrowserContextMenuEnabled = false;
            this.wbSystemDetails.Location = new System.Drawing.Point(3, 3);
            this.wbSystemDetails.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbSystemDetails.Name = "wbSystemDetails";
            this.wbSystemDetails.Size = new System.Drawing.Size(770, 481);
            this.wbSystemDetails.TabIndex = 1;
            this.wbSystemDetails.WebBrowserShortcutsEnabled = false;
            // 
            // tpMain
            // 
            this.tpMain.BackColor = System.Drawing.Color.White;
            this.tpMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tpMain.Controls.Add(this.pbPassword);
            this.tpMain.Controls.Add(this.pbAnalyzeFile);
            this.tpMain.Controls.Add(this.pbFFBT);
            this.tpMain.Controls.Add(this.pbADS);
            this.tpMain.Controls.Add(this.pbRebootOps);
            this.tpMain.Controls.Add(this.pbSystemDetails);
            this.tpMain.Controls.Add(this.lblGeneratePassword);
            this.tpMain.Controls.Add(this.lblAnalyzeFile);
            this.tpMain.Controls.Add(this.lblFFBT);
            this.tpMain.Controls.Add(this.lblADS);
            this.tpMain.Controls.Add(this.lblRebootOperations);
            this.tpMain.Controls.Add(this.lblSystemDetails);
            this.tpMain.Controls.Add(this.pbHelp);
            this.tpMain.Controls.Add(this.lblNeedHelp2);
            this.tpMain.Controls.Add(this.lblNeedHelp1);
            this.tpMain.Controls.Add(this.lblH8);
            this.tpMain.Controls.Add(this.lblH7);
            this.tpMain.Controls.Add(this.lblH6);
            this.tpMain.Controls.Add(this.lblH5);
            this.tpMain.Controls.Add(this.lblH4);
            this.tpMain.Controls.Add(this.lblH3);
            this.tpMain.Controls.Add(this.lblH2);
            this.tpMain.Controls.Add(this.lblH1);
            this.tpMain.Controls.Add(this.lblTagLine);
            this.tpMain.Controls.Add(this.pbLogo);
            this.tpMain.ImageIndex = 0;
            this.tpMain.Location = new System.Drawing.Point(4, 23);
            this.tpMain.Name = "tpMain";
            this.tpMain.Padding = new System.Windows.Forms.Padding(3);
            this.tpMain.Size = new System.Drawing.Size(776, 487);
            this.tpMain.TabIndex = 0;
            this.tpMain.Text = "Welcome";
            this.tpMain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tpMain_HelpRequested);
            // 
            // pbPassword
            // 
            this.pbPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbPassword.Image = ((System.Drawing.Image)(resources.GetObject("pbPassword.Image")));
            this.pbPassword.InitialImage = null;
            this.pbPassword.Location = new System.Drawing.Point(255, 345);
            this.pbPassword.Name = "pbPassword";
            this.pbPassword.Size = new System.Drawing.Size(83, 30);
            this.pbPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPassword.TabIndex = 31;
            this.pbPassword.TabStop = false;
            this.pbPassword.Visible = false;
            // 
            // pbAnalyzeFile
            // 
            this.pbAnalyzeFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbAnalyzeFile.Image = ((System.Drawing.Image)(resources.GetObject("pbAnalyzeFile.Image")));
            this.pbAnalyzeFile.InitialImage = null;
            this.pbAnalyzeFile.Location = new System.Drawing.Point(255, 313);
            this.pbAnalyzeFile.Name = "pbAnalyzeFile";
            this.pbAnalyzeFile.Size = new System.Drawing.Size(83, 30);
            this.pbAnalyzeFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbAnalyzeFile.TabIndex = 30;
            this.pbAnalyzeFile.TabStop = false;
            this.pbAnalyzeFile.Visible = false;
            // 
            // pbFFBT
            // 
            this.pbFFBT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbFFBT.Image = ((System.Drawing.Image)(resources.GetObject("pbFFBT.Image")));
            this.pbFFBT.InitialImage = null;
            this.pbFFBT.Location = new System.Drawing.Point(255, 276);
            this.pbFFBT.Name = "pbFFBT";
            this.pbFFBT.Size = new System.Drawing.Size(388, 40);
            this.pbFFBT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbFFBT.TabIndex = 29;
            this.pbFFBT.TabStop = false;
            this.pbFFBT.Visible = false;
            // 
            // pbADS
            // 
            this.pbADS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbADS.Image = ((System.Drawing.Image)(resources.GetObject("pbADS.Image")));
            this.pbADS.InitialImage = null;
            this.pbADS.Location = new System.Drawing.Point(255, 238);
            this.pbADS.Name = "pbADS";
            this.pbADS.Size = new System.Drawing.Size(388, 40);
            this.pbADS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbADS.TabIndex = 28;
            this.pbADS.TabStop = false;
            this.pbADS.Visible = false;
            // 
            // pbRebootOps
            // 
            this.pbRebootOps.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbRebootOps.Image = ((System.Drawing.Image)(resources.GetObject("pbRebootOps.Image")));
            this.pbRebootOps.InitialImage = null;
            this.pbRebootOps.Location = new System.Drawing.Point(255, 201);
            this.pbRebootOps.Name = "pbRebootOps";
            this.pbRebootOps.Size = new System.Drawing.Size(388, 40);
            this.pbRebootOps.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbRebootOps.TabIndex = 27;
            this.pbRebootOps.TabStop = false;
            this.pbRebootOps.Visible = false;
            // 
            // pbSystemDetails
            // 
            this.pbSystemDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbSystemDetails.Image = ((System.Drawing.Image)(resources.GetObject("pbSystemDetails.Image")));
            this.pbSystemDetails.InitialImage = null;
            this.pbSystemDetails.Location = new System.Drawing.Point(255, 163);
            this.pbSystemDetails.Name = "pbSystemDetails";
            this.pbSystemDetails.Size = new System.Drawing.Size(388, 40);
            this.pbSystemDetails.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbSystemDetails.TabIndex = 26;
            this.pbSystemDetails.TabStop = false;
            this.pbSystemDetails.Visible = false;
            // 
            // lblGeneratePassword
            // 
            this.lblGeneratePassword.AutoSize = true;
            this.lblGeneratePassword.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblGeneratePassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeneratePassword.ForeColor = System.Drawing.Color.Blue;
            this.lblGeneratePassword.Location = new System.Drawing.Point(50, 350);
            this.lblGeneratePassword.Name = "lblGeneratePassword";
            this.lblGeneratePassword.Size = new System.Drawing.Size(193, 24);
            this.lblGeneratePassword.TabIndex = 25;
            this.lblGeneratePassword.Text = "Generate A Password";
            this.lblGeneratePassword.MouseLeave += new System.EventHandler(this.lblGeneratePassword_MouseLeave);
            this.lblGeneratePassword.MouseHover += new System.EventHandler(this.lblGeneratePassword_MouseHover);
            // 
            // lblAnalyzeFile
            // 
            this.lblAnalyzeFile.AutoSize = true;
            this.lblAnalyzeFile.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblAnalyzeFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnalyzeFile.ForeColor = System.Drawing.Color.Blue;
            this.lblAnalyzeFile.Location = new System.Drawing.Point(51, 317);
            this.lblAnalyzeFile.Name = "lblAnalyzeFile";
            this.lblAnalyzeFile.Size = new System.Drawing.Size(113, 24);
            this.lblAnalyzeFile.TabIndex = 24;
            this.lblAnalyzeFile.Text = "Analyze File";
            this.lblAnalyzeFile.MouseLeave += new System.EventHandler(this.lblAnalyzeFile_MouseLeave);
            this.lblAnalyzeFile.MouseHover += new System.EventHandler(this.lblAnalyzeFile_MouseHover);
            // 
            // lblFFBT
            // 
            this.lblFFBT.AutoSize = true;
            this.lblFFBT.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblFFBT.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFFBT.ForeColor = System.Drawing.Color.Blue;
            this.lblFFBT.Location = new System.Drawing.Point(51, 282);
            this.lblFFBT.Name = "lblFFBT";
            this.lblFFBT.Size = new System.Drawing.Size(167, 24);
            this.lblFFBT.TabIndex = 23;
            this.lblFFBT.Text = "Find Files By Type";
            this.lblFFBT.MouseLeave += new System.EventHandler(this.lblFFBT_MouseLeave);
            this.lblFFBT.MouseHover += new System.EventHandler(this.lblFFBT_MouseHover);
            // 
            // lblADS
            // 
            this.lblADS.AutoSize = true;
            this.lblADS.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblADS.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblADS.ForeColor = System.Drawing.Color.Blue;
            this.lblADS.Location = new System.Drawing.Point(50, 245);
            this.lblADS.Name = "lblADS";
            this.lblADS.Size = new System.Drawing.Size(199, 24);
            this.lblADS.TabIndex = 22;
            this.lblADS.Text = "Alternate Data Streams";
            this.lblADS.MouseLeave += new System.EventHandler(this.lblADS_MouseLeave);
            this.lblADS.MouseHover += new System.EventHandler(this.lblADS_MouseHover);
            // 
            // lblRebootOperations
            // 
            this.lblRebootOperations.AutoSize = true;
            this.lblRebootOperations.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblRebootOperations.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRebootOperations.ForeColor = System.Drawing.Color.Blue;
            this.lblRebootOperations.Location = new System.Drawing.Point(50, 208);
            this.lblRebootOperations.Name = "lblRebootOperations";
            this.lblRebootOperations.Size = new System.Drawing.Size(168, 24);
            this.lblRebootOperations.TabIndex = 21;
            this.lblRebootOperations.Text = "Reboot Operations";
            this.lblRebootOperations.MouseLeave += new System.EventHandler(this.lblRebootOperations_MouseLeave);
            this.lblRebootOperations.MouseHover += new System.EventHandler(this.lblRebootOperations_MouseHover);
            // 
            // lblSystemDetails
            // 
            this.lblSystemDetails.AutoSize = true;
            this.lblSystemDetails.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblSystemDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemDetails.ForeColor = System.Drawing.Color.Blue;
            this.lblSystemDetails.Location = new System.Drawing.Point(50, 172);
            this.lblSystemDetails.Name = "lblSystemDetails";
            this.lblSystemDetails.Size = new System.Drawing.Size(131, 24);
            this.lblSystemDetails.TabIndex = 20;
            this.lblSystemDetails.Text = "System Details";
            this.lblSystemDetails.MouseLeave += new System.EventHandler(this.lblSystemDetails_MouseLeave);
            this.lblSystemDetails.MouseHover += new System.EventHandler(this.lblSystemDetails_MouseHover);
            // 
            // pbHelp
            // 
            this.pbHelp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbHelp.Image = ((System.Drawing.Image)(resources.GetObject("pbHelp.Image")));
            this.pbHelp.InitialImage = null;
            this.pbHelp.Location = new System.Drawing.Point(422, 427);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(23, 22);
            this.pbHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbHelp.TabIndex = 18;
            this.pbHelp.TabStop = false;
            this.pbHelp.Click += new System.EventHandler(this.pbHelp_Click);
            // 
            // lblNeedHelp2
            // 
            this.lblNeedHelp2.AutoSize = true;
            this.lblNeedHelp2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Italic);
            this.lblNeedHelp2.Location = new System.Drawing.Point(37, 427);
            this.lblNeedHelp2.Name = "lblNeedHelp2";
            this.lblNeedHelp2.Size = new System.Drawing.Size(384, 19);
            this.lblNeedHelp2.TabIndex = 17;
            this.lblNeedHelp2.Text = "or click on the question mark when it appears like this";
            // 
            // lblNeedHelp1
            // 
            this.lblNeedHelp1.AutoSize = true;
            this.lblNeedHelp1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Italic);
            this.lblNeedHelp1.Location = new System.Drawing.Point(37, 409);
            this.lblNeedHelp1.Name = "lblNeedHelp1";
            this.lblNeedHelp1.Size = new System.Drawing.Size(712, 19);
            this.lblNeedHelp1.TabIndex = 16;
            this.lblNeedHelp1.Text = "Need Help? You can press the F1 button, select help from the Help Menu at the top" +
    " of every screen,";
            // 
            // lblH8
            // 
            this.lblH8.AutoSize = true;
            this.lblH8.Font = new System.Drawing.Font("Arial", 10F);
            this.lblH8.Location = new System.Drawing.Point(255, 355);
            this.lblH8.Name = "lblH8";
            this.lblH8.Size = new System.Drawing.Size(331, 16);
            this.lblH8.TabIndex = 15;
            this.lblH8.Text = "Generate secure, complex passwords automatically";
            // 
            // lblH7
            // 
            this.lblH7.AutoSize = true;
            this.lblH7.Font = new System.Drawing.Font("Arial", 10F);
            this.lblH7.Location = new System.Drawing.Point(255, 322);
            this.lblH7.Name = "lblH7";
            this.lblH7.Size = new System.Drawing.Size(437, 16);
            this.lblH7.TabIndex = 14;
            this.lblH7.Text = "Analyze a specific file on your PC to obtain more information about it";
            // 
            // lblH6
            // 
            this.lblH6.AutoSize = true;
            this.lblH6.Font = new System.Drawing.Font("Arial", 10F);
            this.lblH6.Location = new System.Drawing.Point(255, 287);
            this.lblH6.Name = "lblH6";
            this.lblH6.Size = new System.Drawing.Size(479, 16);
            this.lblH6.TabIndex = 13;
            this.lblH6.Text = "Find files on your PC based on the file\'s content rather than the file\'s name";
            // 
            // lblH5
            // 
            this.lblH5.AutoSize = true;
            this.lblH5.Font = new System.Drawing.Font("Arial", 10F);
            this.lblH5.Location = new System.Drawing.Point(255, 250);
            this.lblH5.Name = "lblH5";
            this.lblH5.Size = new System.Drawing.Size(389, 16);
            this.lblH5.TabIndex = 12;
            this.lblH5.Text = "Discover and view Alternate Data Streams (ADS) on your PC";
            // 
            // lblH4
            // 
            this.lblH4.AutoSize = true;
            this.lblH4.Font = new System.Drawing.Font("Arial", 10F);
            this.lblH4.Location = new System.Drawing.Point(255, 213);
            this.lblH4.Name = "lblH4";
            this.lblH4.Size = new System.Drawing.Size(448, 16);
            this.lblH4.TabIndex = 11;
            this.lblH4.Text = "Your PC\'s Reboot Operations (actions which will take place on reboot)";
            // 
            // lblH3
            // 
            this.lblH3.AutoSize = true;
            this.lblH3.Font = new System.Drawing.Font("Arial", 10F);
            this.lblH3.Location = new System.Drawing.Point(255, 177);
            this.lblH3.Name = "lblH3";
            this.lblH3.Size = new System.Drawing.Size(393, 16);
            this.lblH3.TabIndex = 10;
            this.lblH3.Text = "The technical details of your PC, both hardware and software";
            // 
            // lblH2
            // 
            this.lblH2.AutoSize = true;
            this.lblH2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblH2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblH2.Location = new System.Drawing.Point(50, 131);
            this.lblH2.Name = "lblH2";
            this.lblH2.Size = new System.Drawing.Size(655, 22);
            this.lblH2.TabIndex = 9;
            this.lblH2.Text = "Mouse-over the links below to learn how to navigate to the feature you require";
            // 
            // lblH1
            // 
            this.lblH1.AutoSize = true;
            this.lblH1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblH1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblH1.Location = new System.Drawing.Point(261, 95);
            this.lblH1.Name = "lblH1";
            this.lblH1.Size = new System.Drawing.Size(241, 31);
            this.lblH1.TabIndex = 8;
            this.lblH1.Text = "New To PCFerret?";
            // 
            // lblTagLine
            // 
            this.lblTagLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTagLine.AutoSize = true;
            this.lblTagLine.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTagLine.Location = new System.Drawing.Point(225, 68);
            this.lblTagLine.Name = "lblTagLine";
            this.lblTagLine.Size = new System.Drawing.Size(320, 17);
            this.lblTagLine.TabIndex = 7;
            this.lblTagLine.Text = "Technical Support, Discovery and Analysis Tools";
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.InitialImage = null;
            this.pbLogo.Location = new System.Drawing.Point(222, 8);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(326, 59);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            // 
            // tcMain
            // 
            this.tcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcMain.Controls.Add(this.tpMain);
            this.tcMain.Controls.Add(this.tpSystemDeatils);
            this.tcMain.Controls.Add(this.tpRebootOperations);
            this.tcMain.Controls.Add(this.tpADS);
            this.tcMain.Controls.Add(this.tpFindFileByType);
            this.tcMain.ImageList = this.ilTabs;
            this.tcMain.Location = new System.Drawing.Point(0, 47);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(784, 514);
            this.tcMain.TabIndex = 2;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            this.tcMain.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tcMain_Deselected);
            // 
            // tpFindFileByType
            // 
            this.tpFindFileByType.Controls.Add(this.wbFFBTReport);
            this.tpFindFileByType.Controls.Add(this.lvFFBT);
            this.tpFindFileByType.Controls.Add(this.tsFindFileByType);
            this.tpFindFileByType.ImageIndex = 4;
            this.tpFindFileByType.Location = new System.Drawing.Point(4, 23);
            this.tpFindFileByType.Name = "tpFindFileByType";
            this.tpFindFileByType.Padding = new System.Windows.Forms.Padding(3);
            this.tpFindFileByType.Size = new System.Drawing.Size(776, 487);
            this.tpFindFileByType.TabIndex = 4;
            this.tpFindFileByType.Text = "Find Files By Type";
            this.tpFindFileByType.UseVisualStyleBackColor = true;
            // 
            // wbFFBTReport
            // 
            this.wbFFBTReport.IsWebBrowserContextMenuEnabled = false;
            this.wbFFBTReport.Location = new System.Drawing.Point(502, 66);
            this.wbFFBTReport.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbFFBTReport.Name = "wbFFBTReport";
            this.wbFFBTReport.ScriptErrorsSuppressed = true;
            this.wbFFBTReport.ScrollBarsEnabled = false;
            this.wbFFBTReport.Size = new System.Drawing.Size(250, 250);
            this.wbFFBTReport.TabIndex = 3;
            this.wbFFBTReport.Visible = false;
            this.wbFFBTReport.WebBrowserShortcutsEnabled = false;
            // 
            // lvFFBT
            // 
            this.lvFFBT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFFBT.ContextMenuStrip = this.cmsFFBT;
            this.lvFFBT.FullRowSelect = true;
            this.lvFFBT.Location = new System.Drawing.Point(-1, 31);
            this.lvFFBT.Name = "lvFFBT";
            this.lvFFBT.Size = new System.Drawing.Size(779, 437);
            this.lvFFBT.TabIndex = 0;
            this.lvFFBT.UseCompatibleStateImageBehavior = false;
            this.lvFFBT.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvFFBT_ColumnClick);
            this.lvFFBT.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvFFBT_ItemSelectionChanged);
            this.lvFFBT.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.lvFFBT_HelpRequested);
            this.lvFFBT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvFFBT_KeyDown);
            // 
            // cmsFFBT
            // 
            this.cmsFFBT.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmsFFBTViewFile,
            this.tmsFFBTRunFileAnalysis,
            this.tmsFFBTCopyPathToClipboard,
            this.tmsFFBTDelete,
            this.tsFileSuffixCom,
            this.tmsFFBTPrintFileList,
            this.tmsFFBTSaveSelectedFiles});
            this.cmsFFBT.Name = "cmsFFBT";
            this.cmsFFBT.Size = new System.Drawing.Size(271, 158);
            // 
            // tmsFFBTViewFile
            // 
            this.tmsFFBTViewFile.Image = ((System.Drawing.Image)(resources.GetObject("tmsFFBTViewFile.Image")));
            this.tmsFFBTViewFile.Name = "tmsFFBTViewFile";
            this.tmsFFBTViewFile.Size = new System.Drawing.Size(270, 22);
            this.tmsFFBTViewFile.Text = "View File";
            this.tmsFFBTViewFile.ToolTipText = "View File";
            this.tmsFFBTViewFile.Click += new System.EventHandler(this.tsbViewFileFFBT_Click);
            // 
            // tmsFFBTRunFileAnalysis
            // 
            this.tmsFFBTRunFileAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("tmsFFBTRunFileAnalysis.Image")));
            this.tmsFFBTRunFileAnalysis.Name = "tmsFFBTRunFileAnalysis";
            this.tmsFFBTRunFileAnalysis.Size = new System.Drawing.Size(270, 22);
            this.tmsFFBTRunFileAnalysis.Text = "Run File Analysis On File";
            this.tmsFFBTRunFileAnalysis.ToolTipText = "Run File Analysis On File";
            this.tmsFFBTRunFileAnalysis.Click += new System.EventHandler(this.tsbAnalyzeFileFFBT_Click);
            // 
            // tmsFFBTCopyPathToClipboard
            // 
            this.tmsFFBTCopyPathToClipboard.Image = ((System.Drawing.Image)(resources.GetObject("tmsFFBTCopyPathToClipboard.Image")));
            this.tmsFFBTCopyPathToClipboard.Name = "tmsFFBTCopyPathToClipboard";
            this.tmsFFBTCopyPathToClipboard.Size = new System.Drawing.Size(270, 22);
            this.tmsFFBTCopyPathToClipboard.Text = "Copy Path To Clipboard";
            this.tmsFFBTCopyPathToClipboard.ToolTipText = "Copy Path To Clipboard";
            this.tmsFFBTCopyPathToClipboard.Click += new System.EventHandler(this.tsbFFBTCopyToClipboard_Click);
            // 
            // tmsFFBTDelete
            // 
            this.tmsFFBTDelete.Image = ((System.Drawing.Image)(resources.GetObject("tmsFFBTDelete.Image")));
            this.tmsFFBTDelete.Name = "tmsFFBTDelete";
            this.tmsFFBTDelete.Size = new System.Drawing.Size(270, 22);
            this.tmsFFBTDelete.Text = "Delete Selected File(s)";
            this.tmsFFBTDelete.ToolTipText = "Delete Selected File(s)";
            this.tmsFFBTDelete.Click += new System.EventHandler(this.tsbDeleteFFBT_Click);
            // 
            // tsFileSuffixCom
            // 
            this.tsFileSuffixCom.Image = ((System.Drawing.Image)(resources.GetObject("tsFileSuffixCom.Image")));
            this.tsFileSuffixCom.Name = "tsFileSuffixCom";
            this.tsFileSuffixCom.Size = new System.Drawing.Size(270, 22);
            this.tsFileSuffixCom.Text = "Visit FileSuffix.com (External Website)";
            this.tsFileSuffixCom.ToolTipText = "Get more information on this file extension from FileSuffix.com (External Websit" +
    "e)";
            this.tsFileSuffixCom.Click += new System.EventHandler(this.tsbFileSuffixCom_Click);
            // 
            // tmsFFBTPrintFileList
            // 
            this.tmsFFBTPrintFileList.Image = global::PCFerret.Properties.Resources.Print16X16;
            this.tmsFFBTPrintFileList.Name = "tmsFFBTPrintFileList";
            this.tmsFFBTPrintFileList.Size = new System.Drawing.Size(270, 22);
            this.tmsFFBTPrintFileList.Text = "Print Selected Result(s)";
            this.tmsFFBTPrintFileList.ToolTipText = "Print Selected Result(s)";
            this.tmsFFBTPrintFileList.Click += new System.EventHandler(this.tsbPrintFFBT_Click);
            // 
            // tmsFFBTSaveSelectedFiles
            // 
            this.tmsFFBTSaveSelectedFiles.Image = global::PCFerret.Properties.Resources.Save16x16;
            this.tmsFFBTSaveSelectedFiles.Name = "tmsFFBTSaveSelectedFiles";
            this.tmsFFBTSaveSelectedFiles.Size = new System.Drawing.Size(270, 22);
            this.tmsFFBTSaveSelectedFiles.Text = "Save Selected Result(s)";
            this.tmsFFBTSaveSelectedFiles.ToolTipText = "Save Selected Result(s)";
            this.tmsFFBTSaveSelectedFiles.Click += new System.EventHandler(this.tsbSaveFFBT_Click);
            // 
            // tsFindFileByType
            // 
            this.tsFindFileByType.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsFindFileByType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStopFFBT,
            this.tsbGoFFBT,
            this.toolStripSeparator1,
            this.tsbViewFileFFBT,
            this.tsbAnalyzeFileFFBT,
            this.tsbFFBTCopyToClipboard,
            this.tsbDeleteFFBT,
            this.tsbFileSuffixCom,
            this.toolStripSeparator5,
            this.tsbPrintFFBT,
            this.tsbSaveFFBT,
            this.tsbFFBTHelp});
            this.tsFindFileByType.Location = new System.Drawing.Point(3, 3);
            this.tsFindFileByType.Name = "tsFindFileByType";
            this.tsFindFileByType.Size = new System.Drawing.Size(770, 25);
            this.tsFindFileByType.TabIndex = 2;
            this.tsFindFileByType.Text = "toolStrip1";
            this.tsFindFileByType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tsFindFileByType_HelpRequested);
            // 
            // tsbStopFFBT
            // 
            this.tsbStopFFBT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStopFFBT.Enabled = false;
            this.tsbStopFFBT.Image = ((System.Drawing.Image)(resources.GetObject("tsbStopFFBT.Image")));
            this.tsbStopFFBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStopFFBT.Name = "tsbStopFFBT";
            this.tsbStopFFBT.Size = new System.Drawing.Size(23, 22);
            this.tsbStopFFBT.ToolTipText = "Stop Processing";
            this.tsbStopFFBT.Click += new System.EventHandler(this.tsbStopFFBT_Click);
            // 
            // tsbGoFFBT
            // 
            this.tsbGoFFBT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGoFFBT.Image = ((System.Drawing.Image)(resources.GetObject("tsbGoFFBT.Image")));
            this.tsbGoFFBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGoFFBT.Name = "tsbGoFFBT";
            this.tsbGoFFBT.Size = new System.Drawing.Size(23, 22);
            this.tsbGoFFBT.ToolTipText = "Start New Search";
            this.tsbGoFFBT.Click += new System.EventHandler(this.tsbStart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbViewFileFFBT
            // 
            this.tsbViewFileFFBT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbViewFileFFBT.Enabled = false;
            this.tsbViewFileFFBT.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewFileFFBT.Image")));
            this.tsbViewFileFFBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewFileFFBT.Name = "tsbViewFileFFBT";
            this.tsbViewFileFFBT.Size = new System.Drawing.Size(23, 22);
            this.tsbViewFileFFBT.ToolTipText = "View File";
            this.tsbViewFileFFBT.Click += new System.EventHandler(this.tsbViewFileFFBT_Click);
            // 
            // tsbAnalyzeFileFFBT
            // 
            this.tsbAnalyzeFileFFBT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAnalyzeFileFFBT.Enabled = false;
            this.tsbAnalyzeFileFFBT.Image = ((System.Drawing.Image)(resources.GetObject("tsbAnalyzeFileFFBT.Image")));
            this.tsbAnalyzeFileFFBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAnalyzeFileFFBT.Name = "tsbAnalyzeFileFFBT";
            this.tsbAnalyzeFileFFBT.Size = new System.Drawing.Size(23, 22);
            this.tsbAnalyzeFileFFBT.ToolTipText = "Analyze File";
            this.tsbAnalyzeFileFFBT.Click += new System.EventHandler(this.tsbAnalyzeFileFFBT_Click);
            // 
            // tsbFFBTCopyToClipboard
            // 
            this.tsbFFBTCopyToClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFFBTCopyToClipboard.Enabled = false;
            this.tsbFFBTCopyToClipboard.Image = ((System.Drawing.Image)(resources.GetObject("tsbFFBTCopyToClipboard.Image")));
            this.tsbFFBTCopyToClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFFBTCopyToClipboard.Name = "tsbFFBTCopyToClipboard";
            this.tsbFFBTCopyToClipboard.Size = new System.Drawing.Size(23, 22);
            this.tsbFFBTCopyToClipboard.Text = "tsbCopyToClipboard";
            this.tsbFFBTCopyToClipboard.ToolTipText = "Copy Path To Clipboard";
            this.tsbFFBTCopyToClipboard.Click += new System.EventHandler(this.tsbFFBTCopyToClipboard_Click);
            // 
            // tsbDeleteFFBT
            // 
            this.tsbDeleteFFBT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteFFBT.Enabled = false;
            this.tsbDeleteFFBT.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteFFBT.Image")));
            this.tsbDeleteFFBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteFFBT.Name = "tsbDeleteFFBT";
            this.tsbDeleteFFBT.Size = new System.Drawing.Size(23, 22);
            this.tsbDeleteFFBT.ToolTipText = "Delete Selected File(s)";
            this.tsbDeleteFFBT.Click += new System.EventHandler(this.tsbDeleteFFBT_Click);
            // 
            // tsbFileSuffixCom
            // 
            this.tsbFileSuffixCom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFileSuffixCom.Enabled = false;
            this.tsbFileSuffixCom.Image = ((System.Drawing.Image)(resources.GetObject("tsbFileSuffixCom.Image")));
            this.tsbFileSuffixCom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFileSuffixCom.Name = "tsbFileSuffixCom";
            this.tsbFileSuffixCom.Size = new System.Drawing.Size(23, 22);
            this.tsbFileSuffixCom.ToolTipText = "Get more information on this file extension from FileSuffix.com (External Websit" +
    "e)";
            this.tsbFileSuffixCom.Click += new System.EventHandler(this.tsbFileSuffixCom_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrintFFBT
            // 
            this.tsbPrintFFBT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintFFBT.Enabled = false;
            this.tsbPrintFFBT.Image = global::PCFerret.Properties.Resources.Print16X16;
            this.tsbPrintFFBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintFFBT.Name = "tsbPrintFFBT";
            this.tsbPrintFFBT.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintFFBT.ToolTipText = "Print Selected Result(s)";
            this.tsbPrintFFBT.Click += new System.EventHandler(this.tsbPrintFFBT_Click);
            // 
            // tsbSaveFFBT
            // 
            this.tsbSaveFFBT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveFFBT.Enabled = false;
            this.tsbSaveFFBT.Image = global::PCFerret.Properties.Resources.Save16x16;
            this.tsbSaveFFBT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveFFBT.Name = "tsbSaveFFBT";
            this.tsbSaveFFBT.Size = new System.Drawing.Size(23, 22);
            this.tsbSaveFFBT.ToolTipText = "Save Selected Result(s)";
            this.tsbSaveFFBT.Click += new System.EventHandler(this.tsbSaveFFBT_Click);
            // 
            // tsbFFBTHelp
            // 
            this.tsbFFBTHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbFFBTHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFFBTHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbFFBTHelp.Image")));
            this.tsbFFBTHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFFBTHelp.Name = "tsbFFBTHelp";
            this.tsbFFBTHelp.Size = new System.Drawing.Size(23, 22);
            this.tsbFFBTHelp.Text = "Help";
            this.tsbFFBTHelp.Click += new System.EventHandler(this.tsbFFBTHelp_Click);
            // 
            // ilTabs
            // 
            this.ilTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTabs.ImageStream")));
            this.ilTabs.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTabs.Images.SetKeyName(0, "icon.ico");
            this.ilTabs.Images.SetKeyName(1, "system.png");
            this.ilTabs.Images.SetKeyName(2, "reboot.png");
            this.ilTabs.Images.SetKeyName(3, "ads.png");
            this.ilTabs.Images.SetKeyName(4, "ffbt.png");
            // 
            // saveCopyADSToFile
            // 
            this.saveCopyADSToFile.DefaultExt = "*.ADS";
            this.saveCopyADSToFile.Filter = "PCFerret ADS Files|*.ADS";
            this.saveCopyADSToFile.SupportMultiDottedExtensions = true;
            this.saveCopyADSToFile.Title = "PCFerret - Enter a File Name for the separated ADS";
            // 
            // sfdADSReport
            // 
            this.sfdADSReport.DefaultExt = "*.html";
            this.sfdADSReport.FileName = "ADS-Report";
            this.sfdADSReport.Filter = "PCFerret Report Format|*.html";
            this.sfdADSReport.SupportMultiDottedExtensions = true;
            this.sfdADSReport.Title = "PCFerret - Select a File Name for your report";
            // 
            // pdADSReport
            // 
            this.pdADSReport.AllowPrintToFile = false;
            this.pdADSReport.UseEXDialog = true;
            // 
            // pdFFBTReport
            // 
            this.pdFFBTReport.UseEXDialog = true;
            // 
            // sfdFFBTReport
            // 
            this.sfdFFBTReport.DefaultExt = "*.html";
            this.sfdFFBTReport.FileName = "FFBT-Report";
            this.sfdFFBTReport.Filter = "PCFerret Report Format|*.html";
            this.sfdFFBTReport.SupportMultiDottedExtensions = true;
            this.sfdFFBTReport.Title = "PCFerret - Select a File Name for your report";
            // 
            // tsmViewFile
            // 
            this.tsmViewFile.Enabled = false;
            this.tsmViewFile.Image = ((System.Drawing.Image)(resources.GetObject("tsmViewFile.Image")));
            this.tsmViewFile.Name = "tsmViewFile";
            this.tsmViewFile.Size = new System.Drawing.Size(233, 22);
            this.tsmViewFile.Text = "&View File";
            this.tsmViewFile.ToolTipText = "View File";
            this.tsmViewFile.Click += new System.EventHandler(this.viewFileToolStripMenuItem_Click);
            // 
            // fmMain
            // 
            this.AccessibleDescription = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "fmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PCFerret";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmMain_FormClosing);
            this.Load += new System.EventHandler(this.fmMain_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.fmMain_HelpRequested);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.cmsSystemDetails.ResumeLayout(false);
            this.cmsRebootops.ResumeLayout(false);
            this.cmsADS.ResumeLayout(false);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.tpADS.ResumeLayout(false);
            this.tpADS.PerformLayout();
            this.tsADS.ResumeLayout(false);
            this.tsADS.PerformLayout();
            this.tpRebootOperations.ResumeLayout(false);
            this.tpRebootOperations.PerformLayout();
            this.tsRebootOptions.ResumeLayout(false);
            this.tsRebootOptions.PerformLayout();
            this.pnlAdditionalInfo.ResumeLayout(false);
            this.tpSystemDeatils.ResumeLayout(false);
            this.tpSystemDeatils.PerformLayout();
            this.tsSystemDetails.ResumeLayout(false);
            this.tsSystemDetails.PerformLayout();
            this.tpMain.ResumeLayout(false);
            this.tpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnalyzeFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFFBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbADS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRebootOps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSystemDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpFindFileByType.ResumeLayout(false);
            this.tpFindFileByType.PerformLayout();
            this.cmsFFBT.ResumeLayout(false);
            this.tsFindFileByType.ResumeLayout(false);
            this.tsFindFileByType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
