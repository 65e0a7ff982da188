/*
 * Lists, updates, inserts and deletes clsInhjalririaHistory_VO records tied to a main record, each
 * call going through a fresh inhabitant record service proxy with the inherited objPrincipal.
 * Records are fetched by the main record's sequence id. Inserts report the new sequence id through
 * an out parameter, and deletes take that sequence id together with the id of the deleting doctor.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule;

namespace jalmeDor.CommunityModule
{
    internal class clsDcl_InhjalririaHistory : clsDomainController_Base
    {
        internal long m_lngGetInhjalririaHistory(long p_lngMainSeqID, out jalmeDor.CommunitySystemVO.clsInhjalririaHistory_VO[] p_objRecordArr)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return objClass.m_lngGetInhjalririaHistoryRecords(objPrincipal, p_lngMainSeqID, out p_objRecordArr);
        }

        internal long m_lngModifyInhjalririaHistory(jalmeDor.CommunitySystemVO.clsInhjalririaHistory_VO p_objRecord)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The local name says Modify, while the service method called is
            // m_lngUpdateInhjalririaHistoryRecord; the whole value object is sent.
            return objClass.m_lngUpdateInhjalririaHistoryRecord(objPrincipal, p_objRecord);
        }

        internal long m_lngAddInhjalririaHistory(jalmeDor.CommunitySystemVO.clsInhjalririaHistory_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return objClass.m_lngInsertInhjalririaHistoryRecord(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        internal long m_lngDelInhjalririaHistory(long p_lngSeqId, string p_strDeleteDoctorID)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // p_strDeleteDoctorID is passed through unchecked, so an empty or null id reaches the
            // service as is.
            return objClass.m_lngDelInhjalririaHistoryRecord(objPrincipal, p_lngSeqId, p_strDeleteDoctorID);
        }
    }
}
