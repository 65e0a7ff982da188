namespace jalmeDor.Cp.Dict.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Gui;
    using jalmeDor.Cp.ValueObject;
    using jalmeDor.Ipd.Base.Gui.ReportForm;
    using jalmeDor.Ipd.ValueObject;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class frmCpEditOrder : frmMDI_Child_Base
    {
        private ColumnHeader c_Name;
        private ColumnHeader c_NO;
        /// <summary>
        /// Uses the nested combo column below, which takes typed text not already in its list.
        /// </summary>
        internal frmCpEditOrder.DataGridViewComboEditBoxColumn colExplain;
        private ColumnHeader colNurse;
        private ColumnHeader colTreat;
        private DataGridViewTextBoxColumn ColUse_dec;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        public bool m_blDeableMedControl = false;
        public bool m_blLessMedControl = false;
        public bool m_blStopControl = false;
        /// <summary>
        /// The cell being worked on. CellBeginEdit, EnterTheValue, CellDoubleClick and the
        /// Enter-key handlers assign it, and the Leave/Lease helpers, AddNewRow and
        /// GetOrderClassFrom read it. Calling one of those helpers before it has been assigned
        /// makes it read a stale or null cell.
        /// </summary>
        public DataGridViewCell m_Cell;
        /// <summary>
        /// The same instance as base.objController, typed so the form can call clsCtl_CpEditOrder
        /// members without casting. CreateController assigns both.
        /// </summary>
        private clsCtl_CpEditOrder m_objController;
        /// <summary>
        /// Joined with m_intNode as "id:node" by the copy button. For example, id "A" with node 3
        /// puts "A:3" on the clipboard.
        /// </summary>
        public string m_strCpId = string.Empty;
        /// <summary>
        /// Tells SetTheSelectListValue what m_lstDataList holds: 1 usage type, 2 frequency, 3
        /// sample, 4 check. The initial 0 matches no case, so a pick does nothing until a Lease
        /// method sets the state.
        /// </summary>
        public int m_intListState = 0;
        public int m_intNode = 0;
        public List<clsCpEmrDic_VO> lstEmrVONode = new List<clsCpEmrDic_VO>();
        public List<clsCpNurseDic_VO> lstNurseVONode = new List<clsCpNurseDic_VO>();
        public List<clsCpTreatDic_VO> lstTreatVONode = new List<clsCpTreatDic_VO>();
        internal string m_strCMStorageID = string.Empty;
        internal string m_strIvdStorageID = string.Empty;
        internal string m_strWMStorageID = string.Empty;
        /// <summary>
        /// The form's own category dictionary. TheMethodLease reads the controller's m_htOrderCate,
        /// not this one.
        /// </summary>
        public Dictionary<string, clsT_aid_bih_ordercate_VO> m_htOrderCate = new Dictionary<string, clsT_aid_bih_ordercate_VO>();
        public List<clsCpOrderDict_VO> lstOrderVONode = new List<clsCpOrderDict_VO>();
        public List<clsCpEmrDic_VO> lstEmrVOCheckNode = new List<clsCpEmrDic_VO>();
        /// <summary>
        /// Grid row index for which listView3 was last shown by EnterTheCNIDValue.
        /// </summary>
        public int row = 0;
        public string strID = string.Empty;
        private IContainer components = null;
        private DataGridViewTextBoxColumn dtv_ATTACHTIMES_INT;
        private DataGridViewTextBoxColumn dtv_Dosage;
        private DataGridViewTextBoxColumn dtv_DosageSave;
        private DataGridViewTextBoxColumn dtv_ExecTimes;
        private DataGridViewComboBoxColumn dtv_ExecuteType;
        private DataGridViewTextBoxColumn dtv_Freq;
        private DataGridViewTextBoxColumn dtv_FreqSave;
        private DataGridViewTextBoxColumn dtv_Get;
        private DataGridViewTextBoxColumn dtv_GetSave;
        private DataGridViewComboBoxColumn dtv_ISNEEDFEEL;
        private DataGridViewTextBoxColumn dtv_Name;
        private DataGridViewTextBoxColumn dtv_NOQTYFLAG;
        private DataGridViewTextBoxColumn dtv_OUTGETMEDDAYS;
        private DataGridViewTextBoxColumn dtv_OUTGETMEDDAYSSave;
        private DataGridViewComboBoxColumn dtv_RATETYPE_INT;
        private DataGridViewTextBoxColumn dtv_RecipeNo;
        private DataGridViewTextBoxColumn dtv_Remark;
        private DataGridViewTextBoxColumn dtv_Stop;
        private DataGridViewTextBoxColumn dtv_UseType;
        private DataGridViewTextBoxColumn dtv_method;
        private DataGridViewTextBoxColumn colorderdicid;
        private DataGridViewTextBoxColumn colpartid;
        private DataGridViewTextBoxColumn colsampleid;
        private DataGridViewTextBoxColumn coldosetypeid;
        /// <summary>
        /// Builds the controls, then starts timer1. Each tick invalidates the form, and the form
        /// disposes the timer in FormClosed.
        /// </summary>
        public frmCpEditOrder()
        {
            this.InitializeComponent();
            this.timer1.Start();
        }

        /// <summary>
        /// Appends one blank row, but only when the last row has at least one non-null cell.
        /// Repeated ChangeTab calls on an untouched trailing row therefore do not stack empty rows.
        /// With zero rows the index is -1 and nothing happens. Example: if the last row's only
        /// non-null cell is in column 5, the scan stops there and a row is added.
        /// </summary>
        public void AddNewRow()
        {
            int index = this.m_dtvGroupDetail.RowCount - 1;
            if (index >= 0)
            {
                bool flag = false;
                for (int i = 0; i < this.m_dtvGroupDetail.Columns.Count; i++)
                {
                    if (this.m_dtvGroupDetail[i, index].Value != null)
                    {
                        flag = true;
                        break;
                    }
                    flag = false;
                }
                if (flag)
                {
                    this.m_dtvGroupDetail.Rows.Add();
                    // Rows.Add can move the current cell, so it is reset to the cell just edited.
                    this.m_dtvGroupDetail.CurrentCell = this.m_Cell;
                }
            }
        }

        /// <summary>
        /// Stores the cell as the order's ATTACHTIMES integer. A null or non-numeric value throws
        /// inside the try, and the old value stays.
        /// </summary>
        private void ATTACHTIMES_Leave()
        {
            // This checks the base reference; m_objController is the same object once
            // CreateController has run.
            if (this.objController != null)
            {
                clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
                try
                {
                    theRowOrder.m_intATTACHTIMES_INT = int.Parse(this.m_Cell.Value.ToString());
                }
                catch
                {
                }
                this.ChangeTab();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnNurseAdd_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthCpNurseAddToListview();
            this.m_txtNurse.Focus();
        }

        private void btnNurseDel_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthNurseDelSingleRow();
        }

        /// <summary>
        /// Clears every grid row, adds one empty row and puts the cursor in its first cell. The
        /// grid disallows user-added rows, so rows appear only through code like this.
        /// </summary>
        private void btnOrderAdd_Click(object sender, EventArgs e)
        {
            this.m_dtvGroupDetail.Rows.Clear();
            this.m_dtvGroupDetail.Rows.Add();
            if (this.m_dtvGroupDetail.RowCount == 0)
            {
                this.m_dtvGroupDetail.Rows.Add();
            }
            this.m_dtvGroupDetail.CurrentCell = this.m_dtvGroupDetail.Rows[0].Cells[0];
            this.m_dtvGroupDetail.Focus();
        }

        private void btnOrderDelSingle_Click(object sender, EventArgs e)
        {
            this.m_objController.m_GroupDtailDel();
        }

        /// <summary>
        /// DialogResult is set to OK only when the controller's save returns a positive count.
        /// Otherwise the form stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            long num = this.m_objController.m_lngSaveCpAllInfo();
            if (num > 0L)
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        private void btnTreatAdd_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthCpTreatAddToListview();
            this.m_txtTreatMent.Focus();
        }

        private void btnTreatDel_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthTreatDelSingleRow();
        }

        /// <summary>
        /// Sets the check state on every descendant by recursing depth-first. The AfterCheck events
        /// these assignments raise have Action Unknown, and m_checkedTreeViewEmr_AfterCheck ignores
        /// them, so no re-entry occurs.
        /// </summary>
        public void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        /// <summary>
        /// Adds a trailing row if the last one has data, then has the controller rebind the current
        /// order to the grid (null argument). Does nothing before the controller exists.
        /// </summary>
        private void ChangeTab()
        {
            if (this.objController != null)
            {
                this.AddNewRow();
                this.m_objController.BindTheOrderToView(null);
            }
        }

        /// <summary>
        /// Called by the base form. Both controller fields end up on one instance, and the
        /// controller receives this form through Set_GUI_Apperance.
        /// </summary>
        public override void CreateController()
        {
            this.m_objController = new clsCtl_CpEditOrder();
            base.objController = this.m_objController;
            base.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Passes the checkbox state straight to the controller, which checks or clears the whole
        /// tree.
        /// </summary>
        private void ctlCheckBox1_IsCheckedChanged(object sender, bool e)
        {
            if (e)
            {
                this.m_objController.m_mthInitCheckedListBoxEmr(true);
            }
            else
            {
                this.m_objController.m_mthInitCheckedListBoxEmr(false);
            }
        }

        /// <summary>
        /// Overload used by double-click and the Enter key. It acts only on the cnid_chr column. A
        /// null value becomes "" through the catch, and unlike the event-args overload it still
        /// sends empty text to the controller's category lookup.
        /// </summary>
        private void EnterTheCNIDValue(DataGridViewCell e)
        {
            string str = this.m_dtvGroupDetail.Columns[e.ColumnIndex].Name;
            if (str == "cnid_chr")
            {
                this.m_Cell = this.m_dtvGroupDetail[e.ColumnIndex, e.RowIndex];
                if (this.m_Cell != null)
                {
                    string str2 = "";
                    try
                    {
                        str2 = this.m_Cell.Value.ToString().Trim();
                    }
                    catch
                    {
                        str2 = "";
                    }
                    // A positive result from the controller's category lookup means the pop-up
                    // category list is placed under the cell and focused.
                    if (this.m_objController.m_GetOrderClassNew(str2, e.RowIndex) > 0L)
                    {
                        try
                        {
                            Point point;
                            // The cell rectangle is relative to the grid, so the grid's location
                            // is added. Example: a cell at (100,50) with height 28 in the grid at
                            // (238,368) puts the list at (338,446).
                            Point location = this.m_dtvGroupDetail.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                            point = new Point(location.X + this.m_dtvGroupDetail.Location.X, this.m_dtvGroupDetail.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location.Y + this.m_dtvGroupDetail.Location.Y);
                            point.Y += this.m_dtvGroupDetail.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Height;
                            this.listView3.Location = point;
                            this.row = e.RowIndex;
                            this.listView3.Show();
                            this.listView3.BringToFront();
                            // If the controller filled no items, this index throws and the catch
                            // skips the remaining focus steps.
                            this.listView3.Items[0].Selected = true;
                            this.listView3.Select();
                            this.listView3.Focus();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overload used after an edit ends. A blank value is written back as "" and no lookup
        /// runs. Non-blank text goes to the controller, and on success the category list opens
        /// under the cell as in the other overload.
        /// </summary>
        private void EnterTheCNIDValue(DataGridViewCellEventArgs e)
        {
            string str = this.m_dtvGroupDetail.Columns[e.ColumnIndex].Name;
            if (str == "cnid_chr")
            {
                this.m_Cell = this.m_dtvGroupDetail[e.ColumnIndex, e.RowIndex];
                if (this.m_Cell != null)
                {
                    string str2 = "";
                    try
                    {
                        str2 = this.m_Cell.Value.ToString().Trim();
                    }
                    catch
                    {
                        str2 = "";
                    }
                    if (string.IsNullOrEmpty(str2))
                    {
                        try
                        {
                            this.m_Cell.Value = "";
                        }
                        catch
                        {
                            this.m_Cell.Value = "";
                        }
                    }
                    else if (this.m_objController.m_GetOrderClassNew(str2, e.RowIndex) > 0L)
                    {
                        try
                        {
                            Point point;
                            Point location = this.m_dtvGroupDetail.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                            point = new Point(location.X + this.m_dtvGroupDetail.Location.X, this.m_dtvGroupDetail.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location.Y + this.m_dtvGroupDetail.Location.Y);
                            point.Y += this.m_dtvGroupDetail.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Height;
                            this.listView3.Location = point;
                            this.row = e.RowIndex;
                            this.listView3.Show();
                            this.listView3.BringToFront();
                            this.listView3.Items[0].Selected = true;
                            this.listView3.Select();
                            this.listView3.Focus();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the handler by the current cell's column Name, not by e's indices. Column names
        /// not listed fall through and do nothing, as does a null cell. Renaming a column's Name in
        /// InitializeComponent silently detaches its handler.
        /// </summary>
        private void EnterTheValue(DataGridViewCellEventArgs e)
        {
            int columnIndex = this.m_dtvGroupDetail.CurrentCell.ColumnIndex;
            int rowIndex = this.m_dtvGroupDetail.CurrentCell.RowIndex;
            this.m_Cell = this.m_dtvGroupDetail[columnIndex, rowIndex];
            string name = this.m_dtvGroupDetail.Columns[columnIndex].Name;
            if (this.m_Cell != null)
            {
                switch (name)
                {
                    case "dtv_RecipeNo":
                        this.RecipeNo_Leave();
                        return;

                    case "dtv_ExecuteType":
                        this.ExecuteType_Leave();
                        return;

                    case "dtv_Name":
                        this.NameLease();
                        return;

                    case "dtv_Dosage":
                        this.Dosage_Leave();
                        return;

                    case "dtv_Get":
                        this.Get_Leave();
                        return;

                    case "dtv_OUTGETMEDDAYS":
                        this.OUTGETMEDDAYS_Leave();
                        return;

                    case "dtv_ATTACHTIMES_INT":
                        this.ATTACHTIMES_Leave();
                        return;

                    case "dtv_RATETYPE_INT":
                        this.m_cboRateType_Leave(null, null);
                        return;

                    case "dtv_ISNEEDFEEL":
                        this.m_cboISNEEDFEEL_Leave(null, null);
                        return;

                    case "dtv_method":
                        this.TheMethodLease();
                        return;

                    case "dtv_UseType":
                        this.UsageTypeLease();
                        return;

                    case "dtv_Freq":
                        this.FreqLease();
                        return;

                    case "dtv_ExecTimes":
                        this.ExecTimesLeave();
                        return;

                    case "dtv_Remark":
                        this.RemarkLeave();
                        return;

                    // Only this branch passes the event args, so it uses the overload that skips
                    // lookup for blank text.
                    case "cnid_chr":
                        this.EnterTheCNIDValue(e);
                        return;

                    case "colExplain":
                        this.ExplainLeave();
                        return;
                }
            }
        }

        /// <summary>
        /// Copies the text as-is into the order's execute time. A null cell leaves the previous
        /// value.
        /// </summary>
        private void ExecTimesLeave()
        {
            clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
            if (this.m_Cell.Value != null)
            {
                theRowOrder.m_strExeTime = this.m_Cell.Value.ToString();
            }
        }

        /// <summary>
        /// The three items in dtv_ExecuteType's list map to 1, 2 and 3 in the order they are added.
        /// Other text leaves the type unchanged. SetTheATTACHTIMES tests for 1 and
        /// SetTheOUTGETMEDDAYS for 3, so this value decides whether those columns are prefilled.
        /// </summary>
        private void ExecuteType_Leave()
        {
            if (this.objController != null)
            {
                clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
                try
                {
                    string str = this.m_Cell.Value.ToString().Trim();
                    switch (str)
                    {
                        case "长期":
                            theRowOrder.m_intExecuteType = 1;
                            break;

                        case "临时":
                            theRowOrder.m_intExecuteType = 2;
                            break;

                        case "带药":
                            theRowOrder.m_intExecuteType = 3;
                            break;
                    }
                }
                catch
                {
                }
                this.ChangeTab();
            }
        }

        /// <summary>
        /// m_Cell here is the colExplain cell of the same row, so the value is trimmed and copied
        /// into both Value and Tag before ChangeTab. A null value skips all of this.
        /// </summary>
        private void ExplainLeave()
        {
            if (this.m_Cell.Value != null)
            {
                if (this.m_Cell.Value.ToString().Trim() == this.m_dtvGroupDetail.Rows[this.m_Cell.RowIndex].Cells["colExplain"].Value.ToString().Trim())
                {
                    this.m_Cell.Value = this.m_dtvGroupDetail.Rows[this.m_Cell.RowIndex].Cells["colExplain"].Value.ToString().Trim();
                    this.m_Cell.Tag = this.m_dtvGroupDetail.Rows[this.m_Cell.RowIndex].Cells["colExplain"].Value.ToString().Trim();
                    this.ChangeTab();
                }
            }
        }

        /// <summary>
        /// Parses the cell as decimal into the dosage, keeping the old value on failure. It then
        /// passes the row order by ref to the controller's SetTheOrderGetMoust before rebinding.
        /// </summary>
        private void Dosage_Leave()
        {
            if (this.objController != null)
            {
                clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
                try
                {
                    theRowOrder.m_dmlDosage = Convert.ToDecimal(this.m_Cell.Value.ToString());
                }
                catch
                {
                }
                this.m_objController.SetTheOrderGetMoust(ref theRowOrder);
                this.ChangeTab();
            }
        }

        /// <summary>
        /// Sets list state 2 first, so a later pick in m_lstDataList goes to the controller's
        /// m_FreqLease. The typed text, or "" when null, is the filter.
        /// </summary>
        private void FreqLease()
        {
            string str = "";
            try
            {
                str = this.m_Cell.Value.ToString();
            }
            catch
            {
            }
            this.m_intListState = 2;
            this.m_objController.GetTheFreqList(str);
        }

        /// <summary>
        /// Stops the repaint timer from outliving the form.
        /// </summary>
        private void frmCpEditOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.timer1.Dispose();
        }

        /// <summary>
        /// Initialises the controller in sequence: categories and explanations, then the first of
        /// the six search modes, order categories, special categories, role, control settings, the
        /// node's stored info, and storage settings.
        /// </summary>
        private void frmCpEditOrder_Load(object sender, EventArgs e)
        {
            ((clsCtl_CpEditOrder)this.objController).m_GetOrderClass();
            ((clsCtl_CpEditOrder)this.objController).m_GetExplain();
            this.seachClass.SelectedIndex = 0;
            ((clsCtl_CpEditOrder)this.objController).m_Loadm_lngGetOrderCate();
            ((clsCtl_CpEditOrder)this.objController).SetSPECORDERCATE();
            ((clsCtl_CpEditOrder)this.objController).GetTheSystemRole();
            ((clsCtl_CpEditOrder)this.objController).GetTheControl();
            ((clsCtl_CpEditOrder)this.objController).m_mthCpGetAllInfo();
            ((clsCtl_CpEditOrder)this.objController).m_mthGetStorageSetting();
        }

        private void frmCpEditOrder_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Opens the category finder modally. On OK the name goes into the cell's Value and the ID
        /// into its Tag. ChangeTab runs whatever the result.
        /// </summary>
        private void GetOrderClassFrom()
        {
            frmCpFindOrderClass class2 = new frmCpFindOrderClass();
            DialogResult result = class2.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.m_Cell.Value = class2.OrderClassName;
                this.m_Cell.Tag = class2.OrderClassID;
                class2.Close();
            }
            this.ChangeTab();
        }

        /// <summary>
        /// Parses the cell as an integer into the order's m_dmlGet. A decimal string such as "1.5"
        /// fails int.Parse, and the old value stays.
        /// </summary>
        private void Get_Leave()
        {
            if (this.objController != null)
            {
                clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
                try
                {
                    theRowOrder.m_dmlGet = int.Parse(this.m_Cell.Value.ToString());
                }
                catch
                {
                }
                this.ChangeTab();
            }
        }

        /// <summary>
        /// Disposes the designer container (which holds timer1), then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls. The grid gets 30 columns, several of them hidden ID,
        /// unit and *Save columns. Each column's Name string must match the cases in EnterTheValue
        /// and CellBeginEdit. The grid disallows user-added rows and starts editing on cell entry.
        /// Both pop-up lists start hidden and are placed at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ListViewItem item = new ListViewItem("");
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            this.pnlTitle = new Panel();
            this.panel3 = new Panel();
            this.label4 = new Label();
            this.m_btnPastOrder = new Button();
            this.m_btnClear = new Button();
            this.m_btnExit = new Button();
            this.m_btnCopyOrder = new Button();
            this.m_btnSave = new Button();
            this.listView3 = new ListView();
            this.columnHeader14 = new ColumnHeader();
            this.columnHeader15 = new ColumnHeader();
            this.columnHeader16 = new ColumnHeader();
            this.label3 = new Label();
            this.m_txtOrderCate = new ctlFindTextBox();
            this.m_txtOrderName = new ctlTextBoxItemSelected();
            this.m_lstDataList = new ListView();
            this.c_NO = new ColumnHeader();
            this.c_Name = new ColumnHeader();
            this.m_dtvGroupDetail = new MyDataGridView();
            this.label2 = new Label();
            this.seachClass = new ComboBox();
            this.btnOrderSingDel = new Button();
            this.btnNewOrder = new Button();
            this.m_btnTreatClear = new Button();
            this.m_btnTreatModify = new Button();
            this.m_btnTreatDelSingle = new Button();
            this.m_btnTreatAdd = new Button();
            this.m_txtTreatMent = new TextBox();
            this.label30 = new Label();
            this.m_lsvTreat = new ListView();
            this.colTreat = new ColumnHeader();
            this.m_btnNurseClear = new Button();
            this.m_btnNurseModify = new Button();
            this.m_btnNurseDelSigle = new Button();
            this.m_txtNurse = new TextBox();
            this.m_btnNurseAdd = new Button();
            this.label1 = new Label();
            this.m_lsvNurse = new ListView();
            this.colNurse = new ColumnHeader();
            this.panel1 = new Panel();
            this.ctlCheckBox1 = new global::Cp.Dict.Gui.ctlCheckBox();
            this.m_checkedTreeViewEmr = new TreeView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new Panel();
            this.panel4 = new Panel();
            this.label5 = new Label();
            this.panel5 = new Panel();
            this.panel6 = new Panel();
            this.label6 = new Label();
            this.panel7 = new Panel();
            this.panel8 = new Panel();
            this.label7 = new Label();
            this.dtv_RecipeNo = new DataGridViewTextBoxColumn();
            this.dtv_ExecuteType = new DataGridViewComboBoxColumn();
            this.dtv_Name = new DataGridViewTextBoxColumn();
            this.dtv_method = new DataGridViewTextBoxColumn();
            this.dtv_Dosage = new DataGridViewTextBoxColumn();
            this.dtv_UseType = new DataGridViewTextBoxColumn();
            this.dtv_Freq = new DataGridViewTextBoxColumn();
            this.dtv_Get = new DataGridViewTextBoxColumn();
            this.colOrderEveryDay = new DataGridViewComboBoxColumn();
            this.dtv_OUTGETMEDDAYS = new DataGridViewTextBoxColumn();
            this.dtv_ATTACHTIMES_INT = new DataGridViewTextBoxColumn();
            this.dtv_ISNEEDFEEL = new DataGridViewComboBoxColumn();
            this.dtv_RATETYPE_INT = new DataGridViewComboBoxColumn();
            this.dtv_Stop = new DataGridViewTextBoxColumn();
            this.dtv_NOQTYFLAG = new DataGridViewTextBoxColumn();
            this.dtv_ExecTimes = new DataGridViewTextBoxColumn();
            this.dtv_Remark = new DataGridViewTextBoxColumn();
            this.dtv_DosageSave = new DataGridViewTextBoxColumn();
            this.dtv_FreqSave = new DataGridViewTextBoxColumn();
            this.dtv_GetSave = new DataGridViewTextBoxColumn();
            this.dtv_OUTGETMEDDAYSSave = new DataGridViewTextBoxColumn();
            this.colUseUnit = new DataGridViewTextBoxColumn();
            this.colGetUnit = new DataGridViewTextBoxColumn();
            this.colorderdicid = new DataGridViewTextBoxColumn();
            this.colpartid = new DataGridViewTextBoxColumn();
            this.colsampleid = new DataGridViewTextBoxColumn();
            this.coldosetypeid = new DataGridViewTextBoxColumn();
            this.cnid_chr = new DataGridViewTextBoxColumn();
            this.colExplain = new frmCpEditOrder.DataGridViewComboEditBoxColumn();
            this.ColUse_dec = new DataGridViewTextBoxColumn();
            this.pnlTitle.SuspendLayout();
            ((ISupportInitialize)this.m_dtvGroupDetail).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            base.SuspendLayout();
            this.pnlTitle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.pnlTitle.BorderStyle = BorderStyle.FixedSingle;
            this.pnlTitle.Controls.Add(this.panel3);
            this.pnlTitle.Controls.Add(this.label4);
            this.pnlTitle.Controls.Add(this.m_btnPastOrder);
            this.pnlTitle.Controls.Add(this.m_btnClear);
            this.pnlTitle.Controls.Add(this.m_btnExit);
            this.pnlTitle.Controls.Add(this.m_btnCopyOrder);
            this.pnlTitle.Controls.Add(this.m_btnSave);
            this.pnlTitle.Location = new System.Drawing.Point(236, 12);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(806, 43);
            this.pnlTitle.TabIndex = 30;
            this.panel3.Location = new System.Drawing.Point(313, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(4, 0x21);
            this.panel3.TabIndex = 30;
            this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.Location = new System.Drawing.Point(0x161, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x3b, 0x11);
            this.label4.TabIndex = 0x1d;
            this.label4.Text = "快捷操作:";
            this.m_btnPastOrder.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.m_btnPastOrder.FlatStyle = FlatStyle.Flat;
            this.m_btnPastOrder.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.m_btnPastOrder.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.m_btnPastOrder.Location = new System.Drawing.Point(510, 7);
            this.m_btnPastOrder.Name = "m_btnPastOrder";
            this.m_btnPastOrder.Size = new System.Drawing.Size(80, 30);
            this.m_btnPastOrder.TabIndex = 0x1c;
            this.m_btnPastOrder.Text = "粘贴医嘱";
            this.m_btnPastOrder.UseVisualStyleBackColor = true;
            this.m_btnPastOrder.Click += new EventHandler(this.m_btnPastOrder_Click);
            this.m_btnClear.FlatAppearance.BorderSize = 0;
            this.m_btnClear.FlatStyle = FlatStyle.Flat;
            this.m_btnClear.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnClear.Image = global::Cp.Dict.Gui.Properties.Resources.清空;
            this.m_btnClear.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btnClear.Location = new System.Drawing.Point(0x2d, 7);
            this.m_btnClear.Name = "m_btnClear";
            this.m_btnClear.Size = new System.Drawing.Size(0x48, 0x1b);
            this.m_btnClear.TabIndex = 0x1a;
            this.m_btnClear.Text = "    清空";
            this.m_btnClear.UseVisualStyleBackColor = true;
            this.m_btnClear.Click += new EventHandler(this.m_btnClear_Click);
            this.m_btnExit.FlatAppearance.BorderSize = 0;
            this.m_btnExit.FlatStyle = FlatStyle.Flat;
            this.m_btnExit.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnExit.Image = global::Cp.Dict.Gui.Properties.Resources.退出;
            this.m_btnExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btnExit.Location = new System.Drawing.Point(0xc9, 7);
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new System.Drawing.Size(0x48, 0x1b);
            this.m_btnExit.TabIndex = 0x15;
            this.m_btnExit.Text = "    退出";
            this.m_btnExit.UseVisualStyleBackColor = true;
            this.m_btnExit.Click += new EventHandler(this.btnExit_Click);
            this.m_btnCopyOrder.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.m_btnCopyOrder.FlatStyle = FlatStyle.Flat;
            this.m_btnCopyOrder.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.m_btnCopyOrder.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.m_btnCopyOrder.Location = new System.Drawing.Point(0x1a2, 7);
            this.m_btnCopyOrder.Name = "m_btnCopyOrder";
            this.m_btnCopyOrder.Size = new System.Drawing.Size(80, 30);
            this.m_btnCopyOrder.TabIndex = 0x1b;
            this.m_btnCopyOrder.Text = "复制医嘱";
            this.m_btnCopyOrder.UseVisualStyleBackColor = true;
            this.m_btnCopyOrder.Click += new EventHandler(this.m_btnCopyOrder_Click);
            this.m_btnSave.FlatAppearance.BorderSize = 0;
            this.m_btnSave.FlatStyle = FlatStyle.Flat;
            this.m_btnSave.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnSave.Image = global::Cp.Dict.Gui.Properties.Resources.保存;
            this.m_btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_btnSave.Location = new System.Drawing.Point(0x7b, 7);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(0x48, 0x1b);
            this.m_btnSave.TabIndex = 8;
            this.m_btnSave.Text = "    保存";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new EventHandler(this.btnSave_Click);
            this.listView3.BorderStyle = BorderStyle.FixedSingle;
            this.listView3.Columns.AddRange(new ColumnHeader[] { this.columnHeader14, this.columnHeader15, this.columnHeader16 });
            this.listView3.FullRowSelect = true;
            this.listView3.GridLines = true;
            this.listView3.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView3.Location = new System.Drawing.Point(0x30f, 400);
            this.listView3.MultiSelect = false;
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(0xd0, 0x80);
            this.listView3.TabIndex = 0xa5;
            this.listView3.UseCompatibleStateImageBehavior = false;
            this.listView3.View = View.Details;
            this.listView3.Visible = false;
            this.listView3.DoubleClick += new EventHandler(this.listView3_DoubleClick);
            this.listView3.KeyDown += new KeyEventHandler(this.listView3_KeyDown);
            this.listView3.Leave += new EventHandler(this.listView3_Leave);
            this.columnHeader14.Text = "医嘱分类ID";
            this.columnHeader14.Width = 0;
            this.columnHeader15.Text = "拼音码";
            this.columnHeader15.Width = 0;
            this.columnHeader16.Text = "医嘱分类名称";
            this.columnHeader16.Width = 0xc2;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0xbb, 0x37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x41, 12);
            this.label3.TabIndex = 0xa9;
            this.label3.Text = "医嘱类型：";
            this.m_txtOrderCate.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_txtOrderCate.Location = new System.Drawing.Point(0xfd, 50);
            this.m_txtOrderCate.MaxLength = 20;
            this.m_txtOrderCate.Name = "m_txtOrderCate";
            this.m_txtOrderCate.Size = new System.Drawing.Size(0x43, 0x15);
            this.m_txtOrderCate.TabIndex = 0xa8;
            this.m_txtOrderCate.m_evtFindItem += new EventHandler_OnFindItem(this.m_txtOrderCate_m_evtFindItem);
            this.m_txtOrderCate.m_evtSelectItem += new EventHandler_OnSelectItem(this.m_txtOrderCate_m_evtSelectItem);
            this.m_txtOrderCate.m_evtInitListView += new EventHandler_InitListView(this.m_txtOrderCate_m_evtInitListView);
            this.m_txtOrderName.blEmptyDefaultString = true;
            this.m_txtOrderName.DisplayMember = "";
            this.m_txtOrderName.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_txtOrderName.IsEnterShow = true;
            this.m_txtOrderName.Location = new System.Drawing.Point(0x156, 0x30);
            this.m_txtOrderName.m_objTag = item;
            this.m_txtOrderName.MaxLength = 0x19;
            this.m_txtOrderName.Name = "m_txtOrderName";
            this.m_txtOrderName.SelectedValue = "";
            this.m_txtOrderName.Size = new System.Drawing.Size(0x63, 0x17);
            this.m_txtOrderName.TabIndex = 0xa7;
            this.m_txtOrderName.Tag = item;
            this.m_txtOrderName.Visible = false;
            this.m_lstDataList.BackColor = Color.White;
            this.m_lstDataList.Columns.AddRange(new ColumnHeader[] { this.c_NO, this.c_Name });
            this.m_lstDataList.FullRowSelect = true;
            this.m_lstDataList.Location = new System.Drawing.Point(310, 0x19b);
            this.m_lstDataList.MultiSelect = false;
            this.m_lstDataList.Name = "m_lstDataList";
            this.m_lstDataList.Size = new System.Drawing.Size(0x241, 100);
            this.m_lstDataList.TabIndex = 0xa6;
            this.m_lstDataList.UseCompatibleStateImageBehavior = false;
            this.m_lstDataList.View = View.Details;
            this.m_lstDataList.Visible = false;
            this.m_lstDataList.DoubleClick += new EventHandler(this.m_lstDataList_DoubleClick);
            this.m_lstDataList.KeyDown += new KeyEventHandler(this.m_lstDataList_KeyDown);
            this.m_lstDataList.Leave += new EventHandler(this.m_lstDataList_Leave);
            this.c_NO.Text = "项目代码";
            this.c_NO.Width = 0x70;
            this.c_Name.Text = "项目名称";
            this.c_Name.Width = 0xe4;
            this.m_dtvGroupDetail.AllowUserToAddRows = false;
            this.m_dtvGroupDetail.Anchor = (AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top);
            this.m_dtvGroupDetail.BackgroundColor = Color.White;
            this.m_dtvGroupDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dtvGroupDetail.Columns.AddRange(new DataGridViewColumn[] { 
                this.dtv_RecipeNo, this.dtv_ExecuteType, this.dtv_Name, this.dtv_method, this.dtv_Dosage, this.dtv_UseType, this.dtv_Freq, this.dtv_Get, this.colOrderEveryDay, this.dtv_OUTGETMEDDAYS, 
                this.dtv_ATTACHTIMES_INT, this.dtv_ISNEEDFEEL, this.dtv_RATETYPE_INT, this.dtv_Stop, this.dtv_NOQTYFLAG, this.dtv_ExecTimes, this.dtv_Remark, this.dtv_DosageSave, this.dtv_FreqSave, this.dtv_GetSave, 
                this.dtv_OUTGETMEDDAYSSave, this.colUseUnit, this.colGetUnit, this.colorderdicid, this.colpartid, this.colsampleid, this.coldosetypeid, this.cnid_chr, this.colExplain, this.ColUse_dec
             });
            this.m_dtvGroupDetail.EditMode = DataGridViewEditMode.EditOnEnter;
            this.m_dtvGroupDetail.Location = new System.Drawing.Point(0xee, 0x170);
            this.m_dtvGroupDetail.MultiSelect = false;
            this.m_dtvGroupDetail.Name = "m_dtvGroupDetail";
            this.m_dtvGroupDetail.RowHeadersVisible = false;
            this.m_dtvGroupDetail.RowHeadersWidth = 20;
            this.m_dtvGroupDetail.RowTemplate.Height = 0x1c;
            this.m_dtvGroupDetail.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.m_dtvGroupDetail.Size = new System.Drawing.Size(0x324, 0xdf);
            this.m_dtvGroupDetail.TabIndex = 0xa5;
            this.m_dtvGroupDetail.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.m_dtvGroupDetail_CellBeginEdit);
            this.m_dtvGroupDetail.CellDoubleClick += new DataGridViewCellEventHandler(this.m_dtvGroupDetail_CellDoubleClick);
            this.m_dtvGroupDetail.CellEndEdit += new DataGridViewCellEventHandler(this.m_dtvGroupDetail_CellEndEdit);
            this.m_dtvGroupDetail.CellValueChanged += new DataGridViewCellEventHandler(this.m_dtvGroupDetail_CellValueChanged);
            this.m_dtvGroupDetail.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.m_dtvGroupDetail_EditingControlShowing);
            this.m_dtvGroupDetail.KeyDown += new KeyEventHandler(this.m_dtvGroupDetail_KeyDown);
            this.m_dtvGroupDetail.KeyPress += new KeyPressEventHandler(this.m_dtvGroupDetail_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 0x37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x35, 12);
            this.label2.TabIndex = 30;
            this.label2.Text = "查询码：";
            this.seachClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.seachClass.FormattingEnabled = true;
            this.seachClass.Items.AddRange(new object[] { "拼音码", "五笔码", "项目名称", "用户编码", "拼音五笔码", "任意码" });
            this.seachClass.Location = new System.Drawing.Point(0x4a, 50);
            this.seachClass.Name = "seachClass";
            this.seachClass.Size = new System.Drawing.Size(100, 20);
            this.seachClass.TabIndex = 0xa4;
            this.btnOrderSingDel.BackColor = Color.White;
            this.btnOrderSingDel.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.btnOrderSingDel.FlatStyle = FlatStyle.Flat;
            this.btnOrderSingDel.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnOrderSingDel.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.btnOrderSingDel.Location = new System.Drawing.Point(0x282, 5);
            this.btnOrderSingDel.Name = "btnOrderSingDel";
            this.btnOrderSingDel.Size = new System.Drawing.Size(0x42, 0x1b);
            this.btnOrderSingDel.TabIndex = 0x19;
            this.btnOrderSingDel.Text = "删除单行";
            this.btnOrderSingDel.UseVisualStyleBackColor = false;
            this.btnOrderSingDel.Click += new EventHandler(this.btnOrderDelSingle_Click);
            this.btnNewOrder.BackColor = Color.White;
            this.btnNewOrder.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.btnNewOrder.FlatStyle = FlatStyle.Flat;
            this.btnNewOrder.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnNewOrder.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.btnNewOrder.Location = new System.Drawing.Point(0x2cf, 5);
            this.btnNewOrder.Name = "btnNewOrder";
            this.btnNewOrder.Size = new System.Drawing.Size(0x42, 0x1b);
            this.btnNewOrder.TabIndex = 0x18;
            this.btnNewOrder.Text = "清空医嘱";
            this.btnNewOrder.UseVisualStyleBackColor = false;
            this.btnNewOrder.Click += new EventHandler(this.btnOrderAdd_Click);
            this.m_btnTreatClear.BackColor = Color.White;
            this.m_btnTreatClear.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.m_btnTreatClear.FlatStyle = FlatStyle.Flat;
            this.m_btnTreatClear.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnTreatClear.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.m_btnTreatClear.Location = new System.Drawing.Point(0x142, 7);
            this.m_btnTreatClear.Name = "m_btnTreatClear";
            this.m_btnTreatClear.Size = new System.Drawing.Size(0x2c, 0x18);
            this.m_btnTreatClear.TabIndex = 0x1d;
            this.m_btnTreatClear.Text = "清空";
            this.m_btnTreatClear.UseVisualStyleBackColor = false;
            this.m_btnTreatClear.Click += new EventHandler(this.m_btnTreatClear_Click);
            this.m_btnTreatModify.BackColor = Color.White;
            this.m_btnTreatModify.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.m_btnTreatModify.FlatStyle = FlatStyle.Flat;
            this.m_btnTreatModify.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnTreatModify.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.m_btnTreatModify.Location = new System.Drawing.Point(0x110, 7);
            this.m_btnTreatModify.Name = "m_btnTreatModify";
            this.m_btnTreatModify.Size = new System.Drawing.Size(0x2c, 0x18);
            this.m_btnTreatModify.TabIndex = 0x1c;
            this.m_btnTreatModify.Text = "修改";
            this.m_btnTreatModify.UseVisualStyleBackColor = false;
            this.m_btnTreatDelSingle.BackColor = Color.White;
            this.m_btnTreatDelSingle.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.m_btnTreatDelSingle.FlatStyle = FlatStyle.Flat;
            this.m_btnTreatDelSingle.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnTreatDelSingle.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.m_btnTreatDelSingle.Location = new System.Drawing.Point(0xd4, 7);
            this.m_btnTreatDelSingle.Name = "m_btnTreatDelSingle";
            this.m_btnTreatDelSingle.Size = new System.Drawing.Size(0x36, 0x18);
            this.m_btnTreatDelSingle.TabIndex = 0x1b;
            this.m_btnTreatDelSingle.Text = "删除行";
            this.m_btnTreatDelSingle.UseVisualStyleBackColor = false;
            this.m_btnTreatDelSingle.Click += new EventHandler(this.btnTreatDel_Click);
            this.m_btnTreatAdd.BackColor = Color.White;
            this.m_btnTreatAdd.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.m_btnTreatAdd.FlatStyle = FlatStyle.Flat;
            this.m_btnTreatAdd.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnTreatAdd.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.m_btnTreatAdd.Location = new System.Drawing.Point(0xa2, 7);
            this.m_btnTreatAdd.Name = "m_btnTreatAdd";
            this.m_btnTreatAdd.Size = new System.Drawing.Size(0x2c, 0x18);
            this.m_btnTreatAdd.TabIndex = 0x1a;
            this.m_btnTreatAdd.Text = "添加";
            this.m_btnTreatAdd.UseVisualStyleBackColor = false;
            this.m_btnTreatAdd.Click += new EventHandler(this.btnTreatAdd_Click);
            this.m_txtTreatMent.Location = new System.Drawing.Point(0x4a, 0x2d);
            this.m_txtTreatMent.MaxLength = 200;
            this.m_txtTreatMent.Name = "m_txtTreatMent";
            this.m_txtTreatMent.Size = new System.Drawing.Size(0x125, 0x15);
            this.m_txtTreatMent.TabIndex = 15;
            this.m_txtTreatMent.KeyDown += new KeyEventHandler(this.txtTreatMent_KeyDown);
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(11, 0x33);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(59, 12);
            this.label30.TabIndex = 0x10;
            this.label30.Text = "诊疗描述:";
            this.m_lsvTreat.Columns.AddRange(new ColumnHeader[] { this.colTreat });
            this.m_lsvTreat.FullRowSelect = true;
            this.m_lsvTreat.Location = new System.Drawing.Point(11, 0x48);
            this.m_lsvTreat.MultiSelect = false;
            this.m_lsvTreat.Name = "m_lsvTreat";
            this.m_lsvTreat.Size = new System.Drawing.Size(0x164, 0x75);
            this.m_lsvTreat.TabIndex = 0x16;
            this.m_lsvTreat.UseCompatibleStateImageBehavior = false;
            this.m_lsvTreat.View = View.Details;
            this.colTreat.Text = "诊疗";
            this.colTreat.Width = 0x13b;
            this.m_btnNurseClear.BackColor = Color.White;
            this.m_btnNurseClear.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.m_btnNurseClear.FlatStyle = FlatStyle.Flat;
            this.m_btnNurseClear.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnNurseClear.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.m_btnNurseClear.Location = new System.Drawing.Point(310, 5);
            this.m_btnNurseClear.Name = "m_btnNurseClear";
            this.m_btnNurseClear.Size = new System.Drawing.Size(0x2c, 0x18);
            this.m_btnNurseClear.TabIndex = 0x1f;
            this.m_btnNurseClear.Text = "清空";
            this.m_btnNurseClear.UseVisualStyleBackColor = false;
            this.m_btnNurseClear.Click += new EventHandler(this.m_btnNurseClear_Click);
            this.m_btnNurseModify.BackColor = Color.White;
            this.m_btnNurseModify.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.m_btnNurseModify.FlatStyle = FlatStyle.Flat;
            this.m_btnNurseModify.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnNurseModify.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.m_btnNurseModify.Location = new System.Drawing.Point(260, 6);
            this.m_btnNurseModify.Name = "m_btnNurseModify";
            this.m_btnNurseModify.Size = new System.Drawing.Size(0x2c, 0x18);
            this.m_btnNurseModify.TabIndex = 30;
            this.m_btnNurseModify.Text = "修改";
            this.m_btnNurseModify.UseVisualStyleBackColor = false;
            this.m_btnNurseDelSigle.BackColor = Color.White;
            this.m_btnNurseDelSigle.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.m_btnNurseDelSigle.FlatStyle = FlatStyle.Flat;
            this.m_btnNurseDelSigle.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnNurseDelSigle.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.m_btnNurseDelSigle.Location = new System.Drawing.Point(0xc6, 6);
            this.m_btnNurseDelSigle.Name = "m_btnNurseDelSigle";
            this.m_btnNurseDelSigle.Size = new System.Drawing.Size(0x36, 0x18);
            this.m_btnNurseDelSigle.TabIndex = 0x1d;
            this.m_btnNurseDelSigle.Text = "删除行";
            this.m_btnNurseDelSigle.UseVisualStyleBackColor = false;
            this.m_btnNurseDelSigle.Click += new EventHandler(this.btnNurseDel_Click);
            this.m_txtNurse.Location = new System.Drawing.Point(80, 0x30);
            this.m_txtNurse.MaxLength = 200;
            this.m_txtNurse.Name = "m_txtNurse";
            this.m_txtNurse.Size = new System.Drawing.Size(0x112, 0x15);
            this.m_txtNurse.TabIndex = 15;
            this.m_txtNurse.KeyDown += new KeyEventHandler(this.txtNurse_KeyDown);
            this.m_btnNurseAdd.BackColor = Color.White;
            this.m_btnNurseAdd.FlatAppearance.BorderColor = Color.FromArgb(0xa7, 0xb1, 180);
            this.m_btnNurseAdd.FlatStyle = FlatStyle.Flat;
            this.m_btnNurseAdd.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_btnNurseAdd.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.m_btnNurseAdd.Location = new System.Drawing.Point(0x91, 6);
            this.m_btnNurseAdd.Name = "m_btnNurseAdd";
            this.m_btnNurseAdd.Size = new System.Drawing.Size(0x2c, 0x18);
            this.m_btnNurseAdd.TabIndex = 28;
            this.m_btnNurseAdd.Text = "添加";
            this.m_btnNurseAdd.UseVisualStyleBackColor = false;
            this.m_btnNurseAdd.Click += new EventHandler(this.btnNurseAdd_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 0x36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0x10;
            this.label1.Text = "护理描述:";
            this.m_lsvNurse.Columns.AddRange(new ColumnHeader[] { this.colNurse });
            this.m_lsvNurse.FullRowSelect = true;
            this.m_lsvNurse.Location = new System.Drawing.Point(0x16, 0x48);
            this.m_lsvNurse.MultiSelect = false;
            this.m_lsvNurse.Name = "m_lsvNurse";
            this.m_lsvNurse.Size = new System.Drawing.Size(0x14c, 0x75);
            this.m_lsvNurse.TabIndex = 0x16;
            this.m_lsvNurse.UseCompatibleStateImageBehavior = false;
            this.m_lsvNurse.View = View.Details;
            this.m_lsvNurse.DoubleClick += new EventHandler(this.m_lsvNurse_DoubleClick);
            this.colNurse.Text = "护理";
            this.colNurse.Width = 0x135;
            this.panel1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Top);
            this.panel1.BackColor = Color.FromArgb(0xf7, 0xf7, 0xf7);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ctlCheckBox1);
            this.panel1.Controls.Add(this.m_checkedTreeViewEmr);
            this.panel1.Location = new System.Drawing.Point(0x18, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0xbc, 0x243);
            this.panel1.TabIndex = 0x1a;
            this.ctlCheckBox1.BackColor = Color.Transparent;
            this.ctlCheckBox1.Font = new System.Drawing.Font("微软雅黑", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.ctlCheckBox1.IsChecked = false;
            this.ctlCheckBox1.Location = new System.Drawing.Point(0x16, 9);
            this.ctlCheckBox1.Name = "ctlCheckBox1";
            this.ctlCheckBox1.Size = new System.Drawing.Size(0x36, 0x10);
            this.ctlCheckBox1.strText = "全选";
            this.ctlCheckBox1.TabIndex = 0x20;
            this.ctlCheckBox1.Text = "复选框";
            this.ctlCheckBox1.IsCheckedChanged += new global::Cp.Dict.Gui.ctlCheckBox.IsCheckedChangeHandler(this.ctlCheckBox1_IsCheckedChanged);
            this.m_checkedTreeViewEmr.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.m_checkedTreeViewEmr.CheckBoxes = true;
            this.m_checkedTreeViewEmr.Location = new System.Drawing.Point(0, 0x1f);
            this.m_checkedTreeViewEmr.Name = "m_checkedTreeViewEmr";
            this.m_checkedTreeViewEmr.Size = new System.Drawing.Size(0xba, 0x279);
            this.m_checkedTreeViewEmr.TabIndex = 0x1f;
            this.m_checkedTreeViewEmr.AfterCheck += new TreeViewEventHandler(this.m_checkedTreeViewEmr_AfterCheck);
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.m_txtNurse);
            this.panel2.Controls.Add(this.m_lsvNurse);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(0xec, 0x41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(0x176, 0xca);
            this.panel2.TabIndex = 0x20;
            this.panel4.BackColor = Color.FromArgb(0xdb, 0xe6, 0xec);
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.m_btnNurseAdd);
            this.panel4.Controls.Add(this.m_btnNurseModify);
            this.panel4.Controls.Add(this.m_btnNurseDelSigle);
            this.panel4.Controls.Add(this.m_btnNurseClear);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(372, 0x24);
            this.panel4.TabIndex = 0;
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.label5.Location = new System.Drawing.Point(17, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x35, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "护理工作";
            this.panel5.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.m_txtTreatMent);
            this.panel5.Controls.Add(this.label30);
            this.panel5.Controls.Add(this.m_lsvTreat);
            this.panel5.Location = new System.Drawing.Point(657, 0x41);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(0x181, 0xca);
            this.panel5.TabIndex = 33;
            this.panel6.BackColor = Color.FromArgb(0xdb, 0xe6, 0xec);
            this.panel6.BorderStyle = BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.m_btnTreatClear);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.m_btnTreatModify);
            this.panel6.Controls.Add(this.m_btnTreatDelSingle);
            this.panel6.Controls.Add(this.m_btnTreatAdd);
            this.panel6.Dock = DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(383, 0x24);
            this.panel6.TabIndex = 0;
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.label6.Location = new System.Drawing.Point(17, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x35, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "诊疗工作";
            this.panel7.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.panel7.BorderStyle = BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.label2);
            this.panel7.Controls.Add(this.m_txtOrderCate);
            this.panel7.Controls.Add(this.m_txtOrderName);
            this.panel7.Controls.Add(this.seachClass);
            this.panel7.Location = new System.Drawing.Point(0xec, 0x111);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(806, 0x59);
            this.panel7.TabIndex = 0x21;
            this.panel8.BackColor = Color.FromArgb(0xdb, 0xe6, 0xec);
            this.panel8.BorderStyle = BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.label7);
            this.panel8.Controls.Add(this.btnOrderSingDel);
            this.panel8.Controls.Add(this.btnNewOrder);
            this.panel8.Dock = DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(804, 0x24);
            this.panel8.TabIndex = 0;
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.FromArgb(90, 0x67, 0x75);
            this.label7.Location = new System.Drawing.Point(17, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x35, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "医嘱信息";
            style.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.dtv_RecipeNo.DefaultCellStyle = style;
            this.dtv_RecipeNo.HeaderText = "方";
            this.dtv_RecipeNo.Name = "dtv_RecipeNo";
            this.dtv_RecipeNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_RecipeNo.Width = 20;
            this.dtv_ExecuteType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dtv_ExecuteType.HeaderText = "类型";
            this.dtv_ExecuteType.Items.AddRange(new object[] { "长期", "临时", "带药" });
            this.dtv_ExecuteType.Name = "dtv_ExecuteType";
            this.dtv_ExecuteType.Resizable = DataGridViewTriState.True;
            this.dtv_ExecuteType.Width = 40;
            this.dtv_Name.HeaderText = "项目名称";
            this.dtv_Name.Name = "dtv_Name";
            this.dtv_Name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_Name.Width = 150;
            style2.SelectionBackColor = Color.White;
            style2.SelectionForeColor = Color.Black;
            this.dtv_method.DefaultCellStyle = style2;
            this.dtv_method.HeaderText = "方法";
            this.dtv_method.Name = "dtv_method";
            this.dtv_method.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_method.Width = 40;
            style3.SelectionBackColor = Color.White;
            style3.SelectionForeColor = Color.Black;
            this.dtv_Dosage.DefaultCellStyle = style3;
            this.dtv_Dosage.HeaderText = "用量";
            this.dtv_Dosage.Name = "dtv_Dosage";
            this.dtv_Dosage.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_Dosage.Width = 55;
            this.dtv_UseType.HeaderText = "用法";
            this.dtv_UseType.Name = "dtv_UseType";
            this.dtv_UseType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_UseType.Width = 55;
            style4.SelectionBackColor = Color.White;
            style4.SelectionForeColor = Color.Black;
            this.dtv_Freq.DefaultCellStyle = style4;
            this.dtv_Freq.HeaderText = "频率";
            this.dtv_Freq.Name = "dtv_Freq";
            this.dtv_Freq.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_Freq.Width = 40;
            style5.SelectionBackColor = Color.White;
            style5.SelectionForeColor = Color.Black;
            this.dtv_Get.DefaultCellStyle = style5;
            this.dtv_Get.HeaderText = "数量";
            this.dtv_Get.Name = "dtv_Get";
            this.dtv_Get.ReadOnly = true;
            this.dtv_Get.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_Get.Width = 40;
            this.colOrderEveryDay.HeaderText = "每天使用";
            this.colOrderEveryDay.Items.AddRange(new object[] { "是", "否" });
            this.colOrderEveryDay.Name = "colOrderEveryDay";
            this.colOrderEveryDay.Visible = false;
            this.colOrderEveryDay.Width = 80;
            this.dtv_OUTGETMEDDAYS.HeaderText = "天数";
            this.dtv_OUTGETMEDDAYS.Name = "dtv_OUTGETMEDDAYS";
            this.dtv_OUTGETMEDDAYS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_OUTGETMEDDAYS.Width = 35;
            this.dtv_ATTACHTIMES_INT.HeaderText = "补次次数";
            this.dtv_ATTACHTIMES_INT.Name = "dtv_ATTACHTIMES_INT";
            this.dtv_ATTACHTIMES_INT.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_ATTACHTIMES_INT.Width = 70;
            this.dtv_ISNEEDFEEL.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dtv_ISNEEDFEEL.HeaderText = "皮试";
            this.dtv_ISNEEDFEEL.Items.AddRange(new object[] { "是", "否" });
            this.dtv_ISNEEDFEEL.Name = "dtv_ISNEEDFEEL";
            this.dtv_ISNEEDFEEL.Resizable = DataGridViewTriState.True;
            this.dtv_ISNEEDFEEL.Width = 35;
            this.dtv_RATETYPE_INT.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dtv_RATETYPE_INT.HeaderText = "自备";
            this.dtv_RATETYPE_INT.Items.AddRange(new object[] { "是", "否" });
            this.dtv_RATETYPE_INT.Name = "dtv_RATETYPE_INT";
            this.dtv_RATETYPE_INT.Resizable = DataGridViewTriState.True;
            this.dtv_RATETYPE_INT.Width = 35;
            this.dtv_Stop.HeaderText = "停用";
            this.dtv_Stop.Name = "dtv_Stop";
            this.dtv_Stop.ReadOnly = true;
            this.dtv_Stop.Visible = false;
            this.dtv_Stop.Width = 42;
            this.dtv_NOQTYFLAG.HeaderText = "缺药";
            this.dtv_NOQTYFLAG.Name = "dtv_NOQTYFLAG";
            this.dtv_NOQTYFLAG.ReadOnly = true;
            this.dtv_NOQTYFLAG.Visible = false;
            this.dtv_NOQTYFLAG.Width = 42;
            this.dtv_ExecTimes.HeaderText = "执行时间";
            this.dtv_ExecTimes.MaxInputLength = 300;
            this.dtv_ExecTimes.Name = "dtv_ExecTimes";
            this.dtv_ExecTimes.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_ExecTimes.Width = 80;
            this.dtv_Remark.HeaderText = "说明";
            this.dtv_Remark.MaxInputLength = 200;
            this.dtv_Remark.Name = "dtv_Remark";
            this.dtv_Remark.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_Remark.Width = 80;
            this.dtv_DosageSave.HeaderText = "用量";
            this.dtv_DosageSave.Name = "dtv_DosageSave";
            this.dtv_DosageSave.ReadOnly = true;
            this.dtv_DosageSave.Visible = false;
            this.dtv_FreqSave.HeaderText = "频率";
            this.dtv_FreqSave.Name = "dtv_FreqSave";
            this.dtv_FreqSave.ReadOnly = true;
            this.dtv_FreqSave.Visible = false;
            this.dtv_GetSave.HeaderText = "数量";
            this.dtv_GetSave.Name = "dtv_GetSave";
            this.dtv_GetSave.ReadOnly = true;
            this.dtv_GetSave.Visible = false;
            this.dtv_OUTGETMEDDAYSSave.HeaderText = "出院带药天数";
            this.dtv_OUTGETMEDDAYSSave.Name = "dtv_OUTGETMEDDAYSSave";
            this.dtv_OUTGETMEDDAYSSave.ReadOnly = true;
            this.dtv_OUTGETMEDDAYSSave.Visible = false;
            this.colUseUnit.HeaderText = "用量单位";
            this.colUseUnit.Name = "colUseUnit";
            this.colUseUnit.ReadOnly = true;
            this.colUseUnit.Visible = false;
            this.colGetUnit.HeaderText = "领量单位";
            this.colGetUnit.Name = "colGetUnit";
            this.colGetUnit.ReadOnly = true;
            this.colGetUnit.Visible = false;
            this.colorderdicid.HeaderText = "诊疗项目ID";
            this.colorderdicid.Name = "colorderdicid";
            this.colorderdicid.Visible = false;
            this.colpartid.HeaderText = "检查部位ID";
            this.colpartid.Name = "colpartid";
            this.colpartid.Visible = false;
            this.colsampleid.HeaderText = "样本类型ID";
            this.colsampleid.Name = "colsampleid";
            this.colsampleid.Visible = false;
            this.coldosetypeid.HeaderText = "用药方式id";
            this.coldosetypeid.Name = "coldosetypeid";
            this.coldosetypeid.Visible = false;
            this.cnid_chr.HeaderText = "医嘱分类";
            this.cnid_chr.Name = "cnid_chr";
            this.cnid_chr.Resizable = DataGridViewTriState.True;
            this.cnid_chr.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cnid_chr.Width = 200;
            this.colExplain.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.colExplain.HeaderText = "说明";
            this.colExplain.Name = "colExplain";
            this.colExplain.Visible = false;
            this.ColUse_dec.HeaderText = "一次用量";
            this.ColUse_dec.Name = "ColUse_dec";
            this.ColUse_dec.ReadOnly = true;
            this.ColUse_dec.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColUse_dec.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new System.Drawing.Size(1065, 603);
            base.Controls.Add(this.m_lstDataList);
            base.Controls.Add(this.listView3);
            base.Controls.Add(this.m_dtvGroupDetail);
            base.Controls.Add(this.panel5);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel7);
            base.Controls.Add(this.pnlTitle);
            base.Controls.Add(this.panel1);
            base.Location = new System.Drawing.Point(0, 0);
            base.Name = "frmCpEditOrder";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "详细治疗计划编辑";
            this.FormClosed += new FormClosedEventHandler(this.frmCpEditOrder_FormClosed);
            base.Load += new EventHandler(this.frmCpEditOrder_Load);
            base.Paint += new PaintEventHandler(this.frmCpEditOrder_Paint);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((ISupportInitialize)this.m_dtvGroupDetail).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The controller handles the pick from the category pop-up list.
        /// </summary>
        private void listView3_DoubleClick(object sender, EventArgs e)
        {
            this.m_objController.m_mthListViewDoubleClick();
        }

        private void listView3_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_objController.m_mthListViewKeyDown(e);
        }

        /// <summary>
        /// Hides the category list as soon as focus leaves it.
        /// </summary>
        private void listView3_Leave(object sender, EventArgs e)
        {
            this.listView3.Hide();
        }

        /// <summary>
        /// Empties both text lists, unchecks the tree and removes every grid row without adding a
        /// replacement row.
        /// </summary>
        private void m_btnClear_Click(object sender, EventArgs e)
        {
            this.m_lsvNurse.Items.Clear();
            this.m_lsvTreat.Items.Clear();
            this.m_objController.m_mthInitCheckedListBoxEmr(false);
            this.m_dtvGroupDetail.Rows.Clear();
        }

        /// <summary>
        /// Writes "cpid:node" so that the paste button, on this or another node, can hand the same
        /// text to the controller.
        /// </summary>
        private void m_btnCopyOrder_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.m_strCpId + ":" + this.m_intNode);
        }

        /// <summary>
        /// Same effect as unchecking the tree checkbox.
        /// </summary>
        private void m_btnEmrClear_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthInitCheckedListBoxEmr(false);
        }

        /// <summary>
        /// Same effect as checking the tree checkbox.
        /// </summary>
        private void m_btnEmrSelAll_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthInitCheckedListBoxEmr(true);
        }

        private void m_btnNurseClear_Click(object sender, EventArgs e)
        {
            this.m_lsvNurse.Items.Clear();
        }

        /// <summary>
        /// Any non-empty clipboard text goes to the controller's CopyOrder, which is expected to
        /// receive the "id:node" text the copy button writes.
        /// </summary>
        private void m_btnPastOrder_Click(object sender, EventArgs e)
        {
            string text = Clipboard.GetText();
            if (text != "")
            {
                this.m_objController.CopyOrder(text);
            }
        }

        private void m_btnTreatClear_Click(object sender, EventArgs e)
        {
            this.m_lsvTreat.Items.Clear();
        }

        /// <summary>
        /// The first of this column's two items sets 1 and the second sets 0. Other text, or a null
        /// that throws, leaves the flag unchanged before rebinding.
        /// </summary>
        private void m_cboISNEEDFEEL_Leave(object sender, EventArgs e)
        {
            if (this.objController != null)
            {
                clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
                try
                {
                    string str = this.m_Cell.Value.ToString().Trim();
                    switch (str)
                    {
                        case "是":
                            theRowOrder.m_intISNEEDFEEL = 1;
                            break;

                        case "否":
                            theRowOrder.m_intISNEEDFEEL = 0;
                            break;
                    }
                }
                catch
                {
                }
                this.ChangeTab();
            }
        }

        /// <summary>
        /// Same two-item mapping as the skin-test column, written to the order's rate type.
        /// </summary>
        private void m_cboRateType_Leave(object sender, EventArgs e)
        {
            if (this.objController != null)
            {
                clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
                try
                {
                    string str = this.m_Cell.Value.ToString().Trim();
                    switch (str)
                    {
                        case "是":
                            theRowOrder.m_intRateType = 1;
                            break;

                        case "否":
                            theRowOrder.m_intRateType = 0;
                            break;
                    }
                }
                catch
                {
                }
                this.ChangeTab();
            }
        }

        /// <summary>
        /// Responds only to user checks. It pushes the new state down to all children, then checks
        /// the direct parent exactly when every sibling is checked. Example: a parent with three
        /// children, two checked, becomes checked when the user checks the third. The parent's own
        /// AfterCheck has Action Unknown, so grandparents are not updated.
        /// </summary>
        private void m_checkedTreeViewEmr_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                this.CheckAllChildNodes(e.Node, e.Node.Checked);
                bool flag = true;
                if (e.Node.Parent != null)
                {
                    for (int i = 0; i < e.Node.Parent.Nodes.Count; i++)
                    {
                        if (!e.Node.Parent.Nodes[i].Checked)
                        {
                            flag = false;
                        }
                    }
                    e.Node.Parent.Checked = flag;
                }
            }
        }

        /// <summary>
        /// Records the cell being edited and prefills listed columns from the row order, so the
        /// editor shows the stored value rather than stale text.
        /// </summary>
        private void m_dtvGroupDetail_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.m_Cell = this.m_dtvGroupDetail[e.ColumnIndex, e.RowIndex];
            string name = this.m_dtvGroupDetail.Columns[e.ColumnIndex].Name;
            if (this.m_Cell != null)
            {
                switch (name)
                {
                    case "dtv_RecipeNo":
                        this.SetTheRecipeNo(this.m_Cell);
                        return;

                    case "dtv_ExecuteType":
                        this.SetTheExecuteType(this.m_Cell);
                        return;

                    case "dtv_Dosage":
                        this.SetTheDosage(this.m_Cell);
                        return;

                    case "dtv_Get":
                        this.SetTheGet(this.m_Cell);
                        return;

                    case "dtv_OUTGETMEDDAYS":
                        this.SetTheOUTGETMEDDAYS(this.m_Cell);
                        return;

                    case "dtv_ATTACHTIMES_INT":
                        this.SetTheATTACHTIMES(this.m_Cell);
                        return;
                }
            }
        }

        /// <summary>
        /// Header double-clicks have RowIndex -1 and are ignored. Only the category column opens
        /// the lookup.
        /// </summary>
        private void m_dtvGroupDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.m_Cell = this.m_dtvGroupDetail[e.ColumnIndex, e.RowIndex];
                string name = this.m_dtvGroupDetail.Columns[e.ColumnIndex].Name;
                if (name == "cnid_chr")
                {
                    this.EnterTheCNIDValue(this.m_Cell);
                }
            }
        }

        /// <summary>
        /// All value parsing happens when an edit ends, through EnterTheValue.
        /// </summary>
        private void m_dtvGroupDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.EnterTheValue(e);
        }

        private void m_dtvGroupDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Hooks the grid's key handlers onto the text editing control, so keys typed inside an
        /// editing cell reach them too.
        /// </summary>
        private void m_dtvGroupDetail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)
            {
                TextBox control = e.Control as TextBox;
                control.KeyPress += new KeyPressEventHandler(this.m_dtvGroupDetail_KeyPress);
                control.KeyDown += new KeyEventHandler(this.m_dtvGroupDetail_KeyDown);
            }
        }

        /// <summary>
        /// Enter runs the category lookup for the current cell. The overload itself ignores other
        /// columns.
        /// </summary>
        private void m_dtvGroupDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_Cell = this.m_dtvGroupDetail.CurrentCell;
                if (this.m_Cell != null)
                {
                    this.EnterTheCNIDValue(this.m_Cell);
                }
            }
        }

        /// <summary>
        /// Same Enter handling as KeyDown, for the carriage-return character.
        /// </summary>
        private void m_dtvGroupDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.m_Cell = this.m_dtvGroupDetail.CurrentCell;
                if (this.m_Cell != null)
                {
                    this.EnterTheCNIDValue(this.m_Cell);
                }
            }
        }

        private void m_lsvNurse_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A double-click and the Enter key both route the selection through SetTheSelectListValue.
        /// </summary>
        private void m_lstDataList_DoubleClick(object sender, EventArgs e)
        {
            this.SetTheSelectListValue();
        }

        /// <summary>
        /// Escape hides the list without choosing. Enter behaves like a double-click.
        /// </summary>
        private void m_lstDataList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.m_lstDataList.Visible = false;
                    return;

                case Keys.Return:
                    this.m_lstDataList_DoubleClick(null, null);
                    return;
            }
        }

        /// <summary>
        /// Leaving the list hides it and rebinds the grid, so a trailing row is added if needed.
        /// </summary>
        private void m_lstDataList_Leave(object sender, EventArgs e)
        {
            this.m_lstDataList.Visible = false;
            this.ChangeTab();
        }

        /// <summary>
        /// Fills the category finder. The first row is an "all" entry tagged with a new, empty
        /// category object. Each non-null category follows whose user code or view name contains
        /// the trimmed search code, compared case-insensitively.
        /// </summary>
        private void m_txtOrderCate_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            clsT_aid_bih_ordercate_VO[] m_objItemArr = this.m_objController.m_objItemArr;
            ListViewItem item = lvwList.Items.Add("");
            item.SubItems.Add("全部");
            item.Tag = new clsT_aid_bih_ordercate_VO();
            if (m_objItemArr.Length > 0)
            {
                for (int i = 0; i < m_objItemArr.Length; i++)
                {
                    clsT_aid_bih_ordercate_VO _vo = m_objItemArr[i];
                    if ((_vo != null) && ((_vo.m_strUSERCODE_VCHR.ToUpper().Contains(strFindCode.ToUpper().Trim()) || _vo.m_strUSERCODE_VCHR.ToUpper().Contains(strFindCode.ToUpper().Trim())) || _vo.m_strVIEWNAME_VCHR.ToUpper().Contains(strFindCode.ToUpper().Trim())))
                    {
                        ListViewItem item2 = lvwList.Items.Add(_vo.m_strUSERCODE_VCHR);
                        item2.SubItems.Add(_vo.m_strVIEWNAME_VCHR);
                        item2.Tag = _vo;
                    }
                }
            }
        }

        /// <summary>
        /// Two columns of 60 and 100 pixels fit inside the 180-pixel list width.
        /// </summary>
        private void m_txtOrderCate_m_evtInitListView(ListView lvwList)
        {
            lvwList.Columns.Clear();
            lvwList.Width = 180;
            lvwList.Height = 260;
            lvwList.Columns.Add("USERCODE", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("Name", 100, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Shows the chosen item's second column and stores the category's ID in Tag. For the "all"
        /// row the ID comes from the empty object.
        /// </summary>
        private void m_txtOrderCate_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                this.m_txtOrderCate.Text = lviSelected.SubItems[1].Text;
                this.m_txtOrderCate.Tag = ((clsT_aid_bih_ordercate_VO) lviSelected.Tag).m_strORDERCATEID_CHR;
            }
        }

        /// <summary>
        /// Passes the typed name, or "" when the cell is null, to the controller's name lookup.
        /// </summary>
        private void NameLease()
        {
            string str = "";
            try
            {
                str = this.m_Cell.Value.ToString();
            }
            catch
            {
            }
            this.m_objController.GetOrderName(str);
        }

        /// <summary>
        /// Parses the day count, keeping the old value on failure. The controller recalculates the
        /// order through SetTheOrderGetMoust only when m_blOutDayORMid approves this order.
        /// </summary>
        private void OUTGETMEDDAYS_Leave()
        {
            if (this.objController != null)
            {
                clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
                try
                {
                    theRowOrder.m_intOUTGETMEDDAYS_INT = int.Parse(this.m_Cell.Value.ToString());
                }
                catch
                {
                }
                if (this.m_objController.m_blOutDayORMid(theRowOrder))
                {
                    this.m_objController.SetTheOrderGetMoust(ref theRowOrder);
                }
                this.ChangeTab();
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Fills the clip area minus one pixel each way with light grey. A full repaint of the 4×33
        /// panel fills 3×32.
        /// </summary>
        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(0xd3, 0xd3, 0xd3)), new Rectangle(0, 0, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1));
        }

        /// <summary>
        /// Text that is not an integer, or a null cell, resets the recipe number to 1. The
        /// controller then checks it against same-numbered rows before rebinding.
        /// </summary>
        private void RecipeNo_Leave()
        {
            if (this.objController != null)
            {
                clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
                try
                {
                    theRowOrder.m_intRecipenNo = int.Parse(this.m_Cell.Value.ToString());
                }
                catch
                {
                    theRowOrder.m_intRecipenNo = 1;
                }
                this.m_objController.CheckSameRecipenNo(theRowOrder);
                this.ChangeTab();
            }
        }

        /// <summary>
        /// Copies the remark text into the order. A null cell keeps the previous remark.
        /// </summary>
        private void RemarkLeave()
        {
            clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
            if (this.m_Cell.Value != null)
            {
                theRowOrder.m_strREMARK_VCHR = this.m_Cell.Value.ToString();
            }
        }

        /// <summary>
        /// Prefills the extra-times count only when the execute type is 1. For any other type the
        /// editor is left blank and the grid is rebound.
        /// </summary>
        private void SetTheATTACHTIMES(DataGridViewCell m_Cell)
        {
            clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
            if (theRowOrder.m_intExecuteType == 1)
            {
                m_Cell.Value = theRowOrder.m_intATTACHTIMES_INT.ToString();
            }
            else
            {
                this.ChangeTab();
            }
        }

        /// <summary>
        /// Shows the stored decimal dosage in the editor.
        /// </summary>
        private void SetTheDosage(DataGridViewCell m_Cell)
        {
            clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
            m_Cell.Value = theRowOrder.m_dmlDosage.ToString();
        }

        private void SetTheExecuteType(DataGridViewCell m_Cell)
        {
        }

        /// <summary>
        /// Shows the stored quantity in the editor.
        /// </summary>
        private void SetTheGet(DataGridViewCell m_Cell)
        {
            clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
            m_Cell.Value = theRowOrder.m_dmlGet.ToString();
        }

        /// <summary>
        /// Prefills the take-home days only when the execute type is 3, otherwise rebinds.
        /// </summary>
        private void SetTheOUTGETMEDDAYS(DataGridViewCell m_Cell)
        {
            clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
            if (theRowOrder.m_intExecuteType == 3)
            {
                m_Cell.Value = theRowOrder.m_intOUTGETMEDDAYS_INT.ToString();
            }
            else
            {
                this.ChangeTab();
            }
        }

        /// <summary>
        /// Shows the stored recipe number in the editor.
        /// </summary>
        private void SetTheRecipeNo(DataGridViewCell m_Cell)
        {
            clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
            m_Cell.Value = theRowOrder.m_intRecipenNo.ToString();
        }

        /// <summary>
        /// Sends the first selected item to the controller handler that matches m_intListState.
        /// With no selection, or any state outside 1 to 4, nothing happens.
        /// </summary>
        private void SetTheSelectListValue()
        {
            if (this.m_lstDataList.SelectedItems.Count > 0)
            {
                switch (this.m_intListState)
                {
                    case 1:
                        this.m_objController.m_dosagetypeLease(this.m_lstDataList.SelectedItems[0]);
                        return;

                    case 2:
                        this.m_objController.m_FreqLease(this.m_lstDataList.SelectedItems[0]);
                        return;

                    case 3:
                        this.m_objController.m_SampleLease(this.m_lstDataList.SelectedItems[0]);
                        return;

                    case 4:
                        this.m_objController.m_CheckLease(this.m_lstDataList.SelectedItems[0]);
                        return;
                }
            }
        }

        /// <summary>
        /// Looks up the row's category in the controller's dictionary by m_strOrderDicCateID. Two
        /// specific category view names switch the list to samples (state 3) or check parts (state
        /// 4), filtered by the cell text. Any other category, or a null entry, only rebinds the
        /// grid.
        /// </summary>
        private void TheMethodLease()
        {
            clsBIHOrder theRowOrder = this.m_objController.GetTheRowOrder();
            clsT_aid_bih_ordercate_VO _vo = (clsT_aid_bih_ordercate_VO) this.m_objController.m_htOrderCate[theRowOrder.m_strOrderDicCateID];
            if (_vo != null)
            {
                string str = "";
                try
                {
                    str = this.m_Cell.Value.ToString();
                }
                catch
                {
                }
                if (_vo.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检验"))
                {
                    this.m_intListState = 3;
                    this.m_objController.GetTheSamperList(str);
                }
                else if (_vo.m_strVIEWNAME_VCHR.ToString().Trim().Equals("检查"))
                {
                    this.m_intListState = 4;
                    this.m_objController.GetTheCheckList(str);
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
        /// Repaints the form on every tick while the timer runs.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            base.Invalidate();
        }

        /// <summary>
        /// Moves focus to the Add button, so the next Enter press clicks it.
        /// </summary>
        private void txtNurse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_btnNurseAdd.Focus();
            }
        }

        /// <summary>
        /// Moves focus to the treatment Add button, so the next Enter clicks it.
        /// </summary>
        private void txtTreatMent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_btnTreatAdd.Focus();
            }
        }

        /// <summary>
        /// Sets list state 1, so a pick goes to the controller's m_dosagetypeLease, then asks for
        /// usage types matching the cell text.
        /// </summary>
        private void UsageTypeLease()
        {
            string str = "";
            try
            {
                str = this.m_Cell.Value.ToString();
            }
            catch
            {
            }
            this.m_intListState = 1;
            this.m_objController.GetTheUsageTypeList(str);
        }

        private DataGridViewTextBoxColumn colUseUnit;
        private DataGridViewComboBoxColumn colOrderEveryDay;
        private DataGridViewTextBoxColumn cnid_chr;
        private global::Cp.Dict.Gui.ctlCheckBox ctlCheckBox1;
        private DataGridViewTextBoxColumn colGetUnit;
        internal ListView listView3;
        internal ListView m_lstDataList;
        internal ListView m_lsvNurse;
        internal ListView m_lsvTreat;
        public MyDataGridView m_dtvGroupDetail;
        internal TextBox m_txtNurse;
        internal TextBox m_txtTreatMent;
        internal ctlFindTextBox m_txtOrderCate;
        internal ctlTextBoxItemSelected m_txtOrderName;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Panel pnlTitle;
        public TreeView m_checkedTreeViewEmr;
        public ComboBox seachClass;
        internal Button btnNewOrder;
        internal Button btnOrderSingDel;
        internal Button m_btnClear;
        internal Button m_btnCopyOrder;
        internal Button m_btnExit;
        internal Button m_btnNurseAdd;
        internal Button m_btnNurseClear;
        internal Button m_btnNurseDelSigle;
        internal Button m_btnNurseModify;
        internal Button m_btnPastOrder;
        internal Button m_btnSave;
        internal Button m_btnTreatAdd;
        internal Button m_btnTreatClear;
        internal Button m_btnTreatDelSingle;
        internal Button m_btnTreatModify;
        internal Label label1;
        internal Label label2;
        internal Label label3;
        internal Label label30;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Combo cell that takes free text. The editor becomes an editable drop-down with
        /// suggestions, and any value not in the list is added to both the cell's and the column's
        /// items. Without this, the base combo cell would reject values outside its list.
        /// </summary>
        public class DataGridViewComboEditBoxCell : DataGridViewComboBoxCell
        {
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                // The grid's current editing control is the combo the base class just set up.
                ComboBox editingControl = (ComboBox) base.DataGridView.EditingControl;
                if (editingControl != null)
                {
                    editingControl.DropDownStyle = ComboBoxStyle.DropDown;
                    editingControl.AutoCompleteMode = AutoCompleteMode.Suggest;
                    editingControl.Validating += new CancelEventHandler(this.comboBox_Validating);
                }
            }

            /// <summary>
            /// Adds a non-blank value missing from the items before the base formatting runs, so
            /// existing data such as text loaded from storage can be displayed. A null or blank
            /// value is passed through unchanged.
            /// </summary>
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                if (((value != null) && (value.ToString().Trim() != string.Empty)) && (base.Items.IndexOf(value) == -1))
                {
                    base.Items.Add(value);
                    DataGridViewComboBoxColumn owningColumn = (DataGridViewComboBoxColumn) base.OwningColumn;
                    owningColumn.Items.Add(value);
                }
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            /// <summary>
            /// When the typed text is not blank and not yet listed, adds it to the editor, to the
            /// column and to the current cell's value, so it survives the end of the edit.
            /// </summary>
            private void comboBox_Validating(object sender, CancelEventArgs e)
            {
                DataGridViewComboBoxEditingControl control = (DataGridViewComboBoxEditingControl) sender;
                if (control.Text.Trim() != string.Empty)
                {
                    DataGridView editingControlDataGridView = control.EditingControlDataGridView;
                    object item = control.Text;
                    if (control.Items.IndexOf(item) == -1)
                    {
                        DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn) editingControlDataGridView.Columns[editingControlDataGridView.CurrentCell.ColumnIndex];
                        control.Items.Add(item);
                        column.Items.Add(item);
                        editingControlDataGridView.CurrentCell.Value = item;
                    }
                }
            }
        }

        /// <summary>
        /// Column whose new cells are created from the free-text combo cell template.
        /// </summary>
        public class DataGridViewComboEditBoxColumn : DataGridViewComboBoxColumn
        {
            public DataGridViewComboEditBoxColumn()
            {
                frmCpEditOrder.DataGridViewComboEditBoxCell cell = new frmCpEditOrder.DataGridViewComboEditBoxCell();
                this.CellTemplate = cell;
            }
        }

        /// <summary>
        /// Grid that turns Enter into Tab.
        /// </summary>
        public class MyDataGridView : DataGridView
        {
            public MyDataGridView()
            {
            }

            /// <summary>
            /// Sends Tab for a bare Enter and reports the key as handled, so the grid skips its
            /// usual move to the next row. The focus moves to the next cell instead, and leaving
            /// the cell ends the edit and fires CellEndEdit. All other keys take the normal path.
            /// </summary>
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == Keys.Return)
                {
                    SendKeys.Send("{Tab}");
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
