using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor.Base.HRPService;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the inpatient charge reports (225 Ipd.Charge.Rpt.Gui over Ipd.Charge.Rpt.Svc): the cashiers' reckoning reports,
    /// through the domain classes and the middle tier as the program joins them.
    /// </summary>
    [Collection("GlobalLogin")]
    public class InpatientChargeReportJobTests
    {
        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        private static object s_objDomain(string p_strName)
        {
            Type typDcl = typeof(jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY).Assembly.GetType("jalmeDor.Ipd.Charge.Rpt.Gui." + p_strName);
            return Activator.CreateInstance(typDcl, true);
        }

        private static long s_lngCall(object p_objDomain, string p_strMethod, object[] p_objArgs)
        {
            return (long)p_objDomain.GetType().GetMethod(p_strMethod).Invoke(p_objDomain, p_objArgs);
        }

        [Fact]
        public void ThePrepaymentReckoningReportListsThatReckoningsPrepaymentsWithReprintsAndTheOpenOnesUntilReckoned()
        {
            // 收费员结账报表汇总's prepayment part (225 clsDcl_frmRptReckoningEmpUnion): before the prepayment day reckoning the cashier's
            // open prepayment is listed as not reckoned; the reckoning (Inf_clsReckoningEmpSvc.m_lngDayReckoningPre) closes it, and the
            // report of that reckoning lists it with its remark, a reprinted receipt as 999; the later open one only under not reckoned.
            s_mthLoginAsAdmin();
            string strKey = "T39F" + DateTime.Now.Ticks.ToString().Substring(10), strEmp = "F" + strKey.Substring(4);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, prepayinv_vchr, money_dec, paytype_int, cuycate_int, uptype_int, creatorid_chr,
create_dat, status_int, balanceflag_int) values (?, '0000001', ?, 500, 1, 1, 1, ?, timestamp '2001-08-01 10:00:00', 1, 0)", strKey + "1", strKey + "1", strEmp);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_billrepeatprint (billtype_chr, sourcebillno_vchr, repprnbillno_vchr, printemp_chr, printdate_dat, hjalririaid_chr)
values ('1', ?, ?, ?, timestamp '2001-08-01 10:30:00', '0000001')", strKey + "1", strKey + "R", strEmp);
            try
            {
                object objDcl = s_objDomain("clsDcl_frmRptReckoningEmpUnion");
                object[] objArgs = { strEmp, false, "", "", null, null, null };
                Assert.True(s_lngCall(objDcl, "m_lngRptReckoningEmpPre", objArgs) > 0);
                Assert.Equal(strKey + "1", ((DataTable)objArgs[4]).Select("chargeno_chr <> '999'").Single()["prepayinv_vchr"]);

                Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningEmpSvc>().m_lngDayReckoningPre(null, strEmp,
                    "2001-08-01 12:00:00", "PreRemark", "", "0000001") > 0);
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, prepayinv_vchr, money_dec, paytype_int, creatorid_chr, create_dat, status_int,
balanceflag_int) values (?, '0000001', ?, 300, 1, ?, timestamp '2001-08-01 13:00:00', 1, 0)", strKey + "2", strKey + "2", strEmp);

                objArgs = new object[] { strEmp, new List<string> { "2001-08-01 12:00:00" }, null, null, null };
                Assert.True(s_lngCall(objDcl, "m_lngRptReckoningEmpPre_Collect", objArgs) > 0);
                DataTable dtbPrepay = (DataTable)objArgs[2];
                Assert.Equal(500m, Convert.ToDecimal(dtbPrepay.Select("chargeno_chr <> '999'").Single()["money_dec"]));
                Assert.Equal(strKey + "R", Assert.Single(((DataTable)objArgs[3]).Rows.Cast<DataRow>())["prepayinv_vchr"]);
                Assert.Equal("PreRemark", objArgs[4]);
                // 预交金结算报表 (225 clsDclPrepayBalanceReport) of that day: the reckoning with its remark and its prepayment
                jalmeDor.Ipd.Charge.Rpt.Gui.clsDclPrepayBalanceReport objBalance = new jalmeDor.Ipd.Charge.Rpt.Gui.clsDclPrepayBalanceReport();
                DataTable dtbBalance;
                Assert.True(objBalance.GetPrepayBalanceRemarkByDate("2001-08-01", "2001-08-01", out dtbBalance) > 0);
                Assert.Equal("PreRemark", dtbBalance.Select("balanceemp_chr = '" + strEmp + "'").Single()["remark_vchr"]);
                Assert.True(objBalance.GetPrepayBalanceInfoByDate("2001-08-01", "2001-08-01", out dtbBalance) > 0);
                Assert.Equal(500m, Convert.ToDecimal(dtbBalance.Select("prepayid_chr like '" + strKey + "%'").Single()["money_dec"]));

                objArgs = new object[] { strEmp, false, "", "", null, null, null };
                Assert.True(s_lngCall(objDcl, "m_lngRptReckoningEmpPre", objArgs) > 0);
                Assert.Equal(strKey + "2", Assert.Single(((DataTable)objArgs[4]).Rows.Cast<DataRow>())["prepayinv_vchr"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_billrepeatprint where printemp_chr = ?", strEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepaybalance where balanceemp_chr = ?", strEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where creatorid_chr = ?", strEmp);
            }
        }
            [Fact]
        public void TheDoctorPerformanceReportCountsACaseDoctorsAdmissionsDischargesBedDaysAndTheDischargedPatientsDrugAndOtherFees()
        {
            // 住院医生绩效 (225 clsCtl_Report.m_mthRptDoctorPerformance over Inf_clsReport): a case doctor with one stay admitted and
            // discharged in the dates (4 days; 西药 300 of category M1, 床位费 700; a cancelled charge not counted) and one admitted only.
            s_mthLoginAsAdmin();
            string strKey = "T39P" + DateTime.Now.Ticks.ToString().Substring(10), strDoc = "P" + strKey.Substring(4);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, empno_chr, lastname_vchr, hjalririaid_chr) values (?, ?, 'DocP', '0000001')", strDoc, strDoc);
            string strReg = @"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, casedoctor_chr, inpatient_dat, status_int) values (?, '0000001', ?, ?, 1)";
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "1", strDoc, new DateTime(2001, 9, 2, 9, 0, 0));
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "2", strDoc, new DateTime(2001, 9, 5, 9, 0, 0));
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, outhjalriria_dat, status_int) values (?, ?, '0000001', ?, 1)",
                strKey, strKey + "1", new DateTime(2001, 9, 6, 10, 0, 0));
            string strCharge = @"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, invcateid_chr, totalmoney_dec, status_int) values (?, '0000001', ?, ?, ?, ?)";
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "a", strKey + "1", "M1", 300, 1);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "b", strKey + "1", "B1", 700, 1);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "c", strKey + "1", "B1", 50, 0);
            try
            {
                using (Sybase.DataWindow.DataWindowControl dw = new Sybase.DataWindow.DataWindowControl())
                {
                    new jalmeDor.Ipd.Charge.Rpt.Gui.clsCtl_Report().m_mthRptDoctorPerformance("2001-09-01", "2001-09-30", "admin", "'" + strDoc + "'", "'M1'", 0, dw);
                    Assert.Equal(1, dw.RowCount);
                    Assert.Equal(strDoc, dw.GetItemString(1, "gh"));
                    Assert.Equal("2 1 4 1000 250 300 700 30%", string.Join(" ", dw.GetItemDecimal(1, "sryrc"), dw.GetItemDecimal(1, "cyrc"), dw.GetItemDecimal(1, "cyzzczrs"),
                        Convert.ToInt32(dw.GetItemDecimal(1, "cyzfszfy")), Convert.ToInt32(dw.GetItemDecimal(1, "crfy")), Convert.ToInt32(dw.GetItemDecimal(1, "ypje")),
                        Convert.ToInt32(dw.GetItemDecimal(1, "ylsr")), dw.GetItemString(1, "ypbl").Replace(".00", "")));
                }
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr like ?", strKey + "%");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where leaveid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where casedoctor_chr = ?", strDoc);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_employee where empid_chr = ?", strDoc);
            }
        }
            [Fact]
        public void ThePatientsCostListOfADepartmentShowsThoseStillInHjalririaWithTheirFeesAndDepositsUpToTheDay()
        {
            // 病人费用清单 (225 clsDcl_PatientsCostList): on 2001-10-05 the stay admitted 10-01 has fees 120 (the 10-06 fee and a cancelled one not
            // counted) and deposit 500; a stay of the department discharged 10-03 and one admitted 10-06 are not listed.
            s_mthLoginAsAdmin();
            string strKey = "T39C" + DateTime.Now.Ticks.ToString().Substring(11), strDept = "C" + strKey.Substring(4);
            string strReg = @"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, deptid_chr, inpatient_dat, status_int) values (?, '0000001', ?, ?, ?, 1)";
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "1", strKey + "1", strDept, new DateTime(2001, 10, 1, 9, 0, 0));
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "2", strKey + "2", strDept, new DateTime(2001, 10, 1, 9, 0, 0));
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "3", strKey + "3", strDept, new DateTime(2001, 10, 6, 9, 0, 0));
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, outhjalriria_dat, status_int) values (?, ?, '0000001', ?, 1)",
                strKey, strKey + "2", new DateTime(2001, 10, 3, 10, 0, 0));
            string strCharge = @"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, totalmoney_dec, status_int, create_dat) values (?, '0000001', ?, ?, ?, ?)";
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "a", strKey + "1", 120, 1, new DateTime(2001, 10, 5, 23, 0, 0));
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "b", strKey + "1", 80, 1, new DateTime(2001, 10, 6, 8, 0, 0));
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "c", strKey + "1", 40, 0, new DateTime(2001, 10, 2, 8, 0, 0));
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, money_dec, status_int, create_dat) values (?, '0000001', ?, 500, 1, ?)",
                strKey, strKey + "1", new DateTime(2001, 10, 1, 10, 0, 0));
            try
            {
                object objDcl = s_objDomain("clsDcl_PatientsCostList");
                object[] objArgs = { strDept, new DateTime(2001, 10, 5), null };
                Assert.True(s_lngCall(objDcl, "m_lngGetPatientsCostList", objArgs) > 0);
                DataRow drRow = Assert.Single(((DataTable)objArgs[2]).Rows.Cast<DataRow>());
                Assert.Equal(strKey + "1", drRow["inpatientid_chr"]);
                Assert.Equal("120 500", Convert.ToInt32(drRow["totalmoney"]) + " " + Convert.ToInt32(drRow["prepaymoney"]));
                objArgs = new object[] { strKey + "1", new DateTime(2001, 10, 5), null };
                Assert.True(s_lngCall(objDcl, "m_lngGetPrePay", objArgs) > 0);
                Assert.Equal(500m, Convert.ToDecimal(Assert.Single(((DataTable)objArgs[2]).Rows.Cast<DataRow>())["money_dec"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where prepayid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr like ?", strKey + "%");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where leaveid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where deptid_chr = ?", strDept);
            }
        }
            [Fact]
        public void TheBalanceReportSumsTheReckonedSettlementsPaymentsAndPrepaymentsOfTheDatesOnly()
        {
            // 住院收费结账汇总 (225 clsDcl_BalanceReport): a settlement reckoned 2001-11-01 (invoice, cash 80) and a prepayment reckoned that
            // day (300) are in the report of 11-01..11-02; a settlement reckoned 11-03 and an open one are not.
            s_mthLoginAsAdmin();
            string strKey = "T39B" + DateTime.Now.Ticks.ToString().Substring(11), strEmp = "B" + strKey.Substring(4);
            string strCharge = @"insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, totalsum_mny, operemp_chr, recdate_dat, recflag_int, status_int, type_int) values (?, '0000001', ?, ?, ?, ?, 1, 1)";
            clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, empno_chr, lastname_vchr, hjalririaid_chr) values (?, ?, 'CashierB', '0000001')", strEmp, strEmp);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "1", 80, strEmp, new DateTime(2001, 11, 1, 12, 0, 0), 1);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "2", 90, strEmp, new DateTime(2001, 11, 3, 12, 0, 0), 1);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "3", 70, strEmp, null, 0);
            for (int i = 1; i <= 3; i++)
            {
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_chargedefinv (chargeno_chr, invoiceno_vchr, hjalririaid_chr) values (?, ?, '0000001')", strKey + i, strKey + i);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_invoice2 (invoiceno_vchr, status_int, hjalririaid_chr) values (?, 0, '0000001')", strKey + i);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_payment (chargeno_vchr, paytype_int, paysum_mny, refusum_mny, hjalririaid_chr) values (?, 1, ?, 0, '0000001')", strKey + i, 60 + 10 * i);
            }
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, money_dec, paytype_int, cuycate_int, creatorid_chr, balanceemp_chr, balance_dat, status_int, balanceflag_int)
values (?, '0000001', 300, 1, 1, ?, ?, timestamp '2001-11-01 12:00:00', 1, 1)", strKey, strEmp, strEmp);
            try
            {
                // the report of all cashiers: only this cashier's rows are looked at (no other settlement is reckoned in 2001-11)
                jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_BalanceReport objDcl = new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_BalanceReport();
                DataTable dtbCharge, dtbPayment, dtbPrepay;
                Assert.True(objDcl.lngGetIncomeBalanceReport("2001-11-01", "2001-11-02", out dtbCharge, out dtbPayment) > 0);
                DataRow drCharge = Assert.Single(dtbCharge.Select("chargeno_chr like '" + strKey + "%'"));
                Assert.Equal("2001-11-01 12:00:00 80", drCharge["recdat"] + " " + Convert.ToInt32(drCharge["totalsum_mny"]));
                Assert.Equal(70m, Convert.ToDecimal(dtbPayment.Select("paytype = '#1'").Single()["paysum"]));
                Assert.True(objDcl.m_lngGetPreBalanceReport("2001-11-01", "2001-11-02", out dtbPrepay) > 0);
                Assert.Equal(300m, Convert.ToDecimal(dtbPrepay.Select("prepayid_chr = '" + strKey + "'").Single()["money_dec"]));
                // the settling cashier is among the invoice clerks that 科室收入报表 (clsDcl_RptDeptIncomeForFinance_SELBEZO) lists
                DataTable dtbEmp;
                Assert.True(new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_RptDeptIncomeForFinance_SELBEZO().m_lngGetRecEmp(out dtbEmp) > 0);
                Assert.Equal(strEmp, dtbEmp.Select("empid_chr = '" + strEmp + "'").Single()["empno_chr"]);
                string strHjalriria = "";
                Assert.True(new jalmeDor.Ipd.Charge.Rpt.Gui.clsDclReport().m_lngDclGetHjalririaName(ref strHjalriria) > 0);
                Assert.Equal("示范医院", strHjalriria);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where prepayid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_payment where chargeno_vchr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_invoice2 where invoiceno_vchr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_chargedefinv where chargeno_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where operemp_chr = ?", strEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_employee where empid_chr = ?", strEmp);
            }
        }
    }
}
