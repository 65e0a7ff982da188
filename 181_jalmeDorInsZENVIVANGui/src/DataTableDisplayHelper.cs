/*
 * Builds HTML pages from name/value pairs and DataTables for display. strHead supplies the page
 * start with the styles and the openDetail script, and strFoot closes the page. The public methods
 * place fragments produced by the private builders between the two, separating the fragments with
 * <br>. Empty values become non-breaking spaces so each cell still draws its borders. The master
 * builder turns columns of type DataSet into hidden detail rows, which openDetail shows or hides
 * when any cell of the owning row is clicked. When no fragment is produced, each public method
 * returns a single centred message table instead; two of them return it without strHead and
 * strFoot.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// DataTable转Html工具
    /// </summary>
    class DataTableDisplayHelper
    {
        #region html固定编码头部分
        /// <summary>
        /// Opens html and head, sets UTF-8, asks for IE7 emulation, and defines the .table, td,
        /// td.select, td.selectrow and th styles used by the builders below. It ends by opening
        /// body. openDetail looks up the target row by id, hides it if it is showing and otherwise
        /// shows it as table-row. The builders pass an empty source and no tip texts, so only the
        /// row's display flips. The script also cancels the context menu.
        /// </summary>
        private static string strHead = @"<html><head>
 <meta http-equiv=Content-Type content='text/html;charset=utf-8'>
 <meta http-equiv=X-UA-Compatible content=IE=EmulateIE7><title></title>
<style type='text/css'> 
.table 
{ 
font: 12px '微软雅黑', Verdana, Arial, Helvetica, sans-serif;
width: 100%; 
padding: 0; 
margin: 0; 
border-top: 1px solid #dee2e6; 
border-left: 1px solid #dee2e6;
}
td {   
background: #fff; 
padding: 6px 6px 6px 12px; 
color: #212529; 
border-bottom: 1px solid #dee2e6;
border-right: 1px solid #dee2e6;
line-height:1.5
}
td.select
{ 
background-color:#F2F2F2; 
color: #000000; 
align:right
}
td.selectrow
{ 
background-color:#F2F2F2; 
color: #000000; 
}
th {
background-color:#F2F2F2; 
padding: 6px 6px 6px 12px; 
color: #000000; 
border-bottom: 1px solid #dee2e6;
border-right: 1px solid #dee2e6;
line-height:1.5
}
td a{
display:block;
text-decoration:none;
color: #212529;
} 
/*---------for IE 5.x bug*/ 
html>body td{ font-size:12px;} 
</style><script> 
function stop(){ 
return false; 
}
function openDetail(oSourceObj,oTargetObj,shutAble,oOpenTip,oShutTip)
{
   var sourceObj = typeof oSourceObj == 'string' ? document.getElementById(oSourceObj) : oSourceObj;
   var targetObj = typeof oTargetObj == 'string' ? document.getElementById(oTargetObj) : oTargetObj;
   var openTip = oOpenTip || '';
   var shutTip = oShutTip || '';
   if(targetObj.style.display!='none'){
     if(shutAble) return;
     targetObj.style.display='none';
     if(openTip  &&  shutTip){
     sourceObj.innerHTML = shutTip; 
       }
    } else {
    targetObj.style.display='table-row';
    if(openTip  &&  shutTip){
    sourceObj.innerHTML = openTip; 
    }
   }
}
function openlikn()
{
alert('yohuhu~~~');
}
document.oncontextmenu=stop; 
</script></head><body> ";
        #endregion

        #region html固定编码结束部分
        /// <summary>
        /// Closes body and html. Every page that starts with strHead ends with this.
        /// </summary>
        private static string strFoot = @"</body></html> ";
        #endregion

        /// <summary>
        /// 转html
        /// </summary>
        /// <param name="dicSource"></param>
        /// <returns></returns>
        public static string ConvertToHtmlforOneMasterDetail(NameValueCollection dicSource, int columnCount, DataSet dsTable = null)
        {
            // The pairs become a grid holding columnCount pairs per row, and each non-empty table
            // from dsTable follows it. For example, 5 pairs with columnCount 2 give rows of 2, 2
            // and 1 pair.
            string tableHtmlPara = ConvertToHtmlByDic(dicSource, columnCount);
            if (!string.IsNullOrWhiteSpace(tableHtmlPara))
            {
                // The <br> is added only after a non-empty grid, so an empty pair list leaves no
                // blank line at the top of the page.
                tableHtmlPara += "<br>";
            }
            string tableHtmlTable = string.Empty;
            if (dsTable != null && dsTable.Tables.Count > 0)
            {
                foreach (DataTable dt in dsTable.Tables)
                {
                    var row = ConvertToHtmlByDataTable(dt);
                    if (!string.IsNullOrWhiteSpace(row))
                    {
                        tableHtmlTable += row + "<br>";
                    }
                }
            }
            // When neither the grid nor any table produced markup, a full page with one centred
            // message cell fills the view instead.
            if (string.IsNullOrWhiteSpace(tableHtmlPara + tableHtmlTable))
            {
                return strHead + "<table style='font-family:微软雅黑, Verdana, Arial, Helvetica, sans-serif; font-size:16px;' width='100%' height='100%' cellpadding='0' cellspacing='0'><tr><td valign='middle' align='center'>没有数据</td></tr></table>" + strFoot;
            }
            return strHead + tableHtmlPara + tableHtmlTable + strFoot;
        }

        /// <summary>
        /// 转html
        /// </summary>
        /// <param name="dsTable"></param>
        /// <returns></returns>
        public static string ConvertToHtmlforAllMasterDetail(DataSet dsTable)
        {
            // Each table goes through the master builder, so DataSet columns become expandable
            // detail rows. A set whose tables are all empty still gets strHead and strFoot around
            // an empty body. A null or table-less set gets only the bare message table, without
            // the page wrapper.
            if (dsTable != null && dsTable.Tables.Count > 0)
            {
                string tableHtmlTable = string.Empty;
                if (dsTable != null && dsTable.Tables.Count > 0)
                {
                    foreach (DataTable dt in dsTable.Tables)
                    {
                        var row = ConvertToHtmlByDataTableForMaster(dt);
                        if (!string.IsNullOrWhiteSpace(row))
                        {
                            tableHtmlTable += row + "<br>";
                        }
                    }
                }
                return strHead + tableHtmlTable + strFoot;
            }
            else
            {
                return "<table style='font-family:微软雅黑, Verdana, Arial, Helvetica, sans-serif; font-size:16px;' width='100%' height='100%' cellpadding='0' cellspacing='0'><tr><td valign='middle' align='center'>没有数据</td></tr></table>";
            }
        }

        public static string ConvertToHtmlforDataSet(DataSet dsTable, string nullDefaultText = "待接收结算数据")
        {
            // Here the fallback depends on the markup produced, not on the table count. A set
            // whose tables all have zero rows also returns the message table, using
            // nullDefaultText as its text and without strHead and strFoot.
            string tableHtmlTable = string.Empty;
            if (dsTable != null && dsTable.Tables.Count > 0)
            {
                foreach (DataTable dt in dsTable.Tables)
                {
                    var row = ConvertToHtmlByDataTable(dt);
                    if (!string.IsNullOrWhiteSpace(row))
                    {
                        tableHtmlTable += row + "<br>";
                    }
                }
            }
            if (string.IsNullOrWhiteSpace(tableHtmlTable))
            {
                return "<table style='font-family:微软雅黑, Verdana, Arial, Helvetica, sans-serif; font-size:14px;' width='100%' height='100%' cellpadding='0' cellspacing='0'><tr><td valign='middle' align='center'>" + nullDefaultText + "</td></tr></table>";
            }
            else
            {
                return strHead + tableHtmlTable + strFoot;
            }
        }

        private static string ConvertToHtmlByDic(NameValueCollection dicSource, int columnCount)
        {
            var tablehtml = "";
            // An empty collection returns an empty string, which the caller treats as having no
            // grid.
            if (dicSource.Count > 0)
            {
                var allrow = string.Empty;
                // rangecount is the ceiling of Count / columnCount. For 7 pairs and columnCount 3,
                // 7 % 3 = 1, so the result is 7 / 3 + 1 = 3 rows.
                var rangecount = dicSource.Count % columnCount == 0 ? dicSource.Count / columnCount : dicSource.Count / columnCount + 1;
                for (int i = 0; i < rangecount; i++)
                {
                    var rowtd = string.Empty;
                    // range caps the last row at Count. In the example above, row i = 2 covers j =
                    // 6 up to min(9, 7) = 7, so it holds one pair and is shorter than the rows
                    // above it.
                    var range = (i + 1) * columnCount > dicSource.Count ? dicSource.Count : (i + 1) * columnCount;
                    for (int j = i * columnCount; j < range; j++)
                    {
                        // Each entry takes two cells: a right-aligned label, then its value. A
                        // blank value gets &nbsp; so the cell still draws its borders.
                        rowtd += @"<td class='select' align='right'>" + dicSource.GetKey(j).ToString() +
                                 @"</td><td>" +
                                 (string.IsNullOrWhiteSpace(dicSource[j])
                                     ? "&nbsp;"
                                     : dicSource[j]) + "</td> ";
                    }
                    allrow += "<tr>" + rowtd + "</tr>";
                }
                tablehtml = "<div style=\"overflow-x:scroll width: 100%;\"> <table class='table' cellspacing='0'>" + allrow + "</table></div>";
            }
            return tablehtml;
        }

        private static string ConvertToHtmlByDataTable(DataTable dt)
        {
            string htmlstring = string.Empty;

            // A table with no rows yields an empty string even if it has columns, so the callers
            // skip it entirely.
            if (dt.Rows.Count > 0)
            {
                string str = "<tr>{0}</tr>";
                string th = string.Empty;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // The header row lists every column name in column order.
                    th = th + "<th nowrap>" + dt.Columns[i].ColumnName + "</th> ";
                }
                str = string.Format(str, th);
                string tr = string.Empty;
                string td = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    td = string.Empty;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Rows at odd indexes (the 2nd, 4th and so on) get the selectrow class,
                        // which gives every other row a grey band.
                        if (i % 2 != 0)
                        {
                            // DBNull values turn into empty strings through ToString, so they also
                            // get the non-breaking space.
                            td = td + "<td class='selectrow' nowrap>" + (string.IsNullOrEmpty(dt.Rows[i][j].ToString()) ? "&nbsp" : dt.Rows[i][j].ToString()) + "</td> ";
                        }
                        else
                        {
                            td = td + "<td nowrap>" + (string.IsNullOrEmpty(dt.Rows[i][j].ToString()) ? "&nbsp" : dt.Rows[i][j].ToString()) + "</td> ";
                        }
                    }
                    tr = tr + "<tr>" + td + "</tr>";
                }
                htmlstring = "<div style=\"overflow-x:scroll width: 100%;\"> <table class='table' cellspacing='0'>" + str + tr + "</table></div>";
            }
            return htmlstring;
        }

        private static string ConvertToHtmlByDataTableForMaster(DataTable dt)
        {
            string htmlstring = string.Empty;

            if (dt.Rows.Count > 0)
            {
                string str = "<tr>{0}</tr>";
                string th = string.Empty;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Columns of type DataSet get no header, because their content goes into a
                    // separate detail row rather than a cell.
                    if (dt.Columns[i].DataType != typeof(DataSet))
                    {
                        th = th + "<th nowrap>" + dt.Columns[i].ColumnName + "</th> ";
                    }
                }
                str = string.Format(str, th);
                string tr = string.Empty;
                string td = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    td = string.Empty;
                    // -99 marks that the row has no DataSet column. If there are several, the last
                    // one found wins.
                    int detailIndex = -99;
                    // The id is the table name plus a fixed text plus the row index, so table 'A',
                    // row 3 gives 'ArowDetail3'. It links this row's cells to its detail row.
                    var id = dt.TableName + "rowDetail" + i.ToString();

                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Columns[j].DataType == typeof(DataSet))    //如果是数据表的话，特殊处理
                        {
                            detailIndex = j;
                        }

                        else if (i % 2 != 0)
                        {
                            // Every value cell wraps its text in a link that calls openDetail with
                            // this row's id. Clicking any cell of the row therefore toggles its
                            // detail row.
                            td = td + "<td class='selectrow' nowrap><a href='javascript:void(0)' onclick=\"openDetail('','" + id + "')\">" + (string.IsNullOrEmpty(dt.Rows[i][j].ToString()) ? "&nbsp" : dt.Rows[i][j].ToString()) + "</a></td> ";
                        }
                        else
                        {
                            td = td + "<td class='selectrow' nowrap><a href='javascript:void(0)' onclick=\"openDetail('','" + id + "')\">" + (string.IsNullOrEmpty(dt.Rows[i][j].ToString()) ? " &nbsp" : dt.Rows[i][j].ToString()) + "</a></td>";
                        }
                    }
                    tr = tr + "<tr>" + td + "</tr>";
                    // With a DataSet column, the detail row spans Columns.Count - 1 columns, one
                    // fewer than the full column count because that column has no header. Without
                    // one, a hidden placeholder row spanning all columns is added so the click
                    // still finds a target.
                    if (detailIndex != -99)
                    {
                        // The as cast gives null for a DBNull cell. The detail builder then
                        // returns an empty string, so that row gets no detail row to open.
                        tr += ConvertToHtmlByDataTableForMasterDetail(id, dt.Rows[i][detailIndex] as DataSet, dt.Columns.Count - 1);

                    }
                    else
                    {
                        tr = tr + "<tr style='display: none' id='" + id + "'><td colspan=" + dt.Columns.Count.ToString() + ">&nbsp;无详细数据</td></tr>";

                    }
                }
                htmlstring = "<div style=\"overflow-x:scroll width: 100%;\"> <table class='table' cellspacing='0'>" + str + tr + "</table></div>";
            }
            return htmlstring;
        }

        private static string ConvertToHtmlByDataTableForMasterDetail(string id, DataSet dsDetail, int colspan)
        {
            string htmlstring = string.Empty;
            // Every table in the set, including one with no rows, is rendered as its own inner
            // table, one after another. The whole series is then wrapped in one hidden row that
            // carries id.
            if (dsDetail != null && dsDetail.Tables.Count > 0)
            {
                foreach (var dt in dsDetail.Tables)
                {
                    var p_table = dt as DataTable;
                    string str = "<tr>{0}</tr>";
                    string th = string.Empty;
                    for (int i = 0; i < p_table.Columns.Count; i++)
                    {
                        if (p_table.Columns[i].DataType != typeof(DataSet))
                        {
                            th = th + "<th nowrap>" + p_table.Columns[i].ColumnName + "</th> ";
                        }
                    }
                    str = string.Format(str, th);
                    string tr = string.Empty;
                    string td = string.Empty;
                    for (int i = 0; i < p_table.Rows.Count; i++)
                    {
                        td = string.Empty;
                        for (int j = 0; j < p_table.Columns.Count; j++)
                        {
                            // Nested DataSet columns are skipped in both the header and the cells,
                            // so only one level of detail is shown.
                            if (p_table.Columns[j].DataType == typeof(DataSet))    //如果是数据表的话，特殊处理
                            {
                                continue;
                            }
                            td = td + "<td nowrap>" + (string.IsNullOrEmpty(p_table.Rows[i][j].ToString()) ? " &nbsp" : p_table.Rows[i][j].ToString()) + "</td>";
                        }
                        tr = tr + "<tr onclick=''>" + td + "</tr>";
                    }
                    htmlstring = htmlstring + "<table class='table' cellspacing='0'>" + str + tr + "</table>";
                }
                htmlstring = "<tr style='display: none' id='" + id + "'><td colspan='" + colspan.ToString() + "'>" + htmlstring + "</td><tr>";
            }
            return htmlstring;
        }
    }
}
