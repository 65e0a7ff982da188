/*
 * Finds inhabitants matching a name or code by forwarding a single string to the family health
 * records service's member search.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using System.Data;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_InhabitantNameSelect : clsDomainController_Base
    {

        internal long m_lngSelectInhabitantRecords(string p_strNameOrId, ref System.Data.DataTable p_dtbInhabitantRecords)
        {
            long lngRes = 0;
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyHealthRecordsSVC objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyHealthRecordsSVC>();
            // The table is ref, so the caller's table goes out and the service's version comes
            // back in its place.
            lngRes = objClass.m_lngGetMembersByNameOrCode(objPrincipal, p_strNameOrId, ref p_dtbInhabitantRecords);
            return lngRes;
        }

    }
}
