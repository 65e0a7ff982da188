using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    /// <summary>
    /// 传染病上传界面用的小工具: 表格样式交给 Valrilor.ElecHealthCode.Gui 的 UtilHelper, 其余为本界面所用
    /// </summary>
    public class UtilHelper
    {
        /// <summary>
        /// 统一的 DataGridView 样式
        /// </summary>
        public static void DataGridViewStyle(DataGridView DgvDemo)
        {
            jalmeDor.Valrilor.ElecHealthCode.Gui.UtilHelper.DataGridViewStyle(DgvDemo);
        }

        /// <summary>
        /// 警告提示
        /// </summary>
        public static void ShowWarn(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 首字母小写的驼峰命名: PATIENT_NAME -> patientName, UploadReport -> uploadReport
        /// </summary>
        public static string ToCamelCase(string p_strName)
        {
            if (string.IsNullOrEmpty(p_strName))
            {
                return p_strName;
            }
            if (p_strName.IndexOf('_') < 0)
            {
                return char.ToLower(p_strName[0]) + p_strName.Substring(1);
            }
            StringBuilder sb = new StringBuilder();
            foreach (string strPart in p_strName.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string strLower = strPart.ToLower();
                if (sb.Length == 0)
                {
                    sb.Append(strLower);
                }
                else
                {
                    sb.Append(char.ToUpper(strLower[0])).Append(strLower.Substring(1));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 给表格的右键菜单加上"复制XX"菜单项: 复制当前行指定列的值到剪贴板
        /// </summary>
        public static void GenCMenuCopyItem(DataGridView p_dgv, ContextMenuStrip p_cms, string[] p_strColumnNames)
        {
            foreach (string strColName in p_strColumnNames)
            {
                if (!p_dgv.Columns.Contains(strColName))
                {
                    continue;
                }
                string strCol = strColName;
                ToolStripMenuItem item = new ToolStripMenuItem("复制" + p_dgv.Columns[strCol].HeaderText);
                item.Click += (object sender, EventArgs e) =>
                {
                    if (p_dgv.CurrentRow == null)
                    {
                        return;
                    }
                    object o = p_dgv.CurrentRow.Cells[strCol].Value;
                    string strValue = o == null ? string.Empty : o.ToString();
                    if (strValue.Length > 0)
                    {
                        Clipboard.SetText(strValue);
                    }
                };
                p_cms.Items.Add(item);
            }
        }
    }

    /// <summary>
    /// 界面用的扩展方法: 列表转 DataTable (绑定下拉框), 对象是否为空
    /// </summary>
    public static class clsGZInfectionExtensions
    {
        /// <summary>
        /// 按 T 的公共属性生成列, 每个元素一行
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> p_lstItems)
        {
            DataTable dtb = new DataTable(typeof(T).Name);
            System.Reflection.PropertyInfo[] props = typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            foreach (System.Reflection.PropertyInfo p in props)
            {
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                dtb.Columns.Add(p.Name, t);
            }
            if (p_lstItems != null)
            {
                foreach (T item in p_lstItems)
                {
                    DataRow dr = dtb.NewRow();
                    foreach (System.Reflection.PropertyInfo p in props)
                    {
                        dr[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                    }
                    dtb.Rows.Add(dr);
                }
            }
            return dtb;
        }

        /// <summary>
        /// null、DBNull 或转成字符串后为空
        /// </summary>
        public static bool IsNullOrEmpty(this object p_obj)
        {
            return p_obj == null || p_obj == DBNull.Value || string.IsNullOrEmpty(p_obj.ToString());
        }
    }
}
