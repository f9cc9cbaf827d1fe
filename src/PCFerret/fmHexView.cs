/*
 * Shows the start of a file's content, or of one named alternate data stream, as a read-only hex
 * dump when the form loads. The caller fills the public fields and then shows the form. The Load
 * handler reads those fields, opens the stream, reads at most MaxViewBytes bytes and hands them to
 * FormatHex to build the text. A standard file whose first bytes are recognised as video is also
 * loaded into the embedded player, which the FormClosing handler stops.
 */
namespace PCFerret
{
    /// <summary>
    /// Read-only hex view of a file, or of one of its alternate data streams when ADSFile is set.
    /// Each line shows the offset, 16 bytes in hex and the same bytes as text. Only the first
    /// MaxViewBytes bytes are shown, and the status line says so when the content is longer. A
    /// standard file whose content is a video is also given to the media player.
    /// </summary>
    public class fmHexView : System.Windows.Forms.Form
    {
        /// <summary>
        /// The most bytes read and shown, so a big file does not fill memory or the text box.
        /// </summary>
        private const int MaxViewBytes = 64 * 1024;

        /// <summary>
        /// Path of the file to open. Load reads these fields, so they must be set before the form
        /// is shown.
        /// </summary>
        public string ViewFQFN;
        /// <summary>
        /// When true, Load opens the stream named by ADSFileName on ViewFQFN instead of the file's
        /// main content, and the player is never used.
        /// </summary>
        public bool ADSFile;
        public string ADSFileName;
        public long ADSFileSize;
        public long StandardFileSize;
        public string Caller;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtHex;
        private AxWMPLib.AxWindowsMediaPlayer axPlayer;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.StatusStrip ssHexView;
        private System.Windows.Forms.ToolStripStatusLabel sslabelHexView;

        public fmHexView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The size shown is always the length of the stream that was opened, not the size the
        /// caller passed.
        /// A file or stream that cannot be read is reported on the status line, and the view stays
        /// empty.
        /// </summary>
        private void fmHexView_Load(object sender, System.EventArgs e)
        {
            System.IO.Stream stream;
            byte[] data;
            long size;
            int count = 0;
            int read;

            if (ADSFile)
            {
                Text = "PCFerret - View ADS File";
                lblFileName.Text = ViewFQFN + ":" + ADSFileName;
            }
            else
            {
                Text = "PCFerret - View File";
                lblFileName.Text = ViewFQFN;
            }

            try
            {
                // FileShare.ReadWrite lets the file open even while another process has it open
                // for writing.
                if (ADSFile)
                    stream = Trinet.Core.IO.Ntfs.FileSystem.GetAlternateDataStream(new System.IO.FileInfo(ViewFQFN), ADSFileName).OpenRead();
                else
                    stream = new System.IO.FileStream(ViewFQFN, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);

                using (stream)
                {
                    size = stream.Length;
                    // The buffer never exceeds MaxViewBytes: a 100,000 byte file gets a 65,536
                    // byte buffer. An empty file gets an empty buffer, so the loop below does
                    // nothing.
                    data = new byte[System.Math.Min(size, MaxViewBytes)];

                    // Read may return fewer bytes than asked, so this keeps reading until the
                    // buffer is full or the stream ends. count is the number of bytes actually
                    // filled, and both FormatHex and the status line use it.
                    while (count < data.Length && (read = stream.Read(data, count, data.Length - count)) > 0)
                    {
                        count += read;
                    }
                }
            }
            catch (System.Exception ex)
            {
                sslabelHexView.Text = "The content cannot be read: " + ex.Message;
                return;
            }

            txtHex.Text = FormatHex(data, count);

            // For a 100,000 byte file this shows "Showing the first 65,536 of 100,000 bytes".
            if (count < size)
                sslabelHexView.Text = string.Format("Showing the first {0:N0} of {1:N0} bytes", count, size);
            else
                sslabelHexView.Text = string.Format("{0:N0} bytes", size);

            // Only a standard file can be handed to the player, which takes a path.
            if (!ADSFile)
            {
                byte[] header = new byte[0x20];

                // The first 32 bytes are read again from the path, apart from the bytes shown. The
                // player is set up only when that read returns 0 and isVideoFile gives a non-null
                // result.
                if (LanviTra.Utilities.getFileHeaderData(ViewFQFN, ref header, 0, 0x20) == 0 && LanviTra.Utilities.isVideoFile(header) != null)
                {
                    axPlayer.URL = ViewFQFN;
                    axPlayer.Visible = true;
                }
            }
        }

