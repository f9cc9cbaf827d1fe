/*
 * Shows facts about the file whose path the caller puts in FQFN before the form is shown.
 * Everything happens in the Load handler, which adds one row to lvFileInfo for each fact, in a
 * fixed order, always through addRow. addVersionRow leaves out blank version fields, and
 * extensionFits decides the extension row. Nothing is refreshed after Load, so the list shows the
 * file as it was when the form opened.
 */
namespace PCFerret
{
    /// <summary>
    /// File analysis of the one file named by FQFN: its name, folder, size, attributes and times,
    /// its version information where it has some, the type its content shows and whether its
    /// extension fits that type, and how many alternate data streams it has. The results are a
    /// read-only list; a mismatched extension is shown in red, as in Find Files By Type.
    /// </summary>
    public class fmFileInfo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before the form loads, because Load uses it with no check and a null value
        /// makes the FileInfo constructor throw.
        /// </summary>
        public string FQFN;
        public string Caller;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.ListView lvFileInfo;
        private System.Windows.Forms.ColumnHeader chProperty;
        private System.Windows.Forms.ColumnHeader chValue;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOK;

        public fmFileInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Times are UTC, like the other lists and reports of the program. Version rows are added
        /// only for the fields the file fills in.
        /// </summary>
        private void fmFileInfo_Load(object sender, System.EventArgs e)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(FQFN);
            System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(FQFN);
            LanviTra.FileID fileID = new LanviTra.FileID();

            lblHeader.Text = fi.Name;

            addRow("File Name", fi.Name);
            addRow("Folder", fi.DirectoryName);
            // The formatted size is followed by the exact count grouped by the current culture, so
            // 1234567 bytes ends in "(1,234,567 bytes)" under an English culture.
            addRow("Size", LanviTra.NumberFormats.FormatBytes(fi.Length) + string.Format(" ({0:N0} bytes)", fi.Length));
            addRow("Attributes", fi.Attributes.ToString());
            addRow("Created (UTC)", fi.CreationTimeUtc.ToString());
            addRow("Modified (UTC)", fi.LastWriteTimeUtc.ToString());
            addRow("Accessed (UTC)", fi.LastAccessTimeUtc.ToString());

            addVersionRow("File Version", fvi.FileVersion);
            addVersionRow("Product Version", fvi.ProductVersion);
            addVersionRow("Product Name", fvi.ProductName);
            addVersionRow("Company", fvi.CompanyName);
            addVersionRow("Description", fvi.FileDescription);
            addVersionRow("Copyright", fvi.LegalCopyright);
            addVersionRow("Original File Name", fvi.OriginalFilename);

            // fileID.Extension is read only when this returns true; that value is both shown and
            // passed to extensionFits.
            if (fileID.IsFileIdentifiable(FQFN, null, false))
            {
                addRow("File Type (By Content)", fileID.Extension);

                if (extensionFits(fi.Extension, fileID.Extension))
                {
                    addRow("Extension Matches Content", "Yes");
                }
                else
                {
                    addRow("Extension Matches Content", "No");
                    // Colours the last item, which is the row the line above just added, so this
                    // must stay directly after that addRow call or a different row would turn red.
                    lvFileInfo.Items[lvFileInfo.Items.Count - 1].BackColor = System.Drawing.Color.Red;
                }
            }
            else
            {
                addRow("File Type (By Content)", "Not Recognised");
                addRow("Extension Matches Content", "Unknown");
            }

            addRow("Alternate Data Streams", LanviTra.Utilities.countADS(FQFN).ToString());
        }

        /// <summary>
        /// contentTypes is one extension ("PNG") or a list written "A, B or C". The file's own
        /// extension fits when it is one of them, compared in upper case without the dot.
        /// </summary>
        private static bool extensionFits(string fileExtension, string contentTypes)
        {
            string ext = fileExtension.TrimStart('.').ToUpper();

            // Turning " or " into ", " lets one split handle both separators: "X, Y or Z" becomes
            // "X, Y, Z" and splits into X, Y and Z. The match is exact after trimming, so
            // contentTypes must already be in upper case, and a file with no extension gives ""
            // and fits no entry that is not blank.
            foreach (string type in contentTypes.Replace(" or ", ", ").Split(new string[] { ", " }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                if (type.Trim() == ext)
                    return true;
            }

            return false;
        }

        private void addRow(string property, string value)
        {
            lvFileInfo.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { property, value }));
        }

        private void addVersionRow(string property, string value)
        {
            // Null values are skipped as well as empty ones, so a file without a version resource
            // gets none of these seven rows.
            if (!string.IsNullOrEmpty(value))
                addRow(property, value);
        }

        /// <summary>
        /// Esc ends up here too, because btnOK is both AcceptButton and CancelButton.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lvFileInfo = new System.Windows.Forms.ListView();
            this.chProperty = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlHeader.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.lblHeader);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(520, 40);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeader.AutoEllipsis = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeader.Location = new System.Drawing.Point(8, 10);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(504, 20);
            this.lblHeader.TabIndex = 0;
            // 
            // lvFileInfo
            // 
            this.lvFileInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chProperty,
            this.chValue});
            this.lvFileInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFileInfo.FullRowSelect = true;
            this.lvFileInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFileInfo.Location = new System.Drawing.Point(0, 40);
            this.lvFileInfo.MultiSelect = false;
            this.lvFileInfo.Name = "lvFileInfo";
            this.lvFileInfo.Size = new System.Drawing.Size(520, 300);
            this.lvFileInfo.TabIndex = 1;
            this.lvFileInfo.UseCompatibleStateImageBehavior = false;
            this.lvFileInfo.View = System.Windows.Forms.View.Details;
            // 
            // chProperty
            // 
            this.chProperty.Text = "Property";
            this.chProperty.Width = 170;
            // 
            // chValue
            // 
            this.chValue.Text = "Value";
            this.chValue.Width = 330;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 340);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(520, 44);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(432, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // fmFileInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(520, 384);
            this.Controls.Add(this.lvFileInfo);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmFileInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCFerret - File Analysis";
            this.Load += new System.EventHandler(this.fmFileInfo_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
