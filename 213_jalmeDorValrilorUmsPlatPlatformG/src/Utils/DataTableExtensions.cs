using System.Collections.Generic;
using System.Data;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Utils
{
    /// <summary>
    /// DataTable 扩展
    /// </summary>
    public static class DataTableExtensions
    {
        /// <summary>
        /// 行列交叉: 交给 306 的 jalmeDor.Opd.Register.Led.Gui.DataTableExtensions.RowConverToColumn(同一算法),
        /// newColumns 返回交叉出来的新列(显示合计时含"合计")
        /// </summary>
        public static DataTable RowConverToColumn(this DataTable p_dtDataSource, string p_strColName, string p_strColAmount, string p_strColOrderBy,
            ref List<string> newColumns, string p_strDefaultValue, bool dispalySum)
        {
            DataTable dtResult = jalmeDor.Opd.Register.Led.Gui.DataTableExtensions.RowConverToColumn(p_dtDataSource, p_strColName, p_strColAmount, p_strColOrderBy, p_strDefaultValue, dispalySum);
            if (newColumns == null)
            {
                newColumns = new List<string>();
            }
            foreach (DataColumn dc in dtResult.Columns)
            {
                if (!p_dtDataSource.Columns.Contains(dc.ColumnName) || dc.ColumnName == "合计")
                {
                    newColumns.Add(dc.ColumnName);
                }
            }
            return dtResult;
        }
    }
}
