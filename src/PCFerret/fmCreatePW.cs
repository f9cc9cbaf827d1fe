/*
 * Builds passwords from the character kinds ticked on the form. The Generate handler gathers the
 * chosen kind strings in a fixed order and passes them with the length to GeneratePassword.
 * GeneratePassword draws every character through RandomIndex from one shared cryptographic
 * generator and then shuffles them.
 */
namespace PCFerret
{
    /// <summary>
    /// Generates a password of the chosen length from the chosen kinds of characters, using the
    /// cryptographic random source, and copies it to the clipboard on request.
    /// </summary>
    public class fmCreatePW : System.Windows.Forms.Form
    {
        private const string upperCase = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string lowerCase = "abcdefghijklmnopqrstuvwxyz";
        private const string digits = "0123456789";
        private const string symbols = "!@#$%^&*()-_=+[]{};:,.<>?/~";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.NumericUpDown nudLength;
        private System.Windows.Forms.CheckBox cbUpperCase;
        private System.Windows.Forms.CheckBox cbLowerCase;
        private System.Windows.Forms.CheckBox cbDigits;
        private System.Windows.Forms.CheckBox cbSymbols;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnClose;

        public fmCreatePW()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refuses to generate when no kind of character is chosen, and leaves any earlier password
        /// in place.
        /// </summary>
        private void btnGenerate_Click(object sender, System.EventArgs e)
        {
            // The order of these adds decides which kind fills each of the first positions before
            // the shuffle: upper case first, then lower case, digits and symbols.
            System.Collections.Generic.List<string> kinds = new System.Collections.Generic.List<string>();

            if (cbUpperCase.Checked) kinds.Add(upperCase);
            if (cbLowerCase.Checked) kinds.Add(lowerCase);
            if (cbDigits.Checked) kinds.Add(digits);
            if (cbSymbols.Checked) kinds.Add(symbols);

            if (kinds.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please choose at least one kind of character to use in the password.",
                                "PCFerret - Generate Password", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            // The decimal Value lies between nudLength's Minimum 4 and Maximum 128, so the cast is
            // always in range.
            txtPassword.Text = GeneratePassword((int)nudLength.Value, kinds);
            // Copy starts disabled in the designer and is enabled here only once a password exists
            // to copy.
            btnCopy.Enabled = true;
        }

        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            // The clipboard call needs a single-threaded apartment, which the STAThread attribute
            // on Program.Main provides.
            System.Windows.Forms.Clipboard.SetText(txtPassword.Text);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The first characters take one from each chosen kind, so every kind appears; the rest
        /// come from all chosen kinds together. The result is then shuffled so the kinds do not
        /// sit in fixed places. The length is never below four (the number of kinds), because
        /// nudLength's Minimum is 4.
        /// </summary>
        private static string GeneratePassword(int length, System.Collections.Generic.List<string> kinds)
        {
            // For example, with only upper case and digits chosen, all holds 36 characters; a
            // 12-character password takes position 0 from the letters, 1 from the digits and 2 to
            // 11 from all 36.
            string all = string.Concat(kinds);
            char[] password = new char[length];

            // One generator instance serves both loops and is disposed when they finish.
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                for (int i = 0; i < length; i++)
                {
                    string from = (i < kinds.Count) ? kinds[i] : all;
                    password[i] = from[RandomIndex(rng, from.Length)];
                }

                // Fisher-Yates shuffle.
                for (int i = length - 1; i > 0; i--)
                {
                    // j runs from 0 to i inclusive, so a character may stay where it is, which an
                    // even shuffle needs.
                    int j = RandomIndex(rng, i + 1);
                    char c = password[i];
                    password[i] = password[j];
                    password[j] = c;
                }
            }

            return new string(password);
        }

