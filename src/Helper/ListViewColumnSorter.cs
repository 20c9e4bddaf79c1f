using System;
using System.Collections;
using System.Windows.Forms;

namespace velveTo.Helper
{
    /// <summary>
    /// Compares list items by the text of one column, ascending or descending.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn = 0;
        public SortOrder Order = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;
            int result = string.Compare(getText((ListViewItem)x), getText((ListViewItem)y), StringComparison.CurrentCulture);
            return Order == SortOrder.Ascending ? result : -result;
        }

        private string getText(ListViewItem item)
        {
            return SortColumn < item.SubItems.Count ? item.SubItems[SortColumn].Text : "";
        }
    }

    public static class ListViewHelper
    {
        /// <summary>
        /// A click on a column sorts by it; another click on the same column reverses the order.
        /// </summary>
        public static void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView lv = (ListView)sender;
            ListViewColumnSorter sorter = lv.ListViewItemSorter as ListViewColumnSorter;
            if (sorter == null)
                return;
            if (e.Column == sorter.SortColumn && sorter.Order == SortOrder.Ascending)
                sorter.Order = SortOrder.Descending;
            else
                sorter.Order = SortOrder.Ascending;
            sorter.SortColumn = e.Column;
            lv.Sort();
        }
    }
}
