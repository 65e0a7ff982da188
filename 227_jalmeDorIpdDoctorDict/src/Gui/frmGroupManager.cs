/*
 * Edits treatment-item groups (组套). The left grid lists groups found by search, the top panel
 * holds the chosen group's header fields and share type, and the detail grid holds one order per
 * row. Nearly every data operation goes to the clsCtl_GroupManager controller made in
 * CreateController, and every handler casts objController back to that type. Editing a detail cell
 * happens in two halves. CellBeginEdit stores the cell in m_Cell and may preload it from the
 * controller's GetTheRowOrder result. CellEndEdit calls EnterTheValue, which routes by column name
 * to a handler that writes the text back into that order and then calls ChangeTab. The method,
 * usage and frequency handlers instead set m_intListState and ask for a pick list, and a later
 * choice in m_lstDataList is passed to the controller according to that state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    /// <summary>
    /// 诊疗项目组套维护
    /// </summary>
    public partial class frmGroupManager : frmMDI_Child_Base
    {
        /// <summary>
        /// The detail cell being edited. It is set in CellBeginEdit and again in EnterTheValue,
        /// read by every leave handler, and reused by AddNewRow as the cell to return focus to
        /// after a row is added.
        /// </summary>
        public DataGridViewCell m_Cell;
        /// <summary>
        /// Chooses which controller method SetTheSelectListValue calls, so it must be set before
        /// the matching pick list is requested. Any value outside 1 to 4, including the initial 0,
        /// makes a selection do nothing.
        /// </summary>
        public int m_intListState = 0;//1=用法 2=频率 3=标本 4=检查部位
        /// <summary>
        /// Group ID given by the caller. When it is not blank, load searches for and selects that
        /// group, and closing reports DialogResult.OK.
        /// </summary>
        public string m_strGroupID = "";


        /// <summary>
        /// Leaves m_strGroupID empty, so load selects no group and closing does not touch
        /// DialogResult.
        /// </summary>
        public frmGroupManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used when the caller wants one group opened directly. The ID is stored after
        /// InitializeComponent and is only read later, in Load and FormClosing.
        /// </summary>
        public frmGroupManager(string m_GroupID)
        {
            InitializeComponent();
            this.m_strGroupID = m_GroupID;
        }

        //传入带出
        private void GetTheGroupList()
        {
            // A blank or whitespace-only ID skips the lookup entirely, so the form opens with an
            // empty group list.
            if (!this.m_strGroupID.Trim().Equals(""))
            {
                ((clsCtl_GroupManager)this.objController).m_FindGroup(this.m_strGroupID, 4);
                // Row 0 is selected only when the lookup returned at least one row, and its name
                // is copied into the name search box.
                if (this.m_dgvGroupList.RowCount > 0)
                {
                    // Setting CurrentCell raises CurrentCellChanged, whose handler calls
                    // m_BindGroupData, so this line also loads the group's header and details.
                    this.m_dgvGroupList.CurrentCell = this.m_dgvGroupList["m_dtvName", 0];
                    if (this.m_dgvGroupList["m_dtvName", 0].Value != null)
                    {
                        this.m_txtGroupName.Text = this.m_dgvGroupList["m_dtvName", 0].Value.ToString();
                    }
                }
            }
        }


        /// <summary>
        /// The form passes itself to the controller through Set_GUI_Apperance. Every handler below
        /// casts objController to clsCtl_GroupManager, so a controller of another type would fail
        /// at those casts.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_GroupManager();
            this.objController.Set_GUI_Apperance(this);
        }


        /// <summary>
        /// The controller setup calls run before GetTheGroupList, so whatever they prepare already
        /// exists when a preselected group is bound through CurrentCellChanged. Focus ends in the
        /// name search box.
        /// </summary>
        private void frmOrderGroupManager_Load(object sender, EventArgs e)
        {
            // seachClass is a DropDownList and cannot take free text, so an index has to be set.
            // Index 0 is its first entry, 拼音码.
            this.seachClass.SelectedIndex = 0;

            ((clsCtl_GroupManager)this.objController).m_Loadm_lngGetOrderCate();

            ((clsCtl_GroupManager)this.objController).SetSPECORDERCATE();

            ((clsCtl_GroupManager)this.objController).GetTheSystemRole();

            ((clsCtl_GroupManager)this.objController).GetTheControl();

            this.GetTheGroupList();

            this.m_txtGroupName.Focus();
        }

        #region DataGridView设值

        private void SetTheExecuteType(DataGridViewCell m_Cell)
        {
        }

        /// <summary>
        /// Preloads the 方 cell with the current row order's recipe number as text, for example 1
        /// becomes "1".
        /// </summary>
        private void SetTheRecipeNo(DataGridViewCell m_Cell)
        {
            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            m_Cell.Value = objBIHOrder.m_intRecipenNo.ToString();
        }

        private void SetTheName(DataGridViewCell m_Cell)
        {

         
        }

        #endregion

        #region 处理ctlTextBoxItemSelected选择事件
        /// <summary>
        /// 得到表格定位
        /// </summary>
        /// <param name="ColumnIndex"></param>
        /// <param name="RowIndex"></param>
        /// <returns></returns>
        private Point GetTheLocation(int ColumnIndex, int RowIndex)
        {
            // Returns the top-left corner of cell (ColumnIndex, RowIndex) of the detail grid. It
            // starts from the grid's location, adds the row-header width when headers are shown,
            // adds the column-header height, then adds the widths of the visible columns and the
            // heights of the rows that come before the target. Example with hidden row headers, a
            // 25-pixel column header and 28-pixel rows, for column 2 in row 1: X = 30 + 60 = 90
            // and Y = 25 + 28 = 53.
            System.Drawing.Point objPointGrid = this.PointToScreen(this.m_dtvGroupDetail.Location);

            int X = 0;
            if (this.m_dtvGroupDetail.RowHeadersVisible)
            {
                X = this.m_dtvGroupDetail.RowHeadersWidth;
            }
            int Y = this.m_dtvGroupDetail.ColumnHeadersHeight;

            // Only visible columns are summed, so a hidden column in front of the target adds no
            // width.
            for (int i = 0; i < ColumnIndex; i++)
            {
                if (this.m_dtvGroupDetail.Columns[i].Visible)
                {
                    X = X + this.m_dtvGroupDetail.Columns[i].Width;
                }
            }

            for (int i = 0; i < RowIndex; i++)
            {
                Y = Y + this.m_dtvGroupDetail.Rows[i].Height;
            }

            objPointGrid.X = objPointGrid.X + X;
            objPointGrid.Y = objPointGrid.Y + Y;

            // The screen point is converted back into this form's client coordinates before it is
            // returned.
            return objPointGrid = this.PointToClient(objPointGrid);
        }

        /// <summary>
        /// 名称的校正
        /// </summary>
        private void m_txtOrderName_Leave(object sender, EventArgs e)
        {
            // Hides the floating name box and finishes the row through ChangeTab.
            this.m_txtOrderName.Visible = false;
            this.ChangeTab();
        }

        /// <summary>
        /// 处理医嘱方Leave事件
        /// </summary>
        private void RecipeNo_Leave()
        {

            // Every leave handler that reaches the controller returns at once when objController
            // is null.
            if (this.objController == null)
            {
                return;
            }

            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            try
            {
                // Text such as "a", an empty string or a null edited value sends control to the
                // catch, which sets the recipe number to 1 rather than keeping the old value.
                objBIHOrder.m_intRecipenNo = int.Parse(m_Cell.EditedFormattedValue.ToString());
            }
            catch
            {
                objBIHOrder.m_intRecipenNo = 1;
            }

            this.ChangeTab();
        }

        /// <summary>
        /// Shared ending for most leave handlers. It appends a blank row when the last row holds
        /// data, then passes null to the controller's BindTheOrderToView.
        /// </summary>
        private void ChangeTab()
        {
            if (this.objController == null)
            {
                return;
            }

            // The row is added before the rebind, so BindTheOrderToView runs against the grid's
            // new row count.
            this.AddNewRow();

            ((clsCtl_GroupManager)this.objController).BindTheOrderToView(null);
        }

        public void AddNewRow()
        {
            // An empty grid gives rownow = -1, so no row is added. That is why
            // m_txtDES_VCHR_KeyDown adds the first row itself.
            int rownow = this.m_dtvGroupDetail.RowCount - 1;
            if (rownow >= 0)
            {
                bool blResult = false;
                // The loop stops at the first non-null cell. blResult becomes true only if some
                // cell in the last row has a value, so a fully empty trailing row is never
                // duplicated.
                for (int t = 0; t < this.m_dtvGroupDetail.Columns.Count; t++)
                {
                    if (this.m_dtvGroupDetail[t, rownow].Value != null)
                    {
                        blResult = true;
                        break;
                    }
                    else
                    {
                        blResult = false;
                    }
                }

                if (blResult)
                {
                    this.m_dtvGroupDetail.Rows.Add();
                    DataGridViewCell objCell = m_Cell;
                    // The focus change is deferred with BeginInvoke so it runs after the current
                    // edit event has finished, because DataGridView rejects a CurrentCell change
                    // made re-entrantly from inside CellEndEdit. The cell is copied into objCell
                    // first so the deferred call still uses this cell even if m_Cell changes in
                    // the meantime.
                    this.BeginInvoke((MethodInvoker)delegate { this.m_dtvGroupDetail.CurrentCell = objCell; });
                }
            }
        }


        private void ExecuteType_Leave()
        {

            if (this.objController == null)
            {
                return;
            }

            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            try
            {
                // 长期 becomes 1, 临时 becomes 2 and 带药 becomes 3. Any other text, such as an empty
                // combo, leaves m_intExecuteType unchanged. SetTheATTACHTIMES tests for 1 and
                // SetTheOUTGETMEDDAYS tests for 3.
                string strName = m_Cell.EditedFormattedValue.ToString().Trim();
                switch (strName)
                {
                    case "长期":
                        objBIHOrder.m_intExecuteType = 1;
                        break;
                    case "临时":
                        objBIHOrder.m_intExecuteType = 2;
                        break;
                    case "带药":
                        objBIHOrder.m_intExecuteType = 3;
                        break;
                }
            }
            catch { }

            this.ChangeTab();
        }

        private void m_dtvGroupDetail_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Handles the end of an edit by routing on the column's designer Name. Renaming a detail
        /// column in the designer therefore stops its handler from running without any error. The
        /// read-only 停用 and 缺药 columns have no case and do nothing.
        /// </summary>
        private void EnterTheValue(int ColumnIndex, int RowIndex)
        {
            this.m_Cell = this.m_dtvGroupDetail[ColumnIndex, RowIndex];
            string ColumnName = this.m_dtvGroupDetail.Columns[ColumnIndex].Name;
            if (this.m_Cell == null)
            {
                return;
            }

            switch (ColumnName)
            {
                case "dtv_RecipeNo":
                    this.RecipeNo_Leave();
                    break;
                case "dtv_ExecuteType":
                    this.ExecuteType_Leave();
                    break;
                case "dtv_Name":
                    this.NameLease();
                    break;
                case "dtv_Dosage":
                    this.Dosage_Leave();
                    break;
                case "dtv_Get":
                    this.Get_Leave();
                    break;
                case "dtv_OUTGETMEDDAYS":
                    this.OUTGETMEDDAYS_Leave();
                    break;
                case "dtv_ATTACHTIMES_INT":
                    this.ATTACHTIMES_Leave();
                    break;
                case "dtv_RATETYPE_INT":
                    // The combo handlers get null sender and args because they read only m_Cell.
                    this.m_cboRateType_Leave(null, null);
                    break;
                case "dtv_ISNEEDFEEL":
                    this.m_cboISNEEDFEEL_Leave(null, null);
                    break;
                case "dtv_method":
                    this.TheMethodLease();
                    break;
                case "dtv_UseType":
                    this.UsageTypeLease();
                    break;
                case "dtv_Freq":
                    this.FreqLease();
                    break;
                case "dtv_ExecTimes":
                    this.ExecTimesLeave();
                    break;
                case "dtv_Remark":
                    this.RemarkLeave();
                    break;
            }
        }

        /// <summary>
        /// Looks up the row order's category by m_strOrderDicCateID in the controller's
        /// m_htOrderCate. A missing key gives null and leads to ChangeTab.
        /// </summary>
        private void TheMethodLease()
        {
            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            clsT_aid_bih_ordercate_VO objOrderCAte = (clsT_aid_bih_ordercate_VO)((clsCtl_GroupManager)this.objController).m_htOrderCate[objBIHOrder.m_strOrderDicCateID];
            if (objOrderCAte != null)
            {
                string text = "";
                try
                {
                    text = this.m_Cell.EditedFormattedValue.ToString();
                }
                catch { }

                // The trimmed view name is compared, so only 检验 and 检查 categories open a pick
                // list, filtered by the typed text. For any other category the typed method text
                // is not used at all.
                if (objOrderCAte.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检验"))
                {
                    this.m_intListState = 3;//标本
                    ((clsCtl_GroupManager)this.objController).GetTheSamperList(text);
                }
                else if (objOrderCAte.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检查"))
                {
                    this.m_intListState = 4;//检查部位
                    ((clsCtl_GroupManager)this.objController).GetTheCheckList(text);
                }
                else
                {
                    this.ChangeTab();
                }
            }
            else
            {
                this.ChangeTab();
            }
        }

        /// <summary>
        /// This handler does not call ChangeTab. The row is finished later, when a pick-list choice
        /// is made or when m_lstDataList loses focus, because m_lstDataList_Leave calls ChangeTab.
        /// </summary>
        private void FreqLease()
        {
            string text = "";
            try
            {
                text = this.m_Cell.EditedFormattedValue.ToString();

            }
            catch { }

            this.m_intListState = 2;//频率
            ((clsCtl_GroupManager)this.objController).GetTheFreqList(text);

        }

        /// <summary>
        /// Same flow as FreqLease, with state 1. The chosen item later goes to the controller's
        /// m_dosagetypeLease.
        /// </summary>
        private void UsageTypeLease()
        {
            String text = "";
            try
            {
                text = this.m_Cell.EditedFormattedValue.ToString();
            }
            catch { }

            this.m_intListState = 1;//用法
            ((clsCtl_GroupManager)this.objController).GetTheUsageTypeList(text);
        }

        /// <summary>
        /// The typed name goes to the controller's GetOrderName. No list state is set here, so
        /// m_intListState keeps whatever an earlier edit left in it.
        /// </summary>
        private void NameLease()
        {

            String text = "";
            try
            {
                text = this.m_Cell.EditedFormattedValue.ToString();
            }
            catch { }

            ((clsCtl_GroupManager)this.objController).GetOrderName(text);
        }
        #endregion

        #region 当前医嘱重要属性赋值

        /// <summary>
        /// Unlike the other handlers, this one neither checks for a null controller nor calls
        /// ChangeTab, so finishing an execute-time edit appends no row. The column limits input to
        /// 300 characters.
        /// </summary>
        private void ExecTimesLeave()
        {
            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            if (m_Cell.EditedFormattedValue != null)
            {
                objBIHOrder.m_strExeTime = this.m_Cell.EditedFormattedValue.ToString();
            }
        }

        /// <summary>
        /// Same pattern as ExecTimesLeave, with input limited to 200 characters by the 说明 column.
        /// </summary>
        private void RemarkLeave()
        {
            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            if (m_Cell.EditedFormattedValue != null)
            {
                objBIHOrder.m_strREMARK_VCHR = this.m_Cell.EditedFormattedValue.ToString();
            }
        }

        /// <summary>
        /// The parameter m_Cell hides the field of the same name. The only caller passes
        /// this.m_Cell, so both point to the same cell.
        /// </summary>
        private void SetTheATTACHTIMES(DataGridViewCell m_Cell)
        {
            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            // Only long-term orders (type 1) get their 补 value preloaded. For any other type,
            // ChangeTab runs from inside CellBeginEdit.
            if (objBIHOrder.m_intExecuteType == 1)
            {
                m_Cell.Value = objBIHOrder.m_intATTACHTIMES_INT.ToString();
            }
            else
            {
                this.ChangeTab();
            }
        }

        private void SetTheOUTGETMEDDAYS(DataGridViewCell m_Cell)
        {
            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            // Only take-home orders (type 3) get their day count preloaded. The others go straight
            // to ChangeTab, the same way as in SetTheATTACHTIMES.
            if (objBIHOrder.m_intExecuteType == 3)
            {
                m_Cell.Value = objBIHOrder.m_intOUTGETMEDDAYS_INT.ToString();
            }
            else
            {
                this.ChangeTab();
            }
        }

        private void SetTheGet(DataGridViewCell m_Cell)
        {
            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            // The decimal is shown with its stored scale, so 2.00m is shown as "2.00". Get_Leave
            // later parses this text with int.Parse.
            m_Cell.Value = objBIHOrder.m_dmlGet.ToString();
        }

        /// <summary>
        /// 用量赋值
        /// </summary>
        /// <param name="m_Cell"></param>
        private void SetTheDosage(DataGridViewCell m_Cell)
        {
            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            m_Cell.Value = objBIHOrder.m_dmlDosage.ToString();
        }

        /// <summary>
        /// Only CellBeginEdit calls this, and only for the configured hjalriria value. This method
        /// writes to this.m_Cell rather than to its parameter, but both refer to the same cell.
        /// </summary>
        private void SetTheMethod(DataGridViewCell m_Cell)
        {
            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            clsT_aid_bih_ordercate_VO objOrderCAte = (clsT_aid_bih_ordercate_VO)((clsCtl_GroupManager)this.objController).m_htOrderCate[objBIHOrder.m_strOrderDicCateID];
            if (objOrderCAte != null)
            {
                // Both branches fill the cell only for that hjalriria and category ID ("03" sample,
                // "04" check part). The display name goes to Value and the ID goes to Tag. The
                // early return skips ChangeTab so the user stays in this cell. 检验 or 检查 rows that
                // fail those tests fall through with no change.
                if (objOrderCAte.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检验"))
                {
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.SyleMexMedicalCenter)
                    {
                        if (objBIHOrder.m_strOrderDicCateID == "03")   //检验
                        {
                            this.m_Cell.Value = objBIHOrder.m_strSAMPLEName_VCHR;//标本串转换到用法信息
                            this.m_Cell.Tag = objBIHOrder.m_strSAMPLEID_VCHR;//标本串转换到用法信息
                            return;
                        }


                    }
                }

                else if (objOrderCAte.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检查"))
                {
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.SyleMexMedicalCenter)
                    {
                        if (objBIHOrder.m_strOrderDicCateID == "04")   //检查
                        {
                            this.m_Cell.Value = objBIHOrder.m_strPARTNAME_VCHR;//检查部位串转换到用法信息
                            this.m_Cell.Tag = objBIHOrder.m_strPARTID_VCHR;//检查部位串转换到用法信息
                            return;
                        }

                    }
                }
                else
                {
                    this.ChangeTab();
                }
            }
            else
            {
                this.ChangeTab();
            }
        }
        #endregion


        private void m_cmdFind_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor while the controller's parameterless m_FindGroup runs. F2 and
            // Enter in the name search box also come here.
            this.Cursor = Cursors.WaitCursor;

            ((clsCtl_GroupManager)this.objController).m_FindGroup();

            this.Cursor = Cursors.Default;
        }

        private void m_cboRateType_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_cboRateType_Leave(object sender, EventArgs e)
        {

            if (this.objController == null)
            {
                return;
            }

            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            try
            {
                // 是 becomes 1 and 否 becomes 0 for the 自备药 flag. Any other text leaves
                // m_intRateType as it was.
                string strName = m_Cell.EditedFormattedValue.ToString().Trim();
                switch (strName)
                {
                    case "是":
                        objBIHOrder.m_intRateType = 1;
                        break;
                    case "否":
                        objBIHOrder.m_intRateType = 0;
                        break;
                }
            }
            catch { }

            this.ChangeTab();
        }

        private void m_cboISNEEDFEEL_Leave(object sender, EventArgs e)
        {
            if (this.objController == null)
            {
                return;
            }

            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            try
            {
                // Same mapping as the rate type, for the 皮 column: 是 becomes 1 and 否 becomes 0.
                // Other text keeps the old value.
                string strName = m_Cell.EditedFormattedValue.ToString().Trim();
                switch (strName)
                {
                    case "是":
                        objBIHOrder.m_intISNEEDFEEL = 1;
                        break;
                    case "否":
                        objBIHOrder.m_intISNEEDFEEL = 0;
                        break;
                }
            }
            catch { }
            this.ChangeTab();
        }

        /// <summary>
        /// Keystroke filter that lets through the digits 0 to 9 (codes 48 to 57), backspace (8),
        /// Enter (13) and '.', and swallows everything else. For example, '-' and 'a' are blocked.
        /// Nothing limits how many dots can be typed.
        /// </summary>
        private void m_mthOnlyNumber(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar >= 48 && e.KeyChar <= 57)
            {
                return;
            }
            else
                if (e.KeyChar == 8)
                {
                    return;
                }
                else
                    if (e.KeyChar == 13)
                        return;
                    else
                        if (e.KeyChar == '.')
                            return;
                        else
                            e.Handled = true;
        }

        //用量赋值
        private void Dosage_Leave()
        {
            if (this.objController == null)
            {
                return;
            }

            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            try
            {
                // Convert.ToDecimal parses with the current culture. When parsing fails, the old
                // dosage stays, and SetTheOrderGetMoust then recalculates from that old value.
                objBIHOrder.m_dmlDosage = System.Convert.ToDecimal(m_Cell.EditedFormattedValue.ToString());
            }
            catch { }

            ((clsCtl_GroupManager)this.objController).SetTheOrderGetMoust(ref objBIHOrder);
            this.ChangeTab();
        }

        //数量赋值
        private void Get_Leave()
        {
            if (this.objController == null)
            {
                return;
            }

            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            try
            {
                // The text goes through int.Parse even though the target is decimal. Text such as
                // "1.5", or a preloaded "2.00", throws and leaves the old quantity in place.
                objBIHOrder.m_dmlGet = int.Parse(m_Cell.EditedFormattedValue.ToString());
            }
            catch { }
            this.ChangeTab();
        }

        private void OUTGETMEDDAYS_Leave()
        {
            if (this.objController == null)
            {
                return;
            }

            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            try
            {
                objBIHOrder.m_intOUTGETMEDDAYS_INT = int.Parse(m_Cell.EditedFormattedValue.ToString());
            }
            catch { }

            // The controller recalculates the quantity only when m_blOutDayORMid approves this
            // order. Otherwise a new day count does not change the quantity.
            if (((clsCtl_GroupManager)this.objController).m_blOutDayORMid(objBIHOrder))
            {
                ((clsCtl_GroupManager)this.objController).SetTheOrderGetMoust(ref objBIHOrder);
            }
            this.ChangeTab();
        }

        private void ATTACHTIMES_Leave()
        {
            if (this.objController == null)
            {
                return;
            }

            clsBIHOrder objBIHOrder = ((clsCtl_GroupManager)this.objController).GetTheRowOrder();
            try
            {
                // Text that does not parse leaves the previous 补 count unchanged.
                objBIHOrder.m_intATTACHTIMES_INT = int.Parse(m_Cell.EditedFormattedValue.ToString());
            }
            catch { }

            this.ChangeTab();
        }

        #region 组套顶部按钮功能

        /// <summary>
        /// Rebinds the selected group on every current-cell change. That includes the selection
        /// made by GetTheGroupList and any row change in the left list. The refresh button calls
        /// the same method.
        /// </summary>
        private void m_dgvGroupList_CurrentCellChanged(object sender, EventArgs e)
        {
            ((clsCtl_GroupManager)this.objController).m_BindGroupData();
        }


        private void m_cmdGroupAdd_Click(object sender, EventArgs e)
        {
            ((clsCtl_GroupManager)this.objController).GroupAdd();
        }

        /// <summary>
        /// 全部另存 makes the same controller call. The only difference is that m_cmdGroupSave2_Click
        /// first clears m_txtNAME_CHR.Tag, so any difference in behaviour depends on that Tag.
        /// </summary>
        private void m_cmdGroupSave_Click(object sender, EventArgs e)
        {
            ((clsCtl_GroupManager)this.objController).m_SaveTheNew();
        }

        private void m_cmdGroupDel_Click(object sender, EventArgs e)
        {
            ((clsCtl_GroupManager)this.objController).m_GroupDel();
        }

        private void m_cmdGroupFresh_Click(object sender, EventArgs e)
        {
            ((clsCtl_GroupManager)this.objController).m_BindGroupData();
        }

        /// <summary>
        /// Close raises FormClosing, which sets DialogResult when a group ID was given.
        /// </summary>
        private void m_cmdGroupCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 处理GROUP控件的回车过程

        /// <summary>
        /// Enter-key focus chain for the header fields: name, user code, order category, remark,
        /// first share-type radio, area box. When a target is disabled, the method calls itself
        /// with that control's name to try the next one. The chain stops at m_txtArea: a name that
        /// matches no case does nothing, so if the area box is disabled, focus stays where it was.
        /// </summary>
        internal void setTheControlOrder(String m_strName)
        {
            switch (m_strName)
            {
                case "m_txtNAME_CHR":
                    if (m_txtUSERCODE_VCHR.Enabled)
                    {
                        this.m_txtUSERCODE_VCHR.Focus();
                    }
                    else
                    {
                        this.setTheControlOrder("m_txtUSERCODE_VCHR");
                    }
                    break;
                case "m_txtUSERCODE_VCHR":
                    if (this.m_txtOrderCate.Enabled)
                    {
                        // Arriving here by Enter clears both the category text and the Tag. The
                        // Tag holds the category ID written by m_txtOrderCate_m_evtSelectItem, so
                        // an earlier pick is discarded.
                        this.m_txtOrderCate.Text = "";
                        this.m_txtOrderCate.Tag = null;
                        this.m_txtOrderCate.Focus();
                    }
                    else
                    {
                        this.setTheControlOrder(this.m_txtOrderCate.Name);
                    }
                    break;
                case "m_txtOrderCate":
                    if (this.m_txtDES_VCHR.Enabled)
                    {
                        this.m_txtDES_VCHR.Focus();
                    }
                    else
                    {
                        this.setTheControlOrder("m_txtDES_VCHR");
                    }
                    break;
                case "m_txtDES_VCHR":
                    if (this.m_rdoSHARETYPE_INT1.Enabled)
                    {
                        this.m_rdoSHARETYPE_INT1.Focus();
                    }
                    else
                    {
                        this.setTheControlOrder(m_rdoSHARETYPE_INT1.Name);
                    }
                    break;
                case "m_rdoSHARETYPE_INT1":
                    if (this.m_txtArea.Enabled)
                    {
                        this.m_txtArea.Focus();
                    }
                    else
                    {
                        this.setTheControlOrder(this.m_txtArea.Name);
                    }
                    break;
                case "m_rdoSHARETYPE_INT2":
                    if (this.m_txtArea.Enabled)
                    {
                        this.m_txtArea.Focus();
                    }
                    else
                    {
                        this.setTheControlOrder(this.m_txtArea.Name);
                    }
                    break;
                case "m_rdoSHARETYPE_INT3":
                    if (this.m_txtArea.Enabled)
                    {
                        this.m_txtArea.Focus();
                    }
                    else
                    {
                        this.setTheControlOrder(this.m_txtArea.Name);
                    }

                    break;
            }
        }


        /// <summary>
        /// The area find box raises three events: set up its list, fill the list for a search code,
        /// and report the chosen item. All three are forwarded unchanged to the controller.
        /// </summary>
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtl_GroupManager)this.objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtl_GroupManager)this.objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtl_GroupManager)this.objController).m_txtAreaSelectItem(lviSelected);
        }

        /// <summary>
        /// Works from any child control because the form sets KeyPreview. e.Handled is not set, so
        /// the key also reaches the focused control.
        /// </summary>
        private void frmGroupManager_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.m_cmdFind_Click(null, null);
                    break;
                case Keys.F3:
                    this.m_cmdGroupAdd_Click(null, null);
                    break;
                case Keys.F4:
                    this.m_cmdGroupSave_Click(null, null);
                    break;
                case Keys.F5:
                    this.m_cmdGroupDel_Click(null, null);
                    break;
                case Keys.F6:
                    this.m_cmdGroupDtailDel_Click(null, null);
                    break;
                case Keys.F7:
                    this.m_cmdGroupFresh_Click(null, null);
                    break;
                case Keys.F8:
                    this.m_cmdGroupSave2_Click(null, null);
                    break;
            }
        }


        private void m_txtNAME_CHR_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the name box moves along the focus chain, using the sender's Name as the
            // starting point.
            if ((e.KeyCode.Equals(Keys.Return)))
            {
                this.setTheControlOrder(((TextBox)sender).Name);
            }
        }

        /// <summary>
        /// Leaving the name box calls the controller's m_lngGetpywb. The 拼音码 and 五笔码 boxes are
        /// disabled in the designer, so the user cannot edit them directly.
        /// </summary>
        private void m_txtNAME_CHR_Leave(object sender, EventArgs e)
        {
            if (this.objController == null)
            {
                return;
            }

            ((clsCtl_GroupManager)this.objController).m_lngGetpywb();
        }

        private void m_txtUSERCODE_VCHR_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode.Equals(Keys.Return)))
            {
                this.setTheControlOrder(((TextBox)sender).Name);
            }
        }

        private void m_txtDES_VCHR_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode.Equals(Keys.Return)))
            {
                // AddNewRow never adds to an empty grid, so the first detail row is created here
                // before focus jumps to the 方 cell of row 0.
                if (this.m_dtvGroupDetail.RowCount == 0)
                {
                    this.m_dtvGroupDetail.Rows.Add();
                }
                this.m_dtvGroupDetail.CurrentCell = this.m_dtvGroupDetail.Rows[0].Cells[0];
                this.m_dtvGroupDetail.Focus();
            }
        }

        private void m_dtvGroupDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void m_txtGroupName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as F2 and the find button.
            if ((e.KeyCode.Equals(Keys.Return)))
            {
                this.m_cmdFind_Click(null, null);
            }
        }


        /// <summary>
        /// 单条关联删除 and F6 both call the controller's m_GroupDtailDel.
        /// </summary>
        private void m_cmdGroupDtailDel_Click(object sender, EventArgs e)
        {
            ((clsCtl_GroupManager)this.objController).m_GroupDtailDel();
        }

        private void m_dtvGroupDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // the cell whose edit ended (under Mono the current cell has already moved on when this is raised)
            EnterTheValue(e.ColumnIndex, e.RowIndex);
        }

        private void m_dtvGroupDetail_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Records the cell first so that the preload helpers and the later EnterTheValue work
            // on the same cell.
            m_Cell = m_dtvGroupDetail[e.ColumnIndex, e.RowIndex];
            string ColumnName = m_dtvGroupDetail.Columns[e.ColumnIndex].Name; 
            if (this.m_Cell == null)
            {
                return;
            }

            // Starting an edit in any column other than 项目名称 hides the pick list.
            if (ColumnName!= "dtv_Name")
            {
            this.m_lstDataList.Visible = false;
            }

            // Only the listed columns are preloaded before the editor opens. Every other column
            // starts from the value already in the cell.
            switch (ColumnName)
            {
                case "dtv_RecipeNo":
                    this.SetTheRecipeNo(this.m_Cell);
                    break;
                case "dtv_ExecuteType":
                    this.SetTheExecuteType(this.m_Cell);
                    break;
                case "dtv_Dosage":
                    this.SetTheDosage(this.m_Cell);
                    break;
                case "dtv_Get":
                    this.SetTheGet(this.m_Cell);
                    break;
                case "dtv_OUTGETMEDDAYS":
                    this.SetTheOUTGETMEDDAYS(this.m_Cell);
                    break;
                case "dtv_ATTACHTIMES_INT":
                    this.SetTheATTACHTIMES(this.m_Cell);
                    break;
                // The method cell is preloaded only for this hjalriria. Elsewhere it starts with
                // whatever the grid already holds.
                case "dtv_method":
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.SyleMexMedicalCenter)
                    {
                        this.SetTheMethod(this.m_Cell);
                    }
                    break;
                    


            }



        }

        /// <summary>
        /// Leaving the pick list, whether or not a choice was made, hides it and finishes the row
        /// through ChangeTab.
        /// </summary>
        private void m_lstDataList_Leave(object sender, EventArgs e)
        {
            this.m_lstDataList.Visible = false;

            this.ChangeTab();
        }

        private void m_lstDataList_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                // Esc hides the list and moves focus to the group list on the left.
                case Keys.Escape:
                    this.m_lstDataList.Visible = false;
                    this.m_dgvGroupList.Focus();
                    break;
                case Keys.Return:
                    // Enter is treated as a double click, so the keyboard and the mouse make the
                    // same choice.
                    this.m_lstDataList_DoubleClick(null, null);
                    break;
            }
        }

        private void SetTheSelectListValue()
        {
            // MultiSelect is off, so only the first selected item is used. With no selection,
            // nothing happens. For example, after FreqLease set state 2, the item goes to
            // m_FreqLease.
            if (this.m_lstDataList.SelectedItems.Count > 0)
            {
                switch (this.m_intListState)
                {
                    case 1:
                        ((clsCtl_GroupManager)this.objController).m_dosagetypeLease(this.m_lstDataList.SelectedItems[0]);
                        break;
                    case 2:
                        ((clsCtl_GroupManager)this.objController).m_FreqLease(this.m_lstDataList.SelectedItems[0]);
                        break;
                    case 3:
                        ((clsCtl_GroupManager)this.objController).m_SampleLease(this.m_lstDataList.SelectedItems[0]);
                        break;
                    case 4:
                        ((clsCtl_GroupManager)this.objController).m_CheckLease(this.m_lstDataList.SelectedItems[0]);
                        break;
                }
            }
        }

        private void m_lstDataList_DoubleClick(object sender, EventArgs e)
        {
            SetTheSelectListValue();
        }

        #endregion

        private void frmGroupManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the form was opened for a given group, closing always reports OK, whether or
            // not anything was saved.
            if (!m_strGroupID.Trim().Equals(""))
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        //全部另存
        private void m_cmdGroupSave2_Click(object sender, EventArgs e)
        {
            // Clears the name box's Tag before the same save call that 全部保存 uses. That cleared Tag
            // is the only difference between the two buttons.
            this.m_txtNAME_CHR.Tag = null;
            ((clsCtl_GroupManager)this.objController).m_SaveTheNew();
        }

        private void m_rdoSHARETYPE_INT3_CheckedChanged(object sender, EventArgs e)
        {
            // Checking 科室 fills the department list through the controller. Choosing 私用 or 公用
            // unchecks this radio, which raises this event again and clears the list.
            if (this.m_rdoSHARETYPE_INT3.Checked == true)
            {
                ((clsCtl_GroupManager)this.objController).m_mthFillDeptList();
            }
            else
            {
                this.m_listDept.Items.Clear();
            }
        }

        private void m_listDept_MouseClick(object sender, MouseEventArgs e)
        {
            
            // Clicking a department removes it from the list.
            this.m_listDept.SelectedItems[0].Remove();
        }

        private void m_dtvGroupDetail_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        private void m_tsmInsert_Click(object sender, EventArgs e)
        {
            // With no current row, row is -1 and nothing is inserted.
            int row = m_dtvGroupDetail.CurrentRow == null ? -1 : m_dtvGroupDetail.CurrentRow.Index;

            if (row >= 0)
            {
                // Inserts one empty row at the current row's index, which pushes the current row
                // down. For example, with row 2 current, the new row becomes 2 and the old one
                // becomes 3.
                this.m_dtvGroupDetail.Rows.Insert(row, 1);
            }
        }
     
     
        private void m_txtOrderCate_m_evtInitListView(ListView lvwList)
        {
            // The list is 180 by 260 pixels, with a 60-pixel code column and a 100-pixel name
            // column, 160 pixels in total.
            lvwList.Columns.Clear();
            lvwList.Width = 180;
            lvwList.Height = 260;
            lvwList.Columns.Add("USERCODE", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("Name", 100, HorizontalAlignment.Left);
        }

        private void m_txtOrderCate_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            // Matches the trimmed search code against each category's user code or view name,
            // ignoring case. For example, "jy" matches the code "JY01". A blank code matches every
            // entry, because Contains("") is true.
            clsT_aid_bih_ordercate_VO[] objItemArr = ((clsCtl_GroupManager)this.objController).m_objItemArr;

            if (objItemArr.Length > 0)
            {
                for (int i = 0; i < objItemArr.Length; i++)
                {
                    clsT_aid_bih_ordercate_VO objItemValueVO = objItemArr[i];
                    if ((objItemValueVO != null && objItemValueVO.m_strUSERCODE_VCHR.ToUpper().Contains(strFindCode.ToUpper().Trim())) || (objItemValueVO.m_strVIEWNAME_VCHR.ToUpper().Contains(strFindCode.ToUpper().Trim())))
                    {
                        System.Windows.Forms.ListViewItem lvwItem = lvwList.Items.Add(objItemValueVO.m_strUSERCODE_VCHR);
                        lvwItem.SubItems.Add(objItemValueVO.m_strVIEWNAME_VCHR);
                        // The category object is kept in Tag so that the select handler can read
                        // its ID.
                        lvwItem.Tag = objItemValueVO;
                    }
                }
            }
        }


        private void m_txtOrderCate_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // Shows the category's view name and stores its m_strORDERCATEID_CHR in Tag. A
                // null selection leaves both unchanged.
                this.m_txtOrderCate.Text = lviSelected.SubItems[1].Text;
                this.m_txtOrderCate.Tag = ((clsT_aid_bih_ordercate_VO)lviSelected.Tag).m_strORDERCATEID_CHR;
            }
        }

        private void m_txtOrderCate_DoubleClick(object sender, EventArgs e)
        {
            // Clears the text and then queues an Enter keystroke for the focused control, as if
            // the user had pressed Enter on an empty box.
            this.m_txtOrderCate.Text = "";
            System.Windows.Forms.SendKeys.Send("{Enter}");
        }

        private void m_txtOrderCate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the category box continues the focus chain toward the remark box.
            if ((e.KeyCode.Equals(Keys.Return)))
            {
                this.setTheControlOrder(((TextBox)sender).Name);
            }
        }
    }
}
