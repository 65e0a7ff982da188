/*
 * Finds unreported infections and the details needed to report them: patient info, disease type
 * with ICD code, infection aliases and suspected records. Each method creates a proxy, sends the
 * inherited principal plus the trimmed global hjalriria id, and returns the service's long status
 * with its results in out parameters. Two lookups check their input and return -1 before any
 * remote call. The other methods forward their arguments as they are.
 */
namespace jalmeDor.CommunityModule
{
    using System;
    using System.Data;
    using jalmeDor;
    using jalmeDor.Base.Global.Info;
    using CommunitySystemVO;

    /// <summary>
    /// Holds no fields of its own; each method reads the global id at call time, so results follow
    /// whatever hjalriria is current.
    /// </summary>
    internal class clsDcl_UnReportInfection : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Sends no doctor filter; the overload below adds one.
        /// </summary>
        internal long m_lngGetUnReportInfection(out DataTable p_dtResult)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetUnReportInfection(objPrincipal, out  p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        //根据医生id查找传染病
        internal long m_lngGetUnReportInfection(string p_strDoctorID, out DataTable p_dtResult)
        {
            // The doctor id is forwarded unchecked, so a null or empty value goes to the service
            // as is.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetUnReportInfection(objPrincipal, p_strDoctorID, out  p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        //查询编辑传染病病人登记的详细患者信息（由于已经上报获取传染病首诊信息不符合要求）
        internal long m_lngGetInfectionPatientInfo(string p_strPatientId, out clsInfectPatientInfo_VO p_objRecord)
        {
            // Assigned first so the early return still meets the out rule; an empty id gives -1
            // and a null record without any remote call.
            p_objRecord = null;
            if (string.IsNullOrEmpty(p_strPatientId))
                return -1;

            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetInfectionPatientInfo(objPrincipal, p_strPatientId, out  p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        //得到传染病的类型和ICD码
        internal long m_lngGetDiseaseTypeAndICD(string p_strPatientId, long[] p_lngTypeArr, long[] p_lngSeqIdArr, out clsInfectionICD_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            // Only the type array is checked. Null or {} returns -1 with p_objRecordArr null,
            // while p_strPatientId and p_lngSeqIdArr are passed through even if they are null.
            if (p_lngTypeArr == null || p_lngTypeArr.Length == 0)
                return -1;
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetDiseaseTypeAndICD(objPrincipal, p_strPatientId, p_lngTypeArr, p_lngSeqIdArr, out  p_objRecordArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        //得到传染病的中文名称和英文名称
        internal long m_lngGetInfectionAlias(long[] p_lngInfectionArr, out clsInfectionAlias_VO[] p_objRecordArr)
        {
            // Uses the infection record service, not the management service that the other methods
            // call.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ inf_clsInfectionRecordServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ>();
            return inf_clsInfectionRecordServ.m_lngGetInfectionAlias(objPrincipal, p_lngInfectionArr, out  p_objRecordArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        //获取疑似传染病记录
        public long m_lngGetDoubtRecord(string p_strPatientId, int p_intInfectionType, out clsInfectionRecord_VO p_objRecord)
        {
            // This method has no input check, so a null patient id reaches the service, and
            // p_intInfectionType is passed as given.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetDoubtRecord(objPrincipal, p_strPatientId, p_intInfectionType, out  p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
    }
}
