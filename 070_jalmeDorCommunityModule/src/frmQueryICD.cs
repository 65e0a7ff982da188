using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommunityModule_HealthRecordSVC_IWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 查询ICD: 按疾病名称(包含)查ICD10, 选中一条返回Yes, 由 M_strDiseaseName/M_strDiseaseCode 取结果。
    /// (no file held this view; written plainly from its caller frmMedicalRecord)
    /// </summary>
    public class frmQueryICD : Form
    {
        private TextBox m_txtName;
        private Button m_cmdQuery;
        private DataGridView m_dgvICD;
        private Panel m_pnlTop;
        private string m_strDiseaseName = string.Empty;
        private string m_strDiseaseCode = string.Empty;

        /// <summary>疾病名称</summary>
        public string M_strDiseaseName
        {
            get { return m_strDiseaseName; }
        }

        /// <summary>ICD编码</summary>
        public string M_strDiseaseCode
        {
            get { return m_strDiseaseCode; }
        }

        public frmQueryICD()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_pnlTop = new Panel();
            this.m_txtName = new TextBox();
            this.m_cmdQuery = new Button();
            this.m_dgvICD = new DataGridView();
            this.SuspendLayout();
            this.m_pnlTop.Dock = DockStyle.Top;
            this.m_pnlTop.Height = 36;
            Label lblName = new Label();
            lblName.Text = "疾病名称:";
            lblName.Location = new Point(8, 10);
            lblName.AutoSize = true;
            this.m_txtName.Location = new Point(80, 6);
            this.m_txtName.Width = 240;
            this.m_txtName.KeyDown += new KeyEventHandler(m_txtName_KeyDown);
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Location = new Point(330, 5);
            this.m_cmdQuery.Click += new EventHandler(m_cmdQuery_Click);
            this.m_pnlTop.Controls.Add(lblName);
            this.m_pnlTop.Controls.Add(this.m_txtName);
            this.m_pnlTop.Controls.Add(this.m_cmdQuery);
            this.m_dgvICD.Dock = DockStyle.Fill;
            this.m_dgvICD.ReadOnly = true;
            this.m_dgvICD.AllowUserToAddRows = false;
            this.m_dgvICD.MultiSelect = false;
            this.m_dgvICD.RowHeadersVisible = false;
            this.m_dgvICD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvICD.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvICD.CellDoubleClick += new DataGridViewCellEventHandler(m_dgvICD_CellDoubleClick);
            this.Controls.Add(this.m_dgvICD);
            this.Controls.Add(this.m_pnlTop);
            this.ClientSize = new Size(460, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查询ICD编码";
            this.ResumeLayout(false);
        }

        private void m_mthQuery()
        {
            string strName = m_txtName.Text.Trim();
            if (strName.Length == 0)
                return;
            DataTable dtbResult;
            if (new clsDcl_QueryICD().m_lngGetICDByName(strName, out dtbResult) <= 0)
            {
                MessageBox.Show("获取ICD编码失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            m_dgvICD.DataSource = dtbResult;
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

        private void m_dgvICD_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || m_dgvICD.Columns.Count < 2)
                return;
            // 结果两列: icd_code, icd_name
            m_strDiseaseCode = Convert.ToString(m_dgvICD.Rows[e.RowIndex].Cells[0].Value);
            m_strDiseaseName = Convert.ToString(m_dgvICD.Rows[e.RowIndex].Cells[1].Value);
            this.DialogResult = DialogResult.Yes;
        }
    }

    /// <summary>
    /// 查询ICD的领域层
    /// </summary>
    internal class clsDcl_QueryICD : jalmeDor.Base.Gui.clsDomainController_Base
    {
        internal long m_lngGetICDByName(string p_strDiseaseName, out DataTable p_dtResult)
        {
            Inf_clsInhabitantRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetICDByName(objPrincipal, p_strDiseaseName, out p_dtResult);
        }
    }
}
