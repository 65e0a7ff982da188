/*
 * Builds a per-registration inpatient charge and payment report for a date range and loads it into
 * a DataTable. After a privilege check, the method picks an optional discharge-status filter and
 * splices it into one subquery. It then fills 19 positional parameters in the same order as the
 * SQL placeholders and runs the query through clsHRPTableService, which is disposed in every path.
 * The return value is the service's result code, or -1 when the privilege check fails or any
 * exception is caught.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

using System.Data.SqlClient;
using System.Data;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsReport : clsMiddleTierBase
    {
        /// <summary>
        /// With AutoComplete, the COM+ context is marked complete when the method returns normally
        /// and aborted when an exception leaves it.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAccountPay(IPrincipal p_objPrincipal, string SelectHjalririaID, DateTime beginDate, DateTime endDate, out DataTable p_dtResult,string p_strHjalririaID,int p_intInHosStatus)
        {
            long lngRes = 0;
            clsHRPTableService objHrpTableService = null;
            string strSql = string.Empty;
            // The out table is assigned before the privilege check, so a caller that gets -1 still
            // receives a non-null, empty table.
            p_dtResult = new DataTable();
            // A negative result means the caller is denied; the query is never built or run in
            // that case.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetZyDept");
            if (lngRes < 0)
            {
                return -1;
            }
            string strWerePstatusInt = string.Empty;
            // Status 0 keeps registrations whose register row has pstatus_int other than 3, and
            // status 1 keeps only pstatus_int 3. Any other value leaves the filter empty, so both
            // groups are reported.
            switch ((int)p_intInHosStatus)
            {
                case 0://住院期间
                    // The leading and trailing spaces keep the spliced text from running into the
                    // neighbouring SQL tokens. The filter is on alias b and only affects the a1
                    // subquery.
                    strWerePstatusInt = @" and b.pstatus_int!=3 ";
                    break;
                case 1://出院
                    strWerePstatusInt = @" and b.pstatus_int=3 ";
                    break;
                default:
                    break;
            }
            try
            {
                // Each charge line is rounded to 2 decimals before summing. a1 totals charges with
                // status_int 1 and pstatus_int 1 or 2 per registration. newtotalmny1 subtracts the
                // pstatus_int 2 total from that, so 500 and 200 give 300. a3 returns one row per
                // payment kind per registration, net of refunds, so a registration paid by two
                // kinds appears twice with its charge columns repeated. A registration with no
                // payment gets the placeholder label and 0. All '?' marks are positional, and
                // their order fixes the parameter order below.
                strSql = @"select a1.registerid_chr,
                                   a1.inpatientid_chr,
                                   a1.lastname_vchr,
                                   pt.paytypename_vchr,
                                   a1.newtotalmny,
                                   nvl(a1.newtotalmny,0)-nvl(a2.newtotalmny1,0) as newtotalmny1,
                                   nvl(a4.accountmny, 0) as accountmny,  --未处理期帐  
                                   nvl(a5.clearaccount, 0) as clearaccount, --已结期帐
                                   nvl(a2.newtotalmny1,0) as newtotalmny2,
                                   nvl(a3.paytype_int,'空行') as paytype_int,
                                   nvl(a3.paymoney,0) as paymoney/*,
                                   bc.totalsum_mny,
                                   bc.sbsum_mny,
                                   bc.acctsum_mny,
                                   bc.discar_mny*/
                              from (select a.registerid_chr,
                                           b.inpatientid_chr,
                                           b1.lastname_vchr,
                                           b.paytypeid_chr,
                                           sum(round(a.unitprice_dec * a.amount_dec, 2)) as newtotalmny
                                      from t_opr_bih_patientcharge a
                                      left join t_opr_bih_register b
                                        on a.registerid_chr = b.registerid_chr
                                       and b.hjalririaid_chr = ?
                                      left join t_opr_bih_registerdetail b1
                                       on a.registerid_chr=b1.registerid_chr and b1.hjalririaid_chr = ?
                                     where a.chargeactive_dat is not null
                                       and a.pstatus_int in (1, 2)
                                       and a.status_int = 1
                                       " + strWerePstatusInt + @"
                                       and (a.chargeactive_dat between ? and ?)
                                       and a.hjalririaid_chr = ?
                                     group by a.registerid_chr,
                                              b.paytypeid_chr,
                                              b.inpatientid_chr,
                                              b1.lastname_vchr) a1
                              left join (select registerid_chr,
                                                sum(round(unitprice_dec * amount_dec, 2)) as newtotalmny1
                                           from t_opr_bih_patientcharge
                                          where chargeactive_dat is not null
                                            and pstatus_int = 2
                                            and status_int = 1
                                            and (chargeactive_dat between ? and ?)
                                            and hjalririaid_chr = ?
                                          group by registerid_chr) a2
                                on a1.registerid_chr= a2.registerid_chr
                              left join (select t.registerid_chr, t.paytype_int, sum(t.paymoney) as paymoney
                                           from (select d.registerid_chr,
                                                        d.operdate_dat,
                                                        case c.paytype_int
                                                          when 0 then '预交款'
                                                          when 1 then '现金'
                                                          when 2 then '支票'
                                                          when 3 then '银行卡'
                                                          when 4 then '铁路 IC卡'
                                                          when 5 then '汇款'
                                                          else '其他'
                                                        end as paytype_int,
                                                        (nvl(c.paysum_mny, 0) - nvl(c.refusum_mny, 0)) as paymoney
                                                   from t_opr_bih_payment c
                                                   left join t_opr_bih_charge d
                                                     on c.chargeno_vchr = d.chargeno_chr
                                                    and d.hjalririaid_chr = ?
                                                  where c.hjalririaid_chr = ?) t
                                          where t.operdate_dat between ? and ?
                                          group by t.registerid_chr, t.paytype_int) a3
                                on a1.registerid_chr = a3.registerid_chr
                            left join (select paytypeid_chr,paytypename_vchr from t_bse_patientpaytype where hjalririaid_chr=?) pt on a1.paytypeid_chr = pt.paytypeid_chr
                            left join (select sum(round(t.unitprice_dec * t.amount_dec, 2)) as accountmny, t.registerid_chr
                             from t_opr_bih_patientcharge t where chargeactive_dat is not null and t.pstatus_int in (1, 2)
                              and t.status_int = 1 and (t.chargeactive_dat between ? and ?) and t.hjalririaid_chr = ?
                             and t.dayaccountid_chr is null group by t.registerid_chr)a4 on a1.registerid_chr = a4.registerid_chr
                            left join (select sum(a.clearchg_dec) clearaccount, a.registerid_chr
                             from t_opr_bih_dayaccount a where a.square_dat between ? and ? and a.hjalririaid_chr = ? group by a.registerid_chr)a5 
                            on a1.registerid_chr = a5.registerid_chr
                            ";
                // The service is created inside try so that the finally block can dispose it
                // whether or not the query succeeds.
                objHrpTableService = new clsHRPTableService();
                IDataParameter[] objSqlParameters = null;
                // The count 19 must equal the number of '?' placeholders in strSql. Adding or
                // moving a placeholder means changing this count and shifting every index below.
                objHrpTableService.CreateDatabaseParameter(19, ref objSqlParameters);

                // a1: register and register-detail hjalriria, charge date range, charge hjalriria.
                objSqlParameters[0].Value = p_strHjalririaID;

                // Index 0 binds the register join and index 1 binds the register-detail join; both
                // take the same value.
                objSqlParameters[1].Value = p_strHjalririaID;
                objSqlParameters[2].Value = beginDate;
                objSqlParameters[3].Value = endDate;
                // This binds the hjalriria condition on the charges themselves in a1, after that
                // subquery's date range.
                objSqlParameters[4].Value = p_strHjalririaID;
                // a2: status 2 charge date range and hjalriria.
                objSqlParameters[5].Value = beginDate;
                objSqlParameters[6].Value = endDate;
                objSqlParameters[7].Value = p_strHjalririaID;
                // a3: charge and payment hjalriria, then the payment date range.
                objSqlParameters[8].Value = p_strHjalririaID;
                // Index 8 binds the charge join inside a3 and index 9 binds the payment filter, in
                // the order they appear in the inner select.
                objSqlParameters[9].Value = p_strHjalririaID;
                objSqlParameters[10].Value = beginDate;
                // The date range in a3 applies to the charge's operdate_dat, not to the payment
                // row, so payments whose charge has no match are dropped.
                objSqlParameters[11].Value = endDate;
                // pt: pay type hjalriria.
                objSqlParameters[12].Value = p_strHjalririaID;
                // a4: charges without a day account, date range and hjalriria.
                objSqlParameters[13].Value = beginDate;
                objSqlParameters[14].Value = endDate;
                objSqlParameters[15].Value = p_strHjalririaID;
                // a5: settled day accounts by square date, range and hjalriria.
                objSqlParameters[16].Value = beginDate;
                objSqlParameters[17].Value = endDate;
                // This is the last of the 19 values and closes the a5 subquery, which filters by
                // square_dat rather than by charge date.
                objSqlParameters[18].Value = p_strHjalririaID;

                // The service fills p_dtResult by reference, and its result code becomes the
                // method's return value unchanged.
                lngRes = objHrpTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objSqlParameters);
            }
            catch (Exception objEx)
            {
                // Any exception from building parameters or running the query yields -1 after
                // logging. The out table keeps whatever state it had when the exception was
                // thrown.
                lngRes = -1;
                string strEx = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // The null check covers the case where an exception was thrown before the service
                // was constructed.
                if (objHrpTableService != null)
                {
                    objHrpTableService.Dispose();
                    objHrpTableService = null;
                }
            }
            // A negative value signals failure; a privilege failure returns -1 directly without
            // reaching this line.
            return lngRes;
        }
    }
}
