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

                // The cashier's day is balanced (收费员日结): the charge and its refund are balanced at that time (a time to the
                // second: the refund made within the same second would fall after it, so the balance is taken a second later).
                System.Threading.Thread.Sleep(1000);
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
        public void ChargeScreenOpensInTheMainWindowWithItsEmptyGridFocusedAndLoadsACard()
        {
            s_mthLoginAsAdmin();
            string strRecipeID = s_strSeedRecipe();
            // The main window shows a screen as its maximized MDI child; the empty read-only grid is the first control to take the focus.
            using (Form frmMain = new Form { IsMdiContainer = true, Size = new System.Drawing.Size(1024, 700) })
            {
                frmMain.Show();
                frmOPCharge frm = new frmOPCharge { MdiParent = frmMain, WindowState = FormWindowState.Maximized };
                frm.Show();
                jalmeDor.Base.Control.ctlDataGrid grdRecipe = s_objFind<jalmeDor.Base.Control.ctlDataGrid>(frm, g => true);
                grdRecipe.Focus();
                Assert.True(grdRecipe.Visible);
                Assert.Equal(0, grdRecipe.RowCount);
                ((clsCtl_OPCharge)frm.objController).m_mthFindPatientByCardNo(CardNo);
                Assert.Equal(strRecipeID, grdRecipe[0, 27].ToString());
            }
            clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientpwmrecipede where outpatrecipeid_chr = ?", strRecipeID);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipe where outpatrecipeid_chr = ?", strRecipeID);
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
        public void CallScreensDoctorColumnsFitItsWidthAndTheDoctorsNameStandsOnItsCard()
        {
            // 287's settings (bin/Opd.Call.Led/3y) give the screen's width and the number of doctor columns side by side
            string strBin = System.IO.Path.GetDirectoryName(typeof(jalmeDor.Opd.Call.Led_3y_New.ucDoctorDiagnosis).Assembly.Location);
            System.Xml.XmlDocument xmlConfig = new System.Xml.XmlDocument();
            xmlConfig.Load(System.IO.Path.Combine(strBin, "Opd.Call.Led", "3y", "Opd.Call.Led_3y_New.config"));
            int intWidth = int.Parse(xmlConfig.SelectSingleNode("configuration/LedManager/@LeftLedWidth").Value);
            int intColumns = int.Parse(xmlConfig.SelectSingleNode("configuration/ColCount/@value").Value);
            using (jalmeDor.Opd.Call.Led_3y_New.ucDoctorDiagnosis ucDoctor = new jalmeDor.Opd.Call.Led_3y_New.ucDoctorDiagnosis())
            {
                Assert.True(intColumns * (ucDoctor.Width + ucDoctor.Margin.Horizontal) <= intWidth, intColumns + " columns do not fit " + intWidth + " pixels");
                // The name is written in the screen's own dark blue: the column's picture behind it is opaque there, not the blue screen showing through.
                Label lblName = (Label)ucDoctor.Controls.Find("labelname", true)[0];
                System.Drawing.Bitmap bmpCard = (System.Drawing.Bitmap)ucDoctor.BackgroundImage;
                Assert.Equal(255, bmpCard.GetPixel(lblName.Left * bmpCard.Width / ucDoctor.Width, lblName.Top * bmpCard.Height / ucDoctor.Height).A);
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

        [Fact]
        public void SettlementTakesThePayTypesQuotaForTheDoctorsRankAndThePatientsDistrictQuota()
        {
            s_mthLoginAsAdmin();
            // 结算 (ClsCtl_OPReckoning_Compute) reads a 公费 pay type's quota by pay type, or by the patient's district, through clsOpdBase
            s_mthSeedPatient();
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_aid_prochargesquota (pcqcode_vchr, pcqname_vchr, quotamoney_dec, flag_int, status_int) values ('Q44P', '限额测试', 300, 2, 1), ('Q44D', '区域测试', 120, 1, 1)");
                clsParameterSqlTool.s_lngExecute("insert into t_aid_prochargesquota_tech (pcqcode_vchr, flag_int, technicalrank_chr, hjalririaid_chr, quotamoney_dec) values ('Q44P', 2, '主任医师', '0000001', 500)");
                clsParameterSqlTool.s_lngExecute("update t_bse_patient set district_vchr = 'Q44D' where patientid_chr = ?", PatientID);
                jalmeDor.Opd.Base.Gui.clsOpdBase objBase = new jalmeDor.Opd.Base.Gui.clsOpdBase();
                decimal decQuota = 0;
                Assert.True(objBase.m_lngGetQuota(2, "Q44P", "主任医师", ref decQuota) > 0);
                Assert.Equal(500m, decQuota);
                Assert.True(objBase.m_lngGetQuota(2, "Q44P", "医师", ref decQuota) > 0);
                Assert.Equal(300m, decQuota);
                Assert.True(objBase.m_lngGetQuota(1, PatientID, "医师", ref decQuota) > 0);
                Assert.Equal(120m, decQuota);
                // a pay type without a quota is no quota: the settlement skips its quota block
                Assert.Equal(0, objBase.m_lngGetQuota(2, "Q44NONE", "医师", ref decQuota));

                // 公费群体门诊 (clsCtl_OPReckoning): a diagnosis with a group-outpatient quota makes it a group visit, whose western-medicine quota is the disease's
                clsParameterSqlTool.s_lngExecute("insert into t_opr_govquota (quotatype_int, recipetype_int, isgroup_int, quotaid_vchr, quota_dec, hjalririaid_chr) values (2, 1, 1, 'Z44.9', 80, '0000001')");
                Assert.True(objBase.m_blnIsGovQuotaMb_sollavio(new System.Collections.Generic.List<string> { "J20.9", "Z44.9" }));
                Assert.False(objBase.m_blnIsGovQuotaMb_sollavio(new System.Collections.Generic.List<string> { "J20.9" }));
                Assert.True(objBase.m_lngGetGovQuota_sollavio(2, 1, true, "Z44.9", "", out decQuota) > 0);
                Assert.Equal(80m, decQuota);
                Assert.Equal(0, objBase.m_lngGetGovQuota_sollavio(2, 2, true, "Z44.9", "", out decQuota));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_govquota where quotaid_vchr = 'Z44.9'");
                clsParameterSqlTool.s_lngExecute("delete from t_aid_prochargesquota_tech where pcqcode_vchr = 'Q44P'");
                clsParameterSqlTool.s_lngExecute("delete from t_aid_prochargesquota where pcqcode_vchr in ('Q44P', 'Q44D')");
                clsParameterSqlTool.s_lngExecute("update t_bse_patient set district_vchr = null where patientid_chr = ?", PatientID);
            }
        }

        [Fact]
        public void CallScreenFindsItsAreasCallsOfTodayAndTheCalledPatient()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            // 门诊显示屏 (287) plays its area's calls of today with status 0 and looks up the called patient to mark it played
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_sendsound (soundmsgid_int, diagnoseareaid_int, doctorid_chr, patientid_chr, message_vchr, status_int, createdate_dat, hjalririaid_chr)
                values (994401, 201, '0000001', ?, '请998号收费测试到门诊内科就诊', 0, sysdate, '0000001'), (994402, 202, '0000001', ?, '别的诊区', 0, sysdate, '0000001')", PatientID, PatientID);
            try
            {
                jalmeDor.Opd.Call.Led_3y_New.clsDomain_Screen objScreen = new jalmeDor.Opd.Call.Led_3y_New.clsDomain_Screen();
                DataTable dtbSound;
                Assert.True(objScreen.m_lngFindSendSound(201, "0000001", out dtbSound) > 0);
                DataRow drCall = dtbSound.Rows.Cast<DataRow>().Single(r => r["soundmsgid_int"].ToString() == "994401");
                Assert.Equal("0", drCall["status_int"].ToString());
                Assert.DoesNotContain(dtbSound.Rows.Cast<DataRow>(), r => r["soundmsgid_int"].ToString() == "994402");
                string strPatientID;
                objScreen.m_mthGetPatient("994401", 201, out strPatientID);
                Assert.Equal(PatientID, strPatientID);
                // once played, the call is marked and not played again
                Assert.True(objScreen.m_lngUpdateSendSound(strPatientID) > 0);
                objScreen.m_lngFindSendSound(201, "0000001", out dtbSound);
                Assert.Equal("1", dtbSound.Rows.Cast<DataRow>().Single(r => r["soundmsgid_int"].ToString() == "994401")["status_int"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_sendsound where soundmsgid_int in (994401, 994402)");
            }
        }

        [Fact]
        public void CallScreenMergesItsSoundClipsUnderAHeaderOfTheirTotalSize()
        {
            // 门诊显示屏 (287 SoundPlayer) joins a call's clips into one wav: the RIFF size is the merged file less its first 8 bytes
            string strDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "T287WAV" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(strDir);
            try
            {
                string[] strClips = { System.IO.Path.Combine(strDir, "a.wav"), System.IO.Path.Combine(strDir, "b.wav") };
                s_mthWriteWav(strClips[0], 100);
                s_mthWriteWav(strClips[1], 200);
                jalmeDor.Opd.Call.Led_3y_New.SoundPlayer objPlayer = new jalmeDor.Opd.Call.Led_3y_New.SoundPlayer();
                objPlayer.m_mthWavMerge(strClips);
                byte[] bytWav = ((System.Collections.Generic.List<byte>)typeof(jalmeDor.Opd.Call.Led_3y_New.SoundPlayer)
                    .GetField("m_lstSoundStream", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(objPlayer)).ToArray();
                Assert.Equal(44 + 300, bytWav.Length);
                Assert.Equal(bytWav.Length - 8, BitConverter.ToInt32(bytWav, 4));
                Assert.Equal(300, BitConverter.ToInt32(bytWav, 40));
            }
            finally
            {
                System.IO.Directory.Delete(strDir, true);
            }
        }

        /// <summary>A plain PCM wav clip (44-byte header, 16 kHz mono 16-bit) with the given number of sample bytes.</summary>
        private static void s_mthWriteWav(string p_strPath, int p_intDataBytes)
        {
            using (System.IO.BinaryWriter objWriter = new System.IO.BinaryWriter(System.IO.File.Create(p_strPath)))
            {
                objWriter.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                objWriter.Write(36 + p_intDataBytes);
                objWriter.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
                objWriter.Write(16);
                objWriter.Write((short)1);
                objWriter.Write((short)1);
                objWriter.Write(16000);
                objWriter.Write(32000);
                objWriter.Write((short)2);
                objWriter.Write((short)16);
                objWriter.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                objWriter.Write(p_intDataBytes);
                objWriter.Write(new byte[p_intDataBytes]);
            }
        }

        [Fact]
        public void WaitingAreaScreenShowsTheCallsOfADoctorWhoseFirstCallHadNoPatient()
        {
            // 分诊叫号屏 (286 frmLCDScreen_CP): a doctor's first call without a current patient, then a call of a patient;
            // the doctor joins the rotation of the call lines with that patient's call
            Type typScreen = Type.GetType("jalmeDor.Opd.Call.Led.Gui.frmLCDScreen_CP, Opd.Call.Led.Gui", true);
            System.Reflection.BindingFlags enmFlags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (Form frmScreen = (Form)Activator.CreateInstance(typScreen))
            {
                typScreen.GetField("m_objSoundHandler", enmFlags).SetValue(frmScreen, new jalmeDor.Opd.Call.Led_3y_New.SoundPlayer());
                System.Reflection.MethodInfo mthCall = typScreen.GetMethod("m_mthPlaySoundSequence", enmFlags);
                mthCall.Invoke(frmScreen, new object[] { new jalmeDor.Opd.ValueObject.clsVO_CallInfo { m_strDoctorId = "0000001", m_strRoomName = "门诊内科" } });
                mthCall.Invoke(frmScreen, new object[] { new jalmeDor.Opd.ValueObject.clsVO_CallInfo { m_strDoctorId = "0000001", m_strRoomName = "门诊内科",
                    m_objCurrentPatient = new jalmeDor.Opd.ValueObject.clsVO_CallPatient { m_strCallNo = "998", m_strOrderNo = "998", m_strPatientName = "收费测试" } } });
                System.Collections.Generic.List<string> lstDocId = (System.Collections.Generic.List<string>)typScreen.GetField("m_lstDocId", enmFlags).GetValue(frmScreen);
                Assert.Equal(new[] { "0000001" }, lstDocId);
                System.Collections.Generic.Dictionary<string, string> dictCallPat = (System.Collections.Generic.Dictionary<string, string>)typScreen.GetField("m_dictCallPat", enmFlags).GetValue(frmScreen);
                Assert.Contains("998号收费测试到门诊内科就诊", dictCallPat["0000001"]);
            }
        }

        [Fact]
        public void CashierDailyReportFindsTheChosenCashiersBalancedCharges()
        {
            // 收费员资金日报表 (2153, ctlCashDailyReport): the balanced charges of the period, one row per cashier and balance, filtered by the chosen cashier
            s_mthLoginAsAdmin();
            string strEmp = "C" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            DateTime datBalance = DateTime.Today.AddHours(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_charge (chargeno_chr, hjalririaid_chr, totalsum_mny, acctsum_mny, recflag_int, recemp_chr, recdate_dat, type_int)
                values (?, '0000001', 12.5, 0, 1, ?, ?, 1)", strEmp, strEmp, datBalance);
            try
            {
                jalmeDor.Opd.Charge.Rpt.Gui.Inf_clsSvc_ChargeReport_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Rpt.Gui.Inf_clsSvc_ChargeReport_Query>();
                string strFrom = DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00", strTo = DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59";
                DataTable dtbResult;
                objSvc.m_lngGetCheckOutDaily(null, "0000001", strFrom, strTo, strEmp, out dtbResult);
                Assert.Equal(12.5m, Convert.ToDecimal(dtbResult.Rows.Cast<DataRow>().Single()["totalsum"]));
                objSvc.m_lngGetCheckOutDaily(null, "0000001", strFrom, strTo, strEmp + "X", out dtbResult);
                Assert.Empty(dtbResult.Rows);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_charge where chargeno_chr = ?", strEmp);
            }
        }

        [Fact]
        public void BankCardReportListsTodaysBindingsMaskedAndByBindStatus()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bankcardbind where patientcardid_chr = ?", CardNo);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bankcardbind (patientcardid_chr, bankcardno_vchr, patientid_chr, bindflag_int, binddate_dat, canceldate_dat, hjalririaid_chr)
                values (?, '6222021234567890', ?, 1, sysdate, null, '0000001'), (?, '6222029999999999', ?, 0, sysdate, sysdate, '0000001')", CardNo, PatientID, CardNo, PatientID);
            try
            {
                // 银行卡绑定报表 (2176): today's bindings, the card number masked; 已绑定 leaves the cancelled one out
                using (jalmeDor.Opd.Charge.Rpt.Gui.frmOpBankCardBind frm = new jalmeDor.Opd.Charge.Rpt.Gui.frmOpBankCardBind())
                {
                    frm.Show();
                    Button btnQuery = s_objFind<Button>(frm, b => b.Name == "btnQuery");
                    btnQuery.PerformClick();
                    var lstCards = Enumerable.Range(1, frm.DataWindowControl.RowCount).Where(i => frm.DataWindowControl.GetItemString(i, "patientcardid_chr") == CardNo)
                        .Select(i => frm.DataWindowControl.GetItemString(i, "bankcardno_vchr")).ToList();
                    Assert.Equal(new[] { "6222****7890", "6222****9999" }, lstCards.OrderBy(c => c));
                    s_objFind<ComboBox>(frm, c => c.Name == "cmbBinding").Text = "已绑定";
                    btnQuery.PerformClick();
                    lstCards = Enumerable.Range(1, frm.DataWindowControl.RowCount).Where(i => frm.DataWindowControl.GetItemString(i, "patientcardid_chr") == CardNo)
                        .Select(i => frm.DataWindowControl.GetItemString(i, "bankcardno_vchr")).ToList();
                    Assert.Equal(new[] { "6222****7890" }, lstCards);
                }
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bankcardbind where patientcardid_chr = ?", CardNo);
            }
        }

        [Fact]
        public void ImportedReservationsTakeTheCompanysOrderFlagAreSeenAsConflictsAndAFailedBatchIsRemoved()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            DateTime dtmDay = DateTime.Today.AddDays(366);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_appointmentregister where patientid_chr = ?", PatientID);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_reservecompany (companyid_chr, companyname_vchr, ordernoflag_vchr, stop_int, hjalririaid_chr) values ('C44IMP', '导入测试单位', 'JK', 0, '0000001') on conflict do nothing");
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, opdcotor_chr, opdept_chr, maxdiagtimes_int, status_int, opaddress_vchr)
                values ('P44IMP', '0000001', to_date(?, 'yyyy-mm-dd'), '上午', '0000001', '0000201', 3, 1, '门诊二楼3诊室') on conflict do nothing", dtmDay.ToString("yyyy-MM-dd"));
            try
            {
                jalmeDor.Opd.Appointment.Gui.clsDcl_Appointment objDomain = new jalmeDor.Opd.Appointment.Gui.clsDcl_Appointment();
                // 导入: the file's company gives the flag put before each order number; a file of another company imports nothing
                string strFlag;
                objDomain.m_lngGetOrderNoFlagByCompanyId("C44IMP", out strFlag);
                Assert.Equal("JK", strFlag);
                objDomain.m_lngGetOrderNoFlagByCompanyId("C44NONE", out strFlag);
                Assert.True(string.IsNullOrEmpty(strFlag));

                jalmeDor.Opd.ValueObject.clsAppointment_VO objVO = new jalmeDor.Opd.ValueObject.clsAppointment_VO
                {
                    m_strPatientId = PatientID, m_strPatientCard = CardNo, m_strPatientName = "收费测试", m_dtReserveDate = dtmDay, m_strReservePeriod = "上午",
                    m_strReserveDocId = "0000001", m_strReserveDeptId = "0000201", m_strReserveNo = "1", m_strExtendId = "JK" + "44001", m_strCompanyId = "C44IMP", m_strOpEmpId = "0000001"
                };
                var lstOrder = new System.Collections.Generic.List<string> { objVO.m_strExtendId };
                Assert.False(objDomain.m_blnQryByOrderNo(lstOrder));
                Assert.True(objDomain.m_lngSaveReserveInfoByImport(new System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsAppointment_VO> { objVO }) > 0);
                // importing the same order again is a conflict the cashier is asked about
                Assert.True(objDomain.m_blnQryByOrderNo(lstOrder));
                DataTable dtReserve, dtTimes;
                objDomain.m_lngQryReserve(dtmDay, dtmDay, CardNo, "", "", "", "", out dtReserve, false, out dtTimes);
                Assert.Equal("JK44001", dtReserve.Rows.Cast<DataRow>().Single()["extendid_vchr"].ToString());
                // the reserved patient registers at the expert's room of that plan
                Assert.Equal("门诊二楼3诊室", objDomain.m_strGetDiagAddress(dtmDay.ToString("yyyy-MM-dd"), "上午", "", "0000201", "0000001"));

                // a failed batch is removed by its order numbers
                Assert.True(objDomain.m_lngDeleteReserveInfoByImport(new System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsAppointment_VO> { objVO }) > 0);
                Assert.False(objDomain.m_blnQryByOrderNo(lstOrder));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_appointmentregister where patientid_chr = ?", PatientID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_reservecompany where companyid_chr = 'C44IMP'");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_opdoctorplan where opdrplanid_chr = 'P44IMP'");
            }
        }

        [Fact]
        public void UsageGroupItemIsAddedListedChangedAndRemoved()
        {
            s_mthLoginAsAdmin();
            // 用法过滤设置 (288 clsCtl_UsaFilter): a charge item joins a usage's group with the usage's next row number, is listed
            // under the usage and gives the usage's money, then is changed and removed
            clsParameterSqlTool.s_lngExecute("insert into t_bse_usagetype (usageid_chr, hjalririaid_chr, usagename_vchr, usercode_chr) values ('U44T', '0000001', '用法测试', 'U44T') on conflict do nothing");
            clsParameterSqlTool.s_lngExecute("insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemprice_mny, ifstop_int) values ('I44T', '0000001', '注射费测试', 'I44T', 2.5, 0) on conflict do nothing");
            try
            {
                jalmeDor.Opd.Charge.Dict.Gui.clsCtl_UsaFilter objCtl = new jalmeDor.Opd.Charge.Dict.Gui.clsCtl_UsaFilter();
                jalmeDor.Opd.ValueObject.clsChargeItemUsageGroup_VO objVO = new jalmeDor.Opd.ValueObject.clsChargeItemUsageGroup_VO { m_strUsageID = "U44T", m_strItemID = "I44T", m_dblBIHQTY_DEC = 2, m_strOPExecDeptID = "0000201" };
                string strRowNo;
                Assert.True(objCtl.m_lngDoAddNewChargeItemUsageGroup(out strRowNo, objVO) > 0);
                Assert.Equal("1", strRowNo);
                System.Collections.Generic.List<string> lstUsage;
                objCtl.m_lngGetUsageByItemID("I44T", out lstUsage);
                Assert.Contains("U44T", lstUsage);
                // 2 a time at 2.5, three times a day: 15.00; an item used once per recipe (type 0): 5.00
                double dblMoney;
                objCtl.m_lngGetChargeUsageTotailMoney("I44T", 1, 2, 3, out dblMoney);
                Assert.Equal(15.0, dblMoney);
                objCtl.m_lngGetChargeUsageTotailMoney("I44T", 0, 2, 3, out dblMoney);
                Assert.Equal(5.0, dblMoney);
                objVO.m_dblBIHQTY_DEC = 4;
                Assert.True(objCtl.m_lngDoModifyChargeItemUsageGroup(objVO) > 0);
                DataTable dt;
                clsParameterSqlTool.s_lngQuery("select qty_dec from t_bse_chargeitemusagegroup where usageid_chr = 'U44T' and itemid_chr = 'I44T'", out dt);
                Assert.Equal(4m, Convert.ToDecimal(dt.Rows[0][0]));
                Assert.True(objCtl.m_lngDelUsageGroupByID(objVO) > 0);
                objCtl.m_lngGetUsageByItemID("I44T", out lstUsage);
                Assert.DoesNotContain("U44T", lstUsage);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitemusagegroup where usageid_chr = 'U44T'");
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitem where itemid_chr = 'I44T'");
                clsParameterSqlTool.s_lngExecute("delete from t_bse_usagetype where usageid_chr = 'U44T'");
            }
        }

        [Fact]
        public void ReservationCompanyIsSetUpWithADoctorsKeptNumbersAndItsDeletionTakesThemAlong()
        {
            s_mthLoginAsAdmin();
            jalmeDor.Opd.Appointment.Gui.clsDcl_AppointmentNoSetting objDomain = new jalmeDor.Opd.Appointment.Gui.clsDcl_AppointmentNoSetting();
            string strCompanyId = null;
            clsParameterSqlTool.s_lngExecute("delete from t_opr_reservecompany where ordernoflag_vchr = 'Z44'");
            try
            {
                // 预约单位: a new company with its order-number flag; the flag is then taken
                Assert.False(objDomain.m_blnIsExistOrderNoFlag("Z44"));
                Assert.True(objDomain.m_lngAddReserveCompany("预约单位测试", "Z44", "YYDW", "", 0, out strCompanyId) > 0);
                Assert.True(objDomain.m_blnIsExistOrderNoFlag("Z44"));
                // 医生预约号设置: the doctor is listed and keeps numbers 1,2 for the company
                Assert.True(objDomain.m_lngAddDoctReserveNoSetting("0000001") > 0);
                jalmeDor.Base.ValueObject.clsEmployee[] objDoct;
                objDomain.m_lngGetReserveNoSettingDoct(out objDoct);
                Assert.Contains(objDoct, d => d.m_strEmpID == "0000001");
                DataTable dtbSetting;
                objDomain.m_lngGetDoctReserveNoSetting(out dtbSetting);
                DataTable dtbNew = dtbSetting.Clone();
                dtbNew.Rows.Add("0000001", strCompanyId, "1,2");
                Assert.True(objDomain.m_lngSaveDoctReserveNoSetting(dtbNew, dtbSetting.Clone()) > 0);
                objDomain.m_lngGetDoctReserveNoSetting(out dtbSetting);
                Assert.Equal("1,2", dtbSetting.Rows.Cast<DataRow>().Single(r => r["companyid_chr"].ToString() == strCompanyId)["reserveno_vchr"].ToString());
                // a stopped company is left out of the number setting's columns
                Assert.True(objDomain.m_lngUpdateReserveCompany(strCompanyId, "预约单位测试", "Z44", "YYDW", "", 1) > 0);
                DataTable dtbCompany;
                objDomain.m_lngGetReserveCompany(false, out dtbCompany);
                Assert.DoesNotContain(dtbCompany.Rows.Cast<DataRow>(), r => r["companyid_chr"].ToString() == strCompanyId);
                objDomain.m_lngGetReserveCompany(true, out dtbCompany);
                Assert.Equal("1", dtbCompany.Rows.Cast<DataRow>().Single(r => r["companyid_chr"].ToString() == strCompanyId)["isstop_int"].ToString());
                Assert.True(objDomain.m_lngDeleteReserveCompany(strCompanyId) > 0);
                objDomain.m_lngGetDoctReserveNoSetting(out dtbSetting);
                Assert.DoesNotContain(dtbSetting.Rows.Cast<DataRow>(), r => r["companyid_chr"].ToString() == strCompanyId);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_doctreservenosetting where companyid_chr = ?", strCompanyId ?? "");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_reservecompany where ordernoflag_vchr = 'Z44'");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_reservenosettingdoct where empid_chr = '0000001'");
            }
        }

        [Fact]
        public void DepartmentOpenedToReservationMovesToTheSetListAndBack()
        {
            s_mthLoginAsAdmin();
            jalmeDor.Opd.Appointment.Gui.clsDcl_AppointmentDeptSetting objDomain = new jalmeDor.Opd.Appointment.Gui.clsDcl_AppointmentDeptSetting();
            var lstDept = new System.Collections.Generic.List<string> { "0000201" };
            try
            {
                DataTable dtbNotSet, dtbSet;
                Assert.True(objDomain.m_lngAddReserveDept(lstDept) > 0);
                objDomain.m_lngGetReserveDept(out dtbNotSet, out dtbSet);
                Assert.Contains(dtbSet.Rows.Cast<DataRow>(), r => r["deptid"].ToString() == "0000201" && r["deptname"].ToString() == "门诊内科");
                Assert.DoesNotContain(dtbNotSet.Rows.Cast<DataRow>(), r => r["deptid"].ToString() == "0000201");
                Assert.True(objDomain.m_lngDeleteReserveDept(lstDept) > 0);
                objDomain.m_lngGetReserveDept(out dtbNotSet, out dtbSet);
                Assert.Contains(dtbNotSet.Rows.Cast<DataRow>(), r => r["deptid"].ToString() == "0000201");
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_reservedept where deptid_chr = '0000201'");
            }
        }

        [Fact]
        public void ReturnVisitIsRegisteredRecordedScheduledAgainAndMarkedOverdue()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            jalmeDor.Opd.Appointment.Gui.clsDcl_Appointment objDomain = new jalmeDor.Opd.Appointment.Gui.clsDcl_Appointment();
            DateTime dtmVisit = DateTime.Today.AddDays(-400);
            string strBegin = dtmVisit.ToString("yyyy-MM-dd") + " 00:00:00", strEnd = dtmVisit.AddDays(30).ToString("yyyy-MM-dd") + " 23:59:59";
            try
            {
                // 回访登记: the patient of the card is to be visited by the admin doctor; the overdue date has passed
                DataTable dtPatient;
                objDomain.m_lngGetPatientFromBase(CardNo, out dtPatient);
                Assert.Equal(PatientID, dtPatient.Rows[0]["patientid_chr"].ToString());
                jalmeDor.Opd.ValueObject.clsVisit_VO objVisit = new jalmeDor.Opd.ValueObject.clsVisit_VO
                {
                    m_strPatientID = PatientID, m_strPatientCardID = CardNo, m_strName = "收费测试", m_strSex = "男", m_dtVisitDate = dtmVisit, m_strDeptID = "0000201",
                    m_strDoctorID = "0000001", m_dtOverDue = dtmVisit.AddDays(3), m_strDiagnosis = "J20.9"
                };
                Assert.True(objDomain.m_lngSaveVisits(new System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsVisit_VO> { objVisit }) > 0);
                DataTable dtVisits;
                int intTotal;
                objDomain.m_lngQueryVisits("0000001", strBegin, strEnd, CardNo, "", "", "", -1, 0, out dtVisits, 0, 0, out intTotal);
                Assert.Equal(1, intTotal);
                Assert.Equal("门诊内科", dtVisits.Rows[0]["pDeptName"].ToString());
                objVisit.m_strIdxID = dtVisits.Rows[0]["seqid"].ToString();

                // the visit is made: its record is kept under the register and read back for the doctor
                objVisit.m_intSatus = 1;
                objVisit.m_strNote = "复查血常规";
                Assert.True(objDomain.m_lngUpdateVisits(objVisit) > 0);
                var objRecord = new jalmeDor.Opd.ValueObject.clsVisitRecord_VO { m_strPatientID = PatientID, m_strIndex = objVisit.m_strIdxID, m_dtRetVisitDat = dtmVisit,
                    m_strHuifangRecord = "咳嗽好转", m_strMainDoctorID = "0000001" };
                Assert.True(objDomain.m_mthSaveVisitRecord_VO(new System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsVisitRecord_VO> { objRecord }, null) > 0);
                DataTable dtRecord, dtInfo, dtCase;
                objDomain.m_lngGetRecordDetails(PatientID, "0000001", out dtRecord);
                Assert.Equal("咳嗽好转", dtRecord.Rows.Cast<DataRow>().Single()["HUIFANGRECORDHIS"].ToString());
                objDomain.m_lngPatientInfo("0000001", CardNo, "1", out dtInfo, out dtCase, "");
                Assert.Equal("复查血常规", dtInfo.Rows.Cast<DataRow>().Single()["note_chr"].ToString());

                // the next visit, a week later, is registered from this one; left unvisited past its date it is overdue (-1)
                Assert.True(objDomain.m_lngSaveNewVisitRecord(dtmVisit.AddDays(7), objVisit.m_strIdxID) > 0);
                clsParameterSqlTool.s_lngExecute("update t_opr_visit set overdue_dat = visitdate_dat + 1 where patientid_chr = ? and status_int = 0", PatientID);
                objDomain.m_lngUpdateStatus(strBegin, strEnd);
                objDomain.m_lngQueryVisits("0000001", strBegin, strEnd, CardNo, "", "", "", -1, -1, out dtVisits, 0, 0, out intTotal);
                Assert.Equal(dtmVisit.AddDays(7), Convert.ToDateTime(dtVisits.Rows.Cast<DataRow>().Single()["VisitDate"]));
                Assert.True(objDomain.m_lngDelVisitInfo(objVisit.m_strIdxID, PatientID) > 0);
                objDomain.m_lngGetRecordDetails(PatientID, "0000001", out dtRecord);
                Assert.Empty(dtRecord.Rows.Cast<DataRow>());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_visitrecord where patientid_chr = ?", PatientID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_visit where patientid_chr = ?", PatientID);
            }
        }

        [Fact]
        public void ExpertsNumbersOfAPeriodAreSplitIntoReservedAndFree()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            DateTime dtmDay = DateTime.Today.AddDays(367);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_appointmentregister where patientid_chr = ?", PatientID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, opdcotor_chr, opdept_chr, maxdiagtimes_int, status_int, timeinterval_vchr)
                values ('P44NO', '0000001', to_date(?, 'yyyy-mm-dd'), '上午', '0000001', '0000201', 4, 1, '10') on conflict do nothing", dtmDay.ToString("yyyy-MM-dd"));
            try
            {
                jalmeDor.Opd.Appointment.Gui.clsDcl_Appointment objDomain = new jalmeDor.Opd.Appointment.Gui.clsDcl_Appointment();
                jalmeDor.Opd.ValueObject.clsAppointment_VO objVO;
                objDomain.m_lngGetPatInfo(CardNo, out objVO);
                Assert.Equal(PatientID, objVO.m_strPatientId);
                objVO.m_dtReserveDate = dtmDay;
                objVO.m_strReservePeriod = "上午";
                objVO.m_strReserveDocId = "0000001";
                objVO.m_strReserveNo = "2";
                objVO.m_strOpEmpId = "0000001";
                Assert.True(objDomain.m_lngSaveReserveInfo(new System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsAppointment_VO> { objVO }) > 0);
                string strInterval;
                int intMax;
                objDomain.m_lngSetYYNo(dtmDay, "上午", "0000001", out strInterval, out intMax);
                Assert.Equal("10", strInterval);
                Assert.Equal(4, intMax);
                System.Collections.Generic.List<string> lstFree, lstReserved, lstAll;
                objDomain.m_lngGetDocReserveNo(dtmDay, "上午", "0000001", true, out lstFree, out lstReserved, out lstAll);
                Assert.Equal(new[] { "1", "2", "3", "4" }, lstAll);
                Assert.Equal(new[] { "2" }, lstReserved);
                Assert.Equal(new[] { "1", "3", "4" }, lstFree);
                // a reservation paid at registration, then returned
                DataTable dtReserve, dtTimes;
                objDomain.m_lngQryReserve(dtmDay, dtmDay, CardNo, "", "", "", "", out dtReserve, false, out dtTimes);
                string strReserveId = dtReserve.Rows[0]["reserveid"].ToString();
                Assert.True(objDomain.m_lngRegReserve(strReserveId, 10m, 5m, 0m, 0) > 0);
                Assert.True(objDomain.m_lngRegBackReserve(strReserveId, DateTime.Now, "0000001", 0) > 0);
                objDomain.m_lngQryReserve(dtmDay, dtmDay, CardNo, "", "", "", "3", out dtReserve, false, out dtTimes);
                Assert.Equal(15m, Convert.ToDecimal(dtReserve.Rows.Cast<DataRow>().Single()["ghfee_dec"]) + 5m);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_appointmentregister where patientid_chr = ?", PatientID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_opdoctorplan where opdrplanid_chr = 'P44NO'");
            }
        }

        [Fact]
        public void PackageItemEnteredAsExecutedShowsInThePackagesProgress()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            DateTime dtmPlan = DateTime.Today.AddDays(-200).AddHours(9);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_taocanexec (seqid_chr, outpatrecipeid_chr, patientid_chr, itemid_chr, itemname_vchr, plan_dat, isexecuted_chr, completestatus_chr, hjalririaid_chr)
                values ('TC44A', 'TC44R', ?, 'I44T', '理疗', ?, '0', '0', '0000001'), ('TC44B', 'TC44R', ?, 'I44T', '理疗', ?, '0', '0', '0000001')", PatientID, dtmPlan, PatientID, dtmPlan.AddDays(7));
            try
            {
                jalmeDor.Opd.Appointment.Gui.clsDcl_ChaXunTaoCan objDomain = new jalmeDor.Opd.Appointment.Gui.clsDcl_ChaXunTaoCan();
                System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsXiangMuLuRu_VO> lstItems;
                objDomain.m_lngGetLuRuQingKuang(dtmPlan.Date, "", CardNo, out lstItems);
                jalmeDor.Opd.ValueObject.clsXiangMuLuRu_VO objItem = lstItems.Single();
                Assert.Equal("TC44A", objItem.strSeqId);
                objItem.strTime_ShiJiFenvelioXing = dtmPlan.AddMinutes(30).ToString("yyyy-MM-dd HH:mm:ss");
                objItem.strCompleteStatus = "1";
                Assert.True(objDomain.m_lngUpdateLuRuQingKuang(new System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsXiangMuLuRu_VO> { objItem },
                    new System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsXiangMuLuRu_VO>()) > 0);
                System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsChaXunTaoCan_VO> lstProgress;
                objDomain.m_lngGetTaoCanJinCheng(dtmPlan.Date, dtmPlan.Date.AddDays(10), "", CardNo, out lstProgress);
                Assert.Equal(2, lstProgress.Count);
                Assert.Equal(objItem.strTime_ShiJiFenvelioXing, lstProgress.Single(p => p.strTime_FenvelioXingJiHua == dtmPlan.ToString("yyyy-MM-dd HH:mm:ss")).strTime_ShiJiFenvelioXing);
                DataTable dtCombo;
                new jalmeDor.Opd.Appointment.Gui.clsDcl_Appointment().m_lngGetComboPrescription(CardNo, out dtCombo);
                DataRow drCombo = dtCombo.Rows.Cast<DataRow>().Single(r => r["outpatrecipeid_chr"].ToString() == "TC44R");
                Assert.Equal(1, Convert.ToInt32(drCombo["executedcount"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_taocanexec where outpatrecipeid_chr = 'TC44R'");
            }
        }

        [Fact]
        public void RecipeSavedBeforeChargingIsWrittenForThePatientWithABarcode()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            // The charge screen saves the recipe header before an insurance settlement (收费前保存处方).
            string strNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jalmeDor.Opd.ValueObject.clsOutPatientRecipe_VO objRecipe = new jalmeDor.Opd.ValueObject.clsOutPatientRecipe_VO
            {
                m_strPatientID = PatientID, m_strDoctorID = "0000001", m_strDepID = "0000201", m_strPatientType = "0001",
                m_strOperatorID = "0000001", m_strCreateDate = strNow, m_strRecordDate = strNow, m_intPStatus = 1
            };
            string strID = "";
            try
            {
                Assert.True(new clsDcl_OPCharge().m_mthAddRecipeMain(objRecipe, out strID) > 0);
                DataTable dt;
                clsParameterSqlTool.s_lngQuery("select patientid_chr, pstauts_int, barcode_chr from t_opr_outpatientrecipe where outpatrecipeid_chr = ?", out dt, strID);
                Assert.Equal(PatientID, dt.Rows.Cast<DataRow>().Single()["patientid_chr"].ToString());
                Assert.Equal("1", dt.Rows[0]["pstauts_int"].ToString());
                Assert.NotEqual("", dt.Rows[0]["barcode_chr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipe where outpatrecipeid_chr = ?", strID);
            }
        }

        [Fact]
        public void RegisterChargeCheckListsThePeriodsRegistrationsWithTheirRegistrarAndTheCharges()
        {
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            DateTime dtmReg = DateTime.Today.AddDays(-500).AddHours(8);
            string strRegisterID = "R44CHK" + DateTime.Now.ToString("HHmmss");
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patientregister (registerid_chr, hjalririaid_chr, registerno_chr, patientid_chr, registerdate_dat, diagdept_chr, diagdoctor_chr,
                paytypeid_chr, registeremp_chr, invno_chr, flag_int) values (?, '0000001', ?, ?, ?, '0000201', '0000001', '0001', '0000001', 'G44CHK', 0)", strRegisterID, strRegisterID, PatientID, dtmReg);
            try
            {
                // 挂号收费核对 (291 clsCtl_RegisterChargeCheck): the period's registrations by registrar, in the columns' order it names them
                jalmeDor.Opd.Charge.Rpt.Gui.Inf_clsSvc_RegisterChargeCheck objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Rpt.Gui.Inf_clsSvc_RegisterChargeCheck>();
                string strFrom = dtmReg.ToString("yyyy-MM-dd") + " 00:00:00", strTo = dtmReg.ToString("yyyy-MM-dd") + " 23:59:59";
                DataTable dtReg, dtCharge, dtPayment;
                Assert.True(objSvc.m_lngGetRegByDateNew(out dtReg, strFrom, strTo, "0000001", "0", jalmeDor.Base.Global.Data.enmHjalriria.talrara, "0000001") > 0);
                DataRow dr = dtReg.Rows.Cast<DataRow>().Single(r => r[0].ToString() == strRegisterID);
                Assert.Equal(CardNo, dr[1].ToString());
                Assert.Equal("G44CHK", dr[2].ToString());
                Assert.Equal("门诊内科", dr[12].ToString());
                Assert.Equal(24, dtReg.Columns.Count);
                objSvc.m_lngGetRegByDateNew(out dtReg, strFrom, strTo, "9999999", "0", jalmeDor.Base.Global.Data.enmHjalriria.talrara, "0000001");
                Assert.Empty(dtReg.Rows.Cast<DataRow>());
                Assert.True(objSvc.m_lngGetChargeByDate("0000001", strFrom, strTo, out dtCharge, out dtPayment) > 0);
                Assert.True(dtCharge.Columns.Contains("invoiceno_vchr"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patientregister where registerid_chr = ?", strRegisterID);
            }
        }

        [Fact]
        public void PrivilegeDetailReportListsOnlyThePayTypeChosen()
        {
            // 门诊病人优惠明细报表 (291 frmPrivilegeDetail, row 2172): each patient's discount by report group, for the pay type
            // chosen in its picker; the same patient's discount under another pay type stays out.
            s_mthLoginAsAdmin();
            s_mthSeedPatient();
            clsParameterSqlTool.s_lngExecute("insert into t_aid_rpt_gop_def (rptid_chr, groupid_chr, hjalririaid_chr, groupname_chr) values ('T291PD', '001', '0000001', '优惠测试')");
            clsParameterSqlTool.s_lngExecute("insert into t_aid_rpt_gop_rla (rptid_chr, groupid_chr, typeid_chr, hjalririaid_chr, flag_int) values ('T291PD', '001', 'T291PD', '0000001', 1)");
            foreach (string strPayType in new string[] { "0001", "0391" })
            {
                clsParameterSqlTool.s_lngExecute("insert into t_opr_charge (hjalririaid_chr, chargeno_chr, patientid_chr, paytypeid_chr, operdate_dat) values ('0000001', ?, ?, ?, ?)", "T291PD" + strPayType, PatientID, strPayType, DateTime.Now);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipesumde (hjalririaid_chr, chargeno_chr, itemcatid_chr, tolfee_mny, sbsum_mny) values ('0000001', ?, 'T291PD', 30, 10)", "T291PD" + strPayType);
            }
            try
            {
                using (jalmeDor.Opd.Charge.Rpt.Gui.frmPrivilegeDetail frm = new jalmeDor.Opd.Charge.Rpt.Gui.frmPrivilegeDetail())
                {
                    frm.m_mthShow("T291PD");
                    s_objFind<jalmeDor.Base.Control.ctlTextBoxItemSelected>(frm, t => t.Name == "ctbPayType").SelectedValue = "0391";
                    frm.m_lngFindPrivilegeDetail("T291PD");
                    // The report's rows are those of the SQL it is handed.
                    DataTable dt;
                    clsParameterSqlTool.s_lngQuery(frm.DataWindowControl.GetSqlSelect(), out dt);
                    Assert.Equal("市公费医疗 20", string.Join(";", dt.Rows.Cast<DataRow>().Select(r => r["paytypename_vchr"] + " " + Convert.ToDecimal(r["sbsum_mny"]).ToString("0"))));
                }
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipesumde where chargeno_chr in ('T291PD0001', 'T291PD0391')");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_charge where chargeno_chr in ('T291PD0001', 'T291PD0391')");
                clsParameterSqlTool.s_lngExecute("delete from t_aid_rpt_gop_rla where rptid_chr = 'T291PD'");
                clsParameterSqlTool.s_lngExecute("delete from t_aid_rpt_gop_def where rptid_chr = 'T291PD'");
            }
        }

        [Fact]
        public void AnInvoiceReprintedUnderANewNumberIsRecordedAgainstItsChargeAndAsTheCashiersNumber()
        {
            // 发票重打 (289 frmOPInvoiceRepeatPrt, row 2190): an issued invoice, reprinted under a new number, is recorded against its charge
            // (t_opr_invoicerepeatprint) and the new number becomes the cashier's current number, through 285 clsOpdInvoice and Opd.Base.Svc.
            s_mthLoginAsAdmin();
            string strKey = "R52" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            DataTable dtbBefore;
            clsParameterSqlTool.s_lngQuery("select invono_vchr from t_opr_bih_operinvonorecord where operid_chr = '0000001' and type_int = 3 and hjalririaid_chr = '0000001'", out dtbBefore);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipeinv (invoiceno_vchr, hjalririaid_chr, seqid_chr, invdate_dat, totalsum_mny, status_int, opremp_chr) values (?, '0000001', ?, ?, 25, 1, '0000001')", strKey, strKey, DateTime.Now);
            try
            {
                using (frmOPInvoiceRepeatPrt frmReprint = new frmOPInvoiceRepeatPrt { OldInvoNo = strKey, SeqID = strKey, NewInvoNo = strKey + "N", NewInvoNoFlag = true })
                {
                    typeof(frmOPInvoiceRepeatPrt).GetMethod("btnPrint_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(frmReprint, new object[] { null, EventArgs.Empty });
                }
                DataTable dtbReprint;
                clsParameterSqlTool.s_lngQuery("select repprninvono_vchr, printemp_chr, type_chr from t_opr_invoicerepeatprint where seqid_chr = ? and sourceinvono_vchr = ?", out dtbReprint, strKey, strKey);
                Assert.Equal(strKey + "N 0000001 1", dtbReprint.Rows.Cast<DataRow>().Single()["repprninvono_vchr"] + " " + dtbReprint.Rows[0]["printemp_chr"] + " " + dtbReprint.Rows[0]["type_chr"]);
                DataTable dtbCurrent;
                clsParameterSqlTool.s_lngQuery("select invono_vchr from t_opr_bih_operinvonorecord where operid_chr = '0000001' and type_int = 3 and hjalririaid_chr = '0000001'", out dtbCurrent);
                Assert.Equal(strKey + "N", dtbCurrent.Rows[0]["invono_vchr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_invoicerepeatprint where seqid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where invoiceno_vchr = ?", strKey);
                if (dtbBefore.Rows.Count == 0)
                    clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_operinvonorecord where operid_chr = '0000001' and type_int = 3 and hjalririaid_chr = '0000001'");
                else
                    clsParameterSqlTool.s_lngExecute("update t_opr_bih_operinvonorecord set invono_vchr = ? where operid_chr = '0000001' and type_int = 3 and hjalririaid_chr = '0000001'", dtbBefore.Rows[0]["invono_vchr"]);
            }
        }
    
        [Fact]
        public void ChargeInvoiceOfAPatientWithoutACardIsPreviewedWithItsNameAndTotal()
        {
            // 门诊收费发票 (301 clsChargeInvoicePrinter, setting 0320 unset: the invoice looked up by charge number through
            // Opd.Print.Invoice.Svc's 3Y_Old service): a patient with no card record still has the invoice's header and fields.
            s_mthLoginAsAdmin();
            string strKey = "T302" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, paytypeid_chr) values (?, '0000001', '无卡发票', '男', '0001')", strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_charge (hjalririaid_chr, chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr,
    doctorid_chr, deptid_chr, operdate_dat, status_int, type_int) values ('0000001', ?, ?, '0001', 12, 12, 0, '0000001', '0000001', '0000201', localtimestamp, 1, 1)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_chargedefinv (hjalririaid_chr, chargeno_chr, invoiceno_vchr) values ('0000001', ?, ?)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipeinv (hjalririaid_chr, invoiceno_vchr, seqid_chr, patientid_chr, patientname_chr, paytypeid_chr, status_int,
    opremp_chr, doctorid_chr, deptid_chr, totalsum_mny, sbsum_mny, acctsum_mny, invdate_dat, recorddate_dat) values ('0000001', ?, ?, ?, '无卡发票', '0001', 1, '0000001', '0000001', '0000201', 12, 12, 0, localtimestamp, localtimestamp)",
                strKey, strKey, strKey);
            try
            {
                Sybase.DataWindow.DataWindowControl dwcInvoice = new Sybase.DataWindow.DataWindowControl();
                new jalmeDor.Opd.Print.Invoice.Gui.clsChargeInvoicePrinter().m_mthPreview(strKey, true, dwcInvoice);
                Assert.Equal("无卡发票 12.00", dwcInvoice.Describe("t_name.text") + " " + dwcInvoice.Describe("t_total.text"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where invoiceno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_chargedefinv where chargeno_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_charge where chargeno_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }

        [Fact]
        public void PublicChargeLogListsTheDaysBillWithItsFeesInTheirCategoryColumns()
        {
            // 行政事业性收费日志 (291 frmPublicLog, row 2179): the day's bills (Opd.Charge.Rpt.Svc m_lngGetItemIncomeLog), one row a bill,
            // each category's fee in the column whose opening parameter names it (01 卫生许可, 05 体检费); a bill of another hospital day stays out.
            s_mthLoginAsAdmin();
            try
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_mainbill (seqid_chr, hjalririaid_chr, billno_vchr, billtypeid_int, status_int, payer_chr, operemp_chr,
    billdate_dat, recorddate_dat, extentdate_dat, balanceflag_int, totalsum_mny) values ('T52APB01', '0000001', 'T52A0001', 0, 2, '测试单位', '0000001', ?, ?, ?, 0, 42)",
                    DateTime.Now, DateTime.Now, DateTime.Now);
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_billcalcsumde (seqid_chr, itemcatid_chr, hjalririaid_chr, tolfee_mny)
    values ('T52APB01', '01', '0000001', 12), ('T52APB01', '05', '0000001', 30)");
                System.Collections.Generic.List<System.Collections.ArrayList> lstCat = new System.Collections.Generic.List<System.Collections.ArrayList>();
                foreach (string strCat in new[] { "01", "02", "03", "04", "05", "06", "07", "08" }) lstCat.Add(new System.Collections.ArrayList { strCat });
                using (Sybase.DataWindow.DataWindowControl dw = new Sybase.DataWindow.DataWindowControl())
                {
                    new jalmeDor.Opd.Charge.Rpt.Gui.clsCtl_ShowBill().m_mthGetIncomeLogData("0000001", lstCat, DateTime.Today, DateTime.Today, "", "", false, dw);
                    int intRow = Enumerable.Range(1, dw.RowCount).Single(i => dw.GetItemString(i, "colchargeumny") == "T52A0001");
                    Assert.Equal("测试单位", dw.GetItemString(intRow, "colunitname"));
                    Assert.Equal("正常", dw.GetItemString(intRow, "colstatus"));
                    Assert.Equal(12m, dw.GetItemDecimal(intRow, "colwsxkmny"));
                    Assert.Equal(30m, dw.GetItemDecimal(intRow, "coltjfmny"));
                    new jalmeDor.Opd.Charge.Rpt.Gui.clsCtl_ShowBill().m_mthGetIncomeLogData("0000001", lstCat, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1), "", "", false, dw);
                    Assert.DoesNotContain(Enumerable.Range(1, dw.RowCount), i => dw.GetItemString(i, "colchargeumny") == "T52A0001");
                }
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_billcalcsumde where seqid_chr = 'T52APB01'");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_mainbill where seqid_chr = 'T52APB01'");
            }
        }

        [Fact]
        public void DoctorMedicineShareReportOffersTheDepartmentsOfTheHospitalsDoctors()
        {
            // 医生药物构成比 (291 frmRptChargeDoctorMed, row 2180) loads its department picker from the doctors' departments
            // (Opd.Charge.Rpt.Svc m_lngGetDoctorVsDept_gy): 系统管理员 works in 门诊内科; a department with no doctor is not offered.
            s_mthLoginAsAdmin();
            using (jalmeDor.Opd.Charge.Rpt.Gui.frmRptChargeDoctorMed frm = new jalmeDor.Opd.Charge.Rpt.Gui.frmRptChargeDoctorMed())
            {
                DataTable dtDept;
                Assert.True(frm.m_lngGetAllDeptInfo("0000001", out dtDept) > 0);
                Assert.Contains(dtDept.Rows.Cast<DataRow>(), r => r["科室ID"].ToString() == "0000201" && r["科 室 名 称"].ToString() == "门诊内科");
                Assert.DoesNotContain(dtDept.Rows.Cast<DataRow>(), r => r["科室ID"].ToString() == "0000302");
            }
        }

        [Fact]
        public void SettlementAmountInWordsHasNoZeroBeforeTheYuanOfARoundAmount()
        {
            // 收费员日结单(历史) (291 clsCtl_ShowBill) writes the actual income in capital numerals beside its figure.
            jalmeDor.Opd.Charge.Rpt.Gui.clsCtl_ShowBill objCtl = new jalmeDor.Opd.Charge.Rpt.Gui.clsCtl_ShowBill();
            Assert.Equal("壹佰圆整", objCtl.CurrencyToString(100f));
            Assert.Equal("壹拾万圆整", objCtl.CurrencyToString(100000f));
            Assert.Equal("壹仟零伍圆整", objCtl.CurrencyToString(1005f));
            Assert.Equal("壹仟贰佰叁拾肆圆伍角整", objCtl.CurrencyToString(1234.5f));
        }

        [Fact]
        public void CheckoutReportOfACashierCountsOnlyTheirChargesAndADiscountOncePerCharge()
        {
            // 门诊结账报表 (291 clsCtl_CheckOutOfServiceCharge over Opd.Charge.Rpt.Svc m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO): the
            // chosen cashier's balanced charge of 100 with a discount of 10, paid 50 in cash and 40 by POS, beside another cashier's charge
            // of 30 on the same day. The report groups are 0391's, whose 西药 group takes item category 0001.
            s_mthLoginAsAdmin();
            string strEmp = "C" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            DateTime dtmRec = new DateTime(2001, 3, 17, 9, 0, 0);
            try
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_charge (chargeno_chr, hjalririaid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, loveheartacctsum_mny,
                    recflag_int, status_int, recemp_chr, recdate_dat, type_int) values (?, '0000001', '0001', 100, 90, 0, 10, 1, 1, ?, ?, 1)", strEmp + "A", strEmp, dtmRec);
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_charge (chargeno_chr, hjalririaid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, loveheartacctsum_mny,
                    recflag_int, status_int, recemp_chr, recdate_dat, type_int) values (?, '0000001', '0001', 30, 30, 0, 0, 1, 1, ?, ?, 1)", strEmp + "B", strEmp + "X", dtmRec);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipesumde (chargeno_chr, hjalririaid_chr, itemcatid_chr, tolfee_mny, sbsum_mny, loveheartacctsum_mny) values (?, '0000001', '0001', 100, 90, 10)", strEmp + "A");
                clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipesumde (chargeno_chr, hjalririaid_chr, itemcatid_chr, tolfee_mny, sbsum_mny, loveheartacctsum_mny) values (?, '0000001', '0001', 30, 30, 0)", strEmp + "B");
                clsParameterSqlTool.s_lngExecute("insert into t_opr_payment (chargeno_vchr, hjalririaid_chr, paytype_int, paysum_mny, refusum_mny) values (?, '0000001', 0, 50, 0)", strEmp + "A");
                clsParameterSqlTool.s_lngExecute("insert into t_opr_payment (chargeno_vchr, hjalririaid_chr, paytype_int, paysum_mny, refusum_mny) values (?, '0000001', 1, 40, 0)", strEmp + "A");
                clsParameterSqlTool.s_lngExecute("insert into t_opr_payment (chargeno_vchr, hjalririaid_chr, paytype_int, paysum_mny, refusum_mny) values (?, '0000001', 0, 30, 0)", strEmp + "B");

                jalmeDor.Opd.Charge.Rpt.Gui.Inf_clsSvc_ChargeReport_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Rpt.Gui.Inf_clsSvc_ChargeReport_Query>();
                DataTable dtRecipesumde, dtCheckOut, dtRecipeinv;
                objSvc.m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO("0391", "2001-03-17 00:00:00", "2001-03-17 23:59:59", strEmp, out dtRecipesumde, out dtCheckOut, out dtRecipeinv);
                Assert.NotNull(dtCheckOut);
                Assert.Equal("西药 100", string.Join(";", dtRecipesumde.Rows.Cast<DataRow>().Select(r => r["typename_vchr"] + " " + Convert.ToDecimal(r["tolfee"]).ToString("0"))));
                Assert.Equal("现金 50.00;银联POS 40.00;优惠金额 10.00", string.Join(";", dtCheckOut.Rows.Cast<DataRow>()
                    .Where(r => new[] { "现金", "银联POS", "优惠金额" }.Contains(r["paytype"].ToString())).Select(r => r["paytype"] + " " + r["totalmny"])));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_payment where chargeno_vchr in (?, ?)", strEmp + "A", strEmp + "B");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipesumde where chargeno_chr in (?, ?)", strEmp + "A", strEmp + "B");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_charge where chargeno_chr in (?, ?)", strEmp + "A", strEmp + "B");
            }
        }

        [Fact]
        public void DrugRatioReportCountsANursesBookingForTheDoctorOnce()
        {
            // 医生用药比例表 (291 clsCtl_DrugRatioForDoctors over Opd.Charge.Rpt.Svc m_lngGetOPChargeDoctor): a nurse books 50 of a drug
            // category on the ward for a patient of the doctor; the doctor's inpatient total and inpatient drug total are that 50.
            s_mthLoginAsAdmin();
            string strKey = DateTime.Now.Ticks.ToString().Substring(10, 5);
            string strDoctor = "T292D" + strKey, strNurse = "T292N" + strKey;
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, hjalririaid_chr, empno_chr, lastname_vchr, technicalrank_chr) values (?, '0000001', ?, '比例医生', '主治医师')", strDoctor, strDoctor);
                clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, hjalririaid_chr, empno_chr, lastname_vchr, technicalrank_chr) values (?, '0000001', ?, '比例护士', '护士')", strNurse, strNurse);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr) values (?, '0000001')", strDoctor);
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, status_int, pstatus_int, chargeactive_dat, creator_chr,
                    chargedoctorid_chr, doctorid_chr, doctor_vchr, calccateid_chr, invcateid_chr, totalmoney_dec) values (?, '0000001', ?, 1, 1, ?, ?, ?, ?, '比例医生', 'T292C', 'T292I', 50)",
                    strDoctor, strDoctor, new DateTime(2001, 3, 18, 10, 0, 0), strNurse, strNurse, strDoctor);

                jalmeDor.Opd.Charge.Rpt.Gui.Inf_clsDrugRatioForDoctorsSvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Rpt.Gui.Inf_clsDrugRatioForDoctorsSvc>();
                System.Collections.Generic.Dictionary<string, jalmeDor.Opd.ValueObject.clsDoctorMedChargeRatio> dicRatio;
                objSvc.m_lngGetOPChargeDoctor(out dicRatio, "2001-03-18 00:00:00", "2001-03-18 23:59:59", new System.Collections.Generic.List<string>(),
                    new System.Collections.Generic.List<string> { "T292C" }, new System.Collections.Generic.List<string> { strDoctor },
                    new System.Collections.Generic.List<string> { "T292I" }, "0000001");
                Assert.Equal("50 50", dicRatio[strDoctor].m_dclIPAllTotalMoney.ToString("0") + " " + dicRatio[strDoctor].m_dclIPMedTotalMoney.ToString("0"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where pchargeid_chr = ?", strDoctor);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strDoctor);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_employee where empid_chr in (?, ?)", strDoctor, strNurse);
            }
        }

        /// <summary>Runs p_mthAction while a timer closes the message boxes it opens, leaving p_frmKeep open. Returns how many it closed.</summary>
        internal static int s_intRunClosingMessageBoxes(Form p_frmKeep, Action p_mthAction)
        {
            int intClosed = 0;
            Timer tmr = new Timer { Interval = 300 };
            tmr.Tick += delegate
            {
                foreach (Form frmOpen in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (frmOpen.Visible && frmOpen != p_frmKeep)
                    {
                        intClosed++;
                        frmOpen.Close();
                    }
                }
            };
            tmr.Start();
            p_mthAction();
            tmr.Stop();
            return intClosed;
        }

        /// <summary>
        /// The discount dialog as the charge screen hands it over: the discount ways given opened, the calculator, and one
        /// self-paid charge line of 24 capsules at 0.50.
        /// </summary>
        private static frmOpBeforeReckon s_frmDiscountDialog(params int[] p_intOpenedWays)
        {
            frmOpBeforeReckon frm = new frmOpBeforeReckon(p_intOpenedWays.Select(i => new Mkt.Tool.ValueObject.clsDiscountWayVO { m_intID = i, m_strIsOpend = "1", m_strOpdUsed = "1", m_decUplimit = 10 }).ToList(), PatientID);
            System.Reflection.BindingFlags enmFlags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            typeof(frmOpBeforeReckon).GetField("objCalCharge", enmFlags).SetValue(frm, new OutPatientCharge());
            typeof(frmOpBeforeReckon).GetField("ChargeItemArr", enmFlags).SetValue(frm, new System.Collections.ArrayList { new jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO
                { ItemName = "阿莫西林胶囊", InvTypeID = "0001", CalcTypeID = "0001", ExecDeptID = "0000431", Qty = 24, Price = 0.5m, Scale = 100, SBTotal = 12 } });
            return frm;
        }

        [Fact]
        public void DiscountDialogOpensWithASingleDiscountWayOpened()
        {
            // 优惠结算 (289 frmOpBeforeReckon): the opened ways' panels are stacked with the card panel third, or after them when
            // fewer are opened; one opened way (the whole-order discount) still opens the dialog.
            s_mthLoginAsAdmin();
            using (frmOpBeforeReckon frm = s_frmDiscountDialog(3))
            {
                frm.Show();
                Assert.True(frm.Visible);
                Assert.Equal(1, s_objFind<DataGridView>(frm, g => g.Name == "dgInvoiceCat").Rows.Count);
            }
        }

        [Fact]
        public void DiscountDialogCountsARowsDiscountOnceWhenNextWasRefusedBefore()
        {
            // 优惠结算 (289 frmOpBeforeReckon): 下一步 is refused while the patient's share is negative; a row's discount enters the
            // discount total once, when 下一步 is accepted (12.00 with 10.00 self-paid: 2.00).
            s_mthLoginAsAdmin();
            using (frmOpBeforeReckon frm = s_frmDiscountDialog(3, 4))
            {
                frm.Show();
                DataGridView dgv = s_objFind<DataGridView>(frm, g => g.Name == "dgInvoiceCat");
                Button btnNext = s_objFind<Button>(frm, b => b.Name == "btnNext");
                s_intRunClosingMessageBoxes(frm, delegate
                {
                    dgv.Rows[0].Cells["colSelfJe"].Value = "-1";
                    btnNext.PerformClick();
                    btnNext.PerformClick();
                    dgv.Rows[0].Cells["colSelfJe"].Value = "10";
                    btnNext.PerformClick();
                });
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(2m, frm.m_decZKYHMny);
            }
        }

        [Fact]
        public void RefundRequestRejectedAfterTheLastRefreshIsNotConfirmed()
        {
            // 退费申请 (289 frmOpChargeReturnApply): 确定 reads the reviews afresh, so a review turned to rejected after the window last
            // refreshed keeps the refund from going on; the window says so and refreshes.
            s_mthLoginAsAdmin();
            string strKey = "R289" + DateTime.Now.Ticks.ToString().Substring(9, 8);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_invoicereturnapply (applyid_chr, hjalririaid_chr, invoiceno_vchr, needcomfirmtimes_int, havecomfirmtimes_int,
                operempid_chr, operdate_dat, totalmoney_mny) values (?, '0000001', ?, 1, 1, '0000001', ?, 25)", strKey, strKey, DateTime.Now);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_invoicereturncomfirm (applyid_chr, hjalririaid_chr, comfirmtimes_int, result_int, operempid_chr, operdate_dat) values (?, '0000001', 1, 1, '0000001', ?)", strKey, DateTime.Now);
            try
            {
                using (frmOpChargeReturnApply frm = new frmOpChargeReturnApply(strKey, 25))
                {
                    frm.Show();
                    Button btnOK = s_objFind<Button>(frm, b => b.Name == "btnOK");
                    Assert.True(btnOK.Enabled);
                    clsParameterSqlTool.s_lngExecute("update t_opr_invoicereturncomfirm set result_int = -1 where applyid_chr = ?", strKey);
                    Assert.Equal(1, s_intRunClosingMessageBoxes(frm, btnOK.PerformClick));
                    Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                    Assert.False(btnOK.Enabled);
                }
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_invoicereturncomfirm where applyid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_invoicereturnapply where applyid_chr = ?", strKey);
            }
        }
}
}
