using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the outside platforms: the WeChat web site's registration and payment (355 over 363 WcfBiz and
    /// svc/Valrilor.WebInvoking.Svc) and the platform screens' local jobs.
    /// </summary>
    [Collection("GlobalLogin")]
    public class PlatformJobTests
    {
        [Fact]
        public void WebRegistrationOffersAPlanUntilItsNumbersAreTakenAndARefundFreesOne()
        {
            // The site's time slots and 约满 state come from the plan's maximum and the numbers its registrations hold.
            string strPlanID = "W38" + DateTime.Now.Ticks.ToString().Substring(8, 9);
            DateTime dtmDate = new DateTime(2030, 3, 4);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, starttime_chr, endtime_chr,
                opdcotor_chr, opdept_chr, registertypeid_chr, maxdiagtimes_int, status_int) values (?, '0000001', to_date('2030-03-04', 'yyyy-mm-dd'), ?, '08:00', '08:30', '0000001', '0000201', '0001', 2, 1)",
                strPlanID, strPlanID);
            try
            {
                WcfBiz.clsCtl_Registration objCtl = new WcfBiz.clsCtl_Registration("0000001");
                List<clsOPDoctorPlan_VO> lstPlan = objCtl.m_lngGetDoctorPlan("0000001", dtmDate, strPlanID);
                Assert.Single(lstPlan);
                Assert.Equal(1, lstPlan[0].m_intAllowAppoint);
                Assert.Equal(6.0, objCtl.m_lngGetRegChargeByDept_NoPayTypeId("0000001", "", strPlanID, "0000001", "0000201").Sum(x => x.m_dblPAYMENT_MNY * x.m_fltDISCOUNT_DEC));

                for (int i = 1; i <= 2; i++)
                {
                    clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patientregister (registerid_chr, hjalririaid_chr, diagdoctor_chr, planperiod_chr, bespeakdate_dat, seqid_chr, flag_int)
                        values (?, '0000001', '0000001', ?, to_date('2030-03-04', 'yyyy-mm-dd'), ?, 2)", strPlanID + i, strPlanID, i.ToString());
                }
                List<string> lstTaken = new List<string>();
                objCtl.m_lngGetDocReserveNo(dtmDate, strPlanID, "0000001", ref lstTaken);
                Assert.Equal(new[] { "1", "2" }, lstTaken.OrderBy(x => x).ToArray());

                clsParameterSqlTool.s_lngExecute("update t_opr_patientregister set flag_int = 3 where registerid_chr = ?", strPlanID + "2");
                objCtl.m_lngGetDocReserveNo(dtmDate, strPlanID, "0000001", ref lstTaken);
                Assert.Equal(new[] { "1" }, lstTaken.ToArray());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patientregister where planperiod_chr = ?", strPlanID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_opdoctorplan where opdrplanid_chr = ?", strPlanID);
            }
        }

        [Fact]
        public void WebRefundNeedsAnEmployeeHoldingTheRefundRoleAndAPaidOrder()
        {
            // Pay/WxRefund asks the operator's number and password, the 微信退款 role, and an order paid on the site before it asks WeChat Pay.
            WcfBiz.clsCtl_Common objCommon = new WcfBiz.clsCtl_Common("0000001");
            string strHjalririaID = "", strEmpID = "x";
            objCommon.m_lngGetEmployeeInfo("admin", "wrong", ref strHjalririaID, ref strEmpID);
            Assert.Equal("", strEmpID);
            objCommon.m_lngGetEmployeeInfo("admin", "123", ref strHjalririaID, ref strEmpID);
            Assert.Equal("0000001", strEmpID);
            bool blnAllowed = false;
            objCommon.m_lngVerifyEmpAuth(strEmpID, "0000001", ref blnAllowed);
            Assert.True(blnAllowed);
            objCommon.m_lngVerifyEmpAuth("W38NOROLE", "0000001", ref blnAllowed);
            Assert.False(blnAllowed);

            string strOrderNo = "W38" + DateTime.Now.Ticks;
            System.Data.DataTable dtbOrder = null;
            objCommon.m_lngGetOrderInfo(strOrderNo, "0000001", ref dtbOrder);
            Assert.Equal(0, dtbOrder.Rows.Count);
            clsParameterSqlTool.s_lngExecute("insert into t_web_orderinfo (orderno_vchr, hjalririaid_vchr, paystatus_int, paymoney_dec) values (?, '0000001', 2, 6)", strOrderNo);
            try
            {
                objCommon.m_lngGetOrderInfo(strOrderNo, "0000001", ref dtbOrder);
                Assert.Equal("2", dtbOrder.Rows[0]["paystatus_int"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_orderinfo where orderno_vchr = ?", strOrderNo);
            }
        }

        [Fact]
        public void PhysioTechDevicesAreListedByTheirNameAndModelWithTheirBindings()
        {
            // 理疗设备绑定管理 (2501) lists the devices whose name and model contain the typed text; a double click shows the bound probes.
            global::Valrilor.PhysioTech.Gui.Inf_PhysioTech_Query_Svc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Valrilor.PhysioTech.Gui.Inf_PhysioTech_Query_Svc>();
            System.Data.DataTable dtbDevice;
            objSvc.m_lngPhysioTechList("0000001", "电疗", "UT", out dtbDevice);
            Assert.Contains("PT001", dtbDevice.Rows.Cast<DataRow>().Select(r => r["physiotechid_chr"].ToString()));
            Assert.Equal("门诊内科", dtbDevice.Rows.Cast<DataRow>().First(r => r["physiotechid_chr"].ToString() == "PT001")["deptname_vchr"].ToString());
            objSvc.m_lngPhysioTechList("0000001", "电疗", "XX-9", out dtbDevice);
            Assert.DoesNotContain("PT001", dtbDevice.Rows.Cast<DataRow>().Select(r => r["physiotechid_chr"].ToString()));
            System.Data.DataTable dtbBind;
            objSvc.m_lngGetPhysioTechInfo("0000001", "PT001", out dtbBind);
            Assert.Contains("PB-01", dtbBind.Rows.Cast<DataRow>().Select(r => r["deviceid_chr"].ToString()));
        }

        [Fact]
        public void AnInvoiceStaysUnreportedUntilThePlatformAcceptsIt()
        {
            // 发票信息上报 (2510) lists the day's invoices not yet accepted by the platform with their charge lines; an accepted one is queued
            // as a QDMYY message and leaves the list.
            string strSeqID = "W38" + DateTime.Now.Ticks.ToString().Substring(6, 12);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipeinv (hjalririaid_chr, invoiceno_vchr, seqid_chr, invdate_dat, totalsum_mny, status_int, patientname_chr)
                values ('0000001', ?, ?, to_date('2030-05-05 10:00:00', 'yyyy-mm-dd hh24:mi:ss'), 6, 1, '上报测试')", strSeqID, strSeqID);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipeinvde (hjalririaid_chr, itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr) values ('0000001', '0001', 6, ?, ?)", strSeqID, strSeqID);
            try
            {
                jalmeDor.Valrilor.SymeRex.Gui.clsDcl_InvoiceReport objDcl = new jalmeDor.Valrilor.SymeRex.Gui.clsDcl_InvoiceReport();
                System.Collections.Generic.List<jalmeDor.Valrilor.SymeRex.ValueObject.clsQindDaoOutPatientInvoice_VO> lstInvoice;
                objDcl.m_lngGetInvoiceReportNotUpdate("2030-05-05 00:00:00", "2030-05-05 23:59:59", "0000001", out lstInvoice);
                Assert.Equal("6.00", lstInvoice.Single(x => x.seqid == strSeqID).amt);
                DataTable dtbCost, dtbPayType;
                objDcl.m_lngGetInvoiceDetail(strSeqID, "0000001", out dtbCost, out dtbPayType);
                Assert.Equal("6.00", dtbCost.Rows.Cast<DataRow>().Single()["mer_total"].ToString());

                objDcl.AddMsg_SynchroTransmitter("0000001", strSeqID);
                objDcl.m_lngGetInvoiceReportNotUpdate("2030-05-05 00:00:00", "2030-05-05 23:59:59", "0000001", out lstInvoice);
                Assert.DoesNotContain(lstInvoice, x => x.seqid == strSeqID);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_mid_msg where msgtype_chr = 'QDMYY' and msgvalue_vchr = ?", strSeqID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinvde where seqid_chr = ?", strSeqID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where seqid_chr = ?", strSeqID);
            }
        }

        [Fact]
        public void WebAccountLogsInWithItsPasswordAndCountsFailedTries()
        {
            // Account/AjaxLogin: the phone's account and the page's password digest give the account id; a wrong password is refused and counted.
            string strPhone = "138" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            clsParameterSqlTool.s_lngExecute("insert into t_web_userbindinfo (phone_vchr, password_vchr, accountid_vchr) values (?, '1234', ?)", strPhone, "A" + strPhone);
            try
            {
                WcfBiz.clsCtl_Account objAccount = new WcfBiz.clsCtl_Account();
                string strMessage, strAccountID;
                objAccount.m_lngWXLogin(strPhone, "9999", out strMessage, out strAccountID);
                Assert.Equal("", strAccountID);
                Assert.Equal("密码错误", strMessage);
                objAccount.m_lngUpdateLoginStatus(strPhone, "9999", false, "", "");
                Assert.Equal(1, objAccount.m_lngWXLogin(strPhone, "1234", out strMessage, out strAccountID));
                Assert.Equal("A" + strPhone, strAccountID);
                DataTable dtbAccount;
                clsParameterSqlTool.s_lngQuery("select loginfailed_int from t_web_userbindinfo where phone_vchr = ?", out dtbAccount, strPhone);
                Assert.Equal("1", dtbAccount.Rows[0][0].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindinfo where phone_vchr = ?", strPhone);
            }
        }

        [Fact]
        public void AnOutpatientInvoiceIsSentToTheEInvoicePlatformAtItsAddressAndTheFailureReported()
        {
            // 补开电子发票: the paper invoice's charge, payments and patient go to the platform address of setting DZPJ.URL (this
            // machine, where nothing answers); the failure comes back and nothing is recorded as issued.
            s_mthLoginAsAdmin();
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat) values (?, '0000001', '电票测试', '男', to_date('1980-01-01', 'yyyy-mm-dd'))", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipeinv (hjalririaid_chr, invoiceno_vchr, seqid_chr, invdate_dat, totalsum_mny, sbsum_mny, acctsum_mny, status_int, patientid_chr, opremp_chr, paytype_int)
                values ('0000001', ?, ?, sysdate, 6, 6, 0, 1, ?, '0000001', 0)", strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipeinvde (hjalririaid_chr, itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr) values ('0000001', '0001', 6, ?, ?)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipesumde (hjalririaid_chr, itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, chargeno_chr) values ('0000001', '0001', 6, ?, ?, ?)", strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_payment (hjalririaid_chr, chargeno_vchr, paytype_int, paysum_mny, refusum_mny) values ('0000001', ?, 0, 6, 0)", strKey);
            try
            {
                string strMessage;
                Assert.Null(new jalmeDor.Valrilor.ElectronicInvoice.ElectronicInvoiceProvider().CreateEFapiao(1, strKey, 1, out strMessage));
                Assert.Contains("ConnectFailure", strMessage);
                DataTable dtbIssued;
                clsParameterSqlTool.s_lngQuery("select 1 from t_opr_eleinvoice where invoiceno_vchr = ?", out dtbIssued, strKey);
                Assert.Equal(0, dtbIssued.Rows.Count);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_payment where chargeno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipesumde where seqid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinvde where seqid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where seqid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientcardid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }

        [Fact]
        public void AWebAccountCollectsADoctorOnceAndDropsIt()
        {
            // 预约挂号 shows a doctor as collected (isC) for the account; collecting twice keeps one record, dropping it clears the mark.
            string strAccount = "W38" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            WcfBiz.clsCtl_Personal objPersonal = new WcfBiz.clsCtl_Personal(strAccount);
            try
            {
                objPersonal.m_lngSaveMyCollect("0000001", "0000001");
                objPersonal.m_lngSaveMyCollect("0000001", "0000001");
                DataTable dtbCollect;
                clsParameterSqlTool.s_lngQuery("select id_vchr from t_web_mycollectdoctor where phone_vchr = ?", out dtbCollect, strAccount);
                Assert.Equal(1, dtbCollect.Rows.Count);
                bool blnCollected;
                objPersonal.m_lngCheckMyCollect("0000001", "0000001", out blnCollected);
                Assert.True(blnCollected);
                objPersonal.m_lngDelMyCollectDR(dtbCollect.Rows[0]["id_vchr"].ToString());
                objPersonal.m_lngCheckMyCollect("0000001", "0000001", out blnCollected);
                Assert.False(blnCollected);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_mycollectdoctor where phone_vchr = ?", strAccount);
            }
        }

        [Fact]
        public void AWebRegistrationPaidByTheSitesPrepaidCardTakesItsNumberOnce()
        {
            // Pay/AjaxPayForRegister (flag card): the pay password opens the card, the fee is taken from its balance, the number is
            // registered under the web employee and the order recorded paid; the same number is refused afterwards.
            string strKey = "W9" + DateTime.Now.Ticks.ToString().Substring(8, 8);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, paytypeid_chr) values (?, '0000001', '网上挂号', '女', '0001')", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, starttime_chr, endtime_chr,
                opdcotor_chr, opdept_chr, registertypeid_chr, maxdiagtimes_int, status_int) values (?, '0000001', to_date('2030-03-05', 'yyyy-mm-dd'), ?, '08:00', '09:00', '0000001', '0000201', '0001', 4, 1)",
                strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, virtualpersonalid_vchr, paypwd_vchr)
                values (?, ?, '0000001', ?, '2251022057731868917119086224872421513662')", strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_usermoney (id_vchr, userid_vchr, virtualpersonalid_vchr, hjalririaid_vchr, denomination_dec, remainder_dec, status_int)
                values (?, ?, ?, '0000001', 20, 20, 1)", strKey, strKey, strKey);
            try
            {
                WcfBiz.clsCtl_VirtualPatient objVP = new WcfBiz.clsCtl_VirtualPatient(strKey);
                int intPoints; decimal decPointMoney, decCouponMoney, decPay, decEarned, decBalance;
                objVP.m_lngCalPayMoneyReg(strKey, "0000001", 6, "", false, out intPoints, out decPointMoney, out decCouponMoney, out decPay, out decEarned);
                Assert.Equal(6m, decPay);
                Assert.False(objVP.m_blnCheckMoneyCardPwd("0000001", strKey + "-" + strKey + "-000000", out decBalance));
                Assert.True(objVP.m_blnCheckMoneyCardPwd("0000001", strKey + "-" + strKey + "-123456", out decBalance));
                Assert.Equal(20m, decBalance);

                WcfBiz.clsCtl_Registration objReg = new WcfBiz.clsCtl_Registration("0000001");
                string strRegisterID = "";
                Assert.Equal(1, objReg.m_lngRegCharge(strKey, strKey, strKey, strKey, 2, 6, 6, "4", "", "", 0, 0, 0, strKey + "-" + strKey, 6, strKey, ref strRegisterID, 0, true, "", "", "0"));
                DataTable dtbResult;
                clsParameterSqlTool.s_lngQuery(@"select r.seqid_chr, r.registeremp_chr, (select sum(d.payment_mny) from t_opr_patientregdetail d where d.registerid_chr = r.registerid_chr) as fee,
                    (select o.paystatus_int from t_web_orderinfo o where o.orderno_vchr = ?) as paystatus, (select u.denomination_dec from t_web_usermoney u where u.id_vchr = ?) as balance
                    from t_opr_patientregister r where r.registerid_chr = ?", out dtbResult, strKey, strKey, strRegisterID);
                DataRow dr = dtbResult.Rows[0];
                Assert.Equal("2 0000001 6 2 14", string.Join(" ", dr["seqid_chr"], dr["registeremp_chr"], Convert.ToDecimal(dr["fee"]).ToString("0"),
                    dr["paystatus"], Convert.ToDecimal(dr["balance"]).ToString("0")));
                Assert.Equal(-1, objReg.m_lngRegCharge(strKey, strKey, strKey, strKey, 2, 6, 6, "4", "", "", 0, 0, 0, "", 0, strKey + "B", ref strRegisterID, 0, true, "", "", "0"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patientregdetail where registerid_chr in (select registerid_chr from t_opr_patientregister where patientid_chr = ?)", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patientregister where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_orderinfo where userid_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_usermoney where id_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_opdoctorplan where opdrplanid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientcardid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }

        [Fact]
        public void AWebRegistrationIsCancelledOnceAsTheWebRegistrarAndIsThenSeenAsCancelled()
        {
            // Pay/AjaxCancelRegisterAndRefund (without a WeChat transaction): the registration's order is found by its register id, it has no
            // recipe, the 微信挂号员 cancels it (a flag 3 record as the counter's 退号 writes), and its number then counts one return.
            string strKey = "W8" + DateTime.Now.Ticks.ToString().Substring(8, 8);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, paytypeid_chr) values (?, '0000001', '网上退号', '男', '0001')", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, starttime_chr, endtime_chr,
                opdcotor_chr, opdept_chr, registertypeid_chr, maxdiagtimes_int, status_int) values (?, '0000001', to_date('2030-03-06', 'yyyy-mm-dd'), ?, '08:00', '09:00', '0000001', '0000201', '0001', 4, 1)",
                strKey, strKey);
            try
            {
                WcfBiz.clsCtl_Registration objReg = new WcfBiz.clsCtl_Registration("0000001");
                string strRegisterID = "", strEmpID = "", strMessage = "";
                Assert.Equal(1, objReg.m_lngRegCharge(strKey, strKey, strKey, strKey, 1, 6, 6, "3", "", "", 6, 0, 0, "", 0, strKey, ref strRegisterID, 0, true, "", "", "0"));
                objReg.m_lngGetEmpIDByRole("微信挂号员", ref strEmpID);
                Assert.Equal("0000001", strEmpID);
                DataTable dtbOrder = null;
                objReg.m_lngGetRegisterOrderInfoByHjalririaID(strRegisterID, ref dtbOrder);
                DataRow drOrder = dtbOrder.Rows.Cast<DataRow>().Single();
                Assert.Equal(strKey + " 2 网上退号 " + strKey, drOrder["orderno_vchr"] + " " + drOrder["paystatus_int"] + " " + drOrder["patientname"] + " " + drOrder["patientcardid_chr"]);
                int intReturned = 0, intRestored = 0;
                bool blnCannotCancel = true;
                objReg.m_lngCheckRegister(strRegisterID, ref blnCannotCancel, ref strMessage);
                Assert.False(blnCannotCancel);
                Assert.True(objReg.m_lngCancelReg(strRegisterID, strEmpID, DateTime.Now.ToShortDateString(), ref strMessage) > 0);
                objReg.m_mthGetTimesByRegitsterNO(drOrder["registerno_chr"].ToString(), strKey, ref intReturned, ref intRestored);
                Assert.Equal(1, intReturned);
                DataTable dtbReturn;
                clsParameterSqlTool.s_lngQuery("select returnemp_chr from t_opr_patientregister where registerid_chr = ? and flag_int = 3", out dtbReturn, strMessage);
                Assert.Equal("0000001", dtbReturn.Rows[0]["returnemp_chr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patientregdetail where registerid_chr in (select registerid_chr from t_opr_patientregister where patientid_chr = ?)", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_waitdiaglist where registerid_chr in (select registerid_chr from t_opr_patientregister where patientid_chr = ?)", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patientregister where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_orderinfo where userid_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_opdoctorplan where opdrplanid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientcardid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }

        [Fact]
        public void AWebAccountAddsItsPatientsChangesThemAndRemovesOne()
        {
            // 个人中心 (PatientManager/AjaxAddPatient, AjaxEditPatient, AjaxSaveDefaultPatient, AjaxDelPatient): a patient added with a phone
            // gets that phone as card; the same phone is then seen as bound; a patient without phone gets a new card; the changed
            // details read back; the new default takes over; a removed patient leaves the list.
            string strAccount = "W38" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            string strPhone = "139" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            WcfBiz.clsCtl_PatientManager objManager = new WcfBiz.clsCtl_PatientManager(strAccount);
            string strOwnVp, strCard = "", strChildVp;
            try
            {
                Assert.Equal(1, objManager.m_lngAddPatientWithPhone("王网八", "男", "1980-01-15", "", strPhone, 1, "0000001", out strOwnVp, ""));
                bool blnBinded;
                objManager.m_lngIsBinded(strPhone, out blnBinded);
                Assert.True(blnBinded);
                Assert.Equal(1, objManager.m_lngAddPatientWithoutPhone("王小八", "女", "2015-06-01", "", 0, "0000001", out strCard, out strChildVp));
                Assert.Equal(1, objManager.m_lngSavePatient(strCard, "王小八", "女", "2015-07-02", "深圳市", "0000001"));
                Assert.Equal(1, objManager.m_lngSaveDefaultPatient(strChildVp, 1));
                DataTable dtbList;
                objManager.m_lngGetBindPatientList(out dtbList);
                Assert.Equal(new[] { strChildVp + ":1", strOwnVp + ":0" }, dtbList.Rows.Cast<DataRow>().Select(r => r["virtualpersonalid_vchr"] + ":" + r["isdefault"]).ToArray());
                DataTable dtbChild;
                objManager.m_lngGetPatientByCardId(strCard, "0000001", out dtbChild);
                Assert.Equal("2015-07-02 深圳市", Convert.ToDateTime(dtbChild.Rows[0]["birth_dat"]).ToString("yyyy-MM-dd") + " " + dtbChild.Rows[0]["homeaddress_vchr"]);
                objManager.m_lngDelPatient(strChildVp);
                objManager.m_lngGetBindPatientList(out dtbList);
                Assert.Equal(strOwnVp, dtbList.Rows.Cast<DataRow>().Single()["virtualpersonalid_vchr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute(@"delete from t_bse_patient where patientid_chr in (select c.patientid_chr from t_bse_patientcard c
                    where c.patientcardid_chr in (?, ?) and c.hjalririaid_chr = '0000001')", strPhone, strCard);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientcardid_chr in (?, ?)", strPhone, strCard);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strAccount);
            }
        }

        [Fact]
        public void ACounterSoldCardIsChargedOnceToTheDefaultPatientAndShowsInTheAccount()
        {
            // Recharge/AjaxBindRecharge then Personal/AjaxLoadAccount: the sold card (moneystatus 0) is charged to the account's patient holding
            // a card at its hospital and is then seen as charged (the page refuses it again), and the balance and the + record show in the account.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            string strVpId = "9" + DateTime.Now.Ticks.ToString().Substring(9, 8);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, name_vchr, virtualpersonalid_vchr, isdefault)
                values (?, ?, '0000001', '充值人', ?, 1)", strKey, strKey, strVpId);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_usermoney (id_vchr, moneyid_vchr, hjalririaid_vchr, denomination_dec, remainder_dec, status_int, moneystatus_int)
                values (?, 'M0001', '0000001', 100, 100, 1, 0)", strKey);
            try
            {
                WcfBiz.clsCtl_Recharge objRecharge = new WcfBiz.clsCtl_Recharge(strKey);
                Assert.Equal(1, objRecharge.m_lngBindRecharge(strKey, strKey, "0000001"));
                DataTable dtbCard;
                objRecharge.m_lngGetRechargeCard(strKey, out dtbCard);
                Assert.Equal("1", dtbCard.Rows[0]["moneystatus_int"].ToString());
                WcfBiz.clsCtl_Personal objPersonal = new WcfBiz.clsCtl_Personal(strKey);
                decimal decTotal;
                string strName;
                objPersonal.m_lngGetVPatientDenominationAndName(strVpId, out decTotal, out strName);
                Assert.Equal(100m, decTotal);
                DataTable dtbRecord;
                objPersonal.m_lngGetVPMoneyCardRecordNextPage(strVpId, "0000001", 0, 10, out dtbRecord);
                Assert.Equal("1 100", dtbRecord.Rows.Cast<DataRow>().Single()["type_int"] + " " + dtbRecord.Rows[0]["amount_dec"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_usermoney where id_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
            }
        }

        [Fact]
        public void ADailyPointsTaskCountsTodaysTryAndAddsItsPoints()
        {
            // Points/AjaxTryDoTheTask: each done task is counted for the day (the page compares that count with the limit) and its points are added to the
            // patient's points at the hospital, which 个人中心's points page sums.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_pointtasks (id_vchr, hjalririaid_vchr, taskname_vchr, pointcount_dec, tasktype_int, countlimit, isexpire_int, isdeleted)
                values (?, '0000001', '签到', 5, 3, 1, 1, 0)", strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, name_vchr, virtualpersonalid_vchr, isdefault)
                values (?, ?, '0000001', '积分人', ?, 1)", strKey, strKey, strKey);
            try
            {
                WcfBiz.clsCtl_Personal objPersonal = new WcfBiz.clsCtl_Personal(strKey);
                int intGot, intPoints;
                objPersonal.m_lngGetPointsTaskGotCountById(strKey, strKey, "0000001", out intGot);
                Assert.Equal(0, intGot);
                Assert.Equal(1, objPersonal.m_lngTrytoDoTheTask(strKey, strKey, "0000001"));
                objPersonal.m_lngTrytoDoTheTask(strKey, strKey, "0000001");
                objPersonal.m_lngGetPointsTaskGotCountById(strKey, strKey, "0000001", out intGot);
                Assert.Equal(2, intGot);
                string strName;
                objPersonal.m_lngGetVPatentPointsSumAndName(strKey, out intPoints, out strName, "0000001");
                Assert.Equal("10 积分人", intPoints + " " + strName);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_usertaskrecords where taskid_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_vpuseraccount where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_pointtasks where id_vchr = ?", strKey);
            }
        }

        [Fact]
        public void ANucleicAcidSampleIsKeptChangedCountedForItsSamplerAndDeleted()
        {
            // 核酸检测 (210): the sampled person taken from the platform is kept under its barcode and read back; a change (UCEditSampleInfo's
            // save) is to be reported again; the sampler's count leaves out a deleted sample; a platform setting saved again replaces its value.
            s_mthLoginAsAdmin();
            string strBarcode = "NA" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            string strEmpId = strBarcode.Substring(3);
            var objVo = new global::Valrilor.NucleicAcidReport.Vo.SampleGetResponse_Vo { sampleBarcode = strBarcode, personName = "核酸甲", gender = "男", age = "40",
                identityNumber = "440101198001150031", sampleDate = "2026-12-15 08:00:00", sampleLocationUnit = "门诊" };
            var objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.NucleicAcidReport.Gui.Inf_NucleicAcidUpdateSvc>();
            var objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.NucleicAcidReport.Gui.Inf_NucleicAcidQuerySvc>();
            var lstVo = new List<global::Valrilor.NucleicAcidReport.Vo.SampleGetResponse_Vo> { objVo };
            try
            {
                Assert.Equal(1, objSvc.SaveYueSampleInfo(lstVo, new global::Valrilor.NucleicAcidReport.Vo.YueSampleResult(), strEmpId, "0000001"));
                objSvc.SaveReportUploadStatus_Yue(strBarcode, "0000001", 1);
                var objNew = new global::Valrilor.NucleicAcidReport.Vo.SampleGetResponse_Vo { sampleBarcode = strBarcode, personName = "核酸乙", gender = "女", age = "41",
                    identityNumber = objVo.identityNumber, sampleDate = objVo.sampleDate };
                objSvc.ModifySampleinfo(objVo, objNew, "0000001");
                DataTable dtbSample;
                new jalmeDor.Valrilor.NucleicAcidReport.Gui.clsDcl_AcidReport().m_lngGetYueSampleResultData(strBarcode, out dtbSample);
                Assert.Equal("核酸乙 女 0", dtbSample.Rows[0]["personname"] + " " + dtbSample.Rows[0]["gender"] + " " + dtbSample.Rows[0]["upload_int"]);
                int intCount;
                objQuery.QuerySampleCountByEmpID(strEmpId, "0000001", out intCount);
                Assert.Equal(1, intCount);
                objSvc.DeleteSampleinfo(lstVo, "0000001");
                objQuery.QuerySampleCountByEmpID(strEmpId, "0000001", out intCount);
                Assert.Equal(0, intCount);
                DataTable dtbConfig = new DataTable();
                dtbConfig.Columns.Add("code_vchr");
                dtbConfig.Columns.Add("value_vchr");
                dtbConfig.Rows.Add(strBarcode, "1");
                objSvc.SaveSysConfigData("NUCLEICACID", "0000001", dtbConfig);
                dtbConfig.Rows[0]["value_vchr"] = "2";
                objSvc.SaveSysConfigData("NUCLEICACID", "0000001", dtbConfig);
                objSvc.QuerySysConfig("NUCLEICACID", "0000001", out dtbConfig);
                Assert.Equal("2", dtbConfig.Rows.Cast<DataRow>().Single(r => r["code_vchr"].ToString() == strBarcode)["value_vchr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_sys_config where type_vchr = 'NUCLEICACID' and code_vchr = ?", strBarcode);
                clsParameterSqlTool.s_lngExecute("delete from t_nucleicacid_sample where samplebarcode = ?", strBarcode);
            }
        }

        [Fact]
        public void GlucoseValuesSentByThePlatformAreKeptPerStayAndReadBackInTimeOrder()
        {
            // 血糖接口 (204): sendGluInfo stores the values (a resent one replaces its value), m_lngGetGluInfo gives them to frmShowValue in time
            // order; a query without its start time is refused.
            string strRegisterId = "G" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            var objService = new jalmeDor.Valrilor.BloodSugarInterface.Ctl.clsCtl_BloodSugarService { stHjalririaId = "0000001" };
            string strRow = "<row><registerId>" + strRegisterId + "</registerId><measureTime>{0}</measureTime><timeType>{1}</timeType><value>{2}</value></row>";
            try
            {
                string strOut = objService.m_mthCallService("<req>" + string.Format(strRow, "2026-12-15 11:00:00", "午餐前", "6.1")
                    + string.Format(strRow, "2026-12-15 07:00:00", "早餐前", "5.2") + "</req>", "sendGluInfo");
                Assert.Contains("<resultCode>1</resultCode>", strOut);
                objService.m_mthCallService("<req>" + string.Format(strRow, "2026-12-15 07:00:00", "早餐前", "5.4") + "</req>", "sendGluInfo");
                DataTable dtbGlu;
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.BloodSugarInterface.Ctl.Inf_clsBloodSugarService>()
                    .m_lngGetGluInfo("0000001", strRegisterId, out dtbGlu);
                Assert.Equal(new[] { "早餐前 5.4", "午餐前 6.1" }, dtbGlu.Rows.Cast<DataRow>().Select(r => r["timeType"] + " " + r["value"]).ToArray());
                Assert.Contains("入参不能为空", objService.m_mthCallService("", "getLeavePatient"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bih_gluinfo where registerid_chr = ?", strRegisterId);
            }
        }

        [Fact]
        public void AnEInvoicePayTypeCodeIsAddedThenChangedInPlace()
        {
            // 电子票据对照 (206 clsDcl_Common.SavePayType/GetPayType): a pay type's platform channel is added, then saved again with another code
            // in place of the first.
            s_mthLoginAsAdmin();
            string strPayType = "E" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            var objDcl = new jalmeDor.Valrilor.ElectronicInvoice.Viewer.clsDcl_Common();
            DataTable dtbInput = new DataTable();
            dtbInput.Columns.Add("paytypeid_vchr");
            dtbInput.Columns.Add("ebillcode_chr");
            dtbInput.Columns.Add("ebillname_chr");
            try
            {
                dtbInput.Rows.Add(strPayType, "02", "银行卡");
                Assert.Equal(1, objDcl.SavePayType(dtbInput));
                dtbInput.Rows[0]["ebillcode_chr"] = "04";
                objDcl.SavePayType(dtbInput);
                DataTable dtbPayType;
                objDcl.GetPayType(out dtbPayType);
                Assert.Equal("04", dtbPayType.Rows.Cast<DataRow>().Single(r => r["paytypeid_vchr"].ToString() == strPayType)["ebillcode_chr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ele_paytype where paytypeid_vchr = ?", strPayType);
            }
        }

        [Fact]
        public void TheFollowUpPlatformGetsTheStaffHoldingARole()
        {
            // 随访WebService (207 getMedicalStaffRole): the staff holding the asked role, with the role's name.
            string strRole = "F" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            clsParameterSqlTool.s_lngExecute("insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr) values (?, '0000001', '随访员')", strRole);
            clsParameterSqlTool.s_lngExecute("insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr) values (?, '0000001', '0000001', ?)", strRole, strRole);
            try
            {
                DataTable dtbStaff;
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.FollowUpWebService.Ctl.Inf_clsFollowUpWebService>()
                    .m_lngEmpRoleInfo(strRole, "0000001", out dtbStaff);
                Assert.Equal("随访员 admin", dtbStaff.Rows.Cast<DataRow>().Single()["rolename_vchr"] + " " + dtbStaff.Rows[0]["empno_chr"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_sys_emprolemap where mapid_chr = ?", strRole);
                clsParameterSqlTool.s_lngExecute("delete from t_sys_role where roleid_chr = ?", strRole);
            }
        }

        [Fact]
        public void ACardBoughtOnTheSiteIsOrderedUnpaidOnlyForAPatientOfItsHospital()
        {
            // Pay/AjaxWxPayForBuyRecharge: the order is kept unpaid at the card's price before WeChat Pay is asked (whose stand-in refuses);
            // a patient with no card at the card's hospital gets no order (-2).
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, name_vchr, virtualpersonalid_vchr, isdefault)
                values (?, ?, '0000001', '买卡人', ?, 1)", strKey, strKey, strKey);
            try
            {
                WcfBiz.clsCtl_Recharge objRecharge = new WcfBiz.clsCtl_Recharge(strKey);
                Assert.Equal(-2, objRecharge.m_lngSaveMoneyCardOrder(strKey, "M0001", "0000002", strKey));
                objRecharge.m_lngSaveMoneyCardOrder(strKey, "M0001", "0000001", strKey);
                DataTable dtbOrder;
                objRecharge.m_lngGetBuyMoneyCardOrderInfo(strKey, strKey, "M0001", "0000001", out dtbOrder);
                Assert.Equal("100.00 0", dtbOrder.Rows.Cast<DataRow>().Single()["paymoney_dec"] + " " + dtbOrder.Rows[0]["paystatus_int"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_orderinfo where orderno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
            }
        }

        [Fact]
        public void ABoughtCardIsRecordedOnceWhenWeChatPayNotifiesItsOrderPaidAndItsNoticeReadsItBack()
        {
            // Pay/ResultNotify, a paid type-2 order: the order is marked paid, the card it bought is charged to its patient and counted in the
            // account's total, and the notice reads them back; a second notice of the same order records nothing (below 1).
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            string strVpId = "9" + strKey.Substring(3);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, name_vchr, virtualpersonalid_vchr, isdefault)
                values (?, ?, '0000001', '买卡人', ?, 1)", strKey, strKey, strVpId);
            try
            {
                WcfBiz.clsCtl_Recharge objRecharge = new WcfBiz.clsCtl_Recharge(strKey);
                objRecharge.m_lngSaveMoneyCardOrder(strVpId, "M0001", "0000001", strKey);
                Assert.True(objRecharge.m_lngUpdateMoneyCardOrder(strKey, strVpId, "0000001", "M0001", 2, "TX" + strKey, strKey + "-0000001", "100.00", "OPENID") > 0);
                Assert.True(objRecharge.m_lngUpdateMoneyCardOrder(strKey, strVpId, "0000001", "M0001", 2, "TX" + strKey, strKey + "-0000001", "100.00", "OPENID") < 1);
                DataTable dtbBill = null;
                new WcfBiz.clsCtl_Common("").m_lngGetBuyCardInfo(strKey, "0000001", ref dtbBill);
                DataRow drBill = dtbBill.Rows.Cast<DataRow>().Single();
                Assert.Equal(strKey + " 买卡人 100.00 100.00", drBill["usermoneyid_vchr"] + " " + drBill["name_vchr"] + " " + drBill["denomination_dec"] + " " + drBill["totalaccount_dec"]);
                Assert.False(string.IsNullOrEmpty(drBill["hjalriria_name_chr"].ToString() + drBill["buytime_dat"]));
                // Recharge/WxPayResult: the patient's balance now holds the card.
                decimal decTotal;
                string strName;
                new WcfBiz.clsCtl_Personal(strKey).m_lngGetVPatientDenominationAndName(strVpId, out decTotal, out strName);
                Assert.Equal("买卡人 100.00", strName + " " + decTotal);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_useraccount where userid_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_usermoney where id_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_orderinfo where orderno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
            }
        }

        [Fact]
        public void ACouponIsTakenWhileInStockAndShowsAmongThePatientsCoupons()
        {
            // Coupon/AjaxLoadHjalririaCouponList, AjaxFreeGetCoupon and Personal/AjaxLoadMyCoupon: the offered coupon once taken counts as got (the page
            // refuses a second), a coupon out of stock is neither offered nor given, and the patient's coupons list it until it is deleted.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_coupon (id_vchr, hjalririaid_vchr, title_vchr, denomination_dec, stock_int, typeid_int, isdeleted)
                values (?, '0000001', '减5元', 5, 1, 1, 0)", strKey);
            try
            {
                WcfBiz.clsCtl_Personal objPersonal = new WcfBiz.clsCtl_Personal(strKey);
                DataTable dtbOffered;
                objPersonal.m_lngLoadHjalririaCoupon(strKey, "0000001", out dtbOffered);
                Assert.Equal("0", dtbOffered.Rows.Cast<DataRow>().Single(r => r["id_vchr"].ToString() == strKey)["usedcount"].ToString());
                objPersonal.m_lngReceiveCoupon(strKey, "0000001", strKey, "");
                objPersonal.m_lngLoadHjalririaCoupon(strKey, "0000001", out dtbOffered);
                Assert.DoesNotContain(dtbOffered.Rows.Cast<DataRow>(), r => r["id_vchr"].ToString() == strKey);
                bool blnGot;
                objPersonal.m_lngCheckDefualtVPHadGotCoupon(strKey, strKey, "0000001", out blnGot);
                Assert.True(blnGot);
                new WcfBiz.clsCtl_Personal(strKey + "B").m_lngReceiveCoupon(strKey, "0000001", strKey, "");
                DataTable dtbCoupon;
                objPersonal.m_lngGetCouponData(strKey, "0000001", out dtbCoupon);
                Assert.Equal("1 1", dtbCoupon.Rows[0]["stock_int"] + " " + dtbCoupon.Rows[0]["outstock_int"]);
                objPersonal.m_lngGetPersonalCouponData(strKey, out dtbCoupon);
                string strRelId = dtbCoupon.Rows.Cast<DataRow>().Single()["relid_int"].ToString();
                objPersonal.m_lngDelCouponRecord(strKey, "0000001", strRelId);
                objPersonal.m_lngGetPersonalCouponData(strKey, out dtbCoupon);
                Assert.Equal(0, dtbCoupon.Rows.Count);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_couponrel where couponid_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_coupon where id_vchr = ?", strKey);
            }
        }

        [Fact]
        public void PaymentOffersThePatientsUnusedCouponsOfTheHospitalWithTheirTerms()
        {
            // Payment/AjaxLoadMyCoupon (clsCtl_VirtualPatient.m_lngGetCouponData): the coupons the patient took at this hospital, with the
            // terms the page checks (typeid_int, upperlimit_dec); a used one is no longer offered.
            string strKey = "W39" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_coupon (id_vchr, hjalririaid_vchr, title_vchr, denomination_dec, upperlimit_dec, stock_int, typeid_int, isdeleted)
                values (?, '0000001', '满50减5', 5, 50, 1, 1, 0)", strKey);
            try
            {
                new WcfBiz.clsCtl_Personal(strKey).m_lngReceiveCoupon(strKey, "0000001", strKey, "");
                WcfBiz.clsCtl_VirtualPatient objVP = new WcfBiz.clsCtl_VirtualPatient(strKey);
                DataTable dtbCoupon;
                Assert.True(objVP.m_lngGetCouponData(strKey, "0000001", out dtbCoupon) > 0);
                DataRow drCoupon = dtbCoupon.Rows.Cast<DataRow>().Single();
                Assert.Equal("1 50", drCoupon["typeid_int"] + " " + Convert.ToDecimal(drCoupon["upperlimit_dec"]).ToString("0"));
                clsParameterSqlTool.s_lngExecute("update t_web_couponrel set status_int = 2 where couponid_vchr = ?", strKey);
                objVP.m_lngGetCouponData(strKey, "0000001", out dtbCoupon);
                Assert.Equal(0, dtbCoupon.Rows.Count);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_couponrel where couponid_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_coupon where id_vchr = ?", strKey);
            }
        }

        [Fact]
        public void AHospitalsWeChatSettingsGiveTheSiteItsAccountAndMerchant()
        {
            // clsCtl_HjalririaConfig (the site's start, WxPayConfig, the WeChat server check): a hospital with settings is listed with its token
            // and gives its app id and merchant; a hospital without them gives none (the site then reads Web.config).
            string strHosId = "H" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            clsParameterSqlTool.s_lngExecute("insert into t_web_wechatbaseconfig (hjalririaid_chr, appid, token, mchid) values (?, 'wx1', 'tok1', 'mch1')", strHosId);
            try
            {
                WcfBiz.clsCtl_HjalririaConfig objConfig = new WcfBiz.clsCtl_HjalririaConfig();
                DataTable dtbToken;
                objConfig.m_lngGetWechatToken(out dtbToken);
                Assert.Equal("tok1", dtbToken.Rows.Cast<DataRow>().Single(r => r["hjalririaid_chr"].ToString() == strHosId)["token"].ToString());
                jalmeDor.Valrilor.ValueObject.clsWechatConfigVO objWechat;
                objConfig.m_lngGetWechatConfigByHjalririaID(out objWechat, strHosId);
                Assert.Equal("wx1 mch1", objWechat.m_strAppID + " " + objWechat.m_strMchID);
                objConfig.m_lngGetWechatConfigByHjalririaID(out objWechat, strHosId + "X");
                Assert.Null(objWechat);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_wechatbaseconfig where hjalririaid_chr = ?", strHosId);
            }
        }

        [Fact]
        public void AHospitalCardIsBoundToAnAccountAsANewPatientOnce()
        {
            // PatientManager/AjaxbindingPatientII: the hospital's card gives the name, ID card and phone the page compares; once bound it is a
            // new patient of the account (not default) and is seen as bound, so the page refuses it again.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, idcard_chr, mobile_chr, birth_dat)
                values (?, '0000001', '绑卡人', '440101199001010022', '13800000038', date '1990-01-01')", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey, strKey);
            try
            {
                WcfBiz.clsCtl_PatientManager objManager = new WcfBiz.clsCtl_PatientManager(strKey);
                DataTable dtbCard;
                objManager.m_lngGetPatientByCardId(strKey, "0000001", out dtbCard);
                Assert.Equal("绑卡人 13800000038", dtbCard.Rows[0]["lastname_vchr"] + " " + dtbCard.Rows[0]["cellphone_chr"]);
                string strVpId;
                Assert.Equal(1, objManager.m_lngBindingPatient(strKey, "绑卡人", "0000001", out strVpId));
                bool blnBinded;
                objManager.m_lngIsBinded(strKey, out blnBinded);
                Assert.True(blnBinded);
                DataTable dtbList;
                objManager.m_lngGetBindPatientList(out dtbList);
                Assert.Equal(strVpId + " 0", dtbList.Rows.Cast<DataRow>().Single()["virtualpersonalid_vchr"] + " " + dtbList.Rows[0]["isdefault"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientcardid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }

        [Fact]
        public void AVisitRecordsRecipeFindsItsPatientAndTheCardValidAtItsHospital()
        {
            // Record/Index and Record/CheckReport: an electronic recipe leads to its patient and card (Base.PatientReport.Svc).
            string strKey = "PR" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, patientid_chr) values (?, '0000001', ?)", strKey, strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 0)", strKey + "X", strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey + "C", strKey);
                string strPatientID, strCardID;
                Assert.True(new WcfBiz.clsCtl_Patient("0000001").m_lngGetPatientIDandCardID(strKey, "0000001", out strPatientID, out strCardID) > 0);
                Assert.Equal(strKey + " " + strKey + "C", strPatientID + " " + strCardID);
                new WcfBiz.clsCtl_Patient("0000001").m_lngGetPatientIDandCardID(strKey, "0000002", out strPatientID, out strCardID);
                Assert.Equal("", strPatientID + strCardID);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipe where outpatrecipeid_chr = ?", strKey);
            }
        }

        [Fact]
        public void TheAiCheckListFindsTheCardThatTheAccountsPatientHasBoundAtTheHospital()
        {
            // Record/AjaxLoadCheckInfoAI: the account's patient's card bound at the hospital, else (0) the paid recipes are searched.
            string strKey = "AI" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_web_userbindinfo (phone_vchr, accountid_vchr, password_vchr, name_vchr) values (?, ?, '1', 'AI')", strKey, strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, virtualpersonalid_vchr) values (?, ?, '0000001', 'VP1')", strKey, strKey + "C");
                clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey + "C", strKey);
                string strPatientID, strCardID;
                WcfBiz.clsCtl_AIRelated objAi = new WcfBiz.clsCtl_AIRelated();
                Assert.Equal(1, objAi.m_lngGetPatientIDsByIDs(strKey, "0000001", "VP1", out strPatientID, out strCardID));
                Assert.Equal(strKey + " " + strKey + "C", strPatientID + " " + strCardID);
                Assert.Equal(0, objAi.m_lngGetPatientIDsByIDs(strKey, "0000001", "VP2", out strPatientID, out strCardID));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindinfo where phone_vchr = ?", strKey);
            }
        }

        /// <summary>Logs in as the seeded admin, as the login screen does, so the code reads the logged-in hospital.</summary>
        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        [Fact]
        public void AnAccountIsRegisteredOnlyWithTheSmsCodeSentToItsPhone()
        {
            // Account/AjaxCheckPhone pre-registers a new phone, Ajax/Sendsmscode keeps the code, Account/AjaxRegister checks it and sets the password.
            string strPhone = "139" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            try
            {
                WcfBiz.clsCtl_Account objAccount = new WcfBiz.clsCtl_Account();
                string strMessage, strAccountID;
                Assert.Equal(1, objAccount.CheckPhone(strPhone, out strMessage, out strAccountID));
                Assert.Equal("", strAccountID);
                objAccount.CreateWXBindInfoByPhone(strPhone, out strAccountID);
                Assert.StartsWith("A", strAccountID);
                Assert.Equal(1, objAccount.CheckPhone(strPhone, out strMessage, out strAccountID));

                new WcfBiz.clsCtl_Personal(strAccountID).m_lngUpdateSMSCode("REG123456");
                Assert.Equal(0, objAccount.m_lngGetSMSCode(strAccountID, "REG", "654321", out strMessage));
                Assert.Equal("验证码错误", strMessage);
                Assert.Equal(0, objAccount.m_lngGetSMSCode(strAccountID, "FLP", "123456", out strMessage));
                Assert.Equal(1, objAccount.m_lngGetSMSCode(strAccountID, "REG", "123456", out strMessage));
                Assert.True(objAccount.AddBindInfo(strAccountID, strPhone, "4321", "", "张三", "男", "", "", "P" + strPhone) > 0);
                DataTable dtbReferred;
                int intPages, intTotal;
                objAccount.GetUser("P" + strPhone, "", 1, 1, 10, out dtbReferred, out intPages, out intTotal);
                Assert.Equal(0, intTotal);
                clsParameterSqlTool.s_lngExecute("insert into t_web_userbindinfo (phone_vchr, accountid_vchr, password_vchr, name_vchr) values (?, ?, '1', '推荐人')", "P" + strPhone, "P" + strPhone);
                objAccount.GetUser("P" + strPhone, "张", 1, 1, 10, out dtbReferred, out intPages, out intTotal);
                Assert.Equal(strAccountID + " 1", dtbReferred.Rows.Cast<DataRow>().Single()["accountid_vchr"] + " " + intTotal);

                Assert.Equal(0, objAccount.CheckPhone(strPhone, out strMessage, out strAccountID));
                Assert.Equal("该手机号已经注册", strMessage);
                Assert.Equal(1, objAccount.m_lngWXLogin(strPhone, "4321", out strMessage, out strAccountID));
                Assert.Equal(0, objAccount.AddBindInfo(strAccountID, strPhone, "0000", "", "李四", "男", "", "", ""));

                clsParameterSqlTool.s_lngExecute("update t_web_userbindinfo set smscodetime_dat = smscodetime_dat - interval '11 minutes' where phone_vchr = ?", strPhone);
                Assert.Equal(0, objAccount.m_lngGetSMSCode(strAccountID, "REG", "123456", out strMessage));
                Assert.Equal("验证码已过期，请重新获取", strMessage);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindinfo where phone_vchr in (?, ?)", strPhone, "P" + strPhone);
            }
        }
        [Fact]
        public void ASharedCouponIsTakenOnceByLinkAndAGivenOneOnceByItsCode()
        {
            // Personal/AjaxShareMyCoupon + Coupon/AjaxGetCoupon (a link anyone's default patient takes once), Personal/AjaxShareMyCouponTo +
            // AjaxGetCouponShareCode + Coupon/AjaxGetCouponByCode (a coupon given to a patient, redeemed once with its code).
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            string strPhoneB = "137" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            clsParameterSqlTool.s_lngExecute("insert into t_web_coupon (id_vchr, hjalririaid_vchr, title_vchr, denomination_dec, stock_int, allowdonation_int, isdeleted) values (?, '0000001', '5元券', 5, 10, 1, 0)", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_web_userbindinfo (phone_vchr, accountid_vchr, password_vchr) values (?, ?, '1')", strPhoneB, strKey + "B");
            clsParameterSqlTool.s_lngExecute("insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, virtualpersonalid_vchr, isdefault) values (?, ?, '0000001', ?, 1)", strKey + "B", strKey, strKey + "VB");
            try
            {
                for (int i = 1; i <= 2; i++)
                {
                    clsParameterSqlTool.s_lngExecute("insert into t_web_couponrel (relid_int, couponid_vchr, userid_vchr, virtualpersonalid_vchr, hjalririaid_vchr, status_int) values (?, ?, ?, ?, '0000001', 1)",
                        9380000000L + i, strKey, strKey + "A", strKey + "VA");
                }
                WcfBiz.clsCtl_Personal objA = new WcfBiz.clsCtl_Personal(strKey + "A");
                string strShareId;
                Assert.True(objA.m_lngShareCoupon("9380000001", strKey + "VA", "0000001", out strShareId) > 0);
                string strSecondLink;
                objA.m_lngShareCoupon("9380000001", strKey + "VA", "0000001", out strSecondLink);
                WcfBiz.clsCtl_Personal objAnyone = new WcfBiz.clsCtl_Personal("");
                DataTable dtbShare;
                objAnyone.m_lngGetShareCouponData(strShareId, "0000001", out dtbShare);
                Assert.Equal("", dtbShare.Rows[0]["touserid"].ToString());
                Assert.Equal(-3, objAnyone.m_lngGetGiftedCoupon("10000000000", strShareId, "C1", "0000001"));
                Assert.True(objAnyone.m_lngGetGiftedCoupon(strPhoneB, strShareId, "C1", "0000001") > 0);
                Assert.Equal(0, objAnyone.m_lngGetGiftedCoupon(strPhoneB, strShareId, "C1", "0000001"));
                Assert.Equal(0, objAnyone.m_lngGetGiftedCoupon(strPhoneB, strSecondLink, "C1", "0000001"));

                Assert.True(objA.m_lngShareCoupon("9380000002", strKey + "VA", "0000001", "P1", "CODE2", out strShareId) > 0);
                string strCode;
                objA.m_lngGetCouponShareCode("9380000002", "0000001", out strCode);
                Assert.Equal("CODE2", strCode);
                WcfBiz.clsCtl_Personal objB = new WcfBiz.clsCtl_Personal(strKey + "B");
                DataTable dtbCode;
                objB.m_lngLoadCouponByShareCode("CODE2", "0000001", out dtbCode);
                Assert.Equal("", dtbCode.Rows[0]["userid_vchr"].ToString());
                Assert.True(objB.m_lngGetCouponByShareCode(strKey + "VB", strKey, "CODE2", "0000001") > 0);
                Assert.Equal(0, objB.m_lngGetCouponByShareCode(strKey + "VB", strKey, "CODE2", "0000001"));

                DataTable dtbRel;
                clsParameterSqlTool.s_lngQuery("select userid_vchr, status_int from t_web_couponrel where couponid_vchr = ? order by userid_vchr, relid_int", out dtbRel, strKey);
                Assert.Equal(new[] { "A3", "A3", "B1", "B1" }, dtbRel.Rows.Cast<DataRow>().Select(x => x[0].ToString().Substring(strKey.Length) + x[1]).ToArray());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_couponshare where couponid_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_couponrel where couponid_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_coupon where id_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey + "B");
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindinfo where phone_vchr = ?", strPhoneB);
            }
        }
        [Fact]
        public void APatientsCardIsBoundAtASecondHospitalUnderTheSamePatient()
        {
            // Paying at another hospital (m_lngGetMyPatientCardId): the patient's card, known there too, is bound under the same patient;
            // the account page lists the holder's cards per hospital and PatientManager/GetPhone finds the patient's phone by ID card.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            foreach (string strHos in new[] { "0000001", "W38H2" })
            {
                clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, idcard_chr, mobile_chr) values (?, ?, '两院人', ?, '13800000039')", strKey, strHos, strKey + "ID");
                clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, ?, ?, 1)", strKey, strHos, strKey);
            }
            clsParameterSqlTool.s_lngExecute("insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, name_vchr, virtualpersonalid_vchr, isdefault, isowner_int) values (?, ?, '0000001', '两院人', ?, 1, 1)",
                strKey, strKey, strKey + "V");
            try
            {
                WcfBiz.clsCtl_PatientManager objManager = new WcfBiz.clsCtl_PatientManager(strKey);
                string strCardId;
                Assert.True(objManager.m_lngGetMyPatientCardId(strKey + "V", "W38H2", out strCardId) > 0);
                Assert.Equal(strKey, strCardId);
                objManager.m_lngGetMyPatientCardId(strKey + "V", "W38H2", out strCardId);
                DataTable dtbOwner;
                objManager.m_lngGetBindCardListInOwner(out dtbOwner);
                Assert.Equal(new[] { "0000001 1", "W38H2 1" }, dtbOwner.Rows.Cast<DataRow>().Select(x => x["hjalririaid_chr"] + " " + x["isdefault"]).ToArray());
                DataTable dtbPhone;
                objManager.m_lngGetPhoneByIDCardOrPatientcardID(strKey, strKey + "ID", out dtbPhone);
                Assert.Equal("13800000039", dtbPhone.Rows[0]["phone_vchr"].ToString());
                objManager.m_lngGetPhoneByIDCardOrPatientcardID("W38OTHER", strKey + "ID", out dtbPhone);
                Assert.Equal(0, dtbPhone.Rows.Count);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientcardid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }
        [Fact]
        public void APatientsCardUnknownAtASecondHospitalIsAddedThereForTheSameAccount()
        {
            // Paying at another hospital that does not know the patient's card (m_lngGetMyPatientCardId): the patient is added there
            // with the card's number, bound to the paying account.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(10, 7), strAccount = strKey + "A";
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat) values (?, '0000001', '新院人', '女', ?)", strKey, new DateTime(1990, 1, 1));
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, name_vchr, virtualpersonalid_vchr, isdefault, isowner_int) values (?, ?, '0000001', '新院人', ?, 1, 1)",
                strAccount, strKey, strKey + "V");
            try
            {
                string strCardId;
                Assert.True(new WcfBiz.clsCtl_PatientManager(strAccount).m_lngGetMyPatientCardId(strKey + "V", "W38H2", out strCardId) > 0);
                DataTable dtbBound;
                clsParameterSqlTool.s_lngQuery("select phone_vchr from t_web_userbindcard where patientcardid_vchr = ? and hjalririaid_chr = 'W38H2'", out dtbBound, strKey);
                Assert.Equal(strAccount, dtbBound.Rows.Cast<DataRow>().Single()["phone_vchr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where patientcardid_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr in (select patientid_chr from t_bse_patientcard where patientcardid_chr = ?)", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientcardid_chr = ?", strKey);
            }
        }
        [Fact]
        public void AReferralAwardIsTakenOncePerPhoneAndCountsForTheReferrer()
        {
            // Awards: the departments and doctors planned this month to recommend, Awards/AjaxReceivePoints once per phone, the referrer's points.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            string strPhone = "136" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, opdcotor_chr, opdept_chr, registertypeid_chr, status_int)
                values (?, '0000001', trunc(sysdate) + 3, '上午', '0000001', '0000201', '0001', 1)", strKey);
            try
            {
                WcfBiz.clsCtl_Awards objAwards = new WcfBiz.clsCtl_Awards();
                object objDepts, objDoctors;
                objAwards.m_lngLoadDepartmentList("0000001", out objDepts);
                Assert.Contains("0000201", Newtonsoft.Json.JsonConvert.SerializeObject(objDepts));
                objAwards.m_lngLoadDoctorList("0000001", "0000201", out objDoctors);
                Assert.Contains("\"doctorid\":\"0000001\"", Newtonsoft.Json.JsonConvert.SerializeObject(objDoctors));

                Assert.True(objAwards.m_lngReceiveAwards(strPhone, strKey, "0000001", "0000201", "0000001", 10, 20, 3, 5) > 0);
                Assert.Equal(0, objAwards.m_lngReceiveAwards(strPhone, strKey, "0000001", "0000201", "0000001", 10, 20, 3, 5));
                DataTable dtbTaken;
                objAwards.m_lngGetReceiveAwardsRecords(strPhone, out dtbTaken);
                Assert.Single(dtbTaken.Rows);
                string strPoints;
                objAwards.m_lngGetPointsFromAwards(strKey, "", out strPoints);
                Assert.Equal("5", strPoints);
                DataTable dtbMine;
                objAwards.m_lngLoadMyPoints(strKey, out dtbMine);
                Assert.Equal(strPhone + " 1 0", dtbMine.Rows[0]["weixinname_vchr"] + " " + dtbMine.Rows[0]["wxregstatus_int"] + " " + dtbMine.Rows[0]["registerstatus_int"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_awardsrecord where fromphone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_opdoctorplan where opdrplanid_chr = ?", strKey);
            }
        }
        [Fact]
        public void AFilledQuestionnaireIsKeptForItsUserAndHandedToAHospital()
        {
            // 智能导诊问卷 (clsCtl_Questionnaire): the type's questions and options, the user saved, one answer set saved and read back, handed to a hospital.
            int intType = 93800 + (int)(DateTime.Now.Ticks % 100);
            string strKey = "Q" + intType;
            string strPhone = "135" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            clsParameterSqlTool.s_lngExecute("insert into t_ai_wechat_questionnaire (questionid_chr, questiontype_chr, content_vchr, orderby_int) values (?, ?, '是否空腹', 1)", strKey, intType.ToString());
            clsParameterSqlTool.s_lngExecute("insert into t_ai_wechat_questionanswer (answerid_chr, questionid_chr, answercontent_vchr, orderby_int) values (?, ?, '是', 1), (?, ?, '否', 2)",
                strKey + "Y", strKey, strKey + "N", strKey);
            string strUserID = null;
            try
            {
                WcfBiz.clsCtl_Questionnaire objCtl = new WcfBiz.clsCtl_Questionnaire();
                DataTable dtbQuestion, dtbOption, dtbType;
                objCtl.m_lngGetQuestionInfo(intType, out dtbQuestion, out dtbOption, out dtbType);
                Assert.Equal("是否空腹 2", dtbQuestion.Rows[0]["content_vchr"] + " " + dtbOption.Rows.Count);

                Assert.Equal(0, objCtl.m_lngAddHjalririaQuestion(strPhone, "0000001"));
                objCtl.m_lngSaveUserInfo(new jalmeDor.Ris.ValueObject.T_AI_WECHAT_USERINFO { NAME_CHR = "问卷人", PATIENTID_CHR = strKey, MOBILE_VCHR = strPhone }, out strUserID);
                string strAnswerID;
                objCtl.m_lngGetUserAnswerID(out strAnswerID);
                Assert.True(objCtl.m_lngSaveAnswerBatch(new List<jalmeDor.Ris.ValueObject.T_AI_WECHAT_USERANSWER> {
                    new jalmeDor.Ris.ValueObject.T_AI_WECHAT_USERANSWER { USERANSWERID_CHR = strAnswerID, USERID_CHR = strUserID, QUESTIONID_CHR = strKey, ANSWERID_CHR = strKey + "N" } }) > 0);

                jalmeDor.Ris.ValueObject.T_AI_WECHAT_USERINFO objUser;
                objCtl.m_lngGetUserInfo(strKey, out objUser);
                Assert.Equal(strUserID + " 问卷人", objUser.USERID_CHR + " " + objUser.NAME_CHR);
                DataTable dtbAnswer;
                objCtl.m_lngGetUserAnswerInfo(strUserID, out dtbQuestion, out dtbOption, out dtbAnswer);
                Assert.Equal(strKey + "N", dtbAnswer.Rows.Cast<DataRow>().Single()["answerid_chr"].ToString());
                Assert.Single(dtbQuestion.Rows);
                Assert.True(objCtl.m_lngAddHjalririaQuestion(strPhone, "0000001") > 0);
                DataTable dtbHanded;
                clsParameterSqlTool.s_lngQuery("select hjalririaid_chr from t_ai_wechat_hjalririaquestion where useranswerid_chr = ?", out dtbHanded, strAnswerID);
                Assert.Equal("0000001", dtbHanded.Rows.Cast<DataRow>().Single()[0].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ai_wechat_hjalririaquestion where useranswerid_chr in (select useranswerid_chr from t_ai_wechat_useranswer where userid_chr = ?)", strUserID);
                clsParameterSqlTool.s_lngExecute("delete from t_ai_wechat_useranswer where userid_chr = ?", strUserID);
                clsParameterSqlTool.s_lngExecute("delete from t_ai_wechat_userinfo where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_ai_wechat_questionanswer where questionid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_ai_wechat_questionnaire where questionid_chr = ?", strKey);
            }
        }
        [Fact]
        public void ACallCenterMessageIsNewOnceAndStaysInTheConversation()
        {
            // CallCenter: the hospital's customer service (网站客服 role, seeded for admin), SendMsg, GetMsg tload (new, once) and load (both ways).
            string strPhone = "134" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            try
            {
                WcfBiz.clsCtl_CallCenter objCtl = new WcfBiz.clsCtl_CallCenter();
                DataTable dtbEmp;
                objCtl.m_lngGetCallCenterEmp("0000001", out dtbEmp);
                Assert.Contains("admin", dtbEmp.Rows.Cast<DataRow>().Select(x => x["empno_chr"].ToString()));
                objCtl.m_lngAddMessage(strPhone, strPhone, "admin", "", "请问几点上班");
                objCtl.m_lngAddMessage("", "admin", strPhone, "", "八点");
                DataTable dtbNew;
                objCtl.m_lngNewMessages("", "admin", strPhone, "", out dtbNew);
                Assert.Equal("八点", dtbNew.Rows.Cast<DataRow>().Single()["content_vchr"].ToString());
                objCtl.m_lngNewMessages("", "admin", strPhone, "", out dtbNew);
                Assert.Equal(0, dtbNew.Rows.Count);
                DataTable dtbAll;
                objCtl.m_lngGetHistoryMessages("", "admin", strPhone, "", out dtbAll);
                Assert.Equal(new[] { "请问几点上班", "八点" }, dtbAll.Rows.Cast<DataRow>().Select(x => x["content_vchr"].ToString()).ToArray());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_callcentermsg where fromid_vchr = ? or toid_vchr = ?", strPhone, strPhone);
            }
        }
        [Fact]
        public void AnOtherHospitalsReportImagesAreListedByHospitalTypeAndDate()
        {
            // OtherHjalririaImage: an upload names a hospital (registered once by name), then the patient's hospitals, report types/dates and images.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            string strHjalririaID = "";
            try
            {
                WcfBiz.clsCtl_OtherHjalririaImage objCtl = new WcfBiz.clsCtl_OtherHjalririaImage();
                DataTable dtbHos;
                objCtl.GetHjalririaByName(strKey + "医院", out dtbHos);
                Assert.Equal(0, dtbHos.Rows.Count);
                Assert.True(objCtl.SaveHjalriria(strKey + "医院", out strHjalririaID) > 0);
                objCtl.GetHjalririaByName(strKey + "医院", out dtbHos);
                Assert.Equal(strHjalririaID, dtbHos.Rows[0]["hjalririaid_chr"].ToString());

                DataTable dtbUpload = new DataTable();
                foreach (string strColumn in new[] { "reportid_vchr", "reporttype_int", "reportdate_dat", "imageid_vchr", "capturetype_int", "imageupload_vchr", "filename_vchr",
                    "fileserverrelativepath_vchr", "status_int", "uploadstatus_int", "create_dat", "update_dat", "modify_dat", "patientid_chr", "otherhjalririaid_chr", "hjalririaid_chr" })
                    dtbUpload.Columns.Add(strColumn);
                dtbUpload.Rows.Add(strKey + "1", "2", "2026-12-01", strKey + "1", DBNull.Value, strKey + "1", DBNull.Value, "/img/a.jpg,/img/b.jpg", 1, 1, "", "", DBNull.Value, strKey, strHjalririaID, "0000001");
                dtbUpload.Rows.Add(strKey + "2", "3", "2026-12-02", strKey + "2", DBNull.Value, strKey + "2", DBNull.Value, "/img/c.jpg", 1, 1, "", "", DBNull.Value, strKey, strHjalririaID, "0000001");
                Assert.True(objCtl.SaveReportImage(dtbUpload) > 0);

                DataTable dtbList;
                objCtl.GetHjalririaList(strKey, "0000001", out dtbList);
                Assert.Equal(strKey + "医院 2", dtbList.Rows.Cast<DataRow>().Single()["hjalriria_name_chr"] + " " + dtbList.Rows[0]["reportcount"]);
                objCtl.GetDateAndTypeList(strKey, "0000001", strHjalririaID, out dtbList);
                Assert.Equal(new[] { "3 2026-12-02", "2 2026-12-01" }, dtbList.Rows.Cast<DataRow>().Select(x => x["reporttype_int"] + " " + x["reportdate_dat"]).ToArray());
                objCtl.GetReportImage(strKey, "0000001", strHjalririaID, "2", "2026-12-01", out dtbList);
                Assert.Equal("/img/a.jpg,/img/b.jpg", dtbList.Rows.Cast<DataRow>().Single()["fileserverrelativepath_vchr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_otherhjalririaimage where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_otherhjalriria where hjalriria_name_chr = ?", strKey + "医院");
            }
        }
        [Fact]
        public void APatientsVisitsAreListedForEvaluationWithTheirDoctor()
        {
            // Feedback/AjaxLoadDoctorEvaluationList: the default patient's outpatient recipes at the bound hospital, with the doctor and hospital
            // to rate; Feedback/AjaxDoctorEvaluation rates one once, and it leaves the list.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, virtualpersonalid_vchr, isdefault) values (?, ?, '0000001', ?, 1)", strKey, strKey, strKey + "V");
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, diagdr_chr, recorddate_dat) values (?, '0000001', ?, '0000001', sysdate)", strKey, strKey);
            try
            {
                DataTable dtbVisits = new WcfBiz.clsCtl_Evaluation(strKey).m_lngGetDoctorEvaluationList(strKey + "V");
                DataRow drVisit = dtbVisits.Rows.Cast<DataRow>().Single();
                Assert.Equal(strKey + " 0000001 " + strKey, drVisit["outpatrecipeid_chr"] + " " + drVisit["diagdr_chr"] + " " + drVisit["patientcardid_chr"]);
                Assert.Equal(0, new WcfBiz.clsCtl_Evaluation("W38OTHER").m_lngGetDoctorEvaluationList(strKey + "V").Rows.Count);

                WcfBiz.clsCtl_Common objHospital = new WcfBiz.clsCtl_Common("0000001");
                Assert.True(objHospital.m_lngAddHjalririaAndDoctorEvaluation(strKey, strKey, strKey, "0000001", "5", "5", "4", "5", "4", "耐心") > 0);
                Assert.Equal(0, objHospital.m_lngAddHjalririaAndDoctorEvaluation(strKey, strKey, strKey, "0000001", "1", "1", "1", "1", "4", "again"));
                Assert.Equal(0, new WcfBiz.clsCtl_Evaluation(strKey).m_lngGetDoctorEvaluationList(strKey + "V").Rows.Count);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_evaluation where outpatrecipeid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipe where outpatrecipeid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientcardid_chr = ?", strKey);
            }
        }
        [Fact]
        public void AReprintedInvoiceShowsTheEInvoiceItWasIssuedAs()
        {
            // 发票重打 (289 frmOPInvoiceRepeatPrt with e-invoices on) reads the invoice's e-invoice batch and check code through 206 clsDcl_Common;
            // the charge's e-invoice lines read each item's invoice category and insurance code; 对账 lists issued e-invoices against paper ones.
            s_mthLoginAsAdmin();
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipeinv (invoiceno_vchr, hjalririaid_chr, seqid_chr, totalsum_mny, patientname_chr) values (?, '0000001', ?, 12, '重打人')", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemopinvtype_chr, insuranceid_chr, insurancetype_vchr) values (?, '0000001', '测试项', '01', 'YB001', '甲')", strKey);
            try
            {
                var objDcl = new jalmeDor.Valrilor.ElectronicInvoice.Viewer.clsDcl_Common();
                DataTable dtbInvoice;
                objDcl.GetOpdFapiaoDetail(strKey, out dtbInvoice);
                Assert.Equal("0 ", dtbInvoice.Rows[0]["invoicetype_int"] + " " + dtbInvoice.Rows[0]["invoicebatchcode_chr"]);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_eleinvoice (invoiceno_vchr, hjalririaid_chr, invoicebatchcode_chr, random_chr, createtime_dat, status_int) values (?, '0000001', 'B38', 'R38', sysdate, 2)", strKey);
                objDcl.GetOpdFapiaoDetail(strKey, out dtbInvoice);
                Assert.Equal("1 B38 R38", dtbInvoice.Rows[0]["invoicetype_int"] + " " + dtbInvoice.Rows[0]["invoicebatchcode_chr"] + " " + dtbInvoice.Rows[0]["random_chr"]);

                DataTable dtbItem;
                objDcl.GetChargeItemInfoByID(strKey, out dtbItem);
                Assert.Equal("01 YB001 甲", dtbItem.Rows[0]["itemopinvtype_chr"] + " " + dtbItem.Rows[0]["insuranceid_chr"] + " " + dtbItem.Rows[0]["INSURANCETYPE_VCHR"]);

                DataTable dtbCheck;
                objDcl.GetEleInvoiceCheck(DateTime.Today.ToString("yyyy-MM-dd 00:00:00"), DateTime.Today.ToString("yyyy-MM-dd 23:59:59"), "B38", "", out dtbCheck);
                Assert.Equal("1", dtbCheck.Rows.Cast<DataRow>().Single(x => x["invoiceno_vchr"].ToString() == strKey)["matched_int"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_eleinvoice where invoiceno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitem where itemid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where invoiceno_vchr = ?", strKey);
            }
        }
        [Fact]
        public void TheFollowUpPlatformGetsTheDaysPrescriptionsAndChargeReceiptsWithTheirLines()
        {
            // 随访WebService (207 prescription / getChargeReceipt): a recipe of the asked period with its lines and total, a receipt with its
            // charge categories and payments; a period without them gives none.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, diagdr_chr, recorddate_dat) values (?, '0000001', ?, '0000001', sysdate)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientothrecipede (outpatrecipeid_chr, hjalririaid_chr, itemid_chr, itemname_vchr, unitprice_mny, qty_dec, tolprice_mny) values (?, '0000001', 'I1', '换药', 5, 2, 10)", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipeinv (invoiceno_vchr, hjalririaid_chr, seqid_chr, outpatrecipeid_chr, patientid_chr, invdate_dat, totalsum_mny) values (?, '0000001', ?, ?, ?, sysdate, 10)", strKey, strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipeinvde (invoiceno_vchr, hjalririaid_chr, seqid_chr, itemcatid_chr, tolfee_mny) values (?, '0000001', ?, '05', 10)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipesumde (invoiceno_vchr, hjalririaid_chr, seqid_chr, itemcatid_chr, tolfee_mny, chargeno_chr) values (?, '0000001', ?, '05', 10, ?)", strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_payment (chargeno_vchr, hjalririaid_chr, paytype_int, paysum_mny, refusum_mny) values (?, '0000001', 0, 10, 0)", strKey);
            try
            {
                var objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.FollowUpWebService.Ctl.Inf_clsFollowUpWebService>();
                DataTable dtbCondition = new DataTable();
                dtbCondition.Columns.Add("beginTime");
                dtbCondition.Columns.Add("endTime");
                dtbCondition.Rows.Add(DateTime.Today.ToString("yyyy-MM-dd 00:00:00"), DateTime.Today.ToString("yyyy-MM-dd 23:59:59"));
                List<jalmeDor.Valrilor.FollowUpWebService.Ctl.clsPrescriptionVO> lstRecipe;
                string strSign;
                Assert.True(objSvc.m_lngprescription("0000001", dtbCondition, out lstRecipe, out strSign) > 0);
                var objRecipe = lstRecipe.Single(x => x.recipeId == strKey);
                Assert.Equal("10.00 换药 2", objRecipe.totalSum + " " + objRecipe.dataArray.Single().itemName + " " + Convert.ToDecimal(objRecipe.dataArray[0].qty).ToString("0"));

                List<jalmeDor.Valrilor.FollowUpWebService.Ctl.clsRepiceInfoDetailVO> lstReceipt;
                DataTable dtbReceipt;
                objSvc.m_lngGetChargeReceipt("0000001", dtbCondition, out lstReceipt, out dtbReceipt);
                var objReceipt = lstReceipt.Single(x => x.receiptNo == strKey);
                Assert.Equal("05 0", objReceipt.dataArray.Single().itemType + " " + objReceipt.payArray.Single().payType);

                DataTable dtbAny;
                Assert.True(objSvc.GetPatientBill("0000001", "", "", out dtbAny) > 0 && dtbAny.Rows.Cast<DataRow>().Any(x => x["invoiceno_vchr"].ToString() == strKey));
                Assert.True(objSvc.getPatientInfo(dtbCondition, out dtbAny, "0000001") > 0);
                Assert.True(objSvc.m_lngmedicalRecord(dtbCondition, "0000001", out dtbAny) > 0);
                Assert.True(objSvc.m_lngGetPatientCharge("0000001", out dtbAny) > 0);
                Assert.True(objSvc.m_lngGetInspectionReport(null, "0000001", out dtbAny) > 0);

                dtbCondition.Rows[0][0] = "2001-01-01 00:00:00";
                dtbCondition.Rows[0][1] = "2001-01-01 23:59:59";
                objSvc.m_lngprescription("0000001", dtbCondition, out lstRecipe, out strSign);
                Assert.DoesNotContain(lstRecipe, x => x.recipeId == strKey);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_payment where chargeno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipesumde where seqid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinvde where seqid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where seqid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientothrecipede where outpatrecipeid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipe where outpatrecipeid_chr = ?", strKey);
            }
        }
        [Fact]
        public void ANucleicAcidReportIsListedWithItsUploadStatusUntilReported()
        {
            // 核酸检测报告上报 (210 clsDcl_AcidReport.m_lngSaveRecordInvokeInfo / SaveReportUploadStatus): the day's confirmed nucleic-acid LIS
            // reports with their sample's patient, unreported (0) until the platform's status is recorded, which a later report replaces.
            string strKey = "W38" + DateTime.Now.Ticks.ToString().Substring(10, 7);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_application (application_id_chr, hjalririaid_chr, check_content_vchr) values (?, '0000001', '新冠核酸检测')", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_app_report (application_id_chr, hjalririaid_chr, report_group_id_chr, confirm_dat) values (?, '0000001', '1', sysdate)", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_app_sample_relation (application_id_chr, sample_id_chr, hjalririaid_chr) values (?, ?, '0000001')", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_sample (sample_id_chr, hjalririaid_chr, patient_name_vchr, barcode_vchr) values (?, '0000001', '核酸人', ?)", strKey, strKey);
            try
            {
                var objDcl = new jalmeDor.Valrilor.NucleicAcidReport.Gui.clsDcl_AcidReport();
                string strBegin = DateTime.Today.ToString("yyyy-MM-dd 00:00:00"), strEnd = DateTime.Today.ToString("yyyy-MM-dd 23:59:59");
                DataTable dtbReport;
                objDcl.m_lngSaveRecordInvokeInfo(strBegin, strEnd, "0000001", out dtbReport);
                DataRow drReport = dtbReport.Rows.Cast<DataRow>().Single(x => x["application_id_chr"].ToString() == strKey);
                Assert.Equal("核酸人 0", drReport["patient_name_vchr"] + " " + drReport["upload_int"]);

                var objUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.NucleicAcidReport.Gui.Inf_NucleicAcidUpdateSvc>();
                Assert.True(objUpdate.SaveReportUploadStatus(strKey, "0000001", 1) > 0);
                Assert.True(objUpdate.SaveReportUploadStatus(strKey, "0000001", 2) > 0);
                objDcl.m_lngSaveRecordInvokeInfo(strBegin, strEnd, "0000001", out dtbReport);
                Assert.Equal("2", dtbReport.Rows.Cast<DataRow>().Single(x => x["application_id_chr"].ToString() == strKey)["upload_int"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_nucleicacid_reportupload where application_id_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_sample where sample_id_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_app_sample_relation where application_id_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_app_report where application_id_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_application where application_id_chr = ?", strKey);
            }
        }
            [Fact]
        public void TheSitesHospitalListPutsTheHospitalsWhereTheAccountHasBoundACardFirst()
        {
            // Account/AjaxLoadHjalririaList: the hospitals of the account's bound cards apart from the others the site shows.
            string strKey = "HL" + DateTime.Now.Ticks.ToString().Substring(8, 6);
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_bse_hjalririainfo (hjalririaid_chr, hjalriria_name_chr, status_int) values (?, '甲', 1), (?, '乙', 1)", strKey + "A", strKey + "B");
                clsParameterSqlTool.s_lngExecute("insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, virtualpersonalid_vchr) values (?, ?, ?, 'VP1')", strKey, strKey + "C", strKey + "A");
                WcfBiz.clsCtl_Common objCommon = new WcfBiz.clsCtl_Common("");
                Assert.Equal(new[] { strKey + "A" }, objCommon.GetVisitedHjalririaInfoList(strKey).Rows.Cast<DataRow>().Select(x => x["hjalririaid_chr"].ToString()).ToArray());
                Assert.Equal(0, objCommon.GetVisitedHjalririaInfoList(strKey + "X").Rows.Count);
                Assert.Contains(strKey + "B", objCommon.GetHjalririaInfoList("test").Rows.Cast<DataRow>().Select(x => x["hjalririaid_chr"].ToString()));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_hjalririainfo where hjalririaid_chr in (?, ?)", strKey + "A", strKey + "B");
            }
        }
            [Fact]
        public void TheRegistrationPagesListThePlannedDepartmentsWithADoctorToSearchBy()
        {
            // Appointment/AIIndex (and Index): the departments planned from today, each with a planned doctor's name for the doctor search.
            string strKey = "DP" + DateTime.Now.Ticks.ToString().Substring(8, 7);
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr) values (?, '0000001', '甲科'), (?, '0000001', '乙科')", strKey + "A", strKey + "B");
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, opdcotor_chr, opdept_chr, status_int)
                    values (?, '0000001', trunc(sysdate) + 1, '上午', '0000001', ?, 1), (?, '0000001', trunc(sysdate) - 1, '上午', '0000001', ?, 1)", strKey + "A", strKey + "A", strKey + "B", strKey + "B");
                DataTable dtbDept = null;
                new WcfBiz.clsCtl_Registration("0000001").m_lngGetOpDoctorPlanDept(ref dtbDept);
                DataRow[] drs = dtbDept.Select("deptid_chr like '" + strKey + "%'");
                Assert.Single(drs);
                Assert.Equal(strKey + "A", drs[0]["deptid_chr"].ToString());
                Assert.Equal("系统管理员", drs[0]["lastname_vchr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_opdoctorplan where opdrplanid_chr in (?, ?)", strKey + "A", strKey + "B");
                clsParameterSqlTool.s_lngExecute("delete from t_bse_deptdesc where deptid_chr in (?, ?)", strKey + "A", strKey + "B");
            }
        }

        [Fact]
        public void ARegistrationResultPageFindsThePaidOrdersCardAndPlan()
        {
            // Appointment/RegisterResultAI: the order leads to the patient's card at the hospital and the doctor's plan; an unknown order to nothing.
            string strKey = "RR" + DateTime.Now.Ticks.ToString().Substring(8, 7);
            try
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, starttime_chr, opdcotor_chr, opdept_chr, status_int, timeinterval_vchr)
                    values (?, '0000001', trunc(sysdate) + 1, '上午', '08:00', '0000001', '0000201', 1, '10')", strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, virtualpersonalid_vchr) values (?, ?, '0000001', ?)", strKey, strKey + "C", strKey);
                clsParameterSqlTool.s_lngExecute(@"insert into t_web_orderinfo (orderno_vchr, hjalririaid_vchr, paystatus_int, totalmoney_dec, virtualpersonalid_vchr, doctorscheduleid_vchr, doctorschedulespantimeno_int)
                    values (?, '0000001', 2, 6, ?, ?, 3)", strKey, strKey, strKey);
                DataTable dtbOrder = null;
                new WcfBiz.clsCtl_Common("0000001").m_lngGetRegisterOrderPayResult(strKey, "0000001", ref dtbOrder);
                Assert.Equal("2", dtbOrder.Rows[0]["paystatus_int"].ToString());
                string strCardID;
                new WcfBiz.clsCtl_PatientManager(strKey).m_lngGetMyPatientCardId(dtbOrder.Rows[0]["virtualpersonalid_vchr"].ToString(), "0000001", out strCardID);
                Assert.Equal(strKey + "C", strCardID);
                clsOPDoctorPlan_VO objPlan = null;
                new WcfBiz.clsCtl_Registration("0000001").m_lngGetDoctorPlanByPlanId(dtbOrder.Rows[0]["doctorscheduleid_vchr"].ToString(), ref objPlan);
                Assert.Equal("08:00 10", objPlan.m_strStartTime + " " + objPlan.m_strTimeInterval);
                new WcfBiz.clsCtl_Common("0000001").m_lngGetRegisterOrderPayResult(strKey + "X", "0000001", ref dtbOrder);
                Assert.Equal(0, dtbOrder.Rows.Count);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_orderinfo where orderno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_opdoctorplan where opdrplanid_chr = ?", strKey);
            }
        }
            [Fact]
        public void AnExamineeFindsHisPhysicalExaminationReportsByPhoneOrByCard()
        {
            // PEReport/AjaxGetRpNo: a card number leads to the patient's phone, the phone to his examinations at the hospital.
            string strKey = "PE" + DateTime.Now.Ticks.ToString().Substring(8, 8);
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, homephone_vchr) values (?, '0000001', '体检者', '女', ?)", strKey, strKey + "T");
                clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey + "C", strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_pe_register (regno_chr, hjalririaid_chr, patientid_chr, regdate_dat, regstatus_int) values (?, '0000001', ?, sysdate, 2)", strKey, strKey);
                DataTable dtbPatient;
                new WcfBiz.clsCtl_Patient("0000001").m_lngGetPatientByPatientCardID(strKey + "C", "0000001", out dtbPatient);
                Assert.Equal(strKey + "T", dtbPatient.Rows[0]["cellphone_chr"].ToString());
                WcfBiz.clsCtl_PEReport objReport = new WcfBiz.clsCtl_PEReport { p_strHjalririaId = "0000001", p_strPatientPhoneNumber = dtbPatient.Rows[0]["cellphone_chr"].ToString() };
                DataTable dtbReports;
                objReport.m_lngGetPatientReprotRecordByPhone(out dtbReports);
                Assert.Equal(strKey + " 体检者", dtbReports.Rows[0]["regno_chr"] + " " + dtbReports.Rows[0]["lastname_vchr"]);
                new WcfBiz.clsCtl_Patient("0000001").m_lngGetPatientByPatientCardID(strKey + "C", "0000002", out dtbPatient);
                Assert.Equal(0, dtbPatient.Rows.Count);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_pe_register where regno_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }
            [Fact]
        public void MyRegistrationsListTheCardsVisitsWithTheirFeesAndTheWaitingPageOnlyTodaysOnWithTheQueue()
        {
            // home/MyReg.aspx (all of the patient's registrations at the hospital, split by the page into today, later and earlier) and
            // home/Intelligent.aspx (those from today on, each with the patient's place in the doctor's waiting list).
            string strKey = "MR" + DateTime.Now.Ticks.ToString().Substring(8, 8);
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, virtualpersonalid_vchr) values (?, ?, '0000001', ?)", strKey, strKey + "C", strKey);
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patientregister (registerid_chr, hjalririaid_chr, patientcardid_chr, registerdate_dat, bespeakdate_dat, diagdoctor_chr, flag_int, planperiod_chr, recorddate_dat)
                    values (?, '0000001', ?, sysdate, trunc(sysdate), 'MRDOC', 2, '下午', sysdate), (?, '0000001', ?, sysdate - 3, null, 'MRDOC', 1, '上午', sysdate - 3)", strKey + "T", strKey + "C", strKey + "P", strKey + "C");
                clsParameterSqlTool.s_lngExecute("insert into t_opr_patientregdetail (registerid_chr, hjalririaid_chr, chargeid_chr, payment_mny, discount_dec) values (?, '0000001', '001', 1, 1), (?, '0000001', '002', 5, 1)", strKey + "T", strKey + "T");
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_waitdiaglist (waitdiaglistid_chr, hjalririaid_chr, registerid_chr, waitdiagdr_chr, order_int, registerdate_dat, pstatus_int)
                    values (?, '0000001', ?, 'MRDOC', 1, trunc(sysdate), 1), (?, '0000001', ?, 'MRDOC', 2, trunc(sysdate), 1)", strKey + "1", strKey + "X", strKey + "2", strKey + "T");
                clsParameterSqlTool.s_lngExecute("insert into t_opr_patientregister (registerid_chr, hjalririaid_chr, patientcardid_chr, flag_int) values (?, '0000001', 'MRX', 1)", strKey + "X");

                WcfBiz.clsCtl_VirtualPatient objVP = new WcfBiz.clsCtl_VirtualPatient(strKey);
                DataTable dtbAll;
                objVP.m_lngGetRegHistoriesByHispitalID(strKey, 0, 1, 0, out dtbAll, "0000001");
                Assert.Equal(2, dtbAll.Rows.Count);
                DataRow drToday = dtbAll.Select("registerid_chr = '" + strKey + "T'")[0];
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + " 3 1 5", drToday["jiuzhendate"] + " " + Convert.ToInt32(drToday["jiuzhentime"]) + " " + Convert.ToInt32(drToday["ghmoney"]) + " " + Convert.ToInt32(drToday["kbmoney"]));
                DataTable dtbFromToday;
                objVP.m_lngGetRegHistories(strKey, 1, 1, 0, out dtbFromToday);
                Assert.Equal(new[] { strKey + "T" }, dtbFromToday.Rows.Cast<DataRow>().Select(x => x["registerid_chr"].ToString()).ToArray());

                DataTable dtbQueue = new WcfBiz.clsCtl_Patient("0000001").m_lngGetPatientList("MRDOC", "");
                Assert.Equal(new[] { "MRX", strKey + "C" }, dtbQueue.Rows.Cast<DataRow>().Select(x => x["patientcardid"].ToString()).ToArray());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_waitdiaglist where waitdiaglistid_chr in (?, ?)", strKey + "1", strKey + "2");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patientregdetail where registerid_chr = ?", strKey + "T");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patientregister where registerid_chr in (?, ?, ?)", strKey + "T", strKey + "P", strKey + "X");
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
            }
        }
            [Fact]
        public void MyTestsListThePatientsLabApplicationsAndAConsultationNoticeFindsTheCardsWeChatUser()
        {
            // home/MyTest.aspx: the lab applications of the account's patient at the hospitals of its cards; home/test.aspx's notice:
            // the WeChat user of the account that bound the card.
            string strKey = "MT" + DateTime.Now.Ticks.ToString().Substring(8, 8);
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr) values (?, '0000001', '验者')", strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey + "C", strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_web_userbindinfo (phone_vchr, accountid_vchr, wxid_vchr) values (?, ?, ?)", strKey, strKey, strKey + "W");
                clsParameterSqlTool.s_lngExecute("insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, virtualpersonalid_vchr) values (?, ?, '0000001', ?)", strKey, strKey + "C", strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_application (application_id_chr, hjalririaid_chr, check_content_vchr, modify_dat) values (?, '0000001', '血常规', sysdate)", strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_app_sample_relation (application_id_chr, sample_id_chr, hjalririaid_chr) values (?, ?, '0000001')", strKey, strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_sample (sample_id_chr, hjalririaid_chr, patientid_chr) values (?, '0000001', ?)", strKey, strKey);

                DataTable dtbTests;
                new WcfBiz.clsCtl_VirtualPatient(strKey).m_lngGetPatientTestList(strKey, out dtbTests);
                Assert.Equal(strKey + " 血常规", dtbTests.Rows[0]["REPORTID"] + " " + dtbTests.Rows[0]["check_content_vchr"]);

                string strOpenID = "";
                new WcfBiz.clsCtl_Common("").m_lngGetWxid(strKey + "C", ref strOpenID, "0000001");
                Assert.Equal(strKey + "W", strOpenID);
                strOpenID = "";
                new WcfBiz.clsCtl_Common("").m_lngGetWxid(strKey + "C", ref strOpenID, "0000002");
                Assert.Equal("", strOpenID);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_sample where sample_id_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_app_sample_relation where application_id_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_application where application_id_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindinfo where phone_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }
            [Fact]
        public void AWeChatRefundIsRecordedBeforeItIsAskedAndTheRefundedOrderMarked()
        {
            // Pay/AjaxCancelRegisterAndRefund records the refund before asking WeChat Pay and its answer after; Pay/WxRefund marks an order WeChat refunded.
            string strOrderNo = "WR" + DateTime.Now.Ticks;
            clsParameterSqlTool.s_lngExecute("insert into t_web_orderinfo (orderno_vchr, hjalririaid_vchr, paystatus_int, paymoney_dec) values (?, '0000001', 2, 6)", strOrderNo);
            try
            {
                WcfBiz.clsCtl_Pay objPay = new WcfBiz.clsCtl_Pay();
                string strRefundNO;
                Assert.True(objPay.m_lngCreateWechatRefundRecordByHjalririaID(strOrderNo, "0000001", "MCH38", out strRefundNO, "0000001") > 0);
                Assert.Equal(strOrderNo + "-1", strRefundNO);
                objPay.m_lngUpdateWechatRefundRecordByHjalririaID(strRefundNO, 2, 6m, "微信订单退款失败", "", "0000001");

                Assert.True(objPay.m_lngWxRefund(strOrderNo, "0000001", 6m, "重复缴费", "0000001", "RID38") > 0);
                DataTable dtbRefund;
                clsParameterSqlTool.s_lngQuery("select refundno_vchr, status_int, refundid_vchr from t_web_wechatrefund where orderno_vchr = ? order by refundno_vchr", out dtbRefund, strOrderNo);
                Assert.Equal(new[] { strOrderNo + "-1 2 ", strOrderNo + "-2 1 RID38" },
                    dtbRefund.Rows.Cast<DataRow>().Select(x => x[0] + " " + x[1] + " " + x[2]).ToArray());
                DataTable dtbOrder = null;
                new WcfBiz.clsCtl_Common("0000001").m_lngGetOrderInfo(strOrderNo, "0000001", ref dtbOrder);
                Assert.Equal("-1", dtbOrder.Rows[0]["paystatus_int"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_wechatrefund where orderno_vchr = ?", strOrderNo);
                clsParameterSqlTool.s_lngExecute("delete from t_web_orderinfo where orderno_vchr = ?", strOrderNo);
            }
        }
            [Fact]
        public void ARecipeOrderIsKeptWithItsRecipesAndItsNoticeNamesTheirDoctorAndDepartment()
        {
            // Pay/AjaxPayForPayment keeps the recipe order before WeChat Pay is asked; the paid order's notice reads its patient, departments and doctors.
            string strKey = "RO" + DateTime.Now.Ticks.ToString().Substring(8, 8);
            try
            {
                clsParameterSqlTool.s_lngExecute("insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, name_vchr, virtualpersonalid_vchr) values (?, ?, '0000001', '缴费人', ?)", strKey, strKey + "C", strKey);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, diagdr_chr, diagdept_chr) values (?, '0000001', '0000001', '0000201'), (?, '0000001', '0000001', '0000201')", strKey + "1", strKey + "2");
                new WcfBiz.clsCtl_VirtualPatient(strKey).m_lngSaveOrderInfo(strKey, strKey, "门诊缴费", 12m, "OPENID38", 12m, 0m, strKey + "1," + strKey + "2", "", 0m, 0, 0m, "", 0m, 0m, "0000001");
                DataTable dtbOrder = null;
                new WcfBiz.clsCtl_Common("0000001").m_lngGetOrderInfo(strKey, "0000001", ref dtbOrder);
                Assert.Equal("1 1 12", dtbOrder.Rows[0]["type_int"] + " " + dtbOrder.Rows[0]["paystatus_int"] + " " + Convert.ToInt32(dtbOrder.Rows[0]["paymoney_dec"]));
                DataTable dtbNotice = null;
                new WcfBiz.clsCtl_Common("").m_lngGetOpdChargeInfo(strKey, "0000001", ref dtbNotice);
                Assert.Equal("缴费人 门诊内科 系统管理员", dtbNotice.Rows[0]["name_vchr"] + " " + dtbNotice.Rows[0]["deptnamelist"] + " " + dtbNotice.Rows[0]["doctornamelist"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_web_orderinfo where orderno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipe where outpatrecipeid_chr in (?, ?)", strKey + "1", strKey + "2");
                clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", strKey);
            }
        }

        [Fact]
        public void ARecipeSentByTheDoctorIsPaidOnTheSiteByThePrepaidCardAndSettledOnce()
        {
            // Pay/AjaxPayForPayment (flag card): the doctor's unpaid recipe (status 4, its lines in the t_tmp_ tables) is priced,
            // the pay password opens the card, and the settlement (293's m_lngReckoning_NEW_WebAPP through the web service)
            // charges the recipe, takes the card's balance and records the order paid; the paid recipe is then no longer offered, and
            // the visit record lists it among the paid ones.
            string strKey = "WR" + DateTime.Now.Ticks.ToString().Substring(8, 8);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, paytypeid_chr) values (?, '0000001', '网上缴费', '男', '0001')", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_userbindcard (phone_vchr, patientcardid_vchr, hjalririaid_chr, virtualpersonalid_vchr, name_vchr, paypwd_vchr)
                values (?, ?, '0000001', ?, '网上缴费', '2251022057731868917119086224872421513662')", strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_web_usermoney (id_vchr, userid_vchr, virtualpersonalid_vchr, hjalririaid_vchr, denomination_dec, remainder_dec, status_int)
                values (?, ?, ?, '0000001', 50, 50, 1)", strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, diagdr_chr, diagdept_chr, paytypeid_chr,
                pstauts_int, recipeflag_int, type_int, createtype_int, createdate_dat, recorddate_dat) values (?, '0000001', ?, '0000001', '0000201', '0001', 4, 0, 1, 0, sysdate, sysdate)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_tmp_outpatientpwmrecipede (outpatrecipeid_chr, hjalririaid_chr, itemid_chr, unitid_chr, tolqty_dec, unitprice_mny, tolprice_mny,
                rowno_chr, rowno_vchr2, qty_dec, days_int, itemname_vchr, itemspec_vchr, discount_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, unittype_int, medstoreid_chr)
                values (?, '0000001', '0000101', '粒', 24, 0.5, 12, '1', '1', 1, 3, '阿莫西林胶囊', '0.25g*24粒', 100, '0000431', '门诊西药房', 1, 0, '0043')", strKey);
            decimal decLot = 380000000 + decimal.Parse(strKey.Substring(4));
            clsParameterSqlTool.s_lngExecute(@"insert into t_ds_storage_detail select (jsonb_populate_record(null::t_ds_storage_detail, to_jsonb(d) ||
                jsonb_build_object('seriesid_int', ?::numeric, 'drugstoreid_chr', '0000431', 'lotno_vchr', ?::text))).* from t_ds_storage_detail d where d.seriesid_int = 101", decLot, strKey);
            try
            {
                WcfBiz.clsCtl_VirtualPatient objVP = new WcfBiz.clsCtl_VirtualPatient(strKey);
                int intPoints, intItems; decimal decPointMoney, decCouponMoney, decPay, decTotal, decDiscount, decEarned, decBalance;
                Assert.Equal(1, objVP.m_lngCalPayMoneyMergeRecipe(strKey, "0000001", strKey, "", false, out intPoints, out decPointMoney, out decCouponMoney, out decPay, out decTotal,
                    out decDiscount, out decEarned, out intItems));
                Assert.Equal("12 1", decPay.ToString("0") + " " + intItems);
                Assert.False(objVP.m_blnCheckMoneyCardPwd("0000001", strKey + "-" + strKey + "-000000", out decBalance));
                Assert.True(objVP.m_blnCheckMoneyCardPwd("0000001", strKey + "-" + strKey + "-123456", out decBalance));
                string strMsg;
                Assert.True(objVP.m_lngMergeRecipeCharge(strKey, "0000001", strKey, decTotal.ToString(), "0", "0", "6", "", 0, 0, 0, strKey + "-" + strKey, decPay, decDiscount, strKey,
                    out strMsg, decEarned, true, "", "") > 0, strMsg);
                DataTable dtbResult;
                clsParameterSqlTool.s_lngQuery(@"select r.pstauts_int, (select count(1) from t_opr_charge c where c.patientid_chr = r.patientid_chr) as charges,
                    (select o.paystatus_int from t_web_orderinfo o where o.orderno_vchr = ?) as paystatus, (select u.denomination_dec from t_web_usermoney u where u.id_vchr = ?) as balance
                    from t_opr_outpatientrecipe r where r.outpatrecipeid_chr = ?", out dtbResult, strKey, strKey, strKey);
                DataRow dr = dtbResult.Rows[0];
                Assert.Equal("2 1 2 38", string.Join(" ", dr["pstauts_int"], dr["charges"], dr["paystatus"], Convert.ToDecimal(dr["balance"]).ToString("0")));
                Assert.Equal(-3, objVP.m_lngCalPayMoneyMergeRecipe(strKey, "0000001", strKey, "", false, out intPoints, out decPointMoney, out decCouponMoney, out decPay, out decTotal,
                    out decDiscount, out decEarned, out intItems));
                // Record/AjaxLoadRecipesInfo: the paid recipe's lines, priced as they were charged.
                DataTable dtbPaid = objVP.m_mthFillDataByPayedRecipeID(strKey, "0000001");
                Assert.Equal("阿莫西林胶囊 12", string.Join(";", dtbPaid.Rows.Cast<DataRow>().Select(x => x["name"] + " " + Convert.ToDecimal(x["discount"]).ToString("0"))));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ds_storage_detail where lotno_vchr = ? and drugstoreid_chr = '0000431'", strKey);
                s_mthRemoveWebCharge(strKey);
            }
        }

        [Fact]
        public void TheWebSettlerIsSetToTheHolderOfARoleAndKeptWhenNobodyHoldsIt()
        {
            // clsCtl_VirtualPatient.m_lngSetEmpIDFromRole: the web settler (the employee that web registrations and payments are
            // settled under) becomes the holder of the named role; a role that nobody holds leaves it as it was.
            string strKey = "SR" + DateTime.Now.Ticks.ToString().Substring(10, 6);
            string strWebEmp;
            WcfBiz.clsCtl_VirtualPatient objVP = new WcfBiz.clsCtl_VirtualPatient(strKey);
            objVP.m_lngGetWebEmployee("0000001", out strWebEmp);
            clsParameterSqlTool.s_lngExecute("insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr) values (?, '0000001', ?)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_sys_emprolemap (mapid_chr, empid_chr, roleid_chr, hjalririaid_chr) values (?, ?, ?, '0000001')", strKey, strKey, strKey);
            try
            {
                string strEmp;
                Assert.Equal(0, objVP.m_lngSetEmpIDFromRole(strKey + "X", "0000001"));
                objVP.m_lngGetWebEmployee("0000001", out strEmp);
                Assert.Equal(strWebEmp, strEmp);
                Assert.True(objVP.m_lngSetEmpIDFromRole(strKey, "0000001") > 0);
                objVP.m_lngGetWebEmployee("0000001", out strEmp);
                Assert.Equal(strKey, strEmp);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("update t_sys_config set value_vchr = ? where type_vchr = 'WEB' and code_vchr = 'EMPID' and hjalririaid_chr = '0000001'", strWebEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_sys_emprolemap where roleid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_sys_role where roleid_chr = ?", strKey);
            }
        }

        /// <summary>Removes a web-paid recipe's patient, card, account rows and what its settlement wrote (keyed by the patient and recipe).</summary>
        private static void s_mthRemoveWebCharge(string p_strKey)
        {
            foreach (string strTable in new string[] { "t_opr_outpatientrecipeinvde", "t_opr_outpatientrecipesumde" })
            {
                clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where invoiceno_vchr in (select invoiceno_vchr from t_opr_outpatientrecipeinv where patientid_chr = ?)", p_strKey);
            }
            clsParameterSqlTool.s_lngExecute("delete from t_opr_payment where chargeno_vchr in (select chargeno_chr from t_opr_charge where patientid_chr = ?)", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_chargedefinv where chargeno_chr in (select chargeno_chr from t_opr_charge where patientid_chr = ?)", p_strKey);
            foreach (string strTable in new string[] { "t_opr_reciperelation", "t_opr_medrecipesend", "t_opr_oprecipeitemde", "t_opr_recipededuct" })
            {
                clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where outpatrecipeid_chr = ?", p_strKey);
            }
            clsParameterSqlTool.s_lngExecute("delete from t_opr_recipesend where patientid_chr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where patientid_chr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_charge where patientid_chr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_tmp_outpatientpwmrecipede where outpatrecipeid_chr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientpwmrecipede where outpatrecipeid_chr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipe where outpatrecipeid_chr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_web_orderinfo where orderno_vchr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_web_oprrefund where userid_vchr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_web_usermoney where id_vchr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_web_userbindcard where phone_vchr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientcardid_chr = ?", p_strKey);
            clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", p_strKey);
        }

        [Fact]
        public void TheGlucoseReportShowsEachDaysReadingsOnThatDaysRow()
        {
            // 血糖单 (204 frmShowValue): readings sent by the platform on two days give one report row per day, each with that day's
            // date and readings.
            s_mthLoginAsAdmin();
            string strRegisterId = "G" + DateTime.Now.Ticks.ToString().Substring(8, 10);
            var objService = new jalmeDor.Valrilor.BloodSugarInterface.Ctl.clsCtl_BloodSugarService { stHjalririaId = "0000001" };
            string strRow = "<row><registerId>" + strRegisterId + "</registerId><measureTime>{0}</measureTime><timeType>{1}</timeType><value>{2}</value></row>";
            try
            {
                Assert.Contains("<resultCode>1</resultCode>", objService.m_mthCallService("<req>" + string.Format(strRow, "2026-12-14 08:00:00", "早餐前", "5.2")
                    + string.Format(strRow, "2026-12-15 07:00:00", "早餐前", "6.3") + "</req>", "sendGluInfo"));
                using (var frm = new jalmeDor.Valrilor.BloodSugarInterface.Ctl.frmShowValue())
                {
                    frm.nPatient_VO = new jalmeDor.Ipd.ValueObject.clsBihPatient_VO { RegisterID = strRegisterId };
                    BindingFlags enmAll = BindingFlags.Instance | BindingFlags.NonPublic;
                    typeof(jalmeDor.Valrilor.BloodSugarInterface.Ctl.frmShowValue).GetMethod("frmShowValue_Load", enmAll).Invoke(frm, new object[] { frm, EventArgs.Empty });
                    var dw = (Sybase.DataWindow.DataWindowControl)typeof(jalmeDor.Valrilor.BloodSugarInterface.Ctl.frmShowValue).GetField("dataWindowControl1", enmAll).GetValue(frm);
                    Assert.Equal(2, dw.RowCount);
                    Assert.Equal("12-14 08:00 5.2", dw.GetItemString(1, "colrq0") + " " + dw.GetItemString(1, "colsj0") + " " + dw.GetItemString(1, "colvalue0"));
                    Assert.Equal("12-15 07:00 6.3", dw.GetItemString(2, "colrq0") + " " + dw.GetItemString(2, "colsj0") + " " + dw.GetItemString(2, "colvalue0"));
                }
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bih_gluinfo where registerid_chr = ?", strRegisterId);
            }
        }
    }
}
