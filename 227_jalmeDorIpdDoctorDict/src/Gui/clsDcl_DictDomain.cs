/*
 * Wraps dictionary service calls for the shiying entries used by the GUI. Each method gets a proxy
 * from clsServiceProxyFactory, passes the controller's objPrincipal and the hjalriria ID read from
 * clsGlobalValueTool, and returns the service's long result. Queries go through
 * Inf_clsDictSupportedSvc and changes go through Inf_clsDictRequiredSvc. The three public methods
 * let any exception from the proxy reach the caller. The three internal ones catch it, write it to
 * clsLogText and return 0, so 0 is what a caller sees after a logged exception. No state is kept
 * between calls.
 */
using System;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Doctor.Dict.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Doctor.Dict.Gui {

    /// <summary>
    /// 抗菌药物控制
    /// </summary>
    public class clsDcl_DictDomain : clsDomainController_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDcl_DictDomain() { }

        /// <summary>
        /// 根据抗菌药物,获得药品缩略名
        /// </summary>
        /// <param name="strQuery"></param>
        /// <param name="dtResult"></param>
        /// <returns>-1:失败;1:成功</returns>
        public long m_lngGetShiying(string strQuery, out DataTable dtResult)
        {
            // Each call here sends the login principal and the current hjalriria ID from the global
            // hjalriria info; the hjalriria is never taken from the caller.
            Inf_clsDictSupportedSvc service = clsServiceProxyFactory.Create<Inf_clsDictSupportedSvc>();
            // strQuery is passed through unchanged; any matching rules are applied by the service,
            // not here.
            long result = service.m_lngGetShiying(this.objPrincipal,
                    strQuery, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return result;
        }

        /// <summary>
        /// 保存抗菌药物
        /// </summary>
        /// <param name="objVO"></param>
        /// <returns></returns>
        public long m_lngSaveShiying(clsShiyingVO objVO)
        {
            // A new proxy is created on every call, and none is cached on the controller.
            Inf_clsDictRequiredSvc service = clsServiceProxyFactory.Create<Inf_clsDictRequiredSvc>();
            long result = service.m_lngSaveShiying(this.objPrincipal, objVO,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return result;
        }

        /// <summary>
        /// 删除抗菌药物
        /// </summary>
        /// <param name="objVO"></param>
        /// <returns></returns>
        public long m_lngDelShiying(clsShiyingVO objVO)
        {
            // Deletion uses the same required-service interface as saving and sends the whole VO
            // rather than only an ID, so the service decides which fields identify the entry.
            Inf_clsDictRequiredSvc service = clsServiceProxyFactory.Create<Inf_clsDictRequiredSvc>();
            long lngRev = service.m_lngDelShiying(this.objPrincipal,
                objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRev;
        }

        /// <summary>
        /// 缩略名导入数据库
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="intFlag"></param>
        /// <returns></returns>
        internal long m_lngDclShiyingToDataBase(DataTable dt, int intFlag)
        {
            // Stays 0 if creating the proxy or the call itself throws, and that 0 is what gets
            // returned.
            long l_lngRes = 0;
            Inf_clsDictRequiredSvc svc = null;//动态代理
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsDictRequiredSvc>();
                // intFlag is forwarded as given; its meaning is set by the service and is not
                // checked here.
                l_lngRes = svc.m_lngShiyingToDataBase(objPrincipal, dt, intFlag,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // The exception is logged and swallowed here, so nothing is rethrown to the
                // caller.
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    // Clearing the local reference only drops this method's hold on the proxy;
                    // nothing is closed or disposed.
                    svc = null;
                }
            }
            return l_lngRes;
        }

        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <returns></returns>
        internal long m_lngDclUpdateShiying()
        {
            long l_lngRes = 0;
            Inf_clsDictRequiredSvc svc = null;//动态代理
            try
            {
                // Same pattern as the import method: proxy per call, exception logged, and 0
                // returned on failure.
                svc = clsServiceProxyFactory.Create<Inf_clsDictRequiredSvc>();
                // Only the principal and hjalriria ID are sent; the refresh takes no entry data
                // from this side.
                l_lngRes = svc.m_lngUpdateShiying(objPrincipal,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return l_lngRes;
        }

        /// <summary>
        /// 获取药品缩略名信息
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        internal long m_lngDclGetShiyingInfo(out DataTable dtResult)
        {
            long l_lngRes = 0;
            // An out parameter must be assigned on every return path, so it is set before the try;
            // if creating the proxy throws, the caller gets null.
            dtResult = null;

            Inf_clsDictSupportedSvc svc = null;//动态代理
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsDictSupportedSvc>();
                // On success, dtResult is whatever table the service fills in; this method does
                // not inspect or copy it.
                l_lngRes = svc.m_lngGetShiyingInfo(objPrincipal, out dtResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // As in the other internal methods, logging here replaces rethrowing, and the
                // caller gets 0 from l_lngRes.
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return l_lngRes;
        }
    }
}
