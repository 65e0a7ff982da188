using System;
using System.Data;
using System.Linq;
using System.Reflection;
using jalmeDor.Med.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the medicine store parts (262-269): the medicine dictionary and the store's lookups, through their domain classes
    /// and the middle tier as the program joins them.
    /// </summary>
    [Collection("GlobalLogin")]
    public class MedicineStoreJobTests
    {
        /// <summary>Logs in as the seeded admin, as the login screen does, so the code reads the logged-in hospital.</summary>
        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        /// <summary>Calls a method of one of the screens' internal domain classes.</summary>
        private static object s_objCall(object p_objDomain, string p_strMethod, object[] p_objArgs)
        {
            return p_objDomain.GetType().GetMethod(p_strMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(p_objDomain, p_objArgs);
        }

        private static object s_objDomain(Type p_typInAssembly, string p_strClass)
        {
            return Activator.CreateInstance(p_typInAssembly.Assembly.GetType(p_strClass), true);
        }

        [Fact]
        public void MedicineAliasIsKeptAndFoundByNameUntilDeleted()
        {
            // The seeded amoxicillin item gets a new alias; the alias list of the item shows it, and a deleted alias is gone.
            s_mthLoginAsAdmin();
            object objDomain = s_objDomain(typeof(jalmeDor.Med.Base.Gui.frmAlias), "jalmeDor.Med.Base.Gui.clsDcl_Alias");
            string strName = "阿莫仙" + DateTime.Now.Ticks % 100000;
            clsAlias_VO objVO = new clsAlias_VO { m_strMedicineId = "I043000001", m_strAliasCode = "A1", m_strAliasName = strName, m_strPyCode = "AMX", m_intFlag = 1, m_intStatus = 1 };
            Assert.False((bool)s_objCall(objDomain, "m_blnQueryByIndex", new object[] { "I043000001", strName, 1 }));
            Assert.True((long)s_objCall(objDomain, "m_lngAddAlias", new object[] { objVO }) > 0);
            Assert.True((bool)s_objCall(objDomain, "m_blnQueryByIndex", new object[] { "I043000001", strName, 1 }));
            object[] objArgs = { strName, 2, null };
            Assert.True((long)s_objCall(objDomain, "m_lngGetTableAliasList", objArgs) > 0);
            Assert.Equal("I043000001", ((DataTable)objArgs[2]).Rows.Cast<DataRow>().Single()["itemid_chr"].ToString());
            Assert.True((long)s_objCall(objDomain, "m_lngDeleteAlias", new object[] { objVO }) > 0);
            Assert.False((bool)s_objCall(objDomain, "m_blnQueryByIndex", new object[] { "I043000001", strName, 1 }));
        }

        [Fact]
        public void RenamedAliasKeepsItsPrintedNameMark()
        {
            // An alias of the seeded amoxicillin item marked as its printed name is renamed: it stays the printed name.
            s_mthLoginAsAdmin();
            object objDomain = s_objDomain(typeof(jalmeDor.Med.Base.Gui.frmAlias), "jalmeDor.Med.Base.Gui.clsDcl_Alias");
            string strName = "阿莫灵" + DateTime.Now.Ticks % 100000;
            clsAlias_VO objVO = new clsAlias_VO { m_strMedicineId = "I043000001", m_strAliasCode = "A2", m_strAliasName = strName, m_strPyCode = "AML", m_intFlag = 1, m_intStatus = 1, m_strPrintName = strName, m_intPrintFlag = 1 };
            try
            {
                Assert.True((long)s_objCall(objDomain, "m_lngAddAlias", new object[] { objVO }) > 0);
                objVO.m_strAliasName = strName + "片";
                Assert.True((long)s_objCall(objDomain, "m_lngUpdateAlias", new object[] { objVO, "I043000001", strName, 1 }) > 0);
                object[] objArgs = { strName + "片", 2, null };
                Assert.True((long)s_objCall(objDomain, "m_lngGetTableAliasList", objArgs) > 0);
                Assert.Equal(1, Convert.ToInt32(((DataTable)objArgs[2]).Rows.Cast<DataRow>().Single()["printflag_int"]));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_itemalias_drug where itemid_chr = 'I043000001' and itemname_vchr like ?", strName + "%");
            }
        }

        [Fact]
        public void AliasScreenListsTheChosenMedicinesAliases()
        {
            // The alias grid colours each row it adds by the row's alias flag; under Mono the row's cells are still empty when
            // RowsAdded is raised, which must not stop the list from being filled.
            s_mthLoginAsAdmin();
            using (jalmeDor.Med.Base.Gui.frmAlias frmAlias = new jalmeDor.Med.Base.Gui.frmAlias())
            {
                frmAlias.Show();
                s_objCall(frmAlias.objController, "m_mthGetMedicineList", new object[0]);
                System.Windows.Forms.DataGridView dgvAlias = (System.Windows.Forms.DataGridView)typeof(jalmeDor.Med.Base.Gui.frmAlias)
                    .GetField("dtgAliasList", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(frmAlias);
                Assert.Contains(dgvAlias.Rows.Cast<System.Windows.Forms.DataGridViewRow>(), r => Convert.ToString(r.Cells["ColumnAliasName"].Value) == "阿莫西林胶囊");
            }
        }

        [Fact]
        public void StorageCheckListsTheRoomsStockedTypesAndFindsMedicineByCode()
        {
            // A check of the seeded west-medicine store (0043) offers the types it holds and finds its medicine by assist code;
            // only a holder of the role "药库管理" may check.
            s_mthLoginAsAdmin();
            jalmeDor.Med.Store.StorageCheck.Gui.clsDcl_Public objDomain = new jalmeDor.Med.Store.StorageCheck.Gui.clsDcl_Public();
            Assert.Equal("西药库", (string)s_objCallOut(objDomain, "m_lngGetStoreName", "0043"));
            clsMS_MedicineType_VO[] objTypes;
            Assert.True(objDomain.m_lngGetStorageMedicineType("0043", out objTypes) > 0);
            Assert.Equal("西药", objTypes.Single().m_strMedicineTypeName_VCHR);
            DataTable dtMedicine;
            Assert.True(objDomain.m_lngGetBaseMedicine("y043", "0043", out dtMedicine) > 0);
            Assert.Equal("M043000001", dtMedicine.Rows.Cast<DataRow>().Single()["medicineid_chr"].ToString());
            Assert.True((bool)s_objCallOut(objDomain, "m_lngCheckEmpHasRole", "0000001"));
            Assert.False((bool)s_objCallOut(objDomain, "m_lngCheckEmpHasRole", "no-such-emp"));
        }

        [Fact]
        public void PharmacyPurchaseSellStockRollsTheLedgerBackFromTheStock()
        {
            // A medicine of the outpatient pharmacy (dept 0000431) holds 48 boxes; in January its ledger took 3 out and 1 back in,
            // so January began with 50 and ended with 48. Another medicine type shows nothing.
            s_mthLoginAsAdmin();
            string strMed = "MT" + DateTime.Now.Ticks.ToString().Substring(8);
            long lngSeries = DateTime.Now.Ticks % 1000000000;
            try
            {
            Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, opunit_chr, ipunit_chr, packqty_dec)
values (?, '0000001', '阿莫西林胶囊', '1', ?, '盒', '粒', 24)", strMed, strMed) > 0);
            Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, oprealgross_int, iprealgross_int, opretailprice_int, ipretailprice_int, status)
values (?, '0000001', '0000431', ?, 48, 1152, 12.5, 0.5208, 1)", lngSeries, strMed) > 0);
            Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_recipeaccount_detail (seriesid_int, hjalririaid_chr, medicineid_chr, drugstoreid_int, opamount_int, ipamount_int, type_int, operatedate_dat)
values (?, '0000001', ?, '0000431', 3, 72, 2, ?), (?, '0000001', ?, '0000431', 1, 24, 1, ?)", lngSeries, strMed, new DateTime(2026, 1, 10, 10, 0, 0), lngSeries + 1, strMed, new DateTime(2026, 1, 11, 10, 0, 0)) > 0);
            jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_MedPurchaseSellStock objDomain = new jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_MedPurchaseSellStock();
            DataTable dtResult;
            Assert.True(objDomain.m_lngGetMedPurchaseSellStock("0000431", 1, "1", new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), out dtResult) > 0);
            DataRow dr = dtResult.Rows.Cast<DataRow>().Single(r => r["medicineid_chr"].ToString() == strMed);
            Assert.Equal(new decimal[] { 50, 1, 3, 48 }, new[] { "beginamount", "inamount", "outamount", "endamount" }.Select(c => Convert.ToDecimal(dr[c])).ToArray());
            Assert.Equal(37.5m, Convert.ToDecimal(dr["outsum"]));
            Assert.True(objDomain.m_lngGetMedPurchaseSellStock("0000431", 1, "2", new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), out dtResult) > 0);
            Assert.Empty(dtResult.Rows);
            }
            finally
            {
                s_mthDeleteMedicine(strMed);
            }
        }

        /// <summary>Removes a test's own medicine with its pharmacy stock and ledger rows.</summary>
        private static void s_mthDeleteMedicine(string p_strMedicineID)
        {
            foreach (string strTable in new[] { "t_ds_recipeaccount_detail", "t_ds_putmedaccount_detail", "t_ds_storage_detail", "t_bse_medicine" })
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where medicineid_chr = ?", p_strMedicineID);
            }
        }

        [Fact]
        public void RecipeOutByMedicineIsSummedPerPrescribingDeptNetOfReturns()
        {
            // In January the outpatient pharmacy (store 0043, dept 0000431) gave a medicine out to two departments' prescriptions
            // and an inpatient ward, one department brought some back: the report nets each department's amount and sum, keeps the
            // outpatient ledger alone for outpatient prescriptions, and narrows to one department.
            s_mthLoginAsAdmin();
            string strMed = "MR" + DateTime.Now.Ticks.ToString().Substring(8);
            long lngSeries = DateTime.Now.Ticks % 1000000000;
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, ipunit_chr, medspec_vchr)
values (?, '0000001', '头孢克肟片', '1', ?, '片', '0.1g*6片')", strMed, strMed) > 0);
                DateTime dtmJan = new DateTime(2026, 1, 10, 10, 0, 0);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_recipeaccount_detail (seriesid_int, hjalririaid_chr, medicineid_chr, drugstoreid_int, deptid_chr, ipamount_int, ipretailprice_int, type_int, operatedate_dat)
