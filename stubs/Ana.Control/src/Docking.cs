// Stand-in for the Visual-Studio-style docking library (DockPanel / DockContent, WeifenLuo-like API)
// that the anaesthesia screens use under jalmeDor.Ana.Control.Docking. No file of the tree holds it and
// the served DockPanelSuite 3.x has another API (no Skin classes) and needs a theme that is not served.
// This small working version docks each content into a tab area (left/right/top/bottom/document),
// floats it in its own window, and saves/loads the layout as a plain XML list. Only called members.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace jalmeDor.Ana.Control.Docking
{
    public enum DockState
    {
        Unknown = 0, Float = 1, DockTopAutoHide = 2, DockLeftAutoHide = 3, DockBottomAutoHide = 4,
        DockRightAutoHide = 5, Document = 6, DockTop = 7, DockLeft = 8, DockBottom = 9, DockRight = 10, Hidden = 11
    }

    [Flags]
    public enum DockAreas
    {
        Float = 1, DockLeft = 2, DockRight = 4, DockTop = 8, DockBottom = 16, Document = 32
    }

    public enum DocumentStyle { DockingMdi = 0, DockingWindow = 1, DockingSdi = 2, SystemMdi = 3 }

    public delegate IDockContent DeserializeDockContent(string persistString);

    public interface IDockContent
    {
        DockContentHandler DockHandler { get; }
    }

    #region skin (colours only)
    public class TabGradient
    {
        private Color m_clrStart = SystemColors.Control, m_clrEnd = SystemColors.Control, m_clrText = SystemColors.ControlText;
        public Color StartColor { get { return m_clrStart; } set { m_clrStart = value; } }
        public Color EndColor { get { return m_clrEnd; } set { m_clrEnd = value; } }
        public Color TextColor { get { return m_clrText; } set { m_clrText = value; } }
        public LinearGradientMode LinearGradientMode { get; set; }
    }
    public class DockPanelGradient
    {
        private Color m_clrStart = SystemColors.Control, m_clrEnd = SystemColors.Control;
        public Color StartColor { get { return m_clrStart; } set { m_clrStart = value; } }
        public Color EndColor { get { return m_clrEnd; } set { m_clrEnd = value; } }
        public LinearGradientMode LinearGradientMode { get; set; }
    }
    public class AutoHideStripSkin
    {
        public DockPanelGradient DockStripGradient { get; set; }
        public TabGradient TabGradient { get; set; }
    }
    public class DockPaneStripGradient
    {
        public TabGradient ActiveTabGradient { get; set; }
        public TabGradient InactiveTabGradient { get; set; }
        public DockPanelGradient DockStripGradient { get; set; }
    }
    public class DockPaneStripToolWindowGradient : DockPaneStripGradient
    {
        public TabGradient ActiveCaptionGradient { get; set; }
        public TabGradient InactiveCaptionGradient { get; set; }
    }
    public class DockPaneStripSkin
    {
        public DockPaneStripGradient DocumentGradient { get; set; }
        public DockPaneStripToolWindowGradient ToolWindowGradient { get; set; }
    }
    public class DockPanelSkin
    {
        public AutoHideStripSkin AutoHideStripSkin { get; set; }
        public DockPaneStripSkin DockPaneStripSkin { get; set; }
    }
    #endregion

    /// <summary>
    /// 停靠内容的状态与操作（DockContent 把这些都交给它）
    /// </summary>
    public class DockContentHandler
    {
        private readonly Form m_frmForm;
        private readonly IDockContent m_objContent;
        internal DockPanel m_objPanel;
        internal DockState m_enmState = DockState.Unknown;
        internal TabPage m_tabPage;
        internal Form m_frmFloat;

        public DockContentHandler(Form form) : this(form, form as IDockContent) { }
        public DockContentHandler(Form form, IDockContent content)
        {
            m_frmForm = form;
            m_objContent = content;
            ShowHint = DockState.Unknown;
            DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Document;
            CloseButton = true;
            CloseButtonVisible = true;
            AutoHidePortion = 0.25;
            m_frmForm.TextChanged += delegate { if (m_tabPage != null) m_tabPage.Text = TabText; };
            m_frmForm.FormClosing += m_mthFormClosing;
            m_frmForm.FormClosed += delegate { if (m_objPanel != null) m_objPanel.m_mthRemove(this); };
        }

        public Form Form { get { return m_frmForm; } }
        public IDockContent Content { get { return m_objContent; } }
        public DockPanel DockPanel { get { return m_objPanel; } }
        public DockState DockState
        {
            get { return m_enmState; }
            set { if (m_objPanel != null) Show(m_objPanel, value); else m_enmState = value; }
        }
        public DockState ShowHint { get; set; }
        public DockAreas DockAreas { get; set; }
        private string m_strTabText;
        public string TabText
        {
            get { return string.IsNullOrEmpty(m_strTabText) ? m_frmForm.Text : m_strTabText; }
            set { m_strTabText = value; if (m_tabPage != null) m_tabPage.Text = TabText; }
        }
        public string ToolTipText { get; set; }
        public bool HideOnClose { get; set; }
        public bool CloseButton { get; set; }
        public bool CloseButtonVisible { get; set; }
        public double AutoHidePortion { get; set; }
        public bool IsHidden { get { return m_enmState == DockState.Hidden || m_enmState == DockState.Unknown; } }
        public bool IsActivated { get { return m_objPanel != null && m_objPanel.ActiveContent == m_objContent; } }
        public bool AllowEndUserDocking { get; set; }
        public ContextMenuStrip TabPageContextMenuStrip { get; set; }

        /// <summary>按 ShowHint 决定停靠位置；未指定时作为文档</summary>
        public void Show(DockPanel dockPanel)
        {
            DockState state = ShowHint;
            if (state == DockState.Unknown || state == DockState.Hidden)
                state = (DockAreas & DockAreas.Document) != 0 ? DockState.Document : DockState.DockLeft;
            Show(dockPanel, state);
        }

        public void Show(DockPanel dockPanel, DockState dockState)
        {
            if (dockPanel == null) throw new ArgumentNullException("dockPanel");
            dockPanel.m_mthShow(this, dockState);
        }

        public void Show()
        {
            if (m_objPanel != null) Show(m_objPanel, m_enmState == DockState.Hidden || m_enmState == DockState.Unknown ? ShowHint : m_enmState);
            else m_frmForm.Show();
        }

        public void Hide()
        {
            if (m_objPanel != null) m_objPanel.m_mthShow(this, DockState.Hidden);
            else m_frmForm.Hide();
        }

        public void Activate()
        {
            if (m_objPanel != null) m_objPanel.m_mthActivate(this);
            else m_frmForm.Activate();
        }

        public void Close()
        {
            m_frmForm.Close();
        }

        /// <summary>保存布局时用的名字：默认为类型全名</summary>
        public GetPersistStringCallback GetPersistStringCallback { get; set; }
        public string PersistString
        {
            get { return GetPersistStringCallback != null ? GetPersistStringCallback() : m_frmForm.GetType().ToString(); }
        }

        private void m_mthFormClosing(object sender, FormClosingEventArgs e)
        {
            // HideOnClose: 用户关闭时只隐藏
            if (HideOnClose && e.CloseReason == CloseReason.UserClosing && m_objPanel != null)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }

    public delegate string GetPersistStringCallback();

    public class DockContent : Form, IDockContent
    {
        private readonly DockContentHandler m_objHandler;

        public DockContent()
        {
            m_objHandler = new DockContentHandler(this, this);
            m_objHandler.GetPersistStringCallback = new GetPersistStringCallback(GetPersistString);
        }

        /// <summary>
        /// 停靠状态是否正在切换(宿主在切换文档时置位/复位)
        /// </summary>
        [Browsable(false)]
        public bool isDockStateChanging { get; set; }

        [Browsable(false)]
        public DockContentHandler DockHandler { get { return m_objHandler; } }
        [Browsable(false)]
        public DockPanel DockPanel { get { return m_objHandler.DockPanel; } }
        [Browsable(false)]
        public DockState DockState { get { return m_objHandler.DockState; } set { m_objHandler.DockState = value; } }
        public DockState ShowHint { get { return m_objHandler.ShowHint; } set { m_objHandler.ShowHint = value; } }
        public DockAreas DockAreas { get { return m_objHandler.DockAreas; } set { m_objHandler.DockAreas = value; } }
        public string TabText { get { return m_objHandler.TabText; } set { m_objHandler.TabText = value; } }
        public string ToolTipText { get { return m_objHandler.ToolTipText; } set { m_objHandler.ToolTipText = value; } }
        public bool HideOnClose { get { return m_objHandler.HideOnClose; } set { m_objHandler.HideOnClose = value; } }
        public bool CloseButton { get { return m_objHandler.CloseButton; } set { m_objHandler.CloseButton = value; } }
        public bool CloseButtonVisible { get { return m_objHandler.CloseButtonVisible; } set { m_objHandler.CloseButtonVisible = value; } }
        public double AutoHidePortion { get { return m_objHandler.AutoHidePortion; } set { m_objHandler.AutoHidePortion = value; } }
        public bool AllowEndUserDocking { get { return m_objHandler.AllowEndUserDocking; } set { m_objHandler.AllowEndUserDocking = value; } }
        [Browsable(false)]
        public bool IsHidden { get { return m_objHandler.IsHidden; } }
        [Browsable(false)]
        public bool IsActivated { get { return m_objHandler.IsActivated; } }
        public ContextMenuStrip TabPageContextMenuStrip { get { return m_objHandler.TabPageContextMenuStrip; } set { m_objHandler.TabPageContextMenuStrip = value; } }

        public void Show(DockPanel dockPanel) { m_objHandler.Show(dockPanel); }
        public void Show(DockPanel dockPanel, DockState dockState) { m_objHandler.Show(dockPanel, dockState); }
        public new void Show() { m_objHandler.Show(); }
        public new void Hide() { m_objHandler.Hide(); }
        public new void Activate() { m_objHandler.Activate(); }

        protected virtual string GetPersistString()
        {
            return GetType().ToString();
        }
    }

    public class DockContentCollection : IEnumerable<IDockContent>, IEnumerable
    {
        private readonly List<IDockContent> m_lstItems = new List<IDockContent>();
        internal void m_mthAdd(IDockContent c) { if (!m_lstItems.Contains(c)) m_lstItems.Add(c); }
        internal void m_mthRemove(IDockContent c) { m_lstItems.Remove(c); }
        public int Count { get { return m_lstItems.Count; } }
        public IDockContent this[int index] { get { return m_lstItems[index]; } }
        public bool Contains(IDockContent content) { return m_lstItems.Contains(content); }
        public int IndexOf(IDockContent content) { return m_lstItems.IndexOf(content); }
        public IEnumerator<IDockContent> GetEnumerator() { return m_lstItems.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    internal static class clsListExt
    {
        public static List<T> ToList<T>(this List<T> list) { return new List<T>(list); }
    }

    /// <summary>
    /// 停靠面板：左右上下四个工具区 + 中间文档区，每区一个 TabControl
    /// </summary>
    public class DockPanel : Panel
    {
        private readonly DockContentCollection m_objContents = new DockContentCollection();
        private readonly Dictionary<DockState, TabControl> m_dicAreas = new Dictionary<DockState, TabControl>();
        private readonly Dictionary<DockState, Splitter> m_dicSplitters = new Dictionary<DockState, Splitter>();
        private TabControl m_tabDocuments;
        private IDockContent m_objActiveContent;
        // 添加标签页期间不处理选中变化（Mono 在页加入前就触发）
        private bool m_blnAdding;
        private double m_dblLeft = 0.25, m_dblRight = 0.25, m_dblTop = 0.25, m_dblBottom = 0.25;

        public event EventHandler ActiveDocumentChanged;
        public event EventHandler ActiveContentChanged;
        public event EventHandler<DockContentEventArgs> ContentAdded;
        public event EventHandler<DockContentEventArgs> ContentRemoved;

        public DockPanel()
        {
            m_tabDocuments = m_mthNewTab(DockStyle.Fill);
            m_tabDocuments.SelectedIndexChanged += delegate
            {
                if (m_blnAdding) return;
                if (ActiveDocumentChanged != null) ActiveDocumentChanged(this, EventArgs.Empty);
                m_mthSetActive(ActiveDocument);
            };
            this.Controls.Add(m_tabDocuments);
            // 添加顺序决定停靠顺序：后加的先停靠
            foreach (DockState s in new DockState[] { DockState.DockBottom, DockState.DockTop, DockState.DockRight, DockState.DockLeft })
            {
                DockStyle style = s == DockState.DockLeft ? DockStyle.Left : s == DockState.DockRight ? DockStyle.Right : s == DockState.DockTop ? DockStyle.Top : DockStyle.Bottom;
                Splitter split = new Splitter();
                split.Dock = style;
                split.Visible = false;
                this.Controls.Add(split);
                TabControl tab = m_mthNewTab(style);
                tab.Visible = false;
                this.Controls.Add(tab);
                m_dicAreas[s] = tab;
                m_dicSplitters[s] = split;
            }
        }

        private TabControl m_mthNewTab(DockStyle style)
        {
            TabControl tab = new TabControl();
            tab.Dock = style;
            tab.SelectedIndexChanged += delegate
            {
                if (m_blnAdding) return;
                TabPage page = m_pageSelected(tab);
                if (page != null && page.Tag is DockContentHandler)
                    m_mthSetActive(((DockContentHandler)page.Tag).Content);
            };
            return tab;
        }

        /// <summary>选中的标签页（按下标取，Mono 的 SelectedIndex 可能暂时越界）</summary>
        private static TabPage m_pageSelected(TabControl tab)
        {
            int idx = tab.SelectedIndex;
            if (idx < 0 || idx >= tab.TabPages.Count) return null;
            return tab.TabPages[idx];
        }

        private void m_mthSelect(TabControl tab, TabPage page)
        {
            int idx = tab.TabPages.IndexOf(page);
            if (idx >= 0 && idx != tab.SelectedIndex) tab.SelectedIndex = idx;
        }

        #region properties
        [Browsable(false)]
        public DockContentCollection Contents { get { return m_objContents; } }

        [Browsable(false)]
        public IEnumerable<IDockContent> Documents
        {
            get
            {
                List<IDockContent> lst = new List<IDockContent>();
                foreach (TabPage page in m_tabDocuments.TabPages)
                {
                    DockContentHandler h = page.Tag as DockContentHandler;
                    if (h != null) lst.Add(h.Content);
                }
                return lst;
            }
        }

        [Browsable(false)]
        public int DocumentsCount { get { return m_tabDocuments.TabPages.Count; } }

        [Browsable(false)]
        public IDockContent ActiveDocument
        {
            get
            {
                int idx = m_tabDocuments.SelectedIndex;
                if (idx < 0 || idx >= m_tabDocuments.TabPages.Count) return null;
                DockContentHandler h = m_tabDocuments.TabPages[idx].Tag as DockContentHandler;
                return h == null ? null : h.Content;
            }
        }

        [Browsable(false)]
        public IDockContent ActiveContent { get { return m_objActiveContent; } }

        [Browsable(false)]
        public IDockContent ActiveAutoHideContent { get; set; }

        public Color DockBackColor { get { return m_tabDocuments.BackColor; } set { this.BackColor = value; } }
        public double DockLeftPortion { get { return m_dblLeft; } set { m_dblLeft = value; m_mthLayoutAreas(); } }
        public double DockRightPortion { get { return m_dblRight; } set { m_dblRight = value; m_mthLayoutAreas(); } }
        public double DockTopPortion { get { return m_dblTop; } set { m_dblTop = value; m_mthLayoutAreas(); } }
        public double DockBottomPortion { get { return m_dblBottom; } set { m_dblBottom = value; m_mthLayoutAreas(); } }
        public DocumentStyle DocumentStyle { get; set; }
        public Size DefaultFloatWindowSize { get; set; }
        public bool ShowDocumentIcon { get; set; }
        public bool RightToLeftLayout { get; set; }
        public bool AllowEndUserDocking { get; set; }
        public bool AllowEndUserNestedDocking { get; set; }
        public DockPanelSkin Skin { get; set; }
        #endregion

        private int m_intPortion(double p, int total)
        {
            return p <= 1 ? (int)(total * p) : (int)p;
        }

        private void m_mthLayoutAreas()
        {
            if (m_dicAreas.Count == 0) return;
            m_dicAreas[DockState.DockLeft].Width = Math.Max(20, m_intPortion(m_dblLeft, this.Width));
            m_dicAreas[DockState.DockRight].Width = Math.Max(20, m_intPortion(m_dblRight, this.Width));
            m_dicAreas[DockState.DockTop].Height = Math.Max(20, m_intPortion(m_dblTop, this.Height));
            m_dicAreas[DockState.DockBottom].Height = Math.Max(20, m_intPortion(m_dblBottom, this.Height));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            m_mthLayoutAreas();
        }

        private static DockState m_enmArea(DockState state)
        {
            switch (state)
            {
                case DockState.DockLeftAutoHide: return DockState.DockLeft;
                case DockState.DockRightAutoHide: return DockState.DockRight;
                case DockState.DockTopAutoHide: return DockState.DockTop;
                case DockState.DockBottomAutoHide: return DockState.DockBottom;
                default: return state;
            }
        }

        internal void m_mthShow(DockContentHandler h, DockState state)
        {
            if (state == DockState.Unknown) state = DockState.Document;
            if (h.m_objPanel == this && h.m_enmState == state && h.m_tabPage != null && h.m_tabPage.Parent is TabControl)
            {
                // 已在本面板的同一位置: 只选中它 (重新放入新页会让窗体再次 Load)
                m_mthSelect((TabControl)h.m_tabPage.Parent, h.m_tabPage);
                m_mthSetActive(h.Content);
                return;
            }
            m_mthDetach(h);
            Form frm = h.Form;
            if (h.m_objPanel != this)
            {
                h.m_objPanel = this;
                m_objContents.m_mthAdd(h.Content);
                if (ContentAdded != null) ContentAdded(this, new DockContentEventArgs(h.Content));
            }
            h.m_enmState = state;
            if (state == DockState.Hidden) return;
            if (state == DockState.Float)
            {
                frm.TopLevel = true;
                frm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                if (DefaultFloatWindowSize.Width > 0) frm.Size = DefaultFloatWindowSize;
                Form owner = this.FindForm();
                if (owner != null && owner != frm) frm.Owner = owner;
                frm.Visible = true;
                h.m_frmFloat = frm;
                m_mthSetActive(h.Content);
                return;
            }
            TabControl tab = state == DockState.Document ? m_tabDocuments : m_dicAreas[m_enmArea(state)];
            TabPage page = new TabPage(h.TabText);
            page.Tag = h;
            page.ToolTipText = h.ToolTipText;
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            page.Controls.Add(frm);
            m_blnAdding = true;
            try { tab.TabPages.Add(page); }
            finally { m_blnAdding = false; }
            h.m_tabPage = page;
            if (tab != m_tabDocuments)
            {
                tab.Visible = true;
                m_dicSplitters[m_enmArea(state)].Visible = true;
                m_mthLayoutAreas();
            }
            frm.Visible = true;
            m_mthSelect(tab, page);
            m_mthSetActive(h.Content);
        }

        private void m_mthDetach(DockContentHandler h)
        {
            if (h.m_tabPage != null)
            {
                TabControl tab = h.m_tabPage.Parent as TabControl;
                h.m_tabPage.Controls.Remove(h.Form);
                if (tab != null)
                {
                    m_blnAdding = true;
                    try { tab.TabPages.Remove(h.m_tabPage); }
                    finally { m_blnAdding = false; }
                    if (tab != m_tabDocuments && tab.TabPages.Count == 0)
                    {
                        tab.Visible = false;
                        foreach (KeyValuePair<DockState, TabControl> kv in m_dicAreas)
                            if (kv.Value == tab) m_dicSplitters[kv.Key].Visible = false;
                    }
                }
                h.m_tabPage.Dispose();
                h.m_tabPage = null;
            }
            if (h.m_frmFloat != null)
            {
                h.Form.Visible = false;
                h.m_frmFloat = null;
            }
        }

        internal void m_mthRemove(DockContentHandler h)
        {
            m_mthDetach(h);
            h.m_enmState = DockState.Unknown;
            h.m_objPanel = null;
            m_objContents.m_mthRemove(h.Content);
            if (m_objActiveContent == h.Content) m_mthSetActive(ActiveDocument);
            if (ContentRemoved != null) ContentRemoved(this, new DockContentEventArgs(h.Content));
        }

        internal void m_mthActivate(DockContentHandler h)
        {
            if (h.m_tabPage != null)
            {
                TabControl tab = h.m_tabPage.Parent as TabControl;
                if (tab != null) m_mthSelect(tab, h.m_tabPage);
            }
            else if (h.m_frmFloat != null) h.m_frmFloat.Activate();
            m_mthSetActive(h.Content);
        }

        private void m_mthSetActive(IDockContent c)
        {
            if (m_objActiveContent == c) return;
            m_objActiveContent = c;
            if (ActiveContentChanged != null) ActiveContentChanged(this, EventArgs.Empty);
        }

        #region layout persistence
        /// <summary>布局存为 XML：每个内容一行，记下 PersistString 与停靠状态</summary>
        public void SaveAsXml(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("DockPanel");
            root.SetAttribute("DockLeftPortion", m_dblLeft.ToString(System.Globalization.CultureInfo.InvariantCulture));
            root.SetAttribute("DockRightPortion", m_dblRight.ToString(System.Globalization.CultureInfo.InvariantCulture));
            root.SetAttribute("DockTopPortion", m_dblTop.ToString(System.Globalization.CultureInfo.InvariantCulture));
            root.SetAttribute("DockBottomPortion", m_dblBottom.ToString(System.Globalization.CultureInfo.InvariantCulture));
            doc.AppendChild(root);
            foreach (IDockContent c in m_objContents)
            {
                XmlElement e = doc.CreateElement("Content");
                e.SetAttribute("PersistString", c.DockHandler.PersistString);
                e.SetAttribute("DockState", c.DockHandler.DockState.ToString());
                root.AppendChild(e);
            }
            doc.Save(fileName);
        }

        public void LoadFromXml(string fileName, DeserializeDockContent deserializeContent)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "DockPanel") return;
            double dbl;
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
            if (double.TryParse(root.GetAttribute("DockLeftPortion"), System.Globalization.NumberStyles.Float, ci, out dbl)) m_dblLeft = dbl;
            if (double.TryParse(root.GetAttribute("DockRightPortion"), System.Globalization.NumberStyles.Float, ci, out dbl)) m_dblRight = dbl;
            if (double.TryParse(root.GetAttribute("DockTopPortion"), System.Globalization.NumberStyles.Float, ci, out dbl)) m_dblTop = dbl;
            if (double.TryParse(root.GetAttribute("DockBottomPortion"), System.Globalization.NumberStyles.Float, ci, out dbl)) m_dblBottom = dbl;
            m_mthLayoutAreas();
            foreach (XmlNode n in root.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e == null || e.Name != "Content") continue;
                IDockContent c = deserializeContent(e.GetAttribute("PersistString"));
                if (c == null) continue;
                DockState state;
                try { state = (DockState)Enum.Parse(typeof(DockState), e.GetAttribute("DockState")); }
                catch (ArgumentException) { state = c.DockHandler.ShowHint; }
                m_mthShow(c.DockHandler, state);
            }
        }
        #endregion
    }

    public class DockContentEventArgs : EventArgs
    {
        private readonly IDockContent m_objContent;
        public DockContentEventArgs(IDockContent content) { m_objContent = content; }
        public IDockContent Content { get { return m_objContent; } }
    }
}
