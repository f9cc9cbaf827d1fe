using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace FilesAPI
{
    /// <summary>
    /// Sorts list view rows by the text of one column. Numbers such as "1,234" and dates sort by
    /// value, other text alphabetically, ignoring case.
    /// </summary>
    public class ItemComparer : IComparer
    {
        public ItemComparer(int column)
        {
            Column = column;
        }

        public int Column { get; set; }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            string a = CellText((ListViewItem)x);
            string b = CellText((ListViewItem)y);
            // A trailing " *" marks an unreliable last-access time; it does not change the value.
            a = a.TrimEnd(' ', '*');
            b = b.TrimEnd(' ', '*');

            int result;
            decimal numberA, numberB;
            DateTime dateA, dateB;
            if (decimal.TryParse(a, NumberStyles.Number, CultureInfo.CurrentCulture, out numberA) &&
                decimal.TryParse(b, NumberStyles.Number, CultureInfo.CurrentCulture, out numberB))
            {
                result = numberA.CompareTo(numberB);
            }
            else if (DateTime.TryParse(a, out dateA) && DateTime.TryParse(b, out dateB))
            {
                result = dateA.CompareTo(dateB);
            }
            else
            {
                result = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            }

            return Order == SortOrder.Descending ? -result : result;
        }

        private string CellText(ListViewItem item)
        {
            return Column < item.SubItems.Count ? item.SubItems[Column].Text : "";
        }
    }
}
