/*
 * Serves outpatient charge reports from a pooled COM+ component. Each public method builds an
 * Oracle-style SQL text with positional ? marks, most of them filtered by a hjalriria ID. It runs
 * the text through its own clsHRPTableService and hands the rows back in a DataTable out or ref
 * parameter. The parameter array is filled in exactly the order the ? marks appear in the text.
 * Exceptions are logged with clsLogText and not rethrown, so the method returns the result value
 * as it stood when the error hit, and the service is disposed in finally. Some methods reshape the
 * raw rows afterwards: the summary report folds bill numbers into consecutive ranges with
 * subtotals, and the two pick-list methods add an all entry before sorting.
 */
using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using System.Linq;
using System.Runtime.Remoting;
using System.Text.RegularExpressions;

using jalmeDor;

using jalmeDor.Base.MiddleTier;

using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
	/// <summary>
	/// Service 的摘要说明。
	/// </summary>
	[ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public partial class clsReport_Svc : clsMiddleTierBase
	{
        /// <summary>
        /// Returns the distinct groups, as id and name, that appear on outpatient recipes at the
        /// given hjalriria; dtResult is passed by ref to the service, which fills it.
        /// </summary>
        [AutoComplete]
        public long m_lngGetGroupInfo(String p_strHjalririaID, ref DataTable dtResult)
        {
            // Stays 0 if creating the parameters or running the query throws; the error then only
            // reaches the log.
            long lngRes = 0;

            // Lists only groups used by at least one outpatient recipe at this hjalriria. The
            // hjalriria ID is bound once for each table.
            string strSql = @"select distinct a.groupid_chr, a.groupname_vchr
                               from t_bse_groupdesc a, t_opr_outpatientrecipe b
                               where a.groupid_chr = b.groupid_chr
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?";

            // Created outside the try so the finally block can always reach it.
            Base.HRPService.clsHRPTableService objHRPTable = new Base.HRPService.clsHRPTableService();
            try
            {

                IDataParameter[] parameters = null;
                objHRPTable.CreateDatabaseParameter(2, out parameters);

                parameters[0].Value = p_strHjalririaID;
                parameters[1].Value = p_strHjalririaID;

                // The return value is passed straight through from the service, with no reshaping
                // of the rows.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtResult, parameters);
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, so the caller still gets a normal return
                // with lngRes unchanged.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Builds a two-part summary for a bill-number range and a bill type. dtbItemSum ends up
        /// with one row per distinct item, holding its name and summed price. dtbTotalSum ends up
        /// with one row describing the range, the status-0 bills and the zero-total bills as range
        /// strings with subtotals, their counts and an operator name. If an exception is thrown
        /// part way, an output can still hold raw query rows or be null.
        /// </summary>
        [AutoComplete]
        public long m_lngGetSummaryData(String p_strHjalririaId, String flag, String p_strBillNoStart, String p_strBillNoEnd, out DataTable dtbTotalSum, out DataTable dtbItemSum)
        {
            // Holds the result of the second (invoice) query in the end; that value is both
            // returned and used to decide whether the summary row is built.
            long rtn = 0;
            dtbTotalSum = null;
            dtbItemSum = null;

            DataTable dt = null;
            DataRow row = null;

            string sql = string.Empty;

            Base.HRPService.clsHRPTableService objHRPSvc = new Base.HRPService.clsHRPTableService();

            try
            {
                //把流水号分成数据和英文

                long longBillNoStart = long.Parse(Regex.Replace(p_strBillNoStart, "^[A-Za-z]*", ""));//起始流水号
                // Leading letters are stripped before parsing, so "AB000120" gives 120; any
                // non-digit left after the prefix makes long.Parse throw into the catch before
                // either query runs.
                long longBillNoEnd = long.Parse(Regex.Replace(p_strBillNoEnd, "^[A-Za-z]*", ""));//结尾流水号

                //费用项目汇总
                IDataParameter[] parm = null;

                // Item detail lines of bills in the range. BETWEEN compares billno_vchr as text,
                // so the range follows string order, not the numbers parsed above; bills with
                // status_int 1 are excluded and only balanceflag_int 1 bills count.
                sql = @"select a.seqid_chr, a.itemid_chr, a.itemcode_vchr, a.itemname_vchr,
       a.execdeptid_chr, a.execdeptcode_chr, a.itemunit_chr, a.tolqty_dec,
       a.itemprice_mny, a.tolprice_mny, a.execdeptname_chr
  from t_opr_mainbillde a, t_opr_mainbill b
 where a.seqid_chr = b.seqid_chr
   and b.status_int <> 1
   and billtypeid_int = ?
   and balanceflag_int = 1
   and b.billno_vchr between ? and ?
   and b.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?";

                // Five positional values: the bill type (flag parsed to Int32, so a non-numeric
                // flag throws), start and end bill numbers as text, then the hjalriria ID once per
                // table.
                objHRPSvc.CreateDatabaseParameter(5, out parm);
                parm[0].DbType = DbType.Int32;
                parm[0].Value = Int32.Parse(flag);
                parm[1].DbType = DbType.String;
                parm[1].Value = p_strBillNoStart;
                parm[2].DbType = DbType.String;
                parm[2].Value = p_strBillNoEnd;
                parm[3].Value = p_strHjalririaId;
                parm[4].Value = p_strHjalririaId;

                // dtbItemSum is the out parameter itself; it is filled here and replaced further
                // down by the per-item totals.
                rtn = objHRPSvc.lngGetDataTableWithParameters(sql, ref dtbItemSum, parm);

                //发票总计
                sql = @"select seqid_chr, billno_vchr, recorddate_dat, t_opr_mainbill.status_int, payer_chr,
       totalsum_mny, balance_dat, advicenoteno_chr, paytype_int, notes_chr,
       operemp_chr, payee_chr, billtypeid_int, billdate_dat, balanceflag_int,
       sbsum_mny, t_bse_employee.lastname_vchr
  from t_opr_mainbill, t_bse_employee
 where t_opr_mainbill.operemp_chr = t_bse_employee.empid_chr(+)
   and t_opr_mainbill.status_int <> 1
   and billtypeid_int = ?
   and balanceflag_int = 1
   and billno_vchr between ? and ?
   and t_opr_mainbill.hjalririaid_chr = ?
   and t_bse_employee.hjalririaid_chr(+) = ?";

                parm = null;

                // A fresh array for the invoice query in the same five-value order; the employee
                // side is an Oracle outer join, so a bill whose operator has no employee row still
                // comes back with a null lastname_vchr.
                objHRPSvc.CreateDatabaseParameter(5, out parm);
                parm[0].DbType = DbType.Int32;
                parm[0].Value = Int32.Parse(flag);
                parm[1].DbType = DbType.String;
                parm[1].Value = p_strBillNoStart;
                parm[2].DbType = DbType.String;
                parm[2].Value = p_strBillNoEnd;
                parm[3].Value = p_strHjalririaId;
                parm[4].Value = p_strHjalririaId;

                // rtn is overwritten here, so the returned value reflects the invoice query only.
                rtn = objHRPSvc.lngGetDataTableWithParameters(sql, ref dtbTotalSum, parm);

                objHRPSvc.Dispose();

                #region  汇总项目计费
                // New layout for item totals: untyped columns itemname and itemtotalmny, one row
                // per distinct item in the order items first appear.
                dt = new DataTable();
                dt.Columns.Add("itemname");
                dt.Columns.Add("itemtotalmny");

                // If the item query left the table null, the new table is still returned, with
                // columns and no rows.
                if (dtbItemSum != null)
                {
                    //去掉重复的项目
                    Hashtable htbResult = new Hashtable();
                    for (int i = 0; i < dtbItemSum.Rows.Count; i++)
                    {
                        row = dtbItemSum.Rows[i];
                        // The Hashtable keyed by ITEMID_CHR lets only the first line of each item
                        // add a row, and Compute then totals tolprice_mny over every line of that
                        // item; lines of 10, 15 and 5 for item X give one row X with 30.
                        if (!htbResult.ContainsKey(row["ITEMID_CHR"].ToString()))
                        {
                            htbResult.Add(row["ITEMID_CHR"].ToString(), row["ITEMNAME_VCHR"].ToString());
                            dt.Rows.Add(row["ITEMNAME_VCHR"].ToString(), dtbItemSum.Compute("sum(tolprice_mny)", "ITEMID_CHR = '" + row["ITEMID_CHR"].ToString() + "'"));
                        }
                    }
                }
                //修改DataTable结构
                dt.AcceptChanges();
                // From here on, callers see only itemname and itemtotalmny, not the query's
                // columns.
                dtbItemSum = dt;
                #endregion

                #region  修改返回的DataTable结构

                // New layout for the totals: range bounds, the count of numbers in the range, the
                // status-0 and zero-total range strings with their counts, and an operator name.
                dt = new DataTable();

                dt.Columns.Add("billstart");
                dt.Columns.Add("billend");
                dt.Columns.Add("totalnum");
                dt.Columns.Add("returnbill");
                dt.Columns.Add("returnnum");
                dt.Columns.Add("bandbill");
                dt.Columns.Add("bandnum");
                dt.Columns.Add("operbillemp");

                // When the invoice query's result is not positive, the table is returned with
                // these columns and no rows.
                if (rtn > 0 && dtbTotalSum != null)
                {
                    //把发票总汇按照流水号排序
                    DataView dv = dtbTotalSum.DefaultView;
                    // Sorted by bill-number text, so the range loops see bills in that order and
                    // row 0 later supplies the operator of the lowest bill.
                    dv.Sort = "billno_vchr";
                    dtbTotalSum = dv.ToTable();

                    row = dt.NewRow();

                    string strBillInfo = string.Empty;  //退票信息
                    string strBillInfo1 = string.Empty;  //废票信息


                    // An empty but successful result adds no row at all, so the returned table
                    // then has no rows.
                    if (dtbTotalSum.Rows.Count > 0)
                    {
                        DataRow row1 = dtbTotalSum.Rows[0];

                        row["billstart"] = p_strBillNoStart;
                        row["billend"] = p_strBillNoEnd;
                        // Counts every number in the requested range, not the rows found: A100 to
                        // A120 gives 21.
                        row["totalnum"] = longBillNoEnd - longBillNoStart + 1;


                        // dv is the sorted table's own DefaultView; each RowFilter set below
                        // replaces the previous one rather than combining with it.
                        dv = dtbTotalSum.DefaultView;

                        #region 汇总退票信息
                        // Takes the status_int 0 bills. The loop below folds them into ranges of
                        // consecutive numbers, each followed by its subtotal of totalsum_mny.
                        // billstart holds the previous numeric part, billtemp the previous full
                        // number and billsum the running subtotal of the open range.
                        dv.RowFilter = "status_int = 0";//退票
                        dv.Sort = "billno_vchr";
                        DataTable dtBill = dv.ToTable();

                        string billstart = string.Empty;
                        string billtemp = string.Empty;
                        decimal billsum = 0;

                        string str1 = string.Empty;
                        string str2 = string.Empty;
                        // Trace for A1, A2, A3, A5 with totals 10, 20, 30, 5: A1 opens "A1-" with
                        // sum 10; A2 and A3 extend the run to 60; A5 is last and not consecutive,
                        // so "A3(60.00), A5-" is appended and the sum restarts at 5; the last-row
                        // step turns the trailing dash into "(5.00)", giving "A1-A3(60.00),
                        // A5(5.00)".
                        for (int i = 0; i < dtBill.Rows.Count; i++)
                        {
                            str1 = dtBill.Rows[i]["billno_vchr"].ToString();
                            str2 = Regex.Replace(str1, "^[A-Za-z]*", "");

                            // billstart is empty only on the first row, which always opens a range
                            // and starts the subtotal.
                            if (billstart != String.Empty)
                            {
                                // A consecutive number that isn't the last row only grows the
                                // subtotal; the range end is written when the run breaks or the
                                // rows run out.
                                if ((long.Parse(billstart) + 1 == long.Parse(str2)) && (i != dtBill.Rows.Count - 1))
                                {
                                    billsum += Convert.ToDecimal(dtBill.Rows[i]["totalsum_mny"].ToString());
                                }
                                else
                                {
                                    // Taken when the run breaks and the previous number is already
                                    // in the string, i.e. it opened the range just closed: its
                                    // dangling dash becomes the subtotal and the current number
                                    // opens a new range with its own amount.
                                    if (strBillInfo.Contains(billtemp) && (i != dtBill.Rows.Count - 1))
                                    {
                                        strBillInfo = strBillInfo.Substring(0, strBillInfo.Length - 1) + "(" + billsum.ToString("0.00") + "), " + str1 + "-";
                                        billsum = Convert.ToDecimal(dtBill.Rows[i]["totalsum_mny"].ToString());
                                    }
                                    else
                                    {
                                        // Reached on a break whose previous number isn't in the
                                        // string yet, or on the last row. A consecutive last row
                                        // is appended as the end of the open range. Otherwise the
                                        // previous number closes the range with its subtotal and
                                        // the current number opens a new one.
                                        if (long.Parse(billstart) + 1 == long.Parse(str2))
                                        {
                                            billsum += Convert.ToDecimal(dtBill.Rows[i]["totalsum_mny"].ToString());
                                            strBillInfo += str1 + "-";
                                        }
                                        else
                                        {
                                            strBillInfo += billtemp + "(" + billsum.ToString("0.00") + "), " + str1 + "-";
                                            billsum = Convert.ToDecimal(dtBill.Rows[i]["totalsum_mny"].ToString());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (strBillInfo != "")
                                {
                                    strBillInfo += ", " + str1 + "-";
                                }
                                else
                                {
                                    strBillInfo += str1 + "-";
                                }
                                billsum += Convert.ToDecimal(dtBill.Rows[i]["totalsum_mny"].ToString());
                            }

                            // Remembers this row for the consecutiveness test and for closing the
                            // range on the next row.
                            billstart = str2;
                            billtemp = str1;

                            if (i == dtBill.Rows.Count - 1)
                            {
                                // On the last row the trailing dash becomes the subtotal, so a
                                // single bill A7 of 12 yields "A7(12.00)"; with no matching rows
                                // the loop never runs and the string stays empty.
                                strBillInfo = strBillInfo.Substring(0, strBillInfo.Length - 1) + "(" + billsum.ToString("0.00") + ")";
                            }
                        }

                        row["returnbill"] = strBillInfo;
                        // The count is of bills, not of ranges.
                        row["returnnum"] = dtBill.Rows.Count;
                        #endregion

                        #region  废票信息
                        // Second pass with the same range-building steps over bills whose
                        // totalsum_mny is 0, so every subtotal here prints as 0.00; a bill that is
                        // also status_int 0 appears in both strings.
                        dv.RowFilter = "totalsum_mny = 0";//废票
                        dv.Sort = "billno_vchr";

                        dtBill = dv.ToTable();


                        // Resets the loop state; the result goes into strBillInfo1, so the first
                        // string is kept.
                        billstart = string.Empty;
                        billtemp = string.Empty;
                        billsum = 0;

                        str1 = string.Empty;
                        str2 = string.Empty;
                        for (int i = 0; i < dtBill.Rows.Count; i++)
                        {
                            str1 = dtBill.Rows[i]["billno_vchr"].ToString();
                            str2 = Regex.Replace(str1, "^[A-Za-z]*", "");

                            if (billstart != String.Empty)
                            {
                                if ((long.Parse(billstart) + 1 == long.Parse(str2)) && (i != dtBill.Rows.Count - 1))
                                {
                                    billsum += Convert.ToDecimal(dtBill.Rows[i]["totalsum_mny"].ToString());
                                }
                                else
                                {
                                    if (strBillInfo1.Contains(billtemp) && (i != dtBill.Rows.Count - 1))
                                    {
                                        strBillInfo1 = strBillInfo1.Substring(0, strBillInfo1.Length - 1) + "(" + billsum.ToString("0.00") + "), " + str1 + "-";
                                        billsum = Convert.ToDecimal(dtBill.Rows[i]["totalsum_mny"].ToString());
                                    }
                                    else
                                    {
                                        if (long.Parse(billstart) + 1 == long.Parse(str2))
                                        {
                                            billsum += Convert.ToDecimal(dtBill.Rows[i]["totalsum_mny"].ToString());
                                            strBillInfo1 += str1 + "-";
                                        }
                                        else
                                        {
                                            strBillInfo1 += billtemp + "(" + billsum.ToString("0.00") + "), " + str1 + "-";
                                            billsum = Convert.ToDecimal(dtBill.Rows[i]["totalsum_mny"].ToString());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (strBillInfo1 != "")
                                {
                                    strBillInfo1 += ", " + str1 + "-";
                                }
                                else
                                {
                                    strBillInfo1 += str1 + "-";
                                }

                                billsum += Convert.ToDecimal(dtBill.Rows[i]["totalsum_mny"].ToString());
                            }

                            billstart = str2;
                            billtemp = str1;

                            if (i == dtBill.Rows.Count - 1)
                            {
                                strBillInfo1 = strBillInfo1.Substring(0, strBillInfo1.Length - 1) + "(" + billsum.ToString("0.00") + ")";
                            }
                        }

                        // Same format as returnbill, for example "A4-A6(0.00)", or empty when no
                        // bill has a zero total.
                        row["bandbill"] = strBillInfo1;
                        row["bandnum"] = dtBill.Rows.Count;

                        #endregion

                        #region  操作员

                        // Operator name of the first bill after sorting; ToString gives an empty
                        // string when the outer join found no employee.
                        row["operbillemp"] = row1["lastname_vchr"].ToString();

                        #endregion

                        // Added only when the invoice query returned at least one row.
                        dt.Rows.Add(row);

                    }
                }
                //修改DataTable结构
                dt.AcceptChanges();
                // On success callers get only this summary row, not the bill-level rows.
                dtbTotalSum = dt;

                #endregion
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            // Returns the invoice query's result even though both output tables have been
            // reshaped.
            return rtn;
        }

        /// <summary>
        /// Lists bills with their per-category fee rows (itemcatid_chr, tolfee_mny) in a time
        /// window at one hjalriria, optionally for a single operator. mode 0 filters on
        /// extentdate_dat; any other mode filters on balance_dat and keeps only balanceflag_int 1
        /// bills. Status_int 1 bills are always left out.
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemIncomeLog(String p_strHjalririaId, int mode, String strBeginDate, String strEndDate, String strEmpID, out DataTable dtbSource)
        {
            long res = 0;

            dtbSource = null;

            string strSql = string.Empty;

            Base.HRPService.clsHRPTableService objHRPSvc = new Base.HRPService.clsHRPTableService();

            try
            {

                // Three format slots: {0} adds the operator condition, {1} names the date column
                // and {2} adds the balance flag; the ? marks are bound after formatting, in the
                // order they then appear.
                strSql =
              @"select a.seqid_chr,
       a.billno_vchr,
       a.status_int,
       a.payer_chr,
       a.operemp_chr,
       a.billdate_dat,
       a.billtypeid_int,
       a.extentdate_dat,
       b.itemcatid_chr,
       b.tolfee_mny
  from t_opr_mainbill a, t_opr_billcalcsumde b
 where a.seqid_chr = b.seqid_chr
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and a.status_int <> 1 {0}
   and a.{1} between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss'){2}";

                string strCondEMP = string.Empty;
                string strCondDateCol = string.Empty;
                string strCondStatus = string.Empty;

                // A null strEmpID also differs from String.Empty, so it adds the operator
                // condition as well and binds null as its value.
                if (strEmpID != String.Empty)
                    strCondEMP = @"
   and a.operemp_chr = ?";
                if (mode == 0)
                {
                    strCondDateCol = @"extentdate_dat";
                    strCondStatus = @"";
                }
                else
                {
                    strCondDateCol = @"balance_dat";
                    strCondStatus = @"
   and a.balanceflag_int = 1";
                }

                IDataParameter[] parm = null;

                strSql = string.Format(strSql, strCondEMP, strCondDateCol, strCondStatus);

                // The operator ? comes before the date range in the text, so it takes slot 2 and
                // the dates move to 3 and 4; without an operator the dates sit at 2 and 3.
                if (strEmpID != String.Empty)
                {
                    objHRPSvc.CreateDatabaseParameter(5, out parm);

                    parm[0].Value = p_strHjalririaId;
                    parm[1].Value = p_strHjalririaId;
                    parm[2].Value = strEmpID;
                    // Dates are bound as text and must be readable by to_date with the 'yyyy-mm-dd
                    // hh24:mi:ss' mask; no time is added here, unlike the other reports.
                    parm[3].Value = strBeginDate;
                    parm[4].Value = strEndDate;
                }
                else
                {
                    objHRPSvc.CreateDatabaseParameter(4, out parm);

                    parm[0].Value = p_strHjalririaId;
                    parm[1].Value = p_strHjalririaId;
                    parm[2].Value = strBeginDate;
                    parm[3].Value = strEndDate;
                }

                res = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbSource, parm);

                objHRPSvc.Dispose();
                // Sorted by extentdate_dat then seqid_chr whichever date column did the filtering,
                // so each bill's category rows stay together.
                if (res > 0 && dtbSource != null)
                {
                    DataView dv = dtbSource.DefaultView;
                    dv.Sort = "extentdate_dat, seqid_chr";
                    dtbSource = dv.ToTable();
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return res;
        }

        /// <summary>
        /// 查询药品特保药审批报表
        /// </summary>
        /// <param name="finddate">开方时间</param>
        /// <param name="finddateLast">结束时间</param>
        /// <param name="type">费用类型</param>
        /// <param name="p_strHjalririaID">院区</param>
        /// <param name="p_tabReport">返回数据</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngMeditionProtectReport(String finddate,String finddateLast,String type, string p_strHjalririaID, out DataTable p_tabReport)
        {
            // Assigned before anything can throw, so callers get an empty table if the query fails
            // before filling it.
            p_tabReport = new DataTable();

            // Turns the comma-separated pay types into bind values: "'01', '02'" becomes 01 and
            // 02, with spaces and single quotes trimmed and empty pieces dropped; a null type
            // gives no values.
            string[] arrPayType = (type ?? string.Empty)
                .Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Trim().Trim('\''))
                .ToArray();
            // One ? per pay type joined by commas: two types give "?, ?".
            string strPayTypeCond = string.Join(", ", Enumerable.Repeat("?", arrPayType.Length).ToArray());

            // Each table is narrowed to the hjalriria in its own subquery, patients are
            // outer-joined so charges without a patient row still appear, and rows need
            // t4.status_int 1 or t1.status_int 3 plus a non-null recdate_dat.
            var m_strSQL = @"select t1.chargeno_chr,
       t1.operdate_dat,
       t1.recdate_dat,
       t1.totalsum_mny  as totalsum_mny,
       t2.idcard_chr    as patientid_chr,
       t2.lastname_vchr
  from (select * from t_opr_charge where hjalririaid_chr = ?)         t1,
       (select * from t_bse_patient where hjalririaid_chr = ?)        t2,
       (select * from t_opr_chargedefinv where hjalririaid_chr = ?)     t3,
       (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) t4
 where t1.patientid_chr = t2.patientid_chr(+)
   and t1.chargeno_chr = t3.chargeno_chr
   and t3.invoiceno_vchr = t4.invoiceno_vchr
   and t1.paytypeid_chr in (" + strPayTypeCond + @")
   and (t4.status_int = 1 or t1.status_int = 3)
   and t1.recdate_dat is not null
   and t1.operdate_dat BETWEEN TO_DATE(?,'yyyy-mm-dd hh24:mi:ss')  AND TO_DATE(?,'yyyy-mm-dd hh24:mi:ss') order by t1.operdate_dat";

            long m_lngRes = 0;

            Base.HRPService.clsHRPTableService HRPSVC = new Base.HRPService.clsHRPTableService();

            try
            {
                    IDataParameter[] parm = null;
                    // Parameters follow the order of the ? marks: four hjalriria IDs, then the pay
                    // types, then start and end. Two pay types make 8 parameters, with the dates
                    // at 6 and 7.
                    HRPSVC.CreateDatabaseParameter(6 + arrPayType.Length, out parm);
                    parm[0].Value = p_strHjalririaID;
                    parm[1].Value = p_strHjalririaID;
                    parm[2].Value = p_strHjalririaID;
                    parm[3].Value = p_strHjalririaID;
                    for (int k = 0; k < arrPayType.Length; k++)
                    {
                        parm[4 + k].Value = arrPayType[k];
                    }
                    // The start is bound as given while the end gets " 23:59:59" appended, so the
                    // whole end day is included; finddateLast therefore has to be a date without a
                    // time part.
                    parm[4 + arrPayType.Length].Value = finddate;
                    parm[5 + arrPayType.Length].Value = finddateLast + " 23:59:59";

                    m_lngRes = HRPSVC.lngGetDataTableWithParameters(m_strSQL, ref p_tabReport, parm);

                    // Disposed and nulled on success so the finally block skips a second Dispose.
                    HRPSVC.Dispose();
                    HRPSVC = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                Boolean blnRes = objLog.LogError(objEx);
            }
            finally
            {
                if (HRPSVC != null)
                {
                    HRPSVC.Dispose();
                }
                HRPSVC = null;
            }
            return m_lngRes;
            
        }

        /// <summary>
        /// Sums registration amounts per doctor. t1 keeps, for each registration, recipes with the
        /// earliest recorddate_dat among those with recipeflag_int 1 and pstauts_int 2 or 3, linked
        /// to a charge received inside the window. t2 and t3 supply payment times discount for
        /// chargeid_chr '001' and '002', and the employee table gives number and name.
        /// </summary>
        [AutoComplete]
        public long m_lngSelectDoctorEarning(String strBeginDat, String strEndDat, string p_strHjalririaID, out DataTable m_dtbReport)
	    {
            // Stays -1 if an exception is thrown before the query, for example when a date string
            // can't be converted.
            long result = -1;
            m_dtbReport = new DataTable();
            // t2, t3 and t4 are Oracle outer joins, so a doctor with no '001' or '002' detail row
            // gets a null sum rather than dropping out, and rows whose doctor has no employee
            // entry group under a null number and name.
            string strSql = @"select t4.empno_chr,
                                       t4.lastname_vchr,
                                       sum(t2.payment_mny * t2.discount_dec) as totalghmny,
                                       sum(t3.payment_mny * t3.discount_dec) as totalzcmny
                                  from (select c.doctorid_chr, a.registerid_chr
                                          from t_opr_outpatientrecipe a,
                                               t_opr_reciperelation   b,
                                               t_opr_charge           c
                                         where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and c.chargeno_chr = b.chargeno_chr
                                           and a.recipeflag_int = 1
                                           and (a.pstauts_int = 2 or a.pstauts_int = 3)
                                           and a.registerid_chr is not null
                                           and c.recdate_dat > ?
                                           and c.recdate_dat < ?
                                           and a.recorddate_dat =
                                               (select min(recorddate_dat)
                                                  from t_opr_outpatientrecipe
                                                 where registerid_chr = a.registerid_chr
                                                   and recipeflag_int = 1
                                                   and (pstauts_int = 2 or pstauts_int = 3)
                                                   and hjalririaid_chr = ?)
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                           and c.hjalririaid_chr = ?) t1,
                                       (select m.registerid_chr,
                                               m.chargeid_chr,
                                               m.payment_mny,
                                               m.discount_dec
                                          from t_opr_patientregdetail m
                                         where chargeid_chr = '001'
                                           and m.hjalririaid_chr = ?) t2,
                                       (select n.registerid_chr,
                                               n.chargeid_chr,
                                               n.payment_mny,
                                               n.discount_dec
                                          from t_opr_patientregdetail n
                                         where chargeid_chr = '002'
                                           and n.hjalririaid_chr = ?) t3,
                                       (select *
                                          from t_bse_employee
                                         where hjalririaid_chr = ?) t4
                                 where t1.registerid_chr = t2.registerid_chr(+)
                                   and t1.registerid_chr = t3.registerid_chr(+)
                                   and t1.doctorid_chr = t4.empid_chr(+)
                                 group by t4.empno_chr, t4.lastname_vchr";

            Base.HRPService.clsHRPTableService objHRPSvc = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] parm = null;
                // Nine parameters in order of the ? marks: start, end, then the hjalriria ID for
                // the seven hjalriria filters.
                objHRPSvc.CreateDatabaseParameter(9, out parm);
                // i starts at -1 so ++i fills slot 0 first. The bounds are 00:00:00 and 23:59:59,
                // but the SQL uses strict > and <, so a charge received exactly at either bound is
                // excluded.
                int i = -1;
                //开始时间
                parm[++i].Value = Convert.ToDateTime(strBeginDat + " 00:00:00");
                //结束时间
                parm[++i].Value = Convert.ToDateTime(strEndDat + " 23:59:59");
                //院区
                for (int j = 0; j < 7; j++)
                {
                    parm[++i].Value = p_strHjalririaID;
                }
                // m_dtbReport was given an empty table up front, which the service receives by
                // ref.
                result = objHRPSvc.lngGetDataTableWithParameters(strSql, ref m_dtbReport, parm);
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLog = new clsLogText();
                Boolean blnRes = objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return result;
        }

        /// <summary>
        /// Same query shape as the doctor report, grouped by t_bse_groupdesc instead: each
        /// registration's first qualifying recipe supplies groupid_chr, and totals are keyed by
        /// usercode_chr and groupname_vchr, null when the group is missing.
        /// </summary>
        [AutoComplete]
        public long m_lngSelectGroupEarning(String strBeginDat, String strEndDat, string p_strHjalririaID, out DataTable m_dtbReport)
        {
            // Stays -1 when conversion or the query throws before a result comes back.
            long result = -1;
            m_dtbReport = new DataTable();
            string strSql = @"select t6.usercode_chr,
                                       t6.groupname_vchr,
                                       sum(t2.payment_mny * t2.discount_dec) as totalghmny,
                                       sum(t3.payment_mny * t3.discount_dec) as totalzcmny
                                  from (select a.groupid_chr, a.registerid_chr
                                          from t_opr_outpatientrecipe a,
                                               t_opr_reciperelation   b,
                                               t_opr_charge           c
                                         where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                                           and c.chargeno_chr = b.chargeno_chr
                                           and a.recipeflag_int = 1
                                           and (a.pstauts_int = 2 or a.pstauts_int = 3)
                                           and a.registerid_chr is not null
                                           and c.recdate_dat > ?
                                           and c.recdate_dat < ?
                                           and a.recorddate_dat =
                                               (select min(recorddate_dat)
                                                  from t_opr_outpatientrecipe
                                                 where registerid_chr = a.registerid_chr
                                                   and recipeflag_int = 1
                                                   and (pstauts_int = 2 or pstauts_int = 3)
                                                   and hjalririaid_chr = ?)
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                           and c.hjalririaid_chr = ?) t1,
                                       (select m.registerid_chr,
                                               m.chargeid_chr,
                                               m.payment_mny,
                                               m.discount_dec
                                          from t_opr_patientregdetail m
                                         where chargeid_chr = '001'
                                           and m.hjalririaid_chr = ?) t2,
                                       (select n.registerid_chr,
                                               n.chargeid_chr,
                                               n.payment_mny,
                                               n.discount_dec
                                          from t_opr_patientregdetail n
                                         where chargeid_chr = '002'
                                           and n.hjalririaid_chr = ?) t3,
                                       (select *
                                          from t_bse_groupdesc
                                         where hjalririaid_chr = ?) t6
                                 where t1.registerid_chr = t2.registerid_chr(+)
                                   and t1.registerid_chr = t3.registerid_chr(+)
                                   and t1.groupid_chr = t6.groupid_chr(+)
                                 group by t6.usercode_chr, t6.groupname_vchr";

            Base.HRPService.clsHRPTableService objHRPSvc = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] parm = null;
                // Same nine-parameter layout as the doctor report: two dates, then seven hjalriria
                // IDs.
                objHRPSvc.CreateDatabaseParameter(9, out parm);
                // Convert.ToDateTime turns the day strings into 00:00:00 of strBeginDat and
                // 23:59:59 of strEndDat, so a text that isn't a date throws into the catch.
                int i = -1;
                //开始时间
                parm[++i].Value = Convert.ToDateTime(strBeginDat + " 00:00:00");
                //结束时间
                parm[++i].Value = Convert.ToDateTime(strEndDat + " 23:59:59");
                //院区
                for (int j = 0; j < 7; j++)
                {
                    parm[++i].Value = p_strHjalririaID;
                }
                result = objHRPSvc.lngGetDataTableWithParameters(strSql, ref m_dtbReport, parm);
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.Message;
                clsLogText objLog = new clsLogText();
                Boolean blnRes = objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return result;
        }

        /// <summary>
        /// Looks up names for the given pay type ids at one hjalriria; when rows come back it adds
        /// an entry 0000 labelled 全部 and sorts by id.
        /// </summary>
        [AutoComplete]
        public long m_lngGetGovPayTypelist(string[] p_strPatientTypeList, string p_strHjalririaID, out DataTable dtbTypeList)
        {
            long res = 0;
            dtbTypeList = null;

            string sql = @"select a.paytypeid_chr, a.paytypename_vchr
  from t_bse_patientpaytype a
 where a.paytypeid_chr in ({0})
 and a.hjalririaid_chr = ?";

            // A null or empty list returns -1 at once with an empty table, and no query is run.
            if ((p_strPatientTypeList == null) || (p_strPatientTypeList.Length == 0))
            {
                dtbTypeList = new DataTable();
                return -1;
            }

            Base.HRPService.clsHRPTableService objHRPSvc = new Base.HRPService.clsHRPTableService();

            try
            {
                string strCond = string.Empty;
                IDataParameter[] parm = null;
                // Types fill parameters 0 to n-1 and the hjalriria ID goes last, matching the IN
                // list that comes before the hjalriria condition.
                objHRPSvc.CreateDatabaseParameter(p_strPatientTypeList.Length + 1, out parm);
                //生成SQL语句的IN条件
                for (int i = 0; i < p_strPatientTypeList.Length; i++)
                {
                    // Each id adds "?, " and the last separator is cut after the loop: three ids
                    // give "?, ?, ?".
                    strCond += "?, ";
                    parm[i].Value = p_strPatientTypeList[i];
                }
                parm[p_strPatientTypeList.Length].Value = p_strHjalririaID;

                strCond = strCond.Substring(0, strCond.Length - 2);

                //生成完整的SQL语句
                sql = string.Format(sql, strCond);

                //执行查询
                res = objHRPSvc.lngGetDataTableWithParameters(sql, ref dtbTypeList, parm);

                // Released early; nulling it stops the finally block from disposing it again.
                objHRPSvc.Dispose();
                objHRPSvc = null;

                if ((res > 0) && (dtbTypeList != null))
                {
                    //插入“全部”
                    DataRow dr = dtbTypeList.NewRow();
                    // The two values fill paytypeid_chr and paytypename_vchr in the query's column
                    // order.
                    dr.ItemArray = new object[] { @"0000", @"全部" };
                    dtbTypeList.Rows.InsertAt(dr, 0);
                    dtbTypeList.AcceptChanges();
                    DataView dv = dtbTypeList.DefaultView;
                    // The sort, not InsertAt, decides where 0000 ends up: ids compare as text, so
                    // it lands wherever string order puts it, before 0001 for example.
                    dv.Sort = "paytypeid_chr asc";
                    dtbTypeList = dv.ToTable();
                }
            }
            catch (Exception objErr)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objErr);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                }
                objHRPSvc = null;
            }

            return res;
        }

        /// <summary>
        /// Lists distinct employees with status_int 1 who appear as operator on charges at the
        /// hjalriria, then adds an all entry when rows come back.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeEmpList(string p_strHjalririaID, out DataTable p_dtbChargeEmp)
        {
            long m_lngRes = 0;
            p_dtbChargeEmp = null;

            //取操作人
            String strSql = @"select distinct b.empno_chr, b.lastname_vchr, b.pycode_chr, a.OPEREMP_CHR
  from t_opr_charge a, t_bse_employee b
 where a.operemp_chr = b.empid_chr
   and b.status_int = 1
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?";

            Base.HRPService.clsHRPTableService objHRPTable = new Base.HRPService.clsHRPTableService();
            try
            {
               
                IDataParameter[] parameters = null;
                objHRPTable.CreateDatabaseParameter(2, out parameters);

                parameters[0].Value = p_strHjalririaID;
                parameters[1].Value = p_strHjalririaID;


                m_lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref p_dtbChargeEmp, parameters);

                if ((m_lngRes > 0) && (p_dtbChargeEmp != null))
                {
                    //插入“全部”
                    DataRow dr = p_dtbChargeEmp.NewRow();
                    // Four values in the query's column order: empno_chr 0000, name 全部, pycode QB
                    // and an empty OPEREMP_CHR.
                    dr.ItemArray = new object[] { @"0000", @"全部", @"QB",""};
                    p_dtbChargeEmp.Rows.InsertAt(dr, 0);
                    p_dtbChargeEmp.AcceptChanges();
                    DataView dv = p_dtbChargeEmp.DefaultView;
                    // Sorted by employee number as text, so the 0000 row takes its place in that
                    // order rather than staying first.
                    dv.Sort = "empno_chr asc";
                    p_dtbChargeEmp = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return m_lngRes;
        }
    }
}
