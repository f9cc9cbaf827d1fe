/*
 * Shows an options dialog in which each checkbox mirrors one boolean in
 * Properties.Settings.Default. fmOptions_Load copies the stored values into the boxes, and each
 * CheckedChanged handler writes its box back and saves at once, so nothing is pending when the
 * dialog closes. Two pages share one area: pnlGeneral sits inside pnlOptionsFFBT, and the menu
 * labels and icons switch pages by changing z-order and highlight colour. A caller can set
 * fIsFromFFBTTab before showing the form so that fmOptions_Shown opens on the file-type page. F1
 * on the form or the General page opens the help file at keyword "45".
 */
namespace PCFerret
{
    /// <summary>
    /// The designer-built fields below hold the form's controls; only isFromFFBTTab carries state
    /// that a caller sets from outside.
    /// </summary>
    public class fmOptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Page selector read in fmOptions_Shown; false, its default, leaves the General page in
        /// front.
        /// </summary>
        private bool isFromFFBTTab;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlOptionsMenu;
        private System.Windows.Forms.PictureBox pbOptionGeneral;
        private System.Windows.Forms.Label lblOptionFFBT;
        private System.Windows.Forms.Label lblOptionGeneral;
        private System.Windows.Forms.PictureBox pbOptionFFBT;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlOptionsFFBT;
        private System.Windows.Forms.CheckBox cbFFBTMUI;
        private System.Windows.Forms.CheckBox cbFFBTPyd;
        private System.Windows.Forms.CheckBox cbFFBTDll;
        private System.Windows.Forms.Label lblHeadingFFBT2;
        private System.Windows.Forms.Label lblHeadingFFBT1;
        private System.Windows.Forms.CheckBox cbFFBTLongWaitWarning;
        private System.Windows.Forms.Label lblHeadingFFBTx;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Panel pnlGeneral;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblHeadingGeneral;
        private System.Windows.Forms.CheckBox cbGeneralCheckForUpdatesOnStartup;
        private System.Windows.Forms.Label lblHelpL2;
        private System.Windows.Forms.Label lblHelpL1;
        private System.Windows.Forms.CheckBox cbFFBTAX;
        private System.Windows.Forms.CheckBox cbFFBTDIC;
        private System.Windows.Forms.CheckBox cbFFBTRLL;
        private System.Windows.Forms.CheckBox cbFFBTOCX;
        private System.Windows.Forms.CheckBox cbFFBTSYS;
        private System.Windows.Forms.CheckBox cbFFBTTLB;
        private System.Windows.Forms.Label lblHeadingFFBT6;
        private System.Windows.Forms.Label lblHeadingFFBT5;
        private System.Windows.Forms.Label lblHeadingFFBT4;
        private System.Windows.Forms.Label lblHeadingFFBT3;
        private System.Windows.Forms.CheckBox cbFFBTETL;
        private System.Windows.Forms.Label lblHeadingFFBT9;
        private System.Windows.Forms.CheckBox cbFFBTMSP;
        private System.Windows.Forms.CheckBox cbFFBTMSM;
        private System.Windows.Forms.CheckBox cbFFBTKIC;
        private System.Windows.Forms.CheckBox cbFFBTDAT;
        private System.Windows.Forms.CheckBox cbFFBTMSI;
        private System.Windows.Forms.Label lblHeadingFFBT8;
        private System.Windows.Forms.Label lblHeadingFFBT7;

        public fmOptions()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set this before the form is shown. fmOptions_Shown reads it only when the form is first
        /// displayed, so changing it afterwards does not switch pages.
        /// </summary>
        public bool fIsFromFFBTTab
        {
            get { return isFromFFBTTab; }
            set { isFromFFBTTab = value; }
        }

        /// <summary>
        /// Only closes the form. Each checkbox has already saved its setting when it was toggled,
        /// so there is no apply or cancel step to run here.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void pnlOptionsFFBT_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void lblHeader_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Shows the General page; the pbOptionGeneral icon is wired to this handler too.
        /// pnlGeneral is a child of pnlOptionsFFBT, so bringing it to the front covers the
        /// file-type checkboxes inside the same panel. SteelBlue marks the selected menu entry and
        /// Black marks the other.
        /// </summary>
        private void lblOptionGeneral_Click(object sender, System.EventArgs e)
        {
            pnlGeneral.BringToFront();
            lblOptionGeneral.ForeColor = System.Drawing.Color.SteelBlue;
            lblOptionFFBT.ForeColor = System.Drawing.Color.Black;
            pnlOptionsFFBT.SendToBack();
        }

        /// <summary>
        /// Reverse of lblOptionGeneral_Click, and also wired to the pbOptionFFBT icon. Sending
        /// pnlGeneral to the back of pnlOptionsFFBT's children uncovers the file-type checkboxes.
        /// fmOptions_Shown repeats these four steps, so a change to one should be made in the
        /// other.
        /// </summary>
        private void lbloptionFFBT_Click(object sender, System.EventArgs e)
        {
            pnlOptionsFFBT.BringToFront();
            lblOptionGeneral.ForeColor = System.Drawing.Color.Black;
            lblOptionFFBT.ForeColor = System.Drawing.Color.SteelBlue;
            pnlGeneral.SendToBack();
        }

