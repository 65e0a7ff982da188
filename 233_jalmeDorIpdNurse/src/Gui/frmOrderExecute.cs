using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Ipd.Doctor.Gui;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 医嘱执行: 护士选病区(或床号)列出审核后可执行的医嘱, 看医嘱的费用, 勾选后执行(写执行记录、费用, 医嘱转为执行).
    /// 首页导航的 医嘱执行 按钮按本类名打开; 不在树的任何文件中, 由其控制类 clsCtl_MaterialConfirm 用到的控件与事件写成, 控件平铺
    /// </summary>
    public class frmOrderExecute : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 控制类读写的参数
        internal bool blnFormLoad = false;
        internal bool m_blNeedComfirm = false;
        internal bool m_blExeConfirm = false;
        internal bool m_blNeedMessageAlert = false;
        internal bool m_blMoneyControl = false;
        internal bool m_blLessExecuteAlert = false;
        internal bool m_blCanSelectOrder = false;
        internal bool m_blPutMedicineFormDic = false;
        internal bool m_blLisDiscount = false;
        internal bool m_blDeableMedControl = false;
        internal bool m_blStopControl = false;
        internal bool m_blSendLisBill = false;
        internal bool m_blAutoStopAlert = false;
        internal bool m_blnLisInterFace = false;
        internal bool m_blnPacsIntreFace = false;
        internal bool m_blnOverDraft = false;
        internal bool m_blnRich = false;
        internal bool m_blnReCalFlag = false;
        internal bool m_blnSetAllPutFlag = false;
        internal bool m_blnLisInterFace1147 = false;
        internal int m_intMessageOpenTime = 0;
        internal int m_intMessageCloseTime = 0;
        internal int m_intLisDiscountNum = 0;
        internal int m_intFeelChareg = 0;
        internal int m_intSendCreatDept = 0;
        internal int m_intTypePControl = 0;
        internal int m_intOrderExecType = 0;
        internal int m_intMedFlag = 0;
        internal int m_intFEQContinous = 0;
        internal int m_intMultiFactory = 0;
        internal int m_intTempOrderPutMedTime = 0;
        internal int m_intDiffCoston = 0;
        internal int m_int1126 = 0;
        internal decimal m_dmlMedOCMin = 0;
        internal decimal m_dmlNoMedOCMin = 0;
        internal decimal m_dmlMedICMin = 0;
        internal decimal m_dmlNoMedICMin = 0;
        internal decimal m_decLisDiscountMount = 0;
        /// <summary>
        /// 临时药品医嘱须填执行时间的时段(设置 3042 "起*止"); 未设置时为空时段
        /// </summary>
        internal TimeSpan[] tsTmpOrderTime = new TimeSpan[] { TimeSpan.Zero, TimeSpan.Zero };
        internal string m_strAnesthesia = string.Empty;
        internal string m_strOperationDeptID = string.Empty;
        #endregion

        internal Panel m_plControls;
        internal ctlTextBoxItemSelected m_txtArea;
        internal ComboBox m_cboCode;
        internal ctlFindTextBox m_txtBedNo2;
        internal Button m_cmdNextBed;
        internal ComboBox m_cboState;
        internal RadioButton m_rdoNOT;
        internal RadioButton m_rdoAll;
        internal CheckBox m_chkLong;
        internal CheckBox m_chkShort;
        internal CheckBox m_chkOut;
        internal CheckBox m_chkReExcute;
        internal CheckBox m_chkSelectAll;
        internal Button cmdRefurbish;
        internal Button buttonXP1;
        internal Button m_cmdToCommit;
        internal ComboBox m_cboExecTime;
        internal TextBox m_txtNote;
        internal ctlBIHPatientInfo m_ctlPatient;
        internal DataGridView m_dtvOrderList;
        internal DataGridView m_dtvChangeList;
        internal TextBox m_txtChargeSum;
        internal TextBox m_txtSameCharge;
        internal Timer m_timCheckNoPutMed;
        internal Button m_cmdSelectPatient;
        internal Button m_cmdAddCharge;
        internal Button m_cmdChangeCharge;
        internal Button m_cmdDeleteCharge;

        public frmOrderExecute()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_MaterialConfirm();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_MaterialConfirm Controller
        {
            get { return (clsCtl_MaterialConfirm)this.objController; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            m_plControls = new Panel { Dock = DockStyle.Top, Height = 70 };
            m_txtArea = new ctlTextBoxItemSelected { Location = new Point(46, 8), Size = new Size(150, 22) };
            m_cboCode = new ComboBox { Location = new Point(204, 8), Size = new Size(80, 22), DropDownStyle = ComboBoxStyle.DropDownList };
            m_cboCode.Items.AddRange(new object[] { "全部", "床号" });
            m_txtBedNo2 = new ctlFindTextBox { Location = new Point(290, 8), Size = new Size(70, 22) };
            m_cmdNextBed = new Button { Text = "下一床", Location = new Point(364, 6), Size = new Size(60, 26) };
            m_cboState = new ComboBox { Location = new Point(432, 8), Size = new Size(100, 22), DropDownStyle = ComboBoxStyle.DropDownList };
            m_cboState.Items.AddRange(new object[] { "全部医嘱", "未执行医嘱", "已执行医嘱", "药品", "非药品" });
            m_rdoNOT = new RadioButton { Text = "可执行", Location = new Point(540, 8), Size = new Size(70, 22), Checked = true };
            m_rdoAll = new RadioButton { Text = "全部", Location = new Point(610, 8), Size = new Size(56, 22) };
            m_chkLong = new CheckBox { Text = "长嘱", Location = new Point(672, 8), Size = new Size(56, 22), Checked = true };
            m_chkShort = new CheckBox { Text = "临嘱", Location = new Point(728, 8), Size = new Size(56, 22), Checked = true };
            m_chkOut = new CheckBox { Text = "出院带药", Location = new Point(784, 8), Size = new Size(80, 22), Checked = true };
            m_chkReExcute = new CheckBox { Text = "补漏", Location = new Point(868, 8), Size = new Size(56, 22) };
            m_chkSelectAll = new CheckBox { Text = "全选", Location = new Point(8, 40), Size = new Size(60, 22), Visible = false };
            cmdRefurbish = new Button { Text = "刷新(&R)", Location = new Point(72, 38), Size = new Size(80, 26) };
            buttonXP1 = new Button { Text = "执行(&E)", Location = new Point(158, 38), Size = new Size(80, 26) };
            m_cmdToCommit = new Button { Text = "执行勾选(&C)", Location = new Point(244, 38), Size = new Size(100, 26), Visible = false };
            m_cmdSelectPatient = new Button { Text = "选择病人", Location = new Point(800, 38), Size = new Size(80, 26) };
            m_cboExecTime = new ComboBox { Location = new Point(432, 40), Size = new Size(100, 22) };
            m_txtNote = new TextBox { Location = new Point(584, 40), Size = new Size(200, 22) };
            m_plControls.Controls.AddRange(new Control[] {
                new Label { Text = "病区", Location = new Point(8, 11), Size = new Size(36, 20) },
                new Label { Text = "临嘱执行时间", Location = new Point(350, 43), Size = new Size(80, 20) },
                new Label { Text = "备注", Location = new Point(544, 43), Size = new Size(36, 20) },
                m_txtArea, m_cboCode, m_txtBedNo2, m_cmdNextBed, m_cboState, m_rdoNOT, m_rdoAll, m_chkLong, m_chkShort, m_chkOut,
                m_chkReExcute, m_chkSelectAll, cmdRefurbish, buttonXP1, m_cmdToCommit, m_cboExecTime, m_txtNote, m_cmdSelectPatient });

            m_ctlPatient = new ctlBIHPatientInfo { Dock = DockStyle.Top, Height = 80 };

            m_dtvOrderList = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            DataGridViewTextBoxColumn colCheck = new DataGridViewTextBoxColumn { Name = "m_dtvselectCheck", HeaderText = "选", Width = 30, Visible = false,
                SortMode = DataGridViewColumnSortMode.NotSortable };
            m_dtvOrderList.Columns.Add(colCheck);
            string[,] strOrderColumns = {
                { "dtv_No", "序号", "40" }, { "dtv_bedcode", "床号", "50" }, { "m_dtvLastName", "姓名", "70" }, { "dtv_RecipeNo", "方号", "40" },
                { "dtv_State", "状态", "60" }, { "dtv_ExecuteType", "类型", "50" }, { "dtv_Name", "医嘱内容", "260" }, { "dtv_REMARK", "备注", "80" },
                { "dtv_Cate", "类别", "60" }, { "dtv_Get", "领量", "60" }, { "dtv_Sum", "总量", "80" }, { "dtv_Spec", "规格", "80" },
                { "colMissionCount", "补漏次数", "60" }, { "ATTACHTIMES_INT", "附加次数", "60" }, { "dtv_Creator", "开单人", "60" },
                { "dtv_Dosage", "剂量", "60" }, { "dtv_DoseType", "用法", "60" }, { "dtv_Freq", "频率", "60" }, { "dtv_PostDate", "提交时间", "120" },
                { "dtv_Assessor", "核对人", "60" }, { "dtv_AssessDate", "核对时间", "120" }, { "dtv_Doctor", "医生", "60" },
                { "dtv_Part", "部位/标本", "70" }, { "dtv_ENTRUST", "嘱托", "80" }, { "dtv_DEPTNAME_VCHR", "病区", "80" } };
            for (int i = 0; i < strOrderColumns.GetLength(0); i++)
            {
                m_dtvOrderList.Columns.Add(new DataGridViewTextBoxColumn { Name = strOrderColumns[i, 0], HeaderText = strOrderColumns[i, 1],
                    Width = int.Parse(strOrderColumns[i, 2]), SortMode = DataGridViewColumnSortMode.NotSortable });
            }

            Panel pnlCharge = new Panel { Dock = DockStyle.Bottom, Height = 190 };
            m_dtvChangeList = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            string[,] strChargeColumns = {
                { "seq", "序号", "40" }, { "chargeName", "收费项目", "200" }, { "ITEMSPEC_VCHR", "规格", "90" }, { "ChargeClass", "类别", "70" },
                { "ChargePrice", "单价", "70" }, { "get_count", "领量", "80" }, { "countSum", "金额", "70" }, { "xuClass", "续用", "60" },
                { "excuteDept", "执行科室", "100" }, { "YBClass", "医保类别", "70" }, { "IPNOQTYFLAG_INT", "缺药", "50" }, { "DiffCostMoney", "差价", "70" } };
            for (int i = 0; i < strChargeColumns.GetLength(0); i++)
            {
                m_dtvChangeList.Columns.Add(new DataGridViewTextBoxColumn { Name = strChargeColumns[i, 0], HeaderText = strChargeColumns[i, 1],
                    Width = int.Parse(strChargeColumns[i, 2]), SortMode = DataGridViewColumnSortMode.NotSortable });
            }
            Panel pnlSum = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            m_txtChargeSum = new TextBox { Location = new Point(8, 2), Size = new Size(220, 22), ReadOnly = true };
            m_txtSameCharge = new TextBox { Location = new Point(236, 2), Size = new Size(220, 22), ReadOnly = true };
            m_cmdAddCharge = new Button { Text = "增加收费", Location = new Point(470, 0), Size = new Size(80, 25) };
            m_cmdChangeCharge = new Button { Text = "修改收费", Location = new Point(556, 0), Size = new Size(80, 25) };
            m_cmdDeleteCharge = new Button { Text = "删除收费", Location = new Point(642, 0), Size = new Size(80, 25) };
            pnlSum.Controls.AddRange(new Control[] { m_txtChargeSum, m_txtSameCharge, m_cmdAddCharge, m_cmdChangeCharge, m_cmdDeleteCharge });
            pnlCharge.Controls.Add(m_dtvChangeList);
            pnlCharge.Controls.Add(pnlSum);

            m_timCheckNoPutMed = new Timer { Interval = 60000 };

            this.Controls.Add(m_dtvOrderList);
            this.Controls.Add(pnlCharge);
            this.Controls.Add(m_ctlPatient);
            this.Controls.Add(m_plControls);

            this.m_txtArea.ItemSelectedChanged += new ItemSelectedEventHandler(m_txtArea_ItemSelectedChanged);
            this.m_txtBedNo2.m_evtInitListView += new EventHandler_InitListView(m_txtBedNo2_m_evtInitListView);
            this.m_txtBedNo2.m_evtFindItem += new EventHandler_OnFindItem(m_txtBedNo2_m_evtFindItem);
            this.m_txtBedNo2.m_evtSelectItem += new EventHandler_OnSelectItem(m_txtBedNo2_m_evtSelectItem);
            this.m_cmdNextBed.Click += new EventHandler(m_cmdNextBed_Click);
            this.m_cboCode.SelectedIndexChanged += new EventHandler(m_mthFilterChanged);
            this.m_cboState.SelectedIndexChanged += new EventHandler(m_mthFilterChanged);
            this.m_rdoNOT.CheckedChanged += new EventHandler(m_mthFilterChanged);
            this.m_chkLong.CheckedChanged += new EventHandler(m_mthFilterChanged);
            this.m_chkShort.CheckedChanged += new EventHandler(m_mthFilterChanged);
            this.m_chkOut.CheckedChanged += new EventHandler(m_mthFilterChanged);
            this.m_chkReExcute.CheckedChanged += new EventHandler(m_mthFilterChanged);
            this.m_chkSelectAll.CheckedChanged += new EventHandler(m_chkSelectAll_CheckedChanged);
            this.cmdRefurbish.Click += new EventHandler(cmdRefurbish_Click);
            this.buttonXP1.Click += new EventHandler(buttonXP1_Click);
            this.m_cmdToCommit.Click += new EventHandler(buttonXP1_Click);
            this.m_cmdSelectPatient.Click += new EventHandler(m_cmdSelectPatient_Click);
            this.m_cmdAddCharge.Click += new EventHandler(m_cmdAddCharge_Click);
            this.m_cmdChangeCharge.Click += new EventHandler(m_cmdChangeCharge_Click);
            this.m_cmdDeleteCharge.Click += new EventHandler(m_cmdDeleteCharge_Click);
            this.m_dtvOrderList.CellClick += new DataGridViewCellEventHandler(m_dtvOrderList_CellClick);
            this.m_dtvOrderList.SelectionChanged += new EventHandler(m_dtvOrderList_SelectionChanged);
            this.m_dtvOrderList.CellFormatting += new DataGridViewCellFormattingEventHandler(m_dtvOrderList_CellFormatting);
            this.m_timCheckNoPutMed.Tick += new EventHandler(m_timCheckNoPutMed_Tick);
            this.Load += new EventHandler(frmOrderExecute_Load);

            this.ClientSize = new Size(1200, 700);
            this.Text = "医嘱执行";
            this.ResumeLayout(false);
        }

        private void frmOrderExecute_Load(object sender, EventArgs e)
        {
            this.blnFormLoad = true;
            Controller.LoadThePARMVALUE();
            Controller.GetTheControl();
            Controller.SetSPECORDERCATE();
            Controller.LoadTheOrderCate();
            Controller.m_mthGetSysSetting1077();
            Controller.m_lngGetAnesthesia(out this.m_strAnesthesia);
            Controller.IniTheForm();
            this.blnFormLoad = false;
            Controller.refreshTheData();
        }

        private void m_txtArea_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            if (!this.blnFormLoad)
            {
                Controller.m_txtAreaSelectItem();
            }
        }

        private void m_txtBedNo2_m_evtInitListView(ListView lvwList)
        {
            Controller.m_txtBedNo2InitListView(lvwList);
        }

        private void m_txtBedNo2_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            Controller.m_txtBedNo2FindItem(strFindCode, lvwList);
        }

        private void m_txtBedNo2_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            Controller.m_txtBedNo2SelectItem(lviSelected);
        }

        private void m_cmdNextBed_Click(object sender, EventArgs e)
        {
            Controller.m_cmdBedIdKeySelect();
        }

        private void m_mthFilterChanged(object sender, EventArgs e)
        {
            if (!this.blnFormLoad)
            {
                Controller.RefreshHadDate();
            }
        }

        private void m_chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.blnFormLoad)
            {
                Controller.SelectAll();
            }
        }

        internal void cmdRefurbish_Click(object sender, EventArgs e)
        {
            Controller.refreshTheData();
        }

        private void buttonXP1_Click(object sender, EventArgs e)
        {
            Controller.objFrmExecuteOrdersProgress = new frmExecuteOrdersProgress();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Controller.UpdateBihOrderConfirmer();
            }
            finally
            {
                if (Controller.objFrmExecuteOrdersProgress != null)
                {
                    Controller.objFrmExecuteOrdersProgress.Close();
                    Controller.objFrmExecuteOrdersProgress.Dispose();
                    Controller.objFrmExecuteOrdersProgress = null;
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void m_cmdSelectPatient_Click(object sender, EventArgs e)
        {
            Controller.SelectTheOrderFromPerson();
        }

        private void m_cmdAddCharge_Click(object sender, EventArgs e)
        {
            Controller.AddNewChargeItem();
        }

        private void m_cmdChangeCharge_Click(object sender, EventArgs e)
        {
            Controller.ChargeItemChanged();
        }

        private void m_cmdDeleteCharge_Click(object sender, EventArgs e)
        {
            Controller.DeleItemChanged();
        }

        private void m_dtvOrderList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                Controller.ChangeTheSelectState(e.RowIndex);
            }
        }

        /// <summary>
        /// 勾选列的值是 "1"/"0"(控制类按此读写), 显示为 √ 与空
        /// </summary>
        private void m_dtvOrderList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                e.Value = "1".Equals(e.Value) ? "√" : "";
                e.FormattingApplied = true;
            }
        }

        private void m_dtvOrderList_SelectionChanged(object sender, EventArgs e)
        {
            if (!this.blnFormLoad)
            {
                Controller.OrderListSelect(true);
            }
        }

        private void m_timCheckNoPutMed_Tick(object sender, EventArgs e)
        {
            Controller.m_mthCheckAreaTodayNoPutMedOrderInfo();
        }
    }

    /// <summary>
    /// 检索医嘱的进度窗(医嘱执行的控制类 clsCtl_MaterialConfirm 用它); 不在任何文件中, 由其用到的控件写成
    /// </summary>
    public class frmSearchOrderProgress : Form
    {
        internal Label lblTitle;
        internal Label lblInfo;
        internal ProgressBar pgBar;

        public frmSearchOrderProgress()
        {
            lblTitle = new Label { Location = new Point(12, 10), Size = new Size(360, 20), Visible = false };
            lblInfo = new Label { Location = new Point(12, 36), Size = new Size(360, 20) };
            pgBar = new ProgressBar { Location = new Point(12, 62), Size = new Size(360, 18), Visible = false };
            this.Controls.AddRange(new Control[] { lblTitle, lblInfo, pgBar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(384, 92);
            this.Text = "医嘱检索";
        }

        internal void m_mthShowWindow(string p_strInfo)
        {
            lblInfo.Text = p_strInfo;
            this.Show();
            this.Refresh();
        }
    }

    /// <summary>
    /// 执行医嘱的进度窗(医嘱执行的控制类 clsCtl_MaterialConfirm 用它); 不在任何文件中, 由其用到的控件写成
    /// </summary>
    public class frmExecuteOrdersProgress : Form
    {
        internal Label lblOrderCount;
        internal Label lblOrderNum;
        internal Label lblOrderSuffix;
        internal Label lblPatient_Lbl;
        internal Label lblPatientName;
        internal Label lblPhysicianOrder_Lbl;
        internal Label lblPhysicianOrder;
        internal Label lblExecuteOrderNote;
        internal ProgressBar progress;

        public frmExecuteOrdersProgress()
        {
            lblOrderCount = new Label { Location = new Point(12, 10), Size = new Size(120, 20) };
            lblOrderNum = new Label { Location = new Point(140, 10), Size = new Size(50, 20) };
            lblOrderSuffix = new Label { Text = "条", Location = new Point(192, 10), Size = new Size(30, 20) };
            lblPatient_Lbl = new Label { Text = "病人:", Location = new Point(12, 34), Size = new Size(50, 20) };
            lblPatientName = new Label { Location = new Point(64, 34), Size = new Size(300, 20) };
            lblPhysicianOrder_Lbl = new Label { Text = "医嘱:", Location = new Point(12, 58), Size = new Size(50, 20) };
            lblPhysicianOrder = new Label { Location = new Point(64, 58), Size = new Size(300, 20) };
            lblExecuteOrderNote = new Label { Location = new Point(12, 82), Size = new Size(360, 20), Visible = false };
            progress = new ProgressBar { Location = new Point(12, 106), Size = new Size(360, 18), Visible = false };
            this.Controls.AddRange(new Control[] { lblOrderCount, lblOrderNum, lblOrderSuffix, lblPatient_Lbl, lblPatientName,
                lblPhysicianOrder_Lbl, lblPhysicianOrder, lblExecuteOrderNote, progress });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(384, 136);
            this.Text = "执行医嘱";
        }
    }
}
