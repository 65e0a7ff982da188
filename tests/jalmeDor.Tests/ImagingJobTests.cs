using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Pe.Dict.Project.Item.Gui;
using jalmeDor.Pe.Rpt.Gui;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pacs.Opr.Doctor.Gui;
using jalmeDor.Pacs.Opr.Register.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.Opr.US.Gui;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the imaging family: PACS registration and diagnosis (318, 316), physical examination (322-328), RIS screens.
    /// </summary>
    [Collection("GlobalLogin")]
    public class ImagingJobTests
    {
        /// <summary>Logs in as the seeded admin, as the login screen does, so the code reads the logged-in hospital.</summary>
        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        [Fact]
        public void PacsReportIsWrittenSubmittedAndAuditedOnItsRegistration()
        {
            // 318 registers a DR examination; 316's workstation domain finds it unwritten, then saves, submits and audits its report.
            s_mthLoginAsAdmin();
            clsPacsBookingOrder objOrder = new clsPacsBookingOrder
            {
                m_strPATIENT_NAME_VCHR = "R" + DateTime.Now.Ticks.ToString().Substring(8), m_strPATIENT_NO_CHR = "C" + DateTime.Now.Ticks.ToString().Substring(9),
                m_strCATEGORY_ID_CHR = "0003", m_intPSTATUS_INT = 1,
                m_strCHECK_DATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            Assert.True(new clsDomainControlPacsBooking().m_lngAddNewBooking(ref objOrder, new clsWorkItem(), "胸部正位", "") > 0);
            try
            {
                clsDcl_PacsScreen objDcl = new clsDcl_PacsScreen();
                clsImageReportInfo objInfo;
                objDcl.m_lngGetPacsRptRecordByOrderID(objOrder.m_strORDER_ID_CHR, out objInfo);
                Assert.Equal(-1, objInfo.m_strStatus);
                objInfo.m_strExamineDesc = "双肺纹理清晰";
                string strReportID;
                Assert.True(objDcl.m_lngAddReportData(objInfo, out strReportID) > 0);
                Assert.True(objDcl.m_lngSubmitReportData(strReportID) > 0);
                Assert.True(objDcl.m_lngAduitReportData(strReportID, objOrder.m_strORDER_ID_CHR, "0000001", "系统管理员") > 0);
                objDcl.m_lngGetPacsRptRecordByOrderID(objOrder.m_strORDER_ID_CHR, out objInfo);
                Assert.Equal(strReportID, objInfo.m_strReportID);
                Assert.Equal(2, objInfo.m_strStatus);
                Assert.Equal("系统管理员", objInfo.m_strAduitDoctorName);
                Assert.Equal("双肺纹理清晰", objInfo.m_strExamineDesc);
                // The audited report is then listed among the patient's reports by his card number (315's report list: findings in column 7,
                // check type in column 13).
                DataTable dtbReports;
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pacs.Control.Svc.Inf_clsPacsQuery>().m_lngGetReport(objOrder.m_strPATIENT_NO_CHR, 3, out dtbReports, "0000001");
                Assert.Equal("双肺纹理清晰 DR", dtbReports.Rows.Cast<DataRow>().Single()[7] + " " + dtbReports.Rows[0][13]);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from imagereport where reportid in (select reportid from t_opr_pacs_booking_order where order_id_chr = ?)", objOrder.m_strORDER_ID_CHR);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_pacs_booking_order where order_id_chr = ?", objOrder.m_strORDER_ID_CHR);
            }
        }

        [Fact]
        public void PacsWorkstationSavesTheEditedMrNumberOfAnMrExamination()
        {
            // 318 registers an MR examination; in 316's 影像诊断工作站 the doctor corrects its MR号, marks it negative and presses 保存.
            s_mthLoginAsAdmin();
            string strTicks = DateTime.Now.Ticks.ToString();
            clsPacsBookingOrder objOrder = new clsPacsBookingOrder
            {
                m_strPATIENT_NAME_VCHR = "M" + strTicks.Substring(8), m_strPATIENT_NO_CHR = "C" + strTicks.Substring(9),
                m_strCATEGORY_ID_CHR = "0001", m_strScheprostepId_CHR = "MR" + strTicks.Substring(9), m_intPSTATUS_INT = 1,
                m_strCHECK_DATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            Assert.True(new clsDomainControlPacsBooking().m_lngAddNewBooking(ref objOrder, new clsWorkItem(), "头颅平扫", "") > 0);
            try
            {
                clsDcl_PacsScreen objDcl = new clsDcl_PacsScreen();
                clsImageReportInfo objInfo;
                objDcl.m_lngGetPacsRptRecordByOrderID(objOrder.m_strORDER_ID_CHR, out objInfo);
                string strNewNumber = "MR" + (DateTime.Now.Ticks + 1).ToString().Substring(9);
                using (frmPacsWSLeftScreen frm = new frmPacsWSLeftScreen())
                {
                    frm.CurrentVO = objInfo;
                    Assert.Equal(objOrder.m_strScheprostepId_CHR, frm.Controls.Find("m_txtPacsID", true)[0].Text);
                    frm.Controls.Find("m_txtPacsID", true)[0].Text = strNewNumber;
                    ((CheckBox)frm.Controls.Find("m_chkNegative", true)[0]).Checked = true;
                    ((DateTimePicker)frm.Controls.Find("m_dtpRptDate", true)[0]).Value = DateTime.Now.AddMinutes(5);
                    ((clsCtl_PacsWSLeftScreen)frm.objController).m_mthSaveReport();
                }
                objDcl.m_lngGetPacsRptRecordByOrderID(objOrder.m_strORDER_ID_CHR, out objInfo);
                Assert.False(string.IsNullOrEmpty(objInfo.m_strReportID));
                Assert.Equal(strNewNumber, objInfo.m_strMRINO);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from imagereport where order_id_chr = ?", objOrder.m_strORDER_ID_CHR);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_pacs_booking_order where order_id_chr = ?", objOrder.m_strORDER_ID_CHR);
            }
        }

        [Fact]
        public void PacsRequestIsListedForRegistrationUntilRegisteredFromIt()
        {
            // 318's 检查申请单: a doctor's charged 放射检查申请 of today is listed (every request type when no PACS module names its
            // types); registering an examination from it marks it registered (1).
            s_mthLoginAsAdmin();
            string strApplyID = "74" + DateTime.Now.Ticks.ToString().Substring(9);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into ar_common_apply (applyid, applydate, finishdate, name, sex, age, cardno,
  diagnosepart, deleted, typeid, submitted, status_int, deptid_chr, department, doctorname, applytitle, hjalririaid_chr)
  values (?, ?, ?, '李四', '男', '56岁', '0000039001', '胸部正位', 0, '1', 1, 0, '0000101', '内科', '系统管理员', '放射检查申请', '0000001')",
                strApplyID, DateTime.Now, DateTime.Today);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_attachrelation (attarelaid_chr, hjalririaid_chr, sysfrom_int, attachtype_int,
  attachid_vchr, status_int) values (?, '0000001', 1, 1, ?, 1)", strApplyID, strApplyID);
            try
            {
                jalmeDor.Pacs.Opr.Register.Svc.Inf_clsPACS_QuerySvc objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pacs.Opr.Register.Svc.Inf_clsPACS_QuerySvc>();
                Func<jalmeDor.Pacs.ValueObject.clsApplyRecord> listed = () =>
                {
                    jalmeDor.Pacs.ValueObject.clsApplyRecord[] objApplies;
                    objQuery.m_lngGetApplyInfo(DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1), "", "0000001", out objApplies);
                    return objApplies.Single(a => a.m_strApplyID == strApplyID);
                };
                Assert.Equal("李四 胸部正位 0", listed().m_strName + " " + listed().m_strDiagnosePart + " " + listed().m_strSTATUS_INT);
                clsPacsBookingOrder objOrder = new clsPacsBookingOrder
                {
                    m_strPATIENT_NAME_VCHR = "李四", m_strPATIENT_NO_CHR = "0000039001", m_strCATEGORY_ID_CHR = "0003", m_intPSTATUS_INT = 1,
                    m_strAPP_ORDER_ID_CHR = strApplyID, m_intAPP_ORDER_FLAG_INT = 1, m_strSysFrom = "1", m_strCHECK_DATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                string strStep;
                objQuery.m_lngGetScheprostepId(out strStep);
                Assert.True(new clsDomainControlPacsBooking().m_lngAddNewBooking(ref objOrder, new clsWorkItem { m_strScheprostepId = strStep, m_strParts = new[] { "胸部正位" } }, "胸部正位", "") > 0);
                Assert.Equal("1", listed().m_strSTATUS_INT);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_pacs_booking_order where app_order_id_chr = ?", strApplyID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_attachrelation where attachid_vchr = ?", strApplyID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_common_apply where applyid = ?", strApplyID);
            }
        }

        [Fact]
        public void PacsRegistrationThroughTheWorkListOverloadOfAnSZHospitalIsSaved()
        {
            // 318's domain at an SZ hospital registers through the booking service's overload that takes the work-list flag (false).
            s_mthLoginAsAdmin();
            clsPacsBookingOrder objOrder = new clsPacsBookingOrder
            {
                m_strPATIENT_NAME_VCHR = "S" + DateTime.Now.Ticks.ToString().Substring(8), m_strPATIENT_NO_CHR = "C" + DateTime.Now.Ticks.ToString().Substring(9),
                m_strCATEGORY_ID_CHR = "0003", m_intPSTATUS_INT = 1, m_strAGE_CHR = "56岁", m_strCHECK_DATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            try
            {
                Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pacs.Opr.Register.Svc.Inf_clsPacsBookingSvc>()
                    .m_lngAddNewBooking(null, ref objOrder, new clsWorkItem(), "胸部正位", false, "", "0000001") > 0);
                DataTable dtbBooking;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select patient_name_vchr from t_opr_pacs_booking_order where order_id_chr = ? and hjalririaid_chr = '0000001'", out dtbBooking, objOrder.m_strORDER_ID_CHR);
                Assert.Equal(objOrder.m_strPATIENT_NAME_VCHR, dtbBooking.Rows.Cast<DataRow>().Single()[0].ToString());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_pacs_booking_order where order_id_chr = ?", objOrder.m_strORDER_ID_CHR);
            }
        }

        [Fact]
        public void UnfinishedPacsRequestIsFoundForRegistrationByThePatientsName()
        {
            // 318's 检查申请单 searched by the patient's name: a request not yet finished (no finish date) is listed.
            s_mthLoginAsAdmin();
            string strApplyID = "75" + DateTime.Now.Ticks.ToString().Substring(9);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into ar_common_apply (applyid, applydate, name, sex, age, cardno,
  diagnosepart, deleted, typeid, submitted, status_int, deptid_chr, department, doctorname, applytitle, hjalririaid_chr)
  values (?, ?, '李四', '男', '56岁', '0000039001', '胸部正位', 0, '1', 1, 0, '0000101', '内科', '系统管理员', '放射检查申请', '0000001')",
                strApplyID, DateTime.Now);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_attachrelation (attarelaid_chr, hjalririaid_chr, sysfrom_int, attachtype_int,
  attachid_vchr, status_int) values (?, '0000001', 1, 1, ?, 1)", strApplyID, strApplyID);
            try
            {
                jalmeDor.Pacs.ValueObject.clsApplyRecord[] objApplies;
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pacs.Opr.Register.Svc.Inf_clsPACS_QuerySvc>().m_lngGetApplyInfo(DateTime.Today.ToString("yyyy-MM-dd 00:00:00"),
                    DateTime.Today.ToString("yyyy-MM-dd 23:59:59"), "", "李四", "", "", "0000001", out objApplies);
                Assert.Equal("李四 胸部正位", objApplies.Where(a => a.m_strApplyID == strApplyID).Select(a => a.m_strName + " " + a.m_strDiagnosePart).SingleOrDefault());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_attachrelation where attachid_vchr = ?", strApplyID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_common_apply where applyid = ?", strApplyID);
            }
        }

        [Fact]
        public void PeReportReadsTheExamineesResultsAndKeepsItsConclusion()
        {
            // 327's 体检报告打印 finds the seeded examinee by 体检号, reads his item results back and saves the conclusion typed into the report.
            s_mthLoginAsAdmin();
            clsDcl_ResultInput objDcl = new clsDcl_ResultInput();
            DataTable dtbFound;
            Assert.True(objDcl.m_lngResultByNo("202612150001", 1, out dtbFound) > 0);
            Assert.Equal("李四", dtbFound.Rows[0]["lastname_vchr"].ToString());
            string strConclusion = "复查血常规" + DateTime.Now.Ticks;
            DataTable dtbBefore;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select audition_vchr, auditorid_chr, auditor_vchr, audidate_dat from t_pe_record where regno_chr = '202612150001'", out dtbBefore);
            try
            {
                Assert.True(objDcl.m_lngUpdateAudition(new clsPEAudition { m_strRegNo = "202612150001", m_strAudition = strConclusion, m_strAuditorid = "0000001" }) > 0);
                DataTable dtbPatient, dtbResult;
                Assert.True(objDcl.m_lngGetReportData("202612150001", out dtbPatient, out dtbResult, "") > 0);
                Assert.Equal(strConclusion, dtbPatient.Rows[0]["audition_vchr"].ToString());
                Assert.Equal(new[] { "11.2", "140", "心肺未见异常" }, new[] { dtbResult.Rows[0]["result_vchr"].ToString(), dtbResult.Rows[1]["result_vchr"].ToString(), dtbResult.Rows[2]["result_vchr"].ToString() });
            }
            finally
            {
                // The seeded examinee's conclusion is put back as it was.
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_pe_record set audition_vchr = ?, auditorid_chr = ?, auditor_vchr = ?, audidate_dat = ? where regno_chr = '202612150001'",
                    dtbBefore.Rows[0].ItemArray);
            }
        }

        [Fact]
        public void PeReportIsIncompleteWhileARegisteredGroupHasNoResult()
        {
            // The report asks before printing when a group the examinee was registered for has no result yet; a saved conclusion needs his record.
            s_mthLoginAsAdmin();
            string strRegNo = "9" + DateTime.Now.Ticks.ToString().Substring(7, 11);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_pe_patientitem (regno_chr, itemcode_vchr, hjalririaid_chr) values (?, 'G001', '0000001')", strRegNo);
            clsDcl_ResultInput objDcl = new clsDcl_ResultInput();
            Assert.Equal(-1, objDcl.lngFullReportFlag(strRegNo));
            Assert.Equal(1, objDcl.lngFullReportFlag("202612150001"));
            Assert.True(objDcl.m_lngUpdateAudition(new clsPEAudition { m_strRegNo = strRegNo, m_strAudition = "x" }) <= 0);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_patientitem where regno_chr = ?", strRegNo);
        }

        [Fact]
        public void PeItemIsAddedWithItsAbnormalConclusionsAndReadBackUnderItsDepartment()
        {
            // 324's 体检项目维护 adds a numeric item with its 偏高/偏低 conclusions (each its own code) and formulas; its ID is then taken, it lists
            // under its department and an edit is read back.
            s_mthLoginAsAdmin();
            clsDcl_Item objItemDcl = new clsDcl_Item();
            clsDcl_Depart objDepart = new clsDcl_Depart();
            string strID = "98" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            clsItem_VO objItem = new clsItem_VO { m_strItemid_chr = strID, m_strItemcode_vchr = strID, m_strItemname_vchr = "血糖" + strID, m_strDeptid_chr = "0000101",
                m_strReflower_vchr = "3.9", m_strRefupper_vchr = "6.1", m_intResultType = 1, m_strInstflag_chr = "1", m_strDisporder_chr = "9" };
            clsItem_VO objExisting;
            Assert.True(objDepart.m_bolValidateItemID(strID, out objExisting));
            string strDea1 = objItemDcl.m_strGetMaxDeaCode(), strDea2 = objItemDcl.m_strGetMaxDeaCode(), strFormula;
            Assert.NotEqual(strDea1, strDea2);
            objItemDcl.m_lngGetNewFormulaNO(out strFormula);
            int intFormula = Convert.ToInt32(strFormula.Split('_')[1]);
            clsPEDiseaseAudittion_VO[] objDeas = { new clsPEDiseaseAudittion_VO { m_strDeaCode = strDea1, m_strDeaName = "血糖偏高" }, new clsPEDiseaseAudittion_VO { m_strDeaCode = strDea2, m_strDeaName = "血糖偏低" } };
            clsPEFormula_VO[] objFormulas = { new clsPEFormula_VO { m_strFormulaCode = strFormula, m_strDeaCode = strDea1 }, new clsPEFormula_VO { m_strFormulaCode = "f_" + (intFormula + 1), m_strDeaCode = strDea2 } };
            clsPEFormula_entry_VO[] objEntries = { new clsPEFormula_entry_VO { m_strforcode = strFormula, m_stritemid = strID }, new clsPEFormula_entry_VO { m_strforcode = "f_" + (intFormula + 1), m_stritemid = strID } };
            Assert.True(objDepart.m_InsertItemInfos(objItem, objDeas, objFormulas, objEntries) > 0);
            Assert.False(objDepart.m_bolValidateItemID(strID, out objExisting));
            Assert.Equal("内科", objExisting.m_strDeptName_vchr);
            DataTable dtbItems;
            objItemDcl.m_lngGetAllPeItemsByDeptID("0000101", out dtbItems);
            Assert.Contains(dtbItems.Rows.Cast<DataRow>(), r => r["itemid_chr"].ToString() == strID);
            objItem.m_strItemunit_vchr = "mmol/L";
            Assert.True(objDepart.m_lngUpdateItem(strID, objItem) > 0);
            objDepart.m_GetAllInfosbyItmeName(strID, out objExisting);
            Assert.Equal(new[] { "mmol/L", "3.9", "6.1", "9" }, new[] { objExisting.m_strItemunit_vchr, objExisting.m_strReflower_vchr, objExisting.m_strRefupper_vchr, objExisting.m_strDisporder_chr });
            objDepart.m_DeleteItem(strID);
            Assert.True(objDepart.m_bolValidateItemID(strID, out objExisting));
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_formula where deacode_vchr in (?, ?)", strDea1, strDea2);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_disease where deacode_vchr in (?, ?)", strDea1, strDea2);
        }

        [Fact]
        public void PeWorkTypeTakesTheNextNumberAndIsListedRenamedAndDeleted()
        {
            // 323's 职业工种: 新增 proposes the number after the largest numeric code; the saved work type is listed, renamed and deleted.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Dict.Misc.Gui.clsDcl_WorkType objDcl = new jalmeDor.Pe.Dict.Misc.Gui.clsDcl_WorkType();
            string strCode = (int.Parse(objDcl.m_mthMaxNo()) + 1).ToString().PadLeft(3, '0');
            Assert.True(objDcl.m_mthAddwt(new WorkType_VO { wtcode = strCode, wtname = "司机" }) > 0);
            Assert.Equal(strCode.TrimStart('0'), objDcl.m_mthMaxNo());
            Assert.True(objDcl.m_mthUpdwt(new WorkType_VO { wtcode = strCode, wtname = "驾驶员", pycode = "JSY" }) > 0);
            WorkType_VO[] objTypes;
            objDcl.m_mthInitalwt(out objTypes);
            Assert.Equal("驾驶员", objTypes.Single(t => t.wtcode == strCode).wtname);
            Assert.True(objDcl.m_mthDelwt(strCode) > 0);
            Assert.True(objDcl.m_mthUpdwt(new WorkType_VO { wtcode = strCode, wtname = "x" }) <= 0);
        }

        [Fact]
        public void PeUnitIsSavedWithItsChosenSeriesWhichAnEditReplaces()
        {
            // 323's 体检单位 (through its middle tier, as its internal domain class calls it): a new unit is saved with the series ticked for it;
            // saving it again with none ticked clears them; deleting removes it.
            s_mthLoginAsAdmin();
            global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc>();
            global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc>();
            string strCode = "T" + DateTime.Now.Ticks.ToString().Substring(10, 6);
            clsEnt_VO objUnit = new clsEnt_VO { m_strEntCode = strCode, m_strEntName = "测试单位", m_strLncClass = "5", m_strWorkOpers = "0" };
            Assert.True(objSvc.m_lngAddData(objUnit, new System.Collections.ArrayList { new clsEnt_Entry { m_strEntcode = strCode, m_strSercode = "S001", m_intClasscode = 1, m_intDefaultflag = 1 } }, "0000001") > 0);
            clsEnt_Entry[] objEntries;
            objQuery.m_lngGetEntseries(out objEntries, strCode, "0000001");
            Assert.Equal("入职体检套餐", objEntries.Single().m_strSerName);
            Assert.True(objSvc.m_lngUpdateData(strCode, objUnit, new System.Collections.ArrayList(), "0000001") > 0);
            objQuery.m_lngGetEntseries(out objEntries, strCode, "0000001");
            Assert.Empty(objEntries);
            objSvc.m_lngDeleteData(strCode, "0000001");
            clsEnt_VO[] objUnits;
            objQuery.m_lngGetData(out objUnits, "0000001");
            Assert.DoesNotContain(objUnits, u => u.m_strEntCode == strCode);
        }

        [Fact]
        public void PeInstrumentIsListedUntilDeletedAndItsFolderTakenOnlyOnce()
        {
            // 322's 体检仪器设备管理: an added instrument is listed; a second one on the same FTP folder and file type is taken; the instrument
            // itself may keep its folder when edited; deleting it takes it off the list and frees the folder.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Device.Gui.clsDomainController_PeDeviceSvc objDomain = new jalmeDor.Pe.Device.Gui.clsDomainController_PeDeviceSvc();
            int intPort = 20000 + (int)(DateTime.Now.Ticks % 10000);
            clsPeDeviceInfoVo objDevice = new clsPeDeviceInfoVo { m_strFtpIp = "127.0.0.1", m_intFtpPort = intPort, m_strFileType = "pdf", m_strDevicename = "ECG-" + intPort,
                m_strdeviceType = "01", m_strDeviceTypeName = "心电图机", m_strhjalririaId = "0000001" };
            Assert.True(objDomain.m_lngSaveDeviceInfo(ref objDevice) > 0);
            bool blnHaved;
            objDomain.m_lngHavedDeviceInfos("127.0.0.1", intPort, "pdf", out blnHaved);
            Assert.True(blnHaved);
            objDomain.m_lngHavedDeviceInfos(objDevice, out blnHaved);
            Assert.False(blnHaved);
            DataTable dtbDevices;
            objDomain.m_lngQueryyAllDeviceInfos(out dtbDevices);
            Assert.Contains(dtbDevices.Rows.Cast<DataRow>(), r => r["id_vchr"].ToString() == objDevice.m_strId);
            Assert.True(objDomain.m_lngDeleteDeviceInfos(objDevice.m_strId) > 0);
            objDomain.m_lngQueryyAllDeviceInfos(out dtbDevices);
            Assert.DoesNotContain(dtbDevices.Rows.Cast<DataRow>(), r => r["id_vchr"].ToString() == objDevice.m_strId);
            objDomain.m_lngHavedDeviceInfos("127.0.0.1", intPort, "pdf", out blnHaved);
            Assert.False(blnHaved);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_deviceinfo where id_vchr = ?", objDevice.m_strId);
        }

        [Fact]
        public void PeInstrumentDeletedAfterSortingTheListIsTheOneChosen()
        {
            // 322's 体检仪器设备管理: the user sorts the list by 设备型号 (descending), picks the ZZ instrument and deletes it.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Device.Gui.clsDomainController_PeDeviceSvc objDomain = new jalmeDor.Pe.Device.Gui.clsDomainController_PeDeviceSvc();
            int intPort = 30000 + (int)(DateTime.Now.Ticks % 10000);
            clsPeDeviceInfoVo objFirst = new clsPeDeviceInfoVo { m_strFtpIp = "127.0.0.1", m_intFtpPort = intPort, m_strFileType = "pdf", m_strDevicename = "AA-" + intPort,
                m_strdeviceType = "01", m_strDeviceTypeName = "心电图机" };
            clsPeDeviceInfoVo objChosen = new clsPeDeviceInfoVo { m_strFtpIp = "127.0.0.1", m_intFtpPort = intPort + 1, m_strFileType = "pdf", m_strDevicename = "ZZ-" + intPort,
                m_strdeviceType = "01", m_strDeviceTypeName = "心电图机" };
            Assert.True(objDomain.m_lngSaveDeviceInfo(ref objFirst) > 0);
            Assert.True(objDomain.m_lngSaveDeviceInfo(ref objChosen) > 0);
            try
            {
                using (jalmeDor.Pe.Device.Gui.frmDeviceDicManage frm = new jalmeDor.Pe.Device.Gui.frmDeviceDicManage())
                {
                    frm.Show();
                    DataGridView dgv = (DataGridView)frm.Controls.Find("dgDeviceInfos", true)[0];
                    dgv.Sort(dgv.Columns["colDeviceName"], System.ComponentModel.ListSortDirection.Descending);
                    dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["colDeviceName"].Value.ToString() == objChosen.m_strDevicename).Cells["colDeviceName"];
                    Assert.Equal("删除成功！", ((jalmeDor.Pe.Device.Gui.clsController_DeviceDicManage)frm.objController).m_strDeleteDeviceInfos());
                }
                DataTable dtbDevices;
                objDomain.m_lngQueryyAllDeviceInfos(out dtbDevices);
                Assert.Equal(new[] { objFirst.m_strId }, dtbDevices.Rows.Cast<DataRow>().Select(r => r["id_vchr"].ToString()).Where(s => s == objFirst.m_strId || s == objChosen.m_strId).ToArray());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_deviceinfo where id_vchr in (?, ?)", objFirst.m_strId, objChosen.m_strId);
            }
        }

        [Fact]
        public void PeConclusionIsAddedUnderItsCategoryRenamedAndDeleted()
        {
            // 326's 体检疾病字典: a new conclusion takes a fresh code and is listed under its category; renaming keeps its code; deleting removes it.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Dict.Project.Gui.clsDcl_PEDisease objDcl = new jalmeDor.Pe.Dict.Project.Gui.clsDcl_PEDisease();
            clsPEDiseaseAudittion_VO objDea = new clsPEDiseaseAudittion_VO { m_strDeaCode = objDcl.m_strGetMaxDeaCode(), m_strDeaName = "贫血", m_strCategoryID = "00", m_intStatus = 1 };
            Assert.True(objDcl.m_lngAddNew(objDea) > 0);
            objDea.m_strDeaName = "轻度贫血";
            Assert.True(objDcl.m_lngUpdate(objDea, objDea.m_strDeaCode) > 0);
            clsPEDiseaseAudittion_VO[] objDeas;
            objDcl.m_lngGetDiseaselist(out objDeas);
            Assert.Equal(new[] { "轻度贫血", "项目异常" }, objDeas.Where(d => d.m_strDeaCode == objDea.m_strDeaCode).Select(d => new[] { d.m_strDeaName, d.m_strCategoryName }).Single());
            Assert.True(objDcl.m_lngDelete(objDea.m_strDeaCode) > 0);
            Assert.True(objDcl.m_lngUpdate(objDea, objDea.m_strDeaCode) <= 0);
        }

        [Fact]
        public void PeSuggestionTakesTheNextCodeAndIsCountedWhileAConclusionUsesIt()
        {
            // 326's 疾病建议字典: a new suggestion is numbered one after the largest code; the screen asks again before deleting one a
            // conclusion uses (the count in row 0, column 0); an edit keeps the code; deleting removes it.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Dict.Report.Gui.clsDcl_PESuggestion objDcl = new jalmeDor.Pe.Dict.Report.Gui.clsDcl_PESuggestion();
            clsPEDiseaseSuggestion_VO objSgt = new clsPEDiseaseSuggestion_VO { m_strDeaSuggestionCode = objDcl.m_strGetSgtcode(), m_strDeaSuggestion = "多饮水, 三月后复查", m_intStatus = 1 };
            Assert.True(objDcl.lngAddNew(objSgt) > 0);
            Assert.Equal((long.Parse(objSgt.m_strDeaSuggestionCode) + 1).ToString().PadLeft(6, '0'), objDcl.m_strGetSgtcode());
            jalmeDor.Pe.Dict.Project.Gui.clsDcl_PEDisease objDea = new jalmeDor.Pe.Dict.Project.Gui.clsDcl_PEDisease();
            clsPEDiseaseAudittion_VO objUsing = new clsPEDiseaseAudittion_VO { m_strDeaCode = objDea.m_strGetMaxDeaCode(), m_strDeaName = "肾结石", m_strCategoryID = "00", m_strDeaSuggestioncode = objSgt.m_strDeaSuggestionCode, m_intStatus = 1 };
            Assert.True(objDea.m_lngAddNew(objUsing) > 0);
            DataTable dtbInUse = null;
            objDcl.m_GetSuggestionInUse(objSgt.m_strDeaSuggestionCode, ref dtbInUse);
            Assert.Equal(1, Convert.ToInt32(dtbInUse.Rows[0][0]));
            objSgt.m_strDeaSuggestion = "多饮水, 一月后复查";
            objSgt.m_intStatus = 0;
            Assert.True(objDcl.lngUpdate(objSgt) > 0);
            DataRow drSgt = objDcl.m_dtbGetSuggestion().Rows.Cast<DataRow>().Single(r => r[0].ToString() == objSgt.m_strDeaSuggestionCode);
            Assert.Equal(new[] { "多饮水, 一月后复查", "0" }, new[] { drSgt[1].ToString(), drSgt[2].ToString() });
            Assert.True(objDea.m_lngDelete(objUsing.m_strDeaCode) > 0);
            Assert.True(objDcl.m_lngDelete(objSgt.m_strDeaSuggestionCode) > 0);
            Assert.True(objDcl.lngUpdate(objSgt) <= 0);
        }

        [Fact]
        public void PeConclusionTemplateMayChangeItsCodeOnEditAndIsDeleted()
        {
            // 326's 结论模板: the old code is the key of an edit, so the code itself may change; deleting removes the template.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Dict.Report.Gui.clsDcl_ResultTemplate objDcl = new jalmeDor.Pe.Dict.Report.Gui.clsDcl_ResultTemplate();
            objDcl.m_lngDeleteData("0901");
            objDcl.m_lngDeleteData("0902");
            clsResultTemplate_VO objCt = new clsResultTemplate_VO { m_strCtcode = "0901", m_strCtname = "正常", m_strCtcontent = "未见异常。" };
            Assert.True(objDcl.m_lngAddData(objCt) > 0);
            clsResultTemplate_VO objEdit = new clsResultTemplate_VO { m_strCtcode = "0902", m_strCtname = "大致正常", m_strCtcontent = "未见明显异常。" };
            Assert.True(objDcl.m_lngUpdata(objEdit, "0901") > 0);
            clsResultTemplate_VO[] objCts;
            objDcl.m_lngGetData(out objCts);
            Assert.DoesNotContain(objCts, c => c.m_strCtcode == "0901");
            Assert.Equal(new[] { "大致正常", "未见明显异常。" }, objCts.Where(c => c.m_strCtcode == "0902").Select(c => new[] { c.m_strCtname, c.m_strCtcontent }).Single());
            Assert.True(objDcl.m_lngDeleteData("0902") > 0);
            Assert.True(objDcl.m_lngUpdata(objEdit, "0902") <= 0);
        }

        [Fact]
        public void PeReportDefinitionIsSavedEditedUnderItsOldNumberAndDeleted()
        {
            // 326's 体检报告定义: a definition is saved with its status (the combo's index, 1 开启); an edit is keyed by the old
            // number, so the number may change; deleting removes it.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Dict.Report.Gui.clsDcl_DefReportItem objDcl = new jalmeDor.Pe.Dict.Report.Gui.clsDcl_DefReportItem();
            objDcl.m_lngDelete("000901");
            objDcl.m_lngDelete("000902");
            Assert.True(objDcl.m_lngAddReportDef(new clsPEReport_VO { m_strReportID = "000901", m_strReportName = "个人报告", m_strReportObj = "rptPersonal", m_intStatus = 1 }) > 0);
            clsPEReport_VO objEdit = new clsPEReport_VO { m_strReportID = "000902", m_strReportName = "个人报告单", m_strReportObj = "rptPersonal", m_intStatus = 0 };
            Assert.True(objDcl.m_lngUpdateData("000901", objEdit) > 0);
            clsPEReport_VO[] objReports;
            objDcl.m_lngGetReportDef(out objReports);
            Assert.DoesNotContain(objReports, r => r.m_strReportID == "000901");
            Assert.Equal(new object[] { "个人报告单", 0 }, objReports.Where(r => r.m_strReportID == "000902").Select(r => new object[] { r.m_strReportName, r.m_intStatus }).Single());
            Assert.True(objDcl.m_lngDelete("000902") > 0);
            Assert.True(objDcl.m_lngUpdateData("000902", objEdit) <= 0);
        }

        [Fact]
        public void PeFormulaTakesTheNextNumberAndKeepsItsItemsUnderAChangedCode()
        {
            // 326's 诊断公式维护: 新增 shows the next f_ number; a saved formula is listed with its conclusion; an edit keyed by the old
            // code may change the code, and the items the formula uses follow it; deleting removes formula and items.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Dict.Report.Gui.clsDcl_Formula objDcl = new jalmeDor.Pe.Dict.Report.Gui.clsDcl_Formula();
            string strCode;
            objDcl.m_lngGetNewFormulaNO(out strCode);
            Assert.StartsWith("f_", strCode);
            clsPEFormula_VO objFormula = new clsPEFormula_VO { m_strFormulaCode = strCode, m_strFormulaName = "血红蛋白偏低", m_strFoumulaContent = "1=1", m_strDeaCode = "", m_intStatus = 1 };
            Assert.True(objDcl.m_lngAddFormula(objFormula, new System.Collections.ArrayList { "I002" }) > 0);
            string strNext;
            objDcl.m_lngGetNewFormulaNO(out strNext);
            Assert.Equal("f_" + (int.Parse(strCode.Substring(2)) + 1), strNext);
            objFormula.m_strFormulaCode = strNext;
            objFormula.m_strFormulaName = "贫血";
            Assert.True(objDcl.m_lngUpdateFormula(objFormula, new System.Collections.ArrayList { "I002" }, strCode) > 0);
            clsItem_VO[] objItems;
            clsPEFormula_VO[] objFormulas;
            DataTable dtbDisease;
            objDcl.m_lngGetItemsAndFormulas(out objItems, out objFormulas, out dtbDisease);
            Assert.DoesNotContain(objFormulas, f => f.m_strFormulaCode == strCode);
            Assert.Equal("贫血", objFormulas.Single(f => f.m_strFormulaCode == strNext).m_strFormulaName);
            DataTable dtbEntries;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select itemid_chr from t_pe_formula_entry where forcode_vchr in (?, ?)", out dtbEntries, strCode, strNext);
            Assert.Equal(new[] { "I002" }, dtbEntries.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            Assert.True(objDcl.m_lngDelFormula(strNext) > 0);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select itemid_chr from t_pe_formula_entry where forcode_vchr = ?", out dtbEntries, strNext);
            Assert.Equal(0, dtbEntries.Rows.Count);
        }

        [Fact]
        public void PeUnitHoldsTheGroupsChosenByNameAndOffersTheRest()
        {
            // 325's 体检单元维护: a unit is stored under its code padded to three digits with the groups chosen by name; the groups it
            // lacks are offered; an edit replaces its groups; deleting removes the unit and its groups.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Dict.Project.Gui.clsDcl_UintItem objDcl = new jalmeDor.Pe.Dict.Project.Gui.clsDcl_UintItem();
            objDcl.m_lngDelItemUnit("091");
            clsUnitItem_VO objUnit = new clsUnitItem_VO { m_strUnitcode = "091", m_strUnitname = "血液检查", m_decPrice = 25m, m_strFeeclass = "", m_strNote = "", m_intClass = 0, m_intInstflag = 1, m_intDisporder = 1 };
            objDcl.m_lngAddItemUnit(objUnit);
            objDcl.m_lngAddItemEntry(new clsUnitEntry_VO { m_strUnitcode = "91", m_strGroupname = "血常规", m_intFlag = 1 });
            clsUnitEntry_VO[] objEntries;
            objDcl.m_lngGetItemGroup(out objEntries, "091");
            Assert.Equal(new[] { "G001" }, objEntries.Select(e => e.m_strGroupcode).ToArray());
            string[] strOffered;
            objDcl.m_lngGroupNotSelect(out strOffered, "091");
            Assert.Contains("内科", strOffered);
            Assert.DoesNotContain("血常规", strOffered);
            objUnit.m_strUnitname = "血液与内科";
            objDcl.m_lngUpdataItemUnit(objUnit, "091");
            objDcl.m_lngDelAllEntry("091");
            objDcl.m_lngAddItemEntry(new clsUnitEntry_VO { m_strUnitcode = "091", m_strGroupname = "内科", m_intFlag = 1 });
            objDcl.m_lngGetItemGroup(out objEntries, "091");
            Assert.Equal(new[] { "内科" }, objEntries.Select(e => e.m_strGroupname).ToArray());
            clsUnitItem_VO[] objUnits;
            objDcl.m_lngGetItemUnit(out objUnits);
            Assert.Equal(new object[] { "血液与内科", 25m, 1 }, objUnits.Where(u => u.m_strUnitcode == "091").Select(u => new object[] { u.m_strUnitname, u.m_decPrice, u.m_intInstflag }).Single());
            objDcl.m_lngDelItemUnit("091");
            objDcl.m_lngGetItemUnit(out objUnits);
            Assert.DoesNotContain(objUnits, u => u.m_strUnitcode == "091");
            objDcl.m_lngGetItemGroup(out objEntries, "091");
            Assert.Empty(objEntries);
        }

        [Fact]
        public void UltrasoundRequestIsListedReportedCommittedAndAuditedThenLeavesTheList()
        {
            // 349's 超声工作站: a charged abdominal request is on today's request list (the service dates its window with the culture's
            // short date, which the database reads as yyyy-mm-dd: a Chinese culture, as the program runs) and a click reads it back
            // by its number; its report is written (the request leaves the list), submitted (1) and audited (2).
            s_mthLoginAsAdmin();
            string strApplyID = "8" + DateTime.Now.Ticks.ToString().Substring(8);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into ar_common_apply (applyid, applydate, name, sex, age, cardno, diagnosepart, deleted,
  typeid, submitted, status_int, deptid_chr, doctorid_chr, doctorname, hjalririaid_chr) values (?, sysdate, '钱七', '女', '30岁', '0000039003', '双肾', 0, '3', 1, 0,
  '0000101', '0000001', '系统管理员', '0000001')", strApplyID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_attachrelation (attarelaid_chr, hjalririaid_chr, sysfrom_int, attachtype_int,
  attachid_vchr, status_int, diagnosepart_vchr) values (?, '0000001', 1, 1, ?, 1, '双肾')", strApplyID, strApplyID);
            try
            {
                jalmeDor.Ris.Opr.US.Gui.clsDomain_BultrasoundWorkStation objDomain = new jalmeDor.Ris.Opr.US.Gui.clsDomain_BultrasoundWorkStation();
                Assert.Equal(new[] { "钱七", "双肾" }, s_lstUltrasoundRequests(objDomain).Where(a => a.m_strApplyID == strApplyID).Select(a => new[] { a.m_strName, a.m_strDiagnosepart }).Single());
                System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsBultraSoundApplyVO> lstApply;
                objDomain.m_lngGetApplyDataByApplyID("3, 4", strApplyID, out lstApply);
                Assert.Equal("0000039003", lstApply.Single().m_strCardNo);

                jalmeDor.Ris.ValueObject.clsUltraSoundReport objReport = new jalmeDor.Ris.ValueObject.clsUltraSoundReport
                {
                    m_strPatientName = "钱七", m_strSex = "女", m_strAge = "30", m_strPatientCardID = "0000039003", m_strCheckPart = "双肾", m_strApplyID = strApplyID,
                    m_strDeptID = "0000101", m_strDepName = "内科", m_strApplyDoctorID = "0000001", m_strApplyDoctor = "系统管理员",
                    m_dtmCheckDate = DateTime.Now, m_dtmApplyDate = DateTime.Now, m_strUltrasoundFindings = "双肾大小形态正常。"
                };
                string strReportID;
                Assert.True(objDomain.m_lngCreateNewReport(new System.Collections.Generic.List<string> { strApplyID }, objReport, out strReportID) > 0);
                Assert.DoesNotContain(s_lstUltrasoundRequests(objDomain), a => a.m_strApplyID == strApplyID);
                Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationSvc>().m_lngCommit(strReportID, "0000001") > 0);
                Assert.True(objDomain.m_lngAuditBSReport(strReportID) > 0);
                System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> lstReport;
                objDomain.m_lngGetReportInfoByRptID(strReportID, out lstReport);
                Assert.Equal(new object[] { 2, "双肾大小形态正常。", strApplyID }, lstReport.Select(r => new object[] { r.m_intStatus, r.m_strUltrasoundFindings, r.m_strApplyID }).Single());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ris_us_report where applyid_chr = ?", strApplyID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_attachrelation where attachid_vchr = ?", strApplyID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_common_apply where applyid = ?", strApplyID);
            }
        }

        [Fact]
        public void UltrasoundRegistrationIsCancelledWhileUncommittedAndItsRequestListedAgain()
        {
            // 349's 取消登记: a registered (uncommitted) report is cancelled by its 超声号, its request is listed again; a second cancel finds
            // nothing to cancel and says why.
            s_mthLoginAsAdmin();
            string strApplyID = "7" + DateTime.Now.Ticks.ToString().Substring(8);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into ar_common_apply (applyid, applydate, name, sex, age, cardno, diagnosepart, deleted,
  typeid, submitted, status_int, deptid_chr, doctorid_chr, doctorname, hjalririaid_chr) values (?, sysdate, '孙八', '男', '40岁', '0000039003', '肝胆', 0, '3', 1, 0,
  '0000101', '0000001', '系统管理员', '0000001')", strApplyID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_attachrelation (attarelaid_chr, hjalririaid_chr, sysfrom_int, attachtype_int,
  attachid_vchr, status_int, diagnosepart_vchr) values (?, '0000001', 1, 1, ?, 1, '肝胆')", strApplyID, strApplyID);
            jalmeDor.Ris.Opr.US.Gui.clsDomain_BultrasoundWorkStation objDomain = new jalmeDor.Ris.Opr.US.Gui.clsDomain_BultrasoundWorkStation();
            string strReportID;
            Assert.True(objDomain.m_lngCreateNewReport(new System.Collections.Generic.List<string> { strApplyID }, new jalmeDor.Ris.ValueObject.clsUltraSoundReport
            {
                m_strPatientName = "孙八", m_strPatientCardID = "0000039003", m_strCheckPart = "肝胆", m_strApplyID = strApplyID, m_dtmCheckDate = DateTime.Now
            }, out strReportID) > 0);
            Assert.DoesNotContain(s_lstUltrasoundRequests(objDomain), a => a.m_strApplyID == strApplyID);
            System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> lstReport;
            objDomain.m_lngGetReportInfoByRptID(strReportID, out lstReport);
            string strOtherID = lstReport.Single().m_strOtherID, strMsg;
            DataTable dtbCancelled;
            Assert.True(objDomain.m_lngCancelRegister(strOtherID, false, out strMsg, out dtbCancelled) > 0);
            Assert.Equal(strOtherID + " " + strApplyID, dtbCancelled.Rows.Cast<DataRow>().Single()["otherid_chr"] + " " + dtbCancelled.Rows[0]["applyid_chr"]);
            Assert.Contains(s_lstUltrasoundRequests(objDomain), a => a.m_strApplyID == strApplyID);
            Assert.True(objDomain.m_lngCancelRegister(strOtherID, false, out strMsg, out dtbCancelled) < 0);
            Assert.NotEqual("", strMsg);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ris_us_report where applyid_chr = ?", strApplyID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_attachrelation where attachid_vchr = ?", strApplyID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_common_apply where applyid = ?", strApplyID);
        }

        [Fact]
        public void UltrasoundRequestWithoutCardIsListedOnceBesideTheDaysLaterRequest()
        {
            // 349's 申请单列表: a request without a card number, made before another request of the day, takes one row, and the
            // later request with a card keeps its one row too.
            s_mthLoginAsAdmin();
            string strStamp = DateTime.Now.Ticks.ToString().Substring(8), strNoCard = "6" + strStamp + "1", strWithCard = "6" + strStamp + "2";
            DateTime dtmNow = DateTime.Now;
            foreach (object[] arrApply in new[] { new object[] { strNoCard, dtmNow.AddSeconds(-30), null }, new object[] { strWithCard, dtmNow, "0000039003" } })
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into ar_common_apply (applyid, applydate, name, sex, age, cardno, diagnosepart, deleted,
  typeid, submitted, status_int, deptid_chr, doctorid_chr, doctorname, hjalririaid_chr) values (?, ?, '周九', '男', '35岁', ?, '肝胆', 0, '3', 1, 0,
  '0000101', '0000001', '系统管理员', '0000001')", arrApply[0], arrApply[1], arrApply[2]);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_attachrelation (attarelaid_chr, hjalririaid_chr, sysfrom_int, attachtype_int,
  attachid_vchr, status_int, diagnosepart_vchr) values (?, '0000001', 1, 1, ?, 1, '肝胆')", arrApply[0], arrApply[0]);
            }
            System.Globalization.CultureInfo objCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
                using (frmBultrasoundWorkStation_SZ frm = new frmBultrasoundWorkStation_SZ())
                {
                    ListViewItem[] arrRows;
                    ((clsCtlBultrasoundWorkStation_SZ)frm.objController).m_mthGetApplyList(out arrRows);
                    Assert.Equal(new[] { 1, 1 }, new[] { strNoCard, strWithCard }.Select(s => arrRows.Count(r => r.Name == s)).ToArray());

                    // 申请单查询: what is typed in 姓名/卡号 is a name or a card number, and finds the requests that have it.
                    const System.Reflection.BindingFlags c_enmInternal = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    typeof(frmBultrasoundWorkStation_SZ).GetField("m_strBSTypeID", c_enmInternal).SetValue(frm, "3, 4");
                    using (frmQueryApplyList_SZ frmQuery = new frmQueryApplyList_SZ())
                    {
                        frmQuery.m_mthSetParentForm(frm);
                        foreach (string strTyped in new[] { "周九", "0000039003" })
                        {
                            ((Control)typeof(frmQueryApplyList_SZ).GetField("m_txtFilter", c_enmInternal).GetValue(frmQuery)).Text = strTyped;
                            typeof(frmQueryApplyList_SZ).GetMethod("m_mthQuery", c_enmInternal).Invoke(frmQuery, null);
                            Assert.Equal(strTyped == "周九" ? new[] { strNoCard, strWithCard } : new[] { strWithCard },
                                ((ListView)typeof(frmQueryApplyList_SZ).GetField("m_lsvApply", c_enmInternal).GetValue(frmQuery)).Items.Cast<ListViewItem>()
                                .Select(r => r.Text).Where(s => s == strNoCard || s == strWithCard).OrderBy(s => s).ToArray());
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = objCulture;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_attachrelation where attachid_vchr in (?, ?)", strNoCard, strWithCard);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_common_apply where applyid in (?, ?)", strNoCard, strWithCard);
            }
        }

        private static System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsBultraSoundApplyVO> s_lstUltrasoundRequests(jalmeDor.Ris.Opr.US.Gui.clsDomain_BultrasoundWorkStation p_objDomain)
        {
            System.Globalization.CultureInfo objCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsBultraSoundApplyVO> lstApply;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
                string strUnPay, strReturn;
                p_objDomain.m_mthGetBultraSoundApplyList("3, 4", out strUnPay, out strReturn, DateTime.Now.ToShortDateString(), "0000001", out lstApply);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = objCulture;
            }
            return lstApply ?? new System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsBultraSoundApplyVO>();
        }

        [Fact]
        public void PeItemLisMappingIsListedWithBothNamesUntilDeleted()
        {
            // 324's 体检项目与检验参数对照: the item list gives the department in its fourth column (the mapping row reads it there); a mapping
            // is listed with the PE item's and the LIS parameter's names until it is deleted.
            s_mthLoginAsAdmin();
            clsDcl_DefListItem objDcl = new clsDcl_DefListItem();
            DataTable dtbItems = null, dtbChecks = null, dtbMapped = null;
            objDcl.m_lngGetTableItemlist("", ref dtbItems);
            Assert.Equal("内科", dtbItems.Rows.Cast<DataRow>().First(r => r["itemid_chr"].ToString() == "I002")[3].ToString());
            objDcl.m_lngGetTableCheckList(ref dtbChecks);
            string strLisID = dtbChecks.Rows[0]["check_item_id_chr"].ToString();
            clsPEDeflisitem_VO objMap = new clsPEDeflisitem_VO { peitemid_chr = "I002", lisitemid_vchr = strLisID };
            objDcl.m_lngDelDefLisItem(objMap);
            Assert.True(objDcl.m_lngAddDefLisItem(objMap) > 0);
            objDcl.m_lngGetTableDefLisItem(ref dtbMapped);
            DataRow drMap = dtbMapped.Rows.Cast<DataRow>().Single(r => r["peitemid_chr"].ToString() == "I002" && r["lisitemid_vchr"].ToString() == strLisID);
            Assert.Equal(new[] { "血红蛋白", dtbChecks.Rows[0]["check_item_name_vchr"].ToString() }, new[] { drMap["peitemname_vchr"].ToString(), drMap["lisitemname_vchr"].ToString() });
            Assert.True(objDcl.m_lngDelDefLisItem(objMap) > 0);
            objDcl.m_lngGetTableDefLisItem(ref dtbMapped);
            Assert.DoesNotContain(dtbMapped.Rows.Cast<DataRow>(), r => r["peitemid_chr"].ToString() == "I002" && r["lisitemid_vchr"].ToString() == strLisID);
        }

        [Fact]
        public void PeUsualResultsAreNumberedAfterTheItemsLargestAndReadBack()
        {
            // 326's 项目常见结果维护: the screen numbers a new usual result one after the item's largest number (none yet: empty); saved results
            // are read back, an edit may renumber one, and deleting removes it.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Dict.Report.Gui.clsDcl_ItemResult objDcl = new jalmeDor.Pe.Dict.Report.Gui.clsDcl_ItemResult();
            string strItem = "R" + DateTime.Now.Ticks.ToString().Substring(10, 8), strSerNo;
            clsItemResult_VO objResult = new clsItemResult_VO { m_strItemid_chr = strItem, m_intSerno_int = 1, m_intDisporder_int = 1, m_intStatus = 1, m_strRestag_vchr = "未见异常", m_strAbnormal = "0" };
            objDcl.m_GetSerNo(objResult, out strSerNo);
            Assert.Equal("", strSerNo);
            Assert.True(objDcl.m_lngInsertResult(objResult) > 0);
            objDcl.m_GetSerNo(objResult, out strSerNo);
            Assert.Equal("1", strSerNo);
            objResult.m_intSerno_int = 5;
            objResult.m_strRestag_vchr = "心肺未见异常";
            Assert.True(objDcl.m_lngUpdateResult(objResult, 1) > 0);
            clsItemResult_VO[] objResults;
            objDcl.m_GetResult(strItem, out objResults);
            Assert.Equal("5 心肺未见异常", objResults.Single().m_intSerno_int + " " + objResults.Single().m_strRestag_vchr);
            Assert.True(objDcl.m_DeleteResult(objResult) > 0);
            objDcl.m_GetResult(strItem, out objResults);
            Assert.Empty(objResults);
        }

        [Fact]
        public void PeGatherFindsTheExamineesRecordsByCardOrNumberAndReadsTheirResults()
        {
            // 327's 个人体检汇总 (through its middle tier, as its internal domain method calls it): the examinee's examinations are found by card
            // number (type 1) or 体检号 (type 0), and the first one's results are read with their units for the report.
            s_mthLoginAsAdmin();
            global::Pe.Rpt.Svc.Inf_clsPE_GetPatientReport_Svc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPE_GetPatientReport_Svc>();
            DataTable dtbByCard, dtbByNumber, dtbNone;
            objSvc.m_mthGetProperRecord(1, "0000039001", out dtbByCard, "0000001");
            objSvc.m_mthGetProperRecord(0, "202612150001", out dtbByNumber, "0000001");
            objSvc.m_mthGetProperRecord(0, "0000039001", out dtbNone, "0000001");
            Assert.Equal("202612150001 李四", dtbByCard.Rows[0]["regno_chr"] + " " + dtbByCard.Rows[0]["lastname_vchr"]);
            Assert.Equal(dtbByCard.Rows.Count, dtbByNumber.Rows.Count);
            Assert.Empty(dtbNone.Rows.Cast<DataRow>());
            DataTable dtbResult = new DataTable(), dtbSummary = new DataTable(), dtbPerson = new DataTable();
            Assert.True(new clsDcl_PersonGatherReport().m_lngGetReportByRegNo("202612150001", ref dtbResult, ref dtbSummary, ref dtbPerson, "") > 0);
            Assert.Equal("10^9/L", dtbResult.Rows.Cast<DataRow>().Single(r => r["itemname_vchr"].ToString() == "白细胞计数")["itemunit_vchr"].ToString());
        }

        [Fact]
        public void PeSeriesListsTheItemsOfTheGroupsAddedToItOnce()
        {
            // 325's 体检套餐一览 and its 明细设置: a group added to a series lists its items under its department; the same group is refused
            // a second time; removing it empties the series.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Dict.Project.Gui.clsDcl_Itemseries objDcl = new jalmeDor.Pe.Dict.Project.Gui.clsDcl_Itemseries();
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_pe_itemseries (sercode_chr, hjalririaid_chr, sername_vchr, classcode_chr)
  values ('S942', '0000001', '测试套餐', '4') on conflict do nothing");
            clsItemseries_entry_VO objEntry = new clsItemseries_entry_VO { m_strClasscode_chr = "4", m_strSercode_chr = "S942", m_strGroupcode_chr = "G001" };
            objDcl.m_DeleteItemseries_entry(objEntry, 0, "1");
            Assert.Equal(1, objDcl.m_lngCheckGroupcode("S942", "G001", 0));
            Assert.True(objDcl.m_SaveItemseries_entry(objEntry, 0, "1") > 0);
            Assert.Equal(-2, objDcl.m_lngCheckGroupcode("S942", "G001", 0));
            DataTable dtbItems;
            objDcl.m_lngGetTable(new clsItemSeries_VO { str_ClaassCode = "4", str_SerCode = "S942" }, 1, out dtbItems);
            Assert.Equal(new[] { "内科|血常规|白细胞计数", "内科|血常规|血红蛋白" },
                dtbItems.Rows.Cast<DataRow>().Select(r => r["UNITNAME_VCHR"] + "|" + r["GROUPNAME_VCHR"] + "|" + r["ITEMNAME_VCHR"]).ToArray());
            objDcl.m_DeleteItemseries_entry(objEntry, 0, "1");
            objDcl.m_lngGetTable(new clsItemSeries_VO { str_ClaassCode = "4", str_SerCode = "S942" }, 1, out dtbItems);
            Assert.Empty(dtbItems.Rows);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_itemseries where sercode_chr = 'S942' and hjalririaid_chr = '0000001'");
        }

        [Fact]
        public void PeUnitReportsCountTheExamineesDiseasesAndAgesOfTheRange()
        {
            // 327's 体检 group reports (参检人员年龄分布, 异常检出, 疾病信息): the seeded examinee of 示范单位 (男, 56岁, 白细胞增多) registered
            // on 2026-12-15 is counted in the range that holds that day and in no other.
            s_mthLoginAsAdmin();
            string strBeg = new DateTime(2026, 12, 1).ToShortDateString() + " 00:00:00", strEnd = new DateTime(2026, 12, 31).ToShortDateString() + " 23:59:59";
            DataTable dtbResult;
            Assert.True(new clsDcl_PatientAgeDistribution().m_lngGetPatientAgeDistribution("E001", strBeg, strEnd, out dtbResult) > 0);
            DataTable dtbAges = new clsCtl_PatientAgeDistribution().m_dtbSetPatientAgeDistributionTable(dtbResult);
            Assert.Equal("1", dtbAges.Rows.Cast<DataRow>().Single(r => r["年龄段"].ToString() == "50∽59岁")["男性人数"].ToString());
            Assert.True(new clsDcl_PatientAbnormity().m_lngGetPatientAbnormity("E001", strBeg, strEnd, out dtbResult) > 0);
            DataRow drAbnormity = new clsCtl_PatientAbnormity().m_dtbSetPatientAgeDistributionTable(dtbResult).Rows.Cast<DataRow>().Single(r => r["疾病名称"].ToString() == "白细胞增多");
            Assert.Equal(new[] { "1", "0", "1" }, new[] { drAbnormity["男性人数"].ToString(), drAbnormity["女性人数"].ToString(), drAbnormity["合计人数"].ToString() });
            Assert.True(new clsDcl_PatientDiseaseList().m_lngGetPatientDiseaseList("E001", strBeg, strEnd, out dtbResult) > 0);
            DataRow drDisease = new clsCtl_PatientDiseaseList().m_dtbSetPatientAgeDistributionTable(dtbResult).Rows.Cast<DataRow>().Single(r => r["体检号"].ToString() == "202612150001");
            Assert.Equal("李四|白细胞增多|复查血常规", drDisease["姓名"] + "|" + drDisease["体检疾病"] + "|" + drDisease["疾病建议"]);
            new clsDcl_PatientDiseaseList().m_lngGetPatientDiseaseList("E001", new DateTime(2026, 11, 1).ToShortDateString() + " 00:00:00",
                new DateTime(2026, 11, 30).ToShortDateString() + " 23:59:59", out dtbResult);
            Assert.DoesNotContain(dtbResult.Rows.Cast<DataRow>(), r => r["regno_chr"].ToString() == "202612150001");
        }

        [Fact]
        public void PeRegisterRecordAndDiseaseSummaryListTheUnitsExamineesByRegistrar()
        {
            // 327's 体检情况登记表 and 体检疾患名单汇总统计: the seeded examinee of 示范单位 is listed with his registrar, and only under him;
            // the unit's examinees are counted by sex and its diseases by examinee.
            s_mthLoginAsAdmin();
            string strBeg = new DateTime(2026, 12, 1).ToShortDateString() + " 00:00:00", strEnd = new DateTime(2026, 12, 31).ToShortDateString() + " 23:59:59";
            clsDcl_Report objDcl = new clsDcl_Report();
            DataTable dtbResult;
            Assert.True(objDcl.m_lngGetPersonalRecord(out dtbResult, strBeg, strEnd, "E001", "") > 0);
            Assert.Equal("李四|系统管理员", dtbResult.Rows.Cast<DataRow>().Where(r => r["regno_chr"].ToString() == "202612150001").Select(r => r["lastname_vchr"] + "|" + r["doctorname"]).Single());
            objDcl.m_lngGetPersonalRecord(out dtbResult, strBeg, strEnd, "E001", "0000002");
            Assert.DoesNotContain(dtbResult.Rows.Cast<DataRow>(), r => r["regno_chr"].ToString() == "202612150001");
            objDcl.m_lngGetEntInfo(out dtbResult, strBeg, strEnd, "E001");
            Assert.True(Convert.ToInt32(dtbResult.Rows.Cast<DataRow>().Single(r => r["sex_chr"].ToString() == "男")["num"]) >= 1);
            objDcl.m_lngGetDisease(out dtbResult, strBeg, strEnd, "E001");
            Assert.True(Convert.ToInt32(dtbResult.Rows.Cast<DataRow>().Single(r => r["deaname_vchr"].ToString() == "白细胞增多")["num"]) >= 1);
        }

        [Fact]
        public void PeDiseaseStatisticsCountTheSickByWorkTypeDiseaseAndExaminationClass()
        {
            // 327's 体检疾病统计, 单病种统计, 工种疾病统计 and 招工体检人员统计: the seeded examinee of 示范单位 (行政, 白细胞增多, registered for
            // the 门诊体检 series) is counted under his work type, his disease and his series' class; a disease he lacks counts nobody.
            s_mthLoginAsAdmin();
            string strBeg = new DateTime(2026, 12, 1).ToShortDateString() + " 00:00:00", strEnd = new DateTime(2026, 12, 31).ToShortDateString() + " 23:59:59";
            clsDcl_DiseaseStatistics objDcl = new clsDcl_DiseaseStatistics();
            DataTable dtbResult;
            Assert.True(objDcl.m_lngGetDiseaseStatistics("E001", strBeg, strEnd, out dtbResult) > 0);
            Assert.True(Convert.ToInt32(dtbResult.Rows.Cast<DataRow>().Single(r => r["wtname_vchr"].ToString() == "行政")["count"]) >= 1);
            objDcl.m_lngGetSingleDeaSta("E001", "000101", strBeg, strEnd, out dtbResult);
            Assert.True(Convert.ToInt32(dtbResult.Rows.Cast<DataRow>().Single(r => r["wtname_vchr"].ToString() == "行政")["count"]) >= 1);
            objDcl.m_lngGetSingleDeaSta("E001", "no such disease", strBeg, strEnd, out dtbResult);
            Assert.Empty(dtbResult.Rows);
            clsDcl_DiseaseStaSingleWork objWork = new clsDcl_DiseaseStaSingleWork();
            objWork.m_lngGetWorktypeDeaTable("E001", "W001", strBeg, strEnd, out dtbResult);
            Assert.Contains(dtbResult.Rows.Cast<DataRow>(), r => r["deaname_vchr"].ToString() == "白细胞增多");
            objWork.m_lngGetEntPyexamCount("E001", strBeg, strEnd, out dtbResult);
            Assert.True(Convert.ToInt32(dtbResult.Rows[0][0]) >= 1);
            new clsDcl_RecruitmentExam().m_lngGetDatatablePetypeCount("E001", strBeg, strEnd, out dtbResult);
            Assert.True(Convert.ToInt32(dtbResult.Rows.Cast<DataRow>().Single(r => r[0].ToString() == "门诊体检")["count"]) >= 1);
        }

        [Fact]
        public void UltrasoundWithoutCardRegistersARequestWhichItsRegisteredListNamesAndTheRequestListDrops()
        {
            // 351's 超声工作站(无采集卡): today's request is offered; saved as a registration (m_lngAddNew, as its controller saves) it is in
            // the registered list of today's reports under the patient's name, and the request list no longer offers it.
            s_mthLoginAsAdmin();
            string strApplyID = "7" + DateTime.Now.Ticks.ToString().Substring(8);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into ar_common_apply (applyid, applydate, name, sex, age, cardno, diagnosepart, deleted,
  typeid, submitted, status_int, deptid_chr, doctorid_chr, doctorname, hjalririaid_chr) values (?, sysdate, '李四', '男', '56岁', '0000039001', '甲状腺', 0, '3', 1, 0,
  '0000101', '0000001', '系统管理员', '0000001')", strApplyID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_attachrelation (attarelaid_chr, hjalririaid_chr, sysfrom_int, attachtype_int,
  attachid_vchr, status_int, diagnosepart_vchr) values (?, '0000001', 1, 1, ?, 1, '甲状腺')", strApplyID, strApplyID);
            jalmeDor.Ris.Opr.US.Gui.clsDomain_BultrasoundWorkStation objDomain = new jalmeDor.Ris.Opr.US.Gui.clsDomain_BultrasoundWorkStation();
            Assert.Contains(s_lstUltrasoundRequests(objDomain), a => a.m_strApplyID == strApplyID);
            jalmeDor.Ris.ValueObject.clsUltraSoundReport objReport = new jalmeDor.Ris.ValueObject.clsUltraSoundReport
            {
                m_strPatientName = "李四", m_strSex = "男", m_strAge = "56岁", m_strPatientCardID = "0000039001", m_strCheckPart = "甲状腺", m_strApplyID = strApplyID,
                m_strDeptID = "0000101", m_strDepName = "内科", m_strApplyDoctorID = "0000001", m_strApplyDoctor = "系统管理员", m_strSourceType = "门诊",
                m_dtmCheckDate = DateTime.Now, m_dtmApplyDate = DateTime.Now, m_dtmReportDate = DateTime.Now, m_strHjalririaID = "0000001"
            };
            string strReportID;
            Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationSvc>().m_lngAddNew(objReport, out strReportID) > 0);
            System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> lstReport;
            // the interface as 351 names it (WcfBiz's; another part declares one of the same name)
            Type typInf = Type.GetType("jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc, WcfBiz", true);
            object objSvc = typeof(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory).GetMethod("Create", Type.EmptyTypes).MakeGenericMethod(typInf).Invoke(null, null);
            object[] arrArgs = { "t.applydate_dat between ? and ? ", new System.Collections.Generic.List<object> { DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1) }, "0000001", null };
            typInf.GetMethod("m_lngGetReportList", new[] { typeof(string), typeof(System.Collections.Generic.List<object>), typeof(string),
                typeof(System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsUltraSoundReport>).MakeByRefType() }).Invoke(objSvc, arrArgs);
            lstReport = (System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsUltraSoundReport>)arrArgs[3];
            Assert.Equal("李四|门诊", lstReport.Where(r => r.m_strReportID == strReportID).Select(r => r.m_strPatientName + "|" + r.m_strSourceType).Single());
            Assert.DoesNotContain(s_lstUltrasoundRequests(objDomain), a => a.m_strApplyID == strApplyID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ris_us_report where applyid_chr = ?", strApplyID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_attachrelation where attachid_vchr = ?", strApplyID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_common_apply where applyid = ?", strApplyID);
        }

        [Fact]
        public void UltrasoundWithoutCardPrintsFindingsTallerThanAPageAndTheJobEnds()
        {
            // 351's 打印 (its PrintDocument's pages, drawn by the controller): findings longer than a page are drawn on the first page,
            // which holds nothing above them, the prompts go to a second page, and the job ends there.
            s_mthLoginAsAdmin();
            Type typForm = Type.GetType("jalmeDor.Ris.Opr.US_NoCaptor.Gui.frmBultrasoundWorkStation, Ris.Opr.US_NoCaptor.Gui", true);
            using (jalmeDor.Base.Gui.frmMDI_Child_Base frm = (jalmeDor.Base.Gui.frmMDI_Child_Base)Activator.CreateInstance(typForm))
            {
                const System.Reflection.BindingFlags c_enmInternal = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                ((Control)typForm.GetField("m_txtPatholoySaw", c_enmInternal).GetValue(frm)).Text = string.Join("\n", Enumerable.Repeat("肝脏大小形态正常，胆囊壁光滑。", 80));
                ((Control)typForm.GetField("m_txtPatholoyDiagnoses", c_enmInternal).GetValue(frm)).Text = "肝胆未见异常。";
                object objController = frm.objController;
                objController.GetType().GetMethod("m_mthInitialPrintData").Invoke(objController, null);
                int intPages = 0;
                bool blnMore;
                using (Bitmap bmp = new Bitmap(827, 1169))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    do
                    {
                        PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(40, 40, 747, 1089), new Rectangle(0, 0, 827, 1169), null);
                        objController.GetType().GetMethod("m_mthPrintPage").Invoke(objController, new object[] { e });
                        blnMore = e.HasMorePages;
                        intPages++;
                    } while (blnMore && intPages < 10);
                }
                objController.GetType().GetMethod("m_mthEndPrint").Invoke(objController, null);
                Assert.Equal(2, intPages);
            }
        }

        [Fact]
        public void EcgMachineIsListedUntilDeletedAndItsFilesAreFiledUnderThePatientOfTheirNumber()
        {
            // 348's 心电监听: a machine added is listed with its FTP folder, changed and, once deleted, no longer listed; an ECG file named
            // after a card number is filed under that card's patient, an unknown number finds nobody.
            s_mthLoginAsAdmin();
            jalmeDor.Ris.Opr.ECG.Gui.clsDomainController_RISDeviceInfoManage objDcl = new jalmeDor.Ris.Opr.ECG.Gui.clsDomainController_RISDeviceInfoManage();
            string strName = "ECG-" + DateTime.Now.Ticks;
            Assert.True(objDcl.m_lngAddNewDeviceFtpInfo(new jalmeDor.Ris.ValueObject.ECGDeviceFtpInfo { DeviceName = strName, FtpIp = "127.0.0.1", Port = "2121",
                LoginName = "ecg", Password = "ecg", Interval = 20 }) > 0);
            DataTable dtbDevice;
            objDcl.m_lngGetDeviceFtpInfos(out dtbDevice);
            DataRow drDevice = dtbDevice.Rows.Cast<DataRow>().Single(r => r["devicename_vchar"].ToString() == strName);
            Assert.Equal("127.0.0.1:2121:20", drDevice["FtpIp_vchr"] + ":" + drDevice["FtpPort_int"] + ":" + drDevice["ftpinterval_int"]);
            string strId = drDevice["Id_vchr"].ToString();
            objDcl.m_lngUpdateDeviceFtpInfo(strId, new jalmeDor.Ris.ValueObject.ECGDeviceFtpInfo { DeviceName = strName, FtpIp = "127.0.0.1", Port = "21",
                LoginName = "ecg", Password = "ecg", Interval = 30 });
            objDcl.m_lngGetDeviceFtpInfos(out dtbDevice);
            Assert.Equal("21", dtbDevice.Rows.Cast<DataRow>().Single(r => r["Id_vchr"].ToString() == strId)["ftpport_int"].ToString());
            string strPatientId;
            objDcl.m_lngFindPaitentId("0000039001", out strPatientId);
            Assert.Equal("0000039001", strPatientId);
            Assert.True(objDcl.m_lngAddPatientEcgFileInfo("0000039001_20261215100000.xml", strPatientId, new DateTime(2026, 12, 15, 10, 0, 0), "", strId, "<AnnotatedECG/>") > 0);
            objDcl.m_lngFindPaitentId("no such number", out strPatientId);
            Assert.True(string.IsNullOrEmpty(strPatientId));
            objDcl.m_lngDelDeviceFtpInfo(strId);
            objDcl.m_lngGetDeviceFtpInfos(out dtbDevice);
            Assert.DoesNotContain(dtbDevice.Rows.Cast<DataRow>(), r => r["Id_vchr"].ToString() == strId);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ris_ecg_patientfile where deviceinfoid_vchr = ?", strId);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ris_ecg_deviceftpinfo where id_vchr = ?", strId);
        }

        [Fact]
        public void PeUnitGroupTakesTheNextNumberKeepsItsChosenSeriesAndIsDeleted()
        {
            // 323's 单位分组 (frmEntGroup from 体检单位, through the middle tier its internal domain class calls): a new group of a unit takes the
            // next four-digit number and is listed under the unit with the unit's series; its chosen series are read back, replaced by an edit,
            // and the group is gone once deleted.
            s_mthLoginAsAdmin();
            global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc>();
            global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc>();
            string strUnit = "G" + DateTime.Now.Ticks.ToString().Substring(10, 6);
            objSvc.m_lngAddData(new clsEnt_VO { m_strEntCode = strUnit, m_strEntName = "分组单位" },
                new System.Collections.ArrayList { new clsEnt_Entry { m_strEntcode = strUnit, m_strSercode = "S001", m_intClasscode = 1 } }, "0000001");
            try
            {
                clsPEEntgroup_VO objGroup = new clsPEEntgroup_VO { m_strEntGroupname = "一组", m_strEntCode = strUnit, m_strDisporder = "1", m_intStatus = 1 };
                Assert.True(objSvc.m_lngAddEntGroup(ref objGroup, new System.Collections.ArrayList { new clsPEEntGroupEntry_VO { m_strClasscode = "1", m_strSercode = "S001" } }, "0000001") > 0);
                Assert.Matches("^[0-9]{4}$", objGroup.m_strEntGroupcode);
                clsPEEntgroup_VO[] objGroups;
                clsEnt_Entry[] objSeries;
                Assert.True(objQuery.m_lngGetEntGroup(out objGroups, out objSeries, strUnit, "0000001") > 0);
                Assert.Equal("一组", objGroups.Single().m_strEntGroupname);
                Assert.Equal("S001", objSeries.Single().m_strSercode);
                clsPEEntGroupEntry_VO[] objChosen;
                objQuery.m_lngGetGroupSeriesByCode(objGroup.m_strEntGroupcode, out objChosen, "0000001");
                Assert.Equal("1:S001", objChosen.Select(c => c.m_strClasscode + ":" + c.m_strSercode).Single());
                objGroup.m_strEntGroupname = "二组";
                objSvc.m_lngUpdateGroup(objGroup, new System.Collections.ArrayList(), objGroup.m_strEntGroupcode, "0000001");
                objQuery.m_lngGetGroupSeriesByCode(objGroup.m_strEntGroupcode, out objChosen, "0000001");
                Assert.Empty(objChosen);
                objSvc.m_lngDeleteGroup(objGroup.m_strEntGroupcode, "0000001");
                objQuery.m_lngGetEntGroup(out objGroups, out objSeries, strUnit, "0000001");
                Assert.Empty(objGroups);
            }
            finally
            {
                objSvc.m_lngDeleteData(strUnit, "0000001");
            }
        }

        [Fact]
        public void PeResultDocumentIsListedUnboundUntilBoundToTheExamineeFoundByNumber()
        {
            // 322's 体检结果文档管理: a document the console saves is listed as not bound; the examinee found by 体检号 is bound to it and
            // the document is then listed as bound under his name; an unknown number finds nobody.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Device.Gui.clsDomainController_PeDeviceSvc objDomain = new jalmeDor.Pe.Device.Gui.clsDomainController_PeDeviceSvc();
            string strId;
            objDomain.m_lngGetResultDocumentId(out strId);
            try
            {
                clsPeResultDocument objDocument = new clsPeResultDocument { m_strId = strId, m_strFilename = "ECG" + strId, m_strFileType = "pdf", m_strDeviceID = "9001",
                    m_strServerPath = "/PEReport/" + strId + ".zip" };
                Assert.True(objDomain.m_lngSaveResultDocument(ref objDocument) > 0);
                string strBeg = DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00", strEnd = DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59";
                DataTable dtbDocuments;
                objDomain.m_lngQueryyDocmentInfos(strBeg, strEnd, 2, "", "", "", "", out dtbDocuments);
                Assert.Equal("ECG" + strId + ".pdf", dtbDocuments.Rows.Cast<DataRow>().Single(r => r["id_vchr"].ToString() == strId)["filename_vchr"].ToString());
                DataTable dtbPatient;
                objDomain.m_lngQuerryPatientInfo("202612150001", out dtbPatient);
                Assert.Equal("李四", dtbPatient.Rows.Cast<DataRow>().Single()["lastname_vchr"].ToString());
                objDomain.m_lngQuerryPatientInfo("no such number", out dtbPatient);
                Assert.Empty(dtbPatient.Rows);
                Assert.True(objDomain.m_lngBingdingPatient(strId, "202612150001") > 0);
                objDomain.m_lngQueryyDocmentInfos(strBeg, strEnd, 1, "", "202612150001", "", "", out dtbDocuments);
                Assert.Equal("李四", dtbDocuments.Rows.Cast<DataRow>().Single(r => r["id_vchr"].ToString() == strId)["patientname_vchr"].ToString());
                objDomain.m_lngQueryyDocmentInfos(strBeg, strEnd, 2, "", "", "", "", out dtbDocuments);
                Assert.DoesNotContain(dtbDocuments.Rows.Cast<DataRow>(), r => r["id_vchr"].ToString() == strId);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_resultdocument where id_vchr = ?", strId);
            }
        }

        [Fact]
        public void PeLaboratoryResultsOfAnExamineeFillHisRecordAndTheGroupSummary()
        {
            // 253's laboratory report of a PE examinee (setting 1420) hands on through Pe.Opr.Svc: his sample's results of the LIS items mapped
            // to PE items become item results (high against their range), are written to his record (created here: he has none), and the
            // group's summary names the high item; the report then reads the results back.
            s_mthLoginAsAdmin();
            string strKey = DateTime.Now.Ticks.ToString().Substring(8), strRegNo = "8" + strKey;
            Func<string, object[], long> exec = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute;
            exec("insert into t_pe_register (regno_chr, hjalririaid_chr, patientid_chr, regstatus_int) values (?, '0000001', '0000039001', 1)", new object[] { strRegNo });
            exec("insert into t_pe_patientitem (regno_chr, itemcode_vchr, hjalririaid_chr) values (?, 'G001', '0000001')", new object[] { strRegNo });
            exec("insert into t_pe_deflisitem (peitemid_chr, lisitemid_vchr, hjalririaid_chr) values ('I001', ?, '0000001'), ('I002', ?, '0000001')", new object[] { "L1" + strKey, "L2" + strKey });
            exec("insert into t_opr_lis_sample (sample_id_chr, hjalririaid_chr, pepatientid_chr) values (?, '0000001', ?)", new object[] { "S" + strKey, strRegNo });
            exec("insert into t_opr_lis_app_sample_relation (application_id_chr, sample_id_chr, hjalririaid_chr) values (?, ?, '0000001')", new object[] { "A" + strKey, "S" + strKey });
            exec(@"insert into t_opr_lis_check_result (application_id_chr, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr, result_vchr, min_val_dec, max_val_dec)
values (?, '0001', ?, '0000001', '12.5', 4, 10), (?, '0001', ?, '0000001', '130', 120, 160)", new object[] { "A" + strKey, "L1" + strKey, "A" + strKey, "L2" + strKey });
            try
            {
                var lstCheck = new System.Collections.Generic.List<clsPECheckResult_VO>();
                var lstItem = new System.Collections.Generic.List<clsPEItemResult_VO>();
                Assert.True(jalmeDor.Pe.Opr.Gui.clsPE_InterFace.m_blnGetResultReport(new System.Collections.Generic.List<clsPE_PatientInfVo> { new clsPE_PatientInfVo { m_strRegNo = strRegNo } },
                    ref lstCheck, ref lstItem));
                Assert.Equal("I001 G001 12.5 H|I002 G001 130 ", string.Join("|", lstItem.OrderBy(i => i.ItemID).Select(i => i.ItemID + " " + i.GroupCode + " " + i.Result + " " + i.Hint)));
                Assert.True(new jalmeDor.Pe.Opr.Gui.clsDcl_PEResultInput().m_lngUpdateLisResult(strRegNo, new System.Collections.ArrayList(lstItem)) > 0);
                new jalmeDor.Pe.Opr.Gui.clsCtl_PEResultInput().AutoCreateSummaryAndSaveAndSumbit("G001", strRegNo, lstItem);
                DataTable dtbSummary;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select itemrecord_chr from t_pe_summary where regno_chr = ? and itemcode_vchr = 'G001'", out dtbSummary, strRegNo);
                Assert.Equal("白细胞计数偏高", dtbSummary.Rows.Cast<DataRow>().Single()[0].ToString());
                DataTable dtbPatient, dtbResult;
                Assert.True(new clsDcl_ResultInput().m_lngGetReportData(strRegNo, out dtbPatient, out dtbResult, "") > 0);
                Assert.Equal("12.5 130", dtbResult.Rows[0]["result_vchr"] + " " + dtbResult.Rows[1]["result_vchr"]);
            }
            finally
            {
                exec("delete from t_pe_record_entry where recordid_int in (select recordid_int from t_pe_record where regno_chr = ?)", new object[] { strRegNo });
                foreach (string strTable in new[] { "t_pe_record", "t_pe_summary", "t_pe_patientitem", "t_pe_register" })
                {
                    exec("delete from " + strTable + " where regno_chr = ?", new object[] { strRegNo });
                }
                exec("delete from t_pe_deflisitem where lisitemid_vchr in (?, ?)", new object[] { "L1" + strKey, "L2" + strKey });
                exec("delete from t_opr_lis_check_result where application_id_chr = ?", new object[] { "A" + strKey });
                exec("delete from t_opr_lis_app_sample_relation where application_id_chr = ?", new object[] { "A" + strKey });
                exec("delete from t_opr_lis_sample where sample_id_chr = ?", new object[] { "S" + strKey });
            }
        }

        [Fact]
        public void PeReportOnWeChatListsTheExamineesRecordsByPhoneWithResultsSummariesAndDiseases()
        {
            // 355's 体检报告 page through 363's clsCtl_PEReport: the seeded examinee's phone finds his examination, whose results come grouped
            // with the group's summary, and his disease with its suggestion, and his 总检病历's form; an unknown phone finds nothing.
            s_mthLoginAsAdmin();
            WcfBiz.clsCtl_PEReport objBiz = new WcfBiz.clsCtl_PEReport { p_strHjalririaId = "0000001", p_strPatientPhoneNumber = "13800000391" };
            DataTable dtbRecords;
            Assert.True(objBiz.m_lngGetPatientReprotRecordByPhone(out dtbRecords) > 0);
            Assert.Equal("李四 示范单位", dtbRecords.Rows.Cast<DataRow>().Single(r => r["regno_chr"].ToString() == "202612150001")["lastname_vchr"] + " " + dtbRecords.Rows.Cast<DataRow>().Single(r => r["regno_chr"].ToString() == "202612150001")["entname_vchr"]);
            System.Collections.Generic.List<clsPEItemResult_VO> lstItems;
            DataTable dtbImaging, dtbDiseases, dtbCase;
            Assert.True(objBiz.m_lngGetResultByRegNo("202612150001", out lstItems, out dtbImaging, out dtbDiseases, out dtbCase) > 0);
            clsPEItemResult_VO objWbc = lstItems.Single(i => i.ItemID == "I001");
            Assert.Equal("白细胞计数 11.2 4.0-10.0 血常规 白细胞计数偏高", string.Join(" ", objWbc.CheckDate, objWbc.Result, objWbc.RefRelult, objWbc.Checker, objWbc.AbnormalFlag));
            Assert.Contains(dtbDiseases.Rows.Cast<DataRow>(), r => r["deaname_vchr"].ToString() == "白细胞增多" && r["deasuggestion_vchr"].ToString() != "");
            // The page opens the examinee's 总检病历 by the form of the case the editor wrote under his examination number.
            string strCaseSeq = "PE" + DateTime.Now.Ticks % 100000000;
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_emr_case (caseseqid_chr, hjalririaid_chr, registerid_chr, caseid_chr, status_int, createdate_dat) values (?, '0000001', '202612150001', 'PEZJ', 1, ?)",
                    strCaseSeq, DateTime.Now);
                string strCaseId;
                Assert.True(objBiz.m_lngGetPatientCaseId("202612150001", out strCaseId) > 0);
                Assert.Equal("PEZJ", strCaseId);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_emr_case where caseseqid_chr = ?", strCaseSeq);
            }
            objBiz.p_strPatientPhoneNumber = "no such phone";
            Assert.True(objBiz.m_lngGetPatientReprotRecordByPhone(out dtbRecords) > 0);
            Assert.Empty(dtbRecords.Rows);
        }

        [Fact]
        public void PeResultsEnteredByGroupAreSavedWithTheirSummaryAndTheRegistrationIsCompleteOnlyWhenEveryGroupHasResults()
        {
            // 327's result entry (clsDcl_ResultInput): a registered examinee's 内科 results and summary are saved (his record is created), the
            // registration stays incomplete (1) while 血常规 has none, and is complete (2) once it has; a disease ticked for him is listed with
            // its suggestion and goes when unticked.
            s_mthLoginAsAdmin();
            string strRegNo = "6" + DateTime.Now.Ticks.ToString().Substring(8);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_pe_register (regno_chr, hjalririaid_chr, patientid_chr, regstatus_int) values (?, '0000001', '0000039001', 0)", strRegNo);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_pe_patientitem (regno_chr, itemcode_vchr, hjalririaid_chr) values (?, 'G001', '0000001'), (?, 'G002', '0000001')", strRegNo, strRegNo);
            try
            {
                clsDcl_ResultInput objDcl = new clsDcl_ResultInput();
                clsPESection_VO[] objGroups;
                objDcl.m_lngGetItemGroup(strRegNo, out objGroups);
                Assert.Equal("G001 血常规|G002 内科", string.Join("|", objGroups.Select(g => g.groupcode_chr + " " + g.groupname_vchr)));
                int intStatus;
                Assert.True(objDcl.m_lngSave(strRegNo, new System.Collections.Generic.List<clsPEItemResult_VO> { new clsPEItemResult_VO { GroupCode = "G002", ItemID = "I003", Result = "心肺未见异常" } },
                    new clsPESummary_VO { m_intType = 1, m_strItemCode = "G002", m_strItemRecord = "未见异常" }, "0000001", out intStatus) > 0);
                Assert.Equal(1, intStatus);
                DataTable dtbItems = null, dtbDiseases = null;
                clsPESummary_VO[] objSummaries;
                objDcl.m_lngGetItemByRegNo("G002", strRegNo, out dtbItems, ref dtbDiseases, out objSummaries, "");
                Assert.Equal("心肺听诊 心肺未见异常 0000001 未见异常", dtbItems.Rows[0]["itemname_vchr"] + " " + dtbItems.Rows[0]["result_vchr"] + " " + dtbItems.Rows[0]["resultdoctid_chr"] + " " + objSummaries.Single().m_strItemRecord);
                Assert.True(objDcl.m_lngSave(strRegNo, new System.Collections.Generic.List<clsPEItemResult_VO> { new clsPEItemResult_VO { GroupCode = "G001", ItemID = "I001", Result = "6.1" } },
                    null, "0000001", out intStatus) > 0);
                Assert.Equal(2, intStatus);
                clsPEDeaRecord_VO objDea = new clsPEDeaRecord_VO { m_strRegNo = strRegNo, m_strDeaCode = "000101" };
                Assert.True(objDcl.m_lngSetDiseaseRecord(strRegNo, new System.Collections.Generic.List<clsPEDeaRecord_VO> { objDea }, null) > 0);
                DataTable dtbSuggestion;
                objDcl.m_lngGetDeaSuggestion(strRegNo, out dtbSuggestion);
                Assert.Equal("白细胞增多", dtbSuggestion.Rows.Cast<DataRow>().Single()["deaname_vchr"].ToString());
                Assert.NotEqual("", dtbSuggestion.Rows[0]["deasuggestion_vchr"].ToString());
                objDcl.m_lngSetDiseaseRecord(strRegNo, null, new System.Collections.Generic.List<clsPEDeaRecord_VO> { objDea });
                objDcl.m_lngGetDeaSuggestion(strRegNo, out dtbSuggestion);
                Assert.Empty(dtbSuggestion.Rows);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_record_entry where recordid_int in (select recordid_int from t_pe_record where regno_chr = ?)", strRegNo);
                foreach (string strTable in new[] { "t_pe_record", "t_pe_summary", "t_pe_dearecord", "t_pe_patientitem", "t_pe_register" })
                {
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where regno_chr = ?", strRegNo);
                }
            }
        }

        [Fact]
        public void PeUnitEmptyTableListsTheUnitsSeriesEachWithTheGroupThatHoldsIt()
        {
            // 323's 导出空表 (from 体检单位): a unit's series are listed for the spreadsheet's choices, a series in one of its groups with
            // that group and one in none with an empty group.
            s_mthLoginAsAdmin();
            string strEnt = "T" + DateTime.Now.Ticks.ToString().Substring(10);
            Func<string, object[], long> exec = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute;
            exec("insert into t_pe_enterprise (entcode_chr, hjalririaid_chr, entname_vchr) values (?, '0000001', 'Beta Co')", new object[] { strEnt });
            exec("insert into t_pe_itemseries (sercode_chr, hjalririaid_chr, sername_vchr, classcode_chr) values (?, '0000001', 'Office', '1')", new object[] { strEnt });
            exec("insert into t_pe_entseries (entcode_chr, sercode_chr, hjalririaid_chr) values (?, 'S001', '0000001'), (?, ?, '0000001')", new object[] { strEnt, strEnt, strEnt });
            exec("insert into t_pe_entgroup (entgroupcode_chr, hjalririaid_chr, entgroupname_vchr, entcode_chr, status_int) values (?, '0000001', 'Night shift', ?, 1)", new object[] { strEnt, strEnt });
            exec("insert into t_pe_entgroup_entry (entgroupcode_chr, sercode_chr, hjalririaid_chr) values (?, 'S001', '0000001')", new object[] { strEnt });
            try
            {
                DataTable dtbDetail;
                Assert.True(new jalmeDor.Pe.Dict.Misc.Gui.clsDcl_ExpertEmptyExcel().m_lngGetEnterpriseInfo(strEnt, out dtbDetail) > 0);
                Assert.Equal("Beta Co 入职体检套餐 Night shift|Beta Co Office ", string.Join("|", dtbDetail.Rows.Cast<DataRow>().Select(r => r["entname_vchr"] + " " + r["sername_vchr"] + " " + r["entgroupname_vchr"])));
            }
            finally
            {
                exec("delete from t_pe_entgroup_entry where entgroupcode_chr = ?", new object[] { strEnt });
                exec("delete from t_pe_entgroup where entgroupcode_chr = ?", new object[] { strEnt });
                exec("delete from t_pe_entseries where entcode_chr = ?", new object[] { strEnt });
                exec("delete from t_pe_itemseries where sercode_chr = ?", new object[] { strEnt });
                exec("delete from t_pe_enterprise where entcode_chr = ?", new object[] { strEnt });
            }
        }

        [Fact]
        public void PacsAuditedReportsOfAnInpatientAreListedByHisRegistrationWithTheirPicturesByImageNumber()
        {
            // 315's report list and image view (EMR, 316 历史报告): an inpatient's audited report is listed by his registration, its pictures
            // come back by its 影像号, and the latest report comes with its pictures; an unaudited one is not listed.
            s_mthLoginAsAdmin();
            string strKey = DateTime.Now.Ticks.ToString().Substring(8);
            Func<string, object[], long> exec = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute;
            exec("insert into t_opr_bih_register (registerid_chr, patientid_chr, hjalririaid_chr) values (?, ?, '0000001')", new object[] { "G" + strKey, "P" + strKey });
            exec(@"insert into t_opr_pacs_booking_order (order_id_chr, hjalririaid_chr, patient_id_chr, category_id_chr) values (?, '0000001', ?, '0003'), (?, '0000001', ?, '0003')",
                new object[] { "O1" + strKey, "P" + strKey, "O2" + strKey, "P" + strKey });
            exec(@"insert into imagereport (reportid, hjalririaid_chr, order_id_chr, order_no_chr, status, examinedesc, examinedate) values
 (?, '0000001', ?, ?, 2, '右肺结节', timestamp '2026-12-01 09:00:00'), (?, '0000001', ?, ?, 1, '未审核', timestamp '2026-12-02 09:00:00')",
                new object[] { "R1" + strKey, "O1" + strKey, "N1" + strKey, "R2" + strKey, "O2" + strKey, "N2" + strKey });
            exec("insert into imagereport_picture (pictureid, reportid, indexno, picdata, hjalririaid_chr) values (?, ?, 1, ?, '0000001')", new object[] { "Q" + strKey, "R1" + strKey, new byte[] { 1, 2, 3 } });
            try
            {
                var objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pacs.Control.Svc.Inf_clsPacsQuery>();
                DataTable dtbReports;
                Assert.True(objQuery.m_mthCheckList("G" + strKey, "0000001", out dtbReports) > 0);
                Assert.Equal("右肺结节 DR N1" + strKey, string.Join("|", dtbReports.Rows.Cast<DataRow>().Select(r => r[7] + " " + r[13] + " " + r[3])));
                System.Collections.Generic.List<object> lstImages;
                Assert.True(objQuery.m_lngNewGetaReportImage("N1" + strKey, out lstImages, "0000001") > 0);
                Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])lstImages.Single());
                Assert.True(objQuery.m_mthGetResult("G" + strKey, out dtbReports, out lstImages, "0000001") > 0);
                Assert.Equal("右肺结节 1", dtbReports.Rows[0][1] + " " + lstImages.Count);
            }
            finally
            {
                exec("delete from imagereport_picture where reportid = ?", new object[] { "R1" + strKey });
                exec("delete from imagereport where reportid in (?, ?)", new object[] { "R1" + strKey, "R2" + strKey });
                exec("delete from t_opr_pacs_booking_order where order_id_chr in (?, ?)", new object[] { "O1" + strKey, "O2" + strKey });
                exec("delete from t_opr_bih_register where registerid_chr = ?", new object[] { "G" + strKey });
            }
        }

        [Fact]
        public void DicomImageViewShowsNoEarlierFindingsForARegistrationWithoutAuditedReport()
        {
            // 315's latest-examination view (ctlDicomImageView): after an inpatient's audited report is shown, a registration
            // without one shows empty findings and the default title, not the earlier patient's.
            s_mthLoginAsAdmin();
            string strKey = DateTime.Now.Ticks.ToString().Substring(8);
            Func<string, object[], long> exec = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute;
            exec("insert into t_opr_bih_register (registerid_chr, patientid_chr, hjalririaid_chr) values (?, ?, '0000001')", new object[] { "G" + strKey, "P" + strKey });
            exec(@"insert into imagereport (reportid, hjalririaid_chr, patientid, status, examinedesc, examineprompt, examinedate)
 values (?, '0000001', ?, 2, '右肺结节', '建议复查', timestamp '2026-12-01 09:00:00')", new object[] { "R" + strKey, "P" + strKey });
            try
            {
                using (jalmeDor.Pacs.Control.Gui.ctlDicomImageView ctlView = new jalmeDor.Pacs.Control.Gui.ctlDicomImageView())
                {
                    Func<string, string> text = p_strName => ((Control)typeof(jalmeDor.Pacs.Control.Gui.ctlDicomImageView)
                        .GetField(p_strName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ctlView)).Text;
                    ctlView.m_mthShowData("G" + strKey);
                    Assert.Equal("右肺结节 建议复查", text("txtimage") + " " + text("txtreference"));
                    ctlView.m_mthShowData("G" + strKey + "N");
                    Assert.Equal("|| 最近一次检查项目", text("txtimage") + "|" + text("txtreference") + "| " + text("lblTitle"));
                }
            }
            finally
            {
                exec("delete from imagereport where reportid = ?", new object[] { "R" + strKey });
                exec("delete from t_opr_bih_register where registerid_chr = ?", new object[] { "G" + strKey });
            }
        }

        [Fact]
        public void PeItemGroupIsSavedWithItsItemsWhichLeaveTheOfferedItemsAndIsRenumberedAndDeleted()
        {
            // 326's item group (clsDcl_ItemGroup): a new group takes the next G code, is saved with one item, read back by its code with its
            // fields; the item is no longer offered for it while the group's other candidates are; an edit under a new code moves its
            // items; deleting removes the group and its items.
            s_mthLoginAsAdmin();
            jalmeDor.Pe.Dict.Report.Gui.clsDcl_ItemGroup objDcl = new jalmeDor.Pe.Dict.Report.Gui.clsDcl_ItemGroup();
            string strCode = objDcl.m_strGetMaxGroupCode(), strNewCode = "";
            Assert.Matches("^G[0-9]{3,}$", strCode);
            try
            {
                clsPESection_VO objGroup = new clsPESection_VO { groupcode_chr = strCode, groupname_vchr = "Liver", price_dec = "25", checkcls_chr = "ZYD", appflag_int = 1 };
                var lstItems = new System.Collections.Generic.List<grpItem_VO> { new grpItem_VO { groupcode_chr = strCode, itemid_chr = "I002", flag_chr = "1", disporder = 1 } };
                Assert.True(objDcl.saveDetail(true, strCode, objGroup, lstItems) > 0);
                clsPESection_VO objRead;
                objDcl.findByGrpCode(strCode, out objRead);
                Assert.Equal("Liver 25.00 ZYD", objRead.groupname_vchr + " " + objRead.price_dec + " " + objRead.checkcls_chr);
                DataTable dtbOffered;
                objDcl.getChkItem(strCode, "", out dtbOffered);
                Assert.DoesNotContain(dtbOffered.Rows.Cast<DataRow>(), r => r["itemid_chr"].ToString() == "I002");
                Assert.Contains(dtbOffered.Rows.Cast<DataRow>(), r => r["itemid_chr"].ToString() == "I001");
                strNewCode = strCode + "9";
                objGroup.groupcode_chr = strNewCode;
                Assert.True(objDcl.saveDetail(false, strCode, objGroup, lstItems) > 0);
                DataTable dtbEntries;
                objDcl.findPrjByDeptId(out dtbEntries);
                Assert.Equal(new[] { strNewCode }, dtbEntries.Rows.Cast<DataRow>().Where(r => r["itemid_chr"].ToString() == "I002" && r["groupcode_chr"].ToString().StartsWith(strCode)).Select(r => r["groupcode_chr"].ToString()).ToArray());
                Assert.True(objDcl.m_lngDelete(strNewCode) > 0);
                objDcl.findByGrpCode(strNewCode, out objRead);
                Assert.Null(objRead);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_itemgroup_entry where groupcode_chr in (?, ?)", strCode, strNewCode);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_itemgroup where groupcode_chr in (?, ?)", strCode, strNewCode);
            }
        }

        [Fact]
        public void UltrasoundAnalysisIntervalIsOfferedAndKeptPerDoctor()
        {
            // 349's 采样间隔 box (frmBultrasoundWorkStation_SZ): the seeded choices are offered, a doctor's chosen interval is kept and read
            // back, a second choice replaces it, and a zero play speed leaves the play speed unset.
            s_mthLoginAsAdmin();
            string strEmp = "E" + DateTime.Now.Ticks.ToString().Substring(9);
            var objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Base.Utility.Gui.Inf_clsFileService>();
            try
            {
                DataTable dtbChoices, dtbMine;
                objService.m_lngGetIntervalComboBoxInfo("0000001", out dtbChoices);
                Assert.Equal("1 2 3 5", string.Join(" ", dtbChoices.Rows.Cast<DataRow>().Where(r => r["businesscode_chr"].ToString() == "002").Select(r => r["itemtext_vchr"].ToString())));
                Assert.Equal(1, objService.m_lngUpdateIntervalInfo(strEmp, 0, 3, "0000001"));
                Assert.Equal(1, objService.m_lngUpdateIntervalInfo(strEmp, 0, 5, "0000001"));
                objService.m_lngGetIntervalInfoByEmpId(strEmp, "0000001", out dtbMine);
                Assert.Equal("002 5", string.Join("|", dtbMine.Rows.Cast<DataRow>().Select(r => r["businesscode_chr"] + " " + r["intervals_int"])));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ris_intervalinfo where creatorid_chr = ?", strEmp);
            }
        }

        [Fact]
        public void PeReportPrintKeepsTheShownConclusionWithThePrinterAndTheFirstAuditor()
        {
            // 327's 体检报告打印 › 打印 saves the conclusion shown with who printed it; the doctor who audited first stays the auditor.
            s_mthLoginAsAdmin();
            string strRegNo = "5" + DateTime.Now.Ticks.ToString().Substring(8);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_pe_register (regno_chr, hjalririaid_chr, patientid_chr, regstatus_int) values (?, '0000001', '0000039001', 2)", strRegNo);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_pe_record (regno_chr, hjalririaid_chr, recordid_int) values (?, '0000001', -1)", strRegNo);
            try
            {
                clsDcl_ResultInput objDcl = new clsDcl_ResultInput();
                Assert.True(objDcl.m_lngUpdateAudition(new clsPEAudition { m_strRegNo = strRegNo, m_strAudition = "First", m_strAuditorid = "0000001", m_strAuditor = "系统管理员" }) > 0);
                Assert.True(objDcl.m_lngAutoUpdateAudition(new clsPEAudition { m_strRegNo = strRegNo, m_strAudition = "Printed", m_strAuditorid = "0000002", m_strAuditor = "Other",
                    m_strRepoperid = "0000002" }) > 0);
                DataTable dtbAudition;
                objDcl.m_lngGetAudition(strRegNo, out dtbAudition);
                DataRow dr = dtbAudition.Rows.Cast<DataRow>().Single();
                Assert.Equal("Printed 0000001 系统管理员 0000002 True", dr["audition_vchr"] + " " + dr["auditorid_chr"] + " " + dr["auditor_vchr"] + " " + dr["repoperid_chr"] + " " + (dr["repdate_dat"] != DBNull.Value));
                Assert.True(objDcl.m_lngAutoUpdateAudition(new clsPEAudition { m_strRegNo = "no such number" }) <= 0);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_record where regno_chr = ?", strRegNo);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_pe_register where regno_chr = ?", strRegNo);
            }
        }

        [Fact]
        public void UltrasoundAiPageRecommendsTheGoodsInTheOrderOfTheirPlaces()
        {
            // 355's AI ultrasound pages (ai_img, AI_ReportPage) through 363's clsCtl_AIRelated: the recommended goods come in the order of their places.
            s_mthLoginAsAdmin();
            string strExec = "insert into t_ris_ergoodinfo (pos_int, productdesc_vchr, imageloc_vchr, url_vchr, status_int) values (?, ?, ?, ?, 1)";
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strExec, 92, "T血压计", "img/b.png", "http://127.0.0.1/b");
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strExec, 91, "T体温计", "img/a.png", "http://127.0.0.1/a");
            try
            {
                System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsERGoodInfo> lstGoods;
                Assert.True(new WcfBiz.clsCtl_AIRelated().m_lngGetERGoodInfoList(out lstGoods) > 0);
                Assert.Equal("91 T体温计 img/a.png http://127.0.0.1/a|92 T血压计 img/b.png http://127.0.0.1/b",
                    string.Join("|", lstGoods.Where(g => g.m_intPos > 90).Select(g => g.m_intPos + " " + g.m_strProductDesc + " " + g.m_strImageLoc + " " + g.m_strURL)));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ris_ergoodinfo where pos_int in (91, 92)");
            }
        }

        [Fact]
        public void PacsMonthStatisticsCountEachDaysEndoscopyRequestsByKindAndTheMonthsTotal()
        {
            // 320's 月度业务量统计 (clsCtl_ReptMonthQuery) › 内镜室: each day's submitted 胃镜/脑电图 requests of the month land in that day's column
            // of their row, with the month's sum; a deleted request is not counted.
            s_mthLoginAsAdmin();
            string strKey = "M" + DateTime.Now.Ticks.ToString().Substring(8);
            string strExec = "insert into ar_common_apply (applyid, applydate, typeid, submitted, deleted, hjalririaid_chr) values (?, to_date(?, 'yyyy-mm-dd hh24:mi:ss'), ?, 1, ?, '0000001')";
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strExec, strKey + "1", "2031-03-05 08:00:00", "7", 0);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strExec, strKey + "2", "2031-03-05 15:30:00", "7", 0);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strExec, strKey + "3", "2031-03-20 09:00:00", "10", 0);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strExec, strKey + "4", "2031-03-20 10:00:00", "10", 1);
            try
            {
                using (Sybase.DataWindow.DataWindowControl dw = new Sybase.DataWindow.DataWindowControl())
                {
                    new jalmeDor.Pacs.Rpt.Gui.clsCtl_ReptMonthQuery().m_mthQuery(dw, "3", "2031", "3");
                    Assert.Equal(4, dw.RowCount);
                    Assert.Equal("2 2 1 1", string.Join(" ", dw.GetItemDecimal(1, "total_5"), dw.GetItemDecimal(1, "total_sum"), dw.GetItemDecimal(4, "total_20"), dw.GetItemDecimal(4, "total_sum")));
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_common_apply where applyid like ?", strKey + "%");
            }
        }

        [Fact]
        public void PacsStatisticsCountTheAuditedReportsByPartAndEachDoctorsWrittenAndAuditedReports()
        {
            // 320's 影像统计 (clsReportPresenter) for a hospital of its own: 部位统计 counts the audited reports by check part, of one part
            // when chosen; 医生工作量统计 counts each doctor's written (1, 2) and audited (2) reports, a report of two parts once; the reports of a
            // category are listed with their status (a row per part); 医生工作量 of the ultrasound (BU) categories counts theirs alone; a report outside
            // the dates is left out.
            s_mthLoginAsAdmin();
            const string strHosp = "T42D";
            Action<string> exec = strSql => jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, strHosp);
            exec("insert into t_bse_employee (empid_chr, hjalririaid_chr, empno_chr, lastname_vchr) values ('E1', ?, 'N1', '甲医生'), ('E2', ?, 'N2', '乙医生')".Replace("?,", "'" + strHosp + "',"));
            exec("insert into imagereport (reportid, hjalririaid_chr, reportdate, status, reportdoctorid, aduitdoctorid) values ('R1', ?, timestamp '2031-04-02 09:00', 2, 'E1', 'E2'), ('R2', ?, timestamp '2031-04-03 09:00', 2, 'E1', 'E2'), ('R3', ?, timestamp '2031-04-03 10:00', 1, 'E2', null), ('R4', ?, timestamp '2031-05-03 10:00', 2, 'E1', 'E2')".Replace("?,", "'" + strHosp + "',"));
            exec("insert into t_opr_pacs_booking_order (order_id_chr, hjalririaid_chr, reportid, part_id_chr, part_vchr, category_id_chr) values ('O1', ?, 'R1', 'P1', '胸部', '0002'), ('O2', ?, 'R2', 'P2', '头颅', '0002'), ('O3', ?, 'R3', 'P1', '胸部', '0002'), ('O4', ?, 'R4', 'P1', '胸部', '0002'), ('O5', ?, 'R1', 'P2', '头颅', '0002')".Replace("?,", "'" + strHosp + "',"));
            try
            {
                using (Sybase.DataWindow.DataWindowControl dw = new Sybase.DataWindow.DataWindowControl())
                {
                    jalmeDor.Pacs.Rpt.Gui.clsReportPresenter objPresenter = new jalmeDor.Pacs.Rpt.Gui.clsReportPresenter();
                    objPresenter.m_mthSetDataWindow(dw);
                    Func<string, string> shown = strColumns => string.Join("|", Enumerable.Range(1, dw.RowCount).Select(i => string.Join(" ", strColumns.Split(' ').Select(c => dw.GetItemString(i, c)))));
                    objPresenter.m_mthGenerateReport("16", new DateTime(2031, 4, 1), new DateTime(2031, 4, 30), strHosp);
                    Assert.Equal("胸部 1|头颅 2", shown("partname partcount"));
                    objPresenter.m_mthSetCheckType("", "P2");
                    objPresenter.m_mthGenerateReport("16", new DateTime(2031, 4, 1), new DateTime(2031, 4, 30), strHosp);
                    Assert.Equal("头颅 2", shown("partname partcount"));
                    objPresenter.m_mthGenerateReport("4", new DateTime(2031, 4, 1), new DateTime(2031, 4, 30), strHosp);
                    Assert.Equal("甲医生 2 0|乙医生 1 2", shown("姓名 报告数 审核数"));
                    objPresenter.m_mthGetReportNew("0002", new DateTime(2031, 4, 1), new DateTime(2031, 4, 30), strHosp);
                    Assert.Equal("R1 2|R1 2|R2 2|R3 1", shown("reportid status"));
                    // 医生工作量 of the ultrasound categories (named BU) counts only their reports.
                    exec("insert into t_bse_pacs_check_category (category_id_chr, hjalririaid_chr, category_name_vchr) values ('T42B', ?, 'BU超声')");
                    exec("insert into imagereport (reportid, hjalririaid_chr, reportdate, status, reportdoctorid, aduitdoctorid) values ('R5', ?, timestamp '2031-04-05 09:00', 2, 'E2', 'E1')");
                    exec("insert into t_opr_pacs_booking_order (order_id_chr, hjalririaid_chr, reportid, part_id_chr, part_vchr, category_id_chr) values ('O6', ?, 'R5', 'P3', '肝胆', 'T42B')");
                    objPresenter.m_mthGenerateReport("10", new DateTime(2031, 4, 1), new DateTime(2031, 4, 30), strHosp);
                    Assert.Equal("甲医生 0 1|乙医生 1 0", shown("姓名 报告数 审核数"));
                }
            }
            finally
            {
                exec("delete from t_opr_pacs_booking_order where hjalririaid_chr = ?");
                exec("delete from imagereport where hjalririaid_chr = ?");
                exec("delete from t_bse_employee where hjalririaid_chr = ?");
                exec("delete from t_bse_pacs_check_category where hjalririaid_chr = ?");
            }
        }

        /// <summary>Calls a method of one of the screens' internal classes.</summary>
        private static object s_objCall(object p_objDomain, string p_strMethod, object[] p_objArgs)
        {
            return p_objDomain.GetType().GetMethod(p_strMethod, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(p_objDomain, p_objArgs);
        }

        private static object s_objDomain(Type p_typInAssembly, string p_strClass)
        {
            return Activator.CreateInstance(p_typInAssembly.Assembly.GetType(p_strClass), true);
        }

        [Fact]
        public void CheckResultListsTheInpatientsApprovedImageReportsWithTheirPictures()
        {
            // The check-result window (opened from the patient report query) lists an inpatient's approved image reports, newest
            // first, each with its findings and diagnosis and a reference to each picture, which fetches the picture's bytes; a
            // report not yet approved is left out.
            s_mthLoginAsAdmin();
            string strKey = "CK" + DateTime.Now.Ticks % 100000000;
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into imagereport (reportid, hjalririaid_chr, inhjalririano, examinename, examinedesc, examineprompt, examinedate, status)
values (? || 'a', '0000001', ?, '胸部正位', '两肺纹理清晰', '心肺未见异常', ?, 2), (? || 'b', '0000001', ?, '腹部平片', '肠管积气 & 扩张', '肠梗阻?', ?, 2), (? || 'c', '0000001', ?, '头颅CT', '', '', ?, 1)",
                    strKey, strKey, new DateTime(2026, 3, 1), strKey, strKey, new DateTime(2026, 3, 2), strKey, strKey, new DateTime(2026, 3, 3)) > 0);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into imagereport_picture (pictureid, reportid, indexno, picdata, hjalririaid_chr)
