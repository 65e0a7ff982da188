using System;
using System.Collections;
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

        [Fact]
        public void TheDischargedButUnsettledReportListsAPreDischargedStayWithItsGuarantorDepositsAndFeesByStatus()
        {
            // 出院未结算病人报表 (225 clsCtl_RptOutNoCharge over clsDcl_RptOutNoCharge): a stay of the ward discharged 2002-01-05 and waiting for
            // settlement (register pstatus 2) with an overdraft guarantor is listed, with its deposits by isclear and its valid fees by
            // pstatus (a cancelled fee not counted); a settled stay of the same dates and a stay of another ward are not.
            s_mthLoginAsAdmin();
            string strKey = "T39O" + DateTime.Now.Ticks.ToString().Substring(11), strArea = "O" + strKey.Substring(4);
            string strReg = @"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, areaid_chr, inpatient_dat, status_int, pstatus_int, overdraftlimit_mny)
values (?, '0000001', ?, ?, timestamp '2002-01-01 09:00:00', 1, ?, 200)";
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "1", strKey + "1", strArea, 2);
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "2", strKey + "2", strArea, 3);
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "3", strKey + "3", strArea + "X", 2);
            for (int i = 1; i <= 3; i++)
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, outhjalriria_dat, status_int, type_int, diagnose_vchr)
values (?, ?, '0000001', timestamp '2002-01-05 10:00:00', 1, 1, 'DiagO')", strKey + i, strKey + i);
            }
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_overdraftextend (seqid_vchr, hjalririaid_chr, registerid_vchr, guarantor_vchr, status_int, overdraftlimit_mny)
values (?, '0000001', ?, 'GuarO', 1, 200)", strKey, strKey + "1");
            string strPrepay = "insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, money_dec, status_int, isclear_int) values (?, '0000001', ?, ?, ?, ?)";
            clsParameterSqlTool.s_lngExecute(strPrepay, strKey + "a", strKey + "1", 500, 1, 0);
            clsParameterSqlTool.s_lngExecute(strPrepay, strKey + "b", strKey + "1", 100, 1, 1);
            clsParameterSqlTool.s_lngExecute(strPrepay, strKey + "c", strKey + "1", 900, 0, 0);
            string strCharge = "insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, totalmoney_dec, status_int, pstatus_int) values (?, '0000001', ?, ?, ?, ?)";
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "a", strKey + "1", 120, 1, 1);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "b", strKey + "1", 30, 1, 1);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "c", strKey + "1", 70, 1, 2);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "d", strKey + "1", 40, 0, 1);
            try
            {
                object objDcl = s_objDomain("clsDcl_RptOutNoCharge");
                object[] objArgs = { "2002-01-05 00:00:00", "2002-01-05 23:59:59", new System.Collections.ArrayList { strArea }, 0, null };
                Assert.True(s_lngCall(objDcl, "m_lngGetOutNoChargePatientList", objArgs) > 0);
                DataRow drStay = Assert.Single(((DataTable)objArgs[4]).Rows.Cast<DataRow>());
                Assert.Equal(strKey + "1 GuarO 200 1 DiagO", string.Join(" ", drStay["inpatientid_chr"], drStay["guarantor_vchr"], Convert.ToInt32(drStay["overdraftlimit_mny"]),
                    drStay["type_int"], drStay["diagnose_vchr"]));
                objArgs = new object[] { strKey + "1", null };
                Assert.True(s_lngCall(objDcl, "m_lngGetPrepayStatusSumByRegID", objArgs) > 0);
                Assert.Equal("0:500 1:100", string.Join(" ", ((DataTable)objArgs[1]).Select("", "isclear_int").Select(dr => dr["isclear_int"] + ":" + Convert.ToInt32(dr["prepaysum"]))));
                objArgs = new object[] { strKey + "1", null };
                Assert.True(s_lngCall(objDcl, "m_lngGetPatientStatusSumByRegID", objArgs) > 0);
                Assert.Equal("1:150 2:70", string.Join(" ", ((DataTable)objArgs[1]).Select("", "pstatus_int").Select(dr => dr["pstatus_int"] + ":" + Convert.ToInt32(dr["totalsum"]))));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where registerid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_overdraftextend where seqid_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where leaveid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr like ?", strKey + "_");
            }
        }

        [Fact]
        public void TheChargeClassifyReportSumsTheFeesOfTheDatesByTheReportsGroupsAndTheDrugVariantOnlyItsGroups()
        {
            // 费用分类统计 (225 clsCtl_ChargeClassifyStat over clsDcl_ChargeClassifyStat): report groups G1 (categories A, B) and G2 (C); valid fees
            // of 2002-02-01 are summed per group; a fee of 02-03, a cancelled one and one of a category in no group are not counted.
            s_mthLoginAsAdmin();
            string strKey = "T39K" + DateTime.Now.Ticks.ToString().Substring(11), strRpt = "K" + strKey.Substring(6);
            clsParameterSqlTool.s_lngExecute("insert into t_aid_rpt_gop_def (rptid_chr, groupid_chr, hjalririaid_chr, groupname_chr) values (?, 'G1', '0000001', 'GroupOne'), (?, 'G2', '0000001', 'GroupTwo')", strRpt, strRpt);
            clsParameterSqlTool.s_lngExecute(@"insert into t_aid_rpt_gop_rla (rptid_chr, groupid_chr, typeid_chr, hjalririaid_chr) values (?, 'G1', ?, '0000001'), (?, 'G1', ?, '0000001'), (?, 'G2', ?, '0000001')",
                strRpt, strKey + "A", strRpt, strKey + "B", strRpt, strKey + "C");
            string strCharge = "insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, calccateid_chr, totalmoney_dec, status_int, create_dat) values (?, '0000001', ?, ?, ?, ?)";
            DateTime datIn = new DateTime(2002, 2, 1, 10, 0, 0);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "1", strKey + "A", 10, 1, datIn);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "2", strKey + "B", 20, 1, datIn);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "3", strKey + "C", 5, 1, datIn);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "4", strKey + "A", 100, 1, datIn.AddDays(2));
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "5", strKey + "C", 50, 0, datIn);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "6", strKey + "D", 7, 1, datIn);
            try
            {
                object objDcl = s_objDomain("clsDcl_ChargeClassifyStat");
                object[] objArgs = { "", "2002-02-01 00:00:00", "2002-02-01 23:59:59", strRpt, 0, null };
                Assert.True(s_lngCall(objDcl, "m_lngChargeClassifySata", objArgs) > 0);
                Assert.Equal("GroupOne:30 GroupTwo:5", string.Join(" ", ((DataTable)objArgs[5]).Rows.Cast<DataRow>().Select(dr => dr["typename_vchr"] + ":" + Convert.ToInt32(dr["totalmoney_dec"]))));
                objArgs = new object[] { "", "2002-02-01 00:00:00", "2002-02-01 23:59:59", strRpt, new List<string> { "G2" }, 0, null };
                Assert.True(s_lngCall(objDcl, "m_lngChargeClassifySata_Drug", objArgs) > 0);
                Assert.Equal("GroupTwo:5", string.Join(" ", ((DataTable)objArgs[6]).Rows.Cast<DataRow>().Select(dr => dr["typename_vchr"] + ":" + Convert.ToInt32(dr["totalmoney_dec"]))));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where pchargeid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_aid_rpt_gop_rla where rptid_chr = ?", strRpt);
                clsParameterSqlTool.s_lngExecute("delete from t_aid_rpt_gop_def where rptid_chr = ?", strRpt);
            }
        }

        [Fact]
        public void TheItemDetailReportListsOneItemsFeesOfTheDatesPerWardAndPatientOnlyForTheWardsAsked()
        {
            // 收费项目明细统计 (225 clsCtl_RptItemDetailStat over clsDcl_RptItemDetailStat): item code X has 2 + 3 of a patient in ward W1 on
            // 2002-03-01 and 1 of another patient in ward W2; another item, a cancelled fee and a fee of 03-05 are not counted.
            s_mthLoginAsAdmin();
            string strKey = "T39I" + DateTime.Now.Ticks.ToString().Substring(11), strWard = "I" + strKey.Substring(5);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_chargeitem (itemid_chr, itemcode_vchr, itemname_vchr, ifstop_int, hjalririaid_chr) values (?, ?, 'ItemI', 0, '0000001'), (?, ?, 'ItemJ', 0, '0000001')",
                strKey + "X", strKey + "CX", strKey + "Y", strKey + "CY");
            clsParameterSqlTool.s_lngExecute("insert into t_bse_deptdesc (deptid_chr, deptname_vchr, hjalririaid_chr) values (?, 'WardOne', '0000001'), (?, 'WardTwo', '0000001')", strWard + "1", strWard + "2");
            for (int i = 1; i <= 2; i++)
            {
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, status_int) values (?, '0000001', ?, 1)", strKey + i, strKey + i);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr) values (?, '0000001', ?)", strKey + i, "Pat" + i);
            }
            string strCharge = @"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, chargeitemid_chr, curareaid_chr, amount_dec, totalmoney_dec, status_int, create_dat)
