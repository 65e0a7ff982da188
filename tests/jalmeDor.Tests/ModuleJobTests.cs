using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using jalmeDor.Base.AutoUpdate.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Mt.Lis.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pacs.Print.Gui;
using jalmeDor.Pe.Rpt.Gui;
using jalmeDor.Valrilor.ElectronicInvoice;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the module parts that run without a window and without a missing middle tier.
    /// </summary>
    [Collection("GlobalLogin")]
    public class ModuleJobTests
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
        public void LisApplicationIsRefusedWithoutHeaderOrPatient()
        {
            clsLIS_MergeAppUnit objMerge = new clsLIS_MergeAppUnit();
            string strMsg;
            List<clsLIsInfApplyItem_VO> lstItems;
            Assert.False(objMerge.m_blnCheckApplInfo(null, new clsLIsInfApplyItem_VO[0], out strMsg, out lstItems));
            Assert.Equal("申请单信息为空！", strMsg);
            Assert.False(objMerge.m_blnCheckApplInfo(new clsLisInfAppInfo_VO { m_strPATIENTID = "" }, new clsLIsInfApplyItem_VO[0], out strMsg, out lstItems));
            Assert.Equal("病人的维一编号为空！", strMsg);
        }

        [Fact]
        public void OutpatientInvoiceNumbersStepWithinTheirPrefix()
        {
            // The invoice settings are the logged-in hospital's.
            s_mthLoginAsAdmin();
            clsOpdInvoice objInvoice = new clsOpdInvoice();
            Assert.Equal("AB00001235", objInvoice.m_strNextInvoiceNo("AB00001234"));
            Assert.Equal("AB00001233", objInvoice.m_strLastInvoiceNo("AB00001234"));
            Assert.True(clsOpdInvoice.m_blnIsOverInvoRange("AB00000200", "AB00000100", "AB00000199"));
            Assert.False(clsOpdInvoice.m_blnIsOverInvoRange("AB00000150", "AB00000100", "AB00000199"));
        }

        [Fact]
        public void ExamineesAreCountedByAgeBandAndSex()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("sex_chr");
            dt.Columns.Add("patage_vchr");
            dt.Rows.Add("男", "5");
            dt.Rows.Add("女", "25");
            dt.Rows.Add("男", "25");
            dt.Rows.Add("女", "abc");
            DataTable dtResult = new clsCtl_PatientAgeDistribution().m_dtbSetPatientAgeDistributionTable(dt);
            Assert.Equal(12, dtResult.Rows.Count);
            Assert.Equal("0∽9岁,1,0,1,50,0,25", string.Join(",", dtResult.Rows[0].ItemArray.Select(o => Convert.ToString(o))));
            Assert.Equal("20∽29岁,1,1,2,50,50,50", string.Join(",", dtResult.Rows[2].ItemArray.Select(o => Convert.ToString(o))));
            Assert.Equal("未知年龄,0,1,1,0,50,25", string.Join(",", dtResult.Rows[11].ItemArray.Select(o => Convert.ToString(o))));
        }

        [Fact]
        public void UpdateFileHashIsTheMd5BytesInDecimal()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "jalmeDor_hash.txt");
            File.WriteAllText(strFile, "abc");
            Assert.Equal("14418015260210791762141506312540225127114", HashHelper.strGetHashValue(strFile));
            Assert.Null(HashHelper.strGetHashValue(strFile + ".missing"));
        }

        [Fact]
        public void ElectronicInvoicePayerIsAnOrganisationOnlyForAValidCreditCode()
        {
            Assert.Equal("2", ConvertUtil.PayerType("91350100M000100Y43"));
            Assert.Equal("1", ConvertUtil.PayerType("91350100M000100Y44"));
            Assert.Equal("1", ConvertUtil.PayerType("440101199001011234"));
            Assert.Equal("1", ConvertUtil.PayerType(null));
        }

        [Fact]
        public void ElectronicInvoiceRefundLinesAreNettedIntoChargeLines()
        {
            List<chargeDetail> lstDetail = new List<chargeDetail>
            {
                new chargeDetail { chargeCode = "A", number = 2, amt = 10.00m, selfAmt = 10.00m },
                new chargeDetail { chargeCode = "A", number = 1, amt = -3.00m, selfAmt = -3.00m },
                new chargeDetail { chargeCode = "B", number = 1, amt = -1.00m, selfAmt = -1.00m }
            };
            List<chargeDetail> lstResult = ConvertUtil.ReCalcRounding(lstDetail);
            Assert.Single(lstResult);
            Assert.Equal(6.00m, lstResult[0].amt);
            Assert.Equal(3.0000m, lstResult[0].std);
            Assert.Empty(ConvertUtil.ReCalcRounding(new List<chargeDetail> { new chargeDetail { number = 1, amt = -2m } }));
        }

        [Fact]
        public void ImageReportTextIsSplitByPrintWidthWithChineseCountingDouble()
        {
            Assert.Equal("ab中", clsImageReportPrint.s_strGetFirstString("ab中文", 4));
            Assert.Equal(new[] { "ab中", "文cd" }, clsImageReportPrint.s_lstSplitString("ab中文cd", 4).ToArray());
            Assert.Empty(clsImageReportPrint.s_lstSplitString("", 4));
        }

        [Fact]
        public void ImageReportPicturesKeepTheirProportionInTheirCell()
        {
            Assert.Equal(0.5f, clsImageReportPrintSet.m_fltGetScaleRate(new System.Drawing.SizeF(200, 100), new System.Drawing.SizeF(100, 100)));
            Assert.Equal(0.5f, clsImageReportPrintSet.m_fltGetScaleRate(new System.Drawing.SizeF(100, 200), new System.Drawing.SizeF(100, 100)));
        }

        [Fact]
        public void WorklistPatientNamesAreWrittenInPinyin()
        {
            // The worklist daemon writes the patient's name in pinyin; its polyphonic-character
            // table comes from the middle tier (empty here, so each character keeps its usual reading).
            Assert.Equal("ZhangSanFeng", Mwldeamon_wcf.Gui.PinYinConvert.GetPinyin("张三丰"));
        }

        [Fact]
        public void WorklistTextOfAWorkItemWithoutBirthDateIsNotLeftHalfWritten()
        {
            // The daemon converts and records every worklist text that exists after writing, so a
            // work item that cannot be written (no birth date) must leave no text behind.
            s_mthLoginAsAdmin();
            DataTable dt = new DataTable();
            foreach (string strCol in new[] { "ACCESSNUM", "PATIENTNAME", "SEQCHECKNO_CHR", "PATIENTID", "PATIENTBIRTHDATE" })
            {
                dt.Columns.Add(strCol);
            }
            DataRow row = dt.Rows.Add("A0001", "张三", "", "0000001", "");
            string strFile = Path.Combine(Path.GetTempPath(), "mwl_" + Guid.NewGuid().ToString("N") + ".txt");
            new Mwldeamon_wcf.Gui.MwlMapping_GE_DX().WriteDataReadToFile(strFile, row);
            Assert.False(File.Exists(strFile));
        }

        [Fact]
        public void ClinicalPathwayReportQueryAppliesItsConditionsAsParameters()
        {
            // Conditions as clsCtl_XMLController builds them: join word, field, type, comparison, value(s).
            global::Cp.Rpt.Gui.Inf_clsRptXMLSvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Rpt.Gui.Inf_clsRptXMLSvc>();
            DataTable dt;
            Assert.Equal(1, objSvc.m_lngGetData("select empno_chr, lastname_vchr, begindate_dat from t_bse_employee",
                new List<string> { "AND\tempno_chr\tVARCHAR2\t内容是\tadmin", "AND\tbegindate_dat\tDATE\t时间段\t2020-01-01\t2020-01-01" }, out dt));
            Assert.Equal("系统管理员", dt.Rows.Cast<DataRow>().Single()["lastname_vchr"].ToString());
            Assert.Equal(1, objSvc.m_lngGetData("select empno_chr from t_bse_employee",
                new List<string> { "AND\tempno_chr\tVARCHAR2\t内容是\tadmin' or '1'='1" }, out dt));
            Assert.Empty(dt.Rows);
        }

        [Fact]
        public void NurseTrackRecordIsSavedModifiedAndReadBack()
        {
            // A record is found again by register id and open date; a modification replaces its content.
            s_mthLoginAsAdmin();
            string strRegisterID = "T" + DateTime.Now.Ticks.ToString().Substring(8);
            DateTime dtmOpen = new DateTime(2026, 12, 14, 10, 0, 0);
            jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain objDomain = new jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain(jalmeDor.Emr.ValueObject.enmDiseaseTrackType.SkinStationFollow);
            jalmeDor.Emr.ValueObject.clsEMR_SkinStationFollowValue objValue = new jalmeDor.Emr.ValueObject.clsEMR_SkinStationFollowValue
            {
                m_strRegisterID = strRegisterID, m_dtmOpenDate = dtmOpen, m_dtmCreateDate = dtmOpen, m_dtmModifyDate = dtmOpen, m_strPRESSBODY_RIGHT = "骶尾部"
            };
            Assert.Equal(1, objDomain.m_lngAddNewRecord(objValue));
            objValue.m_strPRESSBODY_RIGHT = "足跟";
            objValue.m_dtmModifyDate = dtmOpen.AddHours(1);
            Assert.Equal(1, objDomain.m_lngModifyRecord(objValue));
            jalmeDor.Emr.ValueObject.clsTrackRecordContent objRead = null;
            Assert.True(objDomain.m_lngGetRecordContent(strRegisterID, "2026-12-14 10:00:00", ref objRead) > 0);
            Assert.Equal("足跟", ((jalmeDor.Emr.ValueObject.clsEMR_SkinStationFollowValue)objRead).m_strPRESSBODY_RIGHT);
        }

        [Fact]
        public void InfectionReportCardIsSavedThroughTheEhrServiceToTheCommunityServer()
        {
            jalmeDor.Ehr.ValueObject.clsInfectionRecord_VO objRecord = new jalmeDor.Ehr.ValueObject.clsInfectionRecord_VO
            {
                m_strPatientName_vchr = "测试", m_intPatientSex_int = 1, m_dtmBirthday_dat = new DateTime(1990, 1, 1)
            };
            long lngSeqId;
            long lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ehr.InfectionDiseases.Gui.Inf_clsInfectionRecordServ>()
                .m_lngSaveReport(null, objRecord, "0000001", out lngSeqId);
            Assert.Equal(1, lngRes);
            Assert.True(lngSeqId > 0);
        }

        [Fact]
        public void HealthEducationRecordIsFoundByThemeUntilDeleted()
        {
            // Flag 3 of the advanced query filters by theme; a deleted record no longer matches. The page saves with status 1.
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            string strTheme = "控烟" + DateTime.Now.Ticks;
            long lngSeqId;
            Assert.True(objSvc.m_lngAddHealthEdcation(null, new jalmeDor.CommunitySystemVO.clsHealthEducation_VO { m_intstatus_int = 1, m_stractivitytheme_vchr = strTheme, m_stractivitytype_vchr = "讲座" }, out lngSeqId) > 0);
            jalmeDor.CommunitySystemVO.clsHealthEducation_VO[] objArr = null;
            DateTime dtmNow = DateTime.Now;
            Assert.True(objSvc.m_lngGetHealthEdcationInfo(null, "3", dtmNow, dtmNow, dtmNow, dtmNow, strTheme, "", "", ref objArr) > 0);
            Assert.Equal(lngSeqId, objArr.Single().m_lngseqid_int);
            Assert.True(objSvc.m_lngDeleteHealthEdcation(null, lngSeqId) > 0);
            objArr = null;
            objSvc.m_lngGetHealthEdcationInfo(null, "3", dtmNow, dtmNow, dtmNow, dtmNow, strTheme, "", "", ref objArr);
            Assert.True(objArr == null || objArr.Length == 0);
        }

        [Fact]
        public void AnaesthesiaParameterIntervalIsCountedInSeconds()
        {
            // The record places batch-entered parameters at begin time + interval, the interval in the chosen unit.
            Assert.Equal(300m, jalmeDor.Ana.Opr.Doctor.Gui.clsAnaParamInputUnit.m_decGetSecondValue(5, jalmeDor.Ana.Opr.Doctor.Gui.clsAnaParamInputUnit.EnmAnaParamInputUnit.Minute));
            Assert.Equal(5400m, jalmeDor.Ana.Opr.Doctor.Gui.clsAnaParamInputUnit.m_decGetSecondValue(1.5m, jalmeDor.Ana.Opr.Doctor.Gui.clsAnaParamInputUnit.EnmAnaParamInputUnit.Hour));
            Assert.Equal(7m, jalmeDor.Ana.Opr.Doctor.Gui.clsAnaParamInputUnit.m_decGetSecondValue(7, jalmeDor.Ana.Opr.Doctor.Gui.clsAnaParamInputUnit.EnmAnaParamInputUnit.Second));
        }

        [Fact]
        public void AnaesthesiaNavigationListsOnlyActiveModulesWithTheirScreens()
        {
            // The anaesthesia main window's bar asks for the modules; switched-off ones stay off it.
            jalmeDor.Ana.ValueObject.clsAnaModuleInfo[] objModules = null;
            Assert.Equal(1, jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Base.CommonInfo.Inf_clsSystemInfoSvc>().m_lngGetModuleInfo(ref objModules, "0000001"));
            Assert.Contains(objModules, m => m.m_strAssembly == "Ana.Opr.Doctor.Gui.dll" && m.m_strClassName == "jalmeDor.Ana.Opr.Doctor.Gui.frmAnaesthesiaRecord");
            Assert.DoesNotContain(objModules, m => m.m_strClassName == "jalmeDor.Ana.Opr.Doctor.Gui.frmPalinesthesia");
        }

        [Fact]
        public void PacsRegistrationIsListedAsWaitingUntilCancelled()
        {
            // 318's registration dialog saves a booking as waiting (status 1); the booking list shows it until the registration is cancelled.
            s_mthLoginAsAdmin();
            jalmeDor.Pacs.Opr.Register.Gui.clsDomainControlPacsBooking objDomain = new jalmeDor.Pacs.Opr.Register.Gui.clsDomainControlPacsBooking();
            string strName = "P" + DateTime.Now.Ticks.ToString().Substring(8);
            jalmeDor.Pacs.ValueObject.clsPacsBookingOrder objOrder = new jalmeDor.Pacs.ValueObject.clsPacsBookingOrder
            {
                m_strPATIENT_NAME_VCHR = strName, m_strCATEGORY_ID_CHR = "01", m_intPSTATUS_INT = 1, m_strCHECK_DATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            Assert.True(objDomain.m_lngAddNewBooking(ref objOrder, new jalmeDor.Pacs.ValueObject.clsWorkItem(), "胸部", "") > 0);
            Func<DataRow[]> listWaiting = () =>
            {
                DataTable dtBooking;
                objDomain.m_mthGetBookingInfoByPStatus(false, 1, DateTime.Today, DateTime.Today.AddDays(1), "0000001", out dtBooking, null);
                return dtBooking.Rows.Cast<DataRow>().Where(r => r["patient_name_vchr"].ToString() == strName).ToArray();
            };
            // The list screen cancels with the row's own modification time, as the delete checks it.
            objOrder.m_strMODIFY_DAT = Convert.ToDateTime(listWaiting().Single()["modify_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
            Assert.True(objDomain.m_lngCancelPacsRegister(new List<jalmeDor.Pacs.ValueObject.clsPacsBookingOrder> { objOrder }) > 0);
            Assert.Empty(listWaiting());
        }

        [Fact]
        public void DispensedTraceCodeCountsAsUsedUntilItsRecipeRefundsIt()
        {
            // 239's dispensing saves the scanned drug trace codes through 184; a code stays used until the same recipe line is refunded.
            s_mthLoginAsAdmin();
            string strTicks = DateTime.Now.Ticks.ToString();
            string strCode = "8" + strTicks.PadLeft(19, '0').Substring(strTicks.PadLeft(19, '0').Length - 19);
            DataTable dtCodes = new DataTable();
            dtCodes.Columns.Add("outpatrecipeid_chr");
            dtCodes.Columns.Add("medicineid_chr");
            dtCodes.Columns.Add("sourcecode_vchr");
            dtCodes.Rows.Add("R" + strTicks.Substring(8), "M1", strCode);
            global::Ins.GDTraceCode.clsDcl_Common objDcl = new global::Ins.GDTraceCode.clsDcl_Common();
            Assert.True(objDcl.m_lngAddZSMSale(dtCodes, false) > 0);
            DataTable dtUsed;
            objDcl.m_lngGetUsedCodeCount(new List<string> { strCode }, out dtUsed);
            Assert.Equal("1", dtUsed.Rows.Cast<DataRow>().Single()["usedcount_int"].ToString());
            Assert.True(objDcl.m_lngAddZSMSale(dtCodes, true) > 0);
            objDcl.m_lngGetUsedCodeCount(new List<string> { strCode }, out dtUsed);
            Assert.Empty(dtUsed.Rows.Cast<DataRow>());
        }

        [Fact]
        public void IvdUsagesOfLongAndTemporaryOrdersComeFromTheirParameters()
        {
            // 228's order entry loads, as it opens, the usages that make a long or a temporary order an IVD order: system parameters 3010 and 3011, ';'-separated.
            s_mthLoginAsAdmin();
            foreach (string[] strParm in new[] { new[] { "3010", "u01;u02;" }, new[] { "3011", "u03" } })
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_sysparm where parmcode_chr = ? and hjalririaid_chr = ?", strParm[0], "0000001");
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr) values (?, ?, ?)", strParm[0], "0000001", strParm[1]) > 0);
            }
            List<string> lstLong, lstTemp;
            Assert.True(new jalmeDor.Ipd.Doctor.Gui.clsBIHOrderInputDomain(null).m_lngGetIVDdefUsage("3010", "3011", out lstLong, out lstTemp) > 0);
            Assert.Equal(new[] { "u01", "u02" }, lstLong);
            Assert.Equal(new[] { "u03" }, lstTemp);
        }

        [Fact]
        public void InsuranceDictionaryItemsAreListedByTypeUntilTheTypeIsDeleted()
        {
            // 179's dictionary screen saves a downloaded dictionary; its item pickers list a type's items in code order; deleting the type empties them.
            s_mthLoginAsAdmin();
            jalmeDor.Ins.ExamineAndRemind.Gui.clsDcl_Common objDcl = new jalmeDor.Ins.ExamineAndRemind.Gui.clsDcl_Common();
            string strType = "T" + DateTime.Now.Ticks;
            DataTable dtSource = new DataTable();
            dtSource.Columns.Add("dmbh");
            dtSource.Columns.Add("code");
            dtSource.Columns.Add("content");
            dtSource.Rows.Add(strType, "12", "门诊慢特病");
            dtSource.Rows.Add(strType, "11", "普通门诊");
            Assert.True(objDcl.m_lngSaveDictory(dtSource) > 0);
            DataTable dtItems;
            Assert.True(objDcl.m_lngGetYBDictItems(strType, out dtItems) > 0);
            Assert.Equal(new[] { "11", "12" }, dtItems.Rows.Cast<DataRow>().Select(r => r["code"].ToString()).ToArray());
            Assert.True(objDcl.m_lngDeleteYBDictory(strType) > 0);
            objDcl.m_lngGetYBDictItems(strType, out dtItems);
            Assert.Equal(0, dtItems.Rows.Count);
        }

        [Fact]
        public void PlatformDataIsExportedAsADbfFileInItsColumnLayout()
        {
            // 213's data query exports the rows it shows as dBASE: VARCHAR(n) as text of n, NUMBER(p,s) as a number with s decimals, GBK text.
            List<jalmeDor.Valrilor.UmsPlatPlatform.Vo.InterfaceInfoColumn_Vo> lstColumns = new List<jalmeDor.Valrilor.UmsPlatPlatform.Vo.InterfaceInfoColumn_Vo>
            {
                new jalmeDor.Valrilor.UmsPlatPlatform.Vo.InterfaceInfoColumn_Vo { ColumnName = "NAME", ColumnType = "VARCHAR(10)" },
                new jalmeDor.Valrilor.UmsPlatPlatform.Vo.InterfaceInfoColumn_Vo { ColumnName = "AMT", ColumnType = "NUMBER(10,2)" }
            };
            DataTable dtData = new DataTable();
            dtData.Columns.Add("NAME");
            dtData.Columns.Add("AMT");
            dtData.Rows.Add("张三", "12.5");
            dtData.Rows.Add("李四", "");
            string strFile = Path.Combine(Path.GetTempPath(), "plat" + Guid.NewGuid().ToString("N") + ".dbf");
            Type typHelper = typeof(jalmeDor.Valrilor.UmsPlatPlatform.Gui.frmPlatDataQuery).Assembly.GetType("jalmeDor.Valrilor.UmsPlatPlatform.Gui.DBFExportHelper");
            Assert.True((bool)typHelper.GetMethod("ExportDBF").Invoke(Activator.CreateInstance(typHelper), new object[] { strFile, lstColumns, dtData }));
            using (DotNetDBF.DBFReader objReader = new DotNetDBF.DBFReader(File.OpenRead(strFile)))
            {
                objReader.CharEncoding = System.Text.Encoding.GetEncoding(936);
                Assert.Equal(new[] { "NAME C10.0", "AMT N10.2" }, objReader.Fields.Select(f => f.Name + " " + (char)f.DataType + f.FieldLength + "." + f.DecimalCount).ToArray());
                Assert.Equal(new object[] { "张三", 12.50m }, objReader.NextRecord());
                Assert.Equal(new object[] { "李四", null }, objReader.NextRecord());
                Assert.Null(objReader.NextRecord());
            }
            File.Delete(strFile);
        }

        [Fact]
        public void SpecialNursingRecordsTakeTheCustomColumnNameTheirListSets()
        {
            // 124's hand-surgery list renames a custom column for the patient's records through its Modify service; its records then read back under that name.
            s_mthLoginAsAdmin();
            string strRegisterID = "S" + DateTime.Now.Ticks.ToString().Substring(8);
            DateTime dtmOpen = new DateTime(2026, 12, 14, 9, 0, 0);
            Assert.Equal(1, new jalmeDor.Emr.Base.Gui.clsDiseaseTrackDomain(jalmeDor.Emr.ValueObject.enmDiseaseTrackType.HandSurgery).m_lngAddNewRecord(new jalmeDor.Emr.ValueObject.clsHandSurgeryVO
            {
                m_strRegisterID = strRegisterID, m_dtmOpenDate = dtmOpen, m_dtmCreateDate = dtmOpen, m_dtmModifyDate = dtmOpen, m_strCUSTOM1_VCHR = "36.5"
            }));
            Assert.Equal(1, jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Emr.Nurse.Special.Gui.Inf_clsHandSurgery_Service_Modify>()
                .m_lngSetCustomColumnName("0000001", strRegisterID, "CUSTOM1_NAME", "体温"));
            jalmeDor.Emr.ValueObject.clsTransDataInfo[] objArr;
            Assert.True(new jalmeDor.Emr.Base.Gui.clsRecordsDomain(jalmeDor.Emr.ValueObject.enmRecordsType.HandSurgery).m_lngGetTransDataInfoArr(strRegisterID, out objArr) > 0);
            jalmeDor.Emr.ValueObject.clsHandSurgeryVO objRead = (jalmeDor.Emr.ValueObject.clsHandSurgeryVO)objArr.Single().m_objRecordContent;
            Assert.Equal("体温", objRead.m_strCUSTOM1_NAME);
            Assert.Equal("36.5", objRead.m_strCUSTOM1_VCHR);
        }

        [Fact]
        public void RegistrationListsTheDoctorsPlannedForTheDayWithTheirNames()
        {
            // 305's registration screen offers the day's doctor plans, each with its doctor's name; a plan of another day is not offered.
            s_mthLoginAsAdmin();
            string strPlan = "P" + DateTime.Now.Ticks.ToString().Substring(8);
            foreach (string[] strRow in new[] { new[] { strPlan + "A", "2031-01-06" }, new[] { strPlan + "B", "2031-01-07" } })
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, opdcotor_chr, maxdiagtimes_int, status_int)
values (?, ?, to_date(?, 'yyyy-mm-dd'), ?, ?, ?, ?)", strRow[0], "0000001", strRow[1], "上午", "0000001", 30, 1) > 0);
            }
            jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO[] objPlanArr;
            Assert.True(new jalmeDor.Opd.Register.Gui.clsDomainControl_Register().m_lngGetTodayPlanByDate("2031-01-06", "0000001", out objPlanArr) > 0);
            jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO objPlan = objPlanArr.Single(p => p.m_strOPDrPlanID.StartsWith(strPlan));
            Assert.Equal(strPlan + "A", objPlan.m_strOPDrPlanID);
            Assert.Equal("系统管理员", objPlan.m_objOPDoctor.strLastName);
            Assert.Equal(30, objPlan.m_intMaxDiagTimes);
        }

        [Fact]
        public void UltrasoundReportIsListedAsNewUntilAuditedThenAsAudited()
        {
            // 349's workstation creates a report for today's examination; it is listed among today's new reports until it is audited, then among the audited ones.
            s_mthLoginAsAdmin();
            jalmeDor.Ris.Opr.US.Gui.clsDomain_BultrasoundWorkStation objDomain = new jalmeDor.Ris.Opr.US.Gui.clsDomain_BultrasoundWorkStation();
            string strReportID;
            Assert.True(objDomain.m_lngCreateNewReport(new jalmeDor.Ris.ValueObject.clsUltraSoundReport
            {
                m_strPatientName = "测试", m_strCheckPart = "肝胆脾", m_dtmCheckDate = DateTime.Now, m_dtmReportDate = DateTime.Now
            }, out strReportID) > 0);
            Func<jalmeDor.Ris.ValueObject.RISREPORT, bool> blnListed = enmStatus =>
            {
                List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> lstReport;
                objDomain.m_lngGetReportList((int)enmStatus, 1, out lstReport);
                return lstReport != null && lstReport.Any(r => r.m_strReportID == strReportID);
            };
            Assert.True(blnListed(jalmeDor.Ris.ValueObject.RISREPORT.SAVE));
            Assert.True(objDomain.m_lngAuditBSReport(strReportID) > 0);
            Assert.False(blnListed(jalmeDor.Ris.ValueObject.RISREPORT.SAVE));
            Assert.True(blnListed(jalmeDor.Ris.ValueObject.RISREPORT.AUDIT));
        }

        [Fact]
        public void ClinicalPathwayIsSavedWithItsStagesAndReadBackInStageOrder()
        {
            // 087's pathway editor saves a pathway with its stages through the dictionary service; reading it back gives its name and its stages in order.
            s_mthLoginAsAdmin();
            string strName = "路径" + DateTime.Now.Ticks.ToString().Substring(8);
            string strCpId = string.Empty;
            jalmeDor.Cp.ValueObject.clsCpNodeInfo[] objNodeArr =
            {
                new jalmeDor.Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 2, m_strCpNodeDes = "手术日", m_intMinDay = 1, m_intMaxDay = 1 },
                new jalmeDor.Cp.ValueObject.clsCpNodeInfo { m_intCpNodeNo = 1, m_strCpNodeDes = "入院第1天", m_intMinDay = 1, m_intMaxDay = 2 }
            };
            Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>().m_lngAddNewCp(
                new jalmeDor.Cp.ValueObject.clsCpDict_VO { m_strNAME_CHR = strName, m_intMinday_int = 5, m_intMaxday_int = 7, m_intNodeCount = 2 },
                new jalmeDor.Cp.ValueObject.clsCpDictInFull_VO[0], new jalmeDor.Cp.ValueObject.clsCpDictOutFull_VO[0], objNodeArr,
                new jalmeDor.Cp.ValueObject.clsCpAlias_VO[0], ref strCpId, "0000001") > 0);
            Assert.NotEqual(string.Empty, strCpId);
            jalmeDor.Cp.ValueObject.clsCpDict_VO objRead;
            jalmeDor.Cp.ValueObject.clsCpDictOutFull_VO[] objOutArr;
            jalmeDor.Cp.ValueObject.clsCpDictInFull_VO[] objInArr;
            jalmeDor.Cp.ValueObject.clsCpAlias_VO[] objAliasArr;
            DataTable dtNode;
            Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>().m_lngGetCpBasicRelationInfo(
                strCpId, out objRead, out objOutArr, out objInArr, out objAliasArr, out dtNode, "0000001") > 0);
            Assert.Equal(strName, objRead.m_strNAME_CHR);
            Assert.Equal(new[] { "入院第1天", "手术日" }, dtNode.Rows.Cast<DataRow>().Select(r => r["nodedec_vchr"].ToString()).ToArray());
        }

        [Fact]
        public void PendingMedicineLineIsDispensedOnceUnderItsRequest()
        {
            // 239's dispensing lists a ward's pending medicine lines for its pharmacy; dispensing a line under a new request lists it as dispensed under that request, and it cannot be dispensed twice.
            s_mthLoginAsAdmin();
            string strKey = DateTime.Now.Ticks.ToString().Substring(8);
            string strStore = "S" + strKey, strDetail = "D" + strKey;
            Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bih_opr_putmeddetail (putmeddetailid_chr, hjalririaid_chr, medstoreid_chr, areaid_chr, create_dat, isput_int, status_int)
values (?, ?, ?, ?, ?, 0, 0)", strDetail, "0000001", strStore, "TW1", DateTime.Now) > 0);
            jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage();
            Func<DataRow> objLine = () =>
            {
                DataTable dtLines;
                objDcl.m_lngGetUnputmedDetailByNurserUnit("", strStore, "", DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1), "1", out dtLines);
                return dtLines.Rows.Cast<DataRow>().Single(r => r["putmeddetailid_chr"].ToString() == strDetail);
            };
            Assert.Equal("0", objLine()["isput_int"].ToString());
            string strReqID, strSetting;
            DateTime dtmCreate;
            Assert.True(objDcl.m_lngInsertPutMedReq("TW1", "0000001", 1, strStore, out strReqID, out dtmCreate, out strSetting) > 0);
            jalmeDor.Med.ValueObject.clsPutMedicineGroupVo objGroup = new jalmeDor.Med.ValueObject.clsPutMedicineGroupVo { m_strReqid = strReqID };
            objGroup.objPutMedicineDetailList.Add(new jalmeDor.Med.ValueObject.clsPutMedicineDetailVo { m_strPutMedDetailid = strDetail });
            System.Collections.Hashtable hstPay = new System.Collections.Hashtable();
            Assert.Equal(1, objDcl.m_lngDoPutMedicineByDetailid("0000001", "1", "0", "", "1", "0", "", ref objGroup, ref hstPay, 0));
            Assert.Equal("1", objLine()["isput_int"].ToString());
            Assert.Equal(strReqID, objLine()["putmedreqid_chr"].ToString());
            Assert.Equal(-1, objDcl.m_lngDoPutMedicineByDetailid("0000001", "1", "0", "", "1", "0", "", ref objGroup, ref hstPay, 0));
        }

        [Fact]
        public void NewOrdersAreNumberedInTurnAndFilteredAsLongOrTemporaryOnTheBoard()
        {
            // 228's order entry saves a patient's new long and temporary orders with the next recipe numbers; its board filters show each kind apart.
            s_mthLoginAsAdmin();
            jalmeDor.Ipd.ValueObject.clsBIHPatientInfo objPatient = new jalmeDor.Ipd.ValueObject.clsBIHPatientInfo { m_strRegisterID = "R" + DateTime.Now.Ticks.ToString().Substring(8) };
            jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder objDcl = new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder();
            string strOrderID;
            foreach (int intExecuteType in new[] { 1, 2 })
            {
                Assert.True(objDcl.m_lngDclAddNewOrder(out strOrderID, new jalmeDor.Ipd.ValueObject.clsBIHOrder { m_strName = intExecuteType == 1 ? "一级护理" : "血常规", m_intExecuteType = intExecuteType, m_strCreatorID = "0000001", m_intIFPARENTID_INT = 1 },
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objPatient) > 0);
                Assert.NotEqual(string.Empty, strOrderID);
            }
            Func<int, jalmeDor.Ipd.ValueObject.clsBIHOrder[]> objBoard = intFilter =>
            {
                int intCount, intMaxNo, intBack, intOutHis, intNoDrug;
                jalmeDor.Ipd.ValueObject.clsBIHOrder[] objArr;
                objDcl.m_lngDclGetOrderByPatientAndState2(objPatient.m_strRegisterID, "0000001", false, intFilter, 0, out intCount, out intMaxNo, out intBack, out intOutHis, out objArr, false, out intNoDrug);
                return objArr;
            };
            Assert.Equal(new[] { 1, 2 }, objBoard(0).Select(o => o.m_intRecipenNo).OrderBy(n => n).ToArray());
            Assert.Equal("一级护理", objBoard(1).Single().m_strName);
            Assert.Equal("血常规", objBoard(2).Single().m_strName);
        }

        [Fact]
        public void MedicineOrderPassesTheStockCheckOnlyWhileItsPharmacyHoldsEnough()
        {
            // 228 checks a medicine order against the available stock of the doctor's pharmacy before saving it; the pharmacy's department executes it.
            s_mthLoginAsAdmin();
            string strKey = DateTime.Now.Ticks.ToString().Substring(10);
            string strStore = "S" + strKey, strDept = "D" + strKey, strMedicine = "M" + strKey, strItem = "C" + strKey, strOrderDic = "O" + strKey;
            foreach (object[] objRow in new[]
            {
                new object[] { "insert into t_bse_medstore (medstoreid_chr, hjalririaid_chr, deptid_chr) values (?, ?, ?)", strStore, "0000001", strDept },
                new object[] { "insert into t_bse_medicine (medicineid_chr, hjalririaid_chr) values (?, ?)", strMedicine, "0000001" },
                new object[] { "insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemsrcid_vchr) values (?, ?, ?)", strItem, "0000001", strMedicine },
                new object[] { "insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, itemid_chr) values (?, ?, ?)", strOrderDic, "0000001", strItem },
                new object[] { "insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, ipavailablegross_num, status, canprovide_int) values (?, ?, ?, ?, 60, 1, 1)", long.Parse(strKey), "0000001", strDept, strMedicine },
                new object[] { "insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, ipavailablegross_num, status, canprovide_int) values (?, ?, ?, ?, 40, 1, 1)", long.Parse(strKey) + 1, "0000001", strDept, strMedicine }
            })
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute((string)objRow[0], objRow.Skip(1).ToArray()) > 0);
            }
            jalmeDor.Ipd.Doctor.Gui.clsBIHOrderInputDomain objDomain = new jalmeDor.Ipd.Doctor.Gui.clsBIHOrderInputDomain(null);
            bool blnEnough;
            string strExecDept;
            objDomain.m_lngGetMedStoreByDoctorWorkStation(strStore, strOrderDic, 100m, out blnEnough, out strExecDept);
            Assert.True(blnEnough);
            Assert.Equal(strDept, strExecDept);
            objDomain.m_lngGetMedStoreByDoctorWorkStation(strStore, strOrderDic, 101m, out blnEnough, out strExecDept);
            Assert.False(blnEnough);
        }

        [Fact]
        public void OrderEntryGetsTheStockListOfItsMedicineOrdersByPharmacyDepartment()
        {
            // 228's order entry (one product an order) asks the stock of all its medicine orders at once, keyed by the executing
            // pharmacy department, and filters the list by order item and department (frmBIHOrderInput.m_arlGetMedicineStocks).
            s_mthLoginAsAdmin();
            DataTable dtStock;
            Assert.True(new jalmeDor.Ipd.Doctor.Gui.clsBIHOrderInputDomain(null).m_lngGetMedStoreByDoctorWorkStationWithArr(
                new Dictionary<string, List<string>> { { "0000103", new List<string> { "0000101" } } }, out dtStock) > 0);
        }

        [Fact]
        public void EmrTimeLineAndQualityControlOfferTheDoctorsInpatientDepartmentsOnly()
        {
            // 病区病历进程图 and 病历质控查询 (116 clsTimeLineDomain) list the logged-in doctor's inpatient clinical departments to choose from:
            // the administrator's 内科 and 麻醉科, not his ward 内科病区 nor the outpatient 门诊内科.
            s_mthLoginAsAdmin();
            jalmeDor.Emr.ValueObject.clsEmrDept_VO[] objDeptArr;
            Assert.True(new global::Emr.Editor.clsTimeLineDomain().m_lngGetDeptByEmp("0000001", out objDeptArr) > 0);
            Assert.Equal(new[] { "内科", "麻醉科" }, objDeptArr.Select(d => d.m_strDEPTNAME_VCHR).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void EmrNavigationButtonsOpenTheScreensThatTheUsersModuleRowsName()
        {
            // 044's navigation map enables a button only for a module row of the user that names the button's class; 书写病历
            // (frmEditorNavegate) shows the EMR panel, whose buttons open their screens from the row's dll and class (the WPF ones cannot load
            // under Mono, so the class itself is not loaded here).
            s_mthLoginAsAdmin();
            jalmeDor.Base.ValueObject.clsModule[] arrModule;
            new jalmeDor.Base.Global.Info.clsGlobalValueTool().m_mthGetMainFormModule(out arrModule);
            string strBin = Path.GetDirectoryName(typeof(jalmeDor.Base.Global.Info.clsGlobalValueTool).Assembly.Location);
            System.Reflection.Assembly assMain = System.Reflection.Assembly.LoadFrom(Path.Combine(strBin, "Base.MainForm.dll"));
            using (System.Windows.Forms.Form frmNav = (System.Windows.Forms.Form)assMain.CreateInstance("jalmeDor.Base.MainForm.frmNavegate"))
            {
                System.Collections.IDictionary dicButtons = (System.Collections.IDictionary)frmNav.GetType().GetProperty("DicMoudles").GetValue(frmNav, null);
                List<string> lstEmrPanel = dicButtons.Keys.Cast<string>().Where(c => ((System.Collections.IEnumerable)dicButtons[c]).Cast<System.Windows.Forms.Control>()
                    .Any(b => b.Parent != null && b.Parent.Name == "panel3")).ToList();
                Assert.Equal(16, lstEmrPanel.Count);
                // 病历检索 (116 frmCaseRetrieve) stays out of the build, so its button stays grey
                foreach (string strClass in lstEmrPanel.Where(c => c != "Emr.Editor.frmCaseRetrieve").Concat(new[] { "jalmeDor.Base.MainForm.frmEditorNavegate" }))
                {
                    jalmeDor.Base.ValueObject.clsModule objModule = arrModule.FirstOrDefault(m => m.m_strClassName == strClass);
                    Assert.True(objModule != null, strClass + " has no module row");
                    Assert.True(File.Exists(Path.Combine(strBin, objModule.m_strDllName)), objModule.m_strDllName + " is not in bin");
                }
            }
        }

        [Fact]
        public void PlatformReportGroupsKeepTheRatioSubtotalAndTheLastGroupsRow()
        {
            // 213's report query groups its rows (DataConvertHelper.AddGroup): the ratio subtotal is the sum, and a last row in a new group keeps its other columns.
            DataTable dtData = new DataTable();
            dtData.Columns.Add("dept");
            dtData.Columns.Add("item");
            dtData.Columns.Add("sum_count");
            dtData.Columns.Add("ratio_amount");
            dtData.Rows.Add("A", "x1", "1", "1.5");
            dtData.Rows.Add("A", "x2", "2", "2.0");
            dtData.Rows.Add("B", "y1", "4", "3.25");
            DataTable dtResult = DataConvertHelper.AddGroup(dtData, "dept", "sum_count#ratio_amount");
            Assert.Equal(new[] { "A", "", "A小计：", "B", "B小计：", "总计：" }, new List<DataRow>(dtResult.Select()).ConvertAll(r => r["dept"].ToString()).ToArray());
            Assert.Equal("3", dtResult.Rows[2]["sum_count"].ToString());
            Assert.Equal("3.5", dtResult.Rows[2]["ratio_amount"].ToString());
            Assert.Equal("y1", dtResult.Rows[3]["item"].ToString());
        }

        [Fact]
        public void TextTypedIntoAnInputTemplateFieldIsKeptInThatFieldsConfig()
        {
            // 213's input template grid (UCProDataGridAdvEx): text typed into a field goes into that field's config, also when no cell is current.
            UCProDataGridAdvEx dgvTemplate = new UCProDataGridAdvEx();
            List<ProDataGridCellAdvConfig> lstConfig = new List<ProDataGridCellAdvConfig>
            {
                new ProDataGridCellAdvConfig { Key = "T", Name = "体温", CellType = DataElmentEnum.Text },
                new ProDataGridCellAdvConfig { Key = "P", Name = "脉搏", CellType = DataElmentEnum.Text }
            };
            dgvTemplate.BindGridConfig(lstConfig, 2);
            dgvTemplate.Rows[0].Cells[3].Value = "80";
            List<ProDataGridCellAdvConfig> lstValues = dgvTemplate.GetDataGridValus();
            Assert.Equal("", lstValues[0].Value);
            Assert.Equal("80", lstValues[1].Value);
        }
    }
}
