using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    /// <summary>
    /// 传染病 ICD10 字典选择: 按编码/名称过滤, 双击或确定返回 strICDCode/strICDName (DialogResult.OK)
    /// </summary>
    public class frmInectionICDDict : Form
    {
        /// <summary>
        /// 选中的 ICD 编码
        /// </summary>
        public string strICDCode = string.Empty;
        /// <summary>
        /// 选中的 ICD 名称
        /// </summary>
        public string strICDName = string.Empty;

        private DataTable m_dtbICD;
        private TextBox m_txtFilter;
        private Label m_lblFilter;
        private DataGridView m_dgvICD;
        private Panel m_pnlTop;
        private Panel m_pnlBottom;
        private Button m_btnOK;
        private Button m_btnCancel;

        public frmInectionICDDict()
        {
            InitializeComponent();
            new clsDcl_InfectICD10().m_GetInfICDInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtbICD);
            if (m_dtbICD != null)
            {
                this.m_dgvICD.DataSource = m_dtbICD.DefaultView;
            }
        }

        private void InitializeComponent()
        {
            this.m_pnlTop = new Panel();
            this.m_lblFilter = new Label();
            this.m_txtFilter = new TextBox();
            this.m_dgvICD = new DataGridView();
            this.m_pnlBottom = new Panel();
            this.m_btnOK = new Button();
            this.m_btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvICD)).BeginInit();
            this.SuspendLayout();
            this.m_lblFilter.Location = new Point(8, 12);
            this.m_lblFilter.Size = new Size(70, 20);
            this.m_lblFilter.Text = "查询:";
            this.m_txtFilter.Location = new Point(80, 9);
            this.m_txtFilter.Size = new Size(260, 23);
            this.m_txtFilter.Name = "m_txtFilter";
            this.m_txtFilter.TextChanged += new EventHandler(this.m_txtFilter_TextChanged);
            this.m_pnlTop.Controls.Add(this.m_lblFilter);
            this.m_pnlTop.Controls.Add(this.m_txtFilter);
            this.m_pnlTop.Dock = DockStyle.Top;
            this.m_pnlTop.Height = 40;
            this.m_dgvICD.Dock = DockStyle.Fill;
            this.m_dgvICD.Name = "m_dgvICD";
            this.m_dgvICD.ReadOnly = true;
            this.m_dgvICD.AllowUserToAddRows = false;
            this.m_dgvICD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvICD.MultiSelect = false;
            this.m_dgvICD.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvICD.CellDoubleClick += new DataGridViewCellEventHandler(this.m_dgvICD_CellDoubleClick);
            this.m_btnOK.Location = new Point(200, 8);
            this.m_btnOK.Size = new Size(80, 28);
            this.m_btnOK.Text = "确定";
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            this.m_btnCancel.Location = new Point(290, 8);
            this.m_btnCancel.Size = new Size(80, 28);
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_pnlBottom.Controls.Add(this.m_btnOK);
            this.m_pnlBottom.Controls.Add(this.m_btnCancel);
            this.m_pnlBottom.Dock = DockStyle.Bottom;
            this.m_pnlBottom.Height = 44;
            this.ClientSize = new Size(580, 480);
            this.Controls.Add(this.m_dgvICD);
            this.Controls.Add(this.m_pnlTop);
            this.Controls.Add(this.m_pnlBottom);
            this.CancelButton = this.m_btnCancel;
            this.Name = "frmInectionICDDict";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "传染病ICD10字典";
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvICD)).EndInit();
            this.ResumeLayout(false);
        }

        private void m_txtFilter_TextChanged(object sender, EventArgs e)
        {
            if (m_dtbICD == null)
            {
                return;
            }
            string strFilter = this.m_txtFilter.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            m_dtbICD.DefaultView.RowFilter = strFilter.Length == 0 ? string.Empty
                : string.Format("icdcode like '%{0}%' or icdname like '%{0}%'", strFilter);
        }

        private void m_mthSelect()
        {
            if (this.m_dgvICD.CurrentRow == null)
            {
                return;
            }
            DataRowView drv = this.m_dgvICD.CurrentRow.DataBoundItem as DataRowView;
            if (drv == null)
            {
                return;
            }
            this.strICDCode = drv["icdcode"].ToString();
            this.strICDName = drv["icdname"].ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_dgvICD_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                m_mthSelect();
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            m_mthSelect();
        }
    }
}