values (?, '0000001', ?, ?, ?, ?, ?, ?, ?)";
            DateTime datIn = new DateTime(2002, 3, 1, 10, 0, 0);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "a", strKey + "1", strKey + "X", strWard + "1", 2, 20, 1, datIn);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "b", strKey + "1", strKey + "X", strWard + "1", 3, 30, 1, datIn);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "c", strKey + "2", strKey + "X", strWard + "2", 1, 10, 1, datIn);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "d", strKey + "1", strKey + "Y", strWard + "1", 9, 90, 1, datIn);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "e", strKey + "1", strKey + "X", strWard + "1", 4, 40, 0, datIn);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "f", strKey + "1", strKey + "X", strWard + "1", 5, 50, 1, datIn.AddDays(4));
            try
            {
                Type typCtl = typeof(jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY).Assembly.GetType("jalmeDor.Ipd.Charge.Rpt.Gui.clsCtl_RptItemDetailStat");
                object objCtl = Activator.CreateInstance(typCtl, true);
                // the item is found by the start of its code (the report's item search), then reported
                object[] objFind = { strKey + "C", "", null };
                Assert.True((long)typCtl.GetMethod("m_lngFindChargeItem").Invoke(objCtl, objFind) > 0);
                Assert.Equal(strKey + "CX", ((DataTable)objFind[2]).Select("itemid_chr = '" + strKey + "X'").Single()["itemcode_vchr"]);
                using (Sybase.DataWindow.DataWindowControl dw = new Sybase.DataWindow.DataWindowControl())
                {
                    typCtl.GetMethod("m_lngRptItemDetailStat").Invoke(objCtl, new object[] { strKey + "CX", "2002-03-01 00:00:00", "2002-03-01 23:59:59",
                        new System.Collections.ArrayList { strWard + "1" }, null, dw, 0 });
                    Assert.Equal(1, dw.RowCount);
                    Assert.Equal("WardOne Pat1 5 50", string.Join(" ", dw.GetItemString(1, "deptname_vchr"), dw.GetItemString(1, "lastname_vchr"),
                        Convert.ToInt32(dw.GetItemDecimal(1, "amount_dec")), Convert.ToInt32(dw.GetItemDecimal(1, "totalmoney_dec"))));
                }
                // 住院报表 (clsDCL_ReportZY) asks for every ward: both patients
                DataTable dtbItem;
                Assert.True(new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY().m_lngRptItemDetailStat(strKey + "X", "2002-03-01 00:00:00", "2002-03-01 23:59:59", null, out dtbItem) > 0);
                Assert.Equal("Pat1:50 Pat2:10", string.Join(" ", dtbItem.Rows.Cast<DataRow>().Select(dr => dr["lastname_vchr"] + ":" + Convert.ToInt32(dr["totalmoney_dec"]))));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where pchargeid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_bse_deptdesc where deptid_chr like ?", strWard + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitem where itemid_chr like ?", strKey + "_");
            }
        }

        [Fact]
        public void TheCashiersReckoningReportSumsItsSettlementsFeesByReportGroupAndItsPaymentsByPayType()
        {
            // 收费员结账报表 (225 clsCtl_frmRptReckoningEmpUnion over clsDcl_frmRptReckoningEmpUnion.m_lngRptReckoningEmpCat): a cashier's settlement
            // reckoned 2002-04-01 12:00 (fees 30 in group G1, 5 in no group; cash 35 with 5 given back) and an open one (fee 7 in G1).
            s_mthLoginAsAdmin();
            string strKey = "T39R" + DateTime.Now.Ticks.ToString().Substring(11), strEmp = "R" + strKey.Substring(4), strRpt = "R" + strKey.Substring(6);
            DateTime datRec = new DateTime(2002, 4, 1, 12, 0, 0);
            clsParameterSqlTool.s_lngExecute("insert into t_aid_rpt_gop_def (rptid_chr, groupid_chr, hjalririaid_chr, groupname_chr) values (?, 'G1', '0000001', 'GroupOne')", strRpt);
            clsParameterSqlTool.s_lngExecute("insert into t_aid_rpt_gop_rla (rptid_chr, groupid_chr, typeid_chr, hjalririaid_chr) values (?, 'G1', ?, '0000001')", strRpt, strKey + "A");
            string strCharge = "insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, totalsum_mny, operemp_chr, recdate_dat, recflag_int, status_int, type_int) values (?, '0000001', ?, ?, ?, ?, 1, 1)";
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "1", 35, strEmp, datRec, 1);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "2", 7, strEmp, null, 0);
            string strFee = "insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, paymoneyid_chr, calccateid_chr, totalmoney_dec, status_int) values (?, '0000001', ?, ?, ?, 1)";
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "a", strKey + "1", strKey + "A", 30);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "b", strKey + "1", strKey + "Z", 5);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "c", strKey + "2", strKey + "A", 7);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_payment (chargeno_vchr, paytype_int, paysum_mny, refusum_mny, hjalririaid_chr) values (?, 1, 40, 5, '0000001')", strKey + "1");
            try
            {
                object objDcl = s_objDomain("clsDcl_frmRptReckoningEmpUnion");
                object[] objArgs = { strEmp, true, "", datRec.ToString("yyyy-MM-dd HH:mm:ss"), strRpt, null, null };
                Assert.True(s_lngCall(objDcl, "m_lngRptReckoningEmpCat", objArgs) > 0);
                Assert.Equal("GroupOne:30 未知:5", string.Join(" ", ((DataTable)objArgs[5]).Rows.Cast<DataRow>().Select(dr => dr["typename_vchr"] + ":" + Convert.ToInt32(dr["submoney"]))));
                DataRow drPay = Assert.Single(((DataTable)objArgs[6]).Rows.Cast<DataRow>());
                Assert.Equal("1 40 5", drPay["paytype_int"] + " " + Convert.ToInt32(drPay["paysum_mny"]) + " " + Convert.ToInt32(drPay["refusum_mny"]));
                objArgs = new object[] { strEmp, false, "", "", strRpt, null, null };
                Assert.True(s_lngCall(objDcl, "m_lngRptReckoningEmpCat", objArgs) > 0);
                Assert.Equal("GroupOne:7", string.Join(" ", ((DataTable)objArgs[5]).Rows.Cast<DataRow>().Select(dr => dr["typename_vchr"] + ":" + Convert.ToInt32(dr["submoney"]))));
                objArgs = new object[] { strEmp, new List<string> { datRec.ToString("yyyy-MM-dd HH:mm:ss") }, strRpt, null, null };
                Assert.True(s_lngCall(objDcl, "m_lngRptReckoningEmpCat_Collect", objArgs) > 0);
                Assert.Equal(35, ((DataTable)objArgs[3]).Rows.Cast<DataRow>().Sum(dr => Convert.ToInt32(dr["submoney"])));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_payment where chargeno_vchr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where pchargeid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where operemp_chr = ?", strEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_aid_rpt_gop_rla where rptid_chr = ?", strRpt);
                clsParameterSqlTool.s_lngExecute("delete from t_aid_rpt_gop_def where rptid_chr = ?", strRpt);
            }
        }

        [Fact]
        public void TheDischargedPatientsChargeReportSumsASettledStaysSettledFeesByInvoiceCategoryForItsDischargeDates()
        {
            // 病人住院费用统计(已出院) (225 clsCtl_OutHjalririaPatientCharge.m_mthSelect over clsDcl_ReportZY): a stay settled and discharged
            // 2002-05-02 has settled fees 10 + 20 of invoice category X (a fee not yet settled is not counted); a stay discharged 05-09 is not listed.
            s_mthLoginAsAdmin();
            string strKey = "T39H" + DateTime.Now.Ticks.ToString().Substring(11);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_chargeitemextype (typeid_chr, hjalririaid_chr, typename_vchr, flag_int) values (?, '0000001', 'TypeX', 4)", strKey + "X");
            for (int i = 1; i <= 2; i++)
            {
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, status_int, pstatus_int) values (?, '0000001', ?, 1, 3)", strKey + i, strKey + i);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr) values (?, '0000001', ?)", strKey + i, "PatH" + i);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, outhjalriria_dat, status_int, pstatus_int) values (?, ?, '0000001', ?, 1, 1)",
                    strKey + i, strKey + i, new DateTime(2002, 5, i == 1 ? 2 : 9, 10, 0, 0));
            }
            string strFee = "insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, invcateid_chr, totalmoney_dec, status_int, pstatus_int) values (?, '0000001', ?, ?, ?, 1, ?)";
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "a", strKey + "1", strKey + "X", 10, 2);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "b", strKey + "1", strKey + "X", 20, 2);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "c", strKey + "1", strKey + "X", 40, 1);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "d", strKey + "2", strKey + "X", 80, 2);
            try
            {
                DataTable dtbCharge;
                Assert.True(new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY().m_lngOutHjalririaPatientCharge("2002-05-01 00:00:00", "2002-05-03 23:59:59", out dtbCharge) > 0);
                DataRow drStay = Assert.Single(dtbCharge.Select("inpatientid_chr like '" + strKey + "%'"));
                Assert.Equal(strKey + "1 PatH1 TypeX 30", string.Join(" ", drStay["inpatientid_chr"], drStay["lastname_vchr"], drStay["typename_vchr"], Convert.ToInt32(drStay["totalmoney_dec"])));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where pchargeid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where leaveid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitemextype where typeid_chr = ?", strKey + "X");
            }
        }

        [Fact]
        public void ThePatientsChargeListFindsTheLatestStayOfAnInpatientNumberItsSettlementsAndASettlementsChargesByInvoiceCategory()
        {
            // 住院病人费用分类清单 (225 clsCtl_RptBursaryCharge over clsDcl_RptBursaryCharge): an inpatient number with two stays; the latest stay has
            // settlement 1 (fees 10 + 20 of category X, 5 of Y) and settlement 2 (fee 40 of X); a cancelled fee of settlement 1 is not listed.
            s_mthLoginAsAdmin();
            string strKey = "T39U" + DateTime.Now.Ticks.ToString().Substring(11);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_chargeitemextype (typeid_chr, hjalririaid_chr, typename_vchr, flag_int) values (?, '0000001', 'TypeUX', 4), (?, '0000001', 'TypeUY', 4)",
                strKey + "X", strKey + "Y");
            string strReg = "insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, inpatient_dat, status_int) values (?, '0000001', ?, ?, 1)";
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "1", strKey, new DateTime(2002, 6, 1, 9, 0, 0));
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "2", strKey, new DateTime(2002, 7, 1, 9, 0, 0));
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr) values (?, '0000001', 'PatU')", strKey + "2");
            string strCharge = "insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, totalsum_mny, operdate_dat, status_int) values (?, '0000001', ?, ?, ?, 1)";
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "a", strKey + "2", 35, new DateTime(2002, 7, 3, 9, 0, 0));
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "b", strKey + "2", 40, new DateTime(2002, 7, 5, 9, 0, 0));
            string strFee = @"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, paymoneyid_chr, invcateid_chr, chargeitemname_chr, totalmoney_dec, status_int, chargeactive_dat)
