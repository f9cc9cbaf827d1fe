using System.Windows.Forms;

namespace PCFerret
{
    public class fmFindFileByTypeSelection : System.Windows.Forms.Form
    {
        public TextBox tbFFBTFolder = new TextBox();
        public TextBox tbFFBTFiles = new TextBox();
        public CheckBox cbFFBTSubDirs = new CheckBox();
        public CheckBox cbSearchByExt = new CheckBox();
        public CheckedListBox clbOther = new CheckedListBox();
        public CheckedListBox clbExecutable = new CheckedListBox();
        public CheckedListBox clbEncryption = new CheckedListBox();
        public CheckedListBox clbMovies = new CheckedListBox();
        public CheckedListBox clbImages = new CheckedListBox();
        public CheckedListBox clbCompression = new CheckedListBox();
    }
}
