using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 查找居民: 按姓名查健康档案居民, 选中一人后把其基本信息写入调用者传入的 clsInhabitantBaseInfo_VO 并返回OK。
    /// M_intInhabitantType: 调用者所在界面的类型(0: 一般; 见 Enum_GenerallyEHRDal.ViewType)。
    /// (no file held this view; written plainly from its callers ctlConsultationRecord, ctlReceiveExamineRecord, ctlTransferDiagnosisIn/Out)
    /// </summary>
    public class frmLookUp : Form
    {
        private TextBox m_txtName;
        private Button m_cmdQuery;
        private DataGridView m_dgvInhabitant;
        private Panel m_pnlTop;
        private clsInhabitantBaseInfo_VO m_objInhabitant;
        private int m_intInhabitantType = 0;

        /// <summary>
        /// 界面类型
        /// </summary>
        public int M_intInhabitantType
        {
            get { return m_intInhabitantType; }
            set { m_intInhabitantType = value; }
        }

        public frmLookUp(ref clsInhabitantBaseInfo_VO p_objInhabitant)
        {
            InitializeComponent();
            if (p_objInhabitant == null)
                p_objInhabitant = new clsInhabitantBaseInfo_VO();
            m_objInhabitant = p_objInhabitant;
        }

        private void InitializeComponent()
        {
            this.m_pnlTop = new Panel();
            this.m_txtName = new TextBox();
            this.m_cmdQuery = new Button();
            this.m_dgvInhabitant = new DataGridView();
            this.SuspendLayout();
            this.m_pnlTop.Dock = DockStyle.Top;
            this.m_pnlTop.Height = 36;
            Label lblName = new Label();
            lblName.Text = "居民姓名:";
            lblName.Location = new Point(8, 10);
            lblName.AutoSize = true;
            this.m_txtName.Location = new Point(80, 6);
            this.m_txtName.Width = 200;
            this.m_txtName.KeyDown += new KeyEventHandler(m_txtName_KeyDown);
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Location = new Point(290, 5);
            this.m_cmdQuery.Click += new EventHandler(m_cmdQuery_Click);
            this.m_pnlTop.Controls.Add(lblName);
            this.m_pnlTop.Controls.Add(this.m_txtName);
            this.m_pnlTop.Controls.Add(this.m_cmdQuery);
            this.m_dgvInhabitant.Dock = DockStyle.Fill;
            this.m_dgvInhabitant.ReadOnly = true;
            this.m_dgvInhabitant.AllowUserToAddRows = false;
            this.m_dgvInhabitant.MultiSelect = false;
            this.m_dgvInhabitant.RowHeadersVisible = false;
            this.m_dgvInhabitant.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvInhabitant.CellDoubleClick += new DataGridViewCellEventHandler(m_dgvInhabitant_CellDoubleClick);
            this.Controls.Add(this.m_dgvInhabitant);
            this.Controls.Add(this.m_pnlTop);
            this.ClientSize = new Size(720, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查找居民";
            this.ResumeLayout(false);
        }

        private void m_mthQuery()
        {
            string strName = m_txtName.Text.Trim();
            if (strName.Length == 0)
                return;
            DataTable dtbResult;
            if (new clsDcl_LookUp().m_lngGetInhabitantByName(strName, out dtbResult) <= 0)
            {
                MessageBox.Show("查询居民失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_dgvInhabitant.DataSource = dtbResult;
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            m_mthQuery();
        }

        private void m_txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                m_mthQuery();
        }

        private void m_dgvInhabitant_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !m_dgvInhabitant.Columns.Contains("inhabitantcode_chr"))
                return;
            string strCode = Convert.ToString(m_dgvInhabitant.Rows[e.RowIndex].Cells["inhabitantcode_chr"].Value);
            clsInhabitantBaseInfo_VO objVO;
            if (new clsDcl_LookUp().m_lngGetSpecifyInhabitantByCode(strCode, out objVO) <= 0 || objVO == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            objVO.m_mthCopyTo(m_objInhabitant);
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 查找居民的领域层
    /// </summary>
    internal class clsDcl_LookUp : jalmeDor.Base.Gui.clsDomainController_Base
    {
        internal long m_lngGetInhabitantByName(string p_strName, out DataTable p_dtResult)
        {
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetInhabitantByName(objPrincipal, p_strName, out p_dtResult);
        }

        internal long m_lngGetSpecifyInhabitantByCode(string p_strInhabitantCode, out clsInhabitantBaseInfo_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetSpecifyInhabitantByCode(objPrincipal, p_strInhabitantCode, out p_objRecord);
        }
    }
}
