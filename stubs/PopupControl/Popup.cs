// Stand-in for the outside PopupControl library (PopupControl.Popup): a ToolStripDropDown that
// hosts one content control, shows it under/next to a control and lets it be resized.
// Only the members that the jalmeDor code calls (178, 212: Popup(Control), Resizable,
// ProcessResizing, Show(Control, Rectangle), plus the inherited ToolStripDropDown members).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PopupControl
{
    public class Popup : ToolStripDropDown
    {
        private const int WM_NCHITTEST = 0x0084;
        private const int HTLEFT = 10, HTRIGHT = 11, HTTOP = 12, HTTOPLEFT = 13, HTTOPRIGHT = 14,
            HTBOTTOM = 15, HTBOTTOMLEFT = 16, HTBOTTOMRIGHT = 17;
        private const int c_intGrip = 6;

        private readonly Control m_objContent;
        private readonly ToolStripControlHost m_objHost;

        /// <summary>
        /// 承载的内容控件
        /// </summary>
        public Control Content
        {
            get { return m_objContent; }
        }

        /// <summary>
        /// 是否允许拖动边框改变大小
        /// </summary>
        public bool Resizable { get; set; }

        public Popup(Control content)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }
            m_objContent = content;
            AutoSize = false;
            DoubleBuffered = true;
            ResizeRedraw = true;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            m_objHost = new ToolStripControlHost(content);
            m_objHost.AutoSize = false;
            m_objHost.Padding = Padding.Empty;
            m_objHost.Margin = Padding.Empty;
            Size = content.Size;
            m_objHost.Size = content.Size;
            content.Location = Point.Empty;
            Items.Add(m_objHost);
            content.Disposed += (s, e) => Close();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (m_objHost != null)
            {
                m_objHost.Size = new Size(Width - Padding.Horizontal, Height - Padding.Vertical);
                m_objContent.Size = m_objHost.Size;
            }
        }

        protected override void OnOpened(EventArgs e)
        {
            m_objContent.Focus();
            base.OnOpened(e);
        }

        /// <summary>
        /// 在控件的指定区域下方显示
        /// </summary>
        public void Show(Control control, Rectangle area)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            Point location = control.PointToScreen(new Point(area.Left, area.Top + area.Height));
            Rectangle screen = Screen.FromControl(control).WorkingArea;
            if (location.X + Size.Width > screen.Left + screen.Width)
            {
                location.X = screen.Left + screen.Width - Size.Width;
            }
            if (location.Y + Size.Height > screen.Top + screen.Height)
            {
                location.Y -= Size.Height + area.Height;
            }
            location = control.PointToClient(location);
            Show(control, location, ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// 内容控件在其 WndProc 中调用：可改变大小时处理边框的命中测试；已处理返回 true
        /// </summary>
        public bool ProcessResizing(ref Message m)
        {
            if (!Resizable || m.Msg != WM_NCHITTEST)
            {
                return false;
            }
            int lparam = m.LParam.ToInt32();
            Point pt = m_objContent.PointToClient(new Point((short)(lparam & 0xFFFF), (short)((lparam >> 16) & 0xFFFF)));
            Size sz = m_objContent.ClientSize;
            bool left = pt.X < c_intGrip, right = pt.X >= sz.Width - c_intGrip;
            bool top = pt.Y < c_intGrip, bottom = pt.Y >= sz.Height - c_intGrip;
            int hit = 0;
            if (bottom && right) hit = HTBOTTOMRIGHT;
            else if (bottom && left) hit = HTBOTTOMLEFT;
            else if (top && right) hit = HTTOPRIGHT;
            else if (top && left) hit = HTTOPLEFT;
            else if (bottom) hit = HTBOTTOM;
            else if (right) hit = HTRIGHT;
            else if (top) hit = HTTOP;
            else if (left) hit = HTLEFT;
            if (hit == 0)
            {
                return false;
            }
            // 交给弹出窗口处理：内容控件本身透明于命中测试
            m.Result = new IntPtr(-1);
            return true;
        }
    }
}
