using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    /// <summary>
    /// 类名：frmShowWarning
    /// 功能：在列表旁弹出的警告小窗: 调用者设置 m_GetWaring(警告内容)和 Location 后 Show(); 点击或失去焦点即关闭
    /// </summary>
    public class frmShowWarning : Form
    {
        private Label m_lblWarning;

        /// <summary>
        /// 警告内容
        /// </summary>
        public string m_GetWaring
        {
            get { return m_lblWarning.Text; }
            set { m_lblWarning.Text = value; }
        }

        public frmShowWarning()
        {
            this.m_lblWarning = new Label();
            this.SuspendLayout();
            this.m_lblWarning.Dock = DockStyle.Fill;
            this.m_lblWarning.Font = new Font("宋体", 14.25F);
            this.m_lblWarning.ForeColor = Color.Red;
            this.m_lblWarning.TextAlign = ContentAlignment.MiddleLeft;
            this.m_lblWarning.Click += new EventHandler(this.m_mthClose);
            this.BackColor = Color.LightYellow;
            this.ClientSize = new Size(320, 60);
            this.Controls.Add(this.m_lblWarning);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Name = "frmShowWarning";
            this.Text = "警告";
            this.Deactivate += new EventHandler(this.m_mthClose);
            this.ResumeLayout(false);
        }

        private void m_mthClose(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
