/*
 * Reports whether Tor is present by looking for an installed service with the Tor name and for
 * running processes named tor. fmTor_Load fills the service, process and overall labels from these
 * two checks. The overall line says detected if either check succeeds. The OK button serves as
 * both AcceptButton and CancelButton and only closes the form.
 */
namespace PCFerret
{
    /// <summary>
    /// Reports whether Tor is present: whether the Tor service is installed (a service whose
    /// display name is "Tor Win32 Service") and whether a tor process is running. Both checks run
    /// when the form loads.
    /// </summary>
    public class fmTor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed unchanged to the service search and also shown in the service line, so changing
        /// it changes both.
        /// </summary>
        private const string torServiceName = "Tor Win32 Service";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.Button btnOK;

        public fmTor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SearchForServiceInRegistry throws when the services key cannot be opened; the service
        /// line then says the check could not be made, and only the process check decides the
        /// result.
        /// </summary>
        private void fmTor_Load(object sender, System.EventArgs e)
        {
            // Starts false so that a service check that throws counts as not found in the combined
            // result.
            bool fService = false;

            try
            {
                fService = LanviTra.Security.SearchForServiceInRegistry(torServiceName);
                if (fService)
                    lblService.Text = "The Tor service (" + torServiceName + ") is installed.";
                else
                    lblService.Text = "The Tor service (" + torServiceName + ") is not installed.";
            }
            catch
            {
                lblService.Text = "The installed services could not be checked for the Tor service.";
            }

            // The name is matched without the .exe extension against processes on this machine; an
            // empty array means none is running.
            System.Diagnostics.Process[] torProcesses = System.Diagnostics.Process.GetProcessesByName("tor");
            bool fProcess = torProcesses.Length > 0;
            // Only the count is needed, so each Process object is disposed at once to release its
            // resources.
            foreach (System.Diagnostics.Process torProcess in torProcesses)
            {
                torProcess.Dispose();
            }

            if (fProcess)
                lblProcess.Text = "A Tor process (tor) is running.";
            else
                lblProcess.Text = "No Tor process (tor) is running.";

            // Either check alone is enough: a running tor process with no installed service still
            // reports Tor as detected.
            if (fService || fProcess)
                lblResult.Text = "Tor was detected on this PC.";
            else
                lblResult.Text = "Tor was not detected on this PC.";
        }

        private void btnOK_Click(object sender, System.EventArgs e)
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

        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.lblProcess = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblHeader.Location = new System.Drawing.Point(12, 12);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(150, 17);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Detect Tor Browser";
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.Location = new System.Drawing.Point(12, 42);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(250, 17);
            this.lblResult.TabIndex = 1;
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(12, 72);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(330, 13);
            this.lblService.TabIndex = 2;
            // 
            // lblProcess
            // 
            this.lblProcess.AutoSize = true;
            this.lblProcess.Location = new System.Drawing.Point(12, 94);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(330, 13);
            this.lblProcess.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // fmTor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(380, 162);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmTor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCFerret - Detect Tor Browser";
            this.Load += new System.EventHandler(this.fmTor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
