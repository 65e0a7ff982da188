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

        /// <summary>Calls an internal domain method of the form (string, out T) and returns the out value.</summary>
        private static object s_objCallOut(object p_objDomain, string p_strMethod, string p_strArg)
        {
            object[] objArgs = { p_strArg, null };
            Assert.True((long)s_objCall(p_objDomain, p_strMethod, objArgs) > 0);
            return objArgs[1];
        }
    }
}
