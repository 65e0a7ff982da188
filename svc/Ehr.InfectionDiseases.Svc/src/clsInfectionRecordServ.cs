using System;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Ehr.ChronicDiseases.Svc;
using EhrVO = jalmeDor.Ehr.ValueObject;
using Cs = jalmeDor.CommunitySystemVO;
using Srv = jalmeDor.CommunityModule_InfMenagementServer;

namespace jalmeDor.Ehr.InfectionDiseases.Svc
{
    /// <summary>
    /// 传染病报告卡(Ehr.InfectionDiseases.Gui.Inf_clsInfectionRecordServ)
    /// 交给社区传染病服务 CommunityModule_InfMenagementServer.clsInfectionRecordServ 处理
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsInfectionRecordServ : clsMiddleTierBase
    {
        /// <summary>
        /// 保存未预报病例
        /// </summary>
        [AutoComplete]
        public long m_lngSaveNotInfectionRecord(IPrincipal p_objPrincipal, EhrVO.clsNotInfection_VO p_objNotInfectionVO, string p_strHjalririaId)
        {
            return new Srv.clsInfectionRecordServ().m_lngSaveNotInfectionRecord(p_objPrincipal, clsVOCopy.m_objCopy<Cs.clsNotInfection_VO>(p_objNotInfectionVO), p_strHjalririaId);
        }

        /// <summary>
        /// 获取疾病与别名,用于查询是否已经上报过
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfectionAlias(IPrincipal p_objPrincipal, long[] p_lngInfectionIDArr, string p_strHjalririaId, out EhrVO.clsInfectionAlias_VO[] p_objRecordArr)
        {
            Cs.clsInfectionAlias_VO[] objRecordArr = null;
            long lngRes = new Srv.clsInfectionRecordServ().m_lngGetInfectionAlias(p_objPrincipal, p_lngInfectionIDArr, out objRecordArr, p_strHjalririaId);
            p_objRecordArr = clsVOCopy.m_objCopyArr<EhrVO.clsInfectionAlias_VO>(objRecordArr);
            return lngRes;
        }

        /// <summary>
        /// 保存(新增)传染病报告卡
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReport(IPrincipal p_objPrincipal, EhrVO.clsInfectionRecord_VO p_objRecord, string p_strHjalririaId, out long p_lngSeqId)
        {
            return new Srv.clsInfectionRecordServ().m_lngSaveReport(p_objPrincipal, clsVOCopy.m_objCopy<Cs.clsInfectionRecord_VO>(p_objRecord), out p_lngSeqId, p_strHjalririaId);
        }

        /// <summary>
        /// 修改传染病报告卡
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateReport(IPrincipal p_objPrincipal, EhrVO.clsInfectionRecord_VO p_objRecord, string p_strHjalririaId)
        {
            return new Srv.clsInfectionRecordServ().m_lngUpdateReport(p_objPrincipal, clsVOCopy.m_objCopy<Cs.clsInfectionRecord_VO>(p_objRecord), p_strHjalririaId);
        }
    }
}
