namespace PCFerret
{
    public class fmAddRebootEntry : System.Windows.Forms.Form
    {
    }
}
