using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Charge.Led
{
    /// <summary>
    /// 门诊收费客户显示屏(第二屏)窗体
    /// 收费界面把应交(label3)、实收(label4)、找零(label1)写到屏上, m_mthsetNotice 在收费完成后显示提示(label2)
    /// </summary>
    public class frmOPCharge_Lcd : Form
    {
        /// <summary>
        /// 找零
        /// </summary>
        public Label label1;
        /// <summary>
        /// 提示
        /// </summary>
        public Label label2;
        /// <summary>
        /// 请交
        /// </summary>
        public Label label3;
        /// <summary>
        /// 实收
        /// </summary>
        public Label label4;

        public frmOPCharge_Lcd()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();
            Font fntBig = new Font("宋体", 26F, FontStyle.Bold);
            // label3 请交
            this.label3.Font = fntBig;
            this.label3.Location = new Point(12, 12);
            this.label3.Size = new Size(560, 50);
            this.label3.Text = "";
            // label4 实收
            this.label4.Font = fntBig;
            this.label4.Location = new Point(12, 72);
            this.label4.Size = new Size(560, 50);
            this.label4.Text = "";
            // label1 找零
            this.label1.Font = fntBig;
            this.label1.Location = new Point(12, 132);
            this.label1.Size = new Size(560, 50);
            this.label1.Text = "";
            // label2 提示
            this.label2.Font = new Font("宋体", 18F, FontStyle.Regular);
            this.label2.Location = new Point(12, 196);
            this.label2.Size = new Size(560, 40);
            this.label2.Text = "";
            // frmOPCharge_Lcd
            this.BackColor = Color.Black;
            this.ForeColor = Color.Lime;
            this.ClientSize = new Size(584, 248);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmOPCharge_Lcd";
            this.ShowInTaskbar = false;
            this.Text = "门诊收费";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 设置提示: 收费完成后提示病人核对找零
        /// </summary>
        public void m_mthsetNotice()
        {
            this.label2.Text = "请当面点清找零，谢谢！";
        }
    }
}
