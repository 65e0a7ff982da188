using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Control
{
    /// <summary>
    /// 查找文本框: m_GetDataTable 给出候选表; 输入时下拉列表列出任一列包含输入文字的行
    /// (IsEnterShow 时回车列出全部), 只显示下标小于 isHide 的列; 上下键移动, 回车或双击选中后
    /// Text(txtValuse) 为第 isTxt 列、Tag 为第 isValuse 列, 触发 m_evtChange 并转到 nextCtl。
    /// 下拉列表在框下(isUpOrDn=0)或框上(1), 与框左对齐(VsLeftOrRight=0)或右对齐(1), 高 intHeight;
    /// m_IsHaveParent 时放在名为 m_strParentName 的容器中, 否则放在窗体上。
    /// </summary>
    public class ctlTextBoxFind : TextBox
    {
        /// <summary>
        /// 选中一行后的事件
        /// </summary>
        public delegate void txtValuseChangeEventHandle(object sender, EventArgs e);

        /// <summary>
        /// 选中一行后触发
        /// </summary>
        public event txtValuseChangeEventHandle m_evtChange;

        private DataTable m_dtbSource;
        private readonly ListView m_lsvDrop = new ListView();
        private bool m_blnSetting = false;

        private int m_intTxt = 0;
        private int m_intValuse = 0;
        private int m_intHide = int.MaxValue;
        private int m_intUpOrDn = 0;
        private int m_intLeftOrRight = 0;
        private int m_intHeight = 150;
        private bool m_blnEnterShow = true;
        private bool m_blnHaveParent = false;
        private string m_strParent = string.Empty;
        private System.Windows.Forms.Control m_ctlNext = null;

        public ctlTextBoxFind()
        {
            m_lsvDrop.Visible = false;
            m_lsvDrop.View = View.Details;
            m_lsvDrop.FullRowSelect = true;
            m_lsvDrop.GridLines = true;
            m_lsvDrop.HideSelection = false;
            m_lsvDrop.MultiSelect = false;
            m_lsvDrop.DoubleClick += new EventHandler(this.m_lsvDrop_DoubleClick);
            m_lsvDrop.KeyDown += new KeyEventHandler(this.m_lsvDrop_KeyDown);
        }

        #region 属性
        /// <summary>
        /// 候选表
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTable m_GetDataTable
        {
            get
            {
                return m_dtbSource;
            }
            set
            {
                m_dtbSource = value == null ? null : value.Copy();
            }
        }

        /// <summary>
        /// 显示的文字(选中行第 isTxt 列)
        /// </summary>
        public string txtValuse
        {
            get { return this.Text; }
            set
            {
                m_blnSetting = true;
                this.Text = value;
                m_blnSetting = false;
                // 写入的文字是候选表某行的第 isTxt 列时, Tag 取该行第 isValuse 列
                if (m_dtbSource != null && m_intTxt < m_dtbSource.Columns.Count && m_intValuse < m_dtbSource.Columns.Count)
                {
                    foreach (DataRow dr in m_dtbSource.Rows)
                    {
                        if (dr[m_intTxt].ToString().Trim() == (value ?? string.Empty).Trim())
                        {
                            this.Tag = dr[m_intValuse].ToString().Trim();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选中后显示在框中的列
        /// </summary>
        public int isTxt
        {
            get { return m_intTxt; }
            set { m_intTxt = value; }
        }

        /// <summary>
        /// 选中后放入 Tag 的列
        /// </summary>
        public int isValuse
        {
            get { return m_intValuse; }
            set { m_intValuse = value; }
        }

        /// <summary>
        /// 下拉列表只显示下标小于此值的列
        /// </summary>
        public int isHide
        {
            get { return m_intHide; }
            set { m_intHide = value; }
        }

        /// <summary>
        /// 0 下拉列表在框下, 1 在框上
        /// </summary>
        public int isUpOrDn
        {
            get { return m_intUpOrDn; }
            set { m_intUpOrDn = value; }
        }

        /// <summary>
        /// 0 下拉列表与框左对齐, 1 右对齐
        /// </summary>
        public int VsLeftOrRight
        {
            get { return m_intLeftOrRight; }
            set { m_intLeftOrRight = value; }
        }

        /// <summary>
        /// 下拉列表高度
        /// </summary>
        public int intHeight
        {
            get { return m_intHeight; }
            set { m_intHeight = value; }
        }

        /// <summary>
        /// 回车时列出全部候选
        /// </summary>
        public bool IsEnterShow
        {
            get { return m_blnEnterShow; }
            set { m_blnEnterShow = value; }
        }

        /// <summary>
        /// 下拉列表放在 m_strParentName 容器中
        /// </summary>
        public bool m_IsHaveParent
        {
            get { return m_blnHaveParent; }
            set { m_blnHaveParent = value; }
        }

        /// <summary>
        /// 放下拉列表的容器名
        /// </summary>
        public string m_strParentName
        {
            get { return m_strParent; }
            set { m_strParent = value ?? string.Empty; }
        }

        /// <summary>
        /// 选中后转到的控件
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.Control nextCtl
        {
            get { return m_ctlNext; }
            set { m_ctlNext = value; }
        }
        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_blnSetting || !this.Focused)
            {
                return;
            }
            this.Tag = null;
            m_mthFill(this.Text.Trim(), false);
        }

        /// <summary>
        /// 填充并显示下拉列表
        /// </summary>
        private void m_mthFill(string p_strKey, bool p_blnAll)
        {
            m_lsvDrop.BeginUpdate();
            m_lsvDrop.Items.Clear();
            m_lsvDrop.Columns.Clear();
            if (m_dtbSource == null || (!p_blnAll && p_strKey.Length == 0))
            {
                m_lsvDrop.EndUpdate();
                m_lsvDrop.Visible = false;
                return;
            }
            int intCols = Math.Min(m_intHide, m_dtbSource.Columns.Count);
            for (int i = 0; i < intCols; i++)
            {
                m_lsvDrop.Columns.Add(m_dtbSource.Columns[i].ColumnName.Trim(), 100);
            }
            foreach (DataRow dr in m_dtbSource.Rows)
            {
                bool blnMatch = p_blnAll;
                if (!blnMatch)
                {
                    foreach (object objValue in dr.ItemArray)
                    {
                        if (objValue != null && objValue.ToString().IndexOf(p_strKey, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            blnMatch = true;
                            break;
                        }
                    }
                }
                if (!blnMatch) continue;
                ListViewItem item = new ListViewItem(intCols > 0 ? dr[0].ToString() : string.Empty);
                for (int i = 1; i < intCols; i++)
                {
                    item.SubItems.Add(dr[i].ToString());
                }
                item.Tag = dr;
                m_lsvDrop.Items.Add(item);
            }
            m_lsvDrop.EndUpdate();
            if (m_lsvDrop.Items.Count == 0 || this.Parent == null)
            {
                m_lsvDrop.Visible = false;
                return;
            }
            System.Windows.Forms.Control ctlHost = m_ctlGetHost();
            if (m_lsvDrop.Parent != ctlHost)
            {
                ctlHost.Controls.Add(m_lsvDrop);
            }
            int intWidth = Math.Max(this.Width, 100 * Math.Max(1, intCols) + 4);
            int intDropHeight = Math.Max(40, m_intHeight);
            Point pntBox = ctlHost.PointToClient(this.Parent.PointToScreen(this.Location));
            int intX = m_intLeftOrRight == 1 ? pntBox.X + this.Width - intWidth : pntBox.X;
            int intY = m_intUpOrDn == 1 ? pntBox.Y - intDropHeight : pntBox.Y + this.Height;
            m_lsvDrop.Bounds = new Rectangle(Math.Max(0, intX), Math.Max(0, intY), intWidth, intDropHeight);
            m_lsvDrop.Items[0].Selected = true;
            m_lsvDrop.Items[0].Focused = true;
            m_lsvDrop.Visible = true;
            m_lsvDrop.BringToFront();
        }

        /// <summary>
        /// 下拉列表所在的容器
        /// </summary>
        private System.Windows.Forms.Control m_ctlGetHost()
        {
            Form frmOwner = this.FindForm();
            if (m_blnHaveParent && m_strParent.Length > 0 && frmOwner != null)
            {
                System.Windows.Forms.Control[] ctlArr = frmOwner.Controls.Find(m_strParent, true);
                if (ctlArr.Length > 0)
                {
                    return ctlArr[0];
                }
            }
            return frmOwner != null ? (System.Windows.Forms.Control)frmOwner : this.Parent;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (m_lsvDrop.Visible && m_lsvDrop.Items.Count > 0)
            {
                int intIndex = m_lsvDrop.SelectedIndices.Count > 0 ? m_lsvDrop.SelectedIndices[0] : 0;
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    intIndex += e.KeyCode == Keys.Down ? 1 : -1;
                    if (intIndex >= 0 && intIndex < m_lsvDrop.Items.Count)
                    {
                        m_lsvDrop.Items[intIndex].Selected = true;
                        m_lsvDrop.Items[intIndex].Focused = true;
                        m_lsvDrop.EnsureVisible(intIndex);
                    }
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    m_mthSelect();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    m_lsvDrop.Visible = false;
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Enter && m_blnEnterShow && m_dtbSource != null)
            {
                m_mthFill(this.Text.Trim(), this.Text.Trim().Length == 0 || this.Tag != null);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (!m_lsvDrop.Focused)
            {
                m_lsvDrop.Visible = false;
            }
        }

        private void m_lsvDrop_DoubleClick(object sender, EventArgs e)
        {
            m_mthSelect();
        }

        private void m_lsvDrop_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_mthSelect();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                m_lsvDrop.Visible = false;
                this.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// 选中当前行
        /// </summary>
        private void m_mthSelect()
        {
            if (m_lsvDrop.SelectedItems.Count == 0)
            {
                return;
            }
            DataRow dr = m_lsvDrop.SelectedItems[0].Tag as DataRow;
            m_lsvDrop.Visible = false;
            if (dr == null)
            {
                return;
            }
            int intCols = dr.Table.Columns.Count;
            this.txtValuse = m_intTxt >= 0 && m_intTxt < intCols ? dr[m_intTxt].ToString().Trim() : string.Empty;
            this.Tag = m_intValuse >= 0 && m_intValuse < intCols ? dr[m_intValuse].ToString().Trim() : null;
            this.SelectionStart = this.Text.Length;
            if (m_evtChange != null)
            {
                m_evtChange(this, EventArgs.Empty);
            }
            if (m_ctlNext != null)
            {
                m_ctlNext.Focus();
            }
            else
            {
                this.Focus();
            }
        }
    }
}
