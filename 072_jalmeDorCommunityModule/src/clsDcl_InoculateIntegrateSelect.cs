/*
 * Runs the combined child vaccination query by passing a condition string and an ArrayList of
 * parameters, with objPrincipal, to a new Inf_clsDefineBacterinServ proxy. Matches come back as a
 * clsChildBaseMinInfo_VO array.
 */
using jalmeDor.CommunitySystemVO;
using CommunitySystem_MainServer_IWcf;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.CommunityModule
{
   class clsDcl_InoculateIntegrateSelect : clsDomainController_Base
    {
        /// <summary>
        ///  根据条件和参数查询儿童预防接种
        /// </summary>
        /// <param name="p_strCondition"></param>
        /// <param name="p_arlParamList"></param>
        /// <param name="p_objRecirdArr"></param>
        /// <returns></returns>
       internal long m_lngQuertChildInoculate(string p_strCondition, System.Collections.ArrayList p_arlParamList, out clsChildBaseMinInfo_VO[] p_objRecirdArr)
        {
            // Neither argument is examined here, so an empty condition or list is sent as it is.
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngQuertChildInoculate(objPrincipal, p_strCondition, p_arlParamList, out p_objRecirdArr);
        }
    }
}
