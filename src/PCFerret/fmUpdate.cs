/*
 * Shows a fixed-size dialog that compares a version string downloaded elsewhere with the running
 * assembly's version. The caller must set Version before showing the form, because the Load
 * handler reads it once to fill the labels.
 */
namespace PCFerret
{
    /// <summary>
    /// Tells the user that a newer version is available. checkForUpdate sets Version to the text
    /// it downloaded before showing the form.
    /// </summary>
    public class fmUpdate : System.Windows.Forms.Form
    {
        public string Version;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblNewVersion;
        private System.Windows.Forms.Label lblCurrentVersion;
        private System.Windows.Forms.Button btnClose;

        public fmUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Version is read here, so it must be set before the form is shown.
        /// </summary>
        private void fmUpdate_Load(object sender, System.EventArgs e)
        {
            // Version is appended as it stands, so if it was never set the label ends right after
            // the colon.
            lblNewVersion.Text = "New version: " + Version;
            // This is read from the executing assembly on every load and does not depend on the
            // Version field.
            lblCurrentVersion.Text = "Your version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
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
        /// Both AcceptButton and CancelButton are btnClose, so Enter and Escape close the dialog
        /// the same way a click does.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblNewVersion = new System.Windows.Forms.Label();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeader.Location = new System.Drawing.Point(12, 12);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(300, 17);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "A new version of PCFerret is available.";
            // 
            // lblNewVersion
            // 
            this.lblNewVersion.AutoSize = true;
            this.lblNewVersion.Location = new System.Drawing.Point(14, 44);
            this.lblNewVersion.Name = "lblNewVersion";
            this.lblNewVersion.Size = new System.Drawing.Size(150, 13);
            this.lblNewVersion.TabIndex = 1;
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Location = new System.Drawing.Point(14, 66);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(150, 13);
            this.lblCurrentVersion.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(135, 96);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fmUpdate
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(345, 134);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblCurrentVersion);
            this.Controls.Add(this.lblNewVersion);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCFerret Update Check";
            this.Load += new System.EventHandler(this.fmUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
