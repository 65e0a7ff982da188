/*
 * Forwards query arguments to the Inf_clsPiwsSupportedSvc and Inf_clsBIHNoTransation services and
 * returns their long result and out table. Any exception is caught and written to the text log
 * rather than rethrown. The caller therefore gets 0 and must check the returned table itself. No
 * state is kept between calls: each method builds its own proxy and lets it go when it finishes.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Piws.Svc;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Piws.Gui
{
    /// <summary>
    /// Domain controller. Each method creates a service proxy and passes objPrincipal and the
    /// current hjalriria id along with the query arguments.
    /// </summary>
    public class clsDcl_ConfigureChargeQuery : clsDomainController_Base
    {
        /// <summary>
        /// 根据查询条件获得住院配置收费相关信息
        /// </summary>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_statue">执行状态</param>
        /// <param name="p_dtResult">查询的结果集</param>
        /// <returns></returns>
        public long m_lngGetData(DateTime p_dtBegin, DateTime p_dtEnd, string p_statue, out DataTable p_dtResult)
        {

            // 0 is what the caller gets when proxy creation or the service call throws.
            long lngRes = 0;
            // The out table is set first, so it is assigned even if creating the proxy throws.
            p_dtResult = null;
            Inf_clsPiwsSupportedSvc objSvc = null;
            try
            {
                // A new proxy is made for every call; none is cached on the instance.
                objSvc = clsServiceProxyFactory.Create<Inf_clsPiwsSupportedSvc>();
                // The hjalriria id comes from the global hjalriria settings, the same for every call
                // in this class.
                lngRes = objSvc.m_lngGetConfigChargeInfo(objPrincipal, p_dtBegin, p_dtEnd, p_statue, out p_dtResult,
                   clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // Only the message text is logged. The exception is swallowed, so the caller sees
                // just the return value and the out table.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsPiwsSupportedSvc )操作异常，" + objEx.Message);
            }
            finally
            {
                // This clears only the local reference; nothing else is done with the proxy.
                if (objSvc != null) { objSvc = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据查询条件获得住院配置收费相关信息
        /// </summary>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_status">执行状态</param>
        /// <param name="p_glstDietDrug">膳食药品类型</param>
        /// <param name="p_dtResult">查询的结果集</param>
        /// <returns></returns>
        public long m_lngGetConfigChargeInfo(DateTime p_dtBegin, DateTime p_dtEnd, string p_status, List<string> p_glstDietDrug, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;
            Inf_clsPiwsSupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsPiwsSupportedSvc>();
                // Same service method name as in m_lngGetData, but this overload also passes the
                // diet/drug type list.
                lngRes = objSvc.m_lngGetConfigChargeInfo(objPrincipal, p_dtBegin, p_dtEnd, p_status, p_glstDietDrug, out p_dtResult,
                   clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsPiwsSupportedSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null) { objSvc = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据查询条件获得药瓶贴相关信息
        /// </summary>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_statue">执行状态</param>
        /// <param name="p_dtResult">查询的结果集</param>
        /// <returns></returns>
        public long m_lngGetBottleMarkDateInfo(DateTime p_dtBegin, DateTime p_dtEnd, string p_statue, out DataTable p_dtResult)
        {

            long lngRes = 0;
            p_dtResult = null;
            Inf_clsPiwsSupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsPiwsSupportedSvc>();
                // Bottle-label query without a type list, used when the form's m_glstDietDrug is
                // null.
                lngRes = objSvc.m_lngGetBottleMarkDateInfo(objPrincipal, p_dtBegin, p_dtEnd, p_statue, out p_dtResult,
                   clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsPiwsSupportedSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null) { objSvc = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据查询条件获得药瓶贴相关信息
        /// </summary>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_status">执行状态</param>
        /// <param name="p_glstDietDrug">膳食药品类型</param>
        /// <param name="p_dtResult">查询的结果集</param>
        /// <returns></returns>
        public long m_lngGetBottleMarkDateInfo(DateTime p_dtBegin, DateTime p_dtEnd, string p_status, List<string> p_glstDietDrug, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;
            Inf_clsPiwsSupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsPiwsSupportedSvc>();
                // Overload that forwards the diet/drug type list with the other arguments.
                lngRes = objSvc.m_lngGetBottleMarkDateInfo(objPrincipal, p_dtBegin, p_dtEnd, p_status, p_glstDietDrug, out p_dtResult,
                   clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsPiwsSupportedSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null) { objSvc = null; }
            }
            return lngRes;
        }
        #region//获取全部病区数据

        /// <summary>
        /// Uses a different service interface, Inf_clsBIHNoTransation, to fetch every ward through
        /// m_lngGetAllArea. It follows the same error handling as the methods above.
        /// </summary>
        internal long m_lngDclGetAllArea(out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            Inf_clsBIHNoTransation objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                lngRes = objSvc.m_lngGetAllArea(objPrincipal, out dtResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Same handling as above: the message is logged, the exception is swallowed and
                // lngRes stays 0.
                objLogger.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)//关闭服务
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
