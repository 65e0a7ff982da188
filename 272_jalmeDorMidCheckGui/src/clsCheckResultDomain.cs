/*
 * Wraps calls to the check-result middleware for the GUI. Each public method builds a fresh proxy
 * from clsServiceProxyFactory and forwards its arguments, and all but the stay-date method also
 * forward hjalriria values read from the global clsGlobalValueTool.m_OblGlobalHjalriria. The
 * service's long result is passed back unchanged, and data comes back through out or ref
 * parameters that start as null. Every call sits in a try block, so an exception is logged through
 * clsLogText and not rethrown, leaving a return of 0; this includes an exception raised while
 * reading the global info. Inf_clsCheckResultSvc serves report content and images, and
 * Inf_clsResultInterfaceSvc or Inf_clsResultInterface serve result lists, reports and stay dates.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Mid.CheckValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
using clsEMR_CheckInterfaceVO = jalmeDor.Mid.CheckValueObject.clsEMR_CheckInterfaceVO;
using System;
using System.Collections.Generic;
using System.Security.Principal;

namespace jalmeDor.Mid.Check.Gui
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls; each method opens its own
    /// proxy.
    /// </summary>
    public class clsCheckResultDomain
    {
        /// <summary>
        /// 获取检查报告
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strCardID"></param>
        /// <param name="p_objCheckContentArr"></param>
        /// <returns></returns>
        public long m_lngGetCheckContent(string p_strRegisterID, string p_strCardID, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr)
        {
            // Stays 0 when an exception is thrown before the service returns, so 0 can mean either
            // a service result or a logged failure.
            long lngRes = 0;
            // Set to null first because the array is passed by ref below and an out value must be
            // assigned on every path, including the catch path.
            p_objCheckContentArr = null;
            Inf_clsCheckResultSvc objCheckResultSvc = null;
            try
            {
                // The proxy is created inside try, so a factory failure is logged like a call
                // failure.
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsCheckResultSvc>();

                // The global hjalriria ID fills both the first and the fourth argument. The array
                // goes by ref and starts as null.
                lngRes = objCheckResultSvc.m_lngGetCheckContent(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_strCardID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objCheckContentArr);
            }
            catch (Exception e)
            {
                // The exception is swallowed: only its message is logged, and the method falls
                // through to return lngRes.
                new clsLogText().LogError("连接中间件clsCheckResultSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (objCheckResultSvc != null)
                {
                    // Only clears the local reference; the proxy is not closed or disposed here.
                    objCheckResultSvc = null;
                }
            }
            // The service's own return code is passed through unchanged; nothing here checks its
            // value.
            return lngRes;
        }

        /// <summary>
        /// 获取检查图像
        /// </summary>
        /// <param name="p_strImgID">图像ID，来自于PACS系统</param>
        /// <returns></returns>
        public long m_lngGetCheckImg(string p_strImgID, out byte[] p_imgPic)
        {
            long lngRes = 0;
            p_imgPic = null;
            Inf_clsCheckResultSvc objCheckResultSvc = null;
            try
            {
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsCheckResultSvc>();
                // The image bytes come back by ref, and p_imgPic stays null if the call throws
                // before assigning it.
                lngRes = objCheckResultSvc.m_lngGetCheckImgFormPacs(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strImgID, ref p_imgPic);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件clsCheckResultSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (objCheckResultSvc != null)
                {
                    objCheckResultSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检查结果列表
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="m_objItemLst"></param>
        /// <returns></returns>
        public long m_mthGetPacsInfo(string p_strPatientID, out List<clsImageReportPrintValue> m_objItemLst)
        {
            long lngRes = 0;
            m_objItemLst = null;
            Inf_clsResultInterfaceSvc objCheckResultSvc = null;
            try
            {
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsResultInterfaceSvc>();
                // The first argument is always null here. Hjalriria name and ID are read from the
                // global hjalriria info.
                lngRes = objCheckResultSvc.m_mthGetPacsInfo(null, p_strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objItemLst);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件Inf_clsResultInterfaceSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (objCheckResultSvc != null)
                {
                    objCheckResultSvc = null;
                }
            }
            return lngRes;
        }
        
        /// <summary>
        /// Sends p_strSqlCase as condition text, together with a new empty object list and the
        /// global hjalriria ID; the report list arrives through p_lstReport.
        /// </summary>
        public long m_lngGetReportList(string p_strSqlCase, out List<clsUltraSoundReport> p_lstReport)
        {
            long lngRes = 0;
            p_lstReport = null;
            Inf_clsResultInterfaceSvc objCheckResultSvc = null;
            try
            {
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsResultInterfaceSvc>();

                // No values are placed in the list, so only p_strSqlCase carries the condition.
                lngRes = objCheckResultSvc.m_lngGetReportList(p_strSqlCase, new List<object>(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstReport);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件Inf_clsResultInterfaceSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (objCheckResultSvc != null)
                {
                    objCheckResultSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检查结果列表 直接连接通用内存中间件
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="m_objItemLst"></param>
        /// <returns></returns>
        public long m_mthGetPacsInfoFromInterFace(string p_strPatientID, out List<clsImageReportPrintValue> m_objItemLst)
        {
            long lngRes = 0;
            m_objItemLst = null;
            // Same call and arguments as m_mthGetPacsInfo, but the proxy is built for
            // Inf_clsResultInterface instead of Inf_clsResultInterfaceSvc.
            Inf_clsResultInterface objCheckResultSvc = null;
            try
            {
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsResultInterface>();
                lngRes = objCheckResultSvc.m_mthGetPacsInfo(null, p_strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objItemLst);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件Inf_clsResultInterfaceSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (objCheckResultSvc != null)
                {
                    objCheckResultSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据登记号获取患者当前登记号的住院时间或病人未出院的住院时间
        /// </summary>
        /// <param name="p_strRegisterid">登记号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_dtmInHjalririaTime">入院时间</param> 
        /// <param name="m_dtmOutHjalririaTime">出院时间</param>
        /// <returns></returns>
        public long m_lngGetPaintInHjalririaInfo(string p_strRegisterid, string p_strHjalririaID,
            out DateTime? m_dtmInHjalririaTime, out DateTime? m_dtmOutHjalririaTime)
        {
            long lngRes = 0;
            // Both dates are nullable and start as null, so a caller should check HasValue before
            // using either one.
            m_dtmInHjalririaTime = null;
            m_dtmOutHjalririaTime = null;
            Inf_clsResultInterfaceSvc objCheckResultSvc = null;
            try
            {
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsResultInterfaceSvc>();
                // Unlike the other methods, the hjalriria ID comes from the caller rather than from
                // the global hjalriria info.
                lngRes = objCheckResultSvc.m_lngGetPaintInHjalririaInfo(p_strRegisterid, p_strHjalririaID, out m_dtmInHjalririaTime, out m_dtmOutHjalririaTime);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件Inf_clsResultInterfaceSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (objCheckResultSvc != null)
                {
                    objCheckResultSvc = null;
                }
            }
            return lngRes;
        }
    }
}
