/*
 * Collects the data needed to print one outpatient recipe invoice, given its invoice number and
 * hjalriria. Five queries run in a fixed order on one table service. They fetch, in turn, the
 * invoice main row with its payment type, employee numbers, card and department; the dispensing
 * window; the serial number; per-category totals; and the payment rows. The main query selects
 * empty placeholder columns, and the window and serial steps write into row 0 of its result, so it
 * must run first. createtype is left empty by this method.
 */
using System;
using System.Data;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

using System.EnterpriseServices;

namespace jalmeDor.Opd.Print.Invoice.Svc
{
    /// <summary>
    /// Pooled COM+ component that joins a caller's transaction if one is present.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ChargeInvoicePrinter_F2 : clsMiddleTierBase
    {
        private clsHRPTableService objHRPSvc = new clsHRPTableService();

        #region 门诊处方发票查询

      

        /// <summary>
        /// 通过发票号查询门诊处方发票信息（主表）
        /// </summary>
        /// <param name="p_strInvoNo">发票号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbInvoMain">发票主表数据</param>
        /// <param name="p_dtbInvoDetail">发票多科别汇总数据</param>
        /// <param name="p_dtbPayMode">支付方式表</param>
        [AutoComplete]
        public long m_lngGetOPInvoiceByInvoNo(String p_strInvoNo,
                                                String p_strHjalririaID,
                                                out DataTable p_dtbInvoMain,
                                                out DataTable p_dtbInvoDetail,
                                                out DataTable p_dtbPayMode)
        {
            long lngRes = 0;
            // Outputs start null and each is filled by ref from its own query, so one whose step
            // was never reached stays null after an exception.
            p_dtbInvoMain = null;
            p_dtbInvoDetail = null;
            p_dtbPayMode = null;
            // Scratch table shared by the window and serial-number queries; only its first row is
            // ever read.
            DataTable dtbMedsendwininfo = new DataTable();

            string strSql = "";
            clsHRPTableService objHRPTable = null;
            IDataParameter[] Indata = null;
            try
            {
                objHRPTable = new clsHRPTableService();
                // The (+) marks are Oracle outer joins. Tables d, e, f, g and h are optional,
                // including their hjalriria filters, so a missing payment type, employee, card or
                // department leaves nulls instead of dropping the invoice. Only invoices with
                // status_int = 1 are returned. chargeempno and confemp both come from e, the join
                // on opremp_chr.
                strSql = @"select c.invoiceno_vchr, c.outpatrecipeid_chr, c.invdate_dat, c.acctsum_mny, c.loveheartacctsum_mny,
       c.sbsum_mny, c.opremp_chr, c.recordemp_chr, c.recorddate_dat,
       c.status_int, c.seqid_chr, c.balanceemp_chr, c.balance_dat,
       c.balanceflag_int, c.totalsum_mny, c.patientid_chr, c.patientname_chr,
       c.deptid_chr, c.deptname_chr, c.doctorid_chr, c.doctorname_chr,
       c.confirmemp_chr, c.paytypeid_chr, c.internalflag_int, c.baseseqid_chr,
       c.groupid_chr, c.confirmdeptid_chr, c.split_int, d.paytypename_vchr,
       e.empno_chr chargeempno, f.empno_chr doctorempno, g.patientcardid_chr,
       h.shortno_chr confdept, e.empno_chr confemp, '' as medsendwininfo_vchr, 
       '' as createtype, '' as seqno 
  from t_opr_outpatientrecipeinv c,
       t_bse_patientpaytype d,
       t_bse_employee e,
       t_bse_employee f,
       t_bse_patientcard g,
       t_bse_deptdesc h
 where c.paytypeid_chr = d.paytypeid_chr(+)
   and c.patientid_chr = g.patientid_chr(+)
   and c.opremp_chr = e.empid_chr(+)
   and c.doctorid_chr = f.empid_chr(+)
   and c.deptid_chr = h.deptid_chr(+)
   and c.status_int = 1
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr(+) = ?
   and e.hjalririaid_chr(+) = ?
   and f.hjalririaid_chr(+) = ?
   and g.hjalririaid_chr(+) = ?
   and h.hjalririaid_chr(+) = ?
   and c.invoiceno_vchr = ?";


                // Six hjalriria IDs, one for each of tables c, d, e, f, g and h in that order, then
                // the invoice number.
                this.objHRPSvc.CreateDatabaseParameter(7, out Indata);
                Indata[0].Value = p_strHjalririaID;
                Indata[1].Value = p_strHjalririaID;
                Indata[2].Value = p_strHjalririaID;
                Indata[3].Value = p_strHjalririaID;
                Indata[4].Value = p_strHjalririaID;
                Indata[5].Value = p_strHjalririaID;
                Indata[6].Value = p_strInvoNo;
                // If no invoice matches, p_dtbInvoMain has no rows and the later row updates are
                // skipped.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref p_dtbInvoMain, Indata);

                //发药窗口
                strSql = @" select cc.medstorealias,dd.windowname_vchr
                           from t_opr_medrecipesend aa,
                                (select d.outpatrecipeid_chr
                                   from t_opr_outpatientrecipeinv d
                                  where d.hjalririaid_chr = ?and d.invoiceno_vchr = ?) bb,
                                  t_bse_medstore cc,t_bse_medstorewin dd
                          where aa.outpatrecipeid_chr = bb.outpatrecipeid_chr
                          and aa.medstoreid_chr = cc.medstoreid_chr
                          and aa.medstoreid_chr = dd.medstoreid_chr
                          and aa.sendwindowid = dd.windowid_chr
                          and aa.hjalririaid_chr = ?
                          and cc.hjalririaid_chr = ?
                          and dd.hjalririaid_chr = ?
                        union all
                        select cc.medstorealias,dd.windowname_vchr
                          from t_opr_medrecipesend aa,
                               (select d.outpatrecipeid_chr
                                  from t_opr_outpatientrecipeinv d
                                 where d.invoiceno_vchr in
                                       (select dd.sourceinvono_vchr
                                          from t_opr_invoicerepeatprint dd
                                         where dd.hjalririaid_chr = ?and dd.repprninvono_vchr = ?) and d.hjalririaid_chr = ?) bb,
                               t_bse_medstore cc,t_bse_medstorewin dd
                         where aa.outpatrecipeid_chr = bb.outpatrecipeid_chr
                           and aa.medstoreid_chr = cc.medstoreid_chr
                           and aa.medstoreid_chr = dd.medstoreid_chr
                          and aa.sendwindowid = dd.windowid_chr
                          and aa.hjalririaid_chr = ?
                          and cc.hjalririaid_chr = ?
                          and dd.hjalririaid_chr = ?";
                // The second half of the union follows t_opr_invoicerepeatprint from a reprinted
                // number to its source invoice, so a reprint still finds its dispensing window.
                // The slots follow the ? order: hjalriria, invoice, hjalriria ×3, hjalriria, invoice,
                // hjalriria, hjalriria ×3.
                this.objHRPSvc.CreateDatabaseParameter(11, out Indata);
                Indata[0].Value = p_strHjalririaID;
                Indata[1].Value = p_strInvoNo;
                Indata[2].Value = p_strHjalririaID;
                Indata[3].Value = p_strHjalririaID;
                Indata[4].Value = p_strHjalririaID;
                Indata[5].Value = p_strHjalririaID;
                Indata[6].Value = p_strInvoNo;
                Indata[7].Value = p_strHjalririaID;
                Indata[8].Value = p_strHjalririaID;
                Indata[9].Value = p_strHjalririaID;
                Indata[10].Value = p_strHjalririaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtbMedsendwininfo, Indata);

                // Row 0 of the main table is updated only when the invoice was found and a window
                // row exists. Otherwise medsendwininfo_vchr keeps the empty string from the
                // SELECT.
                if (dtbMedsendwininfo.Rows.Count > 0 && p_dtbInvoMain != null && p_dtbInvoMain.Rows.Count > 0)
                {
                    DataRow objRow = p_dtbInvoMain.Rows[0];
                    objRow.BeginEdit();
                    // Store alias and window name are joined with no separator, taken from the
                    // first window row only.
                    objRow["medsendwininfo_vchr"] = dtbMedsendwininfo.Rows[0][0].ToString() + dtbMedsendwininfo.Rows[0][1].ToString();
                    objRow.EndEdit();
                }

                //单据号
                strSql = @"select a.serno_chr 
                                 from t_opr_recipesend a, 
                                      t_opr_recipesendentry b,
                                      t_opr_outpatientrecipeinv c  
                                where a.sid_int = b.sid_int 
                                  and b.outpatrecipeid_chr = c.outpatrecipeid_chr 
                                  and a.hjalririaid_chr = ?
                                  and b.hjalririaid_chr = ?
                                  and c.hjalririaid_chr = ? 
                                  and c.invoiceno_vchr = ? order by a.serno_chr";
                // Slots follow the ? order: three hjalriria values for a, b and c, then the
                // invoice number.
                this.objHRPSvc.CreateDatabaseParameter(4, out Indata);
                Indata[0].Value = p_strHjalririaID;
                Indata[1].Value = p_strHjalririaID;
                Indata[2].Value = p_strHjalririaID;
                Indata[3].Value = p_strInvoNo;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtbMedsendwininfo, Indata);
                if (dtbMedsendwininfo.Rows.Count > 0 && p_dtbInvoMain != null && p_dtbInvoMain.Rows.Count > 0)
                {
                    DataRow objRow = p_dtbInvoMain.Rows[0];
                    objRow.BeginEdit();
                    objRow["seqno"] = dtbMedsendwininfo.Rows[0][0].ToString();
                    objRow.EndEdit();
                }

                // Groups the invoice's detail lines by item category, giving one row per
                // itemcatid_chr with the summed tolfee_mny.
                strSql = @"select invoiceno_vchr, itemcatid_chr, sum(tolfee_mny) as totalsum_mny 
                          from t_opr_outpatientrecipeinvde 
                         where hjalririaid_chr = ?and invoiceno_vchr = ? 
                      group by invoiceno_vchr, itemcatid_chr";
                this.objHRPSvc.CreateDatabaseParameter(2, out Indata);
                Indata[0].Value = p_strHjalririaID;
                Indata[1].Value = p_strInvoNo;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref p_dtbInvoDetail, Indata);


                // Payments are linked through the invoice's seqid_chr, matched against
                // chargeno_vchr. The hjalriria filter applies to c only.
                strSql = @"select p.paytype_int,p.paysum_mny,p.refusum_mny from t_opr_payment p,
                                t_opr_outpatientrecipeinv c 
                                where c.seqid_chr = p.chargeno_vchr and c.hjalririaid_chr = ?and c.invoiceno_vchr = ?";
                this.objHRPSvc.CreateDatabaseParameter(2, out Indata);
                Indata[0].Value = p_strHjalririaID;
                Indata[1].Value = p_strInvoNo;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref p_dtbPayMode, Indata);

                // lngRes holds only the payment query's code; earlier codes are overwritten.
                return lngRes;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                new clsLogText().LogError(objEx);
                // On an exception, the outputs keep whatever earlier steps filled, so a partly
                // populated set can be returned along with the last code.
                return lngRes;
            }
            finally
            {
                //注销表服务对象
                objHRPTable.Dispose();
                objHRPTable = null;
            }
        }

        #endregion
    }
}