values (?, '0000001', ?, ?, ?, 'ItemU', ?, ?, timestamp '2002-07-02 10:00:00')";
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "1", strKey + "2", strKey + "a", strKey + "X", 10, 1);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "2", strKey + "2", strKey + "a", strKey + "X", 20, 1);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "3", strKey + "2", strKey + "a", strKey + "Y", 5, 1);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "4", strKey + "2", strKey + "b", strKey + "X", 40, 1);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "5", strKey + "2", strKey + "a", strKey + "X", 70, 0);
            try
            {
                object objDcl = s_objDomain("clsDcl_RptBursaryCharge");
                object[] objArgs = { strKey, null };
                Assert.True(s_lngCall(objDcl, "m_lngGetLastPatientInfo", objArgs) > 0);
                Assert.Equal(strKey + "2", ((DataTable)objArgs[1]).Rows[0]["registerid_chr"]);
                objArgs = new object[] { strKey, null };
                Assert.True(s_lngCall(objDcl, "m_lngGetHistoryItem", objArgs) > 0);
                Assert.Equal(strKey + "a " + strKey + "b", string.Join(" ", ((DataTable)objArgs[1]).Rows.Cast<DataRow>().Select(dr => dr["chargeno_chr"])));
                objArgs = new object[] { strKey + "2", strKey + "a", 0, 0m, 0, null, null, null };
                Assert.True(s_lngCall(objDcl, "m_lngGetChargeClassify", objArgs) > 0);
                DataTable dtbFee = (DataTable)objArgs[7];
                Assert.Equal("TypeUX:30 TypeUY:5", string.Join(" ", dtbFee.Rows.Cast<DataRow>().GroupBy(dr => dr["typename_vchr"].ToString())
                    .Select(g => g.Key + ":" + g.Sum(dr => Convert.ToInt32(dr["totalmoney_dec"])))));
                jalmeDor.Ipd.ValueObject.clsBihPatient_VO objPatient = (jalmeDor.Ipd.ValueObject.clsBihPatient_VO)objArgs[5];
                Assert.Equal(strKey + " PatU", objPatient.Zyh + " " + objPatient.Name);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where pchargeid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where chargeno_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitemextype where typeid_chr like ?", strKey + "_");
            }
        }

        [Fact]
        public void TheMedicalTechDeptIncomeListsTheFeesItsDepartmentsExecutedInTheDatesWithThePatientsWardAndOnlyOrderFeesForTheOrderReport()
        {
            // 医技科室收入 (223 clsCtl_YJDeptIncome over clsDcl_ReportZY.m_lngSearchResultData/_ForOrderic): department E executed two fees of a
            // patient in ward W on 2002-08-01, one from an order; a fee E executed on 08-05 and one another department executed are not listed.
            s_mthLoginAsAdmin();
            string strKey = "T39Y" + DateTime.Now.Ticks.ToString().Substring(11), strDept = "Y" + strKey.Substring(5);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_deptdesc (deptid_chr, deptname_vchr, hjalririaid_chr) values (?, 'WardY', '0000001')", strDept + "W");
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, status_int) values (?, '0000001', ?, 1)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr) values (?, '0000001', 'PatY')", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_order (orderid_chr, orderdicid_chr, registerid_chr) values (?, 'DicY', ?)", strKey, strKey);
            string strFee = @"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, orderid_chr, curareaid_chr, clacarea_chr, totalmoney_dec, status_int, chargeactive_dat)
