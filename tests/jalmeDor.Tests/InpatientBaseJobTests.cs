using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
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
                // a ward's staff pick their ward (the employee's departments can be wards): the stay is listed under 心内科病区 too, not under 内科病区
                foreach (string strUnit in new[] { "0000392", "0000102" })
                {
                    objArgs = new object[] { 0, 1, DateTime.Today, DateTime.Today, strUnit, null };
                    typDcl.GetMethod("m_lngGetOutHjalririaPatientList").Invoke(Activator.CreateInstance(typDcl, true), objArgs);
                    Assert.Equal(strUnit == "0000392" ? 1 : 0, ((DataTable)objArgs[5]).Select("inpatientid_chr = '" + strReg + "'").Length);
                }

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
        [Fact]
        public void ABedAddedInTheDialogKeepsItsWardAndBedFeeAndItsPatientIsFoundOnTheWardsBedStrip()
        {
            // 病区床位管理 › 添加 (218 frmNurseUnitBedInfo, opened for 心内科病区): the bed takes the chosen ward as its area and the price
            // of the chosen bed fee (床位费, 30 元) as its rate; a patient put on it is on the ward's bed strip of 住院病案首页 (107).
            s_mthLoginAsAdmin();
            const BindingFlags c_enmAll = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            string strCode = "H" + DateTime.Now.Ticks.ToString().Substring(12);
            clsT_Bse_Bed_VO objBed;
            using (jalmeDor.Ipd.Bed.Dict.Gui.frmNurseUnitBedInfo frmInfo = new jalmeDor.Ipd.Bed.Dict.Gui.frmNurseUnitBedInfo("0000392"))
            {
                object objCtl = frmInfo.objController;
                objCtl.GetType().GetMethod("m_mthInitData").Invoke(objCtl, null);
                jalmeDor.Base.Control.ctlTextBoxItemSelected txtBedMoney = (jalmeDor.Base.Control.ctlTextBoxItemSelected)typeof(jalmeDor.Ipd.Bed.Dict.Gui.frmNurseUnitBedInfo)
                    .GetField("m_txtBedMoney", c_enmAll).GetValue(frmInfo);
                txtBedMoney.SelectedText = "床位费 30(元)";
                txtBedMoney.SelectedValue = "0000601";
                ((System.Windows.Forms.Control)typeof(jalmeDor.Ipd.Bed.Dict.Gui.frmNurseUnitBedInfo).GetField("m_txtCODE_CHR", c_enmAll).GetValue(frmInfo)).Text = strCode;
                object[] objArgs = { null };
                objCtl.GetType().GetMethod("m_mthValueToBed", c_enmAll).Invoke(objCtl, objArgs);
                objBed = (clsT_Bse_Bed_VO)objArgs[0];
            }
            Assert.Equal("0000392", objBed.m_strAREAID_CHR);
            Assert.Equal(30d, objBed.m_dblRATE_MNY);
            Type typDcl = typeof(jalmeDor.Ipd.Bed.Dict.Gui.frmNurseUnitBedManage).Assembly.GetType("jalmeDor.Ipd.Bed.Dict.Gui.clsDclNurseUnitBedManage");
            Assert.True((long)typDcl.GetMethod("m_lngAddNewBed").Invoke(Activator.CreateInstance(typDcl, true), new object[] { objBed, new clsBseBedAttachVO[0] }) > 0);
            string strRegisterID = null;
            try
            {
                DataTable dtbBed;
                clsParameterSqlTool.s_lngQuery("select bedid_chr, areaid_chr, rate_mny, chargeitemid_chr from t_bse_bed where code_chr = ? and nurseunitid_vchr = '0000392'", out dtbBed, strCode);
                DataRow drBed = Assert.Single(dtbBed.Rows.Cast<DataRow>());
                Assert.Equal("0000392|30|0000601", string.Format("{0}|{1:0.##}|{2}", drBed["areaid_chr"], Convert.ToDecimal(drBed["rate_mny"]), drBed["chargeitemid_chr"]));
                string strInPatientID = s_strAdmit("Bed " + strCode, 0, "", out strRegisterID);
                clsParameterSqlTool.s_lngExecute("update t_opr_bih_register set bedid_chr = ?, pstatus_int = 1 where registerid_chr = ?", drBed["bedid_chr"].ToString(), strRegisterID);
                clsParameterSqlTool.s_lngExecute("update t_bse_bed set bihregisterid_chr = ?, status_int = 2 where bedid_chr = ?", strRegisterID, drBed["bedid_chr"].ToString());
                object objStrip = new jalmeDor.Emr.Control.clsPatientSelectedBaseInfoDomain();
                DataTable dtbStrip = (DataTable)objStrip.GetType().GetMethod("m_objGetInBedInfo", c_enmAll).Invoke(objStrip, new object[] { "0000392" });
                DataRow drStrip = Assert.Single(dtbStrip.Rows.Cast<DataRow>(), r => r["hisinpatientid_chr"].ToString() == strInPatientID);
                Assert.Equal(strCode + "|0000392", drStrip["code_chr"] + "|" + drStrip["areaid_chr"]);
                // the ward's seeded beds, saved with their nursing unit only, are on the strip as well
                Assert.Contains(dtbStrip.Rows.Cast<DataRow>(), r => r["bedid_chr"].ToString() == "0000391");
            }
            finally
            {
                if (strRegisterID != null) s_mthRemoveAdmission(strRegisterID);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where code_chr = ? and nurseunitid_vchr = '0000392'", strCode);
            }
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

        /// <summary>Removes a test admission (s_strAdmit) with its patient; its inpatient number stays taken.</summary>
        internal static void s_mthRemoveAdmission(string p_strRegisterID)
        {
            DataTable dtbRegister;
            clsParameterSqlTool.s_lngQuery("select patientid_chr from t_opr_bih_register where registerid_chr = ?", out dtbRegister, p_strRegisterID);
            foreach (string strTable in new[] { "t_opr_bih_transfer", "t_opr_bih_patientstate", "t_bse_hisemr_relation", "t_opr_bih_patientnurse", "t_opr_bih_prepay", "t_opr_bih_registerdetail", "t_opr_bih_register" })
            {
                clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where registerid_chr = ?", p_strRegisterID);
            }
            foreach (DataRow drRegister in dtbRegister.Rows)
            {
                foreach (string strTable in new[] { "t_bse_patientcard", "t_bse_patientidentityno", "t_bse_patient" })
                {
                    clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where patientid_chr = ?", drRegister["patientid_chr"].ToString());
                }
            }
        }

        [Fact]
        public void AnAdmittedPatientGetsTheNextInpatientNumberAndARegisterOnTheWard()
        {
            // 238's admission write (clsBIHTransferSvc.m_lngPatientRegister, the number from clsBeINpatientNOSvc): a new patient admitted
            // to 心内科病区 gets the year's next inpatient number, a register in the ward with its admission transfer record, and the
            // number counts as taken, so the next admission gets another one.
            s_mthLoginAsAdmin();
            List<string> lstRegisterID = new List<string>();
            Func<string> objAdmit = () =>
            {
                string strRegisterID;
                string strInPatientID = s_strAdmit("Adm " + DateTime.Now.Ticks, 0, "", out strRegisterID);
                lstRegisterID.Add(strRegisterID);
                DataTable dtbRegister;
                clsParameterSqlTool.s_lngQuery("select r.inpatientid_chr, r.areaid_chr, t.targetareaid_chr from t_opr_bih_register r join t_opr_bih_transfer t on t.registerid_chr = r.registerid_chr where r.registerid_chr = ?", out dtbRegister, strRegisterID);
                DataRow drRegister = Assert.Single(dtbRegister.Rows.Cast<DataRow>());
                Assert.Equal(strInPatientID, drRegister["inpatientid_chr"].ToString());
                Assert.Equal("0000392", drRegister["targetareaid_chr"].ToString());
                return strInPatientID;
            };
            try
            {
                string strFirst = objAdmit();
                Assert.StartsWith(DateTime.Now.ToString("yyyy"), strFirst);
                Assert.NotEqual(strFirst, objAdmit());
            }
            finally
            {
                lstRegisterID.ForEach(s_mthRemoveAdmission);
            }
        }

        [Fact]
        public void AnOverdraftSetForAPatientIsListedWithItsBalanceAndInTheHistoryUntilStopped()
        {
            // 病人费用透支设置 (222, row 1604): prepay 1000, valid charges 300 (half paid by the patient), overdraft 500 set and stopped.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int,
    deptid_chr, areaid_chr, casedoctor_chr, paytypeid_chr) values (?, '0000001', ?, ?, localtimestamp(0), 1, 1, ?, '0000392', '0000001', '0001')", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '透支', '女')", strReg);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, money_dec, status_int) values (?, '0000001', ?, 1000, 1), (? || 'x', '0000001', ?, 800, 0)",
                strReg, strReg, strReg, strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, unitprice_dec, amount_dec, totalmoney_dec, status_int, pstatus_int,
    discountflag, newdiscount_dec, chargeactive_dat, inhosflag_int) values (?, '0000001', ?, 100, 3, 300, 1, 1, 1, 50, localtimestamp(0), 1), (? || 'x', '0000001', ?, 100, 1, 100, 1, 1, 1, 100, null, 1)",
                strReg, strReg, strReg, strReg);
            try
            {
                jalmeDor.Ipd.Charge.Assist.clsDcl_OverDraft objDcl = new jalmeDor.Ipd.Charge.Assist.clsDcl_OverDraft();
                clsOverDraftVO[] objArr;
                Assert.True(objDcl.m_lngGetOverDraftInfo(c_strDept, strReg, 1, out objArr) > 0);
                clsOverDraftVO objVo = Assert.Single(objArr);
                Assert.Equal("透支", objVo.m_strPateintName);
                Assert.Equal(1000m, objVo.m_dcmPrepay);
                Assert.Equal(300m, objVo.m_dcmTotalMoney);
                Assert.Equal(850m, objVo.m_dcmRemain);

                objVo.m_dcmOverDraft = 500;
                objVo.m_strOverDraftNote = "担保";
                objVo.m_strGuarantor = "赵医生";
                objVo.m_dtmBegin = DateTime.Now.AddMinutes(-1);
                objVo.m_dtmEnd = DateTime.Now.AddDays(7);
                objVo.m_strOperator = "0000001";
                Assert.True(objDcl.m_lngUpdatePateintOverDraft(objVo) > 0);
                Assert.True(objDcl.m_lngGetOverDraftInfo(c_strDept, strReg, 1, out objArr) > 0);
                Assert.Equal(500m, objArr[0].m_dcmOverDraft);
                Assert.Equal("赵医生", objArr[0].m_strGuarantor);
                Assert.Equal(1, objArr[0].m_intStatus);

                Assert.True(objDcl.m_lngStopPatientOverDraft(strReg, "0000001") > 0);
                string strDept;
                Assert.True(objDcl.m_lngGetOverDraftHistory(c_strDept, strReg, out objArr, 1, out strDept) > 0);
                clsOverDraftVO objHistory = Assert.Single(objArr);
                Assert.Equal(0, objHistory.m_intStatus);
                Assert.Equal("担保", objHistory.m_strOverDraftNote);
                Assert.True(objDcl.m_lngGetOverDraftInfo(c_strDept, strReg, 1, out objArr) > 0);
                Assert.Equal(0m, objArr[0].m_dcmOverDraft);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_overdraftextend where registerid_vchr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
            }
        }
        [Fact]
        public void AnItemReturnApplicationIsListedByInpatientNumberWithItsChargeAndAmount()
        {
            // 住院项目退费申请明细 (223, row 1605): a ward's application to return 2 of a patient's 6 charged capsules (217's write) is
            // found by the inpatient number, and its detail shows the charge item, the amount and its money.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, status_int) values (?, '0000001', '退费', 1)", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr)
values (?, '0000001', ?, ?, localtimestamp(0), 1, 1, ?, '0000392')", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, orderdicid_chr, name_vchr) values (?, '0000001', ?, '0000101', '阿莫西林胶囊')", strReg, strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, orderid_chr, chargeitemname_chr, unitprice_dec, amount_dec, totalmoney_dec, status_int, pstatus_int)
values (?, '0000001', ?, ?, '阿莫西林胶囊', 0.5, 6, 3, 1, 1)", strReg, strReg, strReg);
            try
            {
                jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Update objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Update>();
                Assert.True(objSvc.m_lngInsertInvoiceReturnApply(null, strReg, 1, "0000001", 1, "多记", "0000103",
                    new System.Collections.ArrayList { new clsBihRefCharge_VO { PChargeID = strReg, RefAmount = 2 } }, "0000001") > 0);

                jalmeDor.Ipd.Charge.Rpt.Detail.Gui.clsDcl_Report_StatCollections objDcl = new jalmeDor.Ipd.Charge.Rpt.Detail.Gui.clsDcl_Report_StatCollections();
                DataTable dtbPatient, dtbDetail, dtbConfirm;
                Assert.True(objDcl.m_lngDclItemReturnApplyPatient("", "", "", strReg, "", out dtbPatient) > 0);
                DataRow drPatient = Assert.Single(dtbPatient.Rows.Cast<DataRow>());
                Assert.Equal("退费", drPatient["patientname_vchr"]);
                Assert.Equal("心内科病区", drPatient["deptname_vchr"]);
                Assert.True(objDcl.m_lngGetDclItemReturnDetailByApplyId(strReg, out dtbDetail, out dtbConfirm) > 0);
                DataRow drDetail = Assert.Single(dtbDetail.Rows.Cast<DataRow>());
                Assert.Equal("阿莫西林胶囊", drDetail["chargeitemname_chr"]);
                Assert.Equal(2m, Convert.ToDecimal(drDetail["returnamount_dec"]));
                Assert.Equal(1m, Convert.ToDecimal(drDetail["returntotalmny"]));
                Assert.Empty(dtbConfirm.Rows);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_itemreturndetail where pchargeid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_itemreturnapply where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strReg);
            }
        }
        [Fact]
        public void APatientsChargesAreSummedByTheReportsGroupsWithTheRestUnknownAndOnlyWhileInHjalriria()
        {
            // 住院费用分类核算报表 (1615, report 0391): 按病人 puts a patient's charges of the dates into the report's groups (西药 for
            // calculation category 0001), the rest into 未知; a charge outside the dates is left out; 离院 leaves out a patient not discharged.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, status_int) values (?, '0000001', '分类', 1)", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, paytypeid_chr)
values (?, '0000001', ?, ?, timestamp '2001-04-01 10:00:00', 1, 1, ?, '0391')", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, calccateid_chr, totalmoney_dec, status_int, create_dat)
values (? || 'a', '0000001', ?, '0001', 120, 1, timestamp '2001-04-02 10:00:00'), (? || 'b', '0000001', ?, 'T39', 30, 1, timestamp '2001-04-03 10:00:00'),
       (? || 'c', '0000001', ?, '0001', 99, 1, timestamp '2001-05-03 10:00:00')", strReg, strReg, strReg, strReg, strReg, strReg);
            try
            {
                jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_RptInHisBillIncome objDcl = new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_RptInHisBillIncome();
                DataTable dtbResult;
                Assert.True(objDcl.m_lngGetInHisBillIncomeRpt("0391", new DateTime(2001, 4, 1), new DateTime(2001, 4, 30, 23, 59, 59), out dtbResult, 0, 7) > 0);
                DataRow drPatient = Assert.Single(dtbResult.Select("住院号 = '" + strReg + "'"));
                Assert.Equal(120m, drPatient["西药"]);
                Assert.Equal(30m, drPatient["未知"]);
                Assert.Equal(150m, drPatient["合计"]);
                Assert.True(objDcl.m_lngGetInHisBillIncomeRpt("0391", new DateTime(2001, 4, 1), new DateTime(2001, 4, 30, 23, 59, 59), out dtbResult, 1, 7) > 0);
                Assert.Empty(dtbResult.Select("住院号 = '" + strReg + "'"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strReg);
            }
        }
        [Fact]
        public void TheOperatingRoomsChargesOfAPatientAreSummedByCalculationCategoryForTheDatesAsked()
        {
            // 手术室手术费用明细 (223, row 1606 for 手术室 0000302): the operating room's operation (手术费, 0002) and anaesthesia (麻醉费, 0003)
            // charges of a patient in the range are summed per category; another department's charge and a charge outside the dates are not.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, inpatientid_chr, status_int) values (?, '0000001', '手术', ?, 1)", strReg, strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, patientid_chr, registerid_chr, clacarea_chr, createarea_chr, calccateid_chr,
    totalmoney_dec, status_int, pstatus_int, curareaid_chr, chargeactive_dat) values
    (? || 'a', '0000001', ?, ?, '0000302', '0000302', '0002', 500, 1, 1, '0000392', timestamp '2001-05-02 10:00:00'),
    (? || 'b', '0000001', ?, ?, '0000302', '0000302', '0002', 200, 1, 1, '0000392', timestamp '2001-05-03 10:00:00'),
    (? || 'c', '0000001', ?, ?, '0000302', '0000302', '0003', 300, 1, 1, '0000392', timestamp '2001-05-02 11:00:00'),
    (? || 'd', '0000001', ?, ?, '0000103', '0000103', '0002', 70, 1, 1, '0000392', timestamp '2001-05-02 11:00:00'),
    (? || 'e', '0000001', ?, ?, '0000302', '0000302', '0002', 90, 1, 1, '0000392', timestamp '2001-06-02 11:00:00')",
                strReg, strReg, strReg, strReg, strReg, strReg, strReg, strReg, strReg, strReg, strReg, strReg, strReg, strReg, strReg);
            try
            {
                DataTable dtbResult;
                Assert.True(new jalmeDor.Ipd.Charge.Rpt.Detail.Gui.clsDcl_Report().m_lngOperatingRoomCostDetail("2001-05-01 00:00:00", "2001-05-31 23:59:59",
                    new List<string> { "0000302" }, out dtbResult) > 0);
                DataRow drPatient = Assert.Single(dtbResult.Select("inpatientid_chr = '" + strReg + "'"));
                Assert.Equal("心内科病区", drPatient["deptname_vchr"]);
                Assert.Equal(700m, Convert.ToDecimal(drPatient["operatingcost"]));
                Assert.Equal(300m, Convert.ToDecimal(drPatient["narcosiscost"]));
                Assert.Equal(0m, Convert.ToDecimal(drPatient["wmcost"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strReg);
            }
        }
        [Fact]
        public void AnAdmissionIsOnTheAdmissionRegisterByDateAndByInpatientNumberOnlyForItsDepartment()
        {
            // 入院登记报表 (237, row 1723): an admission of today to 心内科 is listed by date and within an inpatient-number range, with the
            // age on admission; not for another department nor outside the range.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr)
values (?, '0000001', ?, ?, localtimestamp(0), 1, 1, ?, '0000392')", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat) values (?, '0000001', '登记', '女', ?)",
                strReg, DateTime.Today.AddYears(-30));
            try
            {
                jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_Report objDcl = new jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_Report();
                DataTable dtbResult;
                Assert.True(objDcl.m_lngRptInHjalririaRegByInpatID(strReg, strReg, c_strDept, out dtbResult) > 0);
                DataRow drPatient = Assert.Single(dtbResult.Rows.Cast<DataRow>());
                Assert.Equal("登记", drPatient["lastname_vchr"]);
                Assert.Equal("心内科", drPatient["deptname_vchr"]);
                Assert.StartsWith("30", drPatient["age"].ToString());
                Assert.True(objDcl.m_lngRptInHjalririaRegByInpatID(strReg, strReg, "0000101", out dtbResult) > 0);
                Assert.Empty(dtbResult.Rows);
                Assert.True(objDcl.m_lngRptInHjalririaRegByDate(DateTime.Today, DateTime.Today, c_strDept, out dtbResult) > 0);
                Assert.Single(dtbResult.Select("inpatientid_chr = '" + strReg + "'"));
                Assert.True(objDcl.m_lngRptInHjalririaRegByDate(DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-1), c_strDept, out dtbResult) > 0);
                Assert.Empty(dtbResult.Select("inpatientid_chr = '" + strReg + "'"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
            }
        }
        [Fact]
        public void AnOutpatientDoctorsAdmissionsAndDischargesAreCountedForTheDates()
        {
            // 病人入院出院管理查询 (237, row 1724): of an outpatient doctor's patients, one admitted in the range and one discharged in it
            // (admitted before) count one admission and one discharge; a discharge cancelled (leave status 0) does not count.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9), strDoctor = "D" + strReg.Substring(3);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, mzdoctor_chr) values
    (? || 'a', '0000001', ? || 'a', timestamp '2001-04-03 10:00:00', 1, 1, ?, ?), (? || 'b', '0000001', ? || 'b', timestamp '2001-03-20 10:00:00', 1, 3, ?, ?),
    (? || 'c', '0000001', ? || 'c', timestamp '2001-03-21 10:00:00', 1, 1, ?, ?)",
                strReg, strReg, c_strDept, strDoctor, strReg, strReg, c_strDept, strDoctor, strReg, strReg, c_strDept, strDoctor);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_leave (leaveid_chr, hjalririaid_chr, registerid_chr, outhjalriria_dat, status_int) values
    (? || 'b', '0000001', ? || 'b', timestamp '2001-04-10 10:00:00', 1), (? || 'c', '0000001', ? || 'c', timestamp '2001-04-11 10:00:00', 0)", strReg, strReg, strReg, strReg);
            try
            {
                Type typDcl = typeof(jalmeDor.Ipd.Patient.Rpt.Gui.frmRptInpatientSearch).Assembly.GetType("jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_RptInpatientSearch");
                object[] objArgs = { "2001-04-01 00:00:00", "2001-04-30 23:59:59", null };
                Assert.True((long)typDcl.GetMethod("m_lngMZDoctorInpatientCount").Invoke(Activator.CreateInstance(typDcl, true), objArgs) > 0);
                DataRow drDoctor = Assert.Single(((DataTable)objArgs[2]).Select("mzdoctor_chr = '" + strDoctor + "'"));
                Assert.Equal(1, Convert.ToInt32(drDoctor["rys"]));
                Assert.Equal(1, Convert.ToInt32(drDoctor["cys"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where leaveid_chr like ? || '_'", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where mzdoctor_chr = ?", strDoctor);
            }
        }
        [Fact]
        public void ACashiersOpenSettlementsAndPrepaymentsAreClosedByTheDayReckoning()
        {
            // 系统自动日结 (1201, the inpatient part through Ipd.Charge.Rpt.Svc): a cashier with an open settlement and an open prepayment
            // before the time is listed; the day reckoning closes both (recflag_int 1, balanceflag_int 1 under one prepay balance), and
            // the cashier is no longer listed; that reckoning's 结账报表 shows the settlement, its invoice and payment.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9), strEmp = "E" + strReg.Substring(3);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, totalsum_mny, operemp_chr, operdate_dat, recflag_int, status_int, type_int)
values (?, '0000001', ?, 80, ?, timestamp '2001-07-01 10:00:00', 0, 1, 1)", strReg, strReg, strEmp);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, money_dec, creatorid_chr, create_dat, status_int, balanceflag_int)
values (?, '0000001', ?, 500, ?, timestamp '2001-07-01 11:00:00', 1, 0)", strReg, strReg, strEmp);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_chargedefinv (chargeno_chr, invoiceno_vchr, hjalririaid_chr) values (?, ?, '0000001')", strReg, strReg);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_invoice2 (invoiceno_vchr, status_int, hjalririaid_chr) values (?, 0, '0000001')", strReg);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_payment (chargeno_vchr, paytype_int, paysum_mny, refusum_mny, hjalririaid_chr) values (?, 1, 80, 0, '0000001')", strReg);
            try
            {
                global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningEmpQuerySvc objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningEmpQuerySvc>();
                DataTable dtbEmp;
                Assert.True(objQuery.m_lngGetChargeNoBalanceEmpList(null, new List<string> { strEmp }, "2001-07-01 09:00:00", out dtbEmp, "0000001") > 0);
                Assert.Empty(dtbEmp.Rows);
                Assert.True(objQuery.m_lngGetChargeNoBalanceEmpList(null, new List<string> { strEmp }, "2001-07-01 12:00:00", out dtbEmp, "0000001") > 0);
                Assert.Equal(new DateTime(2001, 7, 1, 10, 0, 0), Convert.ToDateTime(Assert.Single(dtbEmp.Rows.Cast<DataRow>())["operdate_dat"]));

                Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningEmpSvc>().m_lngDayReckoningUnion(null, strEmp,
                    "2001-07-01 12:00:00", "", 0, "2001-07-01 12:00:00", jalmeDor.Base.Global.Data.enmHjalriria.SGTj7, "0000001") > 0);
                DataTable dtbRow;
                clsParameterSqlTool.s_lngQuery("select recflag_int, recemp_chr, recdate_dat from t_opr_bih_charge where chargeno_chr = ?", out dtbRow, strReg);
                Assert.Equal(1, Convert.ToInt32(dtbRow.Rows[0]["recflag_int"]));
                Assert.Equal(new DateTime(2001, 7, 1, 12, 0, 0), Convert.ToDateTime(dtbRow.Rows[0]["recdate_dat"]));
                clsParameterSqlTool.s_lngQuery("select p.balanceflag_int, b.balanceemp_chr from t_opr_bih_prepay p join t_opr_bih_prepaybalance b on b.balanceid_vchr = p.balanceid_vchr where p.prepayid_chr = ?",
                    out dtbRow, strReg);
                Assert.Equal(strEmp, Assert.Single(dtbRow.Rows.Cast<DataRow>())["balanceemp_chr"]);
                Assert.True(objQuery.m_lngGetChargeNoBalanceEmpList(null, new List<string> { strEmp }, "2001-07-01 12:00:00", out dtbEmp, "0000001") > 0);
                Assert.Empty(dtbEmp.Rows);

                // 结账报表 of that reckoning (225 clsDcl_frmRptReckoningEmpUnion)
                Type typDcl = typeof(jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY).Assembly.GetType("jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_frmRptReckoningEmpUnion");
                object[] objArgs = { strEmp, true, "", "2001-07-01 12:00:00", null, null, null, null, null };
                Assert.True((long)typDcl.GetMethod("m_lngRptReckoningEmp").Invoke(Activator.CreateInstance(typDcl, true), objArgs) > 0);
                DataTable dtbCharge = (DataTable)objArgs[4];
                Assert.Equal(80m, Convert.ToDecimal(Assert.Single(dtbCharge.Rows.Cast<DataRow>())["totalsum_mny"]));
                Assert.Equal(strReg, Assert.Single(((DataTable)objArgs[5]).Rows.Cast<DataRow>())["invono"]);
                Assert.Equal(80m, Convert.ToDecimal(((DataTable)objArgs[6]).Select("paytype = '#1'").Single()["paysum"]));
                DataTable dtbCollect, dtbInvoice, dtbPayment, dtbPrepay;
                string strRemark;
                Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningEmpUnionQuerySvc>().m_lngRptReckoningEmp_Collect(null,
                    strEmp, new List<string> { "2001-07-01 12:00:00", "2001-07-02 12:00:00" }, out dtbCollect, out dtbInvoice, out dtbPayment, out dtbPrepay, out strRemark, "0000001") > 0);
                Assert.Single(dtbCollect.Rows);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_payment where chargeno_vchr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_invoice2 where invoiceno_vchr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_chargedefinv where chargeno_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepaybalance where balanceemp_chr = ?", strEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where prepayid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where chargeno_chr = ?", strReg);
            }
        }
        [Fact]
        public void StoppingAllOrdersStopsAndAuditsTheRunningLongOrdersAndLeavesOnlyTheUnsubmittedOnesNotStopped()
        {
            // Before a discharge or transfer (228 医嘱录入's domain): the running long orders are stopped and audited by the
            // handler; a new order stays unstopped and is still counted, a temporary executed order is not.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, name_vchr, executetype_int, status_int, recipeno_int) values
    (? || 'a', '0000001', ?, '长期执行', 1, 2, 1), (? || 'b', '0000001', ?, '长期提交', 1, 1, 2), (? || 'c', '0000001', ?, '新开', 1, 0, 3),
    (? || 'd', '0000001', ?, '临时执行', 2, 2, 4)", strReg, strReg, strReg, strReg, strReg, strReg, strReg, strReg);
            try
            {
                Type typDomain = typeof(jalmeDor.Ipd.Doctor.Gui.clsBIHOrderInputDomain);
                object objDomain = new jalmeDor.Ipd.Doctor.Gui.clsBIHOrderInputDomain(null);
                System.Reflection.MethodInfo mthCount = typDomain.GetMethod("m_lngGetNotStopOrderByRegID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                object[] objArgs = { strReg, 0 };
                Assert.True((long)mthCount.Invoke(objDomain, objArgs) > 0);
                Assert.Equal(3, objArgs[1]);
                Assert.True(((jalmeDor.Ipd.Doctor.Gui.clsBIHOrderInputDomain)objDomain).m_lngStopANDAuditingOrderByRegID(strReg, "0000001", "系统管理员"));
                DataTable dtbOrder;
                clsParameterSqlTool.s_lngQuery("select name_vchr, status_int, assessorforstop_chr from t_opr_bih_order where registerid_chr = ? and status_int = 6 order by name_vchr", out dtbOrder, strReg);
                Assert.Equal(new[] { "长期执行", "长期提交" }, dtbOrder.Rows.Cast<DataRow>().Select(dr => dr["name_vchr"].ToString()).OrderBy(x => x).ToArray());
                Assert.Equal("系统管理员", dtbOrder.Rows[0]["assessorforstop_chr"]);
                objArgs = new object[] { strReg, 0 };
                mthCount.Invoke(objDomain, objArgs);
                Assert.Equal(1, objArgs[1]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where registerid_chr = ?", strReg);
            }
        }
        [Fact]
        public void ADischargeCertificateShowsTheStayAndKeepsWhatTheDoctorWroteForTheLatestStayOfTheInpatientNumber()
        {
            // 出院证明 (220/237 clsDcl_OutHosCertificate): before anything is written the certificate holds the patient, the discharge
            // department and diagnosis; what is saved is read back, also by the inpatient number, and saving again replaces it.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, status_int) values (?, '0000001', '证明', '女', 1)", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, diagnose_vchr)
values (?, '0000001', ?, ?, timestamp '2001-07-01 10:00:00', 1, 3, ?, '入院诊断')", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, status_int, outdeptid_chr, outhjalriria_dat, diagnose_vchr)
values (?, ?, '0000001', 1, ?, timestamp '2001-07-09 10:00:00', '肺炎')", strReg, strReg, c_strDept);
            try
            {
                jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_OutHosCertificate objDcl = new jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_OutHosCertificate();
                clsOutHosCertificateVO objVO;
                Assert.True(objDcl.m_lngGetOutHosCertificate(strReg, out objVO) > 0);
                Assert.Equal("证明", objVO.m_strPatientName);
                Assert.Equal("心内科", objVO.m_strOutDeptName);
                Assert.Equal("肺炎", objVO.m_strDiagnose);
                Assert.Equal("", objVO.m_strDoctorName);
                objVO.m_intIsRescue = 1;
                objVO.m_intRescueDays = 2;
                objVO.m_strDoctorName = "李医生";
                Assert.True(objDcl.m_lngSaveOutHosCertificate(strReg, "0000001", objVO) > 0);
                objVO.m_strDoctorName = "王医生";
                Assert.True(objDcl.m_lngSaveOutHosCertificate(strReg, "0000001", objVO) > 0);
                Assert.True(objDcl.m_lngGetOutHosCerByInpatientID(strReg, out objVO) > 0);
                Assert.Equal(strReg, objVO.m_strID);
                Assert.Equal(2, objVO.m_intRescueDays);
                Assert.Equal("王医生", objVO.m_strDoctorName);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_outhoscertificate where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strReg);
            }
        }
        [Fact]
        public void TheChargeReportsFindAWardByPartOfItsNameAndNotADepartment()
        {
            // 225 clsDCL_ReportZY's ward box: the wards whose code, pinyin or name hold the text; 心内科 itself is a department.
            s_mthLoginAsAdmin();
            object objDcl = new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY();
            object[] objArgs = { "心内", null };
            Assert.True((long)objDcl.GetType().GetMethod("m_lngFindArea", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(objDcl, objArgs) > 0);
            clsBIHArea objArea = Assert.Single((clsBIHArea[])objArgs[1]);
            Assert.Equal("心内科病区", objArea.m_strAreaName);
            Assert.Equal("0000392", objArea.m_strAreaID);
        }
        [Fact]
        public void ThePatientOnABedIsFoundForChargingAndTheDischargeSettlementCheckFollowsTheStay()
        {
            // Charging's lookups (221 and 216 clsDcl_Charge): the patient by inpatient number, his bed, the inpatient number on a ward's
            // bed; the discharge settlement check answers 2 before discharge, 0 discharged but not settled, 1 once settled.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9), strBed = strReg.Substring(2);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, status_int) values (?, '0000001', '床上', 1)", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bed (bedid_chr, hjalririaid_chr, areaid_chr, nurseunitid_vchr, defaultdeptid_vchr, code_chr, status_int, bihregisterid_chr)
values (?, '0000001', '0000392', '0000392', ?, ?, 2, ?)", strBed, c_strDept, "B" + strReg.Substring(11), strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr, bedid_chr)
values (?, '0000001', ?, ?, timestamp '2001-08-01 10:00:00', 1, 1, ?, '0000392', ?)", strReg, strReg, strReg, c_strDept, strBed);
            try
            {
                jalmeDor.Ipd.Charge.Assist.clsDcl_Charge objCharge = new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge();
                DataTable dtbPatient;
                Assert.True(objCharge.m_lngGetPatientinfoByNO(strReg, out dtbPatient, 0, 2) > 0);
                Assert.Equal("床上", Assert.Single(dtbPatient.Rows.Cast<DataRow>())["lastname_vchr"]);
                string strBedNo = "";
                Assert.True(objCharge.m_lngGetDedNo(strReg, ref strBedNo) > 0);
                Assert.Equal("B" + strReg.Substring(11), strBedNo);

                jalmeDor.Ipd.Base.Gui.clsDcl_Charge objBase = new jalmeDor.Ipd.Base.Gui.clsDcl_Charge();
                Assert.Equal(strReg, objBase.m_strGetZyhByAreaAndBedID("0000392", strBed));
                Assert.Equal(2, objBase.m_lngCheckIsOutCharge(strReg));
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, status_int) values (?, ?, '0000001', 1)", strReg, strReg);
                Assert.Equal(0, objBase.m_lngCheckIsOutCharge(strReg));
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, class_int, status_int) values (?, '0000001', ?, 1, 1)", "M" + strReg, strReg);
                Assert.Equal(0, objBase.m_lngCheckIsOutCharge(strReg));
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, class_int, status_int) values (?, '0000001', ?, 2, 1)", strReg, strReg);
                Assert.Equal(1, objBase.m_lngCheckIsOutCharge(strReg));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where bedid_chr = ?", strBed);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strReg);
            }
        }
        [Fact]
        public void TheNavigationMapGreysOnlyButtonsWithoutAModuleAndKeepsTheOthersCaptionsWhileADialogDisablesItsWindow()
        {
            // 044 frmNavegate (the navigation map's 住院流程 buttons): a button whose screen has no module row is disabled and drawn grey; a modal
            // dialog disables its owner window meanwhile (Mono), which leaves the buttons with a module as they were.
            string strBin = System.IO.Path.GetDirectoryName(typeof(jalmeDor.Base.Global.Info.clsGlobalValueTool).Assembly.Location);
            System.Reflection.Assembly assMain = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(strBin, "Base.MainForm.dll"));
            using (System.Windows.Forms.Form frmNav = (System.Windows.Forms.Form)assMain.CreateInstance("jalmeDor.Base.MainForm.frmNavegate"))
            {
                System.Collections.IDictionary dicButtons = (System.Collections.IDictionary)frmNav.GetType().GetProperty("DicMoudles").GetValue(frmNav, null);
                System.Windows.Forms.Control btnLeave = ((System.Collections.IEnumerable)dicButtons["jalmeDor.Ipd.Charge.Gui.frmLeaveCharge"]).Cast<System.Windows.Forms.Control>().Single();
                System.Windows.Forms.Control btnAdmit = ((System.Collections.IEnumerable)dicButtons["jalmeDor.Ipd.Patient.Gui.frmRegister"]).Cast<System.Windows.Forms.Control>().Single();
                ((System.Collections.IDictionary)frmNav.GetType().GetProperty("ResultMoudles").GetValue(frmNav, null))
                    .Add(new jalmeDor.Base.ValueObject.clsModule { m_strClassName = "jalmeDor.Ipd.Charge.Gui.frmLeaveCharge", m_strModuleName = "出院结算" }, dicButtons["jalmeDor.Ipd.Charge.Gui.frmLeaveCharge"]);
                frmNav.GetType().GetMethod("m_mthInit").Invoke(frmNav, null);
                Assert.Equal(System.Drawing.Color.FromArgb(183, 183, 183), btnAdmit.BackColor);
                frmNav.Enabled = false;
                frmNav.Enabled = true;
                Assert.True(btnLeave.Enabled);
                Assert.Equal(System.Drawing.Color.FromArgb(83, 166, 236), btnLeave.BackColor);
            }
        }
        [Fact]
        public void TheDischargeSettlementWritesItsChargeInvoiceAndPaymentClearsTheValidDepositsAndDischargesTheStay()
        {
            // 出院结算 (222 clsCtl_LeaveCharge over 221 clsDcl_Charge, 226 clsCharge.m_lngReckoning's detailed overload, class 2): the pre-discharged
            // stay's unsettled charges (as the ward's execution writes them) are settled under one class-2 charge with its invoice and payment,
            // its valid deposit is cleared under that charge (a voided one stays), the stay is discharged and its bed freed; found again, it has no
            // unsettled charge and no uncleared deposit, so nothing is owed; settling again is refused.
            s_mthLoginAsAdmin();
            string strKey = "D55" + DateTime.Now.Ticks.ToString().Substring(11);
            string strInvoice = "TD" + DateTime.Now.Ticks.ToString().Substring(10);
            DataTable dtbOldInvoice;
            clsParameterSqlTool.s_lngQuery("select invono_vchr, usedate_dat from t_opr_bih_operinvonorecord where operid_chr = '0000001' and type_int = 1 and hjalririaid_chr = '0000001'", out dtbOldInvoice);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_bed (bedid_chr, hjalririaid_chr, areaid_chr, code_chr, status_int, bihregisterid_chr) values (?, '0000001', '0000392', 'D55', 2, ?)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr, bedid_chr, paytypeid_chr)
