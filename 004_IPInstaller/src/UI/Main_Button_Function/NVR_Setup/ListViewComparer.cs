using System;
using System.Collections;
using System.Windows.Forms;

namespace IP_Installer.UI.Main_Button_Function.NVR_Setup
{
    /// <summary>
    /// Sorts list rows by the text of one column, as numbers when both texts are numbers (the CH
    /// column), otherwise as text; SortOrder.None keeps the rows as they are.
    /// </summary>
    public class ListViewComparer : IComparer
    {
        private readonly int column;
        private readonly SortOrder order;

        public ListViewComparer(int column, SortOrder order)
        {
            this.column = column;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            if (order == SortOrder.None)
                return 0;
            string a = Text(x as ListViewItem), b = Text(y as ListViewItem);
            double na, nb;
            int result = double.TryParse(a, out na) && double.TryParse(b, out nb) ? na.CompareTo(nb) : string.Compare(a, b, StringComparison.CurrentCulture);
            return order == SortOrder.Descending ? -result : result;
        }

        private string Text(ListViewItem item)
        {
            return item != null && column < item.SubItems.Count ? item.SubItems[column].Text : "";
        }
    }
}
