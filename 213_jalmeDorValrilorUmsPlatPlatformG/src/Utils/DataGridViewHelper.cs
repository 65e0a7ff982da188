using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Utils
{
    /// <summary>
    /// 表格数据导出
    /// </summary>
    public static class DataGridViewHelper
    {
        /// <summary>
        /// 表格的行转成 DataTable(列名为表格列的 Name, 值为单元格的值)
        /// </summary>
        /// <param name="dgv">表格</param>
        /// <param name="p_blnVisibleOnly">只取显示的列</param>
        public static DataTable ExportToTable(DataGridView dgv, bool p_blnVisibleOnly)
        {
            if (dgv == null)
            {
                return null;
            }
            DataGridViewColumn[] columns = dgv.Columns.Cast<DataGridViewColumn>()
                .Where(c => !p_blnVisibleOnly || c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
            DataTable dt = new DataTable();
            foreach (DataGridViewColumn col in columns)
            {
                if (!dt.Columns.Contains(col.Name))
                {
                    dt.Columns.Add(col.Name);
                }
            }
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.IsNewRow) continue;
                DataRow dr = dt.NewRow();
                foreach (DataGridViewColumn col in columns)
                {
                    object value = row.Cells[col.Index].Value;
                    dr[col.Name] = value == null || value == DBNull.Value ? string.Empty : value.ToString();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }

    /// <summary>
    /// CSV 导出
    /// </summary>
    public static class CSVHelper
    {
        /// <summary>
        /// DataTable 写成 CSV(UTF-8 带 BOM); 未给文件名时让用户选择, 默认目录为平台连接设置(CSV 平台为输出目录)
        /// </summary>
        public static bool DataTableToCSV(DataTable dt, string fileName, bool hasColumnTitle, string defaultDirectory)
        {
            if (dt == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(fileName))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "CSV files (*.csv)|*.csv";
                sfd.CheckPathExists = true;
                if (!string.IsNullOrEmpty(defaultDirectory) && Directory.Exists(defaultDirectory))
                {
                    sfd.InitialDirectory = defaultDirectory;
                }
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                fileName = sfd.FileName;
            }

            StringBuilder sb = new StringBuilder();
            if (hasColumnTitle)
            {
                sb.AppendLine(string.Join(",", dt.Columns.Cast<DataColumn>().Select(c => m_strEscape(c.ColumnName)).ToArray()));
            }
            foreach (DataRow row in dt.Rows)
            {
                sb.AppendLine(string.Join(",", row.ItemArray.Select(v => m_strEscape(v == null || v == DBNull.Value ? string.Empty : v.ToString())).ToArray()));
            }
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(true));
            MessageUtil.ShowOk("导出成功");
            return true;
        }

        private static string m_strEscape(string p_strValue)
        {
            if (p_strValue.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + p_strValue.Replace("\"", "\"\"") + "\"";
            }
            return p_strValue;
        }
    }

    /// <summary>
    /// 表格列显示设置
    /// </summary>
    public static class clsDGVColsHelper
    {
        /// <summary>
        /// 在列头右键菜单中勾选要显示的列
        /// </summary>
        public static void m_mthSetColsShow(DataGridView dgv)
        {
            dgv.ColumnHeaderMouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                ContextMenuStrip cms = new ContextMenuStrip();
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    if (string.IsNullOrEmpty(col.HeaderText)) continue;
                    DataGridViewColumn c = col;
                    ToolStripMenuItem item = new ToolStripMenuItem(c.HeaderText);
                    item.Checked = c.Visible;
                    item.CheckOnClick = true;
                    item.CheckedChanged += delegate { c.Visible = item.Checked; };
                    cms.Items.Add(item);
                }
                cms.Show(dgv, dgv.PointToClient(Cursor.Position));
            };
        }
    }
}