values (?, '0000001', ?, ?, localtimestamp(0), 1, 2, '0000391', '0000392', ?, '0001')", strKey, strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '钱出', '男')", strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, patientid_chr, chargeitemid_chr, chargeitemname_chr, clacarea_chr, calccateid_chr,
invcateid_chr, unitprice_dec, amount_dec, totalmoney_dec, acctmoney_dec, status_int, pstatus_int) values (? || 'a', '0000001', ?, ?, '0000101', 'Da', '0000103', '0002', '0002', 0.5, 3, 1.5, 0, 1, 1),
(? || 'b', '0000001', ?, ?, '0000101', 'Db', '0000103', '0002', '0002', 0.5, 1, 0.5, 0, 1, 1)", strKey, strKey, strKey, strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, prepayinv_vchr, money_dec, status_int, isclear_int, create_dat)
values (? || 'a', '0000001', ?, ? || 'a', 1000, 1, 0, localtimestamp(0)), (? || 'b', '0000001', ?, ? || 'b', 500, 0, 0, localtimestamp(0))", strKey, strKey, strKey, strKey, strKey, strKey);
            try
            {
                jalmeDor.Ipd.Charge.Gui.clsCtl_LeaveCharge objCtl = new jalmeDor.Ipd.Charge.Gui.clsCtl_LeaveCharge();
                Assert.Equal("", objCtl.m_strFind(strKey));
                string strChargeNo;
                Assert.Equal("", objCtl.m_strSettle(strInvoice, out strChargeNo));
                DataTable dtb;
                clsParameterSqlTool.s_lngQuery(@"select c.class_int, c.totalsum_mny, i.invoiceno_vchr, (select sum(paysum_mny) from t_opr_bih_payment p where p.chargeno_vchr = c.chargeno_chr) as paysum
  from t_opr_bih_charge c, t_opr_bih_chargedefinv d, t_opr_bih_invoice2 i where c.registerid_chr = ? and d.chargeno_chr = c.chargeno_chr and i.invoiceno_vchr = d.invoiceno_vchr", out dtb, strKey);
                Assert.Equal("2 2.00 " + strInvoice + " 2.00", string.Join(" ", Assert.Single(dtb.Rows.Cast<DataRow>()).ItemArray.Select(o => Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture))));
                clsParameterSqlTool.s_lngQuery("select pstatus_int, paymoneyid_chr from t_opr_bih_patientcharge where registerid_chr = ? order by pchargeid_chr", out dtb, strKey);
                Assert.Equal("2 " + strChargeNo + " 2 " + strChargeNo, string.Join(" ", dtb.Rows.Cast<DataRow>().Select(r => r["pstatus_int"] + " " + r["paymoneyid_chr"])));
                clsParameterSqlTool.s_lngQuery("select isclear_int, chargeno_chr from t_opr_bih_prepay where registerid_chr = ? order by prepayid_chr", out dtb, strKey);
                Assert.Equal("1 " + strChargeNo + " 0 ", string.Join(" ", dtb.Rows.Cast<DataRow>().Select(r => r["isclear_int"] + " " + r["chargeno_chr"])));
                clsParameterSqlTool.s_lngQuery("select r.pstatus_int, b.status_int, b.bihregisterid_chr from t_opr_bih_register r, t_bse_bed b where r.registerid_chr = ? and b.bedid_chr = ?", out dtb, strKey, strKey);
                Assert.Equal("3 1 ", dtb.Rows[0]["pstatus_int"] + " " + dtb.Rows[0]["status_int"] + " " + dtb.Rows[0]["bihregisterid_chr"]);
                Assert.Equal("", objCtl.m_strFind(strKey));
                Assert.Equal("0 0", objCtl.m_decTotal + " " + objCtl.m_decPrePay);
                Assert.Equal("该病人已出院结算！", objCtl.m_strSettle(strInvoice + "1", out strChargeNo));
            }
            finally
            {
                if (dtbOldInvoice.Rows.Count > 0)
                    clsParameterSqlTool.s_lngExecute("update t_opr_bih_operinvonorecord set invono_vchr = ?, usedate_dat = ? where operid_chr = '0000001' and type_int = 1 and hjalririaid_chr = '0000001'",
                        dtbOldInvoice.Rows[0][0].ToString(), dtbOldInvoice.Rows[0][1]);
                else
                    clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_operinvonorecord where operid_chr = '0000001' and type_int = 1 and hjalririaid_chr = '0000001'");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_invoice2de where invoiceno_vchr = ?", strInvoice);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_invoice2 where invoiceno_vchr = ?", strInvoice);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_chargeitementry where registerid_chr = ?", strKey);
                foreach (string strTable in new[] { "t_opr_bih_chargecat", "t_opr_bih_chargedefinv" })
                    clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where chargeno_chr in (select chargeno_chr from t_opr_bih_charge where registerid_chr = ?)", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_payment where chargeno_vchr in (select chargeno_chr from t_opr_bih_charge where registerid_chr = ?)", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where registerid_chr = ?", strKey);
                foreach (string strTable in new[] { "t_opr_bih_prepay", "t_opr_bih_patientcharge", "t_opr_bih_registerdetail", "t_opr_bih_register" })
                    clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where bedid_chr = ?", strKey);
            }
        }
        [Fact]
        public void APrepaymentIsFoundByTheInpatientNumberWithItsCashierAndItsPaymentCategoryCanBeChanged()
        {
            // 预交金查询 (225 clsDclPrepayQuery, handed on to 224's first-commit queries): the prepayment of an inpatient number is listed
            // with the patient, department and cashier; changing its payment category (cuycate_int) is read back.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr)
values (?, '0000001', ?, ?, timestamp '2001-09-01 10:00:00', 1, 1, ?)", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '预交', '男')", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, money_dec, cuycate_int, creatorid_chr, create_dat, status_int)
values (?, '0000001', ?, 300, 1, '0000001', timestamp '2001-09-01 11:00:00', 1)", strReg, strReg);
            try
            {
                Type typDcl = typeof(jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY).Assembly.GetType("jalmeDor.Ipd.Charge.Rpt.Gui.clsDclPrepayQuery");
                object objDcl = Activator.CreateInstance(typDcl, true);
                object[] objArgs = { " and c.inpatientid_chr = '" + strReg + "'", null };
                Assert.True((long)typDcl.GetMethod("GetPrepayInfoBy").Invoke(objDcl, objArgs) > 0);
                DataRow drPrepay = Assert.Single(((DataTable)objArgs[1]).Rows.Cast<DataRow>());
                Assert.Equal("预交", drPrepay["lastname_vchr"]);
                Assert.Equal("心内科", drPrepay["deptname_vchr"]);
                Assert.Equal(300m, Convert.ToDecimal(drPrepay["money_dec"]));
                Assert.Equal("系统管理员", drPrepay["creater"]);
                Assert.True((long)typDcl.GetMethod("MondifyCuycate").Invoke(objDcl, new object[] { "2", strReg }) > 0);
                typDcl.GetMethod("GetPrepayInfoBy").Invoke(objDcl, objArgs);
                Assert.Equal(2, Convert.ToInt32(((DataTable)objArgs[1]).Rows[0]["cuycate_int"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where prepayid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
            }
        }
        [Fact]
        public void ADischargeIsOnTheDischargeRegisterForItsDayAndDepartmentWithTheDaysStayed()
        {
            // 出院登记 (237 clsDcl_Report): a discharge of the dates is listed for its department with the days stayed, not for another
            // department; the day's register lists it too.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr)
values (?, '0000001', ?, ?, timestamp '2001-10-01 10:00:00', 1, 3, ?)", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '出院', '女')", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, status_int, outdeptid_chr, outhjalriria_dat, diagnose_vchr)
values (?, ?, '0000001', 1, ?, timestamp '2001-10-06 09:00:00', '痊愈')", strReg, strReg, c_strDept);
            try
            {
                jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_Report objDcl = new jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_Report();
                DataTable dtbResult;
                Assert.True(objDcl.m_lngRptAllOutHjalririaRegByDate(new DateTime(2001, 10, 1), new DateTime(2001, 10, 31), c_strDept, 0, out dtbResult) > 0);
                DataRow drOut = Assert.Single(dtbResult.Select("inpatientid_chr = '" + strReg + "'"));
                Assert.Equal("出院", drOut["lastname_vchr"]);
                Assert.Equal(5, Convert.ToInt32(drOut["days"]));
                Assert.True(objDcl.m_lngRptAllOutHjalririaRegByDate(new DateTime(2001, 10, 1), new DateTime(2001, 10, 31), "0000392", 0, out dtbResult) > 0);
                Assert.Empty(dtbResult.Select("inpatientid_chr = '" + strReg + "'"));
                Assert.True(objDcl.m_lngRptOutHjalririaRegByDate(new DateTime(2001, 10, 6), out dtbResult) > 0);
                Assert.Single(dtbResult.Select("inpatientid_chr = '" + strReg + "'"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
            }
        }
        [Fact]
        public void ACashiersInvoiceRangeIsKeptPerKindAndAUsedPrepaymentBillNumberIsRefused()
        {
            // Prepayment (216 clsDcl_Charge): the cashier's inpatient invoice range is saved and read back, a new save replaces it and
            // the outpatient range is apart; a prepayment bill number already used by a valid prepayment is refused, a new one passes.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9), strEmp = "E" + strReg.Substring(4);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, prepayinv_vchr, money_dec, status_int) values (?, '0000001', ?, ?, 100, 1)", strReg, strReg, strReg);
            try
            {
                jalmeDor.Ipd.Base.Gui.clsDcl_Charge objDcl = new jalmeDor.Ipd.Base.Gui.clsDcl_Charge();
                Assert.True(objDcl.m_lngSaveInvonoScope(strEmp, "ZY0001", "ZY0100", "1") > 0);
                Assert.True(objDcl.m_lngSaveInvonoScope(strEmp, "ZY0101", "ZY0200", "1") > 0);
                DataTable dtbScope;
                Assert.True(objDcl.m_lngGetInvonoScope(strEmp, "1", out dtbScope) > 0);
                Assert.Equal("ZY0101", Assert.Single(dtbScope.Rows.Cast<DataRow>())["minno_vchr"]);
                Assert.True(objDcl.m_lngGetInvonoScope(strEmp, "0", out dtbScope) > 0);
                Assert.Empty(dtbScope.Rows);
                Assert.False(objDcl.m_blnCheckPrepayBillNo(strReg, 0));
                Assert.True(objDcl.m_blnCheckPrepayBillNo(strReg + "N", 0));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_chargeempinvonoscope where empid_chr = ?", strEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where prepayid_chr = ?", strReg);
            }
        }
        [Fact]
        public void ChargingFindsThePatientsBedAndOrderAndKnowsWhenHeIsDischarged()
        {
            // Charging (221 clsDcl_Charge; 222 clsDcl_ChargeToPatient's Ipd.Charge.Svc query): the bed of an inpatient number, an order by its id, and the
            // pre-discharge state, which holds once a discharge record is written.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr)
values (?, '0000001', ?, ?, timestamp '2001-11-01 10:00:00', 1, 1, ?, '0000392')", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, name_vchr, executetype_int, status_int) values (?, '0000001', ?, '血常规', 2, 1)", strReg, strReg);
            try
            {
                jalmeDor.Ipd.Charge.Assist.clsDcl_Charge objCharge = new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge();
                DataTable dtbOrder;
                Assert.True(objCharge.m_lngFindOrderByID(strReg, out dtbOrder) > 0);
                Assert.Equal("血常规", Assert.Single(dtbOrder.Rows.Cast<DataRow>())["name_vchr"]);
                DataTable dtbBed;
                Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery>().m_lngGetBedNoByInPatientID(null, strReg, out dtbBed, "0000001") > 0);
                Assert.Equal("0000392", Assert.Single(dtbBed.Rows.Cast<DataRow>())["areaid_chr"]);
                Assert.False(objCharge.m_blnIsPreOutState(strReg));
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, status_int) values (?, ?, '0000001', 1)", strReg, strReg);
                Assert.True(objCharge.m_blnIsPreOutState(strReg));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
            }
        }
        [Fact]
        public void AWardSheetsTextBoxListIsFilledByItsOwnQuery()
        {
            // 234 clsDcl_Report_d_bih's text-box list (216 Inf_clsCommonQuery): the rows of the query the sheet gives.
            s_mthLoginAsAdmin();
            jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih objDcl = new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih();
            object[] objArgs = { "select deptid_chr, deptname_vchr from t_bse_deptdesc where deptid_chr = '" + c_strDept + "'", null };
            Assert.True((long)typeof(jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih).GetMethod("m_lngDclGetCtlTextBoxItemInfo",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(objDcl, objArgs) > 0);
            Assert.Equal("心内科", Assert.Single(((DataTable)objArgs[1]).Rows.Cast<DataRow>())["deptname_vchr"]);
        }
        [Fact]
        public void TheChargeReportsFindDialogListsAWardsBedsAndFindsAPatientByInpatientNumber()
        {
            // 225 clsDcl_CommonFind (the charge reports' patient finder): the ward's beds with the patient on each, and the stays of an
            // inpatient number.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, status_int) values (?, '0000001', '查床', 1)", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr)
values (?, '0000001', ?, ?, timestamp '2001-12-01 10:00:00', 1, 1, ?, '0000392')", strReg, strReg, strReg, c_strDept);
            try
            {
                jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_CommonFind objDcl = new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_CommonFind();
                DataTable dtbBed;
                Assert.True(objDcl.m_lngGetBedinfo("0000392", 0, out dtbBed) > 0);
                Assert.NotEmpty(dtbBed.Rows);
                Assert.Empty(dtbBed.Select("IsNull(bedid_chr, '') = ''"));
                DataTable dtbPatient;
                Assert.True(objDcl.m_lngGetPatientinfoByZyh(strReg, out dtbPatient) > 0);
                Assert.Equal("查床", Assert.Single(dtbPatient.Rows.Cast<DataRow>())["lastname_vchr"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strReg);
            }
        }
        [Fact]
        public void TheOrderSheetPrintListsAPatientsStaysAndAStaysDischargeMedicines()
        {
            // 医嘱单 print (102 loads Ipd.Interface.dll's clsBIHOrderInterface by name): each stay of the patient with its ward and bed,
            // and a stay's discharge medicine orders (带药, executetype_int 3) without the cancelled ones.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, status_int) values (?, '0000001', '医嘱单', '男', 1)", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr)
values (?, '0000001', ?, ?, timestamp '2002-01-01 10:00:00', 1, 1, ?, '0000392')", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, name_vchr, executetype_int, status_int, recipeno_int) values
    (? || 'a', '0000001', ?, '阿莫西林胶囊', 3, 1, 1), (? || 'b', '0000001', ?, '作废带药', 3, -1, 2), (? || 'c', '0000001', ?, '长期医嘱', 1, 2, 3)",
                strReg, strReg, strReg, strReg, strReg, strReg);
            try
            {
                System.Reflection.Assembly objAssembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ipd.Interface.dll"));
                object objInterface = objAssembly.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
                object[] objArgs = { strReg, "0000001", null };
                Assert.True((long)objInterface.GetType().GetMethod("m_lngGetBeInHjalririaInfo").Invoke(objInterface, objArgs) > 0);
                DataRow drStay = Assert.Single(((DataTable)objArgs[2]).Rows.Cast<DataRow>());
                Assert.Equal(strReg, drStay["registerid_chr"]);
                Assert.Equal("医嘱单", drStay["patientname"]);
                Assert.Equal("心内科病区", drStay["currentareaname"]);
                objArgs = new object[] { strReg, null };
                Assert.True((long)objInterface.GetType().GetMethod("m_lngGetOutOrderByRegID").Invoke(objInterface, objArgs) > 0);
                Assert.Equal("阿莫西林胶囊", Assert.Single(((DataTable)objArgs[1]).Rows.Cast<DataRow>())["name_vchr"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strReg);
            }
        }
        [Fact]
        public void TheDailyBillListsAStaysChargesUpToTheBillDateOrThoseNotSettled()
        {
            // 每日清单 (225 clsDcl_RptEveryDayBill): a stay's valid charges up to the bill date, all of them, or only those not settled;
            // the inpatient number's stays.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, inpatientcount_int)
values (?, '0000001', ?, ?, timestamp '2002-02-01 10:00:00', 1, 1, ?, 2)", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, invcateid_chr, unitprice_dec, amount_dec, totalmoney_dec, status_int, pstatus_int, create_dat) values
    (? || 'a', '0000001', ?, '4005', 10, 3, 30, 1, 3, timestamp '2002-02-02 10:00:00'), (? || 'b', '0000001', ?, '4005', 5, 2, 10, 1, 1, timestamp '2002-02-05 10:00:00'),
    (? || 'c', '0000001', ?, '4005', 7, 1, 7, 0, 1, timestamp '2002-02-02 11:00:00')", strReg, strReg, strReg, strReg, strReg, strReg);
            try
            {
                Type typDcl = typeof(jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY).Assembly.GetType("jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_RptEveryDayBill");
                object objDcl = Activator.CreateInstance(typDcl, true);
                System.Reflection.MethodInfo mthFee = typDcl.GetMethod("m_lngRptEveryDayBillFee");
                object[] objArgs = { strReg, "2002-02-03 00:00:00", 0, 2, null };
                Assert.True((long)mthFee.Invoke(objDcl, objArgs) > 0);
                Assert.Equal(30m, Convert.ToDecimal(Assert.Single(((DataTable)objArgs[4]).Rows.Cast<DataRow>())["totalmoney_dec"]));
                objArgs = new object[] { strReg, "", 1, 2, null };
                mthFee.Invoke(objDcl, objArgs);
                Assert.Equal(2, ((DataTable)objArgs[4]).Rows.Count);
                objArgs = new object[] { strReg, "", 2, 2, null };
                mthFee.Invoke(objDcl, objArgs);
                Assert.Equal(10m, Convert.ToDecimal(Assert.Single(((DataTable)objArgs[4]).Rows.Cast<DataRow>())["totalmoney_dec"]));
                objArgs = new object[] { strReg, null };
                Assert.True((long)typDcl.GetMethod("m_lngRptEveryDayBillPatientInHjalririaCount").Invoke(objDcl, objArgs) > 0);
                Assert.Equal(2, Convert.ToInt32(Assert.Single(((DataTable)objArgs[1]).Rows.Cast<DataRow>())["inpatientcount_int"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
            }
        }
        [Fact]
        public void APatientIsFoundByTheEndOfTheInpatientNumberWithTheRegisterToHandOn()
        {
            // 查找病人 (236 frmCommonFind, opened by name by 医保住院管理 1948's 查找病人): the patient's latest register is found by the end
            // of the inpatient number, with its ward and status; the register id is what the dialog hands on.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9), strPatient = strReg.Substring(2);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, status_int) values (?, '0000001', '查找', '女', 1)", strPatient);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strPatient, strPatient);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, modify_dat, status_int, pstatus_int, deptid_chr, areaid_chr)
values (?, '0000001', ?, ?, localtimestamp(0), localtimestamp(0), 1, 1, ?, '0000392')", strReg, strPatient, strReg, c_strDept);
            try
            {
                Type typDcl = typeof(jalmeDor.Ipd.Patient.Gui.frmCommonFind).Assembly.GetType("jalmeDor.Ipd.Patient.Gui.clsDcl_PatientQuery");
                object[] objArgs = { new clsPatientQueryCondition { InhjalririaNo = strReg.Substring(5) }, null };
                Assert.True((long)typDcl.GetMethod("m_lngGetPatientInfoByCondition").Invoke(Activator.CreateInstance(typDcl, true), objArgs) > 0);
                DataRow drPatient = Assert.Single(((DataTable)objArgs[1]).Select("registerid_chr = '" + strReg + "'"));
                Assert.Equal("查找", drPatient["lastname_vchr"]);
                Assert.Equal("心内科病区", drPatient["deptname"]);
                Assert.Equal("已上床", drPatient["inhjalririastatus"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientid_chr = ?", strPatient);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strPatient);
            }
        }
        [Fact]
        public void APatientsUnexecutedOrdersAreFoundAndOrdersAreRenumberedByStartTime()
        {
            // 医嘱录入 (1761) through Ipd.Base.Svc's order interface: before 停所有医嘱 or 术后医嘱 the orders not yet executed are found (a
            // submitted one, not the executed or stopped ones); 重排医嘱序号 numbers the order groups by their earliest start time.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, name_vchr, status_int, recipeno_int, startdate_dat) values
    (? || 'a', '0000001', ?, '提交的', 1, 5, timestamp '2001-01-03 08:00:00'), (? || 'b', '0000001', ?, '执行的', 2, 3, timestamp '2001-01-02 08:00:00'),
    (? || 'c', '0000001', ?, '停止的', 6, 9, timestamp '2001-01-01 08:00:00'), (? || 'd', '0000001', ?, '同组的', 6, 9, timestamp '2001-01-04 08:00:00')",
                strReg, strReg, strReg, strReg, strReg, strReg, strReg, strReg);
            try
            {
                jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface>();
                int intCount;
                DataTable dtbOrder;
                Assert.True(objSvc.m_lngGetNotExecuteOrderByRegID(null, strReg, out intCount, out dtbOrder, "0000001") > 0);
                Assert.Equal(1, intCount);
                Assert.Equal("提交的", dtbOrder.Rows[0][0]);

                Assert.True(objSvc.m_lngReSortOrderNO(null, strReg, "0000001") > 0);
                clsParameterSqlTool.s_lngQuery("select orderid_chr, recipeno_int from t_opr_bih_order where registerid_chr = ? order by orderid_chr", out dtbOrder, strReg);
                Assert.Equal(new[] { 3, 2, 1, 1 }, dtbOrder.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["recipeno_int"])).ToArray());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where registerid_chr = ?", strReg);
            }
        }
        [Fact]
        public void AnAdmittedPatientIsGivenABedMovedToAnotherBedPaysADepositAndTheSettlementFreesTheBed()
        {
            // 238's ward services (236's Inf_clsBIHTransferSvc): a new admission to 心内科病区 is given an empty bed (the bed is taken, the
            // register is on it and in bed), moved to another bed (the first is free again), pays a deposit that the overdraft list
            // counts, and the discharge settlement frees the bed.
            s_mthLoginAsAdmin();
            string strRegisterID, strBed = "T39" + DateTime.Now.Ticks.ToString().Substring(12);
            string strInPatientID = s_strAdmit("Bed " + DateTime.Now.Ticks, 0, "", out strRegisterID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bed (bedid_chr, hjalririaid_chr, nurseunitid_vchr, defaultdeptid_vchr, code_chr, status_int, sex_int)
values (? || 'a', '0000001', '0000392', ?, 'A39', 1, 3), (? || 'b', '0000001', '0000392', ?, 'B39', 1, 3)", strBed, c_strDept, strBed, c_strDept);
            try
            {
                jalmeDor.Ipd.Patient.Gui.Inf_clsBIHTransferSvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsBIHTransferSvc>();
                Assert.True(objSvc.m_lngArrangeBed(null, new clsT_Opr_Bih_Transfer_VO { m_strREGISTERID_CHR = strRegisterID, m_strTARGETDEPTID_CHR = c_strDept,
                    m_strTARGETAREAID_CHR = "0000392", m_strTARGETBEDID_CHR = strBed + "a", m_strOPERATORID_CHR = "0000001", m_strDES_VCHR = "0000001" }, "0000001") > 0);
                DataTable dtbRow;
                clsParameterSqlTool.s_lngQuery("select bedid_chr, pstatus_int from t_opr_bih_register where registerid_chr = ?", out dtbRow, strRegisterID);
                Assert.Equal(strBed + "a", dtbRow.Rows[0]["bedid_chr"]);
                Assert.Equal(1, Convert.ToInt32(dtbRow.Rows[0]["pstatus_int"]));

                Assert.True(objSvc.m_lngTurnBed(null, new clsT_Opr_Bih_Transfer_VO { m_strREGISTERID_CHR = strRegisterID, m_strSOURCEDEPTID_CHR = c_strDept,
                    m_strSOURCEAREAID_CHR = "0000392", m_strSOURCEBEDID_CHR = strBed + "a", m_strTARGETDEPTID_CHR = c_strDept, m_strTARGETAREAID_CHR = "0000392",
                    m_strTARGETBEDID_CHR = strBed + "b", m_strOPERATORID_CHR = "0000001" }, "0000001") > 0);
                clsParameterSqlTool.s_lngQuery("select bedid_chr, status_int, bihregisterid_chr from t_bse_bed where bedid_chr like ? || '_' order by bedid_chr", out dtbRow, strBed);
                Assert.Equal(1, Convert.ToInt32(dtbRow.Rows[0]["status_int"]));
                Assert.Equal(2, Convert.ToInt32(dtbRow.Rows[1]["status_int"]));
                Assert.Equal(strRegisterID, dtbRow.Rows[1]["bihregisterid_chr"]);

                DataTable dtbPatient;
                clsParameterSqlTool.s_lngQuery("select patientid_chr from t_opr_bih_register where registerid_chr = ?", out dtbPatient, strRegisterID);
                string strPrePayID;
                Assert.True(objSvc.m_lngAddNewPrePay(null, new clsT_opr_bih_prepay_VO { m_strREGISTERID_CHR = strRegisterID, m_strPATIENTID_CHR = dtbPatient.Rows[0][0].ToString(),
                    m_dblMONEY_DEC = 800, m_intSTATUS_INT = 1, m_intPAYTYPE_INT = 1, m_intCUYCATE_INT = 1, m_strCREATORID_CHR = "0000001", m_strAREAID_CHR = "0000392",
                    m_strPREPAYINV_VCHR = strBed }, out strPrePayID, "0000001") > 0);
                clsOverDraftVO[] objArr;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_OverDraft().m_lngGetOverDraftInfo(c_strDept, strInPatientID, 1, out objArr) > 0);
                Assert.Equal(800m, Assert.Single(objArr).m_dcmPrepay);

                string strChargeNo;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngReckoning(new clsBihCharge_VO { RegisterID = strRegisterID, OperEmp = "0000001" }, out strChargeNo) > 0);
                clsParameterSqlTool.s_lngQuery("select status_int from t_bse_bed where bedid_chr = ? || 'b'", out dtbRow, strBed);
                Assert.Equal(1, Convert.ToInt32(dtbRow.Rows[0]["status_int"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_inpatienttransfer where registerid_chr = ?", strRegisterID);
                s_mthRemoveAdmission(strRegisterID);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where bedid_chr like ? || '_'", strBed);
            }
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
            try
            {
                DataRow drPatient = Assert.Single(objReport(2));
                Assert.Equal(strName, drPatient["lastname_vchr"].ToString());
                Assert.Equal(1, Convert.ToInt32(drPatient["total"]));
                Assert.Single(objReport(1));
            }
            finally
            {
                s_mthRemoveAdmission(strRegisterID);
            }
        }

        [Fact]
        public void ThePatientQueryGivesTheCodesOfTheDiagnosisNamesAndADischargesDiagnosesInTheirOrder()
        {
            s_mthLoginAsAdmin();
            string strKey = DateTime.Now.Ticks.ToString().Substring(8);
            string strHosp = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strReg = "ICD" + strKey;
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_aid_icd10 (icdcode_chr, icdname_vchr) values (?, ?)", "J" + strKey, "肺炎" + strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_aid_icd10 (icdcode_chr, icdname_vchr) values (?, ?)", "I" + strKey, "高血压" + strKey);
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_outdiagnose (registerid_chr, seq_int, icdcode_chr, diagnose_vchr, hjalririaid_chr)
                    values (?, 2, ?, ?, ?), (?, 1, ?, ?, ?)", strReg, "I" + strKey, "高血压" + strKey, strHosp, strReg, "J" + strKey, "肺炎" + strKey, strHosp);
                jalmeDor.Ipd.Patient.Gui.Inf_clsHISBeInHjalririaNoTransation_Svc objSvc =
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsHISBeInHjalririaNoTransation_Svc>();
                string strIcd10;
                // as 病人查询 splits the row's icd10name: an unknown name and the empty end are left out
                Assert.True(objSvc.m_lngGetDiagnoseICD10(new clsPrincipal_VO(),
                    new List<string>(("高血压" + strKey + ";未知" + strKey + ";肺炎" + strKey + ";").Split(';')), out strIcd10, strHosp) > 0);
                Assert.Equal("I" + strKey + ";J" + strKey, strIcd10);
                List<KeyValuePair<string, string>> lstDiag;
                Assert.True(objSvc.m_lngGetOutDiagList(strReg, out lstDiag, strHosp) > 0);
                Assert.Equal(new[] { "J" + strKey, "I" + strKey }, lstDiag.Select(kv => kv.Key).ToArray());
                Assert.Equal("肺炎" + strKey, lstDiag[0].Value);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_outdiagnose where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_aid_icd10 where icdcode_chr in (?, ?)", "J" + strKey, "I" + strKey);
            }
        }

        [Fact]
        public void ThePatientSourceReportListsTheStaysAdmittedOrDischargedInTheDatesWithTheirSourceAndAddress()
        {
            // 病人来源统计 (237 clsDcl_DeptTransfer): a stay admitted in the admission dates is listed with its patient's source and
            // address; by discharge dates only the stay discharged in them.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9), strReg2 = strReg + "B";
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, patientsources_vchr, homeaddress_vchr) values (?, '0000001', '来源', '本市其他区县', '天河区某路')", strReg);
            foreach (string strId in new[] { strReg, strReg2 })
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr)
values (?, '0000001', ?, ?, timestamp '2001-11-02 10:00:00', 1, 3, ?)", strId, strReg, strId, c_strDept);
            }
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, status_int, outdeptid_chr, outhjalriria_dat)
values (?, ?, '0000001', 1, ?, timestamp '2001-11-05 09:00:00')", strReg, strReg, c_strDept);
            try
            {
                jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_DeptTransfer objDcl = new jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_DeptTransfer();
                DataTable dtbResult;
                Assert.True(objDcl.m_lngGetCollectorReport_PatientSource("2001-11-01 00:00:00", "2001-11-30 23:59:59", "", "", out dtbResult) > 0);
                DataRow drStay = Assert.Single(dtbResult.Select("inpatientid_chr = '" + strReg + "'"));
                Assert.Equal("本市其他区县", drStay["patientsources_vchr"]);
                Assert.Equal("天河区某路", drStay["homeaddress_vchr"]);
                Assert.Equal(new DateTime(2001, 11, 5, 9, 0, 0), Convert.ToDateTime(drStay["outhjalriria_dat"]));
                Assert.Single(dtbResult.Select("inpatientid_chr = '" + strReg2 + "'"));
                Assert.True(objDcl.m_lngGetCollectorReport_PatientSource("", "", "2001-11-05 00:00:00", "2001-11-05 23:59:59", out dtbResult) > 0);
                Assert.Single(dtbResult.Select("inpatientid_chr = '" + strReg + "'"));
                Assert.Empty(dtbResult.Select("inpatientid_chr = '" + strReg2 + "'"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr in (?, ?)", strReg, strReg2);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strReg);
            }
        }

        [Fact]
        public void ChargingListsTheRolesOfTheEmployeeAskedForAndNoOthers()
        {
            // Charging's employee roles (221 clsDcl_Charge, 226 handing on to 217): an employee's roles with their names.
            s_mthLoginAsAdmin();
            string strKey = DateTime.Now.Ticks.ToString().Substring(11);
            string strEmp = "E" + strKey, strRole = "R" + strKey;
            clsParameterSqlTool.s_lngExecute("insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr) values (?, '0000001', '收费角色')", strRole);
            clsParameterSqlTool.s_lngExecute("insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr) values (?, '0000001', ?, ?), (?, '0000001', ?, '0000001')",
                "M" + strKey, strEmp, strRole, "N" + strKey, "F" + strKey);
            try
            {
                DataTable dtbRole;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngGetEmpRole(strEmp, out dtbRole) > 0);
                DataRow drRole = Assert.Single(dtbRole.Rows.Cast<DataRow>());
                Assert.Equal(strRole, drRole["roleid_chr"]);
                Assert.Equal("收费角色", drRole["name_vchr"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_sys_emprolemap where mapid_chr in (?, ?)", "M" + strKey, "N" + strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_sys_role where roleid_chr = ?", strRole);
            }
        }

        [Fact]
        public void ChargingMovesTheActiveDateOfTheChargesGivenAndOfNoOther()
        {
            // 修改扣费时间 (221 clsDcl_Charge over 226 clsCharge): the charges given take the new date, another keeps its own.
            s_mthLoginAsAdmin();
            string strKey = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            foreach (string strId in new[] { strKey + "A", strKey + "B" })
            {
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, chargeactive_dat) values (?, '0000001', ?, timestamp '2001-12-01 08:00:00')", strId, strKey);
            }
            try
            {
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngModifyChargeActiveDate(new List<string> { strKey + "A" }, new DateTime(2001, 12, 3, 10, 0, 0)) > 0);
                DataTable dtbCharge;
                clsParameterSqlTool.s_lngQuery("select pchargeid_chr, chargeactive_dat from t_opr_bih_patientcharge where registerid_chr = ? order by pchargeid_chr", out dtbCharge, strKey);
                Assert.Equal(new DateTime(2001, 12, 3, 10, 0, 0), Convert.ToDateTime(dtbCharge.Rows[0]["chargeactive_dat"]));
                Assert.Equal(new DateTime(2001, 12, 1, 8, 0, 0), Convert.ToDateTime(dtbCharge.Rows[1]["chargeactive_dat"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strKey);
            }
        }

        [Fact]
        public void ChargingFindsTheLatestDayAccountOfAStayAndNoneForAStayWithout()
        {
            // 自动计费 (221 clsDcl_Charge over 220 Inf_clsAutoCharge): the latest day reckoning of the stay, empty when it has none.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_dayaccount (dayaccountid_chr, hjalririaid_chr, registerid_chr, square_dat)
values (?, '0000001', ?, timestamp '2002-01-03 23:59:59'), (?, '0000001', ?, timestamp '2002-01-05 23:59:59')", strReg + "A", strReg, strReg + "B", strReg);
            try
            {
                jalmeDor.Ipd.Charge.Assist.clsDcl_Charge objCharge = new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge();
                Assert.Equal("2002-01-05 23:59:59", objCharge.GetDayAccountsMaxDate(strReg));
                Assert.Equal("", objCharge.GetDayAccountsMaxDate(strReg + "X"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_dayaccount where registerid_chr = ?", strReg);
            }
        }

        [Fact]
        public void ChargingListsTheReturnApplicationsOfAStayStillWaitingForConfirmation()
        {
            // 住院发药退药 (221 clsDcl_Charge.m_lngGetItemReturnComfirming over 226): an application confirmed fewer times than it
            // needs is listed with its charge and amount; one confirmed enough is not.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(11);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, chargeitemname_chr, unitprice_dec) values (?, '0000001', ?, '阿莫西林', 0.5)", strReg + "C", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_itemreturnapply (applyid_chr, hjalririaid_chr, registerid_chr, needcomfirmtimes_int, havecomfirmtimes_int, operdate_dat)
values (?, '0000001', ?, 2, 1, sysdate), (?, '0000001', ?, 1, 1, sysdate)", strReg + "W", strReg, strReg + "D", strReg);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_itemreturndetail (applyid_chr, pchargeid_chr, hjalririaid_chr, returnamount_dec) values (?, ?, '0000001', 4), (?, ?, '0000001', 6)",
                strReg + "W", strReg + "C", strReg + "D", strReg + "C");
            try
            {
                DataTable dtbReturn;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngGetItemReturnComfirming(strReg, out dtbReturn) > 0);
                DataRow drReturn = Assert.Single(dtbReturn.Rows.Cast<DataRow>());
                Assert.Equal(strReg + "W", drReturn["applyid_chr"]);
                Assert.Equal("阿莫西林", drReturn["chargeitemname_chr"]);
                Assert.Equal(4m, Convert.ToDecimal(drReturn["returnamount_dec"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_itemreturndetail where applyid_chr in (?, ?)", strReg + "W", strReg + "D");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_itemreturnapply where registerid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strReg);
            }
        }

        [Fact]
        public void ChargingListsAnOrdersChargeItemsWithThePayTypesSelfPayRatioLeavingStoppedItemsOut()
        {
            // 医嘱收费项目 (221 clsDcl_Charge.m_lngGetChargeItemByOrderID over 226, the outpatient charge query): the order's items with
            // their quantity and the pay type's ratio; a stopped item is left out.
            s_mthLoginAsAdmin();
            string strKey = "T39" + DateTime.Now.Ticks.ToString().Substring(11);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, status_int, deleted_int) values (?, '0000001', '换药', 1, 0)", strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemprice_mny, ifstop_int, deleted_int, opchargeflg_int)
values (?, '0000001', '换药费', 12, 0, 0, 1), (?, '0000001', '停用费', 5, 1, 0, 1)", strKey + "A", strKey + "B");
            clsParameterSqlTool.s_lngExecute("insert into t_aid_bih_orderdic_charge (ocmapid_chr, hjalririaid_chr, orderdicid_chr, itemid_chr, qty_int, deleted_int) values (?, '0000001', ?, ?, 2, 0), (?, '0000001', ?, ?, 1, 0)",
                strKey + "A", strKey, strKey + "A", strKey + "B", strKey, strKey + "B");
            clsParameterSqlTool.s_lngExecute("insert into t_aid_inschargeitem (itemid_chr, hjalririaid_chr, copayid_chr, precent_dec, deleted_int) values (?, '0000001', ?, 80, 0)", strKey + "A", strKey);
            try
            {
                DataTable dtbItem;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngGetChargeItemByOrderID(strKey, strKey, out dtbItem) > 0);
                DataRow drItem = Assert.Single(dtbItem.Rows.Cast<DataRow>());
                Assert.Equal("换药费", drItem["itemname"]);
                Assert.Equal(2m, Convert.ToDecimal(drItem["totalqty_dec"]));
                Assert.Equal(80m, Convert.ToDecimal(drItem["precent_dec"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_aid_inschargeitem where itemid_chr = ?", strKey + "A");
                clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_orderdic_charge where orderdicid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitem where itemid_chr in (?, ?)", strKey + "A", strKey + "B");
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bih_orderdic where orderdicid_chr = ?", strKey);
            }
        }

        [Fact]
        public void ThePatientQueryShowsEachStaysSelfPaidAndDiscountOfItsValidSettlements()
        {
            // 病人查询's 自付/优惠 columns (236 clsCtl_PatientQuery.m_LoadYHZF over Ipd.Patient.Svc): per stay the valid settlements
            // summed, a voided one left out, a stay without settlements an empty table.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, sbsum_mny, discar_mny, status_int)
values (?, '0000001', ?, 30, 5, 1), (?, '0000001', ?, 20, 1, 1), (?, '0000001', ?, 99, 9, 0)", strReg + "A", strReg, strReg + "B", strReg, strReg + "C", strReg);
            try
            {
                jalmeDor.Ipd.Patient.Gui.Inf_clsHISBeInHjalririaNoTransation_Svc objSvc =
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsHISBeInHjalririaNoTransation_Svc>();
                IEnumerable<DataTable> dtbResults;
                Assert.True(objSvc.m_lngGetPatientCharge_YHZF(new clsPrincipal_VO(), new clsPatientQueryCondition(), new[] { strReg, strReg + "X" }, out dtbResults) > 0);
                DataTable[] dtbArr = dtbResults.ToArray();
                Assert.Equal(50m, Convert.ToDecimal(Assert.Single(dtbArr[0].Rows.Cast<DataRow>())["sbsum_mny"]));
                Assert.Equal(6m, Convert.ToDecimal(dtbArr[0].Rows[0]["discar_mny"]));
                Assert.Empty(dtbArr[1].Rows);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where registerid_chr = ?", strReg);
            }
        }

        [Fact]
        public void ChargingFindsAMothersChargedNewbornsAndNotOneNotYetCharged()
        {
            // 新生儿 (221 clsDcl_Charge.m_lngGetBabyRegisterId over 226 and 217): the newborns registered against the mother whose stay
            // is charged (pstatus 2 or 3); one still at pstatus 1 is not listed.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, relateregisterid_chr)
values (?, '0000001', ?, ?, sysdate, 1, 2, ?), (?, '0000001', ?, ?, sysdate, 1, 1, ?)", strReg + "A", strReg, strReg + "A", strReg, strReg + "B", strReg, strReg + "B", strReg);
            try
            {
                DataTable dtbBaby;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngGetBabyRegisterId(strReg, out dtbBaby) > 0);
                Assert.Equal(strReg + "A", Assert.Single(dtbBaby.Rows.Cast<DataRow>())["registerid_chr"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where relateregisterid_chr = ?", strReg);
            }
        }

        /// <summary>A bare stay of 心内科病区 (register and patient named after strReg) admitted at p_dtmIn, for the report and print tests.</summary>
        private static void s_mthInsertStay(string strReg, DateTime p_dtmIn, string p_strRelate)
        {
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', ?, '女')", strReg, "Pt" + strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int,
  deptid_chr, areaid_chr, paytypeid_chr, relateregisterid_chr) values (?, '0000001', ?, ?, ?, 1, 1, ?, '0000392', '0001', ?)", strReg, strReg, strReg, p_dtmIn, c_strDept, p_strRelate);
        }

        private static void s_mthDeleteStays(string strReg)
        {
            foreach (string strTable in new[] { "t_opr_bih_order", "t_opr_bih_leave", "t_opr_bih_replyyb_gy", "t_opr_bih_disease_repaly", "t_opr_bih_virtualprepay", "t_opr_bih_prepay", "t_opr_bih_patientcharge", "t_opr_bih_register" })
            {
                clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where registerid_chr like ?", strReg + "%");
            }
            clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr like ?", strReg + "%");
        }

        [Fact]
        public void TheOrderSheetPrintGetsAStaysOrdersInRecipeOrderWithoutVoidedOnesAndMarksThemPrinted()
        {
            // 医嘱单打印 (102's print tools through 230 Ipd.Interface clsBIHOrderInterface.GetOrderByRegisterId over 216 Inf_clsBIHOrderInterface = 217):
            // the stay's orders by recipe number, a voided one (-1) left out; 216 clsDcl_BIHCommonInfo marks the printed ones; 医嘱录入's
            // insurance treatment (ctlBIHOrderDetail) is the stay's pay type.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            s_mthInsertStay(strReg, DateTime.Now, null);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, recipeno_int, name_vchr, status_int, executetype_int, startdate_dat)
values (?, '0000001', ?, 2, 'B', 1, 1, sysdate), (?, '0000001', ?, 1, 'A', 2, 2, sysdate), (?, '0000001', ?, 3, 'C', -1, 1, sysdate)", strReg + "1", strReg, strReg + "2", strReg, strReg + "3", strReg);
            try
            {
                clsBIHOrder[] arrOrder;
                Assert.True(new jalmeDor.Ipd.Interface.clsBIHOrderInterface().GetOrderByRegisterId(strReg, "0000001", out arrOrder) > 0);
                Assert.Equal(new[] { "A", "B" }, arrOrder.Select(o => o.m_strName).ToArray());
                Assert.Equal(2, arrOrder[0].m_intExecuteType);
                jalmeDor.Ipd.Base.Gui.clsDcl_BIHCommonInfo objInfo = new jalmeDor.Ipd.Base.Gui.clsDcl_BIHCommonInfo();
                Assert.True(objInfo.m_lngSaveOrderPrintStatus(new List<string> { strReg + "1" }) > 0);
                DataTable dtbPrint;
                clsParameterSqlTool.s_lngQuery("select orderid_chr from t_opr_bih_order where registerid_chr = ? and isprint = 1", out dtbPrint, strReg);
                Assert.Equal(strReg + "1", Assert.Single(dtbPrint.Rows.Cast<DataRow>())[0]);
                string strTreatment, strInsClass;
                objInfo.m_lngGetInsTreatment(strReg, out strTreatment, out strInsClass);
                Assert.Equal("0001", strInsClass);
                Assert.NotEqual("", strTreatment);
            }
            finally
            {
                s_mthDeleteStays(strReg);
            }
        }

        [Fact]
        public void TheAdmissionAndDischargeReportsListTheWardsStaysOfTheDatesOnly()
        {
            // 入出院病人报表 (237 clsDcl_InhjalririaReport over Ipd.Patient.Rpt.Svc clsInhjalririaReportSvc): a stay admitted to 心内科病区
            // in the dates is listed by ward, one admitted before is not; its discharge (valid leave) is on the discharge list; the
            // wards of 病区科室 (clsDcl_DeptTransfer) include 心内科病区 and no department.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            DateTime dtmFrom = new DateTime(2003, 3, 1);
            s_mthInsertStay(strReg + "A", dtmFrom.AddDays(1), null);
            s_mthInsertStay(strReg + "B", dtmFrom.AddDays(-1), null);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (leaveid_chr, hjalririaid_chr, registerid_chr, outareaid_chr, outhjalriria_dat, status_int) values (?, '0000001', ?, '0000392', ?, 1)",
                strReg, strReg + "B", dtmFrom.AddDays(2));
            try
            {
                jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_InhjalririaReport objReport = new jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_InhjalririaReport();
                DataTable dtbIn, dtbOut;
                Assert.True(objReport.m_lngGetInhjalririaReportData(1, 0, "0000392", dtmFrom, dtmFrom.AddDays(5), out dtbIn) > 0);
                Assert.Equal(new[] { strReg + "A" }, dtbIn.Rows.Cast<DataRow>().Select(r => r["registerid_chr"].ToString()).Where(s => s.StartsWith(strReg)).ToArray());
                Assert.True(objReport.m_lngGetOuthjalririaReportData(0, "0000392", dtmFrom, dtmFrom.AddDays(5), out dtbOut) > 0);
                Assert.Equal(new[] { strReg + "B" }, dtbOut.Rows.Cast<DataRow>().Select(r => r["registerid_chr"].ToString()).Where(s => s.StartsWith(strReg)).ToArray());
                clsBIHArea[] arrArea;
                Assert.True(new jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_DeptTransfer().m_lngGetConfigDept(out arrArea) > 0);
                Assert.Contains(arrArea, a => a.m_strAreaID == "0000392");
                Assert.DoesNotContain(arrArea, a => a.m_strAreaID == c_strDept);
            }
            finally
            {
                s_mthDeleteStays(strReg);
            }
        }

        [Fact]
        public void AnInsuranceReplyAndADiseaseReplyOfTheLatestTimeAreWhatChargingReads()
        {
            // 住院医保批复 / 病种批复 (236 clsDcl_PatientQuery over Inf_clsBihLeaHosSvc = 238): a second reply replaces the first, and
            // charging (216 clsDcl_Charge over Ipd.Base.Svc's clsCommonQuery) reads the reply and the disease of the stay.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            try
            {
                Type typQuery = typeof(jalmeDor.Ipd.Patient.Gui.clsDcl_Charge).Assembly.GetType("jalmeDor.Ipd.Patient.Gui.clsDcl_PatientQuery");
                object objQuery = Activator.CreateInstance(typQuery, true);
                foreach (int intValue in new[] { 4, 2 })
                {
                    Assert.True((long)typQuery.GetMethod("SaveXLHReply_gy").Invoke(objQuery, new object[] { strReg, "Pt", strReg, "0000001", intValue, "ok" }) > 0);
                }
                Assert.True((long)typQuery.GetMethod("SaveDiseaseReplay").Invoke(objQuery, new object[] { strReg, "D1", "尿毒症", "T1", 1, "0000001", "" }) > 0);
                jalmeDor.Ipd.Base.Gui.clsDcl_Charge objCharge = new jalmeDor.Ipd.Base.Gui.clsDcl_Charge();
                Assert.Equal("2", objCharge.m_strGetXHLReply_gy(strReg));
                Assert.Equal("尿毒症", objCharge.m_strGetDisease_gy(strReg));
                Assert.Equal("", objCharge.m_strGetXHLReply_gy(strReg + "X"));
            }
            finally
            {
                s_mthDeleteStays(strReg);
            }
        }

        [Fact]
        public void ChargingRefundsAtMostTheDepositLeftAfterTheUnsettledChargesAndListsTheVirtualDeposits()
        {
            // 住院收费 (216 clsDcl_Charge over Ipd.Base.Svc clsCommonQuery and clsHISZYNoTransation_Svc): of a 500 deposit with 120 charged and
            // not settled, 380 can be refunded (a smaller sum asked is given whole); the stay's valid virtual deposits are summed per number;
            // its unsettled charges are summed by executing ward and category, after a settlement those of the settlement.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            s_mthInsertStay(strReg, DateTime.Now, null);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, money_dec, status_int, isclear_int) values (?, '0000001', ?, 500, 1, 0)", strReg, strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, totalmoney_dec, status_int, pstatus_int, clacarea_chr, calccateid_chr)
values (?, '0000001', ?, 100, 1, 1, '0000392', 'X1'), (?, '0000001', ?, 20, 1, 2, '0000392', 'X1')", strReg + "1", strReg, strReg + "2", strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_virtualprepay (virtualprepayno_vchr, hjalririaid_chr, registerid_chr, money_dec, status_int, createdate_dat)
values ('V1', '0000001', ?, 30, 1, sysdate), ('V1', '0000001', ?, 20, 1, sysdate), ('V2', '0000001', ?, 99, 0, sysdate)", strReg, strReg, strReg);
            try
            {
                // the wrapper asks the middle tier only in the OBDATIX version (this installation answers 0 at once), so the refund is asked of
                // the interface as the wrapper does
                jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                decimal decRefund;
                Assert.True(objQuery.m_lngGetYbPrepayCanTjMoney_Obdatix(null, strReg, "0001", 1000m, out decRefund, "0000001") > 0);
                Assert.Equal(380m, decRefund);
                objQuery.m_lngGetYbPrepayCanTjMoney_Obdatix(null, strReg, "0001", 50m, out decRefund, "0000001");
                Assert.Equal(50m, decRefund);
                jalmeDor.Ipd.Base.Gui.clsDcl_Charge objCharge = new jalmeDor.Ipd.Base.Gui.clsDcl_Charge();
                DataTable dtbVirtual;
                Assert.True(objCharge.m_lngGetCanUseVirtualPrepay(strReg, out dtbVirtual) > 0);
                Assert.Equal(50m, Convert.ToDecimal(Assert.Single(dtbVirtual.Rows.Cast<DataRow>())["balancetotal"]));
                DataTable dtbCat;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngGetFeeCatByDeptClass(strReg, 1, 0, out dtbCat) > 0);
                DataRow drCat = Assert.Single(dtbCat.Rows.Cast<DataRow>());
                Assert.Equal("0000392", drCat["deptid"]);
                Assert.Equal(100m, Convert.ToDecimal(drCat["catsum"]));
                // once settled (class 3), the sums are the latest settlement's entries, not the live charges
                long lngSid = DateTime.Now.Ticks % 1000000000000L;
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, class_int, operdate_dat) values (?, '0000001', ?, 3, sysdate)", strReg, strReg);
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, hjalririaid_chr, registerid_chr, clacarea_chr, calccateid_chr, totalmoney_dec)
values (?, ?, '0000001', ?, '0000392', 'X1', 80)", lngSid, strReg, strReg);
                new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngGetFeeCatByDeptClass(strReg, 1, 1, out dtbCat);
                Assert.Equal(80m, Convert.ToDecimal(Assert.Single(dtbCat.Rows.Cast<DataRow>())["catsum"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_chargeitementry where chargeno_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where chargeno_chr = ?", strReg);
                s_mthDeleteStays(strReg);
            }
        }

        [Fact]
        public void TheNewbornRegisterListsTheNewbornsOfTheDatesWithTheirMotherAndTheAdmissionListLeavesThemOut()
        {
            // 新生儿登记 / 入院病人统计 (236 clsDcl_Report over Ipd.Patient.Svc clsReportSvc): a newborn registered against its mother in the
            // dates is on the newborn register with the mother's inpatient number, and the admissions list has the mother, not the newborn.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            DateTime dtmFrom = new DateTime(2003, 4, 1);
            s_mthInsertStay(strReg + "M", dtmFrom.AddDays(1), null);
            s_mthInsertStay(strReg + "B", dtmFrom.AddDays(2), strReg + "M");
            try
            {
                Type typReport = typeof(jalmeDor.Ipd.Patient.Gui.clsDcl_Charge).Assembly.GetType("jalmeDor.Ipd.Patient.Gui.clsDcl_Report");
                object objReport = Activator.CreateInstance(typReport, true);
                object[] arrArgs = { dtmFrom, dtmFrom.AddDays(5), null };
                Assert.True((long)typReport.GetMethod("m_lngBabyRegisterReport").Invoke(objReport, arrArgs) > 0);
                DataRow drBaby = Assert.Single(((DataTable)arrArgs[2]).Rows.Cast<DataRow>().Where(r => r["registerid_chr"].ToString().StartsWith(strReg)));
                Assert.Equal(strReg + "M", drBaby["motherinpatientid"]);
                arrArgs = new object[] { dtmFrom, dtmFrom.AddDays(5), null };
                Assert.True((long)typReport.GetMethod("m_lngPatientInHjalririaReport").Invoke(objReport, arrArgs) > 0);
                Assert.Equal(new[] { strReg + "M" }, ((DataTable)arrArgs[2]).Rows.Cast<DataRow>().Select(r => r["registerid_chr"].ToString()).Where(s => s.StartsWith(strReg)).ToArray());
            }
            finally
            {
                s_mthDeleteStays(strReg);
            }
        }

        [Fact]
        public void AContinuousOrdersFrequencyChargeIsPostedOnceADayOnlyWhileTheOrderRuns()
        {
            // 持续性医嘱计费 (221 clsDcl_Charge.AutoChargeContinueItem over 220 Inf_clsAutoCharge = Ipd.Bed.Svc clsAutoCharge): a running long order
            // whose charge item is charged at a frequency of 2 a day (3.50 each) gets 2 x 3.50 for the day once, however often it runs; a day
            // before the order started gets nothing.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            DateTime dtmStart = new DateTime(2004, 5, 1, 8, 0, 0);
            string strFreq = "F" + strReg.Substring(strReg.Length - 8);
            s_mthInsertStay(strReg, dtmStart, null);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemipcalctype_chr, itemipinvtype_chr) values (?, '0000001', '吸氧', 'X1', 'X1')", strReg);
            clsParameterSqlTool.s_lngExecute("insert into t_aid_recipefreq (freqid_chr, hjalririaid_chr, freqname_chr, times_int, days_int) values (?, '0000001', 'bid', 2, 1)", strFreq);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, recipeno_int, name_vchr, status_int, executetype_int, startdate_dat)
values (?, '0000001', ?, 1, '吸氧', 2, 1, ?)", strReg, strReg, dtmStart);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_orderchargedept (orderid_chr, hjalririaid_chr, chargeitemid_chr, unit_vchr, unitprice_dec, amount_dec, continuefreqid_chr)
values (?, '0000001', ?, '次', 3.5, 1, ?)", strReg, strReg, strFreq);
            try
            {
                jalmeDor.Ipd.Charge.Assist.clsDcl_Charge objCharge = new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge();
                objCharge.AutoChargeContinueItem("2004-05-03", "0000001", strReg);
                objCharge.AutoChargeContinueItem("2004-05-03", "0000001", strReg);
                objCharge.AutoChargeContinueItem("2004-04-30", "0000001", strReg);
                DataTable dtbCharge;
                clsParameterSqlTool.s_lngQuery("select amount_dec, totalmoney_dec, chargeactive_dat from t_opr_bih_patientcharge where registerid_chr = ?", out dtbCharge, strReg);
                DataRow drCharge = Assert.Single(dtbCharge.Rows.Cast<DataRow>());
                Assert.Equal(7m, Convert.ToDecimal(drCharge["totalmoney_dec"]));
                Assert.Equal(new DateTime(2004, 5, 3), Convert.ToDateTime(drCharge["chargeactive_dat"]).Date);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderchargedept where orderid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_aid_recipefreq where freqid_chr = ?", strFreq);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitem where itemid_chr = ?", strReg);
                s_mthDeleteStays(strReg);
            }
        }

        [Fact]
        public void TheOverloadsThatOrderEntryAndChargingCallAreAnsweredWithTheirOwnShapes()
        {
            // The middle tier answers each overload the domain classes call, not only the method name: 医嘱录入's single system parameter
            // (228 clsDcl_InputOrder over 216 Inf_clsBIHOrderInterface), charging's department-area dictionary (216 clsDcl_Charge), and the
            // ICD dictionary limited to a row count (236 clsDcl_ICD10Dic over Ipd.Patient.Svc).
            s_mthLoginAsAdmin();
            string strValue;
            Assert.True(new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder().LoadThePARMVALUE("3045", out strValue) > 0);
            Assert.Equal("0391", strValue);
            new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder().LoadThePARMVALUE("NO_SUCH_PARM", out strValue);
            Assert.Equal("", strValue);
            Dictionary<string, string> dicArea;
            Assert.True(new jalmeDor.Ipd.Base.Gui.clsDcl_Charge().m_lngGetDeptArea(out dicArea, 2) > 0);
            Assert.Equal("心内科病区", dicArea["0000392"]);
            Assert.False(dicArea.ContainsKey(c_strDept));
            Type typIcd = typeof(jalmeDor.Ipd.Patient.Gui.clsDcl_Charge).Assembly.GetType("jalmeDor.Ipd.Patient.Gui.clsDcl_ICD10Dic");
            object[] arrArgs = { 1, null };
            Assert.True((long)typIcd.GetMethod("m_lngGetICDDic", new[] { typeof(int), typeof(DataTable).MakeByRefType() }).Invoke(Activator.CreateInstance(typIcd, true), arrArgs) > 0);
            Assert.Single(((DataTable)arrArgs[1]).Rows.Cast<DataRow>());
        }

        [Fact]
        public void ChargingListsTheWardsItsPayWaysTheLabCategoryAndAStaysFeesFilteredByStateAndWard()
        {
            // Inpatient charging's lookups (216 and 221 clsDcl_Charge over Ipd.Base.Svc): the hospital's wards (no department among them), one
            // pay way by its code or all of them, the LIS order category (检验), and a stay's valid fees filtered by fee state and executing ward.
            s_mthLoginAsAdmin();
            jalmeDor.Ipd.Base.Gui.clsDcl_Charge objBase = new jalmeDor.Ipd.Base.Gui.clsDcl_Charge();
            clsDeptCanAccessVO[] arrWard;
            Assert.True(objBase.m_lngGetDeptOrNurseUnit("0000001", out arrWard, 2, 0) > 0);
            Assert.Contains(arrWard, o => o.m_strDeptID == "0000392");
            Assert.DoesNotContain(arrWard, o => o.m_strDeptID == c_strDept);
            DataTable dtbPay;
            objBase.m_lngGetPayType(0, out dtbPay);
            Assert.Equal("1", Assert.Single(dtbPay.Rows.Cast<DataRow>())["paytypeid_vchr"]);
            objBase.m_lngGetPayType(3, out dtbPay);
            Assert.True(dtbPay.Rows.Count > 1);
            jalmeDor.Ipd.Charge.Assist.clsDcl_Charge objCharge = new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge();
            string strLis;
            objCharge.m_lngGetLisOrderCateID(out strLis);
            Assert.Equal("0000002", strLis);
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, totalmoney_dec, status_int, pstatus_int, clacarea_chr, chargeactive_dat)
values (?, '0000001', ?, 10, 1, 1, '0000392', sysdate), (?, '0000001', ?, 20, 1, 2, '0000392', sysdate), (?, '0000001', ?, 40, 1, 2, '0000102', sysdate), (?, '0000001', ?, 80, 0, 2, '0000392', sysdate)",
                strReg + "1", strReg, strReg + "2", strReg, strReg + "3", strReg, strReg + "4", strReg);
            try
            {
                DataTable dtbFee;
                Assert.True(objCharge.m_lngGetFeeDiagItem(strReg, 0, "2,3", "0000392", "", "", out dtbFee) > 0);
                Assert.Equal(20m, Convert.ToDecimal(Assert.Single(dtbFee.Rows.Cast<DataRow>())["totalmoney_dec"]));
                objCharge.m_lngGetFeeDiagItem(strReg, 0, "", "", "", "", out dtbFee);
                Assert.Equal(70m, dtbFee.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["totalmoney_dec"])));
            }
            finally
            {
                s_mthDeleteStays(strReg);
            }
        }

        [Fact]
        public void TheAdmissionScreenRegistersANewPatientOnTheWardWaitingForABed()
        {
            // 入院登记 (236 frmRegister's domain clsDcl_Register over 238 clsBIHTransferSvc): the screen's pay types include 自费; a new patient
            // admitted to 心内科 / 心内科病区 gets the next inpatient number and a register on the ward, waiting for a bed (pstatus 0, no bed).
            s_mthLoginAsAdmin();
            jalmeDor.Ipd.Patient.Gui.clsDcl_Register objRegister = new jalmeDor.Ipd.Patient.Gui.clsDcl_Register();
            DataTable dtbPayType;
            Assert.True(objRegister.m_lngGetPayType(out dtbPayType) > 0);
            Assert.Contains(dtbPayType.Rows.Cast<DataRow>(), r => r["paytypeid_chr"].ToString() == "0001");
            string strInPatientID, strRegisterID;
            Assert.True(objRegister.m_lngRegister(new jalmeDor.Base.ValueObject.clsPatient_VO { m_strLASTNAME_VCHR = "Reg " + DateTime.Now.Ticks, m_strSEX_CHR = "女", m_strBIRTH_DAT = "1990-01-01" },
                new clsT_Opr_Bih_Register_VO { m_strDEPTID_CHR = c_strDept, m_strAREAID_CHR = "0000392", m_strINPATIENT_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    m_strOPERATORID_CHR = "0000001", m_strPAYTYPEID_CHR = "0001", m_intSTATUS_INT = 1, m_strMZDIAGNOSE_VCHR = "chest pain" }, out strInPatientID, out strRegisterID) > 0);
            try
            {
                Assert.StartsWith(DateTime.Now.ToString("yyyy"), strInPatientID);
                DataTable dtbRegister;
                clsParameterSqlTool.s_lngQuery("select inpatientid_chr, deptid_chr, areaid_chr, pstatus_int, bedid_chr from t_opr_bih_register where registerid_chr = ?", out dtbRegister, strRegisterID);
                DataRow drRegister = Assert.Single(dtbRegister.Rows.Cast<DataRow>());
                Assert.Equal(strInPatientID, drRegister["inpatientid_chr"]);
                Assert.Equal("0000392", drRegister["areaid_chr"]);
                Assert.Equal(0, Convert.ToInt32(drRegister["pstatus_int"]));
                Assert.Equal(DBNull.Value, drRegister["bedid_chr"]);
            }
            finally
            {
                s_mthRemoveAdmission(strRegisterID);
            }
        }

        [Fact]
        public void TheBedScreenGivesAWaitingPatientAnEmptyBedMovesHimAndMarksHimForDischarge()
        {
            // 床位安排 (220 frmBedAdmin's controller clsCtl_BedAdmin over 238): a new admission waits on 心内科病区; with no bed or no patient
            // chosen the arrangement is refused; he is given bed A (off the waiting list, the bed taken), moved to bed B (A free again) and
            // marked for discharge (register pstatus 2, a valid pre-discharge leave record, still on B).
            s_mthLoginAsAdmin();
            string strRegisterID, strBed = "K39" + DateTime.Now.Ticks.ToString().Substring(12);
            s_strAdmit("Adm " + DateTime.Now.Ticks, 0, "", out strRegisterID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bed (bedid_chr, hjalririaid_chr, nurseunitid_vchr, defaultdeptid_vchr, code_chr, status_int, sex_int)
values (? || 'a', '0000001', '0000392', ?, 'KA', 1, 3), (? || 'b', '0000001', '0000392', ?, 'KB', 1, 3)", strBed, c_strDept, strBed, c_strDept);
            jalmeDor.Ipd.Bed.Gui.clsDcl_BedAdmin objDcl = new jalmeDor.Ipd.Bed.Gui.clsDcl_BedAdmin();
            jalmeDor.Ipd.Bed.Gui.clsCtl_BedAdmin objCtl = new jalmeDor.Ipd.Bed.Gui.clsCtl_BedAdmin();
            Func<bool> objWaiting = () =>
            {
                DataTable dtbWait;
                Assert.True(objDcl.m_lngGetUnArrangeBedPatient("0000392", out dtbWait) > 0);
                return dtbWait.Rows.Cast<DataRow>().Any(r => r["registerid_chr"].ToString() == strRegisterID);
            };
            try
            {
                Assert.True(objWaiting());
                Assert.Equal("请选择空床！", objCtl.m_strArrange(strRegisterID, c_strDept, "0000392", ""));
                Assert.Equal("请选择待床的病人！", objCtl.m_strArrange("", "", "0000392", strBed + "a"));
                Assert.Equal("", objCtl.m_strArrange(strRegisterID, c_strDept, "0000392", strBed + "a"));
                Assert.False(objWaiting());
                Assert.Equal("", objCtl.m_strTurn(strRegisterID, "0000392", strBed + "a", strBed + "b"));
                DataTable dtbRow;
                clsParameterSqlTool.s_lngQuery("select status_int, bihregisterid_chr from t_bse_bed where bedid_chr like ? || '_' order by bedid_chr", out dtbRow, strBed);
                Assert.Equal(1, Convert.ToInt32(dtbRow.Rows[0]["status_int"]));
                Assert.Equal(strRegisterID, dtbRow.Rows[1]["bihregisterid_chr"]);

                Assert.Equal("", objCtl.m_strPreLeave(strRegisterID, "0000392", strBed + "b"));
                clsParameterSqlTool.s_lngQuery("select bedid_chr, pstatus_int from t_opr_bih_register where registerid_chr = ?", out dtbRow, strRegisterID);
                Assert.Equal(strBed + "b", dtbRow.Rows[0]["bedid_chr"]);
                Assert.Equal(2, Convert.ToInt32(dtbRow.Rows[0]["pstatus_int"]));
                clsParameterSqlTool.s_lngQuery("select pstatus_int, outbedid_chr from t_opr_bih_leave where registerid_chr = ? and status_int = 1", out dtbRow, strRegisterID);
                Assert.Equal(0, Convert.ToInt32(Assert.Single(dtbRow.Rows.Cast<DataRow>())["pstatus_int"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where registerid_chr = ?", strRegisterID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_inpatienttransfer where registerid_chr = ?", strRegisterID);
                s_mthRemoveAdmission(strRegisterID);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where bedid_chr like ? || '_'", strBed);
            }
        }

        [Fact]
        public void OrderEntryFindsAnItemsSelfPayRatioValidTodayInTheCatalogueTypeItAsks()
        {
            // 医嘱录入's insurance self-pay check (228 ctlBIHOrderDetail, pay types of parameters 3077/3078): 216 clsDcl_BIHCommonInfo asks
            // Ipd.Base.Svc for the catalogue rows of the item or insurance code; only today's row of the asked type comes back.
            s_mthLoginAsAdmin();
            string strCode = "T39J" + DateTime.Now.Ticks.ToString().Substring(10);
            try
            {
                string strSql = "insert into t_ins_sdjnyb_selfpayratio (yyxmbm, zfbl, sm, xzbz, sbjglx, qsrq, zzrq, type_chr, hjalririaid_chr) values (?, ?, ?, 'X', '11', ?, ?, ?, '0000001')";
                clsParameterSqlTool.s_lngExecute(strSql, strCode, 0.1m, "now", DateTime.Today.AddDays(-10), DateTime.Today.AddDays(10), "0");
                clsParameterSqlTool.s_lngExecute(strSql, strCode, 0.3m, "expired", DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-11), "0");
                clsParameterSqlTool.s_lngExecute(strSql, strCode, 0.5m, "other type", DateTime.Today.AddDays(-10), DateTime.Today.AddDays(10), "1");
                DataTable dtbRatio;
                Assert.True(new jalmeDor.Ipd.Base.Gui.clsDcl_BIHCommonInfo().m_lngGetSelfPaymentRatio(0, strCode, out dtbRatio) > 0);
                DataRow drRatio = Assert.Single(dtbRatio.Rows.Cast<DataRow>());
                Assert.Equal(0.1m, Convert.ToDecimal(drRatio["zfbl"]));
                Assert.Equal("now", drRatio["sm"].ToString());
                Assert.Equal("X", drRatio["xzbz"].ToString());
                Assert.Equal("11", drRatio["sbjglx"].ToString());
                new jalmeDor.Ipd.Base.Gui.clsDcl_BIHCommonInfo().m_lngGetSelfPaymentRatio(2, strCode, out dtbRatio);
                Assert.Empty(dtbRatio.Rows);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ins_sdjnyb_selfpayratio where yyxmbm = ?", strCode);
            }
        }

        [Fact]
        public void ThePatientsAdmittedTodayAreListedByTheDepartmentTheyWereAdmittedTo()
        {
            // 238's admission list (Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetOutPatient, type 1 admissions): a patient admitted to
            // 心内科 today is listed when 心内科 is picked, and not when another department is.
            s_mthLoginAsAdmin();
            string strRegisterID;
            string strInPatientID = s_strAdmit("List " + DateTime.Now.Ticks, 0, "", out strRegisterID);
            try
            {
                jalmeDor.Ipd.Patient.Gui.Inf_clsHISBeInHjalririaNoTransation_Svc objSvc =
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsHISBeInHjalririaNoTransation_Svc>();
                DataTable dtbList;
                Assert.True(objSvc.m_lngGetOutPatient(null, 0, 1, DateTime.Today, DateTime.Today, c_strDept, out dtbList, "0000001") > 0);
                DataRow drPatient = Assert.Single(dtbList.Rows.Cast<DataRow>(), r => r["inpatientid_chr"].ToString() == strInPatientID);
                Assert.Equal("心内科", drPatient["deptname_vchr"].ToString());

                Assert.True(objSvc.m_lngGetOutPatient(null, 0, 1, DateTime.Today, DateTime.Today, "0000102", out dtbList, "0000001") > 0);
                Assert.DoesNotContain(dtbList.Rows.Cast<DataRow>(), r => r["inpatientid_chr"].ToString() == strInPatientID);
            }
            finally
            {
                s_mthRemoveAdmission(strRegisterID);
            }
        }

        [Fact]
        public void ABedMoveRecordsTheBedThePatientLeftAndTheBedTheyMovedTo()
        {
            // 238's bed move (Inf_clsBIHTransferSvc.m_lngTurnBed): the transfer detail of the move (type 3) keeps the bed the patient
            // left as its source bed and the new bed as its target.
            s_mthLoginAsAdmin();
            string strRegisterID, strBed = "M38" + DateTime.Now.Ticks.ToString().Substring(12);
            s_strAdmit("Move " + DateTime.Now.Ticks, 0, "", out strRegisterID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bed (bedid_chr, hjalririaid_chr, nurseunitid_vchr, defaultdeptid_vchr, code_chr, status_int, sex_int)
values (? || 'a', '0000001', '0000392', ?, 'A38', 1, 3), (? || 'b', '0000001', '0000392', ?, 'B38', 1, 3)", strBed, c_strDept, strBed, c_strDept);
            try
            {
                jalmeDor.Ipd.Patient.Gui.Inf_clsBIHTransferSvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsBIHTransferSvc>();
                Assert.True(objSvc.m_lngArrangeBed(null, new clsT_Opr_Bih_Transfer_VO { m_strREGISTERID_CHR = strRegisterID, m_strTARGETDEPTID_CHR = c_strDept,
                    m_strTARGETAREAID_CHR = "0000392", m_strTARGETBEDID_CHR = strBed + "a", m_strOPERATORID_CHR = "0000001", m_strDES_VCHR = "0000001" }, "0000001") > 0);
                Assert.True(objSvc.m_lngTurnBed(null, new clsT_Opr_Bih_Transfer_VO { m_strREGISTERID_CHR = strRegisterID, m_strSOURCEDEPTID_CHR = c_strDept,
                    m_strSOURCEAREAID_CHR = "0000392", m_strSOURCEBEDID_CHR = strBed + "a", m_strTARGETDEPTID_CHR = c_strDept, m_strTARGETAREAID_CHR = "0000392",
                    m_strTARGETBEDID_CHR = strBed + "b", m_strOPERATORID_CHR = "0000001" }, "0000001") > 0);

                DataTable dtbDetail;
                clsParameterSqlTool.s_lngQuery("select sourcebedid_vchr, targetbedid_vchr from t_opr_bih_transferdetail where registerid_vchr = ? and type_int = 3", out dtbDetail, strRegisterID);
                DataRow drMove = Assert.Single(dtbDetail.Rows.Cast<DataRow>());
                Assert.Equal(strBed + "a", drMove["sourcebedid_vchr"].ToString());
                Assert.Equal(strBed + "b", drMove["targetbedid_vchr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_transferdetail where registerid_vchr = ?", strRegisterID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_inpatienttransfer where registerid_chr = ?", strRegisterID);
                s_mthRemoveAdmission(strRegisterID);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where bedid_chr like ? || '_'", strBed);
            }
        }

        [Fact]
        public void APrintTypeWithoutAPrinterOfItsOwnPrintsOnTheSharedPrinterOfTheClientSettings()
        {
            // 护理记录打印 picks its printer by print type (216 clsBIHPublic.s_strGetPrinterName over the client settings that the
            // login loads): a type with no printer of its own takes the one set for everyone (Main\BIHPrinter\Printer\AnyOne).
            string strModule = "T" + DateTime.Now.Ticks.ToString().Substring(8);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_loginfile (moduleid_chr, hjalririaid_chr, name_vchr, value_vchr, parentid_chr, parentpath_vchr)
values (?, '0000001', 'value', '病区共用打印机', null, ?)", strModule, @"Main\BIHPrinter\Printer\AnyOne");
            try
            {
                s_mthLoginAsAdmin();
                Assert.Equal("病区共用打印机", jalmeDor.Ipd.Base.Gui.clsBIHPublic.s_strGetPrinterName(3));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bse_loginfile where moduleid_chr = ?", strModule);
                s_mthLoginAsAdmin();
            }
        }

        [Fact]
        public void ThePatientsBillShowsTotalAndBalanceWhenAChargeItemHasNoInsurancePercent()
        {
            // 病人费用透支设置 › 清单 (217 m_lngGetCost): a charge whose item has no insurance percent counts in full, so total and balance are still shown.
            s_mthLoginAsAdmin();
            string strReg = "T39" + DateTime.Now.Ticks.ToString().Substring(9);
            s_mthInsertStay(strReg, DateTime.Now, null);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, chargeitemid_chr, unitprice_dec, amount_dec, totalmoney_dec, status_int, pstatus_int,
    discountflag, newdiscount_dec, chargeactive_dat, inhosflag_int) values (?, '0000001', ?, ?, 100, 2, 200, 1, 1, 0, null, localtimestamp(0), 1), (? || 'x', '0000001', ?, null, 100, 1, 100, 1, 1, 1, 50, localtimestamp(0), 1)",
                strReg, strReg, strReg, strReg, strReg);
            try
            {
                DataTable dtbCost;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_OverDraft().m_lngGetCost(strReg, 1000m, out dtbCost) > 0);
                DataRow drCost = Assert.Single(dtbCost.Rows.Cast<DataRow>());
                Assert.Equal(300m, Convert.ToDecimal(drCost["dcmTotal"]));
                Assert.Equal(750m, Convert.ToDecimal(drCost["dcmUse"]));
            }
            finally
            {
                s_mthDeleteStays(strReg);
            }
        }

        [Fact]
        public void ABedWhoseChargeItemsFailToSaveIsReportedAsNotSaved()
        {
            // 病区床位管理 › 保存 (219 m_lngAddNewBed): an error while the new bed's charge items are written is answered as a failure, not as a saved bed.
            s_mthLoginAsAdmin();
            Type typDcl = typeof(jalmeDor.Ipd.Bed.Dict.Gui.frmNurseUnitBedManage).Assembly.GetType("jalmeDor.Ipd.Bed.Dict.Gui.clsDclNurseUnitBedManage");
            string strCode = "A" + DateTime.Now.Ticks.ToString().Substring(12);
            clsT_Bse_Bed_VO objBed = new clsT_Bse_Bed_VO { m_strCODE_CHR = strCode, m_intSTATUS_INT = 1, m_intSEX_INT = 3, m_intCATEGORY_INT = 1, m_intBED_NO = 98,
                m_strDefaultDeptID = c_strDept, m_strNurseunitID = "0000392" };
            clsBseBedAttachVO objItem = new clsBseBedAttachVO { ItemId = "0000601", ChargeFlag = 0, IfStop = 0, CreateBy = "0000001", ModifyBy = "0000001" };
            try
            {
                // the second charge row of the grid was left without an item, so the save builds no item for it
                long lngRes = (long)typDcl.GetMethod("m_lngAddNewBed").Invoke(Activator.CreateInstance(typDcl, true), new object[] { objBed, new clsBseBedAttachVO[] { objItem, null } });
                Assert.True(lngRes <= 0);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed_attach where bedid_chr in (select bedid_chr from t_bse_bed where code_chr = ? and nurseunitid_vchr = '0000392')", strCode);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where code_chr = ? and nurseunitid_vchr = '0000392'", strCode);
            }
        }

        [Fact]
        public void AnItemReturnDetailListsAReturnedChargeThatHasNoOrder()
        {
            // 住院项目退费申请明细 (224 m_lngGetItemReturnDetailByApplyId): a returned charge without order or dictionary entry is still listed.
            s_mthLoginAsAdmin();
            string strReg = "T64R" + DateTime.Now.Ticks.ToString().Substring(10);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, chargeitemname_chr, unitprice_dec, amount_dec, totalmoney_dec, status_int, pstatus_int)
values (?, '0000001', ?, '换药', 5, 2, 10, 1, 1)", strReg, strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_itemreturnapply (applyid_chr, hjalririaid_chr, registerid_chr, needcomfirmtimes_int, havecomfirmtimes_int, type_int, operdate_dat)
values (?, '0000001', ?, 1, 0, 1, localtimestamp(0))", strReg, strReg);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_itemreturndetail (applyid_chr, pchargeid_chr, hjalririaid_chr, returnamount_dec) values (?, ?, '0000001', 1)", strReg, strReg);
            try
            {
                DataTable dtbDetail, dtbConfirm;
                Assert.True(new jalmeDor.Ipd.Charge.Rpt.Detail.Gui.clsDcl_Report_StatCollections().m_lngGetDclItemReturnDetailByApplyId(strReg, out dtbDetail, out dtbConfirm) > 0);
                DataRow drDetail = Assert.Single(dtbDetail.Rows.Cast<DataRow>());
                Assert.Equal("换药 5", drDetail["chargeitemname_chr"] + " " + Convert.ToDecimal(drDetail["returntotalmny"]).ToString("0.##"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_itemreturndetail where applyid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_itemreturnapply where applyid_chr = ?", strReg);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where pchargeid_chr = ?", strReg);
            }
        }

        /// <summary>A public medical stay admitted 2001-03-02 20:00 and settled 2001-03-04 08:00 (西药 120); returns its register id.</summary>
        private static string s_strInsertEveningPublicMedicalStay()
        {
            string strReg = "T39E" + DateTime.Now.Ticks.ToString().Substring(10);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, employer_vchr, govcard_chr, district_vchr, status_int)
