/*
 * Fetches employee, community, follow-up and statistics tables for the chronic follow-up screens
 * from remote services. Each method creates a new proxy, passes objPrincipal where the service
 * takes it, and returns the result code unchanged with the data in an out table. No state is
 * shared between calls, so they can run in any order.
 */
using System.Data;
using System.Data.SqlClient;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using CommunityModule_ChronicDiseasesServer_IWcf;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_ChronicFollowUpRecord : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 获取医生的姓名

        /// <summary>
        /// 获取员工信息
        /// </summary>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long p_lngRes = 0;

            Inf_clsPublicRecordServ m_objPublicRecordSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // No principal is sent here. The employee list is scoped only by the global hjalriria
            // id.
            p_lngRes = m_objPublicRecordSvc.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);     

            return p_lngRes;
        }

        /// <summary>
        /// 添加社区信息到datatble
        /// </summary>
        internal long m_lngCommunityInfo(out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();

            // Unlike m_lngGetEmployee, this call sends objPrincipal and no hjalriria id.
            return p_objService.m_lngCommunityInfo(objPrincipal, out p_dtResult);
        }
        #endregion

        /// <summary>
        /// 获取高血压随访登记信息
        /// </summary>
        internal long m_lngGetGXYFollowUpRecord(out DataTable p_dtResult)
        {
            Inf_clsChrInBasServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            // The follow-up and statistics queries take no filter arguments, so any narrowing of
            // rows is left to the service and objPrincipal.
            return p_objService.m_lngGetGXYFollowUpRecord(objPrincipal, out p_dtResult);
        }

        /// <summary>
        /// 获取糖尿病随访登记信息
        /// </summary>
        internal long m_lngGetTNBFollowUpRecord(out DataTable p_dtResult)
        {
            Inf_clsChrInBasServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            return p_objService.m_lngGetTNBFollowUpRecord(objPrincipal, out p_dtResult);
        }

        /// <summary>
        /// 高血压统计服务
        /// </summary>
        internal long m_lngXYContRateQuery(out DataTable p_dtResult)
        {
            Inf_clsChrInBasServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            // Uses the same service interface as the follow-up queries; only the service method
            // differs between the two statistics calls.
            return p_objService.m_lngXYContRateQuery(objPrincipal, out p_dtResult);
        }

        /// <summary>
        /// 糖尿病统计服务
        /// </summary>
        internal long m_lngXTContRateQuery(out DataTable p_dtResult)
        {
            Inf_clsChrInBasServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            return p_objService.m_lngXTContRateQuery(objPrincipal, out p_dtResult);
        }
    }
}
