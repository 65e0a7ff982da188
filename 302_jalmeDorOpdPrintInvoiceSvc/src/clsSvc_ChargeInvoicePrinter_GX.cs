/*
 * Loads the data for printing an outpatient invoice into six DataTables: the invoice header, fee
 * totals per item category, payments, recipe items, the dispensing store and window, and an
 * insurance figures row set. m_lngGetOPInvoiceByChargeNo maps a charge number to its invoice
 * number through t_opr_chargedefinv, then hands off to m_lngGetOPInvoiceByInvoNo, which runs the
 * six queries in turn. Each query is bound to the same hjalriria id once per table it filters.
 * Both methods catch and log any exception instead of throwing, so callers learn of an empty
 * result or a failure from null or empty out tables.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Print.Invoice.Svc
{
    /// <summary>
    /// Serviced component: with Supported it joins the caller's COM+ transaction if there is one,
    /// and with pooling instances are reused, so nothing per call is kept in fields; each method
    /// creates and disposes its own table service.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ChargeInvoicePrinter_GX : clsMiddleTierBase
    {
        /// <summary>
        /// AutoComplete votes to complete the transaction when the method returns normally. Because
        /// every exception is caught below, this method always returns normally, even after a
        /// failure.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPInvoiceByChargeNo(System.String p_strChargeNo, string p_strHjalririaID, out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode, out DataTable p_dtbRecipe, out DataTable p_dtbMedStoreWin, out DataTable p_dtbChargeTM)
        {
            long functionReturnValue = 0;
            // All outputs start as null, so a charge number with no invoice, or an error, leaves
            // the caller with nulls rather than empty tables.
            p_dtbInvoMain = null;
            p_dtbInvoDetail = null;
            p_dtbPayMode = null;
            p_dtbRecipe = null;
            p_dtbMedStoreWin = null;
            p_dtbChargeTM = null;

            string l_strSQL = string.Empty;
            clsHRPTableService l_objHRPTS = new clsHRPTableService();
            IDataParameter[] l_objParamArr = null;

            try
            {
                string l_strInvoNO = string.Empty;
                // If the charge maps to several invoices, only the first row returned is used.
                l_strSQL = "select t.invoiceno_vchr from t_opr_chargedefinv t where t.hjalririaid_chr = ? and t.chargeno_chr = ?";

                // Parameters are positional: hjalriria first, then charge number, matching the
                // order of the ? marks.
                l_objHRPTS.CreateDatabaseParameter(2, ref l_objParamArr);
                l_objParamArr[0].Value = p_strHjalririaID;
                l_objParamArr[1].Value = p_strChargeNo;

                DataTable dtNo = null;
                functionReturnValue = l_objHRPTS.lngGetDataTableWithParameters(l_strSQL, ref dtNo, l_objParamArr);

                if (dtNo != null && dtNo.Rows.Count > 0)
                {
                    // Trim strips padding that the stored value may carry before it is used as a
                    // lookup key.
                    l_strInvoNO = dtNo.Rows[0]["invoiceno_vchr"].ToString().Trim();
                }

                // When no row is found, the lookup is skipped and the method returns only the
                // lookup query's status.
                if (l_strInvoNO != string.Empty)
                {
                    // The status returned by this call is not kept; the caller gets the status of
                    // the invoice-number lookup above, and must check the out tables to see
                    // whether the invoice data loaded.
                    m_lngGetOPInvoiceByInvoNo(l_strInvoNO, p_strHjalririaID, out p_dtbInvoMain, out p_dtbInvoDetail, out p_dtbPayMode, out p_dtbRecipe, out p_dtbMedStoreWin, out p_dtbChargeTM);
                }
            }
            catch (Exception l_objEx)
            {
                string l_strMsg = l_objEx.Message;
                clsLogText l_objLogText = new clsLogText();
                // Logged and swallowed; outputs stay null and the return value is whatever the
                // lookup query last set.
                l_objLogText.LogError(l_objEx);
            }
            finally
            {
                // Runs on success and on error, so the table service is always disposed before
                // returning.
                l_objHRPTS.Dispose();
                l_objHRPTS = null;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Runs six independent queries keyed by invoice number and hjalriria id, each filling one
        /// out table. The queries do not depend on one another's results, so their order only
        /// matters for which one sets the return value and how far loading gets before an
        /// exception.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPInvoiceByInvoNo(string p_strInvoNo, string p_strHjalririaID, out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode, out DataTable p_dtbRecipe, out DataTable p_dtbMedStoreWin, out DataTable p_dtbChargeTM)
        {
            // Each query overwrites this, so the value returned is the status of the last query
            // that ran.
            long functionReturnValue = 0;
            string l_strSQL = "";
            p_dtbInvoMain = null;
            p_dtbInvoDetail = null;
            p_dtbPayMode = null;
            p_dtbRecipe = null;
            p_dtbMedStoreWin = null;
            p_dtbChargeTM = null;
            // Created outside the try so that the finally block can always dispose it.
            clsHRPTableService l_objHRPTS = new clsHRPTableService();

            try
            {
                IDataParameter[] l_objParamArr = null;
                //发票主信息
                l_strSQL = @"select c.invoiceno_vchr, c.outpatrecipeid_chr, c.invdate_dat, c.acctsum_mny,
                               c.sbsum_mny, c.opremp_chr, c.recordemp_chr, c.recorddate_dat,
                               c.status_int, c.seqid_chr, c.balanceemp_chr, c.balance_dat,
                               c.balanceflag_int, c.totalsum_mny, c.loveheartacctsum_mny, c.patientid_chr, c.patientname_chr,
                               c.deptid_chr, c.deptname_chr, c.doctorid_chr, c.doctorname_chr,
                               c.confirmemp_chr, c.paytypeid_chr, c.internalflag_int, c.baseseqid_chr,
                               c.groupid_chr, c.confirmdeptid_chr, c.split_int, d.paytypename_vchr,
                               e.empno_chr a, e.lastname_vchr as aname, f.empno_chr b, g.patientcardid_chr,
                               h.shortno_chr confdept, e.empno_chr confemp, c.medsendwininfo_vchr,a.chargeno_chr
                          from t_opr_outpatientrecipeinv c,
                               t_bse_patientpaytype d,
                               t_bse_employee e,
                               t_bse_employee f,
                               t_bse_patientcard g,
                               t_bse_deptdesc h,
                               t_opr_chargedefinv a
                         where c.paytypeid_chr = d.paytypeid_chr(+)
                           and c.patientid_chr = g.patientid_chr(+)
                           and c.opremp_chr = e.empid_chr(+)
                           and c.doctorid_chr = f.empid_chr(+)
                           and c.deptid_chr = h.deptid_chr(+)
                           and c.status_int = 1
                           and c.invoiceno_vchr = a.invoiceno_vchr 
                           and c.hjalririaid_chr = ?
                           and d.hjalririaid_chr(+) = ?
                           and e.hjalririaid_chr(+) = ?
                           and f.hjalririaid_chr(+) = ?
                           and g.hjalririaid_chr(+) = ?
                           and h.hjalririaid_chr(+) = ?
                           and a.hjalririaid_chr = ?
                           and c.invoiceno_vchr = ?";
                // Positional binding: seven hjalriria ids, then the invoice number last. Adding a
                // table to the query means inserting a parameter before the invoice number.
                l_objHRPTS.CreateDatabaseParameter(8, ref l_objParamArr);
                l_objParamArr[0].Value = p_strHjalririaID;
                l_objParamArr[1].Value = p_strHjalririaID;
                l_objParamArr[2].Value = p_strHjalririaID;
                l_objParamArr[3].Value = p_strHjalririaID;
                l_objParamArr[4].Value = p_strHjalririaID;
                l_objParamArr[5].Value = p_strHjalririaID;
                l_objParamArr[6].Value = p_strHjalririaID;
                l_objParamArr[7].Value = p_strInvoNo;
                // Only invoices with status_int = 1 are returned. The (+) joins keep the invoice
                // when its pay type, operator, doctor, patient card or department row is missing,
                // leaving those columns null, and the hjalriria filters on those tables also carry
                // (+) so they do not drop the row. The link to t_opr_chargedefinv is an inner
                // join, so an invoice with no charge link yields no header row, and one with
                // several links yields one row per charge number. Columns a and aname come from
                // the operator's employee row, b from the doctor's.
                functionReturnValue = l_objHRPTS.lngGetDataTableWithParameters(l_strSQL, ref p_dtbInvoMain, l_objParamArr);

                //发票详细信息
                l_strSQL = @"select a.invoiceno_vchr, a.itemcatid_chr, b.typename_vchr, abs(sum(a.tolfee_mny)) as totalsum_mny 
                          from t_opr_outpatientrecipeinvde a, 
                               t_bse_chargeitemextype b    
                         where a.itemcatid_chr = b.typeid_chr 
                            and b.hjalririaid_chr = ?
                            and a.hjalririaid_chr = ?
                            and a.invoiceno_vchr = ? 
                      group by a.invoiceno_vchr, a.itemcatid_chr, b.typename_vchr";
                // Fees are summed per item category and the absolute value taken, so category rows
                // of -30 and -20 total 50; categories with no matching row in
                // t_bse_chargeitemextype are left out.
                l_objHRPTS.CreateDatabaseParameter(3, ref l_objParamArr);
                l_objParamArr[0].Value = p_strHjalririaID;
                l_objParamArr[1].Value = p_strHjalririaID;
                l_objParamArr[2].Value = p_strInvoNo;
                functionReturnValue = l_objHRPTS.lngGetDataTableWithParameters(l_strSQL, ref p_dtbInvoDetail, l_objParamArr);

                //支付方式
                l_strSQL = @"select distinct p.paytype_int, p.paysum_mny, p.refusum_mny 
                           from t_opr_charge a,
                                t_opr_chargedefinv b,
                                t_opr_outpatientrecipeinv c,
                                t_opr_payment p
                          where a.chargeno_chr = b.chargeno_chr
                            and b.invoiceno_vchr = c.invoiceno_vchr
                            and a.chargeno_chr = p.chargeno_vchr
                            and a.status_int = 1
                            and a.hjalririaid_chr = ?
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and p.hjalririaid_chr = ?
                            and c.invoiceno_vchr = ?";
                // Only payments on charges with status_int = 1 are listed; distinct folds
                // identical type and amount rows into one, so two payments of the same type and
                // equal amounts appear once.
                l_objHRPTS.CreateDatabaseParameter(5, ref l_objParamArr);
                l_objParamArr[0].Value = p_strHjalririaID;
                l_objParamArr[1].Value = p_strHjalririaID;
                l_objParamArr[2].Value = p_strHjalririaID;
                l_objParamArr[3].Value = p_strHjalririaID;
                l_objParamArr[4].Value = p_strInvoNo;
                functionReturnValue = l_objHRPTS.lngGetDataTableWithParameters(l_strSQL, ref p_dtbPayMode, l_objParamArr);

                //处方详细信息
                l_strSQL = @"select c.outpatrecipeid_chr,
                               c.itemid_chr,
                               c.qty_dec,
                               c.unitid_chr,
                               c.price_mny,
                               c.tolprice_mny,
                               d.itemname_vchr
                          from t_opr_charge         a,
                               t_opr_reciperelation b,
                               t_opr_oprecipeitemde c,
                               t_bse_chargeitem     d,
                               t_opr_chargedefinv e,
                               t_opr_outpatientrecipeinv f  
                         where a.chargeno_chr = b.chargeno_chr
                           and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                           and c.itemid_chr = d.itemid_chr
                           and a.status_int = 1 and d.deleted_int  = 0
                           and a.chargeno_chr = e.chargeno_chr
                           and e.invoiceno_vchr = f.invoiceno_vchr  
                            and a.hjalririaid_chr = ?
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and d.hjalririaid_chr = ?
                            and e.hjalririaid_chr = ?
                            and f.hjalririaid_chr = ?
                           and f.invoiceno_vchr = ?
                         order by c.recipetype_int";
                // Every join here is inner, so an item missing from t_bse_chargeitem, or marked
                // deleted, drops out of the list. Rows are ordered by recipe type only; within one
                // type the order is not fixed.
                l_objHRPTS.CreateDatabaseParameter(7, ref l_objParamArr);
                l_objParamArr[0].Value = p_strHjalririaID;
                l_objParamArr[1].Value = p_strHjalririaID;
                l_objParamArr[2].Value = p_strHjalririaID;
                l_objParamArr[3].Value = p_strHjalririaID;
                l_objParamArr[4].Value = p_strHjalririaID;
                l_objParamArr[5].Value = p_strHjalririaID;
                l_objParamArr[6].Value = p_strInvoNo;
                functionReturnValue = l_objHRPTS.lngGetDataTableWithParameters(l_strSQL, ref p_dtbRecipe, l_objParamArr);

                //病人窗口
                l_strSQL = @"select a.medstoreid_chr,
       a.sendwindowid_chr,
       e.medstorename_vchr,
       f.windowname_vchr
  from t_opr_recipesend      a,
       t_opr_recipesendentry b,
       t_opr_reciperelation  c,
       t_opr_chargedefinv    d,
       t_bse_medstore        e,
       t_bse_medstorewin     f
 where a.sid_int = b.sid_int
   and b.outpatrecipeid_chr = c.outpatrecipeid_chr
   and c.chargeno_chr = d.chargeno_chr
   and a.medstoreid_chr = e.medstoreid_chr(+)
   and a.sendwindowid_chr = f.windowid_chr(+)
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and e.hjalririaid_chr = ?
   and f.hjalririaid_chr = ?
   and d.invoiceno_vchr = ?
   order by a.medstoreid_chr, a.sendwindowid_chr";
                // Ordered by store and then window, so rows for the same store sit together for
                // the printer.
                l_objHRPTS.CreateDatabaseParameter(7, ref l_objParamArr);
                l_objParamArr[0].Value = p_strHjalririaID;
                l_objParamArr[1].Value = p_strHjalririaID;
                l_objParamArr[2].Value = p_strHjalririaID;
                l_objParamArr[3].Value = p_strHjalririaID;
                l_objParamArr[4].Value = p_strHjalririaID;
                l_objParamArr[5].Value = p_strHjalririaID;
                l_objParamArr[6].Value = p_strInvoNo;
                functionReturnValue = l_objHRPTS.lngGetDataTableWithParameters(l_strSQL, ref p_dtbMedStoreWin, l_objParamArr);

                //医保报销信息
                l_strSQL = @"select a.dedustand,
                       (a.accamount * 0.25) accamount,
                       a.ultralimits,
                       a.yemount
                  from t_opr_chargemz_gyyb a
                 where a.status_int = 0
                   and a.hjalririaid_chr = ?
                   and a.invoiceno = ?";
                // accamount is returned as a quarter of the stored value, so a stored 200 is
                // printed as 50.
                l_objHRPTS.CreateDatabaseParameter(2, ref l_objParamArr);
                l_objParamArr[0].Value = p_strHjalririaID;
                l_objParamArr[1].Value = p_strInvoNo;
                functionReturnValue = l_objHRPTS.lngGetDataTableWithParameters(l_strSQL, ref p_dtbChargeTM, l_objParamArr);
            }
            catch (Exception l_objEx)
            {
                // An exception part way through leaves the tables already filled intact and the
                // later ones null.
                string l_strMsg = l_objEx.Message;
                clsLogText l_objLogText = new clsLogText();
                l_objLogText.LogError(l_objEx);
            }
            finally
            {
                // Dispose runs even after a caught exception, so no connection held by the service
                // outlives the call.
                l_objHRPTS.Dispose();
                l_objHRPTS = null;
            }

            return functionReturnValue;
        }
    }
}
