/*
 * Reads the specialties of one hjalriria, joining each t_web_hjalriria_specialty row to t_aid_dict
 * so the specialty id comes back with its dictionary name. The class joins a transaction only when
 * the caller already has one.
 */
using System;
using System.Data;
using System.EnterpriseServices;


using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 查询医院专科信息
    /// </summary>
    [ObjectPooling(Enabled = true)]    
    [Transaction(TransactionOption.Supported)]
    public class clsHjalririaSpecialtySvc_query : clsMiddleTierBase
    {
        /// <summary>
        /// 查询指定医院的专科信息
        /// </summary>
        /// <param name="p_dtbResult">返回专科结果集</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        [AutoComplete]
        public long m_lngGetHjalririaSpecialty(out DataTable p_dtbResult,string p_strHjalririaID)
        {
            // On an exception the error is logged and 0 is returned.
            p_dtbResult = null;
            long lngRes = 0;
            // This is an inner join, so a specialty whose id has no matching
            // t_aid_dict.dictseqid_chr row is left out of the result.
            string p_strSQL = @"select t1.specialty_vchr,t2.dictname_vchr from t_web_hjalriria_specialty t1,t_aid_dict t2
where t1.specialty_vchr=t2.dictseqid_chr and t1.hjalririaid_chr = ? ";
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                #region "执行语句"

                IDataParameter[] objParams = null;

                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(p_strSQL, out p_dtbResult, objParams);
                #endregion
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;

                clsLogText objLogError = new clsLogText();
                objLogError.LogError(objEx);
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
