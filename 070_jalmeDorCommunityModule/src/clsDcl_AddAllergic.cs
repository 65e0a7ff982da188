/*
 * Forwards the add, delete and modify calls for allergy records to the inhabitant record service,
 * passing the principal inherited from the base controller. Each method builds its own proxy and
 * returns the service status unchanged.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using CommunityModule_HealthRecordSVC_IWcf;
    using jalmeDor.CommunitySystemVO;

    internal class clsDcl_AddAllergic : clsDomainController_Base
    {
        internal long m_lngAddAllergic(clsAllergicRecord_VO p_objRecord, out int p_intSeqId)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngAddAllergic(this.objPrincipal, p_objRecord, out p_intSeqId);
        }

        /// <summary>
        /// The delete call takes the id as a long, while the add call returns it as an int, so an
        /// id from m_lngAddAllergic widens implicitly when it is passed here.
        /// </summary>
        internal long m_lngDelAllergic(long p_lngSeqId)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngDelAllergic(this.objPrincipal, p_lngSeqId);
        }

        internal long m_lngModifyAllergic(clsAllergicRecord_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngModifyAllergic(this.objPrincipal, p_objRecord);
        }
    }
}
