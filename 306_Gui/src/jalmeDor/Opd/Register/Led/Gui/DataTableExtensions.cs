/*
 * Extension helpers that reshape a DataTable for display. AddGroup sorts rows by the group fields
 * through TableSort and then walks them in order. It copies each detail row and blanks repeated
 * group values after the first row of a group. It adds a 小计 subtotal row after each group and a 总计
 * grand total row at the end; CreateGroupRow, ReturnCurrentRow, GetGroupStr and ColumnSum serve
 * that walk. RowConverToColumn pivots a table: each distinct value of one column becomes its own
 * column, filled from an amount column for every distinct combination of the remaining columns,
 * with an optional summed 合计 column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace jalmeDor.Opd.Register.Led.Gui
{
    public static class DataTableExtensions
    {
    
        /// <summary> 
        /// 按指定的多字段分组 
        /// </summary> 
        /// <param name="dt"></param> 
        /// <param name="strGroupFields">指定的多字段分组如："country"或者"country,city"</param> 
        /// <returns></returns> 
        public static DataTable AddGroup(this DataTable dt, string strGroupFields, string numColumsStr)
        {
            // An empty table is returned as the same instance, which also keeps TableSort away
            // from CopyToDataTable, since that throws on an empty sequence.
            if (dt.Rows.Count == 0)
            {
                return dt;
            }
            // Sorting makes each group contiguous, and the loop below only compares a row with the
            // current group key, so a group must not be split by other rows. The sorted rows are
            // copies, so the blanking done through ReturnCurrentRow changes dtTemp and not the
            // caller's dt.
            DataTable dtTemp = TableSort(dt, strGroupFields);
            // dtFinal has dt's columns but no rows; every output row is added by value through
            // ItemArray.
            DataTable dtFinal = dt.Clone();
            IList<string> numList = new List<string>();
            // Columns to total come as a '#'-separated list such as "sum_count#amount"; duplicates
            // are dropped so each column is totalled once.
            string[] arrList = !string.IsNullOrWhiteSpace(numColumsStr)? numColumsStr.Split('#'):new string[0];
            foreach(string s in arrList)
            {
                if (!numList.Contains(s))
                    numList.Add(s);
            }
            string[] arrGroupFields = strGroupFields.Split(',');
            // The key of the first sorted row opens the first group, built as GetGroupStr builds
            // it, e.g. fields "country,city" with values CN and BJ give "CN,BJ".
            string curGroupFields ="";
            if (arrGroupFields.Length > 1)
            {
                for (int i = 0; i < arrGroupFields.Length; i++)
                {
                    curGroupFields += "," + dtTemp.Rows[0][arrGroupFields[i]].ToString();
                }
                curGroupFields=curGroupFields.Trim(',');
            }
            else if (strGroupFields != "" && arrGroupFields.Length == 1)
            {
                curGroupFields = dtTemp.Rows[0][strGroupFields].ToString();
            }
            else
            {
                // An empty group field list leaves the table unchanged.
                return dt;
            }
            // intStartRowIndex marks the first sorted row of the current group, the start of the
            // range CreateGroupRow later totals.
            int intStartRowIndex = 0;
            int rowIndex = -1;
            // Worked example, grouped on country with amount totalled: sorted rows A 1, A 2, B 5
            // come out as A 1, (blank) 2, 小计 3, B 5, 小计 5, then 总计 8.
            foreach (DataRow dr in dtTemp.Rows)
            {
                rowIndex++;
                // Key of this row, compared with curGroupFields to find where a group ends.
                string curstrGroupRow = GetGroupStr(dtTemp, dr, strGroupFields);
                // The last row always goes to the middle branch so the final group gets its
                // subtotal. With a single row, that row takes this path too and keeps its group
                // fields.
                if (curstrGroupRow == curGroupFields&&(rowIndex!=dtTemp.Rows.Count-1))
                {
                    DataRow drCurrent;
                    // The table's first row keeps its group values; later rows of the same group
                    // have them replaced by DBNull so each group value shows once.
                    if (rowIndex == 0)
                    {
                        drCurrent = ReturnCurrentRow(dtTemp, strGroupFields, rowIndex, true);
                    }
                    else
                    {
                        drCurrent = ReturnCurrentRow(dtTemp, strGroupFields, rowIndex, false);
                    }
                    dtFinal.Rows.Add(drCurrent.ItemArray); 
                }
                else if(rowIndex==dtTemp.Rows.Count-1)
                {
                    // A last row that starts a new group is copied whole into a new row. It is
                    // then followed by a subtotal covering just itself.
                    if (curstrGroupRow.ToString() != curGroupFields)
                    {
                        // Closes the previous group: its subtotal covers intStartRowIndex through
                        // the row before this one.
                        DataRow drGroupRowTemp = CreateGroupRow(dtTemp, strGroupFields, numList, intStartRowIndex, rowIndex - 1);
                        if(drGroupRowTemp!=null)
                            dtFinal.Rows.Add(drGroupRowTemp.ItemArray); ;
                        DataRow t = dtTemp.NewRow();
                        t.ItemArray = dr.ItemArray;
                        for (int i = 0; i < arrGroupFields.Length; i++)
                        {
                            t[arrGroupFields[i]] = dtTemp.Rows[rowIndex][arrGroupFields[i]];
                        }
                        foreach (string c in numList)
                        {
                            // ratio_amount is converted to decimal with a blank value read as 0;
                            // the other listed columns are copied as they are.
                            if(c=="ratio_amount")
                                t[c] = decimal.Parse(dr[c].ToString() == "" ? "0" : dr[c].ToString());
                            else
                                t[c] = dr[c];
                        }
                        dtFinal.Rows.Add(t.ItemArray);
                        drGroupRowTemp = CreateGroupRow(dtTemp, strGroupFields, numList, rowIndex, rowIndex);
                        if (drGroupRowTemp != null)
                            dtFinal.Rows.Add(drGroupRowTemp.ItemArray);
                    }
                    else
                    {
                        // Here the last row continues the current group, so its group fields are
                        // blanked unless it is also the only row, and the subtotal spans the whole
                        // group from intStartRowIndex to this row.
                        DataRow drCurrent = ReturnCurrentRow(dtTemp, strGroupFields, rowIndex, rowIndex == 0);
                        dtFinal.Rows.Add(drCurrent.ItemArray);
                        drCurrent = CreateGroupRow(dtTemp, strGroupFields, numList, intStartRowIndex, rowIndex);
                        if (drCurrent!=null)
                            dtFinal.Rows.Add(drCurrent?.ItemArray);
                    }
                
                }
                else
                {
                    // A new group starts on a row that is not last: the finished group gets its
                    // subtotal, this row becomes the group start and is added with its group
                    // values kept.
                    curGroupFields = GetGroupStr(dtTemp, dr, strGroupFields);
                    DataRow drGroupRowTemp = CreateGroupRow(dtTemp, strGroupFields, numList, intStartRowIndex, rowIndex - 1);
                    if (drGroupRowTemp != null)
                        dtFinal.Rows.Add(drGroupRowTemp.ItemArray);
                    intStartRowIndex = rowIndex;
                    drGroupRowTemp = ReturnCurrentRow(dtTemp, strGroupFields, rowIndex, true);
                    dtFinal.Rows.Add(drGroupRowTemp.ItemArray);
                }
            }
            // The grand total sums each listed column over all sorted rows through ColumnSum and
            // puts the label 总计 in the first group field; without listed numeric columns no total
            // row is added.
            if (numList.Count > 0)
            {
                DataRow drGroupLastRow = dtTemp.NewRow();
                if (arrGroupFields.Length > 0)
                {
                    drGroupLastRow[arrGroupFields[0]] = "总计";
                    foreach (string numstr in numList)
                    {
                        drGroupLastRow[numstr] = ColumnSum(dtTemp, numstr).ToString();
                    }

                }
                dtFinal.Rows.Add(drGroupLastRow.ItemArray);
            }
            return dtFinal;
        }
        /// <summary>
        /// DataTable中字段排序问题
        /// </summary>
        /// <param name="oldTable"></param>
        /// <param name="FieldNames">新的列名列表</param>
        /// <returns></returns>
        public static DataTable TableSort(DataTable oldTable, String FieldNames)
        {
            // The clone is replaced on the following line; the result is built by CopyToDataTable
            // from the selected rows, which throws when there are no rows.
            DataTable newTable = oldTable.Clone();
            // Select with no filter returns all rows ordered by FieldNames, used as a sort
            // expression such as "country,city".
            DataRow[] ndr = oldTable.Select(null, FieldNames);  //条件、排序方式
            newTable = ndr.CopyToDataTable<DataRow>();
            return newTable;
        }

        /// <summary> 
        /// 获取统计行，返回统计列信息 
        /// </summary> 
        /// <param name="table">原表</param> 
        /// <returns></returns> 
        private static IList<string> GetNumColumns(DataTable table)
        {
            // Collects the names of columns typed decimal, int, long, float or double, in column
            // order.
            IList<string> lstNumColumns = new List<string>();
            foreach (DataColumn dc in table.Columns)
            {
                if (dc.DataType == typeof(decimal) || dc.DataType == typeof(int) || dc.DataType == typeof(long) || dc.DataType == typeof(float) || dc.DataType == typeof(double))
                {
                    lstNumColumns.Add(dc.ColumnName);
                }
            }
            return lstNumColumns;
        }

        /// <summary> 
        /// 创建分组 
        /// </summary> 
        /// <param name="table">原表</param> 
        /// <param name="strGroupFields">分组字段</param> 
        /// <param name="numColumns">统计列</param> 
        /// <param name="startRowIndex">分组开始行索引</param> 
        /// <param name="endRowIndex">分组结束行索引</param> 
        private static DataRow CreateGroupRow(DataTable table, string strGroupFields, IList<string> numColumns, int startRowIndex, int endRowIndex)
        {
            // With no columns to total there is nothing to build, so null is returned; each caller
            // in AddGroup checks for it.
            if (numColumns.Count == 0)
            {
                return null;
            }
            // The row comes from NewRow but is never added to table; callers copy its ItemArray
            // into the output.
            DataRow dr = table.NewRow();
            string[] arrGroupFields = strGroupFields.Split(',');
            if (arrGroupFields.Length > 0)
            {
                // The label 小计 goes into the first group field, so that column has to accept a
                // string.
                dr[arrGroupFields[0]] = "小计";
            }
            foreach (string numstr in numColumns)
            {
                {
                    object temp = 0;
                    long numTguishu = 0;
                    decimal numAmount = 0;
                    // The range includes both ends, e.g. 0 to 1 sums rows 0 and 1; DBNull or blank
                    // cells count as 0.
                    for (int i = startRowIndex; i < endRowIndex + 1; i++)
                    {
                        temp = table.Rows[i][numstr];
                        if (temp == null || temp.ToString().Trim() == "")
                        {
                            temp = 0;
                        }
                        // sum_count is summed as a long and every other column as a decimal; a
                        // non-numeric value makes Parse throw.
                        if (numstr == "sum_count")
                        {
                            numTguishu += Int64.Parse(temp.ToString());
                        }
                        else
                            numAmount += decimal.Parse(temp.ToString());
                    }
                    if (numstr == "sum_count")
                    {
                        dr[numstr] = numTguishu;
                    }
                    else
                        dr[numstr] = numAmount;
                }

            }
            return dr;

        }

        /// <summary>
        /// 当前行的所有分组字段为空，
        /// </summary>
        /// <param name="table">原表</param>
        /// <param name="strGroupFields">分组字段</param>
        /// <param name="intCurrentRowIndex">当前行索引</param>
        /// <returns></returns>
        private static DataRow ReturnCurrentRow(DataTable table, string strGroupFields, int intCurrentRowIndex, bool blGroupFirstRow)
        {
            // Returns the table's own row, not a copy, so blanking its group fields changes table
            // itself and later reads of those fields see DBNull.
            DataRow dr = table.Rows[intCurrentRowIndex];
            string[] arrGroupFields = strGroupFields.Split(',');
            if (!blGroupFirstRow)
            {
                //assign all Columns to null     
                foreach (string strTemp in arrGroupFields)
                {
                    dr[strTemp] = System.DBNull.Value;
                }
            }
            return dr;
        }

        /// <summary>
        /// Joins the row's group values with commas and trims commas from both ends, e.g. CN and BJ
        /// give "CN,BJ".
        /// </summary>
        private static string GetGroupStr(DataTable table, DataRow item, string strGroupFields)
        {
            string[] arrGroupFields = strGroupFields.Split(',');
            string curGroupFields = "";
            for (int i = 0; i < arrGroupFields.Length; i++)
            {
                curGroupFields += "," + item[arrGroupFields[i]].ToString();
            }
            curGroupFields = curGroupFields.Trim(',');
            return curGroupFields;
        }

        /// <summary>
        /// Pivots the table: each distinct value of p_strColName becomes a column, one result row
        /// is made per distinct combination of the other columns (all but p_strColName and
        /// p_strColAmount), and cells take amounts from matching source rows. With dispalySum the
        /// cells are decimals adding up all matches and a computed 合计 column sums them; otherwise
        /// cells are strings, the last match wins and untouched cells hold p_strDefaultValue.
        /// </summary>
        public static DataTable RowConverToColumn(this DataTable p_dtDataSource, 
        string p_strColName, string p_strColAmount, string p_strColOrderBy, string p_strDefaultValue = "", bool dispalySum = false)
        {
            DataTable dt = null;
            if (string.IsNullOrEmpty(p_strColOrderBy))
            {
                // Without an order column the new columns follow the ascending order of the name
                // values.
                dt = p_dtDataSource.DefaultView.ToTable(true, new string[] { p_strColName });
                dt.DefaultView.Sort = p_strColName + " asc";
                dt = dt.DefaultView.ToTable();
            }
            else
            {
                // With an order column, distinct name and order pairs are sorted by the order
                // value, the order column is dropped, and a second distinct pass leaves each name
                // once in that sorted order.
                dt = p_dtDataSource.DefaultView.ToTable(true, new string[] { p_strColName ,p_strColOrderBy});
                dt.DefaultView.Sort = p_strColOrderBy + " asc";
                dt = dt.DefaultView.ToTable();
                if (dt.Columns.Contains(p_strColOrderBy))
                {
                    dt.Columns.Remove(p_strColOrderBy);
                }
                dt = dt.DefaultView.ToTable(true, new string[] { p_strColName });
            }
            DataTable dtResult = new DataTable();
            //增加行列
            DataColumn dc = null;
            // Sized for every source column except the two excluded ones, so p_strColName and
            // p_strColAmount must both be present and differ.
            string[] strArrayRows = new string[p_dtDataSource.Columns.Count - 2];
            int intNum = 0;
            foreach (DataColumn dcTemp in p_dtDataSource.Columns)
            {
                // The two excluded columns are matched case-insensitively.
                if (dcTemp.ColumnName.ToLower() != p_strColName.ToLower() &&
                    dcTemp.ColumnName.ToLower() != p_strColAmount.ToLower())
                {
                    strArrayRows[intNum] = dcTemp.ColumnName;
                    intNum++;
                    dc = new DataColumn();
                    dc.ColumnName = dcTemp.ColumnName;
                    dc.DataType = dcTemp.DataType;
                    dc.Caption = "";
                    dtResult.Columns.Add(dc);
                }
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();  
            //增加列
            foreach (DataRow drTemp in dt.Rows)
            {
                dc = new DataColumn();
                if (dispalySum)
                {
                    dc.DataType = typeof(System.Decimal);
                    dc.DefaultValue = 0;
                }
                else
                {
                    dc.DataType = typeof(System.String);
                    dc.DefaultValue = p_strDefaultValue;
                }
                // Each distinct name value becomes both column name and caption.
                dc.ColumnName = drTemp[p_strColName].ToString();
                dc.Caption = drTemp[p_strColName].ToString();
                dtResult.Columns.Add(dc);
                if (dispalySum)
                {
                    sb.Append("+[").Append( drTemp[p_strColName].ToString()).Append("]");
                }
            }
            if (dispalySum)
            {
                dc = new DataColumn();
                dc.DataType = typeof(decimal);
                dc.ColumnName = "合计";
                dc.Caption = "合计";
                dc.DefaultValue = 0;
                // The builder holds e.g. "+[Jan]+[Feb]"; dropping the leading plus gives
                // "[Jan]+[Feb]", so 合计 is computed by the DataTable from the pivot cells.
                if(sb.Length >0)
                dc.Expression = sb.ToString().Substring(1);
                dtResult.Columns.Add(dc);
            }
            // Distinct key combinations of the kept columns; each becomes one result row.
            DataTable dtTemp = p_dtDataSource.DefaultView.ToTable(true, strArrayRows);
            string strTemp = string.Empty;
            decimal sum = 0;
            foreach (DataRow drTemp in dtTemp.Rows)
            {
                System.Text.StringBuilder where = new System.Text.StringBuilder();
                DataRow drResult = dtResult.NewRow();
                foreach (string s in strArrayRows)
                {
                    // Key values are trimmed before they are stored in the result and used in the
                    // filter.
                    strTemp = drTemp[s].ToString().Trim();
                    // Empty key values are matched as null or blank in the filter. Quotes are
                    // doubled for the filter literal.
                    if (string.IsNullOrEmpty(strTemp))
                    {
                        if (where.Length > 0)
                        {
                            where.Append(" and ");
                        }
                        where.Append("TRIM(ISNULL(CONVERT(").Append(s).Append(", 'System.String'), '')) = ''");
                        continue;
                    }
                    drResult[s] = strTemp;
                    if (where.Length > 0)
                    {
                        where.Append(" and ");
                    }
                    where.Append(s).Append(" =  '").Append(strTemp.Replace("'", "''")).Append("'");
                }
                // Source rows matching this key, e.g. dept = 'A' and TRIM(ISNULL(CONVERT(ward,
                // 'System.String'), '')) = '' when ward is blank.
                DataRow[] dr = p_dtDataSource.Select(where.ToString());
                if (dr.Length <= 0)
                {
                    // A key with no matching source rows still gets a row holding only its
                    // defaults.
                    dtResult.Rows.Add(drResult);
                    continue;
                }
                foreach (DataRow drIndexValue in dr)
                {
                    // The name value is lowercased and trimmed before it is used to find the pivot
                    // column; DataRow lookup by name falls back to a case-insensitive match.
                    string strColName = drIndexValue[p_strColName].ToString().ToLower().Trim();
                    sum = 0;
                    if (dispalySum)
                    {
                        //求合计金额
                        try
                        {
                            // The cell's current value plus this row's amount, e.g. 3 then 4 give
                            // 7; an amount that fails TryParse adds 0.
                            decimal.TryParse(drResult[strColName].ToString(), out sum);
                            decimal result = 0;
                            decimal.TryParse(drIndexValue[p_strColAmount].ToString(), out result);
                            drResult[strColName] = sum + result;
                        }
                        catch
                        {
                            // On an exception the cell is set to 0 and the remaining matches for
                            // this key are skipped.
                            drResult[strColName] = 0;
                            break;
                        }
                    }
                    else
                    {
                        // Without summing, each match overwrites the cell, so the last matching
                        // row's amount stays.
                        drResult[strColName] = drIndexValue[p_strColAmount].ToString();
                    }
                }
                dtResult.Rows.Add(drResult);
            }
            return dtResult;
        }


        /// <summary>
        /// 对DataTable中存在的指定类型列进行求和统计
        /// </summary>
        /// <param name="dt">原DataTable表</param>
        /// <param name="ColumnName">需要进行求和统计的列名</param>
        /// <returns></returns>
        private static double ColumnSum(this DataTable dt, string ColumnName)
        {
            // Totals one column over every row of dt as a double; AddGroup stores the text form of
            // the result in the grand total row.
            double sum = 0;
            foreach (DataRow row in dt.Rows)
            {
                // Null or blank cells count as 0, as in subtotals; any other non-numeric text
                // makes Parse throw.
                string val = row[ColumnName].ToString().Trim();
                sum += Double.Parse(val == "" ? "0" : val);
            }
            return sum;
        }


    }

}
