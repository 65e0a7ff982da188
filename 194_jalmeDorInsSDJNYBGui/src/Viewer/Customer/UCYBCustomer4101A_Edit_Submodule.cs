// 结算清单(4101A)编辑面板 (UCYBCustomerList_Edit 右侧): 原控件缺失, 按其调用者所用写出.
// 选中一条结算记录 (drwSelect) 后逐项列出其字段供修改; 保存把修改写回该行 (之后上传时按该行取数),
// 删除放弃该行未上传的修改.
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui.Viewer.Customer
{
    public class UCYBCustomer4101A_Edit_Submodule : UserControl
    {
        private readonly DataGridView m_dgvFields = new DataGridView();
        private DataRow m_drwSelect;
        private bool m_blnLoading;

        /// <summary>
        /// 上传对象 (由列表面板交给本面板).
        /// </summary>
        internal Api4101ADataUpload upload;

        /// <summary>
        /// 当前行的字段被改过且未保存.
        /// </summary>
        public bool IsModify { get; private set; }

        public UCYBCustomer4101A_Edit_Submodule()
        {
            m_dgvFields.Dock = DockStyle.Fill;
            m_dgvFields.AllowUserToAddRows = false;
            m_dgvFields.AllowUserToDeleteRows = false;
            m_dgvFields.RowHeadersVisible = false;
            m_dgvFields.Columns.Add("colName", "项目");
            m_dgvFields.Columns.Add("colValue", "内容");
            m_dgvFields.Columns[0].ReadOnly = true;
            m_dgvFields.Columns[0].Width = 160;
            m_dgvFields.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_dgvFields.CellValueChanged += (s, e) =>
            {
                if (!m_blnLoading && e.RowIndex >= 0) IsModify = true;
            };
            this.Controls.Add(m_dgvFields);
        }

        /// <summary>
        /// 正在编辑的结算记录; 设置时列出其各字段.
        /// </summary>
        public DataRow drwSelect
        {
            get { return m_drwSelect; }
            set
            {
                m_drwSelect = value;
                m_mthShow();
            }
        }

        private void m_mthShow()
        {
            m_blnLoading = true;
            m_dgvFields.Rows.Clear();
            if (m_drwSelect != null)
            {
                foreach (DataColumn col in m_drwSelect.Table.Columns)
                {
                    m_dgvFields.Rows.Add(col.ColumnName, m_drwSelect[col] == DBNull.Value ? string.Empty : m_drwSelect[col].ToString());
                }
            }
            m_blnLoading = false;
            IsModify = false;
        }

        /// <summary>
        /// 把修改写回当前结算记录.
        /// </summary>
        public void SaveData()
        {
            if (m_drwSelect == null) return;
            m_dgvFields.EndEdit();
            foreach (DataGridViewRow row in m_dgvFields.Rows)
            {
                DataColumn col = m_drwSelect.Table.Columns[row.Cells[0].Value.ToString()];
                string strValue = row.Cells[1].Value == null ? string.Empty : row.Cells[1].Value.ToString();
                if (col.ReadOnly || m_drwSelect[col].ToString() == strValue) continue;
                try
                {
                    m_drwSelect[col] = strValue == string.Empty && col.DataType != typeof(string) ? (object)DBNull.Value : Convert.ChangeType(strValue, col.DataType);
                }
                catch (Exception)
                {
                    MessageBox.Show(col.ColumnName + " 的内容格式不对：" + strValue, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            IsModify = false;
        }

        /// <summary>
        /// 放弃当前结算记录的修改.
        /// </summary>
        public void DeleteData()
        {
            if (m_drwSelect == null) return;
            if (m_drwSelect.RowState == DataRowState.Modified)
            {
                m_drwSelect.RejectChanges();
            }
            m_mthShow();
        }
    }
}
