using System;
using System.Windows.Forms;

namespace PCFerret
{
    public partial class fmMain : Form
    {
        /// <summary>
        /// Shows "Status: " + text on the status line. fWait shows the wait cursor, for a step
        /// that may take a while such as reading a network drive; fRefresh repaints the status
        /// line at once, for callers that keep the UI thread busy.
        /// </summary>
        private void UpdateStatus(string text, bool fWait, bool fRefresh)
        {
            sslabelStatus.Text = "Status: " + text;
            Cursor = fWait ? Cursors.WaitCursor : Cursors.Default;
            if (fRefresh)
            {
                ssStatus.Refresh();
            }
        }

        private void RebootOptions() { throw new NotImplementedException(); }
        private void SystemDetailsThread() { throw new NotImplementedException(); }
        private void PrintSystemDetailsReport() { throw new NotImplementedException(); }
        private void saveSystemDetailsReport() { throw new NotImplementedException(); }
        private void tsbRefresh_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void tsbPrint_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void tsbSave_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
