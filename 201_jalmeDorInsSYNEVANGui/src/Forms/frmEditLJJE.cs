// 修改累计金额对话框: 按 clsCtl_RegisterQuery.m_mthEditLJJE 的调用写出(原窗体文件缺失); 确定后 LJJE_Mny 为录入的金额.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    public partial class frmEditLJJE : Form
    {
        private NumericUpDown nudLJJE = new NumericUpDown();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public frmEditLJJE()
        {
            this.Text = "修改累计金额";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(300, 140);
            nudLJJE.DecimalPlaces = 2;
            nudLJJE.Maximum = 99999999;
            nudLJJE.Minimum = -99999999;
            nudLJJE.Width = 160;
            btnOK.Text = "确定";
            btnCancel.Text = "取消";
            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Dock = DockStyle.Fill;
            flp.Controls.Add(new Label() { Text = "累计金额", AutoSize = true });
            flp.Controls.Add(nudLJJE);
            flp.Controls.Add(btnOK);
            flp.Controls.Add(btnCancel);
            this.Controls.Add(flp);
            btnOK.Click += (s, e) => { this.DialogResult = DialogResult.OK; };
            btnCancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; };
        }

        /// <summary>累计金额</summary>
        public decimal LJJE_Mny
        {
            get { return nudLJJE.Value; }
            set { nudLJJE.Value = Math.Max(nudLJJE.Minimum, Math.Min(nudLJJE.Maximum, value)); }
        }
    }
}
