/*
 * Client-side wrappers that let other parts of the program read community health data: infection
 * ICD mappings and report checks, chronic-disease report checks, child vaccination records and
 * lookup tables. Each method gets a new service proxy from clsServiceProxyFactory.Create and
 * passes the inherited objPrincipal along with its own arguments. It returns the server's long
 * code and out values to the caller unchanged. Infection calls also add the hjalriria id, read
 * from the global value tool at call time. Chronic-disease and vaccination calls send no such id.
 * A few lookups reject an empty key locally with -1 before any proxy is made.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{   /// <summary>
    /// 供其他系统读取社区信息
    /// </summary>
    class clsDcl_InterfaceOfHIS : clsDomainController_Base
    {

        /// <summary>
        /// //得到输入患者传染病类型
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strICDArr"></param>
        /// <param name="m_lngSeqIdArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetDiseaseTypeAndICD(string p_strPatientId, string[] p_strICDArr, long[] m_lngSeqIdArr, out  clsInfectionICD_VO[] p_objRecordArr)
        {
            // C# requires the out array to be assigned before any return, so it starts as null. On
            // the -1 path below the caller therefore gets null, not an empty array.
            p_objRecordArr = null;
            // A null or zero-length ICD list stops here with -1 and no service call. For example,
            // new string[0] gives -1 and a null record array. The patient id and the sequence id
            // array are not checked and go to the server as given.
            if (p_strICDArr == null || p_strICDArr.Length == 0)
            {
                return -1;
            }
            // A new proxy is created on every call, and nothing in this class keeps or reuses it.
            // The same pattern repeats in every method below.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // The hjalriria id from the global hjalriria object is added last, so results are
            // limited to the hjalriria this client is set up for. The server's return value comes
            // back unchanged.
            return l_service.m_lngGetDiseaseTypeAndICD(objPrincipal, p_strPatientId, p_strICDArr, m_lngSeqIdArr, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// This overload selects by numeric infection type instead of ICD strings; the compiler
        /// picks it when the second argument is a long[] rather than a string[]. The contract is
        /// the same: a missing or empty type array gives -1 and a null output, otherwise the
        /// server's result is returned as it comes.
        /// </summary>
        internal long m_lngGetDiseaseTypeAndICD(string p_strPatientId, long[] p_lngTypeArr, long[] p_lngSeqIdArr, out clsInfectionICD_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            if (p_lngTypeArr == null || p_lngTypeArr.Length == 0)
            {
                return -1;
            }
            // Same service, principal and trailing hjalriria id as the ICD-string overload; only
            // the key array differs.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return l_service.m_lngGetDiseaseTypeAndICD(objPrincipal, p_strPatientId, p_lngTypeArr, p_lngSeqIdArr, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// /得到所有符合条件的ICD编码对象
        /// </summary>
        /// <param name="p_lngTypeArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetAllDiseaseTypeAndICD(long[] p_lngTypeArr, out clsInfectionICD_VO[] p_objRecordArr)
        {
            // There is no patient filter here, only the type array. It must hold at least one
            // element, otherwise the method returns -1 with a null array.
            p_objRecordArr = null;
            if (p_lngTypeArr == null || p_lngTypeArr.Length == 0)
            {
                return -1;
            }
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // The global hjalriria id is read at the moment of the call, so a change to that
            // global object affects the next call and not earlier ones.
            return l_service.m_lngGetAllDiseaseTypeAndICD(objPrincipal, p_lngTypeArr, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// /查询是否曾经上报过传染病
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngInfectionIdArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngQueryHasReportRecord(string p_strPatientId, long[] p_lngInfectionIdArr, out  clsInfectionMin_VO[] p_objRecordArr)
        {
            // No local guard runs here. A null or empty infection id array, or an empty patient
            // id, is forwarded to the server, and the result depends entirely on it.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return l_service.m_lngQueryHasReportRecord(objPrincipal, p_strPatientId, p_lngInfectionIdArr, out  p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// /查询是否曾经上报过慢病
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngChronicesIdArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngQueryHasReportChronices(string p_strPatientId, long[] p_lngChronicesIdArr, out  clsChroniccardMin_VO[] p_objRecordArr)
        {
            // This goes through the chronic-disease card service rather than the infection
            // management service, and the server method it calls is named m_lngQueryHasReport.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicDiseasescardserv l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicDiseasescardserv>();
            // The chronic-disease card service takes no hjalriria id, so this check is not limited
            // to the current hjalriria the way the infection queries are.
            return l_service.m_lngQueryHasReport(objPrincipal, p_strPatientId, p_lngChronicesIdArr, out  p_objRecordArr);
        }

        /// <summary>
        /// 根据传染病主键获取最新的传染病信息
        /// </summary>
        /// <param name="p_lngInfectionArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetInfectionAlias(long[] p_lngInfectionArr, out clsInfectionAlias_VO[] p_objRecordArr)
        {
            // This uses the infection record service, not the infection management service used by
            // the other infection calls here. The hjalriria id is still appended.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ>();
            return l_service.m_lngGetInfectionAlias(objPrincipal, p_lngInfectionArr, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }


        //获取患者患传染病信息
        internal long m_lngGetInfectionPatientInfo(string p_strPatientId, out clsInfectPatientInfo_VO p_objRecord)
        {
            p_objRecord = null;
            // string.IsNullOrEmpty catches both null and "", so either returns -1 with a null
            // record. A whitespace-only id such as " " passes and reaches the server.
            if (string.IsNullOrEmpty(p_strPatientId))
            {
                return -1;
            }
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // The out value is a single clsInfectPatientInfo_VO rather than an array, and it is
            // set by the server.
            return l_service.m_lngGetInfectionPatientInfo(objPrincipal, p_strPatientId, out p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }


    
        #region 获取最新婴幼儿疫苗情况
        /// <summary>
        /// 获取最新婴幼儿疫苗情况
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetImunityRecord(string p_strPatientId, out clsChildWithHISInfo_VO p_objRecord)
        {
            // The vaccination service calls in this class send only the inherited principal, with
            // no hjalriria id.
            CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ>();
            // Looks up by patient id. m_lngGetImmunityRecirdByCode below fills the same
            // clsChildWithHISInfo_VO type from a different key.
            return l_service.m_lngGetImunityRecord(objPrincipal, p_strPatientId, out p_objRecord);
        }
        #endregion 获取最新婴幼儿疫苗情况

        #region 根据户籍身份证号查询婴幼儿接种记录
        /// <summary>
        /// 根据户籍身份证号查询婴幼儿接种记录
        /// </summary>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetImmunityRecirdByCode(string p_strInhabitantCode, out clsChildWithHISInfo_VO p_objRecord)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ>();
            // Same service and output type as the patient-id lookup above, keyed by the inhabitant
            // code instead. The code is not checked locally.
            return l_service.m_lngGetImmunityRecirdByCode(objPrincipal, p_strInhabitantCode, out p_objRecord);
        }
        #endregion 根据户籍身份证号查询婴幼儿接种记录

        /// <summary>
        /// 获取最小菌苗接种类型
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetMinBacterins(out DataTable p_dtResult)
        {

            CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ>();
            // Returns a DataTable with no filter argument. clsDcl_ReportCondition has an identical
            // wrapper over the same service method.
            return l_service.m_lngGetMinBacterins(objPrincipal, out p_dtResult);
        }

        /// <summary>
        /// 查询医院信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetHjalririaInfo(out DataTable p_dtResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ>();
            // The m_lngGetHjalririaInfo table comes from the bacterin definition service. Unlike
            // the infection queries, this call passes no hjalriria id.
            return l_service.m_lngGetHjalririaInfo(objPrincipal, out p_dtResult);
        }

     
        #region 根据员工编码查询已经上报的传染病记录
        /// <summary>
        /// 根据员工编码查询已经上报的传染病记录
        /// </summary>
        /// <param name="p_strEmployeeId"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetInfectionRecordsByEmployeeId(string p_strEmployeeId, int p_intStatus, out DataTable p_dtbResult)
        {
            // Declared public, but the enclosing class has no access modifier and so is internal.
            // Callers still have to be in the same assembly.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service
                = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // p_intStatus is passed through without a range check, so the server decides what each
            // status value selects.
            return l_service.m_lngGetInfectionRecordsByEmployeeId(objPrincipal, p_strEmployeeId, p_intStatus, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        #endregion 根据员工编码查询已经上报的传染病记录

        #region 根据患者编码和传染病类型查询疑似患者上报记录

        /// <summary>
        /// 根据患者编码和传染病类型查询疑似患者上报记录
        /// </summary>
        /// <param name="p_strPatientId">患者编码</param>
        /// <param name="p_lngInfectionType">传染病类型</param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        public long m_lngGetDoubtRecord(string p_strPatientId, long p_lngInfectionType, out clsInfectionRecord_VO p_objRecord)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service
              = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // Returns one clsInfectionRecord_VO for a single patient and infection type. Neither
            // argument is checked locally.
            return l_service.m_lngGetDoubtRecord(objPrincipal, p_strPatientId, p_lngInfectionType, out p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


        }
        #endregion 根据患者编码和传染病类型查询疑似患者上报记录

        #region 查询指定医生已上报未订正的疑似病历
        /// <summary>
        /// 查询指定医生已上报未订正的疑似病历
        /// </summary>
        /// <param name="p_strDocId"></param>
        /// <param name="m_lngNotSeqIDArr"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        internal long m_lngChearchDoubtRecord(string p_strDocId, long[] m_lngNotSeqIDArr, out long[] p_lngSeqIdArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // m_lngNotSeqIDArr is forwarded as given alongside the doctor id. The resulting
            // p_lngSeqIdArr is the kind of long[] that m_lngGetDoubtRecordByArr accepts, so the
            // two calls can be chained to load full records.
            return l_service.m_lngChearchDoubtRecord(objPrincipal, p_strDocId, m_lngNotSeqIDArr, out p_lngSeqIdArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion 查询指定医生已上报未订正的疑似病历

        /// <summary>
        /// 根据患序列码数组检索疑似病历
        /// </summary>
        /// <param name="p_lngSeqIdArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetDoubtRecordByArr(long[] p_lngSeqIdArr, out clsInfectionRecord_VO[] p_objRecordArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // Accepts a sequence id array, such as the one m_lngChearchDoubtRecord produces, and
            // returns the matching records in one round trip. The array is not checked locally.
            return l_service.m_lngGetDoubtRecordByArr(objPrincipal, p_lngSeqIdArr, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

     

        #region 查询是否曾经上报未订正传染病
        /// <summary>
        /// 查询是否曾经上报未订正传染病
        /// </summary>
        /// <param name="p_intCountArr">数组第一个是传染病记录没有订正的记录；第二个是慢病的数量</param>
        /// <returns></returns>
        internal long m_lngQueryHasUnReportRecord(string p_strEmpID, out int[] p_intCountArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();

            // The count array is created by the server; this wrapper neither sizes it nor checks
            // its length.
            return l_service.m_lngQueryHasUnReportRecord(objPrincipal, p_strEmpID, out p_intCountArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion 查询是否曾经上报未订正传染病

        #region 查询指定患者已上报的传染病
        /// <summary>
        /// 查询指定患者已上报的传染病
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngInfectionIdArr"></param>
        /// <param name="p_dtReportDateArr"></param>
        /// <param name="p_strReportDoctorArr"></param>
        /// <returns></returns>
        public long m_lngGetHadReportedInfection(string p_strPatientId,long[] p_lngInfectionIdArr, out DateTime[] p_dtReportDateArr, out string[] p_strReportDoctorArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ l_service
                = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // A single service call fills both out arrays, report dates and reporting doctors. The
            // infection id array is not checked locally.
            return l_service.m_lngGetHadReportedInfection(objPrincipal, p_strPatientId, p_lngInfectionIdArr,out p_dtReportDateArr,out p_strReportDoctorArr,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

      

        #endregion 查询指定患者已上报的传染病
    }
}
