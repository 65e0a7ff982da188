/*
 * Reads, adds, updates and deletes vaccination records through the inhabitant record service.
 * Every call passes the base controller's objPrincipal and returns the service's long result.
 * Unlike the other record controllers, records are read by a main record's sequence ID rather than
 * by resident code, and keys are long.
 */
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using CommunityModule_HealthRecordSVC_IWcf;
namespace jalmeDor.CommunityModule
{
    class clsDcl_UnLayOutVaccinate : clsDomainController_Base
    {
        /// <summary>
        /// 通过记录号获取记录
        /// </summary>
        /// <param name="p_lngMainSeqID"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetUnLayOutVaccinateRecords(long p_lngMainSeqID, out clsUnLayOutVaccinate_VO[] p_objRecordArr)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ clsVaccinateServ =
                                          clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>(); // 服务端类的信息
            // p_lngMainSeqID selects the records under one main record, and they come back as a VO
            // array.
            return clsVaccinateServ.m_lngGetUnLayOutVaccinateRecords(objPrincipal,p_lngMainSeqID,out p_objRecordArr);
        }
        /// <summary>
        /// 修改预免接种记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngModifyUnLayOutVaccinate(clsUnLayOutVaccinate_VO p_objRecord)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ clsVaccinateServ =
                                          clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>(); // 服务端类的信息
            // The local name says Modify, but the service call is
            // m_lngUpdateUnLayOutVaccinateRecord; the whole VO is sent as is.
            return clsVaccinateServ.m_lngUpdateUnLayOutVaccinateRecord(objPrincipal,p_objRecord);
        }
        /// <summary>
        /// 增加预免接种记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_intSeqId"></param>
        /// <returns></returns>
        internal long m_lngAddUnLayOutVaccinate(clsUnLayOutVaccinate_VO p_objRecord, out long p_intSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ clsVaccinateServ =
                                          clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>(); // 服务端类的信息
            // p_intSeqId is declared long, so the new key is a long despite its name; it is the
            // key m_lngDelUnLayOutVaccinate takes.
            return clsVaccinateServ.m_lngInsertUnLayOutVaccinateRecord(objPrincipal,p_objRecord, out p_intSeqId);
        }
        /// <summary>
        /// 删除预免记录
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <param name="p_strDeleteDoctorID"></param>
        /// <returns></returns>
        internal long m_lngDelUnLayOutVaccinate(long p_lngSeqId, string p_strDeleteDoctorID)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ clsVaccinateServ =
                                          clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>(); // 服务端类的信息
            // The delete sends the long key and a doctor ID, where the transfer deletes send a
            // user ID.
            return clsVaccinateServ.m_lngDelUnLayOutVaccinateRecord(objPrincipal, p_lngSeqId, p_strDeleteDoctorID);
        }
    }
}
