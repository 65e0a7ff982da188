/*
 * Wraps three prepayment service calls, each made through a proxy that clsServiceProxyFactory
 * creates for that single call. Two read prepayment records into a DataTable using a condition
 * string the caller builds, and one updates a prepayment record by id. Every method catches any
 * exception, logs its message and returns the status reached so far, which is 0 when the call did
 * not complete.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    /// <summary>
    /// Client for prepayment record services. Each call passes the current principal and hjalriria
    /// id.
    /// </summary>
    class clsDclPrepayQuery: clsDomainController_Base
    {
        /// <summary>
        /// 根据条件获取预交记录信息
        /// </summary>
        /// <param name="p_strCondition">条件</param>
        /// <param name="p_dtResult">结果</param>
        /// <returns></returns>
        public long GetPrepayInfoBy(String p_strCondition, out DataTable p_dtResult)
        {
            // 0 is what the caller gets if the proxy cannot be created or the call throws.
            long myResult = 0L;
            // Set to null first because an out parameter must be assigned on every path, including
            // the catch.
            p_dtResult = null;

            try
            {
                global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsHISReportZy_Supported_Svc myServiceObject = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsHISReportZy_Supported_Svc>();
                // The condition string is passed through unchanged; any filtering it expresses is
                // applied by the service.
                myResult = myServiceObject.GetPrepayInfoBy(objPrincipal, p_strCondition, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception myExp)
            {
                // Only the exception message is logged; the stack trace is dropped and the caller
                // sees just the return value.
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(clsHISReportZy_Supported_Svc)操作异常，" + myExp.Message);
            }
            finally
            {
            }
            return myResult;
        }

        /// <summary>
        /// Sends p_strCuycate for the record named by p_strPrepayId through a different service
        /// interface from the two queries, and returns that service's status, or 0 on failure.
        /// </summary>
        public long MondifyCuycate(string p_strCuycate, string p_strPrepayId)
        {
            long myResult = 0L;
            try
            {

                global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsStatCollectRequiredSvc myServiceObject = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsStatCollectRequiredSvc>();
                myResult = myServiceObject.MondifyCuycate(objPrincipal, p_strCuycate, p_strPrepayId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); 
            }
            catch (Exception myExp)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(clsHISReportZy_Supported_Svc)操作异常，" + myExp.Message);
            }
            finally
            {
            }

            return myResult;
        }

        public long GetPrepayInfoByCP(String p_strCondition, out DataTable p_dtResult)
        {
            long myResult =0;
            p_dtResult = null;

            try
            {
                global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsHISReportZy_Supported_Svc myServiceObject = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsHISReportZy_Supported_Svc>();
                // Same shape as GetPrepayInfoBy, but calls the service's GetPrepayInfoByCP query.
                myResult = myServiceObject.GetPrepayInfoByCP(objPrincipal, p_strCondition, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception myExp)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(clsHISReportZy_Supported_Svc)操作异常，" + myExp.Message);
            }
            finally
            {
            }
            return myResult;
        }
    }
}