values (?, '0000001', ?, ?, ?, ?, ?, 1, ?)";
            DateTime datIn = new DateTime(2002, 8, 1, 10, 0, 0);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "1", strKey, strKey, strDept + "W", strDept + "E", 10, datIn);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "2", strKey, null, strDept + "W", strDept + "E", 20, datIn);
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "3", strKey, null, strDept + "W", strDept + "E", 40, datIn.AddDays(4));
            clsParameterSqlTool.s_lngExecute(strFee, strKey + "4", strKey, null, strDept + "W", strDept + "F", 80, datIn);
            try
            {
                object objDcl = new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY();
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
                Type[] typArgs = { typeof(List<string>), typeof(string), typeof(DateTime), typeof(DateTime), typeof(DataTable).MakeByRefType() };
                object[] objArgs = { new List<string> { strDept + "E" }, strKey, new DateTime(2002, 8, 1), new DateTime(2002, 8, 1, 23, 59, 59), null };
                Assert.True((long)objDcl.GetType().GetMethod("m_lngSearchResultData", flags, null, typArgs, null).Invoke(objDcl, objArgs) > 0);
                DataTable dtbFee = (DataTable)objArgs[4];
                Assert.Equal("PatY WardY 30", string.Join(" ", dtbFee.Rows[0]["lastname_vchr"], dtbFee.Rows[0]["curarea"], dtbFee.Rows.Cast<DataRow>().Sum(dr => Convert.ToInt32(dr["totalmoney_dec"]))));
                objArgs = new object[] { new List<string> { strDept + "E" }, strKey, new DateTime(2002, 8, 1), new DateTime(2002, 8, 1, 23, 59, 59), null };
                Assert.True((long)objDcl.GetType().GetMethod("m_lngSearchResultDataForOrderic", flags, null, typArgs, null).Invoke(objDcl, objArgs) > 0);
                Assert.Equal("DicY", Assert.Single(((DataTable)objArgs[4]).Rows.Cast<DataRow>())["orderdicid_chr"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where pchargeid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where orderid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_deptdesc where deptid_chr = ?", strDept + "W");
            }
        }

        [Fact]
        public void TheFinanceWorkloadReportSumsEachCashiersPrepaymentsAndSettlementsOfTheDatesOnlyForTheDepartmentAsked()
        {
            // 财务工作量 (225 clsCtlReport.m_lngGetFinanceWorkLoadRpt over clsDclReport): a cashier of department D took prepayments 100 and 20 and a
            // settlement 50.5 on 2002-09-02; a cancelled prepayment and a settlement of 09-05 are not counted.
            s_mthLoginAsAdmin();
            string strKey = "T39W" + DateTime.Now.Ticks.ToString().Substring(11), strEmp = "W" + strKey.Substring(4), strDept = "W" + strKey.Substring(5);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, empno_chr, lastname_vchr, hjalririaid_chr) values (?, ?, ?, '0000001')", strEmp, strEmp, "Cashier" + strEmp);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_deptemp (empid_chr, deptid_chr, hjalririaid_chr) values (?, ?, '0000001')", strEmp, strDept);
            string strPrepay = "insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, money_dec, creatorid_chr, create_dat, status_int) values (?, '0000001', ?, ?, ?, ?)";
            DateTime datIn = new DateTime(2002, 9, 2, 10, 0, 0);
            clsParameterSqlTool.s_lngExecute(strPrepay, strKey + "1", 100, strEmp, datIn, 1);
            clsParameterSqlTool.s_lngExecute(strPrepay, strKey + "2", 20, strEmp, datIn, 1);
            clsParameterSqlTool.s_lngExecute(strPrepay, strKey + "3", 300, strEmp, datIn, 0);
            string strCharge = "insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, totalsum_mny, operemp_chr, operdate_dat, status_int) values (?, '0000001', ?, ?, ?, 1)";
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "a", 50.5m, strEmp, datIn);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "b", 70, strEmp, datIn.AddDays(3));
            try
            {
                using (Sybase.DataWindow.DataWindowControl dw = new Sybase.DataWindow.DataWindowControl())
                {
                    new jalmeDor.Ipd.Charge.Rpt.Gui.clsCtlReport().m_lngGetFinanceWorkLoadRpt("2002-09-02 00:00:00", "2002-09-02 23:59:59", strDept, dw);
                    Assert.Equal(1, dw.RowCount);
                    Assert.Equal("Cashier" + strEmp + " 120 0 50.5 170.5", string.Join(" ", dw.GetItemString(1, "name"), dw.GetItemString(1, "prepay").Replace(".00", ""),
                        dw.GetItemString(1, "register"), dw.GetItemString(1, "charge").TrimEnd('0'), dw.GetItemString(1, "total").TrimEnd('0')));
                }
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where operemp_chr = ?", strEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where creatorid_chr = ?", strEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_deptemp where empid_chr = ?", strEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_employee where empid_chr = ?", strEmp);
            }
        }

        [Fact]
        public void ChargingListsThePayModesInUseAndNotAStoppedOne()
        {
            // 支付方式 of the charge reports' cashier columns (221 clsDcl_Charge.m_lngGetPayType(1), which 225's invoice summary asks for):
            // a pay mode in use is listed as "id.name", a stopped one is not.
            s_mthLoginAsAdmin();
            string strKey = "Q" + DateTime.Now.Ticks.ToString().Substring(12);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_paytype (paytypeid_vchr, paytype_vchr, status_int) values (?, ?, 1), (?, ?, 0)",
                strKey + "1", strKey + "1.InUse", strKey + "2", strKey + "2.Stopped");
            try
            {
                DataTable dtbPayType;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngGetPayType(1, out dtbPayType) > 0);
                Assert.Equal(strKey + "1.InUse", Assert.Single(dtbPayType.Select("paytypeid_vchr like '" + strKey + "%'"))["paytype_vchr"]);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bse_paytype where paytypeid_vchr like ?", strKey + "_");
            }
        }

        [Fact]
        public void ThePayTypeBillListsTheInsuranceClassesOfThisHospitalOnly()
        {
            // 费别清单's 医保分类 (225 clsCtl_RptPayTypeBill over clsDcl_RptPayTypeBill.m_lngGetYBType): the classes of t_aid_zalranextype of the
            // logged-in hospital (seeded 甲类/乙类/现金) and not another hospital's.
            s_mthLoginAsAdmin();
            string strKey = "Z" + DateTime.Now.Ticks.ToString().Substring(13);
            clsParameterSqlTool.s_lngExecute("insert into t_aid_zalranextype (typeid_chr, hjalririaid_chr, typename_vchr) values (?, '0000001', 'ClassZ'), (?, 'OTHER39', 'ClassOther')", strKey, strKey);
            try
            {
                object[] objArgs = { null };
                Assert.True(s_lngCall(s_objDomain("clsDcl_RptPayTypeBill"), "m_lngGetYBType", objArgs) > 0);
                DataTable dtbType = (DataTable)objArgs[0];
                Assert.Equal("ClassZ", Assert.Single(dtbType.Select("typeid_chr = '" + strKey + "'"))["TYPENAME_VCHR"]);
                Assert.Contains("甲类", dtbType.Rows.Cast<DataRow>().Select(dr => dr["typename_vchr"].ToString()));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_aid_zalranextype where typeid_chr = ?", strKey);
            }
        }

        [Fact]
        public void TheInvoiceRefundReportListsACashiersRefundedInvoicesOfTheDatesWithTheirPaymentsAndNotNormalSettlements()
        {
            // 发票退款报表 (225 clsCtl_RptInvoiceRefundment over clsDcl_RptInvoiceRefundment): cashier E refunded invoice 1 (settlement type 2,
            // invoice status 2, 80 back in cash) on 2002-10-02; his normal settlement 2 of that day and another cashier's refund 3 are not listed.
            s_mthLoginAsAdmin();
            string strKey = "T39V" + DateTime.Now.Ticks.ToString().Substring(11), strEmp = "V" + strKey.Substring(4);
            string strCharge = @"insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, totalsum_mny, acctsum_mny, discar_mny, operemp_chr, operdate_dat, status_int, type_int)
values (?, '0000001', ?, ?, 0, 0, ?, timestamp '2002-10-02 10:00:00', 1, ?)";
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, status_int) values (?, '0000001', ?, 1)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "1", strKey, -80, strEmp, 2);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "2", strKey, 50, strEmp, 1);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "3", strKey, -30, strEmp + "X", 2);
            for (int i = 1; i <= 3; i++)
            {
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_chargedefinv (chargeno_chr, invoiceno_vchr, hjalririaid_chr) values (?, ?, '0000001')", strKey + i, strKey + i);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_invoice2 (invoiceno_vchr, status_int, hjalririaid_chr) values (?, ?, '0000001')", strKey + i, i == 2 ? 1 : 2);
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_payment (chargeno_vchr, paytype_int, paysum_mny, refusum_mny, hjalririaid_chr) values (?, 1, ?, 0, '0000001')", strKey + i, i == 2 ? 50 : -80);
            }
            try
            {
                object objDcl = s_objDomain("clsDcl_RptInvoiceRefundment");
                object[] objArgs = { "2002-10-02 00:00:00", "2002-10-02 23:59:59", strEmp, null, null, null };
                Assert.True(s_lngCall(objDcl, "m_lngRptInvoiceRefundment", objArgs) > 0);
                DataRow drInvoice = Assert.Single(((DataTable)objArgs[4]).Rows.Cast<DataRow>());
                Assert.Equal(strKey + "1 " + strKey + " -80", drInvoice["invoiceno_vchr"] + " " + drInvoice["inpatientid_chr"] + " " + Convert.ToInt32(drInvoice["totalsum_mny"]));
                DataRow drPay = Assert.Single(((DataTable)objArgs[5]).Rows.Cast<DataRow>());
                Assert.Equal("1 -80", drPay["paytype_int"] + " " + Convert.ToInt32(drPay["paymoney"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_payment where chargeno_vchr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_invoice2 where invoiceno_vchr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_chargedefinv where chargeno_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where chargeno_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strKey);
            }
        }
        [Fact]
        public void TheDischargeSettlementShowsAStaysChargesByCategoryAndDepositsThenSettlesItOnceWithAnUnusedInvoiceAndFreesTheBed()
        {
            // 出院结算 (222 frmLeaveCharge's controller over 221 clsDcl_Charge, 226 clsCharge.m_lngReckoning): the stay's valid charges summed by
            // accounting category, its valid deposits; a used invoice number is refused; the settlement marks the register settled (pstatus 3),
            // frees the bed and registers the invoice as the cashier's last (the next offered is one higher); settling again is refused.
            s_mthLoginAsAdmin();
            string strKey = "L39" + DateTime.Now.Ticks.ToString().Substring(11);
            string strInvoice = "TL" + DateTime.Now.Ticks.ToString().Substring(10);
            DataTable dtbOldInvoice;
            clsParameterSqlTool.s_lngQuery("select invono_vchr, usedate_dat from t_opr_bih_operinvonorecord where operid_chr = '0000001' and type_int = 1 and hjalririaid_chr = '0000001'", out dtbOldInvoice);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_bed (bedid_chr, hjalririaid_chr, areaid_chr, code_chr, status_int, bihregisterid_chr) values (?, '0000001', '0000392', 'L39', 2, ?)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr, bedid_chr, paytypeid_chr)
values (?, '0000001', ?, ?, localtimestamp(0), 1, 1, '0000391', '0000392', ?, '0001')", strKey, strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '钱结', '男')", strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, clacarea_chr, calccateid_chr, totalmoney_dec, status_int, pstatus_int)
values (? || 'a', '0000001', ?, '0000302', '0002', 800, 1, 1), (? || 'b', '0000001', ?, '0000103', '0002', 50, 1, 1), (? || 'c', '0000001', ?, '0000302', '0003', 300, 1, 1), (? || 'd', '0000001', ?, '0000302', '0003', 99, 0, 1)",
                strKey, strKey, strKey, strKey, strKey, strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, prepayinv_vchr, money_dec, status_int, isclear_int, create_dat)
