using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.Control.Gui;
using jalmeDor.Lis.Opr.Collect.Gui;
using Lis.Opr.KHLisManage.Gui;
using jalmeDor.Lis.Opr.ReportPut.Gui;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.Opr.SampleRec.Gui;
using jalmeDor.Lis.Print.Tool.Gui;
using jalmeDor.Lis.Rpt.Gui;
using jalmeDor.Lis.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// The laboratory job (检验): a sample is collected (251), received with its check number (254), its results
    /// entered and audited in the report screen (253), through the screens' domain classes and the middle tier.
    /// </summary>
    [Collection("GlobalLogin")]
    public class LaboratoryJobTests : IDisposable
    {
        private const string HJ = "0000001";

        /// <summary>The application tables that Dispose clears for each application of a sample the test made.</summary>
        private static readonly string[] s_strAppTables = { "t_opr_lis_check_result", "t_opr_lis_app_check_item", "t_opr_lis_app_apply_unit",
            "t_opr_lis_app_report", "t_opr_lis_device_relation", "t_opr_lis_bacterial_result", "t_opr_lis_application" };

        /// <summary>Deletes (one parameter each) that take the test's rows away again, run in order by Dispose.</summary>
        private readonly List<KeyValuePair<string, object>> m_lstDelete = new List<KeyValuePair<string, object>>();

        private void m_mthDeleteAfter(string p_strSql, object p_objValue)
        {
            m_lstDelete.Add(new KeyValuePair<string, object>(p_strSql, p_objValue));
        }

        /// <summary>The sample and its applications with their units, items, report, results and links go when the test ends.</summary>
        private void m_mthDeleteSampleAfter(string p_strSampleID)
        {
            foreach (string strTable in s_strAppTables)
            {
                m_mthDeleteAfter("delete from " + strTable + " where application_id_chr in (select application_id_chr from t_opr_lis_app_sample_relation where sample_id_chr = ?)", p_strSampleID);
            }
            m_mthDeleteAfter("delete from t_opr_lis_app_sample_relation where sample_id_chr = ?", p_strSampleID);
            m_mthDeleteAfter("delete from t_lis_kh_orgsample where sample_id_chr = ?", p_strSampleID);
            m_mthDeleteAfter("delete from t_opr_lis_sample where sample_id_chr = ?", p_strSampleID);
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, object> kv in m_lstDelete)
            {
                clsParameterSqlTool.s_lngExecute(kv.Key, kv.Value);
            }
        }

        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        /// <summary>
        /// A new application for the seeded patient and application unit (a copy of the seeded one), not yet collected;
        /// returns its application id, the sample id being the same number.
        /// </summary>
        private string m_strNewApplication()
        {
            DataTable dt;
            clsParameterSqlTool.s_lngQuery("select nextval('seq_lis_applicationid')", out dt);
            string strID = dt.Rows[0][0].ToString().PadLeft(18, '0');
            m_mthDeleteSampleAfter(strID);
            string strSeed = "000000000000000001";
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_application (application_id_chr, hjalririaid_chr, operator_id_chr, oringin_dat, form_no_chr,
  check_content_vchr, sample_type_id_chr, pstatus_int, charge_status_int)
select ?, hjalririaid_chr, operator_id_chr, localtimestamp, form_no_chr, check_content_vchr, sample_type_id_chr, 1, 1 from t_opr_lis_application where application_id_chr = ?", strID, strSeed);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_sample (sample_id_chr, hjalririaid_chr, sample_type_id_chr, appl_dat, appl_deptid_chr, patientid_chr,
  patientcardid_chr, patient_name_vchr, sex_chr, age_chr, patient_type_chr, check_content_vchr, status_int)
select ?, hjalririaid_chr, sample_type_id_chr, localtimestamp, appl_deptid_chr, patientid_chr, patientcardid_chr, patient_name_vchr, sex_chr, age_chr,
  patient_type_chr, check_content_vchr, 1 from t_opr_lis_sample where sample_id_chr = '0000000001'", strID);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_app_sample_relation values (?, ?, ?)", strID, strID, HJ);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_app_apply_unit values (?, '0001', ?)", strID, HJ);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_app_check_item (application_id_chr, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr,
  unit_print_seq_int, item_print_seq_int, is_print_chr, itemprice_mny)
