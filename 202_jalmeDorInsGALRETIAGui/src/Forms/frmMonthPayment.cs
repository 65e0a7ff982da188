using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 医保月结(frmMonthPayment): no file of the tree held this screen; written plainly from what clsCtl_MonthPayment uses:
    /// the controls and values it reads and sets, one button per action of the controller, the controller's
    /// load on Load.
    /// </summary>
    public class frmMonthPayment : frmMDI_Child_Base
    {
        internal jalmeDor.Base.Control.UCComboBoxEx cboDetailType;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbTJLB;
        internal System.Windows.Forms.DataGridView m_gridChargeInfo;
        internal System.Windows.Forms.DataGridView m_gridDetail;
        internal System.Windows.Forms.DataGridView m_gridHisInfo;
        internal System.Windows.Forms.DateTimePicker m_timeStart;
        internal System.Windows.Forms.DateTimePicker m_timeStop;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtYS;
        internal System.Windows.Forms.DateTimePicker timeRQ;
        internal System.Windows.Forms.DateTimePicker timeRQ_S;
        internal jalmeDor.Base.Control.UCTextBoxEx txtStatus;

        #region 变量区
        public string strFZ = string.Empty;
        #endregion

        public frmMonthPayment()
        {
            InitializeComponent();
        }

        //创建Controller
        public override void CreateController()
        {
            this.objController = new clsCtl_MonthPayment();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmMonthPayment_Load(object sender, EventArgs e)
        {
            ((clsCtl_MonthPayment)this.objController).m_thLoad();
        }

        private void btn_m_thQueryDetail_Click(object sender, EventArgs e)
        {
            ((clsCtl_MonthPayment)this.objController).m_thQueryDetail();
        }

        private void btn_m_thMonthPay_Click(object sender, EventArgs e)
        {
            ((clsCtl_MonthPayment)this.objController).m_thMonthPay();
        }

        private void btn_m_thUndoMonthPay_Click(object sender, EventArgs e)
        {
            ((clsCtl_MonthPayment)this.objController).m_thUndoMonthPay();
        }

        private void btn_m_thYueComfirm_Click(object sender, EventArgs e)
        {
            ((clsCtl_MonthPayment)this.objController).m_thYueComfirm();
        }

        private void btn_m_thYueComfirmUndo_Click(object sender, EventArgs e)
        {
            ((clsCtl_MonthPayment)this.objController).m_thYueComfirmUndo();
        }

        private void btn_m_thChargList_Click(object sender, EventArgs e)
        {
            ((clsCtl_MonthPayment)this.objController).m_thChargList();
        }

        private void btn_m_thYueStatus_Click(object sender, EventArgs e)
        {
            ((clsCtl_MonthPayment)this.objController).m_thYueStatus();
        }

        private void btn_m_thYeWuNoQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_MonthPayment)this.objController).m_thYeWuNoQuery();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel pnlInput = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.cboDetailType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cboDetailType.Name = "cboDetailType";
            this.cboDetailType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDetailType.Items.AddRange(new object[] { "1-门诊", "2-住院" });
            this.cboDetailType.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "明细类别", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cboDetailType);
            this.cmbTJLB = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cmbTJLB.Name = "cmbTJLB";
            this.cmbTJLB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTJLB.Items.AddRange(new object[] { "1-门诊", "2-住院" });
            this.cmbTJLB.SelectedIndex = 0;
            this.cmbTJLB.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "统计类别", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cmbTJLB);
            this.m_gridChargeInfo = new System.Windows.Forms.DataGridView();
            this.m_gridChargeInfo.Name = "m_gridChargeInfo";
            this.m_gridChargeInfo.Dock = DockStyle.Fill;
            this.m_gridChargeInfo.AllowUserToAddRows = false;
            this.m_gridChargeInfo.ReadOnly = false;
            this.m_gridDetail = new System.Windows.Forms.DataGridView();
            this.m_gridDetail.Name = "m_gridDetail";
            this.m_gridDetail.Dock = DockStyle.Fill;
            this.m_gridDetail.AllowUserToAddRows = false;
            this.m_gridDetail.ReadOnly = false;
            this.m_gridHisInfo = new System.Windows.Forms.DataGridView();
            this.m_gridHisInfo.Name = "m_gridHisInfo";
            this.m_gridHisInfo.Dock = DockStyle.Fill;
            this.m_gridHisInfo.AllowUserToAddRows = false;
            this.m_gridHisInfo.ReadOnly = false;
            this.m_timeStart = new System.Windows.Forms.DateTimePicker();
            this.m_timeStart.Name = "m_timeStart";
            this.m_timeStart.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "明细开始", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_timeStart);
            this.m_timeStop = new System.Windows.Forms.DateTimePicker();
            this.m_timeStop.Name = "m_timeStop";
            this.m_timeStop.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "明细结束", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_timeStop);
            this.m_txtYS = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtYS.Name = "m_txtYS";
            this.m_txtYS.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "业务号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_txtYS);
            this.timeRQ = new System.Windows.Forms.DateTimePicker();
            this.timeRQ.Name = "timeRQ";
            this.timeRQ.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "结束日期", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.timeRQ);
            this.timeRQ_S = new System.Windows.Forms.DateTimePicker();
            this.timeRQ_S.Name = "timeRQ_S";
            this.timeRQ_S.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "开始日期", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.timeRQ_S);
            this.txtStatus = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "状态", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtStatus);
            UCButtonEx btn_m_thQueryDetail = new UCButtonEx();
            btn_m_thQueryDetail.Text = "明细查询";
            btn_m_thQueryDetail.Size = new Size(110, 28);
            btn_m_thQueryDetail.Click += new EventHandler(this.btn_m_thQueryDetail_Click);
            pnlButtons.Controls.Add(btn_m_thQueryDetail);
            UCButtonEx btn_m_thMonthPay = new UCButtonEx();
            btn_m_thMonthPay.Text = "月结交易";
            btn_m_thMonthPay.Size = new Size(110, 28);
            btn_m_thMonthPay.Click += new EventHandler(this.btn_m_thMonthPay_Click);
            pnlButtons.Controls.Add(btn_m_thMonthPay);
            UCButtonEx btn_m_thUndoMonthPay = new UCButtonEx();
            btn_m_thUndoMonthPay.Text = "月结交易取消";
            btn_m_thUndoMonthPay.Size = new Size(110, 28);
            btn_m_thUndoMonthPay.Click += new EventHandler(this.btn_m_thUndoMonthPay_Click);
            pnlButtons.Controls.Add(btn_m_thUndoMonthPay);
            UCButtonEx btn_m_thYueComfirm = new UCButtonEx();
            btn_m_thYueComfirm.Text = "月结交易确认";
            btn_m_thYueComfirm.Size = new Size(110, 28);
            btn_m_thYueComfirm.Click += new EventHandler(this.btn_m_thYueComfirm_Click);
            pnlButtons.Controls.Add(btn_m_thYueComfirm);
            UCButtonEx btn_m_thYueComfirmUndo = new UCButtonEx();
            btn_m_thYueComfirmUndo.Text = "月结交易确认取消";
            btn_m_thYueComfirmUndo.Size = new Size(110, 28);
            btn_m_thYueComfirmUndo.Click += new EventHandler(this.btn_m_thYueComfirmUndo_Click);
            pnlButtons.Controls.Add(btn_m_thYueComfirmUndo);
            UCButtonEx btn_m_thChargList = new UCButtonEx();
            btn_m_thChargList.Text = "明细";
            btn_m_thChargList.Size = new Size(110, 28);
            btn_m_thChargList.Click += new EventHandler(this.btn_m_thChargList_Click);
            pnlButtons.Controls.Add(btn_m_thChargList);
            UCButtonEx btn_m_thYueStatus = new UCButtonEx();
            btn_m_thYueStatus.Text = "月结交易状态查询";
            btn_m_thYueStatus.Size = new Size(110, 28);
            btn_m_thYueStatus.Click += new EventHandler(this.btn_m_thYueStatus_Click);
            pnlButtons.Controls.Add(btn_m_thYueStatus);
            UCButtonEx btn_m_thYeWuNoQuery = new UCButtonEx();
            btn_m_thYeWuNoQuery.Text = "月结交易备案但三方对账查询";
            btn_m_thYeWuNoQuery.Size = new Size(110, 28);
            btn_m_thYeWuNoQuery.Click += new EventHandler(this.btn_m_thYeWuNoQuery_Click);
            pnlButtons.Controls.Add(btn_m_thYeWuNoQuery);
            pnlInput.Dock = DockStyle.Top;
            pnlInput.AutoSize = true;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            TableLayoutPanel pnlGrids = new TableLayoutPanel();
            pnlGrids.Dock = DockStyle.Fill;
            pnlGrids.ColumnCount = 1;
            pnlGrids.RowCount = 3;
            pnlGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            pnlGrids.Controls.Add(this.m_gridChargeInfo, 0, 0);
            pnlGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            pnlGrids.Controls.Add(this.m_gridDetail, 0, 1);
            pnlGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            pnlGrids.Controls.Add(this.m_gridHisInfo, 0, 2);
            this.Controls.Add(pnlGrids);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlInput);
            this.ClientSize = new Size(960, 640);
            this.Name = "frmMonthPayment";
            this.Text = "医保月结";
            this.Load += new EventHandler(this.frmMonthPayment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
