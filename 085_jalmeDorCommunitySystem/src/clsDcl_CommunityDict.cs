using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Data;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 社区各字典公用的类：实现数据库访问
    /// </summary>
    class clsDcl_CommunityDict : clsDomainController_Base
    {
        /// <summary>
        /// 从数据库中获取所有社区主索引的字典
        /// </summary>
        /// <param name="p_objRecordArr">raw数组</param>
        /// <returns></returns>
        internal long m_lngGetMainDict(out clsCommunityDict_VO[] p_objRecordArr)
        {
            // Every method here builds a fresh proxy from the factory on each call and returns the
            // service's long result unchanged. If Create yields null, the as-cast stays null and
            // the next line throws NullReferenceException instead of returning a code.
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objPrescriptionServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC;
            // The hjalriria ID is read from the global hjalriria object when the call runs, so it
            // must be set before any of these calls. If that object is null, this line throws. The
            // ID goes last, after the out array.
            return objPrescriptionServer.m_lngGetCommunityDict_H(this.objPrincipal, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 查询还没选择过的同一类型的字典内容
        /// </summary>
        /// <param name="p_intKind"></param>
        /// <param name="p_objRecordArr">raw数组</param>
        /// <returns></returns>
        internal long m_lngGetSelectDictSet(int p_intKind, out clsCommunityDict_VO[] p_objRecordArr)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objPrescriptionServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC;
            // p_intKind is passed through unchecked. Which kinds exist and what counts as already
            // selected is decided by the service, not here.
            return objPrescriptionServer.m_lngGetSelectKindDict(this.objPrincipal, p_intKind, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 从数据库中获取所有公卫主索引的字典
        /// </summary>
        /// <param name="p_objRecordArr">raw数组</param>
        /// <returns></returns>
        internal long m_lngGetGBDict(out clsCommunityDict_VO[] p_objRecordArr)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objPrescriptionServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC;
            // Works like m_lngGetMainDict but calls a different service method. Both fill the same
            // VO array type.
            return objPrescriptionServer.m_lngGetGBDict(this.objPrincipal, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 增加社区检验类型，或者药品管理种类
        /// </summary>
        /// <param name="p_objRecord">社区检验类型实体类</param>
        /// <param name="p_intSeqId">返回Seqid号</param>
        /// <returns></returns>
        internal long m_lngSaveDict(clsCommunityDict_VO p_objRecord, out int p_intSeqId)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objPrescriptionServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC;
            // The service sets p_intSeqId. Its int form matches the seq id that m_lngDelDict and
            // m_lngAlterDictCode take.
            return objPrescriptionServer.m_lngSaveDict(this.objPrincipal, p_objRecord, out p_intSeqId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 更新社区检验类型
        /// </summary>
        /// <param name="p_objRecord">社区检验类型实体类</param>
        /// <returns></returns>
        internal long m_lngUpdateDict(clsCommunityDict_VO p_objRecord)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objPrescriptionServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC;
            // No separate id is passed, so the record to update is identified only by data carried
            // inside the VO.
            return objPrescriptionServer.m_lngUpdateDict(this.objPrincipal, p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 根据Id删除一个社区检验类型
        /// </summary>
        /// <param name="p_intDictSeqId">seqid号</param>
        /// <returns></returns>
        internal long m_lngDelDict(int p_intDictSeqId)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objPrescriptionServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC;
            // Unlike the reads and saves, this delete sends only the principal and the seq id,
            // with no hjalriria ID.
            return objPrescriptionServer.m_lngDelDict(this.objPrincipal, p_intDictSeqId);
        }

        /// <summary>
        /// 主索引字典目录
        /// </summary>
        /// <param name="p_dtCommunityDict">出参 字典目录</param>
        /// <returns></returns>
        internal long m_lngGetCommunityDictNodes(out DataTable p_dtCommunityDict)
        {
            long lngRes = 0;
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objServer = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC;
            // This call also sends no hjalriria ID. Its result comes back as a DataTable, not a VO
            // array.
            lngRes = objServer.m_lngGetCommunityDictNodes(this.objPrincipal, out p_dtCommunityDict);
            return lngRes;
        }

        #region 软件诊断别名字典
         /// <summary>
        /// 获取软件诊断别名字典
        /// </summary>
        /// <param name="p_dtResult">返回的信息</param>
        /// <returns></returns>
        internal long m_lngGetInfectionAlias(out DataTable p_dtResult)
        {
            // The alias calls go to the infection record service, not the dictionary service, even
            // though they live in this class.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ>() as CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ;
            return objServ.m_lngGetInfectionAlias(this.objPrincipal, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 保存软件诊断别名字典信息
        /// </summary>
        /// <param name="p_objRecordArr">传入参数 诊断字典实现数组</param>
        /// <returns></returns>
        internal long m_lngSaveInfectionAlias(clsInfectionAlias_VO[] p_objRecordArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ>() as CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ;
            // The whole array goes to the service in one call. How an empty or null array is
            // handled is up to the service.
            return objServ.m_lngSaveInfectionAlias(this.objPrincipal, p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 删除软件诊断别名字典信息
        /// </summary>
        /// <param name="p_objRecordArr">传入参数 诊断字典实现数组</param>
        /// <returns></returns>
        internal long m_lngDelInfectionAlias(clsInfectionAlias_VO[] p_objRecordArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ objServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ>() as CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ;
            // Deletion takes full alias VOs rather than ids, and is scoped by the hjalriria ID.
            return objServ.m_lngDelInfectionAlias(this.objPrincipal, p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 代码管理
        /// <summary>
        /// 修改所有关于这一项值得代码
        /// </summary>
        /// <param name="p_strDictCode">代码内容</param>
        /// <param name="p_intDictSeqid">值seqid</param>
        /// <returns></returns>
        internal long m_lngAlterDictCode(string p_strDictCode, int p_intDictSeqid)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objCommunityDictSvc = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC;
            // Per the summary, this rewrites every code tied to this value. No hjalriria ID is
            // sent.
            return objCommunityDictSvc.m_lngAlterDictCode(this.objPrincipal, p_strDictCode, p_intDictSeqid);
        }

        /// <summary>
        /// 查询代码是否存在
        /// </summary>
        /// <param name="p_strDictCode">传入参数—代码</param>
        /// <param name="p_blnExist">FALSE-代码不存在 TRUE-代码存在</param>
        /// <returns></returns>
        public long m_lngDictCodeIsExist(string p_strDictCode, out bool p_blnExist)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objCommunityDictSvc = Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>() as CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC;
            // The class has no access modifier and so is internal, which means this public method
            // is reachable only inside the assembly. The service assigns p_blnExist; if the call
            // throws, callers get no value.
            return objCommunityDictSvc.m_lngDictCodeIsExist(this.objPrincipal, p_strDictCode, out p_blnExist);
        }
        #endregion
    }
}