values (? || 'a', '0000001', ?, ? || 'a', 1000, 1, 0, localtimestamp(0)), (? || 'b', '0000001', ?, ? || 'b', 500, 0, 0, localtimestamp(0))", strKey, strKey, strKey, strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_invoice2 (invoiceno_vchr, status_int, hjalririaid_chr) values (?, 1, '0000001')", strKey);
            try
            {
                jalmeDor.Ipd.Charge.Gui.clsCtl_LeaveCharge objCtl = new jalmeDor.Ipd.Charge.Gui.clsCtl_LeaveCharge();
                Assert.Equal("没有这个住院号的病人！", objCtl.m_strFind(strKey + "X"));
                Assert.Equal("", objCtl.m_strFind(strKey));
                Assert.Equal("手术费 850 麻醉费 300", string.Join(" ", objCtl.m_dtbCategory.Rows.Cast<DataRow>().OrderBy(r => r["typename_vchr"]).Select(r => r["typename_vchr"] + " " + Convert.ToInt32(r["catsum"]))));
                Assert.Equal(1150m, objCtl.m_decTotal);
                Assert.Equal(1000m, objCtl.m_decPrePay);
                string strChargeNo;
                Assert.Equal("发票号 " + strKey + " 已用过！", objCtl.m_strSettle(strKey, out strChargeNo));
                Assert.Equal("", objCtl.m_strSettle(strInvoice, out strChargeNo));
                DataTable dtb;
                clsParameterSqlTool.s_lngQuery("select r.pstatus_int, b.status_int, b.bihregisterid_chr from t_opr_bih_register r, t_bse_bed b where r.registerid_chr = ? and b.bedid_chr = ?", out dtb, strKey, strKey);
                Assert.Equal("3 1 ", dtb.Rows[0]["pstatus_int"] + " " + dtb.Rows[0]["status_int"] + " " + dtb.Rows[0]["bihregisterid_chr"]);
                string strNext;
                new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngGetOperInvoNO("0000001", 1, out strNext);
                Assert.Equal("TL" + (Convert.ToDecimal(strInvoice.Substring(2)) + 1).ToString().PadLeft(8, '0'), strNext);
                Assert.Equal("", objCtl.m_strFind(strKey));
                Assert.Equal("该病人已出院结算！", objCtl.m_strSettle(strInvoice + "1", out strChargeNo));
            }
            finally
            {
                if (dtbOldInvoice.Rows.Count > 0)
                    clsParameterSqlTool.s_lngExecute("update t_opr_bih_operinvonorecord set invono_vchr = ?, usedate_dat = ? where operid_chr = '0000001' and type_int = 1 and hjalririaid_chr = '0000001'",
                        dtbOldInvoice.Rows[0][0].ToString(), dtbOldInvoice.Rows[0][1]);
                else
                    clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_operinvonorecord where operid_chr = '0000001' and type_int = 1 and hjalririaid_chr = '0000001'");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_invoice2 where invoiceno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where bedid_chr = ?", strKey);
            }
        }

        [Fact]
        public void TheMidStaySettlementSettlesAStaysUnsettledChargesWithAnInvoiceAndLeavesThePatientInHisBed()
        {
            // 中途结算 (222 frmMidCharge, opened by name from 194 医保住院管理's 医保收费; its controller over 221 clsDcl_Charge, 226
            // clsCharge.m_lngReckoning, charge type 1): the unsettled (pstatus 1) charges are settled under one charge of class 1 with its invoice,
            // categories and the self-paid part as payment; settled and unconfirmed charges stay as they were; the patient keeps his stay and bed;
            // found again, nothing is owed; with nothing left to settle a second settlement is refused.
            s_mthLoginAsAdmin();
            string strKey = "M39" + DateTime.Now.Ticks.ToString().Substring(11);
            string strInvoice = "TM" + DateTime.Now.Ticks.ToString().Substring(10);
            DataTable dtbOldInvoice;
            clsParameterSqlTool.s_lngQuery("select invono_vchr, usedate_dat from t_opr_bih_operinvonorecord where operid_chr = '0000001' and type_int = 1 and hjalririaid_chr = '0000001'", out dtbOldInvoice);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_bed (bedid_chr, hjalririaid_chr, areaid_chr, code_chr, status_int, bihregisterid_chr) values (?, '0000001', '0000392', 'M39', 2, ?)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr, bedid_chr, paytypeid_chr)
