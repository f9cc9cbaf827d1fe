namespace PCFerret
{
    public class fmUpdate : System.Windows.Forms.Form
    {
        public string Version;
    }
}
