// 本窗体不在树中, 按调用处 (clsInsGZYBPublic.m_lngInsGZYBCharge_MZ) 写出: 手工录入市医保记账金额.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 辅助录入医保金额: 确定时 decMoney 为录入的金额
    /// </summary>
    public class frmAidInputYBMoney : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 录入的医保记账金额
        /// </summary>
        public decimal decMoney = 0;

        internal Label lblMoney;
        internal TextBox txtMoney;
        internal Button btnOK;
        internal Button btnCancel;

        public frmAidInputYBMoney()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMoney = new Label();
            this.txtMoney = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblMoney.AutoSize = true;
            this.lblMoney.Location = new Point(20, 26);
            this.lblMoney.Text = "医保记账金额:";
            this.txtMoney.Location = new Point(120, 22);
            this.txtMoney.Size = new Size(150, 23);
            this.txtMoney.KeyDown += new KeyEventHandler(this.txtMoney_KeyDown);
            this.btnOK.Location = new Point(100, 64);
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(190, 64);
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(300, 110);
            this.Controls.Add(this.lblMoney);
            this.Controls.Add(this.txtMoney);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "录入医保金额";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void txtMoney_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(sender, e);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal decValue;
            if (!decimal.TryParse(txtMoney.Text.Trim(), out decValue) || decValue < 0)
            {
                MessageBox.Show("请输入正确的医保金额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtMoney.Focus();
                return;
            }
            decMoney = decValue;
            this.DialogResult = DialogResult.OK;
        }
    }
}