values (? || 'p1', ? || 'b', 1, ?, '0000001')", strKey, strKey, new byte[] { 1, 2, 3 }) > 0);
                object objCtl = s_objDomain(typeof(jalmeDor.Mt.Ris.Gui.clsDataQuery), "jalmeDor.Mt.Ris.Gui.clsCtl_CheckResult");
                object[] objArgs = { "no-card", strKey, null };
                s_objCall(objCtl, "m_mthGetCheckContent", objArgs);
                jalmeDor.Ris.ValueObject.clsEMR_CheckInterfaceVO[] objReports = (jalmeDor.Ris.ValueObject.clsEMR_CheckInterfaceVO[])objArgs[2];
                Assert.Equal(new[] { "腹部平片", "胸部正位" }, objReports.Select(r => r.m_strCheckName).ToArray());
                System.Xml.Linq.XElement xmlContent = System.Xml.Linq.XElement.Parse("<r>" + objReports[0].m_strCheckContent + "</r>");
                Assert.Equal("肠管积气 & 扩张", xmlContent.Elements("Item").Single(x => (string)x.Attribute("name") == "图像所见").Value);
                byte[] bytImage;
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Mt.Ris.Gui.Inf_clsCheckResultServ>().m_lngGetCheckImg(xmlContent.Element("image").Value, out bytImage);
                Assert.Equal(new byte[] { 1, 2, 3 }, bytImage);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from imagereport_picture where reportid like ? || '%'", strKey);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from imagereport where reportid like ? || '%'", strKey);
            }
        }

        [Fact]
        public void PathologyApplyIsListedByCardAndItsFormIsSaved()
        {
            // A pathology apply made for a card is listed for that card (with its source and charge status), the apply form's
            // changes are saved and read back, a report date puts it in the report list, and a deleted apply is gone.
            s_mthLoginAsAdmin();
            string strCard = "GT" + DateTime.Now.Ticks % 100000000;
            jalmeDor.Mt.Ris.Gui.clsDataQuery objQuery = new jalmeDor.Mt.Ris.Gui.clsDataQuery();
            var lstApply = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> {
                new System.Collections.Generic.Dictionary<string, string> { { "cardno_vchr", strCard }, { "name_vchr", "病理测试" }, { "itemname_vchr", "组织病理检查" }, { "sysfrom_int", "2" } } };
            try
            {
                Assert.True(objQuery.m_lngCreateGTPacsApply_talrara(lstApply) > 0);
                DataTable dtApply;
                objQuery.m_lngGetGTPacsApply_talrara(strCard, out dtApply);
                DataRow dr = dtApply.Rows.Cast<DataRow>().Single();
                Assert.Equal(new[] { "组织病理检查", "住院", "未收费" }, new[] { "itemname_vchr", "sysfrom", "chargestatus" }.Select(c => dr[c].ToString()).ToArray());
                jalmeDor.Ris.ValueObject.clsGTPacsApply_VO objVO = new jalmeDor.Ris.ValueObject.clsGTPacsApply_VO { intApplyid = Convert.ToInt32(dr["applyid_int"]), strBodyparts = "胃窦", intFixedtime_Hour = 2, intHiv = 1, datSubmissiondate = new DateTime(2026, 12, 1, 9, 0, 0), strJianshu = "3" };
                Assert.True(objQuery.m_lngUpdateGTPacsApply_talrara(objVO) > 0);
                objQuery.m_lngGetGTPacsApply_talrara(strCard, out dtApply);
                Assert.Equal(new[] { "胃窦", "2", "1", "3" }, new[] { "bodyparts_vchr", "fixedtime_hour_int", "hiv_int", "jianshu_vchr" }.Select(c => dtApply.Rows[0][c].ToString()).ToArray());
                objQuery.m_lngGetGTPacsReport_talrara(strCard, out dtApply);
                Assert.Empty(dtApply.Rows);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_gtpacs_apply set reportdate_dat = ? where cardno_vchr = ?", DateTime.Now, strCard);
                objQuery.m_lngGetGTPacsReport_talrara(strCard, out dtApply);
                Assert.Single(dtApply.Rows);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_gtpacs_apply set deleted_int = 1 where cardno_vchr = ?", strCard);
                objQuery.m_lngGetGTPacsApply_talrara(strCard, out dtApply);
                Assert.Empty(dtApply.Rows);
                objVO.strBodyparts = "x";
                Assert.True(objQuery.m_lngUpdateGTPacsApply_talrara(objVO) < 0);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_gtpacs_apply where cardno_vchr = ?", strCard);
            }
        }

        [Fact]
        public void CaseRecordPrintFindsTheCardsCheckAppliesAndReportRecordsInDateOrder()
        {
            // The whole-case print (102) asks the check query (created by name) for a card's submitted applies of one type and a
            // patient's records of one report form, each as dates with their IDs, oldest first; other types and forms stay out.
            s_mthLoginAsAdmin();
            string strKey = "CR" + DateTime.Now.Ticks % 100000000;
            long lngRecord = DateTime.Now.Ticks % 1000000000000;
            object objQuery = Activator.CreateInstance(typeof(jalmeDor.Mt.Ris.Gui.clsDataQuery).Assembly.GetType("jalmeDor.Mt.Ris.Gui.clsDataQuery"));
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into ar_common_apply (applyid, cardno, typeid, applydate, submitted, deleted)
values (?, ?, '7', ?, 1, 0), (?, ?, '7', ?, 1, 0), (?, ?, '13', ?, 1, 0), (?, ?, '7', ?, 0, 0)", strKey + "b", strKey, new DateTime(2026, 3, 2), strKey + "a", strKey, new DateTime(2026, 3, 1),
                    strKey + "c", strKey, new DateTime(2026, 3, 3), strKey + "d", strKey, new DateTime(2026, 3, 4)) > 0);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into ar_apply_report (recordid, formclsname, patientid, ceateddate)