values (?, '0000001', '孙八', '市第三中学', ?, '越秀区', 1)", strReg, strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, paytypeid_chr)
values (?, '0000001', ?, ?, timestamp '2001-03-02 20:00:00', 1, 3, ?, '0391')", strReg, strReg, strReg, c_strDept);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operdate_dat, status_int)
values (?, '0000001', ?, '0391', 120, 12, 108, timestamp '2001-03-04 08:00:00', 1)", strReg, strReg);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, invcateid_chr, calccateid_chr, totalmoney_dec, status_int)
values (? || 'a', '0000001', ?, '4005', '0001', 120, 1)", strReg, strReg);
            return strReg;
        }

        private static void s_mthDeletePublicMedicalStay(string p_strReg)
        {
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where registerid_chr = ?", p_strReg);
            s_mthDeleteStays(p_strReg);
        }

        [Fact]
        public void TheCityPublicMedicalReportBuildsTheRowOfAStayWhoseRegisterIdIsNotANumberAndCountsItsCalendarDays()
        {
            // 市公费医疗报表 (225 frmRptCitySocializedMedicine.m_mthBuildDataTable): the bed-fee filters compared the register id unquoted and threw; the stay counts days 2, 3 and 4.
            s_mthLoginAsAdmin();
            string strReg = s_strInsertEveningPublicMedicalStay();
            try
            {
                string[] strPayTypeArr = jalmeDor.Ipd.Charge.Rpt.Gui.clsPublic.m_strGetSysparm("3045").Split(';');
                Assembly objAsm = typeof(jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY).Assembly;
                Type typDcl = objAsm.GetType("jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_RptCitySocializedMedicine");
                object[] objArgs = { strPayTypeArr, "2001-03-01 00:00:00", "2001-03-31 23:59:59", null, null, null, false, "", "" };
                Assert.True((long)typDcl.GetMethod("m_lngQueryCitySocialized").Invoke(Activator.CreateInstance(typDcl, true), objArgs) > 0);
                using (jalmeDor.Ipd.Charge.Rpt.Gui.frmRptCitySocializedMedicine frm = new jalmeDor.Ipd.Charge.Rpt.Gui.frmRptCitySocializedMedicine())
                {
                    object[] objBuild = { objArgs[3], objArgs[4], objArgs[5], null, "" };
                    typeof(jalmeDor.Ipd.Charge.Rpt.Gui.frmRptCitySocializedMedicine).GetMethod("m_mthBuildDataTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, objBuild);
                    DataRow drRow = ((DataTable)objBuild[3]).Select("patientylzh = '" + strReg + "'").Single();
                    Assert.Equal("3 120 108", Convert.ToInt32(drRow["patientzyts"]) + " " + Convert.ToInt32(drRow["yfxy"]) + " " + Convert.ToInt32(drRow["jzje"]));
                }
            }
            finally
            {
                s_mthDeletePublicMedicalStay(strReg);
            }
        }

        [Fact]
        public void TheCityPublicMedicalSummaryCountsAnEveningAdmissionAndAMorningSettlementByCalendarDays()
        {
            // 市公费医疗汇总报表 (225 frmRptCollectSocializedMedicine.m_mthBuildDataTable): in 03-02 20:00, out 03-04 08:00 is 3 days, not the 2 of whole 24-hour spans.
            s_mthLoginAsAdmin();
            string strReg = s_strInsertEveningPublicMedicalStay();
            try
            {
                string[] strPayTypeArr = jalmeDor.Ipd.Charge.Rpt.Gui.clsPublic.m_strGetSysparm("3045").Split(';');
                Type typDcl = typeof(jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY).Assembly.GetType("jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_RptCollectSocializedMedicine");
                object[] objArgs = { strPayTypeArr, "2001-03-01 00:00:00", "2001-03-31 23:59:59", null, null };
                Assert.True((long)typDcl.GetMethod("m_lngQueryCityCollectSocialized").Invoke(Activator.CreateInstance(typDcl, true), objArgs) > 0);
                using (jalmeDor.Ipd.Charge.Rpt.Gui.frmRptCollectSocializedMedicine frm = new jalmeDor.Ipd.Charge.Rpt.Gui.frmRptCollectSocializedMedicine())
                {
                    object[] objBuild = { objArgs[3], objArgs[4], null };
                    typeof(jalmeDor.Ipd.Charge.Rpt.Gui.frmRptCollectSocializedMedicine).GetMethod("m_mthBuildDataTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, objBuild);
                    DataRow drRow = ((DataTable)objBuild[2]).Select("patientylzh = '" + strReg + "'").Single();
                    Assert.Equal("2001-03-02 2001-03-04 3", drRow["patientzysj"] + " " + drRow["patientcysj"] + " " + Convert.ToInt32(drRow["patientzyts"]));
                }
            }
            finally
            {
                s_mthDeletePublicMedicalStay(strReg);
            }
        }
    }
}
