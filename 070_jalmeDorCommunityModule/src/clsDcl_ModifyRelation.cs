/*
 * Sends a household's relation changes in one family record service call: the family code, a
 * resident's code and name, and the relation VO array, with objPrincipal.
 */
namespace jalmeDor.CommunityModule
{
    class clsDcl_ModifyRelation : jalmeDor.Base.Gui.clsDomainController_Base
    {
        internal long m_lngUpdateComplete(string p_strFamilyCode, string p_strInhabitantCode, string p_strInhabitantName, jalmeDor.CommunitySystemVO.clsFamilyRelation_VO[] p_objRecordArr)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            return dcl.m_lngUpdateComplete(objPrincipal, p_strFamilyCode, p_strInhabitantCode, p_strInhabitantName, p_objRecordArr);
        }


    }
}
