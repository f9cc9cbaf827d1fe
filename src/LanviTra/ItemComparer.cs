using System.Collections;
using System.Windows.Forms;

namespace FilesAPI
{
    public class ItemComparer : IComparer
    {
        public ItemComparer(int column) { Column = column; }
        public int Column { get; set; }
        public SortOrder Order { get; set; }
        public int Compare(object x, object y) { throw new System.NotImplementedException(); }
    }
}
