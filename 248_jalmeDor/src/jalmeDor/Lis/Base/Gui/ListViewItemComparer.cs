/*
 * Sorts ListView items by the text of one subitem column using String.Compare, and reverses the
 * result for descending order. The three-argument constructor also rewrites every column header:
 * it strips any " ↑" or " ↓" suffix and then appends an up or down arrow to the sorted column.
 * Create a new comparer for each sort so the headers match the current order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace jalmeDor.Lis.Base.Gui
{
	/// <summary>
	/// 继承自IComparer
	/// 自定义的字符进行比较类
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		/// <summary>
		/// 当前LV的列
		/// </summary>
		private int col;
		/// <summary>
		/// 是否是升序
		/// </summary>
		private bool IsAsc;

		public ListViewItemComparer()
		{
			// IsAsc keeps its default of false here, so Compare flips every result and this
			// comparer sorts descending.
			col=0;
		}
		public ListViewItemComparer(int column, bool IsAsc, ListView objListView)
		{
			string strText = "";
			//清除掉原先标记
			for (int i = 0; i < objListView.Columns.Count; i++)
			{
				strText = objListView.Columns[i].Text;
				strText = strText.Replace(" ↑","");
				strText = strText.Replace(" ↓","");
				objListView.Columns[i].Text = strText;
			}
			col=column;
			this.IsAsc = IsAsc;
			strText = objListView.Columns[col].Text;
			//设置正确的标记
			if (IsAsc)
				objListView.Columns[col].Text = strText + " ↑";
			else
				objListView.Columns[col].Text = strText + " ↓";
		}

        public ListViewItemComparer(int column, bool IsAsc)
        {
            col = column;
            this.IsAsc = IsAsc;
        }

		public int Compare(object x, object y) // IComparer Member
		{
			int returnVal= -1;
            returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text,
                        ((ListViewItem)y).SubItems[col].Text);
			//IsAsc是true的话就用果接返回值
			//否则取反就一果是了
			if(!IsAsc)
				returnVal *= -1;
			return returnVal;
		}
	}
}
