using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 数据过滤窗体: 列出PreFilterData的行(显示DicShowField指定的列, 按ItemSort排序), 勾选后确定,
    /// 勾选的行放在AfterFilterData(与PreFilterData同结构). 打开时AfterFilterData里已有的行预先勾选.
    /// </summary>
    public class frmDataFilter : Form
    {
        private DataTable m_dtbPreFilter;
        private DataTable m_dtbAfterFilter;
        private Dictionary<string, string> m_dicShowField = new Dictionary<string, string>();
        private string m_strItemSort = string.Empty;
        private List<string> m_lstItemsCategoryName = new List<string>();

        private TextBox m_txtFind;
        private ListView m_lsvData;
        private CheckBox m_chkAll;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmDataFilter()
        {
            this.Text = "数据过滤";
            this.ClientSize = new Size(420, 460);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            Label lblFind = new Label() { Text = "查找:", Location = new Point(8, 12), AutoSize = true };
            m_txtFind = new TextBox() { Location = new Point(50, 8), Width = 260 };
            m_txtFind.TextChanged += new EventHandler(m_txtFind_TextChanged);
            m_chkAll = new CheckBox() { Text = "全选", Location = new Point(320, 8), AutoSize = true };
            m_chkAll.Click += new EventHandler(m_chkAll_Click);
            m_lsvData = new ListView()
            {
                Location = new Point(8, 36),
                Size = new Size(404, 380),
                View = View.Details,
                CheckBoxes = true,
                FullRowSelect = true,
                GridLines = true,
                HideSelection = false
            };
            m_cmdOK = new Button() { Text = "确定(&O)", Location = new Point(236, 424), Size = new Size(84, 28) };
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel = new Button() { Text = "取消(&C)", Location = new Point(328, 424), Size = new Size(84, 28), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lblFind, m_txtFind, m_chkAll, m_lsvData, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
        }

        #region 属性
        /// <summary>
        /// 过滤前的数据
        /// </summary>
        public DataTable PreFilterData
        {
            get { return m_dtbPreFilter; }
            set { m_dtbPreFilter = value; }
        }

        /// <summary>
        /// 过滤后的数据(勾选的行)
        /// </summary>
        public DataTable AfterFilterData
        {
            get { return m_dtbAfterFilter; }
            set { m_dtbAfterFilter = value; }
        }

        /// <summary>
        /// 显示的列: 标题 -> 列名
        /// </summary>
        public Dictionary<string, string> DicShowField
        {
            get { return m_dicShowField; }
            set { m_dicShowField = value ?? new Dictionary<string, string>(); }
        }

        /// <summary>
        /// 按哪些显示列(标题, 逗号分隔)排序
        /// </summary>
        public string ItemSort
        {
            get { return m_strItemSort; }
            set { m_strItemSort = value ?? string.Empty; }
        }

        /// <summary>
        /// 分类列(标题): 列表按这些列的值分组显示
        /// </summary>
        public List<string> M_StrItemsCategoryName
        {
            get { return m_lstItemsCategoryName; }
            set { m_lstItemsCategoryName = value ?? new List<string>(); }
        }
        #endregion

        /// <summary>
        /// 一行数据的关键文本(显示列的值连起来)
        /// </summary>
        private string m_strRowKey(DataRow p_dr)
        {
            List<string> lstValue = new List<string>();
            foreach (string strColumn in m_lstColumns(p_dr.Table))
            {
                lstValue.Add(Convert.ToString(p_dr[strColumn]));
            }
            return string.Join("\u0001", lstValue.ToArray());
        }

        private List<string> m_lstColumns(DataTable p_dtb)
        {
            List<string> lstColumn = new List<string>();
            foreach (string strColumn in m_dicShowField.Values)
            {
                if (p_dtb.Columns.Contains(strColumn)) lstColumn.Add(strColumn);
            }
            if (lstColumn.Count == 0 && p_dtb.Columns.Count > 0)
            {
                lstColumn.Add(p_dtb.Columns[0].ColumnName);
            }
            return lstColumn;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_mthFill();
        }

        private void m_mthFill()
        {
            m_lsvData.BeginUpdate();
            m_lsvData.Items.Clear();
            m_lsvData.Columns.Clear();
            if (m_dtbPreFilter == null)
            {
                m_lsvData.EndUpdate();
                return;
            }
            List<string> lstColumn = m_lstColumns(m_dtbPreFilter);
            foreach (string strColumn in lstColumn)
            {
                string strTitle = strColumn;
                foreach (KeyValuePair<string, string> kv in m_dicShowField)
                {
                    if (kv.Value == strColumn) { strTitle = kv.Key; break; }
                }
                m_lsvData.Columns.Add(strTitle, Math.Max(100, (m_lsvData.ClientSize.Width - 4) / lstColumn.Count));
            }
            Dictionary<string, bool> dicChecked = new Dictionary<string, bool>();
            if (m_dtbAfterFilter != null)
            {
                foreach (DataRow dr in m_dtbAfterFilter.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted) dicChecked[m_strRowKey(dr)] = true;
                }
            }
            List<string> lstSort = new List<string>();
            foreach (string strCaption in m_strItemSort.Split(','))
            {
                string strSortColumn;
                if (m_dicShowField.TryGetValue(strCaption.Trim(), out strSortColumn) && m_dtbPreFilter.Columns.Contains(strSortColumn))
                {
                    lstSort.Add("[" + strSortColumn + "] ASC");
                }
            }
            DataRow[] arrRows = m_dtbPreFilter.Select(string.Empty, string.Join(",", lstSort.ToArray()));
            List<string> lstCategory = new List<string>();
            foreach (string strCaption in m_lstItemsCategoryName)
            {
                string strColumn;
                if (strCaption != null && m_dicShowField.TryGetValue(strCaption, out strColumn) && m_dtbPreFilter.Columns.Contains(strColumn))
                {
                    lstCategory.Add(strColumn);
                }
            }
            m_lsvData.Groups.Clear();
            m_lsvData.ShowGroups = lstCategory.Count > 0;
            Dictionary<string, ListViewGroup> dicGroup = new Dictionary<string, ListViewGroup>();
            string strFind = m_txtFind.Text.Trim();
            foreach (DataRow dr in arrRows)
            {
                string[] arrText = new string[lstColumn.Count];
                bool blnMatch = strFind.Length == 0;
                for (int i = 0; i < lstColumn.Count; i++)
                {
                    arrText[i] = Convert.ToString(dr[lstColumn[i]]);
                    if (!blnMatch && arrText[i].IndexOf(strFind, StringComparison.OrdinalIgnoreCase) >= 0) blnMatch = true;
                }
                string strKey = m_strRowKey(dr);
                if (!blnMatch && !dicChecked.ContainsKey(strKey))
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(arrText);
                item.Tag = dr;
                if (lstCategory.Count > 0)
                {
                    List<string> lstGroupValue = new List<string>();
                    foreach (string strColumn in lstCategory) lstGroupValue.Add(Convert.ToString(dr[strColumn]));
                    string strGroup = string.Join(" / ", lstGroupValue.ToArray());
                    ListViewGroup grp;
                    if (!dicGroup.TryGetValue(strGroup, out grp))
                    {
                        grp = new ListViewGroup(strGroup, strGroup);
                        m_lsvData.Groups.Add(grp);
                        dicGroup[strGroup] = grp;
                    }
                    item.Group = grp;
                }
                item.Checked = dicChecked.ContainsKey(strKey);
                m_lsvData.Items.Add(item);
            }
            m_lsvData.EndUpdate();
        }

        /// <summary>
        /// 把界面上的勾选记到AfterFilterData
        /// </summary>
        private void m_mthCollect()
        {
            DataTable dtbResult = m_dtbPreFilter == null ? new DataTable() : m_dtbPreFilter.Clone();
            if (m_dtbPreFilter != null)
            {
                foreach (ListViewItem item in m_lsvData.Items)
                {
                    if (item.Checked) dtbResult.ImportRow((DataRow)item.Tag);
                }
            }
            m_dtbAfterFilter = dtbResult;
        }

        private void m_txtFind_TextChanged(object sender, EventArgs e)
        {
            m_mthCollect();
            m_mthFill();
        }

        private void m_chkAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_lsvData.Items)
            {
                item.Checked = m_chkAll.Checked;
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_mthCollect();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