        private void pnlGeneral_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Opens the help file named by PCFGlobals.helpPath at keyword "45", the same topic the
            // form-level handler uses.
            System.Windows.Forms.Help.ShowHelp(this, LanviTra.PCFGlobals.helpPath, "45");
        }

        private void cbGeneralCheckForUpdatesOnStartup_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowHelp(this, LanviTra.PCFGlobals.helpPath, "45");
        }

        /// <summary>
        /// F1 on the form shows the same topic as F1 on the General page.
        /// </summary>
        private void fmOptions_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowHelp(this, LanviTra.PCFGlobals.helpPath, "45");
        }

        /// <summary>
        /// This pattern is shared by each checkbox handler below: copy Checked into the matching
        /// setting, then call Save so the value persists right away. Exceptions from either step
        /// are caught and dropped, so the dialog stays open and the box keeps its new state.
        /// </summary>
        private void cbFFBTLongWaitWarning_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTLongWaitWarning.Checked)
                {
                    Properties.Settings.Default.FFBTLongWaitWarning = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTLongWaitWarning = false;
                }
                // Save runs on every toggle, and closing the form performs no further save.
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the stored settings into the checkboxes before the form first appears.
        /// InitializeComponent starts every box checked, so only a setting stored as false changes
        /// its box and fires that box's CheckedChanged handler. For example, FFBTDll = false
        /// unchecks cbFFBTDll; its handler then stores false again and saves. Each line touches a
        /// separate setting, so their order does not matter.
        /// </summary>
        private void fmOptions_Load(object sender, System.EventArgs e)
        {
            cbFFBTLongWaitWarning.Checked = Properties.Settings.Default.FFBTLongWaitWarning;
            // The only General-page setting; the other sixteen lines feed checkboxes on the
            // file-type page.
            cbGeneralCheckForUpdatesOnStartup.Checked = Properties.Settings.Default.GeneralCheckForUpdatesOnStartup;
            cbFFBTDll.Checked = Properties.Settings.Default.FFBTDll;
            cbFFBTPyd.Checked = Properties.Settings.Default.FFBTPyd;
            cbFFBTMUI.Checked = Properties.Settings.Default.FFBTMUI;
            cbFFBTTLB.Checked = Properties.Settings.Default.FFBTTLB;
            cbFFBTSYS.Checked = Properties.Settings.Default.FFBTSYS;
            cbFFBTOCX.Checked = Properties.Settings.Default.FFBTOCX;
            cbFFBTAX.Checked = Properties.Settings.Default.FFBTAX;
            cbFFBTRLL.Checked = Properties.Settings.Default.FFBTRLL;
            cbFFBTDIC.Checked = Properties.Settings.Default.FFBTDIC;
            cbFFBTETL.Checked = Properties.Settings.Default.FFBTETL;
            cbFFBTMSI.Checked = Properties.Settings.Default.FFBTMSI;
            cbFFBTDAT.Checked = Properties.Settings.Default.FFBTDAT;
            cbFFBTKIC.Checked = Properties.Settings.Default.FFBTKIC;
            cbFFBTMSM.Checked = Properties.Settings.Default.FFBTMSM;
            cbFFBTMSP.Checked = Properties.Settings.Default.FFBTMSP;
        }

        /// <summary>
        /// Same write-and-save pattern as cbFFBTLongWaitWarning_CheckedChanged, applied to the
        /// General page's update-check setting.
        /// </summary>
        private void cbGeneralCheckForUpdatesOnStartup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbGeneralCheckForUpdatesOnStartup.Checked)
                {
                    Properties.Settings.Default.GeneralCheckForUpdatesOnStartup = true;
                }
                else
                {
                    Properties.Settings.Default.GeneralCheckForUpdatesOnStartup = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// First box of the executable-files group. The PYD, MUI, TLB, SYS, OCX, AX, RLL and DIC
        /// handlers below follow the same pattern, each bound to its matching setting.
        /// </summary>
        private void cbFFBTDll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTDll.Checked)
                {
                    Properties.Settings.Default.FFBTDll = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTDll = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTPyd_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTPyd.Checked)
                {
                    Properties.Settings.Default.FFBTPyd = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTPyd = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTMUI_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTMUI.Checked)
                {
                    Properties.Settings.Default.FFBTMUI = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTMUI = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTTLB_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTTLB.Checked)
                {
                    Properties.Settings.Default.FFBTTLB = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTTLB = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTSYS_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTSYS.Checked)
                {
                    Properties.Settings.Default.FFBTSYS = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTSYS = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTOCX_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTOCX.Checked)
                {
                    Properties.Settings.Default.FFBTOCX = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTOCX = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTAX_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTAX.Checked)
                {
                    Properties.Settings.Default.FFBTAX = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTAX = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTRLL_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTRLL.Checked)
                {
                    Properties.Settings.Default.FFBTRLL = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTRLL = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTDIC_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTDIC.Checked)
                {
                    Properties.Settings.Default.FFBTDIC = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTDIC = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The only box in the image-files group; it is stored exactly like the others.
        /// </summary>
        private void cbFFBTETL_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTETL.Checked)
                {
                    Properties.Settings.Default.FFBTETL = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTETL = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs after fmOptions_Load, once the form is first displayed. When fIsFromFFBTTab is
        /// false, nothing changes and the designer layout stays: pnlGeneral was added to
        /// pnlOptionsFFBT first, which puts it on top, and the General label already starts
        /// SteelBlue. When the flag is true, the same four steps as lbloptionFFBT_Click select the
        /// file-type page.
        /// </summary>
        private void fmOptions_Shown(object sender, System.EventArgs e)
        {
            if (fIsFromFFBTTab)
            {
                pnlOptionsFFBT.BringToFront();
                lblOptionGeneral.ForeColor = System.Drawing.Color.Black;
                lblOptionFFBT.ForeColor = System.Drawing.Color.SteelBlue;
                pnlGeneral.SendToBack();
            }
        }

        /// <summary>
        /// First of the five boxes in the "Other" files group (MSI, DAT, KIC, MSM, MSP); each one
        /// is handled the same way as the executable-group boxes.
        /// </summary>
        private void cbFFBTMSI_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTMSI.Checked)
                {
                    Properties.Settings.Default.FFBTMSI = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTMSI = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTDAT_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTDAT.Checked)
                {
                    Properties.Settings.Default.FFBTDAT = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTDAT = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTKIC_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTKIC.Checked)
                {
                    Properties.Settings.Default.FFBTKIC = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTKIC = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void cbFFBTMSM_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTMSM.Checked)
                {
                    Properties.Settings.Default.FFBTMSM = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTMSM = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Last box of the "Other" group, bound to the FFBTMSP setting.
        /// </summary>
        private void cbFFBTMSP_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbFFBTMSP.Checked)
                {
                    Properties.Settings.Default.FFBTMSP = true;
                }
                else
                {
                    Properties.Settings.Default.FFBTMSP = false;
                }
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base.Dispose then handles the
            // form itself and the controls added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls, loads the images and the icon from the form's
        /// resources, and attaches the Load, Shown, click, help and CheckedChanged handlers. Every
        /// checkbox is created checked, and that is what decides whether fmOptions_Load raises a
        /// box's CheckedChanged. Layout is suspended during setup and resumed at the end, so
        /// positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmOptions));
            this.pnlOptionsMenu = new System.Windows.Forms.Panel();
            this.lblHelpL2 = new System.Windows.Forms.Label();
            this.lblHelpL1 = new System.Windows.Forms.Label();
            this.pbOptionFFBT = new System.Windows.Forms.PictureBox();
            this.pbOptionGeneral = new System.Windows.Forms.PictureBox();
            this.lblOptionFFBT = new System.Windows.Forms.Label();
            this.lblOptionGeneral = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlOptionsFFBT = new System.Windows.Forms.Panel();
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblHeadingGeneral = new System.Windows.Forms.Label();
            this.cbGeneralCheckForUpdatesOnStartup = new System.Windows.Forms.CheckBox();
            this.cbFFBTMSP = new System.Windows.Forms.CheckBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblHeadingFFBTx = new System.Windows.Forms.Label();
            this.cbFFBTLongWaitWarning = new System.Windows.Forms.CheckBox();
            this.lblHeadingFFBT9 = new System.Windows.Forms.Label();
            this.cbFFBTMSM = new System.Windows.Forms.CheckBox();
            this.cbFFBTKIC = new System.Windows.Forms.CheckBox();
            this.cbFFBTDAT = new System.Windows.Forms.CheckBox();
            this.cbFFBTMSI = new System.Windows.Forms.CheckBox();
            this.lblHeadingFFBT8 = new System.Windows.Forms.Label();
            this.lblHeadingFFBT7 = new System.Windows.Forms.Label();
            this.cbFFBTETL = new System.Windows.Forms.CheckBox();
            this.lblHeadingFFBT6 = new System.Windows.Forms.Label();
            this.lblHeadingFFBT5 = new System.Windows.Forms.Label();
            this.lblHeadingFFBT4 = new System.Windows.Forms.Label();
            this.lblHeadingFFBT3 = new System.Windows.Forms.Label();
            this.cbFFBTAX = new System.Windows.Forms.CheckBox();
            this.cbFFBTDIC = new System.Windows.Forms.CheckBox();
            this.cbFFBTRLL = new System.Windows.Forms.CheckBox();
            this.cbFFBTOCX = new System.Windows.Forms.CheckBox();
            this.cbFFBTSYS = new System.Windows.Forms.CheckBox();
            this.cbFFBTTLB = new System.Windows.Forms.CheckBox();
            this.cbFFBTMUI = new System.Windows.Forms.CheckBox();
            this.cbFFBTPyd = new System.Windows.Forms.CheckBox();
            this.cbFFBTDll = new System.Windows.Forms.CheckBox();
            this.lblHeadingFFBT2 = new System.Windows.Forms.Label();
            this.lblHeadingFFBT1 = new System.Windows.Forms.Label();
            this.pnlOptionsMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOptionFFBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOptionGeneral)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.pnlOptionsFFBT.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOptionsMenu
            // 
            this.pnlOptionsMenu.BackColor = System.Drawing.Color.White;
            this.pnlOptionsMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOptionsMenu.Controls.Add(this.lblHelpL2);
            this.pnlOptionsMenu.Controls.Add(this.lblHelpL1);
            this.pnlOptionsMenu.Controls.Add(this.pbOptionFFBT);
            this.pnlOptionsMenu.Controls.Add(this.pbOptionGeneral);
            this.pnlOptionsMenu.Controls.Add(this.lblOptionFFBT);
            this.pnlOptionsMenu.Controls.Add(this.lblOptionGeneral);
            this.pnlOptionsMenu.Location = new System.Drawing.Point(1, 0);
            this.pnlOptionsMenu.Name = "pnlOptionsMenu";
            this.pnlOptionsMenu.Size = new System.Drawing.Size(166, 436);
            this.pnlOptionsMenu.TabIndex = 0;
            // 
            // lblHelpL2
            // 
            this.lblHelpL2.AutoSize = true;
            this.lblHelpL2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHelpL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelpL2.Location = new System.Drawing.Point(7, 408);
            this.lblHelpL2.Name = "lblHelpL2";
            this.lblHelpL2.Size = new System.Drawing.Size(151, 15);
            this.lblHelpL2.TabIndex = 13;
            this.lblHelpL2.Text = "Press the F1 Key For Help.";
            // 
            // lblHelpL1
            // 
            this.lblHelpL1.AutoSize = true;
            this.lblHelpL1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHelpL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelpL1.Location = new System.Drawing.Point(7, 393);
            this.lblHelpL1.Name = "lblHelpL1";
            this.lblHelpL1.Size = new System.Drawing.Size(125, 15);
            this.lblHelpL1.TabIndex = 12;
            this.lblHelpL1.Text = "For More Information,";
            // 
            // pbOptionFFBT
            // 
            this.pbOptionFFBT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbOptionFFBT.Image = ((System.Drawing.Image)(resources.GetObject("pbOptionFFBT.Image")));
            this.pbOptionFFBT.Location = new System.Drawing.Point(13, 45);
            this.pbOptionFFBT.Name = "pbOptionFFBT";
            this.pbOptionFFBT.Size = new System.Drawing.Size(18, 18);
            this.pbOptionFFBT.TabIndex = 2;
            this.pbOptionFFBT.TabStop = false;
            this.pbOptionFFBT.Click += new System.EventHandler(this.lbloptionFFBT_Click);
            // 
            // pbOptionGeneral
            // 
            this.pbOptionGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbOptionGeneral.Image = ((System.Drawing.Image)(resources.GetObject("pbOptionGeneral.Image")));
            this.pbOptionGeneral.Location = new System.Drawing.Point(13, 14);
            this.pbOptionGeneral.Name = "pbOptionGeneral";
            this.pbOptionGeneral.Size = new System.Drawing.Size(18, 18);
            this.pbOptionGeneral.TabIndex = 1;
            this.pbOptionGeneral.TabStop = false;
            this.pbOptionGeneral.Click += new System.EventHandler(this.lblOptionGeneral_Click);
            // 
            // lblOptionFFBT
            // 
            this.lblOptionFFBT.AutoSize = true;
            this.lblOptionFFBT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOptionFFBT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptionFFBT.Location = new System.Drawing.Point(33, 44);
            this.lblOptionFFBT.Name = "lblOptionFFBT";
            this.lblOptionFFBT.Size = new System.Drawing.Size(124, 17);
            this.lblOptionFFBT.TabIndex = 1;
            this.lblOptionFFBT.Text = "Find Files By Type";
            this.lblOptionFFBT.Click += new System.EventHandler(this.lbloptionFFBT_Click);
            // 
            // lblOptionGeneral
            // 
            this.lblOptionGeneral.AutoSize = true;
            this.lblOptionGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOptionGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptionGeneral.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblOptionGeneral.Location = new System.Drawing.Point(33, 13);
            this.lblOptionGeneral.Name = "lblOptionGeneral";
            this.lblOptionGeneral.Size = new System.Drawing.Size(59, 17);
            this.lblOptionGeneral.TabIndex = 1;
            this.lblOptionGeneral.Text = "General";
            this.lblOptionGeneral.Click += new System.EventHandler(this.lblOptionGeneral_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Location = new System.Drawing.Point(-1, 435);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(451, 49);
            this.pnlButtons.TabIndex = 17;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(186, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 40);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "         Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 484);
            this.splitter1.TabIndex = 18;
            this.splitter1.TabStop = false;
            // 
            // pnlOptionsFFBT
            // 
            this.pnlOptionsFFBT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOptionsFFBT.Controls.Add(this.pnlGeneral);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTMSP);
            this.pnlOptionsFFBT.Controls.Add(this.pnlHeader);
            this.pnlOptionsFFBT.Controls.Add(this.lblHeadingFFBTx);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTLongWaitWarning);
            this.pnlOptionsFFBT.Controls.Add(this.lblHeadingFFBT9);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTMSM);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTKIC);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTDAT);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTMSI);
            this.pnlOptionsFFBT.Controls.Add(this.lblHeadingFFBT8);
            this.pnlOptionsFFBT.Controls.Add(this.lblHeadingFFBT7);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTETL);
            this.pnlOptionsFFBT.Controls.Add(this.lblHeadingFFBT6);
            this.pnlOptionsFFBT.Controls.Add(this.lblHeadingFFBT5);
            this.pnlOptionsFFBT.Controls.Add(this.lblHeadingFFBT4);
            this.pnlOptionsFFBT.Controls.Add(this.lblHeadingFFBT3);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTAX);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTDIC);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTRLL);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTOCX);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTSYS);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTTLB);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTMUI);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTPyd);
            this.pnlOptionsFFBT.Controls.Add(this.cbFFBTDll);
            this.pnlOptionsFFBT.Controls.Add(this.lblHeadingFFBT2);
            this.pnlOptionsFFBT.Controls.Add(this.lblHeadingFFBT1);
            this.pnlOptionsFFBT.Location = new System.Drawing.Point(166, 0);
            this.pnlOptionsFFBT.Name = "pnlOptionsFFBT";
            this.pnlOptionsFFBT.Size = new System.Drawing.Size(284, 436);
            this.pnlOptionsFFBT.TabIndex = 19;
            this.pnlOptionsFFBT.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlOptionsFFBT_Paint);
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGeneral.Controls.Add(this.panel2);
            this.pnlGeneral.Controls.Add(this.cbGeneralCheckForUpdatesOnStartup);
            this.pnlGeneral.Location = new System.Drawing.Point(-1, -1);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(284, 436);
            this.pnlGeneral.TabIndex = 20;
            this.pnlGeneral.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pnlGeneral_HelpRequested);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel2.Controls.Add(this.lblHeadingGeneral);
            this.panel2.Location = new System.Drawing.Point(-1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(283, 32);
            this.panel2.TabIndex = 10;
            // 
            // lblHeadingGeneral
            // 
            this.lblHeadingGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingGeneral.Location = new System.Drawing.Point(11, 1);
            this.lblHeadingGeneral.Name = "lblHeadingGeneral";
            this.lblHeadingGeneral.Size = new System.Drawing.Size(258, 26);
            this.lblHeadingGeneral.TabIndex = 0;
            this.lblHeadingGeneral.Text = "General";
            this.lblHeadingGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbGeneralCheckForUpdatesOnStartup
            // 
            this.cbGeneralCheckForUpdatesOnStartup.AutoSize = true;
            this.cbGeneralCheckForUpdatesOnStartup.Checked = true;
            this.cbGeneralCheckForUpdatesOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGeneralCheckForUpdatesOnStartup.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGeneralCheckForUpdatesOnStartup.Location = new System.Drawing.Point(37, 41);
            this.cbGeneralCheckForUpdatesOnStartup.Name = "cbGeneralCheckForUpdatesOnStartup";
            this.cbGeneralCheckForUpdatesOnStartup.Size = new System.Drawing.Size(221, 21);
            this.cbGeneralCheckForUpdatesOnStartup.TabIndex = 8;
            this.cbGeneralCheckForUpdatesOnStartup.Text = "Check For Updates On Startup";
            this.cbGeneralCheckForUpdatesOnStartup.UseVisualStyleBackColor = true;
            this.cbGeneralCheckForUpdatesOnStartup.CheckedChanged += new System.EventHandler(this.cbGeneralCheckForUpdatesOnStartup_CheckedChanged);
            // 
            // cbFFBTMSP
            // 
            this.cbFFBTMSP.AutoSize = true;
            this.cbFFBTMSP.Checked = true;
            this.cbFFBTMSP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTMSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTMSP.Location = new System.Drawing.Point(11, 352);
            this.cbFFBTMSP.Name = "cbFFBTMSP";
            this.cbFFBTMSP.Size = new System.Drawing.Size(56, 21);
            this.cbFFBTMSP.TabIndex = 26;
            this.cbFFBTMSP.Text = "MSP";
            this.cbFFBTMSP.UseVisualStyleBackColor = true;
            this.cbFFBTMSP.CheckedChanged += new System.EventHandler(this.cbFFBTMSP_CheckedChanged);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnlHeader.Controls.Add(this.lblHeader);
            this.pnlHeader.Location = new System.Drawing.Point(-1, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(283, 32);
            this.pnlHeader.TabIndex = 10;
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(11, 1);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(258, 26);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Find Files By Type";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeader.Click += new System.EventHandler(this.lblHeader_Click);
            // 
            // lblHeadingFFBTx
            // 
            this.lblHeadingFFBTx.AutoSize = true;
            this.lblHeadingFFBTx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingFFBTx.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeadingFFBTx.Location = new System.Drawing.Point(8, 385);
            this.lblHeadingFFBTx.Name = "lblHeadingFFBTx";
            this.lblHeadingFFBTx.Size = new System.Drawing.Size(129, 17);
            this.lblHeadingFFBTx.TabIndex = 9;
            this.lblHeadingFFBTx.Text = "Warning Messages";
            // 
            // cbFFBTLongWaitWarning
            // 
            this.cbFFBTLongWaitWarning.AutoSize = true;
            this.cbFFBTLongWaitWarning.Checked = true;
            this.cbFFBTLongWaitWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTLongWaitWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTLongWaitWarning.Location = new System.Drawing.Point(11, 405);
            this.cbFFBTLongWaitWarning.Name = "cbFFBTLongWaitWarning";
            this.cbFFBTLongWaitWarning.Size = new System.Drawing.Size(198, 21);
            this.cbFFBTLongWaitWarning.TabIndex = 14;
            this.cbFFBTLongWaitWarning.Text = "Display Long Wait Warning";
            this.cbFFBTLongWaitWarning.UseVisualStyleBackColor = true;
            this.cbFFBTLongWaitWarning.CheckedChanged += new System.EventHandler(this.cbFFBTLongWaitWarning_CheckedChanged);
            // 
            // lblHeadingFFBT9
            // 
            this.lblHeadingFFBT9.AutoSize = true;
            this.lblHeadingFFBT9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingFFBT9.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeadingFFBT9.Location = new System.Drawing.Point(8, 304);
            this.lblHeadingFFBT9.Name = "lblHeadingFFBT9";
            this.lblHeadingFFBT9.Size = new System.Drawing.Size(225, 17);
            this.lblHeadingFFBT9.TabIndex = 30;
            this.lblHeadingFFBT9.Text = "When Searching For \"Other\" Files:";
            // 
            // cbFFBTMSM
            // 
            this.cbFFBTMSM.AutoSize = true;
            this.cbFFBTMSM.Checked = true;
            this.cbFFBTMSM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTMSM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTMSM.Location = new System.Drawing.Point(188, 327);
            this.cbFFBTMSM.Name = "cbFFBTMSM";
            this.cbFFBTMSM.Size = new System.Drawing.Size(58, 21);
            this.cbFFBTMSM.TabIndex = 25;
            this.cbFFBTMSM.Text = "MSM";
            this.cbFFBTMSM.UseVisualStyleBackColor = true;
            this.cbFFBTMSM.CheckedChanged += new System.EventHandler(this.cbFFBTMSM_CheckedChanged);
            // 
            // cbFFBTKIC
            // 
            this.cbFFBTKIC.AutoSize = true;
            this.cbFFBTKIC.Checked = true;
            this.cbFFBTKIC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTKIC.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTKIC.Location = new System.Drawing.Point(131, 327);
            this.cbFFBTKIC.Name = "cbFFBTKIC";
            this.cbFFBTKIC.Size = new System.Drawing.Size(48, 21);
            this.cbFFBTKIC.TabIndex = 24;
            this.cbFFBTKIC.Text = "KIC";
            this.cbFFBTKIC.UseVisualStyleBackColor = true;
            this.cbFFBTKIC.CheckedChanged += new System.EventHandler(this.cbFFBTKIC_CheckedChanged);
            // 
            // cbFFBTDAT
            // 
            this.cbFFBTDAT.AutoSize = true;
            this.cbFFBTDAT.Checked = true;
            this.cbFFBTDAT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTDAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTDAT.Location = new System.Drawing.Point(70, 327);
            this.cbFFBTDAT.Name = "cbFFBTDAT";
            this.cbFFBTDAT.Size = new System.Drawing.Size(55, 21);
            this.cbFFBTDAT.TabIndex = 23;
            this.cbFFBTDAT.Text = "DAT";
            this.cbFFBTDAT.UseVisualStyleBackColor = true;
            this.cbFFBTDAT.CheckedChanged += new System.EventHandler(this.cbFFBTDAT_CheckedChanged);
            // 
            // cbFFBTMSI
            // 
            this.cbFFBTMSI.AutoSize = true;
            this.cbFFBTMSI.Checked = true;
            this.cbFFBTMSI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTMSI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTMSI.Location = new System.Drawing.Point(11, 327);
            this.cbFFBTMSI.Name = "cbFFBTMSI";
            this.cbFFBTMSI.Size = new System.Drawing.Size(50, 21);
            this.cbFFBTMSI.TabIndex = 22;
            this.cbFFBTMSI.Text = "MSI";
            this.cbFFBTMSI.UseVisualStyleBackColor = true;
            this.cbFFBTMSI.CheckedChanged += new System.EventHandler(this.cbFFBTMSI_CheckedChanged);
            // 
            // lblHeadingFFBT8
            // 
            this.lblHeadingFFBT8.AutoSize = true;
            this.lblHeadingFFBT8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingFFBT8.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeadingFFBT8.Location = new System.Drawing.Point(8, 287);
            this.lblHeadingFFBT8.Name = "lblHeadingFFBT8";
            this.lblHeadingFFBT8.Size = new System.Drawing.Size(262, 17);
            this.lblHeadingFFBT8.TabIndex = 21;
            this.lblHeadingFFBT8.Text = "Files With The Following File Extensions,";
            // 
            // lblHeadingFFBT7
            // 
            this.lblHeadingFFBT7.AutoSize = true;
            this.lblHeadingFFBT7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingFFBT7.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeadingFFBT7.Location = new System.Drawing.Point(8, 270);
            this.lblHeadingFFBT7.Name = "lblHeadingFFBT7";
            this.lblHeadingFFBT7.Size = new System.Drawing.Size(270, 17);
            this.lblHeadingFFBT7.TabIndex = 20;
            this.lblHeadingFFBT7.Text = "Reduce False Positives By Not Displaying";
            // 
            // cbFFBTETL
            // 
            this.cbFFBTETL.AutoSize = true;
            this.cbFFBTETL.Checked = true;
            this.cbFFBTETL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTETL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTETL.Location = new System.Drawing.Point(11, 235);
            this.cbFFBTETL.Name = "cbFFBTETL";
            this.cbFFBTETL.Size = new System.Drawing.Size(53, 21);
            this.cbFFBTETL.TabIndex = 19;
            this.cbFFBTETL.Text = "ETL";
            this.cbFFBTETL.UseVisualStyleBackColor = true;
            this.cbFFBTETL.CheckedChanged += new System.EventHandler(this.cbFFBTETL_CheckedChanged);
            // 
            // lblHeadingFFBT6
            // 
            this.lblHeadingFFBT6.AutoSize = true;
            this.lblHeadingFFBT6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingFFBT6.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeadingFFBT6.Location = new System.Drawing.Point(8, 215);
            this.lblHeadingFFBT6.Name = "lblHeadingFFBT6";
            this.lblHeadingFFBT6.Size = new System.Drawing.Size(217, 17);
            this.lblHeadingFFBT6.TabIndex = 18;
            this.lblHeadingFFBT6.Text = "When Searching For Image Files:";
            // 
            // lblHeadingFFBT5
            // 
            this.lblHeadingFFBT5.AutoSize = true;
            this.lblHeadingFFBT5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingFFBT5.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeadingFFBT5.Location = new System.Drawing.Point(8, 198);
            this.lblHeadingFFBT5.Name = "lblHeadingFFBT5";
            this.lblHeadingFFBT5.Size = new System.Drawing.Size(255, 17);
            this.lblHeadingFFBT5.TabIndex = 17;
            this.lblHeadingFFBT5.Text = "Files With The Following File Extension,";
            // 
            // lblHeadingFFBT4
            // 
            this.lblHeadingFFBT4.AutoSize = true;
            this.lblHeadingFFBT4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingFFBT4.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeadingFFBT4.Location = new System.Drawing.Point(8, 181);
            this.lblHeadingFFBT4.Name = "lblHeadingFFBT4";
            this.lblHeadingFFBT4.Size = new System.Drawing.Size(270, 17);
            this.lblHeadingFFBT4.TabIndex = 16;
            this.lblHeadingFFBT4.Text = "Reduce False Positives By Not Displaying";
            // 
            // lblHeadingFFBT3
            // 
            this.lblHeadingFFBT3.AutoSize = true;
            this.lblHeadingFFBT3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingFFBT3.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeadingFFBT3.Location = new System.Drawing.Point(8, 75);
            this.lblHeadingFFBT3.Name = "lblHeadingFFBT3";
            this.lblHeadingFFBT3.Size = new System.Drawing.Size(248, 17);
            this.lblHeadingFFBT3.TabIndex = 15;
            this.lblHeadingFFBT3.Text = "When Searching For Executable Files:";
            // 
            // cbFFBTAX
            // 
            this.cbFFBTAX.AutoSize = true;
            this.cbFFBTAX.Checked = true;
            this.cbFFBTAX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTAX.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTAX.Location = new System.Drawing.Point(11, 150);
            this.cbFFBTAX.Name = "cbFFBTAX";
            this.cbFFBTAX.Size = new System.Drawing.Size(45, 21);
            this.cbFFBTAX.TabIndex = 13;
            this.cbFFBTAX.Text = "AX";
            this.cbFFBTAX.UseVisualStyleBackColor = true;
            this.cbFFBTAX.CheckedChanged += new System.EventHandler(this.cbFFBTAX_CheckedChanged);
            // 
            // cbFFBTDIC
            // 
            this.cbFFBTDIC.AutoSize = true;
            this.cbFFBTDIC.Checked = true;
            this.cbFFBTDIC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTDIC.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTDIC.Location = new System.Drawing.Point(188, 123);
            this.cbFFBTDIC.Name = "cbFFBTDIC";
            this.cbFFBTDIC.Size = new System.Drawing.Size(49, 21);
            this.cbFFBTDIC.TabIndex = 11;
            this.cbFFBTDIC.Text = "DIC";
            this.cbFFBTDIC.UseVisualStyleBackColor = true;
            this.cbFFBTDIC.CheckedChanged += new System.EventHandler(this.cbFFBTDIC_CheckedChanged);
            // 
            // cbFFBTRLL
            // 
            this.cbFFBTRLL.AutoSize = true;
            this.cbFFBTRLL.Checked = true;
            this.cbFFBTRLL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTRLL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTRLL.Location = new System.Drawing.Point(131, 123);
            this.cbFFBTRLL.Name = "cbFFBTRLL";
            this.cbFFBTRLL.Size = new System.Drawing.Size(53, 21);
            this.cbFFBTRLL.TabIndex = 10;
            this.cbFFBTRLL.Text = "RLL";
            this.cbFFBTRLL.UseVisualStyleBackColor = true;
            this.cbFFBTRLL.CheckedChanged += new System.EventHandler(this.cbFFBTRLL_CheckedChanged);
            // 
            // cbFFBTOCX
            // 
            this.cbFFBTOCX.AutoSize = true;
            this.cbFFBTOCX.Checked = true;
            this.cbFFBTOCX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTOCX.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTOCX.Location = new System.Drawing.Point(70, 123);
            this.cbFFBTOCX.Name = "cbFFBTOCX";
            this.cbFFBTOCX.Size = new System.Drawing.Size(56, 21);
            this.cbFFBTOCX.TabIndex = 9;
            this.cbFFBTOCX.Text = "OCX";
            this.cbFFBTOCX.UseVisualStyleBackColor = true;
            this.cbFFBTOCX.CheckedChanged += new System.EventHandler(this.cbFFBTOCX_CheckedChanged);
            // 
            // cbFFBTSYS
            // 
            this.cbFFBTSYS.AutoSize = true;
            this.cbFFBTSYS.Checked = true;
            this.cbFFBTSYS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTSYS.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTSYS.Location = new System.Drawing.Point(11, 123);
            this.cbFFBTSYS.Name = "cbFFBTSYS";
            this.cbFFBTSYS.Size = new System.Drawing.Size(54, 21);
            this.cbFFBTSYS.TabIndex = 8;
            this.cbFFBTSYS.Text = "SYS";
            this.cbFFBTSYS.UseVisualStyleBackColor = true;
            this.cbFFBTSYS.CheckedChanged += new System.EventHandler(this.cbFFBTSYS_CheckedChanged);
            // 
            // cbFFBTTLB
            // 
            this.cbFFBTTLB.AutoSize = true;
            this.cbFFBTTLB.Checked = true;
            this.cbFFBTTLB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTTLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTTLB.Location = new System.Drawing.Point(188, 98);
            this.cbFFBTTLB.Name = "cbFFBTTLB";
            this.cbFFBTTLB.Size = new System.Drawing.Size(53, 21);
            this.cbFFBTTLB.TabIndex = 7;
            this.cbFFBTTLB.Text = "TLB";
            this.cbFFBTTLB.UseVisualStyleBackColor = true;
            this.cbFFBTTLB.CheckedChanged += new System.EventHandler(this.cbFFBTTLB_CheckedChanged);
            // 
            // cbFFBTMUI
            // 
            this.cbFFBTMUI.AutoSize = true;
            this.cbFFBTMUI.Checked = true;
            this.cbFFBTMUI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTMUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTMUI.Location = new System.Drawing.Point(131, 98);
            this.cbFFBTMUI.Name = "cbFFBTMUI";
            this.cbFFBTMUI.Size = new System.Drawing.Size(51, 21);
            this.cbFFBTMUI.TabIndex = 6;
            this.cbFFBTMUI.Text = "MUI";
            this.cbFFBTMUI.UseVisualStyleBackColor = true;
            this.cbFFBTMUI.CheckedChanged += new System.EventHandler(this.cbFFBTMUI_CheckedChanged);
            // 
            // cbFFBTPyd
            // 
            this.cbFFBTPyd.AutoSize = true;
            this.cbFFBTPyd.Checked = true;
            this.cbFFBTPyd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTPyd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTPyd.Location = new System.Drawing.Point(70, 98);
            this.cbFFBTPyd.Name = "cbFFBTPyd";
            this.cbFFBTPyd.Size = new System.Drawing.Size(55, 21);
            this.cbFFBTPyd.TabIndex = 5;
            this.cbFFBTPyd.Text = "PYD";
            this.cbFFBTPyd.UseVisualStyleBackColor = true;
            this.cbFFBTPyd.CheckedChanged += new System.EventHandler(this.cbFFBTPyd_CheckedChanged);
            // 
            // cbFFBTDll
            // 
            this.cbFFBTDll.AutoSize = true;
            this.cbFFBTDll.Checked = true;
            this.cbFFBTDll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTDll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFFBTDll.Location = new System.Drawing.Point(11, 98);
            this.cbFFBTDll.Name = "cbFFBTDll";
            this.cbFFBTDll.Size = new System.Drawing.Size(53, 21);
            this.cbFFBTDll.TabIndex = 4;
            this.cbFFBTDll.Text = "DLL";
            this.cbFFBTDll.UseVisualStyleBackColor = true;
            this.cbFFBTDll.CheckedChanged += new System.EventHandler(this.cbFFBTDll_CheckedChanged);
            // 
            // lblHeadingFFBT2
            // 
            this.lblHeadingFFBT2.AutoSize = true;
            this.lblHeadingFFBT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingFFBT2.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeadingFFBT2.Location = new System.Drawing.Point(8, 58);
            this.lblHeadingFFBT2.Name = "lblHeadingFFBT2";
            this.lblHeadingFFBT2.Size = new System.Drawing.Size(262, 17);
            this.lblHeadingFFBT2.TabIndex = 3;
            this.lblHeadingFFBT2.Text = "Files With The Following File Extensions,";
            // 
            // lblHeadingFFBT1
            // 
            this.lblHeadingFFBT1.AutoSize = true;
            this.lblHeadingFFBT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingFFBT1.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeadingFFBT1.Location = new System.Drawing.Point(8, 41);
            this.lblHeadingFFBT1.Name = "lblHeadingFFBT1";
            this.lblHeadingFFBT1.Size = new System.Drawing.Size(270, 17);
            this.lblHeadingFFBT1.TabIndex = 2;
            this.lblHeadingFFBT1.Text = "Reduce False Positives By Not Displaying";
            // 
            // fmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 484);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlOptionsFFBT);
            this.Controls.Add(this.pnlOptionsMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCFerret Options";
            this.Load += new System.EventHandler(this.fmOptions_Load);
            this.Shown += new System.EventHandler(this.fmOptions_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.fmOptions_HelpRequested);
            this.pnlOptionsMenu.ResumeLayout(false);
            this.pnlOptionsMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOptionFFBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOptionGeneral)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlOptionsFFBT.ResumeLayout(false);
            this.pnlOptionsFFBT.PerformLayout();
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
