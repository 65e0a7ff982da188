/*
 * Fetches inhabitant records matching a condition and value, or the no-residents string, by
 * creating a public record service proxy and forwarding objPrincipal with the caller's arguments,
 * returning the service's long result and out value unchanged.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_InhabitantQuery : clsDomainController_Base
    {
        internal long m_lngGetInhabitantRecordArr(string p_strCondition, string p_strValue, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            // A new proxy is created on every call, so neither method caches or shares a
            // connection.
            var objRemoteServ = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();

            return objRemoteServ.m_lngGetInhabitantRecordArr(objPrincipal, p_strCondition, p_strValue, out p_objRecordArr);
        }
        internal long m_lngGetNoResidents(out string p_strNoResidents)
        {
            var objRemoteServ = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            return objRemoteServ.m_lngGetNoResidents(objPrincipal, out p_strNoResidents);
        }
    }
}
