using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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

        /// <summary>Logs in as the seeded admin, as the login screen does, so the code reads the logged-in hospital.</summary>
        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }
    }
}
