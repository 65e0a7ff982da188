/*
 * Finds family health records from a single name-or-ID string and lists the members of one family,
 * both through the family health records service with the base controller's objPrincipal.
 */
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using System.Data;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_SelectFamilyRecordsByDouble : clsDomainController_Base
    {
        /// <summary>
        /// p_dtbFamilyRecords is passed by ref, so the caller must assign it before the call (null
        /// is allowed) and then sees whatever table the service leaves in it.
        /// </summary>
        internal long m_lngSelectFamilyHealthRecords(string p_strNameOrId, ref DataTable p_dtbFamilyRecords)
        {
            long lngRes = 0;
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyHealthRecordsSVC clientInstance = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyHealthRecordsSVC>();

            lngRes = clientInstance.m_lngSelectFamilyRecordsByDouble(objPrincipal, p_strNameOrId, ref p_dtbFamilyRecords);
            return lngRes;
        }
        /// <summary>
        /// Same ref contract as the search: the family code is forwarded unchanged and the member
        /// table is whatever the service puts back.
        /// </summary>
        internal long m_lngGetAllMembersOneFamily(string p_strFamilyCode, ref DataTable p_dtbAllMemberOneFamily)
        {
            long lngRes = 0;
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyHealthRecordsSVC clientInstance = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyHealthRecordsSVC>();

            lngRes = clientInstance.m_lngGetAllMembersOneFamily(objPrincipal, p_strFamilyCode, ref p_dtbAllMemberOneFamily);
            return lngRes;
        }
    }
}
