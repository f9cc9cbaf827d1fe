/*
 * Collects a restart-time delete, move or rename and records it in the registry. The radio
 * buttons' shared handler keeps the destination controls in step with the chosen action, and the
 * browse buttons only fill the text boxes. On OK the input is checked, the full destination path
 * is built, the current multi-string value is read, the new pair is appended and the whole list is
 * written back. Success sets DialogResult and closes the modal dialog; any failure shows a message
 * and leaves it open.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace PCFerret
{
    /// <summary>
    /// Adds one pending operation to the Session Manager's PendingFileRenameOperations value, as a
    /// source and destination pair in the form ListViewToReg writes. fmMain reloads the list after
    /// the dialog closes.
    /// </summary>
    public class fmAddRebootEntry : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbAction;
        private System.Windows.Forms.RadioButton rbDelete;
        private System.Windows.Forms.RadioButton rbMove;
        private System.Windows.Forms.RadioButton rbRename;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.TextBox tbSource;
        private System.Windows.Forms.Button btnBrowseFile;
        private System.Windows.Forms.Button btnBrowseFolder;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.TextBox tbDestination;
        private System.Windows.Forms.Button btnBrowseDestination;
        private System.Windows.Forms.CheckBox cbOverwrite;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog ofdSource;
        private System.Windows.Forms.FolderBrowserDialog fbdFolder;

        public fmAddRebootEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A delete has no destination. A move asks for the destination folder and a rename for
        /// the new name; only a move can browse for it.
        /// </summary>
        private void rbAction_CheckedChanged(object sender, System.EventArgs e)
        {
            // All three radio buttons share this handler, so it runs for both the cleared and the
            // newly set button; it reads only the current Checked states, so the end result is the
            // same either way.
            if (rbMove.Checked)
            {
                lblDestination.Text = "Destination folder:";
            }
            else if (rbRename.Checked)
            {
                lblDestination.Text = "New name:";
            }
            else
            {
                lblDestination.Text = "Destination:";
            }
            tbDestination.Enabled = !rbDelete.Checked;
            // A rename's destination is a bare name typed by the user, so there is no folder to
            // browse for.
            btnBrowseDestination.Enabled = rbMove.Checked;
            cbOverwrite.Enabled = !rbDelete.Checked;
        }

        private void btnBrowseFile_Click(object sender, System.EventArgs e)
        {
            if (ofdSource.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                tbSource.Text = ofdSource.FileName;
            }
        }

        private void btnBrowseFolder_Click(object sender, System.EventArgs e)
        {
            // Seeding SelectedPath with the typed text makes the folder browser open at that
            // folder.
            fbdFolder.SelectedPath = tbSource.Text;
            if (fbdFolder.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                tbSource.Text = fbdFolder.SelectedPath;
            }
        }

        private void btnBrowseDestination_Click(object sender, System.EventArgs e)
        {
            fbdFolder.SelectedPath = tbDestination.Text;
            if (fbdFolder.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                tbDestination.Text = fbdFolder.SelectedPath;
            }
        }

        /// <summary>
        /// Appends the source and destination strings to the value, creating it when absent. The
        /// destination is the folder plus the source's name for a move, and the new name in the
        /// source's folder for a rename. A missing source or destination keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string source = tbSource.Text;
            string destination = "";
            string[] oldValue;
            List<string> newValue = new List<string>();

            if (source == "")
            {
                System.Windows.Forms.MessageBox.Show("Please enter the source file or folder, or select it with a Browse button.", "PCFerret - Input Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // For a delete the destination box is ignored, even if it still holds text from an
            // earlier choice.
            if (!rbDelete.Checked && tbDestination.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Please enter the " + (rbMove.Checked ? "destination folder." : "new name."), "PCFerret - Input Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            if (rbMove.Checked)
            {
                // For example, source C:\a\b.dll moved to D:\x gives D:\x\b.dll.
                destination = Path.Combine(tbDestination.Text, Path.GetFileName(source));
            }
            else if (rbRename.Checked)
            {
                // For example, source C:\a\b.dll renamed to c.dll gives C:\a\c.dll.
                destination = Path.Combine(Path.GetDirectoryName(source), tbDestination.Text);
            }

            try
            {
                // GetValue returns the given null default when the value is missing, and the as
                // cast also yields null for a value that is not a multi-string, so either case
                // starts a new list.
                oldValue = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Session Manager", "PendingFileRenameOperations", null) as string[];
                if (oldValue != null)
                {
                    newValue.AddRange(oldValue);
                }

                // Each entry is a pair of strings: the source in the native \??\ path form, then
                // its destination.
                newValue.Add("\\??\\" + source);
                if (rbDelete.Checked)
                {
                    // An empty destination string makes the pair a delete rather than a move.
                    newValue.Add("");
                }
                else if (cbOverwrite.Checked)
                {
                    // The leading ! marks a move that may replace an existing destination file.
                    newValue.Add("!\\??\\" + destination);
                }
                else
                {
                    newValue.Add("\\??\\" + destination);
                }

                // Writing a string array stores the value as a multi-string; writing under
                // HKEY_LOCAL_MACHINE needs administrator rights, and a refusal lands in the catch
                // below.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Session Manager", "PendingFileRenameOperations", newValue.ToArray());
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Unable to write data to the Registry.\n\nPlease check with your systems administrator\nto confirm that your account has admin rights", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // Setting DialogResult on a form shown modally closes it and hands OK back to the
            // caller.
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
        /// rbDelete is set checked before its handler is attached, so the handler does not run at
        /// start-up; the destination box, its browse button and the overwrite box are therefore
        /// disabled here to match the delete choice.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbAction = new System.Windows.Forms.GroupBox();
            this.rbDelete = new System.Windows.Forms.RadioButton();
            this.rbMove = new System.Windows.Forms.RadioButton();
            this.rbRename = new System.Windows.Forms.RadioButton();
            this.lblSource = new System.Windows.Forms.Label();
            this.tbSource = new System.Windows.Forms.TextBox();
            this.btnBrowseFile = new System.Windows.Forms.Button();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.lblDestination = new System.Windows.Forms.Label();
            this.tbDestination = new System.Windows.Forms.TextBox();
            this.btnBrowseDestination = new System.Windows.Forms.Button();
            this.cbOverwrite = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ofdSource = new System.Windows.Forms.OpenFileDialog();
            this.fbdFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.gbAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAction
            // 
            this.gbAction.Controls.Add(this.rbDelete);
            this.gbAction.Controls.Add(this.rbMove);
            this.gbAction.Controls.Add(this.rbRename);
            this.gbAction.Location = new System.Drawing.Point(12, 8);
            this.gbAction.Name = "gbAction";
            this.gbAction.Size = new System.Drawing.Size(530, 45);
            this.gbAction.TabIndex = 0;
            this.gbAction.TabStop = false;
            this.gbAction.Text = "Action at the next restart";
            // 
            // rbDelete
            // 
            this.rbDelete.AutoSize = true;
            this.rbDelete.Checked = true;
            this.rbDelete.Location = new System.Drawing.Point(12, 19);
            this.rbDelete.Name = "rbDelete";
            this.rbDelete.Size = new System.Drawing.Size(56, 17);
            this.rbDelete.TabIndex = 0;
            this.rbDelete.TabStop = true;
            this.rbDelete.Text = "Delete";
            this.rbDelete.UseVisualStyleBackColor = true;
            this.rbDelete.CheckedChanged += new System.EventHandler(this.rbAction_CheckedChanged);
            // 
            // rbMove
            // 
            this.rbMove.AutoSize = true;
            this.rbMove.Location = new System.Drawing.Point(110, 19);
            this.rbMove.Name = "rbMove";
            this.rbMove.Size = new System.Drawing.Size(52, 17);
            this.rbMove.TabIndex = 1;
            this.rbMove.Text = "Move";
            this.rbMove.UseVisualStyleBackColor = true;
            this.rbMove.CheckedChanged += new System.EventHandler(this.rbAction_CheckedChanged);
            // 
            // rbRename
            // 
            this.rbRename.AutoSize = true;
            this.rbRename.Location = new System.Drawing.Point(208, 19);
            this.rbRename.Name = "rbRename";
            this.rbRename.Size = new System.Drawing.Size(65, 17);
            this.rbRename.TabIndex = 2;
            this.rbRename.Text = "Rename";
            this.rbRename.UseVisualStyleBackColor = true;
            this.rbRename.CheckedChanged += new System.EventHandler(this.rbAction_CheckedChanged);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(12, 68);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(113, 13);
            this.lblSource.TabIndex = 1;
            this.lblSource.Text = "Source file or folder:";
            // 
            // tbSource
            // 
            this.tbSource.Location = new System.Drawing.Point(130, 65);
            this.tbSource.Name = "tbSource";
            this.tbSource.Size = new System.Drawing.Size(250, 20);
            this.tbSource.TabIndex = 2;
            // 
            // btnBrowseFile
            // 
            this.btnBrowseFile.Location = new System.Drawing.Point(386, 63);
            this.btnBrowseFile.Name = "btnBrowseFile";
            this.btnBrowseFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseFile.TabIndex = 3;
            this.btnBrowseFile.Text = "File...";
            this.btnBrowseFile.UseVisualStyleBackColor = true;
            this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Location = new System.Drawing.Point(467, 63);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseFolder.TabIndex = 4;
            this.btnBrowseFolder.Text = "Folder...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new System.Drawing.Point(12, 98);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(99, 13);
            this.lblDestination.TabIndex = 5;
            this.lblDestination.Text = "Destination:";
            // 
            // tbDestination
            // 
            this.tbDestination.Enabled = false;
            this.tbDestination.Location = new System.Drawing.Point(130, 95);
            this.tbDestination.Name = "tbDestination";
            this.tbDestination.Size = new System.Drawing.Size(250, 20);
            this.tbDestination.TabIndex = 6;
            // 
            // btnBrowseDestination
            // 
            this.btnBrowseDestination.Enabled = false;
            this.btnBrowseDestination.Location = new System.Drawing.Point(386, 93);
            this.btnBrowseDestination.Name = "btnBrowseDestination";
            this.btnBrowseDestination.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseDestination.TabIndex = 7;
            this.btnBrowseDestination.Text = "Browse...";
            this.btnBrowseDestination.UseVisualStyleBackColor = true;
            this.btnBrowseDestination.Click += new System.EventHandler(this.btnBrowseDestination_Click);
            // 
            // cbOverwrite
            // 
            this.cbOverwrite.AutoSize = true;
            this.cbOverwrite.Enabled = false;
            this.cbOverwrite.Location = new System.Drawing.Point(130, 125);
            this.cbOverwrite.Name = "cbOverwrite";
            this.cbOverwrite.Size = new System.Drawing.Size(173, 17);
            this.cbOverwrite.TabIndex = 8;
            this.cbOverwrite.Text = "Overwrite an existing destination";
            this.cbOverwrite.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(386, 158);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(467, 158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ofdSource
            // 
            this.ofdSource.Title = "Select the source file";
            // 
            // fbdFolder
            // 
            this.fbdFolder.Description = "Select a folder.";
            // 
            // fmAddRebootEntry
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(554, 193);
            this.Controls.Add(this.gbAction);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.tbSource);
            this.Controls.Add(this.btnBrowseFile);
            this.Controls.Add(this.btnBrowseFolder);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.tbDestination);
            this.Controls.Add(this.btnBrowseDestination);
            this.Controls.Add(this.cbOverwrite);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmAddRebootEntry";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCFerret - Add Reboot Operation";
            this.gbAction.ResumeLayout(false);
            this.gbAction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
