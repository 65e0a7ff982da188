/*
 * Offers two inhabitant queries over the public record service: records matching a condition and
 * value, and a no-residents string. Each call sends the inherited objPrincipal and returns the
 * service's long result.
 */
namespace jalmeDor.CommunityModule
{
    using CommunitySystem_ServIWcf;
    using CommunitySystemVO;
    using jalmeDor;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;

    public class clsDcl_InhabitantQuery : clsDomainController_Base
    {
        /// <summary>
        /// The constructor does no setup of its own beyond what clsDomainController_Base provides.
        /// </summary>
        public clsDcl_InhabitantQuery()
        {
        }

        /// <summary>
        /// p_strCondition and p_strValue go to the service as given; how they combine is decided
        /// there.
        /// </summary>
        internal long m_lngGetInhabitantRecordArr(string p_strCondition, string p_strValue, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objRemoteObject.m_lngGetInhabitantRecordArr(objPrincipal, p_strCondition, p_strValue, out p_objRecordArr);
        }

        internal long m_lngGetNoResidents(out string p_strNoResidents)
        {
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objRemoteObject.m_lngGetNoResidents(objPrincipal, out p_strNoResidents);
        }
    }
}
