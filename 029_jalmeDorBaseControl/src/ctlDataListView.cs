using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 选中了值(单选时为一项, 多选时为勾选的各项)
    /// </summary>
    public delegate void SelectedDataListViewValueHandler(object sender, string[] Value);

    /// <summary>
    /// 放弃选择
    /// </summary>
    public delegate void CancelDataListViewValueHandler(object sender);

    /// <summary>
    /// 选项列表: 单选时双击或回车选中当前项; 多选时勾选各项后回车(或双击)确认; Esc放弃
    /// </summary>
    public class ctlDataListView : ListView
    {
        private bool m_blnMultiSelectField;
        private bool m_blnIsSelected;

        /// <summary>
        /// 选中了值
        /// </summary>
        public event SelectedDataListViewValueHandler ValueSelected;

        /// <summary>
        /// 放弃选择
        /// </summary>
        public event CancelDataListViewValueHandler ValueCancel;

        public ctlDataListView()
        {
            this.View = View.Details;
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.MultiSelect = false;
            this.HeaderStyle = ColumnHeaderStyle.None;
            this.Columns.Add(string.Empty, 200);
        }

        /// <summary>
        /// 是否允许多选(多选时显示勾选框)
        /// </summary>
        [Description("是否允许多选"), Category("自定义"), DefaultValue(false)]
        public bool m_blnMultiSelect
        {
            get { return m_blnMultiSelectField; }
            set
            {
                m_blnMultiSelectField = value;
                this.CheckBoxes = value;
            }
        }

        /// <summary>
        /// 是否正在选择(鼠标在列表上按下未放开)
        /// </summary>
        [Browsable(false)]
        public bool IsSelected
        {
            get { return m_blnIsSelected; }
        }

        /// <summary>
        /// 列表是否没有选项
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get { return this.Items.Count == 0; }
        }

        /// <summary>
        /// 初始化选项
        /// </summary>
        public void m_mthInitDataListView(string[] p_strItems)
        {
            this.BeginUpdate();
            this.Items.Clear();
            if (p_strItems != null)
            {
                foreach (string strItem in p_strItems)
                {
                    this.Items.Add(strItem);
                }
            }
            if (this.Columns.Count > 0)
            {
                this.Columns[0].Width = Math.Max(this.ClientSize.Width - 4, 60);
            }
            this.EndUpdate();
            if (this.Items.Count > 0)
            {
                this.Items[0].Selected = true;
                this.Items[0].Focused = true;
            }
        }

        /// <summary>
        /// 确认选择
        /// </summary>
        private void m_mthConfirm()
        {
            List<string> lstValue = new List<string>();
            if (m_blnMultiSelectField)
            {
                foreach (ListViewItem item in this.CheckedItems)
                {
                    lstValue.Add(item.Text);
                }
            }
            if (lstValue.Count == 0)
            {
                foreach (ListViewItem item in this.SelectedItems)
                {
                    lstValue.Add(item.Text);
                }
            }
            if (lstValue.Count == 0)
            {
                return;
            }
            if (ValueSelected != null)
            {
                ValueSelected(this, lstValue.ToArray());
            }
        }

        private void m_mthCancel()
        {
            if (ValueCancel != null)
            {
                ValueCancel(this);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Enter || keyData == Keys.Escape)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                m_mthConfirm();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                m_mthCancel();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_blnIsSelected = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_blnIsSelected = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left)
            {
                m_mthConfirm();
            }
        }
    }
}
