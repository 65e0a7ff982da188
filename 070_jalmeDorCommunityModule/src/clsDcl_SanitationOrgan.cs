/*
 * Saves, updates and deletes sanitation organ records by forwarding each call to the community
 * record service with the base controller's objPrincipal. Each method gets its proxy from
 * clsServiceProxyFactory when it is called, so no proxy is held in a field, and each returns the
 * service's long result unchanged.
 */
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using CommunityModule_HealthRecordSVC_IWcf;

namespace jalmeDor.CommunityModule
{
    class clsDcl_SanitationOrgan : clsDomainController_Base
    {
        /// <summary>
        /// 保存卫生组织
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngSaveOrgan(clsSanitationOrgan_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunityRecordServ clsSanitationOrganServ =
                                          clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>(); // 服务端类的信息
            // The new record's key comes back as a long through p_lngSeqId; keep it, since
            // m_lngDelOrgan takes that same long key.
            return clsSanitationOrganServ.m_lngInsertOrgan(objPrincipal, p_objRecord, out p_lngSeqId);
        }
        /// <summary>
        /// 修改卫生组织
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateOrgan(clsSanitationOrgan_VO p_objRecord)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunityRecordServ clsSanitationOrganServ =
                                          clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>(); // 服务端类的信息
            // The whole VO is sent as is; no field is checked or filled in here.
            return clsSanitationOrganServ.m_lngUpdateOrgan(objPrincipal, p_objRecord);
        }
        /// <summary>
        /// 删除卫生组织
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelOrgan(long p_lngSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunityRecordServ clsSanitationOrganServ =
                                          clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>(); // 服务端类的信息
            // Only the key is sent; unlike the record deletes in the transfer and vaccination
            // controllers, no deleting user ID goes with it.
            return clsSanitationOrganServ.m_lngDelOrgan(objPrincipal, p_lngSeqId);
        }
    }
}
