/*
 * Reads, inserts, updates and deletes blood-history records through the inhabitant record service.
 * Each method creates a new proxy, sends the inherited principal, and returns the service status
 * code without checking it.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using CommunityModule_HealthRecordSVC_IWcf;
    using jalmeDor.CommunitySystemVO;

    internal class clsDcl_BloodHistoryRecord : clsDomainController_Base
    {
        internal long m_lngDelBloodHistory(long p_lngSeqId)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngDelBloodHistory(this.objPrincipal, p_lngSeqId);
        }

        internal long m_lngGetBloodHistory(string p_strInhabitantCode, out clsBloodHistory_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // Records are selected by inhabitant code and come back as an array of value objects
            // through the out parameter.
            return local1.m_lngGetBloodHistory(this.objPrincipal, p_strInhabitantCode, out p_objRecordArr);
        }

        internal long m_lngSaveBloodHistory(clsBloodHistory_VO p_objRecord, out long p_lngSeqId)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // Saving maps to the service's insert call, and the new sequence id comes back as a
            // long, unlike the int ids used for allergies and habits.
            return local1.m_lngInsertBloodHistory(this.objPrincipal, p_objRecord, out p_lngSeqId);
        }

        internal long m_lngUpdateBloodHistory(clsBloodHistory_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngUpdateBloodHistory(this.objPrincipal, p_objRecord);
        }
    }
}
