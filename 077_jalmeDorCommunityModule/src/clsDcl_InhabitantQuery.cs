/*
 * Two lookups through the public record service: resident records found by a condition and value
 * pair, and a string returned by m_lngGetNoResidents. Each creates a proxy, passes objPrincipal,
 * and returns the service result.
 */
using jalmeDor;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_InhabitantQuery : clsDomainController_Base
    {
        internal long m_lngGetInhabitantRecordArr(string p_strCondition, string p_strValue,
                    out CommunitySystemVO.clsInhabitantRecord_VO[] p_objRecordArr)
        {
            Inf_clsPublicRecordServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The condition and value strings are passed to the service unchanged; the matching
            // records come back through the out array.
            return m_inf_objData.m_lngGetInhabitantRecordArr(objPrincipal, p_strCondition, p_strValue, out p_objRecordArr);
        }
        internal long m_lngGetNoResidents(
           out string p_strNoResidents)
        {
        Inf_clsPublicRecordServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return m_inf_objData.m_lngGetNoResidents(objPrincipal,out p_strNoResidents);
        }
    }
}
