using System;
using System.Linq;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;
using Xunit;
using System.Windows.Forms;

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
            // 与HIS关联 with only 地址 ticked searches the HIS patients at the resident's home address.
            string strAddr = "关联路" + strName;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_bse_patient set homeaddress_vchr = ? where patientid_chr = ?", strAddr, strPatientId);
            objRead.m_strHOMEADDRESS_VCHR = strAddr;
            Type typForm = Type.GetType("jalmeDor.CommunityModule.frmRelaWithHIS, CommunityModule_HealthRecord", true);
            using (Form frm = (Form)Activator.CreateInstance(typForm, new object[] { objRead }))
            {
                s_objFormField<CheckBox>(frm, "m_chkFamilyAdd").Checked = true;
                Assert.Equal(0, OutpatientChargeJobTests.s_intRunClosingMessageBoxes(frm, delegate { typForm.GetMethod("m_cmdReWith_Click", c_enmMchAll).Invoke(frm, new object[] { null, EventArgs.Empty }); }));
                Assert.Equal(strPatientId, ((System.Data.DataTable)s_objFormField<DataGridView>(frm, "m_dbvReWithHIS").DataSource).Rows.Cast<System.Data.DataRow>().Single()["patientid_chr"].ToString());
            }
        }

        [Fact]
        public void DailyHabitKeepsSmokingAndDrinkingQuitYearsApart()
        {
            // 070's 日常生活习惯: a resident who quit both smoking and drinking keeps each quit time in its own field and box.
            Type typForm = Type.GetType("jalmeDor.CommunityModule.frmDialyHabit, CommunityModule_HealthRecord", true);
            using (Form frm = (Form)Activator.CreateInstance(typForm))
            {
                s_objFormField<TabControl>(frm, "tabCtl2").SelectedIndex = 1;
                s_objFormField<TabControl>(frm, "tabCtl3").SelectedIndex = 1;
                s_objFormField<TextBox>(frm, "txtYear233").Text = "5";
                s_objFormField<TextBox>(frm, "txtYear333").Text = "3";
                object[] objArgs = { null };
                typForm.GetMethod("m_mthGetVOFromView", c_enmMchAll).Invoke(frm, objArgs);
                Assert.Equal(5, ((clsDialyHabit)objArgs[0]).m_intStopSomkeTime);
                Assert.Equal(3, ((clsDialyHabit)objArgs[0]).m_intStopPotationTime);
                typForm.GetMethod("m_mthSetView", c_enmMchAll).Invoke(frm, new object[] { new clsDialyHabit { m_intStopSomkeTime = 7, m_intStopPotationTime = 2 } });
                Assert.Equal("2", s_objFormField<TextBox>(frm, "txtYear333").Text);
            }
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
        public void ChronicDiagnosisLeftUnreportedIsListedForItsDoctorUntilACardIsMade()
        {
            // 064's 未报卡慢性病报告 (clsCtl_UnReportChronic) lists the doctor's chronic diagnoses put off as 暂不报告 (status 2);
            // once a card of that disease is made for the patient through 097's 慢病报告卡, the diagnosis leaves the list.
            s_mthLoginAsAdmin();
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicDiseasescardserv objSvc = clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicDiseasescardserv>();
            const string strPatientId = "0000000351";
            const string strDisease = "11304";
            Func<bool> blnListed = () =>
            {
                System.Data.DataTable dtList;
                Assert.True(objSvc.m_lngGetUnReportChronic(null, "0000001", out dtList) > 0);
                return dtList.Rows.Cast<System.Data.DataRow>().Any(r => r["patientid_chr"].ToString() == strPatientId && r["infectionid_int"].ToString() == strDisease);
            };
            try
            {
                Assert.True(clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ>().m_lngSaveNotInfectionRecord(null, new clsNotInfection_VO
                {
                    m_strPatientID = strPatientId, m_dtmRecordDate = DateTime.Now, m_strReportDoctor = "0000001", m_intInfectionID = 11304, m_strDiagnoses = "", m_intStatus = 2
                }, "0000001") > 0);
                Assert.True(blnListed());
                long lngSeqId;
                Assert.True(objSvc.m_lngSaveReport(null, new clsChronicDiseasescard_VO
                {
                    m_strCLASS_CHR = "1", m_strPatientId = strPatientId, m_strPATIENTNAME_VCHR = "李四", m_strBIRTHDATE_DAT = "1965-03-08", m_strDIAGNOSISDATE_DAT = DateTime.Today.ToString("yyyy-MM-dd"),
                    m_strDEATHDATE_DAT = "", m_strREPORTDATE_DAT = DateTime.Today.ToString("yyyy-MM-dd"), m_strPREVIOUSDIAGNOSISDATE_DAT = "", m_strREPORTDOC_CHR = "0000001", m_intENTITY_INT = 11304
                }, out lngSeqId) > 0);
                Assert.False(blnListed());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_notinfectionrecord where patientid_chr = ? and infectionid_int = ?", strPatientId, 11304);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_chronicdiseasereport where patientid_chr = ? and entity_vchr = ?", strPatientId, strDisease);
            }
        }
        [Fact]
        public void StrokeVisitOnceDeletedIsNotSavedAgainNorGivenMoreHistory()
        {
            // 064's 慢病管理 (row 0607), page 脑卒中随访记录: a deleted visit saved again from a stale page is refused, and its history
            // (t_cs_strokevisit_history) keeps only the row written when it was made.
            s_mthLoginAsAdmin();
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ objSvc = clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            string strResident = "NCZ" + DateTime.Now.Ticks % 100000000;
            clsNCZVisitRecordVO objVisit = new clsNCZVisitRecordVO
            {
                m_strINHABITANTCODE_CHR = strResident, m_intSTATUS_INT = 1, m_strRECORDDATE_DAT = "2026-12-15 09:00:00", m_strNEXTRECORDATE_DAT = "2027-01-15 09:00:00",
                m_strRECORDDOCNAME_VCHR = "系统管理员", m_intVISITTYPE_INT = 1, m_strSIGN_BLUTDRUCK_SBP_VCHR = "150", m_strSIGN_BLUTDRUCK_DBP_VCHR = "95"
            };
            try
            {
                long lngSeqId;
                Assert.True(objSvc.m_lngInsertNCZVisitRecord(null, objVisit, out lngSeqId) > 0);
                Assert.True(objSvc.m_lngDeleteNCZVisitRecord(null, lngSeqId) > 0);
                objVisit.m_lngSEQID_INT = lngSeqId;
                objVisit.m_strSIGN_BLUTDRUCK_SBP_VCHR = "140";
                Assert.True(objSvc.m_lngUpdateNCZVisitRecord(null, objVisit) <= 0);
                System.Data.DataTable dtHistory;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select sign_blutdruck_sbp_vchr from t_cs_strokevisit_history where seqid_int = ?", out dtHistory, lngSeqId);
                Assert.Equal("150", dtHistory.Rows.Cast<System.Data.DataRow>().Single()["sign_blutdruck_sbp_vchr"].ToString());
            }
            finally
            {
                foreach (string strTable in new[] { "t_cs_strokevisitrecord", "t_cs_strokevisit_history" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inhabitantcode_chr = ?", strResident);
            }
        }

        [Fact]
        public void HypertensionFollowUpVisitIsSavedReadBackAndDeleted()
        {
            // 064's 慢病管理 (row 0607), page 高血压患者随访记录: a visit of the resident is saved through 065, listed for that resident, and gone once deleted.
            s_mthLoginAsAdmin();
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ objSvc = clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            string strResident = "GXY" + DateTime.Now.Ticks % 100000000;
            long lngSeqId;
            Assert.True(objSvc.m_lngInsertGXYVisitRecord(null, new clsGXYVisitRecordVO
            {
                m_strINHABITANTCODE_CHR = strResident, m_intSTATUS_INT = 1, m_dtmRECORDDATE_DAT = new DateTime(2026, 12, 15), m_dtmNEXTRECORDATE_DAT = new DateTime(2027, 1, 15),
                m_strRECORDDOCNAME_VCHR = "系统管理员", m_intVISITTYPE_INT = 1, m_intSIGN_BLUTDRUCK_SBP_INT = 150, m_intSIGN_BLUTDRUCK_DBP_INT = 95
            }, out lngSeqId) > 0);
            clsGXYVisitRecordVO[] objArr;
            Assert.True(objSvc.m_lngGetGXYVisitRecord(null, strResident, out objArr) > 0);
            clsGXYVisitRecordVO objRead = objArr.Single();
            Assert.Equal(150, objRead.m_intSIGN_BLUTDRUCK_SBP_INT);
            Assert.Equal(new DateTime(2026, 12, 15), objRead.m_dtmRECORDDATE_DAT.Date);
            Assert.True(objSvc.m_lngDeleteGXYVisitRecord(null, objRead.m_lngSEQID_INT) > 0);
            objSvc.m_lngGetGXYVisitRecord(null, strResident, out objArr);
            Assert.True(objArr == null || objArr.Length == 0);
        }

        [Fact]
        public void HypertensionRecordAndProblemNoteAreReadBackWhenTheResidentIsChosenAgain()
        {
            // 064's 慢性病管理 (row 0608) › 高血压系统管理: a resident chosen with the 居民档案号 double-click gets a hypertension record (始于) and a
            // problem note (S) saved through 065; choosing the resident again reads both back by the resident's code.
            s_mthLoginAsAdmin();
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ objSvc = clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            string strId = "HB" + DateTime.Now.Ticks % 10000000000;
            try
            {
                Assert.True(objSvc.m_lngHBInsertRecord(null, new clsHBMainRecord_VO { m_strINHABITANTID_CHR = strId, m_intSTATUS_INT = 2, m_strRECORDDATE_DAT = DateTime.Now.ToString(), m_strSTARTDATE_DAT = "2025-03-01" }) > 0);
                Assert.True(objSvc.m_lngHBInsertSOAP(null, new clsHBRecordSOAP_VO { m_strINHABITANTID_CHR = strId, m_intSTATUS_INT = 2, m_strRECORDDATE_DAT = DateTime.Now.ToString(),
                    m_strCHECKEDDATE_DAT = "2026-12-15", m_intMAINQUESTION_INT = 1, m_strSUBJECTIVEINFO_VCHR = "头痛" }) > 0);
                clsHBMainRecord_VO objMain;
                Assert.True(objSvc.m_lngGetHBMainRecord(null, strId, out objMain) > 0);
                Assert.Equal(new DateTime(2025, 3, 1), Convert.ToDateTime(objMain.m_strSTARTDATE_DAT));
                System.Data.DataTable dtSoap;
                Assert.True(objSvc.m_lngGetHBRecordSOAP(null, strId, 1, out dtSoap) > 0);
                Assert.Equal("头痛", dtSoap.Rows.Cast<System.Data.DataRow>().Single()["subjectiveinfo_vchr"].ToString());
            }
            finally
            {
                foreach (string strTable in new[] { "t_cs_hypertension", "t_cs_chronicitysoapdesc" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inhabitantid_chr = ?", strId);
            }
        }

        [Fact]
        public void TumourFollowUpVisitTakesDecimalVitalSignsAsWholeNumbers()
        {
            // 064's 慢病管理 (row 0607), page 肿瘤患者随访记录: the vital-sign boxes pass any number (the same check serves the
            // temperature); blood pressure, pulse and breathing typed with a decimal go into the visit rounded to whole numbers.
            s_mthLoginAsAdmin();
            Type typView = Type.GetType("jalmeDor.CommunityModule.ctlChronicManageMain, CommunityModule_ChronicDiseases", true);
            System.Reflection.BindingFlags enmAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            using (System.Windows.Forms.Control ctlView = (System.Windows.Forms.Control)Activator.CreateInstance(typView))
            {
                Func<string, System.Windows.Forms.Control> ctlGet = s => (System.Windows.Forms.Control)typView.GetField(s, enmAll).GetValue(ctlView);
                ctlGet("ctlComboBox8").Text = "121.6";
                ctlGet("ctlComboBox7").Text = "80.2";
                ctlGet("ctlComboBox6").Text = "72.4";
                ctlGet("ctlComboBox1").Text = "18.3";
                ctlGet("m_dtpZLNextDate").Text = "2027年01月15日";
                object[] objArgs = { new clsZLVisitRecordVO() };
                typView.GetMethod("m_mthGetZLVisitRecordVO", enmAll).Invoke(ctlView, objArgs);
                clsZLVisitRecordVO objVisit = (clsZLVisitRecordVO)objArgs[0];
                Assert.Equal("122", objVisit.m_strSIGN_BLUTDRUCK_SBP_VCHR);
                Assert.Equal("80", objVisit.m_strSIGN_BLUTDRUCK_DBP_VCHR);
                Assert.Equal("72", objVisit.m_strSIGN_PULSTAR_VCHR);
                Assert.Equal("18", objVisit.m_strSIGN_BREATHE_VCHR);
            }
        }
        [Fact]
        public void OldDiabetesVisitTakesTheOtherSymptomTypedOnItsOwnPage()
        {
            // 064's 慢病管理, page 糖尿病患者随访记录: the other symptom typed beside 其他症状 is the one the visit keeps.
            s_mthLoginAsAdmin();
            Type typView = Type.GetType("jalmeDor.CommunityModule.ctlChronicManageMain, CommunityModule_ChronicDiseases", true);
            using (Control ctlView = (Control)Activator.CreateInstance(typView))
            {
                s_objFormField<TabControl>(ctlView, "m_tabHypertension").SelectedTab = s_objFormField<TabPage>(ctlView, "m_tbpTNBVisitRecord");
                s_objFormField<CheckBox>(ctlView, "m_chkTNBZZ_QT").Checked = true;
                s_objFormField<Control>(ctlView, "m_txtTNBZZ_QT").Text = "口干";
                s_objFormField<Control>(ctlView, "m_dtpTNBNextDate").Text = "2027年01月15日";
                object[] objArgs = { new clsTNBVisitRecordVO() };
                typView.GetMethod("m_mthGetTNBVisitRecordVO", c_enmMchAll).Invoke(ctlView, objArgs);
                Assert.Equal("口干", ((clsTNBVisitRecordVO)objArgs[0]).m_strDIABETESSYMPTOM_VCHR);
            }
        }


        [Fact]
        public void ChronicReportCardPrintWrapsThePreviousDiagnosisEveryTwentyCharacters()
        {
            // 064's 慢病报告卡查询 (frmChronicReportView), 打印: the card read back by its id fills the printed form; a previous
            // diagnosis longer than twenty characters is printed once, broken into lines of twenty.
            s_mthLoginAsAdmin();
            string strOld = "高血压病史十年服药控制尚可近期头晕乏力加重伴视物模糊";
            long lngSeqId;
            Assert.True(clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicDiseasescardserv>().m_lngSaveReport(null, new clsChronicDiseasescard_VO
            {
                m_strCLASS_CHR = "1", m_strPatientId = "R" + DateTime.Now.Ticks % 100000000, m_strPATIENTNAME_VCHR = "打印卡", m_strBIRTHDATE_DAT = "1958-04-02",
                m_strDIAGNOSISDATE_DAT = DateTime.Today.ToString("yyyy-MM-dd"), m_strDEATHDATE_DAT = "", m_strREPORTDATE_DAT = DateTime.Today.ToString("yyyy-MM-dd"),
                m_strPREVIOUSDIAGNOSISDATE_DAT = "", m_strPREVIOUSDIAGNOSIS_VCHR = strOld, m_strREPORTDOC_CHR = "0000001", m_intENTITY_INT = 1, m_strDIAGNOSISBASIS_CHR = "临床体检;"
            }, out lngSeqId) > 0);
            Type typForm = Type.GetType("jalmeDor.CommunityModule.frmChronicReportView, CommunityModule_ChronicDiseases", true);
            System.Reflection.BindingFlags enmAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            using (jalmeDor.Base.Gui.frmMDI_Child_Base frm = (jalmeDor.Base.Gui.frmMDI_Child_Base)Activator.CreateInstance(typForm))
            {
                object objCtl = typForm.GetField("m_objController", enmAll).GetValue(frm);
                objCtl.GetType().GetMethod("m_mthPrint", enmAll).Invoke(objCtl, new object[] { lngSeqId });
                Sybase.DataWindow.DataWindowControl dw = (Sybase.DataWindow.DataWindowControl)typForm.GetField("m_dwView", enmAll).GetValue(frm);
                Assert.Equal(strOld.Substring(0, 20) + "\r\n" + strOld.Substring(20), dw.Describe("lastdiagnose.text"));
            }
        }

        [Fact]
        public void DrugListOfAResidentWithoutFollowUpDrugsKeepsNoneOfThePreviousResident()
        {
            // 064's 慢病管理, 高血压患者随访记录 › 编辑用药: the drugs of the chosen visit are read by one controller for every
            // resident; a resident whose visit has no drugs leaves it no drug list (printed and edited next) of the resident before.
            s_mthLoginAsAdmin();
            string strResident = "YY" + DateTime.Now.Ticks % 100000000;
            long lngDrugId;
            Assert.True(clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>().m_lngAddGXYVisitRecordEidtDrug(null, new clsVisitRecordDrugVO
            {
                m_lngseqid_int = 95301, m_strInhabitantCode_chr = strResident, m_intstatus_int = 1, m_strdrugname_vchr = "硝苯地平缓释片", m_strdrugdoseones_vchr = "10", m_strdrupdoseunit_vchr = "mg"
            }, out lngDrugId) > 0);
            try
            {
                Type typCtl = Type.GetType("jalmeDor.CommunityModule.clsCtl_EditDrugUsage, CommunityModule_ChronicDiseases", true);
                object objCtl = Activator.CreateInstance(typCtl);
                System.Reflection.MethodInfo mthGet = typCtl.GetMethod("m_mthGetRecord");
                System.Reflection.FieldInfo fldList = typCtl.GetField("m_ListRecord", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                using (System.Windows.Forms.ListView lsv = new System.Windows.Forms.ListView())
                {
                    mthGet.Invoke(objCtl, new object[] { 1, strResident, "95301", lsv, null });
                    Assert.Equal("硝苯地平缓释片", ((System.Collections.Generic.List<clsVisitRecordDrugVO>)fldList.GetValue(objCtl)).Single().m_strdrugname_vchr);
                    mthGet.Invoke(objCtl, new object[] { 1, strResident + "B", "95302", lsv, null });
                    System.Collections.Generic.List<clsVisitRecordDrugVO> lstLeft = (System.Collections.Generic.List<clsVisitRecordDrugVO>)fldList.GetValue(objCtl);
                    Assert.True(lstLeft == null || lstLeft.Count == 0);
                    Assert.Empty(lsv.Items);
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_hypertensionrecord_drug where inhabitantcode_chr = ?", strResident);
            }
        }

        [Fact]
        public void MentalIllnessPersonalSupplementIsSavedReadBackAndDeleted()
        {
            // 077's 重性精神疾病患者管理 (row 0640), page 个人信息补充: a resident's supplement (看护人, 初发病日期, 经济状况) is saved through 078, read back for him, and gone once deleted.
            s_mthLoginAsAdmin();
            string strResident, strPatientId;
            int intSeqId;
            Assert.True(clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>().m_lngInsertInhabitantRecord(null, new clsInhabitantRecord_VO
            {
                m_strINHABITANTNAME_VCHR = "精神" + DateTime.Now.Ticks % 1000000, m_strSEX_VCHR = "男", m_strCOMMUNITYCODE_CHR = "010101", m_dtmBIRTHDATE_DAT = new DateTime(1975, 3, 1),
                m_strHOMEPHONE_VCHR = "020-3333", m_strREGIONALISM_VCHR = "440106001001", m_dtmCREATEDATE_DAT = DateTime.Today, m_dtmDEATHDATE_DAT = DateTime.MinValue
            }, "0000001", out strResident, out intSeqId, out strPatientId) > 0);
            Assert.True(clsServiceProxyFactory.Create<CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplement_ljModifyServ>().m_lngAddNewRecord(null, new clsMentalIllnessInfoLJ_VO
            {
                m_strInhabitantCode_chr = strResident, m_strOrderliesName_vchr = "王五", m_intEconomicPosition_int = 2, m_dtmFristFBdate_dat = new DateTime(2020, 6, 1)
            }) > 0);
            CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplement_ljSelectServ objSelect = clsServiceProxyFactory.Create<CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplement_ljSelectServ>();
            System.Data.DataTable dtInfo = null;
            Assert.True(objSelect.m_lngGetMentalIllnessInfoComplementRecorde_lj(null, strResident, ref dtInfo) > 0);
            System.Data.DataRow drInfo = dtInfo.Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("王五", drInfo["orderliesname_vchr"].ToString());
            Assert.Equal(new DateTime(2020, 6, 1), Convert.ToDateTime(drInfo["fristdate_dat"]));
            Assert.True(clsServiceProxyFactory.Create<CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplement_ljModifyServ>().m_lngDeleteRecord(null, strResident) > 0);
            dtInfo = null;
            objSelect.m_lngGetMentalIllnessInfoComplementRecorde_lj(null, strResident, ref dtInfo);
            Assert.True(dtInfo == null || dtInfo.Rows.Count == 0);
        }

        [Fact]
        public void PathwayIsDefinedForItsWardWithStageWorkThenStopped()
        {
            // 087's 临床路径维护 (row 1472): 新增路径 under the user's ward with two stages, a stage's 护理/诊疗 work saved (编辑), read back per stage, listed under the ward, then 停用.
            s_mthLoginAsAdmin();
            global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objRequire = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
            global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objQuery = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
            string strCpId = string.Empty, strName = "阑尾" + DateTime.Now.Ticks % 100000000;
            Assert.True(objRequire.m_lngAddNewCp(new Cp.ValueObject.clsCpDict_VO { m_strNAME_CHR = strName, m_strCODE_VCHR = "T01", m_strCpDeptID = "0000102", m_intNodeCount = 2 },
                new Cp.ValueObject.clsCpDictInFull_VO[0], new Cp.ValueObject.clsCpDictOutFull_VO[0],
                new[] { new Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 1, m_strCpNodeDes = "入院第1天", m_intMinDay = 1, m_intMaxDay = 2 },
                        new Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 2, m_strCpNodeDes = "手术日", m_intMinDay = 1, m_intMaxDay = 1 } },
                new Cp.ValueObject.clsCpAlias_VO[0], ref strCpId, "0000001") > 0);
            try
            {
                Assert.True(objRequire.m_lngSaveCpAllInfo(strCpId, 1,
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpNurseDic_VO> { new Cp.ValueObject.clsCpNurseDic_VO { intCpNurseNodeNO = 1, strCpId = strCpId, strCpNurse = "测生命体征" } },
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpTreatDic_VO> { new Cp.ValueObject.clsCpTreatDic_VO { intCpTreatNodeNO = 1, strCpId = strCpId, strCpTreatMent = "血常规" } },
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpOrderDict_VO>(), new System.Collections.Generic.List<Cp.ValueObject.clsCpEmrDic_VO>(), "0000001") > 0);
                System.Data.DataTable dtTreat, dtOrder, dtNurse, dtEmr, dtWard;
                Assert.True(objQuery.m_lngGetSimpleCpInfo(strCpId, out dtTreat, out dtOrder, out dtNurse, out dtEmr, "0000001") > 0);
                Assert.Equal("血常规", dtTreat.Rows.Cast<System.Data.DataRow>().Single(r => r["treatnodeno_int"].ToString() == "1")["treatments_vchr"].ToString());
                Assert.Equal("测生命体征", dtNurse.Rows.Cast<System.Data.DataRow>().Single(r => r["nursenodeno_int"].ToString() == "1")["nurse_vchr"].ToString());
                Assert.True(objRequire.m_lngCpUpdateStop(strCpId, "0000001") > 0);
                Assert.True(objQuery.m_lngGetChildNode("0000102", out dtWard, "0000001") > 0);
                Assert.Equal("0", dtWard.Rows.Cast<System.Data.DataRow>().Single(r => r["cpid_vchr"].ToString() == strCpId)["isused_int"].ToString());
            }
            finally
            {
                objRequire.m_lngCpInfoAllDel(strCpId, "0000001");
            }
        }

        [Fact]
        public void StageOrderTemplateIsListedWithItsChargesForNodeOrderGeneration()
        {
            // 088's 临床路径管理 (1474) › 生成节点医嘱 (frmNodeOrderGenerate): the stage's order saved in 087's stage editor is listed with its drug, frequency,
            // usage, category and price; its charge list holds the drug's charge item priced for the amount to dispense; 生成医嘱 saves it as the patient's order.
            s_mthLoginAsAdmin();
            global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objRequire = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
            string strCpId = string.Empty;
            Assert.True(objRequire.m_lngAddNewCp(new Cp.ValueObject.clsCpDict_VO { m_strNAME_CHR = "医嘱路径" + DateTime.Now.Ticks % 100000000, m_intNodeCount = 1 },
                new Cp.ValueObject.clsCpDictInFull_VO[0], new Cp.ValueObject.clsCpDictOutFull_VO[0],
                new[] { new Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 1, m_strCpNodeDes = "入院第1天", m_intMinDay = 1, m_intMaxDay = 1 } },
                new Cp.ValueObject.clsCpAlias_VO[0], ref strCpId, "0000001") > 0);
            try
            {
                Assert.True(objRequire.m_lngSaveCpAllInfo(strCpId, 1, new System.Collections.Generic.List<Cp.ValueObject.clsCpNurseDic_VO>(), new System.Collections.Generic.List<Cp.ValueObject.clsCpTreatDic_VO>(),
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpOrderDict_VO> { new Cp.ValueObject.clsCpOrderDict_VO {
                        m_strORDERDICID_CHR = "0000101", m_strOrderdicName = "阿莫西林胶囊", m_intRecipenNo = 1, m_intEXECUTETYPE_INT = 1, m_fltDOSAGE_DEC = 0.5f, m_strUSEUNIT_CHR = "g",
                        m_strUSE_DEC = "2", m_strGET_DEC = "2", m_strGETUNIT_CHR = "粒", m_strFREQID_CHR = "0002", m_strDOSETYPE_CHR = "0001", m_strDosetypeName = "口服" } },
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpEmrDic_VO>(), "0000001") > 0);
                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objSvc = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                System.Data.DataTable dtbDetail;
                Assert.True(objSvc.m_lngGetOrderCpDetailByCpNode(strCpId, 1, out dtbDetail, true, 0, "0000001") > 0);
                System.Data.DataRow drOrder = dtbDetail.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("阿莫西林胶囊", drOrder["orderdicname"].ToString());
                Assert.Equal("每日三次", drOrder["freqname_chr"].ToString());
                Assert.Equal("口服", drOrder["usagename_vchr"].ToString());
                Assert.Equal(0.5m, Convert.ToDecimal(drOrder["itemprice"]));
                Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] objCateArr;
                Assert.True(objSvc.m_lngGetOrderCateVO(null, 0, out objCateArr, "0000001") > 0);
                Assert.Contains(objCateArr, o => o.m_strORDERCATEID_CHR == drOrder["ordercateid_chr"].ToString());
                System.Collections.ArrayList arrCharge;
                Assert.True(objSvc.m_lngGetChargeListByGroupDetail(new Ipd.ValueObject.clsBIHOrder { m_strOrderDicID = "0000101", m_dmlGet = 2 }, out arrCharge, "0000001") > 0);
                Ipd.ValueObject.clsORDERCHARGEDEPT_VO objMain = arrCharge.Cast<Ipd.ValueObject.clsORDERCHARGEDEPT_VO>().Single(o => o.m_intFLAG_INT == 0);
                Assert.Equal(1.0m, objMain.m_decUnitprice_dec * objMain.m_decAmount_dec);
                // 生成医嘱: the checked order becomes the patient's order, which the pathway form reads as done at stage 1.
                string[] strOrderIdArr;
                Assert.True(new Cp.Opr.Gui.clsDcl_CpDomainControl().m_lngAddNewOrderByGroup(out strOrderIdArr, new System.Collections.ArrayList {
                    new Ipd.ValueObject.clsBIHOrder { m_strOrderDicID = "0000101", m_strName = "阿莫西林胶囊", m_intExecuteType = 1, m_dmlGet = 2, m_strExecFreqID = "0002" } },
                    "CG" + strCpId, strCpId, 1) > 0);
                System.Data.DataTable dtDone, dtCure, dtNurse, dtVariant;
                Assert.True(objSvc.m_lngGetCpExecuteOrder("CG" + strCpId, strCpId, out dtDone, out dtCure, out dtNurse, out dtVariant, "0000001") > 0);
                Assert.Equal("阿莫西林胶囊", dtDone.Rows.Cast<System.Data.DataRow>().Single(r => r["ordernodeno_int"].ToString() == "1")["classname_chr"].ToString());
            }
            finally
            {
                objRequire.m_lngCpInfoAllDel(strCpId, "0000001");
                foreach (string strTable in new[] { "t_opr_bih_orderchargedept", "t_opr_bih_order" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where orderid_chr in (select orderid_chr from t_opr_cp_nodeordergene where cpid_vchr = ?)", strCpId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_cp_nodeordergene where cpid_vchr = ?", strCpId);
            }
        }

        [Fact]
        public void StageOrderWindowReadsThePatientsGeneratedOrderOfThisAdmission()
        {
            // 088's frmNodeOrderGenerate_Dalvaria (opened by 1474's 进入下一阶段 while the stage has ungenerated orders): the register gives the patient's
            // extended id and admission number, which give his department and diagnosis and the orders of that admission, the generated one as 长期.
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("医嘱窗路径" + DateTime.Now.Ticks % 100000000), strRegisterId = "CV" + strCpId;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '王医嘱', '男')", strRegisterId);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, patientid_chr, hjalririaid_chr, inpatientcount_int, deptid_chr, inpatient_dat, diagnose_vchr)
                values (?, ?, '0000001', 99, '0000102', sysdate, '急性阑尾炎')", strRegisterId, strRegisterId);
            try
            {
                string[] strOrderIdArr;
                Assert.True(new Cp.Opr.Gui.clsDcl_CpDomainControl().m_lngAddNewOrderByGroup(out strOrderIdArr, new System.Collections.ArrayList {
                    new Ipd.ValueObject.clsBIHOrder { m_strOrderDicID = "0000101", m_strName = "阿莫西林胶囊", m_intExecuteType = 1, m_dmlGet = 2, m_strExecFreqID = "0002", m_dtStartDate = DateTime.Now } },
                    strRegisterId, strCpId, 1) > 0);
                global::Cp.Opr.Svc.Inf_clsCpOprDalvariaSupported_Svc objSvc = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpOprDalvariaSupported_Svc>();
                string strExPatientId;
                int intVisit;
                Assert.True(objSvc.m_lngGetExtendId(strRegisterId, out strExPatientId, out intVisit, "0000001") > 0);
                Assert.Equal(99, intVisit);
                System.Data.DataTable dtbPatient, dtbOrder;
                string strDiagnosis;
                Assert.True(objSvc.m_lngGetPatientInfo(strExPatientId, out dtbPatient, out strDiagnosis, "0000001") > 0);
                Assert.Equal("急性阑尾炎", strDiagnosis);
                Cp.ValueObject.clsOrderStatus_VO[] objStatusArr;
                Assert.True(objSvc.m_lngGetOrderStatus(out objStatusArr) > 0);
                Assert.True(objSvc.m_lngGetPatientOrder(DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00", DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59", strExPatientId, intVisit, out dtbOrder) > 0);
                System.Data.DataRow drOrder = dtbOrder.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("阿莫西林胶囊", drOrder["order_text"].ToString());
                Assert.Equal(objStatusArr[0].m_strLONGORDER_STATUS, drOrder["repeat_indicator"].ToString());
                Assert.True(objSvc.m_lngGetPatientOrder(DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00", DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59", strExPatientId, intVisit - 1, out dtbOrder) >= 0);
                Assert.Empty(dtbOrder.Rows);
                // 删除: a posted order is refused (-98, "已经转抄"); the new one goes, with its pathway generation record.
                Ipd.ValueObject.clsDoctorOrder_VO objOrder = new Ipd.ValueObject.clsDoctorOrder_VO { m_strORDER_NO = drOrder["order_no"].ToString(), m_strORDER_SUB_NO = "1" };
                Cp.Opr.Gui.clsDcl_CpDomainControl objDomain = new Cp.Opr.Gui.clsDcl_CpDomainControl();
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = 1 where orderid_chr = ?", objOrder.m_strORDER_NO);
                Assert.Equal(-98, objDomain.m_lngDelDocterOrder(objOrder));
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = 0 where orderid_chr = ?", objOrder.m_strORDER_NO);
                Assert.Equal(1, objDomain.m_lngDelDocterOrder(objOrder));
                Assert.True(objSvc.m_lngGetPatientOrder(DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00", DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59", strExPatientId, intVisit, out dtbOrder) >= 0);
                Assert.Empty(dtbOrder.Rows);
                System.Data.DataTable dtbGene;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select orderid_chr from t_opr_cp_nodeordergene where registerid_chr = ?", out dtbGene, strRegisterId);
                Assert.Empty(dtbGene.Rows);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderchargedept where orderid_chr in (select orderid_chr from t_opr_bih_order where registerid_chr = ?)", strRegisterId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where registerid_chr = ?", strRegisterId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_cp_nodeordergene where registerid_chr = ?", strRegisterId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strRegisterId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strRegisterId);
                s_mthRemovePathway(strCpId);
            }
        }

        [Fact]
        public void StageOrderWindowCommitsTheNewOrderThenStopsItOnceItRuns()
        {
            // 088's frmNodeOrderGenerate_Dalvaria 病人医嘱 tab below its USB-key check (which answers no): 提交 posts the new order and reads it
            // back for signing; 停止 stops only a running long-term order and hands the stopped one back for signing; 提交全部 posts the rest.
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("医嘱停止路径" + DateTime.Now.Ticks % 100000000), strRegisterId = "CV" + strCpId;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '王停嘱', '男')", strRegisterId);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, patientid_chr, hjalririaid_chr, inpatientcount_int, deptid_chr, inpatient_dat)
                values (?, ?, '0000001', 98, '0000102', sysdate)", strRegisterId, strRegisterId);
            try
            {
                Cp.Opr.Gui.clsDcl_CpDomainControl objDomain = new Cp.Opr.Gui.clsDcl_CpDomainControl();
                string[] strOrderIdArr;
                Assert.True(objDomain.m_lngAddNewOrderByGroup(out strOrderIdArr, new System.Collections.ArrayList {
                    new Ipd.ValueObject.clsBIHOrder { m_strOrderDicID = "0000101", m_strName = "阿莫西林胶囊", m_intExecuteType = 1, m_dmlGet = 2, m_strExecFreqID = "0002", m_dtStartDate = DateTime.Now },
                    new Ipd.ValueObject.clsBIHOrder { m_strOrderDicID = "0000101", m_strName = "阿莫西林胶囊", m_intExecuteType = 2, m_dmlGet = 1, m_strExecFreqID = "0002", m_dtStartDate = DateTime.Now } },
                    strRegisterId, strCpId, 1) > 0);
                System.Data.DataTable dtbOrder;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select orderid_chr from t_opr_bih_order where registerid_chr = ? order by executetype_int", out dtbOrder, strRegisterId);
                string strLong = dtbOrder.Rows[0][0].ToString(), strTemp = dtbOrder.Rows[1][0].ToString();
                bool blnRight;
                objDomain.m_lngCheckKeyHasPrescriptionRight("KEY01", out blnRight);
                Assert.False(blnRight);
                Ipd.ValueObject.clsDoctorOrder_VO objOrder = new Ipd.ValueObject.clsDoctorOrder_VO { m_strORDER_NO = strLong, m_strORDER_STATUS = "1" };
                Assert.Equal(1, objDomain.m_lngCommitDocOrder(ref objOrder));
                Ipd.ValueObject.clsDoctorOrder_VO[] objReadArr;
                Assert.True(objDomain.m_lngGetPatientOrderByID(objOrder, out objReadArr, false) > 0);
                Assert.Equal("1", objReadArr.Single().m_strORDER_STATUS);
                Assert.Equal("98", objReadArr[0].m_strVISIT_ID);
                // A posted (not yet running) order is not stopped; once the nurse runs it (2) it is, and comes back stopped for signing.
                Ipd.ValueObject.clsDoctorOrder_VO objStop = new Ipd.ValueObject.clsDoctorOrder_VO { m_strPATIENT_ID = strRegisterId, m_strVISIT_ID = "98", m_strORDER_NO = strLong,
                    m_strSTART_DATE_TIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), m_strCmpOrderStatus = "1", m_strORDER_STATUS = "1", m_strDOCTOR = "医生甲" };
                Assert.Equal(0, objDomain.m_lngStopDocOrder(1, ref objStop));
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = 2 where orderid_chr = ?", strLong);
                string strStatus;
                objDomain.m_lngGetNurseOrderStatusByRelatedOrderNO(objReadArr[0], out strStatus);
                Assert.Equal("2", strStatus);
                Assert.Equal(1, objDomain.m_lngStopDocOrder(1, ref objStop));
                Assert.True(objDomain.m_lngGetStopDoctorOrderForDigitalSign(strRegisterId, "98", strLong, out objReadArr) > 0);
                Assert.Equal("3", objReadArr.Single().m_strORDER_STATUS);
                Assert.Equal("1", objReadArr[0].m_strSTART_STOP_INDICATOR);
                // 提交全部: the remaining new (temporary) order is posted and read back among the posted ones.
                Ipd.ValueObject.clsDoctorOrder_VO objAll = new Ipd.ValueObject.clsDoctorOrder_VO { m_strPATIENT_ID = strRegisterId, m_strVISIT_ID = "98", m_strORDER_STATUS = "1", m_strNewOrderID = "0", m_blnAllCommit = true };
                Assert.Equal(1, objDomain.m_lngCommitDocOrder(ref objAll));
                Assert.True(objDomain.m_lngGetPatientOrderByID(objAll, out objReadArr, true) > 0);
                Assert.Equal(strTemp, objReadArr.Single().m_strORDER_NO);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderchargedept where orderid_chr in (select orderid_chr from t_opr_bih_order where registerid_chr = ?)", strRegisterId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where registerid_chr = ?", strRegisterId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_cp_nodeordergene where registerid_chr = ?", strRegisterId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strRegisterId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strRegisterId);
                s_mthRemovePathway(strCpId);
            }
        }

        [Fact]
        public void StageOrderWindowListsTheLabGroupsAndItemsOfAKindAndTheExamPartsOfAClass()
        {
            // 088's frmNodeOrderGenerate_Dalvaria 检验/检查 tabs: a lab kind lists its items and the groups (apply units) holding them, a group
            // its own items; an exam class (by name) lists its parts as sub-classes and the chosen part as the item to request.
            s_mthLoginAsAdmin();
            string strKey = (DateTime.Now.Ticks % 100000000).ToString();
            System.Action<string, object[]> mthRun = (strSql, objArr) => jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, objArr);
            mthRun("insert into t_bse_lis_check_category (check_category_id_chr, hjalririaid_chr, check_category_desc_vchr) values (?, '0000001', ?)", new object[] { "K" + strKey, "免疫" + strKey });
            mthRun("insert into t_bse_lis_check_item (check_item_id_chr, hjalririaid_chr, check_item_name_vchr, check_category_id_chr, pycode_chr) values (?, '0000001', '乙肝表面抗原', ?, 'YGBMKY')", new object[] { "I" + strKey, "K" + strKey });
            mthRun("insert into t_bse_lis_check_item (check_item_id_chr, hjalririaid_chr, check_item_name_vchr, check_category_id_chr) values (?, '0000001', '谷丙转氨酶X', '01')", new object[] { "J" + strKey });
            mthRun("insert into t_aid_lis_apply_unit (apply_unit_id_chr, hjalririaid_chr, apply_unit_name_vchr) values (?, '0000001', '乙肝两对半')", new object[] { "U" + strKey });
            mthRun("insert into t_aid_lis_apply_unit_detail (apply_unit_id_chr, check_item_id_chr, hjalririaid_chr) values (?, ?, '0000001')", new object[] { "U" + strKey, "I" + strKey });
            mthRun("insert into t_bse_pacs_check_category (category_id_chr, hjalririaid_chr, category_name_vchr) values (?, '0000001', ?)", new object[] { "C" + strKey, "MR" + strKey });
            mthRun("insert into t_bse_pacs_check_part (part_id_chr, part_name_vchr, category_id_chr, hjalririaid_chr) values (?, '腰椎', ?, '0000001')", new object[] { "P" + strKey, "C" + strKey });
            try
            {
                global::Cp.Dict.Svc.Inf_clsCpDictSupportedSvc_Dalvaria objSvc = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictSupportedSvc_Dalvaria>();
                System.Data.DataTable dtb;
                Cp.ValueObject.clsClinic_Item_dict_VO[] objItemArr;
                Assert.True(objSvc.m_lngGetLisTypeList("0000102", out dtb, "0000001") > 0);
                Assert.Contains(dtb.Rows.Cast<System.Data.DataRow>(), dr => dr["class_name"].ToString() == "免疫" + strKey);
                Assert.True(objSvc.m_lngGetLisDicItemByLisType("K" + strKey, out objItemArr, out dtb, "0000001") > 0);
                Assert.Equal("I" + strKey, objItemArr.Single().m_strITEM_CODE);
                Assert.Equal("YGBMKY", dtb.Rows[0]["input_code"].ToString());
                Assert.True(objSvc.m_lngGetGroupItemDList("0000102", "K" + strKey, out dtb, "0000001") > 0);
                Assert.Equal("U" + strKey, dtb.Rows.Cast<System.Data.DataRow>().Single()["item_code"].ToString());
                Assert.True(objSvc.m_lngGetGroupItemDictByID("U" + strKey, out objItemArr, out dtb, "0000001") > 0);
                Assert.Equal("乙肝表面抗原", objItemArr.Single().m_strITEM_NAME);
                Assert.True(objSvc.m_lngGetCheckTypeSub("MR" + strKey, out dtb, "0000001") > 0);
                Assert.Equal("腰椎", dtb.Rows.Cast<System.Data.DataRow>().Single()["EXAM_SUBCLASS_NAME"].ToString());
                Assert.True(objSvc.m_lngGetCheckItemDict("MR" + strKey, "腰椎", out objItemArr, "0000001") > 0);
                Assert.Equal("D", objItemArr.Single().m_strITEM_CLASS);
                Assert.True(objSvc.m_lngGetCheckItemDict("MR" + strKey, "头颅平扫", out objItemArr, "0000001") > 0);
                Assert.Empty(objItemArr);
            }
            finally
            {
                mthRun("delete from t_aid_lis_apply_unit_detail where apply_unit_id_chr = ?", new object[] { "U" + strKey });
                mthRun("delete from t_aid_lis_apply_unit where apply_unit_id_chr = ?", new object[] { "U" + strKey });
                mthRun("delete from t_bse_lis_check_item where check_item_id_chr in (?, ?)", new object[] { "I" + strKey, "J" + strKey });
                mthRun("delete from t_bse_lis_check_category where check_category_id_chr = ?", new object[] { "K" + strKey });
                mthRun("delete from t_bse_pacs_check_part where part_id_chr = ?", new object[] { "P" + strKey });
                mthRun("delete from t_bse_pacs_check_category where category_id_chr = ?", new object[] { "C" + strKey });
            }
        }

        [Fact]
        public void StageLabAndExamItemsSavedByTheStageEditorAreListedForTheOrderWindowAndRemovedOneByOne()
        {
            // 087's Dalvaria stage editor adds a stage's lab items (numbered after those already there) and exam items; 088's order window
            // lists them for the stage; the editor's 删除 removes the one with that number and code.
            s_mthLoginAsAdmin();
            string strCpId = "L" + DateTime.Now.Ticks % 100000000;
            global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc_Dalvaria objRequire = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc_Dalvaria>();
            global::Cp.Dict.Svc.Inf_clsCpDictSupportedSvc_Dalvaria objQuery = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictSupportedSvc_Dalvaria>();
            try
            {
                Assert.True(objRequire.m_lngSaveLisItem(strCpId, 1, new[] { new Cp.ValueObject.clsClinic_Item_dict_VO { m_strITEM_CODE = "000001", m_strITEM_NAME = "谷丙转氨酶", m_strSamp = "血清",
                    m_strIsGroup = "1", m_strGroup = "肝功能二项", m_strEmergency = "0", m_intImportant = 1 } }, "0000001") > 0);
                Assert.True(objRequire.m_lngSaveLisItem(strCpId, 1, new[] { new Cp.ValueObject.clsClinic_Item_dict_VO { m_strITEM_CODE = "000002", m_strITEM_NAME = "谷草转氨酶", m_strSamp = "血清" } }, "0000001") > 0);
                Assert.True(objRequire.m_lngSaveCheckItem(strCpId, 1, new[] { new Cp.ValueObject.clsClinic_Item_dict_VO { m_strITEM_CODE = "P0001", m_strITEM_NAME = "胸部正位", m_strType = "DR", m_strTypeSub = "胸部正位" } }, "0000001") > 0);
                System.Data.DataTable dtb;
                Assert.True(objQuery.m_lngGetLisItemByCpNode(strCpId, 1, out dtb, "0000001") > 0);
                Assert.Equal(new[] { "1 000001 1", "2 000002 0" }, dtb.Rows.Cast<System.Data.DataRow>().Select(dr => dr["lisitemno_int"] + " " + dr["itemcode_vchr"] + " " + dr["isgroup"]));
                Assert.True(objRequire.m_lngDelCpNodeLis(strCpId, 1, 1, "000001", "0000001") > 0);
                objQuery.m_lngGetLisItemByCpNode(strCpId, 1, out dtb, "0000001");
                Assert.Equal("000002", dtb.Rows.Cast<System.Data.DataRow>().Single()["itemcode_vchr"].ToString());
                Assert.True(objQuery.m_lngGetCheckItemByCpNode(strCpId, 1, out dtb, "0000001") > 0);
                Assert.Equal("胸部正位", dtb.Rows.Cast<System.Data.DataRow>().Single()["typesub_vchr"].ToString());
                Assert.True(objRequire.m_lngDelCpNodeCheck(strCpId, 1, 1, "P0001", "0000001") > 0);
                objQuery.m_lngGetCheckItemByCpNode(strCpId, 1, out dtb, "0000001");
                Assert.Empty(dtb.Rows);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cp_lisitem where cpid_vchr = ?", strCpId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cp_checkitem where cpid_vchr = ?", strCpId);
            }
        }

        [Fact]
        public void StageEditorAddsWorkAndOrdersOneByOneGroupsAChildOrderAndTakesItOutAgain()
        {
            // 087's Dalvaria stage editor: nursing/treatment lines are added after the stage's others and removed by text; each new order is its
            // own group (next recipe number); 组 puts an order into the group above (its recipe number, sub-number 2), saving it again takes it out.
            s_mthLoginAsAdmin();
            string strCpId = "E" + DateTime.Now.Ticks % 100000000;
            global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc_Dalvaria objRequire = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc_Dalvaria>();
            Cp.Dict.Gui.clsDcl_CPMainInfo objDomain = new Cp.Dict.Gui.clsDcl_CPMainInfo();
            try
            {
                Assert.True(objRequire.m_lngAddNewNurse(strCpId, 1, new Cp.ValueObject.clsCpNurseDic_VO { strCpNurse = "一级护理" }, "0000001") > 0);
                Assert.True(objRequire.m_lngAddNewNurse(strCpId, 1, new Cp.ValueObject.clsCpNurseDic_VO { strCpNurse = "测体温" }, "0000001") > 0);
                Assert.True(objRequire.m_lngAddNewTreatment(strCpId, 1, new Cp.ValueObject.clsCpTreatDic_VO { strCpTreatMent = "血常规" }, "0000001") > 0);
                Assert.True(objRequire.m_lngDelNurse(strCpId, 1, "一级护理", "0000001") > 0);
                int intRecipe1, intRecipe2;
                string strSeq1, strSeq2;
                Assert.True(objRequire.m_lngAddOrder(strCpId, 1, new Cp.ValueObject.clsCpOrderDict_VO { m_intEXECUTETYPE_INT = 1, m_strOrderdicName = "阿莫西林胶囊", m_strORDERDICID_CHR = "0000101",
                    m_strUSE_DEC = "0.5", m_strUSEUNIT_CHR = "g", m_strRemark = "1" }, out intRecipe1, out strSeq1, "0000001") > 0);
                Assert.True(objRequire.m_lngAddOrder(strCpId, 1, new Cp.ValueObject.clsCpOrderDict_VO { m_intEXECUTETYPE_INT = 1, m_strOrderdicName = "生理盐水", m_strORDERDICID_CHR = "0000101",
                    m_strUSE_DEC = "100", m_strUSEUNIT_CHR = "ml", m_strRemark = "1" }, out intRecipe2, out strSeq2, "0000001") > 0);
                Assert.Equal(intRecipe1 + 1, intRecipe2);
                Assert.True(objDomain.m_lngUpdateChildOrder(strSeq2, new Cp.ValueObject.clsCpOrderDict_VO { m_intEXECUTETYPE_INT = 1, m_strOrderdicName = "生理盐水", m_strORDERDICID_CHR = "0000101",
                    m_strUSE_DEC = "250", m_strUSEUNIT_CHR = "ml", m_intRecipenNo = intRecipe1, m_strRemark = "2" }, 0) > 0);
                // 修改 of the group head: 临时 and the frequency go to the whole group.
                Assert.True(objDomain.m_lngUpdateOrder(strCpId, 1, intRecipe1, strSeq1, new Cp.ValueObject.clsCpOrderDict_VO { m_intEXECUTETYPE_INT = 2, m_strOrderdicName = "阿莫西林胶囊",
                    m_strORDERDICID_CHR = "0000101", m_strUSE_DEC = "0.25", m_strUSEUNIT_CHR = "g", m_strFREQID_CHR = "0002", m_strRemark = "1" }) > 0);
                System.Data.DataTable dtb;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select name_vchr, recipeno_int, remark_vchr, executetype_int, use_dec from t_cp_order where cpid_vchr = ? order by remark_vchr", out dtb, strCpId);
                Assert.Equal(new[] { "阿莫西林胶囊 " + intRecipe1 + " 1 2 0.25", "生理盐水 " + intRecipe1 + " 2 2 250" },
                    dtb.Rows.Cast<System.Data.DataRow>().Select(dr => dr[0] + " " + dr[1] + " " + dr[2] + " " + dr[3] + " " + Convert.ToDecimal(dr[4]).ToString("0.##")));
                Assert.True(objDomain.m_lngUpdateChildOrder(strSeq2, new Cp.ValueObject.clsCpOrderDict_VO { m_intEXECUTETYPE_INT = 2, m_strOrderdicName = "生理盐水", m_strORDERDICID_CHR = "0000101",
                    m_strUSE_DEC = "250", m_strUSEUNIT_CHR = "ml", m_strOrderClass = "B" }, 1) > 0);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select recipeno_int, remark_vchr from t_cp_order where orderseq_vchr = ?", out dtb, strSeq2);
                Assert.Equal((intRecipe1 + 1) + " 1", dtb.Rows[0][0] + " " + dtb.Rows[0][1]);
                Assert.True(objDomain.m_lngDelOrder(strSeq1) > 0);
                // The editor reopened reads the stage back: treatment, nursing and the one order left, with its class.
                System.Data.DataTable dtbTreat, dtbNurse;
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictSupportedSvc_Dalvaria>().m_lngCpGetAllInfoByNode(strCpId, 1, out dtbTreat, out dtb, out dtbNurse, "0000001") > 0);
                Assert.Equal("血常规", dtbTreat.Rows.Cast<System.Data.DataRow>().Single()[0].ToString());
                Assert.Equal("测体温", dtbNurse.Rows.Cast<System.Data.DataRow>().Single()[0].ToString());
                System.Data.DataRow drOrder = dtb.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("生理盐水 B 1 " + strSeq2, drOrder["name_vchr"] + " " + drOrder["orderclass_vchr"] + " " + drOrder["item_sub_no"] + " " + drOrder["orderseq_vchr"]);
            }
            finally
            {
                foreach (string strTable in new[] { "t_cp_order", "t_cp_nurse", "t_cp_treat" })
                {
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where cpid_vchr = ?", strCpId);
                }
            }
        }

        [Fact]
        public void StageLabRequestGoesToTheLabWithItsPatientsSampleAndTheExamRequestToTheExamDepartment()
        {
            // 088's 生成申请单: the checked lab items of one sample make one LIS application with its items, the patient on its sample;
            // the checked exam items of one class make one exam request (ar_common_apply) naming them as its parts.
            s_mthLoginAsAdmin();
            string strPatientId = "LQ" + DateTime.Now.Ticks % 100000000;
            global::Cp.Opr.Svc.Inf_clsCpOprDalvariaRequired_Svc objSvc = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpOprDalvariaRequired_Svc>();
            try
            {
                Assert.True(objSvc.m_lngSaveLisReq(new Cp.ValueObject.clsLabTestMaster_VO { m_strPATIENT_ID = strPatientId, m_strNAME = "李四", m_strSEX = "女", m_decAGE = 61,
                    m_strSPECIMEN = "血清", m_strREQUESTED_DATE_TIME = "2026-12-15 08:30:00", m_strORDERING_DEPT = "0000102", m_strPERFORMED_BY = "0000102", m_strTEST_CAUSE = "术前",
                    m_decPRIORITY_INDICATOR = 1 }, new System.Collections.ArrayList { new Cp.ValueObject.clsClinic_Item_dict_VO { m_strITEM_CODE = "000001", m_strITEM_NAME = "谷丙转氨酶" },
                    new Cp.ValueObject.clsClinic_Item_dict_VO { m_strITEM_CODE = "000002", m_strITEM_NAME = "谷草转氨酶" } }) > 0);
                System.Data.DataTable dtb;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select a.check_content_vchr, a.sample_type_id_chr, a.emergency_int, s.patient_name_vchr,
                    (select count(*) from t_opr_lis_app_check_item i where i.application_id_chr = a.application_id_chr) items
                    from t_opr_lis_sample s join t_opr_lis_app_sample_relation r on r.sample_id_chr = s.sample_id_chr join t_opr_lis_application a on a.application_id_chr = r.application_id_chr
                    where s.patientid_chr = ?", out dtb, strPatientId);
                System.Data.DataRow dr = dtb.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("谷丙转氨酶,谷草转氨酶 01 1 李四 2", dr[0] + " " + dr[1] + " " + dr[2] + " " + dr[3] + " " + dr[4]);
                Assert.True(objSvc.m_lngSaveCheckReq(new Cp.ValueObject.clsEXAM_MASTER_VO { m_strPATIENT_ID = strPatientId, m_strNAME = "李四", m_strSEX = "女", m_strEXAM_CLASS = "DR",
                    m_strEXAM_SUB_CLASS = "胸部正位", m_strCLIN_DIAG = "急性阑尾炎", m_strREQ_DATE_TIME = "2026-12-15 08:30:00", m_strREQ_PHYSICIAN = "系统管理员", m_strREQ_DEPT = "0000102" },
                    new System.Collections.ArrayList { new Cp.ValueObject.clsClinic_Item_dict_VO { m_strITEM_CODE = "P0001", m_strITEM_NAME = "胸部正位" } }) > 0);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select applytitle || ' ' || diagnosepart || ' ' || diagnose from ar_common_apply where patientid_chr = ?", out dtb, strPatientId);
                Assert.Equal("DR 胸部正位 急性阑尾炎", dtb.Rows.Cast<System.Data.DataRow>().Single()[0].ToString());
                // The stage's node mapping: an item requested again is kept once, with its importance.
                global::Cp.Opr.Svc.Inf_clsCpOprDalvariaSupported_Svc objSupported = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpOprDalvariaSupported_Svc>();
                for (int i = 0; i < 2; i++)
                {
                    Assert.True(objSupported.m_lngGenerateOrderEntry(strPatientId, "0000000002", 1, new System.Collections.ArrayList {
                        new Cp.ValueObject.clsCpOrderDict_VO { m_strORDERDICID_CHR = "000001", m_strOrderName = "谷丙转氨酶", m_strExecTime = "1" },
                        new Cp.ValueObject.clsCpOrderDict_VO { m_strORDERDICID_CHR = "P0001", m_strOrderName = "胸部正位", m_strExecTime = "0" } }, "0000001") > 0);
                }
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select itemname_vchr || ' ' || important_int from t_opr_cp_nodeorderentry where registerid_chr = ? order by itemcode_vchr", out dtb, strPatientId);
                Assert.Equal(new[] { "谷丙转氨酶 1", "胸部正位 0" }, dtb.Rows.Cast<System.Data.DataRow>().Select(d => d[0].ToString()));
            }
            finally
            {
                System.Action<string> mthRun = strSql => jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, strPatientId);
                mthRun(@"delete from t_opr_lis_app_check_item where application_id_chr in (select r.application_id_chr from t_opr_lis_app_sample_relation r
                    join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr where s.patientid_chr = ?)");
                mthRun(@"delete from t_opr_lis_application where application_id_chr in (select r.application_id_chr from t_opr_lis_app_sample_relation r
                    join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr where s.patientid_chr = ?)");
                mthRun("delete from t_opr_lis_app_sample_relation where sample_id_chr in (select sample_id_chr from t_opr_lis_sample where patientid_chr = ?)");
                mthRun("delete from t_opr_lis_sample where patientid_chr = ?");
                mthRun("delete from ar_common_apply where patientid_chr = ?");
                mthRun("delete from t_opr_cp_nodeorderentry where registerid_chr = ?");
            }
        }

        [Fact]
        public void RequestItemVariationsAreRecordedWithTheirTypeAndReason()
        {
            // 088's frmNodeOrderItemVariation 保存: each pathway item dropped from or added to the lab/exam requests is recorded for the stage.
            s_mthLoginAsAdmin();
            string strRegisterId = "RV" + DateTime.Now.Ticks % 100000000;
            try
            {
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpOprDalvariaRequired_Svc>().m_lngSaveOrderItemVaria(new[] {
                    new Cp.ValueObject.clsOrderItemVaria_VO { strRegisterId = strRegisterId, strCpId = "0000000002", intNowNode = 1, strOrderClass = "C", strOrderCode = "000001", strOrderName = "谷丙转氨酶",
                        strOderAddOrDel = "删除", strOrderVariaType = "病人拒绝", strOrderVariaDetail = "已查", strRecordEmp = "系统管理员", strDeptId = "0000102", strRecordDat = "2026-12-15 08:00:00" },
                    new Cp.ValueObject.clsOrderItemVaria_VO { strRegisterId = strRegisterId, strCpId = "0000000002", intNowNode = 1, strOrderClass = "D", strOrderCode = "P0001", strOrderName = "胸部正位",
                        strOderAddOrDel = "增加", strOrderVariaType = "病人拒绝", strRecordDat = "2026-12-15 08:00:00" } }, "0000001") > 0);
                System.Data.DataTable dtb;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select addordel_vchr || ' ' || ordername_vchr || ' ' || variatype_vchr from t_opr_cp_orderitemvaria where registerid_chr = ? order by seq_int", out dtb, strRegisterId);
                Assert.Equal(new[] { "删除 谷丙转氨酶 病人拒绝", "增加 胸部正位 病人拒绝" }, dtb.Rows.Cast<System.Data.DataRow>().Select(dr => dr[0].ToString()));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_cp_orderitemvaria where registerid_chr = ?", strRegisterId);
            }
        }

        [Fact]
        public void OrderClassWithoutGeneratedOrdersIsOfferedForRetroactiveSigningOnce()
        {
            // 088's frmCpOrderMark (补签, offered by 进入下一阶段/退出 of the pathway order list): of a stage's two order classes, the one whose order
            // was generated is not offered; the other is, until it is signed, after which the pathway form shows it as signed afterwards (○).
            s_mthLoginAsAdmin();
            global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objRequire = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
            global::Cp.Opr.Svc.Inf_clsCpOrderClassUpdate_Svc objClassSvc = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpOrderClassUpdate_Svc>();
            Cp.ValueObject.clsCpOrderClass_VO objDrug = new Cp.ValueObject.clsCpOrderClass_VO { strClassName = "抗生素" + DateTime.Now.Ticks % 100000, strPYCode = "KSS" };
            Cp.ValueObject.clsCpOrderClass_VO objLab = new Cp.ValueObject.clsCpOrderClass_VO { strClassName = "检验" + DateTime.Now.Ticks % 100000, strPYCode = "JY" };
            Cp.Opr.Gui.clsDcl_CpDomainOrderClass objClassDomain = new Cp.Opr.Gui.clsDcl_CpDomainOrderClass();
            foreach (Cp.ValueObject.clsCpOrderClass_VO objClass in new[] { objDrug, objLab })
            {
                Assert.True(objClassSvc.m_lngDoAddNewOrderClass(null, objClass, "0000001") > 0);
                Assert.True(objClassDomain.m_lngGetCnID(objClass.strClassName, objClass.strPYCode, out objClass.strCnid) > 0);
            }
            string strCpId = s_strPathwayWithPatient("补签路径" + DateTime.Now.Ticks % 100000000), strRegisterId = "CV" + strCpId;
            try
            {
                Assert.True(objRequire.m_lngSaveCpAllInfo(strCpId, 1, new System.Collections.Generic.List<Cp.ValueObject.clsCpNurseDic_VO>(), new System.Collections.Generic.List<Cp.ValueObject.clsCpTreatDic_VO>(),
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpOrderDict_VO> {
                        new Cp.ValueObject.clsCpOrderDict_VO { m_strORDERDICID_CHR = "0000101", m_strOrderdicName = "阿莫西林胶囊", m_intRecipenNo = 1, cnid_chr = objDrug.strCnid },
                        new Cp.ValueObject.clsCpOrderDict_VO { m_strOrderdicName = "血常规", m_intRecipenNo = 2, cnid_chr = objLab.strCnid } },
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpEmrDic_VO>(), "0000001") > 0);
                string[] strOrderIdArr;
                Assert.True(new Cp.Opr.Gui.clsDcl_CpDomainControl().m_lngAddNewOrderByGroup(out strOrderIdArr, new System.Collections.ArrayList {
                    new Ipd.ValueObject.clsBIHOrder { m_strOrderDicID = "0000101", m_strName = "阿莫西林胶囊", m_intExecuteType = 1 } }, strRegisterId, strCpId, 1) > 0);
                Cp.Opr.Gui.clsDcl_CpDomainCpCureMark objMark = new Cp.Opr.Gui.clsDcl_CpDomainCpCureMark();
                System.Data.DataTable dtOpen;
                Assert.True(objMark.m_lngGetCpOrder(strCpId, 1, strRegisterId, out dtOpen) > 0);
                System.Data.DataRow drOpen = dtOpen.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(objLab.strClassName, drOpen["classname_chr"].ToString());
                Assert.True(objMark.m_lngRetroactiveOrder(strCpId, 1, strRegisterId, new System.Collections.Generic.List<string> { drOpen["orderseq_vchr"].ToString() }, "0000001") > 0);
                Assert.True(objMark.m_lngGetCpOrder(strCpId, 1, strRegisterId, out dtOpen) > 0);
                Assert.Empty(dtOpen.Rows);
                System.Data.DataTable dtDone, dtCure, dtNurse, dtVariant;
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>().m_lngGetCpExecuteOrder(strRegisterId, strCpId, out dtDone, out dtCure, out dtNurse, out dtVariant, "0000001") > 0);
                Assert.Equal("1", dtDone.Rows.Cast<System.Data.DataRow>().Single(r => r["classname_chr"].ToString() == objLab.strClassName)["retroactive_int"].ToString());
                Assert.Equal("0", dtDone.Rows.Cast<System.Data.DataRow>().Single(r => r["classname_chr"].ToString() == objDrug.strClassName)["retroactive_int"].ToString());
            }
            finally
            {
                objRequire.m_lngCpInfoAllDel(strCpId, "0000001");
                s_mthRemovePathway(strCpId);
                foreach (string strTable in new[] { "t_opr_bih_orderchargedept", "t_opr_bih_order" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where orderid_chr in (select orderid_chr from t_opr_cp_nodeordergene where cpid_vchr = ?)", strCpId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_cp_nodeordergene where cpid_vchr = ?", strCpId);
                objClassSvc.m_lngDelOrderClass(null, objDrug, "0000001");
                objClassSvc.m_lngDelOrderClass(null, objLab, "0000001");
            }
        }

        [Fact]
        public void DoctorsPathwayListFindsOnlyTheDepartmentsPathwaysInUseWithTheirDiagnosis()
        {
            // 088's frmListCp (the in-patient doctor's pathway list): the 路径名称 box finds the department's pathways in use by name, not a stopped one
            // nor another department's; choosing one shows its ICD10 and standard diagnosis.
            s_mthLoginAsAdmin();
            global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objRequire = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
            string strName = "阑尾" + DateTime.Now.Ticks % 100000000;
            string[] strCpIdArr = new string[3];
            string[] strDeptArr = { "0000102", "0000102", "0000101" };
            for (int i = 0; i < 3; i++)
            {
                Assert.True(objRequire.m_lngAddNewCp(new Cp.ValueObject.clsCpDict_VO { m_strNAME_CHR = strName + i, m_strCpDeptID = strDeptArr[i], m_strCpICD10 = "K35.9", m_strCpDiag = "急性阑尾炎", m_intNodeCount = 1 },
                    new Cp.ValueObject.clsCpDictInFull_VO[0], new Cp.ValueObject.clsCpDictOutFull_VO[0], new[] { new Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 1, m_strCpNodeDes = "入院第1天" } },
                    new Cp.ValueObject.clsCpAlias_VO[0], ref strCpIdArr[i], "0000001") > 0);
            }
            try
            {
                Assert.True(objRequire.m_lngCpUpdateStop(strCpIdArr[1], "0000001") > 0);
                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objSvc = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                Cp.ValueObject.clsCpDict_VO[] objFoundArr;
                Assert.True(objSvc.m_lngGetCpInfo(strName, "0000102", out objFoundArr, "0000001") > 0);
                Assert.Equal(strCpIdArr[0], objFoundArr.Single().m_strCPID_CHR);
                System.Data.DataTable dtDiag;
                Assert.True(objSvc.m_lngGetCpBasicInfoDiag(objFoundArr[0].m_strCPID_CHR, out dtDiag, "0000001") > 0);
                Assert.Equal("K35.9", dtDiag.Rows[0]["icdcode_vchr"].ToString());
                Assert.Equal("急性阑尾炎", dtDiag.Rows[0]["diagnose_vchr"].ToString());
            }
            finally
            {
                foreach (string strCpId in strCpIdArr)
                    objRequire.m_lngCpInfoAllDel(strCpId, "0000001");
            }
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
            s_mthRemovePathway(strCpId);
        }

        [Fact]
        public void PathwayVariationIsRecordedListedInTheChangeReportAndRemoved()
        {
            // 088's 临床路径管理 (1474) › 录入变异信息 (frmVariationEntry): a stage's variation is kept for the patient, counted by 临床路径变异统计 (1477), and 删除 takes it away.
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("CV" + DateTime.Now.Ticks % 10000000000);
            string strRegisterId = "CV" + strCpId;
            try
            {
                global::Cp.Opr.Svc.Inf_clsCpRequired_Svc objRequired = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>();
                Cp.ValueObject.clsCpVariation_VO objVaria = new Cp.ValueObject.clsCpVariation_VO
                {
                    strRegisterID = strRegisterId, strCpId = strCpId, intCpVariationNodeNO = 1, strCpNodeName = "入院第1天", strDirection_int = 1, strVariaType = "病人拒绝",
                    strVariaEffect = "延长住院", strCpVariation = "解释后改期", strv_date = DateTime.Now, strTxtDoctor_chr = "admin"
                };
                Assert.True(objRequired.m_lngCpVariaRecordFromCpManager(new System.Collections.Generic.List<Cp.ValueObject.clsCpVariation_VO> { objVaria }, 1, "", "0000001") > 0);
                System.Data.DataTable dtRecord, dtReport;
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>().m_lngGetCpVariaRecord(strRegisterId, out dtRecord, "0000001") > 0);
                Assert.Equal("延长住院", dtRecord.Rows.Cast<System.Data.DataRow>().Single()["variaeffect_vchr"].ToString());
                string strDay = DateTime.Today.ToString("yyyy-MM-dd");
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>().m_lngGetCpChangeData(strDay + " 00:00:00", strDay + " 23:59:59", strCpId, out dtReport, "0000001") > 0);
                Assert.Equal("病人拒绝", dtReport.Rows.Cast<System.Data.DataRow>().Single()["variatype_vchr"].ToString());
                Assert.True(objRequired.m_lngCpVariaRecordFromCpManager(new System.Collections.Generic.List<Cp.ValueObject.clsCpVariation_VO> { objVaria }, 3, "", "0000001") > 0);
                clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>().m_lngGetCpVariaRecord(strRegisterId, out dtRecord, "0000001");
                Assert.Equal(0, dtRecord.Rows.Count);
            }
            finally
            {
                s_mthRemovePathway(strCpId);
            }
        }

        [Fact]
        public void PatientDropsOutOfThePathwayOnceAndIsCountedByTheDropOutReport()
        {
            // 088's 临床路径管理 (1474) › 退出临床路径 (frmDropOutReason): the patient leaves with type and reason, a second drop-out is refused, 临床路径退出统计 (1481) lists him.
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("CD" + DateTime.Now.Ticks % 10000000000);
            string strRegisterId = "CV" + strCpId;
            try
            {
                global::Cp.Opr.Svc.Inf_clsCpRequired_Svc objRequired = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>();
                Cp.ValueObject.clsOutDetailInfo_VO objOut = new Cp.ValueObject.clsOutDetailInfo_VO { strRegisterId = strRegisterId, strCpId = strCpId, intIsVariation = 1, dtmOutCpDat = DateTime.Now };
                Assert.True(objRequired.m_lngCpDropOut(strRegisterId, strCpId, "家属要求转院", "A.病人／家属因素", 0, objOut, new System.Collections.ArrayList(), "0000001") > 0);
                Assert.True(objRequired.m_lngCpDropOut(strRegisterId, strCpId, "再次退出", "A.病人／家属因素", 0, objOut, new System.Collections.ArrayList(), "0000001") < 0);
                System.Data.DataTable dtReport;
                string strDay = DateTime.Today.ToString("yyyy-MM-dd");
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>().m_lngGetCpDropOutData(strDay + " 00:00:00", strDay + " 23:59:59", strCpId, out dtReport, "0000001") > 0);
                Assert.Single(dtReport.Rows);
            }
            finally
            {
                s_mthRemovePathway(strCpId);
            }
        }

        [Fact]
        public void StageNursingWorkIsSignedOnceAndShownAsDoneBesideTheOpenTreatment()
        {
            // 088's 临床路径管理 (1474) › 护理工作记录 signs the stage's nursing work (a second signing is refused), 工作执行情况 lists it done and the stage's treatment still open, 临床路径表单 ticks it.
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("CN" + DateTime.Now.Ticks % 10000000000);
            string strRegisterId = "CV" + strCpId;
            try
            {
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>().m_lngSaveCpAllInfo(strCpId, 1,
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpNurseDic_VO> { new Cp.ValueObject.clsCpNurseDic_VO { intCpNurseNodeNO = 1, strCpId = strCpId, strCpNurse = "测生命体征" } },
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpTreatDic_VO> { new Cp.ValueObject.clsCpTreatDic_VO { intCpTreatNodeNO = 1, strCpId = strCpId, strCpTreatMent = "血常规" } },
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpOrderDict_VO>(), new System.Collections.Generic.List<Cp.ValueObject.clsCpEmrDic_VO>(), "0000001") > 0);
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>().m_lngInsertCpExecuteProcess(new Cp.ValueObject.clsCpExecuteProcess_VO
                {
                    strRegsiterId = strRegisterId, strCpId = strCpId, intCpNode = 1, intNowFlag = 1, strDoctorId = "0000001"
                }, "0000001") > 0);
                global::Cp.Opr.Svc.Inf_clsCpOrderClassQuery_Svc objQuery = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpOrderClassQuery_Svc>();
                System.Collections.Generic.List<string> lstWork = new System.Collections.Generic.List<string> { "测生命体征" };
                bool blnSigned;
                Assert.True(objQuery.m_lngCpNurseWorkAlive(null, strCpId, 1, strRegisterId, out blnSigned, ref lstWork, "0000001") > 0);
                Assert.False(blnSigned);
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpOrderClassUpdate_Svc>().m_lngDoAddNewNurseWork(null, strCpId, 1, strRegisterId, lstWork, "0000001", "0000001") > 0);
                objQuery.m_lngCpNurseWorkAlive(null, strCpId, 1, strRegisterId, out blnSigned, ref lstWork, "0000001");
                Assert.True(blnSigned);
                System.Data.DataTable dtCure, dtNurse, dtOpenCure, dtOpenNurse;
                Assert.True(objQuery.m_lngGetCpWorkExcute(null, strCpId, strRegisterId, out dtCure, out dtNurse, "0000001") > 0);
                Assert.Equal("测生命体征", dtNurse.Rows.Cast<System.Data.DataRow>().Single()[3].ToString());
                Assert.Equal(0, dtCure.Rows.Count);
                Assert.True(objQuery.m_lngGetCpWorkExcuteNo(null, strCpId, strRegisterId, out dtOpenCure, out dtOpenNurse, "0000001") > 0);
                Assert.Equal("血常规", dtOpenCure.Rows.Cast<System.Data.DataRow>().Single()[1].ToString());
                Assert.Equal(0, dtOpenNurse.Rows.Count);
                // 临床路径表单: the pathway's stages, and the signed nursing work ticked for its stage.
                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc objForm = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                System.Data.DataTable dtPatient, dtCp, dtProcess, dtVaria, dtVaria2, dtNode, dtOrder, dtVariant;
                Assert.True(objForm.m_lngGetCpAndPatientInfoForReport(strRegisterId, strCpId, out dtPatient, out dtCp, out dtProcess, out dtVaria, out dtVaria2, out dtNode, "0000001") > 0);
                Assert.Equal("入院第1天", dtNode.Rows.Cast<System.Data.DataRow>().Single()["nodedec_vchr"].ToString());
                Assert.True(objForm.m_lngGetCpExecuteOrder(strRegisterId, strCpId, out dtOrder, out dtCure, out dtNurse, out dtVariant, "0000001") > 0);
                Assert.Equal("1", dtNurse.Rows.Cast<System.Data.DataRow>().Single(r => r["nurse_vchr"].ToString() == "测生命体征")["nursenodeno_int"].ToString());
                Assert.Equal(0, dtCure.Rows.Count);
            }
            finally
            {
                s_mthRemovePathway(strCpId);
            }
        }

        [Fact]
        public void PathwayChargeReportAveragesItsPatientsCharges()
        {
            // 088's 临床路径费用统计 (row 1478): the average in-patient charge of the pathway's patients who entered it in the period (one with 100 + 200, one with none: 150).
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("CF" + DateTime.Now.Ticks % 10000000000);
            string strRegisterId = "CV" + strCpId;
            try
            {
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>().m_lngSaveCpPatient(new Cp.ValueObject.clsCpPatient_VO
                {
                    strRegisterID = "CW" + strCpId, strCpID = strCpId, strPatientID = "0000000002", strDoctorID = "0000001", strDeptID = "0000102", dtmInCp = DateTime.Now
                }, "0000001") > 0);
                foreach (decimal decMoney in new[] { 100m, 200m })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, totalmoney_dec) values (?, '0000001', ?, ?)",
                        strRegisterId + decMoney, strRegisterId, decMoney);
                System.Data.DataTable dtReport;
                string strDay = DateTime.Today.ToString("yyyy-MM-dd");
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>().m_lngGetCpChargedData(strDay + " 00:00:00", strDay + " 23:59:59", strCpId, out dtReport, "0000001") > 0);
                Assert.Equal(150m, Convert.ToDecimal(dtReport.Rows.Cast<System.Data.DataRow>().Single()[0]));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strRegisterId);
                s_mthRemovePathway(strCpId);
            }
        }

        [Fact]
        public void PathwayCureAndDeathReportsCountItsDischargedPatients()
        {
            // 088's 临床路径治愈率统计 (1479) and 临床路径死亡率统计 (1480): of the pathway's two patients discharged today one is cured (出院方式 1) and one died (4).
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("CR" + DateTime.Now.Ticks % 10000000000);
            try
            {
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>().m_lngSaveCpPatient(new Cp.ValueObject.clsCpPatient_VO
                {
                    strRegisterID = "CW" + strCpId, strCpID = strCpId, strPatientID = "0000000002", strDoctorID = "0000001", strDeptID = "0000102", dtmInCp = DateTime.Now
                }, "0000001") > 0);
                foreach (string strRegister in new[] { "CV", "CW" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, type_int, status_int, outhjalriria_dat) values (?, ?, '0000001', ?, 1, ?)",
                        strRegister + strCpId, strRegister + strCpId, strRegister == "CV" ? 1 : 4, DateTime.Now);
                string strDay = DateTime.Today.ToString("yyyy-MM-dd");
                System.Data.DataTable dtCure, dtDeath;
                global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc objRpt = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>();
                Assert.True(objRpt.m_lngGetCpCureRateData(strDay + " 00:00:00", strDay + " 23:59:59", strCpId, out dtCure, "0000001") > 0);
                System.Data.DataRow drCure = dtCure.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("1", drCure["zyrs"].ToString());
                Assert.Equal(50m, Convert.ToDecimal(drCure["zyl"]));
                Assert.True(objRpt.m_lngGetCpDeathPerData(strDay + " 00:00:00", strDay + " 23:59:59", strCpId, out dtDeath, "0000001") > 0);
                System.Data.DataRow drDeath = dtDeath.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("2", drDeath["numbers"].ToString());
                Assert.Equal("50.00%", drDeath["percents"].ToString());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where leaveid_chr in (?, ?)", "CV" + strCpId, "CW" + strCpId);
                s_mthRemovePathway(strCpId);
            }
        }

        [Fact]
        public void SingleDiseaseMonthReportSumsThePathwaysPatientsAndTheDropOutsComplication()
        {
            // 088's 单病种月报表 (1484) and 临床路径出院并发症统计 (1482): of two patients entered today, one is discharged cured after 4 days with
            // 10.00 of drugs and 5.00 of other charges, the other leaves the pathway with a hospital infection and one complication.
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("SD" + DateTime.Now.Ticks % 10000000000), strCV = "CV" + strCpId, strCW = "CW" + strCpId;
            global::Cp.Opr.Svc.Inf_clsCpRequired_Svc objRequired = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>();
            try
            {
                Assert.True(objRequired.m_lngSaveCpPatient(new Cp.ValueObject.clsCpPatient_VO
                {
                    strRegisterID = strCW, strCpID = strCpId, strPatientID = "0000000002", strDoctorID = "0000001", strDeptID = "0000102", dtmInCp = DateTime.Now
                }, "0000001") > 0);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatient_dat) values (?, '0000001', ?)", strCV, DateTime.Today.AddDays(-4));
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, type_int, status_int, outhjalriria_dat) values (?, ?, '0000001', 1, 1, ?)", strCV, strCV, DateTime.Today);
                foreach (string strItem in new[] { "0000101", "C04913870" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, chargeitemid_chr, totalmoney_dec, create_dat) values (?, '0000001', ?, ?, ?, ?)",
                        (strItem == "0000101" ? "P1" : "P2") + strCpId, strCV, strItem, strItem == "0000101" ? 10m : 5m, DateTime.Now);
                Assert.True(objRequired.m_lngCpDropOut(strCW, strCpId, "感染", "B", 1, new Cp.ValueObject.clsOutDetailInfo_VO { intIsVariation = 1, intIsInfection = 1, intIsComplications = 1, dtmOutCpDat = DateTime.Now },
                    new System.Collections.ArrayList { "切口感染" }, "0000001") > 0);
                string strDay = DateTime.Today.ToString("yyyy-MM-dd");
                Cp.ValueObject.clsSingleDiseaseRpt_VO objRpt;
                string strDept;
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>().m_lngSingleDiseaseRptMonth(strDay + " 00:00:00", strDay + " 23:59:59", strCpId, out objRpt, out strDept, "0000001") > 0);
                Assert.Equal(new[] { "2", "0", "1", "4.0", "100.00%", "50.00%", "7.50", "5.00", "切口感染", "50.00%" },
                    new[] { objRpt.strJrljhzzrcs, objRpt.strWcljrcs, objRpt.strCxbyhzs, objRpt.strPjzyr, objRpt.strZyl, objRpt.strYygrl, objRpt.strCjzfy, objRpt.strCjzyf, objRpt.strBfz1, objRpt.strBfzbl1 });
                System.Data.DataTable dtComplication;
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>().m_lngGetCpOutComplicationData(strDay + " 00:00:00", strDay + " 23:59:59", strCpId, out dtComplication, "0000001") > 0);
                Assert.Equal("1", dtComplication.Rows.Cast<System.Data.DataRow>().Single(r => r["complication_vchr"].ToString() == "切口感染")["numbers"].ToString());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strCV);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where leaveid_chr = ?", strCV);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strCV);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_cp_complication where cpid_vchr = ?", strCpId);
                s_mthRemovePathway(strCpId);
            }
        }

        [Fact]
        public void VariationExportListsOnlyTheChargesMadeWhileThePatientWasAtTheStage()
        {
            // 088's 录入变异信息 › 导出 (frmVariationEntry.ExportToExcel): the charges of the stage run from entering it to entering the next one.
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("EX" + DateTime.Now.Ticks % 10000000000), strCV = "CV" + strCpId;
            DateTime dtmStage1 = DateTime.Now.AddHours(-3);
            global::Cp.Opr.Svc.Inf_clsCpRequired_Svc objRequired = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>();
            try
            {
                for (int intNode = 1; intNode <= 2; intNode++)
                {
                    Assert.True(objRequired.m_lngInsertCpExecuteProcess(new Cp.ValueObject.clsCpExecuteProcess_VO { strRegsiterId = strCV, strCpId = strCpId, intCpNode = intNode, strDoctorId = "0000001",
                        dtmCpIndate = dtmStage1.AddHours(intNode - 1) }, "0000001") > 0);
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, chargeitemname_chr, totalmoney_dec, create_dat) values (?, '0000001', ?, ?, ?, ?)",
                        "P" + intNode + strCpId, strCV, "项目" + intNode, 5m * intNode, dtmStage1.AddHours(intNode - 1).AddMinutes(10));
                }
                System.Data.DataTable dtCharge;
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>().m_lngGetCpChargedPatientData(strCV, strCpId, 1, out dtCharge, "0000001") > 0);
                Assert.Equal("项目1", dtCharge.Rows.Cast<System.Data.DataRow>().Single()["chargeitemname_chr"].ToString());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strCV);
                s_mthRemovePathway(strCpId);
            }
        }

        /// <summary>A one-stage pathway of its own with one patient (register "CV" + pathway id) in it.</summary>
        [Fact]
        public void PathwayDischargeReportListsThePeriodsPatientStillOnThePathway()
        {
            // 088's 临床路径出院情况统计 (row 1483): a patient who entered the pathway in the period is listed with it, neither dropped out nor finished.
            s_mthLoginAsAdmin();
            string strName = "CO" + DateTime.Now.Ticks % 10000000000;
            string strCpId = s_strPathwayWithPatient(strName);
            try
            {
                System.Data.DataTable dtReport;
                string strDay = DateTime.Today.ToString("yyyy-MM-dd");
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>().m_lngGetCpOutInfoData(strDay + " 00:00:00", strDay + " 23:59:59", strCpId, out dtReport, "0000001") > 0);
                System.Data.DataRow dr = dtReport.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(strName, dr["cpname_vchr"].ToString());
                Assert.Equal("否", dr["dropout"].ToString());
                Assert.Equal("否", dr["finished"].ToString());
            }
            finally
            {
                s_mthRemovePathway(strCpId);
            }
        }
        private static string s_strPathwayWithPatient(string p_strName)
        {
            string strCpId = string.Empty;
            Assert.True(clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>().m_lngAddNewCp(new Cp.ValueObject.clsCpDict_VO { m_strNAME_CHR = p_strName, m_intNodeCount = 1 },
                new Cp.ValueObject.clsCpDictInFull_VO[0], new Cp.ValueObject.clsCpDictOutFull_VO[0], new[] { new Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 1, m_strCpNodeDes = "入院第1天" } },
                new Cp.ValueObject.clsCpAlias_VO[0], ref strCpId, "0000001") > 0);
            Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>().m_lngSaveCpPatient(new Cp.ValueObject.clsCpPatient_VO
            {
                strRegisterID = "CV" + strCpId, strCpID = strCpId, strPatientID = "0000000001", strDoctorID = "0000001", strDeptID = "0000102", dtmInCp = DateTime.Now
            }, "0000001") > 0);
            return strCpId;
        }

        private static void s_mthRemovePathway(string p_strCpId)
        {
            foreach (string strTable in new[] { "t_opr_cp_workmark", "t_opr_cp_variation", "t_opr_cp_executeprocess", "t_opr_cp_patient", "t_cp_nurse", "t_cp_treat", "t_cp_node", "t_cp_main" })
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where cpid_vchr = ?", p_strCpId);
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
        public void ChildRegisteredForTheChildPagesHasItsHealthCheckListed()
        {
            // 075's 儿童健康检查 (row 0625): 新增档案 registers the child under the chosen community's region code with the user as 建档医生
            // (so the resident searches find it); 新增 saves a health check, which the page lists for the child.
            s_mthLoginAsAdmin();
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objSvc = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            string strCode, strPatientId;
            int intSeqId;
            Assert.True(objSvc.m_lngInsertInhabitantRecord(null, new clsInhabitantRecord_VO
            {
                m_strINHABITANTNAME_VCHR = "儿童" + DateTime.Now.Ticks % 100000, m_strSEX_VCHR = "男", m_dtmBIRTHDATE_DAT = new DateTime(2025, 6, 1), m_strCOMMUNITYCODE_CHR = "010101",
                m_strREGIONALISM_VCHR = "440106001001", m_strCREATEDOCTORID_CHR = "0000001", m_strFATHERNAME_VCHR = "ZhaoLiu"
            }, "0000001", out strCode, out intSeqId, out strPatientId) > 0);
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ objChildSvc = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            long lngSeqId = 0;
            try
            {
                Assert.StartsWith("440106001001", strCode);
                Assert.True(objChildSvc.m_lngInsertChildHealthRecord(null, new clsChildHealthChecked_VO
                {
                    m_strInhabitantCode_chr = strCode, m_strCheckedDate_dat = DateTime.Today.ToString("yyyy-MM-dd"), m_strCheckedAge = "18", m_dblAvoirdupois_int = 9.5, m_intStature_int = 75, m_strCheckDoctorID = "0000001"
                }, out lngSeqId) > 0);
                clsChildHealthChecked_VO[] objReadArr;
                Assert.True(objChildSvc.m_lngGetChildHealthRecords(null, strCode, out objReadArr) > 0);
                clsChildHealthChecked_VO objRead = objReadArr.Single();
                Assert.Equal(lngSeqId, objRead.m_lngSeqId);
                Assert.Equal(9.5, objRead.m_dblAvoirdupois_int);
                Assert.Equal(75, objRead.m_intStature_int);
                // 0629 新生儿家庭访视's 历次健康检查记录 reads the same check (saved with no next date) through the _gb query.
                Assert.True(objChildSvc.m_lngGetChildHealthRecords_gb(null, strCode, out objReadArr) > 0);
                Assert.Equal(lngSeqId, objReadArr.Single().m_lngSeqId);
            }
            finally
            {
                if (lngSeqId > 0) objChildSvc.m_lngDelChildHealthRecord(null, lngSeqId);
                foreach (string strTable in new[] { "t_cs_inhabitantrecord_history", "t_cs_inhabitantrecord_new" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inhabitantcode_chr = ?", strCode);
                foreach (string strTable in new[] { "t_bse_patientcard", "t_bse_patient", "t_bse_patientidx" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where patientid_chr = ?", strPatientId);
            }
        }
        [Fact]
        public void CheckPlanTakesItsTypesDefaultItemsAndKeepsEachResidentsResults()
        {
            // 062's 体检计划 (row 0601) saves a plan of a check type with its residents and the type's default items; 体检结果录入 (0602)
            // keeps a resident's result per item, read back with the item's name for the plan.
            s_mthLoginAsAdmin();
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objSvc = clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            string strPlanId;
            Assert.True(objSvc.m_lngInsertCheckScheme(null, new clsCheckScheme_VO
            {
                m_strCheckArea_vchr = "010101", m_strStartDat_dat = "2026-12-20", m_strEndDat_dat = "2026-12-31", m_strNotifyDat_dat = "2026-12-16",
                m_strCheckAddress_vchr = "Community clinic", m_strCheckType_chr = "01", m_strDutyDoctorID_chr = "0000001"
            }, out strPlanId) > 0);
            try
            {
                clsCheckSchemeItem_VO[] objTypeItemArr;
                Assert.True(objSvc.m_lngGetCheckTypeItem(null, "01", out objTypeItemArr) > 0);
                Assert.Equal(new[] { 1, 2 }, objTypeItemArr.Select(o => o.m_intItemId_int).OrderBy(i => i).ToArray());
                foreach (clsCheckSchemeItem_VO objItem in objTypeItemArr) objItem.m_strCheckSchemeId_chr = strPlanId;
                long[] lngSeqIdArr;
                Assert.True(objSvc.m_lngSaveSchemeCheckItemByArr(null, objTypeItemArr, out lngSeqIdArr) > 0);
                Assert.True(objSvc.m_lngSaveSchemeMemberByArr(null, new[] { new clsCheckInhabitant_VO { m_strInhabitantId_vchr = "44010600100100010", m_strCheckSchemeId_chr = strPlanId, m_strCheckType_chr = "01" } }) > 0);
                Assert.True(objSvc.m_lngSaveCheckMemberDetialArr(null, new[]
                {
                    new clsCheckDetial_VO { m_strInhabitantId = "44010600100100010", m_strCheckSchemeId_chr = strPlanId, m_strItemId_chr = "1", m_strCheckedresult_vchr = "130/85" },
                    new clsCheckDetial_VO { m_strInhabitantId = "44010600100100010", m_strCheckSchemeId_chr = strPlanId, m_strItemId_chr = "2", m_strCheckedresult_vchr = "70" }
                }) > 0);
                System.Data.DataTable dtResult;
                Assert.True(objSvc.m_lngGetCheckedDetial(null, strPlanId, out dtResult) > 0);
                Assert.Equal(new[] { "血压:130/85", "体重:70" }, dtResult.Rows.Cast<System.Data.DataRow>().Select(r => r["itemname_vchr"] + ":" + r["checkedresult_vchr"]).ToArray());
            }
            finally
            {
                foreach (string strTable in new[] { "t_cs_checkresultdetial", "t_cs_checkinhabitant", "t_cs_checkschemeitem", "t_cs_checkscheme" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where checkschemeid_chr = ?", strPlanId);
            }
        }
        [Fact]
        public void CheckPlanQueryByTwoDiseasesListsOnlyPlansWithAResidentOfOneOfThem()
        {
            // 062's 体检计划查询 finds plans by their residents' diseases: a plan whose residents have none of the named diseases stays out.
            s_mthLoginAsAdmin();
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objSvc = clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            string[] strPlanIdArr = new string[2];
            for (int i = 0; i < strPlanIdArr.Length; i++)
                Assert.True(objSvc.m_lngInsertCheckScheme(null, new clsCheckScheme_VO
                {
                    m_strCheckArea_vchr = "010101", m_strStartDat_dat = "2026-12-20", m_strEndDat_dat = "2026-12-31", m_strNotifyDat_dat = "2026-12-16",
                    m_strCheckAddress_vchr = "Community clinic", m_strCheckType_chr = "01", m_strDutyDoctorID_chr = "0000001"
                }, out strPlanIdArr[i]) > 0);
            try
            {
                Assert.True(objSvc.m_lngSaveSchemeMemberByArr(null, new[]
                {
                    new clsCheckInhabitant_VO { m_strInhabitantId_vchr = "44010600100100010", m_strCheckSchemeId_chr = strPlanIdArr[0], m_strCheckType_chr = "01", m_strDiseaseName_vchr = "冠心病" },
                    new clsCheckInhabitant_VO { m_strInhabitantId_vchr = "44010600100100010", m_strCheckSchemeId_chr = strPlanIdArr[1], m_strCheckType_chr = "01", m_strDiseaseName_vchr = "糖尿病" }
                }) > 0);
                System.Data.DataTable dtPlan;
                Assert.True(objSvc.m_lngCheckSchemeQuery(null, "2026-12-01", "2027-01-31", null, null, new[] { "高血压", "冠心病" }, out dtPlan) > 0);
                Assert.Equal(new[] { strPlanIdArr[0] }, dtPlan.Rows.Cast<System.Data.DataRow>().Select(r => r["checkschemeid_chr"].ToString()).Where(s => strPlanIdArr.Contains(s)).ToArray());
            }
            finally
            {
                foreach (string strPlanId in strPlanIdArr)
                    foreach (string strTable in new[] { "t_cs_checkinhabitant", "t_cs_checkscheme" })
                        jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where checkschemeid_chr = ?", strPlanId);
            }
        }
        [Fact]
        public void NewCheckItemsOfAPlanAndOfACheckTypeHandBackTheIdsTheyAreStoredUnder()
        {
            // 062's 设置体检项目 and 自定义体检类型 keep each saved item row's id, by which a later change or removal reaches the stored row.
            s_mthLoginAsAdmin();
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objSvc = clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            string strPlanId;
            Assert.True(objSvc.m_lngInsertCheckScheme(null, new clsCheckScheme_VO
            {
                m_strCheckArea_vchr = "010101", m_strStartDat_dat = "2026-12-20", m_strEndDat_dat = "2026-12-31", m_strNotifyDat_dat = "2026-12-16",
                m_strCheckAddress_vchr = "Community clinic", m_strCheckType_chr = "01", m_strDutyDoctorID_chr = "0000001"
            }, out strPlanId) > 0);
            try
            {
                long[] lngPlanSeqIdArr, lngTypeSeqIdArr;
                Assert.True(objSvc.m_lngSaveSchemeCheckItemByArr(null, new[]
                {
                    new clsCheckSchemeItem_VO { m_strCheckSchemeId_chr = strPlanId, m_intItemId_int = 1, m_intPrintOrder_int = 1 },
                    new clsCheckSchemeItem_VO { m_strCheckSchemeId_chr = strPlanId, m_intItemId_int = 2, m_intPrintOrder_int = 2 }
                }, out lngPlanSeqIdArr) > 0);
                System.Data.DataTable dtStored;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select seqid_int, itemid_int from t_cs_checkschemeitem where checkschemeid_chr = ? order by printorder_int", out dtStored, strPlanId);
                Assert.Equal(dtStored.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt64(r["seqid_int"])).ToArray(), lngPlanSeqIdArr);

                CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeServ objTypeSvc = clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeServ>();
                Assert.True(objTypeSvc.m_lngInsertCustomDefItemByArr(null, new[]
                {
                    new clsCustomDefaultCheckItem { m_strCheckType_chr = "990084", m_strItemId_chr = "2", m_intPrintOrder_int = 9 }
                }, out lngTypeSeqIdArr) > 0);
                Assert.NotNull(lngTypeSeqIdArr);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select itemid_int, printorder_int from t_cs_customdefault where seqid_int = ?", out dtStored, lngTypeSeqIdArr[0]);
                Assert.Equal("2:9", dtStored.Rows.Cast<System.Data.DataRow>().Select(r => r["itemid_int"] + ":" + r["printorder_int"]).Single());
            }
            finally
            {
                foreach (string strTable in new[] { "t_cs_checkschemeitem", "t_cs_checkscheme" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where checkschemeid_chr = ?", strPlanId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_customdefault where checktype_chr = ?", "990084");
            }
        }
        [Fact]
        public void ChronicDiseaseTypeKeepsTheIcdCodesMappedToItUntilRemoved()
        {
            // 064's 慢病病种维护 (row 0609): an ICD code moved under a chronic-disease type is saved (kind 2) and listed for that type,
            // and removed again by its sequence id.
            s_mthLoginAsAdmin();
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ objSvc = clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            long[] lngSeqIdArr;
            Assert.True(objSvc.m_lngInsertInfectionICDCode(null, new[]
            {
                new clsInfectionICD_VO { m_lngInfectiondesease_int = 11304, m_lngICDId_int = 1, m_strICDCode_vchr = "J00-J99", m_strICDName_vchr = "呼吸系统疾病", m_strDeseaseType_chr = "2" }
            }, out lngSeqIdArr, "0000001") > 0);
            System.Data.DataTable dtMapped;
            Assert.True(objSvc.m_lngGetInfectionICDCode(null, "2", out dtMapped, "0000001") > 0);
            Assert.Contains(dtMapped.Rows.Cast<System.Data.DataRow>(), r => Convert.ToInt64(r["seqid_int"]) == lngSeqIdArr[0] && r["icdcode_vchr"].ToString() == "J00-J99" && Convert.ToInt64(r["infectiondesease_int"]) == 11304);
            Assert.True(objSvc.m_lngDelInsertInfectionICDCode(null, lngSeqIdArr, "0000001") > 0);
            Assert.True(objSvc.m_lngGetInfectionICDCode(null, "2", out dtMapped, "0000001") > 0);
            Assert.DoesNotContain(dtMapped.Rows.Cast<System.Data.DataRow>(), r => Convert.ToInt64(r["seqid_int"]) == lngSeqIdArr[0]);
        }
        [Fact]
        public void ReferralOutIsListedForTheResidentUntilVoided()
        {
            // 070's 双向转诊(转出) (row 0618): a referral written for a resident is listed for him (the page's 转诊日期 list) until it is voided.
            s_mthLoginAsAdmin();
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ objSvc = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ>();
            string strResident = "R" + DateTime.Now.Ticks % 100000000;
            int intSeqId;
            Assert.True(objSvc.m_lngInsertTransferDiagnosisOutRecord(null, new clsTransferDiagnosisOut_VO
            {
                m_strINHABITANTCODE_CHR = strResident, m_strCBYX_VCHR = "Suspected pneumonia", m_strORGANNAME2_VCHR = "示范医院", m_strTRANSFERDOCTORID_VCHR = "0000001",
                m_dtmRECORDDATE_DAT = DateTime.Today, m_strCREATEDOCTORID_CHR = "0000001"
            }, out intSeqId) > 0);
            clsTransferDiagnosisOut_VO[] objListArr;
            Assert.True(objSvc.m_lngGetTransferDiagnosisOutRecords(null, strResident, out objListArr) > 0);
            Assert.Equal("Suspected pneumonia", objListArr.Single().m_strCBYX_VCHR);
            Assert.True(objSvc.m_lngDelTransferDiagnosisOutRecord(null, intSeqId, "0000001") > 0);
            objSvc.m_lngGetTransferDiagnosisOutRecords(null, strResident, out objListArr);
            Assert.True(objListArr == null || objListArr.Length == 0);
        }
        [Fact]
        public void ReceptionRecordIsChangedByASecondSaveAndKeepsItsHistory()
        {
            // 070's 接诊记录 (row 0620): the first save inserts the resident's record; a second save of the loaded record changes its text and writes a history row.
            s_mthLoginAsAdmin();
            CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ objSvc = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ>();
            string strResident = "R" + DateTime.Now.Ticks % 100000000;
            int intSeqId;
            Assert.True(objSvc.m_lngInsertReceiveExamineRecord(null, new clsReceiveExamineRecord
            {
                m_strINHABITANTCODE_CHR = strResident, m_dtmRECEIVEDATE_DAT = DateTime.Today, m_strCREATEDOCTORID_CHR = "0000001"
            }, "0000001", out intSeqId) > 0);
            try
            {
                clsReceiveExamineRecord[] objReadArr;
                Assert.True(objSvc.m_lngGetReceiveExamineRecords(null, strResident, out objReadArr) > 0);
                clsReceiveExamineRecord objLoaded = objReadArr.Single();
                Assert.Equal(intSeqId, objLoaded.m_intSEQID_INT);
                System.Data.DataTable dtHistory;
                Assert.True(objSvc.m_lngGetReceiveExamineRecordHistory(null, intSeqId.ToString(), out dtHistory) > 0);
                int intHistoryRows = dtHistory.Rows.Count;
                objLoaded.m_strZGZL_VCHR = "Cough 3 days";
                objLoaded.m_strMODIFYUSERID_CHR = "0000001";
                Assert.True(objSvc.m_lngUpdateReceiveExamineRecord(null, objLoaded) > 0);
                Assert.True(objSvc.m_lngGetReceiveExamineRecords(null, strResident, out objReadArr) > 0);
                // 086's list query gives the record once per history row (first-commit SQL): each row holds the changed text.
                Assert.All(objReadArr, r => Assert.Equal("Cough 3 days", r.m_strZGZL_VCHR));
                Assert.True(objSvc.m_lngGetReceiveExamineRecordHistory(null, intSeqId.ToString(), out dtHistory) > 0);
                Assert.Equal(intHistoryRows + 1, dtHistory.Rows.Count);
            }
            finally
            {
                objSvc.m_lngDelReceiveExamineRecord(null, intSeqId, "0000001");
                foreach (string strTable in new[] { "t_cs_receiverecord_history", "t_cs_receiveexaminerecord" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inhabitantcode_chr = ?", strResident);
            }
        }
        [Fact]
        public void WomansGynaecologicalCheckIsSavedChangedAndReadBackUntilDeleted()
        {
            // 075's 妇女特殊保健 (row 0628), page 妇科普查: the chosen woman's check is saved, read back when she is chosen again (the 检查记录 list), changed and deleted.
            s_mthLoginAsAdmin();
            CommunityModule_MCHServerIWcf.Inf_clsWomenHealthServ objSvc = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsWomenHealthServ>();
            string strWoman = "W" + DateTime.Now.Ticks % 100000000;
            long lngSeqId;
            Assert.True(objSvc.m_lngInsertWomenExamineInfo(null, out lngSeqId, new clsWomanExamineInfo_VO
            {
                m_strINHABITANTCODE_CHR = strWoman, m_intSTATUS_INT = 1, m_strCHECKDATE_DAT = "2026-12-14", m_strNOWSICK_VCHR = "Discharge", m_strSYMPTOM_CHR = "Pelvic pain"
            }) > 0);
            clsWomanExamineInfo_VO[] objReadArr;
            Assert.True(objSvc.m_lngSelectWomenExamineInfo(null, strWoman, out objReadArr) > 0);
            clsWomanExamineInfo_VO objRead = objReadArr.Single();
            Assert.Equal(lngSeqId, objRead.m_lngSEQID_int);
            Assert.Equal(new DateTime(2026, 12, 14), DateTime.Parse(objRead.M_strCheckDat));
            Assert.Equal("Pelvic pain", objRead.m_strSYMPTOM_CHR);
            objRead.m_strFIRSTDIAGNOSE_VCHR = "Cervicitis";
            Assert.True(objSvc.m_lngModifyWomenExamine(null, objRead) > 0);
            Assert.True(objSvc.m_lngSelectWomenExamineInfo(null, strWoman, out objReadArr) > 0);
            Assert.Equal("Cervicitis", objReadArr.Single().m_strFIRSTDIAGNOSE_VCHR);
            Assert.True(objSvc.m_lngDelWomenExamine(null, (int)lngSeqId) > 0);
            objSvc.m_lngSelectWomenExamineInfo(null, strWoman, out objReadArr);
            Assert.True(objReadArr == null || objReadArr.Length == 0);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_womenexamineinfo where inhabitantcode_chr = ?", strWoman);
        }
        [Fact]
        public void ReferralBackIsListedForTheResidentWithItsResultsUntilVoided()
        {
            // 070's 双向转诊(回转) (row 0617): a referral back written for a resident is listed for him (转诊日期) with its results until it is voided.
            s_mthLoginAsAdmin();
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ objSvc = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ>();
            string strResident = "R" + DateTime.Now.Ticks % 100000000;
            int intSeqId;
            Assert.True(objSvc.m_lngInsertTransferDiagnosisInRecord(null, new clsTransferDiagnosisIn_VO
            {
                m_strINHABITANTCODE_CHR = strResident, m_strZYJCJG_VCHR = "CT clear", m_strZLJG_VCHR = "Home rest", m_strORGANNAME2_VCHR = "示范医院",
                m_strTRANSFERDOCTORID_VCHR = "0000001", m_dtmRECORDDATE_DAT = DateTime.Today, m_strCREATEDOCTORID_CHR = "0000001"
            }, out intSeqId) > 0);
            clsTransferDiagnosisIn_VO[] objListArr;
            Assert.True(objSvc.m_lngGetTransferDiagnosisInRecords(null, strResident, out objListArr) > 0);
            Assert.Equal("CT clear", objListArr.Single().m_strZYJCJG_VCHR);
            Assert.Equal("Home rest", objListArr.Single().m_strZLJG_VCHR);
            Assert.True(objSvc.m_lngDelTransferDiagnosisInRecord(null, intSeqId, "0000001") > 0);
            objSvc.m_lngGetTransferDiagnosisInRecords(null, strResident, out objListArr);
            Assert.True(objListArr == null || objListArr.Length == 0);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_transferdiagnosis_in where inhabitantcode_chr = ?", strResident);
        }
        [Fact]
        public void ChildDeathCardIsSavedReadBackForTheChildAndVoided()
        {
            // 075's 儿童死亡管理 (row 0627): the chosen child's death card (死亡日期 required by the page) is saved through 076, read back for him and voided by 删除.
            s_mthLoginAsAdmin();
            CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ objSvc = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ>();
            string strChild = "C" + DateTime.Now.Ticks % 100000000;
            long lngSeqId;
            Assert.True(objSvc.m_lngAddDeathRecordCS(null, new clsChildDeathManage_VO
            {
                m_strInhabitantCode = strChild, m_strChildCode = "", m_strFatherName = "ZhaoLiu", m_strMotherName = "QianQi", m_dtmDeathDate = new DateTime(2026, 12, 10),
                m_strDeathDiagnose = "Pneumonia", m_strReportMan = "0000001", m_strTJDXCounty_vchr = "", m_strTJDXTown_vchr = "", m_strISGZHK_CHR = "1", m_strHKCounty_vchr = "",
                m_strHKTown_vchr = "", m_strHKVillage_vchr = "", m_strDiereasoninfergist_vchr = "", m_strFillcard_vchr = "", m_strBirthweight_chr = "", m_strAgeAtDeath_vchr = "", m_strNoDocOtherReason_vchr = ""
            }, out lngSeqId) > 0);
            try
            {
                clsChildDeathManage_VO objRead;
                Assert.True(objSvc.m_lngGetChildrenDeathInfo(null, strChild, out objRead) > 0);
                Assert.Equal(new DateTime(2026, 12, 10), objRead.m_dtmDeathDate);
                Assert.Equal("Pneumonia", objRead.m_strDeathDiagnose);
                Assert.True(objSvc.m_lngDeleteDeathRecord(null, strChild) > 0);
                objSvc.m_lngGetChildrenDeathInfo(null, strChild, out objRead);
                Assert.True(objRead == null || objRead.m_dtmDeathDate == DateTime.MinValue);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_childdeathmanage where inhabitantcode_chr = ?", strChild);
            }
        }
        [Fact]
        public void ChildsBirthRecordIsSavedForTheChildAndReadBackUntilDeleted()
        {
            // 075's 儿童保健系统管理 (row 0626), page 出生儿童情况: the chosen child's birth record (孕次, weight, length) is saved through 076 and read back for him.
            s_mthLoginAsAdmin();
            CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ objSvc = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ>();
            string strChild = "C" + DateTime.Now.Ticks % 100000000;
            long lngSeqId;
            Assert.True(objSvc.m_lngAddChildrenBirthInfo(null, new clsChildBirthInformationVO
            {
                m_strInhabitantcode_vchr = strChild, m_intStatus_int = 1, m_strGravidity_int = "1", m_strBirhweight_int = "3200", m_strBirhheight_int = "50", m_strBirhhighriskfactor_chr = "000000000"
            }, out lngSeqId) > 0);
            clsChildBirthInformationVO objRead;
            Assert.True(objSvc.m_lngGetChildrenBirthInfo(null, strChild, out objRead) > 0);
            Assert.Equal("3200", objRead.m_strBirhweight_int);
            Assert.Equal("50", objRead.m_strBirhheight_int);
            Assert.True(objSvc.m_lngDeleteChildBirthInfo(null, lngSeqId, strChild) > 0);
        }
        [Fact]
        public void NewbornHomeVisitIsSavedForTheChildAndReadBackWithItsDates()
        {
            // 075's 新生儿家庭访视 (row 0629), page 新生儿家庭访视记录: the chosen child's visit (parents' phones, weight, 记录时间) is saved through 076 and listed for him.
            s_mthLoginAsAdmin();
            CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ objSvc = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ>();
            string strChild = "V" + DateTime.Now.Ticks % 100000000;
            try
            {
                long lngSeqId;
                Assert.True(objSvc.m_lngInsertNewbornHomeVisitRecord(null, new clsNewbornHomeVisitRecord_VO
                {
                    m_strInhabitantCode_chr = strChild, m_intSTATUS_INT = 1, m_strFATHERPHONE_VCHR = "13800000001", m_strMOTHERPHONE_VCHR = "13800000002",
                    m_strNEWBORNWEIGHT_VCHR = "3200", m_strGUIDE_CHR = "10000", m_dtmRECORDDATE_DAT = new DateTime(2026, 12, 15), m_dtmNEXTDATE_DAT = DateTime.MinValue,
                    m_strRECORDDOCNAME_VCHR = "系统管理员", m_strEntryPersonName_vchr = "系统管理员"
                }, out lngSeqId, null, null, false, false, false, null) > 0);
                clsNewbornHomeVisitRecord_VO[] objRead;
                Assert.True(objSvc.m_lngGetNewbornHomeVisitRecord(null, strChild, out objRead) > 0);
                Assert.Single(objRead);
                Assert.Equal(lngSeqId, objRead[0].m_lngSEQID);
                Assert.Equal("13800000002", objRead[0].m_strMOTHERPHONE_VCHR);
                Assert.Equal("3200", objRead[0].m_strNEWBORNWEIGHT_VCHR);
                Assert.Equal(new DateTime(2026, 12, 15), objRead[0].m_dtmRECORDDATE_DAT);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_newbornhomevisitrecord where inhabitantcode_chr = ?", strChild);
            }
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
            [Fact]
        public void AClinicPatientWithoutAResidentRecordIsListedByNameAndCountedTillRecorded()
        {
            // 未建档居民 (070 ctlCheckCreatFileList, row 0631) through its controller and 071: a clinic patient with no resident record is
            // listed by surname and address and counted among the women not yet recorded; once recorded she is neither.
            s_mthLoginAsAdmin();
            string strKey = "W52" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            jalmeDor.CommunityModule.ctsCtl_CheckCreatFileList objCtl = new jalmeDor.CommunityModule.ctsCtl_CheckCreatFileList();
            Func<int> intWomen = () =>
            {
                object[] objArgs = { 0, 0, 0, 0, 0 };
                typeof(jalmeDor.CommunityModule.ctsCtl_CheckCreatFileList).GetMethod("m_lngGetRecodeNotContInfo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(objCtl, objArgs);
                return (int)objArgs[4];
            };
            int intBefore = intWomen();
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat, homeaddress_vchr, isshow, infer) values (?, '0000001', ?, '女', ?, ?, 0, 0)",
                strKey, "未建" + strKey, new DateTime(1950, 1, 1), "中山路" + strKey);
            try
            {
                System.Data.DataTable dtList;
                Assert.True(objCtl.m_lngGetNoCreateFileMainInfoByLastName("未建" + strKey, strKey, false, out dtList) > 0);
                Assert.Equal(strKey, dtList.Rows.Cast<System.Data.DataRow>().Single()["patientid_chr"].ToString());
                Assert.Equal(intBefore + 1, intWomen());
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_inhabitantrecord_new (patientid_chr) values (?)", strKey);
                Assert.True(objCtl.m_lngGetNoCreateFileMainInfoByLastName("未建" + strKey, strKey, false, out dtList) > 0);
                Assert.Empty(dtList.Rows);
                Assert.Equal(intBefore, intWomen());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_inhabitantrecord_new where patientid_chr = ?", strKey);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }
    
        [Fact]
        public void InfectiousStatisticsListsTheDaysClinicReportButNotAsInpatient()
        {
            // 传染病统计 (083 frmInfectiousStatistics, row 0654): the reports of the period (CommunitySystem_MainServer m_lngGetGetInfectious)
            // by patient source, with department, patient, sex, reporting doctor and disease; a clinic report is not among the inpatient ones.
            s_mthLoginAsAdmin();
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_cs_infectionreport (seqid_int, hjalririaid_chr, status_int, reportcode_chr, patientname_vchr,
    patientsex_int, birthdate_dat, infectiontype_int, infectioncontent_int, reportdate_dat, reportdoctor_chr, deptid, deptname, inoutpatient)
    values (95201, '0000001', 1, 'T52A', '测试传染', 1202, ?, '32', '1011', ?, '0000001', '0000201', '门诊内科', '2')", new DateTime(1990, 1, 1), DateTime.Now.AddMinutes(-1));
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_infectioncon (bacseqid_int, hjalririaid_chr) values (95201, '0000001')");
            try
            {
                using (jalmeDor.CommunitySystem.frmInfectiousStatistics frm = new jalmeDor.CommunitySystem.frmInfectiousStatistics())
                {
                    frm.LibraryList = "CommunitySystem";
                    frm.DataWindowObject = "d_InfectiousStatistics";
                    jalmeDor.CommunitySystem.clsCtl_InfectiousStatistics objCtl = (jalmeDor.CommunitySystem.clsCtl_InfectiousStatistics)frm.objController;
                    Sybase.DataWindow.DataWindowControl dw = frm.DataWindowControl;
                    objCtl.m_mthGetInfectious(DateTime.Today, DateTime.Now, false, "");
                    int intRow = Enumerable.Range(1, dw.RowCount).Single(i => dw.GetItemString(i, "xm") == "测试传染");
                    Assert.Equal("门诊内科", dw.GetItemString(intRow, "yphclmc"));
                    Assert.Equal("女", dw.GetItemString(intRow, "sex"));
                    Assert.Equal("系统管理员", dw.GetItemString(intRow, "doc"));
                    Assert.Equal("病毒性肝炎", dw.GetItemString(intRow, "crbmc"));
                    objCtl.m_mthGetInfectious(DateTime.Today, DateTime.Now, true, "");
                    Assert.DoesNotContain(Enumerable.Range(1, dw.RowCount), i => dw.GetItemString(i, "xm") == "测试传染");
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_infectioncon where bacseqid_int = 95201");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_infectionreport where seqid_int = 95201");
            }
        }
        [Fact]
        public void HealthEducationActivityFoundByQueryKeepsItsRecorderId()
        {
            // 068's 健康宣教, 查询: an activity listed by the advanced query (flag 3, theme) comes back with its recorder's id and
            // name apart, so editing it and saving writes the recorder's id back, not his name.
            s_mthLoginAsAdmin();
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ objSvc = clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            string strTheme = "免疫宣传" + DateTime.Now.Ticks;
            long lngSeqId;
            Assert.True(objSvc.m_lngAddHealthEdcation(null, new clsHealthEducation_VO
            {
                m_intstatus_int = 1, m_stractivitytheme_vchr = strTheme, m_stractivitytype_vchr = "讲座", m_dtmactivitytime_dat = DateTime.Today.AddHours(10),
                m_dtmrecorddate_dat = DateTime.Now, m_strrecorderid_vchr = "0000001"
            }, out lngSeqId) > 0);
            try
            {
                clsHealthEducation_VO[] objArr = null;
                DateTime dtmNow = DateTime.Now;
                Assert.True(objSvc.m_lngGetHealthEdcationInfo(null, "3", dtmNow, dtmNow, dtmNow, dtmNow, strTheme, "", "", ref objArr) > 0);
                clsHealthEducation_VO objFound = objArr.Single();
                Assert.Equal("0000001", objFound.m_strrecorderid_vchr);
                Assert.Equal("系统管理员", objFound.m_strrecordername_vchr);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_healtheducation where seqid_int = ?", lngSeqId);
            }
        }

        [Fact]
        public void HealthEducationActivityOfAParticipantIsFoundByTheDayListedForHim()
        {
            // 095's EHR print, 健康宣教: the days a resident signed for are listed (yyyy-MM-dd), and the activity of a listed day is
            // read back for printing, with its recorder's name, though it was held at 10:00 that day.
            s_mthLoginAsAdmin();
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ objSvc = clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            string strResident = "HE" + DateTime.Now.Ticks % 100000000;
            long lngSeqId, lngSignId;
            Assert.True(objSvc.m_lngAddHealthEdcation(null, new clsHealthEducation_VO
            {
                m_intstatus_int = 1, m_stractivitytheme_vchr = "接种宣传", m_dtmactivitytime_dat = DateTime.Today.AddHours(10), m_dtmrecorddate_dat = DateTime.Now,
                m_strrecorderid_vchr = "0000001"
            }, out lngSeqId) > 0);
            try
            {
                Assert.True(objSvc.m_lngAddEidtSign(null, new clsHealthEducation_SignVO
                {
                    m_lngSEQEDIT_INT = lngSeqId, m_intSTATUS_INT = 1, m_strRECORDET_DAT = DateTime.Now.ToString(), m_strRECORDERID_VCHR = "0000001",
                    m_strPATIENTNAME_VCHR = "宣教居民", m_strINHABITANTCODE_CHR = strResident
                }, out lngSignId) > 0);
                Type typSvc = Type.GetType("jalmeDor.CommunityModule_HealthEducationSVC.clsHealthEdcationServ, CommunityModule_HealthEducationSVC", true);
                object objServ = clsObjectGenerator.objCreatorObjectByType(typSvc);
                object[] objArgs = { null, strResident, null };
                Assert.True((long)typSvc.GetMethod("m_lngGetHealthEdcationDateList").Invoke(objServ, objArgs) > 0);
                string strDay = ((string[])objArgs[2]).Single();
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), strDay);
                objArgs = new object[] { null, strResident, strDay, null };
                Assert.True((long)typSvc.GetMethod("m_lngGetHealthEdcationRecordsByDate").Invoke(objServ, objArgs) > 0);
                Assert.NotNull(objArgs[3]);
                Assert.Equal(lngSeqId, ((clsHealthEducation_VO)objArgs[3]).m_lngseqid_int);
                Assert.Equal("系统管理员", ((clsHealthEducation_VO)objArgs[3]).m_strrecordername_vchr);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_healtheducation_eidtsign where inhabitantcode_chr = ?", strResident);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_healtheducation where seqid_int = ?", lngSeqId);
            }
        }

        [Fact]
        public void ChildInoculationListShowsEachDoseWithItsOwnEnrolmentDate()
        {
            // 072's 日常接种管理 (and 083's HIS link): a child's coded strings are decoded into one line per dose; the enrolment date of
            // each line comes from the enrolment string, four characters a dose (2612 = 2026-01-02, 261C = 2026-01-12).
            Type typCtl = Type.GetType("jalmeDor.CommunityModule.clsCtl_ChildInoculateInfo, CommunityModule_ChildInoculate", true);
            object[] objArgs = { "C0001", "A1B2", "2615261A", "00000000010000000001", "2612261C", null, null, null };
            Assert.True((bool)typCtl.GetMethod("m_blnTranToInoculateInfo").Invoke(null, objArgs));
            clsChildInoculateInfo_VO[] objArr = (clsChildInoculateInfo_VO[])objArgs[7];
            Assert.Equal(new[] { "2026-01-05", "2026-01-10" }, objArr.Select(o => o.m_strInoculateDat_dat).ToArray());
            Assert.Equal(new[] { "2026-01-02", "2026-01-12" }, objArr.Select(o => o.m_strEnrolDate_dat).ToArray());
        }

        [Fact]
        public void AutomaticAssociationLinksAnUnlinkedChildToTheResidentOfTheSameNameAndFather()
        {
            // 072's 计免儿童关联, 自动关联 with 父亲姓名 ticked: an unlinked child whose name and father match a resident's is linked
            // to that resident's code.
            s_mthLoginAsAdmin();
            string strKey = "AC" + DateTime.Now.Ticks % 100000000;
            string strName = "关联" + strKey.Substring(2);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr) values (?, '0000001', ?)", strKey, strName);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_cs_inhabitantrecord_new (seqid_int, inhabitantcode_chr, patientid_chr, fathername_vchr, status_int, death_int)
                values (?, ?, ?, '张父', 1, 0)", DateTime.Now.Ticks % 1000000000, strKey, strKey);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_cs_childinfo (childinnercode_vchr, childname_vchr, fathername_vchr, status_int, isrelevancy_int)
                values (?, ?, '张父', 1, 0)", strKey, strName);
            try
            {
                Type typView = Type.GetType("jalmeDor.CommunityModule.ctlAssociateChild, CommunityModule_ChildInoculate", true);
                System.Reflection.BindingFlags enmAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
                using (System.Windows.Forms.Control ctlView = (System.Windows.Forms.Control)Activator.CreateInstance(typView))
                {
                    object objCtl = typView.GetField("m_objController", enmAll).GetValue(ctlView);
                    System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 300 };
                    tmr.Tick += delegate
                    {
                        foreach (System.Windows.Forms.Form frm in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                        {
                            if (frm.Visible && frm.GetType().Name == "frmAutoAssoChild")
                            {
                                ((System.Windows.Forms.CheckBox)frm.GetType().GetField("m_chkFatherName", enmAll).GetValue(frm)).Checked = true;
                                frm.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                        }
                    };
                    tmr.Start();
                    try
                    {
                        objCtl.GetType().GetMethod("m_mthAutoAssoChild").Invoke(objCtl, null);
                    }
                    finally
                    {
                        tmr.Stop();
                    }
                }
                System.Data.DataTable dtChild;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select isrelevancy_int, inhabitant_vchr from t_cs_childinfo where childinnercode_vchr = ?", out dtChild, strKey);
                System.Data.DataRow drChild = dtChild.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(1, Convert.ToInt32(drChild["isrelevancy_int"]));
                Assert.Equal(strKey, drChild["inhabitant_vchr"].ToString());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_childinfo where childinnercode_vchr = ?", strKey);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_inhabitantrecord_new where inhabitantcode_chr = ?", strKey);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }
        [Fact]
        public void ConsultationPageShowsItsRecordsAgainWhenTheSameResidentIsOpenedAgain()
        {
            // 070's 会诊记录 (ctlConsultationRecord), opened from the resident record: opening the page again for the resident it
            // already shows clears it and lists the resident's consultations again.
            s_mthLoginAsAdmin();
            string strResident = "H" + DateTime.Now.Ticks % 100000000;
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ objSvc = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ>();
            int intSeqId;
            Assert.True(objSvc.m_lngInsertConsultationRecord(null, new clsConsultationRecord_VO
            {
                m_strINHABITANTCODE_CHR = strResident, m_strHZYY_VCHR = "Chest pain", m_strHZYJ_VCHR = "ECG advised",
                m_dtmCONSULTATIONDATE_DAT = DateTime.Today, m_strCREATEDOCTORID_CHR = "0000001", m_strMODIFYUSERID_CHR = "0000001"
            }, null, out intSeqId) > 0);
            try
            {
                clsInhabitantRecord_VO objResident = new clsInhabitantRecord_VO
                {
                    m_strINHABITANTCODE_CHR = strResident, m_strINHABITANTNAME_VCHR = "会诊居民", m_strSEX_VCHR = "女", m_dtmBIRTHDATE_DAT = new DateTime(1972, 6, 9)
                };
                using (System.Windows.Forms.Form frmHost = new System.Windows.Forms.Form())
                using (jalmeDor.CommunityModule.ctlConsultationRecord ctlView = new jalmeDor.CommunityModule.ctlConsultationRecord())
                {
                    frmHost.Controls.Add(ctlView);
                    frmHost.Show();
                    System.Windows.Forms.ComboBox cboDates = (System.Windows.Forms.ComboBox)typeof(jalmeDor.CommunityModule.ctlConsultationRecord)
                        .GetField("m_cboHZRQLB", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ctlView);
                    ctlView.ObjCurrentInhabitant = objResident;
                    ctlView.Activate();
                    Assert.Equal(1, cboDates.Items.Count);
                    ctlView.ObjCurrentInhabitant = objResident;
                    ctlView.Activate();
                    Assert.Equal(1, cboDates.Items.Count);
                }
            }
            finally
            {
                objSvc.m_lngDelConsultationRecord(null, intSeqId, "0000001");
                foreach (string strTable in new[] { "t_cs_consultationrecord_organ", "t_cs_consultation_history", "t_cs_consultationrecord" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inhabitantcode_chr = ?", strResident);
            }
        }

        [Fact]
        public void ResidentWithoutEarlierRecordsOpensWithAnEmptyHistoryList()
        {
            // 070's 居民健康档案 (ctlInhabitantHealthRecords): choosing a resident fills the list of the resident's earlier records
            // by ID card number; a resident who has none gets an empty list, with no message, and the previous resident's rows go.
            s_mthLoginAsAdmin();
            System.Reflection.BindingFlags enmAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            Type typQuery = typeof(jalmeDor.CommunityModule.ctlInhabitantHealthRecords).Assembly.GetType("jalmeDor.CommunityModule.clsCtl_InhabitantQuery", true);
            using (jalmeDor.CommunityModule.ctlInhabitantHealthRecords ctlView = new jalmeDor.CommunityModule.ctlInhabitantHealthRecords())
            {
                System.Windows.Forms.ListView lvHistory = (System.Windows.Forms.ListView)typeof(jalmeDor.CommunityModule.ctlInhabitantHealthRecords).GetField("m_lvResult_Show", enmAll).GetValue(ctlView);
                lvHistory.Items.Add("前一位居民");
                object objQuery = Activator.CreateInstance(typQuery, true);
                int intBoxes = OutpatientChargeJobTests.s_intRunClosingMessageBoxes(null, delegate
                {
                    typQuery.GetMethod("m_mthGetHistoryInfo_JM", enmAll).Invoke(objQuery, new object[] { "4401" + DateTime.Now.Ticks % 100000000000000, ctlView });
                });
                Assert.Equal(0, intBoxes);
                Assert.Equal(0, lvHistory.Items.Count);
            }
        }
        [Fact]
        public void ReferralAndReceptionPagesShowTheirRecordsAgainWhenTheSameResidentIsOpenedAgain()
        {
            // 070's 双向转诊(转出) (row 0618), 双向转诊(回转) (0617) and 接诊记录 (0620), opened from the resident record: opening
            // the page again for the resident it already shows clears it and lists the resident's records again.
            s_mthLoginAsAdmin();
            string strResident = "R" + DateTime.Now.Ticks % 100000000;
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ objTransferSvc = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ>();
            CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ objReceiveSvc = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ>();
            int intOutId, intInId, intReceiveId;
            Assert.True(objTransferSvc.m_lngInsertTransferDiagnosisOutRecord(null, new clsTransferDiagnosisOut_VO
            {
                m_strINHABITANTCODE_CHR = strResident, m_strCBYX_VCHR = "Suspected pneumonia", m_strTRANSFERDOCTORID_VCHR = "0000001",
                m_dtmRECORDDATE_DAT = DateTime.Today, m_strCREATEDOCTORID_CHR = "0000001"
            }, out intOutId) > 0);
            Assert.True(objTransferSvc.m_lngInsertTransferDiagnosisInRecord(null, new clsTransferDiagnosisIn_VO
            {
                m_strINHABITANTCODE_CHR = strResident, m_strZYJCJG_VCHR = "CT clear", m_strTRANSFERDOCTORID_VCHR = "0000001",
                m_dtmRECORDDATE_DAT = DateTime.Today, m_strCREATEDOCTORID_CHR = "0000001"
            }, out intInId) > 0);
            Assert.True(objReceiveSvc.m_lngInsertReceiveExamineRecord(null, new clsReceiveExamineRecord
            {
                m_strINHABITANTCODE_CHR = strResident, m_dtmRECEIVEDATE_DAT = DateTime.Today, m_strCREATEDOCTORID_CHR = "0000001"
            }, "0000001", out intReceiveId) > 0);
            try
            {
                System.Reflection.BindingFlags enmAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
                clsInhabitantRecord_VO objResident = new clsInhabitantRecord_VO
                {
                    m_strINHABITANTCODE_CHR = strResident, m_strINHABITANTNAME_VCHR = "转诊居民", m_strSEX_VCHR = "男", m_dtmBIRTHDATE_DAT = new DateTime(1970, 3, 4)
                };
                using (jalmeDor.CommunityModule.ctlTransferDiagnosisOut ctlOut = new jalmeDor.CommunityModule.ctlTransferDiagnosisOut())
                using (jalmeDor.CommunityModule.ctlTransferDiagnosisIn ctlIn = new jalmeDor.CommunityModule.ctlTransferDiagnosisIn())
                using (jalmeDor.CommunityModule.ctlReceiveExamineRecord ctlReceive = new jalmeDor.CommunityModule.ctlReceiveExamineRecord())
                using (System.Windows.Forms.Form frmHost = new System.Windows.Forms.Form())
                {
                    // The pages are shown in the main window; their doctor lists are laid out on that form.
                    frmHost.Controls.AddRange(new System.Windows.Forms.Control[] { ctlOut, ctlIn, ctlReceive });
                    foreach (Tuple<jalmeDor.CommunitySystem.IWorkItem, string> objPage in new[] {
                        Tuple.Create((jalmeDor.CommunitySystem.IWorkItem)ctlOut, "m_cboZZRQLB"),
                        Tuple.Create((jalmeDor.CommunitySystem.IWorkItem)ctlIn, "m_cboZZRQLB"),
                        Tuple.Create((jalmeDor.CommunitySystem.IWorkItem)ctlReceive, "m_cboJZRQLB") })
                    {
                        System.Windows.Forms.ComboBox cboDates = (System.Windows.Forms.ComboBox)objPage.Item1.GetType().GetField(objPage.Item2, enmAll).GetValue(objPage.Item1);
                        System.Reflection.PropertyInfo prpResident = objPage.Item1.GetType().GetProperty("ObjCurrentInhabitant");
                        prpResident.SetValue(objPage.Item1, objResident, null);
                        objPage.Item1.Activate();
                        Assert.Equal(1, cboDates.Items.Count);
                        prpResident.SetValue(objPage.Item1, objResident, null);
                        objPage.Item1.Activate();
                        Assert.Equal(1, cboDates.Items.Count);
                    }
                }
            }
            finally
            {
                objTransferSvc.m_lngDelTransferDiagnosisOutRecord(null, intOutId, "0000001");
                objTransferSvc.m_lngDelTransferDiagnosisInRecord(null, intInId, "0000001");
                objReceiveSvc.m_lngDelReceiveExamineRecord(null, intReceiveId, "0000001");
                foreach (string strTable in new[] { "t_cs_transferdiagnosis_out", "t_cs_transferdiagnosis_in", "t_cs_receiverecord_history", "t_cs_receiveexaminerecord" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inhabitantcode_chr = ?", strResident);
            }
        }

        [Fact]
        public void ReceptionRecordTakesTheChosenDoctorAndKeepsTheDateOfALoadedRecord()
        {
            // 070's 接诊记录 (row 0620): a new record is written for the doctor chosen in 接诊医生, not for the user logged in; a
            // record loaded from the list goes back to the save with the receiving date it was stored with.
            s_mthLoginAsAdmin();
            System.Reflection.BindingFlags enmAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            Type typView = typeof(jalmeDor.CommunityModule.ctlReceiveExamineRecord);
            using (jalmeDor.CommunityModule.ctlReceiveExamineRecord ctlView = new jalmeDor.CommunityModule.ctlReceiveExamineRecord())
            {
                ctlView.ObjCurrentInhabitant = new clsInhabitantRecord_VO { m_strINHABITANTCODE_CHR = "R" + DateTime.Now.Ticks % 100000000, m_dtmBIRTHDATE_DAT = new DateTime(1965, 7, 8) };
                jalmeDor.Ehr.Control.txtListView txtDoctor = (jalmeDor.Ehr.Control.txtListView)typView.GetField("m_txtListDutyDoc", enmAll).GetValue(ctlView);
                txtDoctor.Text = "接诊医生乙";
                txtDoctor.Value = "0000002";
                object[] objArgs = { new clsReceiveExamineRecord() };
                typView.GetMethod("m_mthGetVOFromView", enmAll).Invoke(ctlView, objArgs);
                Assert.Equal("0000002", ((clsReceiveExamineRecord)objArgs[0]).m_strCREATEDOCTORID_CHR);
                Assert.Equal("接诊医生乙", ((clsReceiveExamineRecord)objArgs[0]).m_strCREATEDOCTORNAME_VCHR);

                DateTime dtmReceived = new DateTime(2026, 11, 3, 9, 5, 0);
                typView.GetMethod("m_mthSetVOToView", enmAll).Invoke(ctlView, new object[] { new clsReceiveExamineRecord
                {
                    m_intSEQID_INT = 7, m_dtmRECEIVEDATE_DAT = dtmReceived, m_strCREATEDOCTORID_CHR = "0000001", m_strCREATEDOCTORNAME_VCHR = "管理员", m_strZGZL_VCHR = "Cough"
                } });
                objArgs = new object[] { new clsReceiveExamineRecord() };
                typView.GetMethod("m_mthGetVOFromView", enmAll).Invoke(ctlView, objArgs);
                Assert.Equal(dtmReceived, ((clsReceiveExamineRecord)objArgs[0]).m_dtmRECEIVEDATE_DAT);
            }
        }
        [Fact]
        public void ResidentHoldingTwoActiveCardsIsStillFound()
        {
            // 070's resident record page opens a resident through 071's lookups; a patient who holds a second active card
            // (status 1 beside the status 3 card given at creation) comes back on one row per card and must still be found.
            s_mthLoginAsAdmin();
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objSvc = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            string strName = "双卡" + DateTime.Now.Ticks % 1000000;
            string strCode, strPatientId;
            int intSeqId;
            Assert.True(objSvc.m_lngInsertInhabitantRecord(null, new clsInhabitantRecord_VO
            {
                m_strINHABITANTNAME_VCHR = strName, m_strSEX_VCHR = "男", m_strCOMMUNITYCODE_CHR = "010101", m_dtmBIRTHDATE_DAT = new DateTime(1975, 3, 2),
                m_strREGIONALISM_VCHR = "440106001001", m_dtmCREATEDATE_DAT = DateTime.Today, m_dtmDEATHDATE_DAT = DateTime.MinValue, m_strCREATEDOCTORID_CHR = "0000001"
            }, "0000001", out strCode, out intSeqId, out strPatientId) > 0);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)",
                "K" + DateTime.Now.Ticks % 1000000000, strPatientId);
            clsInhabitantRecord_VO objRead;
            Assert.True(objSvc.m_lngGetInhabitantRecord(null, strCode, out objRead) > 0);
            Assert.Equal(strName, objRead.m_strINHABITANTNAME_VCHR);
            Assert.True(objSvc.m_lngGetInhabitantRecord2(null, strCode, out objRead) > 0);
            Assert.Equal(strName, objRead.m_strINHABITANTNAME_VCHR);
            Assert.True(objSvc.m_lngGetInhabitantRecord(null, 1, strCode, out objRead) > 0);
            Assert.Equal(strName, objRead.m_strINHABITANTNAME_VCHR);
        }

        [Fact]
        public void TownHeadcountsTakeInItsVillagesAndOnlyWomenOfChildbearingAge()
        {
            // 071's community detail counts (clsCommunityDetailServ) for a town whose residents live in its village: the 65+
            // resident count walks down to the village, and the childbearing-age count takes the 30-year-old woman, not the 70-year-old.
            s_mthLoginAsAdmin();
            string strTown = "G4T" + DateTime.Now.Ticks % 100000;
            string strVillage = strTown + "1";
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_community (communitycode_chr, communityname_vchr, parentcommunity_chr, status_int) values (?, '测试镇', '01', 1), (?, '测试村', ?, 1)",
                    strTown, strVillage, strTown);
                CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objSvc = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
                foreach (int intAge in new[] { 30, 70 })
                {
                    string strCode, strPatientId;
                    int intSeqId;
                    Assert.True(objSvc.m_lngInsertInhabitantRecord(null, new clsInhabitantRecord_VO
                    {
                        m_strINHABITANTNAME_VCHR = "村民" + intAge, m_strSEX_VCHR = "女", m_strCOMMUNITYCODE_CHR = strVillage, m_strMEMBERTYPE_VCHR = "常住",
                        m_dtmBIRTHDATE_DAT = DateTime.Today.AddYears(-intAge).AddDays(-10), m_strREGIONALISM_VCHR = "440106001001", m_dtmCREATEDATE_DAT = DateTime.Today,
                        m_dtmDEATHDATE_DAT = DateTime.MinValue
                    }, "0000001", out strCode, out intSeqId, out strPatientId) > 0);
                }
                int[] intCountArr;
                Assert.True(clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunityDetailServ>().m_lngCalculateCommunityDetail(null, out intCountArr, strTown) > 0);
                Assert.Equal(2, intCountArr[6]);
                Assert.Equal(1, intCountArr[13]);
                Assert.Equal(1, intCountArr[21]);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_inhabitantrecord_new where communitycode_chr = ?", strVillage);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_community where communitycode_chr in (?, ?)", strTown, strVillage);
            }
        }

        [Fact]
        public void EditedHealthProblemsAreAllSavedTogetherWithANewOne()
        {
            // 070's resident health file saves its list of important health problems through 071 (m_lngAddMainHealth): saved again
            // in update mode, every edited row is written and a row added since is inserted.
            s_mthLoginAsAdmin();
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC objSvc = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
            long lngSeries = 900000000 + DateTime.Now.Ticks % 100000000;
            Func<string, clsCS_MainHealthQuestion_VO> objNew = s => new clsCS_MainHealthQuestion_VO
            {
                m_strMEMBERFILECODEID_CHR = "G4", m_lngSERIESID_INT2 = lngSeries, m_strILLNAME_VCHR = s, m_datILLDATE_DAT = DateTime.Today, m_datILLCURE_DAT = DateTime.Today, m_datRECORDTIME_DAT = DateTime.Today
            };
            try
            {
                clsCS_MainHealthQuestion_VO[] objArr = { objNew("甲"), objNew("乙") };
                objSvc.m_lngAddMainHealth(null, ref objArr, 1);
                Assert.True(objArr.All(o => o.m_intID_INT > 0));
                objArr[0].m_strILLNAME_VCHR = "甲2";
                objArr[1].m_strILLNAME_VCHR = "乙2";
                objArr = new[] { objArr[0], objArr[1], objNew("丙") };
                objSvc.m_lngAddMainHealth(null, ref objArr, 2);
                System.Data.DataTable dtRead = null;
                objSvc.m_lngSelectMainHealth(null, ref dtRead, lngSeries);
                Assert.Equal(new[] { "丙", "乙2", "甲2" }, dtRead.Rows.Cast<System.Data.DataRow>().Select(r => r["illname_vchr"].ToString()).OrderBy(s => s, StringComparer.Ordinal).ToArray());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_mainhealthquestion where seriesid_int2 = ?", lngSeries);
            }
        }
        [Fact]
        public void VirusHepatitisCardWithoutModifierIsFoundAndAClearedOnsetDateIsStoredEmpty()
        {
            // 073's 病毒性肝炎报告卡 over 074: a new card (no modifier yet, a report type with no dictionary row) is read back by
            // patient and record date; an update that clears the onset date leaves the column empty, as the insert does.
            s_mthLoginAsAdmin();
            CommunityModule_InfMenagementServer_IWcf.Inf_clsVirusHepatitisRecordServ objSvc = clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsVirusHepatitisRecordServ>();
            string strPatientId = "VH" + DateTime.Now.Ticks % 100000000;
            DateTime dtmRecord = DateTime.Today.AddHours(9);
            clsVirusHepatitisRecord_VO objCard = new clsVirusHepatitisRecord_VO
            {
                m_strPatientId_chr = strPatientId, m_strPatientname_vchr = "王五", m_intPatientSex_int = 1201, m_datPatientBirthday_dat = new DateTime(1970, 3, 4),
                m_intWorkType_int = 1701, m_datFallIllDate_dat = DateTime.Today.AddDays(-3), m_datReportDate_dat = DateTime.Today, m_intReportType_int = 1,
                m_strReportor_chr = "0000001", m_strRecordDate = dtmRecord, m_intStatus_int = 1, m_dtModifyDate = DateTime.MinValue
            };
            long lngSeqId;
            try
            {
                Assert.True(objSvc.m_lngSaveVirusRepord(null, objCard, out lngSeqId, "0000001") > 0);
                clsVirusHepatitisRecord_VO objRead;
                Assert.True(objSvc.m_lngSelectVirusReport(null, strPatientId, dtmRecord, 1, out objRead, "0000001") > 0);
                Assert.NotNull(objRead);
                Assert.Equal("王五", objRead.m_strPatientname_vchr);
                objRead.m_datFallIllDate_dat = DateTime.MinValue;
                Assert.True(objSvc.m_lngUpdateVirusRepord(null, objRead, "0000001") > 0);
                System.Data.DataTable dtStored;
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select fallilldate_dat from t_cs_virushepatitis where patientid_chr = ?", out dtStored, strPatientId) > 0);
                Assert.Equal(DBNull.Value, dtStored.Rows.Cast<System.Data.DataRow>().Single()["fallilldate_dat"]);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_virushepatitis where patientid_chr = ?", strPatientId);
            }
        }
        [Fact]
        public void InfectionDiagnosisLeftUnreportedIsCountedForItsDoctor()
        {
            // 100's EHR hint (m_lngQueryHasUnReportRecord over 074): an infectious diagnosis the doctor put off (status 1) is counted
            // among his unreported records.
            s_mthLoginAsAdmin();
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ objSvc = clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            const string strPatientId = "0000000351";
            int[] intCountArr;
            Assert.True(objSvc.m_lngQueryHasUnReportRecord(null, "0000001", out intCountArr, "0000001") > 0);
            Assert.NotNull(intCountArr);
            int intBefore = intCountArr[0];
            try
            {
                Assert.True(clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ>().m_lngSaveNotInfectionRecord(null, new clsNotInfection_VO
                {
                    m_strPatientID = strPatientId, m_dtmRecordDate = DateTime.Now, m_strReportDoctor = "0000001", m_intInfectionID = 1001, m_strDiagnoses = "", m_intStatus = 1
                }, "0000001") > 0);
                Assert.True(objSvc.m_lngQueryHasUnReportRecord(null, "0000001", out intCountArr, "0000001") > 0);
                Assert.Equal(intBefore + 1, intCountArr[0]);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_notinfectionrecord where patientid_chr = ? and infectionid_int = ?", strPatientId, 1001);
            }
        }
        [Fact]
        public void AliasesOfEachAskedDiseaseAreReadWithTheirIcdCodes()
        {
            // 064's reminder of diseases already reported (m_lngGetInfectionAlias over 074) reads the aliases of every disease asked for.
            s_mthLoginAsAdmin();
            long[] lngIdArr = { 880001, 880002 };
            try
            {
                foreach (long lngId in lngIdArr)
                {
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_infectalias (infectionid, aliasname, diseasetype, hjalririaid_chr) values (?, ?, '1', '0000001')", lngId, "别名" + lngId);
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_infectionicd (seqid_int, infectiondesease_int, icdcode_vchr, status_int, hjalririaid_chr) values (?, ?, ?, 1, '0000001')", lngId, lngId, "X" + lngId);
                }
                clsInfectionAlias_VO[] objAliasArr;
                Assert.True(clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ>().m_lngGetInfectionAlias(null, lngIdArr, out objAliasArr, "0000001") > 0);
                Assert.Equal(new[] { "X880001", "X880002" }, objAliasArr.Select(o => o.m_strIcdCode).OrderBy(o => o));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_infectalias where infectionid in (880001, 880002)");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_infectionicd where seqid_int in (880001, 880002)");
            }
        }
        [Fact]
        public void InfectiousDiagnosisCodeIsMatchedToItsDiseaseUntilReported()
        {
            // 100's EHR check (m_lngGetDiseaseTypeAndICD over 074): a diagnosis code mapped to an infectious disease (kind 1) is
            // returned for a patient who has no report of that disease.
            s_mthLoginAsAdmin();
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ objSvc = clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            string strCode = "A" + DateTime.Now.Ticks % 100000;
            long[] lngSeqIdArr;
            Assert.True(objSvc.m_lngInsertInfectionICDCode(null, new[]
            {
                new clsInfectionICD_VO { m_lngInfectiondesease_int = 1001, m_lngICDId_int = 1, m_strICDCode_vchr = strCode, m_strICDName_vchr = "霍乱", m_strDeseaseType_chr = "1" }
            }, out lngSeqIdArr, "0000001") > 0);
            try
            {
                clsInfectionICD_VO[] objFoundArr;
                Assert.True(objSvc.m_lngGetDiseaseTypeAndICD(null, "0000000351", new[] { strCode }, null, out objFoundArr, "0000001") > 0);
                Assert.NotNull(objFoundArr);
                Assert.Equal(1001, objFoundArr.Single().m_lngInfectiondesease_int);
            }
            finally
            {
                objSvc.m_lngDelInsertInfectionICDCode(null, lngSeqIdArr, "0000001");
            }
        }

        private const System.Reflection.BindingFlags c_enmMchAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;

        [Fact]
        public void ChildCheckAgeCountsTheDaysLeftAfterYearsAndMonths()
        {
            // 儿童健康检查 lists each check with the child's age at it: 400 days are 1 year, 1 month (30 days) and 5 days.
            s_mthLoginAsAdmin();
            Type typCtl = Type.GetType("jalmeDor.CommunityModule.clsCtl_ChildHealthChecked, CommunityModule_MCH", true);
            object objCtl = null;
            OutpatientChargeJobTests.s_intRunClosingMessageBoxes(null, delegate { objCtl = Activator.CreateInstance(typCtl, new object[] { null }); });
            Assert.Equal("1岁1个月5天", typCtl.GetMethod("m_mthgetage", c_enmMchAll).Invoke(objCtl, new object[] { "2021-02-04", "2020-01-01" }));
        }
        [Fact]
        public void ChildHealthPageShowsAnAfternoonBirthTimeInTwentyFourHours()
        {
            // 儿童保健系统管理手册: a child born at 15:30 shows 15时30分, not 03时30分.
            s_mthLoginAsAdmin();
            Type typView = Type.GetType("jalmeDor.CommunityModule.ctlChildHealthManage, CommunityModule_MCH", true);
            using (Control ctlView = (Control)Activator.CreateInstance(typView))
            {
                OutpatientChargeJobTests.s_intRunClosingMessageBoxes(null, delegate
                {
                    typView.GetProperty("M_objCurrentInhabitant").SetValue(ctlView, new clsInhabitantRecord_VO
                    {
                        m_strINHABITANTCODE_CHR = "C" + DateTime.Now.Ticks % 100000000, m_strINHABITANTNAME_VCHR = "下午出生", m_strSEX_VCHR = "女", m_dtmBIRTHDATE_DAT = new DateTime(2024, 3, 5, 15, 30, 0)
                    }, null);
                });
                Assert.Equal("2024年03月05日15时30分", ((Control)typView.GetField("m_txtBirthdate", c_enmMchAll).GetValue(ctlView)).Text);
            }
        }
        [Fact]
        public void PregnancyRegisterAcceptsNoEarlierBirthsForAFirstPregnancy()
        {
            // 孕产妇管理, page 孕产妇系统筛查登记: a first pregnancy (孕次 1) has 产次 0, and the page takes it without a message.
            s_mthLoginAsAdmin();
            Type typView = Type.GetType("jalmeDor.CommunityModule.ctlPregnantManageNew, CommunityModule_MCH", true);
            using (Control ctlView = (Control)Activator.CreateInstance(typView))
            {
                ((Control)typView.GetField("m_txtPregCount", c_enmMchAll).GetValue(ctlView)).Text = "1";
                ((Control)typView.GetField("m_txtBirthCount", c_enmMchAll).GetValue(ctlView)).Text = "0";
                ((Control)typView.GetField("m_txtBirthNumber", c_enmMchAll).GetValue(ctlView)).Text = "CJ0001";
                bool blnRefused = true;
                int intBoxes = OutpatientChargeJobTests.s_intRunClosingMessageBoxes(null, delegate { blnRefused = (bool)typView.GetMethod("m_blnJudgeXTBJView", c_enmMchAll).Invoke(ctlView, null); });
                Assert.False(blnRefused);
                Assert.Equal(0, intBoxes);
            }
        }
        [Fact]
        public void DeliveryRecordKeepsPolyhydramniosAsItsSixthComplication()
        {
            // 孕产妇管理, page 分娩情况: 羊水过多 is the sixth place of the complication code, saved and shown again.
            s_mthLoginAsAdmin();
            Type typView = Type.GetType("jalmeDor.CommunityModule.ctlPregnantManageNew, CommunityModule_MCH", true);
            using (Control ctlView = (Control)Activator.CreateInstance(typView))
            {
                CheckBox chkPoly = s_objFormField<CheckBox>(ctlView, "m_chkFMQK_BFZ_YSGD");
                chkPoly.Checked = true;
                object[] objArgs = { new clsParturitionCase_VO() };
                typView.GetMethod("m_mthGetFMQKView", c_enmMchAll).Invoke(ctlView, objArgs);
                Assert.Equal("0000010000", ((clsParturitionCase_VO)objArgs[0]).m_strCOMPLICATION_CHR);
                chkPoly.Checked = false;
                typView.GetMethod("m_mthSetFMQKView", c_enmMchAll).Invoke(ctlView, new object[] { objArgs[0] });
                Assert.True(chkPoly.Checked);
            }
        }
        [Fact]
        public void NewbornVisitGridShowsAndKeepsTheUrineObservation()
        {
            // 孕产妇管理, page 产后访视: the newborn grid's 小便 column shows and takes the visit's emiction_vchr.
            s_mthLoginAsAdmin();
            Type typView = Type.GetType("jalmeDor.CommunityModule.ctlPregnantManageNew, CommunityModule_MCH", true);
            using (Form frmMain = new Form())
            {
                Control ctlView = (Control)Activator.CreateInstance(typView);
                frmMain.Controls.Add(ctlView);
                DataGridView dgvChild = s_objFormField<DataGridView>(ctlView, "m_dgvCHFS_Child");
                System.Data.DataTable dtVisits = new System.Data.DataTable();
                foreach (DataGridViewColumn colGrid in dgvChild.Columns)
                    if (colGrid.DataPropertyName != "" && !dtVisits.Columns.Contains(colGrid.DataPropertyName)) dtVisits.Columns.Add(colGrid.DataPropertyName);
                if (!dtVisits.Columns.Contains("emiction_vchr")) dtVisits.Columns.Add("emiction_vchr");
                dtVisits.Rows.Add(dtVisits.NewRow());
                dtVisits.Rows[0]["emiction_vchr"] = "正常";
                dgvChild.DataSource = dtVisits;
                int intUrine = dgvChild.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "小便").Index;
                Assert.Equal("正常", dgvChild.Rows[0].Cells[intUrine].Value);
                dgvChild.Rows[0].Cells[intUrine].Value = "少";
                Assert.Equal("少", dtVisits.Rows[0]["emiction_vchr"]);
            }
        }
        [Fact]
        public void PregnancyManagementForgetsThePreviousWomansFirstVisitWhenTheNextHasNone()
        {
            // 孕产妇管理(SB): opening a woman with no pregnancy records after another woman's 产前初诊 leaves no record on the page,
            // so 删除 and 保存 cannot reach the previous woman's first visit.
            s_mthLoginAsAdmin();
            string strCode, strPatientId;
            int intSeqId;
            Assert.True(clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>().m_lngInsertInhabitantRecord(null, new clsInhabitantRecord_VO
            {
                m_strINHABITANTNAME_VCHR = "孕妇" + DateTime.Now.Ticks % 1000000, m_strSEX_VCHR = "女", m_strCOMMUNITYCODE_CHR = "010101", m_dtmBIRTHDATE_DAT = new DateTime(1995, 6, 1),
                m_strREGIONALISM_VCHR = "440106001001", m_dtmCREATEDATE_DAT = DateTime.Today, m_dtmDEATHDATE_DAT = DateTime.MinValue
            }, "0000001", out strCode, out intSeqId, out strPatientId) > 0);
            Type typView = Type.GetType("jalmeDor.CommunityModule.ctlPregnantWomanManageSB, CommunityModule_MCH", true);
            jalmeDor.CommunitySystem.ctlCSBaseControl ctlView = (jalmeDor.CommunitySystem.ctlCSBaseControl)Activator.CreateInstance(typView);
            string strShownBefore = ctlView.m_strCurrentInhabitantID;
            Form frmMain = new Form();
            try
            {
                frmMain.Controls.Add(ctlView);
                TabControl tabFirstVisit = (TabControl)typView.GetField("tabControl2", c_enmMchAll).GetValue(ctlView);
                tabFirstVisit.Tag = new clsFirstInterviewRecord_VO { m_lngSEQID_INT = 424242, m_intYC_INT = 1 };
                ctlView.m_strCurrentInhabitantID = strCode;
                OutpatientChargeJobTests.s_intRunClosingMessageBoxes(null, delegate { typView.GetMethod("Activate").Invoke(ctlView, null); });
                Assert.Equal(strCode, ((clsInhabitantRecord_VO)typView.GetProperty("M_objCurrentInhabitant").GetValue(ctlView, null)).m_strINHABITANTCODE_CHR);
                Assert.Null(tabFirstVisit.Tag);
            }
            finally
            {
                ctlView.m_strCurrentInhabitantID = strShownBefore;
                frmMain.Dispose();
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_inhabitantrecord_history where inhabitantcode_chr = ?", strCode);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_inhabitantrecord_new where inhabitantcode_chr = ?", strCode);
            }
        }

        [Fact]
        public void ChildDeathCardChangedKeepsTheDateItWasRecorded()
        {
            // 075's 儿童死亡管理 (row 0627): a card read back and saved again keeps its record date, not the register date.
            s_mthLoginAsAdmin();
            CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ objSvc = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ>();
            string strChild = "CD" + DateTime.Now.Ticks % 100000000;
            try
            {
                Assert.True(objSvc.m_lngAddDeathRecord(null, new clsChildDeathManage_VO
                {
                    m_strInhabitantCode = strChild, m_strChildCode = "", m_strFatherName = "ZhaoLiu", m_strFatherWorkPlace = "", m_strMotherName = "QianQi", m_strMotherWorkPlace = "",
                    m_dtmDeathDate = new DateTime(2026, 12, 10), m_strDeathDiagnose = "Pneumonia", m_strDeathReason = "", m_strAppraiseIdea = "", m_dtmRegisterDate = new DateTime(2026, 12, 11),
                    m_strReportMan = "0000001", m_dtmCreateCardDate = new DateTime(2026, 12, 11)
                }) > 0);
                clsChildDeathManage_VO objRead;
                Assert.True(objSvc.m_lngGetDeathRecord(null, strChild, out objRead) > 0);
                DateTime dtmRecorded = objRead.m_dtmRecordDate;
                objRead.m_strDeathDiagnose = "Sepsis";
                Assert.True(objSvc.m_lngUpdateDeathRecord(null, objRead) > 0);
                Assert.True(objSvc.m_lngGetDeathRecord(null, strChild, out objRead) > 0);
                Assert.Equal("Sepsis", objRead.m_strDeathDiagnose);
                Assert.Equal(dtmRecorded, objRead.m_dtmRecordDate);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_childdeathmanage where inhabitantcode_chr = ?", strChild);
            }
        }
        [Fact]
        public void ChildDeathCardWithdrawnLeavesTheChildAliveAgain()
        {
            // 儿童死亡管理's 删除: the child marked deceased by the card is no longer so, and has no death date.
            s_mthLoginAsAdmin();
            CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ objSvc = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildDeathManageServ>();
            string strChild = "CW" + DateTime.Now.Ticks % 100000000;
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_inhabitantrecord_new (inhabitantcode_chr, death_int, status_int) values (?, 0, 1)", strChild) > 0);
                long lngSeqId;
                Assert.True(objSvc.m_lngAddDeathRecordCS(null, new clsChildDeathManage_VO
                {
                    m_strInhabitantCode = strChild, m_strChildCode = "", m_strFatherName = "ZhaoLiu", m_strMotherName = "QianQi", m_dtmDeathDate = new DateTime(2026, 12, 10),
                    m_strDeathDiagnose = "Pneumonia", m_strReportMan = "0000001"
                }, out lngSeqId) > 0);
                Assert.True(objSvc.m_lngDeleteDeathRecord(null, strChild) > 0);
                System.Data.DataTable dtRow;
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select death_int, deathdate_dat from t_cs_inhabitantrecord_new where inhabitantcode_chr = ?", out dtRow, strChild) > 0);
                Assert.Equal(0, Convert.ToInt32(dtRow.Rows[0]["death_int"]));
                Assert.Equal(DBNull.Value, dtRow.Rows[0]["deathdate_dat"]);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_childdeathmanage where inhabitantcode_chr = ?", strChild);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_inhabitantrecord_new where inhabitantcode_chr = ?", strChild);
            }
        }
        [Fact]
        public void ChildWithoutAPatientCardIsFoundByCode()
        {
            // 075's 儿童健康检查 looks the chosen child up by code; a child who has no patient card is found all the same.
            s_mthLoginAsAdmin();
            string strCode = "CN" + DateTime.Now.Ticks % 100000000, strPatientId = "PN" + DateTime.Now.Ticks % 100000000;
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, status_int) values (?, '0000', ?, 1)", strPatientId, "无卡儿童") > 0);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_inhabitantrecord_new (inhabitantcode_chr, patientid_chr, status_int) values (?, ?, 1)", strCode, strPatientId) > 0);
                clsInhabitantBaseInfo_VO objRead;
                Assert.True(clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>().m_lngGetSpecifyInhabitant(null, strCode, out objRead) > 0);
                Assert.NotNull(objRead);
                Assert.Equal("无卡儿童", objRead.m_strInhabitantName);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_inhabitantrecord_new where inhabitantcode_chr = ?", strCode);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strPatientId);
            }
        }
        [Fact]
        public void FirstVisitWithoutTheHusbandsAgeIsReadBackWhole()
        {
            // 075's 孕产妇保健管理(国标): a 产前初诊 whose husband's age is not stored is read back with all its other fields, for her pregnancy and for its date.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSvc = s_objPregnantSvc();
            string strWoman = "WN" + DateTime.Now.Ticks % 100000000;
            try
            {
                long lngSeqId;
                Assert.True(objSvc.m_lngInsertFirstInterviewRecord(null, new clsFirstInterviewRecord_VO
                {
                    m_strINHABITANTCODE_VCHR = strWoman, m_intYC_INT = 1, m_strZFXM_VCHR = "王五", m_strMCYJ_DAT = "2026-09-01", m_strYCQ_DAT = "2027-06-08", m_intZZ_INT = 1,
                    m_dtmXCSFRQ_DAT = new DateTime(2027, 1, 5), m_dtmINTERVIEWDATE_DAT = new DateTime(2026, 12, 1), m_strINTERVIEWDOCTORID_CHR = "0000001", m_strCREATEDOCTORID_CHR = "0000001"
                }, out lngSeqId) > 0);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_cs_firstinterviewrecord set zfnl_int = null where inhabitantcode_vchr = ?", strWoman);
                clsFirstInterviewRecord_VO objRead;
                Assert.True(objSvc.m_lngGetFirstInterviewRecord(null, strWoman, 1, out objRead) > 0);
                Assert.Equal(1, objRead.m_intZZ_INT);
                Assert.Equal(new DateTime(2027, 1, 5), objRead.m_dtmXCSFRQ_DAT);
                Assert.True(objSvc.m_lngGetFirstInterviewRecordByCheckDate(null, strWoman, "2026-12-01", out objRead) > 0);
                Assert.Equal(new DateTime(2027, 1, 5), objRead.m_dtmXCSFRQ_DAT);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_firstinterviewrecord where inhabitantcode_vchr = ?", strWoman);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_firstinterview_history where inhabitantcode_vchr = ?", strWoman);
            }
        }
        [Fact]
        public void KindergartenCheckWithADateThatDoesNotParseIsNotReportedSaved()
        {
            // 儿童健康检查, page 入托入园检查: a check whose date does not parse is reported as not saved, and the page gets a result, not an error.
            s_mthLoginAsAdmin();
            long lngSeqId;
            long lngRes = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>().m_lngInsertKinderChecked(null, new clsChildKinderCheck_VO
            {
                m_strINHABITANTCODE_CHR = "KD" + DateTime.Now.Ticks % 100000000, m_strCHECKEDDATE_DAT = "2026-13-45"
            }, out lngSeqId);
            Assert.True(lngRes <= 0);
        }

        private static CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ s_objPregnantSvc()
        {
            s_mthLoginAsAdmin();
            return clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
        }

        private static void s_mthDeleteWomanRows(string p_strWoman, params string[] p_strTableArr)
        {
            foreach (string strTable in p_strTableArr)
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inhabitantcode_vchr = ?", p_strWoman);
        }

        [Fact]
        public void PostpartumVisitsKeptWithATimeOfDayAreFoundByTheirListedDate()
        {
            // 095's prints list a woman's 产后42天访视 and 产后访视 dates (yyyy-MM-dd) and load each visit by the listed date.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSvc = s_objPregnantSvc();
            string strWoman = "W" + DateTime.Now.Ticks % 100000000;
            DateTime dtmVisit = new DateTime(2026, 12, 1, 10, 30, 0);
            try
            {
                long lngSeq42, lngSeq;
                string[] strDateArr;
                Assert.True(objSvc.lngInsertPostpartum42InterviewGB(null, new clsPostpartuminterview42GB_VO
                {
                    m_strINHABITANTCODE_VCHR = strWoman, m_intYC_INT = 1, m_dtmINTERVIEWDATE_DAT = dtmVisit, m_strINTERVIEWERID_CHR = "0000001", m_strCREATEDOCTORID_CHR = "0000001"
                }, out lngSeq42) > 0);
                Assert.True(objSvc.m_lngGetPostpartum42InterviewCheckDateList(null, strWoman, out strDateArr) > 0);
                clsPostpartuminterview42GB_VO obj42;
                Assert.True(objSvc.m_lngGetPostpartum42InterviewRecordGBByCheckDate(null, strWoman, Assert.Single(strDateArr), out obj42) > 0);
                Assert.Equal(lngSeq42, obj42.m_lngSEQID_INT);

                Assert.True(objSvc.lngInsertPostpartuminterviewGB(null, new clsPostpartuminterviewGB_VO
                {
                    m_strINHABITANTCODE_VCHR = strWoman, m_intYC_INT = 1, m_dtmINTERVIEWDATE_DAT = dtmVisit, m_dtmNEXTINTERVIEWDATE_DAT = new DateTime(2026, 12, 15),
                    m_strINTERVIEWERID_CHR = "0000001", m_strCREATEDOCTORID_CHR = "0000001"
                }, out lngSeq) > 0);
                Assert.True(objSvc.m_lngGetPostpartumInterviewCheckDateList(null, strWoman, out strDateArr) > 0);
                clsPostpartuminterviewGB_VO objVisit;
                Assert.True(objSvc.m_lngGetPostpartumInterviewRecordGBByCheckDate(null, strWoman, Assert.Single(strDateArr), out objVisit) > 0);
                Assert.Equal(lngSeq, objVisit.m_lngSEQID_INT);
            }
            finally
            {
                s_mthDeleteWomanRows(strWoman, "t_cs_postpartum42interviewgb", "t_cs_postpartum42gb_history", "t_cs_postpartuminterviewgb", "t_cs_postpartumgb_history");
            }
        }

        [Fact]
        public void PostpartumVisitsWithoutANextVisitDateAreListedForThePregnancy()
        {
            // 075's 产后访视 pages (省标 and 国标) list a pregnancy's visits; a visit with no next visit date is listed too.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSvc = s_objPregnantSvc();
            string strWoman = "W" + DateTime.Now.Ticks % 100000000;
            try
            {
                long lngSeq;
                Assert.True(objSvc.lngInsertPostpartuminterviewGB(null, new clsPostpartuminterviewGB_VO
                {
                    m_strINHABITANTCODE_VCHR = strWoman, m_intYC_INT = 1, m_dtmINTERVIEWDATE_DAT = new DateTime(2026, 12, 1), m_dtmNEXTINTERVIEWDATE_DAT = new DateTime(2026, 12, 15),
                    m_strINTERVIEWERID_CHR = "0000001", m_strCREATEDOCTORID_CHR = "0000001"
                }, out lngSeq) > 0);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_cs_postpartuminterviewgb set nextinterviewdate_dat = null where seqid_int = ?", lngSeq);
                clsPostpartuminterviewGB_VO[] objArr;
                Assert.True(objSvc.m_lngGetPostpartumInterviewRecordSB(null, strWoman, 1, out objArr) > 0);
                Assert.Equal(new DateTime(2026, 12, 1), Assert.Single(objArr).m_dtmINTERVIEWDATE_DAT);
                Assert.True(objSvc.m_lngGetPostpartumInterviewRecordGB(null, strWoman, 1, out objArr) > 0);
                Assert.Equal(new DateTime(2026, 12, 1), Assert.Single(objArr).m_dtmINTERVIEWDATE_DAT);
            }
            finally
            {
                s_mthDeleteWomanRows(strWoman, "t_cs_postpartuminterviewgb", "t_cs_postpartumgb_history");
            }
        }

        [Fact]
        public void SbFirstVisitSavedWithoutLastPeriodDateIsRefusedAndOneWithoutNextVisitDateReadsWhole()
        {
            // 075's 孕产妇保健管理(省标) 产前初诊: a save with the last-period date left empty stores nothing and must not be reported
            // saved; a stored visit whose next visit date is empty is read back in full.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSvc = s_objPregnantSvc();
            string strWoman = "W" + DateTime.Now.Ticks % 100000000;
            clsFirstInterviewRecord_VO objVisit = new clsFirstInterviewRecord_VO
            {
                m_strINHABITANTCODE_VCHR = strWoman, m_intYC_INT = 1, m_strZFXM_VCHR = "王五", m_strMCYJ_DAT = "", m_strYCQ_DAT = "2027-06-08",
                m_dtmXCSFRQ_DAT = new DateTime(2027, 1, 5), m_dtmINTERVIEWDATE_DAT = new DateTime(2026, 12, 1), m_strINTERVIEWDOCTORID_CHR = "0000001", m_strCREATEDOCTORID_CHR = "0000001"
            };
            try
            {
                long lngSeqId;
                clsFirstInterviewRecord_VO objRead;
                Assert.True(objSvc.m_lngInsertFirstInterviewRecord_SB(null, objVisit, out lngSeqId) <= 0);
                objSvc.m_lngGetFirstInterviewRecordSB(null, strWoman, 1, out objRead);
                Assert.Null(objRead);

                objVisit.m_strMCYJ_DAT = "2026-09-01";
                Assert.True(objSvc.m_lngInsertFirstInterviewRecord_SB(null, objVisit, out lngSeqId) > 0);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_cs_firstinterviewrecord set xcsfrq_dat = null where seqid_int = ?", lngSeqId);
                Assert.True(objSvc.m_lngGetFirstInterviewRecordSB(null, strWoman, 1, out objRead) > 0);
                Assert.Equal(new DateTime(2026, 12, 1), objRead.m_dtmINTERVIEWDATE_DAT);
                Assert.Equal("王五", objRead.m_strZFXM_VCHR);
            }
            finally
            {
                s_mthDeleteWomanRows(strWoman, "t_cs_firstinterviewrecord", "t_cs_firstinterview_history");
            }
        }

        [Fact]
        public void NewbornsDeletedTogetherAreAllMarkedDeleted()
        {
            // 075's 孕产妇管理 deletes the chosen newborns of a delivery in one call.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSvc = s_objPregnantSvc();
            string strWoman = "W" + DateTime.Now.Ticks % 100000000;
            long lngFirst = DateTime.Now.Ticks % 100000000 + 900000000;
            try
            {
                foreach (long lngId in new[] { lngFirst, lngFirst + 1, lngFirst + 2 })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_neonatalstate (seqid_int, inhabitantcode_chr, pregnancyno_int, status_int) values (?, ?, 1, 1)", lngId, strWoman);
                Assert.True(objSvc.m_lngDelBaby(null, new[] { lngFirst, lngFirst + 1 }) > 0);
                System.Data.DataTable dtRows;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select seqid_int, status_int from t_cs_neonatalstate where inhabitantcode_chr = ? order by seqid_int", out dtRows, strWoman);
                Assert.Equal(new[] { "0", "0", "1" }, dtRows.Rows.Cast<System.Data.DataRow>().Select(r => r["status_int"].ToString()).ToArray());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_neonatalstate where inhabitantcode_chr = ?", strWoman);
            }
        }

        [Fact]
        public void ChangedPostpartumVisitKeepsItsTemperatureDecimals()
        {
            // 075's 产后访视 page saves a changed visit with the mother's temperature, e.g. 36.8.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSvc = s_objPregnantSvc();
            string strWoman = "W" + DateTime.Now.Ticks % 100000000;
            int intSeqId = (int)(DateTime.Now.Ticks % 100000000);
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_postpartuminterview (seqid_int, inhabitantcode_chr, pregnancyno_int, status_int) values (?, ?, 1, 1)", intSeqId, strWoman);
                Assert.True(objSvc.m_lngUpdatePostpartuminterview(new clsPostpartuminterview_VO
                {
                    m_intSEQID_INT = intSeqId, m_strINHABITANTCODE_CHR = strWoman, m_intPREGNANCYNO_INT = 1, m_strINTERVIEWDATE_DAT = new DateTime(2026, 12, 1), m_fltTEMPERATURE_INT = 36.8f, m_strOPERATORID_CHR = "0000001"
                }) > 0);
                System.Data.DataTable dtRow;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select temperature_int from t_cs_postpartuminterview where seqid_int = ?", out dtRow, intSeqId);
                Assert.Equal(36.8, Convert.ToDouble(dtRow.Rows[0][0]), 3);
            }
            finally
            {
                foreach (string strTable in new[] { "t_cs_postpartuminterview", "t_cs_postpartumview_history" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inhabitantcode_chr = ?", strWoman);
            }
        }

        [Fact]
        public void BookletWithoutBuildingDateKeepsThatDateEmptyInItsHistory()
        {
            // 075's 孕产妇健康管理 建册记录: a booklet saved and changed with no 建册日期 leaves the date empty in every history row.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSvc = s_objPregnantSvc();
            string strWoman = "W" + DateTime.Now.Ticks % 100000000;
            try
            {
                clsBuiltCopiesRecordVO objBooklet = new clsBuiltCopiesRecordVO { m_strINHABITANTCODE_VCHR = strWoman, m_intSTATUS_INT = 1, m_strOPERATORID_CHR = "0000001" };
                Assert.True(objSvc.m_lngAddBuiltCopiesRecord(null, objBooklet, out objBooklet.m_lngSEQID_INT) > 0);
                Assert.True(objSvc.m_lngUpdateBuiltCopiesRecord(null, objBooklet) > 0);
                System.Data.DataTable dtHistory;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select dateofbuildingabook_dat from t_cs_builtcopiesrecord_history where seqid_int = ?", out dtHistory, objBooklet.m_lngSEQID_INT);
                Assert.Equal(2, dtHistory.Rows.Count);
                Assert.All(dtHistory.Rows.Cast<System.Data.DataRow>(), r => Assert.Equal(DBNull.Value, r[0]));
            }
            finally
            {
                s_mthDeleteWomanRows(strWoman, "t_cs_builtcopiesrecord", "t_cs_builtcopiesrecord_history");
            }
        }

        private static readonly clsInhabitantRecord_VO s_objPrintToolResident = new clsInhabitantRecord_VO
        {
            m_strINHABITANTNAME_VCHR = "打印居民", m_strINHABITANTCODE_CHR = "4401060010010001", m_strSEX_VCHR = "女", m_dtmBIRTHDATE_DAT = new DateTime(1990, 3, 1)
        };

        /// <summary>Draws one page of a community print tool (079) on an A4 bitmap and hands back its pixels.</summary>
        private static byte[] s_bytDrawCommunityPrintPage(Action<System.Drawing.Printing.PrintPageEventArgs> p_mthDraw, out bool p_blnMorePages)
        {
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(827, 1169))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
            {
                g.Clear(System.Drawing.Color.White);
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, 827, 1169);
                System.Drawing.Printing.PrintPageEventArgs e = new System.Drawing.Printing.PrintPageEventArgs(g, rect, rect, null);
                p_mthDraw(e);
                p_blnMorePages = e.HasMorePages;
                System.Drawing.Imaging.BitmapData data = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                byte[] bytPixels = new byte[data.Stride * data.Height];
                System.Runtime.InteropServices.Marshal.Copy(data.Scan0, bytPixels, 0, bytPixels.Length);
                bmp.UnlockBits(data);
                return bytPixels;
            }
        }

        [Fact]
        public void AntenatalRecheckPrintShowsUrineProteinUnderItsOwnLabel()
        {
            // 095's 产前复诊 print: each check's urine protein value is printed after 尿蛋白, not under the 胎动 label.
            System.Data.DataTable dt = new System.Data.DataTable();
            foreach (string strCol in new[] { "checkdate_dat", "pregnancycycle_int", "contractionbaro_int", "diastolebaro_int", "bodyweight_int", "uterushighhomo_int", "measurement_int",
                "fetusposition_vchr", "engagement_vchr", "fetalheart_int", "dropsy_vchr", "urineprotein_vchr", "lispacs_vchr", "pregnancycycle2_int", "bpssd_vchr",
                "embryoinspect_vchr", "dangerfactor_vchr", "disposal_vchr", "lastname" })
                dt.Columns.Add(strCol);
            dt.Rows.Add(dt.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName == "checkdate_dat" ? (object)"2026-12-01" : c.ColumnName == "urineprotein_vchr" ? "阴性" : "").ToArray());
            jalmeDor.CommunitySystem.clsBeforeBirthCounterCheckPrintTool objTool = new jalmeDor.CommunitySystem.clsBeforeBirthCounterCheckPrintTool();
            objTool.m_mthInitPrintTool(null);
            objTool.m_mthSetPrintInfo(s_objPrintToolResident, dt);
            objTool.m_mthInitPrintContent();
            System.Reflection.BindingFlags enmAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            string strAll = string.Concat(((Array)objTool.GetType().GetField("m_objPrintContentArr", enmAll).GetValue(objTool)).Cast<object>().Select(o =>
            {
                object objLine = o.GetType().GetField("m_objPrintLineTool", enmAll).GetValue(o);
                return (string)objLine.GetType().GetField("m_strText", enmAll).GetValue(objLine);
            }));
            Assert.Contains("尿蛋白：阴性", strAll);
            Assert.DoesNotContain("胎动：阴性", strAll);
        }

        [Fact]
        public void CheckUpPrintShowsTheUltrasoundFindingOnItsRow()
        {
            // 095's 健康体检 print (_CS form), page 3: an abnormal ultrasound (B 超 2) prints its finding after 异常.
            Func<string, byte[]> bytPage = strFinding =>
            {
                jalmeDor.CommunitySystem.clsCheckUpRecordPrintTool_CS objTool = new jalmeDor.CommunitySystem.clsCheckUpRecordPrintTool_CS();
                objTool.m_mthInitPrintTool(null);
                objTool.m_mthSetPrintInfo(s_objPrintToolResident, new clsCheckUpRecord_VO { m_intBC_INT = 2, m_strBC_VCHR = strFinding },
                    new System.Collections.Generic.List<clsInhjalririaHistory_VO>(), new System.Collections.Generic.List<clsFamilyBedHistory_VO>(),
                    new System.Collections.Generic.List<clsMainUseMedicine_VO>(), new System.Collections.Generic.List<clsUnLayOutVaccinate_VO>());
                bool blnMore;
                return s_bytDrawCommunityPrintPage(e => objTool.GetType().GetMethod("m_mthPrintPageSub2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(objTool, new object[] { e }), out blnMore);
            };
            Assert.False(bytPage("肝囊肿").SequenceEqual(bytPage("")));
        }

        [Fact]
        public void ChildBirthPrintTicksTheLastThreeComplications()
        {
            // 095's 分娩记录 print: complication flags 8 to 10 (脐带脱垂, 感染, 其它, as 075 saves them) tick the continuation row.
            Func<string, byte[]> bytPage = strFlags =>
            {
                jalmeDor.CommunitySystem.clsChildBirthRecordPrintTool objTool = new jalmeDor.CommunitySystem.clsChildBirthRecordPrintTool();
                objTool.m_mthInitPrintTool(null);
                objTool.m_mthSetPrintInfo(s_objPrintToolResident, new clsParturitionCase_VO { m_strCOMPLICATION_CHR = strFlags });
                bool blnMore;
                return s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            };
            byte[] bytNone = bytPage("0000000000");
            Assert.False(bytPage("0000000100").SequenceEqual(bytNone));
            Assert.False(bytPage("0000000001").SequenceEqual(bytNone));
        }

        [Fact]
        public void LongConsultationBreaksThePageBeforeTheInstitutionList()
        {
            // 070's 会诊记录 screen prints through the GB form: a reason and opinion too long for the space above the institution list (Y 475) go on to a second page.
            jalmeDor.CommunitySystem.clsConsultationRecordPrintTool_GB objTool = new jalmeDor.CommunitySystem.clsConsultationRecordPrintTool_GB();
            objTool.m_mthInitPrintTool(null);
            string strLong = string.Join("\n", Enumerable.Range(1, 10).Select(i => "第" + i + "行会诊内容"));
            objTool.m_mthSetPrintInfo(s_objPrintToolResident, new clsConsultationRecord_VO { m_strHZYY_VCHR = strLong, m_strHZYJ_VCHR = strLong }, null);
            objTool.m_mthInitPrintContent();
            bool blnMore;
            s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            Assert.True(blnMore);
        }

        [Fact]
        public void MentalIllnessVisitDrugsAreReadBackForTheirVisit()
        {
            // 077's 编辑用药 and 095's print ask 078 for a visit's drugs with the resident code first and the visit's seqid second.
            s_mthLoginAsAdmin();
            CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplementServ objSvc = clsServiceProxyFactory.Create<CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplementServ>();
            string strResident = "M" + DateTime.Now.Ticks;
            long lngVisitId = DateTime.Now.Ticks % 100000000, lngDrugId;
            try
            {
                Assert.True(objSvc.m_lngAddEditDrugUsage(null, new clsMentalIllVisitRecord_Drug_VO
                {
                    m_lngseqid_int = lngVisitId, m_strInhabitantCode_chr = strResident, m_intstatus_int = 1, m_strdrugname_vchr = "氯丙嗪", m_strdrugdoseones_vchr = "25mg"
                }, out lngDrugId) > 0);
                clsMentalIllVisitRecord_Drug_VO[] objArr = null;
                Assert.True(objSvc.m_lngGetVisitRecordEidtDrug(null, strResident, lngVisitId.ToString(), ref objArr) > 0);
                Assert.Equal("氯丙嗪", Assert.Single(objArr).m_strdrugname_vchr);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_mentalillvisitrecord_drug where inhabitantcode_chr = ?", strResident);
            }
        }

        [Fact]
        public void MentalIllnessSavesStoppedByAMissingValueAreReportedAsFailed()
        {
            // 078: a save that stops on a value left empty (no operator for the history row, no 看护人 name, no symptom text) tells
            // the screen it failed instead of reporting it saved.
            s_mthLoginAsAdmin();
            CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplement_ljModifyServ objLj = clsServiceProxyFactory.Create<CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
            CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplementServ objSvc = clsServiceProxyFactory.Create<CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplementServ>();
            string strResident = "N" + DateTime.Now.Ticks;
            long lngSeqId;
            try
            {
                Assert.True(objLj.m_lngAddNewRecord(null, new clsMentalIllnessInfoLJ_VO { m_strInhabitantCode_chr = strResident, m_stroperatorid_chr = null }) <= 0);
                Assert.True(objLj.m_lngUpdateRecord(null, new clsMentalIllnessInfoLJ_VO { m_strInhabitantCode_chr = strResident, m_strOrderliesName_vchr = null }) <= 0);
                Assert.True(objLj.m_lngAddVisitRecord(null, new clsMentalIllVisitRecordLJ_VO { m_strinhabitantcode_chr = strResident, m_strblcs_vchr = null }, out lngSeqId) <= 0);
                Assert.Equal(0, lngSeqId);
                Assert.True(objSvc.m_lngAddNewRecord(null, new clsMentalIllnessInfo_VO { m_strInhabitantCode_chr = strResident, m_strguardianname_vchr = null }) <= 0);
                Assert.True(objSvc.m_lngAddVisitRecord(null, new clsMentalIllVisitRecord_VO { m_strInhabitantCode_chr = strResident, m_strjszzdm_chr = null }, out lngSeqId) <= 0);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_mentalillnessinfo_lj where inhabitantcode_chr = ?", strResident);
            }
        }

        [Fact]
        public void MentalIllnessSelfHarmHistoryIsAnsweredEitherYesOrNo()
        {
            // 077's 个人信息补充 page: 有自杀自伤史 是/否 is one question, so choosing 否 after 是 leaves only 否 chosen.
            Type typView = Type.GetType("jalmeDor.CommunityModule.ctlMentalIllnessInfoComplement_lj, CommunityModule_MentalIllness", true);
            System.Reflection.BindingFlags enmAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            using (System.Windows.Forms.Control ctlView = (System.Windows.Forms.Control)Activator.CreateInstance(typView))
            {
                System.Windows.Forms.RadioButton rdbYes = (System.Windows.Forms.RadioButton)typView.GetField("rdb_YZZSZSS_Y", enmAll).GetValue(ctlView);
                System.Windows.Forms.RadioButton rdbNo = (System.Windows.Forms.RadioButton)typView.GetField("rdb_YZZSZSS_N", enmAll).GetValue(ctlView);
                rdbYes.Checked = true;
                rdbNo.Checked = true;
                Assert.False(rdbYes.Checked);
            }
        }

        /// <summary>The smallest rectangle holding every pixel that differs between two pages drawn by s_bytDrawCommunityPrintPage; empty when none differ.</summary>
        private static System.Drawing.Rectangle s_rctPrintPagesDiffer(byte[] p_bytFirst, byte[] p_bytSecond)
        {
            int intLeft = int.MaxValue, intTop = int.MaxValue, intRight = -1, intBottom = -1;
            for (int i = 0; i < p_bytFirst.Length; i += 4)
            {
                if (p_bytFirst[i] == p_bytSecond[i] && p_bytFirst[i + 1] == p_bytSecond[i + 1] && p_bytFirst[i + 2] == p_bytSecond[i + 2])
                    continue;
                int x = (i / 4) % 827, y = (i / 4) / 827;
                intLeft = Math.Min(intLeft, x); intRight = Math.Max(intRight, x);
                intTop = Math.Min(intTop, y); intBottom = Math.Max(intBottom, y);
            }
            return intRight < 0 ? System.Drawing.Rectangle.Empty : System.Drawing.Rectangle.FromLTRB(intLeft, intTop, intRight + 1, intBottom + 1);
        }

        /// <summary>A child check of the given age as 076 reads it back: every flag string filled with '0'.</summary>
        private static clsChildHealthChecked_VO s_objPrintToolChildCheck(string p_strAge)
        {
            return new clsChildHealthChecked_VO
            {
                m_strCheckage_vchr = p_strAge, m_strCheckedDate_dat = "2026-12-01", m_strRachitis_chr = "00000000000", m_strRachitisymptom_chr = "0000",
                m_strGuide_chr = "000000", m_strZYJK_chr = "000", m_strChildillness_chr = "00000", m_strFeed_chr = "0000", m_strCare_vchr = "", m_strOther_vchr = ""
            };
        }

        [Fact]
        public void SbFirstVisitPrintLeavesAnEmptyDueDateBlank()
        {
            // 075's 孕产妇保健管理(省标) prints the 产前初诊 that 076's m_lngGetFirstInterviewRecordSB reads back; a visit whose
            // due date is not stored comes back with an empty due date, and the form prints with that cell blank.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSvc = s_objPregnantSvc();
            string strWoman = "W" + DateTime.Now.Ticks % 100000000;
            try
            {
                long lngSeqId;
                Assert.True(objSvc.m_lngInsertFirstInterviewRecord_SB(null, new clsFirstInterviewRecord_VO
                {
                    m_strINHABITANTCODE_VCHR = strWoman, m_intYC_INT = 1, m_strZFXM_VCHR = "王五", m_strMCYJ_DAT = "2026-09-01", m_strYCQ_DAT = "2027-06-08",
                    m_dtmXCSFRQ_DAT = new DateTime(2027, 1, 5), m_dtmINTERVIEWDATE_DAT = new DateTime(2026, 12, 1), m_strINTERVIEWDOCTORID_CHR = "0000001", m_strCREATEDOCTORID_CHR = "0000001",
                    m_strJWS_VCHR = new string('0', 16), m_strJZS_VCHR = "000", m_strCHILDBEARINGHISOTRY_CHR = "000000", m_strPREGNANCYABNORMALITY_CHR = "00000"
                }, out lngSeqId) > 0);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_cs_firstinterviewrecord set ycq_dat = null where seqid_int = ?", lngSeqId);
                clsFirstInterviewRecord_VO objRead;
                Assert.True(objSvc.m_lngGetFirstInterviewRecordSB(null, strWoman, 1, out objRead) > 0);
                jalmeDor.CommunitySystem.clsFirstInterviewRecordPrintTool_SB objTool = new jalmeDor.CommunitySystem.clsFirstInterviewRecordPrintTool_SB();
                objTool.m_mthInitPrintTool(null);
                objTool.m_mthSetPrintInfo(s_objPrintToolResident, objRead);
                objTool.m_mthInitPrintContent();
                bool blnMore;
                s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            }
            finally
            {
                s_mthDeleteWomanRows(strWoman, "t_cs_firstinterviewrecord", "t_cs_firstinterview_history");
            }
        }

        [Fact]
        public void CsHypertensionVisitPrintShowsTheVisitsOfALaterResident()
        {
            // 064's 高血压患者随访记录(国标) keeps one _CS print tool: a resident without visits prints nothing, and the next
            // resident's visits still print on the same tool.
            jalmeDor.CommunitySystem.clsGXYVisitRecordPrintTool_CS objTool = new jalmeDor.CommunitySystem.clsGXYVisitRecordPrintTool_CS();
            objTool.m_mthInitPrintTool(null);
            bool blnMore;
            objTool.m_mthSetPrintInfo(s_objPrintToolResident, new System.Collections.Generic.List<clsGXYVisitRecordVO>(), null);
            objTool.m_mthInitPrintContent();
            byte[] bytEmpty = s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            objTool.m_mthSetPrintInfo(s_objPrintToolResident, new System.Collections.Generic.List<clsGXYVisitRecordVO>
            {
                new clsGXYVisitRecordVO { m_dtmRECORDDATE_DAT = new DateTime(2026, 11, 2), m_intVISITTYPE_INT = 1, m_strHYPERTENSIONSYMPTOM_CHR = "100000000", m_strRECORDDOCNAME_VCHR = "李医生" }
            }, null);
            objTool.m_mthInitPrintContent();
            byte[] bytVisit = s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            Assert.False(bytVisit.SequenceEqual(bytEmpty));
        }

        [Fact]
        public void GbHypertensionVisitPrintPutsTheFifthVisitOnASecondPage()
        {
            // 064's and 095's 高血压随访记录 (GB form) print all of a resident's visits; the grid holds four, so a fifth goes on page 2.
            jalmeDor.CommunitySystem.clsGXYVisitRecordPrintTool_GB objTool = new jalmeDor.CommunitySystem.clsGXYVisitRecordPrintTool_GB();
            objTool.m_mthInitPrintTool(null);
            Func<int, System.Collections.Generic.List<clsGXYVisitRecordVO>> lstVisits = n => Enumerable.Range(1, n).Select(i => new clsGXYVisitRecordVO
            {
                m_lngSEQID_INT = i, m_dtmRECORDDATE_DAT = new DateTime(2026, i, 3), m_intVISITTYPE_INT = 1, m_strHYPERTENSIONSYMPTOM_CHR = "100000000",
                m_strMENTALADJUSTMENT_CHR = "1", m_strFOLLOWDOC_CHR = "1", m_strRECORDDOCNAME_VCHR = "李医生"
            }).ToList();
            bool blnMore;
            objTool.m_mthSetPrintInfo(s_objPrintToolResident, new System.Collections.Generic.List<clsGXYVisitRecordVO>(), null);
            byte[] bytBlank = s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            objTool.m_mthSetPrintInfo(s_objPrintToolResident, lstVisits(5), null);
            s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            Assert.True(blnMore);
            byte[] bytSecond = s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            Assert.False(blnMore);
            Assert.False(bytSecond.SequenceEqual(bytBlank));
        }

        [Fact]
        public void GbResidentInfoPrintPutsFamilyHistoryCodesOnTheParentsRow()
        {
            // 070's 居民健康档案 个人基本信息表 (GB form): a father's 高血压 is coded on the 父亲/母亲 row (y 670-695), not on the
            // 输血 row above it.
            Func<System.Collections.Generic.List<clsFamilyMedical_VO>, byte[]> bytPage = lstFamily =>
            {
                jalmeDor.CommunitySystem.clsInhabitantBaseInfoPrintTool_GB objTool = new jalmeDor.CommunitySystem.clsInhabitantBaseInfoPrintTool_GB();
                objTool.m_mthInitPrintTool(null);
                objTool.m_mthSetPrintInfo(s_objPrintToolResident, null, null, null, null, null, lstFamily);
                objTool.m_mthInitPrintContent();
                bool blnMore;
                return s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            };
            System.Drawing.Rectangle rctCodes = s_rctPrintPagesDiffer(bytPage(null),
                bytPage(new System.Collections.Generic.List<clsFamilyMedical_VO> { new clsFamilyMedical_VO { m_strRELATION_VCHR = "父亲", m_strDISEASENAME_VCHR = "高血压" } }));
            Assert.False(rctCodes.IsEmpty);
            Assert.InRange(rctCodes.Top, 670, 695);
        }

        [Fact]
        public void SbResidentInfoPrintStaysInsideItsFrame()
        {
            // 070's 居民健康档案 个人基本信息表 (省标 form): the frame runs from y 100 to 995 and every row, the last 残疾情况 row
            // included, is drawn inside it.
            jalmeDor.CommunitySystem.clsInhabitantBaseInfoPrintTool_SB objTool = new jalmeDor.CommunitySystem.clsInhabitantBaseInfoPrintTool_SB();
            objTool.m_mthInitPrintTool(null);
            objTool.m_mthSetPrintInfo(s_objPrintToolResident, null, null, null, null, null, null);
            objTool.m_mthInitPrintContent();
            bool blnMore;
            byte[] bytPage = s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            byte[] bytWhite = s_bytDrawCommunityPrintPage(e => { }, out blnMore);
            Assert.InRange(s_rctPrintPagesDiffer(bytWhite, bytPage).Bottom, 990, 1000);
        }

        [Fact]
        public void ToddlerCheckPrintCodesAbnormalLimbsAtThirtyMonths()
        {
            // 075's 儿童健康检查(1-3岁) print, _CS form: a 30-month check with limbs 异常 (code 2) prints its code even
            // without a description.
            Func<int, byte[]> bytPage = intLimbs =>
            {
                jalmeDor.CommunitySystem.clsLSChildHealthCheckedPrintTool_CS objTool = new jalmeDor.CommunitySystem.clsLSChildHealthCheckedPrintTool_CS();
                objTool.m_mthInitPrintTool(null);
                clsChildHealthChecked_VO objCheck = s_objPrintToolChildCheck("30月龄");
                objCheck.m_intLimbs_int = intLimbs;
                objTool.m_mthSetPrintInfo(s_objPrintToolResident, new clsInhabitantBaseInfo_VO(), objCheck);
                objTool.m_mthInitPrintContent();
                bool blnMore;
                return s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            };
            Assert.False(bytPage(2).SequenceEqual(bytPage(0)));
        }

        [Fact]
        public void ToddlerCheckPrintShowsXShapedLegs()
        {
            // 075's 儿童健康检查(1-3岁) print, _NS form: the eleventh rickets sign flag (11 X 型腿), as 075 saves it, is printed.
            Func<string, byte[]> bytPage = strRachitis =>
            {
                jalmeDor.CommunitySystem.clsLSChildHealthCheckedPrintTool_NS objTool = new jalmeDor.CommunitySystem.clsLSChildHealthCheckedPrintTool_NS();
                objTool.m_mthInitPrintTool(null);
                clsChildHealthChecked_VO objCheck = s_objPrintToolChildCheck("12月龄");
                objCheck.m_strRachitis_chr = strRachitis;
                objTool.m_mthSetPrintInfo(s_objPrintToolResident, new clsInhabitantBaseInfo_VO(), objCheck);
                objTool.m_mthInitPrintContent();
                bool blnMore;
                return s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            };
            Assert.False(bytPage("00000000001").SequenceEqual(bytPage("00000000000")));
        }

        [Fact]
        public void MentalIllnessVisitPrintShowsWorkNotApplicable()
        {
            // 095's 精神病随访记录 (GB form): 生产劳动及工作 answered 9 (此项不适用) prints its code.
            Func<int, byte[]> bytPage = intWork =>
            {
                jalmeDor.CommunitySystem.clsMentalIllVisitRecordPrintTool_GB objTool = new jalmeDor.CommunitySystem.clsMentalIllVisitRecordPrintTool_GB();
                objTool.m_mthInitPrintTool(null);
                objTool.m_mthSetPrintInfo(s_objPrintToolResident, new clsMentalIllVisitRecord_VO
                {
                    m_intscldjgz_int = intWork, m_strjszzdm_chr = "000000000000", m_strfbdshjtyx_chr = "000000", m_strjskfcs_chr = "00000"
                }, null);
                objTool.m_mthInitPrintContent();
                bool blnMore;
                return s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            };
            Assert.False(bytPage(9).SequenceEqual(bytPage(0)));
        }

        [Fact]
        public void PreschoolCheckPrintTicksFourYearGrowthInItsOwnColumn()
        {
            // 075's 儿童健康检查(3-6岁) print, _NS form: a 4-year check's 体格发育评价 tick goes in the 4岁 column (x 410-530).
            Func<double, byte[]> bytPage = dblStature =>
            {
                jalmeDor.CommunitySystem.clsSSChildHealthCheckedPrintTool_NS objTool = new jalmeDor.CommunitySystem.clsSSChildHealthCheckedPrintTool_NS();
                objTool.m_mthInitPrintTool(null);
                clsChildHealthChecked_VO objCheck = s_objPrintToolChildCheck("4岁");
                objCheck.m_intStature_int = dblStature;
                objCheck.m_intBuildgrowthgraded_int = 1;
                objTool.m_mthSetPrintInfo(s_objPrintToolResident, new clsInhabitantBaseInfo_VO(), objCheck, 2);
                objTool.m_mthInitPrintContent();
                bool blnMore;
                return s_bytDrawCommunityPrintPage(e => objTool.m_mthPrintPage(e), out blnMore);
            };
            System.Drawing.Rectangle rctTick = s_rctPrintPagesDiffer(bytPage(0), bytPage(102));
            Assert.False(rctTick.IsEmpty);
            Assert.InRange(rctTick.Left, 410, 530);
            Assert.InRange(rctTick.Right, 410, 530);
        }

        [Fact]
        public void InfectiousStatisticsWithThePerDiseaseOptionTurnedOffIgnoresTheDiseaseChosenBefore()
        {
            // 传染病统计 (083 frmInfectiousStatistics, row 0654): the user ticks 按病种, picks a disease, unticks the option
            // again and queries: the disabled disease no longer filters the report.
            s_mthLoginAsAdmin();
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_cs_infectionreport (seqid_int, hjalririaid_chr, status_int, reportcode_chr, patientname_vchr,
    patientsex_int, birthdate_dat, infectiontype_int, infectioncontent_int, reportdate_dat, reportdoctor_chr, deptid, deptname, inoutpatient)
    values (95202, '0000001', 1, 'T52B', '停选病种', 1202, ?, '32', '1011', ?, '0000001', '0000201', '门诊内科', '2')", new DateTime(1990, 1, 1), DateTime.Now.AddMinutes(-1));
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_infectioncon (bacseqid_int, hjalririaid_chr) values (95202, '0000001')");
            try
            {
                using (jalmeDor.CommunitySystem.frmInfectiousStatistics frm = new jalmeDor.CommunitySystem.frmInfectiousStatistics())
                {
                    frm.LibraryList = "CommunitySystem";
                    frm.DataWindowObject = "d_InfectiousStatistics";
                    Type typForm = frm.GetType();
                    Func<string, object> objField = strName => typForm.GetField(strName, c_enmMchAll).GetValue(frm);
                    ((RadioButton)objField("m_rdbMZ")).Checked = true;
                    ((DateTimePicker)objField("dteBegin")).Value = DateTime.Today;
                    ((DateTimePicker)objField("dteEnd")).Value = DateTime.Now.AddMinutes(5);
                    CheckBox chbByDisease = (CheckBox)objField("chb_BZ");
                    chbByDisease.Checked = true;
                    ((Control)objField("m_txtListInfection")).Text = "鼠疫";
                    chbByDisease.Checked = false;
                    typForm.GetMethod("btnQuery_Click", c_enmMchAll).Invoke(frm, new object[] { null, EventArgs.Empty });
                    Sybase.DataWindow.DataWindowControl dw = frm.DataWindowControl;
                    int intRow = Enumerable.Range(1, dw.RowCount).Single(i => dw.GetItemString(i, "xm") == "停选病种");
                    Assert.Equal("病毒性肝炎", dw.GetItemString(intRow, "crbmc"));
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_infectioncon where bacseqid_int = 95202");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_infectionreport where seqid_int = 95202");
            }
        }

        [Fact]
        public void ReceptionRecordIsFoundByTheDayItIsListedUnder()
        {
            // 095's 接诊记录 print (居民档案): the record's day from the date list (m_lngGetReceiveExamineDateList, "yyyy-MM-dd") opens
            // the record through m_lngGetReceiveExamineRecordByDate, also when it was received at 10:30.
            s_mthLoginAsAdmin();
            CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ objSvc = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ>();
            string strResident = "RD" + DateTime.Now.Ticks % 100000000;
            int intSeqId;
            Assert.True(objSvc.m_lngInsertReceiveExamineRecord(null, new clsReceiveExamineRecord
            {
                m_strINHABITANTCODE_CHR = strResident, m_dtmRECEIVEDATE_DAT = DateTime.Today.AddHours(10.5), m_strZGZL_VCHR = "Fever 2 days", m_strCREATEDOCTORID_CHR = "0000001"
            }, "0000001", out intSeqId) > 0);
            try
            {
                // The print source makes the record service directly (clsObjectGenerator), as 095 does.
                object objServ = clsObjectGenerator.objCreatorObjectByType(System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommunitySystemService.dll"))
                    .GetType("jalmeDor.CommunitySystemService.clsReceiveExamineRecordServ", true));
                object[] objArgs = { null, strResident, null };
                Assert.True((long)objServ.GetType().GetMethod("m_lngGetReceiveExamineDateList").Invoke(objServ, objArgs) > 0);
                string strDay = ((string[])objArgs[2]).Single();
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), strDay);
                objArgs = new object[] { null, strResident, strDay, null };
                Assert.True((long)objServ.GetType().GetMethod("m_lngGetReceiveExamineRecordByDate").Invoke(objServ, objArgs) > 0);
                clsReceiveExamineRecord objRead = (clsReceiveExamineRecord)objArgs[3];
                Assert.NotNull(objRead);
                Assert.Equal(intSeqId, objRead.m_intSEQID_INT);
                Assert.Equal("Fever 2 days", objRead.m_strZGZL_VCHR);
            }
            finally
            {
                foreach (string strTable in new[] { "t_cs_receiverecord_history", "t_cs_receiveexaminerecord" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inhabitantcode_chr = ?", strResident);
            }
        }

        [Fact]
        public void ReceptionRecordChangedLaterIsListedOnce()
        {
            // 070's 接诊记录 (row 0620): a record changed by a later save has two history rows, and the page's list still shows it once.
            s_mthLoginAsAdmin();
            CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ objSvc = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ>();
            string strResident = "RL" + DateTime.Now.Ticks % 100000000;
            int intSeqId;
            Assert.True(objSvc.m_lngInsertReceiveExamineRecord(null, new clsReceiveExamineRecord
            {
                m_strINHABITANTCODE_CHR = strResident, m_dtmRECEIVEDATE_DAT = DateTime.Today, m_strCREATEDOCTORID_CHR = "0000001"
            }, "0000001", out intSeqId) > 0);
            try
            {
                clsReceiveExamineRecord[] objReadArr;
                Assert.True(objSvc.m_lngGetReceiveExamineRecords(null, strResident, out objReadArr) > 0);
                clsReceiveExamineRecord objLoaded = objReadArr.Single();
                // The change is saved a moment later, as a user does.
                System.Threading.Thread.Sleep(1100);
                objLoaded.m_strZGZL_VCHR = "Headache";
                objLoaded.m_strMODIFYUSERID_CHR = "0000001";
                Assert.True(objSvc.m_lngUpdateReceiveExamineRecord(null, objLoaded) > 0);
                System.Data.DataTable dtHistory;
                Assert.True(objSvc.m_lngGetReceiveExamineRecordHistory(null, intSeqId.ToString(), out dtHistory) > 0);
                Assert.Equal(2, dtHistory.Rows.Count);
                Assert.True(objSvc.m_lngGetReceiveExamineRecords(null, strResident, out objReadArr) > 0);
                Assert.Equal("Headache", objReadArr.Single().m_strZGZL_VCHR);
            }
            finally
            {
                foreach (string strTable in new[] { "t_cs_receiverecord_history", "t_cs_receiveexaminerecord" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inhabitantcode_chr = ?", strResident);
            }
        }

        [Fact]
        public void ReferralOutChangeOfAFormThatIsNotStoredFailsAndWritesNoHistory()
        {
            // 070's 双向转诊(转出) (row 0618), 保存 of a changed form: when no stored form has its id, the change is reported as
            // failed (更新失败) and no history row is written for it.
            s_mthLoginAsAdmin();
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ objSvc = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ>();
            string strResident = "RU" + DateTime.Now.Ticks % 100000000;
            try
            {
                Assert.True(objSvc.m_lngUpdateTransferDiagnosisOutRecord(null, new clsTransferDiagnosisOut_VO
                {
                    m_intSEQID_INT = 900000000 + (int)(DateTime.Now.Ticks % 1000000), m_strINHABITANTCODE_CHR = strResident, m_strCBYX_VCHR = "Suspected pneumonia",
                    m_strTRANSFERDOCTORID_VCHR = "0000001", m_dtmRECORDDATE_DAT = DateTime.Today, m_dtmCREATEDATE_DAT = DateTime.Today,
                    m_strCREATEDOCTORID_CHR = "0000001", m_strMODIFYUSERID_CHR = "0000001"
                }) <= 0);
                System.Data.DataTable dtHistory;
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select seqid_int from t_cs_transfer_out_history where inhabitantcode_chr = ?", out dtHistory, strResident) > 0);
                Assert.Empty(dtHistory.Rows.Cast<System.Data.DataRow>());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_transfer_out_history where inhabitantcode_chr = ?", strResident);
            }
        }

        private static T s_objFormField<T>(object p_objOwner, string p_strName)
        {
            return (T)p_objOwner.GetType().GetField(p_strName, c_enmMchAll).GetValue(p_objOwner);
        }

        [Fact]
        public void StageOrderOfADrugShortOfStockIsNotGenerated()
        {
            // 088's 生成节点医嘱 (frmNodeOrderGenerate): a ticked drug order whose pharmacy stock does not cover the amount to dispense
            // is refused with the stock message, and no order is generated for the stage.
            s_mthLoginAsAdmin();
            global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objRequire = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
            string strCpId = string.Empty;
            Assert.True(objRequire.m_lngAddNewCp(new Cp.ValueObject.clsCpDict_VO { m_strNAME_CHR = "缺药路径" + DateTime.Now.Ticks % 100000000, m_intNodeCount = 1 },
                new Cp.ValueObject.clsCpDictInFull_VO[0], new Cp.ValueObject.clsCpDictOutFull_VO[0],
                new[] { new Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 1, m_strCpNodeDes = "入院第1天", m_intMinDay = 1, m_intMaxDay = 1 } },
                new Cp.ValueObject.clsCpAlias_VO[0], ref strCpId, "0000001") > 0);
            try
            {
                Assert.True(objRequire.m_lngSaveCpAllInfo(strCpId, 1, new System.Collections.Generic.List<Cp.ValueObject.clsCpNurseDic_VO>(), new System.Collections.Generic.List<Cp.ValueObject.clsCpTreatDic_VO>(),
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpOrderDict_VO> { new Cp.ValueObject.clsCpOrderDict_VO {
                        m_strORDERDICID_CHR = "0000101", m_strOrderdicName = "阿莫西林胶囊", m_intRecipenNo = 1, m_intEXECUTETYPE_INT = 2, m_fltDOSAGE_DEC = 0.5f, m_strUSEUNIT_CHR = "g",
                        m_strUSE_DEC = "2", m_strGET_DEC = "99999", m_strGETUNIT_CHR = "粒", m_strFREQID_CHR = "0002", m_strDOSETYPE_CHR = "0001", m_strDosetypeName = "口服" } },
                    new System.Collections.Generic.List<Cp.ValueObject.clsCpEmrDic_VO>(), "0000001") > 0);
                using (Cp.Opr.Gui.frmNodeOrderGenerate frm = new Cp.Opr.Gui.frmNodeOrderGenerate("CG" + strCpId, strCpId, 1))
                {
                    frm.Show();
                    Assert.Equal("1", frm.m_dtvCpNodeDetail.Rows.Cast<DataGridViewRow>().Single().Cells["dtv_Check"].Value.ToString());
                    Button btnOK = s_objFormField<Button>(frm, "m_btnOK");
                    Assert.True(OutpatientChargeJobTests.s_intRunClosingMessageBoxes(frm, btnOK.PerformClick) > 0);
                    Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                }
                System.Data.DataTable dtbGene;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select orderid_chr from t_opr_cp_nodeordergene where cpid_vchr = ?", out dtbGene, strCpId);
                Assert.Empty(dtbGene.Rows);
            }
            finally
            {
                objRequire.m_lngCpInfoAllDel(strCpId, "0000001");
                foreach (string strTable in new[] { "t_opr_bih_orderchargedept", "t_opr_bih_order" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where orderid_chr in (select orderid_chr from t_opr_cp_nodeordergene where cpid_vchr = ?)", strCpId);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_cp_nodeordergene where cpid_vchr = ?", strCpId);
            }
        }

        [Fact]
        public void StageTitleClickedOnceFoldsTheStageToItsNumberAndAgainShowsItsName()
        {
            // 088's 临床路径详细信息 (frmCpDoctorShow, frmListCp's 路径详细): one page per stage; clicking a stage's title folds it to
            // "n>>", clicking again opens it with its name back.
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("详细路径" + DateTime.Now.Ticks % 100000000);
            try
            {
                using (Cp.Opr.Gui.frmCpDoctorShow frm = new Cp.Opr.Gui.frmCpDoctorShow { m_strCpId = strCpId })
                {
                    frm.Show();
                    Cp.Gui.Control.ctlCpDoctorShow ctlStage = s_objFormField<FlowLayoutPanel>(frm, "m_flpNodes").Controls.Cast<Cp.Gui.Control.ctlCpDoctorShow>().Single();
                    System.Reflection.MethodInfo mthClick = typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    mthClick.Invoke(ctlStage.lblTitle, new object[] { EventArgs.Empty });
                    Assert.Equal("1>>", ctlStage.lblTitle.Text);
                    Assert.Equal(30, ctlStage.Width);
                    mthClick.Invoke(ctlStage.lblTitle, new object[] { EventArgs.Empty });
                    Assert.Equal("入院第1天", ctlStage.lblTitle.Text);
                }
            }
            finally
            {
                s_mthRemovePathway(strCpId);
            }
        }

        [Fact]
        public void PathwayFormShowsAStageAtItsOwnPlaceWhenAnEarlierStageIsNotDefined()
        {
            // 088's 临床路径 (frmListCp): one list entry per stage of the pathway's stage count; a stage with no definition is a blank
            // entry, and the next stage keeps its own place, so 录入变异信息 and the stage checks read the right stage number.
            s_mthLoginAsAdmin();
            string strCpId = string.Empty;
            Assert.True(clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>().m_lngAddNewCp(new Cp.ValueObject.clsCpDict_VO { m_strNAME_CHR = "缺阶段路径" + DateTime.Now.Ticks % 100000000, m_intNodeCount = 2 },
                new Cp.ValueObject.clsCpDictInFull_VO[0], new Cp.ValueObject.clsCpDictOutFull_VO[0], new[] { new Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 1, m_strCpNodeDes = "入院第1天" }, new Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 2, m_strCpNodeDes = "手术日" } },
                new Cp.ValueObject.clsCpAlias_VO[0], ref strCpId, "0000001") > 0);
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cp_node where cpid_vchr = ? and node_int = 1", strCpId);
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>().m_lngSaveCpPatient(new Cp.ValueObject.clsCpPatient_VO
                {
                    strRegisterID = "CV" + strCpId, strCpID = strCpId, strPatientID = "0000000001", strDoctorID = "0000001", strDeptID = "0000102", dtmInCp = DateTime.Now
                }, "0000001") > 0);
                using (Cp.Opr.Gui.frmListCp frm = new Cp.Opr.Gui.frmListCp { m_strRegisterID = "CV" + strCpId, m_strPatientID = "0000000001", m_strCpId = strCpId })
                {
                    OutpatientChargeJobTests.s_intRunClosingMessageBoxes(frm, frm.m_mthInitFrm);
                    Assert.Equal(2, frm.listView1.Items.Count);
                    Assert.Null(frm.listView1.Items[0].Tag);
                    Assert.Equal(2, frm.listView1.Items[1].Tag);
                }
            }
            finally
            {
                s_mthRemovePathway(strCpId);
            }
        }

        [Fact]
        public void ReportSavedConditionSetIsFoundByANameWithAnAsterisk()
        {
            // 089's 临床路径报表设计 (frmCpReportDesigner): typing in the saved-set box lists the report's saved condition sets whose
            // name holds the text; an asterisk typed there is taken as itself.
            s_mthLoginAsAdmin();
            string strReport = "R" + DateTime.Now.Ticks % 100000000;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cp_subreport (sequence_vchr, hjalririaid_chr, name_vchr, reportid_vchr) values (?, '0000001', ?, ?)",
                strReport, "复查*两次", strReport);
            try
            {
                using (global::Cp.Rpt.Gui.frmCpReportDesigner frm = new global::Cp.Rpt.Gui.frmCpReportDesigner())
                {
                    frm.m_strRportID = strReport;
                    s_objFormField<TextBox>(frm, "m_txtMoreConditionName").Text = "查*两";
                    Assert.Equal(strReport, frm.m_lsvDeptList1.Items.Cast<ListViewItem>().Single().Tag);
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cp_subreport where reportid_vchr = ?", strReport);
            }
        }

        [Fact]
        public void StageEditorDropsEveryBlankOrderLineBeforeSaving()
        {
            // 087's stage editor (frmCpEditOrder): before the stage is saved every order line left without a name is dropped, however
            // many follow one another, so only the named orders are read for saving.
            s_mthLoginAsAdmin();
            using (Cp.Dict.Gui.frmCpEditOrder frm = new Cp.Dict.Gui.frmCpEditOrder())
            {
                frm.m_dtvGroupDetail.Rows.Add(5);
                frm.m_dtvGroupDetail.Rows[0].Cells["dtv_Name"].Value = "阿莫西林胶囊";
                s_objFormField<Cp.Dict.Gui.clsCtl_CpEditOrder>(frm, "m_objController").m_mthDelDgvEmptyLine();
                Assert.Equal("阿莫西林胶囊", frm.m_dtvGroupDetail.Rows.Cast<DataGridViewRow>().Single().Cells["dtv_Name"].Value);
            }
        }

        [Fact]
        public void VariationWithOnlyADoctorReasonTypedIsSaved()
        {
            // 088's 录入变异信息 (frmVariationEntry): a variation whose only reason is typed in the B (doctor/nurse) 其它 box is saved
            // for the stage like one with a reason ticked.
            s_mthLoginAsAdmin();
            string strCpId = s_strPathwayWithPatient("变异路径" + DateTime.Now.Ticks % 100000000);
            try
            {
                using (Cp.Opr.Gui.frmVariationEntry frm = new Cp.Opr.Gui.frmVariationEntry("CV" + strCpId, strCpId, 1, 1))
                {
                    frm.Show();
                    s_objFormField<ComboBox>(frm, "cboVariation").SelectedIndex = 1;
                    s_objFormField<ComboBox>(frm, "cboEffect").SelectedIndex = 0;
                    s_objFormField<TextBox>(frm, "txtVariationOtherB6").Text = "会诊延迟";
                    OutpatientChargeJobTests.s_intRunClosingMessageBoxes(frm, s_objFormField<Button>(frm, "btnSave").PerformClick);
                }
                System.Data.DataTable dtRecord;
                Assert.True(clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>().m_lngGetCpVariaRecord("CV" + strCpId, out dtRecord, "0000001") > 0);
                Assert.Equal("B6.其它(B.医生/护士因):会诊延迟", dtRecord.Rows.Cast<System.Data.DataRow>().Single()["variatype_vchr"].ToString());
            }
            finally
            {
                s_mthRemovePathway(strCpId);
            }
        }

        /// <summary>A new resident of the current community saved through 071; hands back the resident code and its patient id.</summary>
        private static string s_strNewEhrPrintResident(string p_strName, out string p_strPatientId)
        {
            string strCode;
            int intSeqId;
            Assert.True(clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>().m_lngInsertInhabitantRecord(null, new clsInhabitantRecord_VO
            {
                m_strINHABITANTNAME_VCHR = p_strName + DateTime.Now.Ticks % 1000000, m_strSEX_VCHR = "女", m_strCOMMUNITYCODE_CHR = "010101", m_dtmBIRTHDATE_DAT = new DateTime(1990, 3, 1),
                m_strHOMEPHONE_VCHR = "020-5555", m_strREGIONALISM_VCHR = "440106001001", m_dtmCREATEDATE_DAT = DateTime.Today, m_dtmDEATHDATE_DAT = DateTime.MinValue
            }, "0000001", out strCode, out intSeqId, out p_strPatientId) > 0);
            return strCode;
        }

        /// <summary>An 095 全病历打印 section (Ehr.Allcase.Print.dll, as 050's report viewer loads it) listing the patient's entries.</summary>
        private static jalmeDor.Base.PatientReport.Gui.clsDataBase s_objEhrPrintSection(string p_strClass, string p_strPatientId, params object[] p_objArgs)
        {
            jalmeDor.Base.PatientReport.Gui.clsDataBase objSection = (jalmeDor.Base.PatientReport.Gui.clsDataBase)Activator.CreateInstance(
                Type.GetType("jalmeDor.Ehr.Allcase.Print." + p_strClass + ", Ehr.Allcase.Print", true), p_objArgs);
            objSection.m_mthGetMainData(new jalmeDor.Base.ValueObject.clsParameter_VO { strPatientID = p_strPatientId });
            return objSection;
        }

        /// <summary>Prints a section's entry as the viewer does (begin, every page on an A4 bitmap) and hands back the pixels of all its pages.</summary>
        private static byte[] s_bytPrintEhrSection(jalmeDor.Base.PatientReport.Gui.clsDataBase p_objSection, jalmeDor.Base.ValueObject.clsMainData_VO p_objEntry)
        {
            System.Collections.Generic.List<byte> lstPixels = new System.Collections.Generic.List<byte>();
            Assert.Equal(0, OutpatientChargeJobTests.s_intRunClosingMessageBoxes(null, delegate
            {
                p_objSection.m_mthBeginPrint(p_objEntry, null);
                bool blnMore = true;
                for (int i = 0; blnMore && i < 5; i++)
                {
                    lstPixels.AddRange(s_bytDrawCommunityPrintPage(e => p_objSection.m_mthPrintPage(e), out blnMore));
                }
            }));
            return lstPixels.ToArray();
        }

        [Fact]
        public void PostpartumVisitSectionPrintsAgainAfterAPrintHasEnded()
        {
            // 095's 产后访视 section of the EHR report viewer: once one print of a visit has ended, the same visit prints again alike.
            s_mthLoginAsAdmin();
            string strPatientId;
            string strCode = s_strNewEhrPrintResident("产后打印", out strPatientId);
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_postpartuminterviewgb (seqid_int, inhabitantcode_vchr, yc_int, status_int, interviewdate_dat, tw_vchr, rf_int, el_int, zg_int, sk_int, fl_int, zz_int, nextinterviewdate_dat, createdate_dat) values (?, ?, 1, 1, ?, '36.8', 1, 1, 1, 1, 1, 1, ?, ?)",
                    DateTime.Now.Ticks % 100000000, strCode, new DateTime(2026, 11, 2), new DateTime(2026, 11, 30), DateTime.Today);
                jalmeDor.Base.PatientReport.Gui.clsDataBase objSection = s_objEhrPrintSection("clsEHR_PostpartumInterviewRecord", strPatientId, "1", false);
                jalmeDor.Base.ValueObject.clsMainData_VO objEntry = Assert.Single(objSection.MainData);
                byte[] bytFirst = s_bytPrintEhrSection(objSection, objEntry);
                objSection.m_mthEndPrint();
                byte[] bytSecond = s_bytPrintEhrSection(objSection, objEntry);
                objSection.m_mthEndPrint();
                Assert.Equal(bytFirst, bytSecond);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_postpartuminterviewgb where inhabitantcode_vchr = ?", strCode);
            }
        }

        [Fact]
        public void FirstAntenatalVisitSectionPrintsTheNationalFormWhenThatFormatIsSet()
        {
            // 095's 产前初诊 section: any format but "0" (光谷) prints the national (GB) form, not the 光谷 one.
            s_mthLoginAsAdmin();
            string strPatientId;
            string strCode = s_strNewEhrPrintResident("初诊打印", out strPatientId);
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_firstinterviewrecord (seqid_int, inhabitantcode_vchr, yc_int, status_int, interviewdate_dat) values (?, ?, 1, 1, ?)",
                    DateTime.Now.Ticks % 100000000, strCode, new DateTime(2026, 10, 8));
                Func<string, byte[]> bytPrint = strFormat =>
                {
                    jalmeDor.Base.PatientReport.Gui.clsDataBase objSection = s_objEhrPrintSection("clsEHR_FirstInterviewRecord", strPatientId, strFormat, false);
                    return s_bytPrintEhrSection(objSection, Assert.Single(objSection.MainData));
                };
                Assert.False(bytPrint("1").SequenceEqual(bytPrint("0")));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_firstinterviewrecord where inhabitantcode_vchr = ?", strCode);
            }
        }

        [Fact]
        public void ChildCheckSectionPrintsNothingForACheckAgeWithoutItsOwnForm()
        {
            // 095's 儿童健康检查 section: a check recorded at 4岁 (no form of this section) prints a blank page instead of failing,
            // also when the viewer showed the child's 3岁 check just before.
            s_mthLoginAsAdmin();
            string strPatientId;
            string strCode = s_strNewEhrPrintResident("儿检打印", out strPatientId);
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_childhealthchecked (seqid_int, inhabitantcode_chr, checkeddate_dat, checkage_vchr, childillness_chr, guide_chr, status_int) values (?, ?, ?, '3岁', '000000000', '000', 1)",
                    DateTime.Now.Ticks % 100000000, strCode, new DateTime(2025, 9, 15));
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_childhealthchecked (seqid_int, inhabitantcode_chr, checkeddate_dat, checkage_vchr, status_int) values (?, ?, ?, '4岁', 1)",
                    DateTime.Now.Ticks % 100000000 + 1, strCode, new DateTime(2026, 9, 15));
                jalmeDor.Base.PatientReport.Gui.clsDataBase objSection = s_objEhrPrintSection("clsEHR_ChildHealCheckRecord", strPatientId, "1", false);
                jalmeDor.Base.ValueObject.clsMainData_VO objThree = objSection.MainData.Single(o => o.strCreatDate == "2025-09-15");
                jalmeDor.Base.ValueObject.clsMainData_VO objFour = objSection.MainData.Single(o => o.strCreatDate == "2026-09-15");
                Assert.All(s_bytPrintEhrSection(objSection, objFour), b => Assert.Equal(255, b));
                Assert.Contains(s_bytPrintEhrSection(objSection, objThree), b => b != 255);
                Assert.All(s_bytPrintEhrSection(objSection, objFour), b => Assert.Equal(255, b));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_childhealthchecked where inhabitantcode_chr = ?", strCode);
            }
        }

        [Fact]
        public void ResidentProfileSectionPrintsTheFamilyHistory()
        {
            // 095's 居民档案 section (national form): a father's 高血压 kept in the resident's 家族史 changes the printed profile.
            s_mthLoginAsAdmin();
            string strPatientId;
            string strCode = s_strNewEhrPrintResident("家族史打印", out strPatientId);
            try
            {
                Func<byte[]> bytPrint = () =>
                {
                    jalmeDor.Base.PatientReport.Gui.clsDataBase objSection = s_objEhrPrintSection("clsEHR_InhabitantBaseInfo", strPatientId, "1", false);
                    return s_bytPrintEhrSection(objSection, Assert.Single(objSection.MainData));
                };
                byte[] bytWithout = bytPrint();
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_cs_familyhistory (seqid_int, inhabitantcode_chr, relation_vchr, diseasename_vchr, status_int) values (?, ?, '父亲', '高血压', 1)",
                    DateTime.Now.Ticks % 100000000, strCode);
                Assert.False(bytPrint().SequenceEqual(bytWithout));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_cs_familyhistory where inhabitantcode_chr = ?", strCode);
            }
        }

        [Fact]
        public void StoredTumourReportCardAsksForThePathologyType()
        {
            // 097's 慢病报告卡 opened on a stored card of a 恶性肿瘤 disease shows the 病理学类型 field, which the card then requires.
            s_mthLoginAsAdmin();
            using (Ehr.ChronicDiseases.Gui.frmChronicDiseasesReportcard frm = new Ehr.ChronicDiseases.Gui.frmChronicDiseasesReportcard(new Ehr.ValueObject.clsChronicDiseasescard_VO
            {
                m_strPatientId = "0000000351", m_strPATIENTNAME_VCHR = "肿瘤卡", m_intENTITY_INT = 11305, m_strEntity_int = "恶性肿瘤（胃癌）", m_strDIAGNOSISGROUPING_VCHR = "胃癌",
                m_strDIAGNOSISBASIS_CHR = "", m_strBIRTHDATE_DAT = "1960-02-03", m_strDIAGNOSISDATE_DAT = "2026-12-01", m_strREPORTDATE_DAT = "2026-12-01",
                m_strDEATHDATE_DAT = "", m_strPREVIOUSDIAGNOSISDATE_DAT = ""
            }, true))
            {
                frm.Show();
                Control ctlPathology = frm.Controls.Find("m_txtlsvPathologyType", true).Single();
                Assert.True(ctlPathology.Visible);
            }
        }

        [Fact]
        public void InfectionTypeChangeOffersTheSubItemsOfTheDiseaseShown()
        {
            // 099's 传染病报告卡(广州): choosing 乙类传染病 shows its first disease (病毒性肝炎), whose sub-items are then offered.
            s_mthLoginAsAdmin();
            using (Ehr.GZInfectionDiseases.Gui.frmInfectionRecord frm = new Ehr.GZInfectionDiseases.Gui.frmInfectionRecord())
            {
                frm.Show();
                ComboBox cboType = (ComboBox)frm.Controls.Find("m_txtListInfectionType", true).Single();
                ComboBox cboDisease = (ComboBox)frm.Controls.Find("m_txtListInfection", true).Single();
                ComboBox cboSubItem = (ComboBox)frm.Controls.Find("m_txtListInfect", true).Single();
                cboType.SelectedValue = "32";
                Assert.Equal("1011", cboDisease.SelectedValue);
                System.Data.DataTable dtSubItems = Assert.IsType<System.Data.DataTable>(cboSubItem.DataSource);
                Assert.Equal(2, dtSubItems.Rows.Count);
            }
        }
    }
}
