/*
 * Implements a report-layout designer form. The user picks a control kind from a list view and
 * drags out a rectangle on a canvas panel to place it, then moves or resizes it with the mouse,
 * the arrow keys or a property grid. Each canvas control carries a clsPbreport_ctlVO in its Tag: a
 * seq below 1 marks a control not yet stored, and 1 or above marks a stored one. Saving splits the
 * canvas into a table of new rows, a table of edited rows and a comma-terminated list of deleted
 * ids, and passes them with m_objReport to clsDclDesignForm; loading rebuilds the canvas through
 * m_mthFillControls. Export and import write and read the report and its controls as a
 * binary-serialized clsReportFormVO.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using Sybase.DataWindow;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Base.CustomReport.Gui
{
	/// <summary>
	/// frmDesignForm 的摘要说明。
	/// </summary>
	public class frmDesignForm : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
		#region 设计控件

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel m_panDesignContainer;
        /// <summary>
        /// Receives focus whenever a canvas control is pressed, so its KeyDown and KeyUp handlers
        /// can move, resize or delete the selected control.
        /// </summary>
        private TextBox m_txtFocu;
		private ImageList imaLarge;
		private ListView m_lsvControls;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private SplitContainer m_splitContainer;
		private Label label7;
		private Label label2;
		private PropertyGrid propertyGrid1;
		private TableLayoutPanel tableLayoutPanel2;
		private Label m_labShow;
		internal System.Windows.Forms.Button m_cmdNew;
		internal System.Windows.Forms.Button m_cmdDel;
        internal System.Windows.Forms.Button m_cmdSave;
        internal System.Windows.Forms.Button m_cmdOpen;
		private System.Windows.Forms.Panel paneOperate;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel m_panDesign;
		private System.Windows.Forms.Label m_labTitle;
		private SplitContainer splitContainer1;
		private TableLayoutPanel tableLayoutPanel3;
		private ToolTip toolTip1;
		internal System.Windows.Forms.Button m_cmdSQL;
		internal System.Windows.Forms.Button m_cmdExit;
		private System.Windows.Forms.RichTextBox m_richTextSQL;
		internal Button m_cmdView;
		internal Button m_cmdFresh;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem MenuItemExprotReport;
		private ToolStripMenuItem MenuItemInprotReport;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem MenuItemDel;
		private ToolStripMenuItem MenuItemFresh;
		/// <summary>
		/// AutoScroll host for the canvas, which is fixed at 1020x700 and can be larger than the
		/// visible area.
		/// </summary>
		private Panel m_panParentPanel;

	    /// <summary>
	    /// Kinds of control the designer can place. The constructor stores them as Tags on list
	    /// view items 1 to 7; no list item carries ComboBox.
	    /// </summary>
	    public enum ControlType
        {
		    Button,
			Label,
			TextBox,
			ComboBox,
			DateTimePicker,
		    DatawindowControl,
            UserDatawindowControl,
            TextBoxItemSelected
        };

        /// <summary>
        /// What a left-button drag in Control_MouseMove does to the selected control. It is chosen
        /// while the pointer hovers with no button pressed.
        /// </summary>
        public enum DragMode
        {
            move,
            eastDrag,
            southDrag,
            weestDrag,
            northDrag
        };
		#endregion

		/// <summary>
		/// Data access object for loading, saving, editing and deleting reports and their controls.
		/// </summary>
		private clsDclDesignForm m_objManage;
		/// <summary>
		/// Rows for already stored controls (seq_int 1 or more). It is filled only while saving an
		/// existing report and is emptied afterwards.
		/// </summary>
		private DataTable m_dtbControls;
		/// <summary>
		/// Rows for controls not yet stored. It has no seq_int column because these controls have
		/// no id yet.
		/// </summary>
		private DataTable m_dtbNewControls;
		/// <summary>
		/// Report being edited. A seq of 0 means it has not been stored, which the delete button
		/// and m_panDesignContainer_MouseUp both check.
		/// </summary>
		private clsPbreportVO m_objReport;

		/// <summary>
		/// The single selected canvas control. Only this control has Control_MouseMove attached.
		/// </summary>
		private System.Windows.Forms.Control m_Control = null;
		/// <summary>
		/// Canvas point where the left button went down. It is the corner of the rubber-band
		/// rectangle and the location given to a newly added control.
		/// </summary>
		private int currentX;
		private int currentY;

		/// <summary>
		/// Graphics for drawing the dotted rectangles straight onto the canvas.
		/// Clear(SystemColors.Control) erases the previous rectangle by filling the whole panel
		/// with its background colour.
		/// </summary>
		private Graphics g;
		/// <summary>
		/// Pointer position inside the control and the control's size, recorded at mouse down.
		/// Drags measure their deltas from these values.
		/// </summary>
		private int tempX;
		private int tempY;
		private int tempwith;
		private int temHeight;
		private Pen skyBluePen;
		/// <summary>
		/// When true, Save asks for a category and name and inserts the report; when false, Save
		/// edits the stored report.
		/// </summary>
		private bool m_blnNew = true;
		/// <summary>
		/// Set to 1 after a control kind other than the pointer is picked, so the next canvas
		/// mouse-up adds a control. It goes back to 0 once the control is added.
		/// </summary>
		private int intAdd = 0;
		/// <summary>
		/// Comma-terminated ids of deleted stored controls, for example "12,15,". It is handed to
		/// m_lngEditReport on save and then cleared.
		/// </summary>
		private string m_strDelControlID = "";
		/// <summary>
		/// Property-grid object for report-level settings. It is shown whenever the canvas itself,
		/// rather than a control, is clicked.
		/// </summary>
		private ReportProperty m_objReportProper;

        private ControlType m_controlType = ControlType.Label;

		private DragMode m_drageMode = DragMode.move;

		/// <summary>
		/// Last list item the pointer hovered over. It keeps the item from being reselected on
		/// every mouse move.
		/// </summary>
		private ListViewItem tempItem;

		public frmDesignForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			m_objManage = new clsDclDesignForm();

			// The column names match the keys that cmd_Save_Click writes into each row.
			m_dtbControls=new DataTable();
			m_dtbControls.Columns.Add("seq_int");
			m_dtbControls.Columns.Add("ctlorder_int");
			m_dtbControls.Columns.Add("ctlclassname_vchr");
			m_dtbControls.Columns.Add("ctlname_vchr");
			m_dtbControls.Columns.Add("location_vchr");
			m_dtbControls.Columns.Add("size_vchr");
			m_dtbControls.Columns.Add("text_vchr");
			m_dtbControls.Columns.Add("value_vchr");

			m_dtbNewControls=new DataTable();
			m_dtbNewControls.Columns.Add("ctlorder_int");
			m_dtbNewControls.Columns.Add("ctlclassname_vchr");
			m_dtbNewControls.Columns.Add("ctlname_vchr");
			m_dtbNewControls.Columns.Add("location_vchr");
			m_dtbNewControls.Columns.Add("size_vchr");
			m_dtbNewControls.Columns.Add("text_vchr");
			m_dtbNewControls.Columns.Add("value_vchr");

			m_objReport =new clsPbreportVO();
			m_objReport.m_strREPORTNAME_VCHR="新建报表";
			m_labTitle.Text=m_objReport.m_strREPORTNAME_VCHR;

			m_objReportProper=new ReportProperty();

			// Item 0 is the pointer entry and keeps no Tag. m_lsvControls_Click treats index 0 as
			// leaving add mode and casts the Tag of every other item, so these indices must follow
			// the item order in InitializeComponent.
			m_lsvControls.Items[1].Tag=ControlType.Button;
			m_lsvControls.Items[2].Tag=ControlType.DateTimePicker;
			m_lsvControls.Items[3].Tag=ControlType.Label;
			m_lsvControls.Items[4].Tag=ControlType.TextBox;
			m_lsvControls.Items[5].Tag=ControlType.DatawindowControl;
			m_lsvControls.Items[6].Tag=ControlType.UserDatawindowControl;
            m_lsvControls.Items[7].Tag = ControlType.TextBoxItemSelected;

			// Gives g a value before any mouse event, because several handlers call g.Clear before
			// they create a new Graphics of their own.
			g=this.m_panDesignContainer.CreateGraphics();
			skyBluePen = new Pen(Brushes.Black);
			skyBluePen.Width = 1.0f;
			skyBluePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; 

			// The SQL editor starts hidden; m_cmdSQL_Click toggles it.
			splitContainer1.Panel2Collapsed=true;
		}

		/// <summary>
		/// 新建按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmd_New_Click(object sender, System.EventArgs e)
		{
			// On OK, the current report is replaced by a new value object titled from the dialog.
			// The canvas, its pending new rows and its deleted-id list are then emptied.
			frmNewReport f = new frmNewReport();

            if (f.ShowDialog() == DialogResult.OK)
            {
                m_objReport = new clsPbreportVO();
                m_objReport.m_strREPORTNAME_VCHR = f.m_strTitle;
                m_labTitle.Text = m_objReport.m_strREPORTNAME_VCHR;
                m_blnNew = true;
                // Passing null event args makes the intAdd check fail, so the else branch runs and
                // shows the new report's properties in the grid.
                m_panDesignContainer_MouseUp(null, null);
                m_richTextSQL.Text = m_objReport.m_strSQLDESC_VCHR;
                m_panDesignContainer.Controls.Clear();
                m_dtbNewControls.Rows.Clear();
                m_strDelControlID = "";
                f = null;
            }
		}

		/// <summary>
		/// 打开
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdOpen_Click(object sender, System.EventArgs e)
		{
            this.Cursor = Cursors.WaitCursor;
            // The dialog is opened in mode 0 to pick an existing report. The cursor is reset
            // whether or not the user confirms.
            frmSaveReportDialogue f = new frmSaveReportDialogue(0, "");
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.m_blnNew = false;
                m_objReport = f.m_objReport;
                this.m_labTitle.Text = m_objReport.m_strREPORTNAME_VCHR;
                this.m_richTextSQL.Text = m_objReport.m_strSQLDESC_VCHR;
                // Loads the chosen report's controls by its seq, replacing whatever is on the
                // canvas.
                m_mthLondReportControl();
            }
            f.Dispose();
            f = null;
            this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// 加到控件
		/// </summary>
		private void m_mthLondReportControl()
		{
            // Fetches the controls stored for m_objReport.m_intSEQ_INT and rebuilds the canvas
            // from them. Any exception is shown in a message box, and m_blnNew then keeps its
            // previous value.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                clsPbreport_ctlVO[] objResultArr;
                m_objManage.m_lngGetReport_ctl(m_objReport.m_intSEQ_INT, out objResultArr);
                m_mthFillControls(objResultArr);
                m_blnNew = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "出错！");
            }
            this.Cursor = Cursors.Default;
		}

	    /// <summary>
	    /// Clears the canvas, the edited-rows table and the deleted-id list, then builds one
	    /// control per value object. The class-name strings match what saving writes from
	    /// GetType().Name; a name with no case produces no control and leaves its array slot
	    /// unused.
	    /// </summary>
	    public void m_mthFillControls(clsPbreport_ctlVO[] p_objResultArr)
	    {
	        m_panDesignContainer.Controls.Clear();
	        m_dtbControls.Rows.Clear();
	        m_strDelControlID = "";

	        // The array is sized to the number of value objects. intRet is pre-incremented, so the
	        // first control goes to index 0.
	        System.Windows.Forms.Control[] t_objContainers = new System.Windows.Forms.Control[p_objResultArr.Length];
	        int intRet = -1;
	        System.Windows.Forms.Control c;

	        foreach (clsPbreport_ctlVO v in p_objResultArr)
	        {
	            c = null;
	            switch (v.m_strCTLCLASSNAME_VCHR)
	            {
	                case "Button":
	                    Button cmd = new Button();
	                    cmd.BackColor = Color.FromArgb(0, 212, 208, 200);
	                    cmd.DialogResult = DialogResult.None;
	                    c = cmd;
	                    c.Text = v.m_strTEXT_VCHR;
	                    break;
	                case "DataWindowControl":
	                    DataWindowControl  x1 = new DataWindowControl();
	                    c = x1;
	                    c.Text = v.m_strTEXT_VCHR;
	                    break;
	                // The preview control takes its library list, DataWindow object and
	                // percentages from the report-level fields, not from its own value object.
	                case "UCtlDwPrtPreview":
	                    UCtlDwPrtPreview x2 = new UCtlDwPrtPreview();
	                    x2.SouceDatewindow.LibraryList = m_objReport.m_strPBLPATH_VCHR + m_objReport.m_strPBLNAME_VCHR;
	                    x2.SouceDatewindow.DataWindowObject = m_objReport.m_strDWOBJNAME_VCHR;
	                    x2.FontPre = m_objReport.m_intTEXTPERCENT_VCHR;
	                    x2.ShowPre = m_objReport.m_intPAGEPERCENT_VCHR;
	                    c = x2;
	                    c.Text = v.m_strTEXT_VCHR;
	                    break;
	                case "Label":
	                    Label x3 = new Label();
	                    x3.AutoSize = true;
	                    c = x3;
	                    c.Text = v.m_strTEXT_VCHR;
	                    break;
	                case "TextBox":
	                    c = new TextBox();
	                    c.Text = v.m_strTEXT_VCHR;
	                    break;
	                case "ComboBox":
	                    c = new ComboBox();
	                    c.Text = v.m_strTEXT_VCHR;
	                    break;
	                case "DateTimePicker":
	                    c = new DateTimePicker();
	                    break;
	                case "ctlTextBoxItemSelected":
	                    c = new ctlTextBoxItemSelected();
	                    break;
	            }
	            if (c == null)
	            {
	                continue;
	            }
	            // Location and size are stored as "x,y" text; for example "120,40" becomes
	            // Point(120,40). Convert.ToInt16 throws for a value outside the short range or for
	            // text that is not a number, and a callback through m_mthLondReportControl shows
	            // that exception in its message box.
	            string[] t_String = v.m_strLOCATION_VCHR.Split(",".ToCharArray());
	            c.Location = new Point(System.Convert.ToInt16(t_String[0], System.Globalization.CultureInfo.CurrentCulture), System.Convert.ToInt16(t_String[1], System.Globalization.CultureInfo.CurrentCulture));
	            c.Name = v.m_strCTLNAME_VCHR;
	            t_String = v.m_strSIZE_VCHR.Split(",".ToCharArray());
	            c.Size = new Size(System.Convert.ToInt16(t_String[0], System.Globalization.CultureInfo.CurrentCulture), System.Convert.ToInt16(t_String[1], System.Globalization.CultureInfo.CurrentCulture));
	            c.TabIndex = v.m_intCTLORDER_INT;
	            c.Cursor = Cursors.SizeAll;
	            // The Tag keeps the loaded value object, including its seq. Saving uses that seq
	            // to tell stored controls from new ones.
	            c.Tag = v;
	            // These are the same three handlers that m_mthAddControl attaches. MouseMove is
	            // attached only when a control becomes selected.
	            c.MouseDown += new MouseEventHandler(this.Control_MouseDown);
	            c.MouseUp += new MouseEventHandler(this.Control_MouseUp);
	            c.MouseLeave += new EventHandler(this.Control_MouseLeave);
	            t_objContainers[++intRet] = c;

	        }
	        if (t_objContainers.Length > 0)
	        {
	            m_panDesignContainer.Controls.AddRange(t_objContainers);
	        }
	        // Shows the report's properties in the grid again, because no control is selected
	        // after a reload.
	        m_panDesignContainer_MouseUp(null, null);
	    }

		/// <summary>
		/// 鼠标移动事件(设置ListView的样式)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Selects whichever item is under the pointer, so hovering highlights entries without
            // a click.
            ListViewItem var_Item = m_lsvControls.GetItemAt(e.X, e.Y);
            if (var_Item != null && var_Item != tempItem)
            {
                tempItem = var_Item;
                tempItem.Selected = true;
                tempItem.Focused = true;
            }
		}

		/// <summary>
		/// 单击控件事件（列出项集合判断哪一个被单击选中）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_lsvControls_Click(object sender, System.EventArgs e)
		{
			if(m_lsvControls.SelectedItems.Count>0)
			{
				// Index 0 is the pointer, which leaves add mode. Any other item stores its
				// ControlType and arms intAdd, so the next canvas mouse-up places that kind of
				// control.
				if (m_lsvControls.SelectedIndices[0]==0)
				{
					intAdd=0;
					this.m_panDesignContainer.Cursor=Cursors.Default;
				}
				else
				{
					intAdd=1;
					m_controlType = (ControlType)((ListViewItem)m_lsvControls.SelectedItems[0]).Tag;
					this.m_panDesignContainer.Cursor=Cursors.Cross;
				}
			}
		}

		/// <summary>
		/// 在Panel中添加控件
		/// </summary>
		/// <param name="e"></param>
		private void m_mthAddControl(System.Windows.Forms.MouseEventArgs e)
		{
            // Builds a control of m_controlType and names it with the type's prefix plus the first
            // free number from m_intFindControl. Some types get a default value_vchr, and these
            // strings are the ones m_mthDrawRectangle maps back to grid enums.
            System.Windows.Forms.Control c =null;
			this.m_panDesignContainer.Cursor = Cursors.Default;
			clsPbreport_ctlVO one = new clsPbreport_ctlVO();
			switch(m_controlType)
			{
				case ControlType.Button:
					Button cmd = new Button();
					cmd.BackColor = Color.FromArgb(0,212,208,200);
					cmd.DialogResult = DialogResult.None;
					c = cmd;
					c.Size = new Size(100, 23);
					c.Name = "button" + m_intFindControl(0);
					c.Text = c.Name;
					one.m_strVALUE_VCHR="GetData";
					break;
				case ControlType.DatawindowControl:
					DataWindowControl  x1=new DataWindowControl();
					c = x1;
					c.Name ="dataWindow" + m_intFindControl(0);
					c.Text = c.Name;
					c.Size = new Size(100, 100);
					// A new DataWindow control starts with the default library and object from
					// ReportProperty.
					x1.LibraryList =ReportProperty.DWPBLPATH_DEFAULT;
					x1.DataWindowObject =ReportProperty.DWSRD_DEFAULT;
					break;
				case ControlType.UserDatawindowControl:
					UCtlDwPrtPreview x2 =new UCtlDwPrtPreview();
					c = x2;
					c.Name ="userDatawindowControl" + m_intFindControl(0);
					c.Text = c.Name;
					break;
				case ControlType.Label:
					Label x3 =new Label();		
					x3.Name = "label" + m_intFindControl(0);
					x3.Text = x3.Name;
					x3.AutoSize = true;
					c = x3;
					break;
				case ControlType.TextBox:
					TextBox x4 =new TextBox();
					c = x4;
					c.Name ="textBox" + m_intFindControl(0);
					c.Text = c.Name;
					break;
				case ControlType.ComboBox:
					ComboBox x5 =new ComboBox();
					c = x5;
					c.Name ="comboBox" + m_intFindControl(0);
					c.Text = c.Name;
					break;
				case ControlType.DateTimePicker:
					DateTimePicker x6 =new DateTimePicker();
					c = x6;
					c.Name ="dateTimePicker" + m_intFindControl(0);
					c.Size = new Size(125,23);
					one.m_strVALUE_VCHR="yyyy-MM-dd HH:mm:ss";
					break;
            case ControlType.TextBoxItemSelected:
					ctlTextBoxItemSelected x7 =new ctlTextBoxItemSelected();
					c = x7;
					c.Name ="ctlTextBoxItemSelected" + m_intFindControl(0);
					one.m_strVALUE_VCHR="Area";
					break;
			}

			if (c==null)
			{
				return;
			}
			c.Cursor = Cursors.SizeAll;
            c.Location = new Point(currentX, currentY);
			// The dragged size is used only if the drag ran more than 20 pixels to the right. For
			// example, a press at (50,30) and a release at (200,60) give location (50,30) and size
			// 150x30, while a release at (60,40) keeps the type's default size.
			if((e.X-currentX)>20)
			{
				c.Size = new Size(e.X-currentX,e.Y-currentY);
			}
			// A seq of -1 marks the control as unsaved. Save then puts it in the new-rows table,
			// and deleting it adds nothing to m_strDelControlID.
			one.m_intSEQ_INT=-1;
			c.Tag=one;
			c.MouseDown += new MouseEventHandler(this.Control_MouseDown);
			c.MouseUp += new MouseEventHandler(this.Control_MouseUp);
			c.MouseLeave += new EventHandler(this.Control_MouseLeave);
            m_panDesignContainer.Controls.Add(c);
			// Selects the new control at once, so the grid shows its properties and the dotted
			// frame appears.
			m_mthDrawRectangle(c);
		}

		/// <summary>
		/// 添加控件时，返回Panle中某类型控件的个数
		/// </summary>
		/// <param name="ret"></param>
		/// <returns></returns>
		private int m_intFindControl(int ret)
		{
			// Returns the smallest n, starting from ret, such that no canvas control is named
			// prefix+n for the current m_controlType. Every match moves n up by one and rescans
			// all controls recursively. For example, with label0 and label1 present a call with 0
			// returns 2, and with only label1 present it returns 0.
			foreach( System.Windows.Forms.Control one in m_panDesignContainer.Controls)
			{
				switch(m_controlType)
				{
					case ControlType.Button:
						if(one.Name=="button"+ret.ToString())
						{
							ret++;
							ret = this.m_intFindControl(ret);
						}
						break;
					case ControlType.DatawindowControl:
						if(one.Name=="dataWindow"+ret.ToString())
						{
							ret++;
							ret = this.m_intFindControl(ret);
						}
						break;
					case ControlType.UserDatawindowControl:
						if(one.Name=="userDatawindowControl"+ret.ToString())
						{
							ret++;
							ret = this.m_intFindControl(ret);
						}
						break;
					case ControlType.Label:
						if(one.Name=="label"+ret.ToString())
						{
							ret++;
							ret = this.m_intFindControl(ret);
						}
						break;
					case ControlType.TextBox:
						if(one.Name=="textBox"+ret.ToString())
						{
							ret++;
							ret = this.m_intFindControl(ret);
						}
						break;
					case ControlType.ComboBox:
						if(one.Name=="comboBox"+ret.ToString())
						{
							ret++;
							ret = this.m_intFindControl(ret);
						}
						break;
					case ControlType.DateTimePicker:
						if(one.Name=="dateTimePicker"+ret.ToString())
						{
							ret++;
							ret = this.m_intFindControl(ret);
						}
						break;
                    case ControlType.TextBoxItemSelected:
						if(one.Name=="ctlTextBoxItemSelected"+ret.ToString())
						{
							ret++;
							ret = this.m_intFindControl(ret);
						}
						break;
				}

			}
			return ret;
		}

		/// <summary>
		/// 选中时在控件的四周出现虚线框
		/// </summary>
		/// <param name="sender"></param>
		private void m_mthDrawRectangle(System.Windows.Forms.Control sender)
		{
			//四周画虚线
			g.Clear(SystemColors.Control);
			// The MouseMove handler moves from the old selection to the new one, so only the
			// selected control follows drags.
			if (this.m_Control != null)
			{
				m_Control.MouseMove -= new MouseEventHandler(this.Control_MouseMove);
			}
			this.m_Control = sender;
			m_Control.MouseMove+= new MouseEventHandler(this.Control_MouseMove);
			if(m_Control  is Button)
			{
				ButtonProperty Pro = new ButtonProperty();
				Pro.Name = m_Control.Name;
				Pro.Text = m_Control.Text;
				Pro.Location = m_Control.Location;
				Pro.Size = m_Control.Size;
				Pro.TabIndex = m_Control.TabIndex;
				if(((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR=="GetData")
				{
					Pro.OperateType = enuOperateType.GetData;
				}
				else if(((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR=="Export")
				{
					Pro.OperateType = enuOperateType.Export;
				}
				else
				{
					Pro.OperateType =enuOperateType.Exit;
				}
				this.propertyGrid1.SelectedObject = Pro;
			}
			else if (m_Control is DateTimePicker)
			{
				DataTimeProperty Pro = new DataTimeProperty();
				Pro.Name = m_Control.Name;
				Pro.Text = m_Control.Text;
				Pro.Location = m_Control.Location;
				Pro.Size = m_Control.Size;
				Pro.TabIndex = m_Control.TabIndex;
				Pro.ToStringFormat = ((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR;
				this.propertyGrid1.SelectedObject = Pro;

			}
			else if (m_Control is ctlTextBoxItemSelected)
			{
				TextBoxItemSelected Pro = new TextBoxItemSelected();
				Pro.Name = m_Control.Name;
				Pro.Text = m_Control.Text;
				Pro.Location = m_Control.Location;
				Pro.Size = m_Control.Size;
				Pro.TabIndex = m_Control.TabIndex;
				if(((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR=="Doctor")
				{
					Pro.ListType = enuListType.Doctor;
				}
				else if(((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR=="RightArea")
				{
					Pro.ListType = enuListType.RightArea;
				}
				else
				{
					Pro.ListType = enuListType.Area;
				}	
				this.propertyGrid1.SelectedObject = Pro;

			}
			else
			{
				ControlProperty Pro = new ControlProperty();
				Pro.Name = m_Control.Name;
				Pro.Text = m_Control.Text;
				Pro.Location = m_Control.Location;
				Pro.Size = m_Control.Size;
				Pro.TabIndex = m_Control.TabIndex;
				this.propertyGrid1.SelectedObject = Pro;
			}		
            g = m_panDesignContainer.CreateGraphics();
			// The frame sits 2 pixels outside the control. For example, a control at (50,30) with
			// size 100x23 gets a rectangle at (48,28) with size 103x26.
			g.DrawRectangle(skyBluePen,m_Control.Location.X-2,m_Control.Location.Y-2,m_Control.Size.Width+3,m_Control.Size.Height+3);					
		}

		/// <summary>
		/// 鼠标按下事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The pointer offset inside the control and its size at this moment are the baseline
			// for later drags. Focus then moves to m_txtFocu so arrow keys and Delete act on this
			// control.
			tempX = e.X;
			tempY = e.Y;
			System.Windows.Forms.Control c = (System.Windows.Forms.Control)sender;
			tempwith = c.Size.Width;
			temHeight = c.Size.Height;
	       
			m_mthDrawRectangle(c);
			m_txtFocu.Focus();
		}
		
		/// <summary>
		/// 鼠标移动事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With the left button down, this applies m_drageMode; otherwise it picks the mode and
			// cursor from where the pointer is. When moving, the control follows the pointer: for
			// a press at (10,5) with the control at (100,50), pointer (14,8) moves the control to
			// (104,53).
			System.Windows.Forms.Control c = (System.Windows.Forms.Control)sender;
			
			if(e.Button==MouseButtons.Left)
			{
				g.Clear(SystemColors.Control);
				switch(m_drageMode)
				{
					case DragMode.move:
						c.Location = new Point(c.Location.X-tempX+e.X,c.Location.Y-tempY+e.Y);
						break;
					case DragMode.northDrag:
						c.Location = new Point(c.Location.X,c.Location.Y+(e.Y-tempY));
						c.Size = new Size(c.Size.Width,c.Size.Height-(e.Y-tempY));
						break;
					case DragMode.southDrag:
						// South and east resizes add the delta to the size recorded at mouse down.
						// For example, with a recorded width of 100 and a press at x=95, pointer
						// x=120 gives width 125.
						c.Size = new Size(c.Size.Width,temHeight+(e.Y-tempY));
						break;
					case DragMode.eastDrag:
						c.Size = new Size(tempwith+(e.X-tempX),c.Size.Height);
						break;
					case DragMode.weestDrag:
						c.Location = new Point(c.Location.X+(e.X-tempX),c.Location.Y);
						c.Size = new Size(c.Size.Width-(e.X-tempX),c.Size.Height);
						break;
                    default:
                        break;
				}
				
				// Clamps both sides to at least 10 pixels after any drag.
				if(c.Size.Width<10)
				{
					c.Size = new Size(10,c.Size.Height);
				}
				if(c.Size.Height<10)
				{
					c.Size = new Size(c.Size.Width,10);
				}
			}
			else
			{
				c.Cursor = Cursors.SizeAll;
			    m_drageMode = DragMode.move;
				int intWidth = c.Size.Width - e.X;
				// Only these types get the top-edge and bottom-edge zones (within 5 pixels); every
				// type gets the left and right zones (within 10 pixels).
				if(c is Label || c is Button || c is UCtlDwPrtPreview  || c is DataWindowControl)
				{
					int intHeight = c.Size.Height - e.Y;
					if (e.Y<5)
					{
						c.Cursor = Cursors.SizeNS;
					    m_drageMode = DragMode.northDrag;
					}
					if( intHeight < 5)
					{
						c.Cursor = Cursors.SizeNS;
                        m_drageMode = DragMode.southDrag;
					}
				}
				// The horizontal checks run after the vertical ones, so near a corner the east or
				// west resize wins.
				if(intWidth<10)
				{
					c.Cursor = Cursors.SizeWE;
                    m_drageMode = DragMode.eastDrag;
				}
				else if(e.X<10)
				{
					c.Cursor = Cursors.SizeWE;
                    m_drageMode = DragMode.weestDrag;
				}
                
			}
		}

		/// <summary>
		/// 鼠标松开事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_MouseUp(object sender,MouseEventArgs e)
		{
			// Reselecting on release redraws the frame at the control's new bounds and refreshes
			// the grid values.
			m_mthDrawRectangle((System.Windows.Forms.Control)sender);
		}

		/// <summary>
		/// 鼠标离开事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_MouseLeave(object sender,EventArgs e)
		{
			((System.Windows.Forms.Control)sender).Cursor = Cursors.SizeAll; 
		}

		/// <summary>
		/// 键盘按下事件（通过键盘移动控件的大小）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_txtFocu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only acts when a control is selected. Shift+arrow resizes by 1 pixel with a 10-pixel
			// minimum, Ctrl+arrow moves by 5 pixels and a plain arrow moves by 1 pixel. Shift is
			// checked first, so Shift+Ctrl resizes.
			if (this.m_Control!=null)
			{
				if(e.Shift)
				{
					switch(e.KeyCode)
					{
						case System.Windows.Forms.Keys.Up:
							m_Control.Size = new Size(m_Control.Size.Width,m_Control.Size.Height-1);
							break;
						case System.Windows.Forms.Keys.Down:
							m_Control.Size = new Size(m_Control.Size.Width,m_Control.Size.Height+1);
							break;
						case System.Windows.Forms.Keys.Left:
							m_Control.Size = new Size(m_Control.Size.Width-1,m_Control.Size.Height);
							break;
						case System.Windows.Forms.Keys.Right:	
							m_Control.Size = new Size(m_Control.Size.Width+1,m_Control.Size.Height);
							break;
					}
					if(m_Control.Size.Width<10)
					{
						m_Control.Size = new Size(10,m_Control.Size.Height);
					}
					if(m_Control.Size.Height<10)
					{
						m_Control.Size = new Size(m_Control.Size.Width,10);
					}
				}
				else if(e.Control)
				{
					switch(e.KeyCode)
					{
						case System.Windows.Forms.Keys.Up:
							m_Control.Location = new Point(m_Control.Location.X,m_Control.Location.Y-5);
							break;
						case System.Windows.Forms.Keys.Down:
							m_Control.Location = new Point(m_Control.Location.X,m_Control.Location.Y+5);
							break;
						case System.Windows.Forms.Keys.Left:
							m_Control.Location = new Point(m_Control.Location.X-5,m_Control.Location.Y);
							break;
						case System.Windows.Forms.Keys.Right:	
							m_Control.Location = new Point(m_Control.Location.X+5,m_Control.Location.Y);
							break;
					}
				}
				else
				{
					switch(e.KeyCode)
					{
						case System.Windows.Forms.Keys.Up:
							m_Control.Location = new Point(m_Control.Location.X,m_Control.Location.Y-1);
							break;
						case System.Windows.Forms.Keys.Down:
							m_Control.Location = new Point(m_Control.Location.X,m_Control.Location.Y+1);
							break;
						case System.Windows.Forms.Keys.Left:
							m_Control.Location = new Point(m_Control.Location.X-1,m_Control.Location.Y);
							break;
						case System.Windows.Forms.Keys.Right:	
							m_Control.Location = new Point(m_Control.Location.X+1,m_Control.Location.Y);
							break;
					}
				}
                // Redraws the frame and refreshes the grid after every key, including keys with no
                // case.
                m_mthDrawRectangle(m_Control);				
			}
		}

		/// <summary>
		/// 属性值改变事件
		/// </summary>
		/// <param name="s"></param>
		/// <param name="e"></param>
		private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			//修改报表属性
			string stri;
			// Dispatches on the label of the changed grid row. The first switch updates
			// m_objReport and the second updates the selected control, and both run for every
			// change.
			stri=e.ChangedItem.Label;
			switch(stri)
			{
				case "Title":
					this.m_objReport.m_strREPORTNAME_VCHR=((string)e.ChangedItem.Value).Trim();
					this.m_labTitle.Text=this.m_objReport.m_strREPORTNAME_VCHR;
					break;
				case "PBLPath":
					this.m_objReport.m_strPBLPATH_VCHR=((string)e.ChangedItem.Value).Trim();
					break;
				case "PBLName":
					this.m_objReport.m_strPBLNAME_VCHR=((string)e.ChangedItem.Value).Trim();
					break;
				case "DwobjName":
					this.m_objReport.m_strDWOBJNAME_VCHR=((string)e.ChangedItem.Value).Trim();
					break;
				case "TextPercent":
					this.m_objReport.m_intTEXTPERCENT_VCHR=(int)e.ChangedItem.Value;
                    System.Type thisType;
                    PropertyInfo pinfo;
                    // Sets FontPre through reflection on each canvas control whose runtime type
                    // full name equals the fixed string, so those preview controls take the new
                    // text percentage.
                    foreach (System.Windows.Forms.Control c in m_panDesignContainer.Controls)
					{
                        thisType = c.GetType();
                        if (thisType.FullName == "com.obsania.jalmeDor.gui.HIS.Utility.UCtlDwPrtPreview")
                        {
                            pinfo = thisType.GetProperty("FontPre");
                            pinfo.SetValue(c, e.ChangedItem.Value, null);
						}
					}
					break;
				case "PagePercent":
					this.m_objReport.m_intPAGEPERCENT_VCHR=(int)e.ChangedItem.Value;
                    System.Type thisType1;
                    PropertyInfo pinfo1;
                    foreach (System.Windows.Forms.Control c in m_panDesignContainer.Controls)
					{
                        thisType1 = c.GetType();
                        if (thisType1.FullName == "com.obsania.jalmeDor.gui.HIS.Utility.UCtlDwPrtPreview")
                        {
                            pinfo1 = thisType1.GetProperty("ShowPre");
                            pinfo1.SetValue(c, e.ChangedItem.Value, null);
						}
					}
					break;
				case "Needruler":
					// The report stores the ruler flag as 1 or 0.
					if((bool)e.ChangedItem.Value)
					{
						this.m_objReport.m_intNEEDRULER_INT=1;
					}
					else
					{
						this.m_objReport.m_intNEEDRULER_INT=0;
					}
					break;
			}
			//修改控件属性
			if(m_Control!=null)
			{
				switch(e.ChangedItem.Label)
				{
					// Moving or resizing through the grid also redraws the dotted frame; name and
					// text changes do not.
					case"Location":
						this.m_Control.Location = new Point(((Point)e.ChangedItem.Value).X,((Point)e.ChangedItem.Value).Y);
						this.m_mthDrawRectangle(m_Control);
						break;
					case "Size":
						this.m_Control.Size = new Size(((Size)e.ChangedItem.Value).Width,((Size)e.ChangedItem.Value).Height);
						this.m_mthDrawRectangle(m_Control);
						break;
					case "Name":
						this.m_Control.Name =((string)e.ChangedItem.Value).Trim();
						break;
					case "Text":
						this.m_Control.Text =((string)e.ChangedItem.Value).Trim();
						break;
					case "TabIndex":
						this.m_Control.TabIndex =(int)e.ChangedItem.Value;
						break;
					// Turns the enum back into the value string that m_mthDrawRectangle reads,
					// with any value other than GetData or Export stored as Exit.
					case "OperateType":
						if((enuOperateType)e.ChangedItem.Value==enuOperateType.GetData)
						{
							((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR="GetData";
						}
						else if((enuOperateType)e.ChangedItem.Value==enuOperateType.Export)
						{
							((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR="Export";
						}
						else
						{
							((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR="Exit";
						}
						break;
					case "ListType":
						if((enuListType)e.ChangedItem.Value==enuListType.Doctor)
						{
							((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR="Doctor";
						}
						else if((enuListType)e.ChangedItem.Value==enuListType.RightArea)
						{
							((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR="RightArea";
						}
						else
						{
							((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR="Area";
						}
						break;
					// The date format string is trimmed and stored as the control's value.
					case "ToStringFormat":
						((clsPbreport_ctlVO)m_Control.Tag).m_strVALUE_VCHR=((string)e.ChangedItem.Value).Trim();
						break;
				}
			}			
		}

		/// <summary>
		/// 键盘弹起事件（按下delete（删除）键触发删除控件事件）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_txtFocu_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only the Delete key is handled on key release.
			switch(e.KeyCode)
			{
				case System.Windows.Forms.Keys.Delete:
					m_mthDelControl();
					break;
			}
		}

		/// <summary>
		/// 删除控件
		/// </summary>
		public void m_mthDelControl()
		{
			// Only stored controls (seq 1 or more) are added to the deleted-id list; unsaved ones
			// are just disposed. The selection and grid are then cleared, so the keyboard handlers
			// no longer act on the control.
			if(m_Control!=null)
			{
                clsPbreport_ctlVO objTipo = (clsPbreport_ctlVO)m_Control.Tag;
                if (objTipo.m_intSEQ_INT >= 1)
				{
                    m_strDelControlID = m_strDelControlID + objTipo.m_intSEQ_INT.ToString() + ",";
				}
				m_Control.Dispose();
				m_Control = null;
				propertyGrid1.SelectedObject = null;
				g.Clear(SystemColors.Control);
			}
		}

		/// <summary>
		/// 菜单 删除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuItemDel_Click(object sender, System.EventArgs e)
		{
			m_mthDelControl();
		}

		/// <summary>
		/// 鼠标按下事件（设置画布框样式）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_panDesignContainer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Records the start of the rubber band and refreshes g for drawing on the canvas.
			if (e.Button==MouseButtons.Left)
			{
				currentX = e.X;
				currentY = e.Y;
				g=this.m_panDesignContainer.CreateGraphics();			
			}
		}
        
		/// <summary>
		/// 鼠标移动事件（在画布上画长方形）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_panDesignContainer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Redraws the rubber-band rectangle from the press point to the pointer on every move
			// with the left button held.
			if(e.Button==MouseButtons.Left)
			{
				g.Clear(SystemColors.Control);
				Rectangle rec= new Rectangle(currentX, currentY, e.X-currentX, e.Y-currentY);
                g.DrawRectangle(skyBluePen, rec);
			}
		}
        
		/// <summary>
		/// 鼠标松开事件（未判断画布上控件处理）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_panDesignContainer_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// In add mode with real mouse args, this places the new control. Otherwise, including
			// every call made with null args, it shows the report's properties in the grid.
			g.Clear(SystemColors.Control);
			if (intAdd==1 && e!=null)
			{
				intAdd=0;
				this.m_mthAddControl(e);
				this.Cursor=Cursors.Default;
			}
			else
			{	
				// An unsaved report (seq 0) shows an empty reportID.
				if(m_objReport.m_intSEQ_INT.ToString()!="0")
				{
					m_objReportProper.reportID=m_objReport.m_intSEQ_INT.ToString();
				}
				else
				{
					m_objReportProper.reportID="";
				}
				m_objReportProper.Title=this.m_objReport.m_strREPORTNAME_VCHR;
				m_objReportProper.DwobjName=this.m_objReport.m_strDWOBJNAME_VCHR;
				m_objReportProper.PBLName=this.m_objReport.m_strPBLNAME_VCHR;
				m_objReportProper.PBLPath=this.m_objReport.m_strPBLPATH_VCHR;
				m_objReportProper.TextPercent=this.m_objReport.m_intTEXTPERCENT_VCHR;
				m_objReportProper.PagePercent=this.m_objReport.m_intPAGEPERCENT_VCHR;
				if(m_objReport.m_intNEEDRULER_INT==1)
				{
					m_objReportProper.Needruler=true;
				}
				else
				{
					m_objReportProper.Needruler=false;
				}
				this.propertyGrid1.SelectedObject =m_objReportProper;
				this.propertyGrid1.Focus();
			}
		}

		/// <summary>
		/// 显示/隐藏设计面板的属性视图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_labShow_Click(object sender, System.EventArgs e)
		{
			// Toggles the right-hand panel that holds the control list and property grid, and
			// flips the arrow shown on the label.
			if(m_splitContainer.Panel2Collapsed)
			{
				m_splitContainer.Panel2Collapsed=false;
				m_labShow.Text=">";
			}
			else
			{
				m_splitContainer.Panel2Collapsed=true;
				m_labShow.Text="<";
			}
		}

		/// <summary>
		/// 保存按钮（新报表向导，报表控件的新建，修改， 删除）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmd_Save_Click(object sender, System.EventArgs e)
		{
			// The title, DataWindow object name, PBL path and PBL name must each be non-empty.
			// Each failure shows a message, brings the report grid back and stops the save.
			if(m_objReport.m_strREPORTNAME_VCHR=="" || m_objReport.m_strREPORTNAME_VCHR==null)
			{
				MessageBox.Show("标题为必填项！","保存报表",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				m_panDesignContainer_MouseUp(null,null);
				return ;
			}
			if(m_objReport.m_strDWOBJNAME_VCHR=="" || m_objReport.m_strDWOBJNAME_VCHR==null)
			{
				MessageBox.Show("DataWindow对象名为必填项！","保存报表",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                m_panDesignContainer_MouseUp(null, null);
                return;
			}
			if(m_objReport.m_strPBLPATH_VCHR=="" ||m_objReport.m_strPBLPATH_VCHR==null)
			{
				MessageBox.Show("PBL文件路径为必填项！","保存报表",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                m_panDesignContainer_MouseUp(null, null);
                return;
			}
			if(m_objReport.m_strPBLNAME_VCHR=="" ||m_objReport.m_strPBLNAME_VCHR==null)
			{
				MessageBox.Show("PBL文件名为必填项！","保存报表",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                m_panDesignContainer_MouseUp(null, null);
                return;
			}
            this.Cursor = Cursors.WaitCursor;
			// The SQL text is trimmed here; preview copies it untrimmed.
			this.m_objReport.m_strSQLDESC_VCHR=this.m_richTextSQL.Text.Trim();
            try
            {
                clsPbreport_ctlVO objTipo;

                //记录画布控件
                foreach (System.Windows.Forms.Control one in m_panDesignContainer.Controls)
                {
                    objTipo = (clsPbreport_ctlVO)one.Tag;
                    // Controls with a seq below 1 (-1 after adding or importing) are written as
                    // new rows. Their class name comes from GetType().Name, which must match a
                    // case in m_mthFillControls.
                    if (objTipo.m_intSEQ_INT < 1)
                    {
                        DataRow da = m_dtbNewControls.NewRow();
                        da["ctlorder_int"] = one.TabIndex;
                        da["ctlclassname_vchr"] = one.GetType().Name;
                        da["ctlname_vchr"] = one.Name;
                        da["text_vchr"] = one.Text.Trim();
                        da["location_vchr"] = one.Location.X.ToString() + "," + one.Location.Y.ToString();
                        da["size_vchr"] = one.Size.Width.ToString() + "," + one.Size.Height.ToString();
                        da["value_vchr"] = objTipo.m_strVALUE_VCHR;
                        m_dtbNewControls.Rows.Add(da);
                    }
                }

                // A new report goes through the save dialog in mode 1, which supplies a category
                // and final name before the insert.
                if (m_blnNew)
                {
                    frmSaveReportDialogue f = new frmSaveReportDialogue(1, m_objReport.m_strREPORTNAME_VCHR);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        m_objReport.m_intCATESEQ_INT = f.m_objCategory.m_intSEQ_INT;
                        m_objReport.m_strREPORTNAME_VCHR = f.m_strReportName;
                        m_labTitle.Text = m_objReport.m_strREPORTNAME_VCHR;
                        m_objManage.m_lngSaveNewReport(ref m_objReport, m_dtbNewControls);
                    }
                    else
                    {
                        // Cancelling drops the new rows and returns. The finally block still
                        // clears both tables and resets the cursor.
                        m_dtbNewControls.Rows.Clear();
                        return;
                    }
                    f.Dispose();
                    f = null;
                }
                else
                {
                    // An existing report sends the edited stored controls, the new controls and
                    // the deleted-id list together in one edit call.
                    foreach (System.Windows.Forms.Control one in m_panDesignContainer.Controls)
                    {
                        objTipo = (clsPbreport_ctlVO)one.Tag;
                        if (objTipo.m_intSEQ_INT >= 1)
                        {
                            DataRow da = m_dtbControls.NewRow();
                            da["seq_int"] = objTipo.m_intSEQ_INT;
                            da["ctlorder_int"] = one.TabIndex;
							da["ctlname_vchr"] = one.Name;
							da["text_vchr"] = one.Text.Trim();
							da["location_vchr"] = one.Location.X.ToString()+","+one.Location.Y.ToString();
							da["size_vchr"] = one.Size.Width.ToString()+","+one.Size.Height.ToString();
							da["value_vchr"] = objTipo.m_strVALUE_VCHR ;
							m_dtbControls.Rows.Add(da);
						} 
					}
					// The deleted-id list is cleared only after the edit returns. If the edit
					// throws, the ids stay for the next save.
					m_objManage.m_lngEditReport(m_objReport,m_dtbControls,m_dtbNewControls,m_strDelControlID);  
					m_strDelControlID="";
				}
                // After saving, the canvas is rebuilt from what the store returns for
                // m_objReport's seq, so each control's Tag comes from that reload.
                m_dtbControls.Rows.Clear();
                m_dtbNewControls.Rows.Clear();
                m_mthLondReportControl();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message , "保存报表出错",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			finally
			{
                m_dtbControls.Rows.Clear();
                m_dtbNewControls.Rows.Clear();
                this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 删除按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdDel_Click(object sender, System.EventArgs e)
		{
			// Only a stored report (seq not 0) can be deleted. After confirmation and deletion,
			// the designer resets to a new, empty report.
			if(this.m_objReport.m_intSEQ_INT!=0)
			{
				if(MessageBox.Show("确认删除该报表么?", "删除报表" , MessageBoxButtons.YesNo , MessageBoxIcon.Question)==DialogResult.Yes)
				{
					try
					{
                        m_objManage.m_lngDelReprot(m_objReport.m_intSEQ_INT);
						propertyGrid1.SelectedObject=null;
						m_panDesignContainer.Controls.Clear();
						g.Clear(SystemColors.Control);
						m_objReport=new clsPbreportVO();
						m_objReport.m_strREPORTNAME_VCHR="新建报表";
						m_labTitle.Text=m_objReport.m_strREPORTNAME_VCHR;
						m_blnNew=true;
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message , "删除该报表出错",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
				}	
			}
		}

		/// <summary>
		/// 显示/隐藏SQL编辑框
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdSQL_Click(object sender, System.EventArgs e)
		{
			// Shows or hides the SQL editor pane.
			if(splitContainer1.Panel2Collapsed)
			{
				splitContainer1.Panel2Collapsed=false;
			}
			else
			{
				splitContainer1.Panel2Collapsed=true;
			}
		}

		/// <summary>
		/// 退出按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 刷新按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdFresh_Click(object sender, System.EventArgs e)
		{
            // Reloads from the store for the current report's seq, discarding unsaved changes on
            // the canvas.
            m_mthLondReportControl();
			g.Clear(SystemColors.Control);
		}

		/// <summary>
		/// 菜单刷新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuItemFresh_Click(object sender, System.EventArgs e)
		{
			m_mthLondReportControl();
			g.Clear(SystemColors.Control);
		}

		/// <summary>
		/// 预览按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdView_Click(object sender, System.EventArgs e)
		{
			// The preview window uses the same 1020x700 size as the canvas. The control value
			// objects are refreshed from the canvas before the preview is shown.
			frmReport objFrm = new frmReport();
			objFrm.Size = new System.Drawing.Size(1020,700);
			clsPbreport_ctlVO[] objReprotColtrolVO;
			m_mthCreatColtrolVO(out objReprotColtrolVO);
			this.m_objReport.m_strSQLDESC_VCHR=this.m_richTextSQL.Text;
			objFrm.m_mthPreviewReprot(m_objReport,objReprotColtrolVO);
		}

		/// <summary>
		/// 两个菜单的导出，导入功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuItemExprotReport_Click(object sender, System.EventArgs e)
		{
            // Packs the current report and the refreshed control value objects into one
            // clsReportFormVO and serializes it to the file the user chooses. Any error appears in
            // a message box.
            this.Cursor = Cursors.WaitCursor;
			clsReportFormVO objReportForm = new clsReportFormVO();
			m_mthCreatColtrolVO(out objReportForm.m_objReprotColtrolVO);
			objReportForm.m_objReportVO = m_objReport;
            try
			{
				SaveFileDialog sfd=new SaveFileDialog();
				sfd.Title="导出报表窗体";
				sfd.Filter="报表窗体文件 (*.pbr)|";
				sfd.FilterIndex=0;
                sfd.RestoreDirectory = true;
				sfd.FileName=m_objReport.m_strREPORTNAME_VCHR + ".pbr";
				if(sfd.ShowDialog()==DialogResult.OK)
				{
					IFormatter formatter = new BinaryFormatter();
					Stream st = new FileStream(sfd.FileName,FileMode.Create,FileAccess.Write,FileShare.None);
					formatter.Serialize(st,objReportForm);
					st.Close();
				}
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"导出报表窗体失败！");
			}
            finally
			{
                this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 获得流水对象
		/// </summary>
		public void m_mthCreatColtrolVO(out clsPbreport_ctlVO[] p_objControlArr)
		{
			// Writes each canvas control's current order, class name, name, trimmed text, location
			// and size back into its own Tag value object, keeping its seq. The array holds those
			// same objects in the canvas's Controls order.
			int intRet=0;
			p_objControlArr = new clsPbreport_ctlVO[m_panDesignContainer.Controls.Count];
			foreach(System.Windows.Forms.Control objControl in m_panDesignContainer.Controls)
			{
                clsPbreport_ctlVO objTipo = (clsPbreport_ctlVO)objControl.Tag;
                objTipo.m_intCTLORDER_INT = objControl.TabIndex;
                objTipo.m_strCTLCLASSNAME_VCHR = objControl.GetType().Name;
                objTipo.m_strCTLNAME_VCHR = objControl.Name;
                objTipo.m_strTEXT_VCHR = objControl.Text.Trim();
                objTipo.m_strLOCATION_VCHR = objControl.Location.X.ToString() + "," + objControl.Location.Y.ToString();
                objTipo.m_strSIZE_VCHR = objControl.Size.Width.ToString() + "," + objControl.Size.Height.ToString();
                p_objControlArr[intRet] = objTipo;
				intRet++;
			}
        }

		/// <summary>
		/// 报表窗体文件只含导出时写入的这几种值对象，导入时只还原这几种类型
		/// </summary>
		private sealed class clsReportFormBinder : SerializationBinder
		{
			/// <summary>
			/// Each type name the formatter asks to bind is compared with the full names of the
			/// three value-object types. A match returns that type whatever assemblyName says; any
			/// other name throws, which ends the import with a message.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (typeName == typeof(clsReportFormVO).FullName)
				{
					return typeof(clsReportFormVO);
				}
				if (typeName == typeof(clsPbreportVO).FullName)
				{
					return typeof(clsPbreportVO);
				}
				if (typeName == typeof(clsPbreport_ctlVO).FullName)
				{
					return typeof(clsPbreport_ctlVO);
				}
				throw new SerializationException("不是报表窗体文件：" + typeName);
			}
		}

		private void MenuItemInprotReport_Click(object sender, System.EventArgs e)
		{
			try
			{
                this.Cursor = Cursors.WaitCursor;
				OpenFileDialog opfd=new OpenFileDialog();
				opfd.Title="导入报表窗体";
				opfd.Filter="报表窗体文件 (*.pbr)|";
				opfd.FilterIndex=0;
				if(opfd.ShowDialog()==DialogResult.OK)
				{
					IFormatter formatter = new BinaryFormatter();
					// The binder must be set before Deserialize so it applies to every object in
					// the file.
					formatter.Binder = new clsReportFormBinder();
					clsReportFormVO objReportForm;
					using (Stream stIn = new FileStream(opfd.FileName,FileMode.Open,FileAccess.Read,FileShare.None))
					{
						objReportForm = (clsReportFormVO)formatter.Deserialize(stIn);
					}
					// The report seq is reset to 0 and every control seq to -1, so the imported
					// layout counts as new. The next save then inserts it through the save dialog
					// instead of editing an existing report.
					objReportForm.m_objReportVO.m_intSEQ_INT=0;
					this.m_objReport = objReportForm.m_objReportVO; 
					this.m_labTitle.Text=m_objReport.m_strREPORTNAME_VCHR;
					this.m_richTextSQL.Text = m_objReport.m_strSQLDESC_VCHR;
					for(int intTemp=0;intTemp<objReportForm.m_objReprotColtrolVO.Length;intTemp++)
					{
						objReportForm.m_objReprotColtrolVO[intTemp]. m_intSEQ_INT=-1;
					}
                    m_mthFillControls(objReportForm.m_objReprotColtrolVO);
					m_blnNew=true;
				}
			}
            catch (Exception er)
			{
				MessageBox.Show(er.Message,"导入报表窗体失败！");
			}
            finally
			{
                this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing components releases the context menu, image list and tooltip that
			// InitializeComponent created with it.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDesignForm));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("指针", 4);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Button", 0);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("DateTimePicker", 3);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Label", 2);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("TextBox", 1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("PB报表浏览器", 5);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("报表浏览器", 5);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("列表控件", 6);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemExprotReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInprotReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFresh = new System.Windows.Forms.ToolStripMenuItem();
            this.imaLarge = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.m_cmdSQL = new System.Windows.Forms.Button();
            this.m_labShow = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_panDesign = new System.Windows.Forms.TableLayoutPanel();
            this.m_panParentPanel = new System.Windows.Forms.Panel();
            this.m_panDesignContainer = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdView = new System.Windows.Forms.Button();
            this.m_cmdFresh = new System.Windows.Forms.Button();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdNew = new System.Windows.Forms.Button();
            this.m_cmdOpen = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.paneOperate = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.m_lsvControls = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.m_richTextSQL = new System.Windows.Forms.RichTextBox();
            this.m_labTitle = new System.Windows.Forms.Label();
            this.m_txtFocu = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.m_panDesign.SuspendLayout();
            this.m_panParentPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.paneOperate.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemExprotReport,
            this.MenuItemInprotReport,
            this.toolStripMenuItem2,
            this.MenuItemDel,
            this.MenuItemFresh});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 98);
            // 
            // MenuItemExprotReport
            // 
            this.MenuItemExprotReport.Name = "MenuItemExprotReport";
            this.MenuItemExprotReport.Size = new System.Drawing.Size(172, 22);
            this.MenuItemExprotReport.Text = "导出报表窗体...(&E)";
            this.MenuItemExprotReport.Click += new System.EventHandler(this.MenuItemExprotReport_Click);
            // 
            // MenuItemInprotReport
            // 
            this.MenuItemInprotReport.Name = "MenuItemInprotReport";
            this.MenuItemInprotReport.Size = new System.Drawing.Size(172, 22);
            this.MenuItemInprotReport.Text = "导入报表窗体...(&I)";
            this.MenuItemInprotReport.Click += new System.EventHandler(this.MenuItemInprotReport_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDel.Text = "删除(&D)";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // MenuItemFresh
            // 
            this.MenuItemFresh.Name = "MenuItemFresh";
            this.MenuItemFresh.Size = new System.Drawing.Size(172, 22);
            this.MenuItemFresh.Text = "刷新(&F)";
            this.MenuItemFresh.Click += new System.EventHandler(this.MenuItemFresh_Click);
            // 
            // imaLarge
            // 
            this.imaLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imaLarge.ImageStream")));
            this.imaLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imaLarge.Images.SetKeyName(0, "未命名2.bmp");
            this.imaLarge.Images.SetKeyName(1, "未命名3.bmp");
            this.imaLarge.Images.SetKeyName(2, "未命名4.bmp");
            this.imaLarge.Images.SetKeyName(3, "未命名5.bmp");
            this.imaLarge.Images.SetKeyName(4, "未命名6.bmp");
            this.imaLarge.Images.SetKeyName(5, "CrystalReportViewer.bmp");
            this.imaLarge.Images.SetKeyName(6, "ComboBox.bmp");
            // 
            // m_cmdSQL
            // 
            this.m_cmdSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdSQL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdSQL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSQL.Location = new System.Drawing.Point(58, 337);
            this.m_cmdSQL.Name = "m_cmdSQL";
            this.m_cmdSQL.Size = new System.Drawing.Size(55, 30);
            this.m_cmdSQL.TabIndex = 8;
            this.m_cmdSQL.Text = "SQL";
            this.toolTip1.SetToolTip(this.m_cmdSQL, "显示/隐藏SQL编辑框");
            this.m_cmdSQL.UseVisualStyleBackColor = false;
            this.m_cmdSQL.Click += new System.EventHandler(this.m_cmdSQL_Click);
            // 
            // m_labShow
            // 
            this.m_labShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_labShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_labShow.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labShow.Location = new System.Drawing.Point(912, 5);
            this.m_labShow.Name = "m_labShow";
            this.m_labShow.Size = new System.Drawing.Size(13, 16);
            this.m_labShow.TabIndex = 2;
            this.m_labShow.Text = ">";
            this.m_labShow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.m_labShow, "隐藏控制面板");
            this.m_labShow.Click += new System.EventHandler(this.m_labShow_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(5, 26);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.m_splitContainer);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer1.Panel2MinSize = 10;
            this.splitContainer1.Size = new System.Drawing.Size(926, 584);
            this.splitContainer1.SplitterDistance = 444;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 30;
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_panDesign);
            this.m_splitContainer.Panel1MinSize = 400;
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.m_splitContainer.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.m_splitContainer.Size = new System.Drawing.Size(926, 444);
            this.m_splitContainer.SplitterDistance = 682;
            this.m_splitContainer.TabIndex = 29;
            // 
            // m_panDesign
            // 
            this.m_panDesign.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.m_panDesign.ColumnCount = 1;
            this.m_panDesign.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_panDesign.Controls.Add(this.m_panParentPanel, 0, 0);
            this.m_panDesign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panDesign.Location = new System.Drawing.Point(0, 0);
            this.m_panDesign.Name = "m_panDesign";
            this.m_panDesign.RowCount = 1;
            this.m_panDesign.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_panDesign.Size = new System.Drawing.Size(682, 444);
            this.m_panDesign.TabIndex = 0;
            // 
            // m_panParentPanel
            // 
            this.m_panParentPanel.AutoScroll = true;
            this.m_panParentPanel.Controls.Add(this.m_panDesignContainer);
            this.m_panParentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panParentPanel.Location = new System.Drawing.Point(4, 4);
            this.m_panParentPanel.Name = "m_panParentPanel";
            this.m_panParentPanel.Size = new System.Drawing.Size(674, 436);
            this.m_panParentPanel.TabIndex = 0;
            // 
            // m_panDesignContainer
            // 
            this.m_panDesignContainer.ContextMenuStrip = this.contextMenuStrip1;
            this.m_panDesignContainer.Location = new System.Drawing.Point(0, 0);
            this.m_panDesignContainer.Name = "m_panDesignContainer";
            this.m_panDesignContainer.Size = new System.Drawing.Size(1020, 700);
            this.m_panDesignContainer.TabIndex = 0;
            this.m_panDesignContainer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_panDesignContainer_MouseDown);
            this.m_panDesignContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_panDesignContainer_MouseMove);
            this.m_panDesignContainer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_panDesignContainer_MouseUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 64);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(237, 380);
            this.tableLayoutPanel1.TabIndex = 26;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdView);
            this.panel1.Controls.Add(this.m_cmdFresh);
            this.panel1.Controls.Add(this.m_cmdSQL);
            this.panel1.Controls.Add(this.m_cmdExit);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.propertyGrid1);
            this.panel1.Controls.Add(this.m_cmdDel);
            this.panel1.Controls.Add(this.m_cmdSave);
            this.panel1.Controls.Add(this.m_cmdNew);
            this.panel1.Controls.Add(this.m_cmdOpen);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(229, 372);
            this.panel1.TabIndex = 0;
            // 
            // m_cmdView
            // 
            this.m_cmdView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdView.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdView.Location = new System.Drawing.Point(116, 337);
            this.m_cmdView.Name = "m_cmdView";
            this.m_cmdView.Size = new System.Drawing.Size(55, 30);
            this.m_cmdView.TabIndex = 10;
            this.m_cmdView.Text = "预览 ";
            this.m_cmdView.UseVisualStyleBackColor = false;
            this.m_cmdView.Click += new System.EventHandler(this.m_cmdView_Click);
            // 
            // m_cmdFresh
            // 
            this.m_cmdFresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdFresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdFresh.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdFresh.Location = new System.Drawing.Point(115, 303);
            this.m_cmdFresh.Name = "m_cmdFresh";
            this.m_cmdFresh.Size = new System.Drawing.Size(55, 30);
            this.m_cmdFresh.TabIndex = 9;
            this.m_cmdFresh.Text = "刷新";
            this.m_cmdFresh.UseVisualStyleBackColor = false;
            this.m_cmdFresh.Click += new System.EventHandler(this.m_cmdFresh_Click);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExit.Location = new System.Drawing.Point(173, 337);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(55, 30);
            this.m_cmdExit.TabIndex = 7;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.UseVisualStyleBackColor = false;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(229, 19);
            this.label7.TabIndex = 3;
            this.label7.Text = "属性";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid1.BackColor = System.Drawing.SystemColors.Control;
            this.propertyGrid1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.propertyGrid1.Location = new System.Drawing.Point(1, 18);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(226, 279);
            this.propertyGrid1.TabIndex = 2;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdDel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdDel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDel.Location = new System.Drawing.Point(173, 303);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(55, 30);
            this.m_cmdDel.TabIndex = 0;
            this.m_cmdDel.Text = "删除";
            this.m_cmdDel.UseVisualStyleBackColor = false;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSave.Location = new System.Drawing.Point(2, 337);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(55, 30);
            this.m_cmdSave.TabIndex = 6;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.UseVisualStyleBackColor = false;
            this.m_cmdSave.Click += new System.EventHandler(this.cmd_Save_Click);
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdNew.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdNew.Location = new System.Drawing.Point(2, 303);
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size(55, 30);
            this.m_cmdNew.TabIndex = 0;
            this.m_cmdNew.Text = "新建";
            this.m_cmdNew.UseVisualStyleBackColor = false;
            this.m_cmdNew.Click += new System.EventHandler(this.cmd_New_Click);
            // 
            // m_cmdOpen
            // 
            this.m_cmdOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdOpen.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOpen.Location = new System.Drawing.Point(58, 303);
            this.m_cmdOpen.Name = "m_cmdOpen";
            this.m_cmdOpen.Size = new System.Drawing.Size(55, 30);
            this.m_cmdOpen.TabIndex = 5;
            this.m_cmdOpen.Text = "打开";
            this.m_cmdOpen.UseVisualStyleBackColor = false;
            this.m_cmdOpen.Click += new System.EventHandler(this.m_cmdOpen_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.paneOperate, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(237, 59);
            this.tableLayoutPanel2.TabIndex = 30;
            // 
            // paneOperate
            // 
            this.paneOperate.Controls.Add(this.label2);
            this.paneOperate.Controls.Add(this.m_lsvControls);
            this.paneOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneOperate.Location = new System.Drawing.Point(4, 4);
            this.paneOperate.Name = "paneOperate";
            this.paneOperate.Size = new System.Drawing.Size(229, 51);
            this.paneOperate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(229, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "控件";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lsvControls
            // 
            this.m_lsvControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvControls.BackColor = System.Drawing.SystemColors.Control;
            this.m_lsvControls.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_lsvControls.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.m_lsvControls.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvControls.FullRowSelect = true;
            this.m_lsvControls.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_lsvControls.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8});
            this.m_lsvControls.Location = new System.Drawing.Point(4, 21);
            this.m_lsvControls.MultiSelect = false;
            this.m_lsvControls.Name = "m_lsvControls";
            this.m_lsvControls.Size = new System.Drawing.Size(222, 50);
            this.m_lsvControls.SmallImageList = this.imaLarge;
            this.m_lsvControls.TabIndex = 1;
            this.m_lsvControls.UseCompatibleStateImageBehavior = false;
            this.m_lsvControls.View = System.Windows.Forms.View.Details;
            this.m_lsvControls.Click += new System.EventHandler(this.m_lsvControls_Click);
            this.m_lsvControls.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 300;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.m_richTextSQL, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(926, 137);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // m_richTextSQL
            // 
            this.m_richTextSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_richTextSQL.Font = new System.Drawing.Font("Times New Roman", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_richTextSQL.Location = new System.Drawing.Point(4, 4);
            this.m_richTextSQL.Name = "m_richTextSQL";
            this.m_richTextSQL.Size = new System.Drawing.Size(918, 129);
            this.m_richTextSQL.TabIndex = 0;
            this.m_richTextSQL.Text = "";
            // 
            // m_labTitle
            // 
            this.m_labTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labTitle.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.m_labTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labTitle.ForeColor = System.Drawing.Color.White;
            this.m_labTitle.Location = new System.Drawing.Point(7, 4);
            this.m_labTitle.Name = "m_labTitle";
            this.m_labTitle.Size = new System.Drawing.Size(900, 18);
            this.m_labTitle.TabIndex = 1;
            this.m_labTitle.Text = "新建报表";
            this.m_labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtFocu
            // 
            this.m_txtFocu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtFocu.Location = new System.Drawing.Point(100, 124);
            this.m_txtFocu.Name = "m_txtFocu";
            this.m_txtFocu.Size = new System.Drawing.Size(41, 23);
            this.m_txtFocu.TabIndex = 0;
            this.m_txtFocu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtFocu_KeyDown);
            this.m_txtFocu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_txtFocu_KeyUp);
            // 
            // frmDesignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 613);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.m_labShow);
            this.Controls.Add(this.m_labTitle);
            this.Controls.Add(this.m_txtFocu);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmDesignForm";
            this.Text = "自定义报表";
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
            this.m_splitContainer.ResumeLayout(false);
            this.m_panDesign.ResumeLayout(false);
            this.m_panParentPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.paneOperate.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
