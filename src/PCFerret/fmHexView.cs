namespace PCFerret
{
    public class fmHexView : System.Windows.Forms.Form
    {
        public string ViewFQFN;
        public bool ADSFile;
        public string ADSFileName;
        public long ADSFileSize;
        public long StandardFileSize;
        public string Caller;
    }
}
