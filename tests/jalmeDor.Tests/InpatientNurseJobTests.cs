using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the nurse and the ward pharmacy (233, 239, 240): the pharmacist's marks on pending lines, the ward's order query,
    /// through their domain classes and the middle tier as the program joins them. Each test keys its own rows (F40...) and removes them.
    /// </summary>
    [Collection("GlobalLogin")]
    public class InpatientNurseJobTests : IDisposable
    {
        private const string c_strRegisterID = "000000000101";
        private const string c_strArea = "0000102";
        private const string c_strPharmacyDept = "0000103";

        public InpatientNurseJobTests()
        {
            s_mthLoginAsAdmin();
        }

        public void Dispose()
        {
            clsParameterSqlTool.s_lngExecute("delete from t_bih_opr_putmeddetail where putmeddetailid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_bih_opr_putmedreq where putmedreqid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where orderid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_bih_areamessage where comment_vchr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_bih_problemsdoctor where putmeddetailid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_highrisktype where typeinfor_vchr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderfeel where orderid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_transfer where transferid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderchargedept where orderid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where orderid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_transfusion where orderid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderexecute where orderexecid_chr like 'F40%' or orderid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr like 'F40%'");
            clsParameterSqlTool.s_lngExecute("delete from t_aid_inschargeitem where copayid_chr like 'F40%'");
        }

        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        /// <summary>A pending line of the ward pharmacy for the seeded patient, in the given group.</summary>
        private static object s_objCall(object p_objTarget, string p_strMethod, params object[] p_objArgs)
        {
            return p_objTarget.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                .First(m => m.Name == p_strMethod && m.GetParameters().Length == p_objArgs.Length
                    && m.GetParameters().Select((prm, i) => p_objArgs[i] == null || prm.ParameterType.IsByRef || prm.ParameterType.IsInstanceOfType(p_objArgs[i])).All(b => b))
                .Invoke(p_objTarget, p_objArgs);
        }

        private static object s_objDcl(Type p_typInAssembly, string p_strClass)
        {
            return Activator.CreateInstance(p_typInAssembly.Assembly.GetType(p_strClass), true);
        }

        private static void s_mthPendingLine(string p_strID, int p_intGroup)
        {
            Assert.True(clsParameterSqlTool.s_lngExecute(@"insert into t_bih_opr_putmeddetail (putmeddetailid_chr, hjalririaid_chr, areaid_chr, paientid_chr,
 registerid_chr, medid_chr, get_dec, medstoreid_chr, bedid_chr, isput_int, status_int, groupno_int, create_dat)
select ?, hjalririaid_chr, areaid_chr, patientid_chr, registerid_chr, '0000101', 3, '0003', bedid_chr, 0, 1, ?, sysdate
  from t_opr_bih_register where registerid_chr = ?", p_strID, p_intGroup, c_strRegisterID) > 0);
        }

        private static DataRow s_drLine(string p_strID)
        {
            DataTable dt;
            clsParameterSqlTool.s_lngQuery("select * from t_bih_opr_putmeddetail where putmeddetailid_chr = ?", out dt, p_strID);
            return dt.Rows[0];
        }

        [Fact]
        public void PharmacistMarksAPatientsGroupAsProblemAndPausedAndChecksALineButNotAnotherGroup()
        {
            s_mthPendingLine("F40PUT000000000001", 4001);
            s_mthPendingLine("F40PUT000000000002", 4002);
            jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage();

            Assert.True(objDcl.m_lngUpdateProblem(1, c_strRegisterID, "4001") > 0);
            Assert.True(objDcl.m_lngUpdatePauseStatus(1, "缺药", c_strRegisterID, "4001") > 0);
            Assert.True(objDcl.m_lngUpdateCheckMedi(new List<jalmeDor.Med.ValueObject.clsPutMedicineDetailVo> {
                new jalmeDor.Med.ValueObject.clsPutMedicineDetailVo { m_strPutMedDetailid = "F40PUT000000000001", m_intcheckFlag = 1, m_strcheckname = "药师甲" },
                new jalmeDor.Med.ValueObject.clsPutMedicineDetailVo() }) > 0);

            DataRow drMarked = s_drLine("F40PUT000000000001");
            Assert.Equal("1", drMarked["isproblem_int"].ToString());
            Assert.Equal("1", drMarked["pauseflg_int"].ToString());
            Assert.Equal("缺药", drMarked["pausereason_vchr"].ToString());
            Assert.Equal("1", drMarked["ischeckmed_int"].ToString());
            Assert.Equal("药师甲", drMarked["checkname_vchr"].ToString());
            DataRow drOther = s_drLine("F40PUT000000000002");
            Assert.NotEqual("1", drOther["isproblem_int"].ToString());
            Assert.NotEqual("1", drOther["pauseflg_int"].ToString());

            Assert.True(objDcl.m_lngUpdatePauseStatus(0, "缺药", c_strRegisterID, "4001") > 0);
            Assert.Equal("0", s_drLine("F40PUT000000000001")["pauseflg_int"].ToString());
            Assert.True(string.IsNullOrEmpty(s_drLine("F40PUT000000000001")["pausereason_vchr"].ToString()));
        }

        [Fact]
        public void LineDispensedMeanwhileNamesItsPatientBeforeTheDispenseAndTheBillCountsItsPrints()
        {
            s_mthPendingLine("F40PUT000000000003", 4003);
            s_mthPendingLine("F40PUT000000000004", 4003);
            jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage();
            List<string> lstIDs = new List<string> { "F40PUT000000000003", "F40PUT000000000004" };
            Dictionary<string, string> dicChanged;

            Assert.True(objDcl.m_lngCheckPutDetailStatus(lstIDs, out dicChanged) > 0);
            Assert.Empty(dicChanged);
            clsParameterSqlTool.s_lngExecute("update t_bih_opr_putmeddetail set isput_int = 1 where putmeddetailid_chr = 'F40PUT000000000004'");
            Assert.True(objDcl.m_lngCheckPutDetailStatus(lstIDs, out dicChanged) > 0);
            Assert.Contains("张三", Assert.Single(dicChanged, kv => kv.Key == c_strRegisterID).Value);

            clsParameterSqlTool.s_lngExecute("insert into t_bih_opr_putmedreq (putmedreqid_chr, hjalririaid_chr, areaid_chr, medstoreid_chr, printnumber_int) values ('F40REQ000000000001', '0000001', ?, '0003', 0)", c_strArea);
            Assert.True(objDcl.m_lngUpdatePrintTimes("F40REQ000000000001") > 0);
            Assert.True(objDcl.m_lngUpdatePrintTimes("F40REQ000000000001") > 0);
            DataTable dtTimes;
            objDcl.m_lngGetPrintTimes("F40REQ000000000001", out dtTimes);
            Assert.Equal("2", dtTimes.Rows[0]["printnumber_int"].ToString());
        }

        [Fact]
        public void DispensingSheetClosesEachPatientWithHisOwnDiagnosis()
        {
            // 摆药明细单 in the nurses' style ("1"): the row that closes a patient when the next one starts carries that patient's diagnosis.
            using (jalmeDor.Ipd.Pharmacy.Gui.frmTalleRioedStoreManage frm = new jalmeDor.Ipd.Pharmacy.Gui.frmTalleRioedStoreManage())
            {
                typeof(jalmeDor.Ipd.Pharmacy.Gui.frmTalleRioedStoreManage).GetField("m_strPutMedBillStyle", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, "1");
                List<jalmeDor.Med.ValueObject.clsPutMedicineDetailVo> lstLines = new List<jalmeDor.Med.ValueObject.clsPutMedicineDetailVo> {
                    new jalmeDor.Med.ValueObject.clsPutMedicineDetailVo { m_strNurserUnitName = "内科病区", m_strBedNo = "1", m_strPatientName = "张三", m_strInpatientNo = "F40IP001",
                        m_strRegisterid = "F40REG001", m_strMedicineName = "阿莫西林胶囊", m_strExecTimeBackup = "8", m_strFrequencyBackup = "qd", m_strdiagnose_vchr = "肺炎" },
                    new jalmeDor.Med.ValueObject.clsPutMedicineDetailVo { m_strNurserUnitName = "内科病区", m_strBedNo = "2", m_strPatientName = "李四", m_strInpatientNo = "F40IP002",
                        m_strRegisterid = "F40REG002", m_strMedicineName = "奥美拉唑胶囊", m_strExecTimeBackup = "8", m_strFrequencyBackup = "qd", m_strdiagnose_vchr = "胃炎" } };

                DataTable dtSheet = (DataTable)s_objCall(frm.objController, "m_mthConvertListBYJ", lstLines, "内科病区", false);

                DataRow drClosing = Assert.Single(dtSheet.Rows.Cast<DataRow>(), dr => dr["inpatientid_vchr"].ToString() == "F40IP001" && dr["medicinename_vchr"].ToString() == "");
                Assert.Equal("肺炎", drClosing["diagnose_vchr"].ToString());
            }
        }

        /// <summary>The seeded patient's amoxicillin order in the given state, executed by the ward pharmacy's department.</summary>
        private static void s_mthOrder(string p_strOrderID, int p_intStatus, int p_intNeedFeel = 0)
        {
            Assert.True(clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, patientid_chr, orderdicid_chr, name_vchr,
 status_int, executetype_int, recipeno_int, recipeno2_int, dosage_dec, dosageunit_chr, get_dec, getunit_chr, execdeptid_chr, createdate_dat, doctor_vchr, isneedfeel_int)
values (?, '0000001', ?, '0000000101', '0000101', '阿莫西林胶囊', ?, 1, 4001, 4001, 0.25, 'g', 3, '粒', ?, sysdate, '管理员', ?)",
                p_strOrderID, c_strRegisterID, p_intStatus, c_strPharmacyDept, p_intNeedFeel) > 0);
        }

        [Fact]
        public void WardOrderQueryListsTheWardsPatientAndHisMedicineOrdersOfThePharmacyButNotANewOne()
        {
            s_mthOrder("F40ORD000000000001", 2);
            s_mthOrder("F40ORD000000000002", 0);
            jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage();

            DataTable dtPatients;
            Assert.True(objDcl.m_lngGetPatientOrderByNurseUnitid(c_strArea, out dtPatients) > 0);
            DataRow drPatient = dtPatients.Rows.Cast<DataRow>().Single(dr => dr["registerid_chr"].ToString() == c_strRegisterID);
            Assert.Equal("张三", drPatient["name_vchr"].ToString());
            Assert.Equal("01", drPatient["code_chr"].ToString());

            DataTable dtOrders;
            Assert.True(objDcl.m_lngGetPatientOrderByRegisterid(c_strRegisterID, c_strPharmacyDept, out dtOrders) > 0);
            List<string> lstOrderIDs = dtOrders.Rows.Cast<DataRow>().Select(dr => dr["orderid_chr"].ToString()).ToList();
            Assert.Contains("F40ORD000000000001", lstOrderIDs);
            Assert.DoesNotContain("F40ORD000000000002", lstOrderIDs);
            Assert.Equal("阿莫西林胶囊", dtOrders.Rows.Cast<DataRow>().First(dr => dr["orderid_chr"].ToString() == "F40ORD000000000001")["medicinename_vchr"].ToString());
            Assert.True(objDcl.m_lngGetPatientOrderByRegisterid(c_strRegisterID, "0000102", out dtOrders) > 0);
            Assert.DoesNotContain(dtOrders.Rows.Cast<DataRow>(), dr => dr["orderid_chr"].ToString() == "F40ORD000000000001");
        }

        [Fact]
        public void ReturnLineExaminedByThePharmacyPutsTheMedicineBackOnItsBatchOnce()
        {
            DataTable dtBatch;
            clsParameterSqlTool.s_lngQuery("select iprealgross_int, ipavailablegross_num, oprealgross_int, opavailablegross_num from t_ds_storage_detail where seriesid_int = 101", out dtBatch);
            DataRow drBefore = dtBatch.Rows[0];
            try
            {
                Assert.True(clsParameterSqlTool.s_lngExecute(@"insert into t_bih_opr_putmeddetail (putmeddetailid_chr, hjalririaid_chr, areaid_chr, paientid_chr,
 registerid_chr, medid_chr, get_dec, medstoreid_chr, bedid_chr, isput_int, status_int, dsseriesid_vchr, iprealgross_vchr, returnmedbillno2, create_dat)
select 'F40RET000000000001', hjalririaid_chr, areaid_chr, patientid_chr, registerid_chr, '0000101', -3, '0003', bedid_chr, 1, 2, '101', '3', 'F40BILL', sysdate
  from t_opr_bih_register where registerid_chr = ?", c_strRegisterID) > 0);
                jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage();
                jalmeDor.Med.ValueObject.clsPutMedicineDetailVo objReturn = new jalmeDor.Med.ValueObject.clsPutMedicineDetailVo
                {
                    m_strPutMedDetailid = "F40RET000000000001", m_dblIPAmount = 3, m_dblPackage = 24, m_strRegisterid = c_strRegisterID
                };

                Assert.Equal(1, objDcl.m_lngUpdateReturnMedicine("0000001", "1", objReturn));
                Assert.Equal("1", s_drLine("F40RET000000000001")["examreturnmed_int"].ToString());
                clsParameterSqlTool.s_lngQuery("select iprealgross_int, ipavailablegross_num from t_ds_storage_detail where seriesid_int = 101", out dtBatch);
                Assert.Equal(Convert.ToDouble(drBefore["iprealgross_int"]) + 3, Convert.ToDouble(dtBatch.Rows[0]["iprealgross_int"]), 3);
                Assert.Equal(Convert.ToDouble(drBefore["ipavailablegross_num"]) + 3, Convert.ToDouble(dtBatch.Rows[0]["ipavailablegross_num"]), 3);

                Assert.True(objDcl.m_lngUpdateReturnMedicine("0000001", "1", objReturn) < 0);
                clsParameterSqlTool.s_lngQuery("select iprealgross_int from t_ds_storage_detail where seriesid_int = 101", out dtBatch);
                Assert.Equal(Convert.ToDouble(drBefore["iprealgross_int"]) + 3, Convert.ToDouble(dtBatch.Rows[0]["iprealgross_int"]), 3);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("update t_ds_storage_detail set iprealgross_int = ?, ipavailablegross_num = ?, oprealgross_int = ?, opavailablegross_num = ? where seriesid_int = 101",
                    drBefore["iprealgross_int"], drBefore["ipavailablegross_num"], drBefore["oprealgross_int"], drBefore["opavailablegross_num"]);
            }
        }

        [Fact]
        public void WardsDispenseRequestReachesThePharmacyUntilReadAndCannotBeCancelledThen()
        {
            jalmeDor.Ipd.Pharmacy.Gui.clsDcl_AreaMessage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDcl_AreaMessage();
            Assert.True(objDcl.lngSendAreaMessage(new jalmeDor.Med.ValueObject.clsAreaMessage_VO
            {
                m_strAreaID = c_strArea, m_strMedStoreID = "0003", m_strSenderID = "0000001", m_strSenderName = "管理员", m_strComment = "F40 请摆药"
            }) > 0);

            DataTable dtReceived;
            Assert.True(objDcl.m_lngGetAreaMessageByArea("0003", DateTime.MinValue, out dtReceived) > 0);
            DataRow drMessage = dtReceived.Rows.Cast<DataRow>().Single(dr => dr["comment_vchr"].ToString() == "F40 请摆药");
            Assert.Equal("1", drMessage["status_int"].ToString());
            Assert.Equal("内科病区", drMessage["nurserunit"].ToString());

            bool blnDone;
            Assert.True(objDcl.lngUpdateAreaMessageToReaded(drMessage["seq_int"].ToString(), out blnDone, 0) > 0);
            Assert.True(blnDone);
            objDcl.m_lngCancelAreaMessage(drMessage["seq_int"].ToString(), "0000001", "管理员", out blnDone);
            Assert.False(blnDone);
            List<jalmeDor.Med.ValueObject.clsAreaMessage_VO> lstSent;
            Assert.True(objDcl.m_lngGetAreaMessageByArea(c_strArea, DateTime.MinValue, out lstSent) > 0);
            Assert.Equal(2, lstSent.Single(m => m.m_strComment == "F40 请摆药").m_intStatus);
            DataTable dtQuery;
            Assert.True(new jalmeDor.Ipd.Pharmacy.Rpt.Gui.clsDclDiseAreaMessage().m_lngQueryDaMessage(DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5), c_strArea, "0003", out dtQuery) > 0);
            Assert.Equal("已读", dtQuery.Rows.Cast<DataRow>().Single(dr => dr["comment_vchr"].ToString() == "F40 请摆药")["statusname"].ToString());
        }

        [Fact]
        public void PharmacistsQuestionOnAPendingLineIsListedWithItsPatientAndMedicineAndTheStoreCoversTheLine()
        {
            s_mthPendingLine("F40PUT000000000005", 4005);
            jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage();
            Assert.True(objDcl.m_lngProblemsDoctor("F40PUT000000000005", "剂量偏大?", "0000001", "药师甲") > 0);

            DataTable dtQuestions;
            Assert.True(objDcl.m_lngGetProblemsDoctor(DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5), out dtQuestions) > 0);
            DataRow drQuestion = dtQuestions.Rows.Cast<DataRow>().Single(dr => dr["putmeddetailid_chr"].ToString() == "F40PUT000000000005");
            Assert.Equal("剂量偏大?", drQuestion["message_vchr"].ToString());
            Assert.Equal("张三", drQuestion["lastname_vchr"].ToString());
            Assert.Equal("阿莫西林胶囊", drQuestion["medicinename_vchr"].ToString());

            bool blnEnough;
            objDcl.m_blnQueryStorage(new jalmeDor.Med.ValueObject.clsPutMedicineDetailVo { m_strMedicineid_chr = "0000101", m_dblIPAmount = 3 }, "0003", out blnEnough);
            Assert.True(blnEnough);
            objDcl.m_blnQueryStorage(new jalmeDor.Med.ValueObject.clsPutMedicineDetailVo { m_strMedicineid_chr = "0000101", m_dblIPAmount = 1e12 }, "0003", out blnEnough);
            Assert.False(blnEnough);
        }

        [Fact]
        public void HighRiskTypeKeptByTheNurseIsListedChangedAndDeleted()
        {
            jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_OrderColorConfig objDcl = new jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_OrderColorConfig();
            Assert.True(objDcl.m_lngSaveHighrisktype("F40 跌倒") > 0);
            DataTable dtTypes;
            Assert.True(objDcl.m_lngGetHighrisktype(out dtTypes) > 0);
            int intID = Convert.ToInt32(dtTypes.Rows.Cast<DataRow>().Single(dr => dr["typeinfor_vchr"].ToString() == "F40 跌倒")["id"]);

            Assert.True(objDcl.m_lngEditHighrisktype(intID, "F40 坠床") > 0);
            objDcl.m_lngGetHighrisktype(out dtTypes);
            Assert.Equal("F40 坠床", dtTypes.Rows.Cast<DataRow>().Single(dr => Convert.ToInt32(dr["id"]) == intID)["typeinfor_vchr"].ToString());
            Assert.True(objDcl.m_lngDeleteHighrisktype(intID) > 0);
            objDcl.m_lngGetHighrisktype(out dtTypes);
            Assert.DoesNotContain(dtTypes.Rows.Cast<DataRow>(), dr => Convert.ToInt32(dr["id"]) == intID);
        }

        [Fact]
        public void FrequencyAddedToTheDictionaryIsFoundByItsCodeAndChangedUntilDeleted()
        {
            object objDcl = s_objDcl(typeof(jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_OrderColorConfig), "jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_AidRecipefreq");
            object[] objArgs = { null, new jalmeDor.Ipd.ValueObject.clsT_aid_recipefreq_VO { m_strFREQNAME_CHR = "F40每日五次", m_strUSERCODE_CHR = "f40q5", m_intTIMES_INT = 5, m_intDAYS_INT = 1 } };
            Assert.True((long)s_objCall(objDcl, "m_lngAddNewAidRecipefreq", objArgs) > 0);
            string strID = (string)objArgs[0];
            try
            {
                object[] objFind = { "f40q5", null };
                Assert.True((long)objDcl.GetType().GetMethod("m_lngGetAidRecipefreqByFindString", new[] { typeof(string), typeof(jalmeDor.Ipd.ValueObject.clsT_aid_recipefreq_VO[]).MakeByRefType() }).Invoke(objDcl, objFind) > 0);
                jalmeDor.Ipd.ValueObject.clsT_aid_recipefreq_VO objFound = Assert.Single((jalmeDor.Ipd.ValueObject.clsT_aid_recipefreq_VO[])objFind[1]);
                Assert.Equal(strID, objFound.m_strFREQID_CHR);
                Assert.Equal(5, objFound.m_intTIMES_INT);

                objFound.m_intTIMES_INT = 4;
                Assert.True((long)s_objCall(objDcl, "m_lngModifyAidRecipefreq", strID, objFound) > 0);
                object[] objByID = { strID, null };
                s_objCall(objDcl, "m_lngGetAidRecipefreqByID", objByID);
                Assert.Equal(4, ((jalmeDor.Ipd.ValueObject.clsT_aid_recipefreq_VO)objByID[1]).m_intTIMES_INT);
            }
            finally
            {
                Assert.True((long)s_objCall(objDcl, "m_lngDeleteAidRecipefreq", strID) > 0);
            }
            object[] objGone = { strID, null };
            s_objCall(objDcl, "m_lngGetAidRecipefreqByID", objGone);
            Assert.Null(objGone[1]);
        }

        [Fact]
        public void ExecutionCategoryGetsItsExecutingDepartmentAndLosesItWhenDeleted()
        {
            object objDcl = s_objDcl(typeof(jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_OrderColorConfig), "jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_OcdeptList");
            object[] objCreate = { "F40 输液", null };
            Assert.True((long)s_objCall(objDcl, "CreateOrderPerformCate", objCreate) > 0);
            string strCateID = (string)objCreate[1];
            try
            {
                object[] objMap = { strCateID, c_strPharmacyDept, null };
                Assert.True((long)s_objCall(objDcl, "AddOcDeptMaping", objMap) > 0);
                object[] objMapped = { strCateID, null };
                s_objCall(objDcl, "GetDeptMapedByOcId", objMapped);
                DataRow drMapped = Assert.Single(((DataTable)objMapped[1]).Rows.Cast<DataRow>());
                Assert.Equal("住院药房", drMapped["deptname_vchr"].ToString());
                Assert.Equal(objMap[2].ToString(), drMapped["seq_int"].ToString());
            }
            finally
            {
                Assert.True((long)s_objCall(objDcl, "DeleteOrderPerformCate", strCateID) > 0);
            }
            object[] objAll = { null };
            s_objCall(objDcl, "GetAllOcDeptMaping", objAll);
            Assert.DoesNotContain(((DataTable)objAll[0]).Rows.Cast<DataRow>(), dr => dr["ordercateid_chr"].ToString() == strCateID);
        }

        [Fact]
        public void SkinTestRecordedByTheNurseLetsTheOrderBeExecutedOnlyWhenNegativeAndShowsOnTheWardSheets()
        {
            s_mthOrder("F40ORD000000000003", 5, 1);
            jalmeDor.Ipd.Nurse.Gui.clsDcl_NeedFeel objFeel = new jalmeDor.Ipd.Nurse.Gui.clsDcl_NeedFeel();
            jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih objSheet = new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih();
            object[] objCheck = { "F40ORD000000000003", 0, null };
            Assert.False((bool)s_objCall(objFeel, "m_blnCheckPSMedIsPassed", objCheck));
            Assert.Contains("未做皮试", (string)objCheck[2]);
            DataTable dtToTest;
            Assert.True(objSheet.m_lngGetFeelOrderByAreaID(true, c_strArea, out dtToTest) > 0);
            Assert.Contains(dtToTest.Rows.Cast<DataRow>(), dr => dr["orderid_chr"].ToString() == "F40ORD000000000003");

            jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_OrderFeel_VO objResult = new jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_OrderFeel_VO
            {
                m_strORDERID_CHR = "F40ORD000000000003", m_strRegisterID = c_strRegisterID, m_intRESULTTYPE_INT = 2, m_strDES_VCHR = "红肿"
            };
            object[] objAdd = { null, objResult };
            Assert.True((long)s_objCall(objFeel, "m_lngAddNewOrderFeel", objAdd) > 0);
            objCheck = new object[] { "F40ORD000000000003", 0, null };
            Assert.False((bool)s_objCall(objFeel, "m_blnCheckPSMedIsPassed", objCheck));
            Assert.Contains("阳性", (string)objCheck[2]);

            objResult.m_strORDERFEELID_CHR = (string)objAdd[0];
            objResult.m_intRESULTTYPE_INT = 1;
            Assert.True(objFeel.m_lngModifyOrderFeel(objResult) > 0);
            Assert.True((bool)s_objCall(objFeel, "m_blnCheckPSMedIsPassed", "F40ORD000000000003", 0, null));
            DataTable dtFeel;
            Assert.True(objSheet.m_lngFeelResult(c_strRegisterID, out dtFeel) > 0);
            Assert.Equal("阴性(-)", dtFeel.Rows.Cast<DataRow>().First(dr => dr["orderid_chr"].ToString() == "F40ORD000000000003")["execresult"].ToString());
            objSheet.m_lngGetFeelOrderByAreaID(true, c_strArea, out dtToTest);
            Assert.DoesNotContain(dtToTest.Rows.Cast<DataRow>(), dr => dr["orderid_chr"].ToString() == "F40ORD000000000003");
        }

        [Fact]
        public void SheetTypeFilterGivesItsUsagesAndTheUnexecutedSheetListsACheckedOrderNotYetExecutedToday()
        {
            jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih objSheet = new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih();
            DataTable dtTypes, dtUsages;
            Assert.True(objSheet.m_lngGetFilterType(out dtTypes) > 0);
            Assert.Contains(dtTypes.Rows.Cast<DataRow>(), dr => dr[0].ToString() == "病区服药单");
            Assert.True(objSheet.m_lngGetTypeUsage("病区服药单", out dtUsages) > 0);
            Assert.Equal("0001", dtUsages.Rows[0][0].ToString());

            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, patientid_chr, orderdicid_chr, name_vchr,
 status_int, executetype_int, recipeno_int, dosetypeid_chr, createdate_dat) values ('F40ORD000000000004', '0000001', ?, '0000000101', '0000101', '阿莫西林胶囊', 5, 2, 4004, '0001', sysdate)", c_strRegisterID);
            object[] objArgs = { c_strArea, "", DateTime.Today.ToString("yyyy-MM-dd"), 0, "10", false, false, true, null, default(jalmeDor.Base.Global.Data.enmHjalriria) };
            Assert.True((long)s_objCall(objSheet, "m_lngGetBihdroptie_notExec", objArgs) > 0);
            Assert.Contains(((DataTable)objArgs[8]).Rows.Cast<DataRow>(), dr => dr["orderid_chr"].ToString() == "F40ORD000000000004");
            objArgs = new object[] { c_strArea, "", DateTime.Today.ToString("yyyy-MM-dd"), 0, "11", false, false, true, null, default(jalmeDor.Base.Global.Data.enmHjalriria) };
            s_objCall(objSheet, "m_lngGetBihdroptie_notExec", objArgs);
            Assert.DoesNotContain(((DataTable)objArgs[8]).Rows.Cast<DataRow>(), dr => dr["orderid_chr"].ToString() == "F40ORD000000000004");
        }

        [Fact]
        public void WardWorkLogListsAPatientTransferredTodayAsOutOfHisDepartmentAndIntoTheOther()
        {
            Assert.True(clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_transfer (transferid_chr, hjalririaid_chr, registerid_chr, type_int, sourcedeptid_chr, sourceareaid_chr,
 targetdeptid_chr, targetareaid_chr, operatorid_chr, modify_dat) values ('F40TRF000001', '0000001', ?, 3, '0000101', ?, '0000391', '0000392', '0000001', sysdate)", c_strRegisterID, c_strArea) > 0);
            jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih objDcl = new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih();
            string strToday = DateTime.Today.ToString("yyyy-MM-dd");
            object[] objOut = { "0000101", strToday, null };
            Assert.True((long)s_objCall(objDcl, "GetTranferDeptout", objOut) > 0);
            DataRow drOut = ((DataTable)objOut[2]).Rows.Cast<DataRow>().Single(dr => dr["registerid_chr"].ToString() == c_strRegisterID);
            Assert.Equal("心内科", drOut["targetdept"].ToString());
            Assert.Equal("张三", drOut["lastname_vchr"].ToString());
            object[] objIn = { "0000391", strToday, null };
            Assert.True((long)s_objCall(objDcl, "GetTranferDeptin", objIn) > 0);
            Assert.Contains(((DataTable)objIn[2]).Rows.Cast<DataRow>(), dr => dr["registerid_chr"].ToString() == c_strRegisterID);
            object[] objInOwn = { "0000101", strToday, null };
            s_objCall(objDcl, "GetTranferDeptin", objInOwn);
            Assert.DoesNotContain(((DataTable)objInOwn[2]).Rows.Cast<DataRow>(), dr => dr["registerid_chr"].ToString() == c_strRegisterID);
        }

        [Fact]
        public void CheckedOrderRedrawnByTheNurseIsSubmittedAgainAndOnTheWardsReminderButAnExecutingOneStays()
        {
            s_mthOrder("F40ORD000000000005", 5);
            s_mthOrder("F40ORD000000000006", 2);
            jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm objDcl = new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm();
            List<string> lstNotExecutable;
            Assert.True(objDcl.m_lngConfirmCurrentOrder(new List<string> { "F40ORD000000000005", "F40ORD000000000006" }, false, out lstNotExecutable) > 0);
            Assert.Empty(lstNotExecutable);

            Assert.True((long)s_objCall(objDcl, "m_lngUpdateBihOrderRedraw", new System.Collections.ArrayList { "F40ORD000000000005", "F40ORD000000000006" }, "0000001", "管理员") > 0);
            DataTable dt;
            clsParameterSqlTool.s_lngQuery("select orderid_chr, status_int, assessorforexec_chr from t_opr_bih_order where orderid_chr like 'F40ORD00000000000%' order by orderid_chr", out dt);
            Assert.Equal("1", dt.Rows.Cast<DataRow>().Single(dr => dr["orderid_chr"].ToString() == "F40ORD000000000005")["status_int"].ToString());
            Assert.Equal("2", dt.Rows.Cast<DataRow>().Single(dr => dr["orderid_chr"].ToString() == "F40ORD000000000006")["status_int"].ToString());
            Assert.True(objDcl.m_lngConfirmCurrentOrder(new List<string> { "F40ORD000000000005" }, false, out lstNotExecutable) > 0);
            Assert.Equal("F40ORD000000000005", Assert.Single(lstNotExecutable));

            object[] objTimer = { c_strArea, null };
            Assert.True((long)s_objCall(objDcl, "m_lngGetOrderMessageByTimer", objTimer) > 0);
            Assert.Contains(((DataTable)objTimer[1]).Rows.Cast<DataRow>(), dr => dr["orderid_chr"].ToString() == "F40ORD000000000005");
            Assert.DoesNotContain(((DataTable)objTimer[1]).Rows.Cast<DataRow>(), dr => dr["orderid_chr"].ToString() == "F40ORD000000000006");
        }

        [Fact]
        public void ReturnStatisticsListTheWardsReturnAsUnexaminedUntilThePharmacyExaminesIt()
        {
            Assert.True(clsParameterSqlTool.s_lngExecute(@"insert into t_bih_opr_putmeddetail (putmeddetailid_chr, hjalririaid_chr, areaid_chr, paientid_chr,
 registerid_chr, medid_chr, get_dec, unitprice_mny, medstoreid_chr, bedid_chr, isput_int, status_int, returnmedbillno2, create_dat)
select 'F40RET000000000002', hjalririaid_chr, areaid_chr, patientid_chr, registerid_chr, '0000101', -2, 0.5, '0003', bedid_chr, 1, 2, 'F40BILL2', sysdate
  from t_opr_bih_register where registerid_chr = ?", c_strRegisterID) > 0);
            jalmeDor.Ipd.Pharmacy.Rpt.Gui.clsDcl_QueryMedicineReturn objDcl = new jalmeDor.Ipd.Pharmacy.Rpt.Gui.clsDcl_QueryMedicineReturn();
            DataTable dtUnexamined, dtExamined;
            Assert.True(objDcl.m_lngQueryMedicineReturn(DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5), "", "内科", 0, "0003", 1, out dtUnexamined) > 0);
            DataRow drReturn = dtUnexamined.Rows.Cast<DataRow>().Single(dr => dr["putmeddetailid_chr"].ToString() == "F40RET000000000002");
            Assert.Equal(2, Convert.ToDouble(drReturn["returnamount"]), 3);
            Assert.Equal(1, Convert.ToDouble(drReturn["returnmoney"]), 3);
            objDcl.m_lngQueryMedicineReturn(DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5), "", "内科", 1, "0003", 1, out dtExamined);
            Assert.DoesNotContain(dtExamined.Rows.Cast<DataRow>(), dr => dr["putmeddetailid_chr"].ToString() == "F40RET000000000002");

            clsParameterSqlTool.s_lngExecute("update t_bih_opr_putmeddetail set examreturnmed_int = 1 where putmeddetailid_chr = 'F40RET000000000002'");
            objDcl.m_lngQueryMedicineReturn(DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5), "", "内科", 1, "0003", 1, out dtExamined);
            Assert.Contains(dtExamined.Rows.Cast<DataRow>(), dr => dr["putmeddetailid_chr"].ToString() == "F40RET000000000002");
        }

        [Fact]
        public void PreTestMarksALineWithoutBookedStockAndPassesAGroupThatHasIt()
        {
            s_mthPendingLine("F40PUT000000000006", 4006);
            jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage();
            jalmeDor.Med.ValueObject.clsPutMedicineGroupVo objGroup = new jalmeDor.Med.ValueObject.clsPutMedicineGroupVo { m_strRegisterid = c_strRegisterID, m_dblTotalMoney = 1.5 };
            objGroup.objPutMedicineDetailList.Add(new jalmeDor.Med.ValueObject.clsPutMedicineDetailVo { m_strPutMedDetailid = "F40PUT000000000006" });
            System.Collections.Hashtable hstPay = new System.Collections.Hashtable();

            Assert.True(objDcl.m_lngPreTestFeeAndStorageByGroup("0000001", "1", "0", "", "0", "0", ref objGroup, ref hstPay) < 0);
            Assert.Equal("<库存不足>", s_drLine("F40PUT000000000006")["putmedmsg_vchr"].ToString());

            objGroup.objPutMedicineDetailList[0].m_strSeriesid_vchr = "101";
            Assert.True(objDcl.m_lngPreTestFeeAndStorageByGroup("0000001", "1", "0", "", "0", "0", ref objGroup, ref hstPay) > 0);
            Assert.True(string.IsNullOrEmpty(s_drLine("F40PUT000000000006")["putmedmsg_vchr"].ToString()));
        }

        [Fact]
        public void ChargeItemFoundByCodeIsAddedToAnOrderByTheNurseChangedAndRemovedAndItsChargeVoided()
        {
            s_mthOrder("F40ORD000000000007", 5);
            jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm objDcl = new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm();
            object[] objFind = { "AMXL", null, null };
            Assert.True((long)s_objCall(objDcl, "m_mthDclFindChargeItemWithYB", objFind) > 0);
            jalmeDor.Ipd.ValueObject.clsBIHChargeItem objItem = ((jalmeDor.Ipd.ValueObject.clsBIHChargeItem[])objFind[2]).First();

            jalmeDor.Ipd.ValueObject.clsORDERCHARGEDEPT_VO objCharge = new jalmeDor.Ipd.ValueObject.clsORDERCHARGEDEPT_VO
            {
                m_strOrderid_chr = "F40ORD000000000007", m_strChargeitemid_chr = objItem.m_strItemID, m_strChargeitemname_chr = objItem.m_strItemName,
                m_strUnit_vchr = objItem.m_strUnit, m_decAmount_dec = 2, m_decUnitprice_dec = objItem.m_dmlPrice, m_strClacarea_chr = c_strPharmacyDept
            };
            object[] objAdd = { objCharge, default(jalmeDor.Base.Global.Data.enmHjalriria), null };
            Assert.True((long)s_objCall(objDcl, "m_lngDclAddORDERCHARGEDEPT", objAdd) > 0);
            string strSeq = (string)objAdd[2];
            objCharge.m_strSeq_int = strSeq;
            objCharge.m_decAmount_dec = 3;
            Assert.True((long)s_objCall(objDcl, "m_lngDclChangeORDERCHARGEDEPT", objCharge, default(jalmeDor.Base.Global.Data.enmHjalriria)) > 0);
            DataTable dt;
            clsParameterSqlTool.s_lngQuery("select amount_dec from t_opr_bih_orderchargedept where seq_int = ?", out dt, strSeq);
            Assert.Equal(3, Convert.ToDouble(dt.Rows[0]["amount_dec"]), 3);

            jalmeDor.Ipd.ValueObject.clsBIHPatientCharge objPatientCharge = new jalmeDor.Ipd.ValueObject.clsBIHPatientCharge
            {
                m_strRegisterID = c_strRegisterID, m_strPatientID = "0000000101", m_strOrderID = "F40ORD000000000007", m_strChargeItemID = objItem.m_strItemID,
                m_strChargeItemName = objItem.m_strItemName, m_dmlAmount = 3, m_dmlUnitPrice = 0.5m, m_strClacArea = c_strPharmacyDept
            };
            Assert.True((long)s_objCall(objDcl, "m_lngDclAddPatientCharge", objPatientCharge) > 0);
            clsParameterSqlTool.s_lngQuery("select pchargeid_chr, totalmoney_dec, status_int from t_opr_bih_patientcharge where orderid_chr = 'F40ORD000000000007'", out dt);
            Assert.Equal(1.5, Convert.ToDouble(dt.Rows[0]["totalmoney_dec"]), 3);
            Assert.True((long)s_objCall(objDcl, "m_mthDclDeletePatientCharge", dt.Rows[0]["pchargeid_chr"].ToString()) > 0);
            Assert.True((long)s_objCall(objDcl, "m_lngDellORDERCHARGEDEPT", strSeq) > 0);
            clsParameterSqlTool.s_lngQuery("select status_int from t_opr_bih_patientcharge where orderid_chr = 'F40ORD000000000007'", out dt);
            Assert.Equal("0", dt.Rows[0]["status_int"].ToString());
            clsParameterSqlTool.s_lngQuery("select 1 from t_opr_bih_orderchargedept where seq_int = ?", out dt, strSeq);
            Assert.Empty(dt.Rows.Cast<DataRow>());
        }

        [Fact]
        public void LentBedIsListedForBothDepartmentsInItsPeriodUntilDeleted()
        {
            jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report objDcl = new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report();
            jalmeDor.Ipd.ValueObject.clsLendBedRecord_VO objLend = new jalmeDor.Ipd.ValueObject.clsLendBedRecord_VO
            {
                m_strRegisterID = c_strRegisterID, m_strSrcDeptID = "0000101", m_strLendDeptID = "0000391",
                m_strStartDate = DateTime.Today.ToString("yyyy-MM-dd"), m_strEndDate = DateTime.Today.AddDays(2).ToString("yyyy-MM-dd")
            };
            string strIndex;
            Assert.True(objDcl.m_lngSaveLendBedInfo(objLend, out strIndex) > 0);
            objLend.m_strIndex = strIndex;
            try
            {
                List<jalmeDor.Ipd.ValueObject.clsLendBedRecord_VO> lstLent;
                jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_ReportZY objList = new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_ReportZY();
                Assert.True(objList.m_lngSelectLendBedInfo("0000391", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), out lstLent) > 0);
                jalmeDor.Ipd.ValueObject.clsLendBedRecord_VO objFound = lstLent.Single(o => o.m_strIndex == strIndex);
                Assert.Equal("张三", objFound.m_strName);
                Assert.Equal("内科", objFound.m_strSrcDeptName);
                objList.m_lngSelectLendBedInfo("0000101", DateTime.Today.AddDays(5).ToString("yyyy-MM-dd"), DateTime.Today.AddDays(6).ToString("yyyy-MM-dd"), out lstLent);
                Assert.DoesNotContain(lstLent, o => o.m_strIndex == strIndex);
            }
            finally
            {
                Assert.True(objDcl.m_lngdeleteLendBedInfo(objLend) > 0);
            }
        }

        [Fact]
        public void WardDailyReportCountsTodaysTransferOutAndListsThePatientStillOnTheWard()
        {
            jalmeDor.Ipd.Nurse.Gui.clsDcl_PatientDaily objDcl = new jalmeDor.Ipd.Nurse.Gui.clsDcl_PatientDaily();
            DataTable dtBefore, dtAfter;
            Assert.True(objDcl.m_lngRepAllDeptByDate("0000101", DateTime.Today.ToString("yyyy-MM-dd"), out dtBefore) > 0);
            Assert.True(clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_transfer (transferid_chr, hjalririaid_chr, registerid_chr, type_int, sourcedeptid_chr, sourceareaid_chr,
 targetdeptid_chr, targetareaid_chr, operatorid_chr, modify_dat) values ('F40TRF000002', '0000001', ?, 3, '0000101', ?, '0000391', '0000392', '0000001', sysdate)", c_strRegisterID, c_strArea) > 0);
            objDcl.m_lngRepAllDeptByDate("0000101", DateTime.Today.ToString("yyyy-MM-dd"), out dtAfter);
            Assert.Equal(Convert.ToInt32(Assert.Single(dtBefore.Rows.Cast<DataRow>())["transferout"]) + 1, Convert.ToInt32(Assert.Single(dtAfter.Rows.Cast<DataRow>())["transferout"]));

            DataTable dtOnWard;
            Assert.True(objDcl.GetAllSickRoomLogDetail(c_strArea, DateTime.Today, DateTime.Today.AddDays(1), 0, out dtOnWard) > 0);
            Assert.Contains(dtOnWard.Rows.Cast<DataRow>(), dr => dr["registerid_chr"].ToString() == c_strRegisterID);
        }

        [Fact]
        public void PlateletTransfusionExecutedOnTheWardIsOnTheBloodMatchLabelUntilPrintedButNotOnThePlasmaLabel()
        {
            s_mthOrder("F40ORD0000000000B1", 2);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_transfusion (orderid_chr, registerid_chr, apptype_vchr, dosplat_dec, appdate_dat) values ('F40ORD0000000000B1', ?, '急诊', 1, sysdate)", c_strRegisterID);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_orderexecute (orderexecid_chr, hjalririaid_chr, orderid_chr, exeareaid_chr, status_int, createdate_dat) values ('F40EXE0000000000B1', '0000001', 'F40ORD0000000000B1', ?, 1, sysdate)", c_strArea);
            jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_AdviceReport objDcl = jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_AdviceReport.s_obj;
            string strToday = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            DataTable dt;

            Assert.True(objDcl.m_lngRptGetBloodApply(1, c_strArea, strToday, out dt) > 0);
            DataRow dr = Assert.Single(dt.Rows.Cast<DataRow>(), r => r["orderexecid_chr"].ToString() == "F40EXE0000000000B1");
            Assert.Equal("张三", dr["lastname_vchr"].ToString());
            Assert.Equal("01", dr["code_chr"].ToString());
            Assert.True(objDcl.m_lngRptGetThreeBloodApply(0, c_strArea, DateTime.Now.ToString("yyyy-MM-dd"), out dt) > 0);
            Assert.DoesNotContain(dt.Rows.Cast<DataRow>(), r => r["orderexecid_chr"].ToString() == "F40EXE0000000000B1");

            Assert.True(objDcl.UpdateOrderExecPrintDate(c_strArea, "F40ORD0000000000B1", "F40EXE0000000000B1") > 0);
            objDcl.m_lngRptGetBloodApply(1, c_strArea, strToday, out dt);
            Assert.DoesNotContain(dt.Rows.Cast<DataRow>(), r => r["orderexecid_chr"].ToString() == "F40EXE0000000000B1");
            objDcl.m_lngRptGetBloodApply(0, c_strArea, strToday, out dt);
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["orderexecid_chr"].ToString() == "F40EXE0000000000B1");
        }

        [Fact]
        public void ExecutionChargesTakeThePayTypesRatioAndTheInfusionFollowUpItemOnlyAfterTheDaysFirst()
        {
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, paytypeid_chr, areaid_chr, status_int) values ('F40REG000000000001', '0000001', 'F40P', ?, 1)", c_strArea);
            clsParameterSqlTool.s_lngExecute("insert into t_aid_inschargeitem (copayid_chr, itemid_chr, hjalririaid_chr, precent_dec) values ('F40P', '0000101', '0000001', 80)");
            jalmeDor.Ipd.Nurse.Gui.clsDcl_ExecuteOrder objDcl = new jalmeDor.Ipd.Nurse.Gui.clsDcl_ExecuteOrder();
            Dictionary<string, decimal> dicRatio;

            Assert.True(objDcl.m_lngGetInsChargeitem(new List<string> { "F40REG000000000001", c_strRegisterID }, out dicRatio) > 0);
            Assert.Equal(80m, dicRatio["F40REG000000000001*0000101"]);
            Assert.DoesNotContain(dicRatio.Keys, k => k.StartsWith(c_strRegisterID));

            jalmeDor.Ipd.ValueObject.clsBihPatientCharge_VO[] objFollowUp;
            string[][] strItems;
            Assert.True(objDcl.m_lngGetUsageInfo(new List<string> { "C02083290*0000101", "bad" }, out objFollowUp, out strItems) > 0);
            Assert.Equal("0000101", Assert.Single(objFollowUp).ChargeItemID);
            Assert.Equal(0.5m, objFollowUp[0].UnitPrice);
            Assert.Equal("C02083290", strItems[0][0]);
            bool[] blnHave;
            Assert.True(objDcl.m_lngGetPatientTodayUsageInfo("F40REG000000000001", strItems, out blnHave) > 0);
            Assert.False(blnHave[0]);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, orderid_chr, chargeitemid_chr, status_int, create_dat) values ('F40PCH000000000001', '0000001', 'F40REG000000000001', 'F40ORD0000000000C1', 'C02083290', 1, sysdate)");
            objDcl.m_lngGetPatientTodayUsageInfo("F40REG000000000001", strItems, out blnHave);
            Assert.True(blnHave[0]);
        }

        [Fact]
        public void WardWorkLogOffersTheNursesOwnDepartmentsWithHerDefaultWardFirst()
        {
            jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih objDcl = new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih();
            jalmeDor.Ipd.ValueObject.clsBIHArea[] objAreas;

            Assert.True(objDcl.m_lngGetDeptCanAccess("0000001", out objAreas) > 0);
            Assert.Equal(c_strArea, objAreas[0].m_strAreaID);
            Assert.Equal("内科病区", objAreas[0].m_strAreaName);
            Assert.DoesNotContain(objAreas, a => a.m_strAreaID == c_strPharmacyDept);
            objDcl.m_lngGetDeptCanAccess("F40NOBODY", out objAreas);
            Assert.Empty(objAreas);
        }

        [Fact]
        public void WardsReturnIsOnTheBottleLabelReturnListUntilExaminedThroughItsLabel()
        {
            DataTable dtBatch;
            clsParameterSqlTool.s_lngQuery("select iprealgross_int, ipavailablegross_num, oprealgross_int, opavailablegross_num from t_ds_storage_detail where seriesid_int = 101", out dtBatch);
            DataRow drBefore = dtBatch.Rows[0];
            try
            {
                Assert.True(clsParameterSqlTool.s_lngExecute(@"insert into t_bih_opr_putmeddetail (putmeddetailid_chr, hjalririaid_chr, areaid_chr, paientid_chr,
 registerid_chr, medid_chr, get_dec, medstoreid_chr, bedid_chr, isput_int, status_int, dsseriesid_vchr, iprealgross_vchr, returnmedbillno2, orderid_chr, create_dat)
select 'F40RET0000000000B1', hjalririaid_chr, areaid_chr, patientid_chr, registerid_chr, '0000101', -2, '0003', bedid_chr, 1, 2, '101', '2', 'F40BILLB', 'F40ORD0000000000R1', sysdate
  from t_opr_bih_register where registerid_chr = ?", c_strRegisterID) > 0);
                jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage();
                List<jalmeDor.Med.ValueObject.clsReturnMedicineBottleMarkVo> lstMarks;
                DateTime dtmNow = DateTime.Now;

                Assert.True(objDcl.m_lngGetReturnBottleMarkListByConditions(c_strPharmacyDept, dtmNow.Date, dtmNow.AddMinutes(5), 1, c_strArea, out lstMarks) > 0);
                jalmeDor.Med.ValueObject.clsReturnMedicineBottleMarkVo objMark = Assert.Single(lstMarks, m => m.m_strSequenceNo == "F40BILLB");
                Assert.Equal("张三", objMark.m_strPatientName);
                Assert.Equal(2, Assert.Single(objMark.m_objPutMedicineDetailList).m_dblReturnAmount);
                objDcl.m_lngGetReturnBottleMarkListByConditions(c_strPharmacyDept, dtmNow.Date, dtmNow.AddMinutes(5), 0, "F40NOBODY", out lstMarks);
                Assert.DoesNotContain(lstMarks, m => m.m_strSequenceNo == "F40BILLB");

                Assert.Equal(1, objDcl.m_lngUpdateReturnMedicine("0000001", "1", objMark, new List<string> { "F40BILLB" }));
                objDcl.m_lngGetReturnBottleMarkListByConditions(c_strPharmacyDept, dtmNow.Date, dtmNow.AddMinutes(5), 1, c_strArea, out lstMarks);
                Assert.DoesNotContain(lstMarks, m => m.m_strSequenceNo == "F40BILLB");
                objDcl.m_lngGetReturnedBottleMarkListByConditions(c_strPharmacyDept, dtmNow.Date, dtmNow.AddMinutes(5), 1, c_strArea, out lstMarks);
                Assert.Contains(lstMarks, m => m.m_strSequenceNo == "F40BILLB");
                clsParameterSqlTool.s_lngQuery("select iprealgross_int from t_ds_storage_detail where seriesid_int = 101", out dtBatch);
                Assert.Equal(Convert.ToDouble(drBefore["iprealgross_int"]) + 2, Convert.ToDouble(dtBatch.Rows[0]["iprealgross_int"]), 3);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("update t_ds_storage_detail set iprealgross_int = ?, ipavailablegross_num = ?, oprealgross_int = ?, opavailablegross_num = ? where seriesid_int = 101",
                    drBefore["iprealgross_int"], drBefore["ipavailablegross_num"], drBefore["oprealgross_int"], drBefore["opavailablegross_num"]);
            }
        }

        [Fact]
        public void CheckedOrderExecutedOnTheOrderExecutionScreenGetsItsExecutionAndChargeButOneVoidedMeanwhileIsRefused()
        {
            s_mthOrder("F40ORDEX0000000001", 5);
            s_mthOrder("F40ORDEX0000000002", 5);
            Assert.True(clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_orderchargedept (seq_int, hjalririaid_chr, orderid_chr, orderdicid_chr, chargeitemid_chr,
 chargeitemname_chr, unit_vchr, amount_dec, unitprice_dec, clacarea_chr, createarea_chr, flag_int) values ('F40ORDEX0000000001', '0000001', 'F40ORDEX0000000001', '0000101',
 '0000101', '阿莫西林胶囊', '粒', 3, 0.5, ?, ?, 0)", c_strPharmacyDept, c_strArea) > 0);
            jalmeDor.Ipd.Nurse.Gui.clsDcl_MaterialConfirm objDcl = new jalmeDor.Ipd.Nurse.Gui.clsDcl_MaterialConfirm();
            List<jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder> lstOrder;
            Dictionary<string, int> dicReExecute;
            Dictionary<string, List<jalmeDor.Ipd.ValueObject.clsChargeForDisplay>> dicCharge;

            Assert.True(objDcl.m_lngGetExecOrderAndPatientByArea(c_strArea, 0, false, 0, out lstOrder, out dicReExecute, out dicCharge, null, new List<string>()) > 0);
            jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder objOrder = lstOrder.Single(o => o.m_strOrderID == "F40ORDEX0000000001");
            jalmeDor.Ipd.ValueObject.clsChargeForDisplay objShown = Assert.Single(dicCharge["F40ORDEX0000000001"]);
            Func<string, jalmeDor.Ipd.ValueObject.clsExecOrderVO> fnExec = strOrderID => new jalmeDor.Ipd.ValueObject.clsExecOrderVO
            {
                ORDERID_CHR = strOrderID, CREATORID_CHR = "0000001", CREATOR_CHR = "管理员", STATUS_INT = 1, m_intStatus = 5,
                m_arrPatientChareVO = new[] { new jalmeDor.Ipd.ValueObject.clsBihPatientCharge_VO { PatientID = objOrder.m_strPatientID, RegisterID = objOrder.m_strRegisterID,
                    OrderID = strOrderID, ChargeItemID = objShown.m_strChargeID, ChargeItemName = objShown.m_strName, UnitPrice = (decimal)objShown.m_dblPrice,
                    Amount = (decimal)objShown.m_dblDrawAmount, Status = 1, PStatus = 1 } }
            };
            Func<string, long> fnExecute = strOrderID => (long)s_objCall(objDcl, "m_lngUpdateBihOrderExecConfirmer_NEW",
                new List<jalmeDor.Ipd.ValueObject.clsExecOrderVO> { fnExec(strOrderID) }, new List<jalmeDor.Ipd.ValueObject.clsPatientNurseVO>(), null, null, null,
                new jalmeDor.Ipd.ValueObject.clsBihSendMed_VO(), null, new List<jalmeDor.Ipd.ValueObject.clsCommitOrder>(), null, false, false, false,
                new System.Collections.ArrayList(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

            Assert.True(fnExecute("F40ORDEX0000000001") > 0);
            DataTable dt;
            clsParameterSqlTool.s_lngQuery(@"select o.status_int, (select count(*) from t_opr_bih_orderexecute e where e.orderid_chr = o.orderid_chr) as execs,
 (select sum(c.totalmoney_dec) from t_opr_bih_patientcharge c where c.orderid_chr = o.orderid_chr) as money from t_opr_bih_order o where o.orderid_chr = ?", out dt, "F40ORDEX0000000001");
            Assert.Equal(2, Convert.ToInt32(dt.Rows[0]["status_int"]));
            Assert.Equal(1, Convert.ToInt32(dt.Rows[0]["execs"]));
            Assert.Equal(1.5m, Convert.ToDecimal(dt.Rows[0]["money"]));

            clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = -1 where orderid_chr = 'F40ORDEX0000000002'");
            Assert.Equal(-99, fnExecute("F40ORDEX0000000002"));
            clsParameterSqlTool.s_lngQuery("select count(*) as n from t_opr_bih_orderexecute where orderid_chr = 'F40ORDEX0000000002'", out dt);
            Assert.Equal(0, Convert.ToInt32(dt.Rows[0]["n"]));
        }

        /// <summary>
        /// 3 packs (pack quantity 10) of a drug whose first batch is empty and whose second batch holds 40 units:
        /// the second batch gives 30 units and keeps 10.
        /// </summary>
        [Fact]
        public void ConfirmedPacksSkipAnEmptyBatchAndAreTakenFromTheNextBatch()
        {
            clsT_Bih_Opr_Putmeddetail_VO objDetail = new clsT_Bih_Opr_Putmeddetail_VO
            {
                m_strMEDID_CHR = "F40MED01",
                m_strMEDSTOREID_CHR = "0003",
                m_dblGET_DEC = 3,
                m_intIPChargeFlag = 0
            };
            clsExecOrderVO objOrder = new clsExecOrderVO { m_arrPutmeddetail_VO = new[] { objDetail } };
            clsDsStorageVO objEmpty = new clsDsStorageVO { m_intSeriesID = 401, m_strMedicineID = "F40MED01", m_strPharmacyID = "0003", m_dblPackqty = 10, m_dblIpavailableGross = 0 };
            clsDsStorageVO objFull = new clsDsStorageVO { m_intSeriesID = 402, m_strMedicineID = "F40MED01", m_strPharmacyID = "0003", m_dblPackqty = 10, m_dblIpavailableGross = 40 };

            object objCtl = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(jalmeDor.Ipd.Nurse.Gui.clsCtl_MaterialConfirm));
            s_objCall(objCtl, "m_dtnPrepareForUpdate", new List<clsExecOrderVO> { objOrder }, new[] { objEmpty, objFull });

            Assert.Equal("402", objDetail.m_strSeriesID);
            Assert.Equal("30", objDetail.m_strIPAvailableGross);
            Assert.Equal(10, objFull.m_dblIpavailableGross);
        }

        /// <summary>
        /// One prescription of two orders: the first draws 3 of drug A and 3 of drug B, the second 1 of drug A, with 5 of each
        /// in stock. Every drug is covered, so both orders stay choosable.
        /// </summary>
        [Fact]
        public void PrescriptionWhoseDrugsAreEachInStockStaysChoosableForExecution()
        {
            clsBIHPatientInfo objPatient = new clsBIHPatientInfo { m_strRegisterID = c_strRegisterID };
            Func<string, double, clsT_Bih_Opr_Putmeddetail_VO> fnLine = (strMed, dblGet) => new clsT_Bih_Opr_Putmeddetail_VO
            {
                m_strMEDID_CHR = strMed,
                m_strMEDNAME_VCHR = strMed,
                m_strMEDSTOREID_CHR = "0003",
                m_dblGET_DEC = dblGet,
                m_intIPChargeFlag = 1
            };
            clsExecOrderVO objFirst = new clsExecOrderVO { ORDERID_CHR = "F40ORD000000000901", m_objPatient = objPatient, m_intRecipenNo = 1,
                m_arrPutmeddetail_VO = new[] { fnLine("F40MEDA", 3), fnLine("F40MEDB", 3) } };
            clsExecOrderVO objSecond = new clsExecOrderVO { ORDERID_CHR = "F40ORD000000000902", m_objPatient = objPatient, m_intRecipenNo = 1,
                m_arrPutmeddetail_VO = new[] { fnLine("F40MEDA", 1) } };
            List<clsExecOrderVO> lstNotExecutable = new List<clsExecOrderVO>();
            List<clsExecOrderVO> lstChoose = new List<clsExecOrderVO> { objFirst, objSecond };
            Dictionary<string, double> dtnKCL = new Dictionary<string, double> { { "0003*F40MEDA", 5 }, { "0003*F40MEDB", 5 } };
            Dictionary<string, List<clsExecOrderVO>> dtnGroup = new Dictionary<string, List<clsExecOrderVO>>
            {
                { c_strRegisterID + "*1", new List<clsExecOrderVO> { objFirst, objSecond } }
            };

            ConstructorInfo ctor = typeof(jalmeDor.Ipd.Nurse.Gui.frmAskForExecOrder).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                new[] { typeof(List<clsExecOrderVO>), typeof(List<clsExecOrderVO>), typeof(Dictionary<string, double>), typeof(clsDsStorageVO[]),
                    typeof(Dictionary<string, List<clsExecOrderVO>>), typeof(bool) }, null);
            using (System.Windows.Forms.Form frmAsk = (System.Windows.Forms.Form)ctor.Invoke(new object[] { lstNotExecutable, lstChoose, dtnKCL, null, dtnGroup, false }))
            {
                Assert.Empty(lstNotExecutable);
                Assert.Equal(2, lstChoose.Count);
            }
        }

        /// <summary>
        /// Two stopped orders of one prescription, both with a send-back count of 0 and one dispensed item each: each item gives
        /// exactly one zero-amount refund record.
        /// </summary>
        [Fact]
        public void StoppedOrdersOfOnePrescriptionSentBackWithNoCountGiveOneRefundRecordPerItem()
        {
            Func<string, clsStopOrder_VO> fnStop = strOrderID => new clsStopOrder_VO
            {
                m_strOrderID = strOrderID,
                m_intRecipeNo = 1,
                m_strKey = "F40KEY",
                m_strRegisterID = c_strRegisterID,
                m_intSendBackCount = 0,
                m_glsPutMed_VO = new List<clsCurrentPutMed_VO> { new clsCurrentPutMed_VO { m_strChargeItem = strOrderID } }
            };
            List<clsStopOrder_VO> lstStop = new List<clsStopOrder_VO> { fnStop("F40ORD000000000903"), fnStop("F40ORD000000000904") };

            using (jalmeDor.Ipd.Nurse.Gui.frmSendBackOrderMed frmSendBack = new jalmeDor.Ipd.Nurse.Gui.frmSendBackOrderMed(lstStop))
            {
                List<clsBihRefCharge_VO> lstRefund = (List<clsBihRefCharge_VO>)s_fldInstanceField(frmSendBack.GetType(), "m_glsBihRefCharge").GetValue(frmSendBack);
                Assert.Equal(2, lstRefund.Count);
            }
        }

        private static FieldInfo s_fldInstanceField(Type p_typOwner, string p_strField)
        {
            for (Type typ = p_typOwner; typ != null; typ = typ.BaseType)
            {
                FieldInfo fld = typ.GetField(p_strField, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (fld != null)
                {
                    return fld;
                }
            }
            throw new MissingFieldException(p_typOwner.Name, p_strField);
        }

        /// <summary>An executed order of the seeded patient in the given order category, not yet printed.</summary>
        private static void s_mthCareExecution(string p_strOrderID, string p_strExecID, string p_strCateID, string p_strName)
        {
            Assert.True(clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, patientid_chr, orderdicid_chr, name_vchr,
 status_int, executetype_int, recipeno_int, ordercateid_chr, createdate_dat) values (?, '0000001', ?, '0000000101', '0000101', ?, 2, 1, 4101, ?, sysdate)",
                p_strOrderID, c_strRegisterID, p_strName, p_strCateID) > 0);
            Assert.True(clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_orderexecute (orderexecid_chr, hjalririaid_chr, orderid_chr, creatorid_chr, creator_chr,
 createdate_dat, executedate_vchr, status_int, exeareaid_chr) values (?, '0000001', ?, '0000001', '管理员', sysdate, '08:00', 1, ?)",
                p_strExecID, p_strOrderID, c_strArea) > 0);
        }

        [Fact]
        public void NewDietAndNursingSheetPrintedMarksTheNursingExecutionPrintedAsWellAsTheDietOne()
        {
            // 新开饮食护理单 (row 1748): a nursing order (nursecate 0000003) and a diet order (eatdiccate 0000004) executed today
            // are both on the sheet; printing it must record the print for both, or the nursing one comes back under
            // "new since the last print".
            s_mthCareExecution("F40ORD000000000341", "F40EXE000000000341", "0000003", "一级护理");
            s_mthCareExecution("F40ORD000000000342", "F40EXE000000000342", "0000004", "流质饮食");
            using (jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_newcare frm = new jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_newcare())
            {
                ((Control)s_fldInstanceField(frm.GetType(), "m_txtArea").GetValue(frm)).Tag = c_strArea;
                // Choosing "new since the last print" runs the screen's query.
                ((ComboBox)s_fldInstanceField(frm.GetType(), "m_cbbSerchType").GetValue(frm)).SelectedIndex = 1;
                object objCtl = frm.objController;
                DataView dvSheet = (DataView)s_fldInstanceField(objCtl.GetType(), "m_dvFilter").GetValue(objCtl);
                Assert.NotNull(dvSheet);
                s_fldInstanceField(objCtl.GetType(), "m_intPrinterType").SetValue(objCtl, 0);
                s_objCall(objCtl, "PrintTheDwData");
            }
            DataTable dtExec;
            clsParameterSqlTool.s_lngQuery("select orderexecid_chr, printdate_dat from t_opr_bih_orderexecute where orderexecid_chr in ('F40EXE000000000341', 'F40EXE000000000342') order by orderexecid_chr", out dtExec);
            Assert.Equal(2, dtExec.Rows.Count);
            Assert.NotEqual(DBNull.Value, dtExec.Rows[1]["printdate_dat"]);
            Assert.NotEqual(DBNull.Value, dtExec.Rows[0]["printdate_dat"]);
        }

        [Fact]
        public void PrescriptionForTheDrugCheckKeepsAnAmpersandInTheNameAndALessThanInTheDiagnosis()
        {
            // The ward pharmacy's rational-drug-use check (m_mthHisInfoPost) sends each patient's prescription as this XML.
            jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthBegin();
            jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthAddPatient(new jalmeDor.Base.ValueObject.clsHisInfoPost_VO_User { m_strPatrent_Name = "张三&李四", m_strSiagnose = "血糖<7" });
            jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthAddDrug(new jalmeDor.Base.ValueObject.clsHisInfoPost_VO { m_strItemname = "复方甘草口服溶液", m_decDosage = 10m, m_strDosageunit = "ml" });
            string strXml;
            jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthEnd(out strXml);
            System.Xml.XmlDocument objDoc = new System.Xml.XmlDocument();
            objDoc.LoadXml(strXml);
            Assert.Equal("张三&李四", objDoc.SelectSingleNode("/root/patient/name").InnerText);
            Assert.Equal("血糖<7", objDoc.SelectSingleNode("/root/patient/diagnose").InnerText);
        }
    }
}
