using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// 带下拉列表的输入框 (登记界面的检查部位等): a text box that drops a list of the rows of
    /// m_GetDataTable, filtered by what is typed. Choosing a row (double click or Enter) puts its
    /// column isTxt into Text, its column isValuse into Tag and txtValuse, and raises ItemClickedEvent.
    /// The list shows the first isHide columns (0: all), at most m_IntMaxListLength rows (0: all),
    /// intHeight high, below the box (isUpOrDn 0) or above it (1), aligned to its left (VsLeftOrRight 0)
    /// or right (1) edge, on the form or on the control named m_strParentName (m_IsHaveParent).
    /// </summary>
    public class ListViewBox : TextBox
    {
        #region 私有变量
        private readonly ListView m_lsvItems;
        private DataTable m_dtbSource;
        private bool m_blnSetting = false;
        #endregion

        public ListViewBox()
        {
            m_lsvItems = new ListView();
            m_lsvItems.View = View.Details;
            m_lsvItems.FullRowSelect = true;
            m_lsvItems.HideSelection = false;
            m_lsvItems.MultiSelect = false;
            m_lsvItems.GridLines = true;
            m_lsvItems.Visible = false;
            m_lsvItems.DoubleClick += new EventHandler(m_lsvItems_DoubleClick);
            m_lsvItems.KeyDown += new KeyEventHandler(m_lsvItems_KeyDown);
            m_lsvItems.SelectedIndexChanged += new EventHandler(m_lsvItems_SelectedIndexChanged);
            m_lsvItems.Leave += new EventHandler(m_lsvItems_Leave);
            intHeight = 200;
            SelectedItemBackColor = SystemColors.Highlight;
            SelectedItemForeColor = SystemColors.HighlightText;
            txtValuse = string.Empty;
            m_strParentName = string.Empty;
        }

        #region 属性
        /// <summary>下拉列表高度</summary>
        public int intHeight { get; set; }
        /// <summary>回车时显示全部列表</summary>
        public bool IsEnterShow { get; set; }
        /// <summary>列表显示的列数 (0: 全部)</summary>
        public int isHide { get; set; }
        /// <summary>选中后作为文本的列</summary>
        public int isTxt { get; set; }
        /// <summary>列表在输入框下(0)或上(1)</summary>
        public int isUpOrDn { get; set; }
        /// <summary>选中后作为值(Tag)的列</summary>
        public int isValuse { get; set; }
        /// <summary>列表左对齐(0)或右对齐(1)</summary>
        public int VsLeftOrRight { get; set; }
        /// <summary>输入时隐藏列表</summary>
        public bool IsTextChangeHideListView { get; set; }
        /// <summary>列表最多行数 (0: 不限)</summary>
        public int m_IntMaxListLength { get; set; }
        /// <summary>列表放在名为 m_strParentName 的控件上</summary>
        public bool m_IsHaveParent { get; set; }
        public string m_strParentName { get; set; }
        /// <summary>选中项的值</summary>
        public string txtValuse { get; set; }
        public Color SelectedItemBackColor { get; set; }
        public Color SelectedItemForeColor { get; set; }

        /// <summary>
        /// 列表数据
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTable m_GetDataTable
        {
            get { return m_dtbSource; }
            set
            {
                m_dtbSource = value;
                m_lsvItems.Columns.Clear();
                if (value == null) return;
                int intCols = m_intShownColumns();
                for (int i = 0; i < intCols; i++)
                {
                    m_lsvItems.Columns.Add(value.Columns[i].Caption, 100);
                }
            }
        }

        /// <summary>项选中事件</summary>
        public event EventHandler<ItemClickedEventArgs> ItemClickedEvent;
        #endregion

        #region 方法
        private int m_intShownColumns()
        {
            if (m_dtbSource == null) return 0;
            int intCols = m_dtbSource.Columns.Count;
            return (isHide > 0 && isHide < intCols) ? isHide : intCols;
        }

        private void m_mthFill(string p_strFilter)
        {
            m_lsvItems.BeginUpdate();
            m_lsvItems.Items.Clear();
            if (m_dtbSource != null)
            {
                int intCols = m_intShownColumns();
                foreach (DataRow dr in m_dtbSource.Rows)
                {
                    if (m_IntMaxListLength > 0 && m_lsvItems.Items.Count >= m_IntMaxListLength) break;
                    bool blnMatch = string.IsNullOrEmpty(p_strFilter);
                    for (int i = 0; i < m_dtbSource.Columns.Count && !blnMatch; i++)
                    {
                        blnMatch = dr[i].ToString().IndexOf(p_strFilter, StringComparison.OrdinalIgnoreCase) >= 0;
                    }
                    if (!blnMatch) continue;
                    ListViewItem item = new ListViewItem(intCols > 0 ? dr[0].ToString() : string.Empty);
                    for (int i = 1; i < intCols; i++)
                    {
                        item.SubItems.Add(dr[i].ToString());
                    }
                    item.Tag = dr;
                    m_lsvItems.Items.Add(item);
                }
            }
            m_lsvItems.EndUpdate();
        }

        private System.Windows.Forms.Control m_ctlListParent()
        {
            Form frm = this.FindForm();
            if (frm == null) return null;
            if (m_IsHaveParent && !string.IsNullOrEmpty(m_strParentName))
            {
                System.Windows.Forms.Control[] ctls = frm.Controls.Find(m_strParentName, true);
                if (ctls.Length > 0) return ctls[0];
            }
            return frm;
        }

        /// <summary>
        /// 显示下拉列表
        /// </summary>
        public void m_mthShowList(string p_strFilter)
        {
            System.Windows.Forms.Control ctlParent = m_ctlListParent();
            if (ctlParent == null) return;
            m_mthFill(p_strFilter);
            if (m_lsvItems.Parent != ctlParent)
            {
                ctlParent.Controls.Add(m_lsvItems);
            }
            int intWidth = Math.Max(this.Width, 100 * Math.Max(1, m_lsvItems.Columns.Count));
            Point pt = ctlParent.PointToClient(this.Parent.PointToScreen(this.Location));
            int x = VsLeftOrRight == 1 ? pt.X + this.Width - intWidth : pt.X;
            int y = isUpOrDn == 1 ? pt.Y - intHeight : pt.Y + this.Height;
            m_lsvItems.Bounds = new Rectangle(x, y, intWidth, intHeight);
            m_lsvItems.Visible = true;
            m_lsvItems.BringToFront();
            if (m_lsvItems.Items.Count > 0)
            {
                m_lsvItems.Items[0].Selected = true;
            }
        }

        public void m_mthHideList()
        {
            m_lsvItems.Visible = false;
        }

        private void m_mthChoose(ListViewItem p_item)
        {
            DataRow dr = p_item == null ? null : p_item.Tag as DataRow;
            if (dr == null) return;
            string strText = (isTxt >= 0 && isTxt < dr.Table.Columns.Count) ? dr[isTxt].ToString() : p_item.Text;
            string strValue = (isValuse >= 0 && isValuse < dr.Table.Columns.Count) ? dr[isValuse].ToString() : strText;
            m_blnSetting = true;
            this.Text = strText;
            m_blnSetting = false;
            this.Tag = strValue;
            this.txtValuse = strValue;
            m_mthHideList();
            if (ItemClickedEvent != null)
            {
                ItemClickedEvent(this, new ItemClickedEventArgs(strText, strValue));
            }
        }
        #endregion

        #region 事件
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_blnSetting || !this.Focused) return;
            if (IsTextChangeHideListView)
            {
                m_mthHideList();
            }
            else
            {
                m_mthShowList(this.Text.Trim());
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                if (m_lsvItems.Visible && m_lsvItems.SelectedItems.Count > 0)
                {
                    m_mthChoose(m_lsvItems.SelectedItems[0]);
                }
                else if (IsEnterShow)
                {
                    m_mthShowList(string.Empty);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down && m_lsvItems.Visible)
            {
                m_lsvItems.Focus();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                m_mthHideList();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!m_lsvItems.Focused)
            {
                base.OnLeave(e);
                m_mthHideList();
            }
        }

        private void m_lsvItems_Leave(object sender, EventArgs e)
        {
            if (!this.Focused)
            {
                m_mthHideList();
                base.OnLeave(e);
            }
        }

        private void m_lsvItems_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvItems.SelectedItems.Count > 0)
            {
                m_mthChoose(m_lsvItems.SelectedItems[0]);
                this.Focus();
            }
        }

        private void m_lsvItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_lsvItems_DoubleClick(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                m_mthHideList();
                this.Focus();
            }
        }

        private void m_lsvItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_lsvItems.Items)
            {
                item.BackColor = item.Selected ? SelectedItemBackColor : m_lsvItems.BackColor;
                item.ForeColor = item.Selected ? SelectedItemForeColor : m_lsvItems.ForeColor;
            }
        }
        #endregion
    }
}
