/*
 * A pooled COM+ component that links a patient card to a social security card, and unlinks them,
 * in table t_bse_patientsscard. Both methods follow the same path: build a parameterized SQL
 * statement, create a clsHRPTableService, bind the caller's strings in placeholder order, and run
 * the statement. Any exception is logged, the service is disposed in finally, and the result code
 * is returned. Callers pass positional values in p_strValuesArr, and the hjalriria id separately.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Pub.Utility;
using HRPServ = jalmeDor.Base.HRPService;
using MTS = jalmeDor.Base.MiddleTier;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// Together with [AutoComplete] on each method, the transaction is voted complete when a method
    /// returns normally and aborted when an exception escapes it.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsSSCardManage_Svc : MTS.clsMiddleTierBase
	{
        /// <summary>
        /// 保存诊疗卡和社保卡的相关信息
        /// </summary>
        [AutoComplete]
        public long lngRelatePatientSSCard(string[] p_strValuesArr, string p_strHjalririaID)
        {
            // Positional ? placeholders bind in array order: sscardid, patientcardid, operator,
            // remark, hjalriria. The key is a sequence value left-padded to 12 digits, so 42
            // becomes 000000000042.
            string SQL = @"insert into t_bse_patientsscard t
                                   (t.sscardpatientid_chr,t.sscardid_chr,t.patientcardid_chr,t.related_date,t.operator_chr,remark_vchr,hjalririaid_chr) 
                              values(lpad(seq_sscardpatientid.nextval,12,'0'),?,?,sysdate,?,?,?)";
            // Result code set through ref by lngExecuteParameterSQL and returned as the method's
            // value.
            long lngRes = 0;
            HRPServ.clsHRPTableService objHRPSvc = new HRPServ.clsHRPTableService();
            try
            {
                IDataParameter[] objDataParameters = null;
                // Five parameters match the five ? placeholders, so p_strValuesArr needs at least
                // four elements; a shorter array throws IndexOutOfRangeException, which the catch
                // below logs.
                objHRPSvc.CreateDatabaseParameter(5, ref objDataParameters);
                objDataParameters[0].Value = p_strValuesArr[0];
                objDataParameters[1].Value = p_strValuesArr[1];
                objDataParameters[2].Value = p_strValuesArr[2];
                objDataParameters[3].Value = p_strValuesArr[3];
                objDataParameters[4].Value = p_strHjalririaID;
                objHRPSvc.lngExecuteParameterSQL(SQL, ref lngRes, objDataParameters);
            }
            catch(Exception exp)
            {
                string strError = exp.Message;
                clsLogText objLogText = new clsLogText();
                // The exception is logged and not rethrown, so the caller learns of a failure only
                // through the returned value.
                objLogText.LogError(exp);
            }
            finally
            {
                // Runs on both success and failure, so the service is always disposed before
                // returning.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 解除某病人的诊疗卡和社保卡的关联
        /// </summary>
        [AutoComplete]
        public long lngUnRelatePatientSSCard(string[] p_strValuesArr, string p_strHjalririaID)
        {
            // Rows are kept and marked with status_int 0. Every row for this hjalriria and social
            // security card is updated.
            string SQL = @"update t_bse_patientsscard t
                              set    t.status_int = 0,t.related_date = sysdate,t.operator_chr = ?,t.remark_vchr = ?
                              where hjalririaid_chr = ? and t.sscardid_chr = ?"; 
            long lngRes = 0;
            HRPServ.clsHRPTableService objHRPSvc = new HRPServ.clsHRPTableService();
            try
            {
                IDataParameter[] objDataParameters = null;
                // Four parameters match the four placeholders; here p_strValuesArr needs at least
                // three elements.
                objHRPSvc.CreateDatabaseParameter(4, ref objDataParameters);
                objDataParameters[0].Value = p_strValuesArr[0];
                objDataParameters[1].Value = p_strValuesArr[1];
                // Values bind in placeholder order, so the hjalriria comes before
                // p_strValuesArr[2], the card id.
                objDataParameters[2].Value = p_strHjalririaID;
                objDataParameters[3].Value = p_strValuesArr[2];
                objHRPSvc.lngExecuteParameterSQL(SQL, ref lngRes, objDataParameters);
            }
            catch (Exception exp)
            {
                string strError = exp.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
            }
            finally
            {
                // Disposal happens here whether or not the update threw.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
    }
}
