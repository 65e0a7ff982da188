/*
 * Reads the members of review groups, adds, edits and batch-removes members, and looks up groups,
 * an employee's departments and a department's staff. Reads go through Inf_clsGroupRelationSvc or
 * Inf_clsGroupSvc with only the hjalriria id. Member writes go through
 * Inf_clsGroupRelationSvc_Modify and also send objPrincipal inherited from
 * clsDomainController_Base. Every method builds its own proxy, logs and swallows exceptions, and
 * returns the service status; the methods keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using Emr.CheckRoom.VO;
using Emr.CheckRoom.Svc;

namespace Emr.CheckRoom.Gui
{
    public class clsEmrReviewGroupRelDomain : clsDomainController_Base
    {
        /// <summary>
        /// 获取质控病历小组成员
        /// </summary>
        /// <param name="p_objGroupRelArr"></param>
        /// <returns></returns>
        public long m_lngGetGroupRelation(out clsGroupRelation_VO[] p_objGroupRelArr, string p_strGroupId = null, string p_strEmpId = null)
        {
            // Stays 0 if the call throws, while the two department lookups at the end of this
            // class start at -1, so failure codes differ between these methods.
            long lngRes = 0;
            p_objGroupRelArr = null;
            Inf_clsGroupRelationSvc proxy = null;
            try
            {
                // The proxy is created inside the try, so a failure in the factory is logged the
                // same way as a failure of the call itself.
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupRelationSvc>();
                // Both filters default to null and are passed as given. The service call takes the
                // out array before them, unlike this method's own parameter order.
                lngRes = proxy.m_lngGetGroupRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objGroupRelArr, p_strGroupId, p_strEmpId);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                // Only exp.Message is logged, so the stack trace is lost from this entry.
                objLog.LogError("连接中间件clsGroupRelationSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    // Clearing the local only drops this method's reference; the proxy is not
                    // closed or disposed here.
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 新增质控小组成员
        /// </summary>
        /// <param name="p_strGroupId">小组Id</param>
        /// <param name="p_strEmpId">员工Id</param>
        /// <returns></returns>
        public long m_lngAddGroupRel(string p_strGroupId, string p_strEmpId)
        {
            long lngRes = 0;
            Inf_clsGroupRelationSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupRelationSvc_Modify>();
                // Group id and employee id go to the service as given; empty ids or an existing
                // membership are not checked here.
                lngRes = proxy.m_lngAddGroupRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strGroupId, p_strEmpId);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupRelationSvc_Modify)操作异常，" + exp.Message);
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
        /// 修改质控病历小组成员
        /// </summary>
        /// <param name="p_objGroupRel"></param>
        /// <returns></returns>
        public long m_lngModifyGroupRel(clsGroupRelation_VO p_objGroupRel)
        {
            long lngRes = 0;
            Inf_clsGroupRelationSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupRelationSvc_Modify>();
                // The member object is sent whole, without any check here.
                lngRes = proxy.m_lngModifyGroupRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objGroupRel);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupRelationSvc_Modify)操作异常，" + exp.Message);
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
        ///  批量删除质控小组成员
        /// </summary>
        /// <param name="p_strGroupRelIdsArr"></param>
        /// <returns></returns>
        public long m_lngRemoveGroupRel(List<string> p_strGroupRelIdsArr)
        {
            long lngRes = 0;
            Inf_clsGroupRelationSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupRelationSvc_Modify>();
                // One call removes the whole batch; the list is not checked for null or empty
                // first.
                lngRes = proxy.m_lngRemoveGroupRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strGroupRelIdsArr);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupRelationSvc_Modify)操作异常，" + exp.Message);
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
                // Same group lookup as m_lngGetGroups in the other two domain classes, through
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
        /// 获取人员对应科室
        /// </summary>
        /// <param name="p_strEmpID">员工Id</param>
        /// <param name="p_dtbValue">查询结果集</param>
        /// <returns>0成功</returns>
        public long m_lngGetDeptByEmp(string p_strEmpID, bool p_blnJustInPatient,out DataTable p_dtbValue)
        {
            // Starts at -1, so a thrown exception gives -1 instead of the 0 that the other methods
            // here return, except m_lngGetEmpByDept. p_dtbValue stays null in that case.
            long lngRes = -1;
            p_dtbValue = null;
            Inf_clsGroupRelationSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupRelationSvc>();
                // p_blnJustInPatient is forwarded unchanged; this method does not use it
                // otherwise.
                lngRes = proxy.m_lngGetDeptByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strEmpID, p_blnJustInPatient, out p_dtbValue);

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
        /// <summary>
        /// 根据科室获取科室人员
        /// </summary>
        /// <param name="p_strDeptID">科室Id</param>
        /// <param name="p_dtbEmp">科室人员数据集</param>
        /// <returns></returns>
        public long m_lngGetEmpByDept(string p_strDeptID, out DataTable p_dtbEmp)
        {
            // Also starts at -1, so a thrown exception returns -1 with a null table.
            long lngRes = -1;
            p_dtbEmp = null;
            Inf_clsGroupRelationSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupRelationSvc>();
                // p_strDeptID is not checked for null or empty before it is sent.
                lngRes = proxy.m_lngGetEmpByDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptID,out p_dtbEmp);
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
