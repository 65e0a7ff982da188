/*
 * Wraps the middleware calls the check-room GUI uses to list, add, change and batch-remove
 * department quality-control plan flows. It also looks up an employee's departments, the review
 * groups, and the flow-list check for a department. Reads go through Inf_clsEmrReviewFlowService,
 * Inf_clsGroupRelationSvc and Inf_clsGroupSvc with just the hjalriria id. The three flow writes go
 * through Inf_clsEmrReviewFlowService_Modify and also send objPrincipal inherited from
 * clsDomainController_Base. Each method builds its own proxy, logs and swallows exceptions, and
 * returns the service's status; the methods share no state and need no call order.
 */
using System;
using System.Collections.Generic;
using Emr.EditorTool.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Data;
using Emr.CheckRoom.VO;
using Emr.CheckRoom.Svc;

namespace Emr.CheckRoom.Gui
{
    public class clsEmrReviewFlowDomain : clsDomainController_Base
    {
        /// <summary> 2015-12-25
        /// 获取科室质控计划流程列表,质控计划获取数据用
        /// </summary>
        /// <param name="p_objBlocPrapkRelArr">返回的质控计划流程数组</param>
        /// <returns>0:成功，1：失败</returns>
        public long m_lngGetReviewFlowList(out clsEmrReviewFlow_VO[] p_objBlocPrapkRelArr)
        {
            long lngRes = 0;
            // Null unless the service fills it; after a logged exception the caller gets null
            // together with status 0.
            p_objBlocPrapkRelArr = null;
            Inf_clsEmrReviewFlowService proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmrReviewFlowService>();
                // The hjalriria id is read from the global object on each call, not cached, so a
                // change to it applies to the next call.
                lngRes = proxy.m_lngGetReviewFlowList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlocPrapkRelArr);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEmrReviewFlowService)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    // Only drops the local reference; the proxy is not closed or disposed here.
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 新增科室质控计划流程数据
        /// </summary>
        /// <param name="p_objReviewFlow">要新增的质控计划流程值对象</param>
        /// <returns>0:成功，1：失败</returns>
        public long m_lngAddReviewFlow(clsEmrReviewFlow_VO p_objReviewFlow)
        {
            long lngRes = 0;
            Inf_clsEmrReviewFlowService_Modify proxy = null;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmrReviewFlowService_Modify>();
                // The whole value object is sent as it is; this method checks none of its fields
                // before the call.
                lngRes = proxy.m_lngAddReviewFlow(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objReviewFlow);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEmrReviewFlowService_Modify)操作异常，" + exp.Message);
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
        /// 修改科室质控计划流程数据
        /// </summary>
        /// <param name="p_objReviewFlow">要修改的质控计划流程值对象</param>
        /// <returns>0:成功，1：失败</returns>
        public long m_lngModifyReviewFlow(clsEmrReviewFlow_VO p_objReviewFlow)
        {
            long lngRes = 0;
            Inf_clsEmrReviewFlowService_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmrReviewFlowService_Modify>();
                lngRes = proxy.m_lngModifyReviewFlow(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objReviewFlow);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEmrReviewFlowService_Modify)操作异常，" + exp.Message);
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
        /// 批量删除科室质控计划流程数据
        /// </summary>
        /// <param name="p_strGroupRelIdsArr">要删除的流程Id数组</param>
        /// <returns>0:成功，1：失败</returns>
        public long m_lngRemoveReviewFlow(List<string> p_strGroupRelIdsArr)
        {
            long lngRes = 0;
            Inf_clsEmrReviewFlowService_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmrReviewFlowService_Modify>();
                // All ids go to the service in one call; a null or empty list is passed through
                // unchecked.
                lngRes = proxy.m_lngRemoveReviewFlow(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strGroupRelIdsArr);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEmrReviewFlowService_Modify)操作异常，" + exp.Message);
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
        /// 获取人员对应科室
        /// </summary>
        /// <param name="p_strEmpID">员工Id</param>
        /// <param name="p_dtbValue">查询结果集</param>
        /// <returns>0成功</returns>
        public long m_lngGetDeptByEmp(string p_strEmpID, bool p_blnJustInPatient,out DataTable p_dtbValue)
        {
            // Starts at -1, unlike the 0 used by most methods here, so a thrown exception returns
            // -1 and can be told apart from a service result of 0.
            long lngRes = -1;
            p_dtbValue = null;
            Inf_clsGroupRelationSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupRelationSvc>();
                // p_blnJustInPatient is forwarded unchanged and not used anywhere else in this
                // method.
                lngRes = proxy.m_lngGetDeptByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strEmpID, p_blnJustInPatient, out p_dtbValue);

            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                // The log entry holds only exp.Message, so the stack trace is not recorded.
                objLog.LogError("连接中间件clsGroupRelationSvc)操作异常，" + exp.Message);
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
        /// 获取质控病历小组
        /// </summary>
        /// <param name="p_objGroupArr"></param>
        /// <returns></returns>
        public long m_lngGetGroups(out clsGroup_VO[] p_objGroupArr)
        {
            long lngRes = 0;
            p_objGroupArr = null;
            Inf_clsGroupSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupSvc>();
                // Same call as m_lngGetGroups in clsEmrReviewGroupDomain and
                // clsEmrReviewGroupRelDomain; all three return the group array from
                // Inf_clsGroupSvc.
                lngRes = proxy.m_lngGetGroups(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objGroupArr);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupSvc)操作异常，" + exp.Message);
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
        /// Forwards p_strDeptID to the flow service's m_lngIsConReviewFlowList and returns that
        /// service's boolean through p_blnResult.
        /// </summary>
        public long m_lngIsConReviewFlowList(string p_strDeptID,out bool p_blnResult)
        {
            // Starts at -1 and p_blnResult starts false, so after a thrown exception the caller
            // sees -1 with false. The status has to be checked before a false result means
            // anything.
            long lngRes = -1;
            p_blnResult = false;
            Inf_clsEmrReviewFlowService proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmrReviewFlowService>();
                lngRes = proxy.m_lngIsConReviewFlowList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptID,out p_blnResult);

            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupRelationSvc)操作异常，" + exp.Message);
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
