/*
 * Prepares query results held in DataTables for display and storage. It can build an INSERT
 * statement from a row, pivot rows to columns when the SQL settings ask for it, replace raw cell
 * values with dictionary codes, and insert subtotal and grand-total rows into sorted, grouped
 * data. Dictionary lookups go through the DictInfoManager singleton. That singleton loads item
 * lists or runs per-value SQL through its shared service object, and keeps the results in three
 * caches until m_mthClearDicCache empties them. AddGroup sorts a copy of the table first, then
 * walks it once, building detail and subtotal rows with the private helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common
{
    /// <summary>
    /// All members are static; AddGroup and the private ColumnSum are extension methods on
    /// DataTable.
    /// </summary>
    public static class DataConvertHelper
    {
        /// <summary>
        /// 创建Insert语句
        /// </summary>
        public static string CreateInsertSql(InterfaceInfo_Vo info_Vo, DataRow dr)
        {
            string strSqlColums = string.Empty;
            string strSqlVals = string.Empty;
            // Each pass appends one column name and one value, both followed by a comma, so the
            // two lists stay aligned by index. The name comes from ColumnName, but the value is
            // read from the row by SqlFieldName.
            for (int i = 0; i < info_Vo.Columns.Count; i++)
            {
                strSqlColums += info_Vo.Columns[i].ColumnName + ",";
                // DBNull is written as an unquoted null. Every other value, numbers and dates
                // included, becomes a quoted string with single quotes doubled, so O'Brien becomes
                // 'O''Brien'.
                if (dr[info_Vo.Columns[i].SqlFieldName] == DBNull.Value)
                {
                    strSqlVals += "null,";
                }
                else
                {
                    strSqlVals += "'" + dr[info_Vo.Columns[i].SqlFieldName].ToString().Replace("'", "''") + "',";
                }
            }
            // Drops the trailing comma. With zero columns both strings are empty and Substring(0,
            // -1) throws ArgumentOutOfRangeException.
            strSqlColums = strSqlColums.Substring(0, strSqlColums.Length - 1);
            strSqlVals = strSqlVals.Substring(0, strSqlVals.Length - 1);
            // The target table name is InterfaceCode. For columns A and B holding "x" and DBNull,
            // this gives: insert into T(A,B) values ('x',null).
            return "insert into " + info_Vo.Data.InterfaceCode + "(" + strSqlColums + ") values (" + strSqlVals + ")";

        }

        /// <summary>
        /// 交叉数据转换(行列交叉)
        /// </summary>
        public static DataTable ConverDataTable(InterfaceInfo_Vo info_Vo, DataTable dtDatas)
        {
            var myTable = dtDatas;
            List<string> column = null;
            // Pivots only when IsNomalSql is false, both cross names are set and data exists;
            // otherwise the input table is returned unchanged.
            if (info_Vo.Sql.IsNomalSql == false && !info_Vo.Sql.CrossColumnName.IsNullOrEmpty() && !info_Vo.Sql.CrossRowName.IsNullOrEmpty()
               && dtDatas != null)
            {
                // The column list filled through ref is discarded here, and the sum option is
                // always off.
                myTable = dtDatas.RowConverToColumn(info_Vo.Sql.CrossColumnName, info_Vo.Sql.CrossRowName, "", ref column, "", false);
            }
            return myTable;
        }

        /// <summary>
        /// 交叉数据转换(行列交叉)
        /// </summary>
        public static DataTable ConverDataTable(InterfaceInfo_Vo info_Vo, DataTable dtDatas, bool displaySum, out List<string> newColumns)
        {
            // newColumns is never null: it stays empty when no pivot happens, and otherwise holds
            // the list RowConverToColumn leaves in it.
            newColumns = new List<string>();
            var myTable = dtDatas;
            if (info_Vo.Sql.IsNomalSql == false && !info_Vo.Sql.CrossColumnName.IsNullOrEmpty() && !info_Vo.Sql.CrossRowName.IsNullOrEmpty()
               && dtDatas != null)
            {
                myTable = dtDatas.RowConverToColumn(info_Vo.Sql.CrossColumnName, info_Vo.Sql.CrossRowName, "", ref newColumns, "", displaySum);
            }
            return myTable;
        }

        /// <summary> 
        /// 解析字典数据
        /// </summary> 
        public static DataTable PareseDictValue(List<InterfaceInfoColumn_Vo> Columns, DataTable dtDatas)
        {
            // Works in place: dtReal is the caller's table, so added columns and replaced values
            // are visible to the caller.
            DataTable dtReal = dtDatas;

            // BeginLoadData suspends notifications, index maintenance and constraints while cells
            // are rewritten; EndLoadData below turns them back on.
            dtReal.BeginLoadData();
            for (int i = 0; i < Columns.Count; i++)
            {
                //判断模型列是否SqlFieldName为空。默认多加一列
                if (Columns[i].SqlFieldName.IsNullOrEmpty())
                {
                    continue;
                }
                else
                {
                    // Target columns that do not exist yet are added with string type, so suffixed
                    // columns such as sex@ exist before they are written.
                    if (dtReal.Columns.Contains(Columns[i].SqlFieldName) == false)
                    {
                        dtReal.Columns.Add(Columns[i].SqlFieldName);
                    }
                    if (string.IsNullOrEmpty(Columns[i].DictId) == false)
                    {
                        for (int j = 0; j < dtReal.Rows.Count; j++)
                        {
                            // For a field ending in @ or *, the value is read from the column with
                            // those characters removed, and the code is written to the suffixed
                            // column, leaving the source intact. For example, sex@ reads sex.
                            // Replace removes every occurrence of the character, not only the
                            // suffix.
                            if (Columns[i].SqlFieldName.EndsWith("@"))
                            {
                                dtReal.Rows[j][Columns[i].SqlFieldName] = DictInfoManager.Instance[Columns[i].DictId,
                                    dtReal.Rows[j][Columns[i].SqlFieldName.Replace("@", "")]?.ToString(), dtReal.Rows[j]].Code;
                            }
                            else if (Columns[i].SqlFieldName.EndsWith("*"))
                            {
                                dtReal.Rows[j][Columns[i].SqlFieldName] = DictInfoManager.Instance[Columns[i].DictId,
                                    dtReal.Rows[j][Columns[i].SqlFieldName.Replace("*", "")]?.ToString(), dtReal.Rows[j]].Code;
                            }
                            else
                            {
                                // Otherwise the cell is overwritten with its own code. A DBNull
                                // cell gives an empty string, which takes the EMPTY path of the
                                // lookup.
                                dtReal.Rows[j][Columns[i].SqlFieldName] = DictInfoManager.Instance[Columns[i].DictId,
                                    dtReal.Rows[j][Columns[i].SqlFieldName]?.ToString(), dtReal.Rows[j]].Code;
                            }
                        }
                    }
                }

            }
            dtReal.EndLoadData();
            return dtReal;
        }
        /// <summary>
        /// 指定字段柱状图专用展示数据组建
        /// </summary>
        /// <param name="dt">dataTable</param>
        /// <param name="strGroupFields">生成小计列的列名,用","分割</param>
        /// <param name="numColumsStr">将求和的数字列，与strGroupFileuds对应，以"#"分隔</param>
        /// <returns>带小计的Table</returns>
        public static DataTable AddGroup(this DataTable dt, string strGroupFields, string numColumsStr)
        {
            // An empty table is returned as is. This also keeps TableSort away from
            // CopyToDataTable, which throws when given no rows.
            if (dt.Rows.Count == 0)
            {
                return dt;
            }
            // Sorting by the group fields makes rows with equal keys adjacent, which the single
            // pass below depends on.
            DataTable newTable = TableSort(dt, strGroupFields);
            // resultTable has the source schema but no rows; every output row is added as an
            // ItemArray copy.
            DataTable resultTable = dt.Clone();
            IList<string> numColumns = new List<string>();
            // Numeric columns are separated by '#'; duplicates and names missing from the table
            // are dropped.
            string[] temp = string.IsNullOrWhiteSpace(numColumsStr) ? new string[] { } : numColumsStr.Split('#');
            foreach (var item in temp)
            {
                if (!numColumns.Contains(item) && newTable.Columns.Contains(item)) numColumns.Add(item);
            }
            string[] groupFileds = strGroupFields.Split(',');
            // gourpStr holds the key of the current group, seeded from the first sorted row. A key
            // is the group values joined by commas, such as "A,X".
            string gourpStr = "";
            if (groupFileds.Length > 1)
            {
                for (int i = 0; i < groupFileds.Length; i++)
                {
                    gourpStr += "," + newTable.Rows[0][groupFileds[i]].ToString();
                }
                gourpStr = gourpStr.Trim(',');
            }
            else if (strGroupFields != "" && groupFileds.Length == 1)
            {
                gourpStr = newTable.Rows[0][strGroupFields].ToString();
            }
            else
            {
                return dt;
            }
            // lastGroupRowIndex is the first row of the current group, and i2 is the index of item
            // in newTable.
            int lastGroupRowIndex = 0;
            int i2 = -1;
            // Trace for sorted keys A,A,B,B,C: the output is A, A with group fields cleared, A
            // subtotal, B, B cleared, B subtotal, C, C subtotal, then the grand total. Subtotal
            // rows appear only when there are numeric columns, because CreateGroupRow returns null
            // otherwise.
            foreach (DataRow item in newTable.Rows)
            {
                i2++;
                string currentGourpStr = GetGroupStr(newTable, item, strGroupFields);
                // A row that is in the current group and is not the last becomes a detail row.
                // Only the group's first row keeps its group values.
                if (currentGourpStr == gourpStr && i2 != newTable.Rows.Count - 1)
                {
                    DataRow newRow;
                    if (i2 == 0)
                    {
                        newRow = ReturnCurrentRow(newTable, strGroupFields, i2, true);
                    }
                    else
                    {
                        newRow = ReturnCurrentRow(newTable, strGroupFields, i2, false);
                    }
                    resultTable.Rows.Add(newRow.ItemArray);
                }
                else if (i2 == newTable.Rows.Count - 1)
                {
                    // The last row starts a new group. This adds the previous group's subtotal,
                    // then the row with all its values, then a one-row subtotal for it.
                    if (currentGourpStr.ToString() != gourpStr)
                    {
                        DataRow tempRow = CreateGroupRow(newTable, strGroupFields, numColumns, lastGroupRowIndex, i2 - 1);
                        if (tempRow != null)
                            resultTable.Rows.Add(tempRow.ItemArray);
                        DataRow lastRow = newTable.NewRow();
                        lastRow.ItemArray = item.ItemArray;
                        for (int i3 = 0; i3 < groupFileds.Length; i3++)
                        {
                            lastRow[groupFileds[i3]] = newTable.Rows[i2][groupFileds[i3]];
                        }
                        foreach (string nc in numColumns)
                        {
                            // ratio_amount is normalised to decimal, with empty text read as 0;
                            // decimal.Parse throws on other non-numeric text. Other numeric values
                            // are copied unchanged.
                            if (nc == "ratio_amount")
                            {
                                lastRow[nc] = decimal.Parse(item[nc].ToString() == "" ? "0" : item[nc].ToString());
                            }
                            else
                                lastRow[nc] = item[nc];
                        }
                        resultTable.Rows.Add(lastRow.ItemArray);

                        tempRow = CreateGroupRow(newTable, strGroupFields, numColumns, i2, i2);
                        if (tempRow != null)
                            resultTable.Rows.Add(tempRow.ItemArray);
                    }
                    else
                    {
                        // The last row continues the current group. It keeps its group values only
                        // if it is the table's only row, and the subtotal covers lastGroupRowIndex
                        // through i2.
                        DataRow lastRow = ReturnCurrentRow(newTable, strGroupFields, i2, i2 == 0);
                        resultTable.Rows.Add(lastRow.ItemArray);
                        lastRow = CreateGroupRow(newTable, strGroupFields, numColumns, lastGroupRowIndex, i2);
                        if (lastRow != null)
                            resultTable.Rows.Add(lastRow?.ItemArray);
                    }
                }
                else
                {
                    // The key changed: the previous group's subtotal covers lastGroupRowIndex
                    // through i2-1, and a new group begins at this row with its values kept.
                    gourpStr = GetGroupStr(newTable, item, strGroupFields);
                    DataRow lastRow = CreateGroupRow(newTable, strGroupFields, numColumns, lastGroupRowIndex, i2 - 1);
                    if (lastRow != null)
                        resultTable.Rows.Add(lastRow.ItemArray);
                    lastGroupRowIndex = i2;
                    lastRow = ReturnCurrentRow(newTable, strGroupFields, i2, true);
                    resultTable.Rows.Add(lastRow.ItemArray);
                }
            }
            // The grand total labels the first group field "总计：" and sums each numeric column over
            // newTable. Subtotal rows live only in resultTable, so they are not counted twice.
            if (numColumns.Count > 0)
            {
                DataRow lastRow = newTable.NewRow();
                if (groupFileds.Length > 0)
                {
                    lastRow[groupFileds[0]] = "总计：";
                    foreach (string nc in numColumns)
                    {
                        lastRow[nc] = newTable.ColumnSum(nc).ToString();
                    }
                }
                resultTable.Rows.Add(lastRow.ItemArray);
            }
            return resultTable;
        }
        #region 补充方法
        /// <summary>
        /// 字段排序
        /// </summary>
        /// <param name="FieldNames">A ASC, B DESC</param>
        public static DataTable TableSort(DataTable oldTable, string FieldNames)
        {
            // Select(null, FieldNames) returns every row ordered by the sort expression, and
            // CopyToDataTable builds a new table of copies, so the input table is left untouched.
            DataTable newTable = oldTable.Clone();
            DataRow[] rows = oldTable.Select(null, FieldNames);
            newTable = rows.CopyToDataTable();
            return newTable;
        }
        /// <summary>
        /// 取数字列
        /// </summary>
        private static IList<string> GetNumColumns(DataTable table)
        {
            // Only decimal, int, long, float and double columns count; short, byte and string
            // columns are excluded.
            IList<string> colNames = new List<string>();
            foreach (DataColumn col in table.Columns)
            {
                if (col.DataType == typeof(decimal) || col.DataType == typeof(int) ||
                    col.DataType == typeof(Int64) || col.DataType == typeof(float) ||
                    col.DataType == typeof(double))
                {
                    colNames.Add(col.ColumnName);
                }
            }
            return colNames;
        }
        /// <summary>
        /// Builds a subtotal row over the inclusive range from startRowIndex to endRowIndex. It
        /// returns null when no numeric columns are given.
        /// </summary>
        private static DataRow CreateGroupRow(DataTable table, string strGroupFields, IList<string> numColumns, int startRowIndex, int endRowIndex)
        {
            if (numColumns.Count == 0)
            {
                return null;
            }
            DataRow newRow = table.NewRow();
            string[] groupFileds = strGroupFields.Split(',');
            if (groupFileds.Length > 0)
            {

                // The label is the first group field's value in the range's first row plus "小计：",
                // for example "A小计：".
                newRow[groupFileds[0]] = table.Rows[startRowIndex][groupFileds[0]]?.ToString() + "小计：";
            }
            foreach (string nc in numColumns)
            {
                if (!table.Columns.Contains(nc))
                {
                    continue;
                }
                // Blank or DBNull cells count as 0. sum_count is added as long through long.Parse,
                // which throws on non-integer text. Other columns use decimal.TryParse and skip
                // values that fail to parse.
                object tsObj = 0;
                long tObj = 0;
                decimal deObj = default(decimal);
                for (int i = startRowIndex; i < endRowIndex + 1; i++)
                {
                    tsObj = table.Rows[i][nc];
                    if (tsObj == null || tsObj.ToString().Trim() == "")
                    {
                        tsObj = 0;
                    }
                    if (nc == "sum_count")
                    {
                        tObj += long.Parse(tsObj.ToString());
                    }
                    else
                    {
                        decimal d;
                        if (decimal.TryParse(tsObj.ToString(), out d))
                            deObj += d;
                    }
                }
                if (nc == "sum_count")
                {
                    newRow[nc] = tObj;
                }
                else
                    newRow[nc] = deObj;
            }
            return newRow;
        }
        private static DataRow ReturnCurrentRow(DataTable table, string strGroupFields, int intCurrentRowIndex, bool blGroupFirstRow)
        {
            // Returns the row in table itself, not a copy. When the row is not a group's first,
            // its group fields are cleared on that row before the caller copies its ItemArray.
            DataRow newRow = table.Rows[intCurrentRowIndex];
            string[] groupFileds = strGroupFields.Split(',');
            if (!blGroupFirstRow)
            {
                foreach (var g in groupFileds)
                {
                    newRow[g] = DBNull.Value; //后面的同意组列值清空
                }
            }
            return newRow;
        }
        private static string GetGroupStr(DataTable table, DataRow item, string strGroupFields)
        {
            // Joins the group values with commas and trims commas at either end. Values ("A", "")
            // therefore give "A", the same key as a lone "A".
            string[] groupFileds = strGroupFields.Split(',');
            string currentGourpStr = "";
            for (int gf = 0; gf < groupFileds.Length; gf++)
            {
                currentGourpStr += "," + item[groupFileds[gf]].ToString();
            }
            currentGourpStr = currentGourpStr.Trim(',');
            return currentGourpStr;
        }
        /// <summary>
        ///  计算DataTable2种某列的和。
        /// </summary>
        /// <param name="dt">dataTable</param>
        /// <param name="ColumnName">列名</param>
        /// <returns>某列和</returns>
        private static decimal ColumnSum(this DataTable dt, string ColumnName)
        {
            decimal result = default(decimal);
            foreach (DataRow dr in dt.Rows)
            {
                decimal d;
                if (decimal.TryParse(dr[ColumnName].ToString(), out d))
                    result += d;
            }
            return result;
        }
        #endregion
    }
    #region HisValue转换字典
    /// <summary>
    /// Resolves raw values to dictionary codes, keeping the results of every dictionary load and
    /// every SQL lookup in instance caches.
    /// </summary>
    public class DictInfoManager
    {
        /// <summary>
        /// Empties all three caches, so the next lookup for any dictId fetches again through the
        /// service.
        /// </summary>
        public void m_mthClearDicCache()
        {
            dicItem.Clear(); dicSqlCache.Clear();
            dicItemCache.Clear();
        }
        /// <summary>
        /// The instance and the shared service object objSvc are both created on the first read of
        /// Instance.
        /// </summary>
        public static DictInfoManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DictInfoManager();
                    objSvc = new clsDcl_Common();
                }
                return _instance;
            }
        }
        internal ItemInfo this[string dictId, string hisvalue, DataRow dr]
        {

            get
            {
                // A failed fetch leaves the list empty and caches nothing, so the next call for
                // that dictId tries the service again.
                if (!dicItem.ContainsKey(dictId))
                {
                    List<InterfaceDictItem_Vo> itmes = new List<InterfaceDictItem_Vo>();
                    if (dicItemCache.ContainsKey(dictId))
                    {
                        itmes = dicItemCache[dictId];
                    }
                    else
                    {
                        ResponseResult<List<InterfaceDictItem_Vo>> result = objSvc.m_lngGetInterfaceDictInfoDetail(dictId);
                        if (result.code == ResultStatus.Success)
                        {
                            itmes = result.data;
                            dicItemCache.Add(dictId, result.data);
                        }
                    }
                    if (itmes != null && itmes.Count > 0)
                    {
                        // The first item's HisValue is a format string, and hisvalue with its
                        // quotes doubled fills {0}. The first cell of the result becomes Code.
                        // Results are cached by the final SQL text. A blank value, no rows or a
                        // failed query falls through to the empty ItemInfo at the end.
                        if (itmes[0].DataValue == "@SQL" && itmes[0].DataName == "@SQL")
                        {
                            if (!string.IsNullOrEmpty(hisvalue))
                            {
                                string strsql = string.Format(itmes[0].HisValue, hisvalue.Replace("'", "''"));
                                if (dicSqlCache.ContainsKey(strsql))
                                {
                                    return dicSqlCache[strsql][0];
                                }
                                else
                                {
                                    ResponseResult<DataTable> dtResult =
                                        objSvc.m_lngGetDataBySql(strsql, new QueryParameters());//根据Sql语句去查询
                                    if (dtResult.code == ResultStatus.Success)
                                    {
                                        if (dtResult.data?.Rows.Count > 0)
                                        {
                                            var tempItem = new ItemInfo()
                                            { Code = dtResult.data.Rows[0][0].ToString(), Name = hisvalue, HisValue = hisvalue };
                                            dicSqlCache.Add(strsql, new List<ItemInfo>() { tempItem });
                                            return tempItem;
                                        }
                                    }
                                }
                            }
                        }
                        else if (itmes[0].DataValue == "@SQL" && itmes[0].DataName != "@SQL")
                        {
                            if (!string.IsNullOrEmpty(itmes[0].DataName))
                            {
                                string strsql = string.Format(itmes[0].HisValue, Convert.ToString(dr[itmes[0].DataName]).Replace("'", "''"));
                                if (dicSqlCache.ContainsKey(strsql))
                                {
                                    return dicSqlCache[strsql][0];
                                }
                                else
                                {
                                    ResponseResult<DataTable> dtResult =
                                        objSvc.m_lngGetDataBySql(strsql, new QueryParameters());//根据Sql语句去查询
                                    if (dtResult.code == ResultStatus.Success)
                                    {
                                        if (dtResult.data?.Rows.Count > 0)
                                        {
                                            var tempItem = new ItemInfo()
                                            { Code = dtResult.data.Rows[0][0].ToString(), Name = itmes[0].DataName, HisValue = itmes[0].DataName };
                                            dicSqlCache.Add(strsql, new List<ItemInfo>() { tempItem });
                                            return tempItem;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A plain dictionary maps DataValue to Code and DataName to Name, and
                            // is stored for every later lookup of this dictId.
                            dicItem.Add(dictId, itmes.Select(p => new ItemInfo() { Code = p.DataValue, Name = p.DataName, HisValue = p.HisValue }).ToList());
                        }
                    }
                }
                // A blank value looks for the item whose HisValue is EMPTY, ignoring case.
                // Otherwise the value must exactly equal one entry of the item's
                // semicolon-separated HisValue, so "1;01" matches "01". The DEFAULT item comes
                // next; failing that, the raw value is echoed as its own code.
                if (dicItem.ContainsKey(dictId))
                {
                    if (string.IsNullOrWhiteSpace(hisvalue))
                    {
                        var infoEmpty = dicItem[dictId].Find(p => p.HisValue.Equals("EMPTY", StringComparison.OrdinalIgnoreCase));//该值优先
                        if (infoEmpty != null) return infoEmpty;
                    }
                    else
                    {
                        var infoContain = dicItem[dictId].Find(p => p.HisValue.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Contains(hisvalue));
                        if (infoContain != null) return infoContain;
                    }
                    var info = dicItem[dictId].Find(p => p.HisValue.Equals("DEFAULT", StringComparison.OrdinalIgnoreCase));
                    if (info != null)
                        return info;
                    else
                        return new ItemInfo() { Code = hisvalue, Name = hisvalue, HisValue = hisvalue };
                }
                else
                {
                    // The dictionary never loaded, because it was empty, failed, or is @SQL
                    // without a cached answer. The result has null Code, Name and HisValue.
                    return new ItemInfo() { };
                }
            }
        }
        static DictInfoManager _instance;
        static clsDcl_Common objSvc;
        private Dictionary<string, List<ItemInfo>> dicItem = new Dictionary<string, List<ItemInfo>>();
        /// <summary>
        /// Keyed by the full formatted SQL text; each list holds the single item built from that
        /// query.
        /// </summary>
        private Dictionary<string, List<ItemInfo>> dicSqlCache = new Dictionary<string, List<ItemInfo>>();
        /// <summary>
        /// Raw service results per dictId, so a repeat load skips the service call.
        /// </summary>
        private Dictionary<string, List<InterfaceDictItem_Vo>> dicItemCache = new Dictionary<string, List<InterfaceDictItem_Vo>>();
        public DictInfoManager() { }
    }
    internal class ItemInfo
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string HisValue { get; set; }
        public ItemInfo() { }
    }
    #endregion
}
