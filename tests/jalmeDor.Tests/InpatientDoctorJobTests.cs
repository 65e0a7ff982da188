using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.Doctor.Gui;
using jalmeDor.Ipd.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of 医嘱录入 (228, row 1761) that its right-click menu and dialogs run: allergy record, discharge order with its diagnoses,
    /// changed post and finish times, blood transfusion application, special-medicine registration, doctor's signature, group orders,
    /// through the screen's domain classes and svc/Ipd.Doctor.Svc as the program joins them. Each test uses its own rows and removes them.
    /// </summary>
    [Collection("GlobalLogin")]
    public class InpatientDoctorJobTests : IDisposable
    {
        private const string c_strRegisterID = "000000000101";
        private const string c_strPatientID = "0000000101";
        private readonly List<string> m_lstOrderID = new List<string>();

        public InpatientDoctorJobTests()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        public void Dispose()
        {
            foreach (string strOrderID in m_lstOrderID)
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderchargedept where orderid_chr = ?", strOrderID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where orderid_chr = ?", strOrderID);
            }
        }

        private static object s_objCall(object p_objTarget, string p_strMethod, params object[] p_objArgs)
        {
            return p_objTarget.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Single(m => m.Name == p_strMethod && m.GetParameters().Length == p_objArgs.Length).Invoke(p_objTarget, p_objArgs);
        }

        private static object s_objInternal(string p_strType)
        {
            return Activator.CreateInstance(typeof(frmBIHOrderInput).Assembly.GetType(p_strType), true);
        }

        private static readonly clsBIHPatientInfo s_objPatient = new clsBIHPatientInfo
        { m_strRegisterID = c_strRegisterID, m_strPatientID = c_strPatientID, m_strAreaID = "0000102", m_strBedID = "0000101" };

        /// <summary>A new long nursing order (病危, no charge) of the seeded patient.</summary>
        private string m_strNewOrder(string p_strName)
        {
            string strOrderID;
            Assert.True(new clsDcl_InputOrder().m_lngDclAddNewOrder(out strOrderID, new clsBIHOrder
            {
                m_strName = p_strName, m_intExecuteType = 1, m_strCreatorID = "0000001", m_strCreator = "管理员", m_strCREATEAREA_ID = "0000102",
                m_intIFPARENTID_INT = 1, m_dtStartDate = DateTime.Now.AddMinutes(-1)
            }, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, s_objPatient) > 0);
            m_lstOrderID.Add(strOrderID);
            return strOrderID;
        }

        private static clsBIHOrder s_objOrder(string p_strOrderID)
        {
            clsBIHOrder objOrder;
            Assert.True(new clsDcl_InputOrder().m_lngGetOrderByOrderID(p_strOrderID, out objOrder) > 0);
            return objOrder;
        }

        [Fact]
        public void AllergyRecordedByTheDoctorIsListedUntilDeleted()
        {
            object objDcl = s_objInternal("jalmeDor.Ipd.Doctor.Gui.clsDcl_Allergic");
            DateTime dtmCreate = new DateTime(2026, 1, 2, 3, 4, 5);
            clsAllergic_VO objVO = new clsAllergic_VO
            {
                PATIENTID_CHR = c_strPatientID, REGISTERID_CHR = c_strRegisterID, ALLERGICMED_VCHR = "T-Penicillin", ALLERGICDESC_VCHR = "rash",
                CREATEEMPID_CHR = "0000001", m_dtmCREATE_DAT = dtmCreate, STATUS_INT = 1
            };
            try
            {
                Assert.True((long)s_objCall(objDcl, "m_lngSaveAllergicInfo", objVO) > 0);
                object[] objArgs = { c_strPatientID, null };
                s_objCall(objDcl, "m_lngGetAllergicInfo", objArgs);
                clsAllergic_VO objRead = ((clsAllergic_VO[])objArgs[1]).Single(v => v.ALLERGICMED_VCHR == "T-Penicillin");
                Assert.Equal("rash", objRead.ALLERGICDESC_VCHR);
                Assert.Equal("系统管理员", objRead.m_strCreateEmpName);

                Assert.True((long)s_objCall(objDcl, "m_lngDelAllergicInfo", c_strPatientID, objRead.m_dtmCREATE_DAT) > 0);
                s_objCall(objDcl, "m_lngGetAllergicInfo", objArgs);
                Assert.DoesNotContain((clsAllergic_VO[])objArgs[1], v => v.ALLERGICMED_VCHR == "T-Penicillin");
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_patallergicmed where allergicmedid_chr = 'T-Penicillin'");
            }
        }

        [Fact]
        public void DischargeOrderIsSavedWithItsDiagnosesAndTheyAreReadBackInOrder()
        {
            DataTable dtRegister;
            clsParameterSqlTool.s_lngQuery("select outdiagnose_vchr from t_opr_bih_register where registerid_chr = ?", out dtRegister, c_strRegisterID);
            object objOldDiag = dtRegister.Rows[0]["outdiagnose_vchr"];
            string strName = "T-出院 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            try
            {
                clsBIHOrder objOut = new clsBIHOrder
                {
                    m_strName = strName, m_intExecuteType = 1, m_strCreatorID = "0000001", m_strCreator = "管理员", m_strCREATEAREA_ID = "0000102",
                    m_intIFPARENTID_INT = 1
                };
                List<KeyValuePair<string, string>> lstDiag = new List<KeyValuePair<string, string>>
                { new KeyValuePair<string, string>("I10.x00", "原发性高血压"), new KeyValuePair<string, string>("", "肺炎") };
                Assert.True(new clsDcl_InputOrder().m_lngDclMethod4Complete(lstDiag, false, objOut, "0000001", "管理员", false, null, null,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, s_objPatient) > 0);
                DataTable dtOrder;
                clsParameterSqlTool.s_lngQuery("select orderid_chr, status_int from t_opr_bih_order where registerid_chr = ? and name_vchr = ?", out dtOrder, c_strRegisterID, strName);
                m_lstOrderID.Add(dtOrder.Rows[0]["orderid_chr"].ToString());
                Assert.Equal(0, Convert.ToInt32(dtOrder.Rows[0]["status_int"]));

                List<KeyValuePair<string, string>> lstRead;
                clsOutHosCertificateVO objVO;
                Assert.True(new clsDclBihLeaHos().m_lngGetDiagnosesList(c_strRegisterID, 1, out lstRead, out objVO) > 0);
                Assert.Equal(lstDiag, lstRead);
                clsParameterSqlTool.s_lngQuery("select outdiagnose_vchr from t_opr_bih_register where registerid_chr = ?", out dtRegister, c_strRegisterID);
                Assert.Equal("原发性高血压；肺炎", dtRegister.Rows[0][0].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_outdiagnose where registerid_chr = ?", c_strRegisterID);
                clsParameterSqlTool.s_lngExecute("update t_opr_bih_register set outdiagnose_vchr = ? where registerid_chr = ?", objOldDiag == DBNull.Value ? null : objOldDiag, c_strRegisterID);
            }
        }

        [Fact]
        public void PostAndFinishTimesChangedByTheDoctorAreTheOrdersTimes()
        {
            clsBIHOrder objOrder = s_objOrder(m_strNewOrder("T-改时间"));
            DateTime dtmPost = DateTime.Today.AddHours(8), dtmFinish = DateTime.Today.AddHours(20);
            objOrder.m_dtPostdate = dtmPost;
            objOrder.m_dtFinishDate = dtmFinish;
            clsDclBihLeaHos objDcl = new clsDclBihLeaHos();
            Assert.True((long)s_objCall(objDcl, "m_lngDclUpdateOrderBeginDate", new object[] { new[] { objOrder } }) > 0);
            Assert.True((long)s_objCall(objDcl, "m_lngDclUpdateOrderEndDate", new object[] { new[] { objOrder } }) > 0);
            clsBIHOrder objRead = s_objOrder(objOrder.m_strOrderID);
            Assert.Equal(dtmPost, objRead.m_dtStartDate);
            Assert.Equal(dtmPost, objRead.m_dtPostdate);
            Assert.Equal(dtmFinish, objRead.m_dtFinishDate);
        }

        [Fact]
        public void TransfusionApplicationIsNewUntilSavedThenReadBackChanged()
        {
            string strOrderID = m_strNewOrder("T-输血");
            clsDcl_Transfusion objDcl = new clsDcl_Transfusion();
            try
            {
                clsTranfusionMain_VO objMain;
                clsTranfusionResult_VO[] objResults;
                string[] strUnits;
                int intExists;
                Assert.True(objDcl.m_lngGetTransfusion(strOrderID, "2020000101", new string[0], out objMain, out objResults, out strUnits, out intExists) > 0);
                Assert.Equal(0, intExists);

                objMain = new clsTranfusionMain_VO { m_strOrderID = strOrderID, m_strRegisterID = c_strRegisterID, m_strAppType = "常规", m_intRBC = 2, m_strCreatorID = "0000001" };
                Assert.True(objDcl.m_lngAddTransfusionApp(new[] { new clsTranfusionResult_VO { m_strItemName = "HGB", m_strResult = "85", m_strItemUnit = "g/L" } }, objMain) > 0);
                objMain.m_intRBC = 4;
                Assert.True(objDcl.m_lngUpdateTransfusion(objMain) > 0);

                Assert.True(objDcl.m_lngGetTransfusion(strOrderID, "2020000101", new string[0], out objMain, out objResults, out strUnits, out intExists) > 0);
                Assert.Equal(1, intExists);
                Assert.Equal(4, objMain.m_intRBC);
                Assert.Equal("85", objResults.Single().m_strResult);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_transfusionresult where orderid_chr = ?", strOrderID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_transfusion where orderid_chr = ?", strOrderID);
            }
        }

        [Fact]
        public void SpecialMedicineRegistrationGetsItsOrderAndIsVoidedWithIt()
        {
            string strOrderID = m_strNewOrder("T-特殊药品");
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            long lngSeriesID;
            try
            {
                Assert.True(objDcl.m_lngDclAddSpecialMedRegister(new clsSpecialMedRegister_VO { m_strPATIENTID_CHR = c_strPatientID, m_strMEDNAME_VCHR = "T-吗啡" }, out lngSeriesID) > 0);
                Assert.True(objDcl.m_lngDclUpdateSpecialOrder(lngSeriesID, strOrderID) > 0);
                DataTable dt;
                clsParameterSqlTool.s_lngQuery("select orderid_chr, status_int from t_opr_bih_specialmedregister where seriesid_int = ?", out dt, lngSeriesID);
                Assert.Equal(strOrderID, dt.Rows[0]["orderid_chr"].ToString());

                Assert.True((long)s_objCall(objDcl, "m_lngDclDeleteSpecialMed", new object[] { new[] { strOrderID } }) > 0);
                clsParameterSqlTool.s_lngQuery("select status_int from t_opr_bih_specialmedregister where seriesid_int = ?", out dt, lngSeriesID);
                Assert.Equal(0, Convert.ToInt32(dt.Rows[0][0]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_specialmedregister where medname_vchr = 'T-吗啡'");
            }
        }

        [Fact]
        public void DoctorsSignatureIsOnTheOrderButAnUnknownOrderIsRefused()
        {
            string strOrderID = m_strNewOrder("T-签名");
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            Assert.Equal(0, s_objOrder(strOrderID).SIGN_INT);
            Assert.True(objDcl.m_lngDclCurrentOrderDoctorSign(strOrderID) > 0);
            Assert.Equal(1, s_objOrder(strOrderID).SIGN_INT);
            Assert.True(objDcl.m_lngDclCurrentOrderDoctorSign("no-such-order") < 0);
        }

        [Fact]
        public void OrderSetFoundByTheDoctorGivesItsLinesAsOrders()
        {
            string strGroupID = "T" + DateTime.Now.ToString("HHmmssfff");
            try
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_aid_bih_ordergroup (groupid_chr, name_chr, creatorid_chr, createdate_dat, sharetype_int, pycode_chr, hjalririaid_chr)
values (?, 'T-组套', '0000001', sysdate, 1, 'TZT', '0000001')", strGroupID);
                clsParameterSqlTool.s_lngExecute(@"insert into t_aid_bih_ordergroup_detail (detailid_chr, groupid_chr, orderdicid_chr, name_vchr, freqid_chr, dosage_dec, dosageunit_chr,
  get_dec, dosetype_chr, executetype_int, recipeno_int, hjalririaid_chr)
values (?, ?, '0000101', '阿莫西林胶囊', '0002', 0.25, 'g', 3, '0001', 2, 1, '0000001')", strGroupID + "1", strGroupID);
                clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
                clsBIHOrderGroup[] arrGroup;
                Assert.True(objDcl.m_lngDclFindGroup("TZT", "0000001", "0000102", 0, false, out arrGroup) > 0);
                Assert.Equal("T-组套", arrGroup.Single(g => g.m_strGroupID == strGroupID).m_strName);
                Assert.True(objDcl.m_lngDclFindGroup("TZT", "0000002", "0000102", 0, false, out arrGroup) > 0);
                Assert.DoesNotContain(arrGroup, g => g.m_strGroupID == strGroupID);

                clsBIHOrder[] arrOrder;
                Assert.True(objDcl.m_lngDclGetGroupItems(strGroupID, out arrOrder) > 0);
                clsBIHOrder objLine = arrOrder.Single();
                Assert.Equal("阿莫西林胶囊", objLine.m_strName);
                Assert.Equal(0.25m, objLine.m_dmlDosage);
                Assert.Equal(2, objLine.m_intExecuteType);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_ordergroup_detail where groupid_chr = ?", strGroupID);
                clsParameterSqlTool.s_lngExecute("delete from t_aid_bih_ordergroup where groupid_chr = ?", strGroupID);
            }
        }

        [Fact]
        public void LaboratoryItemFoundByTheDoctorCarriesItsApplyUnitSoTheSampleIsAskedFor()
        {
            clsBIHOrderDic[] arrDic;
            Assert.True(new clsDcl_InputOrder().m_lngDclGetOrderDicByID("0000103", out arrDic) > 0);
            Assert.Equal("0001", arrDic.Single().m_strLISAPPLYUNITID_CHR);
            Assert.Equal("血清", arrDic.Single().m_strSAMPLE_NAME);
            Assert.True(new clsDcl_InputOrder().m_lngDclGetOrderDicByID("0000101", out arrDic) > 0);
            Assert.Equal("", arrDic.Single().m_strLISAPPLYUNITID_CHR);
        }

        [Fact]
        public void SkinTestStatusOfAnOrderIsTheResultTheNurseRecorded()
        {
            string strOrderID = m_strNewOrder("T-皮试");
            List<string> lstStatus;
            clsDcl_CommitOrder objDcl = new clsDcl_CommitOrder();
            Assert.True(objDcl.m_lngDclGetCheckReportStatus(strOrderID, out lstStatus) > 0);
            Assert.Empty(lstStatus);
            try
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_orderfeel (orderfeelid_chr, hjalririaid_chr, orderid_chr, registerid_chr, resulttype_int, create_dat, end_int)
values (?, '0000001', ?, ?, 2, sysdate, 0)", "TF" + strOrderID, strOrderID, c_strRegisterID);
                Assert.True(objDcl.m_lngDclGetCheckReportStatus(strOrderID, out lstStatus) > 0);
                Assert.Equal(new[] { "阳性(+)" }, lstStatus);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderfeel where orderid_chr = ?", strOrderID);
            }
        }

        [Fact]
        public void PathwaySystemThatDoesNotAnswerIsReportedAsAFailureButThePathwayStatusIsKept()
        {
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            bool blnChecked;
            Assert.True(objDcl.m_lngDclIsCheckStatusTwice(c_strRegisterID, out blnChecked) < 0);
            Assert.False(blnChecked);
            Assert.True(objDcl.m_lngDclUpdateOrders("T-MCP1") < 0);
            DataTable dtbOrders;
            string strCpStatus;
            Assert.True(objDcl.m_lngDclGetClinicalOrder(c_strRegisterID, "0000001", out dtbOrders, out strCpStatus) < 0);
            Assert.Equal(0, dtbOrders.Rows.Count);
            Assert.Equal("0", strCpStatus);
        }

        [Fact]
        public void CommonUseOrderChosenFromTheDictionaryIsListedForTheDoctorUntilDeleted()
        {
            const string c_strEmpID = "T40G";
            jalmeDor.Ipd.Doctor.Dict.Gui.clsDcl_CommonUseOrders objDcl = new jalmeDor.Ipd.Doctor.Dict.Gui.clsDcl_CommonUseOrders();
            try
            {
                DataTable dtbDic;
                Assert.True(objDcl.m_lngGetAidOrderDicByCondition("0000001", "NAME_CHR", "莫西林", out dtbDic) > 0);
                Assert.Contains(dtbDic.Rows.Cast<DataRow>(), r => r["orderdicid_chr"].ToString() == "0000101" && r["ORDERCATE"].ToString() == "西药");
                Assert.True(objDcl.m_lngGetAidOrderDicByCondition("0000003", "NAME_CHR", "莫西林", out dtbDic) > 0);
                Assert.Equal(0, dtbDic.Rows.Count);

                DataTable dtbCommon;
                Assert.True(objDcl.m_lngGetCommonUseOrderDic(c_strEmpID, out dtbCommon) > 0);
                DataRow drNew = dtbCommon.NewRow();
                drNew["orderdicid_chr"] = "0000101";
                drNew["deptid_chr"] = "0000103";
                drNew["createrid_chr"] = c_strEmpID;
                dtbCommon.Rows.Add(drNew);
                Assert.True(objDcl.m_lngSaveCommonUseOrder(dtbCommon, null, "0") > 0);
                Assert.True(objDcl.m_lngSaveCommonUseOrder(dtbCommon, null, "0") > 0);
                Assert.True(objDcl.m_lngGetCommonUseOrderDic(c_strEmpID, out dtbCommon) > 0);
                Assert.Equal("阿莫西林胶囊", dtbCommon.Rows.Cast<DataRow>().Single()["NAME_CHR"].ToString());

                Assert.True(objDcl.m_lngSaveCommonUseOrder(dtbCommon.Clone(), dtbCommon, "0") > 0);
                Assert.True(objDcl.m_lngGetCommonUseOrderDic(c_strEmpID, out dtbCommon) > 0);
                Assert.Equal(0, dtbCommon.Rows.Count);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_aid_comuseorderdic where createrid_chr = ?", c_strEmpID);
            }
        }

        [Fact]
        public void IndicationSavedInTheDictionaryBecomesTheLimitNoteOfTheChargeItemWithItsInsuranceCode()
        {
            jalmeDor.Ipd.Doctor.Dict.Gui.clsDcl_DictDomain objDcl = new jalmeDor.Ipd.Doctor.Dict.Gui.clsDcl_DictDomain();
            clsShiyingVO objVO = new clsShiyingVO { ybitemcode = "T40GYB", itemname = "T-头孢", xzsyzbz = "1", xzsysm = "限二线用药", yxbz = "1" };
            try
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemsrctype_int, insuranceid_chr, ifstop_int)
values ('T40GCI', '0000001', 'T-头孢', 0, 'T40GYB', 0)");
                Assert.True(objDcl.m_lngSaveShiying(objVO) > 0);
                objVO.xzsysm = "限重症感染";
                Assert.True(objDcl.m_lngSaveShiying(objVO) > 0);
                DataTable dtbResult;
                Assert.True(objDcl.m_lngGetShiying("T40G", out dtbResult) > 0);
                Assert.Equal("限重症感染", dtbResult.Rows.Cast<DataRow>().Single()["xzsysm"].ToString());

                Assert.True((long)s_objCall(objDcl, "m_lngDclUpdateShiying") > 0);
                clsParameterSqlTool.s_lngQuery("select yblimitdesc_vchr from t_bse_chargeitem where itemid_chr = 'T40GCI'", out dtbResult);
                Assert.Equal("限重症感染", dtbResult.Rows[0][0].ToString());

                Assert.True(objDcl.m_lngDelShiying(objVO) > 0);
                Assert.True(objDcl.m_lngGetShiying("T40G", out dtbResult) > 0);
                Assert.Equal(0, dtbResult.Rows.Count);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bse_shiying where ybitemcode = 'T40GYB'");
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitem where itemid_chr = 'T40GCI'");
            }
        }

        [Fact]
        public void OrderQueryListsTheDaysOrdersOfAnInpatientNumberButNotAVoidedOne()
        {
            string strOrderID = m_strNewOrder("T-医嘱查询");
            string strVoidID = m_strNewOrder("T-医嘱查询作废");
            clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = -1 where orderid_chr = ?", strVoidID);
            jalmeDor.Ipd.Doctor.Rpt.Gui.clsDcl_OrderQuery objDcl = new jalmeDor.Ipd.Doctor.Rpt.Gui.clsDcl_OrderQuery();
            DataTable dtbResult;
            Assert.True(objDcl.m_lngDclGetOrderQuery(DateTime.Today, DateTime.Today, "0000102", "2020000101", "T-医嘱查询", out dtbResult) > 0);
            DataRow dr = dtbResult.Rows.Cast<DataRow>().Single();
            Assert.Equal("T-医嘱查询", dr["name_vchr"].ToString());
            Assert.Equal("张三", dr["lastname_vchr"].ToString());
            Assert.True(objDcl.m_lngDclGetOrderQuery(DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1), "", "2020000101", "T-医嘱查询", out dtbResult) > 0);
            Assert.Equal(0, dtbResult.Rows.Count);
            Assert.True(objDcl.m_lngDclGetDept(out dtbResult) > 0);
            Assert.Contains(dtbResult.Rows.Cast<DataRow>(), r => r["deptid_chr"].ToString() == "0000102");
        }

        [Fact]
        public void OrdersSentWithAnElectronicApplicationEachCarryItsRequisition()
        {
            System.Collections.ArrayList arrOrder = new System.Collections.ArrayList();
            foreach (string strName in new[] { "T-胸片", "T-腹部B超" })
            {
                arrOrder.Add(new clsBIHOrder
                {
                    m_strName = strName, m_intExecuteType = 2, m_strRegisterID = c_strRegisterID, m_strPatientID = c_strPatientID, m_strCreatorID = "0000001",
                    m_strCreator = "管理员", m_strCREATEAREA_ID = "0000102", m_intIFPARENTID_INT = 1, m_dtStartDate = DateTime.Now
                });
            }
            string[] arrID;
            clsBIHCheckRequisitionVO objReq = new clsBIHCheckRequisitionVO
            { m_strREGISTERID_CHR = c_strRegisterID, m_strADMISSIONDIAGNOSIS_VCHR = "肺炎", m_strPHYSEXAM_VCHR = "双肺湿啰音", m_strCREATEUSERID = "0000001" };
            try
            {
                Assert.True(new clsDcl_InputOrder().m_lngDclAddNewOrderByGroup(out arrID, arrOrder, objReq, "0000001") > 0);
                m_lstOrderID.AddRange(arrID);
                Assert.Equal(2, arrID.Length);
                foreach (string strOrderID in arrID)
                {
                    DataTable dtbReq;
                    clsParameterSqlTool.s_lngQuery("select admissiondiagnosis_vchr, physexam_vchr from t_opr_bih_checkrequisition where orderid_chr = ? and status_int = 1", out dtbReq, strOrderID);
                    Assert.Equal("双肺湿啰音", dtbReq.Rows.Cast<DataRow>().Single()["physexam_vchr"].ToString());
                }
            }
            finally
            {
                foreach (string strOrderID in m_lstOrderID) clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_checkrequisition where orderid_chr = ?", strOrderID);
            }
        }

        [Fact]
        public void InfusionOrderFoundInTheDictionaryIsSavedWithItsOwnAndItsAttachedCharge()
        {
            clsBIHOrderDic[] arrDic;
            DataSet dsCharge;
            Assert.True(new clsDcl_GetSvcObject().m_lngGetOrderDicCharge("107", 0, "", false, 0, null, new List<string>(), new List<string>(), out arrDic, out dsCharge) > 0);
            clsBIHOrderDic objDic = arrDic.Single(d => d.m_strOrderDicID == "0000107");
            string strOrderID;
            Assert.True(new clsDcl_InputOrder().m_lngDclAddNewOrder(out strOrderID, new clsBIHOrder
            {
                m_strOrderDicID = objDic.m_strOrderDicID, m_strOrderDicCateID = objDic.m_strOrderCateID, m_strName = objDic.m_strName, m_intExecuteType = 2,
                m_dmlGet = 1, m_strExecDeptID = "0000102", m_strCreatorID = "0000001", m_strCreator = "管理员", m_strCREATEAREA_ID = "0000102",
                m_intIFPARENTID_INT = 1, m_dtStartDate = DateTime.Now
            }, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, s_objPatient) > 0);
            m_lstOrderID.Add(strOrderID);
            DataTable dtbCharge;
            Assert.True(new clsDcl_InputOrder().m_lngGetBIHChargeFromDEPT(strOrderID, out dtbCharge) > 0);
            Assert.Equal(new[] { "0000107:0:1:5", "0000108:1:1:2" }, dtbCharge.Rows.Cast<DataRow>().Select(r => string.Format("{0}:{1}:{2:0.##}:{3:0.##}",
                r["chargeitemid_chr"], r["flag_int"], Convert.ToDecimal(r["amount_dec"]), Convert.ToDecimal(r["unitprice_dec"]))).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void ThePatientHeaderShowsTheValidUnclearedDepositsTheUnsettledChargesAndTheirBalance()
        {
            // 医嘱录入's (and 医嘱执行's) patient header: 预交金 is the stay's valid deposits not yet cleared by a settlement, 已用 its valid
            // charges not yet settled, the balance the one less the other; a cleared or voided deposit does not count.
            object objDcl = s_objInternal("jalmeDor.Ipd.Doctor.Gui.clsDcl_PatientInfo");
            Func<clsBIHPatientInfo> objRead = () =>
            {
                object[] objArgs = { "2020000101", null };
                Assert.True((long)s_objCall(objDcl, "m_lngGetPatientByInHjalririaNo", objArgs) > 0);
                return Assert.IsType<clsBIHPatientInfo>(objArgs[1]);
            };
            clsBIHPatientInfo objBefore = objRead();
            string strID = "H55" + DateTime.Now.Ticks.ToString().Substring(6);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, registerid_chr, money_dec, status_int, isclear_int)
values (? || 'a', '0000001', ?, 1000, 1, 0), (? || 'b', '0000001', ?, 500, 1, 0), (? || 'c', '0000001', ?, 300, 1, 1), (? || 'd', '0000001', ?, 200, 0, 0)",
                strID, c_strRegisterID, strID, c_strRegisterID, strID, c_strRegisterID, strID, c_strRegisterID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, totalmoney_dec, status_int, pstatus_int)
values (?, '0000001', ?, 20, 1, 1)", strID, c_strRegisterID);
            try
            {
                clsBIHPatientInfo objPatient = objRead();
                Assert.Equal(objBefore.m_decPreMoney + 1500m, objPatient.m_decPreMoney);
                Assert.Equal(objBefore.m_decPreUseMoney + 20m, objPatient.m_decPreUseMoney);
                Assert.Equal(objPatient.m_decPreMoney - objPatient.m_decPreUseMoney, objPatient.m_decPrePayMoney);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_prepay where prepayid_chr like ? || '_'", strID);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where pchargeid_chr = ?", strID);
            }
        }

        [Fact]
        public void ASubOrderJoinsTheOrderOnTheListsCurrentRow()
        {
            // 子医嘱(F4) of 医嘱录入: the new sub-order's parent, and the order whose status and creator are checked, is the order on the row
            // the doctor highlights, not the order last opened or saved; the sub-order built for saving carries that parent and its group.
            frmBIHOrderInput frmInput = new frmBIHOrderInput();
            Func<string, FieldInfo> objFieldInfo = p_strName => typeof(frmBIHOrderInput).GetField(p_strName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Func<string, object> objField = p_strName => objFieldInfo(p_strName).GetValue(frmInput);
            objFieldInfo("m_objCurrentDoctor").SetValue(frmInput, Activator.CreateInstance(objFieldInfo("m_objCurrentDoctor").FieldType));
            try
            {
                ((ctlBIHPatientInfo)objField("m_ctlPatient")).m_objPatient = s_objPatient;
                System.Windows.Forms.DataGridView dtvOrder = (System.Windows.Forms.DataGridView)objField("m_dtvOrder");
                clsBIHOrder[] objOrders = { s_objOrder(m_strNewOrder("病危")), s_objOrder(m_strNewOrder("病重")) };
                foreach (clsBIHOrder objOrder in objOrders)
                {
                    frmInput.m_arlOrder.Add(objOrder);
                    dtvOrder.Rows[dtvOrder.Rows.Add()].Tag = objOrder;
                }
                frmInput.m_objCurrentOrder = objOrders[1];
                dtvOrder.CurrentCell = dtvOrder.Rows[0].Cells[1];
                s_objCall(frmInput, "m_cmdSub_Click", null, EventArgs.Empty);
                clsBIHOrder objSub = (clsBIHOrder)s_objCall(frmInput, "m_objGetSubOrder", new object[] { null });
                Assert.Equal(objOrders[0].m_strOrderID + " " + objOrders[0].m_intRecipenNo, objSub.m_strParentID + " " + objSub.m_intRecipenNo);
            }
            finally
            {
                frmInput.Dispose();
            }
        }

        [Fact]
        public void StorageSettingSavedAgainByTheDoctorUpdatesTheDoctorsOwnRow()
        {
            // 药房设置 of 医嘱录入: a doctor who already has a storage setting opens the dialog and saves; the saved choice replaces
            // the doctor's row instead of being inserted a second time.
            string strEmpID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            const string c_strSelect = "select wmstorageid_chr, cmstorageid_chr, ivdstorageid_chr, clstorageid_chr from t_bse_bih_storageusersetting where empid_chr = ? and hjalririaid_chr = ?";
            DataTable dtbOld;
            clsParameterSqlTool.s_lngQuery(c_strSelect, out dtbOld, strEmpID, strHjalririaID);
            if (dtbOld.Rows.Count == 0)
            {
                clsParameterSqlTool.s_lngExecute("insert into t_bse_bih_storageusersetting (empid_chr, hjalririaid_chr, wmstorageid_chr, ivdstorageid_chr) values (?, ?, '0003', '0003')",
                    strEmpID, strHjalririaID);
            }
            frmStorageSetting frmSetting = new frmStorageSetting();
            try
            {
                object objCtl = frmSetting.objController;
                Assert.True((long)s_objCall(objCtl, "m_lngGetSysStorageConfig") > 0);
                s_objCall(objCtl, "m_mthGetUserSetting");
                Assert.True((long)s_objCall(objCtl, "m_lngSaveUserSetting") > 0);
                DataTable dtbNew;
                clsParameterSqlTool.s_lngQuery(c_strSelect, out dtbNew, strEmpID, strHjalririaID);
                Assert.Equal("0003", dtbNew.Rows[0]["wmstorageid_chr"].ToString().Trim());
                Assert.Equal(1, dtbNew.Rows.Count);
            }
            finally
            {
                frmSetting.Dispose();
                clsParameterSqlTool.s_lngExecute("delete from t_bse_bih_storageusersetting where empid_chr = ? and hjalririaid_chr = ?", strEmpID, strHjalririaID);
                foreach (DataRow drOld in dtbOld.Rows)
                {
                    clsParameterSqlTool.s_lngExecute("insert into t_bse_bih_storageusersetting (empid_chr, hjalririaid_chr, wmstorageid_chr, cmstorageid_chr, ivdstorageid_chr, clstorageid_chr) values (?, ?, ?, ?, ?, ?)",
                        strEmpID, strHjalririaID, s_objOrNull(drOld["wmstorageid_chr"]), s_objOrNull(drOld["cmstorageid_chr"]), s_objOrNull(drOld["ivdstorageid_chr"]), s_objOrNull(drOld["clstorageid_chr"]));
                }
            }
        }

        private static object s_objOrNull(object p_objValue)
        {
            return p_objValue == DBNull.Value ? null : p_objValue;
        }

        [Fact]
        public void ChargesOfTheChosenOrdersAreListedWhenARepairedTemporaryOrderComesFirst()
        {
            // Charge list of 医嘱录入 for several chosen orders: a repaired temporary order among them shows none of its own charges,
            // but the charges of the other chosen orders and their total are still listed.
            clsBIHOrderDic[] arrDic;
            DataSet dsCharge;
            Assert.True(new clsDcl_GetSvcObject().m_lngGetOrderDicCharge("107", 0, "", false, 0, null, new System.Collections.Generic.List<string>(),
                new System.Collections.Generic.List<string>(), out arrDic, out dsCharge) > 0);
            clsBIHOrderDic objDic = Array.Find(arrDic, d => d.m_strOrderDicID == "0000107");
            string strOrderID;
            Assert.True(new clsDcl_InputOrder().m_lngDclAddNewOrder(out strOrderID, new clsBIHOrder
            {
                m_strOrderDicID = objDic.m_strOrderDicID, m_strOrderDicCateID = objDic.m_strOrderCateID, m_strName = objDic.m_strName, m_intExecuteType = 2,
                m_dmlGet = 1, m_strExecDeptID = "0000102", m_strCreatorID = "0000001", m_strCreator = "管理员", m_strCREATEAREA_ID = "0000102",
                m_intIFPARENTID_INT = 1, m_dtStartDate = DateTime.Now
            }, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, s_objPatient) > 0);
            m_lstOrderID.Add(strOrderID);
            clsBIHOrder objRepaired = new clsBIHOrder { m_strOrderID = "T-REPAIRED", m_intExecuteType = 2, m_intIsRepare = 3 };
            using (ListView lsvToolTip = new ListView())
            {
                new clsBIHOrderInputDomain(null).m_DisPlayToolTipListView(new[] { objRepaired, s_objOrder(strOrderID) }, lsvToolTip);
                Assert.Equal(3, lsvToolTip.Items.Count);
                Assert.Equal("7.00", lsvToolTip.Items[2].SubItems[6].Text);
            }
        }

        [Fact]
        public void AnOrderReadiedByTheScreenIsForThePatientWithoutAParentOrder()
        {
            // Discharge, transfer and order-reforming orders of 医嘱录入 are readied by SetTheCurrentOrder before they are saved: the order
            // to save is the open patient's and stands on its own, it is no sub-order of an order whose ID is the patient ID.
            frmBIHOrderInput frmInput = new frmBIHOrderInput();
            Func<string, FieldInfo> objFieldInfo = p_strName => typeof(frmBIHOrderInput).GetField(p_strName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            objFieldInfo("m_objCurrentDoctor").SetValue(frmInput, Activator.CreateInstance(objFieldInfo("m_objCurrentDoctor").FieldType));
            try
            {
                ((ctlBIHPatientInfo)objFieldInfo("m_ctlPatient").GetValue(frmInput)).m_objPatient = s_objPatient;
                clsBIHOrder objOrder = new clsBIHOrder { m_strName = "T-医嘱重整", m_intExecuteType = 1, m_intTYPE_INT = 6, m_strCREATEAREA_ID = "0000102" };
                frmInput.SetTheCurrentOrder(objOrder);
                Assert.Equal(c_strPatientID + " ()", objOrder.m_strPatientID + " (" + objOrder.m_strParentID + ")");
            }
            finally
            {
                frmInput.Dispose();
            }
        }

        [Fact]
        public void SpecialMedicineRegistrationShowsItsAllergyReportAndOpinionAsRecorded()
        {
            // 重点药品登记: the allergy report (有 = 1, 无 = 0) and the consult opinion (同意 = 1, 不同意 = 2) each show in their own boxes.
            frmSpecialMedRegister frmSMR = new frmSpecialMedRegister();
            try
            {
                frmSMR.SMRvo = new clsSpecialMedRegister_VO { m_intALLERGIC_CHR = 1, m_intAGREEUSE_CHR = 2 };
                s_objCall(frmSMR, "frmSpecialMedRegister_Load", frmSMR, EventArgs.Empty);
                Func<string, bool> objChecked = p_strName => ((System.Windows.Forms.CheckBox)typeof(frmSpecialMedRegister)
                    .GetField(p_strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frmSMR)).Checked;
                Assert.Equal("有 True, 无 False; 同意 False, 不同意 True",
                    "有 " + objChecked("m_cbxALLERGIC_CHR1") + ", 无 " + objChecked("m_cbxALLERGIC_CHR2")
                    + "; 同意 " + objChecked("m_cbxAGREEUSE_CHR1") + ", 不同意 " + objChecked("m_cbxAGREEUSE_CHR2"));
            }
            finally
            {
                frmSMR.Dispose();
            }
        }
    }
}
