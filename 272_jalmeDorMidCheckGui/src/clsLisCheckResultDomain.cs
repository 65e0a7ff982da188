/*
 * Wraps calls to the Lis check-result middleware for the GUI in the same pattern: for each call it
 * creates a proxy, forwards the arguments with the global hjalriria ID, and passes the service's
 * long result back. Main records are fetched by patient ID or register ID, and result items by an
 * apply or application ID. Report data for export comes back as a DataTable. Three methods use
 * Inf_clsLisCheckResultSvc and two use Inf_clsResultInterfaceSvc. An exception is logged and not
 * rethrown, so the method returns 0 and its out value stays null.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Mid.LisValueObject;
using jalmeDor.Pub.Utility;
using System;
using System.Data;

namespace jalmeDor.Mid.Check.Gui
{
    /// <summary>
    /// Like clsCheckResultDomain, this class keeps no state, so callers may create it per use or
    /// share one instance.
    /// </summary>
    public class clsLisCheckResultDomain
    {
        /// <summary>
        /// 根据检查列表获取检验报告
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objLibMainArr"></param>
        /// <returns></returns>
        public long m_lngGetLabMainInfo(string p_strPatientID, out clsLisCheckResultMainVO[] p_objLibMainArr)
        {
            long lngRes = 0;
            // The array starts as null so that it is assigned on every path, including after a
            // logged exception.
            p_objLibMainArr = null;
            Inf_clsLisCheckResultSvc objCheckResultSvc = null;
            try
            {
                // A new proxy is created for each call and is never cached in a field.
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsLisCheckResultSvc>();

                // Keyed by patient ID under the global hjalriria ID.
                // m_lngGetLabMainInfoByRegisterID calls the same service with a register ID
                // instead.
                lngRes = objCheckResultSvc.m_lngGetLabMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, out p_objLibMainArr);
            }
            catch (Exception e)
            {
                // Only the exception message is logged, and the caller gets 0 back.
                new clsLogText().LogError("连接中间件clsLisCheckResultSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (objCheckResultSvc != null)
                {
                    // Setting the variable to null only drops this method's reference to the
                    // proxy.
                    objCheckResultSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据登记号获取检查报告
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objLibMainArr"></param>
        /// <returns></returns>
        public long m_lngGetLabMainInfoByRegisterID(string p_strRegisterID, out clsLisCheckResultMainVO[] p_objLibMainArr)
        {
            long lngRes = 0;
            p_objLibMainArr = null;
            Inf_clsLisCheckResultSvc objCheckResultSvc = null;
            try
            {
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsLisCheckResultSvc>();

                // The result type is the same clsLisCheckResultMainVO array, so callers can handle
                // both lookups alike.
                lngRes = objCheckResultSvc.m_lngGetLabMainInfoByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objLibMainArr);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件clsLisCheckResultSvc)操作异常，" + e.Message);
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
        /// 根据检查列表获取检验检验项目
        /// </summary>
        /// <param name="p_strApplyId"></param>
        /// <param name="p_objLibMSubArr"></param>
        /// <returns></returns>
        public long m_lngGetLabItemInfo(string p_strApplyId, out clsLisCheckResultItemsVO[] p_objLibMSubArr)
        {
            long lngRes = 0;
            p_objLibMSubArr = null;

            // Declared outside try so that the finally block can see it.
            Inf_clsLisCheckResultSvc objCheckResultSvc = null;
            try
            {
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsLisCheckResultSvc>();

                // Takes an apply ID and returns clsLisCheckResultItemsVO rows from
                // Inf_clsLisCheckResultSvc, with the global hjalriria ID first.
                lngRes = objCheckResultSvc.m_lngGetLabItemInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strApplyId, out p_objLibMSubArr);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件clsLisCheckResultSvc)操作异常，" + e.Message);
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
        /// 获取病人检验信息供医务处导出使用
        /// </summary>
        /// <param name="p_strPatientId">患者登记号</param>
        /// <param name="p_blnConfirmed">是否确认</param>
        /// <param name="p_dtReportInfo"></param>
        /// <returns></returns>
        public long m_lngGetLisReportPrintInfo(string p_strPatientId, bool p_blnConfirmed,
            out DataTable p_dtReportInfo)
        {
            long lngRes = 0;
            p_dtReportInfo = null;
            // Uses Inf_clsResultInterfaceSvc, unlike the three lab methods above, which use
            // Inf_clsLisCheckResultSvc.
            Inf_clsResultInterfaceSvc objCheckResultSvc = null;
            try
            {
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsResultInterfaceSvc>();

                // p_blnConfirmed is forwarded as given, and the result arrives as an untyped
                // DataTable rather than value objects, so its columns are set by the service.
                lngRes = objCheckResultSvc.m_lngGetLisReportPrintInfo(p_strPatientId, p_blnConfirmed, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtReportInfo);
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
        /// 根据检验列表对象的检验项目
        /// </summary>
        /// <param name="ApplicationId"></param>
        /// <param name="p_objLibMSubArr"></param>
        /// <returns></returns>
        public long m_lngGetLisInfoDetailByApplicationId(string ApplicationId, out clsLisCheckResultItemsVO[] p_objLibMSubArr)
        {
            long lngRes = 0;
            p_objLibMSubArr = null;
            Inf_clsResultInterfaceSvc objCheckResultSvc = null;
            try
            {
                objCheckResultSvc = clsServiceProxyFactory.Create<Inf_clsResultInterfaceSvc>();

                // Returns the same item type as m_lngGetLabItemInfo, but through
                // Inf_clsResultInterfaceSvc, with the hjalriria ID placed after the application ID
                // rather than before it.
                lngRes = objCheckResultSvc.m_lngGetLisInfoDetailByApplicationId(ApplicationId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objLibMSubArr);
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
            // Returns the service code unchanged; 0 also covers a logged exception.
            return lngRes;
        }
    }
}
