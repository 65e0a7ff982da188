/*
 * Maintains a resident's family bed history through the inhabitant-record service. Entries are
 * listed by a main sequence id and can be added, modified and deleted. Each call builds a fresh
 * proxy and sends the inherited objPrincipal.
 */
using jalmeDor.CommunitySystemVO;
using CommunityModule_HealthRecordSVC_IWcf;

namespace jalmeDor.CommunityModule
{
    class clsDcl_FamilyBedHistory : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Lists the history entries belonging to one main record, given its long id, as an array
        /// filled by the service.
        /// </summary>
        internal long m_lngGetFamilyBedHistoryRecords(long p_lngMainSeqID, out clsFamilyBedHistory_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
                 
            return pobjServ.m_lngGetFamilyBedHistoryRecords(objPrincipal, p_lngMainSeqID, out p_objRecordArr);
        }

        /// <summary>
        /// 修改卧床历史
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngModifyFamilyBedHistory(clsFamilyBedHistory_VO p_objRecord)
        {
            // Calls the service's update method with the whole VO; no separate id is passed.
            Inf_clsInhabitantRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
                      
            return pobjServ.m_lngUpdateFamilyBedHistoryRecord(objPrincipal, p_objRecord);
        }

        /// <summary>
        /// The new id comes back as a long, despite the int prefix in p_intSeqId.
        /// </summary>
        internal long m_lngAddFamilyBedHistory(clsFamilyBedHistory_VO p_objRecord, out long p_intSeqId)
        {
            Inf_clsInhabitantRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            
                return pobjServ.m_lngInsertFamilyBedHistoryRecord(objPrincipal, p_objRecord, out p_intSeqId);
           
        }

        /// <summary>
        /// 删除某人某次的记录
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelFamilyBedHistory(long p_lngSeqId, string p_strDeleteDoctorID)
        {
            // Deletion sends the deleting doctor's id together with the entry's long sequence id.
            Inf_clsInhabitantRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
                      
            return pobjServ.m_lngDelFamilyBedHistoryRecord(objPrincipal, p_lngSeqId, p_strDeleteDoctorID);
        }


    }
}
