/*
 * Each public method creates a service proxy through clsServiceProxyFactory and calls the matching
 * service method. The call gets the global hjalriria ID plus the caller's filter argument, and the
 * method returns the service's long result, with the records in the out array. Exceptions are
 * caught and logged rather than rethrown, so on failure a method returns its initial 0. Each call
 * stands alone: no state is kept between calls, and the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using Emr.CheckRoom.Svc;
using Emr.CheckRoom.VO;
using jalmeDor.Pub.Utility;

namespace Emr.CheckRoom.Gui
{
    /// <summary>
    /// Thin client wrapper: each call creates a service proxy, scopes the query to the current
    /// hjalriria and hands back the service's result code.
    /// </summary>
    public class clsReviewCaseListDomain
    {
        public long m_lngGetGroupRelation(
                out clsGroupRelation_VO[] p_objGroupRelArr,
                string p_strEmpId)
        {
            long l_lngRes = 0;
            // The out parameter is assigned before the try so it is definitely assigned on every
            // path, including when the factory or service throws.
            p_objGroupRelArr = null;
            Inf_clsGroupRelationSvc l_objCore = null;
            try
            {
                l_objCore = clsServiceProxyFactory.Create<Inf_clsGroupRelationSvc>();
                // Hjalriria ID comes from the global context, so results are limited to the
                // currently loaded hjalriria.
                l_lngRes = l_objCore.m_lngGetGroupRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objGroupRelArr, null, p_strEmpId);
            }
            catch (Exception ex)
            {
                // After logging, execution continues to the return with l_lngRes still 0, so
                // callers cannot see the exception itself.
                new clsLogText().LogError("连接中间件clsGroupRelationSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // Setting the local to null only drops this method's reference; the proxy is not
                // closed or disposed here.
                if (l_objCore != null) { l_objCore = null; }
            }
            return l_lngRes;
        }

        /// <summary>
        ///  分组内病历管理
        /// </summary>
        public long m_lngGetReviewCaseList(
                List<string> p_lstGroupID, 
                out clsReviewCase_VO[] p_objReviewCaseArr)
        {
            long l_lngRes = 0;
            p_objReviewCaseArr = null;
            Inf_clsReviewCaseListService l_objCore = null;
            try
            {
                l_objCore = clsServiceProxyFactory.Create<Inf_clsReviewCaseListService>();
                // The group ID list is forwarded as given, so any null or empty list goes straight
                // to the service.
                l_lngRes = l_objCore.m_lngGetReviewCaseList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_lstGroupID, out p_objReviewCaseArr);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsReviewCaseListService)操作异常，" + ex.Message);
            }
            finally
            {
                if (l_objCore != null) { l_objCore = null; }
            }
            return l_lngRes;
        }

        /// <summary>
        ///  病历管理未审核
        /// </summary>
        public long m_lngGetReviewCaseListNO(
                string m_strEmpName,
                out clsReviewCase_VO[] p_objReviewCaseArr)
        {
            long l_lngRes = 0;
            p_objReviewCaseArr = null;
            Inf_clsReviewCaseListService l_objCore = null;
            try
            {
                l_objCore = clsServiceProxyFactory.Create<Inf_clsReviewCaseListService>();
                // The caller's m_strEmpName string is sent alongside the hjalriria ID; the out
                // array is filled only by the service.
                l_lngRes = l_objCore.m_lngGetReviewCaseListNO(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_strEmpName, out p_objReviewCaseArr);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsReviewCaseListService)操作异常，" + ex.Message);
            }
            finally
            {
                if (l_objCore != null) { l_objCore = null; }
            }
            return l_lngRes;
        }

        /// <summary>
        ///  病历管理已审核
        /// </summary>
        public long m_lngGetReviewCaseListOK(
                string m_strEmpID,
                out clsReviewCase_VO[] p_objReviewCaseArr)
        {
            long l_lngRes = 0;
            p_objReviewCaseArr = null;
            Inf_clsReviewCaseListService l_objCore = null;
            try
            {
                l_objCore = clsServiceProxyFactory.Create<Inf_clsReviewCaseListService>();
                // This method has the same shape as the one above, but it calls the service's OK
                // variant and passes m_strEmpID.
                l_lngRes = l_objCore.m_lngGetReviewCaseListOK(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_strEmpID, out p_objReviewCaseArr);
            }
            catch (Exception ex)
            {
                // The log text matches the other review-case methods, so the entry alone does not
                // show which of them failed.
                new clsLogText().LogError("连接中间件clsReviewCaseListService)操作异常，" + ex.Message);
            }
            finally
            {
                if (l_objCore != null) { l_objCore = null; }
            }
            return l_lngRes;
        }
    }
}
