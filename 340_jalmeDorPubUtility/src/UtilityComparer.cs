/*
 * Orders ListViewItem rows by the text of one subitem, for use as a ListView's item sorter.
 * ListViewItemComparer is given its column and direction when built, and one of its constructors
 * also rewrites the column headers so that only the sorted column carries an arrow mark.
 * ListViewUserColumnSorter instead exposes public fields for the column and the SortOrder, which a
 * caller sets before each sort, and it compares trimmed text without regard to case.
 */
using System.Collections;
using System.Windows.Forms;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 排序类(1)
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Index of the subitem being compared; the parameterless constructor leaves it at 0.
        /// </summary>
        private int col;
        /// <summary>
        /// False means descending, and Compare then negates its result.
        /// </summary>
        bool IsAsc = false;
        public ListViewItemComparer()
        {
            col = 0;
        }
        /// <summary>
        /// Strips any arrow from every header before adding one to the chosen column, so repeated
        /// sorts never stack marks; for example, Name▲ becomes Name and then Name▼ for a descending
        /// sort. column must be a valid index, or Columns[col] throws.
        /// </summary>
        public ListViewItemComparer(int column, bool IsAsc, ListView objListView)
        {
            string strText = "";
            for (int i = 0; i < objListView.Columns.Count; i++)
            {
                strText = objListView.Columns[i].Text;
                strText = strText.Replace("▲", "");
                strText = strText.Replace("▼", "");

                objListView.Columns[i].Text = strText;
            }
            col = column;
            this.IsAsc = IsAsc;
            strText = objListView.Columns[col].Text;
            if (IsAsc)
                objListView.Columns[col].Text = strText + "▲";
            else
                objListView.Columns[col].Text = strText + "▼";
        }
        public ListViewItemComparer(int column, bool IsAsc)
        {
            col = column;
            this.IsAsc = IsAsc;
        }
        /// <summary>
        /// Compares the subitem text with string.Compare under the current culture.
        /// </summary>
        public int Compare(object x, object y)
        {
            int returnVal = 0;
            // Any failure is swallowed and counts as equal, including a column past an item's
            // subitems or an argument that is not a ListViewItem; negating 0 for a descending sort
            // leaves it at 0.
            try
            {
                returnVal = string.Compare(((ListViewItem)x).SubItems[col].Text,
                                   ((ListViewItem)y).SubItems[col].Text);
            }
            catch
            {
                returnVal = 0;
            }
            if (!IsAsc)
                returnVal = -returnVal;
            return returnVal;
        }
    }
    /// <summary>
    /// 排序类(2) 按指定列的文本进行排序
    /// </summary>
    public class ListViewUserColumnSorter : IComparer
    {
        /// <summary>
        /// 要排序的列
        /// </summary>
        public int m_intSortColumn = 0;

        /// <summary>
        /// 排序的方式
        /// </summary>
        public SortOrder m_objSoftOrder = SortOrder.None;

        /// <summary>
        /// 实例化本比较器
        /// </summary>
        private System.Collections.CaseInsensitiveComparer p_objCompare = null;

        /// <summary>
        /// 重写构造函数
        /// </summary>
        public ListViewUserColumnSorter()
        {
            // CaseInsensitiveComparer uses the current culture, so a and A compare equal.
            p_objCompare = new System.Collections.CaseInsensitiveComparer();
        }

        /// <summary>
        /// 重写比较函数
        /// </summary>
        public int Compare(object p_objFirst, object p_objSecond)
        {
            ListViewItem objListViewItemFirst = p_objFirst as ListViewItem;
            ListViewItem objListViewItemSecond = p_objSecond as ListViewItem;
            // Items too short to hold the sort column compare equal to everything instead of
            // throwing, so those pairs are left unordered.
            if (objListViewItemFirst.SubItems.Count <= m_intSortColumn || objListViewItemSecond.SubItems.Count <= m_intSortColumn)
            {
                return 0;
            }

            // Leading and trailing blanks are ignored, so " b" and "B" compare equal.
            int intResult = p_objCompare.Compare(objListViewItemFirst.SubItems[m_intSortColumn].Text.Trim(),
                                                 objListViewItemSecond.SubItems[m_intSortColumn].Text.Trim());


            // With SortOrder.None every pair compares equal, so this column imposes no order.
            if (m_objSoftOrder == SortOrder.Ascending)
            {
                return intResult;
            }
            else if (m_objSoftOrder == SortOrder.Descending)
            {
                return -(intResult);
            }
            else
            {
                return 0;
            }
        }

    }
}
