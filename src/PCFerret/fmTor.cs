namespace PCFerret
{
    public class fmTor : System.Windows.Forms.Form
    {
    }
}
