// Stand-in for the Outlook-style navigation bar (NavigateBar) that the anaesthesia screens use under
// jalmeDor.Ana.Control.NavigationPane; no file of the tree holds it. A working small version: the
// buttons stand at the bottom, the selected button's RelatedControl fills the area above them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Ana.Control.NavigationPane
{
    /// <summary>导航栏配色</summary>
    [Serializable]
    public class NavigateBarColorTable
    {
        public Color ButtonBackColor1 = SystemColors.Control;
        public Color ButtonBackColor2 = SystemColors.ControlLight;
        public Color SelectedBackColor1 = Color.FromArgb(255, 223, 154);
        public Color SelectedBackColor2 = Color.FromArgb(255, 189, 105);
        public Color TextColor = SystemColors.ControlText;
        public Color BorderColor = SystemColors.ControlDark;

        public NavigateBarColorTable() { }
        private NavigateBarColorTable(Color b1, Color b2, Color s1, Color s2, Color text, Color border)
        {
            ButtonBackColor1 = b1; ButtonBackColor2 = b2; SelectedBackColor1 = s1; SelectedBackColor2 = s2; TextColor = text; BorderColor = border;
        }

        public static NavigateBarColorTable SystemColor
        {
            get { return new NavigateBarColorTable(SystemColors.Control, SystemColors.ControlLight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.ControlText, SystemColors.ControlDark); }
        }
        public static NavigateBarColorTable Office2007Blue
        {
            get { return new NavigateBarColorTable(Color.FromArgb(227, 239, 255), Color.FromArgb(175, 210, 255), Color.FromArgb(255, 223, 154), Color.FromArgb(255, 189, 105), Color.FromArgb(21, 66, 139), Color.FromArgb(101, 147, 207)); }
        }
        public static NavigateBarColorTable Office2007Black
        {
            get { return new NavigateBarColorTable(Color.FromArgb(240, 241, 242), Color.FromArgb(189, 193, 200), Color.FromArgb(255, 223, 154), Color.FromArgb(255, 189, 105), Color.Black, Color.FromArgb(76, 83, 92)); }
        }
        public static NavigateBarColorTable Office2007Silver
        {
            get { return new NavigateBarColorTable(Color.FromArgb(248, 248, 249), Color.FromArgb(199, 203, 209), Color.FromArgb(255, 223, 154), Color.FromArgb(255, 189, 105), Color.Black, Color.FromArgb(111, 112, 116)); }
        }
        public static NavigateBarColorTable Office2003Blue
        {
            get { return new NavigateBarColorTable(Color.FromArgb(203, 225, 252), Color.FromArgb(125, 166, 223), Color.FromArgb(255, 223, 154), Color.FromArgb(255, 166, 76), Color.Black, Color.FromArgb(0, 45, 150)); }
        }
        public static NavigateBarColorTable Office2003Silver
        {
            get { return new NavigateBarColorTable(Color.FromArgb(225, 226, 236), Color.FromArgb(149, 147, 177), Color.FromArgb(255, 223, 154), Color.FromArgb(255, 166, 76), Color.Black, Color.FromArgb(124, 124, 148)); }
        }
        public static NavigateBarColorTable Office2003Olive
        {
            get { return new NavigateBarColorTable(Color.FromArgb(241, 240, 227), Color.FromArgb(183, 198, 145), Color.FromArgb(255, 223, 154), Color.FromArgb(255, 166, 76), Color.Black, Color.FromArgb(96, 128, 88)); }
        }
    }

    /// <summary>导航栏上的一个按钮；选中时显示 RelatedControl</summary>
    public class NavigateBarButton
    {
        internal NavigateBar m_objOwner;
        private string m_strCaption = string.Empty;
        public string Caption { get { return m_strCaption; } set { m_strCaption = value ?? string.Empty; if (m_objOwner != null) m_objOwner.Invalidate(); } }
        public string CaptionDescription { get; set; }
        public string Key { get; set; }
        public object Tag { get; set; }
        public Font Font { get; set; }
        public Image Image { get; set; }
        public bool IsShowCaption { get; set; }
        public bool IsShowCaptionDescription { get; set; }
        public bool IsAlwaysDisplayed { get; set; }
        public bool IsSelected { get { return m_objOwner != null && m_objOwner.SelectedButton == this; } }
        public System.Windows.Forms.Control RelatedControl { get; set; }
    }

    public class NavigateBarButtonCollection : IEnumerable<NavigateBarButton>, IEnumerable
    {
        private readonly NavigateBar m_objOwner;
        private readonly List<NavigateBarButton> m_lstButtons = new List<NavigateBarButton>();
        internal NavigateBarButtonCollection(NavigateBar owner) { m_objOwner = owner; }

        public int Count { get { return m_lstButtons.Count; } }
        public NavigateBarButton this[int index] { get { return m_lstButtons[index]; } }
        public NavigateBarButton this[string key]
        {
            get { foreach (NavigateBarButton b in m_lstButtons) if (b.Key == key) return b; return null; }
        }
        public void Add(NavigateBarButton button)
        {
            button.m_objOwner = m_objOwner;
            m_lstButtons.Add(button);
            m_objOwner.m_mthButtonsChanged();
        }
        public void Remove(NavigateBarButton button)
        {
            if (m_lstButtons.Remove(button))
            {
                if (m_objOwner.SelectedButton == button) m_objOwner.SelectedButton = null;
                button.m_objOwner = null;
                m_objOwner.m_mthButtonsChanged();
            }
        }
        public void Clear()
        {
            m_objOwner.SelectedButton = null;
            foreach (NavigateBarButton b in m_lstButtons) b.m_objOwner = null;
            m_lstButtons.Clear();
            m_objOwner.m_mthButtonsChanged();
        }
        public bool Contains(NavigateBarButton button) { return m_lstButtons.Contains(button); }
        public int IndexOf(NavigateBarButton button) { return m_lstButtons.IndexOf(button); }
        public IEnumerator<NavigateBarButton> GetEnumerator() { return new List<NavigateBarButton>(m_lstButtons).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class NavigateBarButtonEventArgs : EventArgs
    {
        private readonly NavigateBarButton m_objButton;
        public NavigateBarButtonEventArgs(NavigateBarButton button) { m_objButton = button; }
        public NavigateBarButton Button { get { return m_objButton; } }
    }

    /// <summary>
    /// 导航栏：下部为按钮列表（NavigateBarDisplayedButtonCount 个），上部显示选中按钮的 RelatedControl
    /// </summary>
    public class NavigateBar : UserControl
    {
        private const int C_INT_BUTTON_HEIGHT = 32;
        private readonly NavigateBarButtonCollection m_objButtons;
        private readonly Panel m_pnlContent = new Panel();
        private NavigateBarButton m_objSelected;
        private NavigateBarColorTable m_objColorTable = NavigateBarColorTable.Office2007Blue;
        private int m_intDisplayedCount = -1;

        public event EventHandler<NavigateBarButtonEventArgs> OnNavigateBarButtonSelected;

        public NavigateBar()
        {
            m_objButtons = new NavigateBarButtonCollection(this);
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            m_pnlContent.Dock = DockStyle.Fill;
            this.Controls.Add(m_pnlContent);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigateBarButtonCollection NavigateBarButtons { get { return m_objButtons; } }

        public NavigateBarColorTable NavigateBarColorTable
        {
            get { return m_objColorTable; }
            set { if (value != null) { m_objColorTable = value; Invalidate(); } }
        }

        /// <summary>底部显示的按钮个数；小于 0 或超过按钮数时显示全部</summary>
        public int NavigateBarDisplayedButtonCount
        {
            get { return m_intDisplayedCount; }
            set { m_intDisplayedCount = value; m_mthButtonsChanged(); }
        }
        public int DisplayedButtonCount { get { return NavigateBarDisplayedButtonCount; } set { NavigateBarDisplayedButtonCount = value; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigateBarButton SelectedButton
        {
            get { return m_objSelected; }
            set
            {
                if (value != null && !m_objButtons.Contains(value)) return;
                if (m_objSelected == value) return;
                m_objSelected = value;
                m_pnlContent.Controls.Clear();
                if (value != null && value.RelatedControl != null)
                {
                    value.RelatedControl.Dock = DockStyle.Fill;
                    m_pnlContent.Controls.Add(value.RelatedControl);
                }
                Invalidate();
                if (value != null && OnNavigateBarButtonSelected != null)
                    OnNavigateBarButtonSelected(this, new NavigateBarButtonEventArgs(value));
            }
        }

        public bool AlwaysUseSystemColors { get; set; }
        public int CollapsedScreenWidth { get; set; }
        public int CollapsibleWidth { get; set; }
        public bool IsAutoResize { get; set; }
        public bool IsCollapseScreenShowOnButtonSelect { get; set; }
        public bool IsCollapsible { get; set; }
        public bool IsShowCollapsibleScreen { get; set; }

        private int m_intVisibleCount
        {
            get { return (m_intDisplayedCount <= 0 || m_intDisplayedCount > m_objButtons.Count) ? m_objButtons.Count : m_intDisplayedCount; }
        }

        internal void m_mthButtonsChanged()
        {
            // 按钮区在底部，内容区填满其余部分
            m_pnlContent.Dock = DockStyle.None;
            m_pnlContent.Location = new Point(0, 0);
            m_pnlContent.Size = new Size(this.ClientSize.Width, Math.Max(0, this.ClientSize.Height - m_intVisibleCount * C_INT_BUTTON_HEIGHT));
            m_pnlContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            if (m_objSelected == null && m_objButtons.Count > 0) SelectedButton = m_objButtons[0];
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            m_mthButtonsChanged();
        }

        private Rectangle m_rectButton(int intVisibleIndex)
        {
            int top = this.ClientSize.Height - (m_intVisibleCount - intVisibleIndex) * C_INT_BUTTON_HEIGHT;
            return new Rectangle(0, top, this.ClientSize.Width, C_INT_BUTTON_HEIGHT);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int count = m_intVisibleCount;
            for (int i = 0; i < count; i++)
            {
                NavigateBarButton b = m_objButtons[i];
                Rectangle r = m_rectButton(i);
                if (r.Width <= 0 || r.Height <= 0) continue;
                bool sel = b == m_objSelected;
                using (LinearGradientBrush br = new LinearGradientBrush(r,
                    sel ? m_objColorTable.SelectedBackColor1 : m_objColorTable.ButtonBackColor1,
                    sel ? m_objColorTable.SelectedBackColor2 : m_objColorTable.ButtonBackColor2, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(br, r);
                using (Pen p = new Pen(m_objColorTable.BorderColor))
                    e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
                int x = 6;
                if (b.Image != null)
                {
                    e.Graphics.DrawImage(b.Image, x, r.Y + (r.Height - 16) / 2, 16, 16);
                    x += 22;
                }
                if (b.IsShowCaption)
                    TextRenderer.DrawText(e.Graphics, b.Caption, b.Font ?? this.Font, new Rectangle(x, r.Y, r.Width - x, r.Height),
                        m_objColorTable.TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int count = m_intVisibleCount;
            for (int i = 0; i < count; i++)
            {
                if (m_rectButton(i).Contains(e.Location))
                {
                    SelectedButton = m_objButtons[i];
                    break;
                }
            }
        }
    }
}