values (?, '0000001', ?, ?, localtimestamp(0), 1, 1, '0000391', '0000392', ?, '0001')", strKey, strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '钱中', '男')", strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, patientid_chr, chargeitemid_chr, chargeitemname_chr, clacarea_chr, calccateid_chr,
invcateid_chr, unitprice_dec, amount_dec, totalmoney_dec, acctmoney_dec, status_int, pstatus_int) values (? || 'a', '0000001', ?, ?, '0000101', 'Ma', '0000302', '0002', '0002', 2.5, 4, 10, 0, 1, 1),
(? || 'b', '0000001', ?, ?, '0000101', 'Mb', '0000302', '0003', '0003', 1.25, 2, 2.5, 0, 1, 1), (? || 'c', '0000001', ?, ?, '0000101', 'Mc', '0000302', '0003', '0003', 7, 1, 7, 0, 1, 2),
(? || 'd', '0000001', ?, ?, '0000101', 'Md', '0000302', '0003', '0003', 9, 1, 9, 0, 1, 0)", strKey, strKey, strKey, strKey, strKey, strKey, strKey, strKey, strKey, strKey, strKey, strKey);
            try
            {
                jalmeDor.Ipd.Charge.Gui.clsCtl_MidCharge objCtl = new jalmeDor.Ipd.Charge.Gui.clsCtl_MidCharge();
                Assert.Equal("", objCtl.m_strFind(strKey));
                string strChargeNo;
                Assert.Equal("", objCtl.m_strSettle(strInvoice, out strChargeNo));
                DataTable dtb;
                clsParameterSqlTool.s_lngQuery("select pchargeid_chr, pstatus_int, paymoneyid_chr from t_opr_bih_patientcharge where registerid_chr = ? order by pchargeid_chr", out dtb, strKey);
                Assert.Equal("2 " + strChargeNo + " 2 " + strChargeNo + " 2  0 ", string.Join(" ", dtb.Rows.Cast<DataRow>().Select(r => r["pstatus_int"] + " " + r["paymoneyid_chr"])));
                clsParameterSqlTool.s_lngQuery(@"select c.class_int, c.totalsum_mny, i.invoiceno_vchr, i.totalsum_mny as invsum, (select sum(paysum_mny) from t_opr_bih_payment p where p.chargeno_vchr = c.chargeno_chr) as paysum,
       (select count(*) from t_opr_bih_chargecat t where t.chargeno_chr = c.chargeno_chr) as cats
  from t_opr_bih_charge c, t_opr_bih_chargedefinv d, t_opr_bih_invoice2 i where c.registerid_chr = ? and d.chargeno_chr = c.chargeno_chr and i.invoiceno_vchr = d.invoiceno_vchr", out dtb, strKey);
                DataRow drCharge = Assert.Single(dtb.Rows.Cast<DataRow>());
                Assert.Equal("1 12.50 " + strInvoice + " 12.50 12.50 2", string.Join(" ", drCharge.ItemArray.Select(o => Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture))));
                clsParameterSqlTool.s_lngQuery("select r.pstatus_int, b.status_int, b.bihregisterid_chr from t_opr_bih_register r, t_bse_bed b where r.registerid_chr = ? and b.bedid_chr = ?", out dtb, strKey, strKey);
                Assert.Equal("1 2 " + strKey, dtb.Rows[0]["pstatus_int"] + " " + dtb.Rows[0]["status_int"] + " " + dtb.Rows[0]["bihregisterid_chr"]);
                Assert.Equal("", objCtl.m_strFind(strKey));
                Assert.Equal(0m, objCtl.m_decTotal);
                Assert.Equal("没有未结算的费用！", objCtl.m_strSettle(strInvoice + "1", out strChargeNo));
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
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where bedid_chr = ?", strKey);
            }
        }

        [Fact]
        public void TheDepositScreenFindsAnInpatientTakesHisDepositWithItsReceiptAndListsItInHisBalance()
        {
            // 预交金 (222 frmPrePay, row 1607 and the navigation map's 预交金): a new admission is found by its inpatient number, an empty or
            // non-numeric amount is refused, a receipt number already used is refused, and the deposit paid (238 m_lngAddNewPrePay) is listed
            // with its receipt and pay mode and counted in the stay's deposit and balance.
            s_mthLoginAsAdmin();
            string strInPatientID, strRegisterID, strInvoiceNo = "YJ" + DateTime.Now.Ticks.ToString().Substring(9);
            Assert.True(new jalmeDor.Ipd.Patient.Gui.clsDcl_Register().m_lngRegister(new jalmeDor.Base.ValueObject.clsPatient_VO { m_strLASTNAME_VCHR = "Pay " + DateTime.Now.Ticks,
                m_strSEX_CHR = "男", m_strBIRTH_DAT = "1980-01-01" }, new jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Register_VO { m_strDEPTID_CHR = "0000391", m_strAREAID_CHR = "0000392",
                m_strINPATIENT_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), m_strOPERATORID_CHR = "0000001", m_strPAYTYPEID_CHR = "0001", m_intSTATUS_INT = 1 },
                out strInPatientID, out strRegisterID) > 0);
            try
            {
                decimal decMoney;
                Assert.Equal("请输入预交金额！", jalmeDor.Ipd.Charge.Gui.clsCtl_PrePay.s_strCheckMoney(" ", out decMoney));
                Assert.Equal("预交金额格式不对，请改正！", jalmeDor.Ipd.Charge.Gui.clsCtl_PrePay.s_strCheckMoney("abc", out decMoney));
                Assert.Equal("", jalmeDor.Ipd.Charge.Gui.clsCtl_PrePay.s_strCheckMoney("650.50", out decMoney));

                jalmeDor.Ipd.Base.Gui.clsDcl_Charge objCharge = new jalmeDor.Ipd.Base.Gui.clsDcl_Charge();
                DataTable dtbPatient;
                Assert.True(objCharge.m_lngGetPatientinfoByNO(strInPatientID, out dtbPatient, 0, 0) > 0);
                DataRow drPatient = dtbPatient.Rows[0];
                Assert.Equal(strRegisterID, drPatient["registerid_chr"]);
                Assert.True(objCharge.m_blnCheckPrepayBillNo(strInvoiceNo, 0));
                string strPrePayID;
                Assert.True(new jalmeDor.Ipd.Charge.Gui.clsDomainControl_PrePay().m_lngAddPrePay(new jalmeDor.Ipd.ValueObject.clsT_opr_bih_prepay_VO {
                    m_strPATIENTID_CHR = drPatient["patientid_chr"].ToString(), m_strREGISTERID_CHR = strRegisterID, m_strAREAID_CHR = "0000392", m_dblMONEY_DEC = (double)decMoney,
                    m_intCUYCATE_INT = 3, m_intPAYTYPE_INT = 1, m_intSTATUS_INT = 1, m_strPREPAYINV_VCHR = strInvoiceNo, m_strCREATORID_CHR = "0000001" }, out strPrePayID) > 0);
                Assert.False(objCharge.m_blnCheckPrepayBillNo(strInvoiceNo, 0));

                DataTable dtbPrePay;
                Assert.True(objCharge.m_lngGetPrepayByRegID(strRegisterID, 0, out dtbPrePay) > 0);
                DataRow drPrePay = Assert.Single(dtbPrePay.Rows.Cast<DataRow>());
                Assert.Equal(strPrePayID, drPrePay["prepayid_chr"]);
                Assert.Equal(strInvoiceNo, drPrePay["prepayinv_vchr"]);
                Assert.Equal(650.50m, Convert.ToDecimal(drPrePay["money_dec"]));
                Assert.Equal(3, Convert.ToInt32(drPrePay["cuycate_int"]));
                jalmeDor.Ipd.ValueObject.clsOverDraftVO[] objArr;
                Assert.True(new jalmeDor.Ipd.Charge.Assist.clsDcl_OverDraft().m_lngGetOverDraftInfo("0000391", strInPatientID, 9999, out objArr) > 0);
                jalmeDor.Ipd.ValueObject.clsOverDraftVO objVO = Assert.Single(objArr, o => o.m_strRegisterID == strRegisterID);
                Assert.Equal(650.50m, objVO.m_dcmPrepay);
                Assert.Equal(650.50m, objVO.m_dcmRemain);
            }
            finally
            {
                InpatientBaseJobTests.s_mthRemoveAdmission(strRegisterID);
            }
        }

        [Fact]
        public void TheChargeQueryOfTheClinicalPathwayListsAStaysOpenChargesWithTheirStateAndTotalOrThoseOfOneState()
        {
            // 费用查询 (222 frmQueryCharge, opened by name from 临床路径管理 with the bed's register id; its controller over 221 clsDcl_Charge,
            // 217 m_lngGetChargeItemFee): 未结清 lists the stay's valid charges not yet in a day account, with state and total; one state lists
            // only that state's; without a register id (an empty bed) nothing is queried.
            s_mthLoginAsAdmin();
            string strKey = "Q39" + DateTime.Now.Ticks.ToString().Substring(11);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr, paytypeid_chr)
