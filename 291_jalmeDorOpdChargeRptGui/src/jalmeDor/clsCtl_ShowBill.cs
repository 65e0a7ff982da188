/*
 * Fills Sybase DataWindows for two outpatient charge reports. m_mthGetIncomeLogData fetches
 * item-level income rows and collapses them into one line per bill, summing fees into eight
 * category columns chosen by the caller's eight lists, before copying the lines into the
 * DataWindow. m_lngGetBalanceDataHistory loads a settlement history into the child DataWindows
 * dw_1 (detail rows) and dw_2 (totals and bill numbers). For the settled amount, that history
 * writes the figure in Chinese capital numerals through CurrencyToString, which uses the digit
 * table cstr and the place table wstr. The two decimal helpers differ on bad input:
 * ConvertObjToDecimal shows a message box, while m_decConvertToDecimal silently returns 0.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor
{
    namespace Opd
    {
        namespace Charge
        {
            namespace Rpt
            {
                namespace Gui
                {
                    public class clsCtl_ShowBill : jalmeDor.Base.Gui.clsController_Base
                    {
                        public clsCtl_ShowBill()
					{
					}
                        /// <param name="p_strHjalririaId">医院代码值</param>
                        /// <param name="lstSortType">打开方式</param>
                        /// <param name="datStart">开始日期</param>
                        /// <param name="datEnd">结束日期</param>
                        /// <param name="objTag">操作员姓名</param>
                        /// <param name="strChargeEmpText">操作员姓名文本</param>
                        /// <param name="isByBalance">是否按结帐报表显示</param>
                        public void m_mthGetIncomeLogData(string p_strHjalririaId, List<System.Collections.ArrayList> lstSortType, DateTime datStart,
                                                                    DateTime datEnd, Object objTag, String strChargeEmpText, bool isByBalance,
                                                                    Sybase.DataWindow.DataWindowControl dw)
                        {
                            // Exactly eight category lists are required, one per money column from
                            // colwsxkmny to colothermny, in that order. If the count is wrong, the
                            // method returns before querying, and the DataWindow is left
                            // untouched.
                            if (lstSortType == null || lstSortType.Count != 8)
                            {
                                System.Windows.Forms.MessageBox.Show("打开方式的参数不正确，请设置\r\n\r\n为 8 个参数的打开方式", "系统提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return;
                            }
                            // Any time of day on the two dates is discarded, so the query covers
                            // both whole days: from 00:00:00 on the start date to 23:59:59 on the
                            // end date.
                            string p_strBeginDate = datStart.ToString("yyyy-MM-dd 00:00:00");
                            string p_strEndDate = datEnd.ToString("yyyy-MM-dd 23:59:59");
                            string p_strOperater = string.Empty;
                            // The operator text from objTag is used only when strChargeEmpText is
                            // non-blank. In every other case, an empty operator string is sent to
                            // the service.
                            if (objTag != null)
                            {
                                //出纳没有出费人的信息
                                p_strOperater = objTag.ToString();
                                if(strChargeEmpText.Trim() == "")
                                {
                                    p_strOperater = string.Empty;
                                }
                            }
                                
                            // The service takes the report mode as an integer: 1 when isByBalance
                            // is true, 0 otherwise.
                            int isByBalan =  isByBalance?1:0;
                            System.Data.DataTable dtblResult = null;
                            long lngRes = 0;
                            Inf_clsReport_Svc m_objReport_Svc = null;
                            // A failed connection or call is only logged. lngRes then stays 0, so
                            // the block below is skipped.
                            try
                            {
                                m_objReport_Svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                                lngRes = m_objReport_Svc.m_lngGetItemIncomeLog(p_strHjalririaId, isByBalan, p_strBeginDate, p_strEndDate, p_strOperater, out dtblResult);
                            }
                            catch (System.Exception erre)
                            {
                                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                                objLogText.LogError("连接中间件clsReport_Svc)操作异常，" + erre.Message);
                            }
                            finally
                            {
                                if (m_objReport_Svc != null)
                                {
                                    m_objReport_Svc = null;
                                }
                            }

                            // Serves as a set of seqid_chr values already turned into a report
                            // line. Its Count after each Add also becomes that line's 1-based row
                            // number.
                            Dictionary<string,string> lstSeqID = new Dictionary<string, string>();
                            System.Data.DataRow rowTmp = null;
                            System.Data.DataRow[] rowsFind = null;

                            // When the call fails or returns nothing, the DataWindow is not reset
                            // and keeps whatever it showed before.
                            if (lngRes > 0 && dtblResult != null)
                            {
                                System.Data.DataTable dtbl = new System.Data.DataTable();
                                dtbl.Columns.Add("colrownum",typeof(int));
                                dtbl.Columns.Add("colunitname");
                                dtbl.Columns.Add("colbilldate");
                                dtbl.Columns.Add("colstatus");
                                dtbl.Columns.Add("colchargeumny");
                                dtbl.Columns.Add("colcombackmny");
                                dtbl.Columns.Add("colwsxkmny", typeof(decimal));
                                dtbl.Columns.Add("colwspjmny", typeof(decimal));
                                dtbl.Columns.Add("coljcfmny", typeof(decimal));
                                dtbl.Columns.Add("coljcfmny2", typeof(decimal));
                                dtbl.Columns.Add("coltjfmny", typeof(decimal));
                                dtbl.Columns.Add("colpxjmny", typeof(decimal));
                                dtbl.Columns.Add("colclfmny", typeof(decimal));
                                dtbl.Columns.Add("colothermny", typeof(decimal));

                                // The result holds one row per charged item, and rows of the same
                                // bill share seqid_chr. The first row seen for a bill supplies its
                                // header fields, and all of that bill's rows are then summed into
                                // the category columns. Example: rows with seqid A, A, B give two
                                // lines, numbered 1 and 2. Line A carries the summed fees of both
                                // A rows.
                                for (int iLoop = 0; iLoop < dtblResult.Rows.Count; iLoop++)
                                {
                                    rowTmp = dtblResult.Rows[iLoop];
                                    if(lstSeqID.ContainsKey(rowTmp["seqid_chr"].ToString()))
                                    {
                                        continue;
                                    }
                                    lstSeqID.Add(rowTmp["seqid_chr"].ToString(),rowTmp["seqid_chr"].ToString());
                                    // Gathers every row of the current bill, including the one
                                    // just read, so the category sums below cover the whole bill.
                                    rowsFind = dtblResult.Select("seqid_chr = '" + rowTmp["seqid_chr"].ToString() + "'");
                                    System.Data.DataRow rowNew = dtbl.NewRow();
                                    rowNew["colrownum"] = lstSeqID.Count;
                                    rowNew["colunitname"] = rowTmp["payer_chr"].ToString();
                                    rowNew["colbilldate"] = DateTime.Parse(rowTmp["billdate_dat"].ToString()).ToString("yyyy-MM-dd");
                                    // A bill type of "1" places the bill number in the refund
                                    // column. Any other type places it in the charge column. The
                                    // column not chosen stays DBNull, which prints as an empty
                                    // string when copied to the DataWindow.
                                    if(rowTmp["billtypeid_int"].ToString().Trim() == "1")
                                    {
                                        //退费
                                        rowNew["colcombackmny"] = rowTmp["billno_vchr"].ToString();
                                    }
                                    else
                                    {
                                        rowNew["colchargeumny"] = rowTmp["billno_vchr"].ToString();
                                    }
                                    // Maps the status code to its label: -1, 0, 2 and 3 each have
                                    // a label. Any other value, including a blank one, is labelled
                                    // 未知.
                                    switch(rowTmp["status_int"].ToString().Trim())
                                    {
                                        case "-1":
                                            rowNew["colstatus"] = "原始";
                                            break;
                                        case "0":
                                            rowNew["colstatus"] = "退费";
                                            break;
                                        case "2":
                                            rowNew["colstatus"] = "正常";
                                            break;
                                        case "3":
                                            rowNew["colstatus"] = "恢复";
                                            break;
                                        default:
                                            rowNew["colstatus"] = "未知";
                                            break;
                                    }
                                    for (int iLoopFind = 0; iLoopFind < rowsFind.Length; iLoopFind++)
                                    {
                                        rowTmp = rowsFind[iLoopFind];
                                        // Each item is tested against the eight lists in order,
                                        // and only the first list containing its trimmed
                                        // itemcatid_chr receives the fee. A category listed twice
                                        // is counted once, and a category in no list is left out
                                        // of every column. ArrayList.Contains compares with
                                        // Equals, so the lists must hold strings for a match.
                                        if(lstSortType[0].Contains(rowTmp["itemcatid_chr"].ToString().Trim()))
                                        {
                                            // The new row's column starts as DBNull, whose
                                            // ToString is empty, so ConvertObjToDecimal reads it
                                            // as 0. The first fee therefore simply becomes the
                                            // sum. Example: fees 3.50 and 2.00 in the same
                                            // category give 5.50.
                                            rowNew["colwsxkmny"] = ConvertObjToDecimal(rowNew["colwsxkmny"]) + ConvertObjToDecimal(rowTmp["tolfee_mny"]);
                                        }   
                                        else if (lstSortType[1].Contains(rowTmp["itemcatid_chr"].ToString().Trim()))
                                        {
                                            rowNew["colwspjmny"] = ConvertObjToDecimal(rowNew["colwspjmny"]) + ConvertObjToDecimal(rowTmp["tolfee_mny"]);
                                        }
                                        else if (lstSortType[2].Contains(rowTmp["itemcatid_chr"].ToString().Trim()))
                                        {
                                            rowNew["coljcfmny"] = ConvertObjToDecimal(rowNew["coljcfmny"]) + ConvertObjToDecimal(rowTmp["tolfee_mny"]);
                                        }
                                        else if (lstSortType[3].Contains(rowTmp["itemcatid_chr"].ToString().Trim()))
                                        {
                                            rowNew["coljcfmny2"] = ConvertObjToDecimal(rowNew["coljcfmny2"]) + ConvertObjToDecimal(rowTmp["tolfee_mny"]);
                                        }
                                        else if (lstSortType[4].Contains(rowTmp["itemcatid_chr"].ToString().Trim()))
                                        {
                                            rowNew["coltjfmny"] = ConvertObjToDecimal(rowNew["coltjfmny"]) + ConvertObjToDecimal(rowTmp["tolfee_mny"]);
                                        }
                                        else if (lstSortType[5].Contains(rowTmp["itemcatid_chr"].ToString().Trim()))
                                        {
                                            rowNew["colpxjmny"] = ConvertObjToDecimal(rowNew["colpxjmny"]) + ConvertObjToDecimal(rowTmp["tolfee_mny"]);
                                        }
                                        else if (lstSortType[6].Contains(rowTmp["itemcatid_chr"].ToString().Trim()))
                                        {
                                            rowNew["colclfmny"] = ConvertObjToDecimal(rowNew["colclfmny"]) + ConvertObjToDecimal(rowTmp["tolfee_mny"]);
                                        }
                                        else if (lstSortType[7].Contains(rowTmp["itemcatid_chr"].ToString().Trim()))
                                        {
                                            rowNew["colothermny"] = ConvertObjToDecimal(rowNew["colothermny"]) + ConvertObjToDecimal(rowTmp["tolfee_mny"]);
                                        }
                                    }
                                    dtbl.Rows.Add(rowNew);
                                }

                                dtbl.AcceptChanges();

                                // Reset clears earlier rows. Redraw stays off while rows are
                                // inserted one by one and is switched back on, with a Refresh,
                                // after the group totals are recalculated.
                                dw.Reset();
                                dw.SetRedrawOff();

                                // Writes today's date, in year-month-day Chinese form, into the
                                // text object t_5.
                                dw.Modify("t_5.text = '" + DateTime.Now.ToString("yyyy年MM月dd日") + "'");

                                //加载数据至对接
                                int intInsert = 0;
                                for (int iLoop = 0; iLoop < dtbl.Rows.Count; iLoop++)
                                {
                                    rowTmp = dtbl.Rows[iLoop];
                                    // InsertRow without an argument appends a row and returns its
                                    // number. Every SetItem call for this line uses that number.
                                    intInsert = dw.InsertRow();
                                    dw.SetItemDecimal(intInsert, "colrownum", ConvertObjToDecimal(rowTmp["colrownum"]));
                                    dw.SetItemString(intInsert, "colunitname", rowTmp["colunitname"].ToString());
                                    dw.SetItemString(intInsert, "colbilldate", rowTmp["colbilldate"].ToString());
                                    dw.SetItemString(intInsert, "colstatus", rowTmp["colstatus"].ToString());
                                    // Copies the bill number into the charge or refund column. For
                                    // whichever column was not set, DBNull.ToString yields an
                                    // empty string, so the cell appears blank.
                                    dw.SetItemString(intInsert, "colchargeumny", rowTmp["colchargeumny"].ToString());
                                    dw.SetItemString(intInsert, "colcombackmny", rowTmp["colcombackmny"].ToString());
                                    dw.SetItemDecimal(intInsert, "colwsxkmny", ConvertObjToDecimal(rowTmp["colwsxkmny"]));
                                    dw.SetItemDecimal(intInsert, "colwspjmny", ConvertObjToDecimal(rowTmp["colwspjmny"]));
                                    dw.SetItemDecimal(intInsert, "coljcfmny", ConvertObjToDecimal(rowTmp["coljcfmny"]));
                                    dw.SetItemDecimal(intInsert, "coljcfmny2", ConvertObjToDecimal(rowTmp["coljcfmny2"]));
                                    dw.SetItemDecimal(intInsert, "coltjfmny", ConvertObjToDecimal(rowTmp["coltjfmny"]));
                                    dw.SetItemDecimal(intInsert, "colpxjmny", ConvertObjToDecimal(rowTmp["colpxjmny"]));
                                    dw.SetItemDecimal(intInsert, "colclfmny", ConvertObjToDecimal(rowTmp["colclfmny"]));
                                    dw.SetItemDecimal(intInsert, "colothermny", ConvertObjToDecimal(rowTmp["colothermny"]));
                                }

                                // Group breaks and their computed values are recalculated only
                                // after all rows exist, so group totals include every line.
                                dw.CalculateGroups();

                                dw.SetRedrawOn();
                                dw.Refresh();
                            }

                        }

                        /// <summary>
                        /// Null, DBNull and empty text return 0, because DBNull's text form is
                        /// empty. Text that Convert.ToDecimal cannot parse shows the exception
                        /// message in a box and also returns 0, so one bad cell in a report can
                        /// raise one box per conversion.
                        /// </summary>
                        public decimal ConvertObjToDecimal(Object obj)
                        {
                            try
                            {
                                if(obj != null && obj.ToString() != "")
                                {
                                    return Convert.ToDecimal(obj.ToString());
                                }
                                return 0M;
                            }
                            catch (Exception erre)
                            {
                                System.Windows.Forms.MessageBox.Show(erre.Message);
                                return 0M;
                            }
                        }

                        public void m_lngGetBalanceDataHistory(string p_strHjalririaId, Sybase.DataWindow.DataWindowControl dw, string strEmpID, string p_strDateFrom, string p_strDateTo)
                        {
                            // dw is a composite DataWindow: dw_1 receives the per-type amounts,
                            // and dw_2 receives the header totals and the list of bill numbers.
                            // Both are cleared before the query, so they stay empty if the call
                            // returns no data.
                            Sybase.DataWindow.DataWindowChild dwc = dw.GetChild("dw_1");
                            Sybase.DataWindow.DataWindowChild dwcHeadTop = dw.GetChild("dw_2");
                            dwc.Reset();
                            dwcHeadTop.Reset();

                                // There is no try/catch in this method, so an exception from
                                // creating the proxy or from the service call reaches the caller.
                                Inf_clsShowBill_Svc m_objShowBill_Svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowBill_Svc>();

                            System.Data.DataTable dtblResult;
                            System.Data.DataTable dtblTop;

                            // Only a positive return code loads data. Detail rows go to dw_1, and
                            // the first row of dtblTop fills dw_2.
                            if (m_objShowBill_Svc.m_lngGetBalanceDataHistory(p_strHjalririaId, strEmpID, p_strDateFrom, p_strDateTo, out dtblResult, out dtblTop) > 0)
                            {
                                //加载dw_1
                                int inserRow = 0;
                                for (int i = 0; i < dtblResult.Rows.Count; i++)
                                {
                                    // On a DataWindow, InsertRow(0) appends. Because dwc was just
                                    // reset, the new row is number i+1, which is the row the
                                    // SetItem calls below address.
                                    inserRow = dwc.InsertRow(0);
                                    dwc.SetItemString(i + 1, "colcalctype", dtblResult.Rows[i]["colcalctype"].ToString());
                                    // Amounts go through m_decConvertToDecimal, so a null or
                                    // unparseable amount becomes 0 without any message.
                                    dwc.SetItemDecimal(i + 1, "coltotalmny", m_decConvertToDecimal(dtblResult.Rows[i]["coltotalmny"]));
                                    dwc.SetItemString(i + 1, "typeid_chr", dtblResult.Rows[i]["typeid_chr"].ToString());
                                }
                                dwc.CalculateGroups();


                                //加载总体信息到dw_1的head和Top上

                                if (dtblTop.Rows.Count > 0)
                                {
                                    // Only the first summary row is read. When dtblTop has no
                                    // rows, dw_2 keeps its empty texts and gets no rows.
                                    System.Data.DataRow row = dtblTop.Rows[0];
                                    // Each amount is shown with exactly two decimals. For example,
                                    // 15 is shown as 15.00.
                                    dwcHeadTop.Modify("t_totalmny.text = '" + Convert.ToDecimal(row["totalsum"]).ToString("0.00") + "'");
                                    dwcHeadTop.Modify("t_cancelmny.text = '" + Convert.ToDecimal(row["returnmny"]).ToString("0.00") + "'");
                                    dwcHeadTop.Modify("t_resumemny.text = '" + Convert.ToDecimal(row["resumemny"]).ToString("0.00") + "'");
                                    // The amount is rounded to two places and written in words.
                                    // Example: 1234.50 becomes
                                    // 大写:壹仟贰佰叁拾肆圆伍角整.
                                    dwcHeadTop.Modify("t_acctualmny.text = '" + string.Format("大写:{0}", CurrencyToString(Convert.ToDecimal(row["actualIncome"]).ToString("0.00")) + "'"));
                                    dwcHeadTop.Modify("t_small.text = '" + Convert.ToDecimal(row["actualIncome"]).ToString("0.00") + "'");
                                    dwcHeadTop.Modify("t_peices.text = '" + row["pieces"].ToString() + "'");
                                    dwcHeadTop.Modify("t_cashmny.text = '" + Convert.ToDecimal(row["cashtotalmny"]).ToString("0.00") + "'");
                                    dwcHeadTop.Modify("t_bankmny.text = '" + Convert.ToDecimal(row["banktotalmny"]).ToString("0.00") + "'");
                                    dwcHeadTop.Modify("t_checkmny.text = '" + Convert.ToDecimal(row["checktotalmny"]).ToString("0.00") + "'");
                                    dwcHeadTop.Modify("t_othmny.text = '" + Convert.ToDecimal(row["ictotalmny"]).ToString("0.00") + "'");
                                    dwcHeadTop.Modify("t_cancelbillno.text = '" + row["cancelbillno"].ToString() + "'");
                                    dwcHeadTop.Modify("t_resumebillno.text = '" + row["resumebillno"].ToString() + "'");

                                    string[] JSD_number = null;

                                    // normalbillno is a comma-separated list, and each trimmed
                                    // entry becomes its own row in the fp column of dw_2. For
                                    // example, "A1, A2" gives rows "A1" and "A2".
                                    if (!string.IsNullOrEmpty(row["normalbillno"].ToString()))
                                    {
                                        JSD_number = row["normalbillno"].ToString().Trim().Split(',');

                                        if (JSD_number != null && JSD_number.Length != 0)
                                        {
                                            for (int i = 0; i < JSD_number.Length; i++)
                                            {
                                                int intInsert = dwcHeadTop.InsertRow(0);
                                                dwcHeadTop.SetItemString(intInsert, "fp", JSD_number[i].Trim());
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // Without bill numbers, one empty row is still inserted,
                                        // so dw_2 always holds at least one row once a summary row
                                        // exists.
                                        dwcHeadTop.InsertRow(0);
                                    }
                                }
                            }
                        }



                        /// <summary>
                        /// 将object转换为decimal，如果失败（异常捕获）就默认零
                        /// </summary>
                        /// <param name="obj"></param>
                        /// <returns></returns>
                        private decimal m_decConvertToDecimal(object obj)
                        {
                            if (obj == null)
                            {
                                return 0m;
                            }
                            else
                            {
                                // DBNull, empty strings and unparseable text all make
                                // Convert.ToDecimal throw, and they come back here as 0 without
                                // the message box that ConvertObjToDecimal shows.
                                try
                                {
                                    return Convert.ToDecimal(obj);
                                }
                                catch
                                {
                                    return 0m;
                                }
                            }
                        }

                        /// <summary>
                        /// Capital numerals indexed by digit value: index 0 is zero and index 9 is
                        /// nine.
                        /// </summary>
                        private static string[] cstr = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };

                        /// <summary>
                        /// Place units ordered from the lowest digit upward. Index 0 is the fen
                        /// (cent) digit, 1 the jiao (tenth), 2 the yuan unit, and then tens,
                        /// hundreds, thousands and higher places. With 14 entries, a number may
                        /// have at most 14 digits, meaning amounts below 10^12. A longer digit
                        /// string would index past the end and throw.
                        /// </summary>
                        private static string[] wstr = { "分", "角", "圆", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿", "拾", "佰", "仟" };

                        /// <summary>
                        /// The float is first formatted with two decimals, so the string overload
                        /// always receives digits with exactly two places after the point.
                        /// </summary>
                        public String CurrencyToString(float fltCurrency)
                        {
                            return CurrencyToString(fltCurrency.ToString("0.00"));
                        }

                        /// <summary>
                        /// With the point removed, digits are read from the right, and each digit
                        /// is prefixed with its numeral and its unit from wstr. The replacements
                        /// then collapse the zeros. Example: "1005.00" first becomes 壹仟零佰零拾伍圆零角零分
                        /// and ends as 壹仟零伍圆整. A minus sign is skipped, so the words carry no sign.
                        /// </summary>
                        private String CurrencyToString(string strCurrency)
                        {
                            //去掉小数点    
                            strCurrency = strCurrency.Replace(".", "");
                            int intCount = strCurrency.Length;
                            string strResult = "";

                            for (int i = 1; i <= intCount; i++)
                            {
                                string n = strCurrency.Substring(intCount - i, 1);
                                if (n != "-")//去掉"-" 
                                {
                                    // 该部分自动将数字转换为对应的大写汉字       
                                    strResult = cstr[(int.Parse(n))] + wstr[i - 1] + strResult;
                                }
                            }

                            //格式转换修正去掉多余部分   
                            strResult = strResult.Replace("拾零", "拾");
                            // Removes the unit after a zero in the tens, hundreds and thousands
                            // places. Example: 壹仟零佰零拾伍圆 becomes 壹仟零零伍圆 and, after the loop below,
                            // 壹仟零伍圆.
                            strResult = strResult.Replace("零拾", "零");
                            strResult = strResult.Replace("零佰", "零");
                            strResult = strResult.Replace("零仟", "零");
                            strResult = strResult.Replace("零万", "万");
                            // Repeated passes shrink runs of zeros to a single zero, since each
                            // Replace pass only halves a long run.
                            for (int i = 1; i <= 6; i++)
                            {
                                strResult = strResult.Replace("零零", "零");
                            }
                            strResult = strResult.Replace("零万", "零");
                            strResult = strResult.Replace("零亿", "億");
                            strResult = strResult.Replace("零零", "零");
                            // The first character is kept as is, so an amount below one yuan keeps
                            // its leading 零圆. Example: "0.50" ends as 零圆伍角整, while 伍拾零圆 inside a
                            // longer amount loses its 零.
                            strResult = strResult.Substring(0, 1) + strResult.Substring(1).Replace("零圆", "圆");
                            // With no jiao and no fen the cents vanish. Example: "10.00" gives
                            // 壹拾圆零角零分, then 壹拾圆, then 壹拾圆整.
                            strResult = strResult.Replace("零角零分", "");
                            strResult = strResult.Replace("零分", "");
                            // The suffix 整 is appended to every result but then removed when the
                            // text ends in a fen amount. Example: "12.34" ends as 壹拾贰圆叁角肆分.
                            strResult = strResult + "整";
                            strResult = strResult.Replace("分整", "分");

                            return strResult;
                        }
                             
                    }
                }

            }
        }
    }
}
