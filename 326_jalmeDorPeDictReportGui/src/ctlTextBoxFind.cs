using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 查找文本框: m_GetDataTable 给出候选表 (第一列为编号, 第二列为内容), 输入时在下拉列表中列出任一列
    /// 包含输入文字的行; 上下键移动, 回车或双击选中后 Tag 为所选行的编号、Text 为其内容, 并触发 ItemSelected。
    /// </summary>
    public class ctlTextBoxFind : TextBox
    {
        private DataTable m_dtbSource;
        private readonly ListBox m_lstDrop = new ListBox();
        private bool m_blnSetting = false;

        /// <summary>
        /// 选中一行后触发
        /// </summary>
        public event EventHandler ItemSelected;

        public ctlTextBoxFind()
        {
            m_lstDrop.Visible = false;
            m_lstDrop.IntegralHeight = false;
            m_lstDrop.DoubleClick += new EventHandler(this.m_lstDrop_DoubleClick);
        }

        /// <summary>
        /// 候选表
        /// </summary>
        public DataTable m_GetDataTable
        {
            set
            {
                m_dtbSource = value == null ? null : value.Copy();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_blnSetting || !this.Focused)
            {
                return;
            }
            this.Tag = null;
            m_mthFill(this.Text.Trim());
        }

        private void m_mthFill(string p_strKey)
        {
            m_lstDrop.Items.Clear();
            if (m_dtbSource == null || p_strKey.Length == 0)
            {
                m_lstDrop.Visible = false;
                return;
            }
            foreach (DataRow dr in m_dtbSource.Rows)
            {
                foreach (object objValue in dr.ItemArray)
                {
                    if (objValue != null && objValue.ToString().IndexOf(p_strKey, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        m_lstDrop.Items.Add(new clsFindItem(dr));
                        break;
                    }
                }
            }
            if (m_lstDrop.Items.Count == 0 || this.Parent == null)
            {
                m_lstDrop.Visible = false;
                return;
            }
            Form frmOwner = this.FindForm();
            Control ctlHost = frmOwner != null ? (Control)frmOwner : this.Parent;
            if (m_lstDrop.Parent != ctlHost)
            {
                ctlHost.Controls.Add(m_lstDrop);
            }
            Point pntLocation = ctlHost.PointToClient(this.Parent.PointToScreen(new Point(this.Left, this.Bottom)));
            m_lstDrop.Bounds = new Rectangle(pntLocation, new Size(Math.Max(this.Width, 300), Math.Min(160, m_lstDrop.ItemHeight * m_lstDrop.Items.Count + 4)));
            m_lstDrop.SelectedIndex = 0;
            m_lstDrop.Visible = true;
            m_lstDrop.BringToFront();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (m_lstDrop.Visible)
            {
                if (e.KeyCode == Keys.Down && m_lstDrop.SelectedIndex < m_lstDrop.Items.Count - 1)
                {
                    m_lstDrop.SelectedIndex++;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Up && m_lstDrop.SelectedIndex > 0)
                {
                    m_lstDrop.SelectedIndex--;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    m_mthSelect();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    m_lstDrop.Visible = false;
                    e.Handled = true;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (!m_lstDrop.Focused)
            {
                m_lstDrop.Visible = false;
            }
        }

        private void m_lstDrop_DoubleClick(object sender, EventArgs e)
        {
            m_mthSelect();
        }

        private void m_mthSelect()
        {
            clsFindItem objItem = m_lstDrop.SelectedItem as clsFindItem;
            m_lstDrop.Visible = false;
            if (objItem == null)
            {
                return;
            }
            m_blnSetting = true;
            this.Text = objItem.m_strText;
            m_blnSetting = false;
            this.Tag = objItem.m_strCode;
            if (ItemSelected != null)
            {
                ItemSelected(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 下拉列表的一项: 编号 + 内容
        /// </summary>
        private class clsFindItem
        {
            internal string m_strCode;
            internal string m_strText;

            internal clsFindItem(DataRow p_dr)
            {
                m_strCode = p_dr[0].ToString();
                m_strText = p_dr.Table.Columns.Count > 1 ? p_dr[1].ToString() : m_strCode;
            }

            public override string ToString()
            {
                return m_strCode + "  " + m_strText;
            }
        }
    }
}
