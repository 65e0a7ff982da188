/*
 * Reads, inserts, updates and deletes an inhabitant's main health record entries by forwarding
 * each call to the remote inhabitant record service. Every method builds its own proxy from
 * clsServiceProxyFactory, sends the inherited objPrincipal first, and returns the service's long
 * result unchanged; no state is kept between calls. Save reports the new record's sequence id
 * through an out parameter, and delete takes a sequence id as its only key.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule;

namespace jalmeDor.CommunityModule
{
    internal class clsDcl_InMainHealthQuestion : clsDomainController_Base
    {
        internal long m_lngGetInMainHealthRecord(string p_strInhabitantId, out jalmeDor.CommunitySystemVO.clsInMainHealthRecord_VO[] p_objRecordArr)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Looks up by the string inhabitant id, whereas save and delete work with the long
            // sequence id.
            return objClass.m_lngGetInMainHealthRecord(objPrincipal, p_strInhabitantId, out p_objRecordArr);
        }

        internal long m_lngSaveInMainHealthRecord(jalmeDor.CommunitySystemVO.clsInMainHealthRecord_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return objClass.m_lngSaveInMainHealthRecord(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        internal long m_lngUpdaateInMainHealthRecord(jalmeDor.CommunitySystemVO.clsInMainHealthRecord_VO p_objRecord)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Sends the whole value object; no id is passed separately, so which row changes is
            // decided by the service.
            return objClass.m_lngUpdaateInMainHealthRecord(objPrincipal, p_objRecord);
        }

        internal long m_lngDelInMainHealthRecord(long p_lngSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return objClass.m_lngDelInMainHealthRecord(objPrincipal, p_lngSeqId);

        }

    }
}
