/*
 * Reads outpatient charge, prescription-invoice and registration records for report screens. Each
 * method returns its results as DataTables through out parameters, plus a long status code. Every
 * method builds SQL with positional ? markers and splices optional filter clauses into it. It then
 * asks clsHRPTableService.CreateDatabaseParameter for exactly as many parameters as there are
 * markers, fills them in marker order and runs lngGetDataTableWithParameters. The methods share no
 * fields; each creates its own service object. Exceptions are logged through clsLogText and
 * swallowed, so callers learn of failure only from the returned code, and some methods also call
 * ContextUtil.SetAbort on a negative code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Linq;
using jalmeDor;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// Charge report query service.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public partial class clsSvc_ChargeReport_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 按发票号号段查询发票使用情况
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strStartInvo"></param>
        /// <param name="p_strEndInvo"></param>
        /// <param name="intFlag">0表示按门诊处方发票，1表示按挂号票据</param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_dtbRePrint"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInvoData(string p_strHjalririaId, string p_strStartInvo, string p_strEndInvo, out DataTable p_dtbResult, out DataTable p_dtbRePrint, int intFlag)
        {
            // The return value is the code of the first failed query, else of the last query run;
            // -1 means none ran.
            long lngRes = -1;
            // Both outputs start null, so on the early return below, or when intFlag is neither 0
            // nor 1, the caller gets -1 and two null tables.
            p_dtbResult = null;
            p_dtbRePrint = null;
            string strSql = string.Empty;
            // Both ends of the invoice range are required. The hjalriria id is optional and only
            // narrows the results when given.
            if (string.IsNullOrEmpty(p_strStartInvo) || string.IsNullOrEmpty(p_strEndInvo))
            {
                return lngRes;
            }

            try
            {
                // One service object is reused for both queries of whichever branch runs.
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objPar = null;
                string strHjalririaIdCriteria = string.Empty;
                // The list holds the parameter values in ? order. It is cleared and rebuilt before
                // each query, so values from one query never carry into the next.
                List<string> list = new List<string>(); 
                // intFlag 0 reads prescription invoices and reprints with type_chr '1'. intFlag 1
                // reads registration receipts and reprints with type_chr '2'. Any other value runs
                // no query.
                if (intFlag == 0)
                {
                    // The hjalriria clause is spliced into {0}, so parameters must be bound as
                    // start, end, hjalriria to match the ? order. Because of string.Format, the SQL
                    // must hold no other braces.
                    strSql = @"select t.invoiceno_vchr, a.totalsum_mny, a.type_int
  from (select distinct (m.invoiceno_vchr) from t_opr_outpatientrecipeinv m) t,
       t_opr_charge a,
       t_opr_chargedefinv b
 where t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
 and t.invoiceno_vchr between ? and ?
  {0}
 order by t.invoiceno_vchr";

                    // These resets repeat before every query in the method, so each query starts
                    // from empty variables even though they are shared.
                    objPar = null;
                    strHjalririaIdCriteria = string.Empty;
                    list.Clear();
                    list.Add(p_strStartInvo);
                    list.Add(p_strEndInvo);
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        // The spaces around the clause keep it separate from the surrounding SQL
                        // after splicing. With no hjalriria id, {0} becomes empty and only two
                        // parameters are created.
                        strHjalririaIdCriteria = " and a.hjalririaid_chr = ? ";
                        list.Add(p_strHjalririaId);
                    }

                    // Example: with a hjalriria id the final SQL has three ? marks and the list
                    // three values; without it, two and two.
                    strSql = string.Format(strSql, strHjalririaIdCriteria);
                    // The array is sized from list.Count, so the marker count and the value count
                    // stay equal whichever way the hjalriria check went.
                    objHRPSvc.CreateDatabaseParameter(list.Count, out objPar);
                    for (int i = 0; i < list.Count; i++)
                    {
                        objPar[i].Value = list[i];
                    }

                    // BETWEEN is inclusive, so invoices equal to the start or end number are
                    // returned. The distinct subquery lists each invoice number once, but the
                    // joins give one row for each charge linked to that invoice.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objPar);

                    // SetAbort only votes against the COM+ transaction, and execution continues.
                    // A failed code is kept; otherwise lngRes takes the reprint query's code.
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                    
                    #region 增加重打发票的数据

                    // Reprint rows are matched when their new printed number (repprninvono_vchr)
                    // falls in the range. The source number is returned, aliased as invoiceno_vchr
                    // so both tables share a column name.
                    strSql = @"select a.sourceinvono_vchr as invoiceno_vchr
         from t_opr_invoicerepeatprint a
        where a.type_chr = '1'             
          and a.repprninvono_vchr between ? and ?
           {0}";

                    objPar = null;
                    strHjalririaIdCriteria = string.Empty;
                    list.Clear();
                    list.Add(p_strStartInvo);
                    list.Add(p_strEndInvo);
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        strHjalririaIdCriteria = " and a.hjalririaid_chr = ? ";
                        list.Add(p_strHjalririaId);
                    }

                    // The reprint query takes the same optional clause and the same start, end,
                    // hjalriria order, rebuilt from scratch.
                    strSql = string.Format(strSql, strHjalririaIdCriteria);
                    objHRPSvc.CreateDatabaseParameter(list.Count, out objPar);
                    for (int i = 0; i < list.Count; i++)
                    {
                        objPar[i].Value = list[i];
                    }

                    // The reprint query runs even when the first query failed. Its code is held
                    // separately so that a later success cannot replace a failure code from the
                    // first query.
                    long lngRePrintRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbRePrint, objPar);
                    // Example: if the first query returns -1 and the reprint query 1, lngRes stays
                    // -1. If the first returns 1 and the reprint -1, lngRes becomes -1 and the
                    // abort vote below is cast.
                    if (lngRes >= 0)
                    {
                        lngRes = lngRePrintRes;
                    }

                    // This check catches a failure that happened only in the reprint query. A
                    // failure from the first query votes abort a second time here, which leaves
                    // the transaction outcome the same.
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }

                    #endregion
                }
                else if (intFlag == 1)
                {
                    // Each registration row gets totalsum_mny from a scalar subquery that sums its
                    // detail payments; a registration with no detail rows gets null. flag_int is
                    // aliased to type_int so callers read the same column names as in the intFlag
                    // 0 branch.
                    strSql = @"select a.invno_chr as invoiceno_vchr,
       (select sum(b.payment_mny)
          from t_opr_patientregdetail b
         where b.registerid_chr = a.registerid_chr
         group by b.registerid_chr) as totalsum_mny,a.flag_int as type_int
  from t_opr_patientregister a
 where a.invno_chr between ? and ?
   {0}
 order by a.invno_chr";

                    objPar = null;
                    strHjalririaIdCriteria = string.Empty;
                    list.Clear();
                    list.Add(p_strStartInvo);
                    list.Add(p_strEndInvo);
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        strHjalririaIdCriteria = " and a.hjalririaid_chr = ? ";
                        list.Add(p_strHjalririaId);
                    }

                    strSql = string.Format(strSql, strHjalririaIdCriteria);
                    objHRPSvc.CreateDatabaseParameter(list.Count, out objPar);
                    for (int i = 0; i < list.Count; i++)
                    {
                        objPar[i].Value = list[i];
                    }

                    // As in the intFlag 0 branch, a negative code here votes abort, but the
                    // reprint query still runs.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objPar);

                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                    #region 增加重打票据的数据

                    // The same reprint table is read with type_chr '2', matched on the reprinted
                    // number and returning the source number.
                    strSql = @"select a.sourceinvono_vchr as invoiceno_vchr
         from t_opr_invoicerepeatprint a
        where a.type_chr = '2'             
          and a.repprninvono_vchr between ? and ?
           {0}";

                    objPar = null;
                    strHjalririaIdCriteria = string.Empty;
                    list.Clear();
                    list.Add(p_strStartInvo);
                    list.Add(p_strEndInvo);
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        strHjalririaIdCriteria = " and a.hjalririaid_chr = ? ";
                        list.Add(p_strHjalririaId);
                    }

                    strSql = string.Format(strSql, strHjalririaIdCriteria);
                    objHRPSvc.CreateDatabaseParameter(list.Count, out objPar);
                    for (int i = 0; i < list.Count; i++)
                    {
                        objPar[i].Value = list[i];
                    }

                    // The same keep-the-first-failure rule as in the prescription branch decides
                    // lngRes.
                    long lngRePrintRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbRePrint, objPar);
                    if (lngRes >= 0)
                    {
                        lngRes = lngRePrintRes;
                    }

                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so lngRes keeps whatever code was last assigned.
                // An exception before any query returns -1, and the out tables keep whatever the
                // finished queries put in them.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }

            return lngRes;
        }

        /// <summary>
        /// 按医生统计开单张数
        /// 统计的是划价/挂号时间（recdate_dat）
        /// 统计的是划价完成的数据（status_int = 1 and recflag_int = 1） 及 挂号完成的数据（status_int = 1 and recflag_int = 1）
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="EmpID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOpEmpRecipeNumsNew(string p_strHjalririaId, string EmpID, string BeginDate, string EndDate,
            out DataTable dt)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            string strSql1 = string.Empty;
            // dt starts as an empty table and is passed by ref, so the summary query fills or
            // replaces it.
            dt = new DataTable();
            jalmeDor.Base.HRPService.clsHRPTableService objHRPTableService = null;
            try
            {
                objHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParameters = null;
                DataTable dt1 = null;
                string strwhere = string.Empty;
                // Only an empty string or "%" skips the doctor filter. Any other value, null
                // included, adds the recemp_chr clause and a fourth parameter.
                if (EmpID != "" && EmpID != "%")
                {
                    strwhere = "\r\n   and a.recemp_chr = ?";
                }
                List<string> chargenoList = new List<string>();
                // totalpiece is summed per doctor over charge rows joined to t_opr_reciperelation.
                // It adds 1 for type_int 1 or 3, subtracts 1 for 2 or 4, and adds 0 otherwise.
                // Example: rows with type_int 1, 3 and 2 give 1 + 1 - 1 = 1. The outer join keeps
                // charges whose doctor has no employee row, with a null name and number. The three
                // col columns start at 0 for the loop below to fill.
                strSql = @"select a.recemp_chr,
        sum(decode(a.type_int, 1, 1, 2, -1, 3, 1, 4, -1, 0)) as totalpiece,
       b.lastname_vchr,
       b.empno_chr,
       0 as colwmnum, 
       0 as colcmnum,
       0 as colopnum
  from t_opr_charge a, t_bse_employee b, t_opr_reciperelation c
 where a.recemp_chr = b.empid_chr(+)
   and a.chargeno_chr = c.chargeno_chr
   and a.status_int = 1
   and a.recflag_int = 1
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.hjalririaid_chr = ? " + strwhere + "\r\n group by a.recemp_chr, b.lastname_vchr, b.empno_chr";
                // The parameter count must equal the ? count: 3 without the doctor filter and 4
                // with it, in the order begin, end, hjalriria, doctor. The dates are strings that
                // to_date reads as yyyy-mm-dd hh24:mi:ss.
                if (strwhere != "")
                {
                    objHRPTableService.CreateDatabaseParameter(4, out objParameters);
                    objParameters[0].Value = BeginDate;
                    objParameters[1].Value = EndDate;
                    objParameters[2].Value = p_strHjalririaId;
                    objParameters[3].Value = EmpID;
                }
                else
                {
                    objHRPTableService.CreateDatabaseParameter(3, out objParameters);
                    objParameters[0].Value = BeginDate;
                    objParameters[1].Value = EndDate;
                    objParameters[2].Value = p_strHjalririaId;

                }
                //获取每个医生不同类型的数量
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt, objParameters);


                // Clearing objParameters lets the detail query get a fresh array sized for its own
                // markers.
                objParameters = null;
                // This query keeps all of the summary's filters and adds an inner join to the
                // prescription item table. It returns one row per item, sorted so that rows of the
                // same charge and prescription sit next to each other.
                strSql1 = @"select c.outpatrecipeid_chr, c.recipetype_int, a.recemp_chr, a.chargeno_chr, a.type_int
  from t_opr_oprecipeitemde c, t_opr_reciperelation b, t_opr_charge a
 where c.outpatrecipeid_chr = b.outpatrecipeid_chr      
   and a.chargeno_chr = b.chargeno_chr
   and a.status_int = 1
   and a.recflag_int = 1
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.hjalririaid_chr = ? 
    " + strwhere + " \r\n   order by a.chargeno_chr, c.outpatrecipeid_chr,  c.recipetype_int ";
                if (strwhere != "")
                {
                    objHRPTableService.CreateDatabaseParameter(4, out objParameters);
                    objParameters[0].Value = BeginDate;
                    objParameters[1].Value = EndDate;
                    objParameters[2].Value = p_strHjalririaId;
                    objParameters[3].Value = EmpID;
                }
                else
                {
                    objHRPTableService.CreateDatabaseParameter(3, out objParameters);
                    objParameters[0].Value = BeginDate;
                    objParameters[1].Value = EndDate;
                    objParameters[2].Value = p_strHjalririaId;
                }
                //进行划价/挂号信息明细查询
                long lngDetailRes = objHRPTableService.lngGetDataTableWithParameters(strSql1, ref dt1, objParameters);
                // The detail query's code replaces lngRes only when the summary succeeded, so the
                // first failure is the one returned.
                if (lngRes >= 0)
                {
                    lngRes = lngDetailRes;
                }

                DataRow drTemp = null;
                chargenoList.Clear();

                //处理数据
                foreach (DataRow drDetail in dt1.Rows)
                {
                    //处方或者挂号号
                    string tempOne = drDetail["chargeno_chr"].ToString() + drDetail["outpatrecipeid_chr"].ToString();
                    // The key joins the charge number and the prescription id, so a prescription
                    // with several item rows is counted once. Within each prescription the rows
                    // are sorted by recipetype_int, so the first row in that order decides which
                    // counter below moves.
                    if (chargenoList.Contains(tempOne))
                    {
                        continue;
                    }
                    else
                    {
                        chargenoList.Add(tempOne);
                    }

                    try
                    {
                        // The doctor's summary row is found by recemp_chr, and the counts are
                        // written straight into it. When no row matches, indexing [0] throws, and
                        // the catch turns that into skipping this detail row.
                        drTemp = dt.Select("recemp_chr = '" + drDetail["recemp_chr"].ToString() + "'")[0];
                    }
                    catch
                    {
                        continue;
                    }
                    // intType stays 0 for any type_int other than 1 to 4, so such rows are
                    // deduplicated but change no count. The mapping matches the decode in the
                    // summary query.
                    int intType = 0;

                    if (drDetail["type_int"].ToString().Trim() == "1" || drDetail["type_int"].ToString().Trim() == "3")
                    {
                        intType = 1;
                    }
                    else if (drDetail["type_int"].ToString().Trim() == "2" || drDetail["type_int"].ToString().Trim() == "4")
                    {
                        intType = -1;
                    }

                    // Exactly one of the three counters moves per prescription: "0001" goes to
                    // colwmnum, "0002" to colcmnum, and any other value, including a null cell, to
                    // colopnum. Example: a type_int 1 prescription of "0001" and a type_int 2
                    // prescription of "0002" leave that doctor with colwmnum 1 and colcmnum -1.
                    if (drDetail["recipetype_int"].ToString() == "0001")
                    {
                        //西药或中成药处方
                        decimal a = 0;
                        // If the cell cannot be read as a number, TryParse sets a to 0, so the
                        // counter restarts from 0 rather than throwing.
                        decimal.TryParse(drTemp["colwmnum"].ToString().Trim(), out a);
                        drTemp["colwmnum"] = a + intType;
                    }
                    else if (drDetail["recipetype_int"].ToString() == "0002")
                    {
                        //草药处方
                        decimal a = 0;
                        decimal.TryParse(drTemp["colcmnum"].ToString().Trim(), out a);
                        drTemp["colcmnum"] = a + intType;
                    }
                    else
                    {
                        //其它处方，挂号
                        decimal a = 0;
                        decimal.TryParse(drTemp["colopnum"].ToString().Trim(), out a);
                        drTemp["colopnum"] = a + intType;
                    }
                }

                // AcceptChanges marks the edited summary rows as unchanged, so the table returned
                // carries the counts as plain current values.
                dt.AcceptChanges();
                // The detail table and the key list serve only the counting above and are released
                // here.
                dt1.Clear(); dt1.Dispose(); dt1 = null;
                chargenoList.Clear(); chargenoList = null;
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                // Exceptions are logged, not rethrown. lngRes keeps the code of the first failed
                // query, else of the last query that finished, or 0 if none did.
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                // The service is disposed and a garbage collection is forced on every call,
                // whether or not a query failed.
                objHRPTableService.Dispose();
                objHRPTableService = null;
                GC.Collect();
            }

            return lngRes;
        }

        /// <summary>
        /// 按操作员统计挂号收费员轧帐统计表数据
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strOperatorId"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisterStatData(string p_strHjalririaId, string p_strOperatorId, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult)
        {
            // lngRes is set only by the single query at the end. An exception before it, such as
            // Trim on a null operator id, is logged, and the method returns 0 with p_dtbResult
            // still null.
            long lngRes = 0;
            p_dtbResult = null;
            string strSQL = string.Empty;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            IDataParameter[] objPar = null;
            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                int intPar;
                // An operator id that is blank after trimming counts as no filter, and the SQL
                // without the operator markers is used instead.
                if (p_strOperatorId.Trim().Length > 0)
                {
                    // Both halves read balanced registrations (balanceemp_chr set) with
                    // balance_dat inside the inclusive range. The first half takes rows with no
                    // returnemp_chr and credits them to the registering employee. The second takes
                    // rows with a returnemp_chr and credits them to that employee; both report the
                    // employee as empid_chr. The payment_mny and payment_mny * discount_dec
                    // subqueries pick detail rows by chargeid_chr and yield null where no such
                    // detail exists.
                    strSQL = @"
                        select a.registerid_chr,
                               a.invno_chr,
                               a.flag_int,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '001') as rpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '002') as dpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '003') as gpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '004') as cpayment_mny,

                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '001') as rcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '002') as dcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '003') as gcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '004') as ccharge,
                               a.registeremp_chr as empid_chr,
                               b.lastname_vchr,a.recorddate_dat
                        from t_opr_patientregister    a,
                             t_bse_employee           b
                        where a.registeremp_chr = b.empid_chr(+)
                          and a.balanceemp_chr is not null
                          and a.returnemp_chr is null 
                          and a.registeremp_chr = ?    
                          and a.balance_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                          and a.balance_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           {0}
                     union all

                        select a.registerid_chr,
                               a.invno_chr,
                               a.flag_int,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '001') as rpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '002') as dpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '003') as gpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '004') as cpayment_mny,

                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '001') as rcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '002') as dcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '003') as gcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '004') as ccharge,
                               a.returnemp_chr as empid_chr,
                               b.lastname_vchr,a.recorddate_dat
                        from t_opr_patientregister    a,
                             t_bse_employee           b
                        where a.returnemp_chr = b.empid_chr(+)
                          and a.balanceemp_chr is not null
                          and a.returnemp_chr is not null    
                          and a.returnemp_chr = ?
                          and a.balance_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                          and a.balance_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           {1}
                    order by invno_chr asc";

                    // Values go in the order the ? marks appear: operator, start, end and the
                    // optional hjalriria for the first branch, then the same four again for the
                    // second. {0} and {1} each get their own hjalriria clause so the counts line
                    // up.
                    List<string> listPar = new List<string>();
                    // Example: with a hjalriria id the list runs operator, start, end, hjalriria,
                    // operator, start, end, hjalriria, eight values for eight markers. Without it,
                    // six values for six markers.
                    listPar.Add(p_strOperatorId);
                    listPar.Add(p_strStartDate);
                    listPar.Add(p_strEndDate);

                    string strHjalririaId = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        strHjalririaId += " and a.hjalririaid_chr = ? ";
                        listPar.Add(p_strHjalririaId);
                    }

                    listPar.Add(p_strOperatorId);
                    listPar.Add(p_strStartDate);
                    listPar.Add(p_strEndDate);

                    string strHjalririaId1 = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        strHjalririaId1 += " and a.hjalririaid_chr = ? ";
                        listPar.Add(p_strHjalririaId);
                    }

                    // {0} lands in the registering half and {1} in the returning half, matching
                    // the order in which values were added to listPar.
                    strSQL = string.Format(strSQL, strHjalririaId, strHjalririaId1);

                    // intPar is read after all adds, so the parameter array is sized for the final
                    // SQL.
                    intPar = listPar.Count;
                    objHRPSvc.CreateDatabaseParameter(intPar, out objPar);
                    for (int i = 0; i < intPar; i++)
                    {
                        objPar[i].Value = listPar[i];
                    }
                }
                else
                {
                    // This is the same pair of halves without the operator condition. Without an
                    // operator filter, every balanced registration falls in exactly one half, and
                    // empid_chr still tells which employee each row belongs to.
                    strSQL = @"
                        select a.registerid_chr,
                               a.invno_chr,
                               a.flag_int,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '001') as rpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '002') as dpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '003') as gpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '004') as cpayment_mny,

                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '001') as rcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '002') as dcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '003') as gcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.chargeid_chr = '004') as ccharge,
                               a.registeremp_chr as empid_chr,
                               b.lastname_vchr,a.recorddate_dat
                       from t_opr_patientregister    a,
                            t_bse_employee           b
                       where a.registeremp_chr = b.empid_chr(+)
                         and a.balanceemp_chr is not null
                         and a.returnemp_chr is null     
                         and a.balance_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                         and a.balance_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           {0}
                     union all

                      select a.registerid_chr,
                             a.invno_chr,
                             a.flag_int,
                             (select payment_mny 
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                and d.chargeid_chr = '001') as rpayment_mny,
                             (select payment_mny 
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                and d.chargeid_chr = '002') as dpayment_mny,
                             (select payment_mny 
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                and d.chargeid_chr = '003') as gpayment_mny,
                             (select payment_mny 
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                and d.chargeid_chr = '004') as cpayment_mny,

                             (select payment_mny * discount_dec
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                and d.chargeid_chr = '001') as rcharge,
                             (select payment_mny * discount_dec
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                and d.chargeid_chr = '002') as dcharge,
                             (select payment_mny * discount_dec
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                and d.chargeid_chr = '003') as gcharge,
                             (select payment_mny * discount_dec
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                and d.chargeid_chr = '004') as ccharge,
                             a.returnemp_chr as empid_chr,
                             b.lastname_vchr,a.recorddate_dat
                        from t_opr_patientregister    a,
                             t_bse_employee           b
                        where a.returnemp_chr = b.empid_chr(+)
                          and a.balanceemp_chr is not null
                          and a.returnemp_chr is not null     
                          and a.balance_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                          and a.balance_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           {1}
                        order by invno_chr asc";

                    // This is the same layout without the operator: start, end and the optional
                    // hjalriria, twice.
                    List<string> listPar = new List<string>();
                    // Example: with a hjalriria id the values run start, end, hjalriria, start,
                    // end, hjalriria; without it, start, end, start, end.
                    listPar.Add(p_strStartDate);
                    listPar.Add(p_strEndDate);

                    string strHjalririaId = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        strHjalririaId += " and a.hjalririaid_chr = ? ";
                        listPar.Add(p_strHjalririaId);
                    }

                    listPar.Add(p_strStartDate);
                    listPar.Add(p_strEndDate);

                    string strHjalririaId1 = string.Empty;
                    if (!string.IsNullOrEmpty(p_strHjalririaId))
                    {
                        strHjalririaId1 += " and a.hjalririaid_chr = ? ";
                        listPar.Add(p_strHjalririaId);
                    }

                    strSQL = string.Format(strSQL, strHjalririaId, strHjalririaId1);

                    intPar = listPar.Count;
                    objHRPSvc.CreateDatabaseParameter(intPar, out objPar);
                    for (int i = 0; i < intPar; i++)
                    {
                        objPar[i].Value = listPar[i];
                    }
                }

                // One call runs whichever SQL was built, and its code is the method's return
                // value. No abort vote is cast on a negative code.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_dtbResult, objPar);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                // The null check covers an exception thrown by the service constructor, when there
                // is nothing to dispose.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 挂号票据重打统计
        /// 统计的是已轧帐且未退号的挂号数据（balance_dat）
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strOperatorId"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisterBillReprintByDate(string p_strHjalririaId, string p_strOperatorId, string p_strStartDate, string p_strEndDate, out DataTable p_dtResult)
        {
            long lngRes = 0;
            // p_dtResult starts as an empty table and is passed by ref to the query, which fills
            // or replaces it.
            p_dtResult = new DataTable();
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                // A reprint counts only if its type_chr is 2 and its printstatus_int is 0. Its
                // source invoice must also belong to a registration that is balanced, not
                // returned, and balanced inside the inclusive date range.
                string strSql = @"select a.sourceinvono_vchr,
                                   a.repprninvono_vchr,
                                   a.printemp_chr
                            from t_opr_invoicerepeatprint a,t_opr_patientregister b
                            where a.sourceinvono_vchr = b.invno_chr
                              and a.type_chr = 2
                              and a.printstatus_int = 0
                              and b.balanceemp_chr is not null
                              and b.returnemp_chr is null      
                              and b.balance_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                              and b.balance_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               {0}";

                // This string collects both the operator clause and the hjalriria clause. The
                // appends and the parameter adds must stay in the same order, operator before
                // hjalriria.
                string strHjalririaId = string.Empty;
                // The two dates are always the first two values, because their markers come before
                // {0} in the SQL.
                List<string> objListPar = new List<string>();
                objListPar.Add(p_strStartDate);
                objListPar.Add(p_strEndDate);


                // The operator filter here is on printemp_chr, the employee who printed the
                // reprint. Example: with both filters given, the values run start, end, operator,
                // hjalriria; with only the hjalriria id, start, end, hjalriria.
                if (!string.IsNullOrEmpty(p_strOperatorId))
                {
                    strHjalririaId += " and a.printemp_chr = ? ";
                    objListPar.Add(p_strOperatorId);
                }

                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    strHjalririaId += " and a.hjalririaid_chr = ? ";
                    objListPar.Add(p_strHjalririaId);
                }

                strSql = string.Format(strSql, strHjalririaId);

                IDataParameter[] objPar = null;
                int intCount = objListPar.Count;
                objHRPSvc.CreateDatabaseParameter(intCount, out objPar);
                for (int i = 0; i < intCount; i++)
                {
                    objPar[i].Value = objListPar[i];
                }

                // A failed query is returned as its code without an abort vote. An exception is
                // logged and leaves lngRes at 0.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult, objPar);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 按日期统计费用－按小组
        /// </summary>
        [AutoComplete]
        public long m_lngFindInvoiceStatDetail(String strBeginDate, String strEndDate, out DataTable dtResult, out DataTable dtbInvoice, out DataTable dtCharge)
        {
            // lngRes is 0 unless a call below assigns it, so an input that DateTime.Parse rejects
            // returns 0 with all three tables null.
            long lngRes = 0;
            dtResult = null;
            dtbInvoice = null;
            dtCharge = null;
            // There is no hjalriria filter here, so the totals cover all hjalririas. Only categories
            // with flag_int 1 are summed.
            string strSql = @"select d.sortcode_int, d.typename_vchr, sum(c.tolfee_mny) as tolfee_mny
                              from t_opr_outpatientrecipeinv   a,
                                   t_opr_reciperelation        b,
                                   t_opr_outpatientrecipesumde c,
                                   t_bse_chargeitemextype      d
                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                               and b.chargeno_chr = c.chargeno_chr
                               and c.itemcatid_chr = d.typeid_chr
                               and d.flag_int = 1
                        and a.recorddate_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss')
                             group by d.sortcode_int, d.typename_vchr ";
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPService = new jalmeDor.Base.HRPService.clsHRPTableService();

                IDataParameter[] objParameters;

                objHRPService.CreateDatabaseParameter(2, out objParameters);
                // Only the date part of each input is kept. The range runs from the start day at
                // 00:00:00 to the end day at 23:59:59, so both whole days are included.
                objParameters[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objParameters[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");

                // The fees are summed per category sort code and name, giving one row per category
                // that has matching recipe invoices in range.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref dtResult, objParameters);
                // The grouped query's code is replaced by the code from m_lngGetInvoiceByDate, so
                // only that code reaches the abort check and the caller. That call receives the
                // raw date strings and fills dtbInvoice and dtCharge.
                lngRes = m_lngGetInvoiceByDate(strBeginDate, strEndDate, out dtbInvoice, out dtCharge);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging, so the caller sees the last assigned
                // code and whatever tables were set before the failure.
                jalmeDor.Pub.Utility.clsLogText objLoger = new jalmeDor.Pub.Utility. clsLogText();

                objLoger.LogError(ex);
            }

            return lngRes;
        }
    }
}