        /// <summary>
        /// Returns a number from 0 to count - 1, each equally likely. Random 32-bit values at or
        /// above the largest multiple of count are drawn again, because taking them modulo count
        /// would favour the low numbers.
        /// </summary>
        private static int RandomIndex(System.Security.Cryptography.RNGCryptoServiceProvider rng, int count)
        {
            // 2^32, the number of distinct 32-bit unsigned values.
            const ulong range = 4294967296UL;
            // For count 36: 4294967296 % 36 is 4, so limit is 4294967292 and only the top four
            // values are drawn again.
            ulong limit = range - (range % (ulong)count);
            byte[] bytes = new byte[4];
            ulong value;

            do
            {
                rng.GetBytes(bytes);
                // Byte order does not matter here because all four bytes are random.
                value = System.BitConverter.ToUInt32(bytes, 0);
            }
            while (value >= limit);

            // Below limit every remainder occurs equally often, so the modulo is even.
            return (int)(value % (ulong)count);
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
        /// Enter triggers Generate and Escape triggers Close through AcceptButton and CancelButton;
        /// the password box is read-only, so text reaches it only from Generate.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.nudLength = new System.Windows.Forms.NumericUpDown();
            this.cbUpperCase = new System.Windows.Forms.CheckBox();
            this.cbLowerCase = new System.Windows.Forms.CheckBox();
            this.cbDigits = new System.Windows.Forms.CheckBox();
            this.cbSymbols = new System.Windows.Forms.CheckBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeader.Location = new System.Drawing.Point(12, 12);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(330, 17);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Generate secure, complex passwords automatically";
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(12, 46);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(90, 13);
            this.lblLength.TabIndex = 1;
            this.lblLength.Text = "Password length:";
            // 
            // nudLength
            // 
            this.nudLength.Location = new System.Drawing.Point(110, 44);
            this.nudLength.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.nudLength.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudLength.Name = "nudLength";
            this.nudLength.Size = new System.Drawing.Size(60, 20);
            this.nudLength.TabIndex = 2;
            this.nudLength.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // cbUpperCase
            // 
            this.cbUpperCase.AutoSize = true;
            this.cbUpperCase.Checked = true;
            this.cbUpperCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUpperCase.Location = new System.Drawing.Point(15, 76);
            this.cbUpperCase.Name = "cbUpperCase";
            this.cbUpperCase.Size = new System.Drawing.Size(150, 17);
            this.cbUpperCase.TabIndex = 3;
            this.cbUpperCase.Text = "Upper case letters (A-Z)";
            this.cbUpperCase.UseVisualStyleBackColor = true;
            // 
            // cbLowerCase
            // 
            this.cbLowerCase.AutoSize = true;
            this.cbLowerCase.Checked = true;
            this.cbLowerCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLowerCase.Location = new System.Drawing.Point(15, 99);
            this.cbLowerCase.Name = "cbLowerCase";
            this.cbLowerCase.Size = new System.Drawing.Size(150, 17);
            this.cbLowerCase.TabIndex = 4;
            this.cbLowerCase.Text = "Lower case letters (a-z)";
            this.cbLowerCase.UseVisualStyleBackColor = true;
            // 
            // cbDigits
            // 
            this.cbDigits.AutoSize = true;
            this.cbDigits.Checked = true;
            this.cbDigits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDigits.Location = new System.Drawing.Point(15, 122);
            this.cbDigits.Name = "cbDigits";
            this.cbDigits.Size = new System.Drawing.Size(90, 17);
            this.cbDigits.TabIndex = 5;
            this.cbDigits.Text = "Digits (0-9)";
            this.cbDigits.UseVisualStyleBackColor = true;
            // 
            // cbSymbols
            // 
            this.cbSymbols.AutoSize = true;
            this.cbSymbols.Checked = true;
            this.cbSymbols.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSymbols.Location = new System.Drawing.Point(15, 145);
            this.cbSymbols.Name = "cbSymbols";
            this.cbSymbols.Size = new System.Drawing.Size(150, 17);
            this.cbSymbols.TabIndex = 6;
            this.cbSymbols.Text = "Symbols (!@#$%^&&* ...)";
            this.cbSymbols.UseVisualStyleBackColor = true;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(15, 176);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(90, 25);
            this.btnGenerate.TabIndex = 7;
            this.btnGenerate.Text = "&Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(15, 212);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.ReadOnly = true;
            this.txtPassword.Size = new System.Drawing.Size(330, 23);
            this.txtPassword.TabIndex = 8;
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Location = new System.Drawing.Point(15, 246);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(90, 25);
            this.btnCopy.TabIndex = 9;
            this.btnCopy.Text = "&Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(255, 246);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fmCreatePW
            // 
            this.AcceptButton = this.btnGenerate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(360, 284);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.cbSymbols);
            this.Controls.Add(this.cbDigits);
            this.Controls.Add(this.cbLowerCase);
            this.Controls.Add(this.cbUpperCase);
            this.Controls.Add(this.nudLength);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmCreatePW";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCFerret - Generate Password";
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