values (?, '0000001', ?, ?, localtimestamp(0), 1, 1, '0000391', '0000392', '0001')", strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, chargeitemid_chr, chargeitemname_chr, unitprice_dec, amount_dec,
status_int, pstatus_int, dayaccountid_chr, chargeactive_dat) values (? || 'a', '0000001', ?, '0000101', 'Qa', 0.5, 6, 1, 1, null, timestamp '2020-06-02 10:00:00'),
(? || 'b', '0000001', ?, '0000101', 'Qb', 2.25, 2, 1, 2, null, timestamp '2020-06-03 10:00:00'), (? || 'c', '0000001', ?, '0000101', 'Qc', 1, 1, 1, 1, ?, timestamp '2020-06-01 10:00:00'),
(? || 'd', '0000001', ?, '0000101', 'Qd', 9, 1, 0, 1, null, timestamp '2020-06-01 10:00:00')", strKey, strKey, strKey, strKey, strKey, strKey, strKey, strKey, strKey);
            try
            {
                jalmeDor.Ipd.Charge.Gui.clsCtl_QueryCharge objCtl = new jalmeDor.Ipd.Charge.Gui.clsCtl_QueryCharge();
                Assert.Equal("没有病人的登记号，不能查询费用！", objCtl.m_strQuery("", 9));
                Assert.Equal("", objCtl.m_strQuery(strKey, 9));
                Assert.Equal("Qa 未结 Qb 已结", string.Join(" ", objCtl.m_dtbCharge.Rows.Cast<DataRow>().Select(r => r["chargeitemname_chr"] + " " +
                    jalmeDor.Ipd.Charge.Gui.clsCtl_QueryCharge.s_strStatusName(r["pstatus_int"].ToString()))));
                Assert.Equal(7.50m, objCtl.m_decTotal);
                Assert.Equal("", objCtl.m_strQuery(strKey, 1));
                Assert.Equal("Qc Qa", string.Join(" ", objCtl.m_dtbCharge.Rows.Cast<DataRow>().Select(r => r["chargeitemname_chr"])));
                Assert.Equal(4.00m, objCtl.m_decTotal);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strKey);
            }
        }
            [Fact]
        public void TheIcuReportListsTheChargesOfPatientsMovedIntoTheIcuByReportGroup()
        {
            // ICU病人本期业务收入明细表 (223 frmRptChargeICU, row 1630) through 225's clsDcl_ReportZY and Ipd.Charge.Rpt.Detail.Svc: the seeded
            // 王五, moved from 心内科 into ICU病房 (0000488), with his ICU charge under report 1001's group; a span before the move lists nothing.
            s_mthLoginAsAdmin();
            jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY objDcl = new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY();
            DataTable dtbResult;
            Assert.True(objDcl.m_lngGetChargeICUPer(new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), 0, "0000488", -1, out dtbResult) > 0);
            DataRow drIcu = dtbResult.Rows.Cast<DataRow>().Single(dr => dr["inpatientid_chr"].ToString() == "2020000393");
            Assert.Equal("王五 心内科 心内科 ICU诊疗费 300", drIcu["lastname_vchr"] + " " + drIcu["deptname_org"] + " " + drIcu["deptname_vchr"] + " " + drIcu["groupname_chr"] + " " + Convert.ToDecimal(drIcu["totalmoney_sum"]).ToString("0.##"));
            Assert.True(objDcl.m_lngGetChargeICUPer(new DateTime(2026, 11, 1), new DateTime(2026, 11, 30), 0, "0000488", -1, out dtbResult) > 0);
            Assert.DoesNotContain(dtbResult.Rows.Cast<DataRow>(), dr => dr["inpatientid_chr"].ToString() == "2020000393");
        }

        [Fact]
        public void TheInterventionalSurgeryReportCountsFortyPercentOfTheSurgeryAndAnaesthesiaChargedInTheInterventionalUnit()
        {
            // 介入手术收费明细表 (223 frmRptJRSurgeryCharge, row 1631) through 225's clsDcl_ReportZY and Ipd.Charge.Rpt.Detail.Svc: the seeded
            // 李四 of 内科, charged 1000 手术费 and 200 麻醉费 in the unit that parameter 3058 names, listed under his ward with 40% of each.
            s_mthLoginAsAdmin();
            DataTable dtbResult;
            Assert.True(new jalmeDor.Ipd.Charge.Rpt.Gui.clsDcl_ReportZY().m_lngGetJRSurgeryCharge(new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), 0, "0000101", -1, out dtbResult) > 0);
            DataRow drSurgery = dtbResult.Rows.Cast<DataRow>().Single(dr => dr["inpatientid"].ToString() == "2020000351");
            Assert.Equal("李四 内科病区 400 80", drSurgery["name"] + " " + drSurgery["dept"] + " " + Convert.ToDecimal(drSurgery["ss"]).ToString("0.##") + " " + Convert.ToDecimal(drSurgery["mz"]).ToString("0.##"));
        }

        [Fact]
        public void TheInvoiceItemsOfAReprintedInvoiceCarryTheBilledPeriodUnderEitherNumber()
        {
            // 住院发票项目 (Ipd.Charge.Svc clsReport.m_lngRptInvoiceEntry2): an invoice of two charges (active 2001-11-02 and 2001-11-04),
            // reprinted under a new number, lists both lines with the billed period 11-02 to 11-04 under its own number and under the
            // reprint number.
            s_mthLoginAsAdmin();
            string strKey = "T39V" + DateTime.Now.Ticks.ToString().Substring(10), strEmp = "V" + strKey.Substring(4);
            DateTime dtmFirst = new DateTime(2001, 11, 2, 8, 0, 0), dtmLast = new DateTime(2001, 11, 4, 9, 0, 0);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, patientid_chr, status_int) values (?, '0000001', ?, ?, 1)",
                strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr) values (?, '0000001', 'PatV')", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr) values (?, '0000001', 'ItemV', ?)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_chargeitemextype (typeid_chr, hjalririaid_chr, typename_vchr, flag_int, sortcode_int) values (?, '0000001', 'TypeV', 4, 1)", strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, status_int, class_int, operdate_dat, sbsum_mny, acctsum_mny)
values (?, '0000001', ?, 1, 1, ?, 0, 0)", strKey, strKey, new DateTime(2001, 11, 5, 10, 0, 0));
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_invoice2 (invoiceno_vchr, hjalririaid_chr, status_int) values (?, '0000001', 1)", strKey + "N");
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_chargedefinv (chargeno_chr, invoiceno_vchr, hjalririaid_chr) values (?, ?, '0000001')", strKey, strKey + "N");
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_billrepeatprint (billtype_chr, sourcebillno_vchr, repprnbillno_vchr, printemp_chr, printdate_dat, hjalririaid_chr)
values ('2', ?, ?, ?, timestamp '2001-11-06 10:00:00', '0000001')", strKey + "N", strKey + "R", strEmp);
            string strCharge = @"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, chargeitemid_chr, chargeitemname_chr, invcateid_chr, paymoneyid_chr,
unitprice_dec, amount_dec, totalmoney_dec, status_int, pstatus_int, chargeactive_dat) values (?, '0000001', ?, ?, 'ItemV', ?, ?, 10, 1, 10, 1, 1, ?)";
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "a", strKey, strKey, strKey, strKey, dtmLast);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "b", strKey, strKey, strKey, strKey, dtmFirst);
            try
            {
                jalmeDor.Ipd.Charge.Svc.Inf_clsReport objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Charge.Svc.Inf_clsReport>();
                foreach (string strInvoiceNo in new string[] { strKey + "N", strKey + "R" })
                {
                    DataTable dtbItems;
                    Assert.True(objSvc.m_lngRptInvoiceEntry2(null, strInvoiceNo, out dtbItems, jalmeDor.Base.Global.Data.enmHjalriria.talrara, "0000001") > 0);
                    Assert.Equal(2, dtbItems.Rows.Count);
                    Assert.Equal(dtmFirst.ToString() + " - " + dtmLast.ToString(), dtbItems.Rows[0]["startdate"] + " - " + dtbItems.Rows[0]["enddate"]);
                }
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_billrepeatprint where printemp_chr = ?", strEmp);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_chargedefinv where chargeno_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_invoice2 where invoiceno_vchr = ?", strKey + "N");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where chargeno_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitemextype where typeid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitem where itemid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strKey);
            }
        }
        [Fact]
        public void TheSettlementInvoiceToPrintIsFoundByItsChargeWithTheStaysBedSexAndDischarge()
        {
            // 住院发票打印 (243 clsDcl_InviocePrint over 244 clsInviocePrintNoTransation_Svc, the invoice with its bed and sex): a settled
            // stay's charge gives its invoice with the patient's bed number, sex and discharge date.
            s_mthLoginAsAdmin();
            string strKey = "P24" + DateTime.Now.Ticks.ToString().Substring(11);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_bed (bedid_chr, hjalririaid_chr, areaid_chr, code_chr, bed_no, status_int) values (?, '0000001', '0000392', 'P24', 24, 1)", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '票打', '女')", strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr, bedid_chr, paytypeid_chr)
