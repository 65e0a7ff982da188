/*
 * Client-side calls to the case template verification middleware: lookups go through
 * Inf_clsCaseTempVerifySvc and state changes (commit, verify, undo, stop use) go through
 * Inf_clsCaseTempVerifySvc_Motify. Unlike the grading wrappers, these pass no principal; each
 * service call gets only the hjalriria ID and the method's own arguments. Every method creates its
 * own proxy, so there is no shared state and no required call order between them.
 */
using System;
using System.Data;
using jalmeDor;
using Emr.EditorTool.Svc;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace Emr.Editor
{
    /// <summary>
    /// Client wrappers for the case-verify middleware. Each call creates a new proxy, passes the
    /// global hjalriria ID first, logs any exception and returns the service result. If the call
    /// throws, out values stay null and the result is 0, or -1 for m_lngStopUse.
    /// </summary>
    public class clsCaseVerifyDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {       
        /// <summary>
        /// 获取病历审核状态,0审核中,1已审核
        /// </summary>
        /// <param name="dtStart">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        /// <param name="intStatusArr">审核状态</param>
        /// <param name="dtbResult">查询结果</param>
        public long m_lngGetVerify(DateTime dtStart, DateTime dtEnd, int[] intStatusArr, out DataTable dtbResult)
        {
            // Stays 0 if the proxy cannot be created or the call throws, and a caller cannot tell
            // this apart from a service result of 0.
            long _lngRes = 0;
            // The out DataTable is nulled before the try because C# requires it to be assigned on
            // the exception path too.
            dtbResult = null;
            Inf_clsCaseTempVerifySvc Svc = null;
            try
            {
                // One proxy per call; each wrapper below repeats this creation.
                Svc = clsServiceProxyFactory.Create<Inf_clsCaseTempVerifySvc>();
                // Scoped by the hjalriria ID held in the global hjalriria object.
                _lngRes = Svc.m_lngGetVerify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, dtStart, dtEnd, intStatusArr, out dtbResult);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCaseTempVerifySvc)操作异常，" + Err.Message);
            }
            finally
            {
                // Clears the local reference only; the proxy is not closed or disposed here.
                if (Svc != null) { Svc = null; }
            }
            return _lngRes; 
        }
        /// <summary>
        /// 提交到病历审核信息
        /// </summary>
        public long m_lngCommitToVerify(clsCaseTempVerify_VO p_objVerifyVO)
        {
            // The commit result is the service's value; on an exception it remains 0.
            long _lngRes = 0;
            Inf_clsCaseTempVerifySvc_Motify Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCaseTempVerifySvc_Motify>();
                // The verify VO is passed as given, with no null check on this side.
                _lngRes = Svc.m_lngCommitToVerify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objVerifyVO);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCaseTempVerifySvc_Motify)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
        /// <summary>
        /// 病案审核
        /// </summary>
        public long m_lngVerifyCase(clsCaseTempVerify_VO p_objVerifyVO, clsParagraphVO[] p_objParagraphVoArr, clsBlockVO[] p_objBlockVoArr)
        {
            // As in the other modify wrappers, 0 is returned when the call throws.
            long _lngRes = 0;
            Inf_clsCaseTempVerifySvc_Motify Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCaseTempVerifySvc_Motify>();
                // The verify record, its paragraphs and its blocks go in one service call; the
                // arrays are not checked here against each other or against the record.
                _lngRes = Svc.m_lngVerifyCase(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                    p_objVerifyVO, p_objParagraphVoArr, p_objBlockVoArr);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCaseTempVerifySvc_Motify)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
        /// <summary>
        /// 撤消审核
        /// </summary>
        public long m_lngBackToVerify(clsCaseTempVerify_VO p_objVerifyVO)
        {
            long _lngRes = 0;
            Inf_clsCaseTempVerifySvc_Motify Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCaseTempVerifySvc_Motify>();
                // Undoing a verification takes the same VO shape as committing it; only the
                // service method differs.
                _lngRes = Svc.m_lngBackToVerify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objVerifyVO);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCaseTempVerifySvc_Motify)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
        /// <summary>
        /// 获取病历ID编号的病历审核记录
        /// </summary>
        /// <param name="p_strCaseIdID">病历ID</param>
        /// <param name="p_objVerifyVO">审核记录</param>
        public long m_lngGetCaseVerifyByCaseTemplateID(string p_strCaseIdID, out clsCaseTempVerify_VO p_objVerifyVO)
        {
            long _lngRes = 0;
            // Assigned null up front so the out value is defined when the catch path runs.
            p_objVerifyVO = null;
            Inf_clsCaseTempVerifySvc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCaseTempVerifySvc>();
                // Looks up by the case template ID; if the service finds nothing, the out value is
                // whatever the service returns.
                _lngRes = Svc.m_lngGetCaseVerifyByCaseTemplateID( clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseIdID, out p_objVerifyVO);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCaseTempVerifySvc)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }

        /// <summary>
        /// 获取审核ID编号的病历审核记录
        /// </summary>
        /// <param name="p_strVerifyID">审核ID</param>
        /// <param name="p_objVerifyVO">审核记录</param>
        public long m_lngGetCaseVerifyByID(string p_strVerifyID, out clsCaseTempVerify_VO p_objVerifyVO)
        {
            long _lngRes = 0;
            // Nulled before the try for the same reason as in the lookup above.
            p_objVerifyVO = null;
            Inf_clsCaseTempVerifySvc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCaseTempVerifySvc>();
                // Looks up by the verification record's own ID rather than the case template ID.
                _lngRes = Svc.m_lngGetCaseVerifyByID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strVerifyID, out p_objVerifyVO);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCaseTempVerifySvc)操作异常，" + Err.Message);
            }
            finally
            {
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
        /// <summary>
        /// Sends the verify VO to the modify service's stop-use call, using the same proxy
        /// creation, logging and cleanup as the other modify wrappers.
        /// </summary>
        public long m_lngStopUse(clsCaseTempVerify_VO p_objVerifyVO)
        {
            // Starts at -1 instead of the class's usual 0, so an exception is reported as -1; any
            // value the service returns replaces it.
            long _lngRes = -1;
            Inf_clsCaseTempVerifySvc_Motify Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCaseTempVerifySvc_Motify>();
                _lngRes = Svc.m_lngStopUse(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objVerifyVO);
            }
            catch (Exception Err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCaseTempVerifySvc_Motify)操作异常，" + Err.Message);
            }
            finally
            {
                // Only the local reference is dropped.
                if (Svc != null) { Svc = null; }
            }
            return _lngRes;
        }
    }
}
