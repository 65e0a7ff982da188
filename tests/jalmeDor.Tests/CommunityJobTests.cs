using System;
using System.Linq;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the community health, EHR and clinical pathway family (062-090, 095-101, 173) over their middle tiers.
    /// </summary>
    [Collection("GlobalLogin")]
    public class CommunityJobTests
    {
        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        [Fact]
        public void ResidentRecordIsCreatedFoundByNameAndChanged()
        {
            // 070's resident record page: a new resident of the current community is saved through 071, found by name and sex, listed (0616), changed and read back.
            s_mthLoginAsAdmin();
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objSvc = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            string strName = "居民" + DateTime.Now.Ticks % 1000000;
            clsInhabitantRecord_VO objNew = new clsInhabitantRecord_VO
            {
                m_strINHABITANTNAME_VCHR = strName, m_strSEX_VCHR = "女", m_strCOMMUNITYCODE_CHR = "010101", m_dtmBIRTHDATE_DAT = new DateTime(1980, 5, 1),
                m_strHOMEPHONE_VCHR = "020-1111", m_strREGIONALISM_VCHR = "440106001001", m_dtmCREATEDATE_DAT = DateTime.Today, m_dtmDEATHDATE_DAT = DateTime.MinValue
            };
            string strCode, strPatientId;
            int intSeqId;
            Assert.True(objSvc.m_lngInsertInhabitantRecord(null, objNew, "0000001", out strCode, out intSeqId, out strPatientId) > 0);
            Assert.False(string.IsNullOrEmpty(strCode));
            clsInhabitantRecord_VO[] objFoundArr;
            Assert.True(objSvc.m_lngGetInhabitantByName(null, strName, "女", out objFoundArr) > 0);
            Assert.Equal(strCode, objFoundArr.Single().m_strINHABITANTCODE_CHR);
            clsInhabitantRecordsList_VO[] objListArr;
            Assert.True(clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsListServ>().m_lngGetInhabitantRecord(null, out objListArr) > 0);
            Assert.Contains(objListArr, o => o.M_strINHABITANTCODE_CHR == strCode);
            clsInhabitantRecord_VO objRead;
            Assert.True(objSvc.m_lngGetInhabitantRecord(null, strCode, out objRead) > 0);
            objRead.m_strHOMEPHONE_VCHR = "020-2222";
            Assert.True(objSvc.m_lngUpdateInhatitantCode(null, objRead) > 0);
            Assert.True(objSvc.m_lngGetInhabitantRecord(null, strCode, out objRead) > 0);
            Assert.Equal("020-2222", objRead.m_strHOMEPHONE_VCHR);
            Assert.Equal(strName, objRead.m_strINHABITANTNAME_VCHR);
        }
        [Fact]
        public void ChronicReportCardIsSavedThenListedAndReadBack()
        {
            // 097's 慢病报告卡 (row 1451) saves through Ehr.ChronicDiseases.Svc (handed on to 065); 慢病报告卡查询 (1452) lists the day's cards and opens one by its id.
            s_mthLoginAsAdmin();
            Ehr.ChronicDiseases.Gui.Inf_clsChronicDiseasescardserv objSvc = clsServiceProxyFactory.Create<Ehr.ChronicDiseases.Gui.Inf_clsChronicDiseasescardserv>();
            string strName = "慢病" + DateTime.Now.Ticks % 1000000;
            string strToday = DateTime.Today.ToString("yyyy-MM-dd");
            Ehr.ValueObject.clsChronicDiseasescard_VO objCard = new Ehr.ValueObject.clsChronicDiseasescard_VO
            {
                m_strCLASS_CHR = "1", m_strPatientId = "P" + DateTime.Now.Ticks % 100000000, m_strPATIENTNAME_VCHR = strName, m_intSEX_INT = 1,
                m_strBIRTHDATE_DAT = "1960-02-03", m_strDIAGNOSISDATE_DAT = strToday, m_strDEATHDATE_DAT = "", m_strREPORTDATE_DAT = strToday,
                m_strPREVIOUSDIAGNOSISDATE_DAT = "", m_strREPORTDOC_CHR = "0000001", m_strREPORTUNIT_VCHR = "示范医院", m_intENTITY_INT = 1, m_strDIAGNOSISGROUPING_VCHR = "原发性高血压"
            };
            long lngSeqId;
            Assert.True(objSvc.m_lngSaveReport(null, objCard, "0000001", out lngSeqId) > 0);
            System.Data.DataTable dtList;
            Assert.True(objSvc.m_lngGetChronicReport(null, DateTime.Today, DateTime.Today.AddDays(1), "0000001", out dtList) > 0);
            Assert.Contains(dtList.Rows.Cast<System.Data.DataRow>(), r => r["patientname_vchr"].ToString() == strName);
            Ehr.ValueObject.clsChronicDiseasescard_VO objRead;
            Assert.True(objSvc.m_lngGetChronicReportBySeqid(null, lngSeqId, "0000001", out objRead) > 0);
            Assert.Equal(strName, objRead.m_strPATIENTNAME_VCHR);
            Assert.Equal("原发性高血压", objRead.m_strDIAGNOSISGROUPING_VCHR);
        }
        [Fact]
        public void ReportedChronicDiseaseIsFoundOnlyForItsOwnDisease()
        {
            // 100's EHR hint (from 228's order entry) asks whether the patient already has a card of the ordered disease: only that disease's card counts.
            s_mthLoginAsAdmin();
            Ehr.ChronicDiseases.Gui.Inf_clsChronicDiseasescardserv objSvc = clsServiceProxyFactory.Create<Ehr.ChronicDiseases.Gui.Inf_clsChronicDiseasescardserv>();
            string strPatientId = "Q" + DateTime.Now.Ticks % 100000000;
            string strToday = DateTime.Today.ToString("yyyy-MM-dd");
            long lngSeqId;
            Assert.True(objSvc.m_lngSaveReport(null, new Ehr.ValueObject.clsChronicDiseasescard_VO
            {
                m_strCLASS_CHR = "1", m_strPatientId = strPatientId, m_strPATIENTNAME_VCHR = "慢病提示", m_strBIRTHDATE_DAT = "1955-01-01", m_strDIAGNOSISDATE_DAT = strToday,
                m_strDEATHDATE_DAT = "", m_strREPORTDATE_DAT = strToday, m_strPREVIOUSDIAGNOSISDATE_DAT = "", m_strREPORTDOC_CHR = "0000001", m_intENTITY_INT = 11301
            }, "0000001", out lngSeqId) > 0);
            Ehr.ValueObject.clsChroniccardMin_VO[] objArr;
            Assert.True(objSvc.m_lngQueryHasReport(null, strPatientId, new long[] { 11302, 11301 }, "0000001", out objArr) > 0);
            Assert.Equal(lngSeqId, objArr.Single().m_lngSEQID_INT);
            objSvc.m_lngQueryHasReport(null, strPatientId, new long[] { 11303 }, "0000001", out objArr);
            Assert.True(objArr == null || objArr.Length == 0);
        }

        [Fact]
        public void PathwayPatientEntersAtTheFirstStageAndMovesToTheNext()
        {
            // 088's 临床路径管理 (row 1474): a patient entered into a two-stage pathway stands at stage 1; 进入下一节点 records stage 2, which the manager reads back as the current one.
            s_mthLoginAsAdmin();
            string strCpId = string.Empty;
            Assert.True(clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>().m_lngAddNewCp(
                new Cp.ValueObject.clsCpDict_VO { m_strNAME_CHR = "路径" + DateTime.Now.Ticks % 100000000, m_intMinday_int = 3, m_intMaxday_int = 5, m_intNodeCount = 2 },
                new Cp.ValueObject.clsCpDictInFull_VO[0], new Cp.ValueObject.clsCpDictOutFull_VO[0],
                new[] { new Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 1, m_strCpNodeDes = "入院第1天", m_intMinDay = 1, m_intMaxDay = 1 },
                        new Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 2, m_strCpNodeDes = "手术日", m_intMinDay = 1, m_intMaxDay = 2 } },
                new Cp.ValueObject.clsCpAlias_VO[0], ref strCpId, "0000001") > 0);
            string strRegisterId = "CP" + DateTime.Now.Ticks % 10000000000;
            global::Cp.Opr.Svc.Inf_clsCpRequired_Svc objRequired = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>();
            Assert.True(objRequired.m_lngSaveCpPatient(new Cp.ValueObject.clsCpPatient_VO
            {
                strRegisterID = strRegisterId, strCpID = strCpId, strPatientID = "0000000001", strDoctorID = "0000001", strDeptID = "0000001", dtmInCp = DateTime.Now
            }, "0000001") > 0);
            Assert.True(objRequired.m_lngInsertCpExecuteProcess(new Cp.ValueObject.clsCpExecuteProcess_VO { strRegsiterId = strRegisterId, strCpId = strCpId, intCpNode = 1, intNowFlag = 1, strDoctorId = "0000001" }, "0000001") > 0);
            Assert.Equal("1", s_strCurrentStage(strRegisterId));
            Assert.True(objRequired.m_lngInsertCpExecuteProcess(new Cp.ValueObject.clsCpExecuteProcess_VO { strRegsiterId = strRegisterId, strCpId = strCpId, intCpNode = 2, intNowFlag = 0, strDoctorId = "0000001" }, "0000001") > 0);
            Assert.Equal("2", s_strCurrentStage(strRegisterId));
        }

        private static string s_strCurrentStage(string p_strRegisterId)
        {
            System.Data.DataTable dtCp, dtNow, dtOrder, dtTreat, dtNurse, dtNode, dtEmr;
            Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>().m_lngCpGetAllInfoByRegisterId(
                p_strRegisterId, out dtCp, out dtNow, out dtOrder, out dtTreat, out dtNurse, out dtNode, out dtEmr, "0000001") > 0);
            Assert.Equal("2", dtCp.Rows[0]["cpnodecount_int"].ToString());
            return dtNow.Rows[0]["node_int"].ToString();
        }
        [Fact]
        public void PregnantWomansFirstVisitIsSavedThenReadBackForHerPregnancy()
        {
            // 075's 孕产妇保健管理(国标) (row 0623): 产前初诊 of a woman's second pregnancy is saved through 076 and read back for that pregnancy only.
            s_mthLoginAsAdmin();
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSvc = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            string strWoman = "W" + DateTime.Now.Ticks % 100000000;
            long lngSeqId;
            Assert.True(objSvc.m_lngInsertFirstInterviewRecord(null, new clsFirstInterviewRecord_VO
            {
                m_strINHABITANTCODE_VCHR = strWoman, m_intYC_INT = 2, m_strYZ_VCHR = "12", m_strZFXM_VCHR = "王五", m_strMCYJ_DAT = "2026-09-01", m_strYCQ_DAT = "2027-06-08",
                m_dtmXCSFRQ_DAT = new DateTime(2027, 1, 5), m_dtmINTERVIEWDATE_DAT = new DateTime(2026, 12, 1), m_strINTERVIEWDOCTORID_CHR = "0000001", m_strCREATEDOCTORID_CHR = "0000001"
            }, out lngSeqId) > 0);
            clsFirstInterviewRecord_VO objRead;
            Assert.True(objSvc.m_lngGetFirstInterviewRecord(null, strWoman, 2, out objRead) > 0);
            Assert.Equal("王五", objRead.m_strZFXM_VCHR);
            Assert.Equal("12", objRead.m_strYZ_VCHR);
            objSvc.m_lngGetFirstInterviewRecord(null, strWoman, 1, out objRead);
            Assert.True(objRead == null || string.IsNullOrEmpty(objRead.m_strZFXM_VCHR));
        }
        [Fact]
        public void InfectionCardIsSubmittedThenListedAndReadBackByItsId()
        {
            // 099's 传染病报告卡 (row 1453): a submitted card is listed among the day's cards under the patient's name and read back by its id for 保存修改.
            s_mthLoginAsAdmin();
            Ehr.GZInfectionDiseases.Gui.clsDcl_InfectionRecord objDomain = new Ehr.GZInfectionDiseases.Gui.clsDcl_InfectionRecord();
            long lngSeqId;
            Assert.True(objDomain.m_SaveInfectionReport(new Ehr.GZInfectionDiseases.ValueObject.clsInfectionReport_Vo
            {
                m_strPatientID_chr = "0000000351", m_str_RegisterID = "000000000351", m_strDeptName = "内科", m_strInfectionICD = "A01.0", m_intStatus_int = 1,
                m_dtmBirthday_dat = new DateTime(1965, 3, 8), m_dtmExamineDate_dat = DateTime.Today, m_dtmIllDate_dat = DateTime.Today, m_dtmReportdate_dat = DateTime.Now
            }, "0000001", out lngSeqId) > 0);
            string strToday = DateTime.Today.ToString("yyyy-MM-dd");
            System.Data.DataTable dtList, dtCard;
            Assert.True(objDomain.m_lngGetInfectionShowList("李", strToday, strToday, "0000001", out dtList) > 0);
            Assert.Contains(dtList.Rows.Cast<System.Data.DataRow>(), r => Convert.ToInt64(r["seqid_int"]) == lngSeqId && r["lastname_vchr"].ToString() == "李四");
            Assert.True(objDomain.m_lngGetInfectionByReportId(lngSeqId.ToString(), "0000001", out dtCard) > 0);
            Assert.Equal("A01.0", dtCard.Rows[0]["deseaseicd_vchr"].ToString());
            Assert.Equal("000000000351", dtCard.Rows[0]["registerid_chr"].ToString());
        }
    }
}
