/*
 * Passes two ultrasound workstation queries through to a service proxy and returns the service's
 * long result code unchanged: one fetches the billing-item list and the other looks up patient
 * IDs. Each call creates its own proxy through clsServiceProxyFactory, and the class keeps no
 * fields. Any exception is logged with a fixed middleware message and then rethrown.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
namespace WcfBiz
{
    /// <summary> AI相关 
    /// 
    /// </summary>
    public class clsCtl_AIRelated
    {
        /// <summary>
        ///  获取计费项目信息
        /// </summary>
        /// <param name="p_lstERGoodInfo">计费项目信息</param>
        public long m_lngGetERGoodInfoList(out List<clsERGoodInfo> p_lstERGoodInfo)
        {
            // The initial 0 is never returned. Either the service's code replaces it, or the catch
            // rethrows before the return is reached.
            long lngRes = 0;
            try
            {

                // The list comes only from the service. This wrapper neither checks nor changes
                // it, and does not look at the result code.
                lngRes=jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetERGoodInfoList(out p_lstERGoodInfo);
            }
            catch (Exception exp)
            {
                clsLogText objLogT = new clsLogText();
                // The message names the middleware but not the method, so failures from both
                // methods in this class produce identical log text.
                objLogT.LogError("连接中间件 Inf_Ris_Opr_US_Svc 操作异常，" + exp.Message);
                throw exp;
            }
            return lngRes;

        }
        /// <summary> 获取就诊类型（门诊、体检病人）
        /// 
        /// </summary>
        public long m_lngGetPatientIDsByIDs(string p_strAccountID, string p_strHjalririaID, string p_strVPId,out string p_strPatientID, out string p_strPatientCardID)
        {
            long lngRes = 0;
            try
            {

                // Looks up the patient ID and patient card ID for the given account, hjalriria and
                // p_strVPId. Only the service supplies both values.
                lngRes=jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetPatientIDsByIDs(p_strAccountID, p_strHjalririaID, p_strVPId,out p_strPatientID, out p_strPatientCardID);
            }
            catch (Exception exp)
            {
                clsLogText objLogT = new clsLogText();
                objLogT.LogError("连接中间件 Inf_Ris_Opr_US_Svc 操作异常，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }
    }
}
