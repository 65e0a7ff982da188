/*
 * Wraps the inhabitant record service's operation history calls to add, update, list and delete
 * entries. Each method gets a proxy from clsServiceProxyFactory, passes objPrincipal, and returns
 * the service's long result.
 */
namespace jalmeDor.CommunityModule
{
    class clsDcl_OperationHistoryRecord : jalmeDor.Base.Gui.clsDomainController_Base

    {
        internal long m_lngSaveOperationHistory(jalmeDor.CommunitySystemVO.clsOperationHistory_VO p_objRecord, out long p_lngSeqId)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Insert reports the new entry's sequence id, the same type of key that
            // m_lngDelOperationHistory takes.
            return dcl.m_lngInsertOperationHistory(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        internal long m_lngUpdateOperationHistory( jalmeDor.CommunitySystemVO.clsOperationHistory_VO p_objRecord)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Update sends the whole VO with no separate key.
            return dcl.m_lngUpdateOperationHistory(objPrincipal, p_objRecord);
        }

        internal long m_lngGetOperationHistory( string p_strInhabitantCode,out jalmeDor.CommunitySystemVO.clsOperationHistory_VO[] p_objRecordArr)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Lists a resident's entries by inhabitant code as an array of VOs.
            return dcl.m_lngGetOperationHistory(objPrincipal, p_strInhabitantCode, out p_objRecordArr);
        }
        internal long m_lngDelOperationHistory(long p_lngSeqId)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngDelOperationHistory(objPrincipal, p_lngSeqId);
        }
    }
}
