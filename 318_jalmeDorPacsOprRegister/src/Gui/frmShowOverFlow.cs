using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    /// <summary>
    /// 类名：frmShowOverFlow
    /// 功能：提示小窗(无边框, 不抢焦点), 调用者设置 label1.Text、颜色和位置后 Show(); 点击即关闭
    /// </summary>
    public class frmShowOverFlow : Form
    {
        public Label label1;

        public frmShowOverFlow()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("宋体", 10.5F);
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Click += new EventHandler(this.m_mthClose);
            this.ClientSize = new Size(240, 60);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Name = "frmShowOverFlow";
            this.Text = "提示";
            this.Click += new EventHandler(this.m_mthClose);
            this.ResumeLayout(false);
        }

        private void m_mthClose(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
