/*
 * Extends a TextBox with a drop-down ListView for picking and searching rows of a DataTable, with
 * optional paging. m_mthInitListView must run once the box sits on a form: it builds the list
 * columns from the value objects, places the list on the form beside the box, adds page buttons
 * and a page label inside the box when paging is on, and hooks the events. Data comes in through
 * m_dtbDataSourse or m_mthGetData and is read through the DataView m_dtvDataSouse. m_mthFillData
 * copies the current page into the list, with the show field in a zero-width first column and the
 * save field in each item's Tag. Key, mouse and focus handlers move the highlighted row, turn
 * pages and hide the list; choosing a row puts the save value in Tag and the show value in Text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using jalmeDor;

namespace jalmeDor.Cp.Gui.Control
{
	/// <summary>
	/// 此控件继承TextBox控件，并且通过listView控件提供选择和查找
	/// 增加属性隻需要在设计期查看ValueObject中的clsListViewColumns_VO属性值即可
	/// </summary>
	public class txtListView : System.Windows.Forms.TextBox
	{
		/// <summary>
		/// Owns the tooltip created in InitializeComponent and is disposed with this control.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Runs the SQL in m_mthGetData and returns a status code with the loaded table.
		/// </summary>
		private jalmeDor.Cp.Dict.Gui.clsDcl_CPMainInfo       m_objManage ;                                //加载数据用类
		
		/// <summary>
		/// Sets where m_mthInitListView places the list relative to the text box: below or above
		/// it, with left edges or right edges lined up.
		/// </summary>
		public enum ListViewAlign{LeftBottom,LeftTop,RightBottom,RightTop}                                //ListView位置属性  

		/// <summary>
		/// fromListView searches rows already in the list; fromDataSouse rebuilds the view through
		/// m_mthFindDataFromTempTable.
		/// </summary>
		public enum findMode{fromListView,fromDataSouse};                                          //查找模式

		/// <summary>
		/// Direction for m_mthSelectRecord and m_mthPageFind; it moves a row or a page.
		/// </summary>
		public enum selectPoint{UP,Down};                                                          //移动方向
		private txtListView.findMode         _findDataMode;
		
		private txtListView.ListViewAlign    _m_ListViewAlign;

		/// <summary>
		/// One entry per visible list column, in display order; entry i becomes list column i+1,
		/// because column 0 holds the show value.
		/// </summary>
		private jalmeDor.Cp.ValueObject.clsListViewColumns_VO[]         _listViewColumnsArr;         //listView值字段属性
		private System.Data.DataTable        _m_dtbDataSourse;                        //数据源
		/// <summary>
		/// Its value goes into each item's Tag, and on selection into this control's Tag.
		/// </summary>
		private string                       _m_strSaveField = "field1";              //保存字段名，默认是第一字段名
		private string                       _m_strShowField = "field1";              //显示字段名，默认是第一字段名
		private string                       _m_strSQL;                               //加载数据SQL字符串
		private string                       _m_strSQLPage;                           //分页查找SQL字符串

		/// <summary>
		/// Stored as a Point with X as width and Y as height, in pixels.
		/// </summary>
		private System.Drawing.Point         _m_listViewSize = new Point(200,150);    //listView大小
		/// <summary>
		/// Holds the list position in form client coordinates once m_mthInitListView has run.
		/// </summary>
		private System.Drawing.Point         _m_listViewLocation = new Point(0,0);    //listView位置


		private bool                         _m_blnFocuseShow;                        //是否在控件获取焦点时显示ListView
		private bool                         _m_blnFirstFind;                         //是否边输入边查找数据
		private bool                         _m_blnSelectItem   = true;               //是否允许从ListView选取项目数据
		private bool                         _m_blnEnterShowList = true;              //在空项或加载数据时按回车是否显示ListView,
		private bool                         _m_blnDefSelect = true;                  //是否默认选中一行
		private bool                         _m_blnEmpty = false;                     //是否含空数据行
		private bool                         _m_blnPagination = false;                //是否采用分页查找
		/// <summary>
		/// One-based page shown; m_mthFindDataFromTempTable sets it to 0 just before turning to
		/// page 1.
		/// </summary>
		private int                          _m_intNowPage;                           //当前页码
		/// <summary>
		/// Never below 1, even when the filtered view is empty.
		/// </summary>
		private int                          _m_intTotalPage = 1;                     //总页码
		private int                          _m_intPageRows = 10;                     //每页行数
		public  System.Windows.Forms.ListView m_listView;
		public  System.Windows.Forms.Button  m_cmdUpPage;
		public  System.Windows.Forms.Button  m_cmdDownPage;
		public  System.Windows.Forms.ToolTip m_txtLsvtoolTip;
		public  System.Windows.Forms.Label   m_labPage;
		/// <summary>
		/// Original back and fore colours of the row now painted as highlighted, kept so the
		/// highlight can be undone when it moves.
		/// </summary>
		public  System.Drawing.Color         m_colBackColor;
		public  System.Drawing.Color         m_colFormColor;
		/// <summary>
		/// Every fill reads from this view, not from the table directly.
		/// </summary>
		public  System.Data.DataView         m_dtvDataSouse;//数据类
		/// <summary>
		/// Cleared just before Text is set by a selection so the TextChanged that follows does not
		/// start a search; TextChanged sets it back to true.
		/// </summary>
		private bool m_blnFindDate = true;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="container">窗体容器</param>
		public txtListView(System.ComponentModel.IContainer container)
		{

			// Registers the control with the designer container so the container disposes it.
			container.Add(this);
			InitializeComponent();

		}
		public  txtListView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the tooltip container is released here; the list, buttons and label go with the
			// controls collections they were added to.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            m_objManage     = new jalmeDor.Cp.Dict.Gui.clsDcl_CPMainInfo();
			this.m_txtLsvtoolTip = new System.Windows.Forms.ToolTip(this.components);
		}
		#endregion		
		
		#region ================= 属性 =================
		/// <summary>
		/// Chooses how m_mthFindDate searches as the user types.
		/// </summary>
		[Description("数据查找方式"),Category("数据")]
		public txtListView.findMode findDataMode
		{
			get
			{
				return _findDataMode;
			}
			set
			{
				_findDataMode = value;
			}	
		}
		
		[Description("ListView对齐方式"),Category("外观")]
		public txtListView.ListViewAlign m_ListViewAlign
		{
			get
			{
				return _m_ListViewAlign;
			}
			set
			{
				_m_ListViewAlign = value;
			}
		}
		
		[Browsable(false)]
		public jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] m_objListViewColumnsArr
		{
			get
			{
				return _listViewColumnsArr;
			}
			set
			{
				_listViewColumnsArr = value;
			}
		}

		[Browsable(false)]
		public System.Data.DataTable m_dtbDataSourse
		{
			get
			{
				return _m_dtbDataSourse;
			}
			set
			{
				_m_dtbDataSourse = value;
				// Assigning a table also rebuilds the view, with no row filter.
				m_dtvDataSouse = new DataView(_m_dtbDataSourse)   ;


			}
		}


		[Description("保存值字段名,必填,默认为:field1"),Category("数据")]
		public string m_strSaveField
		{
			get
			{
				return _m_strSaveField;
			}
			set
			{
				_m_strSaveField = value;
			}
		}

		[Description("显示值字段名,必填,默认为:field1"),Category("数据")]
		public string m_strShowField
		{
			get
			{
				return _m_strShowField;
			}
			set
			{
				_m_strShowField = value;
			}
		}


		[Description("SQL查询语句"),Category("数据")]
		public string m_strSQL
		{
			get
			{
				return _m_strSQL;
			}
			set
			{
				_m_strSQL = value;
			}
		}


		/// <summary>
		/// Used unchanged as the DataView RowFilter expression, not as SQL sent to the database.
		/// </summary>
		[Description("SQL用于分页查找"),Category("数据")]
		public string m_strSQLPage
		{
			get
			{
				return _m_strSQLPage;
			}
			set
			{
				_m_strSQLPage = value;
			}
		}

		[Description("ListView控件大小"),Category("外观")]
		public Point m_listViewSize 
		{
			get
			{
				return _m_listViewSize;
			}
			set
			{
				_m_listViewSize = value;
			}
		}

		/// <summary>
		/// Computed by m_mthInitListView; any value set before that call is overwritten.
		/// </summary>
		[Browsable(false)]
		public Point m_listViewLocation
		{
			get
			{
				return _m_listViewLocation;
			}
			set
			{
				_m_listViewLocation = value;
			}
		}

		[Description("是否在控件获取焦点时显示ListView"),Category("数据")]
		public bool m_blnFocuseShow
		{
			get
			{
				return _m_blnFocuseShow;
			}
			set
			{
				_m_blnFocuseShow = value;
			}
		}

		[Description("是否即时查找"),Category("数据")]
		public bool m_blnFirstFind
		{
			get
			{
				return _m_blnFirstFind;
			}
			set
			{
				_m_blnFirstFind = value;
			}

		}

		[Description("是否有空项"),Category("数据")]
		public bool m_blnEmpty
		{
			get
			{
				return _m_blnEmpty;
			}
			set
			{
				_m_blnEmpty = value;
			}

		}

		[Description("是否分页查找"),Category("数据")]
		public bool m_blnPagination
		{
			get
			{
				return _m_blnPagination;
			}
			set
			{
				_m_blnPagination = value;
			}
		}

		[Description("是否允许选取项目数据"),Category("数据")]
		public bool m_blnSelectItem
		{
			get
			{
				return _m_blnSelectItem;
			}
			set
			{
				_m_blnSelectItem = value;
			}
		}

		[Description("按回车是否显示ListView"),Category("数据")]
		public bool m_blnEnterShowList
		{
			get
			{
				return _m_blnEnterShowList;
			}
			set
			{
				_m_blnEnterShowList = value;
			}
		}


		[Description("是否默认选中一行"),Category("数据")]
		public bool m_blnDefSelect
		{
			get
			{
				return _m_blnDefSelect;
			}
			set
			{
				_m_blnDefSelect = value;
			}
		}


		/// <summary>
		/// Read by the Enter handler to redraw the page label and button states.
		/// </summary>
		[Browsable(false)]
		public int m_intNowPage
		{
			get
			{
				return _m_intNowPage;
			}
			set
			{
				_m_intNowPage = value;
			}
		}

		[Browsable(false)]
		public int m_intTotalPage
		{
			get
			{
				return _m_intTotalPage;
			}
			set
			{
				_m_intTotalPage = value;
			}
		}
		
		[Description("每页行数"),Category("数据")]
		public int m_intPageRows
		{
			get
			{
				return _m_intPageRows;
			}
			set
			{
				_m_intPageRows = value;
			}
		}
		#endregion =============== 属性 ===============
		
		
		#region ================= 方法 =================
		/// <summary>
		/// 获取控件在屏幕中的位置
		/// </summary>
		/// <returns></returns>
		protected Point m_mthShowItemView()
		{
			// The form found by walking up from this control; layout is suspended on it while the
			// screen position is read.
			Form form = m_frmParentForm(this) ;
			form.SuspendLayout() ;

			Point location ;
			// Location is relative to the parent, so the parent converts it to screen coordinates.
			location = this.Parent.PointToScreen(this.Location);
			form.ResumeLayout() ;
			return location ;

		}
		/// <summary>
		/// Finds the form this control belongs to; returns null for a null target, and may return
		/// null when the control is not on a form.
		/// </summary>
		private Form m_frmParentForm(System.Windows.Forms.Control p_ctlTarget) 
		{
			if(p_ctlTarget == null){ return null ;}


			Form form = p_ctlTarget.FindForm();
			if(form != null)
			{
				// An MDI child form is taken as the host as it stands.
				if(form.IsMdiChild){ return form ;}

				// A form placed inside a non-form container is not top level, so the search goes
				// on from that container up to the next form.
				if((form.Parent != null) && !(form.Parent is Form))
				{ return this.m_frmParentForm(form.Parent) ;}

			}

			return form;
		}


		/// <summary>
		/// 初始化ListView
		/// </summary>
		public void m_mthInitListView(jalmeDor.Cp.ValueObject.clsListViewColumns_VO[] p_objColumnsArr)
		{
			// Needs the control to have a parent on a form, because the list is positioned with
			// Parent and FindForm and then added to that form.
			m_objListViewColumnsArr = p_objColumnsArr ;

			m_listView = new System.Windows.Forms.ListView();
			m_listView.Visible = false;

			// One more header than value objects, for the hidden show-value column at index 0.
			ColumnHeader[]	listViewColumnHeaderArr = new ColumnHeader[_listViewColumnsArr.Length + 1] ;

			//创建显示项列
			listViewColumnHeaderArr[0] = new ColumnHeader() ;
			listViewColumnHeaderArr[0].Text = "showValue" ;
			// Zero width keeps the show value in the item text but out of sight.
			listViewColumnHeaderArr[0].Width = 0;
			m_listView.Columns.Add(listViewColumnHeaderArr[0]) ;


			// Loops 1..Length and reads entry intI-1, so list column intI matches value object
			// intI-1.
			for(int intI = 1;intI <= _listViewColumnsArr.Length;intI++)
			{
				listViewColumnHeaderArr[intI] = new ColumnHeader() ;
				listViewColumnHeaderArr[intI].Text = _listViewColumnsArr[intI -1].Text;
				listViewColumnHeaderArr[intI].Width = _listViewColumnsArr[intI -1].Width;
				listViewColumnHeaderArr[intI].TextAlign = _listViewColumnsArr[intI -1].TextAlign;
				m_listView.Columns.Add(listViewColumnHeaderArr[intI]) ;
			}


			m_listView.FullRowSelect = true;
			m_listView.GridLines = true;
            m_listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			//不可单击排序
			m_listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;

			// Screen coordinates of the text box's top-left corner, adjusted below and then turned
			// into form coordinates.
			m_listViewLocation = m_mthShowItemView();

			switch(_m_ListViewAlign )
			{
				case (ListViewAlign.LeftBottom):
					// Drops the list 23 pixels below the box's top edge, which puts it just under
					// a box about that tall.
					m_listViewLocation = new Point(m_listViewLocation.X,m_listViewLocation.Y + 23);
					break;

				case (ListViewAlign.LeftTop):

					// Lifts the list by its own height plus one pixel so its bottom edge sits
					// above the box. Example: box at Y 300 and list height 150 gives Y 149.
					m_listViewLocation = new Point(m_listViewLocation.X,m_listViewLocation.Y - _m_listViewSize.Y - 1);
					break;

				case (ListViewAlign.RightBottom):
					// Lines up right edges. Example: box at X 100 and 120 wide with a 200 wide
					// list gives X 20.
					m_listViewLocation = new Point(m_listViewLocation.X  + this.Size.Width - _m_listViewSize.X,m_listViewLocation.Y + 23);

					break;

				case (ListViewAlign.RightTop):
					m_listViewLocation = new Point(m_listViewLocation.X  + this.Size.Width - _m_listViewSize.X,m_listViewLocation.Y - _m_listViewSize.Y );
				break;

			}

			m_listView.MultiSelect = false;
			m_listView.Name = "m_listView";

			// The list is a child of the form, so its location must be in the form's client
			// coordinates.
			m_listViewLocation = FindForm().PointToClient(m_listViewLocation);


			m_listView.Location = m_listViewLocation;
			m_listView.Size = new System.Drawing.Size(_m_listViewSize.X,_m_listViewSize.Y);
			m_listView.TabIndex = 1;
			m_listView.View = System.Windows.Forms.View.Details;


			//勿删
			this.FindForm().Controls.Add(m_listView) ;
			m_listView.BringToFront();

            // The paging controls are created only here; the paging code paths use them and expect
            // this branch to have run.
            if (_m_blnPagination)
            {
                //创建分页按钮
                m_cmdUpPage = new System.Windows.Forms.Button();
                m_cmdUpPage.Enabled = false;
                m_cmdUpPage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
                m_cmdUpPage.TabStop = false;
                m_cmdUpPage.DialogResult = System.Windows.Forms.DialogResult.None;
                m_cmdUpPage.Name = "m_cmdUpPage";
                m_cmdUpPage.Cursor = System.Windows.Forms.Cursors.Hand;
                m_cmdUpPage.Size = new System.Drawing.Size(20, 20);

                // Both buttons sit inside the text box at its right edge: up at width-45, down at
                // width-23, each 20 pixels wide.
                m_cmdUpPage.Location = new Point(this.Size.Width - 45, 0);

                m_cmdUpPage.TabIndex = 1;
                this.Controls.Add(m_cmdUpPage);
                m_cmdUpPage.BringToFront();

                m_txtLsvtoolTip.SetToolTip(this.m_cmdUpPage, "上一页");
                m_cmdUpPage.Text = "<";

                //up click
                m_cmdUpPage.Click += new System.EventHandler(m_cmdUpPage_Click);
                m_cmdUpPage.Leave += new System.EventHandler(m_cmdUpPage_Leave);


                m_cmdDownPage = new System.Windows.Forms.Button();
                m_cmdDownPage.Enabled = false;
                m_cmdDownPage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
                m_cmdDownPage.TabStop = false;
                m_cmdDownPage.DialogResult = System.Windows.Forms.DialogResult.None;
                m_cmdDownPage.Name = "m_cmdDownPage";
                m_cmdDownPage.Cursor = System.Windows.Forms.Cursors.Hand;
                m_cmdDownPage.Size = new System.Drawing.Size(20, 20);

                m_cmdDownPage.Location = new Point(this.Size.Width - 23, 0);

                m_cmdDownPage.TabIndex = 1;
                this.Controls.Add(m_cmdDownPage);
                m_cmdDownPage.BringToFront();

                m_txtLsvtoolTip.SetToolTip(this.m_cmdDownPage, "下一页");
                m_cmdDownPage.Text = ">";
                //down click
                m_cmdDownPage.Click += new System.EventHandler(this.m_cmdDownPage_Click);
                m_cmdDownPage.Leave += new System.EventHandler(this.m_cmdDownPage_Leave);
                
                //创建总页码显示
                m_labPage = new System.Windows.Forms.Label();
                m_labPage.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
                m_labPage.ForeColor = System.Drawing.Color.Magenta;

                m_labPage.Visible = false;
                m_labPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
                m_labPage.Name = "m_labPage";
                m_labPage.Size = new System.Drawing.Size(50, 16);

                // The page label sits left of the two buttons, at width-98, and stays hidden until
                // focus or a double click shows it.
                m_labPage.Location = new Point(this.Size.Width - 98, 5);

                m_labPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                m_labPage.TabIndex = 1;
                this.Controls.Add(m_labPage);
                m_labPage.BringToFront();
                m_labPage.Text = "1/1";


                // Comma and period turn pages only when paging is on, so this handler is hooked
                // only in this branch.
                this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtListView_KeyPress);
            }

            // List handlers pick a row, hide the list and restore row colours; each is hooked
            // again on every call to this method.
            m_listView.Leave += new System.EventHandler(m_listView_Leave);
            m_listView.DoubleClick += new System.EventHandler(m_listView_DoubleClick);
            m_listView.KeyDown += new System.Windows.Forms.KeyEventHandler(m_listView_KeyDown);
            m_listView.MouseDown += new System.Windows.Forms.MouseEventHandler(m_listView_MouseDown);


            // The box's own handlers for Enter and arrow keys, for leaving and for double click
            // are always hooked.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtListView_KeyDown);
            this.Leave += new System.EventHandler(this.txtListView_Leave);
            this.DoubleClick += new System.EventHandler(this.txtListView_DoubleClick);

           

            // These flags are read only here, so changing them after this call does not hook or
            // unhook Enter or TextChanged.
            if (_m_blnFocuseShow)
            {
                //Enter event
                this.Enter += new System.EventHandler(this.txtListView_Enter);
            }

            // Typing searches only when this flag was set before m_mthInitListView ran.
            if (_m_blnFirstFind)
            {
                //input character and find data
                this.TextChanged += new System.EventHandler(this.txtListView_TextChanged); 
            }
		}

		/// <summary>
		/// 输入查找方式
		/// </summary>
		public void m_mthFindDate()
		{
		
			// Finds the first row, scanning top to bottom and left to right, whose visible column
			// holds the trimmed text, and highlights it.
			if(_findDataMode == findMode.fromListView)
			{
				for(int intRowIntI=0 ; intRowIntI< m_listView.Items.Count ; intRowIntI++)
				{   
					//从第二列开始查找显示值字段
					for(int intColIntJ = 1;intColIntJ < m_listView.Columns.Count; intColIntJ++)
					{
						// Matches the text as typed or in upper case, with ordinal case-sensitive
						// IndexOf; an empty box matches the first row that has a visible column.
						if(m_listView.Items[intRowIntI].SubItems[intColIntJ].Text.IndexOf(this.Text.Trim()) >= 0
							|| m_listView.Items[intRowIntI].SubItems[intColIntJ].Text.IndexOf(this.Text.Trim().ToUpper())>= 0)
						{
							//还原前一项背景
							if(m_listView.SelectedItems.Count > 0 )
							{
								
								// Gives the old highlighted row back its saved colours before the
								// new row is painted.
								m_listView.SelectedItems[0].BackColor= m_colBackColor;
								m_listView.SelectedItems[0].ForeColor= m_colFormColor;
							}

							// Saves the new row's own colours first, then paints it with system
							// highlight colours so the choice stays visible while focus is in the
							// text box.
							m_listView.Items[intRowIntI].Selected = true;
							m_colBackColor = m_listView.Items[intRowIntI].BackColor ;
							m_colFormColor = m_listView.Items[intRowIntI].ForeColor ;

							m_listView.Items[intRowIntI].BackColor = SystemColors.Highlight;
							m_listView.Items[intRowIntI].ForeColor = SystemColors.Window;
                            
                            //屏幕会定位到该行
							m_listView.Items[intRowIntI].EnsureVisible();

                            //只要符合条件的第一行
							return;

						}//---End If---

					}//---End For Columns---
				}//---End For Items---
			}//---End If---
			else 
			{
				// Rebuilds the view with the m_strSQLPage filter and refills the list; the typed
				// text is not part of that filter.
				m_mthFindDataFromTempTable();
			}



		}

		public void m_mthGetData()
		{
			//加载数据库中数据到ListView中

			string temSQLstr;
			long lngRes = -1;

			// Every ? in m_strSQL is replaced by the trimmed box text with single quotes doubled,
			// so the text can sit inside a quoted SQL literal.
			temSQLstr = m_strSQL.Replace("?",this.Text.Trim().Replace("'","''"));

			// The table is written straight into the field, so the m_dtbDataSourse setter does not
			// run and the view must be rebuilt below.
			lngRes = m_objManage.m_lngGetData(temSQLstr,out _m_dtbDataSourse) ;

			// A positive result fills the list, a negative one shows an error, and zero leaves the
			// list as it was.
			if (lngRes > 0)
			{
                if (_m_blnPagination)
                {
                    //分页
                    m_mthFindDataFromTempTable();

                }
                else
                {
                    // Without paging the view has no filter, so every loaded row is shown.
                    m_dtvDataSouse = new DataView(_m_dtbDataSourse);
                    m_mthFillData();
                }
			}
			else if (lngRes < 0)
			{
				MessageBox.Show("从数据库获取数据失败！", "获取数据", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 填充数据
		/// </summary>
		public void m_mthFillData()
		{

			// Each fill replaces every item; the saved colours then refer to a row that no longer
			// exists until a new one is highlighted.
			m_listView.Items.Clear();

			ListViewItem m_item;

			int intI=0;
			int intMaxRow =0;

			if(_m_blnPagination)
			{
				// Rows for a page run from (page-1)*pageRows up to the end bound. Example: 25 rows
				// at 10 per page with page 2 gives rows 10 to 19, and page 3 gives rows 20 to 24.
				intI = (_m_intNowPage - 1) * _m_intPageRows ;

				// The last page ends at the view's row count so a short page does not read past
				// the end.
				if(_m_intNowPage == _m_intTotalPage)
				{
					intMaxRow = m_dtvDataSouse.Count;
				}
				else
				{
					intMaxRow = _m_intNowPage * _m_intPageRows;
				}
			}
			else
			{
				intI = 0;
				intMaxRow = m_dtvDataSouse.Count;
			}

			m_listView.BeginUpdate();

			for(;intI < intMaxRow; intI++)
			{

				//显示项
				try
				{		
					// A missing show or save field shows a message and ends the fill, leaving the
					// rows added so far.
					m_item = new ListViewItem(m_dtvDataSouse[intI][_m_strShowField].ToString().Trim());
				}
				catch
				{
					MessageBox.Show("数据源找不到显示值字段:" + _m_strShowField, "填充数据", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return ;
				}

				//保存项
				try
				{
					m_item.Tag = m_dtvDataSouse[intI][_m_strSaveField].ToString().Trim();

				}
				catch
				{
					MessageBox.Show("数据源找不到保存值字段:" + _m_strSaveField, "填充数据", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return ;
				}

				//数据
				int intJ = 0;
				try
				{
						// Cells are added in value-object order after column 0; intJ stays on the
						// failing entry so the message can name its field.
						for(intJ = 0; intJ < _listViewColumnsArr.Length;intJ++ )
						{
							m_item.SubItems.Add(m_dtvDataSouse[intI][_listViewColumnsArr[intJ].FieldName].ToString().Trim());
						}
				}
				catch
				{
					MessageBox.Show("数据源找不到值字段:" + _listViewColumnsArr[intJ].FieldName, "填充数据", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return ;
				}

				m_listView.Items.Add(m_item);

			}

			// The blank row goes after the data, with an empty Tag, so choosing it clears the
			// saved value.
			if(_m_blnEmpty)
			{
				m_item = new ListViewItem("");
				for(int intK = 0; intK < _listViewColumnsArr.Length;intK++ )
				{
					m_item.SubItems.Add("");
				}
				m_item.Tag = "";
				m_listView.Items.Add(m_item);

			}//---End If---

			m_listView.EndUpdate();
			// Highlights row 0, saving its colours first, the same way a search or a key move
			// highlights a row.
			if(_m_blnDefSelect && m_listView.Items.Count >0)
			{
				m_listView.Items[0].Selected = true;
				m_colBackColor = m_listView.Items[0].BackColor ;
				m_colFormColor = m_listView.Items[0].ForeColor ;

				m_listView.Items[0].BackColor = SystemColors.Highlight;
				m_listView.Items[0].ForeColor = SystemColors.Window;
			}
		}

		/// <summary>
		/// 列表项移动
		/// </summary>
		/// <param name="p_selectPoint">上移或下移</param>
		public void m_mthSelectRecord(selectPoint p_selectPoint)
		{
			// Moves the highlight one row; at the top or bottom edge of a page with paging on, it
			// turns the page.
			switch(p_selectPoint)
			{
				case selectPoint.UP:

					if(m_listView.Visible && m_listView.Items.Count > 0 && m_listView.SelectedItems.Count > 0)
					{
						//上移
						if(m_listView.SelectedIndices[0] > 0)
						{
							// Restores the current row's colours, saves the colours of the row
							// above, then selects it.
							m_listView.Items[m_listView.SelectedIndices[0]].BackColor= m_colBackColor;
							m_listView.Items[m_listView.SelectedIndices[0]].ForeColor= m_colFormColor;

							m_colBackColor = m_listView.Items[m_listView.SelectedIndices[0]-1].BackColor ;
							m_colFormColor = m_listView.Items[m_listView.SelectedIndices[0]-1].ForeColor ;

							// With single selection, SelectedIndices[0] now points to the new row,
							// so the next lines paint and scroll to it. Example: row 3 selected
							// moves to row 2.
							m_listView.Items[m_listView.SelectedIndices[0] -1].Selected = true;
							m_listView.Items[m_listView.SelectedIndices[0]].BackColor = SystemColors.Highlight;
							m_listView.Items[m_listView.SelectedIndices[0]].ForeColor = SystemColors.Window;
                            //屏幕会定位到该行
							m_listView.Items[m_listView.SelectedIndices[0]].EnsureVisible();
						}
						else if(_m_blnPagination && _m_intNowPage > 1)
						{
							//到一页最上一行且还有上一页
							m_mthPageFind(selectPoint.UP);
						}//---End If---

					}//---End If---
					break; 

				case selectPoint.Down:
					
					// Down needs no selected row: with none, row 0 is highlighted, so the first
					// Down key only enters the list.
					if(m_listView.Visible && m_listView.Items.Count > 0)
					{
						//下移
						if(m_listView.SelectedItems.Count > 0)
						{
							if(m_listView.SelectedIndices[0] < m_listView.Items.Count-1)
							{
								m_listView.Items[m_listView.SelectedIndices[0]].BackColor= m_colBackColor;
								m_listView.Items[m_listView.SelectedIndices[0]].ForeColor= m_colFormColor;

								m_colBackColor = m_listView.Items[m_listView.SelectedIndices[0]+1].BackColor ;
								m_colFormColor = m_listView.Items[m_listView.SelectedIndices[0]+1].ForeColor ;

								m_listView.Items[m_listView.SelectedIndices[0]+1].Selected = true;
								m_listView.Items[m_listView.SelectedIndices[0]].BackColor = SystemColors.Highlight;
								m_listView.Items[m_listView.SelectedIndices[0]].ForeColor = SystemColors.Window;

                                //屏幕会定位到该行
								m_listView.Items[m_listView.SelectedIndices[0]].EnsureVisible();
							}
							else if (_m_blnPagination && _m_intNowPage < _m_intTotalPage)
							{
								//到一页最下一行且还有下一页
								m_mthPageFind(selectPoint.Down);
							}//---End If---
						}
						else 
						{
							// Same highlight step as the default selection in m_mthFillData.
							m_listView.Items[0].Selected = true;
							m_colBackColor = m_listView.Items[0].BackColor ;
							m_colFormColor = m_listView.Items[0].ForeColor ;

							m_listView.Items[0].BackColor = SystemColors.Highlight;
							m_listView.Items[0].ForeColor = SystemColors.Window;
						}//---End If---

					}//---End If---
					break;
			}
		
		}

		/// <summary>
		/// 选择ok
		/// </summary>
		private void m_mthSelectOK()
		{
			//按回车选取值
			if(_m_blnSelectItem)
			{
				// Needs a selected item; the save value goes to Tag and the trimmed show value to
				// Text.
				this.m_blnFindDate = false;

				this.Tag = m_listView.SelectedItems[0].Tag;
				this.Text = m_listView.SelectedItems[0].SubItems[0].Text.Trim();

				m_txtLsvtoolTip.SetToolTip(this,this.Text);

				this.m_listView.Visible = false;
				// A simulated Tab moves focus on to the next control after a choice.
				SendKeys.SendWait("{Tab}");
			}
			else
			{
				// The flag is cleared here too although Text is not set, so the next text change
				// skips one search.
				this.m_blnFindDate = false;

				//隻关闭列表且并不选取值
				this.m_listView.Visible = false;
			}
		}

		/// <summary>
		/// 分页查找
		/// </summary>
		/// <param name="p_selectPoint">上一页或下一页</param>
		public void m_mthPageFind(selectPoint p_selectPoint)
		{

			//分页
			if(p_selectPoint == selectPoint.Down)
			{
				//下一页
				_m_intNowPage++;
			}
			else 
			{
				//上一页
				_m_intNowPage--;
			}
			// The page number changes before the fill, so m_mthFillData reads the new page. It
			// assumes the paging buttons and label exist.
			this.m_mthFillData();

			//判断是否有下一页且控制按钮状态

			if(_m_intNowPage < this.m_intTotalPage)
			{
				//没有到最后一页则下一页有效
				this.m_cmdDownPage.Enabled = true;
			}
			else
			{
				//到最后一页则下一页无效
				//判断下一页按钮焦点

				if(m_cmdDownPage.Focused)
				{
					//将焦点释放
					this.Focus();
				}
				// Focus goes back to the box before a focused button is disabled.
				this.m_cmdDownPage.Enabled = false;
			}

			//判断是否有上一页且控制按钮状态
			if(_m_intNowPage > 1)
			{
				//没有到第一页则上一页有效
				m_cmdUpPage.Enabled = true;
			}
			else
			{
				//到第一页则上一页无效
				if(m_cmdUpPage.Focused)
				{
					this.Focus();
				}
				m_cmdUpPage.Enabled = false;
			}

			// Shows page and total as "now/total", for example 2/3.
			m_labPage.Text = _m_intNowPage.ToString() +  "/" + _m_intTotalPage.ToString();
			m_txtLsvtoolTip.SetToolTip(m_labPage,"第" + this.m_intNowPage.ToString() + "页 共" 
				+ m_intTotalPage.ToString() + "页") ;
		}
		
		/// <summary>
		/// 从临时表(就是DataView)中查找数据
		/// </summary>
		public void m_mthFindDataFromTempTable()
		{
			// Rebuilds the view from the whole table so the filter is applied to every loaded row.
			this.m_dtvDataSouse = new DataView(_m_dtbDataSourse);

			// An empty or null filter string leaves every row in the view.
			this.m_dtvDataSouse.RowFilter = _m_strSQLPage;


			if(_m_blnPagination)
			{
				//分页
				int intCount = this.m_dtvDataSouse.Count ;
			
				// Total pages is the row count divided by rows per page, rounded up, with at least
				// 1. Example: 25 rows at 10 per page gives 3 pages, 20 rows gives 2, 0 rows gives
				// 1.
				if (intCount % _m_intPageRows == 0)
				{
					if(intCount == 0)
					{
						m_intTotalPage = 1;
					}
					else
					{
						this.m_intTotalPage = intCount / _m_intPageRows;
					}

				}
				else
				{
					this.m_intTotalPage = intCount / _m_intPageRows + 1;
				}

				// Setting 0 and turning one page down loads page 1 and sets the button states and
				// label through the same path as a normal page turn.
				_m_intNowPage = 0;
				m_mthPageFind(selectPoint.Down);
			}
			else
			{
				this.m_mthFillData();
			}
		}
		#endregion ================= 方法 =================

		
		#region ================= 事件 =================
		/// <summary>
		/// 数控件键盘按下事件
		/// </summary>
		private void txtListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Enter :
                
					// With the list open and a row selected, Enter chooses it; otherwise Enter may
					// open the list.
					if(m_listView.Visible && m_listView.SelectedItems.Count > 0)
					{
						m_mthSelectOK();
					}
					else if(_m_blnEnterShowList)
					{
						//按回车显示ListView
						//如为空项或加载数据时第一行地方不显示
						if(m_listView.Visible && m_listView.Items.Count < 1)
						{
							// An open list with no rows has nothing to choose, so Enter moves to
							// the next control.
							SendKeys.SendWait("{Tab}");
						}
						else
						{
							// Shows the existing list; it does not load data.
							this.m_listView.Visible = true;
						}

					}//---End If---
					break;

				case Keys.Up:
                    
					// Handled keeps Up and Down from moving the caret while they move the list
					// highlight.
					e.Handled =true;
					m_mthSelectRecord(selectPoint.UP);
					break;
				
				case Keys.Down :
					e.Handled =true;
					m_mthSelectRecord(selectPoint.Down);
					break;

				// Left turns back a page only with paging on and more than one page, and only
				// while the up button is enabled.
				case Keys.Left :
					//往前翻页
					if(this._m_blnPagination && _m_intTotalPage > 1)
					{
						// With paging and more than one page, Left is marked handled even on page
						// 1, so the caret does not move.
						e.Handled =true;
						if(this.m_cmdUpPage.Enabled )
						{
							m_mthPageFind(selectPoint.UP);
						}
					}
					break;
				
				case Keys.Right :
					//往后翻页
					if(this._m_blnPagination && _m_intTotalPage > 1)
					{
						e.Handled =true;
						if(this.m_cmdDownPage.Enabled)
						{
							m_mthPageFind(selectPoint.Down);
						}
					}
                    
					// Right is marked handled in every case, so it never moves the caret.
					e.Handled =true;
					break;
					
			}//end Switch
		}//end txtListView_KeyDown

		
		/// <summary>
		/// 离开控件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView_Leave(object sender, System.EventArgs e)
		{
			if(this._m_blnPagination)
			{
				// The list, the two buttons and the box form one group; the list is hidden only
				// when focus moves to none of them.
				if(!(this.m_listView.Focused 
					|| this.m_cmdDownPage.Focused 
					|| this.m_cmdUpPage.Focused))
				{
					this.m_listView.Visible = false;
					this.m_labPage.Visible = false;
					this.m_cmdDownPage.Enabled = false;
					this.m_cmdUpPage.Enabled = false;

				}
			}
			else
			{
				// Without paging, only the list counts, and the list is hidden unless it now has
				// focus.
				if(!this.m_listView.Focused && this.m_listView.Visible)
				{
					this.m_listView.Visible = false;
				}
			}
		}//---End sub---

		/// <summary>
		/// listView离开事件
		/// </summary>
		private void m_listView_Leave(object sender, System.EventArgs e)
		{
			//保持选中项高亮背景
			if(m_listView.SelectedItems.Count > 0 )
			{
				
				// Repaints the selected row with highlight colours so it stays marked after the
				// list loses focus.
				m_listView.SelectedItems[0].BackColor= System.Drawing.SystemColors.Highlight;
				m_listView.SelectedItems[0].ForeColor= System.Drawing.SystemColors.Window;
			}

			if(this._m_blnPagination)
			{
				// Hides the group only when neither the box nor a page button took focus.
				if(!(this.Focused 
					|| this.m_cmdDownPage.Focused 
					|| this.m_cmdUpPage.Focused))
				{
					this.m_listView.Visible = false;
					this.m_labPage.Visible = false;
					this.m_cmdDownPage.Enabled = false;
					this.m_cmdUpPage.Enabled = false;

				}
			}
			else
			{
				if(!this.Focused)
				{
					this.m_listView.Visible = false;
				}
			}
		}//---End sub---
        
		/// <summary>
		/// 进入控件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView_Enter(object sender, System.EventArgs e)
		{
			// Redraws the label and enables a button only where a page exists in that direction.
			// Example: page 1 of 3 enables down and disables up.
			if(this._m_blnFocuseShow)
			{
				this.m_listView.Visible = true;

				if(this._m_blnPagination)
				{
					this.m_labPage.Text = this.m_intNowPage.ToString() +  "/" + m_intTotalPage.ToString();
					this.m_txtLsvtoolTip.SetToolTip(m_labPage,"第" + this.m_intNowPage.ToString() + "页 共" 
						+ m_intTotalPage.ToString() + "页") ;
					this.m_labPage.Visible = true;

					// Same button rule as m_mthPageFind, but with no fill and no page change.
					if(this._m_intNowPage < this.m_intTotalPage)
					{
						this.m_cmdDownPage.Enabled = true;
					}
					else
					{
						this.m_cmdDownPage.Enabled = false;
					}
					if(_m_intNowPage > 1)
					{
						m_cmdUpPage.Enabled = true;
					}
					else
					{
						m_cmdUpPage.Enabled = false;
					}

				}//---End If---
			}//---End If---
		}

		/// <summary>
		/// 双击显示ListView
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView_DoubleClick(object sender, System.EventArgs e)
		{
			// Double click shows the list as loaded; it does not search or fetch data.
			this.m_listView.Visible = true;
			if(_m_blnPagination)
			{
				this.m_labPage.Visible = true;
			}
		}

		/// <summary>
		/// 文本改变事件中查找
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView_TextChanged(object sender, System.EventArgs e)
		{
			// Searches only while the box has focus, so text set from code while focus is
			// elsewhere does not open the list.
			if(this.Focused && m_blnFindDate)
			{
				m_mthFindDate();
				m_listView.Visible = true;
			}
			// Reset on every change, so a cleared flag skips only one search.
			m_blnFindDate = true;
		}

		/// <summary>
		/// 分页查找中逗号和句号来翻页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtListView_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Comma turns back a page and period forward; both are marked handled so they never
			// reach the text.
			if(e.KeyChar == ',')
			{
				e.Handled =true;
				if(this.m_cmdUpPage.Enabled )
				{
					m_mthPageFind(selectPoint.UP);
				}
			}
			else if(e.KeyChar == '.')
			{  
				e.Handled =true;
				if(this.m_cmdDownPage.Enabled )
				{
					m_mthPageFind(selectPoint.Down);
				}
			}
		}
		

		/// <summary>
		/// listView事件函数组，控制选取
		/// 双击选取项目
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listView_DoubleClick(object sender, System.EventArgs e)
		{
			// Needs a selected item; copies the save value to Tag and the show value to Text as
			// Enter does, but without the simulated Tab.
			this.Tag = this.m_listView.SelectedItems[0].Tag;
			this.Text = this.m_listView.SelectedItems[0].SubItems[0].Text.Trim();

			m_txtLsvtoolTip.SetToolTip(this,this.Text);
		
			// Focus moves to the parent before the list is hidden.
			this.Parent.Focus();
			this.SelectAll();
			this.m_listView.Visible = false;
		}

		/// <summary>
		/// 回车选取项目
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Enter :
					//按回车选取值
					if(m_listView.SelectedItems.Count > 0)
					{
						// Enter inside the list chooses the selected row through the same path as
						// Enter in the box.
						m_mthSelectOK();
					}
					break;
			}

		}

		/// <summary>
		/// 鼠标按下时还原选中行背景色
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//还原选中项背景
			if(m_listView.SelectedItems.Count > 0 )
			{
				
				// Restores the saved colours before the click changes the selection, so the
				// painted highlight does not stay on the old row.
				m_listView.SelectedItems[0].BackColor= m_colBackColor;
				m_listView.SelectedItems[0].ForeColor= m_colFormColor;
			}
		}
		#endregion ================= 事件 =================



		/// <summary>
		/// 上一页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdUpPage_Click(object sender, System.EventArgs e)
		{
			//往前翻页
			m_mthPageFind(selectPoint.UP);
		}

		/// <summary>
		/// 下一页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdDownPage_Click(object sender, System.EventArgs e)
		{
			// Runs the same page turn as the period key and the Right key.
			m_mthPageFind(selectPoint.Down);
		}

		/// <summary>
		/// 按钮离开处理listview
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdUpPage_Leave(object sender, System.EventArgs e)
		{
			// Hides the list and label when focus has left the box, the list and both buttons.
			if(this.m_blnPagination)
			{
				if(!(this.Focused 
					|| this.m_cmdDownPage.Focused 
					|| this.m_cmdUpPage.Focused
					|| this.m_listView.Focused))
				{
					this.m_listView.Visible = false; 
					this.m_labPage.Visible = false; 
				}
			}
		}
		/// <summary>
		/// Same check as the up button's Leave handler, for the down button.
		/// </summary>
		private void m_cmdDownPage_Leave(object sender, System.EventArgs e)
		{
			if(this.m_blnPagination)
			{
				if(!(this.Focused 
					|| this.m_listView.Focused 
					|| this.m_cmdDownPage.Focused 
					|| this.m_cmdUpPage.Focused))
				{
					this.m_listView.Visible = false; 
					this.m_labPage.Visible = false; 
				}
			}
		}
	}
}
