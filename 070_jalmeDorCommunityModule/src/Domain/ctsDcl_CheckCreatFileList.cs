/*
 * Forwards the record-creation query screen's requests to the health record services. These find
 * people without a created record by surname and home address, count records that need follow-up,
 * and remove a no-record entry by patient ID. Each method builds a fresh proxy and passes the
 * inherited objPrincipal first. The lookup and the removal return the service's long code. The
 * count method returns nothing, so its results reach the caller only through its five ref
 * arguments.
 */
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule.Domain
{
    /// <summary>
    /// 建档查询界面DA层
    /// </summary>
    public class ctsDcl_CheckCreatFileList: jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 根据没有建档人员的姓和地址查询数据(双向转诊中查找患者信息)
        /// <summary>
        /// 根据没有建档人员的姓和地址查询数据(双向转诊中查找患者信息)
        /// </summary>
        /// <param name="p_strLastName"></param>
        /// <param name="p_strHomeAddress"></param>
        /// <param name="p_dtNoCreateFileMainInfo"></param>
        /// <returns></returns>
        public long m_lngGetNoCreateFileMainInfoByLastName(string p_strLastName, string p_strHomeAddress,  bool isShowInfer,out DataTable p_dtNoCreateFileMainInfo)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objInhabitantRecordService
                = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();

            // isShowInfer is forwarded as given and placed before the out table, just as in this
            // method's own signature.
            return objInhabitantRecordService.m_lngGetNoCreateFileMainInfoByLastName(objPrincipal, p_strLastName, p_strHomeAddress,isShowInfer, out p_dtNoCreateFileMainInfo);
        }
        #endregion

        #region 获得需要随访的记录数
        /// <summary>
        /// 获得需要随访的记录数
        /// </summary>
        /// <param name="m_intGXYRecord"></param>
        /// <param name="m_intTNBRecord"></param>
        /// <param name="m_intLNR"></param>
        /// <param name="m_intET"></param>
        /// <param name="m_intFN"></param>
        internal void m_lngGetRecodeNotContInfo(ref int m_intGXYRecord, ref int m_intTNBRecord, ref int m_intLNR, ref int m_intET, ref int m_intFN)
        {
            // This method uses a third interface, Inf_clsInhabitantRecordsListServ, and discards
            // the service's return value.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsListServ objFacadeService =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsListServ>();
            // The service sets all five counts to 0 before counting, so the caller's incoming
            // values never survive.
            objFacadeService.m_lngGetRecodeNotContInfo(objPrincipal, ref m_intGXYRecord, ref m_intTNBRecord, ref m_intLNR, ref m_intET, ref m_intFN);
        }
        #endregion

        #region 根据患者ID删除没有建档的患者信息
        /// <summary>
        /// 根据患者ID删除没有建档的患者信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <returns></returns>
        internal long m_lngRemoveNoCreateFileMainInfoByPatientID(string p_strPatientID)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objInhabitantRecordService
             = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();

            // No confirmation or check on the ID happens here; the call goes straight to the
            // service, and its code is returned.
            return objInhabitantRecordService.m_lngRemoveNoCreateFileMainInfoByPatientID(objPrincipal, p_strPatientID);
        }
        #endregion
    }
}
