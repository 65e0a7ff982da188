using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommunityModule_HealthRecordSVC_IWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 会诊记录修改历史: 列出记录(p_strSeqID)的历次修改(Inf_clsConsultationRecordServ.m_lngGetConsultationRecordHistory)。
    /// (no file held this view; written plainly from its caller ctlConsultationRecord)
    /// </summary>
    public class frmConsultationRecord : Form
    {
        private DataGridView m_dgvHistory;
        private string m_strSeqID;

        public frmConsultationRecord(string p_strSeqID)
        {
            m_strSeqID = p_strSeqID;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_dgvHistory = new DataGridView();
            this.SuspendLayout();
            this.m_dgvHistory.Dock = DockStyle.Fill;
            this.m_dgvHistory.ReadOnly = true;
            this.m_dgvHistory.AllowUserToAddRows = false;
            this.m_dgvHistory.AllowUserToDeleteRows = false;
            this.m_dgvHistory.RowHeadersVisible = false;
            this.m_dgvHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Controls.Add(this.m_dgvHistory);
            this.ClientSize = new Size(800, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "会诊记录修改历史";
            this.Load += new EventHandler(frmConsultationRecord_Load);
            this.ResumeLayout(false);
        }

        private void frmConsultationRecord_Load(object sender, EventArgs e)
        {
            DataTable dtbHistory;
            if (new clsDcl_ConsultationRecordHistory().m_lngGetHistory(m_strSeqID, out dtbHistory) <= 0)
            {
                MessageBox.Show("获取历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_dgvHistory.DataSource = dtbHistory;
        }
    }

    /// <summary>
    /// 会诊记录修改历史的领域层
    /// </summary>
    internal class clsDcl_ConsultationRecordHistory : jalmeDor.Base.Gui.clsDomainController_Base
    {
        internal long m_lngGetHistory(string p_strSeqID, out DataTable p_dtbRecord)
        {
            Inf_clsConsultationRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsConsultationRecordServ>();
            return objService.m_lngGetConsultationRecordHistory(objPrincipal, p_strSeqID, out p_dtbRecord);
        }
    }
}
