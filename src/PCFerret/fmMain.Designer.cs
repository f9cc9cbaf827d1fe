namespace PCFerret
{
    partial class fmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStripStatusLabel sslabelStatus;
        private System.Windows.Forms.ListView lvADS;
        private System.Windows.Forms.ListView listviewRebootOperations;
        private System.Windows.Forms.ListView lvFFBT;
        private System.Windows.Forms.Label lblH8;
        private System.Windows.Forms.Label lblH7;
        private System.Windows.Forms.Label lblH6;
        private System.Windows.Forms.Label lblH5;
        private System.Windows.Forms.Label lblH4;
        private System.Windows.Forms.Label lblH3;
        private System.Windows.Forms.PictureBox pbPassword;
        private System.Windows.Forms.PictureBox pbAnalyzeFile;
        private System.Windows.Forms.PictureBox pbFFBT;
        private System.Windows.Forms.PictureBox pbADS;
        private System.Windows.Forms.PictureBox pbRebootOps;
        private System.Windows.Forms.PictureBox pbSystemDetails;
        private System.Windows.Forms.WebBrowser wbFFBTReport;
        private System.Windows.Forms.PrintDialog pdFFBTReport;
        private System.Windows.Forms.SaveFileDialog sfdFFBTReport;
    }
}
