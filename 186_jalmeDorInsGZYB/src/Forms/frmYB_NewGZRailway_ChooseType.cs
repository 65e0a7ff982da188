// 本窗体不在树中, 按调用处 (clsInsGZYBPublic, frmYB_NewGZRailway_ZY_Cancel) 写出: 新铁路医保业务/待遇类型选择.
// 列出 t_opr_bih_gzrailwaybiztype (clsDcl_InsGZYB.m_lngGetGZRailwayBizType, flag_int = m_strFlag: 0 门诊, 1 住院);
// 中心编号取医保参数 GUANGZHOURAILWAY.GY3-Center_ID (未配置时为各窗体的缺省 620013).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 新铁路医保类型选择
    /// </summary>
    public class frmYB_NewGZRailway_ChooseType : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 0 门诊, 1 住院 (t_opr_bih_gzrailwaybiztype.flag_int)
        /// </summary>
        public int m_strFlag = 0;
        public string m_strBizType = string.Empty;
        public string m_strTreatmentType = string.Empty;
        public string m_strCenterID = "620013";
        public string m_strYBTypeName = string.Empty;

        internal DataGridView dgvType;
        internal Button btnOK;
        internal Button btnCancel;

        public frmYB_NewGZRailway_ChooseType()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgvType = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvType)).BeginInit();
            this.SuspendLayout();
            this.dgvType.Location = new Point(12, 12);
            this.dgvType.Size = new Size(360, 200);
            this.dgvType.AllowUserToAddRows = false;
            this.dgvType.AllowUserToDeleteRows = false;
            this.dgvType.ReadOnly = true;
            this.dgvType.MultiSelect = false;
            this.dgvType.RowHeadersVisible = false;
            this.dgvType.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvType.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvType.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvType_CellDoubleClick);
            this.btnOK.Location = new Point(200, 222);
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(290, 222);
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(384, 264);
            this.Controls.Add(this.dgvType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "铁路医保-选择业务类型";
            this.Load += new EventHandler(this.frmYB_NewGZRailway_ChooseType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvType)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmYB_NewGZRailway_ChooseType_Load(object sender, EventArgs e)
        {
            if (clsInsGZYBPublic.htYBConfig.ContainsKey("GUANGZHOURAILWAY.GY3-Center_ID"))
            {
                m_strCenterID = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Center_ID"].ToString();
            }
            DataTable dtbType = null;
            new clsDcl_InsGZYB().m_lngGetGZRailwayBizType(out dtbType, m_strFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            DataTable dtbShow = new DataTable();
            dtbShow.Columns.Add("业务类型");
            dtbShow.Columns.Add("待遇类型");
            dtbShow.Columns.Add("名称");
            if (dtbType != null)
            {
                foreach (DataRow dr in dtbType.Rows)
                {
                    dtbShow.Rows.Add(dr["biztypecode_vchr"].ToString(), dr["treatypecode_vchr"].ToString(), dr["typename_vchr"].ToString());
                }
            }
            dgvType.DataSource = dtbShow;
        }

        private void dgvType_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvType.CurrentRow == null)
            {
                MessageBox.Show("请选择业务类型!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataGridViewRow row = dgvType.CurrentRow;
            m_strBizType = row.Cells["业务类型"].Value.ToString();
            m_strTreatmentType = row.Cells["待遇类型"].Value.ToString();
            m_strYBTypeName = row.Cells["名称"].Value.ToString();
            this.DialogResult = DialogResult.OK;
        }
    }
}
