/*
 * Reads settlement amounts for one number from t_ins_chargemz_csyb, for rows with charge_status 1.
 * The length of the supplied number picks one of two queries. The same length test later picks the
 * matching parameter layout, so the SQL text and the bound values agree. Parameters are built
 * through the field service, while a per-call table service runs the query and is disposed in
 * finally. Exceptions inside the try are logged and swallowed, so callers see a failure only
 * through the returned code.
 */
using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Print.Invoice.Svc
{
    /// <summary>
    /// Pooled COM+ component that joins the caller's transaction when there is one and otherwise
    /// runs without one. With [AutoComplete], each method votes on completion when it returns.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ChargeInvoicePrinter_CP : clsMiddleTierBase
    {
        /// <summary>
        /// Used only to create parameter arrays. It lives as long as the pooled instance, unlike
        /// the table service that each call creates and disposes.
        /// </summary>
        private clsHRPTableService objHRPSvc = new clsHRPTableService();
       
        /// <summary>
        /// 医保CP 通过发票号或单据号获取发票信息
        /// </summary>
        /// <param name="p_strInvoNo">发票号</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="p_dtbInvoMain">返回``</param>
        [AutoComplete]
        public long m_lngGetOPYBInvoiceByInvoNo(
            String p_strInvoNo,
            String p_strHjalririaID,
            out DataTable p_dtbInvoMain)
        {
            long lngRes = 0;
            p_dtbInvoMain = new DataTable();
            string p_strSQL = string.Empty;
            // A null number throws here, outside the try block, so the exception reaches the
            // caller without being logged. An 11-character value takes this branch and is matched
            // against chargeno_chr through the invoice tables. A 7-character value is matched
            // directly on invoiceno_vchr.
            if (p_strInvoNo.Length > 10)//注：生成的单据号长度为7，正常显示发票号的长度是11，需要兼容下
            {
                p_strSQL = @"select     a.ylfyze,
                                   a.grzfze,
                                   a.bcyltczf1,
                                   a.bcyltczf2,
                                   a.bcyltczf3,
                                   a.bcyltczf4,
                                   a.qtzhifu,
                                   a.ybjzfpje,a.fpinfo_vhar
                              from t_ins_chargemz_csyb a, t_opr_chargedefinv b,t_opr_outpatientrecipeinv c
                             where a.charge_status = 1
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.registerid_chr = c.outpatrecipeid_chr
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and b.chargeno_chr = ?";
            }
            else
            { 
                // Only this branch also returns jzjlh, so callers cannot rely on that column being
                // present.
                p_strSQL = @"select a.ylfyze,
                               a.grzfze,
                               a.bcyltczf1,
                               a.bcyltczf2,
                               a.bcyltczf3,
                               a.bcyltczf4,
                               a.qtzhifu,
                               a.ybjzfpje,
                               a.fpinfo_vhar,
                               a.jzjlh
                          from t_ins_chargemz_csyb a
                         where a.charge_status = 1
                           and a.invoiceno_vchr = ?";
            }

            clsHRPTableService objHRPTable = new clsHRPTableService();
            IDataParameter[] ParaIn = null;
            try
            {
                if (p_strInvoNo.Length > 10)//注：生成的单据号长度为7，正常显示发票号的长度是11，需要兼容下
                {
                    //Parameter
                    this.objHRPSvc.CreateDatabaseParameter(3, out ParaIn);
                    // Two hjalriria slots, for b and c, come before the number.
                    ParaIn[0].Value = p_strHjalririaID;
                    ParaIn[1].Value = p_strHjalririaID;
                    ParaIn[2].Value = p_strInvoNo;
                    lngRes = objHRPTable.lngGetDataTableWithParameters(p_strSQL, ref p_dtbInvoMain, ParaIn);
                }
                else
                {
                    //Parameter
                    this.objHRPSvc.CreateDatabaseParameter(1, out ParaIn);
                    ParaIn[0].Value = p_strInvoNo;
                    lngRes = objHRPTable.lngGetDataTableWithParameters(p_strSQL, ref p_dtbInvoMain, ParaIn);
                }
                return lngRes;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                // lngRes is still 0 here if the query call itself threw.
                return lngRes;
            }
            finally
            {
                //Dispose
                objHRPTable.Dispose();
                objHRPTable = null;
            }
        }
    }
}
