using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.Charge.Gui;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the outpatient charge family (284-294, 310): a doctor's recipe charged through the charge screen's
    /// controller and its settlement screen, over the middle tier as the program joins them.
    /// </summary>
    [Collection("GlobalLogin")]
    public class OutpatientChargeJobTests
    {
        private const string PatientID = "P44TEST001";
        private const string CardNo = "4400000099";

        /// <summary>Logs in as the seeded admin, as the login screen does, so the code reads the logged-in hospital.</summary>
        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        /// <summary>The patient and card of these tests.</summary>
        private static void s_mthSeedPatient()
        {
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, paytypeid_chr) values (?, '0000001', '收费测试', '男', '0001') on conflict do nothing", PatientID);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1) on conflict do nothing", CardNo, PatientID);
        }

        /// <summary>
        /// A patient with a card and today's recipe from the doctor (admin, 门诊内科) for 24 capsules of the seeded medicine.
        /// </summary>
        private static string s_strSeedRecipe()
        {
            string strRecipeID = "T44" + DateTime.Now.ToString("MMddHHmmssff");
            clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipe where patientid_chr = ? and pstauts_int = 1", PatientID);
            s_mthSeedPatient();
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, diagdr_chr, diagdept_chr, paytypeid_chr,
                pstauts_int, recipeflag_int, type_int, createtype_int, createdate_dat, recorddate_dat) values (?, '0000001', ?, '0000001', '0000201', '0001', 1, 0, 1, 0, sysdate, sysdate)", strRecipeID, PatientID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientpwmrecipede (outpatrecipeid_chr, hjalririaid_chr, itemid_chr, unitid_chr, tolqty_dec, unitprice_mny, tolprice_mny,
                rowno_chr, rowno_vchr2, qty_dec, days_int, itemname_vchr, itemspec_vchr, discount_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, unittype_int)
                values (?, '0000001', '0000101', '粒', 24, 0.5, 12, '1', '1', 1, 3, '阿莫西林胶囊', '0.25g*24粒', 100, '0000431', '门诊西药房', 1, 0)", strRecipeID);
            return strRecipeID;
        }

        private static T s_objFind<T>(Control p_ctlParent, Func<T, bool> p_blnMatch) where T : Control
        {
            foreach (Control ctl in p_ctlParent.Controls)
            {
                if (ctl is T && p_blnMatch((T)ctl)) return (T)ctl;
                T objChild = s_objFind(ctl, p_blnMatch);
                if (objChild != null) return objChild;
            }
            return null;
        }

        /// <summary>
        /// Runs p_mthAction while a timer answers the dialogs it opens as the cashier would: the settlement screen is
        /// settled with the share in its cash field, the password check gets admin's password, and any message box is
        /// noted and closed. Returns the noted messages.
        /// </summary>
        private static string s_strRunAnsweringDialogs(Action p_mthAction)
        {
            string strMessages = "";
            bool blnSettled = false;
            Timer tmr = new Timer { Interval = 500 };
            tmr.Tick += delegate
            {
                foreach (Form frmOpen in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!frmOpen.Visible || frmOpen is frmOPCharge || frmOpen is frmOPChargeReturn)
                    {
                        continue;
                    }
                    if (frmOpen is frmOPReckoning)
                    {
                        if (!blnSettled)
                        {
                            blnSettled = true;
                            // Clicked after this tick returns, so the next ticks can answer what the click opens.
                            Button btnSettle = s_objFind<Button>(frmOpen, b => b.Text.StartsWith("结算"));
                            frmOpen.BeginInvoke((Action)btnSettle.PerformClick);
                        }
                        else if (strMessages != "")
                        {
                            // The settlement was refused (the message says why): leave it, rather than wait for ever.
                            frmOpen.Close();
                        }
                    }
                    else if (frmOpen is jalmeDor.Base.Login.frmVerifyEmpByPwd)
                    {
                        s_objFind<TextBox>(frmOpen, t => t.UseSystemPasswordChar).Text = "123";
                        frmOpen.BeginInvoke((Action)s_objFind<Button>(frmOpen, b => b.Text == "确定").PerformClick);
                    }
                    else
                    {
                        strMessages += frmOpen.Text + ";";
                        frmOpen.Close();
                    }
                }
            };
            tmr.Start();
            p_mthAction();
            tmr.Stop();
            return strMessages;
        }

        [Fact]
        public void DoctorsRecipeIsChargedSettledNumberedAndRefunded()
        {
            s_mthLoginAsAdmin();
            string strRecipeID = s_strSeedRecipe();
            // The cashier's invoice numbers go on from the last one used; start this cashier on a number no charge holds yet (one a second).
            jalmeDor.Opd.Base.Gui.clsOpdInvoice objInvoice = new jalmeDor.Opd.Base.Gui.clsOpdInvoice();
            objInvoice.m_blnSaveCurrInvoiceNo("0000001", "AB" + DateTime.Now.ToString("ddHHmmss"), 1);
            using (frmOPCharge frm = new frmOPCharge())
            {
                frm.Show();
                clsCtl_OPCharge objCtl = (clsCtl_OPCharge)frm.objController;
                objCtl.m_mthFindPatientByCardNo(CardNo);
                Assert.Equal(1, s_objFind<jalmeDor.Base.Control.ctlDataGrid>(frm, g => true).RowCount);
                string strInvoiceNo = objInvoice.m_strGetCurrInvoiceNo("0000001", 1);

                Assert.Equal("", s_strRunAnsweringDialogs(objCtl.m_mthReckoning));
                DataTable dt;
                clsParameterSqlTool.s_lngQuery("select a.invoiceno_vchr, a.totalsum_mny, b.pstauts_int from t_opr_outpatientrecipeinv a, t_opr_outpatientrecipe b where a.outpatrecipeid_chr = b.outpatrecipeid_chr and b.outpatrecipeid_chr = ?", out dt, strRecipeID);
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal(strInvoiceNo, dt.Rows[0]["invoiceno_vchr"].ToString());
                Assert.Equal(12m, Convert.ToDecimal(dt.Rows[0]["totalsum_mny"]));
                Assert.Equal("2", dt.Rows[0]["pstauts_int"].ToString());
                // The number now counts as used (the settlement screen refuses it).
                Assert.True(objInvoice.m_blnCheckInvoIsUsed(strInvoiceNo));
                // The cashier's next invoice is the one after it.
                Assert.Equal(objInvoice.m_strNextInvoiceNo(strInvoiceNo), objInvoice.m_strGetCurrInvoiceNo("0000001", 1));

                // The invoice is read back on the refund screen and refunded in full.
                using (frmOPChargeReturn frmReturn = new frmOPChargeReturn(frm))
                {
                    frmReturn.Show();
                    frmReturn.m_mthLoadInvoice(strInvoiceNo);
                    Assert.Equal(1, s_objFind<DataGridView>(frmReturn, g => true).Rows.Count);
                    s_strRunAnsweringDialogs(s_objFind<Button>(frmReturn, b => b.Text.StartsWith("退费")).PerformClick);
                }
                clsParameterSqlTool.s_lngQuery("select sum(a.totalsum_mny) as total from t_opr_outpatientrecipeinv a where a.outpatrecipeid_chr = ?", out dt, strRecipeID);
                Assert.Equal(0m, Convert.ToDecimal(dt.Rows[0]["total"]));
                // The refund is a charge of its own on the invoice, with negative per-category sums (the cashier reports' 退费).
                clsParameterSqlTool.s_lngQuery(@"select count(*) as n, sum(s.tolfee_mny) as total from t_opr_chargedefinv b, t_opr_outpatientrecipesumde s
                    where s.chargeno_chr = b.chargeno_chr and b.invoiceno_vchr = ?", out dt, strInvoiceNo);
                Assert.Equal(2, Convert.ToInt32(dt.Rows[0]["n"]));
                Assert.Equal(0m, Convert.ToDecimal(dt.Rows[0]["total"]));

                // The cashier's day is balanced (收费员日结): the charge and its refund are balanced at that time.
                using (jalmeDor.Opd.Charge.Rpt.Gui.frmRptOPReckoningEmp frmRec = new jalmeDor.Opd.Charge.Rpt.Gui.frmRptOPReckoningEmp())
                {
                    frmRec.Show();
                    Assert.True(frmRec.m_lngReckoning() > 0);
                    clsParameterSqlTool.s_lngQuery(@"select a.recflag_int, to_char(a.recdate_dat, 'yyyy-mm-dd hh24:mi:ss') as recdate from t_opr_charge a, t_opr_chargedefinv b
                        where a.chargeno_chr = b.chargeno_chr and b.invoiceno_vchr = ?", out dt, strInvoiceNo);
                    Assert.NotEmpty(dt.Rows.Cast<DataRow>());
                    Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal("1", r["recflag_int"].ToString()));
                    Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal(frmRec.m_strLastRecDate, r["recdate"].ToString()));
                }
            }
        }

        [Fact]
        public void PatientReservesAnExpertsNumberWhichIsQueriedExportedAndCancelled()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            // The expert (admin) works an afternoon a year from now, 3 numbers; earlier tries of this test are cleared.
            DateTime dtmDay = DateTime.Today.AddDays(365);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_appointmentregister where patientid_chr = ?", PatientID);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_opdoctorplan where opdrplanid_chr = 'P44TEST'");
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, opdcotor_chr, opdept_chr, maxdiagtimes_int, status_int)
                values ('P44TEST', '0000001', to_date(?, 'yyyy-mm-dd'), '下午', '0000001', '0000201', 3, 1)", dtmDay.ToString("yyyy-MM-dd"));
            jalmeDor.Opd.Appointment.Gui.clsDcl_Appointment objDomain = new jalmeDor.Opd.Appointment.Gui.clsDcl_Appointment();

            string strPatientId, strName, strSex, strBirth, strAddress;
            bool blnIsZlk;
            objDomain.m_lngGetPatByCardID(CardNo, out strPatientId, out strName, out strSex, out strBirth, out strAddress, out blnIsZlk);
            Assert.Equal(PatientID, strPatientId);
            DataTable dtExpert;
            objDomain.m_lngGetExpertDayPlan(dtmDay, "下午", out dtExpert);
            Assert.Contains(dtExpert.Rows.Cast<DataRow>(), r => r["empid_chr"].ToString() == "0000001");
            int intFreeNo;
            objDomain.m_lngGetFreeYYNo(dtmDay, "下午", "0000001", out intFreeNo);
            Assert.True(intFreeNo > 0);

            jalmeDor.Opd.ValueObject.clsAppointment_VO objVO = new jalmeDor.Opd.ValueObject.clsAppointment_VO();
            objVO.m_strPatientId = PatientID;
            objVO.m_strPatientCard = CardNo;
            objVO.m_blnIsZlk = true;
            objVO.m_strPatientName = strName;
            objVO.m_strSex = strSex;
            objVO.m_strPhone = "13800000044";
            objVO.m_dtReserveDate = dtmDay;
            objVO.m_strReservePeriod = "下午";
            objVO.m_strReserveType = "6";
            objVO.m_strReserveDocId = "0000001";
            objVO.m_strReserveNo = intFreeNo.ToString();
            objVO.m_strReserveDocNo = objVO.m_strReserveNo;
            objVO.m_dtOpDate = DateTime.Now;
            objVO.m_strOpEmpId = "0000001";
            Assert.True(objDomain.m_lngSaveReserveInfo(new System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsAppointment_VO> { objVO }) > 0);
            // The number taken is no longer free.
            int intNextFree;
            objDomain.m_lngGetFreeYYNo(dtmDay, "下午", "0000001", out intNextFree);
            Assert.NotEqual(intFreeNo, intNextFree);

            DataTable dtReserve, dtTimes;
            objDomain.m_lngQryReserve(dtmDay, dtmDay.AddHours(23), CardNo, "", "", "", "", out dtReserve, false, out dtTimes);
            Assert.Equal(1, dtReserve.Rows.Count);
            Assert.Equal("0", dtReserve.Rows[0]["status"].ToString());
            string strReserveId = dtReserve.Rows[0]["reserveid"].ToString();

            // 导出 (xml): the listed reservations are written with the columns that 导入 reads back
            DataTable dtExport;
            Assert.True(objDomain.m_lngQryExportReserve(new System.Collections.Generic.List<string> { strReserveId }, out dtExport) > 0);
            string strFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "opd44-export-" + strReserveId + ".xml");
            Assert.True(jalmeDor.Pub.Utility.clsXmlConverter.DataTableToXmlFile(dtExport, strFile));
            DataRow drExported = jalmeDor.Pub.Utility.clsXmlConverter.XmlFileToDataTable(strFile).Rows.Cast<DataRow>().Single();
            System.IO.File.Delete(strFile);
            Assert.Equal(CardNo, drExported["patientcardid_chr"].ToString());
            Assert.Equal(intFreeNo.ToString(), drExported["reserveno_chr"].ToString());
            Assert.Equal("下午", drExported["reserveperiod"].ToString());

            Assert.True(objDomain.m_lngCancleReserve(strReserveId, DateTime.Now, "0000001", 0) > 0);
            objDomain.m_lngQryReserve(dtmDay, dtmDay.AddHours(23), CardNo, "", "", "", "2", out dtReserve, false, out dtTimes);
            Assert.Equal(1, dtReserve.Rows.Count);
            // A cancelled reservation frees its number again.
            objDomain.m_lngGetFreeYYNo(dtmDay, "下午", "0000001", out intNextFree);
            Assert.Equal(intFreeNo, intNextFree);
        }

        [Fact]
        public void CallScreenShowsTheAreasDoctorAndThePatientsWaiting()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            // The patient registered today with the admin doctor in 门诊内科 (0000201) and waits (pstatus 1).
            string strRegisterID = "G44" + DateTime.Now.ToString("MMddHHmmssff");
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patientregister (registerid_chr, hjalririaid_chr, registerno_chr, patientid_chr, registerdate_dat, diagdept_chr, diagdoctor_chr)
                values (?, '0000001', ?, ?, trunc(sysdate), '0000201', '0000001')", strRegisterID, strRegisterID, PatientID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_waitdiaglist (waitdiaglistid_chr, hjalririaid_chr, registerid_chr, waitdiagdept_chr, waitdiagdr_chr, order_int,
                registerdate_dat, pstatus_int, registerop_vchr, sort_int) values (?, '0000001', ?, '0000201', '0000001', 999, trunc(sysdate), 1, '上午', 999)", strRegisterID, strRegisterID);
            try
            {
                // The screen's interface type is also compiled into WcfBiz, which the tests reference too: ask the middle tier itself.
                jalmeDor.Opd.Call.Led.Svc.clsSvc_CallLed_Query objQuery = new jalmeDor.Opd.Call.Led.Svc.clsSvc_CallLed_Query();
                DataTable dtDoc;
                objQuery.m_lngAreaDoc("0000201", "0000001", out dtDoc);
                Assert.Contains(dtDoc.Rows.Cast<DataRow>(), r => r["docid"].ToString() == "0000001" && r["roomname"].ToString() == "门诊内科");
                DataTable dtWait = objQuery.m_dtbGetWaitPatient(new System.Collections.Generic.List<string> { "0000001" }, true);
                DataRow drWait = dtWait.Rows.Cast<DataRow>().Single(r => r["registerno"].ToString() == strRegisterID);
                Assert.Equal("收费测试", drWait["patientname"].ToString());
                Assert.Equal("999", drWait["orderno"].ToString());

                // A cancelled registration (退号) leaves the waiting list.
                clsParameterSqlTool.s_lngExecute("update t_opr_waitdiaglist set pstatus_int = 2 where waitdiaglistid_chr = ?", strRegisterID);
                dtWait = objQuery.m_dtbGetWaitPatient(new System.Collections.Generic.List<string> { "0000001" }, true);
                Assert.DoesNotContain(dtWait.Rows.Cast<DataRow>(), r => r["registerno"].ToString() == strRegisterID);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_waitdiaglist where waitdiaglistid_chr = ?", strRegisterID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patientregister where registerid_chr = ?", strRegisterID);
            }
        }
            [Fact]
        public void DoctorsCallScreenShowsTheWaitingQueueAndThePatientTheDoctorTook()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            // The patient registered today with the admin doctor in 门诊内科 (area 201 on the 287 screen) and waits (pstatus 1).
            string strRegisterID = "C44" + DateTime.Now.ToString("MMddHHmmssff");
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patientregister (registerid_chr, hjalririaid_chr, registerno_chr, patientid_chr, registerdate_dat, diagdept_chr, diagdoctor_chr, paytypeid_chr)
                values (?, '0000001', ?, ?, trunc(sysdate), '0000201', '0000001', '0001')", strRegisterID, strRegisterID, PatientID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_waitdiaglist (waitdiaglistid_chr, hjalririaid_chr, registerid_chr, waitdiagdept_chr, waitdiagdr_chr, order_int,
                registerdate_dat, pstatus_int, registerop_vchr, sort_int) values (?, '0000001', ?, '0000201', '0000001', 998, trunc(sysdate), 1, '上午', 998)", strRegisterID, strRegisterID);
            try
            {
                jalmeDor.Opd.Call.Led_3y_New.clsDomain_Screen objScreen = new jalmeDor.Opd.Call.Led_3y_New.clsDomain_Screen();
                DataTable dtbDoctors, dtbWaiting, dtbInRoom;
                Assert.True(objScreen.m_lngGetDoctorCallByAreaID("0000001", 1, 201, out dtbDoctors) > 0);
                Assert.Contains(dtbDoctors.Rows.Cast<DataRow>(), r => r["doctorid_chr"].ToString() == "0000001" && r["roomname_vchr"].ToString() == "门诊内科");
                Assert.True(objScreen.m_lngGetPatientList1("0000001", "0000001", out dtbWaiting) > 0);
                Assert.Contains(dtbWaiting.Rows.Cast<DataRow>(), r => r["patien"].ToString() == "998 收费测试");

                // 医生工作站 接诊: the patient leaves the queue and is the doctor's patient in the room (就诊中)
                string strTakeID;
                Assert.True(new jalmeDor.Opd.Doctor.Gui.clsDcl_DoctorWorkstation().m_lngTakeDiag(new jalmeDor.Opd.ValueObject.clsTakeDiagrec { m_strREGISTERID_CHR = strRegisterID,
                    m_strTAKEDIAGDR_CHR = "0000001", m_strTAKEDIAGDEPT_CHR = "0000201", m_strPatientID = PatientID, m_strPayTypeID = "0001" }, out strTakeID) > 0);
                objScreen.m_lngGetPatientList1("0000001", "0000001", out dtbWaiting);
                Assert.DoesNotContain(dtbWaiting.Rows.Cast<DataRow>(), r => r["registerid_chr"].ToString() == strRegisterID);
                Assert.True(objScreen.m_lngGetPatientListjiuzhen("0000001", "0000001", out dtbInRoom) > 0);
                Assert.Equal("998 收费测试", dtbInRoom.Rows.Cast<DataRow>().Last()["patien"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_takediagrec where registerid_chr = ?", strRegisterID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_waitdiaglist where waitdiaglistid_chr = ?", strRegisterID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patientregister where registerid_chr = ?", strRegisterID);
            }
        }
            [Fact]
        public void ChargeReportTakesItsTitleFromItsMenuRow()
        {
            s_mthLoginAsAdmin();
            // 门诊明细分类报表 (2166) names its window after the menu row that opens its class with Show; a class no row opens gets no name
            string strTitle;
            Assert.True(new jalmeDor.Opd.Base.Gui.clsOpdBase().m_lngFindModeName("", "jalmeDor.Opd.Charge.Rpt.Gui.frmOutpatientSortDetail", "Show", out strTitle) > 0);
            Assert.Equal("门诊明细分类报表", strTitle);
            new jalmeDor.Opd.Base.Gui.clsOpdBase().m_lngFindModeName("", "jalmeDor.Opd.Charge.Rpt.Gui.frmOutpatientSortDetail", "m_mthShow", out strTitle);
            Assert.Equal(string.Empty, strTitle);
        }
    }
}
