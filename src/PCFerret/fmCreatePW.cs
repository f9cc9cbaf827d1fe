namespace PCFerret
{
    public class fmCreatePW : System.Windows.Forms.Form
    {
    }
}
