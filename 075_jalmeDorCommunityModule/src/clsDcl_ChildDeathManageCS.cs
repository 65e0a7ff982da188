/*
 * Client-side domain layer for the child death management card. Each method builds a WCF proxy
 * through clsServiceProxyFactory, forwards its arguments, drops the proxy reference and returns
 * the service's result code unchanged. Dictionary and staff lookups use the public record service,
 * the death record's add, read, update and delete use the child death service, and resident data
 * comes from the inhabitant record service. The class declares no fields and relies on the base
 * class only for objPrincipal.
 */
using System;
using System.Data;

using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule {
    /// <summary>
    /// 儿童死亡个案管理卡业务层，用于与后台交互
    /// </summary>
    public class clsDcl_ChildDeathManageCS : jalmeDor.Base.Gui.clsDomainController_Base {

        /// <summary>
        /// All dictionary and staff lookups are scoped to the global hjalriria, so
        /// m_OblGlobalHjalriria must be set before any call. Each method creates its own proxy,
        /// drops the reference afterwards and returns the service code unchanged.
        /// </summary>
        internal Int64 m_lngGetDictInfo(int[] p_intKindArr, out DataTable p_dtResult) {
            long lngRes = 0;

            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ svcDict = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            lngRes = svcDict.m_lngGetDictInfo(this.objPrincipal, p_intKindArr, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            svcDict = null;
            return lngRes;
        }

        internal Int64 m_lngGetEmployee(out DataTable p_dtbSource) {
            long lngRes = 0;

            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ svcDict = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // This is the only call in the class sent without objPrincipal.
            lngRes = svcDict.m_lngGetAllEmp(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            svcDict = null;
            return lngRes;
        }

        /// <summary>
        /// 新增死亡信息
        /// </summary>
        /// <param name="p_objDeath_VO"></param>
        /// <param name="p_lngSeqID"></param>
        /// <returns></returns>
        internal Int64 m_lngAddDeathRecordCS(clsChildDeathManage_VO p_objDeath_VO, out long p_lngSeqID) {
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ svcDeath = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ>();
            // p_lngSeqID is whatever the service writes to its out parameter; it is passed through
            // untouched.
            lngRes = svcDeath.m_lngAddDeathRecordCS(this.objPrincipal, p_objDeath_VO, out p_lngSeqID);
            svcDeath = null;
            return lngRes;
        }

        /// <summary>
        /// 更新死亡信息
        /// </summary>
        /// <param name="p_objDeath_VO"></param>
        /// <returns></returns>
        internal Int64 m_lngUpdateDeathRecordCS(clsChildDeathManage_VO p_objDeath_VO) {
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ svcDeath = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ>();
            // The whole VO is sent in a single call and only the service's code comes back.
            lngRes = svcDeath.m_lngUpdateDeathRecordCS(this.objPrincipal, p_objDeath_VO);
            svcDeath = null;
            return lngRes;
        }

        /// <summary>
        /// 删除死亡信息
        /// </summary>
        /// <param name="p_strInhabitantcode"></param>
        /// <returns></returns>
        internal Int64 m_lngDeleteDeathRecord(string p_strInhabitantcode) {
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ svcDeath = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ>();
            // Deletion takes the inhabitant code, not the seq ID that m_lngAddDeathRecordCS
            // returns.
            lngRes = svcDeath.m_lngDeleteDeathRecord(this.objPrincipal, p_strInhabitantcode);
            svcDeath = null;
            return lngRes;
        }

        /// <summary>
        /// 获取死亡信息
        /// </summary>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objDeath_VO"></param>
        /// <returns></returns>
        internal Int64 m_lngGetDeathRecord(string p_strInhabitantCode, out clsChildDeathManage_VO p_objDeath_VO) {
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ svcDeath = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ>();
            // Reading calls the service's m_lngGetChildrenDeathInfo with the same inhabitant code
            // that deletion takes.
            lngRes = svcDeath.m_lngGetChildrenDeathInfo(this.objPrincipal, p_strInhabitantCode, out p_objDeath_VO);
            svcDeath = null;
            return lngRes;
        }

        /// <summary>
        /// 根据居民ID获取住户信息
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal Int64 m_lngGetInhabitantInfo(string p_strInhabitantID, out clsInhabitantRecord_VO p_objRecord) {
            long lngRes = 0;
            // Resident details use the health record service, a different proxy type from the
            // death record calls, and come back as a clsInhabitantRecord_VO.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ svcInhabitant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            lngRes = svcInhabitant.m_lngGetInhabitantRecord(this.objPrincipal, p_strInhabitantID, out p_objRecord);
            svcInhabitant = null;
            return lngRes;
        }
    }
}
