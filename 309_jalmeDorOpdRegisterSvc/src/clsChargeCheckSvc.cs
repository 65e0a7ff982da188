/*
 * Changes the pay type of one outpatient invoice and of the payments tied to it, inside a required
 * COM+ transaction. m_lngModifiyType checks the caller's privilege, writes a modification record,
 * then updates t_opr_outpatientrecipeinv for the matching hjalriria ID, invoice number and seqid.
 * It goes on to update t_opr_payment only when that first update's result is positive. Both
 * statements run through one clsHRPTableService, which the finally block disposes on every path
 * once it has been created.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
    using Base = jalmeDor.Base;
    /// <summary>
    /// clsChargeCheckSvc 的摘要说明。
    /// </summary>
    /// 
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsChargeCheckSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strType"></param>
        /// <param name="strINVOICENO"></param>
        /// <param name="strSEQID"></param>
        /// <param name="modifiyMan"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngModifiyType(IPrincipal p_objPrincipal,string strType, string strINVOICENO, string strSEQID, string modifiyMan,string p_strHjalririaID)
        {
            long lngRes = 0;
            // Any negative privilege result is returned as -1. This happens before the service
            // object below exists, so nothing needs disposing on this path.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Opd.Register.Svc.clsChargeCheckSvc", "m_lngModifiyType");
            if (lngRes < 0)
            {
                return -1;
            }
            // One service instance serves both updates. The finally block disposes it, including
            // after the early return below, because that return sits inside the try.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            string strSQL = string.Empty;
            IDataParameter[] objParams = null;
            long rows_affected = -1;
            try
            {
                //记录修改历史
                Base.ValueObject.clsRecordMark_VO objRecord = new Base.ValueObject.clsRecordMark_VO();
                Base.RecordMark.Utility.clsRecordMarkWriter objRecordMark = new Base.RecordMark.Utility.clsRecordMarkWriter();
                objRecord.m_strOPERATORID_CHR = modifiyMan;
                objRecord.m_strTABLESEQID_CHR = "1";
                objRecord.m_strRECORDDETAIL_VCHR = strSQL;
                objRecordMark.m_mthAddNewRecord(objRecord, p_strHjalririaID);

                //修改支付方式
                strSQL = "update t_opr_outpatientrecipeinv set paytype_int = ? where hjalririaid_chr = ? and invoiceno_vchr= ? and seqid_chr= ? ";
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = strType;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = strINVOICENO;
                objParams[3].Value = strSEQID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out rows_affected, objParams);
                // When this first update returns zero or less, that value is returned at once and
                // the payment update below is not attempted.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Changes the payment rows whose charge is tied, through t_opr_chargedefinv, to an
                // invoice with the given seqid_chr. The hjalriria ID is bound once per table, four
                // times in all.
                strSQL = " update t_opr_payment a\r\n" +
                         "    set a.paytype_int = ?\r\n" +
                         "  where a.hjalririaid_chr = ? and\r\n" +
                         "        exists (select 1\r\n" +
                         "           from t_opr_charge              b,\r\n" +
                         "                t_opr_chargedefinv        c,\r\n" +
                         "                t_opr_outpatientrecipeinv d\r\n" +
                         "          where b.chargeno_chr = c.chargeno_chr\r\n     " +
                         "            and c.invoiceno_vchr = d.invoiceno_vchr\r\n " +
                         "            and b.chargeno_chr = a.chargeno_vchr\r\n" +
                         "            and b.hjalririaid_chr = ?\r\n" +
                         "            and c.hjalririaid_chr = ?\r\n" +
                         "            and d.hjalririaid_chr = ?\r\n" +
                         "            and d.seqid_chr = ?)";

                // Six values: the new type, then the hjalriria ID four times, then the seqid.
                objHRPSvc.CreateDatabaseParameter(6, out objParams);
                objParams[0].Value = strType;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = strSEQID;
                // The method's result is this second call's return value; rows_affected from
                // either update is not passed back to the caller.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out rows_affected, objParams);
            }
            catch (Exception ex)
            {
                // Errors are logged, the transaction is aborted and -1 is returned.
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(ex);
                lngRes = -1;
                // SetAbort is needed because the exception is caught here. Under AutoComplete,
                // only an exception leaving the method would abort the transaction by itself.
                ContextUtil.SetAbort();
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
    }
}
