/*
 * Finds chronic disease patients by a single string that may hold an ID or a name. It forwards the
 * string with objPrincipal to a new Inf_clsChrInBasServ proxy and returns the service's result.
 */
using jalmeDor.Base.Gui;
using CommunityModule_ChronicDiseasesServer_IWcf; 
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    class clsDcl_LookUpChronic : clsDomainController_Base
    {
        /// <summary>
        /// 状态查询慢性病病人信息
        /// </summary>
        /// <returns></returns>
        internal long m_lngGetInhBaseInfo(string p_strIdOrName, out clsChrInBasInfo[] p_objResultArr)
        {
            Inf_clsChrInBasServ l_Info = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            return l_Info.m_lngGetInhBaseInfo(objPrincipal, p_strIdOrName, out p_objResultArr);
        }
    }
}
