using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ehr.Base.Gui
{
    /// <summary>
    /// 等待窗口：显示提示文字和滚动进度条（clsCommon.PlayAvi/CloseAvi 使用）。
    /// 动画资源名称（如 findFILE.avi）只作记录，等待效果由进度条表示。
    /// </summary>
    public class frmAnimation : Form
    {
        private Label m_lblMessage;
        private ProgressBar m_pgbWait;
        private string m_strAviFileName;

        public frmAnimation(string p_strAviFileName, string p_strMessageInfo)
        {
            m_strAviFileName = p_strAviFileName;

            this.m_lblMessage = new Label();
            this.m_pgbWait = new ProgressBar();
            this.SuspendLayout();

            this.m_lblMessage.Dock = DockStyle.Top;
            this.m_lblMessage.Height = 40;
            this.m_lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.m_lblMessage.Text = p_strMessageInfo;

            this.m_pgbWait.Dock = DockStyle.Bottom;
            this.m_pgbWait.Height = 20;
            this.m_pgbWait.Style = ProgressBarStyle.Marquee;
            this.m_pgbWait.MarqueeAnimationSpeed = 0;

            this.ClientSize = new Size(300, 70);
            this.Controls.Add(this.m_lblMessage);
            this.Controls.Add(this.m_pgbWait);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "请稍候";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 开始播放等待动画
        /// </summary>
        public void m_mthStart()
        {
            this.m_pgbWait.MarqueeAnimationSpeed = 50;
            Application.DoEvents();
        }
    }
}
