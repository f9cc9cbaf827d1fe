/*
 * Holds the search options as public controls that the caller reads once ShowDialog returns. OK
 * and Cancel close the dialog only through their DialogResult values, with no click code, so the
 * caller must check that result before using any choice. The only code is the Browse handler,
 * which opens the folder picker at the typed path and writes the chosen folder back only on OK.
 * The rest is layout, with the defaults "*.*" and subfolders on.
 */
namespace PCFerret
{
    /// <summary>
    /// Asks where to search and which file types to find. fmMain creates this form once and shows
    /// it again for every search, so the choices made here carry over; it reads the public
    /// controls after the dialog closes. The list item texts are the ones CheckForFFBTmatch
    /// compares, so they must not change. The folder and pattern are not checked here: the search
    /// itself reports a folder or pattern it cannot use and shows this dialog again.
    /// </summary>
    public class fmFindFileByTypeSelection : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFFBTFolder;
        public System.Windows.Forms.TextBox tbFFBTFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblFFBTFiles;
        public System.Windows.Forms.TextBox tbFFBTFiles;
        public System.Windows.Forms.CheckBox cbFFBTSubDirs;
        /// <summary>
        /// Unchecked by default; its label tells the user that file contents are not read when it
        /// is on.
        /// </summary>
        public System.Windows.Forms.CheckBox cbSearchByExt;
        private System.Windows.Forms.Label lblOther;
        /// <summary>
        /// The user sees this list under the label "Documents:".
        /// </summary>
        public System.Windows.Forms.CheckedListBox clbOther;
        private System.Windows.Forms.Label lblExecutable;
        public System.Windows.Forms.CheckedListBox clbExecutable;
        private System.Windows.Forms.Label lblEncryption;
        public System.Windows.Forms.CheckedListBox clbEncryption;
        private System.Windows.Forms.Label lblMovies;
        public System.Windows.Forms.CheckedListBox clbMovies;
        private System.Windows.Forms.Label lblImages;
        public System.Windows.Forms.CheckedListBox clbImages;
        private System.Windows.Forms.Label lblCompression;
        public System.Windows.Forms.CheckedListBox clbCompression;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog fbdFFBTFolder;

