/*
 * A text box that drops down a ListView of rows taken from a DataTable, lets the user narrow them
 * by typing, and copies the chosen row into the box. m_mthInitListView must be called once the
 * control sits on a form and its properties are set. It builds the list, the timers and the
 * optional paging buttons, wires every handler, and loads the first data. Typing restarts a delay
 * timer whose tick runs the search: a prefix match inside the list, a RowFilter on the DataView,
 * or, in database mode, a refetch when the text no longer contains the last fetched text. Choosing
 * a row sets SelectedItem, Text and Value and raises ItemSelectedOK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace jalmeDor.Med.Control
{
	/// <summary>
	/// Customize the Value in textbox with listview. Wish even get a value from a listView by input textbox.
	/// </summary>
    public sealed class txtListView1 : jalmeDor.Base.Control.UCTextBoxEx
	{		
        /// <summary>
        /// Value of SelectedItem then Readonlly it;
        /// </summary>
        public string Value;

        /// <summary>
        /// Signature of GetListDataSource: a handler returns the whole table to show, and
        /// m_mthSetData rejects a null result with a message.
        /// </summary>
        public delegate DataTable EventExecuteGetDataMethod();

        /// <summary>
        /// The row of the selected item
        /// </summary>
        public DataRowView SelectedItem = null;
        /// <summary>
        /// Raised at the end of m_mthSelectOK, after SelectedItem, Text and Value have been set and
        /// the list hidden.
        /// </summary>
        [Category("行为"), Description("当用户选取了某项数据后发生")]
        public event EventItemSelectedOK ItemSelectedOK;
        /// <summary>
        /// Called only inside m_mthInitListView, only when m_blnFocuseShow is true and the mode is
        /// not fromDataBase; a subscribed handler takes precedence over m_strSQL.
        /// </summary>
        [Category("行为"), Description("用户在此事件内自定义获取数据的方法,只适用于findDataMode != findMode.fromDataBase的情况")]
        public event EventExecuteGetDataMethod GetListDataSource;
        
		/// <summary>
		/// Read once in m_mthInitListView to place the list below or above the box, aligned on its
		/// left or right edge.
		/// </summary>
		public enum ListViewAlign
		{
			LeftBottom=0,
			LeftTop=1,
			RightBottom=2,
			RightTop=3,
		}
		/// <summary>
		/// fromListView selects the first item whose text starts with the typed text; the other two
		/// modes filter m_dtvDataSouse with m_strLocalSQL, and fromDataBase also refetches rows
		/// when the typed text stops containing the last fetched text.
		/// </summary>
		public enum findMode
		{
			fromListView=0,//find data in listview instantly	
			fromDataSouse=1,//find data in a local table instantly
			fromDataBase=2,//find data from database instantly	
		}
		/// <summary>
		/// Direction for both a one-row move (m_mthSelectRecord) and a page move (m_mthPageFind).
		/// </summary>
		public enum selectPoint
		{
			UP=0,
			Down=1,
		}
		/// <summary>
		/// Column definitions given to m_mthInitListView; their FieldName values select the row
		/// columns copied into each list item.
		/// </summary>
		private clsColumns_VO[] m_listViewColumnsArr;
		/// <summary>
		/// Delay timer: each qualifying text change restarts it, and its tick stops it and runs one
		/// search, so fast typing leads to a single search after the pause.
		/// </summary>
		private System.Windows.Forms.Timer m_timer;

		#region 属性
		/// <summary>
		/// Cleared by m_mthSelectOK right before it sets Text, so that change does not start a
		/// search; the TextChanged handler sets it back to true afterwards.
		/// </summary>
		private bool m_blnFindDate = true;
		/// <summary>
		/// Last text sent to the database in fromDataBase mode; later text that still contains it
		/// is filtered locally instead of fetched again.
		/// </summary>
		private string m_strFindText="m_mthGetIntData";
		/// <summary>
		/// RowFilter template built at init, one "field LIKE ':FindText%'" clause per search field
		/// joined by "or"; the placeholder is replaced with the typed text on each search.
		/// </summary>
		private string m_strLocalSQL="";
		private clsDcl_txtListView m_objManage;
		private string[] m_strFindTextArr;
		public ListView m_listView;
		public PinkieControls.ButtonXP m_cmdUpPage;
		public PinkieControls.ButtonXP m_cmdDownPage;
		public System.Windows.Forms.ToolTip m_txtLsvtoolTip;
		public System.Windows.Forms.Label m_labPage;
		/// <summary>
		/// Page count from the last filter; it is 1 when no rows match so the label never reads
		/// "x/0".
		/// </summary>
		private int m_intTotalPage=1;
		/// <summary>
		/// Current page counted from 1; 0 only before the first m_mthPageFind, which moves it to 1.
		/// </summary>
		private int m_intNowPage=0;
		/// <summary>
		/// Drives the drop-down animation in m_mthShowListView_Tick; the Tick handler stops it once
		/// the full height is reached.
		/// </summary>
		private System.Windows.Forms.Timer m_timerShow;
		/// <summary>
		/// Position of the list in form client coordinates, worked out once at init.
		/// </summary>
		private Point m_listViewLocation = new Point(0, 0);
		/// <summary>
		/// False right after the box is entered, so the first click only places the caret; later
		/// clicks toggle the list.
		/// </summary>
		private bool m_blnMouseDown = false;
		private ListViewAlign _m_ListViewAlign = ListViewAlign.LeftBottom;
		private string _m_strSaveField = "field1";
		private string _m_strShowField = "field1";
		private Point _m_listViewSize = new Point(200, 100);
		private bool _m_blnFocuseShow = false;
		private bool _m_blnPagination = false;
		private int _m_intPageRows = 5;
		private findMode _findDataMode;
		private int _m_intDelayTime = 300;
		private System.Data.DataTable _m_dtbDataSourse;
		/// <summary>
		/// Original colours of the item currently painted with the highlight colours, kept so they
		/// can be put back when the highlight moves.
		/// </summary>
		public System.Drawing.Color m_colBackColor;
		public System.Drawing.Color m_colFormColor;
		/// <summary>
		/// View over the active table; its RowFilter and row order decide what m_mthFillData shows,
		/// and every data load replaces it.
		/// </summary>
		public System.Data.DataView m_dtvDataSouse;
		#endregion

		#region Designer variables
		/// <summary>
		/// First rows fetched in fromDataBase mode; shown again when the box is cleared.
		/// </summary>
		private System.Data.DataTable m_dtbInitData;
		/// <summary>
		/// Last item found or hovered; the hover handler compares against it to skip reselecting
		/// the same row.
		/// </summary>
		private System.Windows.Forms.ListViewItem m_lsv;
		/// <summary>
		/// Signature of ItemSelectedOK; the control passes itself as sender and an empty EventArgs.
		/// </summary>
		public delegate void EventItemSelectedOK(object s, EventArgs e);


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion Designer variables


        /// <summary>
        /// TxtListView
        /// </summary>
		public txtListView1()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
		}
		/// <summary>
		/// Creates the control and adds it to the given container.
		/// </summary>
		/// <param name="container"></param>
		public txtListView1(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			// Runs after the container has taken ownership of the control.
			this.InitializeComponent();
		}
		#region param
		/// <summary>
		/// Declaring search field
		/// </summary>
		[Category("数据"),Description("本地查找字段数组")]
		public string[] m_strFieldsArr
		{
			// Fields searched by the local filter; m_mthInitListView iterates this array to build
			// m_strLocalSQL, so it must be set before that call.
			get
			{
				return m_strFindTextArr;
			}
			set
			{
				m_strFindTextArr=value;
			}
		}
		/// <summary>
		/// Search method
		/// </summary>
		[Category("数据"),Description("即时查找方式")]
		public findMode findDataMode
		{
			// Read on every timer tick and at init to choose how a search and the first load run.
			get
			{
				return _findDataMode;
			}
			set
			{
				_findDataMode=value;
			}
		}
		/// <summary>
		/// The listview aline attribute
		/// </summary>
		[Category("外观"),Description("ListView对齐方式")]
		public ListViewAlign m_ListViewAlign
		{
			get
			{
				return _m_ListViewAlign;
			}
			set
			{
				_m_ListViewAlign=value;
			}
		}
		/// <summary>
		/// Inner data source
		/// </summary>
		[Browsable(false)]
		public System.Data.DataTable m_dtbDataSourse
		{
			// Setting the table also replaces m_dtvDataSouse with a fresh unfiltered view, but the
			// list itself is not refilled until a search or fill runs.
			get
			{
				return _m_dtbDataSourse;
			}
			set
			{
				// The view is rebuilt here so that later RowFilter calls act on the new table.
				_m_dtbDataSourse=value;
				m_dtvDataSouse=new DataView(_m_dtbDataSourse);
			}
		}
		/// <summary>
		/// 保存值字段名
		/// </summary>
		[Category("数据"),Description("保存值字段名,必填,默认为:field1")]
		public string m_strSaveField
		{
			get
			{
				return _m_strSaveField;
			}
			set
			{
				_m_strSaveField=value;				
			}
		}
		/// <summary>
		/// 显示值字段名
		/// </summary>
		[Category("数据"),Description("显示值字段名,必填,默认为:field1")]
		public string m_strShowField
		{
			get
			{
				return _m_strShowField;
			}
			set
			{
				_m_strShowField=value;				
			}
		}
		/// <summary>
		/// SQL语句
		/// </summary>
		private string _m_strSQL;
		/// <summary>
		/// Passed unchanged to clsDcl_txtListView for the full load, the initial load or the
		/// sub-query; when null and no GetListDataSource handler exists, init loads nothing.
		/// </summary>
		[Category("数据"),Description("SQL查询语句")]
		public string m_strSQL
		{
			get
			{
				return _m_strSQL;
			}
			set
			{
				_m_strSQL=value;				
			}
		}
		/// <summary>
		/// 列表控件大小
		/// </summary>
		[Category("外观"),Description("ListView控件大小")]
		public System.Drawing.Point m_listViewSize
		{
			// X is the list width and Y its full height; Y also sets the upward offset for the top
			// alignments and the limit of the drop-down animation.
			get
			{
				return _m_listViewSize;
			}
			set
			{
				_m_listViewSize=value;				
			}
		}
		/// <summary>
		/// 获取焦点时显示列表
		/// </summary>
		[Category("数据"),Description("是否在控件获取焦点时显示ListView")]
		public bool m_blnFocuseShow
		{
			get
			{
				return _m_blnFocuseShow;
			}
			set
			{
				_m_blnFocuseShow=value;
			}
		}
		/// <summary>
		/// 是否分页
		/// </summary>
		[Category("数据"),Description("是否分页查找")]
		public bool m_blnPagination
		{
			get
			{
				return _m_blnPagination;
			}
			set
			{
				_m_blnPagination=value;
			}
		}
		/// <summary>
		/// 每页行数
		/// </summary>
		[Category("数据"),Description("每页行数")]
		public int m_intPageRows
		{
			// Rows per page; with paging on, the page count divides by it, so zero would throw.
			get
			{
				return _m_intPageRows;
			}
			set
			{
				_m_intPageRows=value;
			}
		}
		/// <summary>
		/// Copied into the delay timer's interval only in m_mthInitListView, so changing it
		/// afterwards has no effect.
		/// </summary>
		[Category("数据"),Description("查找数据延迟时间")]
		public int m_intDelayTime
		{
			get
			{
				return _m_intDelayTime;
			}
			set
			{
				_m_intDelayTime=value;
			}
		}
		#endregion

		#region event
		/// <summary>
		/// key down event;
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView1_KeyDown(object sender, KeyEventArgs e)
		{
			// Up and Down are marked handled so the caret stays put while the highlight moves;
			// Left and Right page only with paging on, more than one page, and the matching button
			// enabled.
			switch(e.KeyCode)
			{
                case Keys.Enter:
					// Enter does nothing without a highlighted row; the list is made visible first
					// only for m_mthSelectOK to hide it again.
					if(this.m_listView.SelectedItems.Count>0)
					{
						if(!this.m_listView.Visible)
						{
							this.m_listView.Visible=true;							
						}
						this.m_mthSelectOK();
					}
                    	break;
                case Keys.Up:
					e.Handled=true;
					this.m_mthSelectRecord(selectPoint.UP);
					break;
                case Keys.Down:
					e.Handled=true;
					this.m_mthSelectRecord(selectPoint.Down);
					break;
                case Keys.Left:
					if(_m_blnPagination&&m_intTotalPage>1)
					{
						if(this.m_cmdUpPage.Enabled)
						{
							this.m_mthPageFind(selectPoint.UP);
						}
					}
					break;
                case Keys.Right:
					if(_m_blnPagination&&m_intTotalPage>1)
					{
						if(this.m_cmdDownPage.Enabled)
						{
							this.m_mthPageFind(selectPoint.Down);
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// 失去焦点事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView1_Leave(object sender, System.EventArgs e)
		{
			// Focus may have moved into the list or a paging button, so the list is hidden only
			// when none of them has it.
			if(_m_blnPagination)
			{
				if(!m_listView.Focused&&!m_cmdDownPage.Focused&&!m_cmdUpPage.Focused)
				{
					this.m_listView.Visible=false;
					this.m_labPage.Visible=false;
					this.m_cmdDownPage.Enabled=false;
					this.m_cmdUpPage.Enabled=false;
				}
			}
			else
			{
				if(!m_listView.Focused && m_listView.Visible)
				{
					this.m_listView.Visible=false;
				}
			}
			
		}
		/// <summary>
		/// 获取焦点事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView1_Enter(object sender, System.EventArgs e)
		{
			// Runs only when focus-show is on and the list is closed; with paging on, the label
			// and buttons are brought in line with the current page before the list opens.
			if(_m_blnFocuseShow && !m_listView.Visible)//允许获取焦点时显示
			{
				if(_m_blnPagination)
				{
					m_labPage.Text=m_intNowPage.ToString()+"/"+m_intTotalPage.ToString();
					m_txtLsvtoolTip.SetToolTip(m_labPage,"第"+m_intNowPage.ToString()+"页 共"+m_intTotalPage.ToString()+"页");
					m_labPage.Visible=true;
					// Example: page 2 of 3 enables both buttons, page 3 of 3 only the previous
					// one, page 1 of 1 neither.
					if(m_intNowPage<m_intTotalPage)
					{
						m_cmdDownPage.Enabled=true;
					}
					else
					{
						m_cmdDownPage.Enabled=false;
					}		
					if(m_intNowPage>1)
					{
						m_cmdUpPage.Enabled=true;
					}
					else
					{
						m_cmdUpPage.Enabled=false;
					}
				}
                // When the highlighted row is not the one last chosen, the list is searched again
                // by the box text so the highlight matches what is typed.
                if (this.Text.Trim().ToUpper() != "")
                {
                    if (this.m_listView.SelectedItems.Count > 0)
                    {
                        if (!m_listView.SelectedItems[0].Tag.Equals(this.SelectedItem))
                        {
                            this.m_mthFindDateFromListView(this.Text.Trim().ToUpper());
                        }
                    }
                }               
				this.m_mthShowListView();//出现m_listView
				this.m_blnMouseDown=false;
			}

		}		
		
		/// <summary>
		/// 鼠标按下事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// First click after entering only arms the flag; later clicks hide an open list or
			// reopen it through the Enter handler.
			if(this.m_blnMouseDown)
			{
				if(m_listView.Visible)
				{
					this.m_listView.Visible=false;
				}
				else
				{
					this.txtListView1_Enter(sender,e);
				}
			}
			this.m_blnMouseDown=true;
		}
		/// <summary>
		/// txt text change
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView1_TextChanged(object sender, System.EventArgs e)
		{
			// Programmatic text changes made while unfocused or by m_mthSelectOK do not start a
			// search.
			if(this.Focused&&this.m_blnFindDate)
			{
				this.m_timer.Dispose();
				this.m_timer.Start();
			}
			this.m_blnFindDate=true;
		}
		/// <summary>
		/// 当鼠标进入此控件时获取焦点
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView1_MouseEnter(object sender, System.EventArgs e)
		{
			// Hovering back over the box with the list open takes focus back so typing and arrow
			// keys reach the box.
			if(!this.Focused && this.m_listView.Visible)
			{
				this.Focus();
			}
		}
		#endregion
	
		#region m_listView event
		/// <summary>
		/// 当鼠标进入控件时获取焦点
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listView_MouseEnter(object sender, System.EventArgs e)
		{
			// The item's saved colours are put back on entry because the list now has focus and
			// shows its own selection highlight.
			this.m_listView.Focus();
			if(this.m_listView.SelectedItems.Count>0)
			{
				this.m_listView.SelectedItems[0].ForeColor=m_colFormColor;
				this.m_listView.SelectedItems[0].BackColor=m_colBackColor;			
			}
		}
		/// <summary>
		/// 当鼠标点击控件时获取控件选定的值
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listView_Click(object sender, System.EventArgs e)
		{
			// Focus returns to the box before selecting so the Leave handlers do not hide things
			// in between, and the chosen text ends up fully selected for easy overtyping.
			this.Focus();
			this.m_mthSelectOK();
			this.SelectAll();
		}
		
		/// <summary>
		/// 键入enter时获取控件选定的值
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listView_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter inside the list chooses the highlighted row the same way a click does.
			switch(e.KeyCode)
			{
                case Keys.Enter:
					this.Focus();
					this.m_mthSelectOK();
					this.SelectAll();
					break;
			}
		}
		/// <summary>
		/// 当鼠标在行上移动时，改变选定行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listView_MouseMove(object sender, MouseEventArgs e)
		{			
			// Hovering selects the row under the pointer; comparing with m_lsv avoids reselecting
			// the same row and the flicker that causes.
			ListViewItem l_lsv =this.m_listView.GetItemAt(e.X,e.Y);
			if(l_lsv != null && l_lsv!=m_lsv)//去除同一行重读选定的闪烁
			{
				m_lsv=l_lsv;
				// Clearing the focused state removes the dotted focus rectangle from the
				// previously selected row.
				if(this.m_listView.SelectedItems.Count>0)//去虚线框
				{
					if(this.m_listView.SelectedItems[0].Focused)
					{
						this.m_listView.SelectedItems[0].Focused=false;
					}
				}
				m_lsv.Selected=true;	
			}
		}
		/// <summary>
		/// 当移出控件时，改变选定项的背景色字体颜色
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listView_MouseLeave(object sender, System.EventArgs e)
		{
			// Once the pointer leaves, the list may lose focus and stop showing its selection, so
			// the row is painted with highlight colours by hand and its own colours saved.
			if(this.m_listView.SelectedItems.Count>0)
			{
				m_colBackColor=m_listView.SelectedItems[0].BackColor;
				m_colFormColor=m_listView.SelectedItems[0].ForeColor;
				this.m_listView.SelectedItems[0].BackColor=SystemColors.Highlight;
				this.m_listView.SelectedItems[0].ForeColor=SystemColors.Window;			
			}
		}
		/// <summary>
		/// 失去焦点时隐藏控件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listView_Leave(object sender, System.EventArgs e)
		{
			// Mirror of the box's Leave handler: the list stays open while focus is in the box or
			// on a paging button.
			if(_m_blnPagination)
			{
				if(!this.Focused&&!m_cmdDownPage.Focused&&!m_cmdUpPage.Focused)
				{
					this.m_listView.Visible=false;
					this.m_labPage.Visible=false;
					this.m_cmdDownPage.Enabled=false;
					this.m_cmdUpPage.Enabled=false;
				}
			}
			else
			{
				if(!this.Focused)
				{
					this.m_listView.Visible=false;
				}
			}
			
		}
		#endregion
		#region 分页控件
		/// <summary>
		/// 上一页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdUpPage_Click(object sender, System.EventArgs e)
		{
			// The button is disabled on page 1, so this runs only when an earlier page exists.
			this.m_mthPageFind(selectPoint.UP);
		}
		/// <summary>
		/// 下一页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdDownPage_Click(object sender, System.EventArgs e)
		{			
			this.m_mthPageFind(selectPoint.Down);
		}
		/// <summary>
		/// 上一页按钮失去焦点，如果控件也失去焦点，则隐藏
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdUpPage_Leave(object sender, System.EventArgs e)
		{
			// A paging button losing focus hides the list and label only when focus went outside
			// the box, the list and both buttons.
			if(_m_blnPagination)
			{
				if(!this.Focused&&!m_cmdDownPage.Focused&&!m_cmdUpPage.Focused&&!m_listView.Focused)
				{
					this.m_listView.Visible=false;
					this.m_labPage.Visible=false;
				}
			}
		}
		/// <summary>
		/// 下一页按钮失去焦点，如果控件也失去焦点，则隐藏
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdDownPage_Leave(object sender, System.EventArgs e)
		{
			// Same rule as the previous-page button; the buttons themselves stay enabled here.
			if(_m_blnPagination)
			{
				if(!this.Focused&&!m_listView.Focused&&!m_cmdDownPage.Focused&&!m_cmdUpPage.Focused)
				{
					this.m_listView.Visible=false;
					this.m_labPage.Visible=false;
				}
			}
		}
		#endregion
		#region find Event
		/// <summary>
		/// 停止查找过程
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_mthTimerFind(object sender, System.EventArgs e)
		{		
			// Stopped first so each pause in typing yields exactly one search.
			m_timer.Stop();
			if(this._findDataMode==findMode.fromDataBase)
			{				
				// An empty box in database mode shows the saved initial rows through a view over
				// m_dtbInitData, then points m_dtvDataSouse back at the fetched table for later
				// filtering.
				if(this.Text.Trim()=="")
				{
					//重新填充数据	
					m_dtvDataSouse=new DataView(m_dtbInitData);
					this.m_mthFindDataFromTempTable();
					if(this._m_blnPagination)
					this.m_labPage.Text="1/1";					
					m_dtvDataSouse=new DataView(_m_dtbDataSourse);
				}
				else if(this.Text.Trim().IndexOf(this.m_strFindText,0)<0)
				{
					this.FindForm().Cursor=Cursors.AppStarting;
					m_strFindText=this.Text.Trim();
					//重新获取数据
					this.m_mthGetSubData();
					this.FindForm().Cursor=Cursors.Default;
				}
				else
				{
					this.m_mthFindDate();
					if(!this.m_listView.Visible)
					{
						this.m_mthShowListView();
					}
				}
			}
			else
			{
				this.m_mthFindDate();
				if(!this.m_listView.Visible)
				{
					this.m_mthShowListView();
				}
			}			
		}
		#endregion
		#region function
		//--#加载列.datatable						
		public void m_mthInitListView(clsColumns_VO[] p_objColumnsArr)
		{
			// Must run after the control has a parent and a form, since it converts screen
			// coordinates and adds the list to the form's Controls so it can draw outside the box.
			this.Cursor=Cursors.Arrow;			
			this.m_objManage=new clsDcl_txtListView();
			this.m_txtLsvtoolTip=new System.Windows.Forms.ToolTip(components);
			#region 设置计时器
			this.m_timer=new System.Windows.Forms.Timer();
			this.m_timer.Interval=this._m_intDelayTime;
			this.m_timer.Tick+=new EventHandler(this.m_mthTimerFind);
			//show time
			this.m_timerShow=new System.Windows.Forms.Timer();		
			this.m_timerShow.Interval=1;
			this.m_timerShow.Tick+=new EventHandler(this.m_mthShowListView_Tick);
			#endregion
			m_listViewColumnsArr=p_objColumnsArr;
			#region 加载数据列
			//加载列数据
			this.m_listView= new System.Windows.Forms.ListView();
			this.m_listView.Visible=false;
			// One header per column definition, in array order; the same order fixes the sub-item
			// order in m_mthFillData.
			System.Windows.Forms.ColumnHeader[] l_columnHeaderArr=new System.Windows.Forms.ColumnHeader[this.m_listViewColumnsArr.Length];
			for(int i =0;i<this.m_listViewColumnsArr.Length;i++)
			{
				l_columnHeaderArr[i]=new ColumnHeader();
				l_columnHeaderArr[i].Text=this.m_listViewColumnsArr[i].Text;			
				l_columnHeaderArr[i].Width=this.m_listViewColumnsArr[i].Width;
				l_columnHeaderArr[i].TextAlign=this.m_listViewColumnsArr[i].TextAlign;
				this.m_listView.Columns.Add(l_columnHeaderArr[i]);
			}
			#endregion
			#region 加载列表控件
			this.m_listView.FullRowSelect=true;
			this.m_listView.GridLines=true;
			this.m_listView.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_listView.HeaderStyle=System.Windows.Forms.ColumnHeaderStyle.Nonclickable; 

			//Listview的插入
			this.m_listViewLocation=this.Parent.PointToScreen(this.Location);

			//--------------------m_listView的位置枚举有好多种情况
			switch(this._m_ListViewAlign)
			{
				// Example for LeftBottom: a box at screen (300, 200) puts the list at (300, 223),
				// 23 pixels under the box's top edge.
				case ListViewAlign.LeftBottom:
					this.m_listViewLocation=new Point(this.m_listViewLocation.X,this.m_listViewLocation.Y+23);
					break;
				case ListViewAlign.LeftTop:
					this.m_listViewLocation=new Point(this.m_listViewLocation.X,this.m_listViewLocation.Y-this._m_listViewSize.Y-1);
					break;
				case ListViewAlign.RightBottom:
					// Right alignment lines up the right edges: a 150-wide box and a 200-wide list
					// shift the list 50 pixels left of the box.
					this.m_listViewLocation=new Point(this.m_listViewLocation.X+this.Size.Width-this._m_listViewSize.X,this.m_listViewLocation.Y+23);
					break;
				case ListViewAlign.RightTop:
					this.m_listViewLocation=new Point(this.m_listViewLocation.X+this.Size.Width-this._m_listViewSize.X,this.m_listViewLocation.Y-this._m_listViewSize.Y);
					break;
			}
			
			this.m_listView.MultiSelect=false;
			this.m_listView.Name = "m_listView";
			// The screen point is turned into form client coordinates because the list is a child
			// of the form, not of the box.
			this.m_listViewLocation=this.FindForm().PointToClient(this.m_listViewLocation);
			this.m_listView.Location = this.m_listViewLocation;
			this.m_listView.Size = new System.Drawing.Size(this._m_listViewSize.X,this._m_listViewSize.Y);
			this.m_listView.TabIndex = 1;
			this.m_listView.View = System.Windows.Forms.View.Details;
			this.FindForm().Controls.Add(this.m_listView);
			this.m_listView.BringToFront();
			//--------加载分页按钮----------
			if(this._m_blnPagination)
			{
				#region 分页按钮
				// The buttons and label are children of the box and sit at its right end, counted
				// back from its width: label at width-98, previous at width-45, next at width-23.
				this.m_cmdUpPage=new PinkieControls.ButtonXP();
				this.m_cmdUpPage.Enabled=false;
				this.m_cmdUpPage.BackColor=System.Drawing.Color.FromArgb(0, 236, 233, 216);
				this.m_cmdUpPage.DefaultScheme = true;
				this.m_cmdUpPage.TabStop=false;
				this.m_cmdUpPage.DialogResult = System.Windows.Forms.DialogResult.None;
				this.m_cmdUpPage.Hint = "";
				this.m_cmdUpPage.Name = "m_cmdUpPage";
				this.m_cmdUpPage.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
				this.m_cmdUpPage.Cursor = System.Windows.Forms.Cursors.Hand;
				this.m_cmdUpPage.Size=new System.Drawing.Size(20,20);
				this.m_cmdUpPage.Location=new Point(this.Size.Width-45,0);
				this.m_cmdUpPage.TabIndex = 1;
				this.Controls.Add(this.m_cmdUpPage);
				this.m_cmdUpPage.BringToFront();
				this.m_txtLsvtoolTip.SetToolTip(this.m_cmdUpPage,"上一页");
				this.m_cmdUpPage.Text="<";
				this.m_cmdUpPage.Click+=new EventHandler(this.m_cmdUpPage_Click);
				this.m_cmdUpPage.Leave+=new EventHandler(this.m_cmdUpPage_Leave);

				this.m_cmdDownPage=new PinkieControls.ButtonXP();
				this.m_cmdDownPage.BackColor=System.Drawing.Color.FromArgb(0, 236, 233, 216);
				this.m_cmdDownPage.DefaultScheme = true;
				this.m_cmdDownPage.TabStop=false;
				this.m_cmdDownPage.DialogResult = System.Windows.Forms.DialogResult.None;
				this.m_cmdDownPage.Hint = "";
				this.m_cmdDownPage.Name = "m_cmdDownPage";
				this.m_cmdDownPage.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
				this.m_cmdDownPage.Cursor = System.Windows.Forms.Cursors.Hand;
				this.m_cmdDownPage.Size=new System.Drawing.Size(20,20);
				this.m_cmdDownPage.Location=new Point(this.Size.Width-23,0);
				this.m_cmdDownPage.TabIndex = 1;
				this.Controls.Add(this.m_cmdDownPage);
				this.m_cmdDownPage.BringToFront();
				this.m_txtLsvtoolTip.SetToolTip(this.m_cmdDownPage,"下一页");
				this.m_cmdDownPage.Text=">";
				this.m_cmdDownPage.Click+=new EventHandler(this.m_cmdDownPage_Click);
				this.m_cmdDownPage.Leave+=new EventHandler(this.m_cmdDownPage_Leave);
			

				this.m_labPage=new Label();
				this.m_labPage.BackColor=System.Drawing.SystemColors.ActiveCaptionText;
				this.m_labPage.ForeColor=System.Drawing.Color.Magenta;
				this.m_labPage.Visible=false;
				this.m_labPage.Font=new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(134)));
				this.m_labPage.Name="m_labPage";
				this.m_labPage.Size=new System.Drawing.Size(50,16);
				this.m_labPage.Location=new Point(this.Size.Width-98,5);
				this.m_labPage.TextAlign = ContentAlignment.MiddleRight;
				this.m_labPage.TabIndex = 1;
				this.Controls.Add(this.m_labPage);
				this.m_labPage.BringToFront();
				this.m_labPage.Text="1/1";
				// With paging on, the list has no scroll bars; pages replace scrolling.
				this.m_listView.Scrollable=false;
				#endregion
				
			}			
			#endregion			
			#region 注册控件事件
			//设置listView的事件
			this.m_listView.Leave+=new EventHandler(this.m_listView_Leave);
			this.m_listView.Click+=new EventHandler(this.m_listView_Click);
			this.m_listView.KeyDown += new KeyEventHandler(this.m_listView_KeyDown);
			this.m_listView.MouseMove+=new MouseEventHandler(this.m_listView_MouseMove);
			this.m_listView.MouseLeave+=new EventHandler(this.m_listView_MouseLeave);
			this.m_listView.MouseEnter+=new EventHandler(this.m_listView_MouseEnter);
			this.MouseEnter+=new EventHandler(this.txtListView1_MouseEnter);			
			this.KeyDown += new KeyEventHandler(this.txtListView1_KeyDown);			
			this.Leave+=new EventHandler(this.txtListView1_Leave);			
			this.MouseDown+=new MouseEventHandler(this.txtListView1_MouseDown);
			this.TextChanged+=new EventHandler(this.txtListView1_TextChanged);
			#endregion
			//如果获取焦点后显示列表则注册获取焦点事件
			if(this._m_blnFocuseShow)
			{
				// Enter is wired and data loaded only when focus-show is on; without it the list
				// gets rows only when a timer search runs.
				this.Enter+=new EventHandler(this.txtListView1_Enter);
				//获取数据---->没有定义GetListDataSource则使用m_strSQL属性
				if(this.GetListDataSource!=null)
				{
					if(this.findDataMode!=findMode.fromDataBase)
					{
						DataTable l_dtbTemp=GetListDataSource();
						this.m_mthSetData(l_dtbTemp);
					}
				}
				else if(this._m_strSQL!=null)
				{					
					if(this.findDataMode==findMode.fromDataBase)
					{
						this.m_mthGetIntData();
					}
					else
					{
						this.m_mthGetData();
					}
				}
			}	
			if(this._m_blnPagination)
			{
				this.m_cmdDownPage.Enabled=false;
			}
			//设置本地查询语句
			foreach(string l_strField in m_strFindTextArr)
			{
				// Example with fields {"CODE","NAME"}: "CODE LIKE ':FindText%' or NAME LIKE
				// ':FindText%' or ", and the three TrimEnd calls below strip the trailing space,
				// "r" and "o" in turn to drop the final "or".
				m_strLocalSQL=m_strLocalSQL+l_strField+" LIKE ':FindText%' or ";
			}
			m_strLocalSQL=m_strLocalSQL.TrimEnd(new char[]{' '});
			m_strLocalSQL=m_strLocalSQL.TrimEnd(new char[]{'r'});
			m_strLocalSQL=m_strLocalSQL.TrimEnd(new char[]{'o'});
		}
		/// <summary>
		/// Fill the data in the listview 
		/// </summary>
		public void m_mthFillData()
		{
			// With paging on, only rows of the current page are copied: 12 rows at 5 per page puts
			// page 1 at 0-4, page 2 at 5-9, and page 3, the last, from 10 up to Count, which is
			// 12.
			this.m_listView.Items.Clear();
			ListViewItem m_lvsi;
			int p_intFrom=0;
			int p_intStop=0;
			int n=0;
			if(this._m_blnPagination)
			{
				p_intFrom=(this.m_intNowPage-1)*this._m_intPageRows;
				if(this.m_intNowPage==this.m_intTotalPage)
				{
					p_intStop=this.m_dtvDataSouse.Count;
				}
				else
				{
					p_intStop=this.m_intNowPage*this._m_intPageRows;
				}	
			}
			else
			{
				//加载所有数据，方便搜索切换
				p_intFrom=0;
				p_intStop=this.m_dtvDataSouse.Count;
			}
			m_listView.BeginUpdate();
			ListViewItem[] l_lsvItemArr=new ListViewItem[p_intStop-p_intFrom];
			string[] l_strItemText=new String[this.m_listViewColumnsArr.Length];
			for (int i = p_intFrom; i < p_intStop; i++)
			{
				
				int j=0;
				try
				{
					for (j = 0; j < this.m_listViewColumnsArr.Length; j++)
					{
						
						// A missing FieldName makes the indexer throw; the catch below names that
						// column and stops filling.
						l_strItemText[j] = this.m_dtvDataSouse[i][this.m_listViewColumnsArr[j].FieldName].ToString().Trim();
					}
					
				}
				catch
				{
					MessageBox.Show("数据源找不到值字段:"+this.m_listViewColumnsArr[j].FieldName,"填充数据",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
				m_lvsi = new ListViewItem(l_strItemText);
				//存储行
				m_lvsi.Tag = this.m_dtvDataSouse[i];
				l_lsvItemArr[n]=m_lvsi;
				n++;
			}
			m_listView.Items.AddRange(l_lsvItemArr);
			m_listView.EndUpdate();
			// The first row is selected and painted by hand so Enter can take it right away even
			// while the list lacks focus.
			if(m_listView.Items.Count>0)
			{
				m_listView.Items[0].Selected=true;
				m_colBackColor=m_listView.Items[0].BackColor;
				m_colFormColor=m_listView.Items[0].ForeColor;
				this.m_listView.Items[0].BackColor=SystemColors.Highlight;
				this.m_listView.Items[0].ForeColor=SystemColors.Window;
			}
		}
		
		/// <summary>
		/// 改变选择的行
		/// </summary>
		public void m_mthSelectRecord(selectPoint p_selectPoint)
		{
			// Moves the hand-painted highlight one row: the current row gets its saved colours
			// back, the new row's colours are saved, then it is selected, painted and scrolled
			// into view.
			switch(p_selectPoint)
			{
				case selectPoint.UP:
					if(this.m_listView.Visible && m_listView.Items.Count > 0)
					{//当控件在显示状态
						if (this.m_listView.SelectedItems.Count > 0)
						{						
							// On the first row, Up pages back when paging is on and an earlier
							// page exists; otherwise nothing happens.
							if(this.m_listView.SelectedIndices[0]>0)
							{
								this.m_listView.Items[this.m_listView.SelectedIndices[0]].BackColor=m_colBackColor;
								this.m_listView.Items[this.m_listView.SelectedIndices[0]].ForeColor=m_colFormColor;						
								m_colBackColor=this.m_listView.Items[this.m_listView.SelectedIndices[0]-1].BackColor;
								m_colFormColor=this.m_listView.Items[this.m_listView.SelectedIndices[0]-1].ForeColor;
								this.m_listView.Items[this.m_listView.SelectedIndices[0]-1].Selected=true;
								this.m_listView.Items[this.m_listView.SelectedIndices[0]].BackColor=SystemColors.Highlight;
								this.m_listView.Items[this.m_listView.SelectedIndices[0]].ForeColor=SystemColors.Window;
								this.m_listView.Items[this.m_listView.SelectedIndices[0]].EnsureVisible();
							}
							else if(this._m_blnPagination&&this.m_intNowPage>1)
							{
								//向上一页搜索
								this.m_mthPageFind(selectPoint.UP);
							}
							
						}
					}
					break;
				case selectPoint.Down:
					if(this.m_listView.Visible && m_listView.Items.Count > 0)
					{//当控件在显示状态
						if (this.m_listView.SelectedItems.Count > 0)
						{						
							// On the last row, Down pages forward when a later page exists.
							if(this.m_listView.SelectedIndices[0]<this.m_listView.Items.Count-1)
							{
								this.m_listView.Items[this.m_listView.SelectedIndices[0]].BackColor=m_colBackColor;
								this.m_listView.Items[this.m_listView.SelectedIndices[0]].ForeColor=m_colFormColor;						
								m_colBackColor=this.m_listView.Items[this.m_listView.SelectedIndices[0]+1].BackColor;
								m_colFormColor=this.m_listView.Items[this.m_listView.SelectedIndices[0]+1].ForeColor;
								this.m_listView.Items[this.m_listView.SelectedIndices[0]+1].Selected=true;
								this.m_listView.Items[this.m_listView.SelectedIndices[0]].BackColor=SystemColors.Highlight;
								this.m_listView.Items[this.m_listView.SelectedIndices[0]].ForeColor=SystemColors.Window;
								this.m_listView.Items[this.m_listView.SelectedIndices[0]].EnsureVisible();
							}
							else if(this._m_blnPagination&&this.m_intNowPage<this.m_intTotalPage)
							{
								//向下一页搜索
								this.m_mthPageFind(selectPoint.Down);
							}
						}
						else
						{
							// Down with nothing selected starts the highlight at the first row.
							this.m_listView.Items[0].Selected=true;
							this.m_colBackColor=this.m_listView.Items[0].BackColor;
							this.m_colFormColor=this.m_listView.Items[0].ForeColor;
							this.m_listView.Items[0].BackColor=SystemColors.Highlight;
							this.m_listView.Items[0].ForeColor=SystemColors.Window;	
						}
					}
					break;
			}
		}
		/// <summary>
		/// listView/datatable select ok
		/// </summary>
		private void m_mthSelectOK()
		{
			// Expects a selected item. The flag keeps the Text assignment below from starting a
			// new search.
			m_blnFindDate=false;
			//ok,set value.
			this.SelectedItem=(DataRowView)this.m_listView.SelectedItems[0].Tag;
			try
			{
				// A missing show field shows a message and returns before Value is set or the
				// event fires.
				this.Text=this.SelectedItem[this._m_strShowField].ToString().Trim();
			}
			catch
			{
				MessageBox.Show("数据源找不到显示值字段:"+this._m_strShowField,"填充数据",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}
			try
			{
				Value=SelectedItem[this._m_strSaveField].ToString().Trim();
			}
			catch
			{
				MessageBox.Show("数据源找不到保存值字段:"+this._m_strSaveField,"填充数据",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}
			// The list closes and subscribers are notified only after both fields were read.
			this.m_listView.Visible=false;			
			if(this.ItemSelectedOK!=null)
			{
				this.ItemSelectedOK(this,new EventArgs());
			}
		}
		/// <summary>
		/// 分页翻页查询
		/// </summary>
		public void m_mthPageFind(selectPoint p_selectPoint)
		{
			//更新页数
			if(p_selectPoint==selectPoint.Down)
			{
				// Down adds one page and UP subtracts one; callers only ask for a page that
				// exists, so no range check happens here.
				this.m_intNowPage=this.m_intNowPage+1;
			}
			else
			{
				this.m_intNowPage=this.m_intNowPage-1;
			}
			this.m_mthFillData();
			if(this.m_intNowPage<this.m_intTotalPage)
			{
				this.m_cmdDownPage.Enabled=true;				
			}
			else
			{
				// Focus moves to the box before a focused button is disabled so focus does not
				// stay on a disabled control.
				if(this.m_cmdDownPage.Focused)//后面已经禁用的按钮还有焦点
				{
					this.Focus();
				}
				this.m_cmdDownPage.Enabled=false;
			}		
			if(this.m_intNowPage>1)
			{
				this.m_cmdUpPage.Enabled=true;
			}
			else
			{
				if(this.m_cmdUpPage.Focused)//后面已经禁用的按钮还有焦点
				{
					this.Focus();
				}
				this.m_cmdUpPage.Enabled=false;
			}
			//更新提示框
			this.m_labPage.Text=this.m_intNowPage.ToString()+"/"+this.m_intTotalPage.ToString();
			this.m_txtLsvtoolTip.SetToolTip(this.m_labPage,"第"+this.m_intNowPage.ToString()+"页 共"+this.m_intTotalPage.ToString()+"页");
		}
		/// <summary>
		/// Opens the list at zero height and lets the show timer grow it to the set height.
		/// </summary>
		private void m_mthShowListView()
		{			
			//控件的大小=====================================
			this.m_listView.Size =new Size(this._m_listViewSize.X,0);			
			this.m_listView.Visible=true;
			this.m_timerShow.Start();
		}
		/// <summary>
		/// Each tick adds 10 pixels, capped at the set height: a 100-pixel list takes 10 growing
		/// ticks and stops on the eleventh.
		/// </summary>
		private void m_mthShowListView_Tick( object sender, System.EventArgs e)
		{
			if(this.m_listView.Size.Height<this._m_listViewSize.Y)
			{
				int p_intHeight=this.m_listView.Size.Height + 10;
				if(p_intHeight>this._m_listViewSize.Y)
					p_intHeight=this._m_listViewSize.Y;
				this.m_listView.Size = new Size(this._m_listViewSize.X, p_intHeight);
			}
			else
			{
				this.m_timerShow.Stop();
			}
		}
		/// <summary>
		/// 查找数据
		/// </summary>
		public void m_mthFindDate()
		{
			// Any previous choice is cleared before searching, so Value and SelectedItem are null
			// until a row is chosen again.
			Value = null;
			this.SelectedItem = null;	
			//从listview查找数据
			if(this._findDataMode==findMode.fromListView)
			{
				this.m_mthFindDateFromListView(this.Text.Trim().ToUpper());
				
			}
			else
			{
				this.m_mthFindDataFromTempTable();
			}
		}
		/// <summary>
		/// 从listview中查找数据
		/// </summary>
		/// <param name="p_strFindText"></param>
		private void m_mthFindDateFromListView(string p_strFindText)
		{
			// Prefix search over items and sub-items from index 0; any exception from the search
			// leaves m_lsv null and is treated as no match.
			this.m_lsv=null;
			try
			{
				m_lsv=this.m_listView.FindItemWithText(p_strFindText,true,0,true);
			}
			catch
			{
			}
			if(m_lsv != null)
			{
				// The old highlight gets its saved colours back before the match is painted and
				// its own colours saved.
				if(this.m_listView.SelectedItems.Count>0)
				{
					this.m_listView.SelectedItems[0].BackColor=m_colBackColor;
					this.m_listView.SelectedItems[0].ForeColor=m_colFormColor;					
				}				
				m_lsv.Selected=true;
				m_colBackColor=m_lsv.BackColor;
				m_colFormColor=m_lsv.ForeColor;
				m_lsv.BackColor=SystemColors.Highlight;
				m_lsv.ForeColor=SystemColors.Window;
				m_lsv.EnsureVisible();
			}
			else
			{//无匹配项清空背景色字体色重新置回去
				// Without a match the current row is restored and deselected, so Enter does
				// nothing until a row is highlighted again.
				if(this.m_listView.SelectedItems.Count>0)
				{
					this.m_listView.SelectedItems[0].BackColor=m_colBackColor;
					this.m_listView.SelectedItems[0].ForeColor=m_colFormColor;
					this.m_listView.SelectedItems[0].Focused=false;
					this.m_listView.SelectedItems[0].Selected=false;
				}
			}
		}
		/// <summary>
		/// 指定值,如果存在匹配值，则选定该值
		/// </summary>
		/// <param name="p_strFindText"></param>
		public void m_mthFindAndSelect(string p_strFindText)
		{
			// Lets code choose a row by text: a prefix match is chosen exactly as if the user had
			// pressed Enter on it.
			this.m_mthFindDateFromListView(p_strFindText);
			if(this.m_listView.SelectedItems.Count>0)
				this.m_mthSelectOK();
		}
		//--#从临时表中查找数据
		private void m_mthFindDataFromTempTable()
		{			
			try
			{
				// Typed text is trimmed, uppercased and has single quotes doubled before it goes
				// into the filter literal; an invalid filter returns without touching the list.
				m_dtvDataSouse.RowFilter=this.m_strLocalSQL.Replace(":FindText",this.Text.Trim().ToUpper().Replace("'","''"));
			}
			catch
			{
				return;
			}
			//根据查到的记录分页
			if(this._m_blnPagination)
			{
				// Pages are counted from the filtered rows: 0 rows gives 1 page, 10 rows at 5 per
				// page gives 2, 12 gives 3.
				int p_intRowCount=m_dtvDataSouse.Count;
				if(p_intRowCount%this._m_intPageRows==0)
				{
					//恰好分页
					if(p_intRowCount==0)
					{
						m_intTotalPage=1;
					}
					else
					{
						m_intTotalPage=p_intRowCount/this._m_intPageRows;
					}					
				}
				else
				{
					m_intTotalPage=p_intRowCount/this._m_intPageRows+1;
				}
				// Page is set to 0 so the Down step lands on page 1 and refreshes the list,
				// buttons and label together.
				m_intNowPage=0;
				this.m_mthPageFind(selectPoint.Down);
				
			}
			else
			{
				//直接填充数据--
				this.m_mthFillData();
			}			
		}

		#region 查询ListView数据部分获取SourceTable
		/// <summary>
		/// Loads the whole table through m_strSQL; a result above zero fills the list, below zero
		/// shows an error, and zero leaves everything as it was.
		/// </summary>
		private void m_mthGetData()
		{
			//数据在完全加载时一次性获取
			long m_lngResult=-1;
			m_lngResult=m_objManage.m_lngGetData(this._m_strSQL ,out this._m_dtbDataSourse);
			if (m_lngResult > 0)
			{
				if(this._m_blnPagination)
				{
					this.m_dtvDataSouse=new DataView(this._m_dtbDataSourse);
					//如果是已经使用分页并且数据有变化则重新查找数据				
					m_mthFindDataFromTempTable();
				}
				else
				{
					this.m_dtvDataSouse=new DataView(this._m_dtbDataSourse);
					this.m_mthFillData();
				}
			}
			else if (m_lngResult < 0)
			{
				MessageBox.Show("从数据库获取数据失败！", "获取数据" , MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		//使用外部GetListDataSource方法时设置数据
		private void m_mthSetData(DataTable p_dtbSource)
		{
			// Takes the table returned by GetListDataSource; with paging the empty-text filter
			// also counts pages before filling.
			if (p_dtbSource!=null)
			{
				this._m_dtbDataSourse=p_dtbSource;
				if(this._m_blnPagination)
				{
					this.m_dtvDataSouse=new DataView(this._m_dtbDataSourse);
					//如果是已经使用分页并且数据有变化则重新查找数据				
					m_mthFindDataFromTempTable();
				}
				else
				{
					this.m_dtvDataSouse=new DataView(this._m_dtbDataSourse);
					this.m_mthFillData();
				}
			}
			else
			{
				MessageBox.Show("从数据库获取数据失败！", "获取数据" , MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}


		/// <summary>
		/// 获取初始化数据
		/// </summary>
		private void m_mthGetIntData()
		{
			// Fills m_dtbInitData for fromDataBase mode using the current m_strFindText and page
			// size; the returned code is not checked, and failures building the view are shown in
			// a message.
			long m_lngResult=-1;
			m_lngResult=m_objManage.m_lngGetInitData(this._m_strSQL,this.m_strFindText,this._m_intPageRows,out this.m_dtbInitData);
			try
			{
				
				this.m_dtvDataSouse=new DataView(this.m_dtbInitData);
				if(this._m_blnPagination)
				{
					//如果是已经使用分页并且数据有变化则重新查找数据			
					m_mthFindDataFromTempTable();
				}
				else
				{
					this.m_mthFillData();
				}
				
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "获取数据失败！", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			
		}
		
		/// <summary>
		/// 获取子查询
		/// </summary>
		private void m_mthGetSubData()
		{
			// Fetches rows for the current m_strFindText into the data source table, then filters
			// or fills as the full load does.
			long m_lngResult=-1;
			m_lngResult=m_objManage.m_lngGetSubData(this._m_strSQL,this.m_strFindText,out this._m_dtbDataSourse);
			try
			{				
				this.m_dtvDataSouse=new DataView(this._m_dtbDataSourse);
				if(this._m_blnPagination)
				{
					//如果是已经使用分页并且数据有变化则重新查找数据			
					m_mthFindDataFromTempTable();
				}
				else
				{
					this.m_mthFillData();
				}
				
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "获取数据失败！", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}			
		}
		#endregion

		#endregion

		#region 释放资源
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components also owns the tooltip, since it was created with that container, so it is
			// released here.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{			
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
