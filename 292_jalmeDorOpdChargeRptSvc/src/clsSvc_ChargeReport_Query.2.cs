/*
 * Runs the outpatient charge report queries through clsHRPTableService. Each method builds SQL
 * with positional "?" placeholders, creates a parameter array whose size matches the placeholder
 * count, fills the values in placeholder order, runs lngGetDataTableWithParameters and returns
 * that call's long result. Several methods call ContextUtil.SetAbort when a query returns a
 * negative value. Every method logs exceptions with clsLogText and does not rethrow them. The
 * invoice-number detail query calls the invoice-number summary method to fill its summary tables.
 * Several reports add an optional hjalriria filter through a {0} format slot and append its value
 * at the end of the parameter list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;
using System.Linq;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    public partial class clsSvc_ChargeReport_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 按时间查询发票总额，发票数量，微机打印单张数
        /// </summary>
        /// <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="dtbInvoice"></param>
        /// <param name="dtCharge"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInvoiceByDate(string strBeginDate, string strEndDate,
            out DataTable dtbInvoice, out DataTable dtCharge)
        {
            // Each query overwrites lngRes, so the returned value is the result of the last query
            // that ran, the reprint count. A failed earlier query shows up only through SetAbort.
            long lngRes = 0;
            // dtbInvoice is created up front, so the caller gets a table even if an exception
            // stops the method before columns or the row are added. dtCharge stays null until the
            // sum query fills it.
            dtbInvoice = new DataTable();
            dtCharge = null;
            DataTable dtbReturn = null;
            #region Sql
            // Sums totalsum_mny over rows whose recorddate_dat falls in the range. The result goes
            // to the caller unchanged as dtCharge, one row and one column; in SQL, SUM over no
            // rows gives NULL rather than zero.
            string strSqlInvoiceSum =
                @"select sum(a.totalsum_mny)
  from t_opr_outpatientrecipeinv a
 where  a.recorddate_dat between
        to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
  to_date(?, 'yyyy-mm-dd hh24:mi:ss')
";
            string strSqlInvoiceCnt =
                @"select count(distinct a.invoiceno_vchr)
  from t_opr_outpatientrecipeinv a
 where a.recorddate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";

            // Counts distinct invoice numbers whose status_int is 0 or 2. The value goes into the
            // "Cancellation" column.
            string strSqlInheritInvCnt =
                @"select count(distinct a.invoiceno_vchr)
  from t_opr_outpatientrecipeinv a
 where a.status_int in (0, 2)
   and a.recorddate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
       ";
            // Filters reprint rows by printdate_dat, not recorddate_dat, and only where type_chr
            // is '1'.
            string strSqlRePrintCnt =
                @"  select count(*)
         from t_opr_invoicerepeatprint a
        where a.type_chr = '1'             
          and a.printdate_dat between
              to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
              to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            #endregion
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objSqlParams = null;
                // Two parameters are created for the two placeholders. Before each later query the
                // array is built again with the same two date values.
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                // The begin value keeps only its date with time 00:00:00, and the end value gets
                // 23:59:59, so the whole end day is included. The text matches the to_date mask
                // 'yyyy-mm-dd hh24:mi:ss'. An unparsable date makes DateTime.Parse throw; the
                // outer catch logs it and the method returns 0.
                objSqlParams[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objSqlParams[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlInvoiceSum, ref dtCharge, objSqlParams);
                // SetAbort marks the transaction to be aborted but does not stop the method, so
                // the remaining count queries still run.
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }

                // Columns added without a type default to string. This fits the ToString() values
                // written into them below.
                dtbInvoice.Columns.Add("InvoiceTotal");
                dtbInvoice.Columns.Add("Cancellation");
                dtbInvoice.Columns.Add("RePrint");
                // One row collects all three counts. A column stays DBNull if its query gave no
                // table or no rows.
                DataRow dr = dtbInvoice.NewRow();

                objSqlParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objSqlParams[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlInvoiceCnt, ref dtbReturn, objSqlParams);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
                if (dtbReturn != null && dtbReturn.Rows.Count > 0)
                {
                    dr["InvoiceTotal"] = dtbReturn.Rows[0][0].ToString();
                }

                objSqlParams = null;
                // Clearing dtbReturn means the row check below sees only what this query returns,
                // not the previous count.
                dtbReturn = null;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objSqlParams[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlInheritInvCnt, ref dtbReturn, objSqlParams);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
                if (dtbReturn != null && dtbReturn.Rows.Count > 0)
                {
                    dr["Cancellation"] = dtbReturn.Rows[0][0].ToString();
                }

                objSqlParams = null;
                dtbReturn = null;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objSqlParams[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlRePrintCnt, ref dtbReturn, objSqlParams);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
                if (dtbReturn != null && dtbReturn.Rows.Count > 0)
                {
                    dr["RePrint"] = dtbReturn.Rows[0][0].ToString();
                }

                // The row is appended only after all three count queries, so a successful call
                // gives the caller exactly one row.
                if (dr != null)
                {
                    dtbInvoice.Rows.Add(dr);
                }

            }
            catch (Exception objE)
            {
                // The exception is logged and swallowed. The caller may get a dtbInvoice with
                // columns but no row, together with whatever lngRes held before the failure.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            return lngRes;
        }


        /// <summary>
        /// 根据发票号查询发票统计明细
        /// </summary>
        /// <param name="strBeginInvoNo"></param>
        /// <param name="strEndInvoNo"></param>
        /// <param name="dtResult"></param>
        /// <param name="dtbInvoice"></param>
        /// <param name="dtCharge"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindInvoiceStatDetailByInvoNo(string strBeginInvoNo, string strEndInvoNo,
            out DataTable dtResult, out DataTable dtbInvoice, out DataTable dtCharge)
        {
            long lngRes = 0;
            dtResult = null;
            dtbInvoice = null;
            dtCharge = null;
            // Follows each invoice through recipe relation and recipe detail to its charge item
            // type, keeps types with flag_int = 1, and totals tolfee_mny per sort code and type
            // name. Invoice bounds are passed exactly as given and compared with BETWEEN.
            string strSqlStaDetail =
                @"select d.sortcode_int, d.typename_vchr, sum(c.tolfee_mny) as tolfee_mny
                              from t_opr_outpatientrecipeinv   a,
                                   t_opr_reciperelation        b,
                                   t_opr_outpatientrecipesumde c,
                                   t_bse_chargeitemextype      d
                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                               and b.chargeno_chr = c.chargeno_chr
                               and c.itemcatid_chr = d.typeid_chr
                               and d.flag_int = 1
                               and a.invoiceno_vchr between ? and ?
                             group by d.sortcode_int, d.typename_vchr";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objSqlParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].Value = strBeginInvoNo;
                objSqlParams[1].Value = strEndInvoNo;

                // On failure the method aborts and returns at once, so dtbInvoice and dtCharge
                // stay null and the summary method is not called.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlStaDetail, ref dtResult, objSqlParams);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                // Fills the two summary tables for the same invoice range. Its result replaces the
                // detail query's result as the return value.
                lngRes = m_lngGetInvoiceByInvNo(strBeginInvoNo, strEndInvoNo, out dtbInvoice, out dtCharge);


                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 根据发票号查询
        /// </summary>
        /// <param name="p_strBeginInvNo"></param>
        /// <param name="p_strEndInvNo"></param>
        /// <param name="dtbInvoice"></param>
        /// <param name="dtCharge"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInvoiceByInvNo(string p_strBeginInvNo, string p_strEndInvNo,
            out DataTable dtbInvoice, out DataTable dtCharge)
        {
            // Same structure and output shape as the date-based summary, but every query filters
            // on the invoice number range instead of dates.
            long lngRes = 0;
            dtbInvoice = new DataTable();
            dtCharge = null;
            DataTable dtbReturn = null;
            #region Sql
            string strSqlInvoiceSum =
                @"select sum(a.totalsum_mny)
  from t_opr_outpatientrecipeinv a
 where  a.invoiceno_vchr between ? and ?
";
            string strSqlInvoiceCnt =
                @"select count(distinct a.invoiceno_vchr)
  from t_opr_outpatientrecipeinv a
 where  a.invoiceno_vchr between ? and ?";

            string strSqlInheritInvCnt =
                @"select count(distinct a.invoiceno_vchr)
  from t_opr_outpatientrecipeinv a
 where a.status_int in (0, 2)
   and a.invoiceno_vchr between ? and ?
       ";
            // The reprint count matches only the reprinted invoice number repprninvono_vchr
            // against the range, with two placeholders.
            string strSqlRePrintCnt =
                @"select count(*)
         from t_opr_invoicerepeatprint a
        where a.type_chr = '1'             
          and /*(a.sourceinvono_vchr between ? and ?) or */
               a.repprninvono_vchr between ? and ?";
            #endregion
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objSqlParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].Value = p_strBeginInvNo;
                objSqlParams[1].Value = p_strEndInvNo;

                // The sum query binds the two numbers with the parameters' default type. The count
                // queries below set DbType.String explicitly.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlInvoiceSum, ref dtCharge, objSqlParams);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }

                dtbInvoice.Columns.Add("InvoiceTotal");
                dtbInvoice.Columns.Add("Cancellation");
                dtbInvoice.Columns.Add("RePrint");
                DataRow dr = dtbInvoice.NewRow();

                objSqlParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].DbType = DbType.String;
                objSqlParams[0].Value = p_strBeginInvNo;
                objSqlParams[1].DbType = DbType.String;
                objSqlParams[1].Value = p_strEndInvNo;


                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlInvoiceCnt, ref dtbReturn, objSqlParams);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
                if (dtbReturn != null && dtbReturn.Rows.Count > 0)
                {
                    dr["InvoiceTotal"] = dtbReturn.Rows[0][0].ToString();
                }

                objSqlParams = null;
                dtbReturn = null;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].DbType = DbType.String;
                objSqlParams[0].Value = p_strBeginInvNo;
                objSqlParams[1].DbType = DbType.String;
                objSqlParams[1].Value = p_strEndInvNo;


                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlInheritInvCnt, ref dtbReturn, objSqlParams);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
                if (dtbReturn != null && dtbReturn.Rows.Count > 0)
                {
                    dr["Cancellation"] = dtbReturn.Rows[0][0].ToString();
                }

                objSqlParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].DbType = DbType.String;
                objSqlParams[0].Value = p_strBeginInvNo;
                objSqlParams[1].DbType = DbType.String;
                objSqlParams[1].Value = p_strEndInvNo;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlRePrintCnt, ref dtbReturn, objSqlParams);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
                if (dtbReturn != null && dtbReturn.Rows.Count > 0)
                {
                    dr["RePrint"] = dtbReturn.Rows[0][0].ToString();
                }

                if (dr != null)
                {
                    dtbInvoice.Rows.Add(dr);
                }

            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据医生职称进行看诊数统计的SQL
        /// </summary>
        /// <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindOutpatientCountSort(string strBeginDate, string strEndDate,
            out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            // Reads per-doctor recipe totals, overall, urgent, common and medicine, from
            // t_tmp_totalrecipebydoctor for the create_dat range, and adds each doctor's
            // technicalrank_chr. Rows come back ungrouped, so totals per rank are left to the
            // caller.
            string strSqlGetTotalrRecipeByDoctor =
                @"select a.totalrecipe_dec,
       a.totalurgrecipe_dec,
       a.totalcomrecipe_dec,
       a.totalmedrecipe_dec,
       b.technicalrank_chr
  from t_tmp_totalrecipebydoctor a, t_bse_employee b
 where a.doctorid_chr = b.empid_chr    
   and a.create_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            // The catch sits inside the using block, so the service is disposed both after success
            // and after a logged exception.
            using (clsHRPTableService objHRPSvc = new clsHRPTableService())
            {
                try
                {
                    IDataParameter[] objSqlParams = null;
                    objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                    objSqlParams[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objSqlParams[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlGetTotalrRecipeByDoctor, ref dtResult, objSqlParams);

                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                }
                catch (Exception objE)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(objE);
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Lists signed quantities, prices, doctor and department for one order item over a date
        /// range. The department filter, the filtered department column, the date column and an
        /// optional hjalriria filter are all assembled into the SQL text. Values are bound in the
        /// order their placeholders appear. The raw rows are returned for the caller to total.
        /// </summary>
        [AutoComplete]
        public long m_lngDiagItemStatRpt(string p_strHjalririaId, string p_strItemID, int intDeptType, List<clsDepartmentVO> lstchoseDeptVo, int intDateType, DateTime p_dtBegin, DateTime p_dtEnd,
          out DataTable dtResult)
        {
            dtResult = new DataTable();
            // lngRes starts at -1, so an exception thrown before the query completes returns -1.
            long lngRes = -1;
            //部门
            StringBuilder sbDeptID = new StringBuilder();
            List<string> lstDeptParam = new List<string>();
            // The department clause is built only when departments are given; otherwise no
            // department filter applies. intDeptType 0 filters the charge's deptid_chr, and any
            // other value filters the order's execdeptid_chr. For example, two departments with
            // type 0 give "a.deptid_chr in (?,?) and ", which goes right after "where".
            if (lstchoseDeptVo != null && lstchoseDeptVo.Count > 0)
            {
                if (intDeptType == 0)
                {
                    sbDeptID.Append("a.deptid_chr in (");
                }
                else
                {
                    sbDeptID.Append("d.execdeptid_chr in (");
                }
                foreach (clsDepartmentVO objDeptvo in lstchoseDeptVo)
                {
                    sbDeptID.Append("?,");
                    lstDeptParam.Add(objDeptvo.strDeptID);
                }
                // Removes the last comma left by the loop, so "(?,?," becomes "(?,?".
                sbDeptID.Remove(sbDeptID.Length - 1, 1);
                sbDeptID.Append(") and ");
            }

            // The CASE makes type_int 1 and 3 count as +1 and 2 and 4 as -1, so summing qty gives
            // a net quantity. Any other type_int has no ELSE, gives NULL, and so makes qty NULL.
            // The (+) outer joins keep rows with no matching employee or department. intDateType 0
            // filters operdate_dat; any other value filters recdate_dat.
            string strSql = @"select (case a.type_int
                                 when 1 then
                                  1
                                 when 2 then
                                  -1
                                 when 3 then
                                  1
                                 when 4 then
                                  -1
                               end) * d.qty_dec as qty,      
                               d.pricemny_dec,
                               e.lastname_vchr,
                               e.empno_chr,
                               f.deptname_vchr
                          from t_opr_charge              a,
                               t_opr_reciperelation      c,
                               t_opr_outpatient_orderdic d,
                               t_bse_employee            e,
                               t_bse_deptdesc            f
                         where " + sbDeptID + @"a.chargeno_chr = c.chargeno_chr
                           and c.outpatrecipeid_chr = d.outpatrecipeid_chr
                           and a.doctorid_chr = e.empid_chr(+)
                           and " + (intDeptType == 0 ? "a.deptid_chr" : "d.execdeptid_chr") + @" = f.deptid_chr(+)
                           and d.orderdicid_chr = ?
                           and a." + (intDateType == 0 ? "operdate_dat" : "recdate_dat") + @" between
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                             {0}";

            // The department placeholders come first in the WHERE clause, so their values must
            // lead the list. After them come the item id, the two dates, and the hjalriria id last
            // to match the trailing {0}.
            List<string> lstParam = new List<string>(lstDeptParam);
            lstParam.Add(p_strItemID);
            // Unlike the string-date reports, the caller's DateTime values are passed with their
            // own time of day. To cover a whole end day, the caller must pass the end-of-day time.
            lstParam.Add(p_dtBegin.ToString("yyyy-MM-dd HH:mm:ss"));
            lstParam.Add(p_dtEnd.ToString("yyyy-MM-dd HH:mm:ss"));
            string strAppendWhere = string.Empty;
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strAppendWhere += " and a.hjalririaid_chr = ? ";
                lstParam.Add(p_strHjalririaId);
            }

            // string.Format fills {0} with the hjalriria clause or with nothing. Any literal brace
            // later added to this SQL would need doubling.
            strSql = string.Format(strSql, strAppendWhere);
            IDataParameter[] objParms;
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                // The parameter count is the number of departments plus three, plus one when a
                // hjalriria id is given. For example, two departments with an id give six
                // parameters.
                objHRPTableService.CreateDatabaseParameter(lstParam.Count, out objParms);

                for (int i = 0; i < lstParam.Count; i++)
                {
                    objParms[i].Value = lstParam[i];
                }

                // A negative result is returned as is; this method does not call SetAbort.
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtResult, objParms);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Builds a bank-card payment list with intflag choosing the query. 0 filters the charge's
        /// operdate_dat. 1 requires recflag_int = 1 and filters recdate_dat. Any other value runs
        /// nothing and returns 0 with a null table. Both queries take only paytype_int = 1 payments
        /// with a nonzero net amount.
        /// </summary>
        [AutoComplete]
        public long m_lngMZBankCard(string p_strHjalririaId, string strStart, string strEnd, int intflag, out DataTable dtMZBankCard)
        {
            dtMZBankCard = null;
            long lngRes = 0;
            IDataParameter[] objSqlParams = null;
            // One service instance serves whichever branch runs and is disposed after it.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                if (intflag == 0)
                {
                    // Income is paysum minus refusum. shouxufei is 0.003 of income, and shishou is
                    // income minus that fee; for example, income 1000 gives fee 3 and shishou 997.
                    // HAVING count = 1 keeps only groups formed from a single joined row. strStart
                    // and strEnd are passed unchanged, so they must already match 'yyyy-mm-dd
                    // hh24:mi:ss'.
                    string strSql = @"select a.operdate_dat,c.invoiceno_vchr,
                                   b.lastname_vchr,
                                   sum(t.paysum_mny - t.refusum_mny) as income,
                                   sum((t.paysum_mny - t.refusum_mny) * 0.003) as shouxufei,
                                   sum((t.paysum_mny - t.refusum_mny) -
                                   ((t.paysum_mny - t.refusum_mny) * 0.003)) as shishou
                                  from t_opr_payment      t,
                                       t_opr_charge       a,
                                       t_bse_patient      b,
                                       t_opr_chargedefinv c
                                 where t.paytype_int = 1
                                   and a.chargeno_chr = t.chargeno_vchr
                                   and a.patientid_chr = b.patientid_chr
                                   and t.chargeno_vchr = c.chargeno_chr
                                   and (t.paysum_mny - t.refusum_mny) != 0      
                                   and a.operdate_dat between
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                    {0}
                                    group by c.invoiceno_vchr,b.lastname_vchr,a.operdate_dat
                                    having count(c.invoiceno_vchr) = 1";

                    string strAppendWhere = string.Empty;
                    List<string> lstParam = new List<string>();
                    lstParam.Add(strStart);
                    lstParam.Add(strEnd);
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        strAppendWhere += " and a.hjalririaid_chr = ? ";
                        lstParam.Add(p_strHjalririaId);
                    }
                    strSql = string.Format(strSql, strAppendWhere);

                    objHRPSvc.CreateDatabaseParameter(lstParam.Count, out objSqlParams);
                    for (int i = 0; i < lstParam.Count; i++)
                    {
                        objSqlParams[i].Value = lstParam[i];
                    }

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtMZBankCard, objSqlParams);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                }
                if (intflag == 1)
                {
                    // This branch filters on recdate_dat but still groups by operdate_dat, so rows
                    // show the operation date of the charges.
                    string strSql = @"select a.operdate_dat, c.invoiceno_vchr,
                                   b.lastname_vchr,
                                   sum(t.paysum_mny - t.refusum_mny) as income,
                                   sum((t.paysum_mny - t.refusum_mny) * 0.003) as shouxufei,
                                   sum((t.paysum_mny - t.refusum_mny) -
                                   ((t.paysum_mny - t.refusum_mny) * 0.003)) as shishou
                                      from t_opr_payment      t,
                                           t_opr_charge       a,
                                           t_bse_patient      b,
                                           t_opr_chargedefinv c
                                     where t.paytype_int = 1
                                       and a.chargeno_chr = t.chargeno_vchr
                                       and a.patientid_chr = b.patientid_chr
                                       and t.chargeno_vchr = c.chargeno_chr
                                       and (t.paysum_mny - t.refusum_mny) != 0
                                       and a.recflag_int = 1
                                       and a.recdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                          {0}
                                    group by c.invoiceno_vchr,b.lastname_vchr,a.operdate_dat
                                    having count(c.invoiceno_vchr) = 1";

                    string strAppendWhere = string.Empty;
                    List<string> lstParam = new List<string>();
                    lstParam.Add(strStart);
                    lstParam.Add(strEnd);
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        strAppendWhere += " and a.hjalririaid_chr = ? ";
                        lstParam.Add(p_strHjalririaId);
                    }
                    strSql = string.Format(strSql, strAppendWhere);
                    objHRPSvc.CreateDatabaseParameter(lstParam.Count, out objSqlParams);
                    for (int i = 0; i < lstParam.Count; i++)
                    {
                        objSqlParams[i].Value = lstParam[i];
                    }
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtMZBankCard, objSqlParams);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            return lngRes;
        }

        /// <summary>
        /// Counts, per doctor and register type, recipes recorded inside one of that doctor's
        /// active planned sessions (status_int = 1) and within the requested days. Departments add
        /// one placeholder each after the optional hjalriria filter. Values are bound dates first,
        /// then the hjalriria id, then the departments.
        /// </summary>
        [AutoComplete]
        public long m_lngMZExpertEspecialWorkRpt(string p_strHjalririaId, string p_strDateBegin, string p_strDateEnd, List<clsDepartmentVO> p_lstDeptid, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            string strSql = string.Empty;
            string strDeptID = string.Empty;
            // Each department adds "?, ", and the last two characters are then cut. Three
            // departments give " and b.diagdept_chr in (?, ?, ?) ". An empty list adds no filter.
            if (p_lstDeptid != null)
            {
                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    strDeptID += "?, ";
                }

                if (strDeptID != string.Empty)
                {
                    strDeptID = " and b.diagdept_chr in (" + strDeptID.Substring(0, strDeptID.Length - 2) + ") ";
                }
            }
            else
            {
                // A null list is replaced by an empty one, so the parameter count and binding loop
                // below add nothing for departments.
                p_lstDeptid = new List<clsDepartmentVO>();
            }

            //sql
            strSql = @"select d.empno_chr,
       d.lastname_vchr, 
       f.registertypename_vchr, 
       count(*) as rcount
  from t_opr_outpatientrecipe b,
       (select to_date(to_char(a.plandate_dat, 'yyyy-mm-dd') || ' ' ||
                       a.starttime_chr || ':00',
                       'yyyy-mm-dd hh24:mi:ss') as starttime,
               to_date(to_char(a.plandate_dat, 'yyyy-mm-dd') || ' ' ||
                       a.endtime_chr || ':00',
                       'yyyy-mm-dd hh24:mi:ss') as endtime,
               a.opdcotor_chr,
               a.registertypeid_chr
          from t_opr_opdoctorplan a
         where a.status_int = 1) c,
       t_bse_employee d,
       t_bse_registertype f,
       t_bse_deptdesc g
 where b.diagdr_chr = c.opdcotor_chr
   and b.recorddate_dat between c.starttime and c.endtime
   and b.recipeflag_int = 1
   and b.pstauts_int = 2
   and d.empid_chr = b.diagdr_chr
   and b.diagdept_chr = g.deptid_chr
   and c.registertypeid_chr = f.registertypeid_chr
   and b.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
    {0}
   " + strDeptID + @"
  group by d.empno_chr, d.lastname_vchr, f.registertypename_vchr order by d.empno_chr ";

            string strAppendWhere = string.Empty;
            List<string> lstParam = new List<string>();
            // The range covers whole days: begin at 00:00:00, end at 23:59:59. These conversions
            // are outside the try, so an unparsable date throws to the caller instead of being
            // logged.
            lstParam.Add(Convert.ToDateTime(p_strDateBegin).ToString("yyyy-MM-dd 00:00:00"));
            lstParam.Add(Convert.ToDateTime(p_strDateEnd).ToString("yyyy-MM-dd 23:59:59"));
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strAppendWhere += " and b.hjalririaid_chr = ? ";
                lstParam.Add(p_strHjalririaId);
            }

            // Only {0} is filled here, because the department clause was already joined into the
            // text. The hjalriria placeholder therefore comes before the department placeholders.
            strSql = string.Format(strSql, strAppendWhere);

            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objSqlParams;
            try
            {
                objHRPSvc = new clsHRPTableService();

                objSqlParams = null;
                // Placeholders are bound by position. In the SQL text the optional hjalriria filter
                // ({0}) comes before the department list, so dates go first, then the hjalriria id
                // if given, then one value per department. Changing the order of either part
                // breaks this match.
                objHRPSvc.CreateDatabaseParameter(lstParam.Count + p_lstDeptid.Count, out objSqlParams);
                for (int i = 0; i < lstParam.Count; i++)
                {
                    objSqlParams[i].Value = lstParam[i];
                }
                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    // Department values are placed after the date and hjalriria values. With a
                    // hjalriria id, lstParam holds three values, so the first department goes to
                    // index 3.
                    objSqlParams[lstParam.Count + i].Value = p_lstDeptid[i].strDeptID;
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, objSqlParams);

                // A negative result is returned without SetAbort.
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            return lngRes;
        }
    }
}
