/*
 * Domain-side wrapper that turns each follow-up record operation into one call on a WCF service
 * contract. Every method builds a fresh client proxy through clsServiceProxyFactory.Create,
 * forwards its arguments and returns the service's long result unchanged, keeping no state between
 * calls. The add, update, delete and get calls pass the inherited objPrincipal first, but the
 * employee lookup does not. Employees come from the public record service, reads from the
 * handicapped manage-select service and writes from the handicapped archive service.
 */
#region System


#endregion

#region jalmeDor


#endregion

#region 自定义usings


using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ObjectGenerator;

#endregion

namespace jalmeDor.CommunityModule
{
	/// <summary>
	/// 残疾人随访记录业务列

	/// </summary>
	public class clsDcl_DisabledFollowUpRecord : clsDomainController_Base
	{
        #region internal Function

        /// <summary>
        /// 得到随访医生
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ ClientProxy = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Unlike the other methods, no objPrincipal is sent here, and p_dtbSource is whatever
            // table the service returns.
            lngRes = ClientProxy.m_lngGetAllEmp(out p_dtbSource);
            return lngRes; 
        }

        /// <summary>
        /// 增加随访记录
        /// </summary>
        /// <param name="p_objFollowUpRecord">新增加的随访记录信息</param>
        /// <param name="p_lngSeqId">插入行的序列号</param>
        /// <returns>0：失败；1：成功</returns>
        internal long m_lngAddFollowUpRecord(clsDisabledFollowUpRecord_VO p_objFollowUpRecord, out long p_lngSeqId)
        {
            long lngRes = 0;
            CommunityModule_HandicappedSVCIWcf.Inf_clsHandicappedArchiveServ ClientProxy = clsServiceProxyFactory.Create<CommunityModule_HandicappedSVCIWcf.Inf_clsHandicappedArchiveServ>();
            // The service assigns p_lngSeqId. That sequence id is what m_lngUpdateFollowUpRecord
            // and m_lngDeleteFollowUpRecord later take as p_lngSeqID.
            lngRes = ClientProxy.m_lngAddFollowUpRecord(objPrincipal, p_objFollowUpRecord, out p_lngSeqId);
			return lngRes;
        }

        /// <summary>
        /// 修改随访记录
        /// 针对 BS_CODE_004 伤残优抚服务对象随访记录表
        /// </summary>
        /// <param name="p_objVo">修改后的新信息</param>
        /// <param name="p_lngSeqID">此条记录的SeqID</param>
        /// <returns>0：失败；1：成功</returns>
        internal long m_lngUpdateFollowUpRecord(clsDisabledFollowUpRecord_VO p_objVo, long p_lngSeqID)
        {
            long lngRes = 0;
            CommunityModule_HandicappedSVCIWcf.Inf_clsHandicappedArchiveServ ClientProxy = clsServiceProxyFactory.Create<CommunityModule_HandicappedSVCIWcf.Inf_clsHandicappedArchiveServ>();
            // The row's sequence id is sent alongside p_objVo as its own argument.
            lngRes = ClientProxy.m_lngUpdateFollowUpRecord(objPrincipal, p_objVo, p_lngSeqID);
			return lngRes;
        }

        /// <summary>
        /// 删除随访记录
        /// 针对 BS_CODE_004 伤残优抚服务对象随访记录表
        /// </summary>
        /// <param name="p_lngSeqID">此条记录的SeqID</param>
        /// <returns>0：失败；1：成功</returns>
        internal long m_lngDeleteFollowUpRecord(long p_lngSeqID)
        {
            long lngRes = 0;
            CommunityModule_HandicappedSVCIWcf.Inf_clsHandicappedArchiveServ ClientProxy = clsServiceProxyFactory.Create<CommunityModule_HandicappedSVCIWcf.Inf_clsHandicappedArchiveServ>();
            // Only the sequence id is sent, with no record content.
            lngRes = ClientProxy.m_lngDeleteFollowUpRecord(objPrincipal, p_lngSeqID);
			return lngRes;
        }

        /// <summary>
        /// 得到随访记录
        /// </summary>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_objFollowUpRecord">数据库中的随访记录</param>
        /// <returns></returns>
        internal long m_lngGetFollowUpRecord(string p_strInhabitantCode, ref clsDisabledFollowUpRecord_VO[] p_objFollowUpRecord)
        {
            long lngRes = 0;
            CommunityModule_HandicappedSVCIWcf.Inf_clsHandicappedManageSelectServ ClientProxy = clsServiceProxyFactory.Create<CommunityModule_HandicappedSVCIWcf.Inf_clsHandicappedManageSelectServ>();
            // The parameter is ref but is passed to the service as out, so any array the caller
            // supplied is replaced by the service's result rather than read.
            lngRes = ClientProxy.m_lngGetHistoryFollowUpRecord(objPrincipal, p_strInhabitantCode, out p_objFollowUpRecord);
            return lngRes;
        }
        #endregion
    }
}
