using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// DataGridView 转 DataTable: 列名取列标题(无标题取列名), 值取单元格的值(空为 DBNull).
    /// No file of the tree held it; written from clsCtl_OpdCharge's call (选中行按 "选" 列 = "T" 筛选).
    /// </summary>
    public static class clsDvToDtUtil
    {
        public static DataTable vtodt(DataGridView p_dgvSource)
        {
            if (p_dgvSource == null)
            {
                return null;
            }
            DataTable dtResult = new DataTable();
            foreach (DataGridViewColumn objCol in p_dgvSource.Columns)
            {
                string strName = string.IsNullOrEmpty(objCol.HeaderText) ? objCol.Name : objCol.HeaderText;
                if (dtResult.Columns.Contains(strName))
                {
                    strName = objCol.Name;
                }
                dtResult.Columns.Add(strName);
            }
            foreach (DataGridViewRow objRow in p_dgvSource.Rows)
            {
                if (objRow.IsNewRow)
                {
                    continue;
                }
                DataRow dr = dtResult.NewRow();
                for (int i = 0; i < p_dgvSource.Columns.Count; i++)
                {
                    object objValue = objRow.Cells[i].Value;
                    dr[i] = objValue == null ? (object)DBNull.Value : objValue.ToString();
                }
                dtResult.Rows.Add(dr);
            }
            return dtResult;
        }
    }
}
