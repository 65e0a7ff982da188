/*
 * Client-side calls to the case grading middleware: reads of a grade result and its detail rows go
 * through Inf_clsGradedServ, and saves, updates and deletes go through Inf_clsGradedServ_Modify.
 * Each method builds a new proxy from clsServiceProxyFactory and calls the service method of the
 * same name. It passes the hjalriria ID from the global hjalriria object and the caller's
 * arguments unchanged, and hands back the service's long result as is. The methods share no state,
 * so they can be called in any order.
 */
using System;
using jalmeDor;
using Emr.EditorTool.Svc;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace Emr.Editor
{
    /// <summary>
    /// Wrappers for the grading services. Unlike the verify wrappers, every call also passes
    /// objPrincipal from the base controller right after the hjalriria ID. If the call throws, the
    /// error is logged, out values stay null and 0 is returned.
    /// </summary>
    public class clsCaseGradedDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {       
        /// <summary>
        /// 获取评分结果信息
        /// </summary>
        /// <param name="p_InPatientId">住院号</param>
        /// <param name="p_dtInareaDate_dat">入区日期</param>
        /// <param name="p_objResultVO">评分结果</param>
        public long m_lngGetGradeResultByInPatientId(string p_InPatientId,DateTime p_dtInareaDate_dat, out clsGradeResult_VO p_objResultVO)
        {
            // 0 is what the caller gets when proxy creation or the call throws, so that case looks
            // the same as a service that itself returns 0.
            long _lngRes = 0;
            // An out parameter must be assigned on every path, including the catch path, so it is
            // nulled before the try.
            p_objResultVO = null;
            Inf_clsGradedServ Svc = null;
            try
            {
                // A new proxy is made for every call; nothing is cached between calls.
                Svc = clsServiceProxyFactory.Create<Inf_clsGradedServ>();
                // The in-patient number and the admission date go to the service unchecked; empty
                // or null values are left to the service.
                _lngRes = Svc.m_lngGetGradeResultByInPatientId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,objPrincipal,p_InPatientId,p_dtInareaDate_dat, out p_objResultVO);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsGradedServ)操作异常，" + Err.Message);
            }
            finally
            {
                // Only the local reference is cleared; no Dispose or Close is called on the proxy
                // here.
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
        /// <summary>
        /// 保存病历评分基础信息
        /// </summary>
        public long m_lngSaveCaseGraded(ref clsGradeResult_VO p_objResultVO)
        {
            // On an exception p_objResultVO is not reset, so the caller keeps whatever object it
            // passed in.
            long _lngRes = 0;
            Inf_clsGradedServ_Modify Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsGradedServ_Modify>();
                // Passed by ref, so an object the service assigns back replaces the caller's
                // reference.
                _lngRes = Svc.m_lngSaveCaseGraded(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal,ref p_objResultVO);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                // The same log text is used for the read and modify interfaces.
                objLogger.LogError("连接中间件Inf_clsGradedServ)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
        /// <summary>
        /// 获取评分详细记录
        /// </summary>
        /// <param name="p_strGradedid">评分ID</param>
        /// <param name="p_objResultDetailArr">评分详细记录</param>
        public long m_lngGetGradeDetail(string p_strGradedid,out clsGradeResultDetail_VO[] p_objResultDetailArr)
        {
            long _lngRes = 0;
            // Nulled first so a caught failure leaves the caller with null rather than an
            // unassigned array.
            p_objResultDetailArr = null;
            Inf_clsGradedServ Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsGradedServ>();
                // The array comes back exactly as the service produced it; no empty-array default
                // is substituted.
                _lngRes = Svc.m_lngGetGradeDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strGradedid, out p_objResultDetailArr);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsGradedServ)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
        /// <summary>
        /// 保存评分详细信息
        /// </summary>
        public long m_lngSaveGradeDetail(clsGradeResultDetail_VO[] p_objDetailArr)
        {
            long _lngRes = 0;
            Inf_clsGradedServ_Modify Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsGradedServ_Modify>();
                // The detail array goes through as given; a null or empty array is not filtered
                // here.
                _lngRes = Svc.m_lngSaveGradeDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objDetailArr);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsGradedServ)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }

        /// <summary>
        /// Sends detail rows to the modify service's update call; it differs from
        /// m_lngSaveGradeDetail only in the service method it calls.
        /// </summary>
        public long m_lngUpdateGradeDetail(clsGradeResultDetail_VO[] p_objDetailArr)
        {
            long _lngRes = 0;
            Inf_clsGradedServ_Modify Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsGradedServ_Modify>();
                _lngRes = Svc.m_lngUpdateGradeDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objDetailArr);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsGradedServ)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }

        /// <summary>
        /// Deletes detail records by the IDs in p_strIDArr; duplicates, nulls or an empty array
        /// reach the service untouched.
        /// </summary>
        public long m_lngDelGradedDetail(string[] p_strIDArr)
        {
            long _lngRes = 0;
            Inf_clsGradedServ_Modify Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsGradedServ_Modify>();
                _lngRes = Svc.m_lngDelGradedDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strIDArr);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsGradedServ)操作异常，" + Err.Message);
            }
            finally
            {
                // Clears only the local reference, as in the other wrappers.
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
    }
}
