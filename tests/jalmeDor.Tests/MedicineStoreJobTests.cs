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

        /// <summary>Calls an internal domain method of the form (string, out T) and returns the out value.</summary>
        private static object s_objCallOut(object p_objDomain, string p_strMethod, string p_strArg)
        {
            object[] objArgs = { p_strArg, null };
            Assert.True((long)s_objCall(p_objDomain, p_strMethod, objArgs) > 0);
            return objArgs[1];
        }
    }
}
