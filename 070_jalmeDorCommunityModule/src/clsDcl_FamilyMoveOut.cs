/*
 * Sends family relocation updates to the family record service: marking a family as moved out, or
 * moving a family into another community given by code. Each method makes a new proxy, calls the
 * service once with the inherited objPrincipal and returns the long result.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using CommunityModule_HealthRecordSVC_IWcf;

namespace jalmeDor.CommunityModule
{
    internal class clsDcl_FamilyMoveOut :clsDomainController_Base
    {
        /// <summary>
        /// 更新迁出 
        /// </summary>
        internal long m_lngUpdateMoveOut(string p_strFamilyCode)
        {
            Inf_clsFamilyRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return svcTemp.m_lngUpdateMoveOut(objPrincipal, p_strFamilyCode);
        }
        /// <summary>
        /// 迁入新社区
        /// </summary>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_strCommunityCode"></param>
        /// <returns></returns>
        internal long m_lngUpdateMoveInNew(string p_strFamilyCode, string p_strCommunityCode)
        {
            Inf_clsFamilyRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return svcTemp.m_lngUpdateMoveInNew(objPrincipal, p_strFamilyCode, p_strCommunityCode);
        }
    }
}