select ?, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr, unit_print_seq_int, item_print_seq_int, is_print_chr, itemprice_mny
  from t_opr_lis_app_check_item where application_id_chr = ?", strID, strSeed);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_app_report (application_id_chr, report_group_id_chr, hjalririaid_chr, status_int) values (?, '0', ?, 1)", strID, HJ);
            return strID;
        }

        [Fact]
        public void SampleIsCollectedReceivedEnteredAndAudited()
        {
            s_mthLoginAsAdmin();
            string strAppID = m_strNewApplication();
            string strSampleID = strAppID;
            string strBarcode = "T" + strAppID.Substring(10);
            string strNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // 样本采集: listed among today's uncollected samples, then bound to a barcode, which collects it
            clsDcl_SampleCollection objCollect = new clsDcl_SampleCollection();
            DataTable dtList;
            objCollect.m_lngGetAppAndSampleInfo(new clsQuerySampleCollection { m_strFromDate = DateTime.Today.ToString("yyyy-MM-dd 00:00:00"),
                m_strToDate = DateTime.Today.ToString("yyyy-MM-dd 23:59:59"), m_strCollectStatus = "0", m_strAcceptStatus = "2" }, HJ, out dtList);
            Assert.Contains(dtList.Rows.Cast<DataRow>(), r => r["sample_id_chr"].ToString() == strSampleID && r["patient_name_vchr"].ToString() == "张三");
            Assert.True(objCollect.m_lngUpdateBarcode(strBarcode, strSampleID, "0000001", strNow, LisSampleStatus.InitialStatus) > 0);
            int intUsed;
            objCollect.m_lngQueryBarcode("other", strBarcode, out intUsed);
            Assert.Equal(1, intUsed);

            // 样本签收: the scanned barcode finds the collected, charged sample; accepting it twice is refused
            clsDcl_SampleReceive objReceive = new clsDcl_SampleReceive();
            List<clsSampleInfo> lstSample;
            objReceive.m_lngQuerySampleInfoByBarcode(strBarcode, out lstSample);
            Assert.Equal(strSampleID, lstSample.Single().m_strSampleID);
            LisSampleStatus enuSample;
            LisReportStatus enuReport;
            bool blnCharged;
            string strApp;
            objReceive.m_QuerySampleStatus(strSampleID, out enuSample, out enuReport, out blnCharged, out strApp);
            Assert.Equal(LisSampleStatus.Collected, enuSample);
            Assert.True(blnCharged);
            Assert.Equal(strAppID, strApp);
            Assert.True(objReceive.m_lngUpdateAccept(strSampleID, strNow, "0000001", null) > 0);
            Assert.Equal(0, objReceive.m_lngUpdateAccept(strSampleID, strNow, "0000001", null));

            // 检验报告录入: the received application is listed with its two items; results saved, then audited
            Inf_clsHandInputReportQuery_Serv objQuery = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();
            clsLisApplLight_VO[] objAppArr;
            objQuery.m_lngGetAppInfoByCondition(HJ, "", new clsLISApplicationSchVO { m_strBarCode = strBarcode,
                m_strConfirmedDateBegin = DateTime.Today.ToString("yyyy-MM-dd 00:00:00"), m_strConfirmedDateEnd = DateTime.Today.ToString("yyyy-MM-dd 23:59:59") }, false, out objAppArr);
            Assert.Equal(strAppID, objAppArr.Single().m_strApplicationID);
            clsLISOprInof_VO objInfo;
            Assert.True(objQuery.m_lngGetLISInfoByApplicationID(strAppID, null, HJ, out objInfo) > 0);
            Assert.Equal(new[] { "000001", "000002" }, objInfo.m_dtLISAppResult.Rows.Cast<DataRow>().Select(r => r["check_item_id_chr"].ToString()).ToArray());

            Inf_clsHandInputReport_Serv objSave = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();
            DataRow drALT = objInfo.m_dtLISAppResult.Rows[0];
            clsLISCheckResult_VO objALT = new clsLISCheckResult_VO { m_strAPPLY_UNIT_ID_CHR = "0001", m_strCHECK_ITEM_ID_CHR = "000001", m_strRESULT_VCHR = "35",
                m_strCHECK_ITEM_NAME_VCHR = drALT["rptno_chr"].ToString(), m_strRESULT_TYPE = drALT["resulttype_chr"].ToString() };
            objInfo.m_objAppReportInfo.m_strOPERATOR_ID_CHR = "0000001";
            Assert.True(objSave.m_lngSaveLisReportAndCheckResult(strAppID, false, HJ, null, objInfo.m_objAppReportInfo, new[] { objALT }, null, false) > 0);
            objALT.m_strRESULT_VCHR = "36";
            Assert.True(objSave.m_lngSaveLisReportAndCheckResult(strAppID, true, HJ, null, objInfo.m_objAppReportInfo, new[] { objALT }, null, false) > 0);
            objQuery.m_lngGetLISInfoByApplicationID(strAppID, null, HJ, out objInfo);
            Assert.Equal(LisReportStatus.Commited, objInfo.m_objAppReportInfo.m_enuReportStatus);
            Assert.Equal("0000001", objInfo.m_objAppReportInfo.m_strCONFIRMER_ID_CHR);
            Assert.Equal("36", objInfo.m_dtLISAppResult.Rows[0]["result_vchr"].ToString());

            // 打印: the audited report's head and its one result row reach the print tool
            clsPrintValuePara objPrint;
            new clsDcl_LisReportPrint().m_lngGetReportPrintInfo(strAppID, true, HJ, out objPrint);
            Assert.Equal("张三", objPrint.m_dtbBaseInfo.Rows.Cast<DataRow>().Single()["patient_name_vchr"].ToString());
            Assert.Equal("谷丙转氨酶=36", string.Join(";", objPrint.m_dtbResult.Rows.Cast<DataRow>().Select(r => r["check_item_name_vchr"] + "=" + r["result_vchr"])));

            // 检验相关报表: the audited report counts in today's workload by department, the end date given as the picker's text
            DataTable dtWorkLoad;
            clsServiceProxyFactory.Create<Inf_clsLISReport_Serv>().m_lngQueryWorkLoadByAppDept(null, "", DateTime.Today.ToString("yyyy-MM-dd 00:00:00"), DateTime.Today.ToString("yyyy-MM-dd"), HJ, out dtWorkLoad);
            Assert.True(Convert.ToInt32(dtWorkLoad.Rows.Cast<DataRow>().Single(r => r["name_vchr"].ToString() == "示范医院")["result_count"]) >= 1);
        }

        [Fact]
        public void InstrumentResultsReachTheReceivedApplication()
        {
            s_mthLoginAsAdmin();
            string strAppID = m_strNewApplication();
            string strDevSample = strAppID.Substring(12);
            m_mthDeleteAfter("delete from lis_device_test_result where device_id_chr = 'LX7860' and device_sample_id_chr = ?", strDevSample);
            clsParameterSqlTool.s_lngExecute("update t_opr_lis_sample set status_int = 3 where sample_id_chr = ?", strAppID);

            // 样本签收 with check number "01" + instrument sample: device code 01 is the seeded analyser LX7860
            clsDcl_SampleReceive objReceive = new clsDcl_SampleReceive();
            string strDeviceID, strSeq;
            objReceive.m_lngQueryAppID("01", strDevSample, out strDeviceID, out strSeq);
            Assert.Equal("LX7860", strDeviceID);
            Assert.True(objReceive.m_lngUpdateCheckNO(strAppID, strDeviceID, strDevSample, strSeq, "01" + strDevSample) > 0);

            // the acquisition host's part: the device row's instrument reads the analyser's result file
            DataTable dtDevice;
            clsParameterSqlTool.s_lngQuery("select data_analysis_dll_vchr, data_analysis_namespace_vchr from t_bse_lis_device where deviceid_chr = ?", out dtDevice, strDeviceID);
            clsLISDataAcquisitionBase_TXT objDevice = (clsLISDataAcquisitionBase_TXT)Assembly.LoadFrom(Application.StartupPath + "\\" + dtDevice.Rows[0][0])
                .CreateInstance(dtDevice.Rows[0][1].ToString());
            string strFolder = Path.Combine(Path.GetTempPath(), "jalmeDor_LX7860_" + strDevSample);
            Directory.CreateDirectory(strFolder);
            File.WriteAllText(Path.Combine(strFolder, "r1.cdf"), "MSH|^~\\&|LX7860||||20240102083000||ORU^R01\rPID|1||P1\rOBR|1||" + strDevSample + "|\rOBX|1|NM|1|ALT|35|U/L\rOBX|2|NM|2|AST|28|U/L\r");
            objDevice.m_lngOpen(new clsLIS_Equip_DB_ConfigVO { strLIS_Instrument_ID = strDeviceID, strONLINE_DNS_VCHR = strFolder, strWORK_MODULE_CHR = "00" });
            Assert.True(objDevice.m_lngWorkByAuto() > 0);

            // 检验报告录入 finds the instrument's results under the application's check items
            Inf_clsHandInputReportQuery_Serv objQuery = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();
            clsLISAppDeviceRelation_VO[] objRelationArr;
            DataTable dtDevResult;
            objQuery.m_lngQueryDevRelationAndDevResult(strAppID, true, HJ, null, out objRelationArr, out dtDevResult);
            Assert.True(objRelationArr.Single().m_lngImportSeq > 0);
            Assert.Equal("000001=35;000002=28", string.Join(";", dtDevResult.Rows.Cast<DataRow>().Select(r => r["check_item_id_chr"] + "=" + r["result_vchr"])));
        }

        [Fact]
        public void ReceivedSampleIsSentBack()
        {
            s_mthLoginAsAdmin();
            string strSampleID = m_strNewApplication();
            clsParameterSqlTool.s_lngExecute("update t_opr_lis_sample set status_int = 2 where sample_id_chr = ?", strSampleID);

            // 标本核收 then 回退: the sample goes back with the one who sent it back
            clsDcl_SampleReceive objReceive = new clsDcl_SampleReceive();
            Assert.True(objReceive.m_lngUpdateAccept(strSampleID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "0000001", null) > 0);
            Assert.True(objReceive.m_lngSampleBack(strSampleID, "0000001", null) > 0);
            LisSampleStatus enuSample;
            LisReportStatus enuReport;
            bool blnCharged;
            objReceive.m_QuerySampleStatus(strSampleID, out enuSample, out enuReport, out blnCharged);
            Assert.Equal(LisSampleStatus.SampleRollBack, enuSample);
        }

        [Fact]
        public void SplitBarcodeMovesTheUnitsToANewSampleAndVoidsTheOld()
        {
            s_mthLoginAsAdmin();
            string strAppID = m_strNewApplication();
            string strBarcode = "S" + strAppID.Substring(10);
            clsParameterSqlTool.s_lngExecute("update t_opr_lis_sample set barcode_vchr = ?, status_int = 3 where sample_id_chr = ?", strBarcode, strAppID);

            clsSplitBarcodeVO[] objSplitArr = { new clsSplitBarcodeVO { m_strAppUnitIDArr = new[] { "0001" }, m_strCheckContent = "肝功能二项" } };
            Assert.True(clsServiceProxyFactory.Create<Inf_clsSplitBarcodeSvc>().m_lngSplitBarcode(strBarcode, "0000001", HJ, ref objSplitArr) > 0);
            DataTable dtUnit;
            m_mthDeleteSampleAfter(objSplitArr[0].m_strSampleID);
            clsServiceProxyFactory.Create<Inf_clsSplitBarcodeQuerySvc>().m_lngQueryAppUnitByBarcode(objSplitArr[0].m_strBarcode, HJ, out dtUnit);
            Assert.Equal("0001", dtUnit.Rows.Cast<DataRow>().Single()["apply_unit_id_chr"].ToString());
            LisSampleStatus enuOld;
            clsServiceProxyFactory.Create<Inf_clsSplitBarcodeQuerySvc>().m_lngQuerySampleStatus(strBarcode, HJ, out enuOld);
            Assert.Equal(LisSampleStatus.Invalid, enuOld);
        }

        [Fact]
        public void StoredBatchIsReceivedSampleBySample()
        {
            s_mthLoginAsAdmin();
            string strBarcode = "K" + m_strNewApplication().Substring(10);
            string strBatch;
            Assert.True(clsServiceProxyFactory.Create<Inf_clsLisSampleInventorySvc>().m_lngInsertInventory(null, "0000001", HJ,
                new[] { new clsSample_Inventory_VO { m_strSample_Barcode_vchr = strBarcode, m_strPatient_Name_vchr = "张三" } }, out strBatch) > 0);
            m_mthDeleteAfter("delete from t_opr_lis_sample_inventory_detail where inven_barcode_vchr = ?", strBatch);
            m_mthDeleteAfter("delete from t_opr_lis_sample_inventory where inven_barcode_vchr = ?", strBatch);
            Assert.StartsWith("KC", strBatch);

            clsDcl_SampleReceive objReceive = new clsDcl_SampleReceive();
            DataTable dtBatch;
            objReceive.m_lngQueyInventoryBarcodeInfo(strBatch, out dtBatch);
            Assert.Equal("0", dtBatch.Rows.Cast<DataRow>().Single()["status_int"].ToString());
            objReceive.m_lngUpdateStatus(strBarcode, strBatch);
            objReceive.m_lngQueyInventoryBarcodeInfo(strBatch, out dtBatch);
            Assert.Equal("1", dtBatch.Rows[0]["status_int"].ToString());
        }

        [Fact]
        public void OutboundSampleCountsForItsOrganisationsItems()
        {
            s_mthLoginAsAdmin();
            string strSampleID = m_strNewApplication();
            inf_clsManageOrganizationServ objOrgSvc = clsServiceProxyFactory.Create<inf_clsManageOrganizationServ>();
            clsOrg objOrg = new clsOrg { strOrgid = "", strOrgName = "外送测试" };
            Assert.True(objOrgSvc.m_lngSaveOrgInfo(ref objOrg, new[] { new clsOrgItem { strItemid = "000001", strItemName = "谷丙转氨酶", strPrice = "10" } }, HJ) > 0);
            m_mthDeleteAfter("delete from t_lis_kh_orgitem where orgid_vchr = ?", objOrg.strOrgid);
            m_mthDeleteAfter("delete from t_lis_kh_org where orgid_vchr = ?", objOrg.strOrgid);
            Assert.True(new clsDcl_BIHSampleCollection().m_lngSaveOrg(objOrg.strOrgid, strSampleID, HJ) > 0);

            DataTable dtOrgInfo;
            objOrgSvc.m_lngGetOrgInfo(DateTime.Today.ToString("yyyy-MM-dd 00:00:00"), DateTime.Today.ToString("yyyy-MM-dd 23:59:59"), objOrg.strOrgid, out dtOrgInfo, HJ);
            DataRow dr = dtOrgInfo.Rows.Cast<DataRow>().Single();
            Assert.Equal("000001/1/10", dr["itemid_vchr"] + "/" + dr["total"] + "/" + Convert.ToDecimal(dr["amount"]).ToString("0"));
        }

        [Fact]
        public void QualityControlValueIsSavedChangedAndShownOnItsDay()
        {
            s_mthLoginAsAdmin();
            DataTable dt;
            clsParameterSqlTool.s_lngQuery("select nextval('seq_lis_qc')", out dt);
            long lngBatch = Convert.ToInt64(dt.Rows[0][0]);
            foreach (string strTable in new[] { "t_opr_lis_qc_data", "t_opr_lis_qc_report", "t_opr_lis_qc_batch_set", "t_opr_lis_qc_batch" })
            {
                m_mthDeleteAfter("delete from " + strTable + " where qcbatch_seq_int = ?", lngBatch);
            }
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_qc_batch (qcbatch_seq_int, hjalririaid_chr, deviceid_chr, qcsample_lotno_vchr, status_int) values (?, ?, 'LX7860', 'T', 1)", lngBatch, HJ);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_qc_batch_set (qcbatch_seq_int, deviceid_chr, device_check_item_id_chr, hjalririaid_chr, avg_num, sd_num, cv_num, status_int)
values (?, 'LX7860', '000001', ?, 30, 3, 10, 1)", lngBatch, HJ);

            // a day's value entered, then changed: the first becomes a suspect value beside the new one
            string strToday = DateTime.Today.ToString("yyyy-MM-dd");
            Inf_clsLIS_QC_Serv objQC = clsServiceProxyFactory.Create<Inf_clsLIS_QC_Serv>();
            long[] lngSeqArr;
            clsQC_Data objData = new clsQC_Data { m_lngQCBatchSeq = lngBatch, m_strQCDeviceID = "LX7860", m_strQCDeviceItemID = "000001", m_decQCData = 31, m_strQCDate = strToday };
            Assert.True(objQC.m_lngSaveQCData(null, new[] { objData }, null, null, HJ, out lngSeqArr) > 0);
            objData.m_lngQCDataSeq = lngSeqArr.Single();
            objData.m_decQCData = 32;
            Assert.True(objQC.m_lngSaveQCData(null, null, new[] { objData }, null, HJ, out lngSeqArr) > 0);

            // 250 ctlQCData shows the batch's item with today's value and the changed one as its history
            ctlQCData ctlQC = new ctlQCData();
            ctlQC.m_mthLoadQCData(new clsQC_Batch { m_lngQCBATCH_SEQ_INT = lngBatch, m_strDEVICEID_CHR = "LX7860" }, null);
            DataGridViewRow dgr = ((DataGridView)ctlQC.Controls.Find("m_dgvQCData", true).Single()).Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal("ALT", dgr.Cells[0].Value);
            Assert.Equal("32", dgr.Cells[strToday].Value);
            Assert.Equal(31, ((clsQCDataByDay)dgr.Cells[strToday].Tag).M_lstQCData_Suspect.Single().m_decQCData);
        }

        [Fact]
        public void QualityControlValuesNearTheRowsMeanGetTheirDaysReport()
        {
            s_mthLoginAsAdmin();
            DataTable dt;
            clsParameterSqlTool.s_lngQuery("select nextval('seq_lis_qc')", out dt);
            long lngBatch = Convert.ToInt64(dt.Rows[0][0]);
            foreach (string strTable in new[] { "t_opr_lis_qc_data", "t_opr_lis_qc_report", "t_opr_lis_qc_batch_set", "t_opr_lis_qc_batch" })
            {
                m_mthDeleteAfter("delete from " + strTable + " where qcbatch_seq_int = ?", lngBatch);
            }
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_qc_batch (qcbatch_seq_int, hjalririaid_chr, deviceid_chr, qcsample_lotno_vchr, status_int) values (?, ?, 'LX7860', 'T', 1)", lngBatch, HJ);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_qc_batch_set (qcbatch_seq_int, deviceid_chr, device_check_item_id_chr, hjalririaid_chr, avg_num, sd_num, cv_num, status_int)
values (?, 'LX7860', '000001', ?, 30, 3, 10, 1)", lngBatch, HJ);

            // 250 ctlQCData: 30 and 34 entered on the month's first two days give the row X 32.00, SD 2.83, CV 8.84;
            // both lie within 3 SD of X, so saving makes a QC report for each day
            ctlQCData ctlQC = new ctlQCData();
            ctlQC.M_strEmpID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            ctlQC.m_mthLoadQCData(new clsQC_Batch { m_lngQCBATCH_SEQ_INT = lngBatch, m_strDEVICEID_CHR = "LX7860" }, null);
            DataGridViewRow dgr = ((DataGridView)ctlQC.Controls.Find("m_dgvQCData", true).Single()).Rows.Cast<DataGridViewRow>().Single();
            dgr.Cells[ctlQC.M_dTimeBegin.ToString("yyyy-MM-dd")].Value = "30";
            dgr.Cells[ctlQC.M_dTimeBegin.AddDays(1).ToString("yyyy-MM-dd")].Value = "34";
            Timer tmr = new Timer { Interval = 300 };
            tmr.Tick += delegate
            {
                // the save's notice (保存成功) is closed as the user would
                foreach (Form frmOpen in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    frmOpen.Close();
                }
            };
            tmr.Start();
            typeof(ctlQCData).GetMethod("m_lngSaveQCData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctlQC, null);
            tmr.Stop();

            clsParameterSqlTool.s_lngQuery("select qc_result_num from t_opr_lis_qc_report where qcbatch_seq_int = ? order by report_dat", out dt, lngBatch);
            Assert.Equal("30;34", string.Join(";", dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0]).ToString("0"))));
        }

        [Fact]
        public void DrugSensitivityResultsAreListedUnderTheirApplication()
        {
            s_mthLoginAsAdmin();
            string strAppID = m_strNewApplication();
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_bacterial_result (application_id_chr, hjalririaid_chr, seq_int, culture_name_vchr, bacteria_name_vchr, antibiotic_name_vchr, result_vchr)
values (?, ?, 1, '尿培养', '肺炎克雷伯菌', '亚胺培南', 'S'), (?, ?, 2, '尿培养', '肺炎克雷伯菌', '氨苄西林', 'R')", strAppID, HJ, strAppID, HJ);

            DataTable dtPatient, dtResult;
            clsServiceProxyFactory.Create<Inf_clsBatcterialReportQuerySvc>().m_lngQueryBatcterialResult(DateTime.Today.ToString("yyyy-MM-dd 00:00:00"),
                DateTime.Today.ToString("yyyy-MM-dd 23:59:59"), HJ, out dtPatient, out dtResult);
            DataRow dr = dtPatient.Rows.Cast<DataRow>().Single(r => r["application_id_chr"].ToString() == strAppID);
            Assert.Equal("张三/尿培养/肺炎克雷伯菌", dr["patient_name_vchr"] + "/" + dr["check_item_name_vchr"] + "/" + dr["result_vchr"]);
            Assert.Equal("亚胺培南=S;氨苄西林=R", string.Join(";", dtResult.Rows.Cast<DataRow>().Where(r => r["application_id_chr"].ToString() == strAppID)
                .Select(r => r["check_item_name_vchr"] + "=" + r["result_vchr"])));
        }

        [Fact]
        public void InputGroupOffersTheItemsOfTheApplicationsUnits()
        {
            s_mthLoginAsAdmin();
            // 253 录入组 (frmInputGroup) lists each unit's items as "unit - item"; the unchecked ones are hidden from entry
            DataTable dtItem;
            clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>().m_lngGetCheckItemByApplyUnitID(new[] { "0001" }, HJ, out dtItem);
            Assert.Equal("肝功能二项 - 谷丙转氨酶/000001;肝功能二项 - 谷草转氨酶/000002", string.Join(";", dtItem.Rows.Cast<DataRow>()
                .Select(r => r["apply_unit_name_vchr"] + " - " + r["check_item_name_vchr"] + "/" + r["check_item_id_chr"])));
        }

        [Fact]
        public void MidLisReportPrintsWhatTheOutsideLisWrote()
        {
            s_mthLoginAsAdmin();
            // setting 4030 = 1: the report head and results come from the LIS_MID tables an outside LIS fills
            string strAppID = "M" + DateTime.Now.Ticks.ToString().Substring(6);
            m_mthDeleteAfter("delete from t_mid_lis_result where application_id_chr = ?", strAppID);
            m_mthDeleteAfter("delete from t_mid_lis_appinfo where application_id_chr = ?", strAppID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_mid_lis_appinfo (hjalririaid_chr, application_id_chr, patient_name_vchr, sex_chr, age_chr, sampletype, appl_dept, status_int, confirm_dat, confirmer_vchr)
values (?, ?, '赵六', '男', '50岁', '血清', '0000001', 1, localtimestamp, '外院审核')", HJ, strAppID);
            clsParameterSqlTool.s_lngExecute("insert into t_mid_lis_result (application_id_chr, check_item_id_chr, check_item_name_vchr, result_vchr, unit_vchr, print_seq_int) values (?, 'GLU', '葡萄糖', '5.6', 'mmol/L', 1)", strAppID);

            clsPrintValuePara objPrint;
            Assert.True(new clsDcl_LisReportPrint().m_lngGetMidLisReportPrintInfo(strAppID, true, out objPrint) > 0);
            DataRow drHead = objPrint.m_dtbBaseInfo.Rows.Cast<DataRow>().Single();
            Assert.Equal("赵六/血清/外院审核", drHead["patient_name_vchr"] + "/" + drHead["sample_type_desc_vchr"] + "/" + drHead["confirmer"]);
            Assert.Equal("葡萄糖=5.6", string.Join(";", objPrint.m_dtbResult.Rows.Cast<DataRow>().Select(r => r["check_item_name_vchr"] + "=" + r["result_vchr"])));
        }

        [Fact]
        public void AutoMatchedApplicationGetsItsUnitItemsAndResults()
        {
            s_mthLoginAsAdmin();
            // setting 4024: an application that came without units is matched from its instrument results to 肝功能二项
            string strAppID = m_strNewApplication();
            clsLISOprInof_VO objInfo;
            clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>().m_lngGetLISInfoByApplicationID(strAppID, null, HJ, out objInfo);
            objInfo.m_objAppReportInfo.m_strOPERATOR_ID_CHR = "0000001";
            clsLISCheckResult_VO objAST = new clsLISCheckResult_VO { m_strAPPLY_UNIT_ID_CHR = "0001", m_strCHECK_ITEM_ID_CHR = "000002", m_strRESULT_VCHR = "25", m_strCHECK_ITEM_NAME_VCHR = "AST" };
            Assert.True(clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>().m_lngSaveLisReportAndCheckResult(strAppID, false,
                new clsLISAppInfo_VO { m_strCHECK_CONTENT_VCHR = "肝功能二项(匹配)" }, objInfo.m_objAppReportInfo, new[] { objAST }, 2,
                new[] { "0001" }, new[] { "000002" }, new string[0], null, true, false, HJ) > 0);

            clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>().m_lngGetLISInfoByApplicationID(strAppID, null, HJ, out objInfo);
            Assert.Equal("000002=25", string.Join(";", objInfo.m_dtLISAppResult.Rows.Cast<DataRow>().Select(r => r["check_item_id_chr"] + "=" + r["result_vchr"])));
            Assert.Equal(LisReportStatus.ProcessingResult, objInfo.m_objAppReportInfo.m_enuReportStatus);
        }

        [Fact]
        public void VoidedOrderLeavesTheApplicationOfItsCollectedSample()
        {
            s_mthLoginAsAdmin();
            // setting 4002 = 0: an order's application may be voided only while its sample is not collected
            long lngSetting;
            clsParameterSqlTool.s_lngExecute("insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('4002', ?, 0) on conflict do nothing", out lngSetting, HJ);
            if (lngSetting > 0)
            {
                m_mthDeleteAfter("delete from t_sys_setting where setid_chr = '4002' and hjalririaid_chr = ?", HJ);
            }
            string strAppID = m_strNewApplication();
            string strOrder = "V" + strAppID.Substring(10);
            clsParameterSqlTool.s_lngExecute("update t_opr_lis_sample set status_int = 2 where sample_id_chr = ?", strAppID);
            m_mthDeleteAfter("delete from t_opr_lis_attachrelation where application_id_chr = ?", strAppID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_attachrelation (attarelaid_int, sysfrom_int, sourceitemid_vchr, orderdicid_chr, apply_unit_id_chr, application_id_chr, status_int, hjalririaid_chr)
values (nextval('seq_lis_attachrelation'), 2, ?, '0001', '0001', ?, 1, ?)", strOrder, strAppID, HJ);

            string strErr;
            Assert.False(new jalmeDor.Mt.Lis.Utility.clsHISLIS_Inf_jalmedor().m_blnInvalidApplicationByExcuteID(
                new clsInfInvalidOrder_VO { m_strOrderExcuteID = strOrder, m_strOperatorID = "0000001" }, HJ, out strErr));
            Assert.Equal("样本已采集!", strErr);
            DataTable dt;
            clsParameterSqlTool.s_lngQuery("select status_int from t_opr_lis_attachrelation where application_id_chr = ?", out dt, strAppID);
            Assert.Equal("1", dt.Rows.Cast<DataRow>().Single()[0].ToString());
        }

        [Fact]
        public void NewbornAgeCountsTheDaysThatHaveFullyPassed()
        {
            // born 23:00 on the 5th, measured 01:00 on the 7th: 26 hours
            Assert.Equal("1天2小时", new clsBrithdayToAge().m_strGetAge(new DateTime(2024, 1, 5, 23, 0, 0), new DateTime(2024, 1, 7, 1, 0, 0)));
        }
    }
}