        /// <summary>
        /// Lines of 16 bytes: an 8-digit hex offset, the bytes in hex, and the bytes as text with
        /// anything outside printable ASCII shown as a dot. A short last line is padded so its
        /// text column lines up with the others.
        /// </summary>
        private static string FormatHex(byte[] data, int count)
        {
            // The capacity is only an estimate based on one line per 16 bytes; the builder grows
            // if it needs more.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(count / 16 * 78 + 78);

            for (int offset = 0; offset < count; offset += 16)
            {
                // The last line may be short. With count 20, the second line starts at offset 16
                // and holds 4 bytes, and the other 12 hex slots are filled with three spaces each.
                int lineLength = System.Math.Min(16, count - offset);

                sb.Append(offset.ToString("X8")).Append("  ");

                for (int i = 0; i < 16; i++)
                {
                    if (i < lineLength)
                        sb.Append(data[offset + i].ToString("X2")).Append(' ');
                    else
                        sb.Append("   ");
                }

                sb.Append(' ');

                for (int i = 0; i < lineLength; i++)
                {
                    byte b = data[offset + i];
                    // Bytes 0x20 to 0x7E are shown as their ASCII character; every other byte,
                    // including control characters, shows as a dot.
                    sb.Append(b >= 0x20 && b < 0x7F ? (char)b : '.');
                }

                sb.Append("\r\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Copies only the selected text; with nothing selected the clipboard is left as it was.
        /// </summary>
        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            if (txtHex.SelectionLength > 0)
                System.Windows.Forms.Clipboard.SetText(txtHex.SelectedText);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void fmHexView_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Stops playback so a video does not keep playing as the form closes.
            axPlayer.Ctlcontrols.stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The player sits to the right of the hex view and stays hidden unless the file is a
        /// video. Close comes first in the tab order, so the hex view does not open with all of
        /// its text selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtHex = new System.Windows.Forms.TextBox();
            this.axPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ssHexView = new System.Windows.Forms.StatusStrip();
            this.sslabelHexView = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.ssHexView.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.lblFileName);
            this.pnlHeader.Controls.Add(this.pbLogo);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(760, 56);
            this.pnlHeader.TabIndex = 0;
            // 
            // pbLogo
            // 
            this.pbLogo.Image = Be.HexEditor.images.Logo;
            this.pbLogo.Location = new System.Drawing.Point(8, 4);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(48, 48);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblFileName.Location = new System.Drawing.Point(64, 18);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(688, 20);
            this.lblFileName.TabIndex = 1;
            // 
            // txtHex
            // 
            this.txtHex.BackColor = System.Drawing.Color.White;
            this.txtHex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHex.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHex.HideSelection = false;
            this.txtHex.Location = new System.Drawing.Point(0, 56);
            this.txtHex.MaxLength = 0;
            this.txtHex.Multiline = true;
            this.txtHex.Name = "txtHex";
            this.txtHex.ReadOnly = true;
            this.txtHex.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtHex.Size = new System.Drawing.Size(440, 358);
            this.txtHex.TabIndex = 2;
            this.txtHex.WordWrap = false;
            // 
            // axPlayer
            // 
            this.axPlayer.Dock = System.Windows.Forms.DockStyle.Right;
            this.axPlayer.Location = new System.Drawing.Point(440, 56);
            this.axPlayer.Name = "axPlayer";
            this.axPlayer.Size = new System.Drawing.Size(320, 358);
            this.axPlayer.TabIndex = 3;
            this.axPlayer.Visible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCopy);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 414);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(760, 44);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Image = Be.HexEditor.images.CopyHS;
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Location = new System.Drawing.Point(584, 10);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(80, 25);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Text = "&Copy";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(672, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ssHexView
            // 
            this.ssHexView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslabelHexView});
            this.ssHexView.Location = new System.Drawing.Point(0, 458);
            this.ssHexView.Name = "ssHexView";
            this.ssHexView.Size = new System.Drawing.Size(760, 22);
            this.ssHexView.TabIndex = 4;
            // 
            // sslabelHexView
            // 
            this.sslabelHexView.Name = "sslabelHexView";
            this.sslabelHexView.Size = new System.Drawing.Size(0, 17);
            // 
            // fmHexView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.txtHex);
            this.Controls.Add(this.axPlayer);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.ssHexView);
            this.Controls.Add(this.pnlHeader);
            this.MinimizeBox = false;
            this.Name = "fmHexView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCFerret - View File";
            this.Load += new System.EventHandler(this.fmHexView_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmHexView_FormClosing);
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ssHexView.ResumeLayout(false);
            this.ssHexView.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
