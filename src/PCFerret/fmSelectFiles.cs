namespace PCFerret
{
    public class fmSelectFiles : System.Windows.Forms.Form
    {
    }
}
