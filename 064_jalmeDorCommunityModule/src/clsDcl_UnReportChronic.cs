/*
 * Supplies the unreported chronic disease screen with infection patient data, ICD and alias
 * lookups, and the list of unreported cases. Each comes from a newly created service proxy called
 * with objPrincipal. Three of the calls append the global hjalriria ID, so that global must be
 * loaded before they run. Only the first two methods check their input, returning -1 before any
 * service call when it is missing.
 */
using jalmeDor.Base.Gui;
using CommunityModule_ChronicDiseasesServer_IWcf;
using CommunityModule_InfMenagementServer_IWcf;
using System.Data;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 【未报卡慢性病报告】界面的领域控制器
    /// </summary>
    class clsDcl_UnReportChronic : clsDomainController_Base
    {
        /// <summary>
        /// 获取感染病人信息
        /// </summary>
        /// <param name="p_strPatientId">病人Id</param>
        /// <param name="p_objRecord">病人信息</param>
        /// <returns></returns>
        internal long m_lngGetInfectionPatientInfo(string p_strPatientId, out clsInfectPatientInfo_VO p_objRecord)
        {
            // Set before the guard so the out parameter is assigned even on the early return.
            p_objRecord = null;
            // A null or empty ID returns -1 with a null record, and no service proxy is created.
            if (string.IsNullOrEmpty(p_strPatientId)) return -1;
            Inf_clsInfectionManageServ l_Info = clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>();
            // The global hjalriria ID is appended, so it must be loaded before this call.
            return l_Info.m_lngGetInfectionPatientInfo(objPrincipal, p_strPatientId, out p_objRecord,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);  
        }

        /// <summary>
        /// 获取ICD字典数据
        /// </summary>
        internal long m_lngGetDiseaseTypeAndICD(string p_strPatientId,long[] p_lngTypeArr, long[] p_lngSeqIdArr, out clsInfectionICD_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            // Only the type array is checked. The patient ID and the sequence ID array go to the
            // service as given, including null.
            if (p_lngTypeArr == null || p_lngTypeArr.Length == 0) return -1;
            Inf_clsInfectionManageServ l_Info = clsServiceProxyFactory.Create<Inf_clsInfectionManageServ>();
           return l_Info.m_lngGetDiseaseTypeAndICD(objPrincipal, p_strPatientId,p_lngTypeArr, p_lngSeqIdArr, out p_objRecordArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);  
        }

        /// <summary>
        /// 根据传染病别名
        /// </summary>
        /// <param name="p_lngInfectionArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetInfectionAlias(long[] p_lngInfectionArr,out clsInfectionAlias_VO[] p_objRecordArr)
        {
            // There is no guard here: the infection array, even if null or empty, goes straight to
            // a different service, Inf_clsInfectionRecordServ.
            Inf_clsInfectionRecordServ l_Info = clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
            return l_Info.m_lngGetInfectionAlias(objPrincipal,p_lngInfectionArr, out p_objRecordArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
 
        }

        /// <summary>
        /// 调用方法
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetUnReportChronic(out DataTable p_dtResult)
        {
            // This overload has no doctor filter; the overload below narrows the same service
            // query by doctor ID.
            Inf_clsChronicDiseasescardserv l_Info = clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>();
            return l_Info.m_lngGetUnReportChronic(objPrincipal, out p_dtResult);
        }


        /// <summary>
        /// 调用方法
        /// </summary>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetUnReportChronic(string p_strDoctorID,out DataTable p_dtResult)
        {
            Inf_clsChronicDiseasescardserv l_Info = clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>();
            return l_Info.m_lngGetUnReportChronic(objPrincipal, p_strDoctorID, out p_dtResult);
        }
    }
}
