/*
 * Offers five consultation operations to the editor and keeps no state of its own, so any method
 * can be called alone and in any order. Each method forwards its arguments to the middleware and
 * hands back the service's result code unchanged. When the call throws, the method instead returns
 * its starting value: 0 for the unanswered-list query and -1 for the rest. Out parameters are set
 * to null before the call, so they have a value on every exit path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using Emr.EditorTool.Svc;
using Emr.EditorToolValueObject;

namespace Emr.Editor.Domain
{
    /// <summary>
    /// Client wrapper over the consultation services. Reads go through Inf_clsConsultationSvc and
    /// writes through Inf_clsConsultationSvc_Modify. Every call passes the global hjalriria ID first
    /// and creates a new proxy. Exceptions are logged, not rethrown, so callers see only the return
    /// code.
    /// </summary>
    public class cls_DclConsultatioinReplyDomain
    {
        /// <summary>
        /// 获取未会诊记录
        /// </summary>
        /// <returns></returns>
        public long m_lngGetNoReplyData(List<string> m_lstDeptID, out List<clsConsultationVO> p_listCon)
        {
            // Starts at 0, not -1, so a thrown service call returns 0 while an empty department
            // list returns -1.
            long m_lngRes = 0;
            p_listCon = null;

            // A null or empty department list returns -1 without contacting the service, and
            // p_listCon is left null.
            if (m_lstDeptID == null || m_lstDeptID.Count == 0) return -1;

            Inf_clsConsultationSvc v_proxy = null;
            try
            {
                v_proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsConsultationSvc>();
                m_lngRes = v_proxy.m_lngGetNoReplyData(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_lstDeptID, out p_listCon);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText v_objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The failure is only logged; callers learn of it solely through the unchanged
                // starting value returned below.
                v_objLog.LogError("连接中间件Inf_clsConsultationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Clearing the variable only drops this local reference; nothing is closed or
                // disposed here.
                if (v_proxy != null)
                {
                    v_proxy = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取病历基本信息
        /// </summary>
        /// <param name="p_strCaseTemplateId">模板ID</param>
        /// <param name="p_strRegisterId">挂号ID</param>
        /// <param name="p_objCaseInfo">返回病例对象</param>
        /// <returns></returns>
        public long m_lngGetCaseInfo(string p_strCaseTemplateId, string p_strRegisterId, out clsCaseInfoVO p_objCaseInfo)
        {
            long m_lngRes = -1;
            p_objCaseInfo = null;

            // Only empty strings are rejected; a null template or register ID passes this check
            // and goes to the service.
            if (p_strCaseTemplateId == "" || p_strRegisterId == "") return -1;

            Inf_clsConsultationSvc v_proxy = null;
            try
            {
                v_proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsConsultationSvc>();
                // The global hjalriria ID is read at call time, so a value replaced by the
                // password dialog's employee lookup is used by later calls.
                m_lngRes = v_proxy.m_lngGetCaseInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, p_strRegisterId, out p_objCaseInfo);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText v_objLog = new jalmeDor.Pub.Utility.clsLogText();
                v_objLog.LogError("连接中间件Inf_clsConsultationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (v_proxy != null)
                {
                    v_proxy = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 会诊签名
        /// </summary>
        /// <param name="p_replydoctor">会诊医师</param>
        /// <param name="p_replycontent">会诊纯文本</param>
        /// <param name="p_replydate">会诊时间</param>
        /// <param name="p_richText">富文本</param>
        /// <param name="p_strRegisterId">挂号ID</param>
        /// <param name="p_strCaseID">病历ID</param>
        /// <returns></returns>
        public long m_lngUpd(string p_replydoctor, string p_replycontent, DateTime p_replydate, string p_richText, string p_strRegisterId, string p_strCaseID)
        {
            // There are no argument checks here: every value, including p_richText, goes to the
            // write service as given, and a thrown call returns -1.
            long lngRes = -1;

            Inf_clsConsultationSvc_Modify v_proxy = null;
            try
            {
                v_proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsConsultationSvc_Modify>();
                lngRes = v_proxy.m_lngUpd(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_replydoctor, p_replycontent, p_replydate, p_richText, p_strRegisterId, p_strCaseID);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText v_objLog = new jalmeDor.Pub.Utility.clsLogText();
                v_objLog.LogError("连接中间件Inf_clsConsultationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (v_proxy != null)
                {
                    v_proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取科室
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_blnJustInPatient"></param>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        public long m_lngGetDeptByEmp(string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue)
        {
            long lngRes = -1;
            // Pre-set so the out parameter is defined even when proxy creation or the call fails.
            p_dtbValue = null;
            Inf_clsConsultationSvc v_proxy = null;
            try
            {
                v_proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsConsultationSvc>();
                lngRes = v_proxy.m_lngGetDeptByEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strEmpID, p_blnJustInPatient, out p_dtbValue);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText v_objLog = new jalmeDor.Pub.Utility.clsLogText();
                v_objLog.LogError("连接中间件Inf_clsConsultationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (v_proxy != null)
                {
                    v_proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 会诊提醒插入
        /// </summary>
        /// <param name="p_objConsultation"></param>
        /// <returns></returns>
        public long m_lngInsertConsultation(clsConsultationVO p_objConsultation)
        {
            // Uses the write proxy; p_objConsultation is not checked for null before it is sent.
            long lngRes = -1;

            Inf_clsConsultationSvc_Modify v_proxy = null;
            try
            {
                v_proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsConsultationSvc_Modify>();
                lngRes = v_proxy.m_lngInsertConsultation(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objConsultation);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText v_objLog = new jalmeDor.Pub.Utility.clsLogText();
                v_objLog.LogError("连接中间件Inf_clsConsultationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (v_proxy != null)
                {
                    v_proxy = null;
                }
            }
            return lngRes;
        }
    }
}
