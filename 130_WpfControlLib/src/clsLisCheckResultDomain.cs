/*
 * Fetches lab (LIS) report data through a remote service: one method reads the main report table
 * for a registration ID, and the other reads the item rows for an apply ID. Each method creates a
 * new service proxy from the factory and passes the global hjalriria ID along with the caller's
 * key. It hands back the service's return code and table. Any exception is logged in Chinese with
 * its stack trace, and the method then returns 0.
 */
using System;
using jalmeDor;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace WpfControlLib
{
    public class clsLisCheckResultDomain
    {
        public clsLisCheckResultDomain()
        {

        }


        /// <summary>
        /// 获取LIS报告主表
        /// </summary>
        /// <param name="p_strRegisterid"></param>
        /// <param name="p_dtbLibMainArr"></param>
        /// <returns></returns>
        public long m_lngGetLabMainInfo( string p_strRegisterid, out DataTable p_dtbLibMainArr)
        {
            
            // The out table starts as null so the caller gets a defined value even when proxy
            // creation throws before the service call.
            p_dtbLibMainArr = null;
            long ll_Rslt = 0;
            WpfContronLibSvc.Inf_clsLisCheckResultSvc lobjSvc = null;
            try
            {
                lobjSvc = clsServiceProxyFactory.Create<WpfContronLibSvc.Inf_clsLisCheckResultSvc>();

                // The hjalriria ID comes from global state. If that is not set, the call throws,
                // which is logged, and 0 is returned.
                ll_Rslt = lobjSvc.m_lngGetLabMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterid, out p_dtbLibMainArr);
                lobjSvc = null;

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsLisCheckResultSvc)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }
            finally
            {
                if (lobjSvc != null)
                {
                    lobjSvc = null;

                }
            }
            // A 0 here means either the service returned 0 or an exception was caught, and callers
            // cannot tell these apart from the return value alone.
            return ll_Rslt;
        }
        /// <summary>
        /// 获取LIS子表项目
        /// </summary>
        /// <param name="p_strApplyId"></param>
        /// <param name="p_dtbLibMSubArr"></param>
        /// <returns></returns>
        public long m_lngGetLabItemInfo(string p_strApplyId, out DataTable p_dtbLibMSubArr)
        {

            p_dtbLibMSubArr = null;
            long ll_Rslt = 0;
            WpfContronLibSvc.Inf_clsLisCheckResultSvc lobjSvc = null;
            try
            {
                lobjSvc = clsServiceProxyFactory.Create<WpfContronLibSvc.Inf_clsLisCheckResultSvc>();
                // This follows the same pattern as the main-table call but is keyed by apply ID
                // instead of registration ID, so it has the same dependency on the global
                // hjalriria ID being set.
                ll_Rslt = lobjSvc.m_lngGetLabItemInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strApplyId, out p_dtbLibMSubArr);
                lobjSvc = null;

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsLisCheckResultSvc)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }
            finally
            {
                if (lobjSvc != null)
                {
                    lobjSvc = null;
                   
                }
            }
            return ll_Rslt;
        }



    }
}
