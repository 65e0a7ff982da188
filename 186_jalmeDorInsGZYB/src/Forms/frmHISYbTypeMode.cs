// 本窗体不在树中, 按调用处 (clsInsGZYBPublic.m_lngInsGZYBCharge_ZY) 写出: 广州统一医保住院结算前选医保类别.
// m_intType: 0 市医保 (GUANGZHOU 参数), 1 新型 (XXG 参数), 2 其它 (ZL 参数); 选定后以 clsDcl_InsGZYB.m_lngBoolYBType
// 核对病人身份 (t_aid_yb_aloneentityration) 是否属所选类别.
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// HIS 医保类别选择
    /// </summary>
    public class frmHISYbTypeMode : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 所选类别: 0 市医保, 1 新型, 2 其它
        /// </summary>
        public int m_intType = -1;

        private string m_strAloneEntityCode = string.Empty;

        internal RadioButton rdoGZ;
        internal RadioButton rdoXXG;
        internal RadioButton rdoZL;
        internal Button btnOK;
        internal Button btnCancel;

        public frmHISYbTypeMode(string p_strAloneEntityCode)
        {
            m_strAloneEntityCode = p_strAloneEntityCode;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.rdoGZ = new RadioButton();
            this.rdoXXG = new RadioButton();
            this.rdoZL = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rdoGZ.Location = new Point(30, 20);
            this.rdoGZ.Size = new Size(200, 24);
            this.rdoGZ.Text = "市医保";
            this.rdoGZ.Checked = true;
            this.rdoXXG.Location = new Point(30, 50);
            this.rdoXXG.Size = new Size(200, 24);
            this.rdoXXG.Text = "新型医保";
            this.rdoZL.Location = new Point(30, 80);
            this.rdoZL.Size = new Size(200, 24);
            this.rdoZL.Text = "其它医保";
            this.btnOK.Location = new Point(60, 120);
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(150, 120);
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(280, 165);
            this.Controls.Add(this.rdoGZ);
            this.Controls.Add(this.rdoXXG);
            this.Controls.Add(this.rdoZL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择医保类别";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int intType = rdoGZ.Checked ? 0 : (rdoXXG.Checked ? 1 : 2);
            string strPatientAloneName;
            long lngRes = new clsDcl_InsGZYB().m_lngBoolYBType(m_strAloneEntityCode, (intType + 1).ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strPatientAloneName);
            if (lngRes != 2)
            {
                string strMsg = "病人身份" + (string.IsNullOrEmpty(strPatientAloneName) ? "" : "[" + strPatientAloneName + "]") + "与所选医保类别不符, 是否继续?";
                if (MessageBox.Show(strMsg, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            m_intType = intType;
            this.DialogResult = DialogResult.OK;
        }
    }
}
