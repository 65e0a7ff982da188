using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Base.Gui.ReportForm
{
    /// <summary>
    /// 初始化查找列表(列头、宽度)
    /// </summary>
    public delegate void EventHandler_InitListView(ListView lvwList);

    /// <summary>
    /// 按输入的查找码填充查找列表
    /// </summary>
    public delegate void EventHandler_OnFindItem(object sender, string strFindCode, ListView lvwList);

    /// <summary>
    /// 选中查找列表的一项
    /// </summary>
    public delegate void EventHandler_OnSelectItem(object sender, ListViewItem lviSelected);

    /// <summary>
    /// 查找列表弹出窗
    /// </summary>
    public class frmFindListView : Form
    {
        public ListView m_objListView;

        public frmFindListView()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            m_objListView = new ListView();
            m_objListView.View = View.Details;
            m_objListView.FullRowSelect = true;
            m_objListView.HideSelection = false;
            m_objListView.MultiSelect = false;
            m_objListView.Dock = DockStyle.Fill;
            this.Controls.Add(m_objListView);
        }
    }

    /// <summary>
    /// 查找文本框：回车时按输入内容查找，在下方列出结果，回车或双击选中
    /// </summary>
    public class ctlFindTextBox : TextBox
    {
        public event EventHandler_InitListView m_evtInitListView;
        public event EventHandler_OnFindItem m_evtFindItem;
        public event EventHandler_OnSelectItem m_evtSelectItem;

        public frmFindListView m_frmListView;
        public object m_objTag;

        private Color m_clrBorder = SystemColors.ControlDark;
        public Color BorderColor
        {
            get { return m_clrBorder; }
            set { m_clrBorder = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                m_mthFind();
            }
            else if (e.KeyCode == Keys.Down && m_frmListView != null && m_frmListView.Visible && m_frmListView.m_objListView.Items.Count > 0)
            {
                m_frmListView.m_objListView.Focus();
                m_frmListView.m_objListView.Items[0].Selected = true;
            }
            else if (e.KeyCode == Keys.Escape && m_frmListView != null)
            {
                m_frmListView.Hide();
            }
        }

        private void m_mthFind()
        {
            if (m_frmListView == null || m_frmListView.IsDisposed)
            {
                m_frmListView = new frmFindListView();
                if (m_evtInitListView != null)
                {
                    m_evtInitListView(m_frmListView.m_objListView);
                }
                m_frmListView.m_objListView.KeyDown += new KeyEventHandler(m_objListView_KeyDown);
                m_frmListView.m_objListView.DoubleClick += new EventHandler(m_objListView_DoubleClick);
                m_frmListView.Deactivate += new EventHandler(m_frmListView_Deactivate);
            }
            m_frmListView.m_objListView.Items.Clear();
            if (m_evtFindItem != null)
            {
                m_evtFindItem(this, this.Text.Trim(), m_frmListView.m_objListView);
            }
            ListView lvw = m_frmListView.m_objListView;
            if (lvw.Items.Count == 1)
            {
                m_mthSelect(lvw.Items[0]);
                return;
            }
            if (lvw.Items.Count > 1)
            {
                Point pt = this.PointToScreen(new Point(0, this.Height));
                m_frmListView.Location = pt;
                m_frmListView.Width = Math.Max(lvw.Width, this.Width);
                m_frmListView.Height = 200;
                m_frmListView.Show(this.FindForm());
                lvw.Focus();
                lvw.Items[0].Selected = true;
            }
        }

        private void m_mthSelect(ListViewItem p_lviItem)
        {
            if (m_frmListView != null)
            {
                m_frmListView.Hide();
            }
            if (p_lviItem != null && m_evtSelectItem != null)
            {
                m_evtSelectItem(this, p_lviItem);
            }
        }

        private void m_objListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_frmListView.m_objListView.SelectedItems.Count > 0)
            {
                m_mthSelect(m_frmListView.m_objListView.SelectedItems[0]);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                m_frmListView.Hide();
                this.Focus();
            }
        }

        private void m_objListView_DoubleClick(object sender, EventArgs e)
        {
            if (m_frmListView.m_objListView.SelectedItems.Count > 0)
            {
                m_mthSelect(m_frmListView.m_objListView.SelectedItems[0]);
            }
        }

        private void m_frmListView_Deactivate(object sender, EventArgs e)
        {
            m_frmListView.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_frmListView != null && !m_frmListView.IsDisposed)
            {
                m_frmListView.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
