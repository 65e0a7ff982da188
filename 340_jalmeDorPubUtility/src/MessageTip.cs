// MessageTip: a small tip that pops up over a control (or the screen centre) and closes itself,
// for short notices such as "保存成功". Written from its callers in the tree (ShowOk/ShowWarning/
// ShowError/Show with a control, a text, an optional icon and delay; AllowFloating); the library
// the original used is not in the repository or on NuGet.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 提示图标
    /// </summary>
    public enum TipIcon
    {
        None,
        Info,
        Ok,
        Warning,
        Error
    }

    /// <summary>
    /// 轻量提示: 在控件附近显示一段文字, delay 毫秒后自动关闭 (delay 小于 0 时点击才关闭)
    /// </summary>
    public static class MessageTip
    {
        /// <summary>
        /// 显示期间是否向上漂移
        /// </summary>
        public static bool AllowFloating = true;

        /// <summary>
        /// 缺省显示时长(毫秒)
        /// </summary>
        public static int DefaultDelay = 1000;

        public static void Show(string text)
        {
            Show(null, text, TipIcon.None, DefaultDelay);
        }

        public static void Show(string text, TipIcon icon)
        {
            Show(null, text, icon, DefaultDelay);
        }

        public static void Show(Control controlOrItem, string text)
        {
            Show(controlOrItem, text, TipIcon.None, DefaultDelay);
        }

        public static void Show(Control controlOrItem, string text, TipIcon icon, int delay)
        {
            frmTip frm = new frmTip(text, icon, delay, AllowFloating);
            frm.m_mthShowAt(controlOrItem);
        }

        public static void ShowOk(Control controlOrItem, string text)
        {
            Show(controlOrItem, text, TipIcon.Ok, DefaultDelay);
        }

        public static void ShowOk(Control controlOrItem, string text, int delay)
        {
            Show(controlOrItem, text, TipIcon.Ok, delay);
        }

        public static void ShowWarning(Control controlOrItem, string text)
        {
            Show(controlOrItem, text, TipIcon.Warning, DefaultDelay);
        }

        public static void ShowWarning(Control controlOrItem, string text, int delay)
        {
            Show(controlOrItem, text, TipIcon.Warning, delay);
        }

        public static void ShowError(Control controlOrItem, string text)
        {
            Show(controlOrItem, text, TipIcon.Error, DefaultDelay);
        }

        public static void ShowError(Control controlOrItem, string text, int delay)
        {
            Show(controlOrItem, text, TipIcon.Error, delay);
        }

        /// <summary>
        /// 提示窗体
        /// </summary>
        private class frmTip : Form
        {
            private readonly Timer m_tmrClose = new Timer();
            private readonly Timer m_tmrFloat = new Timer();
            private readonly bool m_blnAutoClose;
            private readonly bool m_blnFloating;

            public frmTip(string p_strText, TipIcon p_enmIcon, int p_intDelay, bool p_blnFloating)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.ShowInTaskbar = false;
                this.TopMost = true;
                this.StartPosition = FormStartPosition.Manual;
                this.AutoSize = true;
                this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                this.Padding = new Padding(10, 6, 10, 6);
                this.BackColor = m_clrBack(p_enmIcon);

                Label lbl = new Label();
                lbl.AutoSize = true;
                lbl.MaximumSize = new Size(400, 0);
                lbl.Text = m_strPrefix(p_enmIcon) + p_strText;
                lbl.Click += delegate { this.Close(); };
                this.Controls.Add(lbl);
                this.Click += delegate { this.Close(); };

                m_blnAutoClose = p_intDelay >= 0;
                m_blnFloating = p_blnFloating;
                if (m_blnAutoClose)
                {
                    m_tmrClose.Interval = Math.Max(p_intDelay, 1);
                    m_tmrClose.Tick += delegate { this.Close(); };
                }
                if (p_blnFloating)
                {
                    m_tmrFloat.Interval = 50;
                    m_tmrFloat.Tick += delegate { this.Top -= 1; };
                }
            }

            private static Color m_clrBack(TipIcon p_enmIcon)
            {
                switch (p_enmIcon)
                {
                    case TipIcon.Ok: return Color.FromArgb(223, 240, 216);
                    case TipIcon.Warning: return Color.FromArgb(252, 248, 227);
                    case TipIcon.Error: return Color.FromArgb(242, 222, 222);
                    default: return Color.FromArgb(217, 237, 247);
                }
            }

            private static string m_strPrefix(TipIcon p_enmIcon)
            {
                switch (p_enmIcon)
                {
                    case TipIcon.Ok: return "√ ";
                    case TipIcon.Warning: return "! ";
                    case TipIcon.Error: return "× ";
                    default: return "";
                }
            }

            /// <summary>
            /// 显示在控件中央 (无控件时在屏幕中央)
            /// </summary>
            public void m_mthShowAt(Control p_ctlAnchor)
            {
                this.CreateControl();
                this.PerformLayout();
                Rectangle rect = (p_ctlAnchor != null && p_ctlAnchor.IsHandleCreated)
                    ? p_ctlAnchor.RectangleToScreen(p_ctlAnchor.ClientRectangle)
                    : Screen.PrimaryScreen.WorkingArea;
                Size size = this.PreferredSize;
                this.Location = new Point(rect.Left + (rect.Width - size.Width) / 2, rect.Top + (rect.Height - size.Height) / 2);
                this.Show();
                if (m_blnAutoClose)
                {
                    m_tmrClose.Start();
                }
                if (m_blnFloating)
                {
                    m_tmrFloat.Start();
                }
            }

            protected override void OnFormClosed(FormClosedEventArgs e)
            {
                m_tmrClose.Dispose();
                m_tmrFloat.Dispose();
                base.OnFormClosed(e);
            }
        }
    }
}
