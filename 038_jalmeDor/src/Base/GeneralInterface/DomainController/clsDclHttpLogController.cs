/*
 * Builds one HTTP log record from the caller's group id, URL and payload plus client machine,
 * login and hjalriria details, then sends it through a service proxy. Any exception while
 * collecting the values or calling the service is caught and written to a local text log instead
 * of reaching the caller.
 */
using System;
using jalmeDor.Base.ObjectGenerator;
using Base.GeneralInterface.VO;
using jalmeDor.Base.GeneralInterface;
using jalmeDor.Base.GeneralInterface.Controller;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
namespace Base.GeneralInterface.DomainController
{
    /// <summary>
    /// HTTP记录
    /// </summary>
    public class clsDclHttpLogController
    {
        /// <summary>
        /// 记录HTTP请求过程中的Urlj及数据
        /// </summary>
        /// <param name="p_strGroupId"></param>
        /// <param name="p_strUrl"></param>
        /// <param name="p_strData"></param>
        public static void m_mthAddHttpLog(string p_strGroupId, string p_strUrl, string  p_strData)
        {
            // Declared outside the try so the finally block can clear it.
            Inf_clsGenernalHttpLog objIM = null;
            try
            {
                clsHttpLogVO objHttpLogVO = new clsHttpLogVO();
                // Machine, MAC, IP, employee and hjalriria come from global client state. If the
                // login or hjalriria info is missing, the exception is caught below and no record
                // is written.
                objHttpLogVO.m_strMachineName = clsGlobalValueTool.m_strGetMachineName();
                objHttpLogVO.m_strMac = clsGlobalValueTool.m_strGetMacInfo();
                objHttpLogVO.m_strIp = clsGlobalValueTool.m_strGetIPAddress();
                objHttpLogVO.m_strEmpId = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                objHttpLogVO.m_strEmpNo = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                objHttpLogVO.m_strGroupId = p_strGroupId;
                objHttpLogVO.m_strUrl = p_strUrl;
                objHttpLogVO.m_strData = p_strData;
                clsGetCurrentTime obj = new clsGetCurrentTime();
                objHttpLogVO.m_dtHappenTime = obj.m_dtmDateTimeNow();

                objHttpLogVO.m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

                // The proxy is created only after every field is set, so a failure reading global
                // state stops before any service call.
                objIM = clsServiceProxyFactory.Create<Inf_clsGenernalHttpLog>();
                // Only thrown exceptions reach the catch; the long status returned here is
                // discarded.
                objIM.m_lngAddHttpLog(objHttpLogVO);
                return ;
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                // Only ex.Message is kept, prefixed with the service class name.
                log.LogError(@"连接中间件Base.GeneralInterface.Svc.clsGenernalHttpLog)操作异常，" + ex.Message);
                return;
            }
            finally
            {
                // Only the local reference is cleared; the proxy is not closed or disposed here.
                if (objIM != null)
                {
                    objIM = null;
                }
            }
        }
      
    }
}
