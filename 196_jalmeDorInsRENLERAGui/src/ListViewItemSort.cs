/*
 * Orders ListView rows by the text of one column and marks that column's header with a sort arrow.
 * The constructor clears the arrows from all headers before tagging the chosen one. Compare is
 * called by the ListView while sorting: it compares cell texts as numbers where it can, otherwise
 * as strings, and negates the result for any order other than ascending.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace jalmeDor.Ins.RENLERA.Gui
{
    /// <summary>
    /// 这个类是用来对listview进行排序的
    /// </summary>
    public class ListViewItemSort : IComparer
    {
        private int col;
        private SortOrder sort;

        /// <summary>
        /// column must be a valid index into both lv.Columns and every item's SubItems;
        /// SortOrder.None leaves every header without an arrow.
        /// </summary>
        public ListViewItemSort(int column, SortOrder order, ListView lv)
        {
            col = column;
            sort = order;

            string vlsColumn = "";
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                vlsColumn = lv.Columns[i].Text;
                vlsColumn = vlsColumn.Replace("▲", "");
                vlsColumn = vlsColumn.Replace("▼", "");
                lv.Columns[i].Text = vlsColumn;
            }
            switch (order)
            {
                case SortOrder.Ascending:
                    lv.Columns[col].Text = lv.Columns[col].Text + "▲";
                    break;
                case SortOrder.Descending:
                    lv.Columns[col].Text = lv.Columns[col].Text + "▼";
                    break;
            }
        }

        public int Compare(object x, object y)
        {
            #region
            int result = 0;
            string str1 = ((ListViewItem)x).SubItems[col].Text;
            string str2 = ((ListViewItem)y).SubItems[col].Text;
            try
            {
                // A dot in either text selects double parsing, so "2.5" against "10" compares 2.5
                // with 10. Otherwise Int32 parsing puts "9" before "10". Any parse failure, such
                // as empty text, falls back to a culture-aware string compare.
                if ((str1.IndexOf(".") >= 0) || (str2.IndexOf(".") >= 0))
                {
                    // 把得到的string数据转换为double型数据
                    result = Convert.ToDouble(str1).CompareTo(Convert.ToDouble(str2));
                }
                else
                {
                    result = Convert.ToInt32(str1).CompareTo(Convert.ToInt32(str2));
                }
            }
            catch
            {
                result = String.Compare(str1, str2);
            }
            // 如果是降序排序则结果值去反
            if (sort != SortOrder.Ascending)
            {
                result = -result;
            }
            return result;
            #endregion
        }
    }
}
