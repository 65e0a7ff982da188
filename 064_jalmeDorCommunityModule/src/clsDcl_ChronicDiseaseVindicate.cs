using jalmeDor;
using System.Data;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_DictServer_IWcf;
using CommunityModule_InfMenagementServer_IWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// These wrappers serve the chronic disease code lists. Every call is scoped to the global
    /// hjalriria id, and every result code is returned unchanged.
    /// </summary>
    class clsDcl_ChronicDiseaseVindicate : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 慢病辩证

        /// <summary>
        /// 根据父代码，查询字典类别值
        /// </summary>
        /// <param name="p_objRecordArr">结果数组</param>
        /// <returns>错误代码 大于0为成功</returns>
        internal long m_lngGetSelectKindDict(out clsCommunityDict_VO[] p_objRecordArr)
        {
            Inf_clsCommunityDictSVC p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityDictSVC>();


            // The kind is fixed at 113 here, so callers cannot ask for any other kind through this
            // method.
            return p_objService.m_lngGetSelectKindDict(objPrincipal, 113, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 传染病疾病类别及从表表名称列表
        /// </summary>
        /// <param name="condition">从表查询条件</param>
        /// <param name="p_dtResult">结果集</param>
        internal long m_lngGetICDCode(string condition, out DataTable p_dtResult)
        {
            Inf_clsInfectionManageServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>();

            // The condition string reaches the service exactly as given. Nothing here checks or
            // escapes it.
            return p_objService.m_lngGetICDCode(objPrincipal, condition, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获取疾病ICD类别表查询表(type = 2 表示为慢病)
        /// </summary>
        internal long m_lngGetInfectionICDCode(out DataTable p_dtResult)
        {
            Inf_clsInfectionManageServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>();

            // The type "2" sent here is the same value the controller tests before it opens a
            // chronic report card.
            return p_objService.m_lngGetInfectionICDCode(objPrincipal, "2", out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 添加疾病ICD类别表
        /// </summary>
        /// <param name="p_objRecordArr">疾病ICD数组</param>
        /// <param name="p_lngSeqIdArr">生成的seqid</param>
        /// <returns>错误代码 大于0为成功</returns>
        internal long m_lngInsertInfectionICDCode(clsInfectionICD_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            Inf_clsInfectionManageServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>();


            // The generated seqids are the keys the delete method below expects, so callers must
            // keep them to remove these rows later.
            return p_objService.m_lngInsertInfectionICDCode(objPrincipal, p_objRecordArr, out p_lngSeqIdArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 删除疾病ICD类别表
        /// </summary>
        /// <param name="p_lngSeqIdArr">疾病ICD类别表seqid数组</param>
        /// <returns>错误代码 大于0为成功</returns>
        internal long m_lngDelInsertInfectionICDCode(long[] p_lngSeqIdArr)
        {
            Inf_clsInfectionManageServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>();

            // Rows are removed by seqid within the current hjalriria only.
            return p_objService.m_lngDelInsertInfectionICDCode(objPrincipal, p_lngSeqIdArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
    }
}
