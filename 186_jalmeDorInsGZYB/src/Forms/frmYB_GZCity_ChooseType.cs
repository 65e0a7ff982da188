// 本窗体不在树中, 按调用处 (clsInsGZYBPublic.m_lngInsGZYBCharge_MZ) 写出: 广州市医保门诊结算方式选择.
// 确定 (OK) 时 YBType/m_strYBType 为所选方式 (1 门诊, 2 住院, 5 职工; 见 m_lngGetJYDJH 的登记表);
// 参数 0308 允许手工录入金额时, "手工录入" 以 DialogResult.Yes 关闭.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 广州市医保结算方式选择
    /// </summary>
    public class frmYB_GZCity_ChooseType : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 1 市医保门诊, 2 市医保住院, 5 职工医保
        /// </summary>
        public int YBType = 1;
        /// <summary>
        /// 所选方式名称
        /// </summary>
        public string m_strYBType = string.Empty;

        private bool m_blnInputMoney = false;

        internal RadioButton rdoMZ;
        internal RadioButton rdoZY;
        internal RadioButton rdoZG;
        internal Button btnOK;
        internal Button btnInputMoney;
        internal Button btnCancel;

        public frmYB_GZCity_ChooseType(bool p_blnInputMoney)
        {
            m_blnInputMoney = p_blnInputMoney;
            InitializeComponent();
            btnInputMoney.Visible = m_blnInputMoney;
        }

        private void InitializeComponent()
        {
            this.rdoMZ = new RadioButton();
            this.rdoZY = new RadioButton();
            this.rdoZG = new RadioButton();
            this.btnOK = new Button();
            this.btnInputMoney = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rdoMZ.Location = new Point(30, 20);
            this.rdoMZ.Size = new Size(220, 24);
            this.rdoMZ.Text = "市医保门诊";
            this.rdoMZ.Checked = true;
            this.rdoZY.Location = new Point(30, 50);
            this.rdoZY.Size = new Size(220, 24);
            this.rdoZY.Text = "市医保住院";
            this.rdoZG.Location = new Point(30, 80);
            this.rdoZG.Size = new Size(220, 24);
            this.rdoZG.Text = "职工医保";
            this.btnOK.Location = new Point(20, 120);
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnInputMoney.Location = new Point(105, 120);
            this.btnInputMoney.Size = new Size(80, 30);
            this.btnInputMoney.Text = "手工录入";
            this.btnInputMoney.Click += new EventHandler(this.btnInputMoney_Click);
            this.btnCancel.Location = new Point(190, 120);
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(290, 165);
            this.Controls.Add(this.rdoMZ);
            this.Controls.Add(this.rdoZY);
            this.Controls.Add(this.rdoZG);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnInputMoney);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "广州市医保-选择结算方式";
            this.ResumeLayout(false);
        }

        private void m_mthGetChoose()
        {
            if (rdoZY.Checked)
            {
                YBType = 2;
                m_strYBType = rdoZY.Text;
            }
            else if (rdoZG.Checked)
            {
                YBType = 5;
                m_strYBType = rdoZG.Text;
            }
            else
            {
                YBType = 1;
                m_strYBType = rdoMZ.Text;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_mthGetChoose();
            this.DialogResult = DialogResult.OK;
        }

        private void btnInputMoney_Click(object sender, EventArgs e)
        {
            m_mthGetChoose();
            this.DialogResult = DialogResult.Yes;
        }
    }
}
