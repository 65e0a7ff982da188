/*
 * Builds cashier checkout reports. For one hjalriria ID and a from/to time range, each method
 * returns a DataTable with one row per cashier and distinct recdate_dat value, limited to one
 * cashier when strRecEmpID is non-empty. Both methods check call privilege first, then create the
 * result columns and run a grouped charge query whose rows set the order of the table. Later
 * queries fill the other columns, either by row index when their row count equals the result
 * table's, or by matching employee number against seal plus recdate_dat. m_lngGetCheckOutDaily
 * adds one column per active pay type, renames those columns to the pay type names and splits
 * account amounts using a payer type list from a system parameter; m_lngGetCheckOutDailyBYCP
 * splits amounts by fixed payer type IDs and payment kinds instead. An exception inside the
 * queries is logged, and the method still returns with the table filled only up to that point.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using System.Collections.Generic;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 清欠报表 统计区间内的每日金额流水情况
    /// </summary>
    public partial class clsSvc_ChargeReport_Query : Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 清欠报表
        /// </summary>
        /// <param name="p_objPricipal">用户身份验证</param>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="strDatFrom">开始时间</param>
        /// <param name="strDatTo">结束时间</param>
        /// <param name="strRecEmpID">收费员ID</param>
        /// <param name="dtResult">返回集</param>
        [AutoComplete]
        public long m_lngGetCheckOutDaily(IPrincipal p_objPricipal, string p_strHjalririaId, string strDatFrom, string strDatTo, string strRecEmpID, out DataTable dtResult)
        {
            // lngRes holds the status of the most recent call and is the method's return value.
            // dtResult stays null when the privilege check fails.
            long lngRes = 0;
            dtResult = null;

            // A negative privilege result ends the call with -1 before any query runs, so callers
            // must handle a null dtResult in that case.
            lngRes = m_lngCheckCallPrivilege(p_objPricipal, "Inf_clsSvc_ChargeReport_Query", "m_lngGetCheckOutDaily");
            if (lngRes < 0) { return -1; }


            lngRes = 0;
            // The fixed columns are created before any query so later steps can write to them by
            // name. A column that no step fills stays DBNull.
            dtResult = new DataTable();
            dtResult.Columns.Add("seal", Type.GetType("System.String"));
            dtResult.Columns.Add("lastname_vchr", Type.GetType("System.String"));
            dtResult.Columns.Add("recdate_dat", Type.GetType("System.DateTime"));
            dtResult.Columns.Add("totalpiece", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("retpiece", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("canpiece", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("reppiece", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("totalsum", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("acctsum", Type.GetType("System.Decimal"));

            // ybsum_city and ybsum_railway are taken out of acctsum when acct1 is derived in the
            // bad-debt step. acct1 and acct2 are filled only in that step.
            dtResult.Columns.Add("ybsum_city", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("ybsum_railway", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("acct1", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("acct2", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("loveheartacctsum", Type.GetType("System.Decimal"));


            // The service is created inside the try. It is disposed at the end of a run that
            // reaches that point, and finally clears the reference either way.
            Base.HRPService.clsHRPTableService objHRPTableService = null;

            try
            {
                objHRPTableService = new Base.HRPService.clsHRPTableService();
                DataTable dtTemp = new DataTable();
                DataRow drTemp = null;
                DataRow drResult = null;
                string strSQL = string.Empty;

                #region  收费金额统计
                // strQryRecEmp adds a cashier filter only when strRecEmpID is non-empty.
                // intRecEmpIDQryCount (0 or 1) adds one slot to each parameter array for that
                // extra placeholder, so every query below must insert strQryRecEmp where its
                // parameter is bound.
                string strQryRecEmp = "";

                int intRecEmpIDQryCount = 0;
                if (strRecEmpID != string.Empty)
                {
                    strQryRecEmp = " and a.recemp_chr = ? ";
                    intRecEmpIDQryCount = 1;
                }

                //查询清单条数
                strSQL = @"select a.recemp_chr, a.recdate_dat, b.empno_chr as seal, b.lastname_vchr,
                                         sum (a.totalsum_mny) as totalsum, 
                                        sum (a.acctsum_mny) as acctsum, 
                                         sum (a.loveheartacctsum_mny) as loveheartacctsum,
                                        sum(case
                                                 when a.paytypeid_chr in ('0002','0027','0004') then
                                                  a.acctsum_mny
                                                 else
                                                  0
                                               end) as ybsum_city,
                                        sum(case
                                                 when a.paytypeid_chr = '0003' then
                                                  a.acctsum_mny
                                                 else
                                                  0
                                               end) as ybsum_railway                                          
                                    from t_opr_charge a, t_bse_employee b
                                   where a.recemp_chr = b.empid_chr(+)
                                     and a.recflag_int = 1
                                     and (a.recdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                           and to_date (?,'yyyy-mm-dd hh24:mi:ss')) 
                                     and a.hjalririaid_chr = ? " + strQryRecEmp
                                                                 + @"
                                     and b.hjalririaid_chr(+) = ? 
                                group by a.recemp_chr, b.empno_chr, b.lastname_vchr, a.recdate_dat
                                order by a.recemp_chr, a.recdate_dat";

                // The query above sums charges per cashier and recdate_dat. ybsum_city takes
                // acctsum only for the three listed payer type IDs, and ybsum_railway only for the
                // one other ID. The employee table is outer-joined, so charges whose cashier has
                // no employee row still appear, with empty seal and name. The hjalriria ID is
                // bound twice: once for the charges and once inside the outer-join condition on
                // the employee.
                IDataParameter[] idpSummaryInfo = null;
                objHRPTableService.CreateDatabaseParameter(4 + intRecEmpIDQryCount, out idpSummaryInfo);
                //影响此方法返回结果的查询条件参数赋值
                if (intRecEmpIDQryCount > 0)
                {
                    // Values follow placeholder order: from, to, hjalriria for the charges, the
                    // cashier when filtered, then hjalriria for the employee join. That is five
                    // values with a cashier and four without.
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                    idpSummaryInfo[3].Value = strRecEmpID;
                    idpSummaryInfo[4].Value = p_strHjalririaId;
                }
                else
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                    idpSummaryInfo[3].Value = p_strHjalririaId;
                }
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtTemp, idpSummaryInfo);

                // Each grouped row becomes one result row, in the query's order (cashier, then
                // recdate_dat). Later merges by index depend on this order. Only the amount
                // columns are copied here.
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    drTemp = dtTemp.Rows[i];
                    drResult = dtResult.NewRow();
                    drResult["seal"] = drTemp["seal"];
                    drResult["lastname_vchr"] = drTemp["lastname_vchr"];
                    drResult["recdate_dat"] = drTemp["recdate_dat"];
                    drResult["totalsum"] = drTemp["totalsum"];
                    drResult["acctsum"] = drTemp["acctsum"];
                    drResult["ybsum_city"] = drTemp["ybsum_city"];
                    drResult["ybsum_railway"] = drTemp["ybsum_railway"];
                    drResult["loveheartacctsum"] = drTemp["loveheartacctsum"];


                    dtResult.Rows.Add(drResult);
                }
                // AcceptChanges commits the new rows so their row state becomes Unchanged.
                dtResult.AcceptChanges();

                //支付途径统计
                strSQL = @"select t.paytypeid_vchr,
                                   substr(t.paytype_vchr, instr(t.paytype_vchr, '.') + 1) name
                              from t_bse_paytype t
                             where t.status_int = 1
                            order by t.paytype_vchr";
                // The pay type name is the text after the first '.' in paytype_vchr; for example,
                // 'A.B' gives 'B'. With no '.', instr returns 0 and substr starts at 1, so the
                // whole text is kept. Only rows with status_int = 1 are read, sorted by
                // paytype_vchr, and that sort also sets the order of the added columns.
                DataTable dtPayType = null;
                lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSQL, ref dtPayType);

                foreach (DataRow varDataRow in dtPayType.Rows)               //创建支付途径列
                {
                    // One decimal column, named paytypeid_ plus the trimmed ID, is added per pay
                    // type. The prefix lets the later null-to-zero and rename passes find these
                    // columns among the fixed ones.
                    dtResult.Columns.Add("paytypeid_" + varDataRow["paytypeid_vchr"].ToString().Trim(), Type.GetType("System.Decimal"));
                }

                string strPayType = string.Empty;
                foreach (DataRow varDataRow in dtPayType.Rows)                                //遍历支付途径赋值
                {
                    drTemp = varDataRow;

                    strPayType = drTemp["paytypeid_vchr"].ToString().Trim();

                    // For the current pay type, this sums paysum_mny minus refusum_mny of matching
                    // payment rows per cashier and recdate_dat. Grouping and sorting use
                    // recemp_chr and recdate_dat, as the first query does.
                    strSQL = @"  select c.empno_chr,a.recdate_dat,sum (b.paysum_mny - b.refusum_mny) as sum
                                from t_opr_charge a, t_opr_payment b, t_bse_employee c
                               where a.chargeno_chr = b.chargeno_vchr
                                 and a.recemp_chr = c.empid_chr(+)
                                 and a.recflag_int = 1
                                 and b.paytype_int = ?
                                 and (a.recdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                       and to_date (?,'yyyy-mm-dd hh24:mi:ss')) 
                                 and a.hjalririaid_chr = ? " + strQryRecEmp
                                                             + @"
                                 and b.hjalririaid_chr = ? 
                                 and c.hjalririaid_chr(+) = ? 
                            group by a.recemp_chr, a.recdate_dat, c.empno_chr
                            order by a.recemp_chr, a.recdate_dat";

                    idpSummaryInfo = null;
                    // There are seven values with a cashier filter and six without: pay type,
                    // from, to, hjalriria for the charges, the cashier when filtered, hjalriria
                    // for the payments, and hjalriria for the employee join.
                    objHRPTableService.CreateDatabaseParameter(6 + intRecEmpIDQryCount, out idpSummaryInfo);
                    if (intRecEmpIDQryCount > 0)
                    {
                        idpSummaryInfo[0].Value = strPayType;
                        idpSummaryInfo[1].Value = strDatFrom;
                        idpSummaryInfo[2].Value = strDatTo;
                        idpSummaryInfo[3].Value = p_strHjalririaId;
                        idpSummaryInfo[4].Value = strRecEmpID;
                        idpSummaryInfo[5].Value = p_strHjalririaId;
                        idpSummaryInfo[6].Value = p_strHjalririaId;
                    }
                    else
                    {
                        idpSummaryInfo[0].Value = strPayType;
                        idpSummaryInfo[1].Value = strDatFrom;
                        idpSummaryInfo[2].Value = strDatTo;
                        idpSummaryInfo[3].Value = p_strHjalririaId;
                        idpSummaryInfo[4].Value = p_strHjalririaId;
                        idpSummaryInfo[5].Value = p_strHjalririaId;
                    }
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtTemp, idpSummaryInfo);
                    // Equal row counts are treated as the same cashier/recdate_dat groups in the
                    // same order, so values are copied by index. This relies on both queries
                    // sorting by recemp_chr and recdate_dat.
                    if (dtTemp.Rows.Count == dtResult.Rows.Count)//条数相同的可以直接赋值
                    {
                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            drTemp = dtTemp.Rows[i];
                            drResult = dtResult.Rows[i];
                            // The sum is converted to decimal through its trimmed text.
                            drResult["paytypeid_" + strPayType] = Convert.ToDecimal(drTemp["sum"].ToString().Trim());
                        }
                        dtResult.AcceptChanges();
                    }
                    else//条数不同的根据员工号+日期确定数据行
                    {
                        // Otherwise each payment row is compared with every result row on employee
                        // number against seal and on the text of recdate_dat. There is no break,
                        // so every matching result row receives the value; result rows with no
                        // match keep DBNull until the null pass below.
                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            for (int j = 0; j < dtResult.Rows.Count; j++)
                            {
                                if (dtTemp.Rows[i]["empno_chr"].ToString() == dtResult.Rows[j]["seal"].ToString() && dtTemp.Rows[i]["recdate_dat"].ToString() == dtResult.Rows[j]["recdate_dat"].ToString())
                                {
                                    drTemp = dtTemp.Rows[i];
                                    drResult = dtResult.Rows[j];
                                    drResult["paytypeid_" + strPayType] = Convert.ToDecimal(drTemp["sum"].ToString().Trim());
                                }
                            }
                        }
                    }
                }

                // DBNull.ToString() returns an empty string, so any pay type cell left unset by
                // the merges becomes 0 here. This pass must run before the rename, while the
                // columns still carry the paytypeid_ prefix.
                foreach (DataRow varDataRow in dtResult.Rows)                            //查询后，将为null的置为0
                {
                    drTemp = varDataRow;
                    foreach (DataColumn varDataColumn in dtResult.Columns)
                    {
                        if (varDataColumn.ColumnName.StartsWith("paytypeid_"))
                        {
                            if (string.IsNullOrEmpty(drTemp[varDataColumn.ColumnName].ToString().Trim()))
                            {
                                drTemp[varDataColumn.ColumnName] = 0;
                            }
                        }
                    }
                }

                // Each paytypeid_ column is renamed to its pay type's name, so callers see names
                // rather than IDs. Changing ColumnName does not add or remove columns, so it can
                // run while the loop walks Columns.
                foreach (DataColumn varDataColumn in dtResult.Columns)                  //将查询结果中的支付途径代码转换为途径名称
                {
                    if (varDataColumn.ColumnName.StartsWith("paytypeid_"))
                    {
                        foreach (DataRow varDataRow in dtPayType.Rows)
                        {
                            if (varDataColumn.ColumnName == "paytypeid_" + varDataRow["paytypeid_vchr"].ToString().Trim())
                            {
                                varDataColumn.ColumnName = varDataRow["name"].ToString().Trim();
                            }
                        }
                    }
                }

                #endregion

                #region 发票流水
                //查询病人的总发票数，退票数、作废张数
                strSQL = @"select a.recemp_chr, a.recdate_dat, sum (decode (a.type_int, 1, 1, 0)) as totalpiece,
                                     sum (decode (a.type_int, 2, 1, 0)) as retpiece,
                                     sum (decode (a.type_int, 4, 1, 0)) as canpiece
                                from t_opr_charge a 
                               where a.recflag_int = 1
                                 and a.recdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                       and to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                 and a.hjalririaid_chr  = ? " + strQryRecEmp
                                                    + @"
                            group by a.recemp_chr, a.recdate_dat
                            order by a.recemp_chr, a.recdate_dat";
                // Counts charge rows per cashier and recdate_dat by type_int: 1 goes into
                // totalpiece, 2 into retpiece and 4 into canpiece, with each decode adding 1 or 0.
                // Three values are bound, or four with a cashier filter.
                idpSummaryInfo = null;
                objHRPTableService.CreateDatabaseParameter(3 + intRecEmpIDQryCount, out idpSummaryInfo);
                if (intRecEmpIDQryCount > 0)
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                    idpSummaryInfo[3].Value = strRecEmpID;
                }
                else
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                }

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtTemp, idpSummaryInfo);
                // These counts are copied by index only when the row counts match; otherwise the
                // four invoice columns stay DBNull. reppiece starts at 0 and is set by the reprint
                // step.
                if (dtTemp.Rows.Count == dtResult.Rows.Count)//条数相同直接赋值
                {
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        drTemp = dtTemp.Rows[i];
                        drResult = dtResult.Rows[i];
                        drResult["totalpiece"] = drTemp["totalpiece"];
                        drResult["retpiece"] = drTemp["retpiece"];
                        drResult["canpiece"] = drTemp["canpiece"];
                        drResult["reppiece"] = 0;
                    }
                    dtResult.AcceptChanges();
                }

                // The reprint table filters the cashier through printemp_chr, so it needs its own
                // filter text. The parameter count below depends on whether that text is set,
                // which follows strRecEmpID the same way intRecEmpIDQryCount does.
                string strEmpID = string.Empty;
                if (strRecEmpID != string.Empty)
                {
                    strEmpID = " and d.printemp_chr = ?";
                }
                //重打
                strSQL = @"select d.printemp_chr as recemp_chr,
                                  d.recdate_dat,
                                  e.empno_chr,
                                  count(d.repprninvono_vchr) as cdps
                             from t_opr_invoicerepeatprint d, t_bse_employee e
                            where d.printemp_chr = e.empid_chr(+)      
                              and d.type_chr = '1'
                              and d.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                  to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
                              and d.hjalririaid_chr = ? " + strEmpID
                                                              + @"
                            group by d.printemp_chr, d.recdate_dat, empno_chr";

                // Reprints with type_chr '1' are counted per printing employee and recdate_dat.
                // The bound values are from, to, hjalriria, and the employee when filtered.
                objHRPTableService.CreateDatabaseParameter(3 + (strEmpID == "" ? 0 : 1), out idpSummaryInfo);
                if (!string.IsNullOrEmpty(strEmpID))
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                    idpSummaryInfo[3].Value = strRecEmpID;
                }
                else
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                }
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtTemp, idpSummaryInfo);
                // Each reprint group is added to the first result row with the same employee
                // number and recdate_dat text, and then the search stops.
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    drTemp = dtTemp.Rows[i];
                    for (int j = 0; j < dtResult.Rows.Count; j++)
                    {
                        drResult = dtResult.Rows[j];
                        if (drTemp["empno_chr"].ToString() == drResult["seal"].ToString() && drTemp["recdate_dat"].ToString() == drResult["recdate_dat"].ToString())
                        {
                            // For example, totalpiece 10 and cdps 2 give totalpiece 12 and
                            // reppiece 2. totalpiece is read back as a number here, so the row
                            // needs the value written by the invoice step.
                            drResult["totalpiece"] = Convert.ToDecimal(drResult["totalpiece"].ToString()) + Convert.ToDecimal(drTemp["cdps"].ToString());
                            drResult["reppiece"] = drTemp["cdps"];
                            break;
                        }
                    }
                }
                #endregion

                #region 坏账

                // The payer type IDs used for acct2 come from system parameter '1005' as one
                // ';'-separated string. Empty entries are dropped, so 'x;;y;' yields the two IDs x
                // and y.
                List<string> liPaytypeID = new List<string>();


                string strSQLIn = "";
                strSQL = @" select parmvalue_vchr
                              from t_bse_sysparm
                             where status_int = 1 
                               and parmcode_chr = '1005'";

                lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSQL, ref dtTemp);

                // Only the first parameter row is used, and only when the read returned a positive
                // status; otherwise the list stays empty.
                if (lngRes > 0 && dtTemp.Rows.Count > 0)
                {
                    string strParmValue = dtTemp.Rows[0]["parmvalue_vchr"].ToString().Trim();
                    string[] prm = strParmValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (prm != null && prm.Length > 0)
                    {
                        liPaytypeID.AddRange(prm);
                    }
                }


                if (liPaytypeID.Count > 0)
                {
                    // Builds an IN list with one placeholder per ID. Three IDs give ' and
                    // a.paytypeid_chr in (?, ?, ?, '; removing the last two characters and
                    // appending ')' gives ' and a.paytypeid_chr in (?, ?, ?)'. The IDs are bound
                    // as parameters, not written into the SQL.
                    System.Text.StringBuilder sbSQLIn = new System.Text.StringBuilder();
                    strSQLIn = @" and a.paytypeid_chr in (";
                    sbSQLIn.Append(strSQLIn);
                    for (int i = 0; i < liPaytypeID.Count; i++)
                    {
                        sbSQLIn.Append("?, ");
                    }
                    strSQLIn = sbSQLIn.Remove(sbSQLIn.Length - 2, 2).ToString() + ")";
                }
                else
                {
                    // With no IDs, no filter is added, so acct2 sums acctsum over every payer type
                    // in the group.
                    strSQLIn = "";
                }

                // acct2 is acctsum per cashier and recdate_dat, limited to the configured payer
                // types. The hjalriria ID is bound once, because this employee join has no
                // hjalriria condition.
                strSQL = @"select a.recemp_chr, b.empno_chr as seal, a.recdate_dat,
                                 sum (a.acctsum_mny) as acct2
                            from t_opr_charge a, t_bse_employee b
                           where a.recemp_chr = b.empid_chr(+)
                             and a.recflag_int = 1
                             and a.recdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                   and to_date (?,'yyyy-mm-dd hh24:mi:ss') 
                             and a.hjalririaid_chr = ? "
                                                         + strQryRecEmp
                                                         + strSQLIn
                                                         + @"
                        group by a.recemp_chr, a.recdate_dat, b.empno_chr
                        order by a.recemp_chr, a.recdate_dat";
                idpSummaryInfo = null;
                // Values are bound by position in this order: the two dates, the hjalriria, the
                // cashier when filtered, then the payer type IDs in list order. This matches the
                // order of the "?" marks in the SQL.
                objHRPTableService.CreateDatabaseParameter(3 + intRecEmpIDQryCount + liPaytypeID.Count, out idpSummaryInfo);
                // intCnt moves through the array so the variable-length ID list lands directly
                // after the fixed values.
                int intCnt = 0;
                if (intRecEmpIDQryCount > 0)
                {
                    idpSummaryInfo[intCnt++].Value = strDatFrom;
                    idpSummaryInfo[intCnt++].Value = strDatTo;
                    idpSummaryInfo[intCnt++].Value = p_strHjalririaId;
                    idpSummaryInfo[intCnt++].Value = strRecEmpID;
                }
                else
                {
                    idpSummaryInfo[intCnt++].Value = strDatFrom;
                    idpSummaryInfo[intCnt++].Value = strDatTo;
                    idpSummaryInfo[intCnt++].Value = p_strHjalririaId;
                }

                foreach (string strParm in liPaytypeID)
                {
                    idpSummaryInfo[intCnt++].Value = strParm;
                }


                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtTemp, idpSummaryInfo);

                // Matching starts from the result side. Each result row looks for a bad-debt row
                // with the same seal and the same recdate_dat, compared as parsed DateTime values
                // rather than as text.
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {
                    drResult = dtResult.Rows[i];
                    bool isMatch = false;
                    for (int j = 0; j < dtTemp.Rows.Count; j++)
                    {
                        drTemp = dtTemp.Rows[j];
                        if (drResult["seal"].ToString() == drTemp["seal"].ToString() && DateTime.Parse(drResult["recdate_dat"].ToString()) == DateTime.Parse(drTemp["recdate_dat"].ToString()))
                        {
                            drResult["acct2"] = drTemp["acct2"];
                            // acct1 is what remains of acctsum after acct2 and both yb sums are
                            // taken out. For example, acctsum 500, acct2 100, ybsum_city 150 and
                            // ybsum_railway 50 give acct1 200. The double result is stored into a
                            // decimal column.
                            drResult["acct1"] = Convert.ToDouble(drResult["acctsum"]) - Convert.ToDouble(drTemp["acct2"]) - Convert.ToDouble(drResult["ybsum_city"]) - Convert.ToDouble(drResult["ybsum_railway"]);
                            // The matched row is removed so it cannot match a second result row,
                            // and later searches scan fewer rows. The break right after RemoveAt
                            // stops the loop before j would skip past the shifted rows.
                            dtTemp.Rows.RemoveAt(j);
                            isMatch = true;
                            break;
                        }
                    }
                    // A result row with no bad-debt row gets acct2 0 and acct1 equal to acctsum
                    // minus both yb sums; for example, 500 - 150 - 50 = 350.
                    if (!isMatch)
                    {
                        drResult["acct2"] = 0;
                        drResult["acct1"] = Convert.ToDouble(drResult["acctsum"]) - Convert.ToDouble(drResult["ybsum_city"]) - Convert.ToDouble(drResult["ybsum_railway"]);
                    }
                }

                dtResult.AcceptChanges();
                // acctsum and loveheartacctsum are removed only after acct1 has been computed from
                // acctsum, so callers receive neither column.
                dtResult.Columns.Remove("acctsum");
                dtResult.Columns.Remove("loveheartacctsum");
                #endregion
                // Dispose runs here only when every earlier step finished without an exception.
                objHRPTableService.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown. The method then returns the last
                // lngRes, with dtResult filled only up to the step that failed.
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                objHRPTableService = null;
            }
            // Returns the status of the last database call; on a complete run, that is the
            // bad-debt query.
            return lngRes;
        }
        /// <summary>
        /// Produces the same report shape as m_lngGetCheckOutDaily, but it splits amounts into
        /// fixed columns by payer type ID and payment kind instead of one column per pay type, and
        /// it has no system-parameter step. It checks its own privilege entry,
        /// m_lngGetCheckOutDailyBYCP, first.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckOutDailyBYCP(IPrincipal p_objPricipal, string p_strHjalririaId, string strDatFrom, string strDatTo, string strRecEmpID, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;

            // As above, a negative privilege result returns -1 and leaves dtResult null.
            lngRes = m_lngCheckCallPrivilege(p_objPricipal, "Inf_clsSvc_ChargeReport_Query", "m_lngGetCheckOutDailyBYCP");
            if (lngRes < 0) { return -1; }


            lngRes = 0;
            dtResult = new DataTable();
            dtResult.Columns.Add("seal", Type.GetType("System.String"));
            dtResult.Columns.Add("lastname_vchr", Type.GetType("System.String"));
            dtResult.Columns.Add("recdate_dat", Type.GetType("System.DateTime"));
            dtResult.Columns.Add("totalpiece", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("retpiece", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("canpiece", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("reppiece", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("totalsum", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("acctsum", Type.GetType("System.Decimal"));

            // possum, checksum and cashsum come from the payment query. acct1 and acct3 come from
            // the charge query. acct2 combines the two.
            dtResult.Columns.Add("possum", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("checksum", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("cashsum", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("acct1", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("acct2", Type.GetType("System.Decimal"));
            dtResult.Columns.Add("acct3", Type.GetType("System.Decimal"));

            Base.HRPService.clsHRPTableService objHRPTableService = null;

            try
            {
                objHRPTableService = new Base.HRPService.clsHRPTableService();
                DataTable dtTemp = new DataTable();
                DataRow drTemp = null;
                DataRow drResult = null;
                string strSQL = string.Empty;

                #region  收费金额统计
                // The cashier filter and the extra parameter slot work as in the daily report.
                string strQryRecEmp = "";

                int intRecEmpIDQryCount = 0;
                if (strRecEmpID != string.Empty)
                {
                    strQryRecEmp = " and a.recemp_chr = ? ";
                    intRecEmpIDQryCount = 1;
                }

                //查询清单条数
                strSQL = @"select a.recemp_chr, a.recdate_dat, b.empno_chr as seal, b.lastname_vchr,
                                         sum (a.totalsum_mny) as totalsum, 
                                        sum (case
                                                 when a.paytypeid_chr <> '0011' and a.paytypeid_chr <> '0009' then
                                                  a.acctsum_mny
                                                 else
                                                  0
                                               end) as acctsum, 
                                        sum(case
                                                 when a.paytypeid_chr = '0011' then
                                                  a.acctsum_mny
                                                 else
                                                  0
                                               end) as acct1,
                                         sum(case
                                                 when a.paytypeid_chr = '0009' then
                                                  a.acctsum_mny
                                                 else
                                                  0
                                               end) as acct3                                         
                                    from t_opr_charge a, t_bse_employee b
                                   where a.recemp_chr = b.empid_chr(+)
                                     and a.recflag_int = 1
                                     and (a.recdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                           and to_date (?,'yyyy-mm-dd hh24:mi:ss')) 
                                     and a.hjalririaid_chr = ? " + strQryRecEmp
                                                                 + @"
                                group by a.recemp_chr, b.empno_chr, b.lastname_vchr, a.recdate_dat
                                order by a.recemp_chr, a.recdate_dat";

                // In the query above, acctsum excludes the payer type IDs '0011' and '0009', whose
                // account amounts go to acct1 and acct3 respectively. This employee join has no
                // hjalriria condition, so three values are bound, or four with a cashier.
                IDataParameter[] idpSummaryInfo = null;
                objHRPTableService.CreateDatabaseParameter(3 + intRecEmpIDQryCount, out idpSummaryInfo);
                //影响此方法返回结果的查询条件参数赋值
                if (intRecEmpIDQryCount > 0)
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                    idpSummaryInfo[3].Value = strRecEmpID;
                }
                else
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                }

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtTemp, idpSummaryInfo);

                // One result row is created per charge group, in the query's cashier and
                // recdate_dat order, which the index merges below depend on.
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    drTemp = dtTemp.Rows[i];
                    drResult = dtResult.NewRow();
                    drResult["seal"] = drTemp["seal"];
                    drResult["lastname_vchr"] = drTemp["lastname_vchr"];
                    drResult["recdate_dat"] = drTemp["recdate_dat"];
                    drResult["totalsum"] = drTemp["totalsum"];
                    drResult["acctsum"] = drTemp["acctsum"];
                    drResult["acct3"] = drTemp["acct3"];
                    drResult["acct1"] = drTemp["acct1"];
                    dtResult.Rows.Add(drResult);
                }
                dtResult.AcceptChanges();

                // Payments are split by paytype_int: 0 goes to cashsum, 1 to possum, 2 to
                // checksum, 3 to acct2 and 4 to remitsum, each as paid minus refunded. This query
                // has no employee join but is grouped and sorted by recemp_chr and recdate_dat, as
                // the charge query is.
                strSQL = @"  select  a.recemp_chr, a.recdate_dat,
                                     sum (decode (b.paytype_int, 0, b.paysum_mny - b.refusum_mny, 0)) as cashsum,
                                     sum (decode (b.paytype_int, 1, b.paysum_mny - b.refusum_mny, 0)) as possum,
                                     sum (decode (b.paytype_int, 2, b.paysum_mny - b.refusum_mny, 0)) as checksum,
                                     sum (decode (b.paytype_int, 3, b.paysum_mny - b.refusum_mny, 0)) as acct2,
                                    sum (decode (b.paytype_int, 4, b.paysum_mny - b.refusum_mny, 0)) as remitsum
                                from t_opr_charge a, t_opr_payment b
                               where a.chargeno_chr = b.chargeno_vchr
                                 and a.recflag_int = 1
                                 and (a.recdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                       and to_date (?,'yyyy-mm-dd hh24:mi:ss')) 
                                 and a.hjalririaid_chr = ? " + strQryRecEmp
                                                            + @"
                            group by a.recemp_chr, a.recdate_dat
                            order by a.recemp_chr, a.recdate_dat";
                idpSummaryInfo = null;
                // The bound values are from, to, hjalriria, and the cashier when filtered.
                objHRPTableService.CreateDatabaseParameter(3 + intRecEmpIDQryCount, out idpSummaryInfo);
                if (intRecEmpIDQryCount > 0)
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                    idpSummaryInfo[3].Value = strRecEmpID;
                }
                else
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                }

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtTemp, idpSummaryInfo);
                // Payment sums are merged only by index and only when the row counts match. There
                // is no key-based fallback here, so a count mismatch leaves possum, checksum,
                // cashsum and acct2 DBNull.
                if (dtTemp.Rows.Count == dtResult.Rows.Count)
                {
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        drTemp = dtTemp.Rows[i];
                        drResult = dtResult.Rows[i];
                        // acct2 adds the charge query's acct3 to the paytype_int 3 payments; for
                        // example, 80 plus 20 gives 100.
                        drResult["acct2"] = Convert.ToDecimal(drTemp["acct2"]) + Convert.ToDecimal(drResult["acct3"]);
                        drResult["possum"] = drTemp["possum"];
                        // checksum and remitsum are combined into one checksum, with a blank value
                        // counted as 0; for example, 300 and DBNull give 300.
                        drResult["checksum"] = Convert.ToDecimal(drTemp["checksum"].ToString().Trim() == "" ? 0 : drTemp["checksum"]) + Convert.ToDecimal(drTemp["remitsum"].ToString().Trim() == "" ? 0 : drTemp["remitsum"]);
                        drResult["cashsum"] = drTemp["cashsum"];
                    }
                    dtResult.AcceptChanges();
                }
                #endregion

                #region 发票流水
                //查询病人的总发票数，退票数、作废张数
                strSQL = @"select a.recemp_chr, a.recdate_dat, sum (decode (a.type_int, 1, 1, 0)) as totalpiece,
                                     sum (decode (a.type_int, 2, 1, 0)) as retpiece,
                                     sum (decode (a.type_int, 4, 1, 0)) as canpiece
                                from t_opr_charge a 
                               where a.recflag_int = 1
                                 and a.recdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                       and to_date (?,'yyyy-mm-dd hh24:mi:ss') 
                                 and a.hjalririaid_chr = ? " + strQryRecEmp
                                                    + @"
                            group by a.recemp_chr, a.recdate_dat
                            order by a.recemp_chr, a.recdate_dat";
                // Counts invoices per cashier and recdate_dat by type_int, exactly as the daily
                // report does.
                idpSummaryInfo = null;
                objHRPTableService.CreateDatabaseParameter(3 + intRecEmpIDQryCount, out idpSummaryInfo);
                if (intRecEmpIDQryCount > 0)
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                    idpSummaryInfo[3].Value = strRecEmpID;
                }
                else
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                }

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtTemp, idpSummaryInfo);
                // The counts are copied by index only when the row counts match, and reppiece
                // starts at 0.
                if (dtTemp.Rows.Count == dtResult.Rows.Count)
                {
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        drTemp = dtTemp.Rows[i];
                        drResult = dtResult.Rows[i];
                        drResult["totalpiece"] = drTemp["totalpiece"];
                        drResult["retpiece"] = drTemp["retpiece"];
                        drResult["canpiece"] = drTemp["canpiece"];
                        drResult["reppiece"] = 0;
                    }
                    dtResult.AcceptChanges();
                }

                // The reprint filter uses printemp_chr and is set only when strRecEmpID is
                // non-empty.
                string strEmpID = string.Empty;
                if (strRecEmpID != string.Empty)
                {
                    strEmpID = " and d.printemp_chr = ?";
                }
                //重打
                strSQL = @"select d.printemp_chr as recemp_chr,
                                  d.recdate_dat,
                                  e.empno_chr,
                                  count(d.repprninvono_vchr) as cdps
                             from t_opr_invoicerepeatprint d, t_bse_employee e
                            where d.printemp_chr = e.empid_chr(+)      
                              and d.type_chr = '1'
                              and d.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                  to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                              and d.hjalririaid_chr = ?    " + strEmpID
                                                                + @"
                            group by d.printemp_chr, d.recdate_dat, empno_chr";

                objHRPTableService.CreateDatabaseParameter(3 + (strEmpID == "" ? 0 : 1), out idpSummaryInfo);
                if (!string.IsNullOrEmpty(strEmpID))
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                    idpSummaryInfo[3].Value = strRecEmpID;
                }
                else
                {
                    idpSummaryInfo[0].Value = strDatFrom;
                    idpSummaryInfo[1].Value = strDatTo;
                    idpSummaryInfo[2].Value = p_strHjalririaId;
                }
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtTemp, idpSummaryInfo);

                // Each reprint group adds its count to the first result row with the same employee
                // number and recdate_dat text. totalpiece must already hold the invoice count.
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    drTemp = dtTemp.Rows[i];
                    for (int j = 0; j < dtResult.Rows.Count; j++)
                    {
                        drResult = dtResult.Rows[j];
                        if (drTemp["empno_chr"].ToString() == drResult["seal"].ToString() && drTemp["recdate_dat"].ToString() == drResult["recdate_dat"].ToString())
                        {
                            drResult["totalpiece"] = Convert.ToDecimal(drResult["totalpiece"].ToString()) + Convert.ToDecimal(drTemp["cdps"].ToString());
                            drResult["reppiece"] = drTemp["cdps"];
                            break;
                        }
                    }
                }
                #endregion

                // Dispose runs here only when every step finished without an exception; otherwise
                // finally only clears the reference.
                objHRPTableService.Dispose();
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                objHRPTableService = null;
            }
            // Returns the status of the last database call; on a complete run, that is the reprint
            // query.
            return lngRes;
        }
    }
}
