namespace PCFerret
{
    public class fmFileInfo : System.Windows.Forms.Form
    {
        public string FQFN;
        public string Caller;
    }
}
