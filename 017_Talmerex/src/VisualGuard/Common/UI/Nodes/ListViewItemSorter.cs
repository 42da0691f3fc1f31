/*
 * Compares two list view items by the text in column Column and flips the sign for Descending;
 * with SortOrder.None every pair compares equal. CompareTexts tries decimals first, then dates,
 * then case-insensitive current-culture text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Sorts the items of a list view by the text of one column (numbers and dates by value),
    /// ascending or descending.
    /// </summary>
    [Serializable]
    public class ListViewItemSorter : IComparer
    {
        private int column;
        private SortOrder sorting = SortOrder.Ascending;

        public int Column
        {
            get { return this.column; }
            set { this.column = value; }
        }

        public SortOrder Sorting
        {
            get { return this.sorting; }
            set { this.sorting = value; }
        }

        public int Compare(object x, object y)
        {
            if (this.sorting == SortOrder.None)
            {
                return 0;
            }
            int result = CompareTexts(GetText(x as ListViewItem), GetText(y as ListViewItem));
            return this.sorting == SortOrder.Descending ? -result : result;
        }

        private string GetText(ListViewItem item)
        {
            if (item == null)
            {
                return string.Empty;
            }
            // A missing item, or a column beyond the item's subitems, counts as empty text.
            return this.column < item.SubItems.Count ? item.SubItems[this.column].Text : string.Empty;
        }

        private static int CompareTexts(string a, string b)
        {
            decimal da, db;
            // Both texts must parse before numbers are compared, so 10 sorts after 9, whereas as
            // text 10 would sort before 9. If only one parses, the comparison falls through to
            // dates, then to text.
            if (decimal.TryParse(a, out da) && decimal.TryParse(b, out db))
            {
                return da.CompareTo(db);
            }
            DateTime ta, tb;
            if (DateTime.TryParse(a, out ta) && DateTime.TryParse(b, out tb))
            {
                return ta.CompareTo(tb);
            }
            return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
