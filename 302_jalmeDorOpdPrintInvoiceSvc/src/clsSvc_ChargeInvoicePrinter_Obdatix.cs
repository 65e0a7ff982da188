/*
 * Loads the data needed to print an outpatient charge receipt and returns it as four DataTables:
 * the receipt header, fee totals per item category, payment rows and insurance settlement amounts.
 * A caller either passes a charge number, which is first turned into its receipt number through
 * t_opr_chargedefinv, or passes the receipt number directly; both paths end in
 * m_lngGetOPInvoiceByInvoNo. Each call creates one clsHRPTableService, runs its queries with
 * positional ? parameters rebuilt before every statement, and disposes the service in finally.
 * Exceptions are logged and not rethrown, so callers may get null or partly filled tables instead
 * of an error.
 */
using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
/// <summary>
/// jalmeDor.Opd.Print.Invoice.Svc命名空间(采用.NET Enterprise Services技术,支持分布式事务)
/// </summary>
namespace jalmeDor.Opd.Print.Invoice.Svc
{
    /// <summary>
    /// Runs as a pooled COM+ component that takes part in a caller's distributed transaction if one
    /// exists, and runs without one otherwise. The class declares no fields, so pooled instances
    /// carry no state from one call to the next.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ChargeInvoicePrinter_Obdatix : clsMiddleTierBase
    {
        /// <summary>
        /// Looks up the receipt number for a charge, then hands off to the receipt-number query. If
        /// the lookup returns no row or an empty number, all four tables stay null. The returned
        /// code comes from the lookup query, because the delegated call's return value is not
        /// stored.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPInvoiceByChargeNo(string p_strChargeNo, string p_strHjalririaID, out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode, out DataTable p_dtbYb)
        {
            long lngRes = 0;

            // Out parameters must be assigned on every path, including the one through catch, so
            // they start as null.
            p_dtbInvoMain = null;
            p_dtbInvoDetail = null;
            p_dtbPayMode = null;
            p_dtbYb = null;

            string strSqlClass = string.Empty;

            //数据库访问服务类
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter [] objHRPParams=null;

            try
            {
                string strInvoiceNo = string.Empty;
                strSqlClass = "select t.invoiceno_vchr from t_opr_chargedefinv t where  t.hjalririaid_chr = ? and t.chargeno_chr = ?";
                // The array is sized to the two ? marks. Values bind by position, so the hjalriria
                // ID goes first and the charge number second, matching the order in the where
                // clause.
                objHRPSvc.CreateDatabaseParameter(2, ref objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = p_strChargeNo;
                DataTable dtbInvoiceno_vchr = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClass, ref dtbInvoiceno_vchr, objHRPParams);

                if (dtbInvoiceno_vchr != null && dtbInvoiceno_vchr.Rows.Count > 0)
                {
                    // Only the first row is read, so if the charge links to several receipts, only
                    // the one the database returns first is printed.
                    strInvoiceNo = dtbInvoiceno_vchr.Rows[0]["invoiceno_vchr"].ToString().Trim();
                }
                if (strInvoiceNo != string.Empty)
                {
                    // The out tables are filled directly by the called method, which creates and
                    // disposes its own service object.
                    m_lngGetOPInvoiceByInvoNo(strInvoiceNo, p_strHjalririaID, out p_dtbInvoMain, out p_dtbInvoDetail, out p_dtbPayMode, out p_dtbYb);
                }
            }
            catch (Exception Err)
            {
                string strMsg = Err.Message;

                //写错误日志
                clsLogText objLogger = new clsLogText();
                // The error is only logged, so the caller gets the status of the lookup query and
                // the tables as they were when the exception was thrown.
                objLogger.LogError(Err);
            }
            finally
            {
                // Runs whether the try block ends normally or by exception, so the service object
                // is released in both cases.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Runs up to five queries for one receipt in a fixed order: header, category totals,
        /// payment rows, prescription creation type, and one insurance query chosen by the header's
        /// pay type. The last two steps read p_dtbInvoMain, so the header query has to run first.
        /// Each query overwrites lngRes, so the return value is the status of the last query that
        /// ran.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPInvoiceByInvoNo(string p_strInvoNo,string p_strHjalririaID,out DataTable p_dtbInvoMain,out DataTable p_dtbInvoDetail,out DataTable p_dtbPayMode,out DataTable p_dtbYb)
        {
            long lngRes = 0;
            p_dtbInvoMain = null;
            p_dtbInvoDetail = null;
            p_dtbPayMode = null;
            p_dtbYb = null;
            
            string strSqlClass = "";

            //数据库访问服务类
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter [] objHRPParams=null;

            try
            {
                // Outer joins (+) keep the receipt row when pay type, employee, card, department
                // or identity rows are missing. The hjalriria filters on the joined tables also
                // carry (+), so the joins stay outer. Only receipts with status_int = 1 are
                // returned. The createtype column starts as an empty string and is filled in
                // further down this method.
                strSqlClass = @"select c.invoiceno_vchr, c.outpatrecipeid_chr, c.invdate_dat, c.acctsum_mny,'' loveheartacctsum_mny,
                               c.sbsum_mny, c.opremp_chr, c.recordemp_chr, c.recorddate_dat,
                               c.status_int, c.seqid_chr, c.balanceemp_chr, c.balance_dat,
                               c.balanceflag_int, c.totalsum_mny, c.patientid_chr, c.patientname_chr,
                               c.deptid_chr, c.deptname_chr, c.doctorid_chr, c.doctorname_chr,
                               c.confirmemp_chr, c.paytypeid_chr, c.internalflag_int, c.baseseqid_chr,
                               c.groupid_chr, c.confirmdeptid_chr, c.split_int, d.paytypename_vchr,
                               e.empno_chr chargeempno, f.empno_chr doctorempno, g.patientcardid_chr,
                               h.shortno_chr confdept, e.empno_chr confemp,e.lastname_vchr, c.medsendwininfo_vchr as medsendwininfo_vchr, 
                               '' as createtype, '' as seqno,i.idno_vchr
                          from t_opr_outpatientrecipeinv c,
                               t_bse_patientpaytype d,
                               t_bse_employee e,
                               t_bse_employee f,
                               t_bse_patientcard g,
                               t_bse_deptdesc h,
                               t_bse_patientidentityno i
                         where c.paytypeid_chr = d.paytypeid_chr(+)
                           and c.patientid_chr = g.patientid_chr(+)
                           and c.opremp_chr = e.empid_chr(+)
                           and c.doctorid_chr = f.empid_chr(+)
                           and c.deptid_chr = h.deptid_chr(+)
                           and c.patientid_chr = i.patientid_chr(+)
                           and c.paytypeid_chr = i.paytypeid_chr(+)
                           and c.status_int = 1
                           and c.hjalririaid_chr = ?
                           and d.hjalririaid_chr(+) = ?
                           and e.hjalririaid_chr(+) = ?
                           and f.hjalririaid_chr(+) = ?
                           and g.hjalririaid_chr(+) = ?
                           and h.hjalririaid_chr(+) = ?
                           and i.hjalririaid_chr(+) = ?
                           and c.invoiceno_vchr = ?";

                // Parameters bind by position: seven hjalriria IDs in the order of the ? marks,
                // then the receipt number last.
                objHRPSvc.CreateDatabaseParameter(8, ref objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = p_strHjalririaID;
                objHRPParams[3].Value = p_strHjalririaID;
                objHRPParams[4].Value = p_strHjalririaID;
                objHRPParams[5].Value = p_strHjalririaID;
                objHRPParams[6].Value = p_strHjalririaID;
                objHRPParams[7].Value = p_strInvoNo;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClass, ref p_dtbInvoMain, objHRPParams);
                
                // Sums line fees per item category. The exists clause keeps lines only when their
                // receipt header has status_int = 1 in the same hjalriria.
                strSqlClass = @"select invoiceno_vchr,
       itemcatid_chr,
       a.typename_vchr,
       sum(tolfee_mny) as totalsum_mny
  from t_opr_outpatientrecipeinvde t, t_bse_chargeitemextype a
 where t.itemcatid_chr = a.typeid_chr(+)
   and exists(select 1 from t_opr_outpatientrecipeinv c where c.invoiceno_vchr = t.invoiceno_vchr and c.status_int = 1 and c.hjalririaid_chr = ? )
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr(+) = ?
   and invoiceno_vchr = ?
 group by invoiceno_vchr, itemcatid_chr, a.typename_vchr";

                // Order matches the ? marks: three hjalriria IDs, then the receipt number.
                objHRPSvc.CreateDatabaseParameter(4, ref objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = p_strHjalririaID;
                objHRPParams[3].Value = p_strInvoNo;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClass, ref p_dtbInvoDetail, objHRPParams);

                // Only charges with status_int = 1 and type_int = 1 contribute payment rows.
                // distinct removes duplicate rows produced by the four-table join.
                strSqlClass = @"select distinct p.paytype_int, p.paysum_mny, p.refusum_mny 
                           from t_opr_charge a,
                                t_opr_chargedefinv b,
                                t_opr_outpatientrecipeinv c,
                                t_opr_payment p
                          where a.chargeno_chr = b.chargeno_chr
                            and b.invoiceno_vchr = c.invoiceno_vchr
                            and a.chargeno_chr = p.chargeno_vchr
                            and a.status_int = 1
                            and a.type_int = 1
                            and a.hjalririaid_chr = ?
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and p.hjalririaid_chr = ?
                            and c.invoiceno_vchr = ?";

                // The five positional values are the hjalriria ID for tables a, b, c and p, then
                // the receipt number.
                objHRPSvc.CreateDatabaseParameter(5, ref objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = p_strHjalririaID;
                objHRPParams[3].Value = p_strHjalririaID;
                objHRPParams[4].Value = p_strInvoNo;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClass, ref p_dtbPayMode, objHRPParams);


                // The case expression turns createtype_int 0 or 1 into a display label. Any other
                // value, or a null, gives a null label.
                strSqlClass = @"select case
                         when a.createtype_int = 0 then
                          '电子处方'
                         when createtype_int = 1 then
                          '手工处方'
                       end as createtype
                  from t_opr_outpatientrecipe a, t_opr_outpatientrecipeinv b
                 where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                   and b.status_int = 1
                   and a.hjalririaid_chr = ?
                   and b.hjalririaid_chr = ?
                   and b.invoiceno_vchr = ?";

                // The hjalriria ID goes to tables a and b, then the receipt number, in the order
                // of the ? marks.
                objHRPSvc.CreateDatabaseParameter(3, ref objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = p_strInvoNo;
                DataTable dtbCreateType = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClass, ref dtbCreateType, objHRPParams);
                // Only the first result row is used, and its label is copied into every header
                // row. If no prescription matches, createtype keeps the empty string from the
                // header query.
                if (dtbCreateType != null && dtbCreateType.Rows.Count > 0)
                {
                    if (p_dtbInvoMain != null)
                    {
                        foreach (DataRow dtrInvoice in p_dtbInvoMain.Rows)
                        {
                            dtrInvoice["createtype"] = dtbCreateType.Rows[0]["createtype"].ToString().Trim();
                            dtrInvoice.EndEdit();
                        }
                        // AcceptChanges commits the edited values, so the header table reaches
                        // callers with no pending row changes.
                        p_dtbInvoMain.AcceptChanges();
                    }
                }

                // The pay type is taken from the first header row. If the header query returned no
                // rows, this line throws, and the exception goes to the catch block with p_dtbYb
                // still null.
                string strPayTypeID = p_dtbInvoMain.Rows[0]["paytypeid_chr"].ToString().Trim();

                // System parameters 0038, 0036 and 4036 are checked in that order, and the first
                // one whose value contains the pay type decides the insurance query. A type listed
                // in more than one parameter therefore uses the earliest branch. Contains is a
                // substring test; for example, pay type 05 matches the value 03,05,07. If no
                // parameter matches, p_dtbYb stays null.
                if (objHRPSvc.m_strGetSysParaValue(p_strHjalririaID, "0038").Contains(strPayTypeID))
                {
                    // The amounts come from the latest settlement record for the receipt (max
                    // recorddate_dat). Because a.type_int = 1 is required, decode always takes its
                    // unnegated branch here. yb_mz and yb_fmyh are fixed at 0, so every branch
                    // returns the same six column names.
                    strSqlClass = @"select a.chargeno_chr,
       decode(a.type_int,
              2,
              -t.tczf,
              t.tczf) as yb_tc,
       decode(a.type_int, 2, -t.zhzf, t.zhzf) as yb_zh,
       decode(a.type_int, 2, -t.gwybc, t.gwybc) as yb_gfy,
       decode(a.type_int, 2, -t.delpje, t.delpje) as yb_de,
       0 as yb_mz,
       0 as yb_fmyh
  from t_ins_sybmzcharge  t,
       t_opr_charge       a,
       t_opr_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_sybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr and t2.hjalririaid_chr = ?)
   and t.mzorzy_int = 1
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.status_int = 1
   and a.type_int = 1
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and b.invoiceno_vchr = ?";
                    // Four hjalriria IDs in the order of the ? marks, then the receipt number.
                    objHRPSvc.CreateDatabaseParameter(5, ref objHRPParams);
                    objHRPParams[0].Value = p_strHjalririaID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    objHRPParams[3].Value = p_strHjalririaID;
                    objHRPParams[4].Value = p_strInvoNo;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClass, ref p_dtbYb, objHRPParams);
                }
                else if (objHRPSvc.m_strGetSysParaValue(p_strHjalririaID, "0036").Contains(strPayTypeID))
                {
                    // Here yb_tc and yb_zh each add up several source columns. For example, tczhzf
                    // 30 plus zgybtczhzf 20 gives yb_tc 50. yb_gfy and yb_de are fixed at 0.
                    strSqlClass = @"select a.chargeno_chr,
       decode(a.type_int,
              2,
              -t.tczhzf - t.zgybtczhzf,
              t.tczhzf + t.zgybtczhzf) as yb_tc,
       decode(a.type_int,
              2,
              -t.grmzzhzf - t.zgybgrzhzf - t.tsjbzhzf,
              t.grmzzhzf + t.zgybgrzhzf + t.tsjbzhzf) as yb_zh,
       0 as yb_gfy,
       0 as yb_de,
       decode(a.type_int, 2, -t.mzbsje, t.mzbsje) as yb_mz,
       decode(a.type_int, 2, -t.jxxmbxje, t.jxxmbxje) as yb_fmyh
  from t_ins_szxnhybmzcharge  t,
       t_opr_charge       a,
       t_opr_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_szxnhybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr and t2.hjalririaid_chr = ?)
   and t.mzorzy_int = 1
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.status_int = 1
   and a.type_int = 1
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?   
   and b.invoiceno_vchr = ?";

                    objHRPSvc.CreateDatabaseParameter(5, ref objHRPParams);
                    objHRPParams[0].Value = p_strHjalririaID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    objHRPParams[3].Value = p_strHjalririaID;
                    objHRPParams[4].Value = p_strInvoNo;

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClass, ref p_dtbYb, objHRPParams);
                }
                else if (objHRPSvc.m_strGetSysParaValue(p_strHjalririaID, "4036").Contains(strPayTypeID))
                {
                    // This query has no hjalriria filter, either in the max subquery or on any
                    // table, so only the receipt number is bound. It lists yb_gfy before yb_zh, so
                    // reading the columns by name gives the same fields as the other branches.
                    strSqlClass = @"select a.chargeno_chr,
       decode(a.type_int, 2, -t.tczf, t.tczf) as yb_tc,
       decode(a.type_int, 2, -t.gwybc, t.gwybc) as yb_gfy,
       decode(a.type_int, 2, -t.zhzf, t.zhzf) as yb_zh,
       decode(a.type_int, 2, -t.delpje, t.delpje) as yb_de,
       decode(a.type_int, 2, -t.mzjzje, t.mzjzje) as yb_mz,
       0 as yb_fmyh
  from t_ins_newszsybmzcharge t, t_opr_charge a, t_opr_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_newszsybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr)
   and t.mzorzy_int = 1
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.status_int = 1
   and a.type_int = 1
   and b.invoiceno_vchr = ?";
                    objHRPSvc.CreateDatabaseParameter(1, ref objHRPParams);
                    objHRPParams[0].Value = p_strInvoNo;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlClass, ref p_dtbYb, objHRPParams);
                }
            }
            catch (Exception Err)
            {
                string strMsg = Err.Message;

                //写错误日志
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(Err);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            // If a query throws, lngRes keeps the status of the previous query that finished.
            return lngRes;
        }
    }
}