values (?, '0000001', ?, '0000431', '0000391', 12, 2, 2, ?), (?, '0000001', ?, '0000431', '0000391', 6, 2, 1, ?), (?, '0000001', ?, '0000431', '0000392', 6, 2, 2, ?), (?, '0000001', ?, '0000431', '0000392', 6, 2, 2, ?)",
                    lngSeries, strMed, dtmJan, lngSeries + 1, strMed, dtmJan.AddDays(1), lngSeries + 2, strMed, dtmJan, lngSeries + 3, strMed, new DateTime(2026, 2, 1, 10, 0, 0)) > 0);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_putmedaccount_detail (seriesid_int, hjalririaid_chr, medicineid_chr, drugstoreid_int, deptid_chr, ipamount_int, ipretailprice_int, type_int, operatedate_dat)
values (?, '0000001', ?, '0000431', '0000392', 3, 2, 2, ?)", lngSeries, strMed, dtmJan) > 0);
                object objDomain = s_objDomain(typeof(jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmRecipeByMedicineDeptReport), "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_RecipeByMedicineDeptReport");
                Func<string, int, DataTable> fncQuery = (p_strDept, p_intType) =>
                {
                    object[] objArgs = { false, "0043", p_strDept, strMed, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31, 23, 59, 59), p_intType, null, null };
                    Assert.True((long)s_objCall(objDomain, "m_lngGetRecipeByMedicineDeptReport", objArgs) > 0);
                    return (DataTable)objArgs[7];
                };
                Func<DataTable, string[]> fncRows = dtb => dtb.Rows.Cast<DataRow>().Select(r => r["deptid_chr"] + ":" + Convert.ToDecimal(r["ipamount"]).ToString("0") + ":" + Convert.ToDecimal(r["sumprice"]).ToString("0")).ToArray();
                Assert.Equal(new[] { "0000391:6:12", "0000392:9:18" }, fncRows(fncQuery("", 0)));
                Assert.Equal(new[] { "0000391:6:12", "0000392:6:12" }, fncRows(fncQuery("", 1)));
                Assert.Equal(new[] { "0000392:3:6" }, fncRows(fncQuery("0000392", 2)));
            }
            finally
            {
                s_mthDeleteMedicine(strMed);
            }
        }

        [Fact]
        public void MonthComparisonAddsDispensingAndWardPutsAgainstTheMonthBefore()
        {
            // February's dispensing (4 given, 1 returned) and ward puts (2) of the outpatient pharmacy add up to 5 (10 yuan) against
            // January's 10 (20 yuan), which ranks first among the chosen medicine's codes; the screen's 查询 shows it.
            s_mthLoginAsAdmin();
            string strMed = "MC" + DateTime.Now.Ticks.ToString().Substring(8);
            long lngSeries = DateTime.Now.Ticks % 1000000000;
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, ipunit_chr, medspec_vchr)
values (?, '0000001', '布洛芬片', '1', ?, '片', '0.2g*20片')", strMed, strMed) > 0);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_recipeaccount_detail (seriesid_int, hjalririaid_chr, medicineid_chr, drugstoreid_int, ipamount_int, ipretailprice_int, type_int, operatedate_dat)
values (?, '0000001', ?, '0000431', 10, 2, 2, ?), (?, '0000001', ?, '0000431', 4, 2, 2, ?), (?, '0000001', ?, '0000431', 1, 2, 1, ?)",
                    lngSeries, strMed, new DateTime(2026, 1, 20), lngSeries + 1, strMed, new DateTime(2026, 2, 3), lngSeries + 2, strMed, new DateTime(2026, 2, 4)) > 0);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_putmedaccount_detail (seriesid_int, hjalririaid_chr, medicineid_chr, drugstoreid_int, ipamount_int, ipretailprice_int, type_int, operatedate_dat)
