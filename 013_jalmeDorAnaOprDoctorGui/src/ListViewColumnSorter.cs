using System;
using System.Collections;
using System.Windows.Forms;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 列表视图按列排序器: 按 SortColumn 列文字比较; Order 为 None 时不改变顺序
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private CaseInsensitiveComparer m_objCompare = new CaseInsensitiveComparer();

        /// <summary>排序列</summary>
        public int SortColumn { get; set; }
        /// <summary>排序方向</summary>
        public SortOrder Order { get; set; }

        public ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
        }

        public int Compare(object x, object y)
        {
            ListViewItem objX = (ListViewItem)x;
            ListViewItem objY = (ListViewItem)y;
            int intResult = m_objCompare.Compare(objX.SubItems[SortColumn].Text, objY.SubItems[SortColumn].Text);
            if (Order == SortOrder.Ascending) return intResult;
            if (Order == SortOrder.Descending) return -intResult;
            return 0;
        }
    }
}
