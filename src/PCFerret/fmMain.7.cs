using System;
using System.Windows.Forms;

namespace PCFerret
{
    public partial class fmMain : Form
    {
        private void UpdateStatus(string text, bool fNetworkDrive, bool fRefresh) { throw new NotImplementedException(); }
        private void RebootOptions() { throw new NotImplementedException(); }
        private void SystemDetailsThread() { throw new NotImplementedException(); }
        private void PrintSystemDetailsReport() { throw new NotImplementedException(); }
        private void saveSystemDetailsReport() { throw new NotImplementedException(); }
        private void tsbRefresh_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void tsbPrint_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void tsbSave_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
