namespace PCFerret
{
    public class fmAbout : System.Windows.Forms.Form
    {
    }
}
