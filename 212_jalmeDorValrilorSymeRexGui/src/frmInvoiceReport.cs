using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Valrilor.SymeRex.Gui
{
    /// <summary>
    /// 门诊发票上报（青岛）：未上报发票查询、勾选上传、定时自动上传，已上报发票查询及收费明细
    /// 业务在 clsCtl_InvoiceReport 中
    /// </summary>
    public partial class frmInvoiceReport : Form
    {
        private clsCtl_InvoiceReport m_objController = null;

        /// <summary>
        /// 定时上传是否运行
        /// </summary>
        public bool blTimeRunning = false;

        /// <summary>
        /// 收费明细（弹出显示）
        /// </summary>
        public ChargeInfo chargeInfo;
        public PopupControl.Popup complexPopup;

        public frmInvoiceReport()
        {
            InitializeComponent();
            chargeInfo = new ChargeInfo(string.Empty);
            complexPopup = new PopupControl.Popup(chargeInfo);
            complexPopup.Resizable = true;
            m_objController = new clsCtl_InvoiceReport(this);
        }

        /// <summary>
        /// 当前医院ID
        /// </summary>
        public string HjalririaId
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        private void frmInvoiceReport_Load(object sender, EventArgs e)
        {
            dtpStartDat.Value = DateTime.Today;
            dtpEndDat.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            dtpStartUpdated.Value = DateTime.Today;
            dtpEndUpdated.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            m_objController.m_mthInit();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            m_objController.m_mthQueryData();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            m_objController.m_mthUpdate();
        }

        /// <summary>
        /// 查询已上报记录（上传结束后由控制器触发）
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            m_objController.m_mthQueryDataUpdated();
        }

        private void chkAll_Click(object sender, EventArgs e)
        {
            dgvDataViewer.EndEdit();
            foreach (DataGridViewRow row in dgvDataViewer.Rows)
            {
                row.Cells["colCheck"].Value = chkAll.Checked ? "T" : "F";
            }
        }

        /// <summary>
        /// 勾选框立即提交，上传时按单元格值("T")取选中行
        /// </summary>
        private void dgvDataViewer_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvDataViewer.IsCurrentCellDirty)
            {
                dgvDataViewer.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void chkTimer_CheckedChanged(object sender, EventArgs e)
        {
            blTimeRunning = chkTimer.Checked;
            timerAuto.Interval = (int)nudMinutes.Value * 60 * 1000;
            timerAuto.Enabled = blTimeRunning;
            nudMinutes.Enabled = !blTimeRunning;
            tslTips.Text = blTimeRunning ? "定时上传已启动" : "定时上传已停止";
        }

        private void timerAuto_Tick(object sender, EventArgs e)
        {
            timerAuto.Enabled = false;
            try
            {
                m_objController.m_mthAutoUpdate();
            }
            finally
            {
                timerAuto.Enabled = blTimeRunning;
            }
        }

        private void dgvUpdated_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                m_objController.m_mthDispalyChargeInfo(e.RowIndex, e.ColumnIndex);
            }
        }
    }
}
