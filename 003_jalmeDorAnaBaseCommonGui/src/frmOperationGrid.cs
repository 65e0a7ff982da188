/*
 * Shows surgery requisitions in a docked grid, one row per clsOperation, with the object itself
 * kept in the row's Tag. m_mthFillList rebuilds the rows: it maps status codes to labels and
 * colours, keeps the print ticks across the rebuild and reapplies the last header sort. Room,
 * sequence, anaesthesia mode, the continuous flag, the date (edited through a floating
 * DateTimePicker) and signer cells are copied back into that same Tag object by m_objGetOperation
 * whenever a caller reads CurrentOperation, Operations or the selection properties. Signer cells
 * keep a Dictionary keyed by employee ID in their Tag and comma-joined names as their value.
 * Tick-box print mode adds a checkbox column during Load, so UseCheckedPrint must be set before
 * the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Control.Common;
using System.Collections;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Interface;
using System.Drawing;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.Base.Utility;
using System.ComponentModel;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Ana.Base.Common.Gui
{
    public partial class frmOperationGrid : jalmeDor.Ana.Control.Docking.DockContent
	{
        /// <summary>
        /// 从打印方式节点取得的配置值
        /// </summary>
        bool _blnUseCheckedPrint = false;

        /// <summary>
        /// Header checkbox for tick-box print mode. It is created only when that mode is on and
        /// floats over the tick column's header cell; toggling it sets the tick on every row.
        /// </summary>
        CheckBox chkCheckedPrint;
        /// <summary>
        /// Every tick-mode path finds the print column by this name, so the name must match the one
        /// given to the column when it is added.
        /// </summary>
        private const string C_STR_COLCHECKPRINT_NAME = "colPrintCheck"; //选中打印窗口列名称
        /// <summary>
        /// 是否使用选中列打印
        /// </summary>
        public bool UseCheckedPrint
        {
            // Write-only switch read during Load. Set it before the form loads: the tick column is
            // added only at load, and every tick-mode path looks that column up by name.
            set
            {
                _blnUseCheckedPrint = value;
            }
        }

        /// <summary>
        /// cell是否是checkPrint的cell
        /// </summary>
        /// <param name="p_intColumnIndex"></param>
        /// <returns></returns>
        public bool m_blnIsCheckedPrintColumn(int p_intColumnIndex)
        {
            // The && short-circuits, so the column lookup runs only in tick mode, when the column
            // exists.
            return _blnUseCheckedPrint && p_intColumnIndex == m_ctlOperation.Columns[C_STR_COLCHECKPRINT_NAME].Index;
        }

        /// <summary>
        /// Set to true by m_mthFillList when it adds a row whose requisition has m_intEmergency
        /// equal to 1.
        /// </summary>
        public bool m_blnShowWar;

        /// <summary>
        /// Raised from RowEnter with the clsOperation of the row being entered, before the global
        /// patient is updated.
        /// </summary>
        public EventHandler<ItemSelectedEventArgs> ItemSelected;

		#region 手术室业务引用类
		/// <summary>
		/// 房间域
		/// </summary>
		clsOperatingRoomDomain m_objOPRoomDomain = clsOperatingRoomDomain.GetInstance();
		#endregion

        #region 翻译文本列表

        /// <summary>
        /// Seven slots indexed by status code, filled by m_mthDefineDisplayStyle at load and
        /// exposed through StatusText.
        /// </summary>
        string[] m_StatusText = new string[7];

		/// <summary>
		/// Colours for the same status indexes, exposed through StatusColor.
		/// </summary>
		Color[] m_StatusColor = new Color[7];
		/// <summary>
		/// 状态显示文字
		/// </summary>
		public string[] StatusText
		{
			get { return m_StatusText; }
			set { m_StatusText = value; }
		}

		/// <summary>
		/// 状态字符颜色
		/// </summary>
		public Color[] StatusColor
		{
			get { return m_StatusColor; }
			set { m_StatusColor = value; }
		}

        /// <summary>
        /// Status codes listed here make m_mthFillList skip the requisition entirely, so it gets no
        /// row and is not counted in the returned total.
        /// </summary>
        private List<int> m_lstHideStatus = new List<int>();

        /// <summary>
        /// 要隐藏的状态
        /// </summary>
        public List<int> HideStatus
        {
            get { return m_lstHideStatus; }
            set { m_lstHideStatus = value; }
        }

        /// <summary>
        /// Rows whose status is listed here are made read-only after filling; CellEnter and
        /// CellValidating then leave those rows alone.
        /// </summary>
        private List<int> m_lstReadOnlyStatus = new List<int>();

        /// <summary>
        /// 只读状态
        /// </summary>
        public List<int> ReadOnlyStatus
        {
            get { return m_lstReadOnlyStatus; }
            set { m_lstReadOnlyStatus = value; }
        }

		#endregion

        /// <summary>
        /// Only builds the designer controls. Combo items, column layout and the print column are
        /// set up in Load.
        /// </summary>
        public frmOperationGrid()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Fills the status text and colour tables and hides the customize-column menu item, so
		/// that dialog can only be reached if something makes the item visible again.
		/// </summary>
		private void m_mthDefineDisplayStyle()
		{
			m_StatusText[0] = "未提交";
			m_StatusText[1] = "已审批";
			m_StatusText[2] = "已排班";
			m_StatusText[3] = "已做麻醉计划";
			m_StatusText[5] = "已签同意书";
			m_StatusText[6] = "已做麻醉记录";

			m_StatusColor[0] = Color.Black;
			m_StatusColor[1] = Color.Blue;
			m_StatusColor[2] = Color.Red;
			m_StatusColor[3] = Color.Red;
			m_StatusColor[5] = Color.Red;
			m_StatusColor[6] = Color.Red;
			m_mniCustomizeColumn.Visible = false;
		}

		/// <summary>
		/// This instance is replaced through the out parameter of s_mthGetMenu during Load.
		/// </summary>
		ContextMenuStrip m_cmsEMRMenu = new ContextMenuStrip();

		#region Control event

		/// <summary>
		/// Order matters: the room and anaesthesia combo items must exist before any fill sets cell
		/// values, and the print column is added after the per-configuration reordering so its
		/// shift to the far left is applied last.
		/// </summary>
		private void frmOperationData_Load(object sender, System.EventArgs e)
		{
			m_mthDefineDisplayStyle();

            // The out result may be null or empty, which the next check covers.
            clsEmrMenuBuilder.s_mthGetMenu(out m_cmsEMRMenu);

			// The designer's submenu under the patient-surgery-records item keeps its five blank
			// entries unless a non-empty menu comes back.
			if (m_cmsEMRMenu != null && m_cmsEMRMenu.Items.Count > 0)
			{
				m_mniOperationInfo.DropDown = m_cmsEMRMenu;
			}

			// A DataGridView shows its own error dialog only when no DataError handler is
			// attached. This handler does nothing, so values the grid cannot format, such as a
			// combo value missing from its items, raise no dialog.
			m_ctlOperation.DataError += new DataGridViewDataErrorEventHandler(m_ctlOperation_DataError);

			// Fills the room combo column's items; cell values set later by m_mthFillList are
			// looked up among these.
			m_objOPRoomDomain.m_mthInitOperationRoom(m_clnOPRoom);

			// Fills the anaesthesia-mode combo items. Because the designer sets AutoComplete to
			// false, m_mthFillList also adds each row's mode to the items.
			clsAnaModeDomain.GetInstance().m_mthInitAnaMode(m_clnAnaMode);
			// Wired here because the designer gives this menu item no Click handler.
			m_mniDeleteAllSign.Click += new EventHandler(m_mniDeleteAllSign_Click);
            // The column order and visible columns depend on the hjalriria configuration.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.EMR下关)
            {
                // Reorders the columns first, then hides the instrument-check column; approval
                // date and the operating-room department stay visible.
                m_mthSetColumn();
                m_mthSetColumnHide();
            }
            else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.EMR洛杉矶))
            {
                // Same ordering, but this configuration hides both the instrument-check and
                // department columns and relabels the room column header.
                m_mthSetColumn();
                m_colCheched.Visible = false;
                colAnaDept.Visible = false;
                m_clnOPRoom.HeaderText = "手术室";
            }
            else
            {
                // Every other configuration keeps the designer order and hides three columns.
                m_mthSetColumnHide_3y();
            }
            if (_blnUseCheckedPrint)
            {
                // Added after the reordering above, so the new column's move to position 0 is not
                // undone.
                m_mthAddPrintCheckColumn();
            }

            // Scrolls the form so the grid is in view.
            ScrollControlIntoView(this.m_ctlOperation);
        }

        /// <summary>
        /// 设置列顺序
        /// </summary>
        private void m_mthSetColumn()
        {
            // DisplayIndex values 0 through 25 are assigned in sequence. Each assignment shifts
            // only columns not yet placed, so the 26 named columns end up in exactly this order
            // and the six unnamed ones (instrument check, the four hidden doctor columns and the
            // fourth assistant) follow after them. Reordering these calls changes the layout.
            m_mthSetColumnDisplayIndex("colConfimRevice", 0);
            m_mthSetColumnDisplayIndex("colAnaDept", 1);
            m_mthSetColumnDisplayIndex("m_clnOPRoom", 2);
            m_mthSetColumnDisplayIndex("m_clnSeq", 3);
            m_mthSetColumnDisplayIndex("m_clnSurgeon", 4);
            m_mthSetColumnDisplayIndex("m_clnDate", 5);
            m_mthSetColumnDisplayIndex("m_colApproleDate", 6);
            m_mthSetColumnDisplayIndex("m_clnName", 7);
            m_mthSetColumnDisplayIndex("m_clnSex", 8);
            m_mthSetColumnDisplayIndex("m_clnAge", 9);
            m_mthSetColumnDisplayIndex("m_clnDept", 10);
            m_mthSetColumnDisplayIndex("m_clnBedBo", 11);
            m_mthSetColumnDisplayIndex("m_clnInPatientID", 12);
            m_mthSetColumnDisplayIndex("m_clnAnaMode", 13);
            m_mthSetColumnDisplayIndex("m_clnOperationName", 14);
            m_mthSetColumnDisplayIndex("m_clnStatus", 15);
            m_mthSetColumnDisplayIndex("m_clnIsContinuous", 16);
            m_mthSetColumnDisplayIndex("m_clnDiagnose", 17);
            m_mthSetColumnDisplayIndex("m_clnAnesthetist", 18);
            m_mthSetColumnDisplayIndex("m_clnScrubNurse", 19);
            m_mthSetColumnDisplayIndex("m_clnCirculatingNurse", 20);
            m_mthSetColumnDisplayIndex("m_clnAssistant1", 21);
            m_mthSetColumnDisplayIndex("m_clnAssistant2", 22);
            m_mthSetColumnDisplayIndex("m_clnAssistant3", 23);
            m_mthSetColumnDisplayIndex("colAppDate", 24);
            m_mthSetColumnDisplayIndex("m_clnRemark", 25);
        }
        /// <summary>
        /// 隐藏多余的列
        /// </summary>
        private void m_mthSetColumnHide()
        {
            // Hides only the instrument-check column; every other column keeps its designer
            // visibility.
            m_colCheched.Visible = false;
        }
        /// <summary>
        /// 隐藏多余的列-3年前
        /// </summary>
        private void m_mthSetColumnHide_3y()
        {
            // Used for every configuration not matched in Load, which leaves approval date,
            // instrument check and department hidden.
            m_colApproleDate.Visible = false;
            m_colCheched.Visible = false;
            colAnaDept.Visible = false;
        }

        private void m_mthAddPrintCheckColumn()
        {
            // Returns at once when tick mode is off, so calling this twice adds no column in that
            // case.
            if (!_blnUseCheckedPrint)
                return;
            DataGridViewCheckBoxColumn cCheckPrintBoxColumn = new DataGridViewCheckBoxColumn();

            DataGridViewCellStyle cDataGridViewCellStyleCheck = new DataGridViewCellStyle();
            cDataGridViewCellStyleCheck.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cDataGridViewCellStyleCheck.NullValue = "0";
            cCheckPrintBoxColumn.DefaultCellStyle = cDataGridViewCellStyleCheck;
            // Tick values are the strings "true" and "false". Every reader goes through
            // EditedFormattedValue and bool.TryParse, which ignores case, so the "True" and
            // "False" written by bool.ToString are read the same way.
            cCheckPrintBoxColumn.FalseValue = "false";
            cCheckPrintBoxColumn.TrueValue = "true";
            cCheckPrintBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            cCheckPrintBoxColumn.Width = 60;
            cCheckPrintBoxColumn.HeaderText = "";
            cCheckPrintBoxColumn.IndeterminateValue = "false";
            cCheckPrintBoxColumn.Name = C_STR_COLCHECKPRINT_NAME;
            cCheckPrintBoxColumn.Visible = true;
            // Added after the 32 designer columns, so its Index is 32 and it starts at the last
            // display position.
            m_ctlOperation.Columns.Add(cCheckPrintBoxColumn);
            // Columns are visited in Index order, and the tick column comes last, so its
            // assignment to DisplayIndex 0 is the final one and leaves it at the far left.
            foreach (DataGridViewColumn cDataGridViewColumn in m_ctlOperation.Columns)
            {
                if (cDataGridViewColumn == cCheckPrintBoxColumn)
                {
                    cDataGridViewColumn.DisplayIndex = 0;
                    continue;
                }
                cDataGridViewColumn.DisplayIndex += 1;
            }

            // Header cells cannot host a control, so a plain CheckBox is overlaid instead. It
            // stays hidden until the first header paint positions it.
            chkCheckedPrint = new CheckBox();
            chkCheckedPrint.Visible = false;
            chkCheckedPrint.AutoSize = true;
            chkCheckedPrint.Name = "chkCheckedPrint";
            chkCheckedPrint.Text = "";
            chkCheckedPrint.CheckedChanged += new EventHandler(chkCheckedPrint_CheckedChanged);

            // Each paint of the tick column's header moves the overlay, so it follows column
            // resizing and horizontal scrolling.
            m_ctlOperation.CellPainting += new DataGridViewCellPaintingEventHandler(m_ctlOperation_CellPainting);
            // Added to the grid's parent rather than the grid, which is why CellPainting adds the
            // grid's Left and Top to the header rectangle.
            m_ctlOperation.Parent.Controls.Add(chkCheckedPrint);
        }

        private void chkCheckedPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the same tick state into every row, replacing any per-row ticks.
            foreach (DataGridViewRow cDataGridViewRow in m_ctlOperation.Rows)
            {
                cDataGridViewRow.Cells[C_STR_COLCHECKPRINT_NAME].Value = chkCheckedPrint.Checked.ToString();
            }
        }

        private void m_ctlOperation_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the column header row; data cells of this column are painted
            // normally.
            if (e.RowIndex == -1 && e.ColumnIndex == m_ctlOperation.Columns[C_STR_COLCHECKPRINT_NAME].Index)
            {
                Rectangle rect = m_ctlOperation.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Point p = rect.Location;
                // Centres the overlay. For a 60-pixel-wide header and a 15-pixel checkbox, deltaX
                // = (60 - 15) / 2 = 22; for a 30-pixel-high header and a 14-pixel checkbox, deltaY
                // = (30 - 14) / 2 = 8.
                int deltaX = (rect.Width - chkCheckedPrint.Width) / 2;
                int deltaY = (rect.Height - chkCheckedPrint.Height) / 2;
                p.Offset(m_ctlOperation.Left + deltaX, m_ctlOperation.Top + deltaY);
                chkCheckedPrint.Location = p;
                chkCheckedPrint.Visible = true;
                chkCheckedPrint.BringToFront();
            }
        }
        #endregion

        /// <summary>
        /// Attaching this empty handler is what stops the grid's default error dialog; the event
        /// argument is left untouched.
        /// </summary>
        void m_ctlOperation_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

        #region 菜单功能

        /// <summary>
        /// Expects a current cell. It clears its text and drops its signer dictionary, so
        /// m_lstGetSigns produces no signs for that cell.
        /// </summary>
        void m_mniDeleteAllSign_Click(object sender, EventArgs e)
        {
            DataGridViewCell row = m_ctlOperation.CurrentCell;
            row.Value = string.Empty;
            row.Tag = null;
        }

        /// <summary>
        /// Names not present in the grid are skipped without error, so layouts can list columns
        /// that a configuration does not have.
        /// </summary>
        public void m_mthSetColumnDisplayIndex(string p_strColumnName, int p_intDisplayIndex)
        {
            if (m_ctlOperation.Columns.Contains(p_strColumnName))
            {
                m_ctlOperation.Columns[p_strColumnName].DisplayIndex = p_intDisplayIndex;
            }
        }

        #endregion
        #region 显示列表方法
        /// <summary>
        /// Holds the last array built by m_objSelectRow and is replaced on each read.
        /// </summary>
        private clsOperation[] _objSelectRowArr; //保存选中行数组
        /// <summary>
        /// 得到选中行
        /// </summary>
        public clsOperation[] m_objSelectRow
        {
            // Produces one entry per row that has a selected cell, so a row with three selected
            // cells appears once. Returns null when nothing is selected.
            get
            {
                if (m_ctlOperation.SelectedCells.Count <= 0)
                {
                    return null; ;
                }
                List<int> lstRowIndex = new List<int>();
                List<clsOperation> lstSelect = new List<clsOperation>();
                int intRowIndex = 0;
                for (int iRow = 0; iRow < m_ctlOperation.SelectedCells.Count; iRow++)
                {
                    intRowIndex = m_ctlOperation.SelectedCells[iRow].RowIndex;
                    if (lstRowIndex.Contains(intRowIndex))
                        continue;
                    lstRowIndex.Add(intRowIndex);
                    // m_objGetOperation copies the row's edited cells into its Tag object, so
                    // every read of this property updates those objects in place.
                    lstSelect.Add(this.m_objGetOperation(m_ctlOperation.Rows[intRowIndex]));
                }
                _objSelectRowArr = lstSelect.ToArray();
                return _objSelectRowArr;
            }
        }
		/// <summary>
		/// 得到选中行
		/// </summary>
		clsOperation[] m_objInWorkSelectRowArr; //保存选中行数组
		/// <summary>
		/// Same result as m_objSelectRow, null when no cell is selected and one entry per row, but
		/// SelectedCells is walked from last to first.
		/// </summary>
		public clsOperation[] m_objInWorkSelectRow
		{
			get
			{
				if (m_ctlOperation.SelectedCells.Count <= 0)
				{
					return null; ;
				}
				List<int> lstRowIndex = new List<int>();
				List<clsOperation> lstSelect = new List<clsOperation>();
				int intRowIndex = 0;
				for (int iRow = 0; iRow < m_ctlOperation.SelectedCells.Count; iRow++)
				{
					// Reverse walk: if the selected cells lie in rows [1, 1, 4], the visit order
					// is 4, 1, 1 and the result holds rows 4 and 1.
					intRowIndex = m_ctlOperation.SelectedCells[m_ctlOperation.SelectedCells.Count - iRow - 1].RowIndex;
					if (lstRowIndex.Contains(intRowIndex))
						continue;
					lstRowIndex.Add(intRowIndex);
					lstSelect.Add(this.m_objGetOperation(m_ctlOperation.Rows[intRowIndex]));
				}
				m_objInWorkSelectRowArr = lstSelect.ToArray();
				return m_objInWorkSelectRowArr;
			}
		}
        /// <summary>
        /// 加载姓名列表
        /// </summary>
        /// <param name="p_lstOperation"></param>
        public int m_mthFillList(clsOperation[] p_lstOperation)
        {
            // The picker is hidden because the row it was placed over is about to be removed. The
            // method returns the number of rows added, or 0 when the input is null or the grid has
            // no columns.
            m_dtpSurgery.Visible = false;
            if (p_lstOperation == null)
            {
                return 0;
            }
            if (this.m_ctlOperation.Columns.Count == 0)
            {
                return 0;
            }
			int iRowCount = 0;
            List<int> ichecked = null;
            // Before the rows are cleared, the m_intAnasthesiaID of every ticked row is recorded
            // so the ticks can be restored on the new rows. Rows without a Tag are not recorded.
            if (_blnUseCheckedPrint)
            {
                ichecked = new List<int>();
                foreach (DataGridViewRow row in m_ctlOperation.Rows)
                {
                    object cellvalue = row.Cells[C_STR_COLCHECKPRINT_NAME].EditedFormattedValue;
                    if (cellvalue != null)
                    {
                        bool blnChecked = false; 
                        bool.TryParse(cellvalue.ToString().Trim(), out blnChecked);
                        if (blnChecked && row.Tag != null)
                        {
                            ichecked.Add(((clsOperation)row.Tag).m_intAnasthesiaID);
                        }
                    }
                }
            }
            
            // All old rows are dropped here, so their Tag objects and signer dictionaries are no
            // longer held by the grid.
            this.m_ctlOperation.Rows.Clear();
            DataGridViewRow cRow = null;
            string strOperateDate = string.Empty;
            string strStatus = string.Empty;
            foreach (clsOperation objOperation in p_lstOperation)
            {
                // Hidden statuses are skipped before any row is added.
                if (m_lstHideStatus.Contains(((clsRecordContentBase)objOperation.m_objRequisition).m_intStatus))
                    continue;
                
                // A blank row is appended and then filled cell by cell by column name.
                m_ctlOperation.Rows.Add(1);
                m_ctlOperation.BeginEdit(true);
                m_ctlOperation.Rows[m_ctlOperation.Rows.Count -1].Selected = true;
                
                cRow = m_ctlOperation.Rows[m_ctlOperation.Rows.Count - 1];

                strStatus = string.Empty;
                // The Tag must be set before any cell value, because CellValueChanged reads the
                // Tag when the continuous cell is set further down.
                cRow.Tag = objOperation;
                DateTime dtmOpeDate = objOperation.m_objRequisition.m_dtmOperationDate;
                
                // Codes -1 through 4, 6 and 7 each get a label and colour; -1 is black, 0 and 1
                // blue, the rest red. Any other code, such as 5, leaves the status cell empty and
                // the row's colour at the default.
                switch (((clsRecordContentBase)objOperation.m_objRequisition).m_intStatus)
                {
                    case -1:
                        cRow.DefaultCellStyle.ForeColor = Color.Black;
                        strStatus ="停手术";
                        break;
                    case 0:
                        cRow.DefaultCellStyle.ForeColor = Color.Blue;
                        strStatus = "未审批";
                        break;
                    case 1:
                        cRow.DefaultCellStyle.ForeColor = Color.Blue;
                        strStatus = " 已审批";
                        break;
                    case 2:
                        cRow.DefaultCellStyle.ForeColor = Color.Red;
                        strStatus = "已排班";
                        break;
                    case 3:
                        cRow.DefaultCellStyle.ForeColor = Color.Red;
                        strStatus = "已做麻醉计划";
                        break;
                    case 4:
                        cRow.DefaultCellStyle.ForeColor = Color.Red;
                        strStatus = "已签麻醉同意书";
                        break;
                    case 6:
                        cRow.DefaultCellStyle.ForeColor = Color.Red;
                        strStatus = "已出报告";
                        break;
                    case 7:
                        cRow.DefaultCellStyle.ForeColor = Color.Red;
                        strStatus = "已提交报告";
                        break;
                }
                // Emergency requisitions get a chartreuse background and set m_blnShowWar.
                if (objOperation.m_objRequisition.m_intEmergency == 1)
                {
                    cRow.DefaultCellStyle.BackColor = Color.Chartreuse;
                    m_blnShowWar = true;
                }

                // Shows the confirmed or unconfirmed label from m_intIscomfim_int;
                // m_mthSetRowValue later switches it to confirmed.
                if (objOperation.m_objRequisition.m_intIscomfim_int == 1)
                {
                    cRow.Cells["colConfimRevice"].Value = "已确认";
                }
                else
                {
                    cRow.Cells["colConfimRevice"].Value = "未确认";
                }

                // Same pattern for the instrument check, driven by m_intIsChecked_int and later by
                // m_mthSetChecked.
                if (objOperation.m_objRequisition.m_intIsChecked_int == 1)
                {
                    cRow.Cells["m_colCheched"].Value = "已核查";
                }
                else
                {
                    cRow.Cells["m_colCheched"].Value = "未核查";
                }
                cRow.Cells["colAnaDept"].Value = objOperation.m_objRequisition.m_strAnaDeptName;


                cRow.Cells["m_clnStatus"].Value = strStatus;
                // For continuous cases the date cell shows the requisition's continuation text, or
                // a fixed placeholder when that text is empty; otherwise it shows month, day, hour
                // and minute.
                if (objOperation.m_objRequisition.m_intIsContinuedOperation == 1)//是否是连台
                {
                    if (!string.IsNullOrEmpty(objOperation.m_objRequisition.m_strContinuedoperation_vchr))
                    {
                        strOperateDate = objOperation.m_objRequisition.m_strContinuedoperation_vchr;
                    }
                    else
                    {
                        strOperateDate = "连台";
                    }
                }
                else
                {
                    strOperateDate = dtmOpeDate.ToString("MM-dd HH:mm");
                }

                cRow.Cells["m_clnName"].Value = objOperation.m_objPatient.m_strName;

                // One configuration shows only the date and stores that same date string in Tag.
                // Every other configuration shows strOperateDate and stores the DateTime.
                // m_objGetOperation reads either form with Convert.ToDateTime.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.EMR北戴河 && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.EMR洛杉矶))
                {
                    cRow.Cells["m_clnDate"].Value = objOperation.m_objRequisition.m_dtmOperationDate.ToString("yyyy-MM-dd");
                    cRow.Cells["m_clnDate"].Tag = objOperation.m_objRequisition.m_dtmOperationDate.ToString("yyyy-MM-dd");
                }
                else
                {
                    cRow.Cells["m_clnDate"].Value = strOperateDate;
                    cRow.Cells["m_clnDate"].Tag = dtmOpeDate;
                }
                // Stored as a bool; m_objGetOperation turns it back into 1 or 0 with
                // Convert.ToInt32.
                cRow.Cells["m_clnIsContinuous"].Value = objOperation.m_objRequisition.m_intIsContinuedOperation == 1;
                // The room name must be one of the combo items loaded in Load, or the grid reports
                // a data error, which the empty DataError handler ignores.
                cRow.Cells["m_clnOPRoom"].Value = objOperation.m_objRoom.m_strRoomName;
                // Isolation and radiation cases get a star before the sequence and a blue-violet
                // colour; SortCompare strips the star before comparing numbers.
                if (objOperation.m_objRequisition.m_strIsOlationIndicator == "隔离" || objOperation.m_objRequisition.m_strIsOlationIndicator == "放射")
                {
                    cRow.Cells["m_clnSeq"].Value = "★" + objOperation.m_objRequisition.m_strSequence;
                    cRow.Cells["m_clnSeq"].Style.ForeColor = Color.BlueViolet;
                }
                else
                {
                    cRow.Cells["m_clnSeq"].Value = objOperation.m_objRequisition.m_strSequence;
                }

                // Copies the admission date from the requisition onto the patient object.
                objOperation.m_objPatient.m_datInPatientDate = ((clsRecordContentBase)objOperation.m_objRequisition).m_dtmInPatientDate;
                //是不是不存在需要添加
                if (!m_clnAnaMode.AutoComplete)
                {
                    // With AutoComplete false, the row's own mode is added to the combo items so
                    // the value can be shown even if it was not in the preloaded list.
                    m_clnAnaMode.Items.Add(objOperation.m_objRequisition.m_strAnaMode);
                }

                cRow.Cells["m_clnAnaMode"].Value = objOperation.m_objRequisition.m_strAnaMode;
                cRow.Cells["m_clnOperationName"].Value = objOperation.m_objRequisition.m_strOperationName;
                cRow.Cells["m_clnDept"].Value = objOperation.m_objRequisition.m_strAppDeptName;
                cRow.Cells["m_clnBedBo"].Value = objOperation.m_objRequisition.m_strBedno_vchr;
                cRow.Cells["m_clnSex"].Value = objOperation.m_objRequisition.m_strSex_vchr;
                cRow.Cells["m_clnAge"].Value = objOperation.m_objRequisition.m_strAge_vchr;
                cRow.Cells["m_clnInPatientID"].Value = ((clsRecordContentBase)objOperation.m_objRequisition).m_strInPatientID;
                cRow.Cells["m_clnDiagnose"].Value = objOperation.m_objRequisition.m_strDiagnose;
                // Ends the edit opened when the row was added, before the signer cells are filled.
                this.m_ctlOperation.EndEdit();
                // Signer names go into the columns whose DataPropertyName matches each sign's
                // relate tag.
                this.m_mthSetSign2DataGridViewRow(cRow, ((clsRecordContentBase)objOperation.m_objRequisition).objSignerArr);

                cRow.Cells["m_clnRemark"].Value = objOperation.m_objRequisition.m_strRemark;
				cRow.Cells["colAppDate"].Value = ((clsRecordContentBase)objOperation.m_objRequisition).m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
				// The default DateTime (year 1, midnight) means no approval date was recorded, so
				// the open date is shown in its place.
				if (objOperation.m_objRequisition.m_dtApproval_date == Convert.ToDateTime("0001-01-01 0:00:00"))
				{
					cRow.Cells["m_colApproleDate"].Value = ((clsRecordContentBase)objOperation.m_objRequisition).m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
				}
				else
				{
					cRow.Cells["m_colApproleDate"].Value = objOperation.m_objRequisition.m_dtApproval_date.ToString("yyyy-MM-dd HH:mm:ss");
				}
                

                // Applied after every cell is set, so filling is not blocked by the read-only
                // state.
                if (m_lstReadOnlyStatus.Contains(((clsRecordContentBase)objOperation.m_objRequisition).m_intStatus))
                    cRow.ReadOnly = true;

                if (_blnUseCheckedPrint)
                {
                    bool bln = false;
                    if (ichecked != null && ichecked.Contains(objOperation.m_intAnasthesiaID))
                    {
                        bln = true;
                    }
                    // A new row is ticked only if the same m_intAnasthesiaID was ticked before the
                    // rebuild; the others are set to "False".
                    cRow.Cells[C_STR_COLCHECKPRINT_NAME].Value = bln.ToString();
                }
                iRowCount++;
            }
            // Rows are appended in input order, so the last header sort recorded by
            // ColumnHeaderMouseClick is applied again. With no sort recorded, the input order
            // stays.
            if (sortColumn != null)
            {
                switch (sortOrder)
                {
                    case SortOrder.Ascending:
                        m_ctlOperation.Sort(sortColumn, ListSortDirection.Ascending);
                        break;
                    case SortOrder.Descending:
                        m_ctlOperation.Sort(sortColumn, ListSortDirection.Descending);
                        break;
                }
            }
            m_ctlOperation.Focus();

			// Counts only the rows added, not the input entries skipped by HideStatus.
			return iRowCount;
        }

		/// <summary>
		/// 设置关联节点值
		/// </summary>
		/// <param name="row"></param>
		/// <param name="p_lstSign"></param>
		void m_mthSetSign2DataGridViewRow(DataGridViewRow row, ICollection<clsEmrSigns_VO> p_lstSign)
		{
			// Every sign is compared against every column. Only columns with a DataPropertyName
			// can match, and several signs matching one column are joined into that cell by
			// m_mthSetEmployeeName2Cell.
			clsSignHelper cSignHelper = new clsSignHelper(p_lstSign);
			foreach (clsEmrSigns_VO sign in p_lstSign)
			{
				foreach (DataGridViewColumn col in row.DataGridView.Columns)
				{
					if (cSignHelper.m_strGetRelateTag(sign.controlName) == col.DataPropertyName)
					{
						this.m_mthSetEmployeeName2Cell(sign.objEmployee, row.Cells[col.Index]);
					}
				}
			}
		}
        #endregion
        #region 拖放处理

        private void m_ctlOperation_DragDrop(object sender, DragEventArgs e)
        {
            // Drops are only passed on; the host decides what a dropped employee list does to the
            // grid.
            if (this.SignDragEventHandler != null)
            {
                this.SignDragEventHandler.Invoke(sender, e);
            }
        }
        #endregion
        #region 对外接口

        /// <summary>
        /// Public delegate fields; the host assigns them directly, and an unassigned field means
        /// the event is ignored.
        /// </summary>
        public EventHandler<DragEventArgs> SignDragEventHandler;
        public EventHandler<EventArgs> MainMenuOpeningEventHandler;

        /// <summary>
        /// 为Cell设置名称,tag属性
        /// </summary>
        /// <param name="objEmployee"></param>
        /// <param name="cell"></param>
        public void m_mthSetEmployeeName2Cell(clsEmrEmployeeBase_VO objEmployee, DataGridViewCell cell)
        {
            // An empty cell gets the employee's name and a new dictionary; a cell with text must
            // already carry that dictionary in its Tag. Example: adding A (ID 1) to an empty cell
            // gives "A", adding B (ID 2) gives "A,B", and adding A again leaves "A,B" unchanged.
            Dictionary<string, clsEmrEmployeeBase_VO> dic;
            if (string.IsNullOrEmpty((string)cell.Value))
            {
                cell.Value = objEmployee.m_strLASTNAME_VCHR;
                dic = new Dictionary<string, clsEmrEmployeeBase_VO>();
                dic.Add(objEmployee.m_strEMPID_CHR, objEmployee);
                cell.Tag = dic;
            }
            else
            {
                dic = cell.Tag as Dictionary<string, clsEmrEmployeeBase_VO>;
                if (!dic.ContainsKey(objEmployee.m_strEMPID_CHR))
                {
                    cell.Value = (string)cell.Value + "," + objEmployee.m_strLASTNAME_VCHR;
                    dic.Add(objEmployee.m_strEMPID_CHR, objEmployee);
                }
            }
        }

        /// <summary>
        /// 对外提供datagridview,在这方便调用按钮
        /// </summary>
        public DataGridView DataGrid
        {
            get
            {
                // Exposes the live grid, so callers can change its rows and columns directly.
                return m_ctlOperation;
            }
        }

        /// <summary>
        /// Copies the row's editable cells into the Tag object and returns that same object, not a
        /// copy. It expects a Tag, a room value and a mode value on the row. The room ID is updated
        /// only when the name matches a room.
        /// </summary>
        clsOperation m_objGetOperation(DataGridViewRow row)
        {
            clsOperation cOperation = row.Tag as clsOperation;
            cOperation.m_objRequisition.m_intIsContinuedOperation = Convert.ToInt32(row.Cells["m_clnIsContinuous"].Value);
            cOperation.m_objRequisition.m_dtmOperationDate = Convert.ToDateTime(row.Cells["m_clnDate"].Tag);
            cOperation.m_objRoom = m_objOPRoomDomain.m_objGetRoom(row.Cells["m_clnOPRoom"].Value.ToString());
            if (row.Cells["m_clnSeq"].Value == null)
            {
                cOperation.m_objRequisition.m_strSequence = "";
            }
            else
            {
                cOperation.m_objRequisition.m_strSequence = row.Cells["m_clnSeq"].Value.ToString();
            }
            ((clsRecordContentBase)cOperation.m_objRequisition).objSignerArr = this.m_lstGetSigns(row);
            cOperation.m_objRequisition.m_strAnaMode = row.Cells["m_clnAnaMode"].Value.ToString();
            if (cOperation.m_objRoom != null)
                cOperation.m_objRequisition.m_strOperationRoomID = cOperation.m_objRoom.m_strRoomID;
            return cOperation;
        }

        private ICollection<clsEmrSigns_VO> m_lstGetSigns(DataGridViewRow row)
        {
            // Builds one sign record per employee in every cell whose Tag is a signer dictionary.
            // The column's DataPropertyName becomes controlName, which is the value
            // m_mthSetSign2DataGridViewRow matches on when loading.
            ICollection<clsEmrSigns_VO> l = new List<clsEmrSigns_VO>();
            clsEmrSigns_VO sigin = null;
            string strRelateTag = string.Empty;
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Tag is Dictionary<string, clsEmrEmployeeBase_VO>)
                {
                    strRelateTag = m_ctlOperation.Columns[cell.ColumnIndex].DataPropertyName;
                    foreach (clsEmrEmployeeBase_VO objEmployee in (cell.Tag as Dictionary<string, clsEmrEmployeeBase_VO>).Values)
                    {
                        sigin = new clsEmrSigns_VO();
                        // this.Name is the form name set in the designer, so every sign returned
                        // carries the same form ID.
                        sigin.m_strFORMID_VCHR = this.Name;
                        sigin.controlName = strRelateTag;
                        sigin.objEmployee = objEmployee;
                        l.Add(sigin);
                    }
                }
            }
            return l;
        }

        public void m_mthMoveNext()
        {
            // Moves down one row in the same column, and does nothing on the last row; it expects
            // a current row.
            if (m_ctlOperation.CurrentRow.Index < m_ctlOperation.RowCount - 1)
            {
                m_ctlOperation.CurrentCell = m_ctlOperation.Rows[m_ctlOperation.CurrentRow.Index + 1].Cells[m_ctlOperation.CurrentCell.ColumnIndex];
            }
        }

        public void m_mthMovePrev()
        {
            // Moves up one row in the same column, and does nothing on the first row.
            if (m_ctlOperation.CurrentCell.RowIndex > 0)
            {
                m_ctlOperation.CurrentCell = m_ctlOperation.Rows[m_ctlOperation.CurrentRow.Index - 1].Cells[m_ctlOperation.CurrentCell.ColumnIndex];
            }
        }

        #endregion
        #region 翻页相关

		private void m_ctlOperation_DragEnter(object sender, DragEventArgs e)
		{
			// Only a dragged List<clsEmrEmployeeBase_VO> is accepted, as a copy; any other payload
			// is refused, so DragDrop fires only for employee lists.
			if (e.Data.GetDataPresent(typeof(List<clsEmrEmployeeBase_VO>)))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
        }

        private void m_cmsMain_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Calls the host with a null sender and null arguments, so the handler cannot use them
            // to tell which menu is opening.
            if (MainMenuOpeningEventHandler != null)
            {
                MainMenuOpeningEventHandler(null, null);
            }
        }

        /// <summary>
        /// Expects the clicked menu item's Tag to hold the employee and the current cell to carry a
        /// signer dictionary. The cell is cleared and the remaining signers are added back.
        /// Example: "A,B,C" minus B gives "A", then "A,C"; the first re-add replaces Tag with a
        /// fresh dictionary.
        /// </summary>
        public void OnSignDeleteMenuClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            DataGridViewCell cell = m_ctlOperation.CurrentCell;
            clsEmrEmployeeBase_VO objEmployee = item.Tag as clsEmrEmployeeBase_VO;
            if (objEmployee != null)
            {
                Dictionary<string, clsEmrEmployeeBase_VO> empDic = cell.Tag as Dictionary<string, clsEmrEmployeeBase_VO>;
                cell.Value = string.Empty;
                if (empDic.ContainsKey(objEmployee.m_strEMPID_CHR))
                {
                    empDic.Remove(objEmployee.m_strEMPID_CHR);
                }
                foreach (clsEmrEmployeeBase_VO emp in empDic.Values)
                {
                    this.m_mthSetEmployeeName2Cell(emp, cell);
                }
            }
        }

		private void m_ctlOperation_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Rows without a clsOperation Tag raise nothing. Otherwise ItemSelected fires and the
			// row's patient becomes the global current patient.
			clsOperation cSelectOperation = m_ctlOperation.Rows[e.RowIndex].Tag as clsOperation;
			if (cSelectOperation == null)
				return;
			ItemSelectedEventArgs arg = new ItemSelectedEventArgs(cSelectOperation);
			if (ItemSelected != null)
				ItemSelected(this, arg);
			clsGlobalValueTool.s_objGlobalPatient = cSelectOperation.m_objPatient;

		}

		private void m_ctlOperation_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			//显示combobox和datetimepicker
			if (m_ctlOperation.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
			{
				// Sending F4 opens the combo's drop-down as soon as a room or mode cell is
				// entered.
				SendKeys.Send("{F4}");
			}
			if (!m_ctlOperation.Rows[e.RowIndex].ReadOnly)
			{
				if (m_ctlOperation.Columns[e.ColumnIndex].Name == "m_clnDate")
				{ 
                    // Continuous rows have no fixed time, so the picker is not shown on their date
                    // cell.
                    if (Convert.ToBoolean(m_ctlOperation.Rows[e.RowIndex].Cells["m_clnIsContinuous"].Value))
                    	return;
					Rectangle cRect;
					// The picker is placed over the cell's displayed rectangle and preset to the
					// requisition's current operation date.
					cRect = m_ctlOperation.GetCellDisplayRectangle(m_ctlOperation.CurrentCell.ColumnIndex, m_ctlOperation.CurrentCell.RowIndex, false);
					clsOperation cCurrentOperation = m_ctlOperation.CurrentRow.Tag as clsOperation;
					if (cCurrentOperation != null)
					{
						m_dtpSurgery.Value = cCurrentOperation.m_objRequisition.m_dtmOperationDate;
						m_dtpSurgery.Left = cRect.Left;
						m_dtpSurgery.Top = cRect.Top;
						m_dtpSurgery.Visible = true;
						m_dtpSurgery.Focus();

					}
				}
				else
				{
					// Leaving the date cell for another cell in an editable row hides the picker.
					m_dtpSurgery.Visible = false;
				}
			}
		}

		private void m_ctlOperation_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Read-only rows are not validated.
			if (m_ctlOperation.Rows[e.RowIndex].ReadOnly)
				return;
			// Empty sequences pass. Anything int.TryParse rejects, such as "3a", shows a message,
			// blanks the cell and cancels, which keeps focus in the cell.
			if (m_ctlOperation.Columns[e.ColumnIndex].Name == "m_clnSeq" && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
			{
				int iValue = 0;
				if (!int.TryParse(e.FormattedValue.ToString(), out iValue))
				{
					MessageBox.Show("台次只能输入半角符号数字"); ;
					m_ctlOperation.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
					e.Cancel = true;
				}
			}

		
		}


		private void m_dtpSurgery_ValueChanged(object sender, EventArgs e)
		{
			// For continuous rows the picked date is not stored and the cell shows a
			// pending-notice text. Otherwise the date is written to the requisition, the cell's
			// Tag as a DateTime and the displayed month-day-time text.
			clsOperation objOps = m_ctlOperation.CurrentRow.Tag as clsOperation;
			if (objOps.m_objRequisition.m_intIsContinuedOperation == 1)
			{
				m_ctlOperation.CurrentCell.Value = "待通知";
				return;
			}
			objOps.m_objRequisition.m_dtmOperationDate = m_dtpSurgery.Value;
			m_ctlOperation.CurrentCell.Tag = objOps.m_objRequisition.m_dtmOperationDate;
			m_ctlOperation.CurrentCell.Value = objOps.m_objRequisition.m_dtmOperationDate.ToString("MM-dd HH:mm");
		}

		/// <summary>
		/// 当行选中 datagridview中对应的值改变
		/// </summary>
		private void m_ctlOperation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Header events use index -1, and the other bounds guard against indexes beyond the
			// current rows or columns.
			if (e.RowIndex == -1 || e.ColumnIndex == -1 || m_ctlOperation.RowCount <= e.RowIndex || m_ctlOperation.ColumnCount <= e.ColumnIndex)
			{
				return;
			} 

            clsOperation objOps = m_ctlOperation.Rows[e.RowIndex].Tag as clsOperation;
			// Columns are matched by Name here, not by DataPropertyName.
			string dataPropertyName = m_ctlOperation.Columns[e.ColumnIndex].Name;
			if (dataPropertyName == "m_clnIsContinuous")
			{
                // Keeps the requisition's continuous flag as 1 or 0, matching the checkbox.
                objOps.m_objRequisition.m_intIsContinuedOperation = Convert.ToInt32(m_ctlOperation.Rows[e.RowIndex].Cells["m_clnIsContinuous"].Value);

				// Ticking shows the continuation text or placeholder in the date cell; unticking
				// restores the date in the same format and Tag form that m_mthFillList uses for
				// the active configuration.
				if (Convert.ToBoolean(m_ctlOperation.Rows[e.RowIndex].Cells["m_clnIsContinuous"].Value))
				{
                    if (!string.IsNullOrEmpty(objOps.m_objRequisition.m_strContinuedoperation_vchr))
                    {
                        m_ctlOperation.Rows[e.RowIndex].Cells["m_clnDate"].Value = objOps.m_objRequisition.m_strContinuedoperation_vchr;
                    }
                    else
                    {
                        m_ctlOperation.Rows[e.RowIndex].Cells["m_clnDate"].Value = "连台";
                    }
				}
				else
				{
                    if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.EMR北戴河 && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.EMR洛杉矶))
                    {
                        m_ctlOperation.Rows[e.RowIndex].Cells["m_clnDate"].Tag = objOps.m_objRequisition.m_dtmOperationDate.ToString("yyyy-MM-dd");
                        m_ctlOperation.Rows[e.RowIndex].Cells["m_clnDate"].Value = objOps.m_objRequisition.m_dtmOperationDate.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        m_ctlOperation.Rows[e.RowIndex].Cells["m_clnDate"].Tag = objOps.m_objRequisition.m_dtmOperationDate;
                        m_ctlOperation.Rows[e.RowIndex].Cells["m_clnDate"].Value = objOps.m_objRequisition.m_dtmOperationDate.ToString("MM-dd HH:mm");
                    }
				}
			}
		}

		private void m_dtpSurgery_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Cells[4] is by Index, which is the sequence column in the designer order
				// whatever its display position. The picker is then hidden and F4 is sent.
				m_ctlOperation.CurrentCell = m_ctlOperation.CurrentRow.Cells[4];
				m_dtpSurgery.Visible = false;
				SendKeys.Send("{F4}");
			}
        }
        #endregion

        #region OperationData对应属性

        public ICollection<clsOperation> Operations
        {
            get
            {
                // Every row goes through m_objGetOperation, so reading this property copies all
                // edits into the Tag objects; the list is in current row order.
                ICollection<clsOperation> lstOperation = new List<clsOperation>(m_ctlOperation.RowCount);
                clsOperation cOperation = null;
                foreach (DataGridViewRow row in m_ctlOperation.Rows)
                {
                    cOperation = m_objGetOperation(row);
                    lstOperation.Add(cOperation);
                }
                return lstOperation;
            }
        }
        #endregion
        /// <summary>
        /// 当前选中项
        /// </summary>
        public clsOperation CurrentOperation
        {
            get
            {
                // Null when there is no current row; otherwise the row's Tag object updated from
                // its cells.
                if (m_ctlOperation.CurrentRow != null)
                    return m_objGetOperation(m_ctlOperation.CurrentRow);
                else
                    return null;

            }
        }

		private void m_mniLISResult_Click(object sender, EventArgs e)
		{            
			// Shows laboratory results for the current row's patient; nothing happens without a
			// row or Tag.
			if (m_ctlOperation.CurrentRow == null)
			{
				return;
			}
			clsOperation objSelectOperation = m_ctlOperation.CurrentRow.Tag as clsOperation;
			if (objSelectOperation == null) 
			{ 
				return; 
			}
            clsLisInterface.s_mthShowResult(objSelectOperation.m_objPatient);
        }

		private void m_mniCheckResult_Click(object sender, EventArgs e)
		{
            // Same checks as the laboratory item, but opens examination results.
            if (m_ctlOperation.CurrentRow == null)
            {
                return;
            }
            clsOperation objSelectOperation = m_ctlOperation.CurrentRow.Tag as clsOperation;
            if (objSelectOperation == null)
            {
                return;
            }
            clsRisInterface.s_mthShowResult(objSelectOperation.m_objPatient);
        }

		private void m_ctlOperation_Scroll(object sender, ScrollEventArgs e)
		{
			// The picker sits at fixed form coordinates, so it is hidden on scroll instead of
			// being left over the wrong cell.
			m_dtpSurgery.Visible = false;
		}

		private void m_mniCustomizeColumn_Click(object sender, EventArgs e)
		{
			m_mthCustomizeColumn();
		}

		private void m_mthCustomizeColumn()
		{
			// The dialog gets the grid's live column collection, so its changes apply directly to
			// this grid.
			frmColumnCustomize frm = new frmColumnCustomize();
			frm.Columns = this.m_ctlOperation.Columns;
			frm.ShowDialog();
		}

		private void m_ctlOperation_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					// Enter on a column with a DataPropertyName, used for signer columns, raises
					// SignedCellEnterPressed; on other columns it acts as Tab.
					if (!string.IsNullOrEmpty(m_ctlOperation.CurrentCell.OwningColumn.DataPropertyName))
					{
						DataGridViewCellEventArgs eventArg = new DataGridViewCellEventArgs(m_ctlOperation.CurrentCell.ColumnIndex, m_ctlOperation.CurrentCell.RowIndex);
						if (this.SignedCellEnterPressed != null)
						{
							this.SignedCellEnterPressed(this, eventArg);
						}
					}
					else
					{
						SendKeys.Send("{TAB}");
					}
					// Marking it handled stops the grid's own Enter handling, which would move to
					// the next row.
					e.Handled = true;
					break;
			}
		}
		public EventHandler<DataGridViewCellEventArgs> SignedCellEnterPressed;
        #region 得到各种选中值
        /// <summary>
        /// 设置行值
        /// </summary>
        /// <param name="p_objValue"></param>
        public void m_mthSetRowValue(clsOperation[] p_objValue)
        {
            // For each operation given, the selected cells are searched for a row with the same
            // m_intAnasthesiaID. The first match is marked confirmed in both the object and the
            // cell; rows outside the selection are not changed.
            int intRowIndex = 0;
            clsOperation cOperation = null;
            foreach (clsOperation p_objAnaSelectData in p_objValue)
            {
                for (int i = 0; i < m_ctlOperation.SelectedCells.Count; i++)
                {
                    intRowIndex = m_ctlOperation.SelectedCells[i].RowIndex;
                    cOperation = m_ctlOperation.Rows[intRowIndex].Tag as clsOperation;
                    if (p_objAnaSelectData.m_intAnasthesiaID == cOperation.m_intAnasthesiaID)
                    {
                        cOperation.m_objRequisition.m_intIscomfim_int = 1;
                        m_ctlOperation.Rows[intRowIndex].Cells["colConfimRevice"].Value = "已确认";
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// 设置行值
        /// </summary>
        /// <param name="p_objValue"></param>
        public void m_mthSetChecked(clsOperation[] p_objValue)
        {
            // Same matching as m_mthSetRowValue, but it sets the instrument-check flag and label.
            int intRowIndex = 0;
            clsOperation cOperation = null;
            foreach (clsOperation p_objAnaSelectData in p_objValue)
            {
                for (int i = 0; i < m_ctlOperation.SelectedCells.Count; i++)
                {
                    intRowIndex = m_ctlOperation.SelectedCells[i].RowIndex;
                    cOperation = m_ctlOperation.Rows[intRowIndex].Tag as clsOperation;
                    if (p_objAnaSelectData.m_intAnasthesiaID == cOperation.m_intAnasthesiaID)
                    {
                        cOperation.m_objRequisition.m_intIsChecked_int = 1;
                        m_ctlOperation.Rows[intRowIndex].Cells["m_colCheched"].Value = "已核查";
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 确认接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tsConfrim_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 确认核查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 确认核查ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region 记录排序列，以便于重新生成鉴用


        /// <summary>
        /// Last sorted column and direction, kept so m_mthFillList can sort again after a rebuild;
        /// null until a header is clicked.
        /// </summary>
        DataGridViewColumn sortColumn;
        SortOrder sortOrder;
        private void m_ctlOperation_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (sender is DataGridView)
            {
                DataGridView dgv = sender as DataGridView;
                // Records the grid's sorted column and order as they stand when the header click
                // event is raised.
                sortColumn = dgv.SortedColumn;
                sortOrder = dgv.SortOrder;
            }
        }
        #endregion
        #region 手术室得到序号无法排序
        /// <summary>
        /// 在手术室中，如果是按手术台次房间号排序，那么需要调整排序方式，否则会跳到房间B 1号，2号
        /// 类似问题还有5号,11号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ctlOperation_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the hjalriria configuration checked here gets the custom ordering. Every other
            // site falls back to the grid's default comparison.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.EMR北戴河 || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.EMR洛杉矶))
                return;
            // Rooms are compared as trimmed strings with string.Compare; only rows in the same
            // room are then ordered by sequence number.
            if (m_ctlOperation.Columns.Contains(m_clnOPRoom) && m_ctlOperation.Columns.Contains(m_clnSeq))
            {
                if (e.Column == m_clnOPRoom)
                {

                    string data1 = "";
                    string data2 = "";
                    if (e.CellValue1 != null)
                    {
                        data1 = e.CellValue1.ToString().Trim();
                    }
                    if (e.CellValue2 != null)
                    {
                        data2 = e.CellValue2.ToString().Trim();
                    }
                    e.SortResult = string.Compare(data1, data2);
                    if (e.SortResult == 0)
                    {
                        // Sequences are read from the cells' formatted values by column index, so
                        // the star prefix has to be removed before parsing.
                        object seq1 = m_ctlOperation[m_clnSeq.Index, e.RowIndex1].EditedFormattedValue;
                        object seq2 = m_ctlOperation[m_clnSeq.Index, e.RowIndex2].EditedFormattedValue;
                        data1 = "";
                        data2 = "";
                        if (seq1 != null)
                        {
                            data1 = seq1.ToString().Replace("★", "").Trim();
                        }
                        if (seq2 != null)
                        {
                            data2 = seq2.ToString().Replace("★", "").Trim();
                        }
                        int seq1num = 0;
                        int seq2num = 0;
                        // A sequence that cannot be parsed, including an empty one, counts as 999
                        // and so sorts after normal numbers when ascending. Example: "★3" becomes
                        // 3 and "11" becomes 11, so 3 comes before 11, where a string comparison
                        // would put "11" before "3".
                        try
                        {
                            seq1num = Convert.ToInt32(data1);
                        }
                        catch
                        {
                            seq1num = 999;
                        }
                        try
                        {
                            seq2num = Convert.ToInt32(data2);
                        }
                        catch
                        {
                            seq2num = 999;
                        }
                        if (seq1num < seq2num)
                            e.SortResult = -1;
                        else if (seq1num == seq2num)
                            e.SortResult = 0;
                        else
                            e.SortResult = 1;

                        // Only the sequence result is negated for descending order; the room
                        // comparison above is left as string.Compare returned it.
                        if (m_ctlOperation.SortOrder == SortOrder.Descending)
                            e.SortResult = -e.SortResult;
                    }
                    // Set for every comparison on the room column, so the grid's default
                    // comparison is never used for it in this configuration.
                    e.Handled = true;
                }
            }

        }
        #endregion

        #region 获得打印请求

        /// <summary>
        /// 获取当前打印记录
        /// </summary>
        /// <returns></returns>
        public clsOperation m_objGetFirstSelectedPrintRow()
        {
            // In tick mode, returns the first ticked row in grid order, or null; otherwise it
            // returns the current row's operation.
            if (_blnUseCheckedPrint)
            {
                return m_objGetFirstCheckedPrintRow();
            }
            return this.CurrentOperation;
        }
        /// <summary>
        /// 获取当前打印记录
        /// </summary>
        /// <returns></returns>
        public clsOperation[] m_objGetSelectedPrintRows()
        {
            // In tick mode this returns null when nothing is ticked. Otherwise it returns one
            // entry per row with a selected cell, in reverse order.
            if (_blnUseCheckedPrint)
            {
                // Returns every ticked row in grid order, or null when none is ticked.
                return m_objGetCheckedPrintRows();
            }
            return m_objInWorkSelectRow;
        }
        /// <summary>
        /// 获取要打印的第一行
        /// </summary>
        /// <returns></returns>
        private clsOperation m_objGetFirstCheckedPrintRow()
        {
            if (_blnUseCheckedPrint)
            {
                foreach (DataGridViewRow row in m_ctlOperation.Rows)
                {
                    // A tick counts only when the cell's formatted value parses as true; values
                    // that fail to parse count as unticked.
                    object cellvalue = row.Cells[C_STR_COLCHECKPRINT_NAME].EditedFormattedValue;
                    if (cellvalue != null)
                    {
                        bool blnChecked = false;
                        bool.TryParse(cellvalue.ToString().Trim(), out blnChecked);
                        if (blnChecked)
                        {
                            return m_objGetOperation(row);
                        }
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// 获取要打印的行
        /// </summary>
        /// <returns></returns>
        private clsOperation[] m_objGetCheckedPrintRows()
        {
            if (_blnUseCheckedPrint)
            {
                List<clsOperation> lstOpeartions = new List<clsOperation>();
                foreach (DataGridViewRow row in m_ctlOperation.Rows)
                {
                    object cellvalue = row.Cells[C_STR_COLCHECKPRINT_NAME].EditedFormattedValue;
                    if (cellvalue != null)
                    {
                        bool blnChecked = false;
                        bool.TryParse(cellvalue.ToString().Trim(), out blnChecked);
                        if (blnChecked)
                        {
                            // Each returned object is the row's Tag, updated from its cells by
                            // m_objGetOperation.
                            lstOpeartions.Add(m_objGetOperation(row));
                        }
                    }
                }
                // Callers get null rather than an empty array when nothing is ticked.
                if (lstOpeartions.Count == 0)
                {
                    return null;
                }
                return lstOpeartions.ToArray();
            }
            return null;
        }
        #endregion
    }
}
