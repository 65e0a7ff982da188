using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the EMR (102-132, 143, 148, 160-170): a patient's record written, saved and read back through the editors' domain classes,
    /// and the middle tier as the program joins them. Each test writes under a visit id of its own.
    /// </summary>
    [Collection("GlobalLogin")]
    public class EmrJobTests
    {
        private const string c_strTemplateID = "EMRT0001";

        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        private static string s_strNewVisit()
        {
            return "E" + DateTime.Now.Ticks.ToString().Substring(6);
        }

        [Fact]
        public void FormRecord_IsSavedFromItsTemplate_ThenChangedAndReadBack()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            global::Emr.EditorModule.clsEditorModuleDomain objDomain = new global::Emr.EditorModule.clsEditorModuleDomain();

            List<string> lstNames, lstIds;
            objDomain.m_objGetCaseName(out lstNames, out lstIds);
            Assert.Contains(c_strTemplateID, lstIds);

            global::Emr.EditorToolValueObject.clsCaseInfoVO objCase;
            objDomain.m_objGetCaseById(strHjalriria, c_strTemplateID, strVisit, out objCase);
            Assert.Null(objCase);
            global::Emr.EditorToolValueObject.clsCaseTemplateVO objTemplate;
            objDomain.m_objGetCaseTemplateById(strHjalriria, c_strTemplateID, out objTemplate);
            Assert.Contains("主诉", objTemplate.m_strCaseXaml);

            string strFormDataId;
            Assert.True(objDomain.m_lngSavePatientXamlContent(objTemplate.m_strCaseXaml.Replace("主诉：", "主诉：咳嗽三天"), strVisit, strVisit,
                c_strTemplateID, true, out strFormDataId) > 0);
            Assert.False(string.IsNullOrEmpty(strFormDataId));
            objDomain.m_objGetCaseById(strHjalriria, c_strTemplateID, strVisit, out objCase);
            Assert.Equal(strFormDataId, objCase.m_strCaseSeqID);
            Assert.Equal("入院记录", objCase.m_strCaseName);
            Assert.Contains("咳嗽三天", objCase.m_strCaseXaml);

            string strSecondId;
            Assert.True(objDomain.m_lngSavePatientXamlContent(objCase.m_strCaseXaml.Replace("三天", "五天"), strVisit, strVisit,
                c_strTemplateID, false, out strSecondId) > 0);
            Assert.Equal(strFormDataId, strSecondId);
            objDomain.m_objGetCaseById(strHjalriria, c_strTemplateID, strVisit, out objCase);
            Assert.Contains("咳嗽五天", objCase.m_strCaseXaml);

            // the form's patient details, by patient id (the seeded in-ward patient of 01床; his latest admission may be another test's)
            System.Data.DataTable dtbPatient;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select patientid_chr from t_opr_bih_register where registerid_chr = '000000000101'", out dtbPatient);
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO objPatient = objDomain.m_objGetEmrPatientInfo(dtbPatient.Rows[0][0].ToString());
            Assert.Equal("张三", objPatient.m_strLASTNAME_VCHR);
        }
            [Fact]
        public void EditorRecord_IsAddedFromItsTemplate_ThenCommittedAndReadBackBySequence()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            global::Emr.Editor.clsEditorDomain objDomain = new global::Emr.Editor.clsEditorDomain();
            global::Emr.EditorToolValueObject.clsCaseTemplateVO objTemplate;
            objDomain.m_lngGetCaseTemplateById(c_strTemplateID, out objTemplate);
            // the patient whose details the editor fills into a record (seeded 张三)
            Assert.Equal("张三", objDomain.m_objGetEmrPatientInfo("000000000101").m_strLASTNAME_VCHR);

            global::Emr.EditorToolValueObject.clsCaseInfoVO objNew = new global::Emr.EditorToolValueObject.clsCaseInfoVO();
            objNew.m_strCaseID = objTemplate.m_strCaseID;
            objNew.m_strCaseName = objTemplate.m_strCaseName;
            objNew.m_strRegsterID = strVisit;
            objNew.m_strCaseXaml = objTemplate.m_strCaseXaml.Replace("主诉：", "主诉：发热一天");
            objNew.m_strCreatDate = DateTime.Now;
            objNew.m_strCreatDoctorID = "0000001";
            Assert.True(objDomain.m_lngAddCaseInfo(objNew) > 0);

            global::Emr.EditorToolValueObject.clsCaseInfoVO objSaved;
            objDomain.m_objGetCaseInfoById(c_strTemplateID, strVisit, null, out objSaved);
            Assert.Contains("发热一天", objSaved.m_strCaseXaml);
            Assert.Equal(1, objSaved.m_intStatus);
            // 重新初始化: the unfinished record takes its template's content again
            Assert.True(objDomain.m_lngRewriteCaseInfo(ref objSaved) > 0);
            Assert.Equal(objTemplate.m_strCaseXaml, objSaved.m_strCaseXaml);

            objSaved.m_strCaseXaml = objSaved.m_strCaseXaml.Replace("主诉：", "主诉：发热两天");
            int intErrorPara;
            Assert.True(objDomain.m_lngUpdateCommitCaseInfo(objSaved, out intErrorPara, false, "0000001", "0000101") > 0);
            global::Emr.EditorToolValueObject.clsCaseInfoVO objRead;
            objDomain.m_objGetCaseInfoByCaseSeqId(objSaved.m_strCaseSeqID, strVisit, out objRead);
            Assert.Contains("发热两天", objRead.m_strCaseXaml);
            Assert.Equal("0000001", objRead.m_strMODIFIEDID);

            // opened again: its state, who holds it for editing, the auto-save interval
            System.Data.DataTable dtbState;
            objDomain.m_lngGetCaseStatusByCaseSeqId(strVisit, objSaved.m_strCaseSeqID, out dtbState);
            Assert.Equal(objRead.m_intStatus.ToString(), dtbState.Rows[0]["status_int"].ToString());
            System.Data.DataTable dtbHeld;
            objDomain.m_lngGetLockToEditTool(strVisit, objSaved.m_strCaseSeqID, out dtbHeld);
            Assert.Equal("0", dtbHeld.Rows[0]["CASEISLOCK_BOOL"].ToString());
            Assert.True(objDomain.m_updateLockCase(strVisit, objSaved.m_strCaseSeqID, 1, "0000001") > 0);
            objDomain.m_lngGetLockToEditTool(strVisit, objSaved.m_strCaseSeqID, out dtbHeld);
            Assert.Equal("1", dtbHeld.Rows[0]["CASEISLOCK_BOOL"].ToString());
            Assert.Equal("0000001", dtbHeld.Rows[0]["LOCKDOCTOR_VCHR"].ToString());
            Assert.False(string.IsNullOrEmpty(objDomain.m_lngGetLockDoctor("0000001").Rows[0]["LASTNAME_VCHR"].ToString()));
            Assert.True(objDomain.m_updateLockCase(strVisit, objSaved.m_strCaseSeqID, 0, "0000001") > 0);
            objDomain.m_lngGetLockToEditTool(strVisit, objSaved.m_strCaseSeqID, out dtbHeld);
            Assert.Equal("0", dtbHeld.Rows[0]["CASEISLOCK_BOOL"].ToString());
            System.Data.DataTable dtbAutoSave;
            objDomain.m_lngGetCaseAutoSaveTime(out dtbAutoSave);
            Assert.Equal("5", dtbAutoSave.Rows[0]["parmvalue_vchr"].ToString());
        }
        [Fact]
        public void NewRecord_ChosenInTheCaseCentre_IsCreatedFromItsTemplateOncePerVisit()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            global::Emr.Editor.clsEditorDomain objDomain = new global::Emr.Editor.clsEditorDomain();
            // 入院记录 may be written once per visit: none yet, so the centre creates it
            int intMultiple, intWritten;
            objDomain.m_lngGetIsOnlyByCase(c_strTemplateID, out intMultiple);
            Assert.Equal(0, intMultiple);
            objDomain.m_lngGetIsExistCaseByPatient(strVisit, c_strTemplateID, out intWritten);
            Assert.Equal(0, intWritten);
            string strSeq;
            Assert.True(objDomain.m_lngAddCaseInfoByMode(strVisit, "0000001", "0000101", c_strTemplateID, out strSeq) > 0);
            global::Emr.EditorToolValueObject.clsCaseInfoVO objRead;
            objDomain.m_objGetCaseInfoByCaseSeqId(strSeq, strVisit, out objRead);
            Assert.Equal("入院记录", objRead.m_strCaseName);
            Assert.Contains("主诉：", objRead.m_strCaseXaml);
            Assert.Equal("0000001", objRead.m_strCreatDoctorID);
            // a second one is refused by the centre
            objDomain.m_lngGetIsExistCaseByPatient(strVisit, c_strTemplateID, out intWritten);
            Assert.Equal(1, intWritten);

            // the centre lists it among the unfinished records, and among the finished ones once committed
            global::Emr.Editor.cls_DclCaseArchivingDomain objCentre = new global::Emr.Editor.cls_DclCaseArchivingDomain();
            System.Data.DataTable dtbMine;
            objCentre.m_lngGetMyCaseList(strVisit, "", "", out dtbMine);
            System.Data.DataRow drMine = dtbMine.Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(strSeq, drMine["CASESEQID_CHR"].ToString());
            Assert.Equal("0", drMine["status_int"].ToString());
            Assert.Equal("0", drMine["ismultiple"].ToString());
            // 更改创建日期 of the unfinished record
            DateTime dtmCreate = new DateTime(2026, 2, 1, 8, 30, 0);
            Assert.NotEqual(0, objCentre.m_lngUpdateCreateDateOfEMR(new[] { dtmCreate }, new[] { strVisit }, new[] { c_strTemplateID }));
            objCentre.m_lngGetMyCaseList(strVisit, "", "", out dtbMine);
            Assert.Equal(dtmCreate, Convert.ToDateTime(dtbMine.Rows[0]["creatdate_dat"]));
            EmrControl.Domain.clsCaseTemplateInfoDomain objTree = new EmrControl.Domain.clsCaseTemplateInfoDomain();
            System.Data.DataTable dtbFinish;
            objTree.m_lngGetCaseFinishStatus(strVisit, out dtbFinish);
            Assert.Equal("0", dtbFinish.Rows.Cast<System.Data.DataRow>().Single(r => r["caseid_chr"].ToString() == c_strTemplateID)["status_int"].ToString());
            int intErrorPara;
            Assert.True(objDomain.m_lngUpdateCommitCaseInfo(objRead, out intErrorPara, false, "0000001", "0000101") > 0);
            objTree.m_lngGetCaseFinishStatus(strVisit, out dtbFinish);
            Assert.Equal("1", dtbFinish.Rows.Cast<System.Data.DataRow>().Single()["status_int"].ToString());
            global::Emr.EditorToolValueObject.clsCaseInfoVO[] objList;
            objTree.m_lngGetCaseInfoList(strVisit, out objList);
            Assert.Equal(strSeq, Assert.Single(objList).m_strCaseSeqID);
            objCentre.m_lngGetMyCaseList(strVisit, "0000101", "", out dtbMine);
            Assert.Equal("1", dtbMine.Rows.Cast<System.Data.DataRow>().Single()["status_int"].ToString());
            Assert.Equal(0, objCentre.m_lngUpdateCreateDateOfEMR(new[] { DateTime.Now }, new[] { strVisit }, new[] { c_strTemplateID }));
            string strState;
            objCentre.m_lngGetCaseStatus(strSeq, out strState);
            Assert.Equal("1", strState);

            // 申请维护: one pending application for the committed record, listed among the doctor's own
            Assert.False(objDomain.m_blnCheckCaseModifyApply(strSeq));
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Assert.True(objDomain.m_lngInsertEMRModificationAppcaseModifyApply(strHjalriria, new global::Emr.EditorToolValueObject.clsCaseEMRModifyicationAppApplyInfoVO
                { m_strCaseseqid_CHR = strSeq, m_strApplicanid_VCHR = "0000001", m_strApplyReasons_VCHR = "补充既往史", m_strPatientDeptId = "0000101", m_strRegisterId = strVisit }) > 0);
            Assert.True(objDomain.m_blnCheckCaseModifyApply(strSeq));
            System.Data.DataTable dtbApplies;
            objDomain.m_lnggGetCaseEMRModifyicationAppApply(strHjalriria, "0000001", out dtbApplies);
            System.Data.DataRow drApply = dtbApplies.Rows.Cast<System.Data.DataRow>().Single(r => r["caseseqid_chr"].ToString() == strSeq);
            Assert.Equal("0", drApply["reviewstatus_num"].ToString());
            Assert.Equal("入院记录", drApply["casename_vchr"].ToString());

            // 撤销提交: the record is unfinished again (the editor domain's method is internal)
            Assert.True((long)s_objCall(objDomain, "m_lngCancelPostCase", strVisit, strSeq) > 0);
            objCentre.m_lngGetCaseStatus(strSeq, out strState);
            Assert.Equal("0", strState);
        }
        [Fact]
        public void ModificationApplication_ReviewedByItsGroup_ReopensTheCommittedRecord_OrIsRefusedWithAReason()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strGroup = "G" + strVisit.Substring(strVisit.Length - 9);
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_emr_reviewgrouprel (relid_chr, hjalririaid_chr, groupid_chr, empid_chr) values (?, ?, ?, '0000001')",
                strGroup, strHjalriria, strGroup);
            global::Emr.Editor.clsEditorDomain objDomain = new global::Emr.Editor.clsEditorDomain();
            WpfControlLib.DataDomain.clsEmrAcrossBorrowDeptDomain objReview = new WpfControlLib.DataDomain.clsEmrAcrossBorrowDeptDomain();
            try
            {
                string[] strSeqs = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    Assert.True(objDomain.m_lngAddCaseInfoByMode(strVisit + i, "0000001", "0000101", c_strTemplateID, out strSeqs[i]) > 0);
                    global::Emr.EditorToolValueObject.clsCaseInfoVO objRecord;
                    objDomain.m_objGetCaseInfoByCaseSeqId(strSeqs[i], strVisit + i, out objRecord);
                    int intErrorPara;
                    Assert.True(objDomain.m_lngUpdateCommitCaseInfo(objRecord, out intErrorPara, false, "0000001", "0000101") > 0);
                    Assert.True(objDomain.m_lngInsertEMRModificationAppcaseModifyApply(strHjalriria, new global::Emr.EditorToolValueObject.clsCaseEMRModifyicationAppApplyInfoVO
                        { m_strCaseseqid_CHR = strSeqs[i], m_strApplicanid_VCHR = "0000001", m_strApplyReasons_VCHR = "补充既往史", m_strRegisterId = strVisit + i, m_strReviewGroupid_VCHR = strGroup }) > 0);
                }
                // the group's reviewer sees both; one is approved and its record reopened, the other refused
                List<global::Emr.EditorToolValueObject.clsCaseApplyVO> lstWaiting;
                objReview.m_lngCheckoutApp(out lstWaiting);
                List<global::Emr.EditorToolValueObject.clsCaseApplyVO> lstMine = lstWaiting.Where(a => a.m_strReviewGroupID == strGroup).OrderBy(a => a.m_strRegisterId).ToList();
                Assert.Equal(new[] { strSeqs[0], strSeqs[1] }, lstMine.Select(a => a.m_strCaseSeqID));
                Assert.True(objReview.m_lngCaseIsPass(lstMine[0].m_strRID, true) > 0);
                Assert.True(objReview.m_lngUpdateCaseStatus(new List<string> { strSeqs[0] }, true) > 0);
                Assert.True(objReview.m_lngCaseIsNoPass(lstMine[1].m_strRID, "无需修改") > 0);
                global::Emr.Editor.cls_DclCaseArchivingDomain objCentre = new global::Emr.Editor.cls_DclCaseArchivingDomain();
                string strState0, strState1;
                objCentre.m_lngGetCaseStatus(strSeqs[0], out strState0);
                objCentre.m_lngGetCaseStatus(strSeqs[1], out strState1);
                Assert.Equal(new[] { "0", "1" }, new[] { strState0, strState1 });
                System.Data.DataTable dtbApplies;
                objDomain.m_lnggGetCaseEMRModifyicationAppApply(strHjalriria, "0000001", out dtbApplies);
                Assert.Equal("无需修改", dtbApplies.Rows.Cast<System.Data.DataRow>().Single(r => r["caseseqid_chr"].ToString() == strSeqs[1])["tsremarks_vchr"]);
                objReview.m_lngCheckoutApp(out lstWaiting);
                Assert.DoesNotContain(lstWaiting, a => a.m_strReviewGroupID == strGroup);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_reviewgrouprel where relid_chr = ?", strGroup);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_casemodifyapply where reviewgroupid_vchr = ?", strGroup);
            }
        }
        [Fact]
        public void BlockSyncQC_ABlockSetForARecordType_IsComparedWithItsValuesInTheVisitsOtherRecords()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strBlock = "Q" + strVisit;
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            global::Emr.EditorSet.Gui.clsTextBlocksAndCaseQCDomain objSetting = new global::Emr.EditorSet.Gui.clsTextBlocksAndCaseQCDomain();
            List<string[]> lstPair = new List<string[]> { new[] { strBlock, c_strTemplateID } };
            Assert.True(objSetting.m_lngAddConnection(lstPair) > 0);
            try
            {
                System.Data.DataTable dtbCases;
                objSetting.m_lngFindCasesByBlockId(strBlock, out dtbCases);
                Assert.Equal(c_strTemplateID, dtbCases.Rows.Cast<System.Data.DataRow>().Single()["caseid_vchr"].ToString());

                // the visit's form record keeps the block's value 青霉素
                global::Emr.EditorModule.clsEditorModuleDomain objForm = new global::Emr.EditorModule.clsEditorModuleDomain();
                global::Emr.EditorToolValueObject.clsCaseTemplateVO objTemplate;
                objForm.m_objGetCaseTemplateById(strHjalriria, c_strTemplateID, out objTemplate);
                string strRecord;
                Assert.True(objForm.m_lngSavePatientXamlContent(objTemplate.m_strCaseXaml, strVisit, strVisit, c_strTemplateID, true, out strRecord) > 0);
                Assert.True(objForm.m_insertBlockStruct(c_strTemplateID, strVisit, strVisit, strRecord,
                    new List<global::Emr.EditorToolValueObject.clsBlockVO> { new global::Emr.EditorToolValueObject.clsBlockVO { m_strBlockID = strBlock, m_strBlockName = "过敏药物", m_strBlockValue = "青霉素" } },
                    new List<global::Emr.EditorToolValueObject.clsCalculateBlockVo>()) > 0);

                // the editor saving an 入院记录 finds the block to check and the value it must agree with
                global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
                System.Data.DataTable dtbBlocks, dtbValues;
                objEditor.m_lngFindBlocksByCaseId(c_strTemplateID, out dtbBlocks);
                Assert.Contains(dtbBlocks.Rows.Cast<System.Data.DataRow>(), r => r["blockid_vchr"].ToString() == strBlock);
                objEditor.m_lngGetQCCaseBlockInfoByBlockId(strBlock, strVisit, out dtbValues);
                System.Data.DataRow drValue = dtbValues.Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("青霉素", drValue["value_vchr"].ToString());
                Assert.Equal("入院记录", drValue["casename_vchr"].ToString());
            }
            finally
            {
                Assert.True(objSetting.m_lngDelConnection(lstPair) > 0);
            }
            System.Data.DataTable dtbLeft;
            objSetting.m_lngFindCasesByBlockId(strBlock, out dtbLeft);
            Assert.Equal(0, dtbLeft.Rows.Count);
        }
        [Fact]
        public void CarriedParagraph_SetForATemplate_KeepsTheVisitsFirstWrittenContent_UpdatedByLaterCommits()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strTemplate = "T" + strVisit, strParagraph = "P" + strVisit;
            global::Emr.Editor.clsDesignModeEditorDomain objDesign = new global::Emr.Editor.clsDesignModeEditorDomain();
            global::Emr.EditorToolValueObject.clsTBSetupInfoVO[] objSet = { new global::Emr.EditorToolValueObject.clsTBSetupInfoVO { m_strParagraphID = strParagraph } };
            Assert.True(objDesign.m_lngAddCaseTBSetupInfo(strTemplate, 0, objSet) > 0);
            global::Emr.EditorToolValueObject.clsTBSetupInfoVO[] objRead;
            objDesign.m_lngGetCaseTBSetupInfo(strTemplate, 0, out objRead);
            Assert.Equal(strParagraph, Assert.Single(objRead).m_strParagraphID);

            // the editor's commit: update what the visit already keeps, then add the paragraphs it does not keep yet
            global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
            for (int i = 1; i <= 2; i++)
            {
                List<global::Emr.EditorToolValueObject.clsParagraphFirstCreateVO> lstVo = new List<global::Emr.EditorToolValueObject.clsParagraphFirstCreateVO>
                    { new global::Emr.EditorToolValueObject.clsParagraphFirstCreateVO { m_strParagraphID = strParagraph, m_strParagraphXaml = "<Paragraph>既往史" + i + "</Paragraph>", m_strRegsterID = strVisit, m_strCaseSeqID = "S" + i } };
                objEditor.m_lngAlterParagraphIsFistCreate(lstVo.ToArray());
                List<string> lstFirst;
                objEditor.m_lngGetIsExistPaFirst(strVisit, lstVo, out lstFirst);
                Assert.Equal(i == 1 ? 1 : 0, lstFirst.Count);
                if (lstFirst.Count > 0)
                    Assert.True(objEditor.m_lngAddParagraphIsFistCreate(new[] { new global::Emr.EditorToolValueObject.clsParagraphFirstCreateVO
                        { m_strRegsterID = strVisit, m_strCaseID = strTemplate, m_strCaseSeqID = "S" + i, m_strParagraphID = strParagraph, m_strParagraphXaml = lstVo[0].m_strParagraphXaml } }) > 0);
                // opening another record of the visit pre-fills the paragraph with the kept content
                global::Emr.EditorToolValueObject.clsParagraphFirstCreateVO[] objKept;
                objEditor.m_lngGetPaXamlFirstCreate(strVisit, new List<string> { strParagraph }, out objKept);
                Assert.Equal("<Paragraph>既往史" + i + "</Paragraph>", Assert.Single(objKept).m_strParagraphXaml);
            }
            // voiding the record that first wrote it stops carrying it
            Assert.True(objEditor.m_lngUpdateParagraphFirstInfoByCaseSeqId("S1") > 0);
            global::Emr.EditorToolValueObject.clsParagraphFirstCreateVO[] objAfterVoid;
            objEditor.m_lngGetPaXamlFirstCreate(strVisit, new List<string> { strParagraph }, out objAfterVoid);
            Assert.Empty(objAfterVoid);
            System.Data.DataTable dtbConsistent;
            objEditor.m_lngGetIsExistConsistent(new List<string> { strParagraph }, out dtbConsistent);
            Assert.Equal(0, dtbConsistent.Rows.Count);

            Assert.True(objDesign.m_lngDelCaseTBSetupInfo(strTemplate, 0, objSet) > 0);
            objDesign.m_lngGetCaseTBSetupInfo(strTemplate, 0, out objRead);
            Assert.Empty(objRead);
        }
        [Fact]
        public void RecordDiagnoses_AreAddedInOrder_MovedMadeMainChangedAndVoided()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
            foreach (string strName in new[] { "社区获得性肺炎", "高血压病2级", "2型糖尿病" })
                Assert.True(objEditor.m_lngInsertDiagnosisInfo(strHjalriria, strVisit, new global::Emr.EditorToolValueObject.clsDiagnosisInfoVO
                    { m_strDiagnosisDeptId = "0000101", m_intDiagnosisZxType = 1, m_strDiagnosisName = strName, m_intMainDiagnosis = strName == "社区获得性肺炎" ? 1 : 0 }) > 0);
            Func<System.Data.DataRow[]> read = () =>
            {
                System.Data.DataTable dtb;
                objEditor.m_lnggGetDiagnosisInfo(strHjalriria, strVisit, "0000101", out dtb);
                return dtb.Rows.Cast<System.Data.DataRow>().ToArray();
            };
            System.Data.DataRow[] rows = read();
            Assert.Equal(new[] { "社区获得性肺炎", "高血压病2级", "2型糖尿病" }, rows.Select(r => r["diagnosisName_vchr"].ToString()));
            Assert.Equal("1", rows[0]["mainDiagnosis_num"].ToString());

            // 2型糖尿病 moves up, then becomes the main diagnosis; 高血压病2级 is renamed, then voided
            string strDiabetes = rows[2]["rid_vchr"].ToString(), strHypertension = rows[1]["rid_vchr"].ToString();
            Assert.True(objEditor.m_lngMoveDiagnosisInfo(strDiabetes, strHjalriria, 1, strVisit, 3, 0) > 0);
            Assert.True(objEditor.m_lngSetMainDiagnosisInfo(strDiabetes, strHjalriria, strVisit) > 0);
            Assert.True(objEditor.m_lngModifyDiagnosisInfo(strHjalriria, strVisit, new global::Emr.EditorToolValueObject.clsDiagnosisInfoVO
                { m_strRid = strHypertension, m_strDiagnosisName = "高血压病3级" }) > 0);
            rows = read();
            Assert.Equal(new[] { "社区获得性肺炎", "2型糖尿病", "高血压病3级" }, rows.Select(r => r["diagnosisName_vchr"].ToString()));
            Assert.Equal(new[] { "0", "1", "0" }, rows.Select(r => r["mainDiagnosis_num"].ToString()));
            Assert.True(objEditor.m_lngCancelDiagnosisInfo(strHypertension, strHjalriria) > 0);
            Assert.Equal(2, read().Length);
            System.Data.DataTable dtbDept;
            objEditor.m_lngGetDeptNameInfo(strHjalriria, "0000101", out dtbDept);
            Assert.Equal(1, dtbDept.Rows.Count);
        }
        [Fact]
        public void MedicalGroup_ADoctorsGroupIsOfferedInThePatientSelection_WithTheBedsOfItsDoctorsPatients()
        {
            s_mthLoginAsAdmin();
            string strGroup = "G" + s_strNewVisit().Substring(6);
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // a group of its own with the seeded in-ward patient's case doctor (0000001) in it
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_groupdesc (groupid_chr, hjalririaid_chr, groupname_vchr, usercode_chr) values (?, ?, '内科一组', ?)",
                strGroup, strHjalriria, strGroup);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_groupemp (empid_chr, groupid_chr, hjalririaid_chr) values ('0000001', ?, ?)", strGroup, strHjalriria);
            try
            {
                jalmeDor.Emr.Control.clsPatientSelectedBaseInfoDomain objDomain = new jalmeDor.Emr.Control.clsPatientSelectedBaseInfoDomain();
                System.Data.DataTable dtbGroups = objDomain.m_dtbGetDocGroupInfo("0000001");
                Assert.Contains(dtbGroups.Rows.Cast<System.Data.DataRow>(), r => r["DEPTID_CHR"].ToString() == strGroup && r["DEPTNAME_VCHR"].ToString() == "内科一组");
                System.Data.DataTable dtbBeds = (System.Data.DataTable)s_objCall(objDomain, "m_objGetInBedInfoByGroupID", strGroup);
                Assert.All(dtbBeds.Rows.Cast<System.Data.DataRow>(), r => Assert.Equal("0000001", r["casedoctor_chr"].ToString()));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_groupemp where groupid_chr = ? and hjalririaid_chr = ?", strGroup, strHjalriria);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_groupdesc where groupid_chr = ? and hjalririaid_chr = ?", strGroup, strHjalriria);
            }
        }
        [Fact]
        public void OnDuty_ADoctorIsOnDutyWhileAnInBedPatientIsInHisCharge()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strDoctor = "Y" + strVisit.Substring(strVisit.Length - 7), strBed = "B" + strVisit.Substring(strVisit.Length - 7);
            // 病人一览 asks for the logged-in doctor
            var objEmployee = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee;
            string strLoggedIn = objEmployee.m_strEMPID_CHR;
            objEmployee.m_strEMPID_CHR = strDoctor;
            jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain objDomain = new jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain();
            try
            {
                Assert.False(objDomain.m_blnDoctorIsOnDuty());
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, casedoctor_chr) values (?, ?, ?)", strVisit, strHjalriria, strDoctor);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_bed (bedid_chr, areaid_chr, hjalririaid_chr, code_chr, bihregisterid_chr) values (?, '0000102', ?, '99', ?)", strBed, strHjalriria, strVisit);
                Assert.True(objDomain.m_blnDoctorIsOnDuty());
            }
            finally
            {
                objEmployee.m_strEMPID_CHR = strLoggedIn;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where bedid_chr = ?", strBed);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strVisit);
            }
        }
        [Fact]
        public void DischargedLists_APatientTransferredOutOfTheDepartment_AndOneDischargedFromAWardNoneOfItsStaffBelongTo()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strDept = "D" + strVisit.Substring(strVisit.Length - 7), strOwnArea = "A" + strVisit.Substring(strVisit.Length - 7), strStaff = "S" + strVisit.Substring(strVisit.Length - 7);
            Func<string, object[], long> Exec = (strSql, objValues) => jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, objValues);
            DateTime dtmOut = new DateTime(2026, 4, 2, 10, 0, 0);
            // in its own ward, in a ward not its staff's, and transferred from the department to 内科
            string[] strVisits = { strVisit + "a", strVisit + "b", strVisit + "c" };
            string[][] strOut = { new[] { strDept, strOwnArea }, new[] { strDept, "0000392" }, new[] { "0000101", "0000102" } };
            Exec("insert into t_bse_deptemp (empid_chr, deptid_chr, hjalririaid_chr) values (?, ?, ?), (?, ?, ?)", new object[] { strStaff, strDept, strHjalriria, strStaff, strOwnArea, strHjalriria });
            for (int i = 0; i < 3; i++)
            {
                Exec("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, deptid_chr, areaid_chr, inpatient_dat) values (?, ?, ?, ?, ?)", new object[] { strVisits[i], strHjalriria, strOut[i][0], strOut[i][1], dtmOut.AddDays(-5) });
                Exec("insert into t_opr_bih_leave (registerid_chr, hjalririaid_chr, status_int, outhjalriria_dat, outdeptid_chr, outareaid_chr) values (?, ?, 1, ?, ?, ?)", new object[] { strVisits[i], strHjalriria, dtmOut, strOut[i][0], strOut[i][1] });
            }
            Exec("insert into t_opr_bih_transfer (transferid_chr, hjalririaid_chr, registerid_chr, sourcedeptid_chr, targetdeptid_chr, modify_dat) values (?, ?, ?, ?, ?, ?)",
                new object[] { strVisit.Substring(strVisit.Length - 12), strHjalriria, strVisits[2], strDept, "0000101", dtmOut.AddDays(-2) });
            try
            {
                global::EmrControl.Domain.clsHjalririaManagerDomain objDomain = new global::EmrControl.Domain.clsHjalririaManagerDomain();
                // the portal's bed lists as the domain builds them (here 内科's, with the seeded 张三)
                jalmeDor.Emr.ValueObject.clsEmrBed_VO[] objBeds;
                objDomain.m_lngGetDeptBedInfo("0000101", out objBeds);
                Assert.Contains(objBeds, b => b.m_objInbedPatient != null && b.m_objInbedPatient.m_strREGISTERID_CHR == "000000000101");
                System.Data.DataTable dtbPatients;
                objDomain.m_lngGetCrossOutPatientInfo(strDept, "2026-04-01", "2026-04-03", out dtbPatients);
                Assert.Equal(new[] { strVisits[1] }, dtbPatients.Rows.Cast<System.Data.DataRow>().Select(r => r["registerid_chr"].ToString()));
                objDomain.m_lngGetChangeDeptOutPatientInfo(strDept, "2026-04-01", "2026-04-03", out dtbPatients);
                Assert.Equal(new[] { strVisits[2] }, dtbPatients.Rows.Cast<System.Data.DataRow>().Select(r => r["registerid_chr"].ToString()));
            }
            finally
            {
                foreach (string strTable in new[] { "t_opr_bih_register", "t_opr_bih_leave", "t_opr_bih_transfer" })
                    Exec("delete from " + strTable + " where registerid_chr in (?, ?, ?)", strVisits);
                Exec("delete from t_bse_deptemp where empid_chr = ?", new object[] { strStaff });
            }
        }
        [Fact]
        public void BedOverview_ANewWindowReopensAtTheDepartmentChosenInTheLastOne()
        {
            // 病人一览 (frmHRPExplorer): the department chosen in one window is where the next window opens, not the list's first one.
            s_mthLoginAsAdmin();
            string strDept = "D" + s_strNewVisit().Substring(5);
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, code_vchr, parentid, status_int, category_int, attributeid, inpatientoroutpatient_int) values (?, ?, '外科', 'zz9', '0000001', 1, 0, '0000002', 1)",
                strDept, strHjalriria);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_deptemp (empid_chr, deptid_chr, hjalririaid_chr) values ('0000001', ?, ?)", strDept, strHjalriria);
            Func<jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer, System.Windows.Forms.ToolStripComboBox> fnDeptList = frm => (System.Windows.Forms.ToolStripComboBox)
                typeof(jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer).GetField("m_cboDept", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
            MethodInfo mthOnLoad = typeof(System.Windows.Forms.Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance);
            jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer.objpCurrentDepartment = null;
            try
            {
                using (jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer frm = new jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer(false, "0000001", null))
                {
                    mthOnLoad.Invoke(frm, new object[] { EventArgs.Empty });
                    System.Windows.Forms.ToolStripComboBox cboDept = fnDeptList(frm);
                    Assert.NotEqual(strDept, ((jalmeDor.Emr.ValueObject.clsEmrDept_VO)cboDept.SelectedItem).m_strDEPTID_CHR);
                    cboDept.SelectedItem = cboDept.Items.Cast<jalmeDor.Emr.ValueObject.clsEmrDept_VO>().Single(d => d.m_strDEPTID_CHR == strDept);
                }
                using (jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer frm = new jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer(false, "0000001", null))
                {
                    mthOnLoad.Invoke(frm, new object[] { EventArgs.Empty });
                    Assert.Equal(strDept, ((jalmeDor.Emr.ValueObject.clsEmrDept_VO)fnDeptList(frm).SelectedItem).m_strDEPTID_CHR);
                    Assert.Equal(strDept, jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer.objpCurrentDepartment.m_strDEPTID_CHR);
                }
            }
            finally
            {
                jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer.objpCurrentDepartment = null;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_deptemp where empid_chr = '0000001' and deptid_chr = ? and hjalririaid_chr = ?", strDept, strHjalriria);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_deptdesc where deptid_chr = ? and hjalririaid_chr = ?", strDept, strHjalriria);
            }
        }
        [Fact]
        public void CaseBorrowing_ADischargedPatientsRecordsAreAppliedForAtAPermittedDepartment_WhichAgreesOrRefusesOnce()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strName = "借阅" + strVisit.Substring(strVisit.Length - 6);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, ?, ?, '男')", strVisit, strHjalriria, strName);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat) values (?, ?, ?, ?, ?)",
                strVisit, strHjalriria, strVisit, strVisit, new DateTime(2026, 1, 5));
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (registerid_chr, hjalririaid_chr, status_int, outhjalriria_dat, outdeptid_chr, diagnose_vchr) values (?, ?, 1, ?, '0000101', '肺炎')",
                strVisit, strHjalriria, new DateTime(2026, 1, 12));
            jalmeDor.Emr.EditorTool.PatientDetailView.cls_MainDomain objDomain = new jalmeDor.Emr.EditorTool.PatientDetailView.cls_MainDomain();
            System.Data.DataTable dtbPermit = null, dtbList = null;
            bool blnPermitAdded = false;
            try
            {
                // 借阅科室维护: 内科 may be borrowed from
                objDomain.m_lngGetPerMitLst(strHjalriria, out dtbPermit);
                blnPermitAdded = !dtbPermit.Rows.Cast<System.Data.DataRow>().Any(r => r["PERMISSIONDEPT_VCHR"].ToString() == "0000101");
                if (blnPermitAdded)
                    Assert.True(objDomain.m_lngInsertPerMit(new List<List<string>> { new List<string> { "0000101", strHjalriria, "0000001" } }) > 0);
                objDomain.m_lngGetPerMitLst(strHjalriria, out dtbPermit);
                Assert.Equal("内科", dtbPermit.Rows.Cast<System.Data.DataRow>().First(r => r["PERMISSIONDEPT_VCHR"].ToString() == "0000101")["deptname_vchr"]);

                // the discharged patient found by name and discharge date, and applied for
                objDomain.m_lngSearchPatientData("", "肺炎", "", "", "2026-01-12", "2026-01-12", "", "", "", strName, out dtbList);
                Assert.Equal(strVisit, Assert.Single(dtbList.Rows.Cast<System.Data.DataRow>())["登记号"]);
                Assert.True(objDomain.m_lngInsertBorrow(new List<List<string>> { new List<string> { strVisit, "0000101", "0000001", "教学查房", strHjalriria },
                    new List<string> { strVisit, "0000101", "0000001", "科研", strHjalriria } }) > 0);
                objDomain.m_lngGetBorrowtLst(strHjalriria, out dtbList);
                string[] strIds = dtbList.Rows.Cast<System.Data.DataRow>().Where(r => r["审阅病人"].ToString() == strName).Select(r => r["主键"].ToString()).ToArray();
                Assert.Equal(2, strIds.Length);

                string strRows;
                Assert.True(objDomain.m_lngUpdateBorrow(strIds[0], strHjalriria, 1, out strRows) >= 0);
                Assert.Equal("1", strRows);
                objDomain.m_lngUpdateBorrowAndReason(strIds[1], strHjalriria, 2, "非本组病人", out strRows);
                objDomain.m_lngUpdateBorrow(strIds[1], strHjalriria, 1, out strRows);
                Assert.Equal("0", strRows);
                objDomain.m_lngGetApplicantBorrowtLst("0000001", strHjalriria, out dtbList);
                Assert.Equal(new[] { "同意", "拒绝" }, strIds.Select(id => dtbList.Select("主键 = '" + id + "'")[0]["状态"].ToString()));
            }
            finally
            {
                foreach (string strTable in new[] { "t_opr_bih_register", "t_opr_bih_leave", "t_emr_casehistoryborrow" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where registerid_chr = ?", strVisit);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strVisit);
                if (blnPermitAdded)
                {
                    objDomain.m_lngGetPerMitLst(strHjalriria, out dtbPermit);
                    objDomain.m_lngDelPerMit(dtbPermit.Select("PERMISSIONDEPT_VCHR = '0000101'").Select(r => r["chbpid_vchr"].ToString()).ToList(), strHjalriria);
                }
            }
        }
        [Fact]
        public void PatientDetail_AReadmittedPatientsEarlierStayIsListedWithItsRecordsAndOrders()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strEarlier = strVisit + "p";
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Func<string, object[], long> Exec = (strSql, objValues) => jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, objValues);
            Exec("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, ?, '复诊', '女')", new object[] { strVisit, strHjalriria });
            Exec("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, deptid_chr) values (?, ?, ?, ?, ?, '0000101'), (?, ?, ?, ?, ?, '0000101')",
                new object[] { strEarlier, strHjalriria, strVisit, "H" + strVisit, new DateTime(2025, 5, 1), strVisit, strHjalriria, strVisit, "H" + strVisit, new DateTime(2026, 1, 1) });
            Exec("insert into t_opr_bih_order (orderid_chr, registerid_chr, hjalririaid_chr, name_vchr, executetype_int, startdate_dat) values (?, ?, ?, '阿莫西林胶囊', 1, ?)",
                new object[] { strEarlier, strEarlier, strHjalriria, new DateTime(2025, 5, 2) });
            global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
            global::Emr.EditorToolValueObject.clsCaseTemplateVO objTemplate;
            objEditor.m_lngGetCaseTemplateById(c_strTemplateID, out objTemplate);
            objEditor.m_lngAddCaseInfo(new global::Emr.EditorToolValueObject.clsCaseInfoVO { m_strCaseID = c_strTemplateID, m_strCaseName = objTemplate.m_strCaseName,
                m_strRegsterID = strEarlier, m_strCaseXaml = objTemplate.m_strCaseXaml, m_strCreatDate = new DateTime(2025, 5, 1, 10, 0, 0), m_strCreatDoctorID = "0000001" });
            try
            {
                // 引入院前既往史: the current stay's earlier ones
                System.Data.DataTable dtbStays;
                new global::Emr.Editor.cls_DclCaseArchivingDomain().m_lngGetBihHistoryByRegisterID(strVisit, out dtbStays);
                Assert.Equal(strEarlier, Assert.Single(dtbStays.Rows.Cast<System.Data.DataRow>())["registerid_chr"]);
                string strPatient;
                objEditor.m_lngGetPatientInfoByRegisterid(strVisit, out strPatient);
                Assert.Equal(strVisit, strPatient);

                // 病人详细视图: both stays, the earlier one's record and order
                jalmeDor.Emr.EditorTool.PatientDetailView.cls_MainDomain objDetail = new jalmeDor.Emr.EditorTool.PatientDetailView.cls_MainDomain();
                List<string> lstStays, lstIn, lstPatients, lstOut;
                objDetail.m_lngGetPatientInHjalririaRegisterIDs(strVisit, strHjalriria, out lstStays, out lstIn, out lstPatients, out lstOut);
                Assert.Equal(new[] { strEarlier, strVisit }, lstStays);
                System.Data.DataTable dtbCases;
                objDetail.m_lngGetCaseListByRegisterID(strHjalriria, strEarlier, out dtbCases);
                Assert.Equal("入院记录", Assert.Single(dtbCases.Rows.Cast<System.Data.DataRow>())["casename_vchr"]);
                List<global::Emr.EditorToolValueObject.clsCaseDept> lstByDept;
                new global::EmrControl.Domain.clsHjalririaManagerDomain().m_lngGetCaseTypeListByRID(strEarlier, out lstByDept);
                global::Emr.EditorToolValueObject.clsDeptCaseType objType = Assert.Single(Assert.Single(lstByDept).CaseTypeList);
                Assert.Equal(new object[] { "入院记录", 1 }, new object[] { objType.CaseTypeName, objType.CaseTypeCount });
                jalmeDor.Ipd.ValueObject.clsBIHOrder[] objOrders;
                objDetail.m_lngGetPatientOrder(strHjalriria, strEarlier, out objOrders, 0);
                Assert.Equal("阿莫西林胶囊", Assert.Single(objOrders).m_strName);
                // 引用资料 医嘱明细: the order's charge items
                Exec("insert into t_opr_bih_orderchargedept (orderid_chr, hjalririaid_chr, seq_int, chargeitemname_chr, amount_dec) values (?, ?, 1, '阿莫西林胶囊0.25g', 24)", new object[] { strEarlier, strHjalriria });
                System.Data.DataTable dtbDetail;
                new global::Emr.Editor.cls_DclCaseArchivingDomain().m_lngGetOrderDetailByRegisterID(strEarlier, out dtbDetail);
                Assert.Equal("阿莫西林胶囊0.25g", Assert.Single(dtbDetail.Rows.Cast<System.Data.DataRow>())["chargeitemname_chr"]);
            }
            finally
            {
                Exec("delete from t_opr_bih_orderchargedept where orderid_chr = ?", new object[] { strEarlier });
                foreach (string strTable in new[] { "t_opr_bih_register", "t_opr_bih_order", "t_emr_case" })
                    Exec("delete from " + strTable + " where registerid_chr in (?, ?)", new object[] { strVisit, strEarlier });
                Exec("delete from t_bse_patient where patientid_chr = ?", new object[] { strVisit });
            }
        }
        [Fact]
        public void TemplateTree_AFolderHoldsATemplate_WhichTheDoctorsSelectionListsWhenConfirmed_AndTheFolderGoesOnceEmpty()
        {
            s_mthLoginAsAdmin();
            string strKey = s_strNewVisit();
            EmrControl.Domain.clsCaseTemplateInfoDomain objTree = new EmrControl.Domain.clsCaseTemplateInfoDomain();
            global::Emr.EditorToolValueObject.clsCaseNodeVO objFolder = new global::Emr.EditorToolValueObject.clsCaseNodeVO { m_strCaseNodeName = "手术记录" + strKey, m_strCaseNodeParentID = "0" };
            Assert.True(objTree.m_lngAddCaseNode("0000001", "管理员", ref objFolder) > 0);
            bool blnExists;
            objTree.m_lngCheckExistNodeNameInParentNodeId(objFolder.m_strCaseNodeName, "0", out blnExists);
            Assert.True(blnExists);
            // a doctor's own folder takes new nodes from him only
            Assert.True(objTree.m_blnCheckAddPermissionOfParent(objFolder.m_strCaseNodeID, "0000001"));
            Assert.False(objTree.m_blnCheckAddPermissionOfParent(objFolder.m_strCaseNodeID, "9999999"));
            global::Emr.EditorToolValueObject.clsCaseTemplateVO objTemplate = new global::Emr.EditorToolValueObject.clsCaseTemplateVO { m_strCaseName = "术后首次病程" + strKey,
                m_strCaseParentID = objFolder.m_strCaseNodeID, m_strCaseXaml = "<FlowDocument/>" };
            long lngSeq;
            new global::Emr.Editor.clsDesignModeEditorDomain().m_lngAddCaseTemplate(ref objTemplate, out lngSeq);
            try
            {
                global::Emr.EditorToolValueObject.clsCaseNodeVO[] objFolders;
                objTree.m_lngGetCaseNodeByEmpID("0000001", out objFolders);
                Assert.Contains(objFolders, n => n.m_strCaseNodeID == objFolder.m_strCaseNodeID);
                global::Emr.EditorToolValueObject.clsCaseTemplateVO[] objInFolder;
                objTree.m_lngGetCaseTemplateByNodeId(objFolder.m_strCaseNodeID, out objInFolder, true);
                Assert.Equal(objTemplate.m_strCaseID, Assert.Single(objInFolder).m_strCaseID);
                // the doctor's selection (his department's templates): listed with the unconfirmed ones, not among the confirmed only
                global::Emr.EditorToolValueObject.clsCaseTemplateVO[] objForDept;
                objTree.m_lngGetCaseTemplate("0000101", out objForDept, true);
                Assert.Contains(objForDept, t => t.m_strCaseID == objTemplate.m_strCaseID);
                objTree.m_lngGetCaseTemplate("0000101", out objForDept, false);
                Assert.DoesNotContain(objForDept, t => t.m_strCaseID == objTemplate.m_strCaseID);
                objTree.m_lngGetCaseTemplate("0000001", objFolder.m_strCaseNodeID, out objInFolder, true);
                Assert.Single(objInFolder);
                // a folder still holding a template is kept
                Assert.Equal(0, objTree.m_lngDeleteCaseNode(objFolder.m_strCaseNodeID));
            }
            finally
            {
                // 删除文书 in the tree stops the template
                objTree.m_lngDeleteCaseTemplateNode(objTemplate.m_strCaseID);
            }
            Assert.True(objTree.m_lngDeleteCaseNode(objFolder.m_strCaseNodeID) > 0);
            global::Emr.EditorToolValueObject.clsCaseNodeVO[] objLeft;
            objTree.m_lngGetCaseNode(out objLeft);
            Assert.DoesNotContain(objLeft, n => n.m_strCaseNodeID == objFolder.m_strCaseNodeID);
        }
        private static object s_objCall(object p_objTarget, string p_strMethod, params object[] p_objArgs)
        {
            return p_objTarget.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Single(m => m.Name == p_strMethod && m.GetParameters().Length == p_objArgs.Length).Invoke(p_objTarget, p_objArgs);
        }

        [Fact]
        public void ModuleSetting_AddsAFormAndAModuleOpeningIt_ThatTheModuleTreeAndTheEmployeesMenuShow()
        {
            s_mthLoginAsAdmin();
            string strKey = s_strNewVisit();
            object objController = Activator.CreateInstance(typeof(jalmeDor.Emr.ModuleConfig.Gui.clsAssemblyPrintToolCreater).Assembly
                .GetType("jalmeDor.Emr.ModuleConfig.Gui.clsEmrModuleSettingController"), true);

            jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO objForm = new jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO();
            objForm.m_StrFormDesc = "表单" + strKey;
            objForm.m_StrFormnameSpace = "Emr.EditorModule";
            objForm.m_StrFormClassName = "frmOpenForm" + strKey;
            objForm.m_StrDLLName = "Emr.EditorModule.dll";
            objForm.m_StrOpraClassName = "Emr.EditorModule.frmOpenForm";
            objForm.m_StrOpraMethodName = "Show";
            objForm.m_IntPrintState = 1;
            object[] objArgs = { objForm };
            Assert.True((long)s_objCall(objController, "m_lngAddFormInfo", objArgs) > 0);
            objForm = (jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO)objArgs[0];
            System.Windows.Forms.ListView lsvForm = new System.Windows.Forms.ListView();
            s_objCall(objController, "m_mthGetAllForm", lsvForm);
            Assert.Contains(lsvForm.Items.Cast<System.Windows.Forms.ListViewItem>(), i => i.Text == objForm.m_StrFormId && i.SubItems[1].Text == "表单" + strKey);

            jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO objModule = new jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO();
            objModule.m_StrModuleName = "模块" + strKey;
            objModule.m_StrParentId = "0";
            objModule.m_StrIndex = "99";
            objModule.m_StrFormId = objForm.m_StrFormId;
            objModule.m_StrTstatus = "1";
            objModule.m_StrPowerCode = "4";
            objModule.m_IntIsMenuitem = 1;
            objArgs = new object[] { objModule, new string[] { "0000001" } };
            Assert.True((long)s_objCall(objController, "m_lngAddNode", objArgs) > 0);
            objModule = (jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO)objArgs[0];
            try
            {
                System.Windows.Forms.TreeView trvModule = new System.Windows.Forms.TreeView();
                s_objCall(objController, "m_mthInitModuleByTable", trvModule);
                Assert.Contains(trvModule.Nodes.Cast<System.Windows.Forms.TreeNode>(), n => n.Name == objModule.m_StrModuleId && n.Text == "模块" + strKey);

                System.Windows.Forms.ContextMenuStrip cmsMenu = new System.Windows.Forms.ContextMenuStrip();
                new jalmeDor.Emr.ModuleConfig.Gui.clsEmrModuleMemuItem().m_mthGetEmrModuleMemu(cmsMenu);
                System.Windows.Forms.ToolStripItem objItem = cmsMenu.Items.Cast<System.Windows.Forms.ToolStripItem>().Single(i => i.Text == "模块" + strKey);
                Assert.Equal("Emr.EditorModule.frmOpenForm", ((jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO)objItem.Tag).m_ObjFormInfo.m_StrOpraClassName);
            }
            finally
            {
                s_objCall(objController, "m_lngDeleteNode", objModule.m_StrModuleId);
                s_objCall(objController, "m_lngDeleteFormInfo", objForm.m_StrFormId);
            }
        }
        [Fact]
        public void FirstPage_IsSavedChangedAndReadBackBySection_ThenCancelledOutOfUse()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_talvibex objDomain = new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_talvibex();
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objPage = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection();
            objPage.m_objMain = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Main { m_strRegisterID = strVisit, m_strCreateUserID = "0000001", m_strInPatientID = "2020000101" };
            objPage.m_objContent = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content { m_strRegisterID = strVisit, m_strGuoJi = "中国" };
            objPage.m_objDiagnosisArr = new[] { new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis { m_strRegisterID = strVisit, m_strDIAGNOSIS = "肺炎", m_strICD10 = "J18.9" } };
            Assert.True(objDomain.m_lngDoSave(objPage, true, true) > 0);

            string strOpenDate;
            objDomain.m_lngGetOpenDateInfo(strVisit, out strOpenDate);
            Assert.False(string.IsNullOrEmpty(strOpenDate));
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objRead;
            Assert.True(objDomain.m_lngGetAllInfo(strVisit, strOpenDate, out objRead) > 0);
            Assert.Equal("2020000101", objRead.m_objMain.m_strInPatientID);
            Assert.Equal("中国", objRead.m_objContent.m_strGuoJi);
            Assert.Equal("J18.9", Assert.Single(objRead.m_objDiagnosisArr).m_strICD10);

            objRead.m_objDiagnosisArr[0].m_strDIAGNOSIS = "大叶性肺炎";
            Assert.True(objDomain.m_lngDoSave(objRead, false, true) > 0);
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis[] objDiagnoses;
            objDomain.m_lngGetDiagnosisArr(strVisit, strOpenDate, out objDiagnoses);
            Assert.Equal("大叶性肺炎", objDiagnoses[0].m_strDIAGNOSIS);

            Assert.True(objDomain.m_lngDeleteRecord(strVisit, strOpenDate, "0000001") > 0);
            string strNoOpenDate;
            objDomain.m_lngGetOpenDateInfo(strVisit, out strNoOpenDate);
            Assert.Null(strNoOpenDate);
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Main objDeleted;
            objDomain.m_lngGetDeletedMainInfo(strVisit, strOpenDate, out objDeleted);
            Assert.Equal("2020000101", objDeleted.m_strInPatientID);
        }
        [Fact]
        public void DataShare_TheFirstPagesPartsAndASpecialtyFormsItemsAreOfferedAndFillTheTemplatesTags()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objPage = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection();
            objPage.m_objMain = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Main { m_strRegisterID = strVisit, m_strCreateUserID = "0000001" };
            objPage.m_objContent = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content { m_strRegisterID = strVisit };
            objPage.m_objDiagnosisArr = new[] { new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis { m_strRegisterID = strVisit, m_strDIAGNOSIS = "肺炎", m_strSEQID = "1" } };
            objPage.m_objOperationArr = new[] { new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Operation { m_strRegisterID = strVisit, m_strOperationName = "阑尾切除术", m_strSeqID = "1" } };
            Assert.True(new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_talvibex().m_lngDoSave(objPage, true, true) > 0);

            jalmeDor.Emr.DataEngine.Gui.clsDataShareToolDomain objShare = new jalmeDor.Emr.DataEngine.Gui.clsDataShareToolDomain();
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis[] objDiagnoses;
            objShare.m_lngGetAllDiagnosisInfo(strVisit, out objDiagnoses);
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis objDiagnosis = Assert.Single(objDiagnoses);
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objLast;
            objShare.m_lngGetLastInhjalririaMainRecord(strVisit, out objLast);
            Assert.Equal("肺炎", objLast.m_objDiagnosisArr[0].m_strDIAGNOSIS);
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Operation objOperation;
            objShare.m_lngGetOperationInfo(strVisit, objLast.m_objOperationArr[0].m_strOpenDate, "1", out objOperation);
            Assert.Equal("阑尾切除术", objOperation.m_strOperationName);

            // a specialty form (119's form-element import) with a record of the visit fills the template's tag of its item
            string strType = "frm" + strVisit;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_emr_inpatmedrec_type (typeid_chr, hjalririaid_chr, typename_vchr) values (?, ?, ?)", strType, strHjalriria, "专科" + strVisit);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_emr_inpatmedrec_type_item (typeid_chr, hjalririaid_chr, itemid_chr, itemname_vchr, itemtype_vchr, index_int) values (?, ?, ?, ?, ?, ?)",
                strType, strHjalriria, "txtZS", "主诉", "ctlRichTextBox", 1);
            DateTime dtmRecord = new DateTime(2026, 3, 1, 9, 0, 0);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into inpatmedrec (registerid_chr, hjalririaid_chr, typeid, opendate, status) values (?, ?, ?, ?, 0)", strVisit, strHjalriria, strType, dtmRecord);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into inpatmedrec_item (registerid_chr, hjalririaid_chr, opendate, itemid, itemcontent) values (?, ?, ?, ?, ?)", strVisit, strHjalriria, dtmRecord, "txtZS", "右下腹痛一天");
            try
            {
                string[] strTemplate = { "主诉：[专科" + strVisit + "--主诉]" };
                jalmeDor.Emr.DataEngine.Gui.clsDataShareReplace.s_mthReplaceDataShareValue(strVisit, ref strTemplate);
                Assert.Equal("主诉：右下腹痛一天", strTemplate[0]);
                jalmeDor.Emr.ValueObject.clsInpatMedRec_Item objItem;
                objShare.m_lngGetOneItemValue(strType, strVisit, "txtZS", out objItem);
                Assert.Equal("右下腹痛一天", objItem.m_strItemContent);
            }
            finally
            {
                foreach (string strTable in new[] { "inpatmedrec", "inpatmedrec_item" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where registerid_chr = ?", strVisit);
                foreach (string strTable in new[] { "t_emr_inpatmedrec_type", "t_emr_inpatmedrec_type_item" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where typeid_chr = ?", strType);
            }
        }
        [Fact]
        public void DataShare_TheDoctorsRecordsTheOperationAndTheAdmissionRecordFillTheTemplatesTags()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            DateTime dtmFirst = new DateTime(2026, 3, 1, 9, 0, 0);
            // records kept by record type (Emr.Record.Svc): a hand-over record, changed once, and two progress notes
            jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain objHandOver = new jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain(jalmeDor.Emr.ValueObject.enmDiseaseTrackType.HandOver);
            Assert.True(objHandOver.m_lngAddNewRecord(new jalmeDor.Emr.ValueObject.clsHandOverRecordContent { m_strRegisterID = strVisit, m_dtmOpenDate = dtmFirst, m_strCurrentDiagnose_Right = "肺炎?" }) > 0);
            Assert.True(objHandOver.m_lngModifyRecord(new jalmeDor.Emr.ValueObject.clsHandOverRecordContent { m_strRegisterID = strVisit, m_dtmOpenDate = dtmFirst, m_strCurrentDiagnose_Right = "肺炎" }) > 0);
            jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain objNotes = new jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain(jalmeDor.Emr.ValueObject.enmDiseaseTrackType.GeneralDisease);
            objNotes.m_lngAddNewRecord(new jalmeDor.Emr.ValueObject.clsGeneralDiseaseRecordContent { m_strRegisterID = strVisit, m_dtmOpenDate = dtmFirst, m_strRecordTitle = "日常病程", m_strRecordContent_Right = "热退" });
            objNotes.m_lngAddNewRecord(new jalmeDor.Emr.ValueObject.clsGeneralDiseaseRecordContent { m_strRegisterID = strVisit, m_dtmOpenDate = dtmFirst.AddDays(1), m_strRecordTitle = "主治医师查房" });
            // an operation begun in the anaesthesia system, its surgeon signed; the visit's admission record
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ana_requisition (registerid_chr, opendate_dat, hjalririaid_chr, operationname_vchr, anamode_vchr,
 opstartdate_dat, signsequence_int) values (?, ?, ?, ?, ?, ?, ?)", strVisit, dtmFirst, strHjalriria, "阑尾切除术", "腰麻", dtmFirst.AddHours(2), -31);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_ana_sign (sequenceid_int, hjalririaid_chr, tag_chr, employeeid_chr, employeename_chr) values (?, ?, ?, ?, ?)",
                -31, strHjalriria, "主刀医师", "0000001", "张医生");
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat) values (?, ?, ?, ?, ?)",
                strVisit, strHjalriria, strVisit, strVisit, dtmFirst);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr) values (?, ?, '王五')", strVisit, strHjalriria);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into inpatientcasehistory_history (inpatientid, inpatientdate, opendate, status) values (?, ?, ?, 0)", strVisit, dtmFirst, dtmFirst);
            foreach (string strDiagnosis in new[] { "腹痛待查", "急性阑尾炎" })
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into ipcasehistory_historycontent (inpatientid, inpatientdate, opendate, lastmodifydate, primarydiagnose) values (?, ?, ?, ?, ?)",
                    strVisit, dtmFirst, dtmFirst, strDiagnosis == "腹痛待查" ? dtmFirst : dtmFirst.AddHours(1), strDiagnosis);
            try
            {
                string[] strTemplate = { "[交班记录--目前诊断]；[手术记录单--手术名称]；[住院病历--入院诊断]" };
                jalmeDor.Emr.DataEngine.Gui.clsDataShareReplace.s_mthReplaceDataShareValue(strVisit, ref strTemplate);
                Assert.Equal("肺炎；阑尾切除术；急性阑尾炎", strTemplate[0]);
                // the share tool opened for the visit (as the editor opens it) names the patient and lists the progress notes by time
                using (jalmeDor.Emr.DataEngine.Gui.frmDataShareTool frmShare = new jalmeDor.Emr.DataEngine.Gui.frmDataShareTool(strVisit, false))
                {
                    Assert.EndsWith("王五", frmShare.Controls.Find("m_lblPatientName", true)[0].Text);
                    System.Windows.Forms.TreeNode trnNotes = ((System.Windows.Forms.TreeView)frmShare.Controls.Find("m_trvDataShare", true)[0]).Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == "病程记录");
                    Assert.Equal(2, trnNotes.Nodes.Count);
                }

                jalmeDor.Emr.DataEngine.Gui.clsDataShareToolDomain objShare = new jalmeDor.Emr.DataEngine.Gui.clsDataShareToolDomain();
                jalmeDor.Emr.DataEngine.Gui.clsDataShareToolDomain.stuDiseaseType[] stuNotes;
                objShare.m_lngGetAllDiseaseRecord(strVisit, out stuNotes);
                Assert.Equal(new[] { "日常病程", "主治医师查房" }, stuNotes.Select(n => n.m_strDiseaseType));
                jalmeDor.Emr.DataEngine.Gui.clsDataShareToolDomain.stuGeneralDiseaseInfoShare stuNote;
                objShare.m_lngGetLatestDiseaseRecord(strVisit, dtmFirst.AddHours(12).ToString("yyyy-MM-dd HH:mm:ss"), out stuNote);
                Assert.Equal("热退", stuNote.m_strRecordContent);
                // the first page's operations carry the signed surgeon
                jalmeDor.Emr.Base.Gui.clsOperationRecordDoctorShareDomain.stuBaseOperationValue[] stuOperations;
                new jalmeDor.Emr.Base.Gui.clsOperationRecordDoctorShareDomain().m_lngGetBaseOperationValueArr(strVisit, out stuOperations);
                Assert.Equal("张医生", Assert.Single(stuOperations).m_strOperationDoctorName);
                // 130's 病历摘要 from the admission record
                object objSummary = Activator.CreateInstance(typeof(WpfControlLib.DataDomain.clsEmrAcrossBorrowDeptDomain).Assembly.GetType("WpfControlLib.clsGetEMRShareDataDomain"), true);
                object[] objArgs = { strVisit, null };
                objSummary.GetType().GetMethod("m_lngGetPatientCaseSummary").Invoke(objSummary, objArgs);
                Assert.Contains("<DIAGNOSIS>急性阑尾炎</DIAGNOSIS>", (string)objArgs[1]);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_trackrecord where registerid_chr = ?", strVisit);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ana_requisition where registerid_chr = ?", strVisit);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ana_sign where sequenceid_int = ?", -31);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strVisit);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strVisit);
                foreach (string strTable in new[] { "inpatientcasehistory_history", "ipcasehistory_historycontent" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where inpatientid = ?", strVisit);
            }
        }
        [Fact]
        public void Review_ACommittedRecordWaitsAtItsDepartmentsFirstGroup_PassesToTheSecond_AndIsReturnedThereWithRemarks()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strDept = "Q" + strVisit.Substring(strVisit.Length - 8);
            global::Emr.CheckRoom.Gui.clsEmrReviewGroupDomain objGroups = new global::Emr.CheckRoom.Gui.clsEmrReviewGroupDomain();
            objGroups.m_lngAddGroup("一级" + strVisit, "", 1);
            objGroups.m_lngAddGroup("二级" + strVisit, "", 2);
            global::Emr.CheckRoom.VO.clsGroup_VO[] objGroupArr;
            objGroups.m_lngGetGroups(out objGroupArr);
            string strFirst = objGroupArr.Single(g => g.m_strName == "一级" + strVisit).m_strGroupID;
            string strSecond = objGroupArr.Single(g => g.m_strName == "二级" + strVisit).m_strGroupID;
            global::Emr.CheckRoom.Gui.clsEmrReviewFlowDomain objFlows = new global::Emr.CheckRoom.Gui.clsEmrReviewFlowDomain();
            objFlows.m_lngAddReviewFlow(new global::Emr.CheckRoom.VO.clsEmrReviewFlow_VO { m_strDeptID = strDept, m_strFstGroupID = strFirst, m_strSecGroupID = strSecond });
            global::Emr.CheckRoom.VO.clsEmrReviewFlow_VO[] objFlowArr;
            objFlows.m_lngGetReviewFlowList(out objFlowArr);
            string strFlow = objFlowArr.Single(f => f.m_strDeptID == strDept).m_strReviewFlowID;
            try
            {
                global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
                objEditor.m_lngAddCaseInfo(new global::Emr.EditorToolValueObject.clsCaseInfoVO { m_strCaseID = c_strTemplateID, m_strCaseName = "入院记录",
                    m_strRegsterID = strVisit, m_strCaseXaml = "<FlowDocument/>", m_strCreatDate = DateTime.Now, m_strCreatDoctorID = "0000001" });
                global::Emr.EditorToolValueObject.clsCaseInfoVO objCase;
                objEditor.m_objGetCaseInfoById(c_strTemplateID, strVisit, null, out objCase);

                global::Emr.CheckRoom.Gui.clsEmrCaseDomain objReview = new global::Emr.CheckRoom.Gui.clsEmrCaseDomain();
                Assert.True(objReview.m_lngUpdateCommitCaseInfo(objCase, false, "0000001", strDept) > 0);
                global::Emr.CheckRoom.Gui.clsReviewCaseListDomain objLists = new global::Emr.CheckRoom.Gui.clsReviewCaseListDomain();
                global::Emr.CheckRoom.VO.clsReviewCase_VO[] objWaiting;
                objLists.m_lngGetReviewCaseList(new List<string> { strFirst }, out objWaiting);
                Assert.Equal("入院记录", Assert.Single(objWaiting).m_strCaseName);

                bool blnLast;
                Assert.True(objReview.m_lngAddReviewVerify(new global::Emr.CheckRoom.VO.clsEmrReviewVerify_VO { m_strCaseSeqId = objCase.m_strCaseSeqID,
                    m_strGroupId = strFirst, m_strEmpId = "0000001" }, out blnLast) > 0);
                Assert.False(blnLast);
                objLists.m_lngGetReviewCaseList(new List<string> { strFirst }, out objWaiting);
                Assert.Empty(objWaiting);
                objLists.m_lngGetReviewCaseList(new List<string> { strSecond }, out objWaiting);
                Assert.Equal(objCase.m_strCaseSeqID, Assert.Single(objWaiting).m_strCaseSeqID);

                Assert.True(objReview.m_lngAddReviewVerifyNo(new global::Emr.CheckRoom.VO.clsEmrReviewVerify_VO { m_strCaseSeqId = objCase.m_strCaseSeqID,
                    m_strGroupId = strSecond, m_strEmpId = "0000001" }, "现病史不全") > 0);
                objLists.m_lngGetReviewCaseListNO(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR, out objWaiting);
                Assert.Equal("现病史不全", objWaiting.Single(c => c.m_strCaseSeqID == objCase.m_strCaseSeqID).m_strTsRemarks);
                objLists.m_lngGetReviewCaseListOK("0000001", out objWaiting);
                Assert.Contains(objWaiting, c => c.m_strCaseSeqID == objCase.m_strCaseSeqID);
            }
            finally
            {
                objFlows.m_lngRemoveReviewFlow(new List<string> { strFlow });
                objGroups.m_lngRemoveGroup(new List<string> { strFirst, strSecond });
            }
        }
        [Fact]
        public void NursingRecord_IsPrintedOnItsTwoPagesThroughThePrintToolConfiguredForItsRecordType()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            DateTime dtmOpen = new DateTime(2026, 1, 2, 8, 30, 0);
            jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain objRecords = new jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain(jalmeDor.Emr.ValueObject.enmDiseaseTrackType.PatientTumEaluation);
            Assert.True(objRecords.m_lngAddNewRecord(new jalmeDor.Emr.ValueObject.clsPatientTumEaluation_Arr { m_strRegisterID = strVisit, m_dtmOpenDate = dtmOpen,
                m_dtmCreateDate = dtmOpen, m_strCreateUserID = "0000001", m_strSUMMARK = "6", objSignerArr = new[] { new jalmeDor.Emr.ValueObject.clsEmrSigns_VO {
                    objEmployee = new jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO { m_strEMPID_CHR = "0000001", m_strLASTNAME_VCHR = "管理员" } } },
                // the form's 43 scored items, as its print tool reads them (跌倒史 5, 情绪异常 1)
                m_objContentArr = Enumerable.Range(0, 43).Select(k => new jalmeDor.Emr.ValueObject.clsPatientTumEaluation_VO {
                    m_strITEMID = k == 0 ? "m_txtDieDaoS" : k == 1 ? "m_txtQingXu" : "m_txtItem" + k, m_strMARK = k == 0 ? "5" : k == 1 ? "1" : "0" }).ToArray() }) > 0);

            object objTool;
            Type typTool;
            new jalmeDor.Emr.ModuleConfig.Gui.clsAssemblyPrintToolCreater().m_mthGetPrintToolOjbect("frmPatientTumEaluation", out objTool, out typTool);
            Assert.Equal("jalmeDor.Emr.Nurse.Evaluate.Gui.clsPatientTumEaluationPrintTool", typTool.FullName);
            jalmeDor.Emr.Base.Gui.infPrintRecord objPrint = (jalmeDor.Emr.Base.Gui.infPrintRecord)objTool;
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO objPatient = new jalmeDor.Emr.ValueObject.clsEmrPatient_VO();
            objPatient.m_strREGISTERID_CHR = strVisit;
            objPatient.m_strINPATIENTID_CHR = "2020000101";
            objPatient.m_strLASTNAME_VCHR = "张三";
            typTool.GetMethod("m_mthSetPrintInfo").Invoke(objTool, new object[] { objPatient, dtmOpen });
            objPrint.m_mthInitPrintTool(null);
            objPrint.m_mthInitPrintContent();
            object objInfo = objPrint.m_objGetPrintInfo();
            object objRecord = objInfo.GetType().GetField("m_objRecordContent").GetValue(objInfo);
            Assert.Equal("6", ((jalmeDor.Emr.ValueObject.clsPatientTumEaluation_Arr)objRecord).m_strSUMMARK);

            using (System.Drawing.Bitmap bmpPage = new System.Drawing.Bitmap(827, 1169))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmpPage))
                {
                    System.Drawing.Rectangle rctPage = new System.Drawing.Rectangle(0, 0, 827, 1169);
                    System.Drawing.Printing.PrintEventArgs objPrintArgs = new System.Drawing.Printing.PrintEventArgs();
                    objPrint.m_mthBeginPrint(objPrintArgs);
                    System.Drawing.Printing.PrintPageEventArgs objPageArgs;
                    int intPages = 0;
                    do
                    {
                        objPageArgs = new System.Drawing.Printing.PrintPageEventArgs(g, rctPage, rctPage, new System.Drawing.Printing.PageSettings());
                        objPrint.m_mthPrintPage(objPageArgs);
                        intPages++;
                    } while (objPageArgs.HasMorePages && intPages < 5);
                    objPrint.m_mthEndPrint(objPrintArgs);
                    Assert.Equal(2, intPages);
                }
                int intDrawn = 0;
                for (int x = 0; x < bmpPage.Width; x += 4)
                    for (int y = 0; y < bmpPage.Height; y += 4)
                        if (bmpPage.GetPixel(x, y).A > 0) intDrawn++;
                Assert.True(intDrawn > 500);
            }
        }
        [Fact]
        public void BabyCareForm_OpenedFromTheMenuAfterAPatientIsChosen_TakesHimWithTheLoggedInSigner_AndSavesHisRecord()
        {
            // 爱婴区产妇护理记录表 (1520) opened from the menu: its Load takes the program's current patient (病人一览's 张三) and starts
            // a new record signed by the logged-in employee, as the list forms' 新增记录 does; 确定 saves it under his visit.
            s_mthLoginAsAdmin();
            jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient = new jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO { m_strRegisterID = "000000000101" };
            DateTime dtmOpen = DateTime.MinValue;
            try
            {
                using (jalmeDor.Emr.Nurse.Baby.Gui.frmBabyTakecareGN_gy frm = new jalmeDor.Emr.Nurse.Baby.Gui.frmBabyTakecareGN_gy())
                {
                    typeof(System.Windows.Forms.Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { EventArgs.Empty });
                    Assert.Equal("000000000101", frm.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR);
                    Func<string, System.Windows.Forms.TextBox> fnBox = strName => (System.Windows.Forms.TextBox)typeof(jalmeDor.Emr.Nurse.Baby.Gui.frmBabyTakecareGN_gy)
                        .GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    Assert.IsAssignableFrom<jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO>(fnBox("txtSign").Tag);
                    fnBox("m_txtT").Text = "36.6";
                    Assert.True(frm.m_lngSave() > 0);
                    dtmOpen = frm.m_objGetDiseaseTrackInfo().m_ObjRecordContent.m_dtmOpenDate;
                }
                // the record time is kept to the second
                System.Data.DataTable dtOpen;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select opendate_dat from t_emr_trackrecord where registerid_chr = '000000000101' and recordtype_int = ? and opendate_dat between ? and ?",
                    out dtOpen, (int)jalmeDor.Emr.ValueObject.enmDiseaseTrackType.LyBirthBabyCare, dtmOpen.AddSeconds(-1), dtmOpen.AddSeconds(1));
                jalmeDor.Emr.ValueObject.clsTrackRecordContent objRead = null;
                new jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain(jalmeDor.Emr.ValueObject.enmDiseaseTrackType.LyBirthBabyCare)
                    .m_lngGetRecordContent("000000000101", Convert.ToDateTime(dtOpen.Rows[0][0]).ToString("yyyy-MM-dd HH:mm:ss"), ref objRead);
                jalmeDor.Emr.ValueObject.clsBabyTakecareVO_gy objBaby = Assert.IsType<jalmeDor.Emr.ValueObject.clsBabyTakecareVO_gy>(objRead);
                Assert.Equal("36.6/admin", objBaby.m_strT + "/" + objBaby.m_strCreateUserID);
            }
            finally
            {
                jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient = null;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_trackrecord where registerid_chr = '000000000101' and recordtype_int = ? and opendate_dat between ? and ?",
                    (int)jalmeDor.Emr.ValueObject.enmDiseaseTrackType.LyBirthBabyCare, dtmOpen.AddSeconds(-1), dtmOpen.AddSeconds(1));
            }
        }
        [Fact]
        public void SpecialNursingRecordDialog_ShowsThePatientHandedOnByItsListForm_InItsOwnPatientBar()
        {
            // 新增记录 on a 专科护理记录单 (here 腹主动脉瘤护理记录单, 1570) opens its dialog with the list form's patient: the dialog's
            // patient bar shows him.
            s_mthLoginAsAdmin();
            jalmeDor.Emr.ValueObject.clsEmrInBedPatient_VO objInBed;
            Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsHjalririaManagerSvc>().m_lngGetPatinetByRegisterID(
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, "000000000101", out objInBed) > 0);
            using (jalmeDor.Emr.Nurse.Special.Gui.frmAbdominalAneurysmRecord_Con frm = new jalmeDor.Emr.Nurse.Special.Gui.frmAbdominalAneurysmRecord_Con("", "", ""))
            {
                frm.m_mthSetDiseaseTrackInfo(objInBed, DateTime.MinValue);
                jalmeDor.Emr.Control.ctlEmrPatientInfo ctlBar = (jalmeDor.Emr.Control.ctlEmrPatientInfo)typeof(jalmeDor.Emr.Base.Gui.frmHRPBaseForm)
                    .GetField("m_ctlEmrPatientInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                Assert.Equal("张三", ctlBar.CurrentEmrPatient.m_strLASTNAME_VCHR);
                Assert.Equal("000000000101", frm.m_ObjCurrentEmrPatientSession.m_strRegisterId);
            }
        }
        [Fact]
        public void AnorectalNursingSheet_PrintsEveryRecordAndTheLastVersionsNote_ThroughThePrintToolItsFormCreates()
        {
            // 肛肠科护理记录单 (1571): 14 one-line records, then one record saved and changed again within the hour, its second version
            // with a three-line note. The sheet holds 16 rows a page, so its 17 rows need two pages.
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            DateTime dtmFirst = new DateTime(2026, 1, 3, 8, 0, 0);
            jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain objRecords = new jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain(jalmeDor.Emr.ValueObject.enmDiseaseTrackType.AnorectalNurseRecord);
            Func<DateTime, DateTime, string, jalmeDor.Emr.ValueObject.clsAnorectalNurseRecord_VO> fnRecord = (dtmOpen, dtmModify, strNote) =>
                new jalmeDor.Emr.ValueObject.clsAnorectalNurseRecord_VO { m_strRegisterID = strVisit, m_dtmOpenDate = dtmOpen, m_dtmCreateDate = dtmOpen,
                    m_dtmRecordDate = dtmOpen, m_dtmModifyDate = dtmModify, m_strCreateUserID = "0000001", m_strModifyUserID = "0000001",
                    m_strTEMPERATURE_RIGHT = "36.8", m_strSPECIAL_RIGHT = strNote, objSignerArr = new[] { new jalmeDor.Emr.ValueObject.clsEmrSigns_VO {
                        objEmployee = new jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO { m_strEMPID_CHR = "0000001", m_strLASTNAME_VCHR = "管理员" } } } };
            for (int k = 0; k < 14; k++)
            {
                Assert.True(objRecords.m_lngAddNewRecord(fnRecord(dtmFirst.AddHours(k), dtmFirst.AddHours(k), "安静")) > 0);
            }
            DateTime dtmLast = dtmFirst.AddHours(14);
            Assert.True(objRecords.m_lngAddNewRecord(fnRecord(dtmLast, dtmLast, "安静")) > 0);
            Assert.True(objRecords.m_lngModifyRecord(fnRecord(dtmLast, dtmLast.AddMinutes(30), new string('痛', 40))) > 0);

            // 打印 on the list form: frmHRPBaseForm takes the form's print tool, hands it the patient, and runs the print document
            jalmeDor.Emr.Base.Gui.infPrintRecord objPrint;
            using (jalmeDor.Emr.Nurse.Special.Gui.frmAnorectalNurseRecord frm = new jalmeDor.Emr.Nurse.Special.Gui.frmAnorectalNurseRecord())
            {
                objPrint = (jalmeDor.Emr.Base.Gui.infPrintRecord)s_objCall(frm, "m_objGetPrintTool");
            }
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO objPatient = new jalmeDor.Emr.ValueObject.clsEmrPatient_VO();
            objPatient.m_strREGISTERID_CHR = strVisit;
            objPatient.m_strINPATIENTID_CHR = "2020000101";
            objPatient.m_strLASTNAME_VCHR = "张三";
            objPrint.GetType().GetMethod("m_mthSetPrintInfo").Invoke(objPrint, new object[] { objPatient, DateTime.MinValue });

            using (System.Drawing.Bitmap bmpPage = new System.Drawing.Bitmap(1169, 827))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmpPage))
            {
                System.Drawing.Rectangle rctPage = new System.Drawing.Rectangle(0, 0, 1169, 827);
                System.Drawing.Printing.PrintEventArgs objPrintArgs = new System.Drawing.Printing.PrintEventArgs();
                objPrint.m_mthInitPrintTool(null);
                objPrint.m_mthInitPrintContent();
                objPrint.m_mthBeginPrint(objPrintArgs);
                System.Drawing.Printing.PrintPageEventArgs objPageArgs;
                int intPages = 0;
                do
                {
                    objPageArgs = new System.Drawing.Printing.PrintPageEventArgs(g, rctPage, rctPage, new System.Drawing.Printing.PageSettings());
                    objPrint.m_mthPrintPage(objPageArgs);
                    intPages++;
                } while (objPageArgs.HasMorePages && intPages < 5);
                objPrint.m_mthEndPrint(objPrintArgs);
                objPrint.m_mthDisposePrintTools(null);
                // one page only when the records after the first lose their rows, or the changed record prints its first version's note
                Assert.Equal(2, intPages);
            }
        }
        [Fact]
        public void SpecialNursingRecordList_AVersionChangedSoonAfterByItsNurse_ShowsOnlyTheLaterVersion_WithItsOwnNotes()
        {
            // 腹主动脉瘤护理记录单 (1570) opened for 病人一览's 张三: a record written at 08:00 and changed by its nurse an hour later is
            // listed once, as the later version (the earlier one is folded into it), and its 特殊情况记录 is the later version's text.
            s_mthLoginAsAdmin();
            jalmeDor.Emr.ValueObject.enmDiseaseTrackType enmType = jalmeDor.Emr.ValueObject.enmDiseaseTrackType.AbdominalAneurysmRecord_CSRJL;
            DateTime dtmOpen = new DateTime(2026, 1, 4, 8, 0, 0);
            string strDelete = "delete from t_emr_trackrecord where registerid_chr = '000000000101' and recordtype_int = ? and opendate_dat = ?";
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strDelete, (int)enmType, dtmOpen);
            jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient = new jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO { m_strRegisterID = "000000000101" };
            try
            {
                Func<DateTime, string, jalmeDor.Emr.ValueObject.clsAbdominalAneurysmRecord_VO> fnVersion = (dtmModify, strNotes) => new jalmeDor.Emr.ValueObject.clsAbdominalAneurysmRecord_VO {
                    m_strRegisterID = "000000000101", m_dtmOpenDate = dtmOpen, m_dtmCreateDate = dtmOpen, m_dtmRecordDate = dtmOpen, m_dtmModifyDate = dtmModify,
                    m_strCreateUserID = "0000001", m_strModifyUserID = "0000001", m_strSPECIAL_VCHR = strNotes, m_strSPECIAL_RIGHT = strNotes,
                    objSignerArr = new[] { new jalmeDor.Emr.ValueObject.clsEmrSigns_VO { objEmployee = new jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO {
                        m_strEMPID_CHR = "0000001", m_strLASTNAME_VCHR = "管理员" } } } };
                jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain objRecords = new jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain(enmType);
                Assert.True(objRecords.m_lngAddNewRecord(fnVersion(dtmOpen, "术后返回病房")) > 0);
                Assert.True(objRecords.m_lngModifyRecord(fnVersion(dtmOpen.AddHours(1), "足背动脉搏动良好")) > 0);

                using (jalmeDor.Emr.Nurse.Special.Gui.frmAbdominalAneurysmRecord frm = new jalmeDor.Emr.Nurse.Special.Gui.frmAbdominalAneurysmRecord())
                {
                    typeof(jalmeDor.Emr.Base.Gui.frmRecordsBase).GetField("m_blnCanShowNewForm", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, false);
                    frm.Show();
                    System.Data.DataTable dtbRecords = (System.Data.DataTable)typeof(jalmeDor.Emr.Base.Gui.frmRecordsBase)
                        .GetField("m_dtbRecords", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    string[] strNotes = dtbRecords.Rows.Cast<System.Data.DataRow>()
                        .Where(dr => dr["OpenDate"] != DBNull.Value && Convert.ToDateTime(dr["OpenDate"]) == dtmOpen)
                        .Select(dr => ((jalmeDor.Emr.Control.clsDSTRichTextBoxValue)dr["SPECIAL"]).m_strText).ToArray();
                    Assert.Equal(new[] { "足背动脉搏动良好" }, strNotes);
                }
            }
            finally
            {
                jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient = null;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strDelete, (int)enmType, dtmOpen);
            }
        }
        [Fact]
        public void ObliteransNursingList_ShowsEachObservationAndCustomValueUnderItsOwnColumn()
        {
            // 下肢动脉硬化闭塞护理记录单 opened for a patient with one record: each grid column shows the table column its MappingName
            // names, so pain, limb pulse, oxygen uptake and the three custom columns show the values saved for them.
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            DateTime dtmOpen = new DateTime(2026, 12, 15, 9, 0, 0);
            try
            {
                Assert.True(new jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain(jalmeDor.Emr.ValueObject.enmDiseaseTrackType.Obliterans).m_lngAddNewRecord(new jalmeDor.Emr.ValueObject.clsObliterans_VO
                {
                    m_strRegisterID = strVisit, m_dtmOpenDate = dtmOpen, m_dtmCreateDate = dtmOpen, m_dtmRecordDate = dtmOpen, m_dtmModifyDate = dtmOpen,
                    m_strCreateUserID = "0000001", m_strModifyUserID = "0000001",
                    objSignerArr = new[] { new jalmeDor.Emr.ValueObject.clsEmrSigns_VO { objEmployee = new jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO {
                        m_strEMPID_CHR = "0000001", m_strLASTNAME_VCHR = "管理员" } } },
                    m_strPAIN_RIGHT = "轻", m_strFOURSPULSE_RIGHT = "减弱", m_strUPTAKERATE_RIGHT = "2L/min",
                    m_strCUSTOM1_RIGHT = "甲", m_strCUSTOM2_RIGHT = "乙", m_strCUSTOM3_RIGHT = "丙"
                }) > 0);

                using (jalmeDor.Emr.Nurse.Special.Gui.frmObliterans frm = new jalmeDor.Emr.Nurse.Special.Gui.frmObliterans())
                {
                    jalmeDor.Emr.ValueObject.clsEmrPatient_VO objPatient = new jalmeDor.Emr.ValueObject.clsEmrPatient_VO();
                    objPatient.m_strREGISTERID_CHR = strVisit;
                    objPatient.m_strLASTNAME_VCHR = "张三";
                    frm.m_mthSetPatient(objPatient, null);
                    typeof(jalmeDor.Emr.Base.Gui.frmRecordsBase).GetField("m_blnCanShowNewForm", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, false);
                    // shown as the menu shows it: its grid needs a window before the form clears and loads it
                    frm.Show();
                    DataTable dtbRows = (DataTable)typeof(jalmeDor.Emr.Base.Gui.frmRecordsBase).GetField("m_dtbRecords", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    Assert.Equal(1, dtbRows.Rows.Count);
                    Func<string, string> fnShown = strStyle =>
                    {
                        string strMapping = ((System.Windows.Forms.DataGridColumnStyle)typeof(jalmeDor.Emr.Nurse.Special.Gui.frmObliterans)
                            .GetField(strStyle, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).MappingName;
                        if (!dtbRows.Columns.Contains(strMapping) || dtbRows.Rows[0][strMapping] == DBNull.Value)
                        {
                            return null;
                        }
                        return ((jalmeDor.Emr.Control.clsDSTRichTextBoxValue)dtbRows.Rows[0][strMapping]).m_strText;
                    };
                    Assert.Equal(new[] { "轻", "减弱", "2L/min", "甲", "乙", "丙" },
                        new[] { "m_dtcPAIN", "m_dtcFOURSPULSE", "m_dtcUPTAKERATE", "m_dtcCUSTOM1", "m_dtcCUSTOM2", "m_dtcCUSTOM3" }.Select(fnShown).ToArray());
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_trackrecord where registerid_chr = ?", strVisit);
            }
        }
        [Fact]
        public void DeathCertificate_FilledFromThePatientsDetails_IsSavedChangedReadBackAndDeleted()
        {
            s_mthLoginAsAdmin();
            jalmeDor.Emr.AssistantTool.Gui.clsCertificateDeathsDomain objDomain = new jalmeDor.Emr.AssistantTool.Gui.clsCertificateDeathsDomain();
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO objPatient;
            Assert.True(objDomain.m_lngPatientDetialServ("000000000101", out objPatient) > 0);
            Assert.Equal("1970-05-01", objPatient.m_strBIRTH_DAT);

            string strVisit = s_strNewVisit();
            Assert.True(objDomain.m_lngAddNewRecord2DB(new jalmeDor.Emr.ValueObject.clsCertificateDeaths_VO { strregister = strVisit, strname = objPatient.m_strLASTNAME_VCHR,
                stricdname1 = "肺炎" }) > 0);
            Assert.True(objDomain.m_lngModifyRecord2DB(new jalmeDor.Emr.ValueObject.clsCertificateDeaths_VO { strregister = strVisit, strname = objPatient.m_strLASTNAME_VCHR,
                stricdname1 = "重症肺炎" }) > 0);
            jalmeDor.Emr.ValueObject.clsCertificateDeaths_VO objRead;
            Assert.True(objDomain.m_lngGetContentServ(strVisit, out objRead) > 0);
            Assert.Equal("重症肺炎", objRead.stricdname1);
            Assert.Equal(objPatient.m_strLASTNAME_VCHR, objRead.strname);

            Assert.True(objDomain.m_lngDeleteRecord2DB(strVisit) > 0);
            Assert.False(objDomain.m_lngGetContentServ(strVisit, out objRead) > 0);
        }
        [Fact]
        public void RecordTemplate_DesignedAndApprovedInReview_IsConfirmedAndListedAmongTheRecordTypesUntilStopped()
        {
            s_mthLoginAsAdmin();
            string strName = "出院记录" + s_strNewVisit();
            global::Emr.Editor.clsDesignModeEditorDomain objDesign = new global::Emr.Editor.clsDesignModeEditorDomain();
            global::Emr.EditorToolValueObject.clsCaseTemplateVO objTemplate = new global::Emr.EditorToolValueObject.clsCaseTemplateVO { m_strCaseName = strName,
                m_strCaseType = "1", m_strCaseXaml = "<FlowDocument/>" };
            long lngSeq;
            Assert.True(objDesign.m_lngAddCaseTemplate(ref objTemplate, out lngSeq) > 0);
            Assert.True(lngSeq > 0);
            Assert.False(string.IsNullOrEmpty(objTemplate.m_strCaseID));
            try
            {
                objTemplate.m_strCaseXaml = "<FlowDocument><Paragraph>出院诊断：</Paragraph></FlowDocument>";
                Assert.True(objDesign.m_lngUpdateCaseTemplateXaml(objTemplate) > 0);
                global::Emr.EditorToolValueObject.clsCaseTemplateVO[] objConfirmed;
                objDesign.m_lngFilterConfirmTemp(new[] { objTemplate }, out objConfirmed);
                Assert.Empty(objConfirmed);
                global::Emr.Editor.clsCaseVerifyDomain objReview = new global::Emr.Editor.clsCaseVerifyDomain();
                Assert.True(objReview.m_lngCommitToVerify(new global::Emr.EditorToolValueObject.clsCaseTempVerify_VO { m_strCaseID = objTemplate.m_strCaseID,
                    m_strCaseXaml = objTemplate.m_strCaseXaml }) > 0);
                System.Data.DataTable dtbWaiting;
                objReview.m_lngGetVerify(DateTime.Today, DateTime.Today.AddDays(1), new[] { 0 }, out dtbWaiting);
                System.Data.DataRow drWaiting = dtbWaiting.Rows.Cast<System.Data.DataRow>().Single(r => r["caseid_vchr"].ToString() == objTemplate.m_strCaseID);
                Assert.Equal(strName, drWaiting["casename_vchr"]);
                Assert.True(objReview.m_lngVerifyCase(new global::Emr.EditorToolValueObject.clsCaseTempVerify_VO { m_strRecID = drWaiting["rec_id_vchr"].ToString(),
                    m_strCaseID = objTemplate.m_strCaseID, m_strVerifyID = "0000001" }, null, null) > 0);
                objDesign.m_lngFilterConfirmTemp(new[] { objTemplate }, out objConfirmed);
                Assert.Single(objConfirmed);
                Assert.Contains("出院诊断", objDesign.m_objGetCaseTemplateById(objTemplate.m_strCaseID).m_strCaseXaml);

                global::Emr.EditorValueObject.clsCaseVO[] objCases;
                new global::Emr.EditorSet.Gui.clsCaseDomain().m_lngGetCaseList(out objCases);
                Assert.Contains(objCases, c => c.m_strCaseID == objTemplate.m_strCaseID && c.m_strCaseName == strName);
            }
            finally
            {
                new global::Emr.EditorSet.Gui.clsCaseDomain().m_lngDeleteCase(new global::Emr.EditorValueObject.clsCaseVO { m_strCaseID = objTemplate.m_strCaseID });
            }
            Assert.Null(objDesign.m_objGetCaseTemplateById(objTemplate.m_strCaseID));
        }
        [Fact]
        public void ConsultationRequest_WaitsUnrepliedAtTheAskedDepartment_UntilItReplies()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strAskedDept = "C" + strVisit.Substring(strVisit.Length - 8);
            DateTime dtmOpen = new DateTime(2026, 2, 3, 10, 0, 0);
            jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult.clsConsultationCPDomain objDomain = new jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult.clsConsultationCPDomain();
            Assert.True(objDomain.m_lngAddNewRecord2DB(new jalmeDor.Emr.ValueObject.clsConsultationCPRecordContent { m_strRegisterID = strVisit, m_dtmOpenDate = dtmOpen,
                m_strTREATID = strVisit, m_strApplyConsultationDeptID = "0000101", m_strConsultationDeptID = strAskedDept, m_strCaseHistory = "发热三天，抗感染无效",
                m_dtmConsultationDate = dtmOpen.AddHours(2), m_strCreateUserID = "0000001" }) > 0);

            jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult.clsConsultationCPSearchDomain objNotices = new jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult.clsConsultationCPSearchDomain();
            jalmeDor.Emr.ValueObject.clsConsultationCPRecordContent[] objWaiting;
            objNotices.m_lngGetRecordContentWithServ(new[] { strAskedDept }, out objWaiting);
            jalmeDor.Emr.ValueObject.clsConsultationCPRecordContent objRequest = Assert.Single(objWaiting);
            Assert.Equal("发热三天，抗感染无效", objRequest.m_strCaseHistory);
            // 会诊通知 (frmEMR_RemindConsultation) counts it by its consultation time
            jalmeDor.Emr.ValueObject.clsConsultationRecordContent[] objNotice = null;
            jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConsultationService>().m_lngGetUnSignContent(
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, new[] { strAskedDept }, ref objNotice);
            Assert.Equal(dtmOpen.AddHours(2), Assert.Single(objNotice).m_dtmConsultationDate);
            // while it waits, the patient selection may switch to the applying department
            Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsHjalririaManagerSvc>().m_blnCheckIfCanSetBedDept(
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, "0000101"));

            objRequest.m_strConsultationIdea = "改用三代头孢";
            Assert.True(objNotices.m_lngModifyRecord2DB(objRequest, strAskedDept) > 0);
            objNotices.m_lngGetRecordContentWithServ(new[] { strAskedDept }, out objWaiting);
            Assert.Empty(objWaiting);
            jalmeDor.Emr.ValueObject.clsConsultationCPRecordContent objReplied;
            objDomain.m_lngGetRecordContent(strVisit, dtmOpen.ToString("yyyy-MM-dd HH:mm:ss"), out objReplied);
            Assert.Equal("改用三代头孢", objReplied.m_strConsultationIdea);
            Assert.Equal(1, objReplied.m_intHASREPLIED);

            // 会诊情况: the asked department's received requests, and its counts among all departments
            System.Data.DataTable dtbSituation;
            objDomain.m_lngSearchSpesifyDeptConsultationSituation(strAskedDept, dtmOpen.AddDays(-1), dtmOpen.AddDays(1), 1, out dtbSituation);
            Assert.Equal(1, Convert.ToInt32(Assert.Single(dtbSituation.Rows.Cast<System.Data.DataRow>())["hasreplied_int"]));
            objDomain.m_lngSearchSpesifyDeptConsultationSituation(strAskedDept, dtmOpen.AddDays(-1), dtmOpen.AddDays(1), 0, out dtbSituation);
            Assert.Equal(0, dtbSituation.Rows.Count);
            objDomain.m_lngSearchAllDeptConsultationSituation(dtmOpen.AddDays(-1), dtmOpen.AddDays(1), out dtbSituation);
            System.Data.DataRow drAsked = dtbSituation.Select("deptid_chr = '" + strAskedDept + "'").Single();
            Assert.Equal(new[] { 0, 1, 1 }, new[] { "sendcount_int", "receivecount_int", "repliedcount_int" }.Select(c => Convert.ToInt32(drAsked[c])));

            // 数据共享's 会诊记录 of the visit
            jalmeDor.Emr.DataEngine.Gui.clsDataShareToolDomain.stuConsultation[] objShared;
            new jalmeDor.Emr.DataEngine.Gui.clsDataShareToolDomain().m_lngGetAllConsultation(strVisit, out objShared);
            Assert.Equal(new[] { "发热三天，抗感染无效", "改用三代头孢" }, new[] { Assert.Single(objShared).m_strCaseHistory, objShared[0].m_strConsultationReply });
        }
        [Fact]
        public void EditorConsultation_SavedWithItsRecord_WaitsAtTheAskedDepartment_UntilTheReplyIsWrittenIntoTheRecord()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strAskedDept = "K" + strVisit.Substring(strVisit.Length - 8);
            global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
            try
            {
                global::Emr.EditorToolValueObject.clsCaseTemplateVO objTemplate;
                objEditor.m_lngGetCaseTemplateById(c_strTemplateID, out objTemplate);
                Assert.True(objEditor.m_lngAddCaseInfo(new global::Emr.EditorToolValueObject.clsCaseInfoVO { m_strCaseID = c_strTemplateID, m_strCaseName = objTemplate.m_strCaseName,
                    m_strRegsterID = strVisit, m_strCaseXaml = objTemplate.m_strCaseXaml, m_strCreatDate = DateTime.Now, m_strCreatDoctorID = "0000001" }) > 0);

                // the departments a form offers (the clinical departments by their category)
                System.Data.DataTable dtbDepts;
                new global::Emr.EditorModule.clsEditorModuleDomain().m_lngGetAllDept(out dtbDepts);
                Assert.Contains("内科", dtbDepts.Rows.Cast<System.Data.DataRow>().Select(r => r["deptname_vchr"].ToString()));
                // the editor saving a consultation form: the request is added the first time, changed after
                global::Emr.EditorToolValueObject.clsConsultationVO objRequest = new global::Emr.EditorToolValueObject.clsConsultationVO { m_strCaseID = c_strTemplateID,
                    m_strRegisterID = strVisit, m_strRequestDeptID = "0000101", m_strReceiveDeptID = "0000391", m_strDoctorID = "0000001", m_strConsultationTime = "普通" };
                Assert.False(objEditor.m_blnIsCaseInfo(c_strTemplateID, strVisit));
                Assert.True(objEditor.m_lngInsertConsultation(objRequest) > 0);
                Assert.True(objEditor.m_blnIsCaseInfo(c_strTemplateID, strVisit));
                objRequest.m_strReceiveDeptID = strAskedDept;
                objRequest.m_strConsultationTime = "急";
                Assert.True(objEditor.m_lngUpdRealConsultation(objRequest) > 0);

                global::Emr.Editor.Domain.cls_DclConsultatioinReplyDomain objReply = new global::Emr.Editor.Domain.cls_DclConsultatioinReplyDomain();
                List<global::Emr.EditorToolValueObject.clsConsultationVO> lstWaiting;
                objReply.m_lngGetNoReplyData(new List<string> { strAskedDept }, out lstWaiting);
                Assert.Equal("急", Assert.Single(lstWaiting).m_strConsultationTime);
                global::Emr.EditorToolValueObject.clsCaseInfoVO objCase;
                objReply.m_lngGetCaseInfo(c_strTemplateID, strVisit, out objCase);
                Assert.Equal(objTemplate.m_strCaseXaml, objCase.m_strCaseXaml);

                Assert.True(objReply.m_lngUpd("管理员", "<回复/>", DateTime.Now, objCase.m_strCaseXaml + "<!--会诊回复: 同意手术-->", strVisit, c_strTemplateID) > 0);
                objReply.m_lngGetNoReplyData(new List<string> { strAskedDept }, out lstWaiting);
                Assert.Empty(lstWaiting);
                objReply.m_lngGetCaseInfo(c_strTemplateID, strVisit, out objCase);
                Assert.EndsWith("同意手术-->", objCase.m_strCaseXaml);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_consultation where registerid_chr = ?", strVisit);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_case where registerid_chr = ?", strVisit);
            }
        }
        [Fact]
        public void DiagnosisCheck_AGroupsItemOutOfItsRange_RefusesTheDiagnosisInTheEditor_UntilTheRangeIsChanged()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strCode = "T" + strVisit.Substring(strVisit.Length - 8);
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            global::Emr.EditorSet.Gui.clsDiagnosisICD10Domain objSet = new global::Emr.EditorSet.Gui.clsDiagnosisICD10Domain();
            global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
            Assert.True(objSet.m_lngAddDiagnosisICD10Group(new global::Emr.EditorValueObject.clsDiagnosisICD10VO { m_strICD10Code = strCode, m_strICD10Name = "细菌性肺炎" }) > 0);
            System.Data.DataTable dtbGroups;
            objSet.m_lngGetDiagnosisICD10(out dtbGroups);
            string strGroup = dtbGroups.Select("diagnoseID_vchr = '" + strCode + "'").Single()["GroupID"].ToString();
            // the white cell count of the visit's records, 4-10 (a<=x<=b)
            Assert.True(objSet.m_lngAddDiagnosisICD10Set(new global::Emr.EditorValueObject.clsclsDiagnosisItemVO { m_strGroupID = strGroup, m_strTableName = "inpatmedrec_item",
                m_strItemFieldName = "itemid", m_strItemFieldID = "WBC" + strVisit, m_strItemValueField = "itemcontent", m_intComparativemethod = 2, m_dblItemValueA = 4, m_dblItemValueB = 10 }) > 0);
            global::Emr.EditorToolValueObject.clsDiagnosisGroupVO[] objChecks;
            objEditor.m_lngGetDiagnosisCheck(strVisit, strCode, out objChecks);
            Assert.Empty(objChecks);
            Assert.True(objSet.m_lngUpdateDiagnosisCheckType(new global::Emr.EditorValueObject.clsDiagnosisICD10VO { m_strGroupID = strGroup, m_intCheckType = 1 }) > 0);
            objEditor.m_lngGetDiagnosisCheck(strVisit, strCode, out objChecks);
            Assert.Null(Assert.Single(Assert.Single(objChecks).m_objCheckItemArr).m_objValue);

            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into inpatmedrec_item (registerid_chr, hjalririaid_chr, opendate, itemid, itemcontent) values (?, ?, ?, ?, '15.2')",
                strVisit, strHjalriria, DateTime.Now, "WBC" + strVisit);
            try
            {
                objEditor.m_lngGetDiagnosisCheck(strVisit, strCode, out objChecks);
                global::Emr.EditorToolValueObject.clsDiagnosisCheckItemVO objItem = objChecks[0].m_objCheckItemArr[0];
                Assert.Equal(15.2, objItem.m_objValue);
                Assert.False(objItem.m_blnIsInSection);
                global::Emr.EditorValueObject.clsclsDiagnosisItemVO[] objItems;
                objSet.m_lngGetDiagnosisSetDetail(strGroup, out objItems);
                objItems[0].m_dblItemValueB = 20;
                Assert.True(objSet.m_lngUpdateDiagnosisICD10Set(objItems[0]) > 0);
                objEditor.m_lngGetDiagnosisCheck(strVisit, strCode, out objChecks);
                Assert.True(objChecks[0].m_objCheckItemArr[0].m_blnIsInSection);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from inpatmedrec_item where registerid_chr = ?", strVisit);
                objSet.m_lngDeleteDiagnosisICD10Group(new global::Emr.EditorValueObject.clsDiagnosisICD10VO { m_strGroupID = strGroup, m_strICD10Code = strCode });
            }
            objEditor.m_lngGetDiagnosisCheck(strVisit, strCode, out objChecks);
            Assert.Empty(objChecks);
        }
        [Fact]
        public void DeptDiagnoses_MatchedToICD10_AreAddedImportedChangedCountedAndDeleted()
        {
            s_mthLoginAsAdmin();
            string strDept = "Q" + s_strNewVisit().Substring(8);
            global::Emr.EditorSet.Gui.clsDiagnosisICD10Domain objSet = new global::Emr.EditorSet.Gui.clsDiagnosisICD10Domain();
            Assert.True(objSet.m_lngAddDeptDiagnoseToICD10(strDept, new global::Emr.EditorValueObject.clsHjalririaDiagnosisToICD10VO { m_strHjalririaDiagnoseId = "N01",
                m_strHjalririaDiagnoseName = "社区获得性肺炎", m_strICD10Id = "J18.9", m_strICD10Name = "肺炎" }) > 0);
            Assert.True(objSet.m_lngImportDeptDiagnoseToICD10(strDept, new[] { new global::Emr.EditorValueObject.clsHjalririaDiagnosisToICD10VO { m_strHjalririaDiagnoseId = "N02",
                m_strHjalririaDiagnoseName = "急性支气管炎", m_strICD10Id = "J20.9", m_strICD10Name = "急性支气管炎" } }) > 0);
            int intCount;
            objSet.m_lngGetDiagnoseIDCount(strDept, "N01", out intCount);
            Assert.Equal(1, intCount);
            global::Emr.EditorValueObject.clsHjalririaDiagnosisToICD10VO[] objRows;
            objSet.m_lngGetDeptDiagnoseToICD10(strDept, out objRows);
            Assert.Equal(new[] { "N01", "N02" }, objRows.Select(r => r.m_strHjalririaDiagnoseId));
            objRows[1].m_strICD10Id = "J20.8";
            Assert.True(objSet.m_lngEditDeptDiagnoseToICD10(objRows[1].m_strRID, objRows[1]) > 0);
            System.Data.DataTable dtbAll;
            objSet.m_lngGetAllDeptDiagnoseToICD10(strDept, out dtbAll);
            Assert.Equal("J20.8", dtbAll.Rows[1]["icd10id_vchr"]);
            foreach (var objRow in objRows)
                Assert.True(objSet.m_lngDelDeptDiagnoseToICD10(objRow.m_strRID) > 0);
            objSet.m_lngGetDeptDiagnoseToICD10(strDept, out objRows);
            Assert.Empty(objRows);
        }
        [Fact]
        public void DiagnosisRelations_ToARecordTemplateAndToAParagraphsKeywords_AreListedForTheDiagnosis_UntilDeleted()
        {
            s_mthLoginAsAdmin();
            string strCode = "T" + s_strNewVisit().Substring(6);
            global::Emr.EditorSet.Gui.clsDiagnosisICD10Domain objSet = new global::Emr.EditorSet.Gui.clsDiagnosisICD10Domain();
            global::Emr.EditorValueObject.clsDiagRelationVO objRelation = new global::Emr.EditorValueObject.clsDiagRelationVO { m_strDiagnoseID = strCode, m_strCaseId = c_strTemplateID, m_strRelation = "必写" };
            Assert.True(objSet.m_lngAddDiagnoseToEMRRelation(objRelation) > 0);
            int intCount;
            objSet.m_lngDiagnoseToEMRRelationCount(objRelation, out intCount);
            Assert.Equal(1, intCount);
            global::Emr.EditorValueObject.clsDiagRelationVO[] objRelations;
            objSet.m_lngGetDiagnoseToEMRRelation("", out objRelations);
            Assert.Equal("入院记录", objRelations.Single(r => r.m_strDiagnoseID == strCode).m_strCaseName);
            Assert.True(objSet.m_lngAddParagraphKeyWord(new[] { new global::Emr.EditorValueObject.clsDPKWSetupInfoVO { m_strDiagnoseID = strCode, m_strParagraphID = "P1", m_strKeyword = "咳嗽" } }) > 0);
            global::Emr.EditorValueObject.clsDPKWSetupInfoVO[] objKeywords;
            objSet.m_lngGetParagraphKeyWord(strCode, out objKeywords);
            Assert.Equal("咳嗽", Assert.Single(objKeywords).m_strKeyword);
            // the editor, saving a record of the template, checks both
            global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
            global::Emr.EditorValueObject.clsDiagRelationVO[] objRequired;
            objEditor.m_lngGetCheckNotNullByCaseID(c_strTemplateID, out objRequired);
            Assert.Contains(objRequired, r => r.m_strDiagnoseID == strCode);
            objEditor.m_lngGetCheckKeyWordByCaseID(out objKeywords);
            Assert.Contains(objKeywords, k => k.m_strDiagnoseID == strCode && k.m_strParagraphID == "P1");

            Assert.True(objSet.m_lngDelDiagnoseToEMRRelation(objRelations.Single(r => r.m_strDiagnoseID == strCode).m_strRID) > 0);
            Assert.True(objSet.m_lngDelParagraphKeyWord(strCode, "P1") > 0);
            objSet.m_lngGetParagraphKeyWordCount(strCode, out intCount);
            Assert.Equal(0, intCount);
            objSet.m_lngGetDiagnoseToEMRRelation(strCode, out objRelations);
            Assert.Empty(objRelations);
        }
        [Fact]
        public void CaseOrderRelation_ARecordsRelatedOrderItem_IsListedAsLackingForAVisitThatHasNotOrderedIt()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strOrder = "X" + strVisit.Substring(strVisit.Length - 9);
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, ordercateid_chr, status_int) values (?, ?, '胸部CT', '0000001', 1)",
                strOrder, strHjalriria);
            global::Emr.EditorSet.Gui.Domain.ctlCaseAdviceDomain objAdvice = new global::Emr.EditorSet.Gui.Domain.ctlCaseAdviceDomain();
            global::EmrControl.Domain.clsQuanlityControlDomain objQC = new global::EmrControl.Domain.clsQuanlityControlDomain();
            try
            {
                // 文书->医嘱: the admission record is related (1 关联) to the order item
                Assert.True(objAdvice.m_lngAddALLCaseOrderRel(new System.Collections.ObjectModel.ObservableCollection<global::Emr.EditorValueObject.clsOrderDicVO> {
                    new global::Emr.EditorValueObject.clsOrderDicVO { m_strMedicalCaseId_Rel = c_strTemplateID, m_strOrdercateId_Rel = strOrder, m_strRelation_Rel = "1", m_strAdviceType_Rel = "0" } }) > 0);
                List<global::Emr.EditorValueObject.clsOrderDicVO> lstRel = new List<global::Emr.EditorValueObject.clsOrderDicVO>();
                objAdvice.m_lngGetCaseOrderRelByOrderId(strOrder, "1", ref lstRel);
                Assert.Equal(c_strTemplateID, Assert.Single(lstRel).m_strMedicalCaseId_Rel);
                global::Emr.EditorValueObject.clsCaseOrderRelVO[] objTemplateOrders;
                new global::Emr.Editor.clsEditorDomain().m_lngGetCaseOrderRelByCaseID(c_strTemplateID, out objTemplateOrders);
                Assert.Equal(1, objTemplateOrders.Single(o => o.m_strOrderID == strOrder).m_intRel);

                global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
                global::Emr.EditorToolValueObject.clsCaseTemplateVO objTemplate;
                objEditor.m_lngGetCaseTemplateById(c_strTemplateID, out objTemplate);
                Assert.True(objEditor.m_lngAddCaseInfo(new global::Emr.EditorToolValueObject.clsCaseInfoVO { m_strCaseID = c_strTemplateID, m_strCaseName = objTemplate.m_strCaseName,
                    m_strRegsterID = strVisit, m_strCaseXaml = objTemplate.m_strCaseXaml, m_strCreatDate = DateTime.Now, m_strCreatDoctorID = "0000001" }) > 0);
                global::Emr.EditorToolValueObject.clsCaseQuanlityControlVO[] objLacking;
                objQC.m_lngGetLackOrder(new[] { strVisit }, "", DateTime.MinValue, DateTime.MinValue, out objLacking);
                Assert.Equal("胸部CT", Assert.Single(objLacking).m_strLackOrderNames);

                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_order (orderid_chr, registerid_chr, orderdicid_chr, hjalririaid_chr) values (?, ?, ?, ?)",
                    strVisit, strVisit, strOrder, strHjalriria);
                objQC.m_lngGetLackOrder(new[] { strVisit }, "", DateTime.MinValue, DateTime.MinValue, out objLacking);
                Assert.Empty(objLacking);
                // the case centre, creating such a record, finds the required order among the patient's
                List<global::Emr.EditorToolValueObject.clsCaseVsOrder> lstRequired, lstOrdered;
                new global::Emr.Editor.clsEditorDomain().m_lngGetOrderNameBeforeCase(c_strTemplateID, "1", out lstRequired);
                new global::Emr.Editor.clsEditorDomain().m_lngGetOrderNameByPatient(strVisit, out lstOrdered);
                Assert.Equal("胸部CT", lstRequired.Single(o => o.m_strOrderId == strOrder).m_strOrderName);
                Assert.Equal(new[] { strOrder }, lstOrdered.Select(o => o.m_strOrderId));
                // the editor's 文书医嘱 check of the visit: one record written, one order given under relation 1
                global::Emr.EditorToolValueObject.clsCaseVsOrder[] objCounts;
                new global::Emr.Editor.clsEditorDomain().m_lngGetCaseOrderRelByCaseID(strVisit, out objCounts);
                global::Emr.EditorToolValueObject.clsCaseVsOrder objCount = objCounts.Single(o => o.m_strOrderId == strOrder);
                Assert.Equal(new[] { 1, 1, 1 }, new[] { objCount.m_intCaseCount, objCount.m_strOrderCount, objCount.m_intRelation });
            }
            finally
            {
                objAdvice.m_lngDelALLCaseOrderRelByOrderId(strOrder, "1");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where registerid_chr = ?", strVisit);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_bih_orderdic where orderdicid_chr = ?", strOrder);
            }
        }
        [Fact]
        public void ConsistentParagraph_SavedFromARecord_IsBroughtOutForTheVisitWithItsLatestContent()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
            try
            {
                foreach (string strComplaint in new[] { "咳嗽三天", "咳嗽五天" })
                {
                    Assert.True(objEditor.m_lngSaveParagraphInfo(strVisit, new[] { new global::Emr.EditorToolValueObject.clsParagraphVO { m_strParagraphID = "000000000001",
                        m_strParagraphName = "主诉", m_strContent = strComplaint } }, new Dictionary<string, string> { { "000000000001", "<Paragraph>" + strComplaint + "</Paragraph>" } }) > 0);
                }
                System.Data.DataTable dtbParagraphs = null;
                objEditor.m_lngPatientInfo(strVisit, ref dtbParagraphs);
                Assert.Equal("<Paragraph>咳嗽五天</Paragraph>", Assert.Single(dtbParagraphs.Rows.Cast<System.Data.DataRow>())["paragraphvaluexml_vchr"]);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_case_paragraph_data where registerid_chr = ?", strVisit);
            }
        }
        /// <summary>
        /// 116 病历检索: the retrieval's trees (readable templates, 病人基本信息's condition nodes), a template's paragraphs and blocks
        /// as its content holds them, the doctor's departments, the archive tables it unions, and its statement for 住院号 run
        /// </summary>
        [Fact]
        public void CaseRetrieval_OffersATemplatesParagraphsAndBlocks_AndItsStatementFindsThePatientByInpatientNumber()
        {
            s_mthLoginAsAdmin();
            string strKey = s_strNewVisit(), strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strTemplate = "T" + strKey, strPara = "P" + strKey, strBlock = "B" + strKey;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_emr_paragraph (paragraphid_chr, hjalririaid_chr, paragraphname_vchr, paragraphtype_int) values (?, ?, '检索主诉', 0)", strPara, strHjalriria);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_emr_textblock (blockid_chr, hjalririaid_chr, blockname_vchr, textblocktype_int) values (?, ?, '检索症状', 2)", strBlock, strHjalriria);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_emr_casetemplate (caseid_chr, hjalririaid_chr, casename_vchr, casexaml_txt, status_int) values (?, ?, '检索记录', ?, 1)",
                strTemplate, strHjalriria, "<FlowDocumentExt><ParagraphExt m_strParagraphId=\"" + strPara + "\"><Run>主诉：</Run><TextBlockExt m_strTextBlockId=\"" + strBlock
                + "\" m_strBlockName=\"症状\"/><TextBlockExt m_strTextBlockId=\"" + strBlock + "\"/></ParagraphExt><Paragraph>无段落ID</Paragraph></FlowDocumentExt>");
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, inpatient_dat, deptid_chr, pstatus_int) values (?, ?, ?, now(), '0000101', 1)",
                strKey, strHjalriria, strKey);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, ?, '检索', '女')", strKey, strHjalriria);
            try
            {
                global::Emr.Editor.cls_DclEmrCaseDomain objDomain = new global::Emr.Editor.cls_DclEmrCaseDomain();
                List<global::Emr.EditorToolValueObject.clsEmrCaseVO> lstCases;
                global::Emr.EditorToolValueObject.clsEmrCaseNodeVO[] objContentNodes, objBaseNodes;
                Assert.True(objDomain.m_lngGetALLCases("0000001", out lstCases, out objContentNodes, out objBaseNodes) > 0);
                Assert.Contains(lstCases, c => c.m_strCaseID == strTemplate && c.m_strCaseName == "检索记录");
                global::Emr.EditorToolValueObject.clsEmrCaseNodeVO objInpatientNo = Assert.Single(objBaseNodes, n => n.m_emr_nodename_var == "住院号");
                Assert.Equal("t_opr_bih_register", objInpatientNo.m_emr_nodetable_var);
                Assert.Equal("住院信息", objBaseNodes.Single(n => n.m_emr_nodeid_int == objInpatientNo.m_emr_f_nodeid_int).m_emr_nodename_var);

                global::Emr.EditorToolValueObject.clsEmrCaseVO[] objParas, objBlocks;
                objDomain.m_lngGetParagraph(strTemplate, out objParas);
                Assert.Equal("检索主诉", Assert.Single(objParas).m_strParagraphName);
                objDomain.m_lngGetBlock(strTemplate, strPara, out objBlocks);
                global::Emr.EditorToolValueObject.clsEmrCaseVO objBlockRead = Assert.Single(objBlocks);
                Assert.Equal("检索症状", objBlockRead.m_strBlockName);
                Assert.Equal(2, objBlockRead.m_intTextBlockType);

                System.Data.DataTable dtbDept, dtbHistory, dtbFound;
                objDomain.m_lngGetDept("0000001", out dtbDept);
                Assert.Contains(dtbDept.Rows.Cast<System.Data.DataRow>(), r => r["deptid_chr"].ToString() == "0000201");
                Assert.True(new global::Emr.Editor.cls_DclCaseHistoryTabDomain().m_lngGetHistoryTab(out dtbHistory) > 0);
                Assert.True(dtbHistory.Columns.Contains("historytbparagraphdata_var") && dtbHistory.Columns.Contains("historytbblockdata_var"));

                // the statement frmCaseRetrieveWpf builds for a condition 住院号 = the admission's inpatient number
                string strSql = string.Format("select distinct re.inpatientid_chr inpatientid,\r\n                re.inpatient_dat   inpatientdate,\r\n                pa.lastname_vchr   firstname,\r\n                pa.sex_chr         sex,\r\n                pa.birth_dat       birth,\r\n                le.outhjalriria_dat outdate,\r\n                re.deptid_chr      deptid,\r\n                re.registerid_chr,\r\n                dpt.deptname_vchr,re.patientid_chr,\r\n                re.areaid_chr\r\n  from t_opr_bih_registerdetail     pa,\r\n       t_opr_bih_register           re,\r\n      -- t_opr_bih_transfer           tr,\r\n       t_opr_bih_leave              le,\r\n       t_bse_deptdesc               dpt\r\n        {2} {0}\r\n where pa.registerid_chr = re.registerid_chr\r\n   and re.pstatus_int > 0\r\n  -- and tr.registerid_chr(+) = re.registerid_chr\r\n   and le.registerid_chr(+) = re.registerid_chr\r\n   and (le.status_int = 1 or le.status_int is null)\r\n   and dpt.deptid_chr = re.deptid_chr\r\n   and pa.hjalririaid_chr = '{3}' \r\n   and re.hjalririaid_chr = '{3}'\r\n  -- and tr.hjalririaid_chr = '{3}'\r\n   and (le.hjalririaid_chr = '{3}' or le.hjalririaid_chr is null)\r\n   and dpt.hjalririaid_chr = '{3}'\r\n   {4}\r\n{1}\r\n   order by inpatientdate",
                    ",\r\nt_opr_bih_register        tbl1\r\n", "   and tbl1.registerid_chr = re.registerid_chr\r\n and (tbl1.inpatientid_chr ='" + strKey + "')\r\n", "", strHjalriria,
                    "   and tbl1.hjalririaid_chr = '" + strHjalriria + "'\r\n");
                Assert.True(objDomain.m_lngGetAllCases(strSql, out dtbFound) > 0);
                Assert.Equal("检索", Assert.Single(dtbFound.Rows.Cast<System.Data.DataRow>())["firstname"]);

                // by a paragraph's content written for the visit (the editor's consistent paragraph), within the department
                Assert.True(new global::Emr.Editor.clsEditorDomain().m_lngSaveParagraphInfo(strKey, new[] { new global::Emr.EditorToolValueObject.clsParagraphVO { m_strParagraphID = strPara,
                    m_strParagraphName = "检索主诉", m_strContent = "咳嗽三天" } }, new Dictionary<string, string> { { strPara, "<Paragraph>咳嗽三天</Paragraph>" } }) > 0);
                foreach (string strWord in new[] { "咳嗽", "头痛" })
                {
                    objDomain.m_lngGetAllCases(" and re.deptid_chr = '0000101'", "", "select registerid_chr from t_emr_case_paragraph_data par where par.paragraphid_vchr = '" + strPara
                        + "' and par.content_vchr like '%" + strWord + "%'", "", out dtbFound);
                    Assert.Equal(strWord == "咳嗽" ? 1 : 0, dtbFound.Rows.Cast<System.Data.DataRow>().Count(r => r["registerid_chr"].ToString() == strKey));
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_case_paragraph_data where registerid_chr = ?", strKey);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", strKey);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strKey);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_casetemplate where caseid_chr = ?", strTemplate);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_paragraph where paragraphid_chr = ?", strPara);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_textblock where blockid_chr = ?", strBlock);
            }
        }
        [Fact]
        public void NumberJudgement_ANumericBlocksJudgementIsOfferedToTheFormEditor_ChangedAndDeleted()
        {
            s_mthLoginAsAdmin();
            global::Emr.EditorSet.Gui.clsTextBlockDomain objSet = new global::Emr.EditorSet.Gui.clsTextBlockDomain();
            global::Emr.EditorValueObject.clsTextBlockVO objBlock = new global::Emr.EditorValueObject.clsTextBlockVO { m_strBlockName = "体温" + s_strNewVisit(), m_intTextBlockType = 2,
                m_dblMinValue = 35, m_dblMaxValue = 42, m_strDefaultValue = "" };
            Assert.True(objSet.m_lngAddTextBlock(ref objBlock) > 0);
            try
            {
                objBlock.m_dblMaxValue = 43;
                Assert.True(objSet.m_lngUpdateTextBlockJudgement(objBlock.m_strBlockID, objBlock) > 0);
                global::Emr.EditorValueObject.clsTextBlockVO objRead;
                objSet.m_lngGetTextBlockByBlockID(objBlock.m_strBlockID, out objRead);
                Assert.Equal(43d, objRead.m_dblMaxValue);

                // >= 37.3 (condition 3 in the judgement page's list) gives 发热
                Assert.True(objSet.m_lngAddNumberJudgement(objBlock.m_strBlockID, new global::Emr.EditorValueObject.clsJudgementConditionVO { m_strBlockID = objBlock.m_strBlockID,
                    m_intJudgeCondition = 3, m_strJudgeValue = "37.3", m_strJudgement = "发热" }) > 0);
                global::Emr.EditorValueObject.clsJudgementConditionVO[] objJudgements;
                new global::Emr.EditorModule.clsEditorModuleDomain().m_lngGetNumberJudgementByBlockID(objBlock.m_strBlockID, out objJudgements);
                global::Emr.EditorValueObject.clsJudgementConditionVO objJudgement = Assert.Single(objJudgements);
                Assert.Equal("发热", objJudgement.m_strJudgement);
                objJudgement.m_strJudgeValue = "38";
                Assert.True(objSet.m_lngUpdateNumberJudgement(objBlock.m_strBlockID, objJudgement) > 0);
                objSet.m_lngGetNumberJudgementByBlockID(objBlock.m_strBlockID, out objJudgements);
                Assert.Equal("38", Assert.Single(objJudgements).m_strJudgeValue);
                Assert.True(objSet.m_lngDeleteNumberJudgement(objBlock.m_strBlockID, objJudgement) > 0);
                objSet.m_lngGetNumberJudgementByBlockID(objBlock.m_strBlockID, out objJudgements);
                Assert.Empty(objJudgements);
            }
            finally
            {
                objSet.m_lngDeleteTextBlock(objBlock);
            }
        }
        [Fact]
        public void DataStandards_ABaseRecordReachesItsDataElementsThroughItsBusinessActivityAndDataSet()
        {
            s_mthLoginAsAdmin();
            string strKey = s_strNewVisit().Substring(7);
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string[] strNames = { "", "体温", "生命体征", "入院", "入院记录", "入院记录数据集" };
            for (int i = 1; i <= 5; i++)
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_emr_datastandards (code_vchr, hjalririaid_chr, type_int, name_vchr) values (?, ?, ?, ?)",
                    "S" + i + strKey, strHjalriria, i, strNames[i]);
            global::Emr.EditorSet.Gui.clsCaseDomain objCase = new global::Emr.EditorSet.Gui.clsCaseDomain();
            var objBusiness = new global::Emr.EditorValueObject.clsBaseCaseVsBusinessVO { m_strBaseCaseCode = "S4" + strKey, m_strBusinessActivityCode = "S3" + strKey };
            var objDS = new global::Emr.EditorValueObject.clsBaseCaseVsDSVO { m_strBaseCaseCode = "S4" + strKey, m_strDataSetCode = "S5" + strKey };
            var objElement = new global::Emr.EditorValueObject.clsDataSetVsDataElementVo { m_strDataSetCode = "S5" + strKey, m_strGroupCode = "S2" + strKey, m_strDataElementCode = "S1" + strKey,
                m_strDataElementIdentifier = "DE04.10.186.00" };
            var objGroup = new global::Emr.EditorValueObject.clsGroupVsDataElementVO { m_strGroupCode = "S2" + strKey, m_strDataElementCode = "S1" + strKey };
            try
            {
                global::Emr.EditorValueObject.clsDataStandardsVO[] objStandards;
                new global::Emr.EditorSet.Gui.clsTextBlockDomain().m_lngGetDataStandards("4,5", out objStandards);
                Assert.Equal(new[] { "入院记录", "入院记录数据集" }, objStandards.Where(o => o.m_strCode.EndsWith(strKey)).Select(o => o.m_strName));
                Assert.True(objCase.m_lngAddBaseCaseVsBusiness(objBusiness) > 0);
                Assert.True(objCase.m_lngAddBaseCaseVsDataSet(objDS) > 0);
                Assert.True(objCase.m_lngAddDataSetVsDataElement(ref objElement) > 0);
                Assert.True(objCase.m_lngAddGroupVsDataElement(objGroup) > 0);

                global::Emr.EditorValueObject.clsBusinessVsDataVo[] objReached;
                objCase.m_lngGetBusinessVsDataElementCode("S4" + strKey, out objReached);
                var objRow = Assert.Single(objReached);
                Assert.Equal(new[] { "入院", "入院记录数据集", "生命体征", "体温" }, new[] { objRow.m_strBusinessActivityName, objRow.m_strDataSetName, objRow.m_strGroupName, objRow.m_strDataElementName });
                global::Emr.EditorValueObject.clsDataSetVsGroup[] objSetGroups;
                new global::Emr.EditorSet.Gui.clsTextBlockDomain().m_lngGetDataSetVsGroup(out objSetGroups);
                Assert.Contains(objSetGroups, g => g.m_strDataSetCode == "S5" + strKey && g.m_strGroupCode == "S2" + strKey);
                global::Emr.EditorValueObject.clsGroupVsDataElementVO[] objGroups;
                objCase.m_lngGetGroupVsDataElementCode(out objGroups);
                Assert.Equal("体温", objGroups.Single(g => g.m_strGroupCode == objGroup.m_strGroupCode).m_strDataElementName);
            }
            finally
            {
                // the lists give the relations' row ids, which the screens delete by
                global::Emr.EditorValueObject.clsBaseCaseVsBusinessVO[] objBusinessRows;
                objCase.m_lngGetBaseCaseVsBusiList(out objBusinessRows);
                objBusiness = objBusinessRows.FirstOrDefault(o => o.m_strBaseCaseCode == objBusiness.m_strBaseCaseCode) ?? objBusiness;
                global::Emr.EditorValueObject.clsBaseCaseVsDSVO[] objDSRows;
                objCase.m_lngGetBaseCaseVsDSList(out objDSRows);
                objDS = objDSRows.FirstOrDefault(o => o.m_strBaseCaseCode == objDS.m_strBaseCaseCode) ?? objDS;
                global::Emr.EditorValueObject.clsGroupVsDataElementVO[] objGroupRows;
                objCase.m_lngGetGroupVsDataElementCode(out objGroupRows);
                objGroup = objGroupRows.FirstOrDefault(o => o.m_strGroupCode == objGroup.m_strGroupCode) ?? objGroup;
                objCase.m_lngDeleteBaseCaseVsBusiness(objBusiness);
                objCase.m_lngDeleteBaseCaseVsDataSet(objDS);
                objCase.m_lngDeleteDataSetVsDataElement(objElement);
                objCase.m_lngDeleteGroupVsDataElement(objGroup);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_datastandards where code_vchr like ?", "S_" + strKey);
            }
            global::Emr.EditorValueObject.clsBaseCaseVsDSVO[] objLeft;
            objCase.m_lngGetBaseCaseVsDSList(out objLeft);
            Assert.DoesNotContain(objLeft, o => o.m_strBaseCaseCode == "S4" + strKey);
        }
        [Fact]
        public void CrossDeptCooperation_AnApplicationWaitsAtTheAskedDepartment_WhichRefusesIt_AndAnotherIsWithdrawn()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strAsked = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID;
            global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
            System.Data.DataTable dtbTypes;
            objEditor.m_lngGetCrossDeptType(out dtbTypes);
            Assert.Equal(new[] { "协助诊治", "协助手术" }, dtbTypes.Rows.Cast<System.Data.DataRow>().Select(r => r["Dictname_vchr"].ToString()));
            global::Emr.EditorToolValueObject.clsCrossDeptApply objApply = new global::Emr.EditorToolValueObject.clsCrossDeptApply { Registerid_chr = strVisit, Applydeptid_vcar = "0000101",
                Cooperationdeptid_chr = strAsked, Cooperationtype_vcar = "01", Illness_vcar = "术后切口感染", Remarks_vcar = "请会同处理" };
            // 130's 待办 (its domain is internal, so reached by reflection)
            object objToDo = Activator.CreateInstance(typeof(WpfControlLib.DataDomain.clsEmrAcrossBorrowDeptDomain).Assembly.GetType("WpfControlLib.clsGetEMRShareDataDomain"), true);
            Func<int> CrossWaiting = () =>
            {
                object[] objArgs = { null };
                objToDo.GetType().GetMethod("m_lngGetToBeDoneCountByEmpID").Invoke(objToDo, objArgs);
                return int.Parse(((string[])objArgs[0])[2]);
            };
            int intWaiting = CrossWaiting();
            string strCrossRid = "";
            try
            {
                Assert.True(objEditor.m_lngInsertCrossDeptApply(objApply) > 0);
                // 待办: one more cross-department application waits at the department
                Assert.Equal(intWaiting + 1, CrossWaiting());
                System.Data.DataTable dtbSame;
                objEditor.m_lngGetCrossDeptApplyCount(objApply, out dtbSame);
                Assert.Equal(1, dtbSame.Rows.Count);

                // the asked department sees it waiting and refuses it with a reason
                WpfControlLib.DataDomain.clsEmrAcrossBorrowDeptDomain objAsked = new WpfControlLib.DataDomain.clsEmrAcrossBorrowDeptDomain();
                System.Data.DataTable dtbWaiting;
                objAsked.m_lngGetEMRModificationApp(out dtbWaiting);
                System.Data.DataRow drWaiting = dtbWaiting.Select("registerid_chr = '" + strVisit + "'").Single();
                Assert.Equal("术后切口感染", drWaiting["illness_vchr"]);
                Assert.True(objAsked.m_lngIsPass(drWaiting["rid_vchr"].ToString(), false, "非本科范围") > 0);
                System.Data.DataTable dtbMine;
                objEditor.m_lngGetCrossDeptApplyList(new List<string> { "3" }, 1, out dtbMine);
                Assert.Equal("非本科范围", dtbMine.Select("registerid_chr = '" + strVisit + "'").Single()["Refusal_VCHR"]);

                // another application is withdrawn by the applicant
                Assert.True(objEditor.m_lngInsertCrossDeptApply(objApply) > 0);
                objEditor.m_lngGetCrossDeptApplyList(new List<string> { "1" }, 1, out dtbMine);
                string strRid = dtbMine.Select("registerid_chr = '" + strVisit + "'").Single()["rid_vchr"].ToString();
                Assert.Equal(1, objEditor.m_lngCancelCrossDeptApply(strRid));
                Assert.Equal(0, objEditor.m_lngCancelCrossDeptApply(strRid));
                objAsked.m_lngGetEMRModificationApp(out dtbWaiting);
                Assert.Empty(dtbWaiting.Select("registerid_chr = '" + strVisit + "'"));

                // approved for the seeded in-bed 张三 (内科), who then appears among the asked department's 跨科协作 patients
                Func<bool> BedListed = () =>
                {
                    jalmeDor.Emr.ValueObject.clsEmrBed_VO[] objBeds;
                    new global::EmrControl.Domain.clsHjalririaManagerDomain().m_lngGetCrossBedInfo(out objBeds);
                    return (objBeds ?? new jalmeDor.Emr.ValueObject.clsEmrBed_VO[0]).Any(b => b.m_objInbedPatient != null && b.m_objInbedPatient.m_strREGISTERID_CHR == "000000000101");
                };
                Assert.False(BedListed());
                objApply.Registerid_chr = "000000000101";
                Assert.True(objEditor.m_lngInsertCrossDeptApply(objApply) > 0);
                objAsked.m_lngGetEMRModificationApp(out dtbWaiting);
                strCrossRid = dtbWaiting.Select("registerid_chr = '000000000101'").Single()["rid_vchr"].ToString();
                Assert.True(objAsked.m_lngIsPass(strCrossRid, true, null) > 0);
                Assert.True(BedListed());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_crossdeptapply where registerid_chr = ? or rid_vchr = ?", strVisit, strCrossRid);
            }
        }
        [Fact]
        public void SignDialog_OffersDoctorsAndNursesByTheirRank()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strNurse = "N" + strVisit.Substring(strVisit.Length - 9);
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, hjalririaid_chr, empno_chr, lastname_vchr, technicallevel_chr, status_int) values (?, ?, ?, '王护士', '24', 1)",
                strNurse, strHjalriria, strNurse);
            try
            {
                global::Emr.Editor.clsEmrSignDomain objSign = new global::Emr.Editor.clsEmrSignDomain();
                System.Data.DataTable dtbDoctors, dtbNurses;
                objSign.m_lngGetEmployeeSignWithoutDept(0, out dtbDoctors);
                objSign.m_lngGetEmployeeSignWithoutDept(1, out dtbNurses);
                Assert.Contains("0000001", dtbDoctors.Rows.Cast<System.Data.DataRow>().Select(r => r["empid_chr"].ToString()));
                Assert.DoesNotContain(strNurse, dtbDoctors.Rows.Cast<System.Data.DataRow>().Select(r => r["empid_chr"].ToString()));
                Assert.Equal("护士", dtbNurses.Select("empid_chr = '" + strNurse + "'").Single()["technicalname"]);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_employee where empid_chr = ?", strNurse);
            }
        }
        [Fact]
        public void ParagraphTemplate_ADoctorsOwnIsOfferedToHimWithHisDepartmentsOnes_UntilDeleted()
        {
            s_mthLoginAsAdmin();
            string strParagraph = "P" + s_strNewVisit();
            global::Emr.ParpTemplate.Gui.clsParagraphTemplateDomain objDomain = new global::Emr.ParpTemplate.Gui.clsParagraphTemplateDomain();
            string strOwnID, strDeptID, strOtherDeptID;
            Assert.True(objDomain.m_lngAddParagraphTemplate(new global::Emr.ParpTemplateVO.clsParagraphTemplateVO { m_strParagraphID = strParagraph, m_strCreator = "0000001",
                m_strDeptID = "0000201", m_strDescription = "主诉模板", m_strContentXaml = "咳嗽、咳痰", m_intTemplateKind = 0 }, out strOwnID) > 0);
            objDomain.m_lngAddParagraphTemplate(new global::Emr.ParpTemplateVO.clsParagraphTemplateVO { m_strParagraphID = strParagraph, m_strCreator = "9999999",
                m_strDeptID = "0000201", m_strDescription = "门诊内科主诉", m_intTemplateKind = 1 }, out strDeptID);
            objDomain.m_lngAddParagraphTemplate(new global::Emr.ParpTemplateVO.clsParagraphTemplateVO { m_strParagraphID = strParagraph, m_strCreator = "9999999",
                m_strDeptID = "9999999", m_strDescription = "他科主诉", m_intTemplateKind = 1 }, out strOtherDeptID);

            global::Emr.ParpTemplateVO.clsParagraphTemplateVO[] objOffered;
            objDomain.m_lngGetParagraphTemplateDeptAndCus(out objOffered);
            Assert.Equal(new[] { strDeptID, strOwnID }.OrderBy(x => x), objOffered.Where(t => t.m_strParagraphID == strParagraph).Select(t => t.m_strId).OrderBy(x => x));

            global::Emr.ParpTemplateVO.clsParagraphTemplateVO objOwn = objOffered.Single(t => t.m_strId == strOwnID);
            Assert.Equal("咳嗽、咳痰", objOwn.m_strContentXaml);
            objOwn.m_intStatus = -1;
            Assert.True(objDomain.m_lngUpdateParagraphTemplate(objOwn) > 0);
            objDomain.m_lngGetParagraphTemplateDeptAndCus(out objOffered);
            Assert.Equal(new[] { strDeptID }, objOffered.Where(t => t.m_strParagraphID == strParagraph).Select(t => t.m_strId));
        }
        [Fact]
        public void Archiving_AVisitsRecordsAreArchivedForTheEditor_UntilArchivingIsCancelled()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            global::Emr.Editor.cls_DclCaseArchivingDomain objArchiving = new global::Emr.Editor.cls_DclCaseArchivingDomain();
            global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
            Assert.Equal(0, objEditor.m_lngGetSepcifyDeptArchivingOutPatient(strVisit));

            DateTime? dtmArchived;
            long[] lngArchiveIds;
            Assert.True(objArchiving.m_lngArchiving("0000001", new long[] { 0 }, new[] { strVisit }, new[] { DateTime.Today }, out dtmArchived, out lngArchiveIds) > 0);
            Assert.NotNull(dtmArchived);
            Assert.Equal(lngArchiveIds[0], objEditor.m_lngGetSepcifyDeptArchivingOutPatient(strVisit));

            Assert.True(objArchiving.m_lngCancelArchiving(lngArchiveIds, "0000001", new[] { strVisit }) > 0);
            Assert.Equal(0, objEditor.m_lngGetSepcifyDeptArchivingOutPatient(strVisit));
        }
        [Fact]
        public void Grading_AVisitIsGradedAgainstAStandardsItems_AndItsDeductionsAreReadBackAndCorrected()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            global::Emr.EditorValueObject.clsGradeVO objStandard = new global::Emr.EditorValueObject.clsGradeVO { m_strCaseID = c_strTemplateID, m_strTitle = "入院记录评分" + strVisit, m_intScore = 100 };
            global::Emr.EditorSet.Gui.clsCaseGradeDomain objStandards = new global::Emr.EditorSet.Gui.clsCaseGradeDomain();
            Assert.True(objStandards.m_lngAddGrade(ref objStandard) > 0);
            try
            {
                string strItemId = null;
                Assert.True(new global::Emr.EditorSet.Gui.clsCaseGradeItemDomain().m_lngAddGradeItem(new global::Emr.EditorValueObject.clsGradeItemVO { m_strGradeId = objStandard.m_strGradeId,
                    m_intItemType = 1, m_floatDeductsScore = 5, m_strItemDesc = "主诉不规范" }, ref strItemId) > 0);
                global::Emr.EditorToolValueObject.clsGradeItem_VO[] objItems;
                new global::Emr.Editor.clsGradeItemDomain().m_lngGetGradeItemByGradeID(objStandard.m_strGradeId, out objItems);
                Assert.Equal(strItemId, Assert.Single(objItems).m_strItemId);

                DateTime dtmIn = new DateTime(2026, 3, 1, 9, 0, 0);
                global::Emr.Editor.clsCaseGradedDomain objGrading = new global::Emr.Editor.clsCaseGradedDomain();
                global::Emr.EditorToolValueObject.clsGradeResult_VO objResult = new global::Emr.EditorToolValueObject.clsGradeResult_VO { m_strRegisterId_chr = strVisit,
                    m_strInPatientId_vchr = strVisit, m_dtInHjalririaDate_dat = dtmIn, m_strRecorderId_chr = "0000001", m_floatScore_float = 95 };
                Assert.True(objGrading.m_lngSaveCaseGraded(ref objResult) > 0);
                Assert.False(string.IsNullOrEmpty(objResult.m_strGradedID));
                Assert.True(objGrading.m_lngSaveGradeDetail(new[] { new global::Emr.EditorToolValueObject.clsGradeResultDetail_VO { m_strGradedId = objResult.m_strGradedID,
                    m_strItemId = strItemId, m_fRealDeduct = 5 } }) > 0);

                global::Emr.EditorToolValueObject.clsGradeResult_VO objRead;
                objGrading.m_lngGetGradeResultByInPatientId(strVisit, dtmIn, out objRead);
                Assert.Equal(95f, objRead.m_floatScore_float);
                global::Emr.EditorToolValueObject.clsGradeResultDetail_VO[] objDetails;
                objGrading.m_lngGetGradeDetail(objRead.m_strGradedID, out objDetails);
                Assert.Equal(5f, Assert.Single(objDetails).m_fRealDeduct);
                objDetails[0].m_fRealDeduct = 2;
                Assert.True(objGrading.m_lngUpdateGradeDetail(objDetails) > 0);
                objGrading.m_lngGetGradeDetail(objRead.m_strGradedID, out objDetails);
                Assert.Equal(2f, objDetails[0].m_fRealDeduct);
            }
            finally
            {
                objStandards.m_lngDeleteGrade(objStandard.m_strGradeId);
            }
        }
        [Fact]
        public void TimeLimitQC_ARecordTypesLimitFromAdmission_ShowsItOverdueUntilWrittenThenWrittenLate()
        {
            s_mthLoginAsAdmin();
            string strKey = s_strNewVisit();
            global::Emr.EditorValueObject.clsTimeLimitVO objLimit = new global::Emr.EditorValueObject.clsTimeLimitVO { m_strTimeLimitID = "L" + strKey.Substring(strKey.Length - 9),
                m_strTimeLimitName = "入院24小时", m_strStartTableName = "t_opr_bih_register", m_strStartFieldName = "inpatient_dat", m_lngLimitValue = 24, m_strUnitCode = "H" };
            global::Emr.EditorSet.Gui.clsTimeLimitDomain objLimits = new global::Emr.EditorSet.Gui.clsTimeLimitDomain();
            Assert.True(objLimits.m_lngAddTimeLimit(objLimit) > 0);
            global::Emr.EditorToolValueObject.clsCaseTemplateVO objTemplate = new global::Emr.EditorToolValueObject.clsCaseTemplateVO { m_strCaseName = "首次病程" + strKey,
                m_strTimeLimitID = objLimit.m_strTimeLimitID, m_strCaseXaml = "<FlowDocument/>" };
            long lngSeq;
            new global::Emr.Editor.clsDesignModeEditorDomain().m_lngAddCaseTemplate(ref objTemplate, out lngSeq);
            try
            {
                // the seeded in-ward patient was admitted 2020-01-01 09:00, so the limit ran out long ago
                EmrControl.Domain.clsQuanlityControlDomain objQC = new EmrControl.Domain.clsQuanlityControlDomain();
                global::Emr.EditorToolValueObject.clsCaseQuanlityControlVO[] objStates;
                objQC.m_lngGetTimeLimitState(new[] { "000000000101" }, objTemplate.m_strCaseName, DateTime.MinValue, DateTime.MinValue, out objStates);
                Assert.Equal("超时未完成", Assert.Single(objStates).m_strTimeLimitFinishedStatus);
                // 病人一览's reminders for the ward: the bed's patient has the record overdue (also among the overdue ones)
                System.Data.DataTable dtbOverdue;
                System.Data.DataTable dtbMessages = new jalmeDor.Emr.PatientManage.Gui.clsCaseMessageDomain().m_objGetMessage("0000102", out dtbOverdue);
                System.Data.DataRow drMessage = dtbMessages.Select("registerid_chr = '000000000101' and casename_vchr = '" + objTemplate.m_strCaseName + "'").Single();
                Assert.Equal(-1, Convert.ToInt32(drMessage["surplushour_int"]));
                Assert.Single(dtbOverdue.Select("registerid_chr = '000000000101' and casename_vchr = '" + objTemplate.m_strCaseName + "'"));
                // the editor, committing such a record, reads where its limit starts
                DateTime dtmStart;
                new global::Emr.Editor.clsEditorDomain().m_lngGetTimeLimitStartDate("000000000101", objLimit, out dtmStart);
                Assert.Equal(new DateTime(2020, 1, 1, 9, 0, 0), dtmStart);
                // and, under the 时效性 rule, the limit (24, unit 3 hours) and the start from its one-column statement
                System.Data.DataTable dtbLimit;
                new global::Emr.Editor.clsEditorDomain().m_lngGetConfigFieldByCaseId(objTemplate.m_strCaseID, out dtbLimit);
                Assert.Equal(new[] { "24", "3" }, new[] { dtbLimit.Rows[0][1].ToString(), dtbLimit.Rows[0][2].ToString() });
                string strStart;
                new global::Emr.Editor.clsEditorDomain().m_lngGetConfigFieldBySql("000000000101", dtbLimit.Rows[0][3].ToString(), out strStart);
                Assert.Equal(new DateTime(2020, 1, 1, 9, 0, 0), Convert.ToDateTime(strStart));

                new global::Emr.Editor.clsEditorDomain().m_lngAddCaseInfo(new global::Emr.EditorToolValueObject.clsCaseInfoVO { m_strCaseID = objTemplate.m_strCaseID,
                    m_strRegsterID = "000000000101", m_strCaseXaml = "<FlowDocument/>", m_strCreatDate = DateTime.Now, m_strCreatDoctorID = "0000001" });
                objQC.m_lngGetTimeLimitState(new[] { "000000000101" }, objTemplate.m_strCaseName, DateTime.MinValue, DateTime.MinValue, out objStates);
                Assert.Equal("超时完成", Assert.Single(objStates).m_strTimeLimitFinishedStatus);
                Assert.Equal("张三", objStates[0].m_strPatientName);
                dtbMessages = new jalmeDor.Emr.PatientManage.Gui.clsCaseMessageDomain().m_objGetMessage("0000102", out dtbOverdue);
                Assert.Empty(dtbMessages.Select("registerid_chr = '000000000101' and casename_vchr = '" + objTemplate.m_strCaseName + "'"));
                // 时间轴: the written record with its 24 hours from admission, not yet committed
                System.Data.DataTable dtbLine;
                new global::Emr.Editor.clsTimeLineDomain().m_lngGetTimeLineInfo("0000101", new[] { "000000000101" }, out dtbLine);
                System.Data.DataRow drLine = dtbLine.Select("caseName_vchr = '" + objTemplate.m_strCaseName + "'").Single();
                Assert.Equal(new object[] { 24, new DateTime(2020, 1, 1, 9, 0, 0), 0 }, new[] { drLine["timelimit_int"], drLine["startTime"], drLine["status_int"] });
            }
            finally
            {
                new global::Emr.EditorSet.Gui.clsCaseDomain().m_lngDeleteCase(new global::Emr.EditorValueObject.clsCaseVO { m_strCaseID = objTemplate.m_strCaseID });
                objLimits.m_lngDeleteTimeLimit(objLimit);
            }
        }
        [Fact]
        public void TextBlock_DefinedWithItsChoicesInTheDictionary_OffersThemInBothEditors_UntilDeleted()
        {
            s_mthLoginAsAdmin();
            global::Emr.EditorSet.Gui.clsTextBlockDomain objDictionary = new global::Emr.EditorSet.Gui.clsTextBlockDomain();
            global::Emr.EditorValueObject.clsTextBlockVO objBlock = null;
            Assert.True(objDictionary.m_lngAddTextBlock(ref objBlock) > 0);
            objBlock.m_strBlockName = "过敏史";
            objBlock.m_intTextBlockType = 2;
            Assert.True(objDictionary.m_lngUpdateTextBlock(objBlock) > 0);
            Assert.True(objDictionary.m_lngAddCaseElements(objBlock.m_strBlockID, new[] {
                new global::Emr.EditorValueObject.clsCaseElementItemVO { m_strItemName_VCHR = "无" },
                new global::Emr.EditorValueObject.clsCaseElementItemVO { m_strItemName_VCHR = "青霉素过敏" } }) > 0);

            global::Emr.EditorValueObject.clsTextBlockVO objRead;
            objDictionary.m_lngGetTextBlockByBlockID(objBlock.m_strBlockID, out objRead);
            Assert.Equal("过敏史", objRead.m_strBlockName);
            global::Emr.EditorToolValueObject.clsCaseElementItemVO[] objChoices;
            new global::Emr.Editor.clsEditorDomain().m_lngGetCaseElementsByBlockId(objBlock.m_strBlockID, out objChoices);
            Assert.Equal(new[] { "无", "青霉素过敏" }, objChoices.Select(c => c.m_strItemName_VCHR).OrderBy(x => x));
            global::Emr.EditorValueObject.clsCaseElementItemVO[] objFormChoices;
            new global::Emr.EditorModule.clsEditorModuleDomain().m_lngGetCaseElementsByBlockId(objBlock.m_strBlockID, out objFormChoices);
            Assert.Equal(2, objFormChoices.Length);

            Assert.True(objDictionary.m_lngDeleteTextBlock(objBlock) > 0);
            global::Emr.EditorValueObject.clsTextBlockVO[] objBlocks;
            objDictionary.m_lngGetTextBlockList(out objBlocks);
            Assert.DoesNotContain(objBlocks, b => b.m_strBlockID == objBlock.m_strBlockID);
        }
        /// <summary>
        /// the editor's block structure (data element code to block) maps the code to the block
        /// </summary>
        private static void Global_AssertBlockStruct(string p_strCode, string p_strBlockID)
        {
            global::Emr.EditorToolValueObject.clsBlockStructVO[] objStruct;
            new global::Emr.Editor.clsEditorDomain().m_lngGetBlockStruct(out objStruct);
            Assert.Equal(p_strBlockID, objStruct.Single(b => b.m_strBlockCode == p_strCode).m_strBlockID);
        }

        [Fact]
        public void BlockConstraints_SetUpForABlockAndAParagraph_AreReadByTheEditorForTheRecordsBlocks_UntilDeleted()
        {
            s_mthLoginAsAdmin();
            string strKey = s_strNewVisit();
            global::Emr.EditorSet.Gui.clsTextBlockDomain objDictionary = new global::Emr.EditorSet.Gui.clsTextBlockDomain();
            global::Emr.EditorValueObject.clsTextBlockVO objAllergy = null, objDrug = null;
            Assert.True(objDictionary.m_lngAddTextBlock(ref objAllergy) > 0);
            objAllergy.m_strBlockName = "过敏史" + strKey;
            objAllergy.m_intTextBlockType = 2;
            objAllergy.m_strDataElementCode = "DE" + strKey;
            Assert.True(objDictionary.m_lngUpdateTextBlock(objAllergy) > 0);
            Global_AssertBlockStruct(objAllergy.m_strDataElementCode, objAllergy.m_strBlockID);
            Assert.True(objDictionary.m_lngAddTextBlock(ref objDrug) > 0);
            objDrug.m_strBlockName = "过敏药物" + strKey;
            Assert.True(objDictionary.m_lngUpdateTextBlock(objDrug) > 0);
            string strParagraph = "P" + strKey;
            try
            {
                // 过敏药物 is shown (behaviour 1) when 过敏史 is 有; the paragraph is shown when 过敏史 is 有 as well
                global::Emr.EditorSet.Gui.clsTextBlockRelRelDomain objBlockRules = new global::Emr.EditorSet.Gui.clsTextBlockRelRelDomain();
                global::Emr.EditorValueObject.clsTextBlockRelVO objRule = new global::Emr.EditorValueObject.clsTextBlockRelVO
                {
                    m_strConstraintBlockId = objDrug.m_strBlockID, m_intBehavior = 1,
                    m_BlockConditionsArr = new[] { new global::Emr.EditorValueObject.clsBlockConditionsVO { m_strBlockId = objAllergy.m_strBlockID, m_strBlockValue = "有", m_intConditionType = 1 } }
                };
                Assert.True(objBlockRules.m_lngAddTextBlockRel(objRule) > 0);
                global::Emr.EditorSet.Gui.clsBlockPrapRelDomain objPrapRules = new global::Emr.EditorSet.Gui.clsBlockPrapRelDomain();
                Assert.True(objPrapRules.m_lngAddBlockPrapRel(new global::Emr.EditorValueObject.clsBlockPrapRelVO
                {
                    m_strConstraintPrapId = strParagraph, m_intBehavior = 1,
                    m_objBlockConditionsArr = new[] { new global::Emr.EditorValueObject.clsBlockCondition_VO { m_strBlockId = objAllergy.m_strBlockID, m_strBlockValue = "有", m_strValueA = "1.5" } }
                }) > 0);

                // the editor, opening a record holding both blocks and the paragraph, reads both rules with their conditions
                global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
                global::Emr.EditorValueObject.clsTextBlockRelVO[] objBlockRead;
                objEditor.m_lngGetBlockContratGroupFix(out objBlockRead, new List<string> { objAllergy.m_strBlockID, objDrug.m_strBlockID });
                global::Emr.EditorValueObject.clsTextBlockRelVO objReadRule = Assert.Single(objBlockRead);
                Assert.Equal(1, objReadRule.m_intBehavior);
                Assert.Equal("过敏药物" + strKey, objReadRule.m_strConstraintBlockName);
                global::Emr.EditorValueObject.clsBlockConditionsVO objCondition = Assert.Single(objReadRule.m_BlockConditionsArr);
                Assert.Equal("过敏史" + strKey, objCondition.m_strBlockName);
                Assert.Equal(2, objCondition.m_intTextBlockType);
                Assert.Equal("有", objCondition.m_strBlockValue);
                global::Emr.EditorValueObject.clsBlockPrapRelVO[] objPrapRead;
                objEditor.m_lngGetBlockPrapContratGroupFix(out objPrapRead, new List<string> { strParagraph }, new List<string> { objAllergy.m_strBlockID });
                global::Emr.EditorValueObject.clsBlockPrapRelVO objReadPrap = Assert.Single(objPrapRead);
                Assert.Equal("1.5", Assert.Single(objReadPrap.m_objBlockConditionsArr).m_strValueA);
                // the form editor's paragraph conditions for a record, keyed by paragraph and hospital
                var dicConditions = new global::Emr.EditorModule.clsEditorModuleDomain().m_objGetConditionsByCaseId(c_strTemplateID);
                Assert.Equal(1.5, Assert.Single(dicConditions[strParagraph + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR]).m_dblValueA);
                // a record without the constrained block gets no block rule
                objEditor.m_lngGetBlockContratGroupFix(out objBlockRead, new List<string> { objAllergy.m_strBlockID });
                Assert.Empty(objBlockRead);

                // the rule is changed to hide (behaviour 2), then both rules are deleted
                objReadRule.m_intBehavior = 2;
                Assert.True(objBlockRules.m_lngUpdateTextBlockRel(objReadRule) > 0);
                global::Emr.EditorValueObject.clsTextBlockRelVO[] objList;
                objBlockRules.m_lngGetTextBlockRelList(out objList);
                Assert.Equal(2, objList.Single(r => r.m_strContrGroupId == objReadRule.m_strContrGroupId).m_intBehavior);
                Assert.True(objBlockRules.m_lngDeleteTextBlockRel(objReadRule) > 0);
                Assert.True(objPrapRules.m_lngDeleteBlockPrapRel(objReadPrap) > 0);
                objEditor.m_lngGetBlockContratGroupFix(out objBlockRead, new List<string> { objDrug.m_strBlockID });
                Assert.Empty(objBlockRead);
                objEditor.m_lngGetBlockPrapContratGroupFix(out objPrapRead, new List<string> { strParagraph }, new List<string>());
                Assert.Empty(objPrapRead);
            }
            finally
            {
                objDictionary.m_lngDeleteTextBlock(objAllergy);
                objDictionary.m_lngDeleteTextBlock(objDrug);
            }
        }
        [Fact]
        public void FirstPage_2012New_IsSavedAndReadBackForADischargedStay_WithItsAdmissionAndDischarge()
        {
            // 住院病案首页 (frmInHjalririaMainRecord_2012New, the _sz page): its domain, the middle tier, a stay admitted and discharged
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatient_dat, deptid_chr, areaid_chr, bedid_chr) values (?, ?, ?, '0000101', '0000102', '0000101')",
                strVisit, strHjalriria, new DateTime(2026, 1, 2, 8, 0, 0));
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, outhjalriria_dat, status_int, outdeptid_chr, outareaid_chr, outbedid_chr) values (?, ?, ?, ?, 1, '0000101', '0000102', '0000101')",
                strVisit, strVisit, strHjalriria, new DateTime(2026, 1, 9, 10, 0, 0));
            try
            {
                jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_sz objDomain = new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_sz();
                jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objPage = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection();
                objPage.m_objMain = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Main { m_strRegisterID = strVisit, m_strCreateUserID = "0000001", m_strInPatientID = "2020000101" };
                objPage.m_objContent = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content { m_strRegisterID = strVisit, m_strShengFenID = "440101197005010011" };
                Assert.True(objDomain.m_lngDoSave(objPage, true) > 0);

                string strOpenDate;
                objDomain.m_lngGetOpenDateInfo(strVisit, out strOpenDate);
                jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objRead;
                Assert.True(objDomain.m_lngGetAllInfo(strVisit, strOpenDate, out objRead) > 0);
                Assert.Equal("440101197005010011", objRead.m_objContent.m_strShengFenID);
                // items the page never wrote read back as the print tool takes them: an empty text, the empty date
                Assert.Equal("", objRead.m_objContent.m_strRTModeSeq);
                Assert.Equal("1900-01-01 00:00:00", objRead.m_objContent.m_strOriginalDiseaseBeginDate);

                jalmeDor.Emr.ValueObject.clsInHjalririaMainTransDeptInstance objStay;
                Assert.True(objDomain.m_lngGetInHjalririaMainTransDeptInstance(strVisit, out objStay) > 0);
                Assert.Equal(new DateTime(2026, 1, 9, 10, 0, 0), objStay.m_demOutPatientDate);
                Assert.Equal("内科", objStay.m_strInPatientDeptName);
                Assert.Equal("01", objStay.m_strOutPatientBedName);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_inhjalririamainrecord where registerid_chr = ?", strVisit);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where registerid_chr = ?", strVisit);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strVisit);
            }
        }
        [Fact]
        public void FirstPage_sz_TheStaysDaysAreCountedUnderTheRegistersNursingLevel()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatient_dat, nursing_class) values (?, ?, ?, ?)",
                strVisit, strHjalriria, DateTime.Now.AddDays(-2.5), "1");
            try
            {
                jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content objContent;
                Assert.True(new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_sz().m_lngGetNurseInfo(strVisit, out objContent) > 0);
                Assert.Equal("3", objContent.m_strNurseLevelI);
                Assert.Null(objContent.m_strTOPLevel);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strVisit);
            }
        }
        [Fact]
        public void FirstPage_sz_IsPrintedThroughThePrintToolConfiguredForTheFormsClass_WhichMarksItsFirstPrintDate()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_sz objDomain = new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_sz();
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objPage = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection();
            objPage.m_objMain = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Main { m_strRegisterID = strVisit, m_strCreateUserID = "0000001", m_strInPatientID = "2020000101" };
            objPage.m_objContent = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content { m_strRegisterID = strVisit, m_strTotalAmt = "1234.50", m_strSelfamt = "200.00",
                m_strNormalServamt = "300.00", m_strNurseAmt = "80.00" };
            objPage.m_objDiagnosisArr = new[] { new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis { m_strRegisterID = strVisit, m_strDIAGNOSIS = "肺炎", m_strICD10 = "J18.9" } };
            // the page as the form saves it: every text box's text, a date box left empty as 1900-01-01
            foreach (object objPart in new object[] { objPage.m_objMain, objPage.m_objContent })
                foreach (System.Reflection.FieldInfo objField in objPart.GetType().GetFields())
                    if (objField.FieldType == typeof(string) && objField.GetValue(objPart) == null)
                        objField.SetValue(objPart, objField.Name.EndsWith("Date") || objField.Name.EndsWith("Time") ? "1900-01-01 00:00:00" : "");
            try
            {
                Assert.True(objDomain.m_lngDoSave(objPage, true) > 0);

                // 打印 of frmInHjalririaMainRecord_sz: the print tool configured for the form's class, created by name
                object objTool;
                Type typTool;
                new jalmeDor.Emr.ModuleConfig.Gui.clsAssemblyPrintToolCreater().m_mthGetPrintToolOjbect("frmInHjalririaMainRecord_sz", out objTool, out typTool);
                Assert.Equal("jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_sz", typTool.FullName);
                jalmeDor.Emr.Base.Gui.infPrintRecord objPrint = (jalmeDor.Emr.Base.Gui.infPrintRecord)objTool;
                // the seeded patient 张三's details as the EMR loads them, on the test's visit
                jalmeDor.Emr.ValueObject.clsEmrPatient_VO objPatient;
                Assert.True(new jalmeDor.Emr.AssistantTool.Gui.clsCertificateDeathsDomain().m_lngPatientDetialServ("000000000101", out objPatient) > 0);
                objPatient.m_strREGISTERID_CHR = strVisit;
                objPatient.m_strHISInPatientID = "2020000101";
                objPatient.m_dtmHISInDate = new DateTime(2026, 1, 2, 8, 0, 0);
                objPrint.m_mthInitPrintTool(null);
                typTool.GetMethod("m_mthSetPrintInfo").Invoke(objTool, new object[] { objPatient, DateTime.MinValue });
                objPrint.m_mthInitPrintContent();
                object objInfo = objPrint.m_objGetPrintInfo();
                jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objPrinted = (jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection)objInfo.GetType().GetField("m_objCollection").GetValue(objInfo);
                Assert.Equal("1234.50", objPrinted.m_objContent.m_strTotalAmt);
                Assert.Equal("J18.9", Assert.Single(objPrinted.m_objDiagnosisArr).m_strICD10);

                using (System.Drawing.Bitmap bmpPage = new System.Drawing.Bitmap(827, 1169))
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmpPage))
                {
                    System.Drawing.Rectangle rctPage = new System.Drawing.Rectangle(0, 0, 827, 1169);
                    System.Drawing.Printing.PrintEventArgs objPrintArgs = new System.Drawing.Printing.PrintEventArgs();
                    objPrint.m_mthBeginPrint(objPrintArgs);
                    System.Drawing.Printing.PrintPageEventArgs objPageArgs;
                    int intPages = 0;
                    do
                    {
                        objPageArgs = new System.Drawing.Printing.PrintPageEventArgs(g, rctPage, rctPage, new System.Drawing.Printing.PageSettings());
                        objPrint.m_mthPrintPage(objPageArgs);
                        intPages++;
                    } while (objPageArgs.HasMorePages && intPages < 6);
                    objPrint.m_mthEndPrint(objPrintArgs);
                    Assert.Equal(2, intPages);
                    int intDrawn = 0;
                    for (int x = 0; x < bmpPage.Width; x += 4)
                        for (int y = 0; y < bmpPage.Height; y += 4)
                            if (bmpPage.GetPixel(x, y).A > 0) intDrawn++;
                    Assert.True(intDrawn > 500);
                }
                string strFirstPrint;
                objDomain.m_strGetFirstPrintDate(strVisit, out strFirstPrint);
                Assert.False(string.IsNullOrEmpty(strFirstPrint));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_inhjalririamainrecord where registerid_chr = ?", strVisit);
            }
        }
        [Fact]
        public void FirstPage_SelfPayIsTheVisitsValidSelfPaidCharges()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_talvibex objDomain = new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_talvibex();
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content objSelfPay;
            objDomain.m_lngGetSelfPay(strVisit, "", out objSelfPay);
            Assert.Null(objSelfPay);
            string strSql = "insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, status_int, ismepay_int, totalmoney_dec) values (?, ?, ?, ?, ?, ?)";
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, strVisit + "a", strHjalriria, strVisit, 1, 1, 30.5m);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, strVisit + "b", strHjalriria, strVisit, 1, 0, 100m);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, strVisit + "c", strHjalriria, strVisit, 0, 1, 9m);
                objDomain.m_lngGetSelfPay(strVisit, "", out objSelfPay);
                Assert.Equal("30.50", objSelfPay.m_strSelfamt);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strVisit);
            }
        }
        [Fact]
        public void RecordLock_ALockedRecordIsAppliedForAndUnlockedForADay_ThenRelockedWhenExpired_AndUnlockedForGood()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strSeq = "S" + strVisit;
            string strEmp = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
            global::Emr.Editor.clsEmrLockDomain objLocks = new global::Emr.Editor.clsEmrLockDomain();
            global::Emr.EditorToolValueObject.clsEmrLock_VO objLock;
            objEditor.m_lngGetLockByID(strSeq, strVisit, out objLock);
            Assert.Null(objLock);

            // QC locks the record; the editor opening it finds the lock and its reason
            Assert.True(objLocks.m_lngLockCase(new[] { new global::Emr.EditorToolValueObject.clsEmrLock_VO
                { m_strCaseID = c_strTemplateID, m_strCaseSeqID = strSeq, m_strRegsterID = strVisit, m_strLockEmpID = strEmp, m_strRemark = "超时未完成", m_dtmRecordDate = DateTime.Now } }) > 0);
            objEditor.m_lngGetLockByID(strSeq, strVisit, out objLock);
            Assert.Equal("超时未完成", objLock.m_strLockRemark);
            List<string> lstLocked;
            objEditor.m_lngGetLockByID(new List<string> { strSeq, strSeq + "x" }, out lstLocked);
            Assert.Equal(new[] { strSeq }, lstLocked);

            // the doctor applies; the application waits until the record is unlocked for a day, starting two days ago
            Assert.True(objEditor.m_lngAddEmrUnLockCaseApply(new global::Emr.EditorToolValueObject.clsEmrLockApplyVO
                { m_strCaseID = c_strTemplateID, m_strCaseSeqID = strSeq, m_strRegsterID = strVisit, m_strApplyEmpID = strEmp, m_strRemark = "补写病程" }) > 0);
            global::Emr.EditorToolValueObject.clsEmrLockApplyVO objApply;
            objEditor.m_lngGetUnLockApplyByID(strSeq, strVisit, out objApply);
            Assert.Equal(objLock.m_strLockID, objApply.m_strLockID);
            global::Emr.EditorToolValueObject.clsEmrLockApplyVO[] objApplies;
            objLocks.m_lngGetAllEmrUnLockApply("", out objApplies);
            Assert.Contains(objApplies, a => a.m_strCaseSeqID == strSeq && a.m_strRemark == "补写病程");
            Assert.True(objLocks.m_lngUnLockCase(new[] { new global::Emr.EditorToolValueObject.clsCaseUnlockTempVO
                { m_strLockid = objLock.m_strLockID, m_dtmUnlockDate = DateTime.Now.AddDays(-2), m_dblUnLockDelay = 1 } }) > 0);
            objEditor.m_lngGetLockByID(strSeq, strVisit, out objLock);
            Assert.Null(objLock);
            objEditor.m_lngGetUnLockApplyByID(strSeq, strVisit, out objApply);
            Assert.Null(objApply);
            global::Emr.EditorToolValueObject.clsCaseUnlockTempVO objTemp;
            objEditor.m_lngGetUnLockTempByID(strSeq, strVisit, out objTemp);
            Assert.Equal(1d, objTemp.m_dblUnLockDelay);
            Assert.True(DateTime.Now >= objTemp.m_dtmUnlockDate.AddDays(objTemp.m_dblUnLockDelay));
            // past its day the record counts as locked again (病案借阅's check), and is not among the visit's unlocked ones
            List<string> lstLockedNames;
            objEditor.m_lngGetLockTempAndLockByID(new List<global::Emr.EditorToolValueObject.clsCaseApplyVO> { new global::Emr.EditorToolValueObject.clsCaseApplyVO
                { m_strCaseSeqID = strSeq, m_strRegisterId = strVisit } }, out lstLockedNames);
            Assert.Single(lstLockedNames);
            global::Emr.EditorToolValueObject.clsEmrLock_VO[] objUnlocked;
            objLocks.m_lngGetAllUnEmrLock(strVisit, DateTime.MinValue, out objUnlocked);
            Assert.Empty(objUnlocked);

            // expired: the editor drops the temporary unlock and locks the record again
            Assert.True(objLocks.m_lngDelLockTemp(strSeq, strVisit) > 0);
            objEditor.m_lngGetUnLockTempByID(strSeq, strVisit, out objTemp);
            Assert.Null(objTemp);
            Assert.True(objLocks.m_lngLockCase(new[] { new global::Emr.EditorToolValueObject.clsEmrLock_VO
                { m_strLockID = "", m_strCaseID = c_strTemplateID, m_strCaseSeqID = strSeq, m_strRegsterID = strVisit, m_strLockEmpID = strEmp, m_strRemark = "临时解锁超时自动锁定", m_dtmRecordDate = DateTime.Now } }) > 0);
            objEditor.m_lngGetLockByID(strSeq, strVisit, out objLock);
            Assert.Equal("临时解锁超时自动锁定", objLock.m_strLockRemark);

            // a second application is refused; then the record is unlocked for good
            Assert.True(objEditor.m_lngAddEmrUnLockCaseApply(new global::Emr.EditorToolValueObject.clsEmrLockApplyVO
                { m_strCaseSeqID = strSeq, m_strRegsterID = strVisit, m_strApplyEmpID = strEmp, m_strRemark = "再次申请" }) > 0);
            objEditor.m_lngGetUnLockApplyByID(strSeq, strVisit, out objApply);
            Assert.True(objLocks.m_lngRefuseUnLock(new[] { objApply }) > 0);
            objEditor.m_lngGetUnLockApplyByID(strSeq, strVisit, out objApply);
            Assert.Null(objApply);
            Assert.True(objLocks.m_lngUnLockForever(new[] { objLock.m_strLockID }) > 0);
            objEditor.m_lngGetLockByID(strSeq, strVisit, out objLock);
            Assert.Null(objLock);
            global::Emr.EditorToolValueObject.clsEmrLock_VO[] objAllLocks;
            objLocks.m_lngGetAllEmrLock("", out objAllLocks);
            Assert.DoesNotContain(objAllLocks, l => l.m_strCaseSeqID == strSeq);
        }
        [Fact]
        public void RecordPermissions_SetForADepartmentAndAnEmployee_GiveTheEditorTheEmployeesOwnForEachBlock_UntilDeleted()
        {
            s_mthLoginAsAdmin();
            string strTemplate = "T" + s_strNewVisit();
            string strEmp = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            System.Data.DataTable dtbDept;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select deptid_chr from t_bse_deptemp where empid_chr = ? order by deptid_chr", out dtbDept, strEmp);
            string strDept = dtbDept.Rows[0][0].ToString();
            global::Emr.Editor.cls_DclCasePermissionDomain objSetting = new global::Emr.Editor.cls_DclCasePermissionDomain();
            // the department may write block B1 and B2; the employee himself may only delete B1; the department may read the template
            List<global::Emr.EditorToolValueObject.clsCasePermissionVO> lstRows = new List<global::Emr.EditorToolValueObject.clsCasePermissionVO>
            {
                new global::Emr.EditorToolValueObject.clsCasePermissionVO { m_strCaseId = strTemplate, m_intNodeType = 2, m_strRelType = "1", m_strRelId = strDept, m_intIsReadable = 1 },
                new global::Emr.EditorToolValueObject.clsCasePermissionVO { m_strCaseId = strTemplate, m_strParaOrBlockId = "B1", m_intNodeType = 4, m_strRelType = "1", m_strRelId = strDept, m_intIsReadable = 1, m_intIsWriteable = 1 },
                new global::Emr.EditorToolValueObject.clsCasePermissionVO { m_strCaseId = strTemplate, m_strParaOrBlockId = "B2", m_intNodeType = 4, m_strRelType = "1", m_strRelId = strDept, m_intIsReadable = 1, m_intIsWriteable = 1 },
                new global::Emr.EditorToolValueObject.clsCasePermissionVO { m_strCaseId = strTemplate, m_strParaOrBlockId = "B1", m_intNodeType = 4, m_strRelType = "3", m_strRelId = strEmp, m_intIsReadable = 1, m_intIsDeleteable = 1 },
                new global::Emr.EditorToolValueObject.clsCasePermissionVO { m_strCaseId = strTemplate, m_strParaOrBlockId = "B3", m_intNodeType = 4, m_strRelType = "3", m_strRelId = strEmp + "x", m_intIsWriteable = 1 },
            };
            global::Emr.Editor.clsEditorDomain objOpening = new global::Emr.Editor.clsEditorDomain();
            Assert.True(objOpening.m_blnIsHaveWritePermission(strTemplate));
            Assert.True(objOpening.m_blnCheckPrivacyPermission(strTemplate, strEmp, strTemplate));
            Assert.True(objSetting.m_lngAddCaseRel(ref lstRows) > 0);
            Assert.All(lstRows, r => Assert.False(string.IsNullOrEmpty(r.m_strSeq)));
            // once set, the department's template row governs: it may read, not write, and sees no private content
            Assert.False(objOpening.m_blnIsHaveWritePermission(strTemplate));
            Assert.True(objOpening.m_blnIsHaveReadPermission(strTemplate));
            Assert.False(objOpening.m_blnCheckPrivacyPermission(strTemplate, strEmp, strTemplate));
            try
            {
                global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
                global::Emr.EditorToolValueObject.clsCasePermissionVO objCase;
                List<global::Emr.EditorToolValueObject.clsCasePermissionVO> lstParagraphs, lstBlocks;
                objEditor.m_lngGetParagNBlockPermissionByCaseId(strTemplate, strEmp, out objCase, out lstParagraphs, out lstBlocks);
                Assert.Equal(1, objCase.m_intIsReadable);
                Assert.Empty(lstParagraphs);
                Assert.Equal(new[] { "B1", "B2" }, lstBlocks.Select(b => b.m_strParaOrBlockId));
                Assert.Equal(0, lstBlocks[0].m_intIsWriteable);
                Assert.Equal(1, lstBlocks[0].m_intIsDeleteable);
                Assert.Equal(1, lstBlocks[1].m_intIsWriteable);
                // 设置病历权限 lists the block's rows; the tree's checks for the employee on B1: readable and deletable by his own row, B3 (another's) neither
                List<global::Emr.EditorToolValueObject.clsCasePermissionVO> lstSet;
                objSetting.m_lngGetDeptByCaseId(strTemplate, "B1", 4, out lstSet);
                Assert.Equal(new[] { "1", "3" }, lstSet.Select(r => r.m_strRelType));
                Assert.True(objSetting.m_blnCheckReadPermission("B1", 4, strEmp, strTemplate));
                Assert.True(objSetting.m_blnCheckDeletePermission("B1", 4, strEmp, strTemplate));
                Assert.False(objSetting.m_blnCheckDeletePermission("B2", 4, strEmp, strTemplate));
                global::Emr.EditorToolValueObject.clsEmpMini_V0[] objEmps;
                objSetting.m_lngGetEmpInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR, out objEmps);
                Assert.Contains(objEmps, e => e.m_strEmpId == strEmp);

                // the employee's own row is changed to writable, then deleted: the department's applies again
                lstRows[3].m_intIsWriteable = 1;
                List<global::Emr.EditorToolValueObject.clsCasePermissionVO> lstChanged = new List<global::Emr.EditorToolValueObject.clsCasePermissionVO> { lstRows[3] };
                Assert.True(objSetting.m_lngAddCaseRel(ref lstChanged) > 0);
                objEditor.m_lngGetParagNBlockPermissionByCaseId(strTemplate, strEmp, out objCase, out lstParagraphs, out lstBlocks);
                Assert.Equal(1, lstBlocks[0].m_intIsWriteable);
                Assert.Equal("3", lstBlocks[0].m_strRelType);
                Assert.True(objSetting.m_lngDelCaseRel(new List<string> { lstRows[3].m_strSeq }) > 0);
                objEditor.m_lngGetParagNBlockPermissionByCaseId(strTemplate, strEmp, out objCase, out lstParagraphs, out lstBlocks);
                Assert.Equal("1", lstBlocks[0].m_strRelType);
                Assert.Equal(0, lstBlocks[0].m_intIsDeleteable);

                // inserting a plain paragraph: the editor finds (or first adds) the dictionary's 文字段落, always the same one
                string strFirst, strAgain;
                objEditor.m_lngGetNormalParagraphId(out strFirst);
                if (string.IsNullOrEmpty(strFirst))
                    Assert.True(objEditor.m_lngAddNormalParagraph(out strFirst) > 0);
                objEditor.m_lngGetNormalParagraphId(out strAgain);
                Assert.Equal(strFirst, strAgain);
                objEditor.m_lngAddNormalParagraph(out strAgain);
                Assert.Equal(strFirst, strAgain);
            }
            finally
            {
                objSetting.m_lngDelCaseRel(lstRows.Select(r => r.m_strSeq).ToList());
            }
        }
        [Fact]
        public void LackingRecordQC_ARecordWhoseRequiredRecordTypeIsUnwritten_IsListedUntilThatRecordIsWritten()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            global::Emr.Editor.clsDesignModeEditorDomain objDesign = new global::Emr.Editor.clsDesignModeEditorDomain();
            global::Emr.EditorToolValueObject.clsCaseTemplateVO objOperation = new global::Emr.EditorToolValueObject.clsCaseTemplateVO { m_strCaseName = "手术记录" + strVisit };
            global::Emr.EditorToolValueObject.clsCaseTemplateVO objConsent = new global::Emr.EditorToolValueObject.clsCaseTemplateVO { m_strCaseName = "手术同意书" + strVisit };
            long lngSeq;
            objDesign.m_lngAddCaseTemplate(ref objOperation, out lngSeq);
            objDesign.m_lngAddCaseTemplate(ref objConsent, out lngSeq);
            global::Emr.EditorValueObject.clsCaseRelationVO objRelation = new global::Emr.EditorValueObject.clsCaseRelationVO { m_strCaseAID = objOperation.m_strCaseID,
                m_strCaseBID = objConsent.m_strCaseID, m_intRel = 1, m_strCaseRelationID = Guid.NewGuid().ToString() };
            global::Emr.EditorSet.Gui.clsRelationCaseDomain objRelations = new global::Emr.EditorSet.Gui.clsRelationCaseDomain();
            Assert.True(objRelations.m_lngAddCaseRelation(objRelation) > 0);
            try
            {
                global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
                objEditor.m_lngAddCaseInfo(new global::Emr.EditorToolValueObject.clsCaseInfoVO { m_strCaseID = objOperation.m_strCaseID, m_strCaseName = objOperation.m_strCaseName,
                    m_strRegsterID = strVisit, m_strCaseXaml = "<FlowDocument/>", m_strCreatDate = DateTime.Now, m_strCreatDoctorID = "0000001" });
                EmrControl.Domain.clsQuanlityControlDomain objQC = new EmrControl.Domain.clsQuanlityControlDomain();
                global::Emr.EditorToolValueObject.clsCaseQuanlityControlVO[] objLacking;
                objQC.m_lngGetLackCase(new[] { strVisit }, "", DateTime.MinValue, DateTime.MinValue, out objLacking);
                Assert.Equal(objConsent.m_strCaseName, Assert.Single(objLacking).m_strLackCaseNames);

                objEditor.m_lngAddCaseInfo(new global::Emr.EditorToolValueObject.clsCaseInfoVO { m_strCaseID = objConsent.m_strCaseID, m_strCaseName = objConsent.m_strCaseName,
                    m_strRegsterID = strVisit, m_strCaseXaml = "<FlowDocument/>", m_strCreatDate = DateTime.Now, m_strCreatDoctorID = "0000001" });
                objQC.m_lngGetLackCase(new[] { strVisit }, "", DateTime.MinValue, DateTime.MinValue, out objLacking);
                Assert.Empty(objLacking);
            }
            finally
            {
                objRelations.m_lngDeleteCaseRelation(objRelation);
                new global::Emr.EditorSet.Gui.clsCaseDomain().m_lngDeleteCase(new global::Emr.EditorValueObject.clsCaseVO { m_strCaseID = objOperation.m_strCaseID });
                new global::Emr.EditorSet.Gui.clsCaseDomain().m_lngDeleteCase(new global::Emr.EditorValueObject.clsCaseVO { m_strCaseID = objConsent.m_strCaseID });
            }
        }
        [Fact]
        public void ConfiguredField_ItsSqlFillsTheBoundTextBlockWithThePatientsValue()
        {
            s_mthLoginAsAdmin();
            string strMember = "m_strName" + s_strNewVisit();
            global::Emr.EditorValueObject.clsConfigSetVo objField = new global::Emr.EditorValueObject.clsConfigSetVo { m_strSQlId = "S" + strMember.Substring(strMember.Length - 9),
                m_strConfigSetId = strMember, m_strTitleName = "患者姓名", m_enumModuleUsage = (global::Emr.EditorValueObject.enumModuleType)1,
                m_strSqlContext = "select p.lastname_vchr from t_opr_bih_register r join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr where r.registerid_chr = ?" };
            global::Emr.EditorSet.Gui.Domain.clsConfigSetDomain objFields = new global::Emr.EditorSet.Gui.Domain.clsConfigSetDomain();
            Assert.True(objFields.m_lngAddConfigSet(objField) > 0);
            try
            {
                global::Emr.Editor.clsEditorDomain objEditor = new global::Emr.Editor.clsEditorDomain();
                System.Data.DataTable dtbFields;
                objEditor.m_lngGetAllConfigFieldInfo(1, out dtbFields);
                System.Data.DataRow drField = dtbFields.Rows.Cast<System.Data.DataRow>().Single(r => r[1].ToString() == strMember);
                System.Data.DataTable dtbValues;
                objEditor.m_lngGetConfigFieldByAllSql("000000000101", new List<string> { drField[0].ToString() }, out dtbValues);
                Assert.Equal("张三", dtbValues.Rows[0][0]);
            }
            finally
            {
                objFields.m_lngDeleteConfigSet(objField);
            }
        }

        [Fact]
        public void VitalSigns_TheTemperatureChartsReadingsShowInTheTimeLineAndTheVitalSignsPanel()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strForm = "F" + strVisit, strTemp = "T" + strVisit, strPulse = "P" + strVisit;
            Func<string, object[], long> Exec = (strSql, objValues) => jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, objValues);
            // the chart's scales (form design), then a day's readings as the temperature chart hands them to the shared platform
            Exec("insert into t_tempchar_scale (scaleid_chr, tempcharmainformid_chr, hjalririaid_chr, scalename_chr) values (?, ?, ?, '体温'), (?, ?, ?, '脉搏')",
                new object[] { strTemp, strForm, strHjalriria, strPulse, strForm, strHjalriria });
            DateTime dtmDay = DateTime.Today.AddDays(-1);
            Func<string, int, jalmeDor.Pub.TempCharTool.ValueObject.RecordItem> Reading = (strValue, intHour) =>
                new jalmeDor.Pub.TempCharTool.ValueObject.RecordItem { Value = strValue, RecordTime = dtmDay.AddHours(intHour) };
            jalmeDor.Pub.TempCharTool.ValueObject.TempChatDaysInfoVO objDay = new jalmeDor.Pub.TempCharTool.ValueObject.TempChatDaysInfoVO
            {
                RegesterID = strVisit, FormID = strForm, FormName = "三测表", RecordDate = dtmDay,
                Items = new List<jalmeDor.Pub.TempCharTool.ValueObject.Item>
                {
                    new jalmeDor.Pub.TempCharTool.ValueObject.Item { ItemType = 1, ItemName = strTemp, ItemRecord = new List<jalmeDor.Pub.TempCharTool.ValueObject.RecordItem> { Reading("36.8", 6), Reading("37.5", 14) } },
                    new jalmeDor.Pub.TempCharTool.ValueObject.Item { ItemType = 1, ItemName = strPulse, ItemRecord = new List<jalmeDor.Pub.TempCharTool.ValueObject.RecordItem> { Reading("80", 6) } },
                    new jalmeDor.Pub.TempCharTool.ValueObject.Item { ItemName = "呼吸", ItemRecord = new List<jalmeDor.Pub.TempCharTool.ValueObject.RecordItem> { Reading("18", 6), Reading("", 14) } },
                    new jalmeDor.Pub.TempCharTool.ValueObject.Item { ItemName = "血压", ItemRecord = new List<jalmeDor.Pub.TempCharTool.ValueObject.RecordItem> { Reading("120/80", 14) } },
                }
            };
            try
            {
                Assert.Equal(1, jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>()
                    .m_lngInsertPublicPatientData(new[] { objDay }, strHjalriria));

                // 160 时间轴: one row per measuring time
                System.Data.DataTable dtbSigns;
                new jalmeDor.Emr.EditorTool.PatientDetailView.cls_MainDomain().m_lngGetPatientData(strHjalriria, strVisit, out dtbSigns);
                Assert.Equal(new[] { "06 36.8 80 18", "14 37.5  " }, dtbSigns.Rows.Cast<System.Data.DataRow>().Select(r =>
                    Convert.ToDateTime(r["recorddate_dat"]).ToString("HH") + " " + r["temperature"] + " " + r["pulse"] + " " + r["breath"]).ToArray());

                // 108 生命体征 panel: each sign's latest reading
                jalmeDor.Emr.Control.Share.ctlPatientVitalSigns ctlSigns = new jalmeDor.Emr.Control.Share.ctlPatientVitalSigns();
                ctlSigns.m_mthShowData(strVisit);
                Assert.Equal(new[] { "37.5", "80", "18", "120/80" }, new[] { ctlSigns.m_strGetTemperature, ctlSigns.m_strGetPulse, ctlSigns.m_strGetRespiration, ctlSigns.m_strGetBP });
            }
            finally
            {
                Exec("delete from t_tempchar_publicdata where registerid_chr = ?", new object[] { strVisit });
                Exec("delete from t_tempchar_scale where tempcharmainformid_chr = ?", new object[] { strForm });
            }
        }

        [Fact]
        public void VitalSigns_ATextRowReadingPastMidnightIsTimedOnTheNextDay()
        {
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strForm = "F" + strVisit, strTimeConfig, strRecord = null;
            global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc objChart = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>();
            DateTime dtmDay = DateTime.Today.AddDays(-1);
            try
            {
                // the chart measures from 8 o'clock; a nurse types four breathing readings into the day's text row
                Assert.Equal(1, objChart.m_lngUpdateTimeConfig(out strTimeConfig, new[] { "8", "12", "16", "20" }, strForm, strHjalriria, ""));
                Assert.Equal(1, objChart.m_lngInsertPatient(out strRecord, strVisit, strForm, strHjalriria));
                jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData objDay = new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData { Date = dtmDay.ToString("yyyy-MM-dd HH:mm:ss") };
                jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDateNColumnsData objRow = new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDateNColumnsData { ValueType = 2 };
                objRow.InfoV.Add(new jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.InfoVO { title = "呼吸", InfoValue = new List<string> { "18", "19", "20", "21" } });
                objDay.DayDatas.Add(objRow);
                Assert.Equal(1, objChart.m_lngInsertOneDayRecord(strForm, objDay, strRecord, strHjalriria));

                jalmeDor.Pub.TempCharTool.ValueObject.TempChatDaysInfoVO[] objDays = jalmeDor.Pub.TempCharTool.Gui.TempChatPublicMethod.GetPatientTempChatInfoByRegesterID(strVisit, strForm, "三测表");
                jalmeDor.Pub.TempCharTool.ValueObject.Item objBreath = Assert.Single(Assert.Single(objDays).Items, i => i.ItemName == "呼吸");
                Assert.Equal(new[] { dtmDay.AddHours(8), dtmDay.AddHours(14), dtmDay.AddHours(20), dtmDay.AddHours(26) }, objBreath.ItemRecord.Select(r => r.RecordTime).ToArray());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_tempchar_dayrecord where tempcharpatientrecordid_chr = ?", strRecord);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_tempchar_patient where registerid_chr = ?", strVisit);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_tempchar_timeconfig where tempcharmainformid_chr = ?", strForm);
            }
        }

        /// <summary>
        /// A patient admitted for one stay: t_bse_patient, t_opr_bih_register and t_opr_bih_registerdetail (name 首页甲, sex 男)
        /// </summary>
        private static void s_mthAddFirstPagePatient(string p_strKey, string p_strHjalriria)
        {
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, ?, '首页甲', '男')", p_strKey, p_strHjalriria);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, patientid_chr, hjalririaid_chr, inpatientid_chr, inpatient_dat) values (?, ?, ?, ?, ?)",
                p_strKey, p_strKey, p_strHjalriria, p_strKey, DateTime.Now.Date);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, ?, '首页甲', '男')", p_strKey, p_strHjalriria);
        }

        private static void s_mthDeleteFirstPagePatient(string p_strKey)
        {
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", p_strKey);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", p_strKey);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", p_strKey);
        }

        /// <summary>
        /// The details as the page's m_mthSavePatientInfo hands them on
        /// </summary>
        private static jalmeDor.Emr.ValueObject.clsEmrPatient_VO s_objFirstPagePeopleInfo()
        {
            return new jalmeDor.Emr.ValueObject.clsEmrPatient_VO { m_strNowAddress = "现住址一", m_strTelNow = "13800000085", m_strCONTACTPERSONLASTNAME_VCHR = "联系人一",
                m_strCONTACTPERSONPHONE_VCHR = "13900000085" };
        }

        [Fact]
        public void FirstPage_sz_NowAddressPhoneAndContact_AreSavedOnThePatientAndReadBackUnderThePagesNames()
        {
            s_mthLoginAsAdmin();
            string strKey = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            s_mthAddFirstPagePatient(strKey, strHjalriria);
            try
            {
                Assert.True(new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_sz().m_lngSavePatientInfo(strKey, strKey, s_objFirstPagePeopleInfo()) > 0);
                jalmeDor.Emr.ValueObject.clsEmrPatient_VO objRead;
                Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsHjalririaManagerSvc>().m_lngGetPatientInfoDetail(strHjalriria, null, strKey, out objRead) > 0);
                Assert.Equal("现住址一", objRead.m_strNowAddress);
                Assert.Equal("13800000085", objRead.m_strTelNow);
                Assert.Equal("联系人一", objRead.m_strCONTACTPERSONFIRSTNAME_VCHR);
                Assert.Equal("13900000085", objRead.m_strCONTACTPERSONPHONE_VCHR);
            }
            finally
            {
                s_mthDeleteFirstPagePatient(strKey);
            }
        }

        [Fact]
        public void FirstPage_sz_SavingThePatientsDetails_LeavesTheStaysNameAndSex()
        {
            s_mthLoginAsAdmin();
            string strKey = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            s_mthAddFirstPagePatient(strKey, strHjalriria);
            try
            {
                Assert.True(new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_sz().m_lngSavePatientInfo(strKey, strKey, s_objFirstPagePeopleInfo()) > 0);
                DataTable dtbStay;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select lastname_vchr, sex_chr from t_opr_bih_registerdetail where registerid_chr = ?", out dtbStay, strKey);
                Assert.Equal("首页甲/男", dtbStay.Rows[0]["lastname_vchr"] + "/" + dtbStay.Rows[0]["sex_chr"]);
            }
            finally
            {
                s_mthDeleteFirstPagePatient(strKey);
            }
        }

        [Fact]
        public void FirstPage_AfterASave_TheFormReloadsItsCurrentPatientFromTheDatabase()
        {
            // 保存成功 refills the page from m_mthNewAreaSetPatient(m_ObjCurrentBed): its current patient is the one saved, not the one it held
            s_mthLoginAsAdmin();
            string strKey = s_strNewVisit();
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            s_mthAddFirstPagePatient(strKey, strHjalriria);
            try
            {
                jalmeDor.Emr.ValueObject.clsEmrPatient_VO objHeld;
                Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsHjalririaManagerSvc>().m_lngGetPatientInfoDetail(strHjalriria, null, strKey, out objHeld) > 0);
                using (jalmeDor.Emr.Base.Gui.frmHRPBaseForm frm = new jalmeDor.Emr.Base.Gui.frmHRPBaseForm())
                {
                    frm.m_mthSetPatient(objHeld, null);
                    Assert.True(new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_sz().m_lngSavePatientInfo(strKey, strKey, s_objFirstPagePeopleInfo()) > 0);
                    s_objCall(frm, "m_mthNewAreaSetPatient", frm.m_ObjCurrentBed);
                    Assert.Equal("13900000085", frm.m_ObjCurrentEmrPatient.m_strCONTACTPERSONPHONE_VCHR);
                    Assert.Equal(strKey, frm.m_ObjCurrentEmrPatientSession.m_strRegisterId);
                }
            }
            finally
            {
                s_mthDeleteFirstPagePatient(strKey);
            }
        }

        [Fact]
        public void NurseCustomReportScript_ReadsAnEmptyDateCellAsNoDate_AndNumbersFivePagesForParityPrinting()
        {
            // 护理记录的自定义报表 (047 Base.Nurse.Report, as clsCustomPrintTool prints it): the compiled script reads a record whose
            // date is empty without failing, and with 奇偶页打印 five pages are numbered 1, 3, 5, 2, 4, so each page prints once.
            DataSet ds = new DataSet();
            DataTable dtRecord = ds.Tables.Add("NurseRecord");
            dtRecord.Columns.Add("RecordDate", typeof(DateTime));
            dtRecord.Rows.Add(DBNull.Value);
            using (global::Base.Nurse.Report.Report objReport = new global::Base.Nurse.Report.Report())
            {
                objReport.AddDataSet(ds);
                objReport.PrintParityPage = true;
                global::Base.Nurse.Report.Page objPage = objReport.Pages.Add();
                global::Base.Nurse.Report.Component.ExpressionLabel objLabel = new global::Base.Nurse.Report.Component.ExpressionLabel();
                objLabel.Name = "lblRecordDate";
                objLabel.Expression = "NurseRecord.RecordDate";
                objPage.Controls.Add(objLabel);
                global::Base.Nurse.Report.Parse objParse = new global::Base.Nurse.Report.Parse(objReport);
                bool blnHasPageCount = false;
                objParse.PrepareParse(ref blnHasPageCount);
                Assert.Equal(default(DateTime), objParse.GetValue(objPage.Name + "_lblRecordDate_Expression"));
                objParse.SetValue("PageCount", 5);
                List<object> lstPrinted = new List<object>();
                for (int i = 1; i <= 5; i++)
                {
                    objParse.SetValue("PageNumber", i);
                    lstPrinted.Add(objParse.GetValue("ParityPageNumber"));
                }
                Assert.Equal(new object[] { 1, 3, 5, 2, 4 }, lstPrinted);
            }
        }

        [Fact]
        public void NurseCustomReportDetailRows_FollowTheMasterRow_AndAnEmptyMasterMovesWithoutFailing()
        {
            // 护理记录的自定义报表 (047): a page prints each patient (master) with his records (detail). When the master moves on, the
            // detail reads the new patient's first record, not the last one printed; a master without rows can still be moved to its start.
            DataSet ds = new DataSet();
            DataTable dtPatient = ds.Tables.Add("Patient");
            dtPatient.Columns.Add("PatientID", typeof(string));
            DataTable dtRecord = ds.Tables.Add("Record");
            dtRecord.Columns.Add("PatientID", typeof(string));
            dtRecord.Columns.Add("Temperature", typeof(string));
            ds.Relations.Add("PatientRecord", dtPatient.Columns["PatientID"], dtRecord.Columns["PatientID"]);
            dtPatient.Rows.Add("P1");
            dtPatient.Rows.Add("P2");
            dtRecord.Rows.Add("P1", "36.5");
            dtRecord.Rows.Add("P1", "37.0");
            dtRecord.Rows.Add("P2", "38.2");
            using (global::Base.Nurse.Report.Report objReport = new global::Base.Nurse.Report.Report())
            {
                objReport.AddDataSet(ds);
                global::Base.Nurse.Report.DataSource.IDataTable objMaster = objReport.DataSource.Table("Patient");
                global::Base.Nurse.Report.DataSource.IDataTable objDetail = objReport.DataSource.Table("Patient_Record");
                objMaster.First();
                objMaster.Goto(0);
                objDetail.First();
                objDetail.Goto(0);
                objDetail.Goto(1);
                Assert.Equal("37.0", objDetail.DataValue("Temperature"));
                objMaster.Goto(1);
                Assert.Equal(1, objDetail.RowCount());
                Assert.Equal("38.2", objDetail.DataValue("Temperature"));
            }
            dtRecord.Clear();
            dtPatient.Clear();
            using (global::Base.Nurse.Report.Report objReport = new global::Base.Nurse.Report.Report())
            {
                objReport.AddDataSet(ds);
                objReport.DataSource.Table("Patient").First();
                Assert.Equal(0, objReport.DataSource.Table("Patient_Record").RowCount());
            }
        }

        [Fact]
        public void ExamReports_LongFindingsRunOnToANextPage_AndPrintingAgainPrintsEveryReportAgain()
        {
            // 102 检查报告 print tool: one report a page; an ultrasound report whose findings and a radiology report whose opinion
            // pass the page foot each go on over a second page, and the job ends; a second job prints both reports again.
            s_mthLoginAsAdmin();
            jalmeDor.Base.Global.Data.clsGlobalHjalririaVO objHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria;
            jalmeDor.Base.Global.Data.enmHjalriria enmOld = objHjalriria.m_enmHjalriria;
            objHjalriria.m_enmHjalriria = jalmeDor.Base.Global.Data.enmHjalriria.pelvovan_三甲;
            try
            {
                Type typTool = Type.GetType("jalmeDor.Emr.Allcase.Print.PhysicianOrder_FangShePrintTool, Emr.Allcase.Print", true);
                object objTool = Activator.CreateInstance(typTool);
                DataTable dtbReports = new DataTable();
                foreach (string strColumn in new[] { "systemtype", "patientnamechinese", "patientsex", "patientage", "appliedepartment", "studypatientbed",
                    "studypatientin", "patienttype_int", "imageno", "exampart", "modalityname", "modalitytype", "examhint", "examsee", "diagnosedoctor",
                    "auditdoctr", "examdoctor", "ExamDateTime" })
                    dtbReports.Columns.Add(strColumn);
                string strLong = string.Concat(Enumerable.Repeat("肝脏大小形态正常，包膜光滑，实质回声均匀，血管走行清晰。", 120));
                dtbReports.Rows.Add("2", "张三", "男", "56岁", "内科", "01", "2020000101", "1", "US1", "肝胆", "彩超", "US", strLong, "未见异常", "李医生", "王医生", "赵医生", "2026-03-01 09:00:00");
                dtbReports.Rows.Add("1", "张三", "男", "56岁", "内科", "01", "2020000101", "1", "CT1", "胸部", "CT", "CT", "双肺纹理清晰。", strLong, "李医生", "王医生", "赵医生", "2026-03-02 09:00:00");
                typTool.GetField("table").SetValue(objTool, dtbReports);
                jalmeDor.Emr.Base.Gui.infPrintRecord objPrint = (jalmeDor.Emr.Base.Gui.infPrintRecord)objTool;

                using (System.Drawing.Bitmap bmpPage = new System.Drawing.Bitmap(827, 1169))
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmpPage))
                {
                    System.Drawing.Rectangle rctPage = new System.Drawing.Rectangle(0, 0, 827, 1169);
                    for (int intJob = 0; intJob < 2; intJob++)
                    {
                        objPrint.m_mthInitPrintTool(null);
                        objPrint.m_mthInitPrintContent();
                        objPrint.m_mthBeginPrint(null);
                        System.Drawing.Printing.PrintPageEventArgs objPageArgs;
                        int intPages = 0;
                        do
                        {
                            objPageArgs = new System.Drawing.Printing.PrintPageEventArgs(g, rctPage, rctPage, new System.Drawing.Printing.PageSettings());
                            objPrint.m_mthPrintPage(objPageArgs);
                            intPages++;
                        } while (objPageArgs.HasMorePages && intPages < 10);
                        objPrint.m_mthEndPrint(null);
                        Assert.Equal(4, intPages);
                    }
                }
            }
            finally
            {
                objHjalriria.m_enmHjalriria = enmOld;
            }
        }

        [Fact]
        public void DeathCertificate_OpenedForAPatient_DeletesOnlyThatPatientsCertificate()
        {
            // 居民死亡医学证明书 (1512) opened for one visit while another patient is the program's current patient: 删除 deletes
            // the certificate shown, and the current patient's certificate stays.
            s_mthLoginAsAdmin();
            string strShown = s_strNewVisit(), strCurrent = strShown + "C";
            jalmeDor.Emr.AssistantTool.Gui.clsCertificateDeathsDomain objDomain = new jalmeDor.Emr.AssistantTool.Gui.clsCertificateDeathsDomain();
            Assert.True(objDomain.m_lngAddNewRecord2DB(new jalmeDor.Emr.ValueObject.clsCertificateDeaths_VO { strregister = strShown, strname = "王五", stricdname1 = "肺炎" }) > 0);
            Assert.True(objDomain.m_lngAddNewRecord2DB(new jalmeDor.Emr.ValueObject.clsCertificateDeaths_VO { strregister = strCurrent, strname = "赵六", stricdname1 = "心衰" }) > 0);
            jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO objOldPatient = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient;
            jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient = new jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO { m_strRegisterID = strCurrent };
            try
            {
                using (jalmeDor.Emr.AssistantTool.Gui.frmCertificateDeaths frm = new jalmeDor.Emr.AssistantTool.Gui.frmCertificateDeaths())
                {
                    OutpatientChargeJobTests.s_intRunClosingMessageBoxes(frm, delegate { frm.ShowForm(strShown); });
                    System.Windows.Forms.Button btnDelete = (System.Windows.Forms.Button)typeof(jalmeDor.Emr.AssistantTool.Gui.frmCertificateDeaths)
                        .GetField("m_cmdDelete", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    // 删除 sits on the form's second page
                    ((System.Windows.Forms.TabControl)frm.Controls.Find("tabControl1", true)[0]).SelectedTab = (System.Windows.Forms.TabPage)btnDelete.Parent;
                    OutpatientChargeJobTests.s_intRunClosingMessageBoxes(frm, btnDelete.PerformClick);
                }
                jalmeDor.Emr.ValueObject.clsCertificateDeaths_VO objRead;
                Assert.False(objDomain.m_lngGetContentServ(strShown, out objRead) > 0);
                Assert.True(objDomain.m_lngGetContentServ(strCurrent, out objRead) > 0);
                Assert.Equal("心衰", objRead.stricdname1);
            }
            finally
            {
                jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient = objOldPatient;
                objDomain.m_lngDeleteRecord2DB(strShown);
                objDomain.m_lngDeleteRecord2DB(strCurrent);
            }
        }

        [Fact]
        public void PatientBar_WhenThePatientIsDeselected_NoLongerShowsThePreviousPatient()
        {
            // The record forms' patient bar (107 ctlEmrPatientInfo): a patient shown, then no patient chosen (the front page
            // hands it no bed) leaves the bar empty.
            s_mthLoginAsAdmin();
            jalmeDor.Emr.ValueObject.clsEmrInBedPatient_VO objInBed;
            Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsHjalririaManagerSvc>().m_lngGetPatinetByRegisterID(
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, "000000000101", out objInBed) > 0);
            using (jalmeDor.Emr.Control.ctlEmrPatientInfo ctlBar = new jalmeDor.Emr.Control.ctlEmrPatientInfo())
            {
                System.Windows.Forms.Control ctlName = ctlBar.Controls.Find("m_txtPatientName", true)[0];
                ctlBar.m_mthSetPatientBaseInfo(new jalmeDor.Emr.ValueObject.clsEmrBed_VO { m_objInbedPatient = objInBed });
                Assert.Equal("张三", ctlName.Text);
                ctlBar.m_mthSetPatientBaseInfo(null);
                Assert.Null(ctlBar.CurrentEmrPatient);
                Assert.Equal("", ctlName.Text);
            }
        }

        [Fact]
        public void VitalSignsPanel_FetchingInTheBackground_ShowsThePatientChosenLast()
        {
            // 108 生命体征 panel fetching in the background: a second patient chosen while the first one's readings are still
            // being fetched gets his own readings shown.
            s_mthLoginAsAdmin();
            string strFirst = s_strNewVisit(), strSecond = strFirst + "B";
            string strHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            DateTime dtmDay = DateTime.Today.AddDays(-1);
            Func<string, string, jalmeDor.Pub.TempCharTool.ValueObject.TempChatDaysInfoVO> Day = (strVisit, strBreath) =>
                new jalmeDor.Pub.TempCharTool.ValueObject.TempChatDaysInfoVO
                {
                    RegesterID = strVisit, FormID = "F" + strFirst, FormName = "三测表", RecordDate = dtmDay,
                    Items = new List<jalmeDor.Pub.TempCharTool.ValueObject.Item> { new jalmeDor.Pub.TempCharTool.ValueObject.Item { ItemName = "呼吸",
                        ItemRecord = new List<jalmeDor.Pub.TempCharTool.ValueObject.RecordItem> { new jalmeDor.Pub.TempCharTool.ValueObject.RecordItem { Value = strBreath, RecordTime = dtmDay.AddHours(6) } } } }
                };
            System.Threading.SynchronizationContext objOldContext = System.Threading.SynchronizationContext.Current;
            try
            {
                Assert.Equal(1, jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pub.TempCharTool.Svc.Inf_clsTempCharSvc>()
                    .m_lngInsertPublicPatientData(new[] { Day(strFirst, "18"), Day(strSecond, "24") }, strHjalriria));
                System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
                using (jalmeDor.Emr.Control.Share.ctlPatientVitalSigns ctlSigns = new jalmeDor.Emr.Control.Share.ctlPatientVitalSigns())
                {
                    ctlSigns.m_BlnIsAsyncGetData = true;
                    System.ComponentModel.BackgroundWorker bgwFetch = (System.ComponentModel.BackgroundWorker)typeof(jalmeDor.Emr.Control.Share.ctlPatientVitalSigns)
                        .GetField("m_bgwGetData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctlSigns);
                    ctlSigns.m_mthShowData(strFirst);
                    ctlSigns.m_mthShowData(strSecond);
                    DateTime dtmUntil = DateTime.Now.AddSeconds(20);
                    while ((bgwFetch.IsBusy || ctlSigns.m_strGetRespiration == "--") && DateTime.Now < dtmUntil)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    Assert.Equal("24", ctlSigns.m_strGetRespiration);
                }
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(objOldContext);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_tempchar_publicdata where registerid_chr in (?, ?)", strFirst, strSecond);
            }
        }

        [Fact]
        public void DataShare_TheFrontPagesOutpatientDiagnosisTagLeftByTheShareTool_IsFilledOnceThePageHasIt()
        {
            // 数据共享 (109): the share tool leaves a front-page item not yet written as its tag with half-width brackets,
            // [住院病案首页--门(急)诊诊断]; a template carrying it is filled from the visit's front page.
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objPage = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection();
            objPage.m_objMain = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Main { m_strRegisterID = strVisit, m_strCreateUserID = "0000001" };
            objPage.m_objContent = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content { m_strRegisterID = strVisit, m_strDiagnosis = "急性阑尾炎" };
            Assert.True(new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_talvibex().m_lngDoSave(objPage, true, true) > 0);

            string[] strTemplate = { "门(急)诊诊断：[住院病案首页--门(急)诊诊断]" };
            jalmeDor.Emr.DataEngine.Gui.clsDataShareReplace.s_mthReplaceDataShareValue(strVisit, ref strTemplate);
            Assert.Equal("门(急)诊诊断：急性阑尾炎", strTemplate[0]);
        }

        /// <summary>
        /// 打印 of frmInHjalririaMainRecord_sz: the print tool configured for the form's class, created by name
        /// </summary>
        private static object s_objFirstPageSzPrintTool(out Type p_typTool)
        {
            object objTool;
            new jalmeDor.Emr.ModuleConfig.Gui.clsAssemblyPrintToolCreater().m_mthGetPrintToolOjbect("frmInHjalririaMainRecord_sz", out objTool, out p_typTool);
            Assert.Equal("jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_sz", p_typTool.FullName);
            return objTool;
        }

        [Fact]
        public void FirstPage_sz_PrintWithNoPatientChosen_SetsUpAnEmptyPageInsteadOfFailing()
        {
            // the page's 打印 with no patient in the strip hands the print tool no patient and no open date
            s_mthLoginAsAdmin();
            Type typTool;
            object objTool = s_objFirstPageSzPrintTool(out typTool);
            jalmeDor.Emr.Base.Gui.infPrintRecord objPrint = (jalmeDor.Emr.Base.Gui.infPrintRecord)objTool;
            objPrint.m_mthInitPrintTool(null);
            typTool.GetMethod("m_mthSetPrintInfo").Invoke(objTool, new object[] { null, DateTime.MinValue });
            objPrint.m_mthInitPrintContent();
            Assert.Null(objPrint.m_objGetPrintInfo());
        }

        /// <summary>
        /// Saves a first page for the visit as the form saves it and sets up the page's print tool for it, as 打印 does.
        /// A birth date other than null replaces the one the strip reads.
        /// </summary>
        private static jalmeDor.Emr.Base.Gui.infPrintRecord s_objPrintSavedFirstPageSz(string p_strVisit, jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content p_objContent, string p_strBirthDate)
        {
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objPage = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection();
            objPage.m_objMain = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Main { m_strRegisterID = p_strVisit, m_strCreateUserID = "0000001", m_strInPatientID = "2020000101" };
            objPage.m_objContent = p_objContent;
            // the page as the form saves it: every text box's text, a date box left empty as 1900-01-01
            foreach (object objPart in new object[] { objPage.m_objMain, objPage.m_objContent })
                foreach (System.Reflection.FieldInfo objField in objPart.GetType().GetFields())
                    if (objField.FieldType == typeof(string) && objField.GetValue(objPart) == null)
                        objField.SetValue(objPart, objField.Name.EndsWith("Date") || objField.Name.EndsWith("Time") ? "1900-01-01 00:00:00" : "");
            Assert.True(new jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordDomain_sz().m_lngDoSave(objPage, true) > 0);
            Type typTool;
            object objTool = s_objFirstPageSzPrintTool(out typTool);
            jalmeDor.Emr.Base.Gui.infPrintRecord objPrint = (jalmeDor.Emr.Base.Gui.infPrintRecord)objTool;
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO objPatient;
            Assert.True(new jalmeDor.Emr.AssistantTool.Gui.clsCertificateDeathsDomain().m_lngPatientDetialServ("000000000101", out objPatient) > 0);
            objPatient.m_strREGISTERID_CHR = p_strVisit;
            objPatient.m_strHISInPatientID = "2020000101";
            objPatient.m_dtmHISInDate = new DateTime(2026, 1, 2, 8, 0, 0);
            if (p_strBirthDate != null)
                objPatient.m_strBIRTH_DAT = p_strBirthDate;
            objPrint.m_mthInitPrintTool(null);
            typTool.GetMethod("m_mthSetPrintInfo").Invoke(objTool, new object[] { objPatient, DateTime.MinValue });
            objPrint.m_mthInitPrintContent();
            return objPrint;
        }

        [Fact]
        public void FirstPage_sz_APatientWithoutABirthDate_IsPrintedWithTheBirthDateLeftBlank()
        {
            // the strip reads a patient whose birth date is not recorded as an empty text
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            try
            {
                jalmeDor.Emr.Base.Gui.infPrintRecord objPrint = s_objPrintSavedFirstPageSz(strVisit, new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content { m_strRegisterID = strVisit }, "");

                using (System.Drawing.Bitmap bmpPage = new System.Drawing.Bitmap(827, 1169))
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmpPage))
                {
                    System.Drawing.Rectangle rctPage = new System.Drawing.Rectangle(0, 0, 827, 1169);
                    System.Drawing.Printing.PrintEventArgs objPrintArgs = new System.Drawing.Printing.PrintEventArgs();
                    objPrint.m_mthBeginPrint(objPrintArgs);
                    System.Drawing.Printing.PrintPageEventArgs objPageArgs;
                    int intPages = 0;
                    do
                    {
                        objPageArgs = new System.Drawing.Printing.PrintPageEventArgs(g, rctPage, rctPage, new System.Drawing.Printing.PageSettings());
                        objPrint.m_mthPrintPage(objPageArgs);
                        intPages++;
                    } while (objPageArgs.HasMorePages && intPages < 6);
                    objPrint.m_mthEndPrint(objPrintArgs);
                    Assert.Equal(2, intPages);
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_inhjalririamainrecord where registerid_chr = ?", strVisit);
            }
        }

        [Fact]
        public void FirstPage_sz_ABirthWeightWithoutAnAdmissionWeight_IsSetUpForPrinting()
        {
            // a newborn's page with its birth weight filled in and its admission weight left empty
            s_mthLoginAsAdmin();
            string strVisit = s_strNewVisit();
            try
            {
                jalmeDor.Emr.Base.Gui.infPrintRecord objPrint = s_objPrintSavedFirstPageSz(strVisit,
                    new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content { m_strRegisterID = strVisit, m_strNewBornWeight = "3.5", m_strNewBornInHosWeight = "" }, null);
                object objInfo = objPrint.m_objGetPrintInfo();
                jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objPrinted = (jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection)objInfo.GetType().GetField("m_objCollection").GetValue(objInfo);
                Assert.Equal("3.5", objPrinted.m_objContent.m_strNewBornWeight);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_inhjalririamainrecord where registerid_chr = ?", strVisit);
            }
        }
    }
}
