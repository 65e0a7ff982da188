using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the inpatient base, beds, charges and patients (216-226): the admission booking that holds a bed, the admission list,
    /// the discharge settlement that frees the bed and the public medical (公费医疗) charge reports, through the domain classes
    /// and the middle tier as the program joins them.
    /// </summary>
    [Collection("GlobalLogin")]
    public class InpatientBaseJobTests
    {
        /// <summary>心内科 (seeded with three empty beds in 心内科病区)</summary>
        private const string c_strDept = "0000391";

        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        private static int s_intFreeBeds(jalmeDor.Ipd.Bed.Gui.clsDcl_BedAppointment objDcl)
        {
            DataTable dtbCount;
            Assert.True(objDcl.m_lngGetBedUnUsedCount(c_strDept, out dtbCount) > 0);
            return dtbCount.Rows.Count == 0 ? 0 : Convert.ToInt32(dtbCount.Rows[0]["bedcount"]);
        }

        [Fact]
        public void ApprovedBookingsHoldTheirDepartmentsEmptyBedsAndNoMoreAreApprovedThanBedsAreFree()
        {
            s_mthLoginAsAdmin();
            jalmeDor.Ipd.Bed.Gui.clsDcl_BedAppointment objDcl = new jalmeDor.Ipd.Bed.Gui.clsDcl_BedAppointment();
            int intFree = s_intFreeBeds(objDcl);
            string strName = "预约" + DateTime.Now.Ticks.ToString().Substring(10);
            for (int i = 0; i <= intFree; i++)
            {
                Assert.True(objDcl.m_lngAddBedUrgentApply(strName, "男", "", "", "1980-01-02", c_strDept, "心内科", "", "") > 0);
            }
            DataTable dtbApply;
            string strDay = DateTime.Now.ToString("yyyy-MM-dd");
            Assert.True(objDcl.m_lngGetBedAppointmentData(strDay + " 00:00:00", strDay + " 23:59:59", "3", "0", strName, out dtbApply) > 0);
            List<clsBedApplyComfirm_VO> lstApply = dtbApply.Rows.Cast<DataRow>().Select(dr => new clsBedApplyComfirm_VO
            {
                m_strApplyId = dr["applyid_chr"].ToString(),
                m_strDeptId = dr["indeptid"].ToString(),
                m_strDeptName = dr["indeptname"].ToString()
            }).ToList();
            Assert.Equal(intFree + 1, lstApply.Count);

            string strErr;
            Assert.True(objDcl.m_lngApplyComfirm(lstApply, "0000001", "1", out strErr) < 0);
            Assert.Contains("心内科", strErr);
            Assert.Equal(intFree, s_intFreeBeds(objDcl));

            List<clsBedApplyComfirm_VO> lstApproved = lstApply.Take(intFree).ToList();
            Assert.True(objDcl.m_lngApplyComfirm(lstApproved, "0000001", "1", out strErr) > 0);
            Assert.Equal(0, s_intFreeBeds(objDcl));
            DataTable dtbWaiting;
            Assert.True(objDcl.m_lngGetBedAppTobeAdmittedData(c_strDept, strName, out dtbWaiting) > 0);
            Assert.Equal(intFree, dtbWaiting.Rows.Count);

            Assert.True(objDcl.m_lngApplyComfirm(lstApproved, "0000001", "0", out strErr) > 0);
            Assert.Equal(intFree, s_intFreeBeds(objDcl));
            foreach (clsBedApplyComfirm_VO objApply in lstApply)
            {
                Assert.True(objDcl.m_lngDeleteApply(objApply.m_strApplyId) > 0);
            }
        }
        [Fact]
        public void AnAdmittedPatientIsListedByDepartmentAndTheSettlementFreesTheBedForBookings()
        {
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            string strBed = "T39" + DateTime.Now.Ticks.ToString().Substring(11);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bed (bedid_chr, hjalririaid_chr, areaid_chr, nurseunitid_vchr, defaultdeptid_vchr, code_chr, status_int, bihregisterid_chr)
values (?, '0000001', '0000392', '0000392', ?, '39', 2, ?)", strBed, c_strDept, strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int,
    deptid_chr, areaid_chr, bedid_chr, casedoctor_chr, inpatientcount_int) values (?, '0000001', ?, ?, localtimestamp(0), 1, 1, ?, '0000392', ?, '0000001', 2)",
                strReg, strReg, strReg, c_strDept, strBed);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '王五', '女')", strReg);
            try
            {
                Type typDcl = typeof(jalmeDor.Ipd.Patient.Rpt.Gui.frmInPatientList).Assembly.GetType("jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_OutPatientInfoQuery");
                object[] objArgs = { 0, 1, DateTime.Today, DateTime.Today, c_strDept, null };
                Assert.True((long)typDcl.GetMethod("m_lngGetOutHjalririaPatientList").Invoke(Activator.CreateInstance(typDcl, true), objArgs) > 0);
                DataRow drPatient = ((DataTable)objArgs[5]).Select("inpatientid_chr = '" + strReg + "'").Single();
                Assert.Equal("王五", drPatient["lastname_vchr"]);
                Assert.Equal("心内科", drPatient["sourcedept"]);
                Assert.Equal("39", drPatient["code_chr"]);

                jalmeDor.Ipd.Bed.Gui.clsDcl_BedAppointment objBooking = new jalmeDor.Ipd.Bed.Gui.clsDcl_BedAppointment();
                int intFree = s_intFreeBeds(objBooking);
                string strChargeNo;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngReckoning(new clsBihCharge_VO { RegisterID = strReg, OperEmp = "0000001" }, out strChargeNo) > 0);
                Assert.Equal(intFree + 1, s_intFreeBeds(objBooking));
                DataTable dtbRegister;
                clsParameterSqlTool.s_lngQuery("select pstatus_int from t_opr_bih_register where registerid_chr = ?", out dtbRegister, strReg);
                Assert.Equal(3, Convert.ToInt32(dtbRegister.Rows[0]["pstatus_int"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where bedid_chr = ?", strBed);
            }
        }
        [Fact]
        public void ASettledPublicMedicalPatientIsReportedWithItsChargesAndOnlyForItsDistrict()
        {
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, employer_vchr, govcard_chr, district_vchr, status_int)
values (?, '0000001', '钱七', '市第二中学', 'GF0391', '越秀区', 1)", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, paytypeid_chr)
values (?, '0000001', ?, ?, timestamp '2001-03-02 10:00:00', 1, 3, ?, '0391')", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operdate_dat, status_int)
values (?, '0000001', ?, '0391', 150, 15, 135, timestamp '2001-03-06 16:00:00', 1)", strReg, strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, invcateid_chr, calccateid_chr, totalmoney_dec, status_int)
values (? || 'a', '0000001', ?, '4020', 'T39', 30, 1), (? || 'b', '0000001', ?, '4005', '0001', 120, 1), (? || 'c', '0000001', ?, '4005', '0001', 99, 0)",
                strReg, strReg, strReg, strReg, strReg, strReg);
            try
            {
                string[] strPayTypeArr = jalmeDor.Ipd.Charge.Rpt.Gui.clsPublic.m_strGetSysparm("3045").Split(';');
                Type typDcl = typeof(jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY).Assembly.GetType("jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_RptCollectSocializedMedicine");
                object[] objArgs = { strPayTypeArr, "2001-03-01 00:00:00", "2001-03-31 23:59:59", null, null };
                Assert.True((long)typDcl.GetMethod("m_lngQueryCityCollectSocialized").Invoke(Activator.CreateInstance(typDcl, true), objArgs) > 0);
                DataRow drPatient = ((DataTable)objArgs[3]).Select("registerid_chr = '" + strReg + "'").Single();
                Assert.Equal("GF0391", drPatient["govcard_chr"]);
                Assert.Equal(135m, Convert.ToDecimal(drPatient["acctsum"]));
                DataTable dtbDetail = (DataTable)objArgs[4];
                Assert.Equal(120m, Convert.ToDecimal(dtbDetail.Compute("sum(totalmoney_dec)", "registerid_chr = '" + strReg + "' and invcateid_chr = '4005'")));

                jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY objArea = new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY();
                DataTable dtbDate, dtbDetail2;
                Assert.True(objArea.m_lngQueryAreaSocialized(strPayTypeArr, "2001-03-01 00:00:00", "2001-03-31 23:59:59", new[] { "海珠区" }, out dtbDate, out dtbDetail2) > 0);
                Assert.Empty(dtbDate.Select("registerid_chr = '" + strReg + "'"));
                Assert.True(objArea.m_lngQueryAreaSocialized(strPayTypeArr, "2001-03-01 00:00:00", "2001-03-31 23:59:59", new[] { "越秀区" }, out dtbDate, out dtbDetail2) > 0);
                Assert.Single(dtbDate.Select("registerid_chr = '" + strReg + "'"));

                Assert.True(objArea.m_lngQueryProvinceSocialized(strPayTypeArr, "2001-03-01 00:00:00", "2001-03-31 23:59:59", out dtbDate, out dtbDetail2, "0391") > 0);
                Assert.Equal(120m, Convert.ToDecimal(dtbDetail2.Compute("sum(totalmoney_dec)", "registerid_chr = '" + strReg + "' and groupid_chr = '002'")));
                Assert.Empty(dtbDetail2.Select("registerid_chr = '" + strReg + "' and groupid_chr <> '002'"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strReg);
            }
        }
        [Fact]
        public void ABedAddedToTheWardIsListedCountsAsEmptyForBookingsAndItsCodeIsTakenUntilDeleted()
        {
            s_mthLoginAsAdmin();
            Type typDcl = typeof(jalmeDor.Ipd.Bed.Dict.Gui.frmNurseUnitBedManage).Assembly.GetType("jalmeDor.Ipd.Bed.Dict.Gui.clsDclNurseUnitBedManage");
            object objBeds = Activator.CreateInstance(typDcl, true);
            jalmeDor.Ipd.Bed.Gui.clsDcl_BedAppointment objBooking = new jalmeDor.Ipd.Bed.Gui.clsDcl_BedAppointment();
            int intFree = s_intFreeBeds(objBooking);
            string strCode = "T" + DateTime.Now.Ticks.ToString().Substring(12);
            clsT_Bse_Bed_VO objBed = new clsT_Bse_Bed_VO { m_strCODE_CHR = strCode, m_intSTATUS_INT = 1, m_intSEX_INT = 3, m_intCATEGORY_INT = 1, m_intBED_NO = 99,
                m_strDefaultDeptID = c_strDept, m_strNurseunitID = "0000392" };
            Assert.True((long)typDcl.GetMethod("m_lngAddNewBed").Invoke(objBeds, new object[] { objBed, new clsBseBedAttachVO[0] }) > 0);
            object[] objArgs = { "0000392", null };
            Assert.True((long)typDcl.GetMethod("m_lngGetBedsByAreaId").Invoke(objBeds, objArgs) > 0);
            string strBedID = ((DataTable)objArgs[1]).Select("code_chr = '" + strCode + "'").Single()["bedid_chr"].ToString();
            try
            {
                Assert.Equal(intFree + 1, s_intFreeBeds(objBooking));
                Assert.True((long)typDcl.GetMethod("IsExistBedByAreaIDAndCode").Invoke(objBeds, new object[] { "0000392", "", strCode }) > 0);
            }
            finally
            {
                Assert.True((long)typDcl.GetMethod("m_lngDeleteBed").Invoke(objBeds, new object[] { strBedID }) > 0);
            }
            Assert.Equal(0L, (long)typDcl.GetMethod("IsExistBedByAreaIDAndCode").Invoke(objBeds, new object[] { "0000392", "", strCode }));
            Assert.Equal(intFree, s_intFreeBeds(objBooking));
        }
        /// <summary>A new patient admitted to 心内科病区 through 238's admission write (1 住院); returns the inpatient number.</summary>
        private static string s_strAdmit(string p_strName, int p_intHemodialysis, string p_strDiagnose, out string p_strRegisterID)
        {
            jalmeDor.Ipd.Patient.Gui.Inf_clsBIHTransferSvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsBIHTransferSvc>();
            string strPatientID = "", strCard = "", strInPatientID = "", strTemp = "", strPrePayID;
            Assert.True(objSvc.m_lngPatientRegister(null, new jalmeDor.Base.ValueObject.clsPatient_VO { m_strLASTNAME_VCHR = p_strName, m_strSEX_CHR = "男", m_strBIRTH_DAT = "1980-01-01" },
                null, new clsT_Opr_Bih_Register_VO { m_strDEPTID_CHR = c_strDept, m_strAREAID_CHR = "0000392", m_strINPATIENT_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                m_strOPERATORID_CHR = "0000001", m_strPAYTYPEID_CHR = "0001", m_intSTATUS_INT = 1, m_intHemodialysis = p_intHemodialysis, m_strMZDIAGNOSE_VCHR = p_strDiagnose },
                1, 1, 1, 1, ref strPatientID, ref strCard, ref strInPatientID, ref strTemp, out strPrePayID, false, out p_strRegisterID, "", "0000001") > 0);
            return strInPatientID;
        }

        [Fact]
        public void AnAdmittedPatientGetsTheNextInpatientNumberAndARegisterOnTheWard()
        {
            // 238's admission write (clsBIHTransferSvc.m_lngPatientRegister, the number from clsBeINpatientNOSvc): a new patient admitted
            // to 心内科病区 gets the year's next inpatient number, a register in the ward with its admission transfer record, and the
            // number counts as taken, so the next admission gets another one.
            s_mthLoginAsAdmin();
            Func<string> objAdmit = () =>
            {
                string strRegisterID;
                string strInPatientID = s_strAdmit("Adm " + DateTime.Now.Ticks, 0, "", out strRegisterID);
                DataTable dtbRegister;
                clsParameterSqlTool.s_lngQuery("select r.inpatientid_chr, r.areaid_chr, t.targetareaid_chr from t_opr_bih_register r join t_opr_bih_transfer t on t.registerid_chr = r.registerid_chr where r.registerid_chr = ?", out dtbRegister, strRegisterID);
                DataRow drRegister = Assert.Single(dtbRegister.Rows.Cast<DataRow>());
                Assert.Equal(strInPatientID, drRegister["inpatientid_chr"].ToString());
                Assert.Equal("0000392", drRegister["targetareaid_chr"].ToString());
                return strInPatientID;
            };
            string strFirst = objAdmit();
            Assert.StartsWith(DateTime.Now.ToString("yyyy"), strFirst);
            Assert.NotEqual(strFirst, objAdmit());
        }

        [Fact]
        public void AHemodialysisPatientIsOnTheYearsHemodialysisReportUnderItsDiagnosis()
        {
            // 血液透析患者汇总表 (237, row 1721): a patient admitted for hemodialysis (number prefixed S) with uraemia is listed among the
            // patients admitted today, also under 2-尿毒症, with one hemodialysis stay in the year.
            s_mthLoginAsAdmin();
            string strRegisterID, strName = "Dia " + DateTime.Now.Ticks;
            string strInPatientID = s_strAdmit(strName, 1, "尿毒症", out strRegisterID);
            Assert.StartsWith("S", strInPatientID);
            Func<int, DataRow[]> objReport = intType =>
            {
                DataTable dtbReport;
                new jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_ReportZY().m_lngHemodialysisReport(DateTime.Now.ToString("yyyy") + "-01-01 00:00:00", DateTime.Now.ToString("yyyy") + "-12-31 23:59:59",
                    DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00", DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59", 0, intType, out dtbReport);
                return dtbReport.Rows.Cast<DataRow>().Where(r => r["inpatientid_chr"].ToString() == strInPatientID).ToArray();
            };
            DataRow drPatient = Assert.Single(objReport(2));
            Assert.Equal(strName, drPatient["lastname_vchr"].ToString());
            Assert.Equal(1, Convert.ToInt32(drPatient["total"]));
            Assert.Single(objReport(1));
        }
    }
}
