/*
 * Writes client-specific settings into t_bse_localsetting. m_lngAddLocalSetting deletes any row
 * with the same IP, key and hjalriria through m_lngDelLocalSetting, then inserts the new values.
 * It stores the key upper-cased so the query class, which upper-cases its lookup key, can find it.
 * Both methods return the table service status, or 0 after a logged exception.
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
    /// 操作本地配置信息逻辑
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_LocalSetting_Update : clsMiddleTierBase
    {
        /// <summary>
        /// 操作本地配置信息
        /// </summary>
        /// <param name="p_objLocalSettingVO">本地配置信息VO，包含IP等信息。</param>
        [AutoComplete]
        public long m_lngAddLocalSetting(clsLocalSetting_VO p_objLocalSettingVO)
        {
            // Stays 0 if anything before or during the insert throws.
            long lngRes = 0;
            long lngAffectRow = 0;
            // The parameters bind in this column order: IP, key, value, description, hjalriria.
            string p_strSQL = @"insert into t_bse_localsetting (ipaddress_vchr, key_vchr, value_vchr, desc_vchr,hjalririaid_chr)
                                                values (?, ?, ?, ?, ?)";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            

            try
            {
                #region "执行语句"
                IDataParameter[] objParams = null;

                // The existing row for the same IP, key and hjalriria is deleted first, so this
                // save acts as a replace. The delete's result is ignored, and the insert runs even
                // if the delete failed.
                m_lngDelLocalSetting(p_objLocalSettingVO.IPAddress, p_objLocalSettingVO.Key,
                                     p_objLocalSettingVO.m_strHjalririaId_CHR);
                objHRPSvc.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_objLocalSettingVO.IPAddress;
                // Upper-cased to match the delete above and the lookups, which also upper-case the
                // key.
                objParams[1].Value = p_objLocalSettingVO.Key.ToUpper();
                objParams[2].Value = p_objLocalSettingVO.Val;
                objParams[3].Value = p_objLocalSettingVO.Desc;
                objParams[4].Value = p_objLocalSettingVO.m_strHjalririaId_CHR;
                // The affected-row count is not checked; only the status is returned.
                lngRes = objHRPSvc.lngExecuteParameterSQL(p_strSQL, out lngAffectRow, objParams);

                #endregion
            }
            catch (Exception objEx)
            {
                // Votes to abort the COM+ transaction this component runs in; the catch in
                // m_lngDelLocalSetting does not do this. A null VO or null key also ends up here.
                ContextUtil.SetAbort();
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

        /// <summary>
        /// Deletes by exact IP and hjalriria, with the key upper-cased. A null key throws inside the
        /// try block; the error is logged and 0 is returned.
        /// </summary>
        [AutoComplete]
        public long m_lngDelLocalSetting(string p_strIP, string p_strKey, string p_strHjalririaID)
        {
            // Stays 0 when an exception is caught.
            long lngRes = 0;
            long lngAffectRow = 0;
            string p_strSQL = "delete from t_bse_localsetting where ipaddress_vchr = ? and key_vchr = ? and hjalririaid_chr = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                #region "执行语句"
                IDataParameter[] objParams = null;

                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strIP;
                objParams[1].Value = p_strKey.ToUpper();
                objParams[2].Value = p_strHjalririaID;
                // The affected-row count is ignored, so a delete that matched nothing is not told
                // apart here from one that removed a row.
                lngRes = objHRPSvc.lngExecuteParameterSQL(p_strSQL, out lngAffectRow, objParams);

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
