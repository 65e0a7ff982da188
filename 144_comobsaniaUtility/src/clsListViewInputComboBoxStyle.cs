/*
 * Turns one column of a ListView into an in-place editor backed by a ComboBox. A left click on
 * that column moves the combo box over the clicked cell, and choosing an entry writes its text
 * back into the cell's subitem. The constructor wires the three handlers, and the combo box's Tag
 * carries the subitem being edited from the click to the selection handler. Losing focus hides the
 * box again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace com.obsania.Utility
{
	/// <summary>
	/// 功能：指定Listview的某列用某控件格式来输入；如果该格式为按照指定的ComboBox的类型进行转换
	/// </summary>
	public class clsListViewInputComboBoxStyle
	{
		private ListView m_lsvList;
		//需要指定格式的Listview
		
		private ComboBox m_ctlInput;
		private int m_intColumn;
		//指定的列
		
		//指定的列的双击事件是否可编辑
		public bool m_BlnEnable
		{
			get{return m_blnEnable;}
			set{m_blnEnable = value;}
		}
		private bool m_blnEnable = true;
		//指定的列的双击事件是否可编辑

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="p_lsvList">需要指定格式的某Listview</param>
		/// <param name="p_intColumn">需要指定格式的某列</param>
		/// <param name="p_ctlInput">某列用某控件格式来输入</param>
		public clsListViewInputComboBoxStyle(ListView p_lsvList,int p_intColumn,ComboBox p_ctlInput)
		{
			m_lsvList = p_lsvList;
			
			m_ctlInput = p_ctlInput;
			m_intColumn = p_intColumn;
			m_lsvList.MouseUp +=new MouseEventHandler(m_lsvList_MouseUp);
			m_ctlInput.Leave +=new EventHandler(m_cboInput_Leave);
			m_ctlInput.SelectedIndexChanged +=new EventHandler(m_ctlInput_SelectedIndexChanged);
		}

		/// <summary>
		/// Walks the columns in collection order, adding up their widths, and returns the first
		/// column whose right edge is at or past X, along with its start and width. For example,
		/// with widths 100 and 80 and X=150, column 0 ends at 100 and column 1 ends at 180, so 1 is
		/// returned with start 100 and width 80. An X past every column gives -1.
		/// </summary>
		private int m_intGetColumnIdxAt(Point p_pntPos,ListView p_objTarget,out int p_intStartX,out int p_intWith)
		{
			p_intWith = 0;
			p_intStartX = 0;
			int intTotalWidth = 0;
			for(int curr=0;curr<p_objTarget.Columns.Count;curr++)
			{
				p_intStartX = intTotalWidth;
				intTotalWidth +=p_objTarget.Columns[curr].Width;
				if(!(intTotalWidth<p_pntPos.X))
				{
					p_intWith =p_objTarget.Columns[curr].Width;
					return curr;
				}
			}
			return -1;
		}


		private void m_lsvList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left) return;
			if(!m_blnEnable) return;
			Point point  = Control.MousePosition; 
			point =m_lsvList.PointToClient(point);
			// X is fixed at 2, so the row is found from Y alone, whichever column was clicked.
			ListViewItem currItem = m_lsvList.GetItemAt(2,point.Y);
			if(currItem != null)
			{
				int intWith,intStart;
				int idx = m_intGetColumnIdxAt(point,m_lsvList,out intStart,out intWith);

				if(idx == m_intColumn)
				{
					Point pnt = new Point(intStart,currItem.Bounds.Y);
					pnt = m_lsvList.PointToScreen(pnt);
					pnt = m_lsvList.Parent.PointToClient(pnt);
					m_ctlInput.Parent = null;
					m_lsvList.Parent.Controls.Add(m_ctlInput);
					m_ctlInput.BringToFront();
					m_ctlInput.Location = pnt;
					m_ctlInput.Width = intWith;
					m_ctlInput.Visible = true;
					// Tag is set before Text, so any SelectedIndexChanged raised by setting Text
					// writes into this cell rather than the previously edited one.
					m_ctlInput.Tag = currItem.SubItems[idx];
					m_ctlInput.Text =  currItem.SubItems[idx].Text ;
					m_ctlInput.Focus();
				}
			}
		}

		private void m_cboInput_Leave(object sender, System.EventArgs e)
		{
			m_ctlInput.Visible = false;
		}

		private void m_ctlInput_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListViewItem.ListViewSubItem item = m_ctlInput.Tag as ListViewItem.ListViewSubItem;
			if(item == null) return;
			item.Text = m_ctlInput.Text;
		}
	}
}
