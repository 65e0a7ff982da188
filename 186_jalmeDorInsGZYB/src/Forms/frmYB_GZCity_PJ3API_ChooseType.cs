// 本窗体不在树中, 按调用处 (clsInsGZYBPublic, clsCtl_InsGZPJ3_Cancel) 写出: 广州市医保 PJ3 接口业务/待遇类型选择.
// 业务类型取 t_opr_bih_gzpj3mzbiztype, 待遇类型取 t_opr_bih_gzpj3mztretype (clsDcl_InsGZYB);
// 结果: OK (确定), PJ (改用原医保接口 btnUseOldApp), Cancel.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// PJ3 业务类型选择
    /// </summary>
    public class frmYB_GZCity_PJ3API_ChooseType : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 窗体结果
        /// </summary>
        public enum eumFormResultType
        {
            /// <summary>取消</summary>
            Cancel,
            /// <summary>确定: 走 PJ3 接口</summary>
            OK,
            /// <summary>改用原医保接口</summary>
            PJ
        }

        public eumFormResultType m_eumResultType = eumFormResultType.Cancel;
        public string m_strBizTypeCode = string.Empty;
        public string m_strBizTypeName = string.Empty;
        public string m_strTreatmentTypeCode = string.Empty;
        public string m_strTreatmentTypeName = string.Empty;

        internal ListBox lstBizType;
        internal Panel panelTreatmentType;
        internal ListBox lstTreatmentType;
        internal Button btnOK;
        internal Button btnUseOldApp;
        internal Button btnCancel;

        private DataTable m_dtbBizType = null;
        private DataTable m_dtbTreatmentType = null;

        public frmYB_GZCity_PJ3API_ChooseType()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lstBizType = new ListBox();
            this.panelTreatmentType = new Panel();
            this.lstTreatmentType = new ListBox();
            this.btnOK = new Button();
            this.btnUseOldApp = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lstBizType.Location = new Point(12, 12);
            this.lstBizType.Size = new Size(260, 200);
            this.lstBizType.SelectedIndexChanged += new EventHandler(this.lstBizType_SelectedIndexChanged);
            this.lstBizType.DoubleClick += new EventHandler(this.btnOK_Click);
            this.lstTreatmentType.Dock = DockStyle.Fill;
            this.panelTreatmentType.Location = new Point(282, 12);
            this.panelTreatmentType.Size = new Size(260, 200);
            this.panelTreatmentType.Controls.Add(this.lstTreatmentType);
            this.btnOK.Location = new Point(12, 222);
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnUseOldApp.Location = new Point(100, 222);
            this.btnUseOldApp.Size = new Size(100, 30);
            this.btnUseOldApp.Text = "原医保接口";
            this.btnUseOldApp.Click += new EventHandler(this.btnUseOldApp_Click);
            this.btnCancel.Location = new Point(208, 222);
            this.btnCancel.Size = new Size(64, 30);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(554, 264);
            this.Controls.Add(this.lstBizType);
            this.Controls.Add(this.panelTreatmentType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnUseOldApp);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PJ3医保-选择业务类型";
            this.Load += new EventHandler(this.frmYB_GZCity_PJ3API_ChooseType_Load);
            this.ResumeLayout(false);
        }

        private void frmYB_GZCity_PJ3API_ChooseType_Load(object sender, EventArgs e)
        {
            new clsDcl_InsGZYB().m_lngGetPJ3MZBizTypeInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtbBizType);
            lstBizType.Items.Clear();
            if (m_dtbBizType != null)
            {
                foreach (DataRow dr in m_dtbBizType.Rows)
                {
                    lstBizType.Items.Add("[" + dr["biztypecode_vchr"].ToString() + "]" + dr["biztypename_vchr"].ToString());
                }
            }
            if (lstBizType.Items.Count > 0)
            {
                lstBizType.SelectedIndex = 0;
            }
        }

        private void lstBizType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstTreatmentType.Items.Clear();
            m_dtbTreatmentType = null;
            if (!panelTreatmentType.Visible || lstBizType.SelectedIndex < 0)
            {
                return;
            }
            string strBizType = m_dtbBizType.Rows[lstBizType.SelectedIndex]["biztypecode_vchr"].ToString();
            new clsDcl_InsGZYB().m_lngGetPJ3MZTreatmentTypeInfo(strBizType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtbTreatmentType);
            if (m_dtbTreatmentType != null)
            {
                foreach (DataRow dr in m_dtbTreatmentType.Rows)
                {
                    lstTreatmentType.Items.Add("[" + dr["typecode_vchr"].ToString() + "]" + dr["typename_vchr"].ToString());
                }
            }
            if (lstTreatmentType.Items.Count > 0)
            {
                lstTreatmentType.SelectedIndex = 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstBizType.SelectedIndex < 0)
            {
                MessageBox.Show("请选择业务类型!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataRow drBiz = m_dtbBizType.Rows[lstBizType.SelectedIndex];
            m_strBizTypeCode = drBiz["biztypecode_vchr"].ToString();
            m_strBizTypeName = drBiz["biztypename_vchr"].ToString();
            if (panelTreatmentType.Visible)
            {
                if (lstTreatmentType.SelectedIndex < 0)
                {
                    MessageBox.Show("请选择待遇类型!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DataRow drTre = m_dtbTreatmentType.Rows[lstTreatmentType.SelectedIndex];
                m_strTreatmentTypeCode = drTre["typecode_vchr"].ToString();
                m_strTreatmentTypeName = drTre["typename_vchr"].ToString();
            }
            m_eumResultType = eumFormResultType.OK;
            this.DialogResult = DialogResult.OK;
        }

        private void btnUseOldApp_Click(object sender, EventArgs e)
        {
            m_eumResultType = eumFormResultType.PJ;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_eumResultType = eumFormResultType.Cancel;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
