using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 查询/导出进行中的提示窗：m_mthShowWindow 显示标题和提示文字(不阻塞调用者)，完成后调用者 Close
    /// </summary>
    public class frmQueryProgressBar : Form
    {
        private readonly Label m_lblMessage;
        private readonly ProgressBar m_pgbProgress;

        public frmQueryProgressBar()
        {
            m_lblMessage = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = ContentAlignment.MiddleCenter };
            m_pgbProgress = new ProgressBar { Dock = DockStyle.Bottom, Height = 20, Style = ProgressBarStyle.Marquee };
            this.Controls.Add(m_lblMessage);
            this.Controls.Add(m_pgbProgress);
            this.ClientSize = new Size(320, 64);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }

        /// <summary>
        /// 显示提示窗
        /// </summary>
        /// <param name="p_strTitle">标题</param>
        /// <param name="p_strMessage">提示文字</param>
        public void m_mthShowWindow(string p_strTitle, string p_strMessage)
        {
            this.Text = p_strTitle;
            m_lblMessage.Text = p_strMessage;
            this.Show();
            this.Refresh();
            Application.DoEvents();
        }
    }
}
