/*
 * Records an inhabitant's move between families or communities by unpacking a change value object
 * into a single public record service call.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using CommunitySystem_ServIWcf;
    using jalmeDor.CommunitySystemVO;

    public class clsDcl_ChangeCommunity : clsDomainController_Base
    {
        internal long m_lngAddInhabitantChangeCommunity(clsFamilyChange_VO p_objFamilyChange_VO)
        {
            Inf_clsPublicRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // No principal is sent here. The fields must stay in this order to match the service's
            // parameter list: inhabitant, old and new family, old and new householder, old and new
            // community code, change type, cause and date.
            return local1.m_lngSaveInhabitantChangeInfo(p_objFamilyChange_VO.m_strInhabitantCode_chr, p_objFamilyChange_VO.m_strOldFamilyCord_chr, p_objFamilyChange_VO.m_strNewFamilyCode_chr, p_objFamilyChange_VO.m_strReOldHouseHolder, p_objFamilyChange_VO.m_strReNewHouseHolder, p_objFamilyChange_VO.m_strOldCSCode_vchr, p_objFamilyChange_VO.m_strNewCSCode_vchr, p_objFamilyChange_VO.m_strChangeType_vchr, p_objFamilyChange_VO.m_strCausation_vchr, p_objFamilyChange_VO.m_dtmChangeDate_dat);
        }
    }
}
