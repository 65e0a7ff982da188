using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using System.Data;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Links community residents to patients held in the hjalriria system. Both calls go through the
    /// inhabitant record service with the base controller's principal.
    /// </summary>
    class clsDcl_RelaWithHIS : clsDomainController_Base
    {
        /// <summary>
        /// 在his中查询患者信息
        /// </summary>
        /// <param name="p_strCondition"></param>
        /// <param name="p_objParamsArr"></param>
        /// <param name="p_dtParamType"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetPatientInfo(string p_strCondition, object[] p_objParamsArr, DbType[] p_dtParamType, out DataTable p_dtResult)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ ostrvInhabitantServ = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The condition, parameter values and DbType array are forwarded as given. Nothing
            // here checks that the arrays fit the condition or match each other in length.
            return ostrvInhabitantServ.m_lngQueryPatient(objPrincipal, p_strCondition, p_objParamsArr, p_dtParamType, out p_dtResult);
        }

        /// <summary>
        /// 更新与his的关联
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strPatientCardId"></param>
        /// <param name="p_intIsIsReLevancy"></param>
        /// <returns></returns>
        internal long m_lngUpdateReWithHIS(long p_lngSeqId, string p_strPatientId, string p_strPatientCardId, int p_intIsIsReLevancy)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ ostrvInhabitantServ = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The patient ID, card ID and p_intIsIsReLevancy travel together in one update for the
            // given long sequence ID.
            return ostrvInhabitantServ.m_lngUpdateReWithHIS(objPrincipal, p_lngSeqId, p_strPatientId, p_strPatientCardId, p_intIsIsReLevancy);
        }
    }
}
