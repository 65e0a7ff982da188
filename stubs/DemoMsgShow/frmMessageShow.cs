// Stand-in for DemoMsgShow.frmMessageShow (outside library, not served by NuGet): a small borderless
// tip window that shows a short message near the bottom right of the screen and closes itself
// after a few seconds. Only the members that jalmeDor calls (constructor with the text, Show).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DemoMsgShow
{
    public class frmMessageShow : Form
    {
        private readonly Label m_lblMessage;
        private readonly Timer m_timerClose;

        /// <summary>
        /// 提示窗体
        /// </summary>
        /// <param name="strMsg">提示信息</param>
        public frmMessageShow(string strMsg)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.LightYellow;
            this.Size = new Size(240, 80);

            m_lblMessage = new Label();
            m_lblMessage.Dock = DockStyle.Fill;
            m_lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            m_lblMessage.Text = strMsg;
            this.Controls.Add(m_lblMessage);

            Rectangle rectWork = Screen.PrimaryScreen.WorkingArea;
            this.Location = new Point(rectWork.Right - this.Width - 10, rectWork.Bottom - this.Height - 10);

            // 3 秒后自动关闭
            m_timerClose = new Timer();
            m_timerClose.Interval = 3000;
            m_timerClose.Tick += delegate
            {
                m_timerClose.Stop();
                this.Close();
            };
            this.Shown += delegate { m_timerClose.Start(); };
            m_lblMessage.Click += delegate { this.Close(); };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_timerClose.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
