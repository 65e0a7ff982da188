/*
 * Forwards the add, delete and modify calls for habit records to the inhabitant record service,
 * and dictionary lookups to the public record service. Every call sends the inherited principal,
 * creates a fresh proxy and returns the service status code unchanged.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using CommunityModule_HealthRecordSVC_IWcf;
    using CommunitySystem_ServIWcf;
    using jalmeDor.CommunitySystemVO;
    using System.Data;

    internal class clsDcl_AddHabit : clsDomainController_Base
    {
        internal long m_lngAddHabit(clsHabitRecord_VO p_objRecord, out int p_intSeqId)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngAddHabit(this.objPrincipal, p_objRecord, out p_intSeqId);
        }

        /// <summary>
        /// The parameter is named like an int but declared long, so the int id from m_lngAddHabit
        /// widens implicitly when it is passed here.
        /// </summary>
        internal long m_lngDelHabit(long p_intSeqId)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngDelHabit(this.objPrincipal, p_intSeqId);
        }

        internal long m_lngGetDictSet(int p_intKind, out DataTable p_dtResult)
        {
            // Dictionary data comes from the public record service rather than the inhabitant
            // service, and only a single kind is requested per call.
            Inf_clsPublicRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return local1.m_lngGetCSDictInfo(this.objPrincipal, p_intKind, out p_dtResult);
        }

        internal long m_lngModifyHabit(clsHabitRecord_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngModifyHabit(this.objPrincipal, p_objRecord);
        }
    }
}