values (?, 'frmB_UltrasonicReport', ?, ?), (?, 'frmBronchiaReprot', ?, ?)", lngRecord, strKey, new DateTime(2026, 3, 5, 8, 30, 0), lngRecord + 1, strKey, new DateTime(2026, 3, 6)) > 0);
                object[] objArgs = { strKey, "Applydate", "7", null, null };
                s_objCall(objQuery, "m_lngGetApplyDateByPatientID", objArgs);
                Assert.Equal(new[] { "2026-03-01 00:00:00", "2026-03-02 00:00:00" }, (string[])objArgs[3]);
                Assert.Equal(new[] { strKey + "a", strKey + "b" }, (string[])objArgs[4]);
                objArgs = new object[] { strKey, "ceateddate", "frmB_UltrasonicReport", null, null };
                s_objCall(objQuery, "m_lngGetCreateDateByPatientID", objArgs);
                Assert.Equal(new[] { "2026-03-05 08:30:00" }, (string[])objArgs[3]);
                Assert.Equal(new[] { lngRecord.ToString() }, (string[])objArgs[4]);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_common_apply where cardno = ?", strKey);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_apply_report where patientid = ?", strKey);
            }
        }

        [Fact]
        public void PacsWorkstationRequisitionButtonFindsTheSelectedExaminationsRequest()
        {
            // 316's 申请单 (frmPacsWSLeftScreen.m_btnRptRequisition_Click): the selected examination's report info, then the request it was
            // registered from, both through Inf_clsPACS_QuerySvc with the hospital ID last (317 answered only the shorter forms).
            s_mthLoginAsAdmin();
            string strApplyID = "75" + DateTime.Now.Ticks.ToString().Substring(9);
            clsPacsBookingOrder objOrder = new clsPacsBookingOrder
            {
                m_strPATIENT_NAME_VCHR = "R" + DateTime.Now.Ticks.ToString().Substring(8), m_strPATIENT_NO_CHR = "C" + DateTime.Now.Ticks.ToString().Substring(9),
                m_strCATEGORY_ID_CHR = "0003", m_intPSTATUS_INT = 1, m_strAPP_ORDER_ID_CHR = strApplyID, m_intAPP_ORDER_FLAG_INT = 1,
                m_strCHECK_DATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            Assert.True(new clsDomainControlPacsBooking().m_lngAddNewBooking(ref objOrder, new clsWorkItem(), "胸部正位", "") > 0);
            try
            {
                jalmeDor.Pacs.Opr.Doctor.Svc.Inf_clsPACS_QuerySvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Pacs.Opr.Doctor.Svc.Inf_clsPACS_QuerySvc>();
                clsImageReportInfo objInfo;
                objSvc.m_lngGetReportInfo(objOrder.m_strORDER_ID_CHR, out objInfo, "0000001");
                Assert.Equal(objOrder.m_strORDER_ID_CHR, objInfo.m_strOrderID);
                string strAppOrderID;
                Assert.True(objSvc.m_mthSelectApp_order_id_chrByOrder_id_chr(objInfo.m_strOrderID, out strAppOrderID, "0000001") > 0);
                Assert.Equal(strApplyID, strAppOrderID);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_pacs_booking_order where order_id_chr = ?", objOrder.m_strORDER_ID_CHR);
            }
        }

        [Fact]
        public void MagnifierWithARatioOfZeroTogglesWithoutThrowing()
        {
            // 影像诊断工作站 › 放大镜设置 takes 0 as the ratio; 放大镜 then toggles the magnifier without dividing by it
            using (jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlViewBox ctlView = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlViewBox())
            {
                typeof(jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlViewBox)
                    .GetField("m_intMagnifierRatio", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(ctlView, 0);
                new jalmeDor.Pacs.Control.Dicom_Ex.Gui.MagnifierOperator(ctlView).Operator();
                Assert.True(ctlView.blnMagnifier);
            }
        }

        [Fact]
        public void ViewerDoubleClickOnTheFirstCellOfALaterPageShowsItsImageAndReturnsToThatPage()
        {
            // 影像诊断工作站's viewer: on the second page of a 2x2 grid, double-clicking the first cell shows that cell's image alone,
            // and double-clicking again brings the grid back at the same page.
            using (jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlViewBox ctlView = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlViewBox())
            {
                const System.Reflection.BindingFlags c_enmProtected = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                ctlView.CreateControl();
                ctlView.SetDefaultLayout("CT");
                for (int i = 0; i < 8; i++)
                    ctlView.ViewBox.AddImageFromStream(new byte[] { (byte)i });
                typeof(Control).GetMethod("OnKeyDown", c_enmProtected).Invoke(ctlView.ViewBox, new object[] { new KeyEventArgs(Keys.PageDown) });
                typeof(Control).GetMethod("OnDoubleClick", c_enmProtected).Invoke(ctlView.ViewBox, new object[] { EventArgs.Empty });
                Assert.Equal(new[] { 1, 4 }, new[] { (int)ctlView.ViewBox.GetCellCount(), ctlView.ViewBox.GetImageIndexOfCell(0) });
                typeof(Control).GetMethod("OnDoubleClick", c_enmProtected).Invoke(ctlView.ViewBox, new object[] { EventArgs.Empty });
                Assert.Equal(new[] { 4, 4 }, new[] { (int)ctlView.ViewBox.GetCellCount(), ctlView.ViewBox.GetImageIndexOfCell(0) });
            }
        }

        [Fact]
        public void UltrasoundWorkstationOpeningClearsOnlyOldMonthsOfItsImageArchive()
        {
            // 349's 超声工作站 clears its image archive on load: under DcmImageArchive only this and last month's folders stay,
            // and the program's own folders beside it are left alone.
            s_mthLoginAsAdmin();
            string strArchive = Path.Combine(Application.StartupPath, "DcmImageArchive");
            string strOld = Path.Combine(strArchive, "200001"), strThis = Path.Combine(strArchive, DateTime.Now.ToString("yyyyMM")),
                strLast = Path.Combine(strArchive, DateTime.Now.AddMonths(-1).ToString("yyyyMM"));
            string strBeside = Path.Combine(Application.StartupPath, "UsArchiveNeighbour" + DateTime.Now.Ticks);
            bool blnThis = Directory.Exists(strThis), blnLast = Directory.Exists(strLast);
            Directory.CreateDirectory(strOld);
            Directory.CreateDirectory(strThis);
            Directory.CreateDirectory(strLast);
            Directory.CreateDirectory(strBeside);
            try
            {
                using (frmBultrasoundWorkStation_SZ frm = new frmBultrasoundWorkStation_SZ())
                {
                    ((clsCtlBultrasoundWorkStation_SZ)frm.objController).m_mthClearOverDueDir();
                }
                Assert.Equal(new[] { false, true, true, true },
                    new[] { Directory.Exists(strOld), Directory.Exists(strThis), Directory.Exists(strLast), Directory.Exists(strBeside) });
            }
            finally
            {
                if (Directory.Exists(strBeside)) Directory.Delete(strBeside, true);
                if (Directory.Exists(strOld)) Directory.Delete(strOld, true);
                if (!blnThis && Directory.Exists(strThis)) Directory.Delete(strThis, true);
                if (!blnLast && Directory.Exists(strLast)) Directory.Delete(strLast, true);
            }
        }

        [Fact]
        public void UltrasoundPreviewDrawsTheFindingsAndPromptsOfTheReport()
        {
            // 349's 预览 (printDocument1's page, drawn by the controller): the findings and prompts shown on the report are drawn
            // below its header.
            s_mthLoginAsAdmin();
            using (frmBultrasoundWorkStation_SZ frm = new frmBultrasoundWorkStation_SZ())
            {
                clsCtlBultrasoundWorkStation_SZ objController = (clsCtlBultrasoundWorkStation_SZ)frm.objController;
                Func<string, int> drawn = strText =>
                {
                    frm.Controls.Find("m_txtPatholoySaw", true)[0].Text = strText;
                    frm.Controls.Find("m_txtPatholoyDiagnoses", true)[0].Text = strText;
                    objController.m_mthEndPrint();
                    using (Bitmap bmp = new Bitmap(827, 1169))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.Clear(Color.White);
                            objController.m_mthBUltraSoundReportPrintPage(new PrintPageEventArgs(g, new Rectangle(40, 40, 747, 1089), new Rectangle(0, 0, 827, 1169), null), true);
                        }
                        int intDark = 0;
                        for (int x = 0; x < bmp.Width; x++)
                            for (int y = 0; y < bmp.Height; y++)
                                if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) intDark++;
                        return intDark;
                    }
                };
                Assert.True(drawn("肝脏大小形态正常，胆囊壁光滑。") > drawn(string.Empty));
            }
        }
    }
}