        public fmFindFileByTypeSelection()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // Starting the picker from the typed path lets Browse reopen where the current choice
            // points.
            fbdFFBTFolder.SelectedPath = tbFFBTFolder.Text;
            if (fbdFFBTFolder.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // Cancelling the picker leaves the typed folder unchanged.
                tbFFBTFolder.Text = fbdFFBTFolder.SelectedPath;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal runs
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFFBTFolder = new System.Windows.Forms.Label();
            this.tbFFBTFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFFBTFiles = new System.Windows.Forms.Label();
            this.tbFFBTFiles = new System.Windows.Forms.TextBox();
            this.cbFFBTSubDirs = new System.Windows.Forms.CheckBox();
            this.cbSearchByExt = new System.Windows.Forms.CheckBox();
            this.lblOther = new System.Windows.Forms.Label();
            this.clbOther = new System.Windows.Forms.CheckedListBox();
            this.lblExecutable = new System.Windows.Forms.Label();
            this.clbExecutable = new System.Windows.Forms.CheckedListBox();
            this.lblEncryption = new System.Windows.Forms.Label();
            this.clbEncryption = new System.Windows.Forms.CheckedListBox();
            this.lblMovies = new System.Windows.Forms.Label();
            this.clbMovies = new System.Windows.Forms.CheckedListBox();
            this.lblImages = new System.Windows.Forms.Label();
            this.clbImages = new System.Windows.Forms.CheckedListBox();
            this.lblCompression = new System.Windows.Forms.Label();
            this.clbCompression = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fbdFFBTFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblFFBTFolder
            // 
            this.lblFFBTFolder.AutoSize = true;
            this.lblFFBTFolder.Location = new System.Drawing.Point(12, 15);
            this.lblFFBTFolder.Name = "lblFFBTFolder";
            this.lblFFBTFolder.Size = new System.Drawing.Size(87, 13);
            this.lblFFBTFolder.TabIndex = 0;
            this.lblFFBTFolder.Text = "Folder to search:";
            // 
            // tbFFBTFolder
            // 
            this.tbFFBTFolder.Location = new System.Drawing.Point(120, 12);
            this.tbFFBTFolder.Name = "tbFFBTFolder";
            this.tbFFBTFolder.Size = new System.Drawing.Size(470, 20);
            this.tbFFBTFolder.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(596, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFFBTFiles
            // 
            this.lblFFBTFiles.AutoSize = true;
            this.lblFFBTFiles.Location = new System.Drawing.Point(12, 45);
            this.lblFFBTFiles.Name = "lblFFBTFiles";
            this.lblFFBTFiles.Size = new System.Drawing.Size(99, 13);
            this.lblFFBTFiles.TabIndex = 3;
            this.lblFFBTFiles.Text = "File search pattern:";
            // 
            // tbFFBTFiles
            // 
            this.tbFFBTFiles.Location = new System.Drawing.Point(120, 42);
            this.tbFFBTFiles.Name = "tbFFBTFiles";
            this.tbFFBTFiles.Size = new System.Drawing.Size(200, 20);
            this.tbFFBTFiles.TabIndex = 4;
            this.tbFFBTFiles.Text = "*.*";
            // 
            // cbFFBTSubDirs
            // 
            this.cbFFBTSubDirs.AutoSize = true;
            this.cbFFBTSubDirs.Checked = true;
            this.cbFFBTSubDirs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFFBTSubDirs.Location = new System.Drawing.Point(120, 72);
            this.cbFFBTSubDirs.Name = "cbFFBTSubDirs";
            this.cbFFBTSubDirs.Size = new System.Drawing.Size(113, 17);
            this.cbFFBTSubDirs.TabIndex = 5;
            this.cbFFBTSubDirs.Text = "Search subfolders";
            this.cbFFBTSubDirs.UseVisualStyleBackColor = true;
            // 
            // cbSearchByExt
            // 
            this.cbSearchByExt.AutoSize = true;
            this.cbSearchByExt.Location = new System.Drawing.Point(120, 95);
            this.cbSearchByExt.Name = "cbSearchByExt";
            this.cbSearchByExt.Size = new System.Drawing.Size(330, 17);
            this.cbSearchByExt.TabIndex = 6;
            this.cbSearchByExt.Text = "Search by file extension only (file contents are not analyzed)";
            this.cbSearchByExt.UseVisualStyleBackColor = true;
            // 
            // lblOther
            // 
            this.lblOther.AutoSize = true;
            this.lblOther.Location = new System.Drawing.Point(12, 125);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(100, 13);
            this.lblOther.TabIndex = 7;
            this.lblOther.Text = "Documents:";
            // 
            // clbOther
            // 
            this.clbOther.CheckOnClick = true;
            this.clbOther.FormattingEnabled = true;
            this.clbOther.HorizontalScrollbar = true;
            this.clbOther.Items.AddRange(new object[] {
            "Adobe (PDF, FDF, AI)",
            "Microsoft Access (ACCDB, MDB)",
            "Microsoft Excel (XLSX, XLS)",
            "Microsoft PowerPoint (PPTX, PPT)",
            "Microsoft Publisher (PUB)",
            "Microsoft Word (DOCX, DOC, ASD)"});
            this.clbOther.Location = new System.Drawing.Point(12, 143);
            this.clbOther.Name = "clbOther";
            this.clbOther.Size = new System.Drawing.Size(212, 169);
            this.clbOther.TabIndex = 8;
            // 
            // lblExecutable
            // 
            this.lblExecutable.AutoSize = true;
            this.lblExecutable.Location = new System.Drawing.Point(234, 125);
            this.lblExecutable.Name = "lblExecutable";
            this.lblExecutable.Size = new System.Drawing.Size(100, 13);
            this.lblExecutable.TabIndex = 9;
            this.lblExecutable.Text = "Executables:";
            // 
            // clbExecutable
            // 
            this.clbExecutable.CheckOnClick = true;
            this.clbExecutable.FormattingEnabled = true;
            this.clbExecutable.HorizontalScrollbar = true;
            this.clbExecutable.Items.AddRange(new object[] {
            "Program (EXE, COM, PIF, SCR, BIN)",
            "Scripts (BAT, CMD, VBS, WS, etc)",
            "Registry File (REG)"});
            this.clbExecutable.Location = new System.Drawing.Point(234, 143);
            this.clbExecutable.Name = "clbExecutable";
            this.clbExecutable.Size = new System.Drawing.Size(212, 169);
            this.clbExecutable.TabIndex = 10;
            // 
            // lblEncryption
            // 
            this.lblEncryption.AutoSize = true;
            this.lblEncryption.Location = new System.Drawing.Point(456, 125);
            this.lblEncryption.Name = "lblEncryption";
            this.lblEncryption.Size = new System.Drawing.Size(100, 13);
            this.lblEncryption.TabIndex = 11;
            this.lblEncryption.Text = "Encrypted Files:";
            // 
            // clbEncryption
            // 
            this.clbEncryption.CheckOnClick = true;
            this.clbEncryption.FormattingEnabled = true;
            this.clbEncryption.HorizontalScrollbar = true;
            this.clbEncryption.Items.AddRange(new object[] {
            "1Password 4 Cloud Keychain",
            "AxCrypt (AXX)",
            "Encrypt Files (ENC)",
            "Encrypt4Free (AEP)",
            "MEO Encryption Software (MEO)",
            "Puffer (PUF)",
            "Secure IT",
            "Secure IT-Self Decrypting"});
            this.clbEncryption.Location = new System.Drawing.Point(456, 143);
            this.clbEncryption.Name = "clbEncryption";
            this.clbEncryption.Size = new System.Drawing.Size(212, 169);
            this.clbEncryption.TabIndex = 12;
            // 
            // lblMovies
            // 
            this.lblMovies.AutoSize = true;
            this.lblMovies.Location = new System.Drawing.Point(12, 330);
            this.lblMovies.Name = "lblMovies";
            this.lblMovies.Size = new System.Drawing.Size(100, 13);
            this.lblMovies.TabIndex = 13;
            this.lblMovies.Text = "Movies:";
            // 
            // clbMovies
            // 
            this.clbMovies.CheckOnClick = true;
            this.clbMovies.FormattingEnabled = true;
            this.clbMovies.HorizontalScrollbar = true;
            this.clbMovies.Items.AddRange(new object[] {
            "ASF",
            "AVI",
            "FLV",
            "M4V",
            "MOV",
            "MP4",
            "MPEG, MPG",
            "REC",
            "RM",
            "SWF",
            "WMV"});
            this.clbMovies.Location = new System.Drawing.Point(12, 348);
            this.clbMovies.Name = "clbMovies";
            this.clbMovies.Size = new System.Drawing.Size(212, 169);
            this.clbMovies.TabIndex = 14;
            // 
            // lblImages
            // 
            this.lblImages.AutoSize = true;
            this.lblImages.Location = new System.Drawing.Point(234, 330);
            this.lblImages.Name = "lblImages";
            this.lblImages.Size = new System.Drawing.Size(100, 13);
            this.lblImages.TabIndex = 15;
            this.lblImages.Text = "Images:";
            // 
            // clbImages
            // 
            this.clbImages.CheckOnClick = true;
            this.clbImages.FormattingEnabled = true;
            this.clbImages.HorizontalScrollbar = true;
            this.clbImages.Items.AddRange(new object[] {
            "BMP, DIB",
            "CUR",
            "GIF",
            "HDR",
            "ICO",
            "JPEG, JPG",
            "MP4",
            "PCX",
            "PNG",
            "PSD",
            "PSP",
            "REC",
            "RLE",
            "TGA",
            "TIFF (Intel)",
            "TIFF (Mac)",
            "WEBP"});
            this.clbImages.Location = new System.Drawing.Point(234, 348);
            this.clbImages.Name = "clbImages";
            this.clbImages.Size = new System.Drawing.Size(212, 169);
            this.clbImages.TabIndex = 16;
            // 
            // lblCompression
            // 
            this.lblCompression.AutoSize = true;
            this.lblCompression.Location = new System.Drawing.Point(456, 330);
            this.lblCompression.Name = "lblCompression";
            this.lblCompression.Size = new System.Drawing.Size(100, 13);
            this.lblCompression.TabIndex = 17;
            this.lblCompression.Text = "Compressed Files:";
            // 
            // clbCompression
            // 
            this.clbCompression.CheckOnClick = true;
            this.clbCompression.FormattingEnabled = true;
            this.clbCompression.HorizontalScrollbar = true;
            this.clbCompression.Items.AddRange(new object[] {
            "7-Zip (7z)",
            "BZH (BZ2, TAR.BZ2, TB)",
            "Gzip (GZ, TGZ, TAR.GZ)",
            "PKLite (ZIP)",
            "PKSFX (ZIP)",
            "PKZip Empty Archive (ZIP)",
            "PKZip Multivolume Archive (ZIP)",
            "PKZip, WinZip, Jar (ZIP[X], JAR)",
            "TAR.Z Using LZH (TAR.Z)",
            "TAR.Z Using LZW (TAR.Z)",
            "ZLock Pro (ZIP)"});
            this.clbCompression.Location = new System.Drawing.Point(456, 348);
            this.clbCompression.Name = "clbCompression";
            this.clbCompression.Size = new System.Drawing.Size(212, 169);
            this.clbCompression.TabIndex = 18;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(515, 540);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(596, 540);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // fbdFFBTFolder
            // 
            this.fbdFFBTFolder.Description = "Select the folder to search for files by type.";
            // 
            // fmFindFileByTypeSelection
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(683, 575);
            this.Controls.Add(this.lblFFBTFolder);
            this.Controls.Add(this.tbFFBTFolder);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblFFBTFiles);
            this.Controls.Add(this.tbFFBTFiles);
            this.Controls.Add(this.cbFFBTSubDirs);
            this.Controls.Add(this.cbSearchByExt);
            this.Controls.Add(this.lblOther);
            this.Controls.Add(this.clbOther);
            this.Controls.Add(this.lblExecutable);
            this.Controls.Add(this.clbExecutable);
            this.Controls.Add(this.lblEncryption);
            this.Controls.Add(this.clbEncryption);
            this.Controls.Add(this.lblMovies);
            this.Controls.Add(this.clbMovies);
            this.Controls.Add(this.lblImages);
            this.Controls.Add(this.clbImages);
            this.Controls.Add(this.lblCompression);
            this.Controls.Add(this.clbCompression);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmFindFileByTypeSelection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCFerret - Find Files By Type";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
