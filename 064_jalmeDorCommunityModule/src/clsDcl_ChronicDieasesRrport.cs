using System.Data;
using System.Data.SqlClient;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using CommunityModule_ChronicDiseasesServer_IWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Each method creates a new service proxy for its call and returns the service's result code
    /// unchanged.
    /// </summary>
    public class clsDcl_ChronicDieasesRrport : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 获取字典集

        /// <summary>
        /// 获取字典集,通过字典类别
        /// </summary>
        internal long m_lngGetDictSet(out DataTable m_dtDictSet)
        {
            long p_lng = 0;

            Inf_clsPublicRecordServ p_objDictServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();

            int[] p_intDictyArr = new int[] { 16, 17, 14, 29, 105, 113, 12 }; //16 本人关系; 17 与户主关系; 14 性别; 29 婚姻情况; 105 证件类别; 113 预防接种总方式; 12 疾病轻重程度
            // The dictionary lookup is scoped to the global hjalriria id, so other hjalririas'
            // entries are not returned.
            string p_strHjalririaId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

            p_lng = p_objDictServ.m_lngGetDictInfo(objPrincipal, p_intDictyArr, p_strHjalririaId, out m_dtDictSet);

            return p_lng;
        }
        #endregion

        #region 保存慢病发病报告单
        /// <summary>
        /// 保存慢病发病报告单
        /// </summary>
        internal long m_lngSaveChronicDieases(clsChronicDiseasescard_VO p_objRecord, out long p_lngSeqid)
        {
            Inf_clsChronicDiseasescardserv p_lngChronicDieasesSave = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>();

            // p_lngSeqid is the sequence id the service reports for the newly saved card. Later
            // changes to the same card go through the update method below.
            long p_lng = p_lngChronicDieasesSave.m_lngSaveReport(objPrincipal, p_objRecord, out p_lngSeqid);
           
            return p_lng;
        }

        /// <summary>
        /// 更新慢病发病报告单
        /// </summary> 
        internal long m_lngUpdateChronicDieases(clsChronicDiseasescard_VO p_objRecord)
        {
            Inf_clsChronicDiseasescardserv p_lngChronicDieasesUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>();

            long p_lng = p_lngChronicDieasesUpdate.m_lngUpdateReport(objPrincipal, p_objRecord);

            return p_lng;
        }
        #endregion

        #region 获取医生的姓名

        /// <summary>
        /// 获取员工信息
        /// </summary>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long p_lngRes = 0;

            Inf_clsPublicRecordServ m_objPublicRecordSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Unlike the other calls in this class, this one sends no principal. Only the hjalriria
            // id scopes the employee list.
            p_lngRes = m_objPublicRecordSvc.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);     
            return p_lngRes;
        }
        #endregion

        /// <summary>
        /// 不需要上报
        /// </summary>
        /// <param name="p_objNotInfectionVO">视图层传过来不需要上报的记录</param>
        internal long m_lngSaveUnReportChronic(clsNotInfection_VO p_objNotInfectionVO)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ>();

            // The "no report needed" record is stored against the global hjalriria id, not against
            // anything carried in the view object.
            return p_objService.m_lngSaveNotInfectionRecord(objPrincipal, p_objNotInfectionVO,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 是否需要状态
        /// </summary>
        /// <param name="p_lngValue">返回值</param>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            Inf_clsPublicRecordServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The service takes the out value before the two ids, which is the reverse of this
            // wrapper's parameter order.
            return p_objService.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_lngValue, p_strID1, p_strID2);
        }
    }
}
