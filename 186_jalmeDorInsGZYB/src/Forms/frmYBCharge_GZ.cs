// 本窗体不在树中, 按调用处 (clsInsGZYBPublic.m_mthYb_GZ, clsCtl_InsChargeDetail.m_mthSetChargeData) 写出:
// 广州市医保住院结算接收结果的确认: 列出医保返回的结算金额 (m_objChargeVo), 确定时对话框结果为 OK.
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 广州市医保住院结算信息
    /// </summary>
    public class frmYBCharge_GZ : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 医保结算信息
        /// </summary>
        public clsYBCharge_VO m_objChargeVo = null;

        #region 控件
        internal TextBox txtInPatientID;
        internal TextBox txtName;
        internal TextBox txtSex;
        internal TextBox txtInCount;
        internal TextBox txtTotalSum;
        internal TextBox txtSbSum;
        internal TextBox txtAcct;
        internal TextBox txtHISSum;
        internal TextBox txtZHZFJE;
        internal TextBox txtBFXMZFJE;
        internal TextBox txtQFJE;
        internal TextBox txtGRZFJE1;
        internal TextBox txtGRZFJE2;
        internal TextBox txtCXZFJE;
        internal Button btnOK;
        internal Button btnCancel;
        #endregion

        public frmYBCharge_GZ()
        {
            InitializeComponent();
        }

        public frmYBCharge_GZ(clsYBCharge_VO p_objChargeVo, clsInsPatient_VO p_objInsPatientVO, int p_intInsuredZycs)
            : this()
        {
            m_objChargeVo = p_objChargeVo;
            if (p_objInsPatientVO != null)
            {
                txtInPatientID.Text = p_objInsPatientVO.m_strInPatientID;
                txtName.Text = p_objInsPatientVO.m_strName;
                txtSex.Text = p_objInsPatientVO.m_strSex;
            }
            txtInCount.Text = p_intInsuredZycs.ToString();
            if (p_objChargeVo != null)
            {
                txtTotalSum.Text = p_objChargeVo.ZYZJE;
                txtSbSum.Text = p_objChargeVo.GRZFJE3;
                txtAcct.Text = p_objChargeVo.SBZFJE;
                txtHISSum.Text = p_objChargeVo.YYFDJE;
                txtZHZFJE.Text = p_objChargeVo.ZHZFJE;
                txtBFXMZFJE.Text = p_objChargeVo.BFXMZFJE;
                txtQFJE.Text = p_objChargeVo.QFJE;
                txtGRZFJE1.Text = p_objChargeVo.GRZFJE1;
                txtGRZFJE2.Text = p_objChargeVo.GRZFJE2;
                txtCXZFJE.Text = p_objChargeVo.CXZFJE;
            }
        }

        private TextBox m_txtNew(string p_strLabel, int p_intIndex)
        {
            int intX = 12 + (p_intIndex % 2) * 300;
            int intY = 14 + (p_intIndex / 2) * 32;
            Label lbl = new Label();
            lbl.Text = p_strLabel;
            lbl.Location = new Point(intX, intY + 3);
            lbl.Size = new Size(110, 20);
            this.Controls.Add(lbl);
            TextBox txt = new TextBox();
            txt.ReadOnly = true;
            txt.Location = new Point(intX + 112, intY);
            txt.Size = new Size(170, 23);
            this.Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtInPatientID = m_txtNew("住院号:", 0);
            this.txtName = m_txtNew("姓名:", 1);
            this.txtSex = m_txtNew("性别:", 2);
            this.txtInCount = m_txtNew("住院次数:", 3);
            this.txtTotalSum = m_txtNew("医院总金额:", 4);
            this.txtAcct = m_txtNew("社保支付金额:", 5);
            this.txtSbSum = m_txtNew("个人支付3:", 6);
            this.txtHISSum = m_txtNew("医院负担金额:", 7);
            this.txtZHZFJE = m_txtNew("账户支付金额:", 8);
            this.txtBFXMZFJE = m_txtNew("不符项目金额:", 9);
            this.txtQFJE = m_txtNew("欠费金额:", 10);
            this.txtGRZFJE1 = m_txtNew("个人支付1:", 11);
            this.txtGRZFJE2 = m_txtNew("个人支付2:", 12);
            this.txtCXZFJE = m_txtNew("超限支付金额:", 13);
            this.btnOK = new Button();
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Location = new Point(402, 246);
            this.btnOK.Size = new Size(90, 30);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel = new Button();
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Location = new Point(498, 246);
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(600, 288);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "广州市医保结算信息";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_objChargeVo == null)
            {
                MessageBox.Show("没有医保结算信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
