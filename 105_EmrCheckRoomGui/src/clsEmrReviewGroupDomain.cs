/*
 * Lists, adds, edits and batch-deletes quality-control review groups through middleware calls. The
 * read uses Inf_clsGroupSvc with only the hjalriria id. The three writes use
 * Inf_clsGroupSvc_Modify and also send objPrincipal inherited from clsDomainController_Base. Each
 * method makes its own proxy, logs and swallows any exception, and returns the service status,
 * which stays 0 on failure; there is no shared state and no required call order.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using Emr.CheckRoom.Svc;
using Emr.CheckRoom.VO;

namespace Emr.CheckRoom.Gui
{
    public class clsEmrReviewGroupDomain : clsDomainController_Base
    {
        /// <summary>
        /// 获取质控病历小组
        /// </summary>
        /// <param name="p_objGroupArr"></param>
        /// <returns></returns>
        public long m_lngGetGroups(out clsGroup_VO[] p_objGroupArr)
        {
            long lngRes = 0;
            // Null unless the service fills it, so after a logged exception the caller sees a null
            // array with status 0.
            p_objGroupArr = null;
            Inf_clsGroupSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupSvc>();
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
                    // Clearing the local only drops this method's reference; nothing is closed or
                    // disposed.
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 新增质控病历小组
        /// </summary>
        /// <param name="p_strName">小组名称</param>
        /// <param name="p_strRemark">备注</param>
        /// <param name="p_intLevel">级别</param>
        /// <returns></returns>
        public long m_lngAddGroup(string p_strName, string p_strRemark, int p_intLevel)
        {
            long lngRes = 0;
            Inf_clsGroupSvc_Modify proxy = null;
            try
            {
                // A fresh modify proxy for each call; nothing is shared between add, modify and
                // remove.
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupSvc_Modify>();
                // Name, remark and level go to the service as given. This method does not check
                // for empty text or a level range, and returns no id for the new group.
                lngRes = proxy.m_lngAddGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strName, p_strRemark, p_intLevel);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupSvc_Modify)操作异常，" + exp.Message);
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
        /// 修改质控病历小组
        /// </summary>
        /// <param name="p_objGroup">小组值对象</param>
        /// <returns></returns>
        public long m_lngModifyGroup(clsGroup_VO p_objGroup)
        {
            long lngRes = 0;
            Inf_clsGroupSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupSvc_Modify>();
                // The group object is sent whole; no field of it is read here.
                lngRes = proxy.m_lngModifyGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objGroup);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupSvc_Modify)操作异常，" + exp.Message);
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
        /// 批量删除质控病历小组
        /// </summary>
        /// <param name="p_strGroupIdsArr"></param>
        /// <returns></returns>
        public long m_lngRemoveGroup(List<string> p_strGroupIdsArr)
        {
            long lngRes = 0;
            Inf_clsGroupSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsGroupSvc_Modify>();
                // All ids go in one call, so the service receives the batch together; a null or
                // empty list is not checked here.
                lngRes = proxy.m_lngRemoveGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strGroupIdsArr);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupSvc_Modify)操作异常，" + exp.Message);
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