values (?, '0000001', ?, ?, timestamp '2003-03-01 09:00:00', 1, 3, '0000391', '0000392', ?, '0001')", strKey, strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '票打', '女')", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (registerid_chr, hjalririaid_chr, status_int, outhjalriria_dat) values (?, '0000001', 1, timestamp '2003-03-05 10:00:00')", strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, operdate_dat, status_int, class_int)
values (?, '0000001', ?, 120, 120, 0, '0000001', timestamp '2003-03-05 11:00:00', 1, 2)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_chargedefinv (chargeno_chr, invoiceno_vchr, hjalririaid_chr) values (?, ?, '0000001')", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_invoice2 (invoiceno_vchr, hjalririaid_chr, totalsum_mny, sbsum_mny, acctsum_mny, status_int) values (?, '0000001', 120, 120, 0, 1)", strKey);
            try
            {
                Type typDcl = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ipd.Print.Invoice.Gui.dll")).GetType("jalmeDor.Ipd.Print.Invoice.Gui.clsDcl_InviocePrint");
                object[] objArgs = { strKey, null, null, null, null, null, null };
                Assert.True(s_lngCall(Activator.CreateInstance(typDcl), "m_lngGetInvoiceByChargeNo_Obdatix", objArgs) > 0);
                DataRow drInvoice = Assert.Single(((DataTable)objArgs[1]).Rows.Cast<DataRow>());
                Assert.Equal(strKey + " 24 女 2003-03-05", drInvoice["invoiceno_vchr"] + " " + drInvoice["bed_no"] + " " + drInvoice["sex_chr"] + " " + Convert.ToDateTime(drInvoice["outpatient_dat"]).ToString("yyyy-MM-dd"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_invoice2 where invoiceno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_chargedefinv where chargeno_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where chargeno_chr = ?", strKey);
                foreach (string strTable in new[] { "t_opr_bih_leave", "t_opr_bih_registerdetail", "t_opr_bih_register" })
                    clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bed where bedid_chr = ?", strKey);
            }
        }

        [Fact]
        public void TheArrearsListSetsEachStaysDepositAgainstThatStaysChargesAndListsAStayWithoutDeposit()
        {
            // 欠费明细表 (224 clsReport.m_lngRptOwePatientDetailCP): charges summed per stay, a stay without deposit owes all its charges.
            s_mthLoginAsAdmin();
            string strKey = "D" + DateTime.Now.Ticks.ToString().Substring(10);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr) values (?, '0000001', 'PatD')", strKey);
            string strReg = @"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, deptid_chr, paytypeid_chr, inpatient_dat, status_int, pstatus_int)
values (?, '0000001', ?, ?, '0000391', '0001', ?, 1, 1)";
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "1", strKey, strKey + "1", new DateTime(2001, 12, 3, 9, 0, 0));
            clsParameterSqlTool.s_lngExecute(strReg, strKey + "2", strKey, strKey + "2", new DateTime(2001, 12, 10, 9, 0, 0));
            string strCharge = @"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, unitprice_dec, amount_dec, totalmoney_dec, status_int, pstatus_int, inhosflag_int,
chargeactive_dat) values (?, '0000001', ?, ?, 1, ?, 1, 1, 1, timestamp '2001-12-11 10:00:00')";
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "1", strKey + "1", 100, 100);
            clsParameterSqlTool.s_lngExecute(strCharge, strKey + "2", strKey + "2", 50, 50);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, money_dec, isclear_int) values (?, '0000001', ?, 120, 0)", strKey, strKey + "2");
            try
            {
                DataTable dtbResult;
                Assert.True(jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsReport>().m_lngRptOwePatientDetailCP(null, "0",
                    "2001-12-01 00:00:00", "2001-12-31 23:59:59", out dtbResult, "0000001") > 0);
                DataRow drOwe = Assert.Single(dtbResult.Rows.Cast<DataRow>().Where(dr => dr["inpatientid_chr"].ToString().StartsWith(strKey)));
                Assert.Equal(strKey + "1 -100", drOwe["inpatientid_chr"] + " " + Convert.ToDecimal(drOwe["qfmny"]).ToString("0.##"));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where prepayid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr like ?", strKey + "_");
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where patientid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strKey);
            }
        }

        [Fact]
        public void ARefundOfASettledChargeIsReportedDoneOnlyWhenItsReversalIsWritten()
        {
            // 226 clsCharge.m_lngRefundment (clsCharge.4.cs): a step that throws must not leave the refund reported as done.
            s_mthLoginAsAdmin();
            string strKey = "H4" + DateTime.Now.Ticks.ToString().Substring(10);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr, paytypeid_chr)
values (?, '0000001', ?, ?, localtimestamp(0), 1, 1, '0000391', '0000392', '0001')", strKey, strKey, strKey);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, discar_mny, operemp_chr, operdate_dat,
recflag_int, class_int, type_int, status_int) values (?, '0000001', ?, '0001', 12.5, 0, 12.5, 0, '0000001', localtimestamp(0), 0, 1, 1, 1)", strKey, strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_chargecat (chargeno_chr, hjalririaid_chr, deptid_chr, itemcatid_chr, totalsum_mny, acctsum_mny) values (?, '0000001', '0000391', '0002', 12.5, 12.5)", strKey);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_invoice2 (invoiceno_vchr, status_int, hjalririaid_chr) values (?, 1, '0000001')", strKey);
            try
            {
                long lngRes = new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge().m_lngRefundment(strKey, strKey, "0000001", 4, 0, 1);
                DataTable dtb;
                clsParameterSqlTool.s_lngQuery("select count(*) from t_opr_bih_charge where registerid_chr = ? and type_int = 2", out dtb, strKey);
                Assert.True(lngRes <= 0 || Convert.ToInt32(dtb.Rows[0][0]) == 1, "reported " + lngRes + " without a reversal charge");
            }
            finally
            {
                foreach (string strTable in new[] { "t_opr_bih_chargecat", "t_opr_bih_chargedefinv", "t_opr_bih_chargeitementry" })
                    clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where chargeno_chr in (select chargeno_chr from t_opr_bih_charge where registerid_chr = ?)", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_payment where chargeno_vchr in (select chargeno_chr from t_opr_bih_charge where registerid_chr = ?)", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_charge where registerid_chr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_invoice2 where invoiceno_vchr = ?", strKey);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strKey);
            }
        }

        [Fact]
        public void ACancelledConfirmedChargeIsReportedRefundedOnlyWhenItsRefundLineIsWritten()
        {
            // 费用确认's refund (222 clsDcl_ConfirmCharge over 226 clsCharge.m_lngPatchRefundmentByConfirmCharge, clsCharge.9.cs): a step that
            // throws must not leave the refund reported as done.
            s_mthLoginAsAdmin();
            string strKey = "H9" + DateTime.Now.Ticks.ToString().Substring(10);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, patientid_chr, chargeitemid_chr, chargeitemname_chr, clacarea_chr, calccateid_chr,
invcateid_chr, unitprice_dec, amount_dec, totalmoney_dec, acctmoney_dec, status_int, pstatus_int, putmedicineflag_int) values (?, '0000001', ?, ?, '0000101', 'H9', '0000302', '0002', '0002', 5, 2, 10, 0, 1, 1, 0)",
                strKey, strKey, strKey);
            try
            {
                ArrayList arlCharge = new ArrayList { new jalmeDor.Ipd.ValueObject.clsBihRefCharge_VO { PChargeID = strKey, RefAmount = 1, m_strOrderExecID = strKey, m_intPutMedicineFlag = 0 } };
                List<string> lstError;
                long lngRes = new jalmeDor.Ipd.Charge.Gui.clsDcl_ConfirmCharge().m_lngPatchRefundmentByConfirmCharge(arlCharge, "0000001", "管理员", null, null, 1, out lstError);
                DataTable dtb;
                clsParameterSqlTool.s_lngQuery("select count(*) from t_opr_bih_patientcharge where pchargeidorg_chr = ?", out dtb, strKey);
                Assert.True(lngRes <= 0 || Convert.ToInt32(dtb.Rows[0][0]) == 1, "reported " + lngRes + " without a refund line");
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where pchargeid_chr = ? or pchargeidorg_chr = ?", strKey, strKey);
            }
        }
    }
}
