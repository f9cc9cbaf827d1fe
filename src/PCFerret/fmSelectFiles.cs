/*
 * Collects the folder, file pattern and three switches for an alternate data stream search, and
 * keeps them in the user settings between runs. Load copies the stored values into the controls.
 * Browse opens the folder dialog at the typed path. OK checks the folder, writes every control
 * back and saves. Cancel is the form's CancelButton, so it closes with DialogResult.Cancel and
 * leaves the settings untouched; callers should read the settings only after DialogResult.OK.
 */
namespace PCFerret
{
    /// <summary>
    /// Asks where and what to search for alternate data streams. The dialog opens with the stored
    /// choices; OK writes them back to the user settings, where Ads reads them, and saves them.
    /// </summary>
    public class fmSelectFiles : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblADSFolder;
        private System.Windows.Forms.TextBox tbADSFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblADSFiles;
        private System.Windows.Forms.TextBox tbADSFiles;
        private System.Windows.Forms.CheckBox cbADSSubDirs;
        private System.Windows.Forms.CheckBox cbIncludeDirADS;
        private System.Windows.Forms.CheckBox cbIncludeZI;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog fbdADSFolder;

        public fmSelectFiles()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the choices stored by the last OK, or the settings' defaults the first time.
        /// </summary>
        private void fmSelectFiles_Load(object sender, System.EventArgs e)
        {
            tbADSFolder.Text = Properties.Settings.Default.ADSFileDir;
            tbADSFiles.Text = Properties.Settings.Default.ADSFiles;
            cbADSSubDirs.Checked = Properties.Settings.Default.ADSSubDir;
            cbIncludeDirADS.Checked = Properties.Settings.Default.IncludeDirADS;
            cbIncludeZI.Checked = Properties.Settings.Default.IncludeZI;
        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // Seeding the dialog with the typed path opens it at that folder; if the user cancels,
            // the text box keeps its old text.
            fbdADSFolder.SelectedPath = tbADSFolder.Text;
            if (fbdADSFolder.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                tbADSFolder.Text = fbdADSFolder.SelectedPath;
            }
        }

        /// <summary>
        /// Ads takes the first character of the folder as its drive, so an empty folder is refused
        /// here and the dialog stays open. Otherwise the choices are stored and saved the same way
        /// fmOptions saves its settings.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Only an exactly empty string is refused here; text made of spaces passes this check.
            if (tbADSFolder.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Please enter the folder to search, or select it with the Browse button.", "PCFerret - Input Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Any failure while storing or saving is swallowed, so the dialog still closes with
            // OK. Values assigned before the failure stay in memory for this run even if Save did
            // not complete.
            try
            {
                Properties.Settings.Default.ADSFileDir = tbADSFolder.Text;
                Properties.Settings.Default.ADSFiles = tbADSFiles.Text;
                Properties.Settings.Default.ADSSubDir = cbADSSubDirs.Checked;
                Properties.Settings.Default.IncludeDirADS = cbIncludeDirADS.Checked;
                Properties.Settings.Default.IncludeZI = cbIncludeZI.Checked;
                Properties.Settings.Default.Save();
            }
            catch
            {
            }

            // Setting DialogResult is what closes the modal dialog. btnOK has no DialogResult of
            // its own, and that is what lets the empty-folder check above keep the form open.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because of AcceptButton and CancelButton, Enter runs btnOK_Click and Esc closes the form
        /// through btnCancel's DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblADSFolder = new System.Windows.Forms.Label();
            this.tbADSFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblADSFiles = new System.Windows.Forms.Label();
            this.tbADSFiles = new System.Windows.Forms.TextBox();
            this.cbADSSubDirs = new System.Windows.Forms.CheckBox();
            this.cbIncludeDirADS = new System.Windows.Forms.CheckBox();
            this.cbIncludeZI = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fbdADSFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblADSFolder
            // 
            this.lblADSFolder.AutoSize = true;
            this.lblADSFolder.Location = new System.Drawing.Point(12, 15);
            this.lblADSFolder.Name = "lblADSFolder";
            this.lblADSFolder.Size = new System.Drawing.Size(87, 13);
            this.lblADSFolder.TabIndex = 0;
            this.lblADSFolder.Text = "Folder to search:";
            // 
            // tbADSFolder
            // 
            this.tbADSFolder.Location = new System.Drawing.Point(120, 12);
            this.tbADSFolder.Name = "tbADSFolder";
            this.tbADSFolder.Size = new System.Drawing.Size(260, 20);
            this.tbADSFolder.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(386, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblADSFiles
            // 
            this.lblADSFiles.AutoSize = true;
            this.lblADSFiles.Location = new System.Drawing.Point(12, 45);
            this.lblADSFiles.Name = "lblADSFiles";
            this.lblADSFiles.Size = new System.Drawing.Size(99, 13);
            this.lblADSFiles.TabIndex = 3;
            this.lblADSFiles.Text = "File search pattern:";
            // 
            // tbADSFiles
            // 
            this.tbADSFiles.Location = new System.Drawing.Point(120, 42);
            this.tbADSFiles.Name = "tbADSFiles";
            this.tbADSFiles.Size = new System.Drawing.Size(260, 20);
            this.tbADSFiles.TabIndex = 4;
            // 
            // cbADSSubDirs
            // 
            this.cbADSSubDirs.AutoSize = true;
            this.cbADSSubDirs.Location = new System.Drawing.Point(120, 72);
            this.cbADSSubDirs.Name = "cbADSSubDirs";
            this.cbADSSubDirs.Size = new System.Drawing.Size(113, 17);
            this.cbADSSubDirs.TabIndex = 5;
            this.cbADSSubDirs.Text = "Search subfolders";
            this.cbADSSubDirs.UseVisualStyleBackColor = true;
            // 
            // cbIncludeDirADS
            // 
            this.cbIncludeDirADS.AutoSize = true;
            this.cbIncludeDirADS.Location = new System.Drawing.Point(120, 95);
            this.cbIncludeDirADS.Name = "cbIncludeDirADS";
            this.cbIncludeDirADS.Size = new System.Drawing.Size(141, 17);
            this.cbIncludeDirADS.TabIndex = 6;
            this.cbIncludeDirADS.Text = "Include folders' streams";
            this.cbIncludeDirADS.UseVisualStyleBackColor = true;
            // 
            // cbIncludeZI
            // 
            this.cbIncludeZI.AutoSize = true;
            this.cbIncludeZI.Location = new System.Drawing.Point(120, 118);
            this.cbIncludeZI.Name = "cbIncludeZI";
            this.cbIncludeZI.Size = new System.Drawing.Size(182, 17);
            this.cbIncludeZI.TabIndex = 7;
            this.cbIncludeZI.Text = "Include Zone.Identifier streams";
            this.cbIncludeZI.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(305, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(386, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // fbdADSFolder
            // 
            this.fbdADSFolder.Description = "Select the folder to search for Alternate Data Streams.";
            // 
            // fmSelectFiles
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(473, 185);
            this.Controls.Add(this.lblADSFolder);
            this.Controls.Add(this.tbADSFolder);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblADSFiles);
            this.Controls.Add(this.tbADSFiles);
            this.Controls.Add(this.cbADSSubDirs);
            this.Controls.Add(this.cbIncludeDirADS);
            this.Controls.Add(this.cbIncludeZI);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmSelectFiles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCFerret - Search for Alternate Data Streams";
            this.Load += new System.EventHandler(this.fmSelectFiles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
