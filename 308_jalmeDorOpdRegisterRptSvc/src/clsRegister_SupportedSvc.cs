/*
 * Reads patient registration, refund, reprint, charge-detail and insurance tables to build
 * per-employee settlement lists and totals, plus a unit list and a VIP card top-up log. Every
 * method follows the same path. It creates its own clsHRPTableService, fills an IDataParameter
 * array whose entries match the SQL's ? marks one for one and in order, and runs
 * lngGetDataTableWithParameters. It then logs caught exceptions through clsLogText and disposes
 * the service. Unbalanced rows (balance_dat is null) feed the current-shift methods, while rows
 * balanced within a date range feed the history methods. The class keeps no fields of its own, and
 * each method returns the result of its last completed query call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using System.Data;
using Microsoft.Win32;  
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Rpt.Svc
{
    /// <summary>
    /// Runs under COM+ with TransactionOption.Supported, so each call joins a caller's transaction
    /// when one exists and runs without one otherwise. Object pooling reuses instances, which suits
    /// a class whose methods hold all per-call data in locals. Each [AutoComplete] method votes to
    /// complete when it returns normally and to abort when an exception leaves it. A query failure
    /// caught inside a try block is logged, so that method still returns normally.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRegister_SupportedSvc : clsMiddleTierBase
    {
        #region 操作员登记交账
        /// <summary>
        /// 查询操作员相关信息
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="EmpID">工号</param>
        /// <param name="dt">操作员相关信息集</param>
        /// <returns>小于0表示操作失败</returns>
        [AutoComplete]
        public long m_lngGetRegisterInvoInfo(string p_strHjalririaId, string EmpID, string p_strBeginDate, string p_strEndDate, int Flag, string p_strHjalririaID, out DataTable dt, int p_intDiffDate)
        {
            // Returns invoice number, flag and employee rows for one employee. With Flag 0 it
            // returns still-unbalanced rows in a look-back window; with Flag 1 it returns rows
            // that employee balanced in a range. Reprint rows carry the constant flag 9 so a
            // caller can tell them from register rows, whose flag comes from flag_int. lngRes
            // starts at 0 and changes only when the query call returns.
            long lngRes = 0;
            dt = new DataTable();
            string strEntityName = "";
            clsHRPTableService s_objHRPTableService = new clsHRPTableService();
            IDataParameter[] prbParam = null;
            // Only Flag 0 and Flag 1 set the SQL text and the parameter array. Any other Flag
            // leaves strEntityName empty and prbParam null, and the query call below still runs
            // with them.
            if (Flag == 0)
            {
                //0：本次登记交账
                p_strEndDate = p_strBeginDate;
                // Flag 0 treats p_strBeginDate as the end of the window and looks back
                // p_intDiffDate days from it. Example: a begin string at 18:00 with p_intDiffDate
                // 2 gives a window from 18:00 two days earlier up to that same 18:00, inclusive at
                // both ends because of between. With p_intDiffDate 0 both bounds are equal, so
                // only rows stamped at that exact second match. The parse runs outside the try, so
                // an unreadable string throws to the caller instead of being logged.
                DateTime start = Convert.ToDateTime(p_strBeginDate);
                start = start.AddDays(-p_intDiffDate);
                // The recomputed lower bound is written in yyyy-MM-dd HH:mm:ss to match the
                // to_date mask. The upper bound is the caller's string unchanged, so that string
                // must already fit the same mask.
                p_strBeginDate = start.ToString("yyyy-MM-dd HH:mm:ss");

                // The SQL has three union all branches. The first takes flag 1 or 2 rows matched
                // on registeremp_chr and registerdate_dat. The second takes flag 3 or 4 rows
                // matched on returnemp_chr and returndate_dat. The third takes type '2' reprints
                // joined back to their register row through seqid_chr, windowed on the register
                // date. Every branch requires balance_dat to be null, so a row drops out of this
                // list once it is balanced. union all keeps every line, so a register row and its
                // reprint each appear.
                strEntityName = @"select a.invno_chr as invono, a.flag_int as flag, a.registeremp_chr as empid 
                          from t_opr_patientregister a
                         where (a.flag_int = 1 or a.flag_int = 2) 
                           and a.hjalririaid_chr = ?
                           and a.balance_dat is null 
                           and a.registeremp_chr = ? 
                           and a.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           and a.hjalririaid_chr = ?
                        union all 
                        
                        select a.invno_chr as invono, a.flag_int as flag,  a.returnemp_chr as empid 
                          from t_opr_patientregister a
                         where (a.flag_int = 3 or a.flag_int = 4) 
                           and a.hjalririaid_chr = ?
                           and a.balance_dat is null 
                           and a.returnemp_chr = ?
                           and a.returndate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           and a.hjalririaid_chr = ?
                        union all 

                        select a.repprninvono_vchr, 9 as flag, a.printemp_chr as empid  
                          from t_opr_invoicerepeatprint a,
                               t_opr_patientregister b 
                         where a.seqid_chr = b.registerid_chr 
                           and a.type_chr = '2'  
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and b.balance_dat is null 
                           and a.printemp_chr = ? 
                           and b.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                           and b.hjalririaid_chr = ?";
                // Sixteen values, five per register branch and six for the reprint branch, bound
                // in ? order. The two hjalriria arguments differ only in case: p_strHjalririaID
                // fills indices 0 and 5, and p_strHjalririaId fills every other hjalriria slot.
                s_objHRPTableService.CreateDatabaseParameter(16, out prbParam);
                prbParam[0].Value = p_strHjalririaID;
                prbParam[1].Value = EmpID;//登记员
                // Within each branch the earlier recomputed time must come first and the unchanged
                // begin string second. between with a lower bound above the upper bound matches
                // nothing, so swapping them would empty that branch.
                prbParam[2].Value = p_strBeginDate;//下班时间
                prbParam[3].Value = p_strEndDate;//此时开始登记
                prbParam[4].Value = p_strHjalririaId;
                prbParam[5].Value = p_strHjalririaID;
                prbParam[6].Value = EmpID;//退号员
                prbParam[7].Value = p_strBeginDate;//下班时间
                prbParam[8].Value = p_strEndDate;//此时开始退号
                prbParam[9].Value = p_strHjalririaId;
                prbParam[10].Value = p_strHjalririaId;
                prbParam[11].Value = p_strHjalririaId;
                prbParam[12].Value = EmpID;//票据申请员
                prbParam[13].Value = p_strBeginDate;//下班时间
                prbParam[14].Value = p_strEndDate;//此时开始票据补打
                prbParam[15].Value = p_strHjalririaId;
            }
            else if (Flag == 1)
            {
                //1：历史数据查询
                strEntityName = @"select a.invno_chr as invono, a.flag_int as flag, a.balanceemp_chr as empid  
                          from t_opr_patientregister a
                         where a.hjalririaid_chr = ? and a.balanceemp_chr = ?
                           and (a.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                           and a.hjalririaid_chr = ?
                        union all 

                        select a.repprninvono_vchr, 9 as flag, a.printemp_chr as empid  
                          from t_opr_invoicerepeatprint a,
                               t_opr_patientregister b 
                         where a.seqid_chr = b.registerid_chr 
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and a.type_chr = '2' 
                           and b.balance_dat is not null 
                           and a.printemp_chr = ?
                           and (b.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                           and b.hjalririaid_chr = ?";

                // Eleven values. The first branch takes every flag balanced by EmpID in the range.
                // The reprint branch needs the original register to be balanced in the range, with
                // EmpID as the printer. p_strHjalririaID fills indices 0, 5 and 6, and
                // p_strHjalririaId fills 4 and 10.
                s_objHRPTableService.CreateDatabaseParameter(11, out prbParam);
                // Flag 1 uses p_strBeginDate and p_strEndDate unchanged as an inclusive
                // balance_dat range. No day offset applies, so p_intDiffDate has no effect on this
                // path. The first branch matches on balanceemp_chr, the employee who balanced the
                // row, and takes every flag value.
                prbParam[0].Value = p_strHjalririaID;
                prbParam[1].Value = EmpID;//工号
                prbParam[2].Value = p_strBeginDate;//开始时间
                prbParam[3].Value = p_strEndDate;//结束时间
                prbParam[4].Value = p_strHjalririaId;
                prbParam[5].Value = p_strHjalririaID;
                prbParam[6].Value = p_strHjalririaID;
                prbParam[7].Value = EmpID;//工号
                prbParam[8].Value = p_strBeginDate;//开始时间
                prbParam[9].Value = p_strEndDate;//结束时间
                prbParam[10].Value = p_strHjalririaId;
      
            }
            // Only the query call is guarded. A failure is logged through clsLogText and the
            // method still returns, with lngRes still 0 and dt as last set.
            try
            {
                lngRes = s_objHRPTableService.lngGetDataTableWithParameters(strEntityName, ref dt, prbParam);
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }
            finally
            {
                // The finally block disposes the service whether or not the query threw, so no
                // connection object outlives this call.
                s_objHRPTableService.Dispose();
                s_objHRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据日期获取收费员收费信息
        /// </summary>
        /// <param name="p_strHjalririaID">院区ID</param>
        /// <param name="dtTolSource">返回收费明细</param>
        /// <param name="date">结束日期</param>
        /// <param name="strempno">工号</param>
        /// <param name="dtRestoreDetail">返回退号明细</param>
        /// <returns>>0表示操作成功</returns>
        [AutoComplete]
        public long m_lngEndReport(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtTolSource, string date, string strempno, string strHjalririaId, out DataTable dtRestoreDetail, int p_intDeffDay)
        {
            // Builds the current-shift hand-over for one employee. dtTolSource receives unbalanced
            // registrations in the shift window and flag 4 rows returned up to its end.
            // dtRestoreDetail receives unbalanced flag 3 rows up to the given date. Both tables
            // are then widened with one name_ and payment_ column pair per active charge type,
            // filled by one extra detail query per row, so round-trips grow with the number of
            // rows. The window ends at date and starts p_intDeffDay days earlier.
            long lngRes = 0;

            dtRestoreDetail = new DataTable();
            dtTolSource = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            IDataParameter[] prmPass = null;

            string strSql = "";
            string contryparam = objHRPTableService.m_strGetSysParaValue("1006", strHjalririaId);

            strSql = string.Empty;
            // date is parsed outside any try, so a string Convert.ToDateTime cannot read throws to
            // the caller. Example: date at 17:30 with p_intDeffDay 1 gives strbegin at 17:30 the
            // previous day and strend at 17:30 that day, both rewritten to fit the to_date mask.
            DateTime dtddate = Convert.ToDateTime(date);
            string strbegin = dtddate.AddDays(-p_intDeffDay).ToString("yyyy-MM-dd HH:mm:ss");
            string strend = dtddate.ToString("yyyy-MM-dd HH:mm:ss");

            // The bracket relies on SQL precedence, where and binds tighter than or. It reads as
            // (registered by the employee in the window with flag_int up to 2) or (returned by the
            // employee on or before strend with flag_int 4). Outside the bracket every row must
            // still be unbalanced, and every joined table must carry the given hjalriria id.
            // Employee c is outer-joined on diagdoctor_chr, so a register with no matching doctor
            // still appears with an empty lastname_vchr.
            strSql = @"select a.registerid_chr, a.registerdate_dat, a.flag_int, a.registerno_chr,
                                     a.invno_chr, g.lastname_vchr as patientname, f.paytypename_vchr,
                                     c.lastname_vchr, e.deptname_vchr
                                from t_opr_patientregister a,
                                     t_bse_patientpaytype b,
                                     t_bse_employee c,
                                     t_bse_patient g,
                                     t_bse_patientpaytype f,
                                     t_bse_patientidx d,
                                     t_bse_deptdesc e
                               where a.paytypeid_chr = b.paytypeid_chr
                                 and a.diagdoctor_chr = c.empid_chr(+)
                                 and a.patientid_chr = d.patientid_chr
                                 and a.diagdept_chr = e.deptid_chr
                                 and a.patientid_chr = g.patientid_chr
                                 and a.paytypeid_chr = f.paytypeid_chr
                                 and (       a.registeremp_chr = ?
                                         and a.registerdate_dat between  to_date (?, 'yyyy-mm-dd hh24:mi:ss') and to_date (?, 'yyyy-mm-dd hh24:mi:ss') 
                                         and a.flag_int <= 2
                                      or     a.returnemp_chr = ?
                                         and a.returndate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                         and a.flag_int = 4
                                     )
                                 and a.balance_dat is null
                                 and b.hjalririaid_chr = ?
                                 and c.hjalririaid_chr(+) = ?
                                 and d.hjalririaid_chr = ?
                                 and g.hjalririaid_chr = ?
                                 and e.hjalririaid_chr = ?
                                 and f.hjalririaid_chr = ?
                                 and a.hjalririaid_chr=?";

            prmPass = null;
            // Twelve values in ? order: employee, start, end, employee, end, six hjalriria ids for
            // b, c, d, g, e and f, and strHjalririaId for a.
            objHRPTableService.CreateDatabaseParameter(12, out prmPass);
            prmPass[0].Value = strempno;
            prmPass[1].Value = strbegin;
            prmPass[2].Value = strend;
            prmPass[3].Value = strempno;
            prmPass[4].Value = strend;
            prmPass[5].Value = p_strHjalririaID;
            prmPass[6].Value = p_strHjalririaID;
            prmPass[7].Value = p_strHjalririaID;
            prmPass[8].Value = p_strHjalririaID;
            prmPass[9].Value = p_strHjalririaID;
            prmPass[10].Value = p_strHjalririaID;
            prmPass[11].Value = strHjalririaId;



            // Only the main query sits in this try. The charge-type load and the per-row detail
            // queries that follow run outside any try, so an exception there propagates to the
            // caller unlogged.
            try
            {
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtTolSource, prmPass);
                
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }

            // p_dtbResult2 receives the charge-type list that drives the extra columns of both
            // result tables. SchategoryDt receives each register's detail rows in turn.
            DataTable SchategoryDt = null;
            DataTable p_dtbResult2 = null;

            // Loads the active charge types for the hjalriria. The detail queries below apply the
            // same isusing_num = 1 filter, which keeps the column set and the returned detail
            // types in step.
            strSql = @"select t.chargeid_chr,t.chargename_chr
                              from t_bse_registerchargetype t
                             where t.isusing_num = 1
                             and t.hjalririaid_chr = ?";
            prmPass = null;
              objHRPTableService.CreateDatabaseParameter(1, out prmPass);
              prmPass[0].Value = p_strHjalririaID;
              lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbResult2, prmPass);
              // Sorting the view by chargeid_chr and copying it with ToTable fixes the column
              // order. Example: active types 003, 001 and 002 produce name_001, payment_001,
              // name_002, payment_002, name_003 and payment_003 in that order. The sort compares
              // text, so an id 10 sorts before an id 9.
              p_dtbResult2.DefaultView.Sort = "chargeid_chr";
              p_dtbResult2 = p_dtbResult2.DefaultView.ToTable();

            // Columns.Add with only a name creates string columns, so amounts are kept as text.
            // The columns are added after the main query filled the table, so every row starts
            // with DBNull in them until the loop below writes values. A trimmed chargeid that
            // repeats an existing column name makes Columns.Add throw.
            foreach (DataRow row in p_dtbResult2.Rows)
            {
                dtTolSource.Columns.Add("name_" + row["chargeid_chr"].ToString().Trim());
                dtTolSource.Columns.Add("payment_" + row["chargeid_chr"].ToString().Trim());
            }

            // This runs one detail query per register row. The outer join runs from the
            // charge-type table, so every active type for the hjalriria comes back even when this
            // register has no detail for it. Such a type gets its name and an empty payment,
            // because DBNull.ToString() is "". Only active types come back, and the columns were
            // built from that same list, so every name_ and payment_ lookup below exists.
            foreach (DataRow row in dtTolSource.Rows)
            {
                // payment is payment_mny times discount_dec, computed in the database. Example:
                // 20.00 with discount 0.50 gives 10.00, which is then written as trimmed text into
                // that charge id's payment_ column.
                strSql = @"select prd.payment_mny * prd.discount_dec payment,
                                       prd.discount_dec,
                                       rct.chargeid_chr,
                                       rct.chargename_chr
                                  from t_opr_patientregdetail prd, t_bse_registerchargetype rct
                                 where prd.chargeid_chr(+) = rct.chargeid_chr
                                   and rct.isusing_num = 1
                                   and prd.registerid_chr(+) = ?
                                   and rct.hjalririaid_chr = ?
                                   and prd.hjalririaid_chr(+) = ?";

                prmPass = null;
                objHRPTableService.CreateDatabaseParameter(3, out prmPass);
                // The register id comes from the row being filled, trimmed. The two hjalriria
                // values bind the charge-type table and the outer-joined detail table.
                prmPass[0].Value = row["registerid_chr"].ToString().Trim();
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref SchategoryDt, prmPass);
                // Each detail row writes into the columns named by its charge id. If a register
                // has two detail rows with the same charge id, the later one overwrites the
                // earlier in the same cell.
                foreach (DataRow row2 in SchategoryDt.Rows)
                {
                    row["payment_" + row2["chargeid_chr"].ToString().Trim()] = row2["payment"].ToString().Trim();
                    row["name_" + row2["chargeid_chr"].ToString().Trim()] = row2["chargename_chr"].ToString().Trim();
                }
            }


//退号明细

            strSql = @"select a.registerid_chr, a.registerdate_dat, a.registerno_chr, a.invno_chr,
                              g.lastname_vchr as patientname, f.paytypename_vchr, c.lastname_vchr,
                              e.deptname_vchr,
                              a.recorddate_dat
                         from t_opr_patientregister a,
                              t_bse_patientpaytype b,
                              t_bse_employee c,
                              t_bse_patient g,
                              t_bse_patientpaytype f,
                              t_bse_patientidx d,
                              t_bse_deptdesc e
                        where a.paytypeid_chr = b.paytypeid_chr
                          and a.registeremp_chr = c.empid_chr(+)
                          and a.patientid_chr = d.patientid_chr
                          and a.diagdept_chr = e.deptid_chr
                          and a.patientid_chr = g.patientid_chr
                          and a.paytypeid_chr = f.paytypeid_chr
                          and a.returnemp_chr = ?
                          and a.balance_dat is null
                          and a.flag_int = 3
                          and a.returndate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                          and b.hjalririaid_chr = ?
                          and c.hjalririaid_chr(+) = ?
                          and d.hjalririaid_chr = ?
                          and g.hjalririaid_chr = ?
                          and e.hjalririaid_chr = ?
                          and f.hjalririaid_chr = ?
                          and a.hjalririaid_chr=?";

            // Nine values. Index 1 is the caller's date string as given, so it must already match
            // the yyyy-mm-dd hh24:mi:ss mask. It is followed by six hjalriria ids and
            // strHjalririaId.
            prmPass = null;
            // The refund list takes flag 3 rows whose returnemp_chr is the employee and whose
            // returndate_dat is on or before the raw date, with no lower bound. It therefore
            // covers every unbalanced refund by that employee up to the cut-off, whatever
            // p_intDeffDay is. Here c joins on registeremp_chr, so lastname_vchr names the
            // registering employee rather than the diagnosing doctor shown in the main list.
            objHRPTableService.CreateDatabaseParameter(9, out prmPass);
            prmPass[0].Value = strempno;
            prmPass[1].Value = date;
            prmPass[2].Value = p_strHjalririaID;
            prmPass[3].Value = p_strHjalririaID;
            prmPass[4].Value = p_strHjalririaID;
            prmPass[5].Value = p_strHjalririaID;
            prmPass[6].Value = p_strHjalririaID;
            prmPass[7].Value = p_strHjalririaID;
            prmPass[8].Value = strHjalririaId;


            // This try covers the refund query, its extra columns and its detail loop. A failure
            // anywhere in them is logged, and the finally block then disposes the service.
            try
            {
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtRestoreDetail, prmPass);
                // The refund table gets the same sorted name_ and payment_ pairs from the
                // charge-type list loaded earlier, so both result tables share one column layout.
                foreach (DataRow row in p_dtbResult2.Rows)
                {
                    dtRestoreDetail.Columns.Add("name_" + row["chargeid_chr"].ToString().Trim());
                    dtRestoreDetail.Columns.Add("payment_" + row["chargeid_chr"].ToString().Trim());
                }
                foreach (DataRow row in dtRestoreDetail.Rows)
                {
                    // Unlike the main list, this detail query is an inner join, so only charge
                    // types that have a detail row for the register come back. Columns for the
                    // other types stay DBNull instead of receiving a name and an empty payment.
                    strSql = @"select prd.payment_mny * prd.discount_dec payment,
                                       prd.discount_dec,
                                       rct.chargeid_chr,
                                       rct.chargename_chr
                                  from t_opr_patientregdetail prd, t_bse_registerchargetype rct
                                 where prd.chargeid_chr = rct.chargeid_chr
                                   and prd.hjalririaid_chr = rct.hjalririaid_chr
                                   and rct.isusing_num = 1
                                   and prd.registerid_chr = ?
                                   and prd.hjalririaid_chr = ?";

                    SchategoryDt = null;
                    prmPass = null;
                    objHRPTableService.CreateDatabaseParameter(2, out prmPass);
                    prmPass[0].Value = row["registerid_chr"].ToString().Trim();
                    prmPass[1].Value = p_strHjalririaID;
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref SchategoryDt, prmPass);
                    foreach (DataRow row2 in SchategoryDt.Rows)
                    {
                        row["payment_" + row2["chargeid_chr"].ToString().Trim()] = row2["payment"].ToString().Trim();
                        row["name_" + row2["chargeid_chr"].ToString().Trim()] = row2["chargename_chr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            // The value returned comes from the last query call that completed. For a non-empty
            // refund list that is the last detail query, not the main list.
            return lngRes;
        }

        /// <summary>
        /// 根据日期获取收费员收费信息
        /// </summary>
        /// <param name="dtTolSource">返回收费明细</param>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="strempno">工号</param>
        /// <param name="p_strHjalririaID">院区ID</param>
        /// <param name="dtRestoreDetail">返回退号明细</param>
        /// <returns>>0表示操作成功</returns>
        [AutoComplete]
        public long m_lngHistoryReport(IPrincipal p_objPrincipal, out DataTable dtTolSource, string p_strBeginDate, string p_strEndDate, string strempno, string strHjalririaId, string p_strHjalririaID, out DataTable dtRestoreDetail)
        {
            // Rebuilds a past hand-over for one balancing employee. dtTolSource holds the rows
            // that employee balanced within the range, except flag 3, sorted by invoice number.
            // dtRestoreDetail holds the flag 3 rows balanced in the same range. Both tables are
            // widened with the sorted charge-type column pairs and filled row by row, as in
            // m_lngEndReport. The two dates are bound as given, so they must already fit the
            // yyyy-mm-dd hh24:mi:ss mask.
            long lngRes = 0;
            dtRestoreDetail = new DataTable();
            dtTolSource = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            string contryparam = objHRPTableService.m_strGetSysParaValue("1006", p_strHjalririaID);
            string strSql = string.Empty;

            

            //历史收费
            strSql = @"select a.registerid_chr,
                               a.registerdate_dat,
                               a.flag_int,
                               a.registerno_chr,
                               a.invno_chr,
                               g.lastname_vchr as patientname,
                               f.paytypename_vchr,
                               c.lastname_vchr,
                               e.deptname_vchr,
                               to_char(a.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invodate,
                               a.lastbalance_dat
                          from t_opr_patientregister a,
                               t_bse_patientpaytype  b,
                               t_bse_employee        c,
                               t_bse_patient         g,
                               t_bse_patientpaytype  f,
                               t_bse_patientidx      d,
                               t_bse_deptdesc        e
                         where a.paytypeid_chr = b.paytypeid_chr
                           and a.diagdoctor_chr = c.empid_chr(+)
                           and a.patientid_chr = d.patientid_chr
                           and a.diagdept_chr = e.deptid_chr
                           and a.patientid_chr = g.patientid_chr
                           and a.paytypeid_chr = f.paytypeid_chr
                           and flag_int <> 3
                          and b.hjalririaid_chr = ?
                          and c.hjalririaid_chr(+) = ?
                          and d.hjalririaid_chr = ?
                          and g.hjalririaid_chr = ?
                          and e.hjalririaid_chr = ?
                          and f.hjalririaid_chr = ?
                           and a.balanceemp_chr = ?
                           and a.hjalririaid_chr=?
                           and (a.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                         order by a.invno_chr";

            // Ten values in ? order: six hjalriria ids for b, c, d, g, e and f, then the balancing
            // employee, strHjalririaId for a, and the begin and end balance dates.
            IDataParameter[] prmPass = null;
            // invodate is recorddate_dat rendered as text by to_char, and lastbalance_dat is
            // passed through as stored. The balance_dat range is inclusive, so a row balanced
            // exactly at the end second is listed. The employee filter is balanceemp_chr, the
            // person who balanced the row, not the one who registered it.
            try
            {
                objHRPTableService.CreateDatabaseParameter(10, out prmPass);
                prmPass[0].Value = p_strHjalririaID;
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = p_strHjalririaID;
                prmPass[3].Value = p_strHjalririaID;
                prmPass[4].Value = p_strHjalririaID;
                prmPass[5].Value = p_strHjalririaID;
                prmPass[6].Value = strempno;
                prmPass[7].Value = strHjalririaId;
                prmPass[8].Value = p_strBeginDate;
                prmPass[9].Value = p_strEndDate;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtTolSource, prmPass);
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }

            DataTable SchategoryDt = null;
            DataTable p_dtbResult2 = null;
            // This is the same active charge-type load as in m_lngEndReport, keyed by
            // p_strHjalririaID and run outside any try.
            strSql = @"select t.chargeid_chr,t.chargename_chr
                              from t_bse_registerchargetype t
                             where t.isusing_num = 1
                             and t.hjalririaid_chr = ?";
            prmPass = null;
              objHRPTableService.CreateDatabaseParameter(1, out prmPass);
              prmPass[0].Value = p_strHjalririaID;
              lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbResult2, prmPass);
              p_dtbResult2.DefaultView.Sort = "chargeid_chr";
              p_dtbResult2 = p_dtbResult2.DefaultView.ToTable();

            foreach (DataRow row in p_dtbResult2.Rows)
            {
                dtTolSource.Columns.Add("name_" + row["chargeid_chr"].ToString().Trim());
                dtTolSource.Columns.Add("payment_" + row["chargeid_chr"].ToString().Trim());
            }

            // Each balanced row costs one outer-joined detail query. Every active type receives
            // its name, even when the register has no amount for it.
            foreach (DataRow row in dtTolSource.Rows)
            {
                strSql = @"select prd.payment_mny * prd.discount_dec payment,
                                       prd.discount_dec,
                                       rct.chargeid_chr,
                                       rct.chargename_chr
                                  from t_opr_patientregdetail prd, t_bse_registerchargetype rct
                                 where prd.chargeid_chr(+) = rct.chargeid_chr
                                   and rct.isusing_num = 1
                                   and prd.registerid_chr(+) = ?
                                   and rct.hjalririaid_chr = ?
                                   and prd.hjalririaid_chr(+) = ?";

                prmPass = null;
                objHRPTableService.CreateDatabaseParameter(3, out prmPass);
                prmPass[0].Value = row["registerid_chr"].ToString().Trim();
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref SchategoryDt, prmPass);
                foreach (DataRow row2 in SchategoryDt.Rows)
                {
                    row["payment_" + row2["chargeid_chr"].ToString().Trim()] = row2["payment"].ToString().Trim();
                    row["name_" + row2["chargeid_chr"].ToString().Trim()] = row2["chargename_chr"].ToString().Trim();
                }
            }


            //退号明细

            strSql = @"select a.registerid_chr,
                               a.registerdate_dat,
                               a.registerno_chr,
                               a.invno_chr,
                               g.lastname_vchr as patientname,
                               f.paytypename_vchr,
                               c.lastname_vchr,
                               e.deptname_vchr,
                               to_char(a.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invodate,
                               a.recorddate_dat
                          from t_opr_patientregister a,
                               t_bse_patientpaytype  b,
                               t_bse_employee        c,
                               t_bse_patient         g,
                               t_bse_patientpaytype  f,
                               t_bse_patientidx      d,
                               t_bse_deptdesc        e
                         where a.paytypeid_chr = b.paytypeid_chr
                           and a.registeremp_chr = c.empid_chr(+)
                           and a.patientid_chr = d.patientid_chr
                           and a.diagdept_chr = e.deptid_chr
                           and a.patientid_chr = g.patientid_chr
                           and a.paytypeid_chr = f.paytypeid_chr
                           and a.balanceemp_chr = ?
                           and a.flag_int = 3
                          and b.hjalririaid_chr = ?
                          and c.hjalririaid_chr(+) = ?
                          and d.hjalririaid_chr = ?
                          and g.hjalririaid_chr = ?
                          and e.hjalririaid_chr = ?
                          and f.hjalririaid_chr = ?
                           and a.hjalririaid_chr=?
                           and (a.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))";

            // Ten values in ? order: the balancing employee, six hjalriria ids for b, c, d, g, e
            // and f, strHjalririaId for a, and the two balance dates.
            prmPass = null;
            // The refund history keeps flag 3 rows balanced by the employee in the range. Combined
            // with the flag_int <> 3 filter of the main list, no balanced row can land in both
            // tables.
            objHRPTableService.CreateDatabaseParameter(10, out prmPass);
            prmPass[0].Value = strempno;
            prmPass[1].Value = p_strHjalririaID;
            prmPass[2].Value = p_strHjalririaID;
            prmPass[3].Value = p_strHjalririaID;
            prmPass[4].Value = p_strHjalririaID;
            prmPass[5].Value = p_strHjalririaID;
            prmPass[6].Value = p_strHjalririaID;
            prmPass[7].Value = strHjalririaId;
            prmPass[8].Value = p_strBeginDate;
            prmPass[9].Value = p_strEndDate;


            // One try covers the refund query, its column pairs and its per-row detail loop. A
            // failure in any of them is logged, and control continues to the dispose below.
            try
            {
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtRestoreDetail, prmPass);
                foreach (DataRow row in p_dtbResult2.Rows)
                {
                    dtRestoreDetail.Columns.Add("name_" + row["chargeid_chr"].ToString().Trim());
                    dtRestoreDetail.Columns.Add("payment_" + row["chargeid_chr"].ToString().Trim());
                }
                foreach (DataRow row in dtRestoreDetail.Rows)
                {
                    // This is an inner join, as in the current-shift refund list, so only types
                    // with a detail row for the register are filled.
                    strSql = @"select prd.payment_mny * prd.discount_dec payment,
                                       prd.discount_dec,
                                       rct.chargeid_chr,
                                       rct.chargename_chr
                                  from t_opr_patientregdetail prd, t_bse_registerchargetype rct
                                 where prd.chargeid_chr = rct.chargeid_chr
                                   and prd.hjalririaid_chr = rct.hjalririaid_chr
                                   and rct.isusing_num = 1
                                   and prd.registerid_chr = ?
                                   and prd.hjalririaid_chr = ?";

                    SchategoryDt = null;
                    prmPass = null;
                    objHRPTableService.CreateDatabaseParameter(2, out prmPass);
                    prmPass[0].Value = row["registerid_chr"].ToString().Trim();
                    prmPass[1].Value = p_strHjalririaID;
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref SchategoryDt, prmPass);
                    foreach (DataRow row2 in SchategoryDt.Rows)
                    {
                        row["payment_" + row2["chargeid_chr"].ToString().Trim()] = row2["payment"].ToString().Trim();
                        row["name_" + row2["chargeid_chr"].ToString().Trim()] = row2["chargename_chr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }
            objHRPTableService.Dispose();
            objHRPTableService = null;
            return lngRes;

        }


        #endregion

        #region 操作员登记交账(长沙版)

        [AutoComplete]
        public long m_lngEndReport_Obdatix(IPrincipal p_objPrincipal, out DataTable dtTolSource, string date, string strempno, string strHjalririaId, out DataTable dtRestoreDetail, int p_intDeffDay, string p_strHjalririaID, out double p_dblYbAcct)
        {
            // Builds the current-shift hand-over with fee splits computed inside SQL, so no
            // per-row detail queries or charge-type columns are needed. It also totals pooled
            // insurance amounts into p_dblYbAcct. Both tables come back with rcharge and dcharge
            // plus zero-valued placeholder columns. p_dblYbAcct starts at 0 and collects three
            // separate sums, one per set of insurance tables, each limited to a pay-type list read
            // from system parameters.
            p_dblYbAcct = 0;
            long lngRes = 0;

            dtRestoreDetail = new DataTable();
            dtTolSource = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            IDataParameter[] prmPass = null;
            string strSql = string.Empty;

            // This is the same window as m_lngEndReport: strend is date rewritten to the mask and
            // strbegin lies p_intDeffDay days earlier. The parse runs outside any try.
            DateTime dtddate = Convert.ToDateTime(date);
            string strbegin = dtddate.AddDays(-p_intDeffDay).ToString("yyyy-MM-dd HH:mm:ss");
            string strend = dtddate.ToString("yyyy-MM-dd HH:mm:ss");

            // rcharge is the single detail amount for charge id 001 with paytype_int 0, and
            // dcharge sums every other charge id with paytype_int 0. Example: details 001 at 10 x
            // 1.0, 002 at 5 x 0.5 and 003 at 3 x 1.0 give rcharge 10 and dcharge 5.5. rcharge is a
            // non-aggregated scalar subquery, so Oracle raises an error if a register has more
            // than one such 001 row. No matching rows give null, not 0. Both branches of the
            // bracket test recorddate_dat.
            strSql = @"select a.registerid_chr, a.registerdate_dat, a.flag_int, a.registerno_chr,
                                     a.invno_chr, g.lastname_vchr as patientname, f.paytypename_vchr,
                                     c.lastname_vchr, e.deptname_vchr,
                                     (select payment_mny * discount_dec
                                        from t_opr_patientregdetail d
                                       where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                         and d.chargeid_chr = '001'
                                         and d.paytype_int = 0) as rcharge,
                                     (select sum(payment_mny * discount_dec)
                                        from t_opr_patientregdetail d
                                       where d.registerid_chr = a.registerid_chr
                                         and d.hjalririaid_chr = ?
                                         and d.chargeid_chr <> '001'
                                         and d.paytype_int = 0) as dcharge,
                                     0 as gcharge,
                                     0 as ccharge,
                                     a.recorddate_dat,
                                     0 as regkangzhong,
                                     0 as diagkangzhong
                                from t_opr_patientregister a,
                                     t_bse_patientpaytype b,
                                     t_bse_employee c,
                                     t_bse_patient g,
                                     t_bse_patientpaytype f,
                                     t_bse_patientidx d,
                                     t_bse_deptdesc e
                               where a.paytypeid_chr = b.paytypeid_chr
                                 and a.diagdoctor_chr = c.empid_chr(+)
                                 and a.patientid_chr = d.patientid_chr
                                 and a.diagdept_chr = e.deptid_chr
                                 and a.patientid_chr = g.patientid_chr
                                 and a.paytypeid_chr = f.paytypeid_chr
                                 and (       a.registeremp_chr = ?
                                         and a.recorddate_dat between  to_date (?, 'yyyy-mm-dd hh24:mi:ss') and to_date (?, 'yyyy-mm-dd hh24:mi:ss') 
                                         and a.flag_int <= 2
                                      or     a.returnemp_chr = ?
                                         and a.recorddate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                         and a.flag_int = 4
                                     )
                                 and a.balance_dat is null
                                  and b.hjalririaid_chr = ?
                                  and c.hjalririaid_chr(+) = ?
                                  and d.hjalririaid_chr = ?
                                  and g.hjalririaid_chr = ?
                                  and e.hjalririaid_chr = ?
                                  and f.hjalririaid_chr = ?                   
                                 and a.hjalririaid_chr=?";

            // Fourteen values in ? order. The first two are the hjalriria id for rcharge and
            // dcharge. Then come employee, shift start, shift end, employee, shift end, six
            // hjalriria ids for b, c, d, g, e and f, and strHjalririaId for a.
            objHRPTableService.CreateDatabaseParameter(14, out prmPass);
            prmPass[0].Value = p_strHjalririaID;
            prmPass[1].Value = p_strHjalririaID;
            prmPass[2].Value = strempno;
            prmPass[3].Value = strbegin;
            prmPass[4].Value = strend;
            prmPass[5].Value = strempno;
            prmPass[6].Value = strend;
            prmPass[7].Value = p_strHjalririaID;
            prmPass[8].Value = p_strHjalririaID;
            prmPass[9].Value = p_strHjalririaID;
            prmPass[10].Value = p_strHjalririaID;
            prmPass[11].Value = p_strHjalririaID;
            prmPass[12].Value = p_strHjalririaID;
            prmPass[13].Value = strHjalririaId;

            try
            {
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtTolSource, prmPass);
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }

            // The refund list uses the same fee subqueries. It keeps unbalanced flag 3 rows
            // returned by the employee whose recorddate_dat is on or before the raw date string,
            // and joins c on registeremp_chr. It has no lower bound, so p_intDeffDay does not
            // limit it.
            strSql = @"select a.registerid_chr, a.registerdate_dat, a.registerno_chr, a.invno_chr,
                              g.lastname_vchr as patientname, f.paytypename_vchr, c.lastname_vchr,
                              e.deptname_vchr,
                              (select payment_mny * discount_dec
                                 from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '001'
                                  and d.paytype_int = 0) as rcharge,
                              (select sum(payment_mny * discount_dec)
                                 from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr <> '001'
                                  and d.paytype_int = 0) as dcharge,
                              0 as gcharge,
                              0 as ccharge,
                              a.recorddate_dat
                         from t_opr_patientregister a,
                              t_bse_patientpaytype b,
                              t_bse_employee c,
                              t_bse_patient g,
                              t_bse_patientpaytype f,
                              t_bse_patientidx d,
                              t_bse_deptdesc e
                        where a.paytypeid_chr = b.paytypeid_chr
                          and a.registeremp_chr = c.empid_chr(+)
                          and a.patientid_chr = d.patientid_chr
                          and a.diagdept_chr = e.deptid_chr
                          and a.patientid_chr = g.patientid_chr
                          and a.paytypeid_chr = f.paytypeid_chr
                          and a.returnemp_chr = ?
                          and a.balance_dat is null
                          and a.flag_int = 3
                          and a.recorddate_dat <= to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and d.hjalririaid_chr = ?
                            and g.hjalririaid_chr = ?
                            and e.hjalririaid_chr = ?
                            and f.hjalririaid_chr = ?   
                          and a.hjalririaid_chr=?";

            try
            {
                // Eleven values in ? order: two hjalriria ids for the fee subqueries, the
                // employee, the caller's date string unchanged, six hjalriria ids for b, c, d, g,
                // e and f, and strHjalririaId for a.
                prmPass = null;
                objHRPTableService.CreateDatabaseParameter(11, out prmPass);
                prmPass[0].Value = p_strHjalririaID;
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = strempno;
                prmPass[3].Value = date;
                prmPass[4].Value = p_strHjalririaID;
                prmPass[5].Value = p_strHjalririaID;
                prmPass[6].Value = p_strHjalririaID;
                prmPass[7].Value = p_strHjalririaID;
                prmPass[8].Value = p_strHjalririaID;
                prmPass[9].Value = p_strHjalririaID;
                prmPass[10].Value = strHjalririaId;

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtRestoreDetail, prmPass);
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }

            // 年初市保险已上传，年终市保险未上传（统筹结算费用要统计）
            strSql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_sybmzregiste    a,
               t_ins_sybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and (t1.registeremp_chr = ? and
       t1.recorddate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       t1.flag_int <= 2 or
       t1.returnemp_chr =? and
       t1.recorddate_dat <=
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       t1.flag_int = 4)
   and t1.balance_dat is null
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_sybmzregiste    a,
               t_ins_sybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and t1.returnemp_chr = ?
   and t1.balance_dat is null
   and t1.flag_int = 3
   and t1.recorddate_dat <=
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?";

            // Each branch's in (...) list holds a {0} slot, filled from the pay-type list read
            // under system parameter code 0038. The value is treated as semicolon-separated ids.
            // Trailing semicolons are trimmed and the rest become quote-comma-quote, giving a
            // quoted SQL list. Example: P1;P2; becomes 'P1','P2', and a single P1 becomes 'P1'.
            // string.Format only replaces the braces, so the ? marks are left for the parameters.
            string sybpaytype = objHRPTableService.m_strGetSysParaValue("0038", p_strHjalririaID);
            sybpaytype = "'" + sybpaytype.TrimEnd(';').Replace(";", "','") + "'";
            strSql = string.Format(strSql, sybpaytype);

            DataTable sybDt = null;
            // t2 sums zje minus xjzf per invoice number over the insurance register and charge
            // rows linked to flag 1 or 2 registrations. t1 rows pick up that sum through their
            // invoice number, and decode negates it when flag_int is 3. Example: insurance rows
            // 100 - 30 and 50 - 20 give acct 100, so a flag 1 row on that invoice adds 100 and a
            // flag 3 row on it adds -100. The first branch repeats the main list's bracket test,
            // and the second takes unbalanced flag 3 rows up to the raw date.
            try
            {
                prmPass = null;
                // Fifteen values in ? order. First come three hjalriria ids for t2. The first
                // branch then takes employee, shift start, shift end, employee again, shift end
                // and strHjalririaId. The refund branch takes three hjalriria ids, employee, the raw
                // date and strHjalririaId.
                objHRPTableService.CreateDatabaseParameter(15, out prmPass);
                prmPass[0].Value = p_strHjalririaID;
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = p_strHjalririaID;
                prmPass[3].Value = strempno;
                prmPass[4].Value = strbegin;
                prmPass[5].Value = strend;
                prmPass[6].Value = strempno;
                prmPass[7].Value = strend;
                prmPass[8].Value = strHjalririaId;
                prmPass[9].Value = p_strHjalririaID;
                prmPass[10].Value = p_strHjalririaID;
                prmPass[11].Value = p_strHjalririaID;
                prmPass[12].Value = strempno;
                prmPass[13].Value = date;
                prmPass[14].Value = strHjalririaId;

                sybDt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref sybDt, prmPass);
                // The row check keeps Compute away from an empty table, where the sum would be
                // DBNull. The decimal total is cast to double and added to whatever earlier blocks
                // collected.
                if (sybDt != null && sybDt.Rows.Count > 0)
                {
                    p_dblYbAcct += (double)clsCommon.ConvertObjToDecimal(sybDt.Compute("sum(acct)", ""));
                }
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }
            // 年初市保险已上传，年终市保险未上传（统筹结算费用要统计）
            strSql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_szxnhybmzregiste    a,
               t_ins_szxnhybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and (t1.registeremp_chr = ? and
       t1.recorddate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       t1.flag_int <= 2 or
       t1.returnemp_chr =? and
       t1.recorddate_dat <=
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       t1.flag_int = 4)
   and t1.balance_dat is null
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_szxnhybmzregiste    a,
               t_ins_szxnhybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and t1.returnemp_chr = ?
   and t1.balance_dat is null
   and t1.flag_int = 3
   and t1.recorddate_dat <=
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?";
            // The second pooled sum uses the same query shape over the szxnhyb insurance tables,
            // with its pay-type list read under code 0036 and quoted the same way. Each sum has
            // its own try, so a failure in one is logged and the later sums still run and add to
            // p_dblYbAcct.
            sybpaytype = objHRPTableService.m_strGetSysParaValue("0036", p_strHjalririaID);
            sybpaytype = "'" + sybpaytype.TrimEnd(';').Replace(";", "','") + "'";
            strSql = string.Format(strSql, sybpaytype);
            try
            {
                prmPass = null;
                // This uses the same fifteen-value layout as the first pooled sum, with three
                // hjalriria ids for t2, six values for the first branch and six for the refund
                // branch.
                objHRPTableService.CreateDatabaseParameter(15, out prmPass);
                prmPass[0].Value = p_strHjalririaID;
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = p_strHjalririaID;
                prmPass[3].Value = strempno;
                prmPass[4].Value = strbegin;
                prmPass[5].Value = strend;
                prmPass[6].Value = strempno;
                prmPass[7].Value = strend;
                prmPass[8].Value = strHjalririaId;
                prmPass[9].Value = p_strHjalririaID;
                prmPass[10].Value = p_strHjalririaID;
                prmPass[11].Value = p_strHjalririaID;
                prmPass[12].Value = strempno;
                prmPass[13].Value = date;
                prmPass[14].Value = strHjalririaId;

                sybDt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref sybDt, prmPass);
                if (sybDt != null && sybDt.Rows.Count > 0)
                {
                    p_dblYbAcct += (double)clsCommon.ConvertObjToDecimal(sybDt.Compute("sum(acct)", ""));
                }
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }
            // 年初市保险已上传，年终市保险未上传（统筹结算费用要统计）
            strSql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_newszsybregister    a,
               t_ins_newszsybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and (t1.registeremp_chr = ? and
       t1.recorddate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       t1.flag_int <= 2 or
       t1.returnemp_chr =? and
       t1.recorddate_dat <=
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       t1.flag_int = 4)
   and t1.balance_dat is null
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_newszsybregister    a,
               t_ins_newszsybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and t1.returnemp_chr = ?
   and t1.balance_dat is null
   and t1.flag_int = 3
   and t1.recorddate_dat <=
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?";
           
            // The third pooled sum runs over the newszsyb insurance tables, with the pay-type list
            // read under code 4036. It is quoted into both {0} slots exactly as for the first sum.
            sybpaytype = objHRPTableService.m_strGetSysParaValue("4036", p_strHjalririaID);
            sybpaytype = "'" + sybpaytype.TrimEnd(';').Replace(";", "','") + "'";
            strSql = string.Format(strSql, sybpaytype);
            try
            {
                prmPass = null;
                objHRPTableService.CreateDatabaseParameter(15, out prmPass);

                prmPass[0].Value = p_strHjalririaID;
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = p_strHjalririaID;
                prmPass[3].Value = strempno;
                prmPass[4].Value = strbegin;
                prmPass[5].Value = strend;
                prmPass[6].Value = strempno;
                prmPass[7].Value = strend;
                prmPass[8].Value = strHjalririaId;
                prmPass[9].Value = p_strHjalririaID;
                prmPass[10].Value = p_strHjalririaID;
                prmPass[11].Value = p_strHjalririaID;
                prmPass[12].Value = strempno;
                prmPass[13].Value = date;
                prmPass[14].Value = strHjalririaId;

                sybDt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref sybDt, prmPass);
                if (sybDt != null && sybDt.Rows.Count > 0)
                {
                    p_dblYbAcct += (double)clsCommon.ConvertObjToDecimal(sybDt.Compute("sum(acct)", ""));
                }
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }
            if (objHRPTableService != null)
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngHistoryReport_Obdatix(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtTolSource, string p_strBeginDate, string p_strEndDate, string strempno, string strHjalririaId, out DataTable dtRestoreDetail, out double p_dblYbAcct)
        {
            // This is the history counterpart of m_lngEndReport_Obdatix. Both lists select by
            // balanceemp_chr within an inclusive balance_dat range, and the three pooled sums use
            // that same range. The main list excludes flag 3 and is ordered by invoice number,
            // while the refund list holds only flag 3, so the two never share a row. The dates are
            // bound as given and must fit the to_date mask.
            p_dblYbAcct = 0;
            long lngRes = 0;

            dtRestoreDetail = new DataTable();
            dtTolSource = new DataTable();
            clsHRPTableService objHRPTableService = new clsHRPTableService();

            string strSql = string.Empty;
            //历史收费
            strSql = @"select a.registerid_chr,
                               a.registerdate_dat,
                               a.flag_int,
                               a.registerno_chr,
                               a.invno_chr,
                               g.lastname_vchr as patientname,
                               f.paytypename_vchr,
                               c.lastname_vchr,
                               e.deptname_vchr,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '001' and d.paytype_int = 0) as rcharge,
                               (select sum(payment_mny * discount_dec)
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                   and d.chargeid_chr <> '001' and d.paytype_int = 0) as dcharge,
                               0 as gcharge,
                               0 as ccharge,
                               a.recorddate_dat,
                               to_char(a.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invodate,
                               0 as regkangzhong,
                               0 as diagkangzhong,
                               a.lastbalance_dat
                          from t_opr_patientregister a,
                               t_bse_patientpaytype  b,
                               t_bse_employee        c,
                               t_bse_patient         g,
                               t_bse_patientpaytype  f,
                               t_bse_patientidx      d,
                               t_bse_deptdesc        e
                         where a.paytypeid_chr = b.paytypeid_chr
                           and a.diagdoctor_chr = c.empid_chr(+)
                           and a.patientid_chr = d.patientid_chr
                           and a.diagdept_chr = e.deptid_chr
                           and a.patientid_chr = g.patientid_chr
                           and a.paytypeid_chr = f.paytypeid_chr
                           and flag_int <> 3
                           and a.balanceemp_chr = ?
                          and b.hjalririaid_chr = ?
                          and c.hjalririaid_chr(+) = ?
                          and d.hjalririaid_chr = ?
                          and g.hjalririaid_chr = ?
                          and e.hjalririaid_chr = ?
                          and f.hjalririaid_chr = ?
                           and a.hjalririaid_chr=?
                           and (a.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                         order by a.invno_chr";
            // The fee columns follow the same rcharge and dcharge rules as the current-shift list.
            // invodate gives recorddate_dat as text, and lastbalance_dat is passed through as
            // stored.
            IDataParameter[] prmPass = null;

            try
            {
                // Twelve values in ? order: two hjalriria ids for the fee subqueries, the balancing
                // employee, six hjalriria ids for b, c, d, g, e and f, strHjalririaId for a, then
                // begin and end.
                objHRPTableService.CreateDatabaseParameter(12, out prmPass);

                prmPass[0].Value = p_strHjalririaID;
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = strempno;
                prmPass[3].Value = p_strHjalririaID;
                prmPass[4].Value = p_strHjalririaID;
                prmPass[5].Value = p_strHjalririaID;
                prmPass[6].Value = p_strHjalririaID;
                prmPass[7].Value = p_strHjalririaID;
                prmPass[8].Value = p_strHjalririaID; 
                prmPass[9].Value = strHjalririaId;
                prmPass[10].Value = p_strBeginDate;
                prmPass[11].Value = p_strEndDate;

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtTolSource, prmPass);
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }


            //退号明细
            strSql = @"select a.registerid_chr,
                               a.registerdate_dat,
                               a.registerno_chr,
                               a.invno_chr,
                               g.lastname_vchr as patientname,
                               f.paytypename_vchr,
                               c.lastname_vchr,
                               e.deptname_vchr,
                               (select payment_mny * discount_dec
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                   and d.chargeid_chr = '001' and d.paytype_int = 0) as rcharge,
                               (select sum(payment_mny * discount_dec)
                                  from t_opr_patientregdetail d
                                 where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                   and d.chargeid_chr <> '001' and d.paytype_int = 0) as dcharge,
                               0 as gcharge,
                               0 as ccharge,
                               a.recorddate_dat
                          from t_opr_patientregister a,
                               t_bse_patientpaytype  b,
                               t_bse_employee        c,
                               t_bse_patient         g,
                               t_bse_patientpaytype  f,
                               t_bse_patientidx      d,
                               t_bse_deptdesc        e
                         where a.paytypeid_chr = b.paytypeid_chr
                           and a.registeremp_chr = c.empid_chr(+)
                           and a.patientid_chr = d.patientid_chr
                           and a.diagdept_chr = e.deptid_chr
                           and a.patientid_chr = g.patientid_chr
                           and a.paytypeid_chr = f.paytypeid_chr
                           and a.balanceemp_chr = ?
                           and a.flag_int = 3
                          and b.hjalririaid_chr = ?
                          and c.hjalririaid_chr = ?
                          and d.hjalririaid_chr = ?
                          and g.hjalririaid_chr = ?
                          and e.hjalririaid_chr = ?
                          and f.hjalririaid_chr = ?
                           and a.hjalririaid_chr=?
                           and (a.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))";

            try
            {
                // Twelve values in the same order as the main history list: two fee-subquery ids,
                // the balancing employee, six hjalriria ids for b, c, d, g, e and f,
                // strHjalririaId for a, then begin and end.
                prmPass = null;
                objHRPTableService.CreateDatabaseParameter(12, out prmPass);
                prmPass[0].Value = p_strHjalririaID;
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = strempno;
                prmPass[3].Value = p_strHjalririaID;
                prmPass[4].Value = p_strHjalririaID;
                prmPass[5].Value = p_strHjalririaID;
                prmPass[6].Value = p_strHjalririaID;
                prmPass[7].Value = p_strHjalririaID;
                prmPass[8].Value = p_strHjalririaID;
                prmPass[9].Value = strHjalririaId;
                prmPass[10].Value = p_strBeginDate;
                prmPass[11].Value = p_strEndDate;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtRestoreDetail, prmPass);
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }

                // 年初市保险已上传，年终市保险未上传（统筹结算费用要统计）
            strSql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_sybmzregiste    a,
               t_ins_sybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
    and t1.flag_int <> 3
    and t1.balanceemp_chr = ?
    and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_sybmzregiste    a,
               t_ins_sybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
and t1.balanceemp_chr = ?
and t1.flag_int = 3
and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?";

        // These are the pooled sums for the history view. One branch selects rows balanced by the
        // employee with flag_int not 3, the other rows with flag_int 3, both within the
        // balance_dat range. Both use the same per-invoice t2 sum, with flag 3 rows negated. The
        // pay-type list for this first block comes from code 0038.
        string sybpaytype = objHRPTableService.m_strGetSysParaValue("0038", p_strHjalririaID);
        sybpaytype = "'" + sybpaytype.TrimEnd(';').Replace(";", "','") + "'";
        strSql = string.Format(strSql, sybpaytype);

        DataTable sybDt = null;
        try
        {
            prmPass = null;
            // Fourteen values, seven per branch: three hjalriria ids for t2, employee, begin, end
            // and strHjalririaId.
            objHRPTableService.CreateDatabaseParameter(14, out prmPass);

            prmPass[0].Value = p_strHjalririaID;
            prmPass[1].Value = p_strHjalririaID;
            prmPass[2].Value = p_strHjalririaID;
            prmPass[3].Value = strempno;
            prmPass[4].Value = p_strBeginDate;
            prmPass[5].Value = p_strEndDate;
            prmPass[6].Value = strHjalririaId;
            prmPass[7].Value = p_strHjalririaID;
            prmPass[8].Value = p_strHjalririaID;
            prmPass[9].Value = p_strHjalririaID;
            prmPass[10].Value = strempno;
            prmPass[11].Value = p_strBeginDate;
            prmPass[12].Value = p_strEndDate;
            prmPass[13].Value = strHjalririaId;

            sybDt = null;
            lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref sybDt, prmPass);
            if (sybDt != null && sybDt.Rows.Count > 0)
            {
                p_dblYbAcct += (double)clsCommon.ConvertObjToDecimal(sybDt.Compute("sum(acct)", ""));
            }
        }
        catch (Exception objEx)
        {
            string message = objEx.Message;
            clsLogText objLogText = new clsLogText();
            bool results = objLogText.LogError(objEx);
        }

        // 年初市保险已上传，年终市保险未上传（统筹结算费用要统计）
            strSql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_szxnhybmzregiste    a,
               t_ins_szxnhybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
    and t1.flag_int <> 3
    and t1.balanceemp_chr = ?
    and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_szxnhybmzregiste    a,
               t_ins_szxnhybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
and t1.balanceemp_chr = ?
and t1.flag_int = 3
and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?";
            // The second history sum runs over the szxnhyb tables with the code 0036 list. Its
            // fourteen values follow the same layout as the first: three t2 ids, employee, begin,
            // end and strHjalririaId, twice.
            sybpaytype = objHRPTableService.m_strGetSysParaValue("0036", p_strHjalririaID);
            sybpaytype = "'" + sybpaytype.TrimEnd(';').Replace(";", "','") + "'";
            strSql = string.Format(strSql, sybpaytype);
            try
            {
                prmPass = null;
                objHRPTableService.CreateDatabaseParameter(14, out prmPass);

                prmPass[0].Value = p_strHjalririaID;
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = p_strHjalririaID;
                prmPass[3].Value = strempno;
                prmPass[4].Value = p_strBeginDate;
                prmPass[5].Value = p_strEndDate;
                prmPass[6].Value = strHjalririaId;
                prmPass[7].Value = p_strHjalririaID;
                prmPass[8].Value = p_strHjalririaID;
                prmPass[9].Value = p_strHjalririaID;
                prmPass[10].Value = strempno;
                prmPass[11].Value = p_strBeginDate;
                prmPass[12].Value = p_strEndDate;
                prmPass[13].Value = strHjalririaId;

                sybDt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref sybDt, prmPass);
                if (sybDt != null && sybDt.Rows.Count > 0)
                {
                    p_dblYbAcct += (double)clsCommon.ConvertObjToDecimal(sybDt.Compute("sum(acct)", ""));
                }
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }

            // 年初市保险已上传，年终市保险未上传（统筹结算费用要统计）
            strSql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_newszsybregister    a,
               t_ins_newszsybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
    and t1.flag_int <> 3
    and t1.balanceemp_chr = ?
    and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_newszsybregister    a,
               t_ins_newszsybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
and t1.balanceemp_chr = ?
and t1.flag_int = 3
and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?";
            // The third history sum runs over the newszsyb tables with the code 4036 list. Each of
            // its branches again binds seven values.
            sybpaytype = objHRPTableService.m_strGetSysParaValue("4036", p_strHjalririaID);
            sybpaytype = "'" + sybpaytype.TrimEnd(';').Replace(";", "','") + "'";
            strSql = string.Format(strSql, sybpaytype);
            try
            {
                prmPass = null;
                objHRPTableService.CreateDatabaseParameter(14, out prmPass);

                prmPass[0].Value = p_strHjalririaID;
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = p_strHjalririaID;
                prmPass[3].Value = strempno;
                prmPass[4].Value = p_strBeginDate;
                prmPass[5].Value = p_strEndDate;
                prmPass[6].Value = strHjalririaId;
                prmPass[7].Value = p_strHjalririaID;
                prmPass[8].Value = p_strHjalririaID;
                prmPass[9].Value = p_strHjalririaID;
                prmPass[10].Value = strempno;
                prmPass[11].Value = p_strBeginDate;
                prmPass[12].Value = p_strEndDate;
                prmPass[13].Value = strHjalririaId;

                DataTable dt2 = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt2, prmPass);
                if (dt2 != null && dt2.Rows.Count > 0)
                {
                    p_dblYbAcct += (double)clsCommon.ConvertObjToDecimal(dt2.Compute("sum(acct)", ""));
                }
            }
            catch (Exception objEx)
            {
                string message = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }

            if (objHRPTableService != null)
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取操作所有员的费用情况(长沙版)
        /// </summary>
        /// <param name="p_strBeginDate">查询起始日期</param>
        /// <param name="p_strEndDate">查询结束日期</param>
        /// <param name="p_strHjalririaID">院区ID</param>
        /// <param name="p_dtbResult">输出结果DataTable</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetReckoningChargeDeptByEmp_obdatix(string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Totals registration amounts balanced within a date range for every balancing
            // employee, and splits them into a pooled insurance share and a remainder. The result
            // holds one row per employee keyed by xmid, with ysje, tfje, ssje, ybtc and xj
            // accumulated from per-register rows. The three pooled queries and the merge run only
            // when the per-register query returns rows. Otherwise the table comes back with its
            // columns and no rows.
            long lngRes = 0;
            p_dtbResult = new DataTable();
            // The result schema is built before any query runs, so the caller always receives
            // these eight typed columns, even when the try fails.
            p_dtbResult.Columns.Add("xmid", typeof(string));
            p_dtbResult.Columns.Add("xm", typeof(string));
            p_dtbResult.Columns.Add("ysje", typeof(decimal));
            p_dtbResult.Columns.Add("tfje", typeof(decimal));
            p_dtbResult.Columns.Add("ssje", typeof(decimal));
            p_dtbResult.Columns.Add("xj", typeof(decimal));
            p_dtbResult.Columns.Add("ybtc", typeof(decimal));
            p_dtbResult.Columns.Add("vip", typeof(decimal));

            string strSql = "";
            IDataParameter[] prmPass = null;
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                string sybpaytype = objHRPTableService.m_strGetSysParaValue("0043", p_strHjalririaID);  //自费卡
                // The lists from codes 0038, 0036 and 4036 each drive one pooled-sum query. They
                // also decide, in the merge loop, which pooled table a register's pay type is
                // looked up in.
                string sybpaytype1 = objHRPTableService.m_strGetSysParaValue("0038", p_strHjalririaID);    //长沙市医保  
                string sybpaytype2 = objHRPTableService.m_strGetSysParaValue("0036", p_strHjalririaID);  // 湖南省医保
                string sybpaytype3 = objHRPTableService.m_strGetSysParaValue("4036", p_strHjalririaID);    //医保小额免密支付

                // The SQL returns one row per register, pay type and balancing employee. ysje sums
                // the detail amounts of registers whose flag_int is not 3, tfje sums those whose
                // flag_int is 3, and ssje sums all of them. Example: a flag 3 register with
                // details 10 x 1.0 and 5 x 1.0 gives ysje 0, tfje 15 and ssje 15. A flag 1
                // register with 8 x 0.5 gives ysje 4, tfje 0 and ssje 4.
                strSql = @"select a.registerid_chr,
       a.paytypeid_chr,
       sum(decode(a.flag_int, 3, 0, b.payment_mny * b.discount_dec)) as ysje,
       sum(decode(a.flag_int, 3, b.payment_mny * b.discount_dec, 0)) as tfje,
       sum(b.payment_mny * b.discount_dec) as ssje,
       a.balanceemp_chr,
       c.lastname_vchr
  from t_opr_patientregister a, t_opr_patientregdetail b, t_bse_employee c
 where a.registerid_chr = b.registerid_chr
   and a.balanceemp_chr = c.empid_chr(+)
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and a.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 group by a.registerid_chr, a.paytypeid_chr, a.balanceemp_chr, c.lastname_vchr";

                // Five values: three hjalriria ids for a, b and c, then the inclusive balance_dat
                // bounds, bound as given.
                objHRPTableService.CreateDatabaseParameter(5, out prmPass);
                prmPass[0].Value = p_strHjalririaID;
                prmPass[1].Value = p_strHjalririaID;
                prmPass[2].Value = p_strHjalririaID;
                prmPass[3].Value = p_strBeginDate;
                prmPass[4].Value = p_strEndDate;

                DataTable dtbResult = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbResult, prmPass);
                // An empty or failed first query skips the whole pooled stage and the merge.
                // lngRes then keeps that query's result.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // 年初市保险已上传，年终市保险未上传（统筹结算费用要统计）
                    strSql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_sybmzregiste    a,
               t_ins_sybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
      group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and t1.flag_int <> 3
   and t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.paytypeid_chr in ({0})
   and t1.hjalririaid_chr = ?
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_sybmzregiste    a,
               t_ins_sybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
      group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and t1.flag_int = 3
   and t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.hjalririaid_chr = ?
   and t1.paytypeid_chr in ({0})";
                    // The code 0038 list is quoted into both {0} slots. Example: P1;P2; becomes
                    // 'P1','P2'.
                    strSql = string.Format(strSql, "'" + sybpaytype1.TrimEnd(';').Replace(";", "','") + "'");

                    DataTable dt1 = null;
                    // Twelve values, six per branch, in ? order: three hjalriria ids for the inner
                    // sum, the begin and end balance dates, and the outer hjalriria id. The second
                    // set of six repeats these for the refund branch.
                    objHRPTableService.CreateDatabaseParameter(12, out prmPass);
                    prmPass[0].Value = p_strHjalririaID;
                    prmPass[1].Value = p_strHjalririaID;
                    prmPass[2].Value = p_strHjalririaID;
                    prmPass[3].Value = p_strBeginDate;
                    prmPass[4].Value = p_strEndDate;
                    prmPass[5].Value = p_strHjalririaID;
                    prmPass[6].Value = p_strHjalririaID;
                    prmPass[7].Value = p_strHjalririaID;
                    prmPass[8].Value = p_strHjalririaID;
                    prmPass[9].Value = p_strBeginDate;
                    prmPass[10].Value = p_strEndDate;
                    prmPass[11].Value = p_strHjalririaID;
                    // dt1 receives per-register acct values for this list: positive for rows whose
                    // flag_int is not 3 and negated for flag 3 rows. It covers every employee,
                    // because this query has no employee filter.
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt1, prmPass);


                    // 年初市保险已上传，年终市保险未上传（统筹结算费用要统计）
                    strSql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister  t,
               t_ins_szxnhybmzregiste a,
               t_ins_szxnhybmzcharge  b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
      group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and t1.flag_int <> 3
   and t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.hjalririaid_chr = ?
   and t1.paytypeid_chr in ({0})
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister  t,
               t_ins_szxnhybmzregiste a,
               t_ins_szxnhybmzcharge  b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
      group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and t1.flag_int = 3
   and t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.hjalririaid_chr = ?
   and t1.paytypeid_chr in ({0})";
                    // This query has the same shape over the szxnhyb tables, filled with the code
                    // 0036 list. Its twelve values follow dt1's layout, because the swapped order
                    // of the last two conditions involves no extra ? mark.
                    strSql = string.Format(strSql, "'" + sybpaytype2.TrimEnd(';').Replace(";", "','") + "'");

                    DataTable dt2 = null;
                    objHRPTableService.CreateDatabaseParameter(12, out prmPass);
                    prmPass[0].Value = p_strHjalririaID;
                    prmPass[1].Value = p_strHjalririaID;
                    prmPass[2].Value = p_strHjalririaID;
                    prmPass[3].Value = p_strBeginDate;
                    prmPass[4].Value = p_strEndDate;
                    prmPass[5].Value = p_strHjalririaID;
                    prmPass[6].Value = p_strHjalririaID;
                    prmPass[7].Value = p_strHjalririaID;
                    prmPass[8].Value = p_strHjalririaID;
                    prmPass[9].Value = p_strBeginDate;
                    prmPass[10].Value = p_strEndDate;
                    prmPass[11].Value = p_strHjalririaID;
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt2, prmPass);


                    // 年初市保险已上传，年终市保险未上传（统筹结算费用要统计）
                    strSql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_newszsybregister    a,
               t_ins_newszsybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
      group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and t1.flag_int <> 3
   and t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.hjalririaid_chr = ?
   and t1.paytypeid_chr in ({0})
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_newszsybregister    a,
               t_ins_newszsybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
      group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
   and t1.flag_int = 3
   and t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.hjalririaid_chr = ?
   and t1.paytypeid_chr in ({0})";
                    // The third pooled query runs over the newszsyb tables with the code 4036
                    // list, into dt3, binding the same twelve values.
                    strSql = string.Format(strSql, "'" + sybpaytype3.TrimEnd(';').Replace(";", "','") + "'");

                    DataTable dt3 = null;
                    objHRPTableService.CreateDatabaseParameter(12, out prmPass);
                    prmPass[0].Value = p_strHjalririaID;
                    prmPass[1].Value = p_strHjalririaID;
                    prmPass[2].Value = p_strHjalririaID;
                    prmPass[3].Value = p_strBeginDate;
                    prmPass[4].Value = p_strEndDate;
                    prmPass[5].Value = p_strHjalririaID;
                    prmPass[6].Value = p_strHjalririaID;
                    prmPass[7].Value = p_strHjalririaID;
                    prmPass[8].Value = p_strHjalririaID;
                    prmPass[9].Value = p_strBeginDate;
                    prmPass[10].Value = p_strEndDate;
                    prmPass[11].Value = p_strHjalririaID;
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt3, prmPass);

                    List<string> existEmps = new List<string>();

                    // The loop merges per-register rows into one row per employee. The view filter
                    // looks for an existing row with this xmid. If none exists, a new row is
                    // started with empty strings and zero amounts and added at once, so the next
                    // register for the same employee finds it. Example: two registers for one
                    // employee with ssje 20 and 30 end as one row with ssje 50.
                    foreach (DataRow orow in dtbResult.Rows)
                    {
                        DataRow vrow = null;
                        string empid = orow["balanceemp_chr"].ToString().Trim();
                        p_dtbResult.DefaultView.RowFilter = "xmid = '" + empid + "'";
                        if (p_dtbResult.DefaultView.Count > 0)
                        {
                            vrow = p_dtbResult.DefaultView[0].Row;
                        }
                        else
                        {
                            vrow = p_dtbResult.NewRow();
                            foreach (DataColumn vcol in p_dtbResult.Columns)
                            {
                                if (vcol.DataType == typeof(string))
                                {
                                    vrow[vcol] = "";
                                }
                                else if (vcol.DataType == typeof(decimal))
                                {
                                    vrow[vcol] = 0;
                                }
                            }
                            p_dtbResult.Rows.Add(vrow);
                        }
                        if (vrow != null)
                        {
                            string regid = orow["registerid_chr"].ToString().Trim();
                            // xmid and xm are rewritten on every pass with the same employee's
                            // values. The amount columns add this register's figures to the
                            // running totals held in the row.
                            vrow["xmid"] = orow["balanceemp_chr"].ToString().Trim();
                            vrow["xm"] = orow["lastname_vchr"].ToString().Trim();
                            vrow["ysje"] = clsCommon.ConvertObjToDecimal(vrow["ysje"]) + clsCommon.ConvertObjToDecimal(orow["ysje"]);
                            vrow["tfje"] = clsCommon.ConvertObjToDecimal(vrow["tfje"]) + clsCommon.ConvertObjToDecimal(orow["tfje"]);
                            decimal ssje = clsCommon.ConvertObjToDecimal(orow["ssje"]);
                            vrow["ssje"] = clsCommon.ConvertObjToDecimal(vrow["ssje"]) + ssje;

                            decimal tc = 0;
                            decimal tc1 = 0;
                            decimal tc2 = 0;
                            // Each test checks whether the trimmed pay type id occurs in a raw
                            // list text. The else-if chain reads the pooled amount from the first
                            // matching list only, so at most one of tc, tc1 and tc2 is non-zero
                            // for a register.
                            if (sybpaytype1.Contains(orow["paytypeid_chr"].ToString().Trim()) || sybpaytype2.Contains(orow["paytypeid_chr"].ToString().Trim()) || sybpaytype3.Contains(orow["paytypeid_chr"].ToString().Trim()))
                            {
                                if (sybpaytype1.Contains(orow["paytypeid_chr"].ToString().Trim()) && dt1 != null)
                                {
                                    // Compute sums acct for this register only. With no matching
                                    // rows it yields DBNull, whose text is empty, so TryParse
                                    // fails and leaves tc at 0.
                                    decimal.TryParse(dt1.Compute("sum(acct)", " registerid_chr = '" + regid + "' ").ToString(), out tc);
                                }
                                else if (sybpaytype2.Contains(orow["paytypeid_chr"].ToString().Trim()) && dt2 != null)
                                {
                                    decimal.TryParse(dt2.Compute("sum(acct)", " registerid_chr = '" + regid + "' ").ToString(), out tc1);
                                }
                                else if (sybpaytype3.Contains(orow["paytypeid_chr"].ToString().Trim()) && dt3 != null)
                                {
                                    decimal.TryParse(dt3.Compute("sum(acct)", " registerid_chr = '" + regid + "' ").ToString(), out tc2);
                                }
                            }
                            // xj is the register's ssje minus its pooled amount. Example: ssje 120
                            // with a pooled acct of 90 adds 90 to ybtc and 30 to xj.
                            decimal tc3 = tc + tc1 + tc2;
                            vrow["ybtc"] = clsCommon.ConvertObjToDecimal(vrow["ybtc"]) + tc3;
                            decimal xj = ssje - tc3;
                            vrow["xj"] = clsCommon.ConvertObjToDecimal(vrow["xj"]) + xj;

                            vrow.EndEdit(); 
                        }
                    }
                }


            }
            catch (Exception objEx)
            {
                // A failure anywhere in the try is logged. The returned table then holds whatever
                // employees were merged before the failure.
                clsLogText objLogText = new clsLogText();
                bool results = objLogText.LogError(objEx);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null; 
                }

            }

            return lngRes;
        }

        /// <summary>
        /// 获取所属单位
        /// </summary>
        /// <param name="p_strHjalririaID">院区ID</param>
        /// <param name="p_dtbResult">输出结果DataTable</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetUnit(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Returns unitid_vchr, unitname_vchr and pycode_vchr rows from t_bse_govcooperateunit
            // for the hjalriria. lngRes starts at -1 and p_dtbResult at null, which is what the
            // caller sees if the query call throws.
            p_dtbResult = null;
            long lngRes = -1;
            string strSql = "";
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            IDataParameter[] prmPass = null;
            try
            {
                strSql = @"select t.unitid_vchr, t.unitname_vchr, t.pycode_vchr
  from t_bse_govcooperateunit t where t.hjalririaid_chr = ?";
                objHRPTableService.CreateDatabaseParameter(1, out prmPass);
                prmPass[0].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbResult, prmPass); 
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                // Only the exception message text is passed to the log here, not the exception
                // object.
                objLogText.LogError(objEx.Message);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取会员卡充值报表
        /// </summary>
        /// <param name="p_dteStart">查询起始日期</param>
        /// <param name="p_dteEnd">查询结束日期</param>
        /// <param name="p_strVipCardNo">会员卡号</param>
        /// <param name="p_strPatientCardId">病人卡号</param>
        /// <param name="p_strUnitId">所属单位</param>
        /// <param name="p_strMoneyType">充值方式</param>
        /// <param name="p_strMoney">充值金额</param>
        /// <param name="p_strPatientName">病人姓名</param>
        /// <param name="p_strHjalririaID">院区ID</param>
        /// <param name="p_dtbResult">输出结果DataTable</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetVipCardBankReport(DateTime p_dteStart, DateTime p_dteEnd, string p_strVipCardNo, string p_strPatientCardId, string p_strUnitId, string p_strMoneyType, string p_strMoney, string p_strPatientName, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Returns top-up log rows with operate type 1 or 2 between two DateTime bounds.
            // Optional filters are added only for arguments that are not null or empty. The filter
            // clauses go into the {0} slot, and their values are collected in a list in the same
            // order as their ? marks. The parameter array is therefore sized from the list instead
            // of a fixed count. lngRes starts at -1 and p_dtbResult at null.
            p_dtbResult = null;
            long lngRes = -1;
            string strSql = "";
            clsHRPTableService objHRPTableService = null;
            IDataParameter[] prmPass = null;
            try
            {
                objHRPTableService = new clsHRPTableService();
                // decode turns payment_int into a label: values 1 to 4 map to fixed texts and any
                // other value gives an empty string. d and e supply the unit name and the patient
                // card id. The {0} slot sits between the operate-type test and the date range.
                strSql = @"select b.lastname_vchr as patientname_vchr,
       a.vipcardno_vchr,
       b.sex_chr,
       t.idcard_chr,
       decode(t.payment_int,
              1,
              '现金',
              2,
              '支票',
              3,
              '银行卡',
              4,
              '汇款单',
              '') as payment_int,
       d.unitname_vchr,
       t.charge_mny,
       t.creatordate_dat,
       e.patientcardid_chr,
       t.unitid_vchr
  from t_bse_vipcardbank_costlog t,
       t_bse_vipcardinfo         a,
       t_bse_patient             b,
       t_bse_employee            c,
       t_bse_govcooperateunit    d,
       t_bse_patientcard         e
 where t.patientid_vchr = a.patientid_chr
   and t.patientid_vchr = b.patientid_chr
   and t.creatorid_vchr = c.empid_chr(+)
   and t.unitid_vchr = d.unitid_vchr(+)
   and t.patientid_vchr = e.patientid_chr(+)
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and e.hjalririaid_chr = ?
   and (t.operatetype_int = 1 or t.operatetype_int = 2)
    {0}
   and t.creatordate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 order by t.creatordate_dat";
                // The first six values bind the hjalriria marks of t, a, b, c, d and e, in
                // where-clause order.
                List<string> prevalues = new List<string>();
                string prestr = "";
                prevalues.Add(p_strHjalririaID);
                prevalues.Add(p_strHjalririaID);
                prevalues.Add(p_strHjalririaID);
                prevalues.Add(p_strHjalririaID);
                prevalues.Add(p_strHjalririaID);
                prevalues.Add(p_strHjalririaID);

                // Each filter appends its clause and its value together, which keeps clause order
                // and value order the same. Example: a card number and a patient name add clauses
                // for a.vipcardno_vchr and b.lastname_vchr, and their values become the seventh
                // and eighth entries after the six hjalriria ids. The dates follow as ninth and
                // tenth.
                if (!string.IsNullOrEmpty(p_strVipCardNo))
                { 
                    prestr += " and a.vipcardno_vchr = ? ";
                    prevalues.Add(p_strVipCardNo);
                }
                if (!string.IsNullOrEmpty(p_strPatientCardId))
                {
                    prestr += " and e.patientcardid_chr = ? ";
                    prevalues.Add(p_strPatientCardId);
                }
                if (!string.IsNullOrEmpty(p_strUnitId))
                {
                    prestr += " and t.unitid_vchr = ? ";
                    prevalues.Add(p_strUnitId);
                }
                if (!string.IsNullOrEmpty(p_strMoney))
                {
                    // The comparison operator is spliced into the text, so after trimming it must
                    // be one of the seven listed operators. Null, blank or anything else falls
                    // back to =. Example: ' >= ' trims to >= and is kept, while 'like' becomes =.
                    string strMoneyType = p_strMoneyType == null ? "" : p_strMoneyType.Trim();
                    if (Array.IndexOf(new string[] { "=", ">", "<", ">=", "<=", "<>", "!=" }, strMoneyType) < 0)
                    {
                        strMoneyType = "=";
                    }
                    prestr += " and t.charge_mny " + strMoneyType + " ?  ";
                    // The amount is bound as the string form of the converted decimal. The clause
                    // appears only when p_strMoney is non-empty; p_strMoneyType on its own adds
                    // nothing.
                    prevalues.Add(clsCommon.ConvertObjToDecimal(p_strMoney).ToString());
                }
                if (!string.IsNullOrEmpty(p_strPatientName))
                {
                    prestr += " and b.lastname_vchr like ? ";
                    // The name is a prefix match: the clause uses like and the value gets a
                    // trailing %. Example: ABC binds ABC%, matching any name that starts with ABC.
                    prevalues.Add(p_strPatientName + "%");
                }
   
                // The dates go last because {0} sits before the date condition in the text, so the
                // filter marks fall between the hjalriria marks and the dates.
                prevalues.Add(p_dteStart.ToString("yyyy-MM-dd HH:mm:ss"));
                prevalues.Add(p_dteEnd.ToString("yyyy-MM-dd HH:mm:ss"));

                // Format fills only {0}. With no filters the slot becomes empty, and the text runs
                // straight from the operate-type test to the date range.
                strSql = string.Format(strSql, prestr);

                // The count is at least 8 (six hjalriria ids plus two dates) and at most 13 when
                // all five filters apply.
                int values = prevalues.Count;
                objHRPTableService.CreateDatabaseParameter(values, out prmPass);
                for (int i = 0; i < values; i++)
                {
                    prmPass[i].Value = prevalues[i];
                }
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbResult, prmPass);
 
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                // As in m_lngGetUnit, only the exception message reaches the log. The method then
                // returns -1 unless the query call had already returned a value.
                objLogText.LogError(objEx.Message);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null; 
                }
            }
            return lngRes;
        }
        #endregion

    }
}
