using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace jalmeDor.Base.GeneralInterface.GeneralUtil
{
    /// <summary>
    /// 接口数据集转换: 按映射改列名, 把从表并入主表
    /// </summary>
    public static class cls_DataTableConvertUtil
    {
        /// <summary>
        /// 按映射 (本地列名 -> 平台字段名) 改列名, 返回副本; 映射里没有的列原样保留 (含已并入的从表列)。
        /// 表为 null 返回 null, 映射为 null 或空返回副本不改名。
        /// </summary>
        public static DataTable m_DtArrangeDic(Dictionary<string, string> p_dicMap, DataTable p_dtbSource)
        {
            if (p_dtbSource == null)
            {
                return null;
            }
            DataTable dtbResult = p_dtbSource.Copy();
            if (p_dicMap == null || p_dicMap.Count == 0)
            {
                return dtbResult;
            }
            foreach (KeyValuePair<string, string> kv in p_dicMap)
            {
                if (string.IsNullOrEmpty(kv.Key) || string.IsNullOrEmpty(kv.Value))
                {
                    continue;
                }
                DataColumn col = dtbResult.Columns[kv.Key];
                // 目标名已被另一列占用时不改, 以免重名
                if (col != null && (dtbResult.Columns[kv.Value] == null || dtbResult.Columns[kv.Value] == col))
                {
                    col.ColumnName = kv.Value;
                }
            }
            return dtbResult;
        }

        /// <summary>
        /// 把从表并入主表: 结果是主表的副本, 多一列 (列名为从表 TableName, 类型 DataTable),
        /// 每行放从表中与该行所有同名列取值相同的行 (两表无同名列时放从表全部行)。
        /// 主表为 null 返回从表, 从表为 null 返回主表。
        /// </summary>
        public static DataTable m_CompareTab(DataTable p_dtbMain, DataTable p_dtbDetail)
        {
            if (p_dtbMain == null)
            {
                return p_dtbDetail;
            }
            if (p_dtbDetail == null)
            {
                return p_dtbMain;
            }

            DataTable dtbResult = p_dtbMain.Copy();
            string strDetailName = string.IsNullOrEmpty(p_dtbDetail.TableName) ? "detail" : p_dtbDetail.TableName;
            while (dtbResult.Columns.Contains(strDetailName))
            {
                strDetailName += "_1";
            }
            dtbResult.Columns.Add(strDetailName, typeof(DataTable));

            List<string> lstKey = p_dtbMain.Columns.Cast<DataColumn>()
                .Where(c => c.DataType != typeof(DataTable) && p_dtbDetail.Columns.Contains(c.ColumnName))
                .Select(c => c.ColumnName).ToList();

            foreach (DataRow drMain in dtbResult.Rows)
            {
                DataTable dtbRows = p_dtbDetail.Clone();
                dtbRows.TableName = strDetailName;
                foreach (DataRow drDetail in p_dtbDetail.Rows)
                {
                    if (lstKey.All(k => Convert.ToString(drMain[k]) == Convert.ToString(drDetail[k])))
                    {
                        dtbRows.ImportRow(drDetail);
                    }
                }
                drMain[strDetailName] = dtbRows;
            }
            return dtbResult;
        }
    }
}
