/*
 * Reads outpatient invoice data for printing from an Oracle-style database, using positional "?"
 * parameters and (+) outer joins. The invoice-level methods take either an invoice number or a
 * charge number; a charge number is first turned into an invoice number through
 * t_opr_chargedefinv. m_lngGetOPInvoiceByInvoNo fills four tables in turn: invoice header,
 * per-category totals, payments and charge items. It then writes the prescription type into the
 * header rows. The other methods read arrearage payments, an insurance payment row, an order and
 * item list, and insurance charge figures. Each method creates its own clsHRPTableService,
 * disposes it in finally, logs and catches exceptions, and returns the long from its last
 * completed query.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Print.Invoice.Svc
{
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public partial class clsSvc_ChargeInvoicePrinter_3Y : clsMiddleTierBase
    {
        #region Function

        /// <summary>
        /// Turns a charge number into its invoice number, then hands off to
        /// m_lngGetOPInvoiceByInvoNo for the four tables. If no mapping row is found, all four
        /// outputs stay null. The value returned comes from the mapping query, not from the
        /// delegated call.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetOPInvoiceByChargeNo(string p_strChargeNo, string p_strHjalririaID, out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode,out DataTable p_dtChargeItems)
        {
            long lngRes = 0;
            // Out parameters are set before the try so every exit path, including the catch,
            // leaves them assigned.
            p_dtbInvoMain = null;
            p_dtbInvoDetail = null;
            p_dtbPayMode = null;
            p_dtChargeItems = null;
            string strSql = string.Empty;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
           
            IDataParameter[] prmArr = null;
            
            try
            {
                string strInvoNo = string.Empty;
                // A charge may map to several rows, but only the first row's invoice number is
                // used below.
                strSql = @"select t.invoiceno_vchr from t_opr_chargedefinv t where t.chargeno_chr = ? and t.hjalririaid_chr = ?";

                // The parameter count must equal the number of "?" markers, which bind by
                // position: charge number first, then hjalriria ID.
                objHRPSvc.CreateDatabaseParameter(2, ref prmArr);
                prmArr[0].Value = p_strChargeNo;
                prmArr[1].Value = p_strHjalririaID;

                DataTable dtInfo = null;
                // A null or empty table leaves strInvoNo empty, and then no invoice data is
                // loaded.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtInfo, prmArr);

                if (dtInfo != null && dtInfo.Rows.Count > 0)
                {
                    // Trimming makes a whitespace-only value fail the empty check on the next
                    // step.
                    strInvoNo = dtInfo.Rows[0]["invoiceno_vchr"].ToString().Trim();
                }

                if (strInvoNo != string.Empty)
                {
                    m_lngGetOPInvoiceByInvoNo(strInvoNo, p_strHjalririaID, out p_dtbInvoMain, out p_dtbInvoDetail, out p_dtbPayMode, out p_dtChargeItems);
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                // The exception is logged and not rethrown, so callers learn of failure only
                // through the outputs and the returned value.
                new clsLogText().LogError(ex);
            }
            finally
            {
                // Runs on success and failure alike, so the service object is released on every
                // path.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Runs five queries in sequence on one service instance, reusing prmArr and rebuilding it
        /// before each query with that query's marker count. The header read comes first because
        /// the fourth query writes into its createtype column. The outputs are filled one by one,
        /// so an exception midway leaves the earlier tables filled and the later ones null.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetOPInvoiceByInvoNo(string p_strInvoNo, string p_strHjalririaID, out DataTable p_dtbInvoMain, out DataTable p_dtbInvoDetail, out DataTable p_dtbPayMode,out DataTable p_dtChargeItems)
        {
            long lngRes = 0;
            p_dtbInvoMain = null;
            p_dtbInvoDetail = null;
            p_dtbPayMode = null;
            p_dtChargeItems = null;
            string strSql = "";


            clsHRPTableService objHRPSvc = null;
            IDataParameter[] prmArr = null;
            
            try
            {

                // One instance serves all five queries and is disposed once in finally.
                objHRPSvc = new clsHRPTableService();
                #region   发票主表  
                // Every lookup table is outer-joined with (+), including its hjalriria filter, so
                // the invoice row still comes back when the card, patient, employee, department,
                // pay type or identity record is missing. Only invoices with status_int = 1 are
                // read. createtype and seqno are selected as empty strings so a later step can
                // write into createtype.
                strSql = @"select c.invoiceno_vchr, c.outpatrecipeid_chr, c.invdate_dat, c.acctsum_mny,c.loveheartacctsum_mny,
                               c.sbsum_mny, c.opremp_chr, c.recordemp_chr, c.recorddate_dat,
                               c.status_int, c.seqid_chr, c.balanceemp_chr, c.balance_dat,
                               c.balanceflag_int, c.totalsum_mny, c.patientid_chr, c.patientname_chr,
                               c.deptid_chr, c.deptname_chr, c.doctorid_chr, c.doctorname_chr,
                               c.confirmemp_chr, b.lastname_vchr confirmname, c.paytypeid_chr, c.internalflag_int, c.baseseqid_chr,
                               c.groupid_chr, c.confirmdeptid_chr, c.split_int, d.paytypename_vchr,
                               e.empno_chr chargeempno, e.lastname_vchr chargename, f.empno_chr doctorempno, g.patientcardid_chr,
                               h.shortno_chr confdept, e.empno_chr confemp,e.lastname_vchr, c.medsendwininfo_vchr as medsendwininfo_vchr, 
                               '' as createtype, '' as seqno,i.idno_vchr,m.insuranceid_vchr,m.sex_chr,m.idcard_chr
                          from t_bse_employee b,
                               t_opr_outpatientrecipeinv c,
                               t_bse_patientpaytype d,
                               t_bse_employee e,
                               t_bse_employee f,
                               t_bse_patientcard g,
                               t_bse_deptdesc h,
                               t_bse_patientidentityno i,
                               t_bse_patient m
                         where c.paytypeid_chr = d.paytypeid_chr(+)
                           and c.patientid_chr = g.patientid_chr(+)
                           and g.patientid_chr = m.patientid_chr(+)
                           and c.confirmemp_chr = b.empid_chr(+)
                           and c.opremp_chr = e.empid_chr(+)
                           and c.doctorid_chr = f.empid_chr(+)
                           and c.deptid_chr = h.deptid_chr(+)
                           and c.patientid_chr = i.patientid_chr(+)
                           and c.paytypeid_chr = i.paytypeid_chr(+)
                           and c.status_int = 1
                           and c.hjalririaid_chr = ?
                           and b.hjalririaid_chr(+) = ?
                           and d.hjalririaid_chr(+) = ?
                           and e.hjalririaid_chr(+) = ?
                           and f.hjalririaid_chr(+) = ?
                           and g.hjalririaid_chr(+) = ?
                           and h.hjalririaid_chr(+) = ?
                           and i.hjalririaid_chr(+) = ?
                           and m.hjalririaid_chr(+) = ?
                           and c.invoiceno_vchr = ?";

                objHRPSvc.CreateDatabaseParameter(10, ref prmArr);
                // Placeholders bind by position. All ten are set to the hjalriria ID first, then
                // only index 9 is overwritten with the invoice number, so the SQL must keep nine
                // hjalriria "?" marks followed by the invoice "?" last.
                Array.ForEach(prmArr, p => p.Value = p_strHjalririaID);
                prmArr[9].Value = p_strInvoNo;
                // Returns zero rows when the invoice does not exist for this hjalriria or its
                // status_int is not 1.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbInvoMain, prmArr);
                #endregion

                #region   发票明细

                // For each item category, every detail row adds the larger of sbsum_mny and
                // tolfee_mny: sbsum 30 with tolfee 25 adds 30. The inner join drops detail rows
                // whose category has no type entry for the same hjalriria.
                strSql = @"select invoiceno_vchr, itemcatid_chr, sum(
                               case
                                 when t.sbsum_mny > t.tolfee_mny then
                                  t.sbsum_mny
                                 else
                                  t.tolfee_mny
                               end) as totalsum_mny,
                                 t2.typename_vchr   
                          from t_opr_outpatientrecipeinvde t
                  inner join t_bse_chargeitemextype t2 on
                            t.itemcatid_chr = t2.typeid_chr  
                            and t2.hjalririaid_chr=t.hjalririaid_chr
                         where t.hjalririaid_chr = ?
                               and t.invoiceno_vchr = ? 
                      group by invoiceno_vchr, itemcatid_chr,typename_vchr";

                // Rebuilt with two markers: hjalriria first, invoice number second, matching the
                // order in the WHERE clause.
                objHRPSvc.CreateDatabaseParameter(2, ref prmArr);
                prmArr[0].Value = p_strHjalririaID;
                prmArr[1].Value = p_strInvoNo;

                // One row per item category of the invoice, with the category's type name.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbInvoDetail ,prmArr); 
                #endregion 

                #region 发票缴费信息

                // Follows the chain charge, charge-to-invoice link, invoice, payment, keeping only
                // charges with status_int 1. Five markers: four hjalriria filters, then the
                // invoice number at index 4. DISTINCT merges identical rows, so two payments with
                // the same type, paid amount and refund amount come back as one row.
                strSql = @"select distinct p.paytype_int, p.paysum_mny, p.refusum_mny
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

                objHRPSvc.CreateDatabaseParameter(5, ref prmArr);
                Array.ForEach(prmArr, p => p.Value = p_strHjalririaID);
                prmArr[4].Value = p_strInvoNo;
                // If one invoice links to several charges, their payments all land in this one
                // table.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbPayMode, prmArr);

                #endregion

                #region 处方类别

                // Maps createtype_int 0 and 1 to two fixed text labels. Any other value yields a
                // null createtype.
                strSql = @"select case
                         when a.createtype_int = 0 then
                          '电子处方'
                         when createtype_int = 1 then
                          '手工处方'
                       end as createtype
                  from t_opr_outpatientrecipe a, t_opr_outpatientrecipeinv b
                 where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                   and a.hjalririaid_chr = ?
                   and b.hjalririaid_chr = ?          
                   and b.invoiceno_vchr = ?";

                // Three markers: two hjalriria filters, then the invoice number at index 2.
                objHRPSvc.CreateDatabaseParameter(3, ref prmArr);
                Array.ForEach(prmArr, p => p.Value = p_strHjalririaID);
                prmArr[2].Value = p_strInvoNo;
                DataTable dt = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, prmArr);

                // If no recipe row matches, the header keeps the empty createtype that the first
                // query selected.
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (p_dtbInvoMain != null)
                    {
                        foreach (DataRow dr in p_dtbInvoMain.Rows)
                        { 
                            // Only the first recipe row's label is used, and it is copied into
                            // every header row.
                            dr["createtype"] = dt.Rows[0]["createtype"].ToString().Trim(); 
                            dr.EndEdit();
                        }
                        // Accepting the changes leaves the written createtype values in the
                        // Unchanged state, so change tracking on this table does not report them
                        // as edits.
                        p_dtbInvoMain.AcceptChanges();
                    }
                }
                #endregion

                //取收费项目
                strSql = @"select a.itemname_vchr itemname,
                           a.ITEMOPINVTYPE_CHR ,
                           a.mediitemtype_int,
                           t.PRICE_MNY itemprice,
                           t.QTY_DEC || '/' || t.unitid_chr amount,
                           case
                             when t.discount_dec > 1 then
                              t.tolprice_mny * t.discount_dec
                             else
                              t.tolprice_mny
                           end itemtotal,
                           b.totalsum_mny,b.sbsum_mny,t.discount_dec,
                           e.typename_vchr,a.itemspec_vchr dec
                      from t_opr_oprecipeitemde t,
                           t_bse_chargeitem a,
                           t_opr_outpatientrecipeinv c,
                           (select invoiceno_vchr,
                                   itemcatid_chr,
                                   sum(case
                                         when sbsum_mny > tolfee_mny then
                                          sbsum_mny
                                         else
                                          tolfee_mny
                                       end) as totalsum_mny,
                                 sum(sbsum_mny)as sbsum_mny
                              from t_opr_outpatientrecipeinvde
                             where hjalririaid_chr = ?
                             group by invoiceno_vchr, itemcatid_chr) b,t_bse_chargeitemextype e
                     where t.outpatrecipeid_chr = c.outpatrecipeid_chr
                       and c.invoiceno_vchr = b.invoiceno_vchr
                       and t.itemid_chr = a.itemid_chr
                       and a.ITEMOPINVTYPE_CHR = b.itemcatid_chr
                       and b.itemcatid_chr = e.typeid_chr
                       and c.invoiceno_vchr = ?
                       and t.hjalririaid_chr = ?  and a.deleted_int  = 0
                       and a.hjalririaid_chr = ?
                       and c.hjalririaid_chr = ?
                       and e.hjalririaid_chr = ?";
                // From here prmArr is rebuilt for the six markers of the charge-item query.
                prmArr = null;

                // Six positional parameters: index 0 is the hjalriria filter inside subquery b,
                // index 1 is the invoice number, and the remaining four are hjalriria filters, in
                // the order the "?" marks appear. itemtotal applies discount_dec only when it
                // exceeds 1: tolprice 100 with discount 1.2 gives 120, with 0.8 it stays 100. The
                // per-category totals from b repeat on every item row of that category. Items with
                // deleted_int other than 0 are left out.
                objHRPSvc.CreateDatabaseParameter(6, ref prmArr);
                Array.ForEach(prmArr, p => p.Value = p_strHjalririaID);
                prmArr[1].Value = p_strInvoNo;
              
                // Produces one row per recipe item detail line, carrying its category totals and
                // type name.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtChargeItems, prmArr);

            }
            catch (Exception ex)
            {
                // Logged and not rethrown. Tables filled before the failure are kept, and lngRes
                // holds the value from the last query that returned.
                string s = ex.Message;
                new clsLogText().LogError(ex);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            // This is the result of the charge-item query unless an earlier step threw.
            return lngRes;
        } 

        /// <summary>
        /// Reads arrearage payment rows for one charge and invoice pair, with the operator's last
        /// name. The join to t_bse_employee is an inner join without a hjalriria filter. Rows whose
        /// operator has no employee record are therefore dropped.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetPayArrearage(string p_strInvoNo, string p_strCharegeNo, string p_strHjalririaID, out DataTable p_dtbPayMode)
        {
            long lngRes = 0;
            p_dtbPayMode = null;
            string strSql = "";

            clsHRPTableService objHRPSvc = null;

            IDataParameter[] prmArr = null;

            try
            {
                objHRPSvc = new clsHRPTableService(); 
                // DISTINCT merges rows that match in every selected column, including operation
                // date and operator.
                strSql = @"select distinct a.paytype_int, a.invoiceno_vchr, a.operdate_dat, b.lastname_vchr, a.paysum_mny, a.refusum_mny
                           from t_opr_arrearage a,
                                t_bse_employee b
                          where a.operemp_chr = b.empid_chr
                            and a.chargeno_vchr = ?
                            and a.invoiceno_vchr = ?
                            and a.hjalririaid_chr = ?";

                // Bind order is charge number, invoice number, hjalriria, which differs from the
                // order of the method's arguments.
                objHRPSvc.CreateDatabaseParameter(3, ref prmArr); 
                prmArr[0].Value = p_strCharegeNo; 
                prmArr[1].Value = p_strInvoNo; 
                prmArr[2].Value = p_strHjalririaID;
            
                // All matching rows are returned. Nothing here checks for an empty result.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbPayMode, prmArr);

            }
            catch (Exception ex)
            {
                string s = ex.Message;
                new clsLogText().LogError(ex);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Reads the insurance payment rows in T_INS_OPRPAY_GALRIRA for one recipe and invoice pair
        /// within a hjalriria. The meanings of the amount columns appear in the SQL comments.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetT_INS_OPRPAY_GALRIRA(string p_strInvoNo,string outpatrecipeid_chr, string p_strHjalririaID, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            string strSql = "";

            clsHRPTableService objHRPSvc = null;

            IDataParameter[] prmArr = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                strSql = @"select outpatrecipeid_chr,
       jsywh,
       jzjlh,
       ylfyze,--医疗费总额 
       tczfje,--统筹 
       gzzfuje,--个账自付 
       gzzfeje,--个账自费 
       xjzfuje,--现金自付
       xjzfeje,--现金自费
       invoiceno,
       bcyltczf, --补充医疗特殊病种统筹支付 
       mzyftczf, --民政优抚统筹支付  
       mzdbtczf, --民政双低统筹支付 
       dbtczf --大病统筹 
  from T_INS_OPRPAY_GALRIRA where  outpatrecipeid_chr=? and  invoiceno=? and hjalririaid_chr=? ";

                // Bind order is recipe ID, then invoice number, then hjalriria, while the method's
                // arguments list the invoice number first.
                objHRPSvc.CreateDatabaseParameter(3, ref prmArr);
                prmArr[0].Value = outpatrecipeid_chr;
                prmArr[1].Value = p_strInvoNo;
                prmArr[2].Value = p_strHjalririaID;
                // Returns every matching row unchanged. dtResult stays null if the query throws.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, prmArr);

            }
            catch (Exception ex)
            {
                string s = ex.Message;
                new clsLogText().LogError(ex);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Builds an item list for an invoice. When type is 1, p_strInvoNo is treated as a charge
        /// number and swapped for the invoice number it maps to. When no mapping is found, the
        /// charge number itself is used as the invoice number in the item query. With any other
        /// type the value is used as given.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetOrderdic(string p_strInvoNo, string p_strHjalririaID,int type, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            string strSql = "";

            clsHRPTableService objHRPSvc = null;

            IDataParameter[] prmArr = null;

            try
            {
                objHRPSvc = new clsHRPTableService();

                if (type == 1)
                {
                    string strInvoNo = string.Empty;
                    strSql = @"select t.invoiceno_vchr from t_opr_chargedefinv t where t.chargeno_chr = ? and t.hjalririaid_chr = ?";

                    objHRPSvc.CreateDatabaseParameter(2, ref prmArr);
                    // In this branch the parameter named as an invoice number holds the charge
                    // number.
                    prmArr[0].Value = p_strInvoNo;
                    prmArr[1].Value = p_strHjalririaID;

                    DataTable dtInfo = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtInfo, prmArr);

                    if (dtInfo != null && dtInfo.Rows.Count > 0)
                    {
                        strInvoNo = dtInfo.Rows[0]["invoiceno_vchr"].ToString().Trim();
                    }

                    if (strInvoNo != string.Empty)
                    {
                        // Reassigning the parameter changes only this method's local copy, since
                        // it is not passed by ref.
                        p_strInvoNo = strInvoNo;
                    }                
                }

                // UNION ALL joins two branches with aligned columns and keeps duplicate rows. The
                // first branch takes order dictionary rows, with a fixed unit text, category 'D'
                // and mediitemtype 0; its discount is sbbasemny times qty, so 10 and 3 give 30.
                // The second branch takes recipe item detail rows whose item has a nonzero
                // mediitemtype or a category in the listed set. Its discount is tolprice times
                // discount_dec, so 50 at 0.9 gives 45.
                strSql = @"select a.orderdicid_chr itemid,
                       a.orderdicname_vchr itemname,
                       a.pricemny_dec price,
                       a.totalmny_dec tolprice,
                       a.qty_dec qty,
                       (a.sbbasemny_dec*a.qty_dec) discount,
                       '次' unit,'D' itemcatid_chr,0 mediitemtype_int
                  from t_opr_outpatient_orderdic a, t_opr_outpatientrecipeinv b
                 where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                   and a.hjalririaid_chr = b.hjalririaid_chr
                   and b.invoiceno_vchr = ?
                   and a.hjalririaid_chr = ?
                   union all 
                   select a.itemid_chr itemid,
                       c.itemname_vchr itemname,
                       a.price_mny price,
                       a.tolprice_mny tolprice,
                       a.qty_dec qty, 
                       a.tolprice_mny * a.discount_dec discount,
                       a.unitid_chr unit,c.itemcatid_chr,c.mediitemtype_int
                  from t_opr_oprecipeitemde a, t_opr_outpatientrecipeinv b,t_bse_chargeitem c
                 where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                   and a.itemid_chr = c.itemid_chr
                   and a.hjalririaid_chr = b.hjalririaid_chr
                   and a.hjalririaid_chr = c.hjalririaid_chr
                   and (c.mediitemtype_int <> 0 or (c.mediitemtype_int =0 and c.itemcatid_chr in ('I','H','J','L','R','T','N','K','Z'))) 
                   and b.invoiceno_vchr = ?
                   and a.hjalririaid_chr = ?";

                // The two branches each take the invoice number and then the hjalriria, so the
                // values alternate invoice, hjalriria, invoice, hjalriria.
                objHRPSvc.CreateDatabaseParameter(4, ref prmArr);
                prmArr[0].Value = p_strInvoNo;
                prmArr[1].Value = p_strHjalririaID;
                prmArr[2].Value = p_strInvoNo;
                prmArr[3].Value = p_strHjalririaID;
                // Returns rows from both branches in one table, with no ordering imposed.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, prmArr);

            }
            catch (Exception ex)
            {
                string s = ex.Message;
                new clsLogText().LogError(ex);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据主发票ID 取正保医保项目信息
        /// </summary>
        [AutoComplete()]
        public long m_lngGetChargeInfo_ZJ(string p_strInvoNo, string p_strHjalririaID, int type, out DataTable dtResult,out string strYH)
        {
            long lngRes = 0;
            // strYH starts empty so it is still defined when no supplementary row exists or a
            // query throws.
            strYH = string.Empty;
            dtResult = null;
            string strSql = "";

            clsHRPTableService objHRPSvc = null;

            IDataParameter[] prmArr = null;

            try
            {
                objHRPSvc = new clsHRPTableService();

                if (type == 1)
                {
                    string strInvoNo = string.Empty;
                    strSql = @"select t.invoiceno_vchr from t_opr_chargedefinv t where t.chargeno_chr = ? and t.hjalririaid_chr = ?";

                    objHRPSvc.CreateDatabaseParameter(2, ref prmArr);
                    prmArr[0].Value = p_strInvoNo;
                    prmArr[1].Value = p_strHjalririaID;

                    DataTable dtInfo = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtInfo, prmArr);

                    if (dtInfo != null && dtInfo.Rows.Count > 0)
                    {
                        strInvoNo = dtInfo.Rows[0]["invoiceno_vchr"].ToString().Trim();
                    }

                    if (strInvoNo != string.Empty)
                    {
                        p_strInvoNo = strInvoNo;
                    }
                }

                // Only rows with status 1 are read. The third column is derived as zfy minus
                // grzzf, so zfy 500 with grzzf 120 gives 380. The aliases become the column names
                // of dtResult.
                strSql = @"select t.zfy 医保总费用,
                       t.zffy 医保自费,
                       (t.zfy - t.grzzf) 医保基金,
                       t.zybctc 职工住院补充报销,
                       t.mzjzzf 民政救助支付,
                       t.gwytc 公务员统筹,
                       t.dbbczf 大病补充报销,
                       t.dbtc1 大病统筹
                  from T_INS_ZJCharge t
                 where t.status = 1
                   and t.invoiceno = ?
                   and t.hjalririaid_chr = ?";

                objHRPSvc.CreateDatabaseParameter(2, ref prmArr);
                prmArr[0].Value = p_strInvoNo;
                prmArr[1].Value = p_strHjalririaID;
                // lngRes is overwritten by the next query, so the returned value reflects the
                // supplementary read.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtResult, prmArr);

                //可以超额 获取需要补充报销字段
                strSql = @"select b.yhmoney 补充报销 from 
                    T_INS_GWJCHARGE b where b.invoiceno = ? and b.hjalririaid_chr = ?";
                // The table is created before the query, so the Rows check below does not start
                // from null.
                DataTable dt = new DataTable();
                objHRPSvc.CreateDatabaseParameter(2, ref prmArr);
                prmArr[0].Value = p_strInvoNo;
                prmArr[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, prmArr);
                // Only the first row's amount is taken. It is kept as the text form of the value,
                // not as a number.
                if (dt.Rows.Count>0)
                    strYH = dt.Rows[0]["补充报销"].ToString();

            }
            catch (Exception ex)
            {
                string s = ex.Message;
                new clsLogText().LogError(ex);
            }
            finally
            {
                // Disposing here covers both the normal path and the path where a query threw.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }
        #endregion
    }
}
