/*
 * Edits one ListView column with an arbitrary overlay control. A left mouse-up on the target
 * column reparents the input control into the list's parent, lays it over the clicked cell and
 * keeps the cell's subitem in its Tag. Either a m_evtShowValue subscriber fills the control from
 * the clicked row, column and text, or the cell text is copied into it. Values reach the cell only
 * through m_mthChangeValue, and losing focus just hides the control. clsShowValueEventArgs carries
 * those four values to subscribers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace com.obsania.Utility
{
	/// <summary>
	/// 功能：指定Listview的某列用某控件格式来输入；如果该格式为按照指定的控件的类型进行转换
	/// </summary>
	public class clsListViewInputStyle
	{
       
        
        
        private ListView m_lsvList;
        //需要指定格式的Listview实例
		private Control m_ctlInput;
        //需要指定格式的某列的指定输入格式的输入控件
		private int m_intColumn;
        //指定的列

		public delegate void ShowValueEventHandler(object sender, clsShowValueEventArgs e);
		//定义显示事件

		public event ShowValueEventHandler m_evtShowValue;
		//指定的列的双击事件是否可编辑
		public bool m_BlnEnable
		{
			get{return m_blnEnable;}
			set{m_blnEnable = value;}
		}
		/// <summary>
		/// When false, clicks are ignored and the input control is not shown.
		/// </summary>
		private bool m_blnEnable = true;
		//指定的列的双击事件是否可编辑


		/// <summary>
        /// 构造函数，
        /// 注册指定的列的输入控件
		/// </summary>
		/// <param name="p_lsvList">需要指定格式的Listview实例</param>
		/// <param name="p_intColumn">需要指定格式的某列</param>
		/// <param name="p_ctlInput">需要指定格式的某列的指定输入格式的输入控件</param>
		public clsListViewInputStyle(ListView p_lsvList,int p_intColumn,Control p_ctlInput)
		{
			//初始化相关事件
			m_lsvList = p_lsvList;
			m_ctlInput = p_ctlInput;
			m_intColumn = p_intColumn;
			
			
			m_lsvList.MouseUp +=new MouseEventHandler(m_lsvList_MouseUp);
			m_ctlInput.Leave +=new EventHandler(m_cboInput_Leave);
		}

		/// <summary>
        /// 根据鼠标所在位置获取此时相应的列索引
        /// 该方法主要是为了强制为按双击指定的列处弹出指定的输入控件（如果双击的列非指定的列则不会弹出输入控件）的机制服务的
		/// </summary>
		/// <param name="p_pntPos">鼠标的位置坐标，是当前控件的坐标系的坐标，也就是说，当前鼠标左键位置相对于Listview左上角的坐标</param>
		/// <param name="p_objTarget">需进行指定格式输入的Listview</param>
		/// <param name="p_intStartX">和传入的位置坐标的Y一样位置的指定列起始处的X坐标（指定以ListView左上角为原点的坐标）</param>
		/// <param name="p_intWith">指定列的宽度</param>
		/// <returns></returns>
		private int m_intGetColumnIdxAt(Point p_pntPos,ListView p_objTarget,out int p_intStartX,out int p_intWith)
		{
			// A point exactly on a column boundary belongs to the left column: widths 50 and 80
			// with X=50 give index 0, start 0, width 50. With no columns the method returns -1 and
			// both outputs stay 0.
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

        /// <summary>
        /// 为主窗体提供修改指定的输入空间值的进口
        /// </summary>
        /// <param name="p_strValue"></param>
		public void m_mthChangeValue(string p_strValue)
		{
			// Must follow a click that showed the control. A null Tag casts to null and item.Text
			// then throws NullReferenceException, and a Tag of any other type throws
			// InvalidCastException.
			ListViewItem.ListViewSubItem item = (ListViewItem.ListViewSubItem)m_ctlInput.Tag;
			item.Text = p_strValue;
		}

		/// <summary>
        /// 鼠标弹起，即 单击了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_lsvList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left) 
                return;
			if(!m_blnEnable) 
                return;
			
			// The cursor position is read when the event is handled and converted to list-client
			// coordinates, rather than taken from e.
			Point point  = Control.MousePosition; 
			point =m_lsvList.PointToClient(point);
			ListViewItem currItem = m_lsvList.GetItemAt(2,point.Y);
			if(currItem != null)
			{
				int intWith,intStart;
				int idx = m_intGetColumnIdxAt(point,m_lsvList,out intStart,out intWith);
                //这样就判断，当前的单击是否为指定的列的单击
				if(idx == m_intColumn)
				{
					Point pnt = new Point(intStart,currItem.Bounds.Y);
					pnt = m_lsvList.PointToScreen(pnt);
					// The cell's corner goes from list-client to screen to parent-client
					// coordinates, because the control is placed in the list's parent, not in the
					// list.
					pnt = m_lsvList.Parent.PointToClient(pnt);
                    //将指定的输入控件显示在相应的 单击的 哪列上
					m_ctlInput.Parent = null;
					m_lsvList.Parent.Controls.Add(m_ctlInput);
					m_ctlInput.BringToFront();
					m_ctlInput.Location = pnt;
					m_ctlInput.Width = intWith;
					m_ctlInput.Visible = true;
					m_ctlInput.Tag = currItem.SubItems[idx];
					
					if(m_evtShowValue != null)
					{
						// A subscriber replaces the default copy into Text, so it must set the
						// control's value itself.
						m_evtShowValue(this,new clsShowValueEventArgs(currItem,idx,currItem.SubItems[idx].Text,m_ctlInput));
					}
					else
					{
						m_ctlInput.Text =  currItem.SubItems[idx].Text ;
					}
					m_ctlInput.Focus();
				}
			}
		}

		/// <summary>
        /// 输入控件失去焦点
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cboInput_Leave(object sender, System.EventArgs e)
		{
			m_ctlInput.Visible = false;
		}
	}

	public class clsShowValueEventArgs:EventArgs
	{
		
		private ListViewItem m_lvtCurrItem;
		//单击列的当前行
		private int m_intCurrColumn;
		//当前column
		private string m_strValue;
        //当前输入控件的相应值
		private Control m_ctlInput;
        //指定的输入空间

		
        /// <summary>
        /// 
        /// </summary>
        /// <param name="p_lvtCurrItem">单击的当前行</param>
        /// <param name="p_intCurrColumn">指定的列，或者称当前的列</param>
        /// <param name="p_strValue">指定的列的当前的值</param>
        /// <param name="p_ctlInput">指定的列的输入控件</param>
		public clsShowValueEventArgs(ListViewItem p_lvtCurrItem ,int p_intCurrColumn,string p_strValue ,Control p_ctlInput)
		{
			m_ctlInput = p_ctlInput;
			m_intCurrColumn = p_intCurrColumn;
			m_lvtCurrItem = p_lvtCurrItem ;
			m_strValue = p_strValue;
		}

        /// <summary>
        /// 当前单击的那行
        /// </summary>
		public ListViewItem m_LvtCurrItem
		{
			get{ return m_lvtCurrItem ;}
		}
		/// <summary>
        /// 指定的列，或者称当前的列
		/// </summary>
		public int m_IntCurrColumn
		{
			get{ return m_intCurrColumn ;}
		}

		public string m_StrValue
		{
			get{ return m_strValue;}
		}

		public Control m_CtlInput
		{
			get{ return m_ctlInput;}
		}
	}

}
