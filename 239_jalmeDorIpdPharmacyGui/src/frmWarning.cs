using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 输入提示: a small borderless note shown beside a control; closes itself after a few seconds
    /// or on click.
    /// </summary>
    public class frmWarning : Form
    {
        private Label m_lblWarning;
        private Timer m_timClose;
        /// <summary>是否提示音</summary>
        public bool m_isplay = false;

        public frmWarning()
        {
            m_lblWarning = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Red, BackColor = Color.LightYellow };
            m_lblWarning.Click += delegate { Close(); };
            m_timClose = new Timer { Interval = 3000 };
            m_timClose.Tick += delegate { m_timClose.Stop(); Close(); };
            this.Controls.Add(m_lblWarning);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(200, 50);
            this.Shown += delegate
            {
                if (m_isplay)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                }
                m_timClose.Start();
            };
        }

        /// <summary>提示内容</summary>
        public string m_GetWaring
        {
            get { return m_lblWarning.Text; }
            set { m_lblWarning.Text = value; }
        }
    }
}
