/*
 * Provides the domain calls for the disease configuration screen. A dictionary lookup goes to the
 * community dictionary service. Select, insert, delete and update of configuration VO arrays go to
 * the infection management service. Every method returns the service's long result unchanged, so
 * the calling controller decides what counts as failure.
 */
using System;
using jalmeDor.CommunitySystemVO;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Maintains the disease configuration list. Each method opens its own proxy and scopes the
    /// call to the current hjalriria.
    /// </summary>
    public class clsDcl_InfectionConfig : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Asks for dictionary kind 30; unlike the other calls here, the hjalriria id is sent
        /// without Trim.
        /// </summary>
        internal long m_lngGetSelectKindDict(out clsCommunityDict_VO[] p_objRecordArr)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>();
            return objLayer.m_lngGetSelectKindDict(objPrincipal, 30, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        /// <summary>
        /// 获得传染病表信息
        /// </summary>
        public long m_mthGetConfigInfo(int p_strID, out clsInfectionConfig_VO[] p_objRecordArr)
        {
            // The int p_strID is sent as the selector for which configuration rows come back.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ objLayce = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return objLayce.m_lngSelectInfecConfig(objPrincipal,p_strID, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
        public long m_lngInsertListConfig(clsInfectionConfig_VO[] p_ArrVO)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // The whole array goes to the service in one call, so one return code covers every
            // row.
            return objLayer.m_lngInsertInfecConfig(objPrincipal, p_ArrVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        internal long m_lngDeleteListConfig(clsInfectionConfig_VO[] p_ListVo)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // Deletion is driven by the VOs passed in; the service receives the full array in one
            // call.
            return objLayer.m_lngDeleteListConfig(objPrincipal, p_ListVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
        internal long m_lngUpdateInfecConfig(clsInfectionConfig_VO[] p_ListVo)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // Updates are sent as one array with the trimmed hjalriria id, like insert and delete.
            return objLayer.m_lngUpdateInfecConfig(objPrincipal, p_ListVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
    }
}
