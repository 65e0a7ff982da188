/*
 * Reads and edits the infection ICD code list through the infection management service, and reads
 * a dictionary set through the community dictionary service. Each method builds its own proxy,
 * passes the inherited principal and the global hjalriria id, and returns the service's long
 * result. The sequence ids returned by an insert are the keys that the delete call takes.
 */
namespace jalmeDor.CommunityModule
{
    using System;
    using System.Data;
    using jalmeDor;
    using jalmeDor.Base.Global.Info;
    using CommunitySystemVO;

    /// <summary>
    /// Maintains the infection ICD code list. Each call opens its own proxy for the current
    /// hjalriria.
    /// </summary>
    internal class clsDcl_InfectionVindicate : jalmeDor.Base.Gui.clsDomainController_Base
    {
        internal long m_lngGetSelectKindDict(out clsCommunityDict_VO[] p_objRecordArr)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC inf_clsCommunityDictSVC =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>();
            // Same dictionary kind 30 as clsDcl_InfectionManage, sent with the hjalriria id
            // untrimmed.
            return inf_clsCommunityDictSVC.m_lngGetSelectKindDict(objPrincipal, 30, out  p_objRecordArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// The condition string goes to the service unchecked, so its syntax and any empty value
        /// are left to the service to handle.
        /// </summary>
        internal long m_lngGetICDCode(string condition, out DataTable p_dtResult)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetICDCode(objPrincipal, condition, out  p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// Always sends the literal "1" as the selector, so callers cannot choose another value.
        /// </summary>
        internal long m_lngGetInfectionICDCode(out DataTable p_dtResult)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetInfectionICDCode(objPrincipal, "1", out  p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// Inserts the given records and returns their new sequence ids through p_lngSeqIdArr. Keep
        /// those ids to remove the rows later with m_lngDelInsertInfectionICDCode.
        /// </summary>
        internal long m_lngInsertInfectionICDCode(clsInfectionICD_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngInsertInfectionICDCode(objPrincipal, p_objRecordArr, out  p_lngSeqIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// Deletes by the sequence ids an insert returned. The array is passed unchecked, so a null
        /// or empty array is left to the service.
        /// </summary>
        internal long m_lngDelInsertInfectionICDCode(long[] p_lngSeqIdArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngDelInsertInfectionICDCode(objPrincipal, p_lngSeqIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
    }
}