values (?, '0000001', ?, '0000431', 2, 2, 2, ?)", lngSeries, strMed, new DateTime(2026, 2, 5)) > 0);
                // 查询 (2004) for February, the medicine picked as 具体药品, as the screen's query button runs it.
                using (jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmMeidicineMonthComparison_DS frmMonth = new jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmMeidicineMonthComparison_DS())
                {
                    Func<string, object> fncField = p_strName => typeof(jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmMeidicineMonthComparison_DS).GetField(p_strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frmMonth);
                    typeof(jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmMeidicineMonthComparison_DS).GetField("m_strDept", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frmMonth, "0000431");
                    ((System.Windows.Forms.DateTimePicker)fncField("m_dtpDate")).Value = new DateTime(2026, 2, 15);
                    ((System.Windows.Forms.RadioButton)fncField("m_rbtSingle")).Checked = true;
                    System.Windows.Forms.TextBox txtMedicine = (System.Windows.Forms.TextBox)fncField("m_txtMedicine");
                    txtMedicine.Text = "布洛芬片";
                    txtMedicine.Tag = strMed;
                    s_objCall(frmMonth.objController, "m_mthQueryAccountMedicineDetail", new object[0]);
                    DataRow dr = ((DataTable)((System.Windows.Forms.DataGridView)fncField("m_dgvMedicine")).DataSource).Rows.Cast<DataRow>().Single();
                    Assert.Equal(new[] { "5", "10", "10", "20", "1" }, new[] { "amount_int", "newretailprice_int", "oldamount_int", "oldretailprice_int", "oldsort" }.Select(c => Convert.ToDecimal(dr[c]).ToString("0")).ToArray());
                }
            }
            finally
            {
                s_mthDeleteMedicine(strMed);
            }
        }

        [Fact]
        public void RecipesByDeptCountEachPrescriptionOnceAndSumItsLines()
        {
            // Two prescriptions of one department (one with two lines) and one of another, all given out by the outpatient
            // pharmacy on one day: the first department counts 2 prescriptions, the second 1, each with its lines' retail sum.
            s_mthLoginAsAdmin();
            string strMed = "MD" + DateTime.Now.Ticks.ToString().Substring(8);
            long lngSeries = DateTime.Now.Ticks % 1000000000;
            DateTime dtmDay = new DateTime(2026, 3, 9, 9, 0, 0);
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, ipunit_chr)
values (?, '0000001', '维生素C片', '1', ?, '片')", strMed, strMed) > 0);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_recipeaccount_detail (seriesid_int, hjalririaid_chr, medicineid_chr, drugstoreid_int, deptid_chr, outpatrecipeid_chr, ipamount_int, ipretailprice_int, type_int, operatedate_dat)
values (?, '0000001', ?, '0000431', 'D1', ? || 'a', 10, 1, 2, ?), (?, '0000001', ?, '0000431', 'D1', ? || 'a', 5, 1, 2, ?), (?, '0000001', ?, '0000431', 'D1', ? || 'b', 2, 1, 2, ?), (?, '0000001', ?, '0000431', 'D2', ? || 'c', 3, 1, 2, ?)",
                    lngSeries, strMed, strMed, dtmDay, lngSeries + 1, strMed, strMed, dtmDay, lngSeries + 2, strMed, strMed, dtmDay, lngSeries + 3, strMed, strMed, dtmDay) > 0);
                object objDomain = s_objDomain(typeof(jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmRecipeByMedicineDeptReport), "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_RecipeByDeptReport");
                object[] objArgs = { false, "0043", dtmDay.Date, dtmDay.Date.AddDays(1), 1, null, null };
                Assert.True((long)s_objCall(objDomain, "m_lngGetRecipeByDept", objArgs) > 0);
                Assert.Equal(new[] { "D1:2:17", "D2:1:3" }, ((DataTable)objArgs[5]).Rows.Cast<DataRow>().Where(r => r["deptid_chr"].ToString().StartsWith("D"))
                    .Select(r => r["deptid_chr"] + ":" + r["cfs"] + ":" + r["je"]).ToArray());
            }
            finally
            {
                s_mthDeleteMedicine(strMed);
            }
        }

        /// <summary>Books ledger lines of a test's own medicine: each line (ledger, bill, type, amount, price, operator, dept, day).</summary>
        private static void s_mthBookLedger(string p_strMed, params object[][] p_objLines)
        {
            long lngSeries = DateTime.Now.Ticks % 1000000000;
            foreach (object[] objLine in p_objLines)
            {
                string strLedger = (string)objLine[0];
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into " + strLedger + " (seriesid_int, hjalririaid_chr, medicineid_chr, medicinetypeid_chr, drugstoreid_int, "
                    + (strLedger == "t_ds_recipeaccount_detail" ? "outpatrecipeid_chr" : "putmeddetailid_chr")
                    + ", type_int, ipamount_int, ipretailprice_int, operatorid_chr, deptid_chr, operatedate_dat) values (?, '0000001', ?, '1', '0000431', ?, ?, ?, ?, ?, ?, ?)",
                    lngSeries++, p_strMed, objLine[1], objLine[2], objLine[3], objLine[4], objLine[5], objLine[6], objLine[7]) > 0);
            }
        }

        [Fact]
        public void PharmacyWorkloadCountsEachOperatorsBillsLinesAndSums()
        {
            // Two prescriptions (three lines) given out by admin and a return in the outpatient pharmacy, and two ward put bills
            // with a returned line: the dispensing workload counts admin's prescriptions and lines, the put workload his bills,
            // and the ward statistics net the returned line against its ward.
            s_mthLoginAsAdmin();
            string strMed = "MW" + DateTime.Now.Ticks.ToString().Substring(8);
            DateTime dtmDay = new DateTime(2025, 11, 3, 9, 0, 0);
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, ipunit_chr)
values (?, '0000001', '氨溴索片', '1', ?, '片')", strMed, strMed) > 0);
                s_mthBookLedger(strMed,
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 2, 10, 1, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 2, 5, 1, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "b", 2, 2, 1, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "b", 1, 2, 1, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_putmedaccount_detail", strMed + "p", 2, 4, 1, "0000001", "W" + strMed, dtmDay },
                    new object[] { "t_ds_putmedaccount_detail", strMed + "q", 2, 6, 1, "0000001", "W" + strMed, dtmDay },
                    new object[] { "t_ds_putmedaccount_detail", strMed + "q", 1, 1, 1, "0000001", "W" + strMed, dtmDay });
                Type typ = typeof(jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmRecipeByMedicineDeptReport);
                object[] objArgs = { "0043", "0000001", dtmDay.Date, dtmDay.Date.AddDays(1), null };
                Assert.True((long)s_objCall(s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_RptDispenseReport"), "m_lngGetDispenseReport", objArgs) > 0);
                DataRow dr = ((DataTable)objArgs[4]).Rows.Cast<DataRow>().Single();
                Assert.Equal("admin:2:3:17", dr["empno_chr"] + ":" + dr["recipecount"] + ":" + dr["linecount"] + ":" + Convert.ToDecimal(dr["totalmoney"]).ToString("0"));
                objArgs = new object[] { dtmDay.Date, dtmDay.Date.AddDays(1), "0043", "0000001", null };
                Assert.True((long)s_objCall(s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_PutMedWordloadQuery"), "m_lngGetWordloadInfoWM", objArgs) > 0);
                dr = ((DataTable)objArgs[4]).Rows.Cast<DataRow>().Single();
                Assert.Equal("2:2:10", dr["totleputreq"] + ":" + dr["totlputmed"] + ":" + Convert.ToDecimal(dr["totalmoney"]).ToString("0"));
                objArgs = new object[] { dtmDay.Date, dtmDay.Date.AddDays(1), null };
                s_objCall(s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_PutMedStatictistByNurseUnit"), "m_mthGetSatictistDetailInfo", objArgs);
                dr = ((DataTable)objArgs[2]).Rows.Cast<DataRow>().Single(r => r["areaid_chr"].ToString() == "W" + strMed);
                Assert.Equal("9:9", Convert.ToDecimal(dr["amount"]).ToString("0") + ":" + Convert.ToDecimal(dr["totalmoney"]).ToString("0"));
            }
            finally
            {
                s_mthDeleteMedicine(strMed);
            }
        }

        [Fact]
        public void RecipeReportsGroupByPatientIdentityAndByCostlyMedicineSort()
        {
            // Two self-paying prescriptions and one insured one (two lines) of a costly medicine of a sort: the identity report
            // counts prescriptions per pay type, the special-medicine report keeps the costly medicine only when asked for
            // costly ones, and the sort summary adds its amount net of a return.
            s_mthLoginAsAdmin();
            string strMed = "MI" + DateTime.Now.Ticks.ToString().Substring(8);
            DateTime dtmDay = new DateTime(2025, 10, 5, 9, 0, 0);
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, ipunit_chr, iscostly_chr, basicmedicine_int)
values (?, '0000001', '人血白蛋白', '1', ?, '瓶', 'T', 97)", strMed, strMed) > 0);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_medicinesort (msortcode_vchr, hjalririaid_chr, msortname_vchr) values ('97', '0000001', '血液制品')");
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, paytypeid_chr)
values (? || 'a', '0000001', '0001'), (? || 'b', '0000001', '0001'), (? || 'c', '0000001', '0301')", strMed, strMed, strMed) > 0);
                s_mthBookLedger(strMed,
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 2, 1, 300, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "b", 2, 2, 300, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "c", 2, 1, 300, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "c", 2, 1, 300, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "b", 1, 1, 300, "0000001", "D1", dtmDay });
                object objDomain = s_objDomain(typeof(jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmRecipeByMedicineDeptReport), "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_RecipeByIdentityReport");
                object[] objArgs = { false, "0043", dtmDay.Date, dtmDay.Date.AddDays(1), 0, null, null, null };
                Assert.True((long)s_objCall(objDomain, "m_lngGetRecipeByIdentity", objArgs) > 0);
                Assert.Equal(new[] { "自费:2:600", "广州医保:1:600" }, ((DataTable)objArgs[5]).Rows.Cast<DataRow>()
                    .Select(r => r["paytypename_vchr"] + ":" + r["cfs"] + ":" + Convert.ToDecimal(r["je"]).ToString("0")).ToArray());
                Assert.Equal(3, (int)objArgs[7]);
                objDomain = s_objDomain(typeof(jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmRecipeByMedicineDeptReport), "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_RecipeBySpecialMedicineReport");
                Func<string, int, DataTable> fncQuery = (p_strMethod, p_intType) =>
                {
                    object[] objQuery = { false, "0043", dtmDay.Date, dtmDay.Date.AddDays(1), p_intType, 1, null };
                    Assert.True((long)s_objCall(objDomain, p_strMethod, objQuery) > 0);
                    return (DataTable)objQuery[6];
                };
                Assert.Equal("4:1200", fncQuery("m_lngGetRecipeBySpecialMedicine", 1).Rows.Cast<DataRow>().Where(r => r["medicineid_chr"].ToString() == strMed)
                    .Select(r => Convert.ToDecimal(r["ipamount"]).ToString("0") + ":" + Convert.ToDecimal(r["sumprice"]).ToString("0")).Single());
                Assert.DoesNotContain(fncQuery("m_lngGetRecipeBySpecialMedicine", 2).Rows.Cast<DataRow>(), r => r["medicineid_chr"].ToString() == strMed);
                Assert.Equal("血液制品:3:4", fncQuery("m_lngGetRecipeByMedicineSort_summary", 0).Rows.Cast<DataRow>().Where(r => r["msortcode_vchr"].ToString() == "97")
                    .Select(r => r["msortname_vchr"] + ":" + r["cfs"] + ":" + Convert.ToDecimal(r["ipamount"]).ToString("0")).Single());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipe where outpatrecipeid_chr like ? || '_'", strMed);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_medicinesort where msortcode_vchr = '97'");
                s_mthDeleteMedicine(strMed);
            }
        }

        [Fact]
        public void PharmacyRevenueAndSurchargeNetReturnsAgainstWhatWasGivenOut()
        {
            // The outpatient pharmacy gave out 10 tablets at 2 and took 2 back: its revenue report shows 20 in, 4 out, 16 net for
            // western medicines, and at a wholesale price of 24 a box of 24 the month's markup is 16 - 8.
            s_mthLoginAsAdmin();
            string strMed = "MS" + DateTime.Now.Ticks.ToString().Substring(8);
            DateTime dtmDay = new DateTime(2025, 9, 5, 9, 0, 0);
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, ipunit_chr, tradeprice_mny, packqty_dec)
values (?, '0000001', '硝苯地平片', '1', ?, '片', 24, 24)", strMed, strMed) > 0);
                s_mthBookLedger(strMed,
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 2, 10, 2, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 1, 2, 2, "0000001", "D1", dtmDay });
                Type typ = typeof(jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmRecipeByMedicineDeptReport);
                object[] objArgs = { 1, "0000001", new[] { "0043" }, new[] { "1" }, "2025-09-05", "2025-09-05", null };
                Assert.True((long)s_objCall(s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_PharmacyRevenueExpenditureReport"), "m_lnGetPharmacyRevenue", objArgs) > 0);
                Assert.Equal("门诊西药房:20:4:16", ((DataTable)objArgs[6]).Rows.Cast<DataRow>()
                    .Select(r => r["medstorename_vchr"] + ":" + string.Join(":", new[] { "revenue_mny", "expenditure_mny", "balance_mny" }.Select(c => Convert.ToDecimal(r[c]).ToString("0")))).Single());
                objArgs = new object[] { "0000431", new DateTime(2025, 9, 1), new DateTime(2025, 9, 30), null };
                Assert.True((long)s_objCall(s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_MedicineDrugsSurchargeReport"), "m_lngGetDrugsSurcharge", objArgs) > 0);
                Assert.Equal("2025-09:16:8:8", ((DataTable)objArgs[3]).Rows.Cast<DataRow>()
                    .Select(r => r["month_chr"] + ":" + string.Join(":", new[] { "retailmoney", "trademoney", "surchargemoney" }.Select(c => Convert.ToDecimal(r[c]).ToString("0")))).Single());
            }
            finally
            {
                s_mthDeleteMedicine(strMed);
            }
        }

        [Fact]
        public void PharmacyInOutStatisticsSplitGivenOutFromReturnedAndFlagBadStock()
        {
            // An injection given out (3 ampoules at 5) and one brought back in the outpatient pharmacy: the in/out statistics
            // by preparation type put the return in and the dispensing out, the detail query marks the return 退药, and a
            // batch of it with negative stock and an expired one show in the exception report while a good batch does not.
            s_mthLoginAsAdmin();
            string strMed = "ME" + DateTime.Now.Ticks.ToString().Substring(8);
            long lngSeries = DateTime.Now.Ticks % 1000000000;
            DateTime dtmDay = new DateTime(2025, 8, 7, 9, 0, 0);
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, ipunit_chr, medicinepreptype_chr)
values (?, '0000001', '地塞米松注射液', '1', ?, '支', '03')", strMed, strMed) > 0);
                s_mthBookLedger(strMed,
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 2, 3, 5, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 1, 1, 5, "0000001", "D1", dtmDay });
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, oprealgross_int, validperiod_dat, status)
values (?, '0000001', '0000431', ?, -2, ?, 1), (?, '0000001', '0000431', ?, 4, ?, 1), (?, '0000001', '0000431', ?, 4, ?, 1)",
                    lngSeries, strMed, DateTime.Now.AddYears(1), lngSeries + 1, strMed, DateTime.Now.AddDays(-1), lngSeries + 2, strMed, DateTime.Now.AddYears(1)) > 0);
                Type typ = typeof(jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmRecipeByMedicineDeptReport);
                object objDomain = s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_InOutStorageStatistics");
                Func<string, string> fncInjection = p_strMethod =>
                {
                    object[] objArgs = { dtmDay.Date, dtmDay.Date.AddDays(1), "0043", null };
                    Assert.True((long)s_objCall(objDomain, p_strMethod, objArgs) > 0);
                    return ((DataTable)objArgs[3]).Rows.Cast<DataRow>().Where(r => r["medicinepreptype_chr"].ToString() == "03")
                        .Select(r => r["medicinepreptypename_vchr"] + ":" + Convert.ToDecimal(r["retailmoney"]).ToString("0")).Single();
                };
                Assert.Equal("注射剂:5", fncInjection("m_GetDate"));
                Assert.Equal("注射剂:15", fncInjection("m_GetOutDate"));
                object[] objDetail = { "0043", dtmDay.Date, dtmDay.Date.AddDays(1), "退药", null, null };
                Assert.True((long)s_objCall(s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_DrugDetailQuery"), "m_lngDrugDetailQuery", objDetail) > 0);
                Assert.Equal("退药:1", ((DataTable)objDetail[4]).Rows.Cast<DataRow>().Where(r => r["medicineid_chr"].ToString() == strMed)
                    .Select(r => r["typestate"] + ":" + Convert.ToDecimal(r["ipamount_int"]).ToString("0")).Single());
                object[] objException = { "0043", false, null };
                Assert.True((long)s_objCall(s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_ExceptionMeidicineReport"), "m_lngGetExceptionMedicineReport", objException) > 0);
                Assert.Equal(new[] { "负库存", "已过期" }, ((DataTable)objException[2]).Rows.Cast<DataRow>().Where(r => r["medicineid_chr"].ToString() == strMed)
                    .Select(r => r["exceptiontype"].ToString()).OrderBy(x => x == "已过期").ToArray());
            }
            finally
            {
                s_mthDeleteMedicine(strMed);
            }
        }

        [Fact]
        public void PharmacyAccountPeriodSumsItsLedgerAndShortStockIsAskedInPacks()
        {
            // A closed account period of the outpatient pharmacy gave out 12 tablets and took 2 back; its statistics show that,
            // and with 5 tablets left the not-enough report asks for the 5 missing as one pack of 10 rounded up, none rounded down.
            s_mthLoginAsAdmin();
            string strMed = "MA" + DateTime.Now.Ticks.ToString().Substring(8);
            long lngSeries = DateTime.Now.Ticks % 1000000000;
            DateTime dtmDay = new DateTime(2025, 7, 9, 9, 0, 0);
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, ipunit_chr, opunit_chr, packqty_dec)
values (?, '0000001', '甲硝唑片', '1', ?, '片', '盒', 10)", strMed, strMed) > 0);
                s_mthBookLedger(strMed,
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 2, 12, 1, "0000001", "D1", dtmDay },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 1, 2, 1, "0000001", "D1", dtmDay.AddDays(1) });
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_ds_recipeaccount_detail set accountid_chr = ? where medicineid_chr = ?", strMed, strMed);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, iprealgross_int, status)
values (?, '0000001', '0000431', ?, 5, 1)", lngSeries, strMed) > 0);
                Type typ = typeof(jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmRecipeByMedicineDeptReport);
                object objDomain = s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_AccountMedicineStatistics");
                DataRow drPeriod = ((DataTable)s_objCallOut(objDomain, "m_lngGetAccountPeriod", "0000431")).Rows.Cast<DataRow>().Single(r => r["accountid_chr"].ToString() == strMed);
                Assert.Equal(dtmDay.AddDays(1), Convert.ToDateTime(drPeriod["endtime_dat"]));
                object[] objArgs = { "0000431", strMed, null };
                Assert.True((long)s_objCall(objDomain, "m_lngMedicineAccountStatistics", objArgs) > 0);
                Assert.Equal("12:2:10", ((DataTable)objArgs[2]).Rows.Cast<DataRow>().Select(r => string.Join(":", new[] { "opsendamount", "returnamount", "outmoney" }
                    .Select(c => Convert.ToDecimal(r[c]).ToString("0")))).Single());
                objDomain = s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Pharmacy.Gui.clsDcl_NotEnoughAskReport");
                Func<bool, DataRow> fncLack = p_blnUp =>
                {
                    object[] objQuery = { "0000431", false, true, dtmDay.Date, dtmDay.Date.AddDays(2), strMed, p_blnUp, null };
                    Assert.True((long)s_objCall(objDomain, "m_lngGetNotEnoughReport", objQuery) > 0);
                    return ((DataTable)objQuery[7]).Rows.Cast<DataRow>().Single();
                };
                Assert.Equal("10:5:5:1", string.Join(":", new[] { "sendamount", "realgross", "lackamount", "askamount" }.Select(c => Convert.ToDecimal(fncLack(true)[c]).ToString("0"))));
                Assert.Equal(0d, Convert.ToDouble(fncLack(false)["askamount"]));
            }
            finally
            {
                s_mthDeleteMedicine(strMed);
            }
        }

        [Fact]
        public void StoreReportsReadTheStoresInAndOutLedger()
        {
            // A store of its own takes in 10 boxes from a vendor in June, gives 4 to a department, sends 1 back to the vendor and
            // scraps 1, then takes in 5 in July: the vendor report shows the intake, the out report both receivers, the reject
            // report the return, the medicine account splits the lines, and July's month account starts from June's 40 yuan.
            s_mthLoginAsAdmin();
            string strMed = "MK" + DateTime.Now.Ticks.ToString().Substring(8);
            string strStore = "K" + strMed, strVendor = "V" + strMed, strDept = "D" + strMed;
            long lngSeries = DateTime.Now.Ticks % 1000000000;
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, opunit_chr)
values (?, '0000001', '头孢呋辛钠', '1', ?, '盒')", strMed, strMed) > 0);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_vendor (vendorid_chr, hjalririaid_chr, vendorname_vchr) values (?, '0000001', '白云山医药')", strVendor) > 0);
                object[][] objLines =
                {
                    new object[] { 1, strVendor, 10, new DateTime(2025, 6, 3), "202506" }, new object[] { 2, strDept, 4, new DateTime(2025, 6, 10), "202506" },
                    new object[] { 2, strVendor, 1, new DateTime(2025, 6, 12), "202506" }, new object[] { 5, null, 1, new DateTime(2025, 6, 15), "202506" },
                    new object[] { 1, strVendor, 5, new DateTime(2025, 7, 2), "202507" }
                };
                foreach (object[] objLine in objLines)
                {
                    Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ms_account_detail (seriesid_int, hjalririaid_chr, storageid_chr, medicineid_chr, chittyid_vchr, type_int, deptid_chr, amount_int, callprice_int, retailprice_int, operatedate_dat, accountid_chr, status_int)
values (?, '0000001', ?, ?, ?, ?, ?, ?, 8, 10, ?, ?, 1)", lngSeries++, strStore, strMed, "C" + lngSeries, objLine[0], objLine[1], objLine[2], objLine[3], objLine[4]) > 0);
                }
                Type typ = typeof(jalmeDor.Med.Store.Rpt.Custom.Gui.clsDcl_LedgerInquiry);
                DateTime dtmBegin = new DateTime(2025, 6, 1), dtmEnd = new DateTime(2025, 6, 30, 23, 59, 59);
                Func<string, string, object[], DataTable> fncQuery = (p_strClass, p_strMethod, p_objArgs) =>
                {
                    Assert.True((long)s_objCall(s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Custom.Gui." + p_strClass), p_strMethod, p_objArgs) > 0);
                    return (DataTable)p_objArgs.Last(o => o is DataTable);
                };
                Func<DataRow, string> fncSums = r => r["deptname_vchr"] + ":" + string.Join(":", new[] { "amount", "callsum", "retailsum" }.Select(c => Convert.ToDecimal(r[c]).ToString("0")));
                object[] objArgs = { strStore, "", "", dtmBegin, dtmEnd, new DataTable() };
                Assert.Equal("白云山医药:10:80:100", fncSums(fncQuery("clsDcl_InStorageVendor", "m_lngGetInStorageVendor", objArgs).Rows.Cast<DataRow>().Single()));
                objArgs = new object[] { strStore, "", "", dtmBegin, dtmEnd, new DataTable() };
                Assert.Equal(new[] { strDept + ":4", strVendor + ":1" }, fncQuery("clsDcl_AmountOutStorage", "m_lngGetAmountOutStorage", objArgs).Rows.Cast<DataRow>()
                    .Select(r => r["deptid_chr"] + ":" + Convert.ToDecimal(r["amount"]).ToString("0")).ToArray());
                objArgs = new object[] { strStore, dtmBegin, dtmEnd, new DataTable() };
                Assert.Equal("白云山医药:1:8:10", fncSums(fncQuery("clsDcl_RejectRpt", "m_GetDate", objArgs).Rows.Cast<DataRow>().Single()));
                objArgs = new object[] { dtmBegin, dtmEnd, strStore, strMed, "", "", null };
                Assert.True((long)s_objCall(s_objDomain(typ, "jalmeDor.Med.Store.Rpt.Custom.Gui.clsDcl_MedicineAccountDetail"), "m_lngGetMedicineAccountDetail", objArgs) > 0);
                clsMS_MedicineAccountDetailVO objVO = (clsMS_MedicineAccountDetailVO)objArgs[6];
                Assert.Equal(new[] { 10d, 4d, 1d, 1d }, new[] { objVO.m_dblInAmount, objVO.m_dblOutAmount, objVO.m_dblRejectAmount, objVO.m_dblOutStorageAmount });
                objArgs = new object[] { "202507", strStore, new DataTable() };
                DataRow drMonth = fncQuery("clsDcl_MedicineMonthAccount", "m_lngQueryAccountMonth", objArgs).Rows.Cast<DataRow>().Single();
                Assert.Equal("40:50:0:90", string.Join(":", new[] { "beginretailfigure_int", "instorageretailfigure_int", "outstorageretailfigure_int", "endretailfigure_int" }
                    .Select(c => Convert.ToDecimal(drMonth[c]).ToString("0"))));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ms_account_detail where medicineid_chr = ?", strMed);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_vendor where vendorid_chr = ?", strVendor);
                s_mthDeleteMedicine(strMed);
            }
        }

        [Fact]
        public void PharmacyInventoryAccountTakesStoreIssuesReturnsAndDispensing()
        {
            // The store issues 3 boxes to the outpatient pharmacy and gets 1 back; the pharmacy gives out 20 tablets and takes
            // 2 back: the pharmacy's inventory account shows 3 in and 1 out from the store's ledger and 18 dispensed (9 yuan).
            s_mthLoginAsAdmin();
            string strMed = "MV" + DateTime.Now.Ticks.ToString().Substring(8);
            long lngSeries = DateTime.Now.Ticks % 1000000000;
            DateTime dtmBegin = new DateTime(2025, 5, 1), dtmEnd = new DateTime(2025, 5, 31, 23, 59, 59);
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, ipunit_chr)
values (?, '0000001', '奥美拉唑肠溶胶囊', '1', ?, '粒')", strMed, strMed) > 0);
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ms_account_detail (seriesid_int, hjalririaid_chr, storageid_chr, medicineid_chr, type_int, deptid_chr, amount_int, retailprice_int, operatedate_dat)
values (?, '0000001', '0043', ?, 2, '0000431', 3, 10, ?), (?, '0000001', '0043', ?, 1, '0000431', 1, 10, ?)", lngSeries, strMed, new DateTime(2025, 5, 2), lngSeries + 1, strMed, new DateTime(2025, 5, 5)) > 0);
                s_mthBookLedger(strMed,
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 2, 20, 0.5, "0000001", "D1", new DateTime(2025, 5, 6) },
                    new object[] { "t_ds_recipeaccount_detail", strMed + "a", 1, 2, 0.5, "0000001", "D1", new DateTime(2025, 5, 7) });
                jalmeDor.Med.Store.Rpt.Custom.Gui.clsDcl_AllInventoryAccount objDomain = new jalmeDor.Med.Store.Rpt.Custom.Gui.clsDcl_AllInventoryAccount();
                DataTable dtbMoves, dtbRecipe;
                objDomain.m_lngGetStorageInfoWithStoreID("0043", dtmBegin, dtmEnd, out dtbMoves, strMed);
                Assert.Equal(new[] { "in:3:30", "out:1:10" }, dtbMoves.Rows.Cast<DataRow>()
                    .Select(r => r["inout"] + ":" + Convert.ToDecimal(r["amount"]).ToString("0") + ":" + Convert.ToDecimal(r["retailsum"]).ToString("0")).OrderBy(x => x).ToArray());
                Assert.True(objDomain.m_lngGetRecipeAndPutInfoByStoreID("0043", dtmBegin, dtmEnd, out dtbRecipe, strMed) > 0);
                Assert.Equal("18:9", dtbRecipe.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["recipeamount"]).ToString("0") + ":" + Convert.ToDecimal(r["recipesum"]).ToString("0")).Single());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ms_account_detail where medicineid_chr = ?", strMed);
                s_mthDeleteMedicine(strMed);
            }
        }

        [Fact]
        public void MarketingBackstageKeepsChargeCardsAndCouponsUntilDeleted()
        {
            // A new charge card type with its card is listed with its price; once its type is deleted the list marks it. A coupon
            // of a coupon type is saved, changed and listed under its type's name, and a deleted coupon leaves the list.
            s_mthLoginAsAdmin();
            object objDomain = s_objDomain(typeof(global::Mkt.Tool.Backstage.Gui.Inf_clsMktBackStageQuerySvc), "Mkt.Tool.Backstage.Gui.clsMktDomain");
            string strTag = DateTime.Now.Ticks.ToString().Substring(10);
            string strTypeID = null, strCardID = null, strCouponID = null;
            try
            {
                global::Mkt.Tool.ValueObject.clsWebMoneyVO objMoney = new global::Mkt.Tool.ValueObject.clsWebMoneyVO { m_strTitle = "充值卡" + strTag, m_decPrice = 95, m_decDenomination = 100, m_strHjalririaID = "0000001", m_intStatus = 1 };
                object[] objArgs = { new global::Mkt.Tool.ValueObject.clsWebTypeVO { typename_vchr = "储值卡" + strTag, hjalririaid_vchr = "0000001" }, objMoney,
                    new global::Mkt.Tool.ValueObject.clsWebRuleVO { m_strRulename = "满100送5" }, null, null };
                Assert.True((long)s_objCall(objDomain, "m_lngSaveTypeAndMoney", objArgs) > 0);
                strTypeID = (string)objArgs[3];
                strCardID = (string)objArgs[4];
                Func<DataRow> fncCard = () => ((DataTable)s_objCallOutOnly(objDomain, "m_lngChargeCardList")).Rows.Cast<DataRow>().Single(r => r["id_vchr"].ToString() == strCardID);
                Assert.Equal("95:满100送5:0", Convert.ToDecimal(fncCard()["price_dec"]).ToString("0") + ":" + fncCard()["rule_vchr"] + ":" + fncCard()["isdeleted_int"]);
                Assert.True((long)s_objCall(objDomain, "m_lngDeleteType", new object[] { strTypeID, 1 }) > 0);
                Assert.Equal("1", fncCard()["isdeleted_int"].ToString());
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_web_type (id_vchr, hjalririaid_vchr, typename_vchr, type_int) values (?, '0000001', '代金券', 1)", "T" + strTag);
                global::Mkt.Tool.ValueObject.clsCouponVO objCoupon = new global::Mkt.Tool.ValueObject.clsCouponVO { m_strTitle = "体检券" + strTag, m_strCouponType = "T" + strTag, m_intGetfree = 1 };
                objArgs = new object[] { objCoupon, null };
                Assert.True((long)s_objCall(objDomain, "m_lngSaveCouponVO", objArgs) > 0);
                strCouponID = (string)objArgs[1];
                objCoupon.m_strID = strCouponID;
                objCoupon.m_intAllowdonation = 1;
                Assert.True((long)s_objCall(objDomain, "m_lngModifyCouponsVO", new object[] { objCoupon }) > 0);
                Func<DataRow[]> fncCoupon = () => ((DataTable)s_objCallOutOnly(objDomain, "m_lngGetCouponsList")).Rows.Cast<DataRow>().Where(r => r["id_vchr"].ToString() == strCouponID).ToArray();
                Assert.Equal("代金券:1:1", fncCoupon().Select(r => r["typename_vchr"] + ":" + r["getfree_int"] + ":" + r["allowdonation_int"]).Single());
                Assert.True((long)s_objCall(objDomain, "m_lngDeleteCoupon", new object[] { new System.Collections.Generic.List<string> { strCouponID } }) > 0);
                Assert.Empty(fncCoupon());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_web_type where id_vchr in (?, ?)", strTypeID ?? "", "T" + strTag);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_web_money where id_vchr = ?", strCardID ?? "");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_web_coupon where id_vchr = ?", strCouponID ?? "");
            }
        }

        [Fact]
        public void MarketingBackstageChangesAPatientsPointsAndRecordsTheChange()
        {
            // A patient with 30 points is found by phone; setting 50 changes the account and leaves a record 30 -> 50 by the
            // logged-in employee, while an unchanged row records nothing.
            s_mthLoginAsAdmin();
            object objDomain = s_objDomain(typeof(global::Mkt.Tool.Backstage.Gui.Inf_clsMktBackStageQuerySvc), "Mkt.Tool.Backstage.Gui.clsMktDomain");
            string strPhone = "139" + DateTime.Now.Ticks.ToString().Substring(10);
            try
            {
                Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_web_vpuseraccount (phone_vchr, virtualpersonalid_vchr, hjalririaid_chr, totalpoints) values (?, ?, '0000001', 30)",
                    strPhone, "VP" + strPhone) > 0);
                var lstFormat = new System.Collections.Generic.List<string[]> { new[] { "and d.patientcardid_vchr = ? ", strPhone } };
                object[] objArgs = { lstFormat, null };
                Assert.True((long)s_objCall(objDomain, "m_lngGetUserPoints", objArgs) > 0);
                DataRow dr = ((DataTable)objArgs[1]).Rows.Cast<DataRow>().Single();
                Assert.Equal("VP" + strPhone + ":30", dr["userid_vchr"] + ":" + dr["totalpoints"]);
                DataTable dtbGrid = new DataTable();
                foreach (string strColumn in new[] { "userid_vchr", "姓名", "手机号", "当前积分" }) dtbGrid.Columns.Add(strColumn);
                dtbGrid.Rows.Add("VP" + strPhone, "", strPhone, "50");
                Assert.True((long)s_objCall(objDomain, "m_lngModifyUserPoints", new object[] { dtbGrid }) > 0);
                Assert.True((long)s_objCall(objDomain, "m_lngModifyUserPoints", new object[] { dtbGrid }) > 0);
                objArgs = new object[] { new System.Collections.Generic.List<string[]> { new[] { "and phone_vchr = ? ", strPhone } }, null };
                Assert.True((long)s_objCall(objDomain, "m_lngGetUserRecord", objArgs) > 0);
                Assert.Equal("30:50:admin", ((DataTable)objArgs[1]).Rows.Cast<DataRow>().Select(r => r["old_points"] + ":" + r["new_points"] + ":" + r["modifyid_chr"]).Single());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_web_vpuseraccount where phone_vchr = ?", strPhone);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_web_pointsmodifyrecord where phone_vchr = ?", strPhone);
            }
        }

        [Fact]
        public void MarketingBackstageKeepsPointTasksAndDiscountWays()
        {
            // A new point task is listed with its points until it is marked deleted; a new outpatient discount way is listed as
            // open and, once changed, as closed with its new limits.
            s_mthLoginAsAdmin();
            object objDomain = s_objDomain(typeof(global::Mkt.Tool.Backstage.Gui.Inf_clsMktBackStageQuerySvc), "Mkt.Tool.Backstage.Gui.clsMktDomain");
            string strTag = DateTime.Now.Ticks.ToString().Substring(10);
            int intWayID = 900000 + (int)(DateTime.Now.Ticks % 90000);
            string strTaskID = null;
            try
            {
                global::Mkt.Tool.ValueObject.clsPointTaskVO objTask = new global::Mkt.Tool.ValueObject.clsPointTaskVO { m_strName = "签到" + strTag, m_strHjalririaID = "0000001", m_decPointCount = 5, m_intCountlimit = 3,
                    m_dtValidityStart = new DateTime(2026, 1, 1), m_dtValidityEndtime = new DateTime(2026, 12, 31) };
                object[] objArgs = { objTask, null };
                Assert.True((long)s_objCall(objDomain, "m_lngSavePointTask", objArgs) > 0);
                strTaskID = (string)objArgs[1];
                Func<DataRow[]> fncTask = () => ((DataTable)s_objCallOutOnly(objDomain, "m_lngGetTasks")).Rows.Cast<DataRow>().Where(r => r["id_vchr"].ToString() == strTaskID).ToArray();
                Assert.Equal("签到" + strTag + ":5:3", fncTask().Select(r => r["taskname_vchr"] + ":" + Convert.ToDecimal(r["pointcount_dec"]).ToString("0") + ":" + r["countlimit"]).Single());
                objTask.m_strID = strTaskID;
                objTask.m_intIsDeleted = 1;
                Assert.True((long)s_objCall(objDomain, "m_lngModifyPointTask", new object[] { objTask }) > 0);
                Assert.Empty(fncTask());
                global::Mkt.Tool.ValueObject.clsDiscountWayVO objWay = new global::Mkt.Tool.ValueObject.clsDiscountWayVO { m_intID = intWayID, m_strName_vchr = "老人优惠", m_strHjalririaID = "0000001",
                    m_strIsOpend = "1", m_strOpdUsed = "1", m_decDownlimit = 0.9m, m_decUplimit = 1 };
                var lstWay = new System.Collections.Generic.List<global::Mkt.Tool.ValueObject.clsDiscountWayVO> { objWay };
                Assert.True((long)s_objCall(objDomain, "m_lngInsertDiscountWay", new object[] { lstWay }) > 0);
                Func<string> fncWay = () => ((DataTable)s_objCallOutOnly(objDomain, "m_lngGetDiscountWay")).Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["id_int"]) == intWayID)
                    .Select(r => r["name_vchr"] + ":" + r["isopend"] + ":" + Convert.ToDecimal(r["downlimit_dec"]).ToString("0.00")).Single();
                Assert.Equal("老人优惠:1:0.90", fncWay());
                objWay.m_strIsOpend = "0";
                objWay.m_decDownlimit = 0.8m;
                Assert.True((long)s_objCall(objDomain, "m_lngModifyDiscountWay", new object[] { lstWay }) > 0);
                Assert.Equal("老人优惠:0:0.80", fncWay());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_web_pointtasks where id_vchr = ?", strTaskID ?? "");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_web_discountway where id_int = ?", intWayID);
            }
        }

        /// <summary>Calls an internal domain method of the form (out T) and returns the out value.</summary>
        private static object s_objCallOutOnly(object p_objDomain, string p_strMethod)
        {
            object[] objArgs = { null };
            Assert.True((long)s_objCall(p_objDomain, p_strMethod, objArgs) > 0);
            return objArgs[0];
        }

        [Fact]
        public void CheckResultInterfaceFindsAnInpatientsLabResultsByRegistration()
        {
            // An inpatient registration whose inpatient number has a confirmed lab application with two results (one high):
            // the lab main list by register id shows the application as confirmed and its items carry the high flag.
            s_mthLoginAsAdmin();
            string strTag = DateTime.Now.Ticks.ToString().Substring(8);
            string strRegister = "R" + strTag, strInpatient = "I" + strTag, strApp = "A" + strTag, strSample = "S" + strTag;
            DateTime dtmIn = new DateTime(2025, 4, 1, 8, 0, 0);
            Func<string, object[], long> fncExec = (p_strSql, p_objValues) => jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(p_strSql, p_objValues);
            try
            {
                Assert.True(fncExec("insert into t_opr_bih_register (registerid_chr, inpatientid_chr, hjalririaid_chr, inpatient_dat, status_int) values (?, ?, '0000001', ?, 1)", new object[] { strRegister, strInpatient, dtmIn }) > 0);
                Assert.True(fncExec("insert into t_opr_lis_sample (sample_id_chr, hjalririaid_chr, inpatientid_chr, patientid_chr) values (?, '0000001', ?, ?)", new object[] { strSample, strInpatient, "P" + strTag }) > 0);
                Assert.True(fncExec("insert into t_opr_lis_app_sample_relation (application_id_chr, sample_id_chr, hjalririaid_chr) values (?, ?, '0000001')", new object[] { strApp, strSample }) > 0);
                Assert.True(fncExec("insert into t_opr_lis_application (application_id_chr, hjalririaid_chr, check_content_vchr, modify_dat) values (?, '0000001', '肝功能二项', ?)", new object[] { strApp, dtmIn }) > 0);
                Assert.True(fncExec("insert into t_opr_lis_app_report (application_id_chr, report_group_id_chr, hjalririaid_chr, report_dat, confirm_dat) values (?, 'G1', '0000001', ?, ?)", new object[] { strApp, dtmIn, dtmIn }) > 0);
                Assert.True(fncExec(@"insert into t_opr_lis_check_result (application_id_chr, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr, modify_dat, status_int, check_item_name_vchr, result_vchr, abnormal_flag_chr, idx_int)
values (?, 'U1', 'ALT', '0000001', ?, 1, '谷丙转氨酶', '52', 'H', 1), (?, 'U1', 'AST', '0000001', ?, 1, '谷草转氨酶', '20', '', 2)", new object[] { strApp, dtmIn, strApp, dtmIn }) > 0);
                jalmeDor.Mid.Check.Gui.clsLisCheckResultDomain objLis = new jalmeDor.Mid.Check.Gui.clsLisCheckResultDomain();
                jalmeDor.Mid.LisValueObject.clsLisCheckResultMainVO[] objMainArr;
                Assert.True(objLis.m_lngGetLabMainInfoByRegisterID(strRegister, out objMainArr) > 0);
                Assert.Equal(strApp + ":肝功能二项:1", objMainArr.Select(m => m.m_strApplyId + ":" + m.m_strCheckItems + ":" + m.m_intSTATUS_INT).Single());
                jalmeDor.Mid.LisValueObject.clsLisCheckResultItemsVO[] objItemArr;
                Assert.True(objLis.m_lngGetLabItemInfo(strApp, out objItemArr) > 0);
                Assert.Equal(new[] { "谷丙转氨酶:52:1", "谷草转氨酶:20:0" }, objItemArr.Select(i => i.m_strITEMNAME_VCHR + ":" + i.m_strCHECKRESULT_VCHR + ":" + i.m_intABNORMALFLAG_INT).ToArray());
            }
            finally
            {
                foreach (string strTable in new[] { "t_opr_lis_check_result", "t_opr_lis_app_report", "t_opr_lis_application", "t_opr_lis_app_sample_relation" })
                {
                    fncExec("delete from " + strTable + " where application_id_chr = ?", new object[] { strApp });
                }
                fncExec("delete from t_opr_lis_sample where sample_id_chr = ?", new object[] { strSample });
                fncExec("delete from t_opr_bih_register where registerid_chr = ?", new object[] { strRegister });
            }
        }

        [Fact]
        public void PatientDetailViewListsTheConfirmedImagingReportsOfTheRegistrationsInpatientNumber()
        {
            // 病人详细视图 (160) 检查: outside soldedex it asks Mid.Check.Svc with the hospital enum; the stay's confirmed report comes back, a draft does not.
            s_mthLoginAsAdmin();
            Assert.NotEqual(jalmeDor.Base.Global.Data.enmHjalriria.soldedex, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            string strTag = DateTime.Now.Ticks.ToString().Substring(8);
            string strRegister = "R" + strTag, strInpatient = "I" + strTag;
            Func<string, object[], long> fncExec = (p_strSql, p_objValues) => jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(p_strSql, p_objValues);
            try
            {
                fncExec("insert into t_opr_bih_register (registerid_chr, inpatientid_chr, hjalririaid_chr, inpatient_dat, status_int) values (?, ?, '0000001', ?, 1)", new object[] { strRegister, strInpatient, new DateTime(2025, 4, 1) });
                fncExec("insert into imagereport (reportid, hjalririaid_chr, inhjalririano, examinename, examinedate, status) values (?, '0000001', ?, '胸部正位', ?, 2), (?, '0000001', ?, '腹部平片', ?, 1)",
                    new object[] { "C" + strTag, strInpatient, new DateTime(2025, 4, 2), "D" + strTag, strInpatient, new DateTime(2025, 4, 3) });
                jalmeDor.Mid.CheckValueObject.clsEMR_CheckInterfaceVO[] objCheckArr;
                Assert.True(new jalmeDor.Emr.EditorTool.PatientDetailView.cls_MainDomain().m_lngGetCheckContent(strRegister, string.Empty, out objCheckArr) > 0);
                Assert.Equal("C" + strTag + ":胸部正位:2025-04-02", objCheckArr.Select(c => c.m_strCheckNo + ":" + c.m_strCheckName + ":" + c.m_dtmCheckDate.ToString("yyyy-MM-dd")).Single());
            }
            finally
            {
                fncExec("delete from imagereport where reportid in (?, ?)", new object[] { "C" + strTag, "D" + strTag });
                fncExec("delete from t_opr_bih_register where registerid_chr = ?", new object[] { strRegister });
            }
        }

        [Fact]
        public void ChangedMedicineIsRecordedForTheRecipe()
        {
            // The pharmacist replaces a recipe's medicine: 确认变药 records the new line (item, quantity, sum, holder, operator)
            // against the recipe, and the recipe's change records list it.
            s_mthLoginAsAdmin();
            string strRecipe = "CM" + DateTime.Now.Ticks.ToString().Substring(8);
            try
            {
                DataTable dtbInfo = new DataTable();
                foreach (string strColumn in new[] { "OUTPATRECIPEID_CHR", "PATIENTID_CHR", "NAME_VCHR", "ITEMID_CHR", "ITEMNAME_VCHR", "HOLDER_CHR", "OPERATOR_CHR" }) dtbInfo.Columns.Add(strColumn);
                foreach (string strColumn in new[] { "PRICE_MNY", "QTY_DEC", "TOLPRICE_MNY", "CHANGEFLAG_INT" }) dtbInfo.Columns.Add(strColumn, typeof(double));
                dtbInfo.Rows.Add(strRecipe, "P1", "测试病人", "I043000001", "阿莫西林胶囊", "0000001", "0000001", 0.5, 12, 6, 1);
                jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin objDomain = new jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin();
                Assert.True(objDomain.m_blnConfirmChangeMedicine(dtbInfo, new System.Collections.ArrayList { "M043000001" }, new System.Collections.ArrayList { "0" }, false,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) > 0);
                DataTable dtbRecord;
                Assert.True(objDomain.m_lngGetChangeRecipeResult(strRecipe, out dtbRecord) > 0);
                Assert.Equal("阿莫西林胶囊:12:6:1:admin", dtbRecord.Rows.Cast<DataRow>().Select(r => r["itemname_vchr"] + ":" + Convert.ToDecimal(r["qty_dec"]).ToString("0") + ":"
                    + Convert.ToDecimal(r["tolprice_mny"]).ToString("0") + ":" + r["changeflag_int"] + ":" + r["empno_chr"]).Single());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_changemedicine where outpatrecipeid_chr = ?", strRecipe);
            }
        }

        [Fact]
        public void StoreAntibioticsReportsRankTheMonthsIssuesAndTheirChange()
        {
            // A store issues two graded antibiotics and one plain medicine in March and one antibiotic in February: the month's
            // antibiotics report leaves the plain one out, the top-1 report keeps the bigger sum, and the variable-rate report
            // compares February with March.
            s_mthLoginAsAdmin();
            string strTag = DateTime.Now.Ticks.ToString().Substring(9);
            string[] strMeds = { "MA1" + strTag, "MA2" + strTag, "MP3" + strTag };
            string strStore = "K" + strTag;
            long lngSeries = DateTime.Now.Ticks % 1000000000;
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, assistcode_chr, mgrdcode_vchr)
values (?, '0000001', ?, '1', ?, ?)", strMeds[i], "药" + i, strMeds[i], i < 2 ? "2" : null) > 0);
                }
                object[][] objLines = { new object[] { strMeds[0], 10, new DateTime(2025, 3, 5) }, new object[] { strMeds[1], 30, new DateTime(2025, 3, 6) },
                    new object[] { strMeds[2], 50, new DateTime(2025, 3, 7) }, new object[] { strMeds[0], 5, new DateTime(2025, 2, 7) } };
                foreach (object[] objLine in objLines)
                {
                    Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ms_account_detail (seriesid_int, hjalririaid_chr, storageid_chr, medicineid_chr, type_int, deptid_chr, amount_int, callprice_int, retailprice_int, operatedate_dat)
values (?, '0000001', ?, ?, 2, 'D1', ?, 1, 1, ?)", lngSeries++, strStore, objLine[0], objLine[1], objLine[2]) > 0);
                }
                object objDomain = s_objDomain(typeof(jalmeDor.Med.Store.Rpt.Custom.Gui.clsDcl_LedgerInquiry), "jalmeDor.Med.Store.Rpt.Custom.Gui.clsDcl_CustomReport");
                object[] objArgs = { strStore, new DateTime(2025, 3, 15), null };
                Assert.True((long)s_objCall(objDomain, "m_lngGetAntibioticsReport", objArgs) > 0);
                Assert.Equal(new[] { strMeds[0] + ":10", strMeds[1] + ":30" }, ((DataTable)objArgs[2]).Rows.Cast<DataRow>().Select(r => r["medicineid_chr"] + ":" + Convert.ToDecimal(r["retailsum"]).ToString("0")).ToArray());
                objArgs = new object[] { strStore, new DateTime(2025, 3, 15), 1, null };
                Assert.True((long)s_objCall(objDomain, "m_lngGetAntibioTopSeveralReport", objArgs) > 0);
                Assert.Equal(strMeds[1] + ":1", ((DataTable)objArgs[3]).Rows.Cast<DataRow>().Select(r => r["medicineid_chr"] + ":" + r["sortno"]).Single());
                objArgs = new object[] { strStore, "", strMeds[0], "1", new DateTime(2025, 2, 1), new DateTime(2025, 3, 1), 0, null };
                Assert.True((long)s_objCall(objDomain, "m_lngGetVariableRateReport", objArgs) > 0);
                Assert.Equal("5:10:1", ((DataTable)objArgs[7]).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["firstsum"]).ToString("0") + ":" + Convert.ToDecimal(r["lastsum"]).ToString("0") + ":" + r["variablerate"]).Single());
            }
            finally
            {
                foreach (string strMed in strMeds)
                {
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ms_account_detail where medicineid_chr = ?", strMed);
                    s_mthDeleteMedicine(strMed);
                }
            }
        }

        /// <summary>Calls an internal domain method of the form (string, out T) and returns the out value.</summary>
        private static object s_objCallOut(object p_objDomain, string p_strMethod, string p_strArg)
        {
            object[] objArgs = { p_strArg, null };
            Assert.True((long)s_objCall(p_objDomain, p_strMethod, objArgs) > 0);
            return objArgs[1];
        }

        [Fact]
        public void ApplicationReportValueIsReadFromItsEcgReportOrItsFormContent()
        {
            // 279 clsDataQuery.m_mthGetReportValue: an ECG application's report row with the applying doctor; a form report's control contents.
            s_mthLoginAsAdmin();
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into ar_common_apply (applyid, reportid, doctorname) values ('T43A1', 'T43R1', 'Dr 43'), ('T43A2', 'T43R2', 'Dr 43')");
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ris_ecg_report (report_id_chr, modify_dat, check_dat, report_dat, patient_name_vchr,
  is_inpatient_int, status_int, heart_rate_vchr, qrs_vchr) values ('T43R1', timestamp '2026-12-15 08:00:00', timestamp '2026-12-15 07:30:00', timestamp '2026-12-15 08:00:00', 'ECG 43', 0, 1, '72', '0.08')");
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into ar_content (recordid, controlid, ctl_content) values ('T43R2', 'm_txtFinding', 'normal'), ('T43R2', 'm_txtAdvice', 'none')");
            try
            {
                jalmeDor.Mt.Ris.Gui.clsDataQuery objQuery = new jalmeDor.Mt.Ris.Gui.clsDataQuery();
                object objValue = null;
                Assert.True(objQuery.m_mthGetReportValue("T43A1", "1", ref objValue) > 0);
                jalmeDor.Ris.ValueObject.clsRIS_CardiogramReport_VO objEcg = (jalmeDor.Ris.ValueObject.clsRIS_CardiogramReport_VO)objValue;
                Assert.Equal(new[] { "72", "0.08", "Dr 43", "2026-12-15 07:30:00" }, new[] { objEcg.m_strHEART_RATE_VCHR, objEcg.m_strQRS_VCHR, objEcg.m_strApplyDoctorName, objEcg.m_strCHECK_DAT });
                Assert.True(objQuery.m_mthGetReportValue("T43A2", "4", ref objValue) > 0);
                Assert.Equal(new[] { "m_txtAdvice:none", "m_txtFinding:normal" },
                    ((jalmeDor.Ris.ValueObject.clsGLS_DetailReocrdInfo_VO[])objValue).Select(v => v.ControlID + ":" + v.Ctl_Content).ToArray());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_content where recordid = 'T43R2'");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ris_ecg_report where report_id_chr = 'T43R1'");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from ar_common_apply where applyid in ('T43A1', 'T43A2')");
            }
        }

        [Fact]
        public void PathologyReportsAreReadFromThePathologySystemsExportForThePatient()
        {
            // 279 clsCtl_CheckResult.m_mthGetPathologyContent: the export at the address of setting PATHOLOGY.XMLURL, one file per card number.
            s_mthLoginAsAdmin();
            string strFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "jd-pathology-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(strFolder);
            System.IO.File.WriteAllText(System.IO.Path.Combine(strFolder, "T43CARD1.xml"), @"<Reports><Report CheckNo=""P43"" ApplyNo=""A43"" CheckName=""Gastric biopsy"" CheckDate=""2026-12-14 10:30:00"">"
                + @"<Item name=""病理诊断"">chronic gastritis</Item></Report></Reports>", System.Text.Encoding.UTF8);
            DataTable dtbOld;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select value_vchr from t_sys_config where type_vchr = 'PATHOLOGY' and code_vchr = 'XMLURL' and hjalririaid_chr = '0000001'", out dtbOld);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_sys_config set value_vchr = ? where type_vchr = 'PATHOLOGY' and code_vchr = 'XMLURL' and hjalririaid_chr = '0000001'",
                new Uri(strFolder + "/").AbsoluteUri);
            try
            {
                object objCtl = s_objDomain(typeof(jalmeDor.Mt.Ris.Gui.clsDataQuery), "jalmeDor.Mt.Ris.Gui.clsCtl_CheckResult");
                object[] objArgs = { "T43CARD1", null };
                s_objCall(objCtl, "m_mthGetPathologyContent", objArgs);
                jalmeDor.Ris.ValueObject.clsEMR_CheckInterfaceVO objReport = ((jalmeDor.Ris.ValueObject.clsEMR_CheckInterfaceVO[])objArgs[1]).Single();
                Assert.Equal(new[] { "P43", "Gastric biopsy", "2026-12-14 10:30", "<Item name=\"病理诊断\">chronic gastritis</Item>" },
                    new[] { objReport.m_strCheckNo, objReport.m_strCheckName, objReport.m_dtmCheckDate.ToString("yyyy-MM-dd HH:mm"), objReport.m_strCheckContent });
                objArgs = new object[] { "T43CARD2", null };
                s_objCall(objCtl, "m_mthGetPathologyContent", objArgs);
                Assert.Empty((jalmeDor.Ris.ValueObject.clsEMR_CheckInterfaceVO[])objArgs[1]);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_sys_config set value_vchr = ? where type_vchr = 'PATHOLOGY' and code_vchr = 'XMLURL' and hjalririaid_chr = '0000001'",
                    dtbOld.Rows[0][0].ToString());
                System.IO.Directory.Delete(strFolder, true);
            }
        }
    }
}
