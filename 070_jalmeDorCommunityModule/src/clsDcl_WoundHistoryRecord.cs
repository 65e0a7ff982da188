/*
 * Saves, updates, lists and deletes wound history records for residents through the inhabitant
 * record service. Each method gets a proxy from clsServiceProxyFactory when it is called, sends
 * the base controller's objPrincipal and returns the service's long result unchanged. Nothing is
 * stored on the controller between calls.
 */
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using CommunityModule_HealthRecordSVC_IWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Holds no fields of its own; objPrincipal comes from clsDomainController_Base.
    /// </summary>
    class clsDcl_WoundHistoryRecord : clsDomainController_Base
    {

        /// <summary>
        /// 保存既往伤史
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngSaveWoundHistory(clsWoundHistory_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ clsWoundHistoryServ =
                                          clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>(); // 服务端类的信息
            // The new record's long key comes back through p_lngSeqId; it is the key
            // m_lngDelWoundHistory later takes.
            return clsWoundHistoryServ.m_lngInsertWoundHistory(objPrincipal, p_objRecord, out  p_lngSeqId);
        }
        /// <summary>
        /// 修改既往伤史
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateWoundHistory(clsWoundHistory_VO p_objRecord)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ clsWoundHistoryServ =
                                          clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>(); // 服务端类的信息
            // The whole VO is sent as is; no field is checked or defaulted here.
            return clsWoundHistoryServ.m_lngUpdateWoundHistory(objPrincipal, p_objRecord);
        }
        /// <summary>
        /// 获取既往伤史
        /// </summary>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_objRecordArr">既往伤史</param>
        /// <returns></returns>
        internal long m_lngGetWoundHistory(string p_strInhabitantCode, out clsWoundHistory_VO[] p_objRecordArr)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ clsWoundHistoryServ =
                                          clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>(); // 服务端类的信息
            // Records are looked up by resident code and returned as a VO array, not a table.
            return clsWoundHistoryServ.m_lngGetWoundHistory(objPrincipal, p_strInhabitantCode, out p_objRecordArr);
        }
        /// <summary>
        /// 删除既往伤史
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelWoundHistory(long p_lngSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ clsWoundHistoryServ =
                                          clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>(); // 服务端类的信息
            // Only the key is sent; no deleting user or doctor ID is passed, unlike the
            // vaccination and transfer deletes.
            return clsWoundHistoryServ.m_lngDelWoundHistory(objPrincipal, p_lngSeqId);
        }
    }
}
