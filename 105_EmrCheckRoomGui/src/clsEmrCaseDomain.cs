/*
 * Gives the check-room GUI one method per middleware operation on case documents, case structures
 * and review-verify records. Each method uses the service interface for its area:
 * Inf_clsRunModeEditorSvc and its _Motify counterpart for case info,
 * Inf_clsEmrReviewVerifySvc_Modify for review-verify rows, Inf_clsReviewCaseListService for ending
 * or undoing a review, and Inf_clsCaseStructSvc for paragraph and block structures. The methods
 * share no instance state. Each one creates its own proxy, reads the hjalriria id from the global
 * object at call time, and hands back the service's status unchanged. No method depends on another
 * having run first, so callers can use them in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Emr.EditorTool.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Windows.Controls;
using Emr.EditorToolValueObject;
using Emr.CheckRoom.VO;
using Emr.CheckRoom.Svc;

namespace Emr.CheckRoom.Gui
{
    /// <summary>
    /// Each method wraps a single middleware call. It creates a service proxy, passes the current
    /// hjalriria id from clsGlobalValueTool, and returns the service's status code. Exceptions are
    /// logged and not rethrown, so a failed call returns whatever lngRes held, which is 0
    /// throughout this class.
    /// </summary>
    public class clsEmrCaseDomain:clsDomainController_Base
    {
        /// <summary>
        /// 根据文档解决方案获取特定的文档方案信息
        /// </summary>
        /// <param name="p_strCaseTemplateId">文档解决方案Id</param>
        /// <param name="p_strRegisterId">登记Id</param>
        /// <param name="p_dtmCreatDate">登记登记日期</param>
        /// <param name="p_objCaseInfoData">输出的文档方概要信息值对象</param>
        /// <returns>0:成功，1：失败</returns>
        public long m_lngGetCaseInfoById(string p_strCaseTemplateId, string p_strRegisterId, DateTime p_dtmCreatDate, out clsCaseInfoVO p_objCaseInfoData)
        {
            // lngRes only changes when the service call returns, so an empty template id and a
            // thrown exception both leave it at 0.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc proxy = null;
            // Set before the try so the out parameter is assigned on every path. With an empty
            // template id, or a call that throws before the service fills it, the caller gets
            // null.
            p_objCaseInfoData = null;
            try
            {
                // A null or empty template id skips the service entirely: no proxy is made and
                // nothing is logged, so the method returns 0 with a null result. Register id and
                // date are not checked and go to the service as given.
                if (!string.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    // A new proxy is created for each call and is not kept in a field, so separate
                    // calls never share a proxy.
                    proxy = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    // The hjalriria id is read inside the try block. If the global hjalriria object
                    // is missing, the exception is logged here instead of reaching the caller.
                    lngRes = proxy.m_lngGetCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, p_strRegisterId, p_dtmCreatDate, out p_objCaseInfoData);
                }
            }
            catch (Exception exp)
            {
                // A new logger is created for each failure. The message carries only exp.Message,
                // so the stack trace is not kept in this log entry.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRunModeEditorSvc)操作异常，" + exp.Message);
            }
            finally
            {
                // Setting the local to null only drops this method's reference; the proxy is not
                // closed or disposed here. Every method in these classes ends with the same
                // finally block.
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            // Returns the service's own status code with no translation, so callers must compare
            // it against whatever codes that service uses.
            return lngRes;
        }
        /// <summary>
        /// 更新指定的文档方案信息(即更新文档方案的pageinfo与blockinfo)
        /// </summary>
        /// <param name="p_objCaseInfo">文档方案概要信息值对象</param>
        /// <returns>0:成功，1：失败</returns>
        public long m_lngUpdateCaseInfo(clsCaseInfoVO p_objCaseInfo)
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify proxy = null;

            try
            {
                // Unlike the review-verify writes below, this update sends only the hjalriria id
                // and the case info object, without objPrincipal.
                proxy = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = proxy.m_lngUpdateCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseInfo);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRunModeEditorSvc_Motify)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 2015/12/24  新增修改审核数据表
        /// </summary>
        /// <param name="p_objReviewVerify"></param>
        /// <param name="p_blnLast"></param>
        /// <returns></returns>
        public long m_lngAddReviewVerify(clsEmrReviewVerify_VO p_objReviewVerify,out bool p_blnLast)
        {
            // Assigned first, so p_blnLast is false whenever the service call throws or is never
            // reached; only a completed call can set it true.
            p_blnLast = false;
            long lngRes = 0;
            Inf_clsEmrReviewVerifySvc_Modify proxy = null;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmrReviewVerifySvc_Modify>();
                // Calls that write data pass objPrincipal from clsDomainController_Base along with
                // the hjalriria id. The read calls in this class pass only the hjalriria id.
                lngRes = proxy.m_lngAddReviewVerify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objReviewVerify, out p_blnLast);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEmrReviewVerifySvc_Modify)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sends the object with m_strRemarks to the service's m_lngAddReviewVerifyNO. Unlike
        /// m_lngAddReviewVerify, it returns no p_blnLast flag.
        /// </summary>
        public long m_lngAddReviewVerifyNo(clsEmrReviewVerify_VO p_objReviewVerify,string m_strRemarks)
        {
            long lngRes = 0;
            Inf_clsEmrReviewVerifySvc_Modify proxy = null;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmrReviewVerifySvc_Modify>();
                lngRes = proxy.m_lngAddReviewVerifyNO(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objReviewVerify,m_strRemarks);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEmrReviewVerifySvc_Modify)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        public long m_lngModifyReviewVerify(clsEmrReviewVerify_VO p_objReviewVerify, out bool p_blnLast)
        {
            // Same shape as m_lngAddReviewVerify but calls the modify operation. p_blnLast again
            // starts false, and only a completed call can change it.
            p_blnLast = false;
            long lngRes = 0;
            Inf_clsEmrReviewVerifySvc_Modify proxy = null;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmrReviewVerifySvc_Modify>();
                lngRes = proxy.m_lngModifyReviewVerify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objReviewVerify, out p_blnLast);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEmrReviewVerifySvc_Modify)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 删除审核数据
        /// </summary>
        /// <param name="p_objReviewVerify"></param>
        /// <returns></returns>
        public long m_lngRemoveReviewVerify(List<clsEmrReviewVerify_VO> p_objReviewVerify)
        {
            long lngRes = 0;
            Inf_clsEmrReviewVerifySvc_Modify proxy = null;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmrReviewVerifySvc_Modify>();
                // The whole list goes to the service in one call; this method does not check it
                // for null or empty first.
                lngRes = proxy.m_lngRemoveReviewVerify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objReviewVerify);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEmrReviewVerifySvc_Modify)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 质控病历结束/撤销质控病历结束
        /// 1、把病历锁死，设置状态为废弃/结束
        /// 2、对应病历审核流程表中的状态也需改变
        /// 3、审核数据表审核状态改变
        /// </summary>
        /// <param name="p_objReviewVerify">审核病历</param>
        /// <param name="status">0撤销 1结束</param>
        /// <returns></returns>
        public long m_lngUpdateReviewStatus(clsEmrReviewVerify_VO p_objReviewVerify, int status)
        {
            long lngRes = 0;
            Inf_clsReviewCaseListService proxy = null;

            try
            {
                // Ending or undoing a review goes through the case-list service, not the
                // review-verify service the other review methods use.
                proxy = clsServiceProxyFactory.Create<Inf_clsReviewCaseListService>();
                // status is passed unchanged with no range check, so a value other than 0 or 1
                // reaches the service as given.
                lngRes = proxy.m_lngUpdateReviewStatus(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objReviewVerify, status);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEmrReviewVerifySvc_Modify)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取段落结构
        /// </summary>
        /// <param name="p_objParStructArr">返回的段落结构数组</param>
        /// <returns>0:成功，1：失败</returns>
        public long m_lngGetParStruct(out clsCaseParStructVO[] p_objParStructArr)
        {
            long lngRes = 0;
            Inf_clsCaseStructSvc proxy = null;
            // Null until the service fills it, which is also what the caller sees after a logged
            // exception.
            p_objParStructArr = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsCaseStructSvc>();
                lngRes = proxy.m_lngGetParStruct(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objParStructArr);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCaseStructSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取区块结构(暂时从数据库里面直接取)
        /// </summary>
        /// <param name="p_objBlockStructArr">返回的区块结构数组</param>
        /// <returns>0:成功，1：失败</returns>
        public long m_lngGetBlockStruct(out clsBlockStructVO[] p_objBlockStructArr)
        {
            long lngRes = 0;
            Inf_clsCaseStructSvc proxy = null;
            p_objBlockStructArr = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsCaseStructSvc>();
                lngRes = proxy.m_lngGetBlockStruct(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockStructArr);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCaseStructSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 更新指定的电子病历方案概要信息的文档提交相关属性
        /// </summary>
        /// <param name="p_objCaseInfo">要更新的文档的概要值对象</param>
        /// <param name="p_blnAppend">是否记录日志,True:记录</param>
        /// <param name="p_strEmpId">操作员工Id,记录日志时使用</param>
        /// <returns>0:成功，1：失败</returns>
        public long m_lngUpdateCommitCaseInfo(clsCaseInfoVO p_objCaseInfo, bool p_blnAppend = false, string p_strEmpId = null, string DeptId = null)
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify proxy = null;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // Optional arguments are forwarded as they arrive. A call that omits them sends
                // false, null and null, so per the parameter notes no log is requested; DeptId
                // goes after the employee id.
                lngRes = proxy.m_lngUpdateCommitCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseInfo, p_blnAppend, p_strEmpId, DeptId);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRunModeEditorSvc_Motify)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取区块结构(暂时从数据库里面直接取)
        /// </summary>
        /// <param name="p_objBlockStructArr">返回的区块结构数组</param>
        /// <returns>0:成功，1：失败</returns>
        public long m_lngGetOperationStruct(out clsBlockStructVO[] p_objBlockStructArr)
        {
            long lngRes = 0;
            Inf_clsCaseStructSvc proxy = null;
            p_objBlockStructArr = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsCaseStructSvc>();
                // Calls the service's m_lngGetBlockStruct, the same call m_lngGetBlockStruct above
                // makes, so both methods fill the array from one service operation.
                lngRes = proxy.m_lngGetBlockStruct(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockStructArr);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCaseStructSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

    }
}
