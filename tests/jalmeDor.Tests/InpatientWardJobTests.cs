using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the inpatient ward (227-244): the doctor's orders checked by the nurse, executed, and dispensed by the ward pharmacy,
    /// through their controllers and domain classes and the middle tier as the program joins them.
    /// </summary>
    [Collection("GlobalLogin")]
    public class InpatientWardJobTests : IDisposable
    {
        private const string c_strRegisterID = "000000000101";
        private const string c_strArea = "0000102";
        private const string c_strPharmacyDept = "0000103";
        private static readonly List<string> s_lstOrderID = new List<string>();
        private readonly DataRow m_drBatch = s_drBatch();

        private static DataRow s_drBatch()
        {
            DataTable dt;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select ipavailablegross_num, opavailablegross_num from t_ds_storage_detail where seriesid_int = 101", out dt);
            return dt.Rows[0];
        }

        /// <summary>Gives back what the test's orders booked: their pharmacy lines go and batch 101's available stock is what it was.</summary>
        public void Dispose()
        {
            foreach (string strOrderID in s_lstOrderID)
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bih_opr_putmeddetail where orderid_chr = ?", strOrderID);
            }
            s_lstOrderID.Clear();
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_ds_storage_detail set ipavailablegross_num = ?, opavailablegross_num = ? where seriesid_int = 101",
                m_drBatch["ipavailablegross_num"], m_drBatch["opavailablegross_num"]);
        }

        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        private static object s_objCall(object p_objTarget, string p_strMethod, params object[] p_objArgs)
        {
            return p_objTarget.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Single(m => m.Name == p_strMethod && m.GetParameters().Length == p_objArgs.Length).Invoke(p_objTarget, p_objArgs);
        }

        /// <summary>The seeded patient's new amoxicillin order (temporary unless told, 3 粒, from the ward pharmacy, started a minute ago), submitted by the doctor.</summary>
        private static string s_strSubmittedOrder(int p_intExecuteType = 2)
        {
            string strOrderID = s_strNewOrder(p_intExecuteType);
            s_mthPost(strOrderID);
            return strOrderID;
        }

        /// <summary>The doctor's 提交 (228 frmBIHOrderCommit) through its domain class.</summary>
        private static void s_mthPost(string p_strOrderID)
        {
            object objDcl = Activator.CreateInstance(typeof(jalmeDor.Ipd.Doctor.Gui.frmBIHOrderCommit).Assembly.GetType("jalmeDor.Ipd.Doctor.Gui.clsDcl_OrderCommit"), true);
            Assert.True((long)s_objCall(objDcl, "m_lngPostOrder", new[] { p_strOrderID }, "0000001", "管理员") > 0);
        }

        /// <summary>The seeded patient's temporary amoxicillin order, submitted, checked by the nurse and executed by the ward.</summary>
        private static string s_strExecutedOrder()
        {
            string strOrderID = s_strSubmittedOrder();
            s_objCall(new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm(), "m_lngUpdateBihOrderConfirmer", new ArrayList { strOrderID }, "0000001", "管理员");
            using (jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder frmExecute = new jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder())
            {
                s_objCall(frmExecute.objController, "AutoUpdateBihOrderConfirmer");
            }
            return strOrderID;
        }

        private static readonly jalmeDor.Ipd.ValueObject.clsBIHPatientInfo s_objPatient = new jalmeDor.Ipd.ValueObject.clsBIHPatientInfo
        { m_strRegisterID = c_strRegisterID, m_strPatientID = "0000000101", m_strAreaID = c_strArea, m_strBedID = "0000101" };

        /// <summary>The seeded patient's new (unsubmitted) amoxicillin order.</summary>
        private static string s_strNewOrder(int p_intExecuteType)
        {
            jalmeDor.Ipd.ValueObject.clsBIHPatientInfo objPatient = s_objPatient;
            string strOrderID;
            Assert.True(new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder().m_lngDclAddNewOrder(out strOrderID, new jalmeDor.Ipd.ValueObject.clsBIHOrder
            {
                m_strOrderDicID = "0000101", m_strOrderDicCateID = "0000001", m_strName = "阿莫西林胶囊", m_intExecuteType = p_intExecuteType, m_strCreatorID = "0000001",
                m_strCreator = "管理员", m_strExecDeptID = c_strPharmacyDept, m_strCREATEAREA_ID = c_strArea, m_dmlGet = 3, m_strGetunit = "粒",
                m_dmlDosage = 0.75m, m_strDosageUnit = "g", m_strExecFreqID = "0002", m_intFreqTime = 3, m_strDosetypeID = "0001", m_intIFPARENTID_INT = 1,
                m_dtStartDate = DateTime.Now.AddMinutes(-1)
            }, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objPatient) > 0);
            s_lstOrderID.Add(strOrderID);
            return strOrderID;
        }

        private static List<jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder> s_lstWaitingForCheck(jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm p_objDcl, int p_intState = jalmeDor.Ipd.Nurse.Gui.clsCtl_OrderNurseConfirm.c_intCommitted)
        {
            List<jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder> lstOrder;
            Dictionary<string, List<string>> dicRegOrder;
            Dictionary<string, List<jalmeDor.Ipd.ValueObject.clsChargeForDisplay>> dicCharge;
            p_objDcl.m_lngGetOrderAndChargeByArea(c_strArea, p_intState, 0, out lstOrder, out dicRegOrder, out dicCharge, null);
            return lstOrder ?? new List<jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder>();
        }

        /// <summary>Today's lines of the order that the ward pharmacy lists (239).</summary>
        private static DataRow[] s_arrPharmacyLines(string p_strOrderID)
        {
            DataTable dtLines;
            new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage().m_lngGetUnputmedDetailByNurserUnit(c_strArea, c_strPharmacyDept, "", DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1), "1", out dtLines);
            return dtLines.Rows.Cast<DataRow>().Where(r => r["orderid_chr"].ToString() == p_strOrderID).ToArray();
        }

        [Fact]
        public void CheckedOrderIsExecutedIntoAPendingLineOfTheWardPharmacy()
        {
            // A submitted order waits for the ward nurse's check; once checked, the ward's order execution charges it and leaves its
            // medicine as an undispensed line of the ward pharmacy (239, 240's statistics), which it does not do twice in one day.
            s_mthLoginAsAdmin();
            string strOrderID = s_strSubmittedOrder();
            jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm objDcl = new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm();
            Assert.Contains(strOrderID, s_lstWaitingForCheck(objDcl).Select(o => o.m_strOrderID));
            Assert.True((long)s_objCall(objDcl, "m_lngUpdateBihOrderConfirmer", new ArrayList { strOrderID }, "0000001", "管理员") > 0);
            Assert.DoesNotContain(strOrderID, s_lstWaitingForCheck(objDcl).Select(o => o.m_strOrderID));

            Func<DataRow[]> objPharmacyLines = () => s_arrPharmacyLines(strOrderID);
            Assert.Empty(objPharmacyLines());
            Func<decimal> objUndispensedAmount = () =>
            {
                DataTable dtSum;
                new jalmeDor.Ipd.Pharmacy.Rpt.Gui.clsDcl_TalleRioedStoreReport().GetPutMedDetailByDate(0, DateTime.Today.ToString(), DateTime.Today.AddDays(1).ToString(), 0, c_strPharmacyDept, "1", c_strArea, out dtSum);
                return dtSum.Rows.Cast<DataRow>().Where(r => r["medicinename_vchr"].ToString() == "阿莫西林胶囊").Sum(r => Convert.ToDecimal(r["amount"]));
            };
            decimal decBefore = objUndispensedAmount();
            using (jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder frmExecute = new jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder())
            {
                Assert.Equal(1, (int)s_objCall(frmExecute.objController, "AutoUpdateBihOrderConfirmer"));
                Assert.Equal(1, (int)s_objCall(frmExecute.objController, "AutoUpdateBihOrderConfirmer", c_strArea));
            }
            DataRow objLine = Assert.Single(objPharmacyLines());
            Assert.Equal(0, Convert.ToInt32(objLine["isput_int"]));
            Assert.Equal(3m, Convert.ToDecimal(objLine["get_dec"]));
            Assert.Equal("阿莫西林胶囊", objLine["medicinename_vchr"].ToString());
            // 科室摆药统计 (240) counts it among the ward's undispensed amoxicillin.
            Assert.Equal(decBefore + 3m, objUndispensedAmount());
        }

        [Fact]
        public void ManualExecutionChargesAndBooksTheCheckedOrderUnderThePatientNotUnderAParentOrder()
        {
            // 医嘱执行 (233 frmOrderExecute, clsCtl_MaterialConfirm): the checked order's execution record carries its charge line and its pharmacy
            // line under the patient's id, by which 住院药房摆药 finds the patient (his birth date) and the settlement his charges.
            s_mthLoginAsAdmin();
            string strOrderID = s_strSubmittedOrder();
            try
            {
                s_objCall(new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm(), "m_lngUpdateBihOrderConfirmer", new ArrayList { strOrderID }, "0000001", "管理员");
                using (jalmeDor.Ipd.Nurse.Gui.frmOrderExecute frmExecute = new jalmeDor.Ipd.Nurse.Gui.frmOrderExecute())
                using (jalmeDor.Ipd.Nurse.Gui.frmExecuteOrdersProgress frmProgress = new jalmeDor.Ipd.Nurse.Gui.frmExecuteOrdersProgress())
                {
                    s_objCall(frmExecute, "frmOrderExecute_Load", null, EventArgs.Empty);
                    jalmeDor.Ipd.Nurse.Gui.clsCtl_MaterialConfirm objCtl = (jalmeDor.Ipd.Nurse.Gui.clsCtl_MaterialConfirm)frmExecute.objController;
                    List<jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder> lstOrder = (List<jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder>)typeof(jalmeDor.Ipd.Nurse.Gui.clsCtl_MaterialConfirm)
                        .GetField("m_glsOrder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objCtl);
                    objCtl.m_glstExecOrderList = lstOrder.Where(o => o.m_strOrderID == strOrderID).ToList();
                    Assert.Single(objCtl.m_glstExecOrderList);
                    typeof(jalmeDor.Ipd.Nurse.Gui.clsCtl_MaterialConfirm).GetField("objFrmExecuteOrdersProgress", BindingFlags.Instance | BindingFlags.NonPublic)
                        .SetValue(objCtl, frmProgress);
                    object[] objArgs = { null };
                    s_objCall(objCtl, "GetTheSelectExecOrderArrItem", objArgs);
                    jalmeDor.Ipd.ValueObject.clsExecOrderVO objExec = Assert.Single((List<jalmeDor.Ipd.ValueObject.clsExecOrderVO>)objArgs[0]);
                    Assert.Equal(s_objPatient.m_strPatientID, Assert.Single(objExec.m_arrPatientChareVO).PatientID);
                    Assert.Equal(s_objPatient.m_strPatientID, Assert.Single(objExec.m_arrPutmeddetail_VO).m_strPAIENTID_CHR);
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderchargedept where orderid_chr = ?", strOrderID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where orderid_chr = ?", strOrderID);
            }
        }

        [Fact]
        public void ExecutedOrderAndItsSubOrderLeaveTheExecutionListTogether()
        {
            // 医嘱执行's 执行勾选 of an order and its sub-order (one 方号): both rows leave the list. Removing the current row selects the
            // next one, whose prescription's rows the list selects again, the row being removed among them.
            s_mthLoginAsAdmin();
            string strParentID = s_strNewOrder(2), strSubID = s_strNewOrder(2);
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set recipeno_int = (select recipeno_int from t_opr_bih_order where orderid_chr = ?) where orderid_chr = ?", strParentID, strSubID);
                s_mthPost(strParentID);
                s_mthPost(strSubID);
                s_objCall(new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm(), "m_lngUpdateBihOrderConfirmer", new ArrayList { strParentID, strSubID }, "0000001", "管理员");
                using (jalmeDor.Ipd.Nurse.Gui.frmOrderExecute frmExecute = new jalmeDor.Ipd.Nurse.Gui.frmOrderExecute())
                {
                    s_objCall(frmExecute, "frmOrderExecute_Load", null, EventArgs.Empty);
                    System.Windows.Forms.DataGridView dtvOrder = (System.Windows.Forms.DataGridView)frmExecute.GetType().GetField("m_dtvOrderList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frmExecute);
                    Func<System.Windows.Forms.DataGridViewRow, bool> blnOurs = r => new[] { strParentID, strSubID }.Contains(((jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder)r.Tag).m_strOrderID);
                    dtvOrder.CurrentCell = dtvOrder.Rows.Cast<System.Windows.Forms.DataGridViewRow>().First(blnOurs).Cells["dtv_Name"];
                    s_objCall(frmExecute.objController, "DelTheOrderFromDTView", new List<string> { strParentID, strSubID });
                    Assert.DoesNotContain(dtvOrder.Rows.Cast<System.Windows.Forms.DataGridViewRow>(), r => blnOurs(r));
                }
            }
            finally
            {
                foreach (string strOrderID in new[] { strParentID, strSubID })
                {
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderchargedept where orderid_chr = ?", strOrderID);
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where orderid_chr = ?", strOrderID);
                }
            }
        }

        [Fact]
        public void ExecutedOrderIsReadBackOnTheWardsExecutionBillButNotAsSubmitted()
        {
            // 病区总执行单 (234) lists today's executions of the ward with their order; 新开医嘱一览表 lists the ward's new orders by state;
            // 确认记账单 (235) lists the execution's charge as confirmed, not as unconfirmed.
            s_mthLoginAsAdmin();
            string strOrderID = s_strSubmittedOrder();
            jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm objConfirm = new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm();
            s_objCall(objConfirm, "m_lngUpdateBihOrderConfirmer", new ArrayList { strOrderID }, "0000001", "管理员");
            using (jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder frmExecute = new jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder())
            {
                s_objCall(frmExecute.objController, "AutoUpdateBihOrderConfirmer");
            }
            jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih objRecord = new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih();
            object[] objArgs = { c_strArea, "", DateTime.Today, DateTime.Today.AddDays(1), 0, 0, 1, 0, null };
            Assert.True((long)s_objCall(objRecord, "m_lngGetBihExec_Bill", objArgs) > 0);
            DataRow objExecution = Assert.Single(((DataTable)objArgs[8]).Rows.Cast<DataRow>().Where(r => r["orderid_chr"].ToString() == strOrderID));
            Assert.Equal("张三", objExecution["lastname_vchr"].ToString());
            Func<int, bool> objListedInState = intState =>
            {
                object[] objNewArgs = { c_strArea, "", DateTime.Today, DateTime.Today.AddDays(1), 0, 0, intState, null };
                s_objCall(objRecord, "GetNewOrderList", objNewArgs);
                return ((DataTable)objNewArgs[7]).Rows.Cast<DataRow>().Any(r => r["orderid_chr"].ToString() == strOrderID);
            };
            Assert.True(objListedInState(2));
            Assert.False(objListedInState(1));
            jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih objReport = new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih();
            Func<int, bool> objCharged = intConfirm =>
            {
                object[] objChargeArgs = { c_strArea, "", DateTime.Today, DateTime.Today.AddDays(1), 0, -1, intConfirm, null };
                s_objCall(objReport, "m_lngGetBihCharge_zj", objChargeArgs);
                return ((DataTable)objChargeArgs[7]).Rows.Cast<DataRow>().Any(r => r["orderid_chr"].ToString() == strOrderID && Convert.ToDecimal(r["totalmoney_dec"]) == 1.5m);
            };
            Assert.True(objCharged(1));
            Assert.False(objCharged(0));
        }

        [Fact]
        public void OrderEntrustPhraseIsListedUntilDeleted()
        {
            // 医嘱嘱托字典维护 (227) keeps the doctors' entrust phrases: a saved phrase is listed with its codes, a deleted one is not.
            s_mthLoginAsAdmin();
            string strPhrase = "P.C. " + DateTime.Now.Ticks;
            jalmeDor.Ipd.Doctor.Dict.Gui.clsDclOrderDesc objDcl = new jalmeDor.Ipd.Doctor.Dict.Gui.clsDclOrderDesc();
            Assert.True(objDcl.InsertOrderdesc(new jalmeDor.Ipd.ValueObject.clsOrderdescVO { strDesc = strPhrase, strUserCode = "PC", strPyCode = "PC", strWbCode = "PC", strEmpID = "0000001" }) > 0);
            Func<jalmeDor.Ipd.ValueObject.clsOrderdescVO> objListed = () =>
            {
                jalmeDor.Ipd.ValueObject.clsOrderdescVO[] objArr;
                objDcl.GetAllOrderdesc(out objArr);
                return objArr.SingleOrDefault(o => o.strDesc == strPhrase);
            };
            Assert.Equal("PC", objListed().strUserCode);
            Assert.True(objDcl.DeleteDesc("0000001", objListed().strDescID) > 0);
            Assert.Null(objListed());
        }

        [Fact]
        public void ExecutionTimeSetForAFrequencyAndUsageIsWhatOrderEntryFillsIn()
        {
            // 执行时间设置 (232) keeps the execution times of a frequency with a usage; 医嘱录入 (228) fills them into a new order.
            s_mthLoginAsAdmin();
            string strTimes = DateTime.Now.Second % 2 == 0 ? "08:00;12:00;18:00" : "07:30;11:30;17:30";
            Assert.True(new jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_ExeTimeSetting().m_lngSaveExeTimeSetting(new[] {
                new jalmeDor.Ipd.ValueObject.clsExeTimeSetting_VO { m_strFreqID = "0002", m_strUsageID = "0001", m_strExeTime = strTimes } }) > 0);
            string strFilled;
            new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder().m_lngGetExeTimeSetting("0002", "0001", out strFilled);
            Assert.Equal(strTimes, strFilled);
        }

        [Fact]
        public void LongStayReportListsTheSeededPatientAsInHospitalNotAsDischarged()
        {
            // 超过指定天数特殊病人统计 (229) lists the patients admitted in the chosen range, in hospital or discharged.
            s_mthLoginAsAdmin();
            object objDcl = Activator.CreateInstance(typeof(global::Ipd.Doctor.Rpt.Gui.frmRYSJTS).Assembly.GetType("Ipd.Doctor.Rpt.Gui.clsDcl_RYSJTS"), true);
            Func<int, bool> objListed = intState =>
            {
                object[] objArgs = { new DateTime(2019, 12, 1).ToString(), new DateTime(2020, 2, 1).ToString(), intState, null };
                s_objCall(objDcl, "GetDT", objArgs);
                return ((DataTable)objArgs[3]).Rows.Cast<DataRow>().Any(r => r["inpatientid_chr"].ToString() == "2020000101");
            };
            Assert.True(objListed(1));
            Assert.False(objListed(0));
        }

        [Fact]
        public void OrderSheetsArePrintedForTheWardsPatientsDischargedInThePeriod()
        {
            // 医嘱批量打印 (233) lists the ward's patients discharged in the chosen period, with their orders for the order sheets.
            s_mthLoginAsAdmin();
            string strRegisterID = "R" + DateTime.Now.Ticks.ToString().Substring(8);
            try
            {
                foreach (string strSql in new[] {
                    "insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, areaid_chr) values (?, '0000001', '0000000101', ?, sysdate - 3, 1, 3, '0000102')",
                    "insert into t_opr_bih_leave (registerid_chr, hjalririaid_chr, outhjalriria_dat, status_int, pstatus_int) values (?, '0000001', sysdate, 1, ?)" })
                {
                    Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, strRegisterID, strSql.Contains("leave") ? (object)0 : strRegisterID) > 0);
                }
                object objDcl = Activator.CreateInstance(typeof(jalmeDor.Ipd.Nurse.Gui.frmOrdersPrint).Assembly.GetType("jalmeDor.Ipd.Nurse.Gui.clsDcl_OrdersPrint"), true);
                Func<DateTime, bool> objListedFrom = dtmStart =>
                {
                    object[] objArgs = { c_strArea, dtmStart, DateTime.Today.AddDays(1), null };
                    s_objCall(objDcl, "m_lngFindPatientListPrint", objArgs);
                    return ((DataTable)objArgs[3]).Rows.Cast<DataRow>().Any(r => r["registerid_chr"].ToString() == strRegisterID);
                };
                Assert.True(objListedFrom(DateTime.Today));
                Assert.False(objListedFrom(DateTime.Today.AddDays(1)));
            }
            finally
            {
                // the stay's id is not a number, which the reports that compare register ids as numbers would trip on
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where registerid_chr = ?", strRegisterID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strRegisterID);
            }
        }

        [Fact]
        public void OrderColourSetByTheNurseIsWhatTheOrderBoardReads()
        {
            // 医嘱颜色设置 (232) keeps a colour per order type and state; the order entry (228) reads it for its board.
            s_mthLoginAsAdmin();
            int intRed = DateTime.Now.Second * 4;
            Assert.True(new jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_OrderColorConfig().m_lngConfigOrderColor(
                new jalmeDor.Ipd.ValueObject.clsOrderColorSetVO { m_intType = 1, m_intStatus = 5, m_intR = intRed, m_intG = 20, m_intB = 30 }) > 0);
            jalmeDor.Ipd.ValueObject.clsOrderColorSetVO[] objArr;
            new jalmeDor.Ipd.Doctor.Gui.clsDcl_OrderColorConfig().m_lngGetOrderColorConfig(out objArr);
            Assert.Equal(intRed, Assert.Single(objArr, o => o.m_intType == 1 && o.m_intStatus == 5).m_intR);
        }

        [Fact]
        public void LongOrderStoppedByTheDoctorAndConfirmedIsNoLongerExecuted()
        {
            // The doctor stops a checked long order (228 停止) and the nurse confirms the stop (233 医嘱核对, 待审核停止); the ward's
            // execution passes it over and the pharmacy gets no line for it.
            s_mthLoginAsAdmin();
            string strOrderID = s_strSubmittedOrder(1);
            jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm objDcl = new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm();
            s_objCall(objDcl, "m_lngUpdateBihOrderConfirmer", new ArrayList { strOrderID }, "0000001", "管理员");
            Assert.True(new jalmeDor.Ipd.Doctor.Gui.clsBIHOrderInputDomain(null).m_lngStopOrderByDefTime(new[] { strOrderID }, "0000001", "管理员", null, DateTime.Now) > 0);
            Assert.Contains(strOrderID, s_lstWaitingForCheck(objDcl, jalmeDor.Ipd.Nurse.Gui.clsCtl_OrderNurseConfirm.c_intStopped).Select(o => o.m_strOrderID));
            Assert.True((long)s_objCall(objDcl, "m_lngStopBihOrderConfirmer", new ArrayList { strOrderID }, "0000001", "管理员",
                new List<jalmeDor.Ipd.ValueObject.clsBihRefCharge_VO>(), new List<jalmeDor.Ipd.ValueObject.clsOrgPChargeAmount>(), new List<string>()) > 0);
            Assert.DoesNotContain(strOrderID, s_lstWaitingForCheck(objDcl, jalmeDor.Ipd.Nurse.Gui.clsCtl_OrderNurseConfirm.c_intStopped).Select(o => o.m_strOrderID));
            using (jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder frmExecute = new jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder())
            {
                s_objCall(frmExecute.objController, "AutoUpdateBihOrderConfirmer");
            }
            Assert.Empty(s_arrPharmacyLines(strOrderID));
            // 病区停止医嘱一览表 (234) lists it among the ward's orders stopped today.
            object[] objStopArgs = { c_strArea, "", DateTime.Today, DateTime.Today.AddDays(1), 0, -1, null };
            Assert.True((long)s_objCall(new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih(), "GetStopOrderList", objStopArgs) > 0);
            Assert.Contains(strOrderID, ((DataTable)objStopArgs[6]).Rows.Cast<DataRow>().Select(r => r["orderid_chr"].ToString()));
        }

        [Fact]
        public void ExecutedOrderVoidedByTheDoctorLeavesThePharmacyAndIsListedAsVoided()
        {
            // The doctor voids an executed temporary order (228 作废): its undispensed line leaves the ward pharmacy, its charge shows
            // as 已作废 on 确认记账单 (235), and 病区作废医嘱一览表 (234) lists it with who voided it; the pharmacy batch it booked is available again.
            s_mthLoginAsAdmin();
            Func<decimal> objAvailable = () =>
            {
                DataTable dt;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select ipavailablegross_num from t_ds_storage_detail where seriesid_int = 101", out dt);
                return Convert.ToDecimal(dt.Rows[0][0]);
            };
            decimal decAvailable = objAvailable();
            string strOrderID = s_strExecutedOrder();
            Assert.Single(s_arrPharmacyLines(strOrderID));
            Assert.True(new jalmeDor.Ipd.Doctor.Gui.clsDcl_CommitOrder().m_lngDclBlankOutOrder(new[] { strOrderID }, "0000001", "管理员", null,
                new List<string>(), new List<string>(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) > 0);
            Assert.Empty(s_arrPharmacyLines(strOrderID));
            Assert.Equal(decAvailable, objAvailable());
            Func<int, bool> objCharged = intConfirm =>
            {
                object[] objChargeArgs = { c_strArea, "", DateTime.Today, DateTime.Today.AddDays(1), 0, -1, intConfirm, null };
                s_objCall(new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih(), "m_lngGetBihCharge_zj", objChargeArgs);
                return ((DataTable)objChargeArgs[7]).Rows.Cast<DataRow>().Any(r => r["orderid_chr"].ToString() == strOrderID);
            };
            Assert.True(objCharged(2));
            Assert.False(objCharged(1));
            object[] objVoidArgs = { c_strArea, "", DateTime.Today, DateTime.Today.AddDays(1), 0, -1, null };
            Assert.True((long)s_objCall(new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih(), "m_lngGetVoidOrderList", objVoidArgs) > 0);
            DataRow objVoided = Assert.Single(((DataTable)objVoidArgs[6]).Rows.Cast<DataRow>().Where(r => r["orderid_chr"].ToString() == strOrderID));
            Assert.Equal("管理员", objVoided["deletername_vchr"].ToString());
            Assert.Equal("2", objVoided["executetype_int"].ToString());
        }

        [Fact]
        public void CriticalConditionOrderIsWhatTheMedicalAffairsQueryListsAsCritical()
        {
            // The doctor orders 病危 for the seeded patient; 医务科医嘱查询 (235) lists it among today's 危重 orders with the patient, not
            // among the 手术 orders.
            s_mthLoginAsAdmin();
            string strOrderID;
            Assert.True(new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder().m_lngDclAddNewOrder(out strOrderID, new jalmeDor.Ipd.ValueObject.clsBIHOrder
            {
                m_strOrderDicID = "0000102", m_strOrderDicCateID = "0000003", m_strName = "病危", m_intExecuteType = 1, m_strCreatorID = "0000001",
                m_strCreator = "管理员", m_strExecDeptID = c_strArea, m_strCREATEAREA_ID = c_strArea, m_intIFPARENTID_INT = 1, m_dtStartDate = DateTime.Now
            }, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                new jalmeDor.Ipd.ValueObject.clsBIHPatientInfo { m_strRegisterID = c_strRegisterID, m_strPatientID = "0000000101", m_strAreaID = c_strArea, m_strBedID = "0000101" }) > 0);
            jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report objReport = new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report();
            Func<string, DataRow[]> objListed = strKind =>
            {
                DataTable dtOrders;
                objReport.m_lngOrderSelectPatientWithCreatDate(DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00", DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59", strKind, out dtOrders);
                return dtOrders.Rows.Cast<DataRow>().Where(r => r["orderid_chr"].ToString() == strOrderID).ToArray();
            };
            Assert.Equal("张三", Assert.Single(objListed("危重"))["lastname_vchr"].ToString());
            Assert.Empty(objListed("手术"));
        }

        [Fact]
        public void SpecialOrderCategoriesSavedOnceAreWhatTheWardReads()
        {
            // 基础数据初始化 (227) adds the hospital's special order categories once, then changes them; the ward's screens read them back
            // (233 through 217). Run under a hospital of its own, so the seeded hospital's categories stay as they are.
            s_mthLoginAsAdmin();
            string strSeeded = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR = "H" + DateTime.Now.Ticks.ToString().Substring(9);
            try
            {
                jalmeDor.Ipd.Doctor.Dict.Gui.clsDcl_MainTenace objDcl = new jalmeDor.Ipd.Doctor.Dict.Gui.clsDcl_MainTenace();
                Func<int> objExist = () => { int intExist; objDcl.m_lngCheckExist(out intExist); return intExist; };
                Assert.True(objExist() < 0);
                Assert.True(objDcl.m_lngInsertSPECORDERCATE(new jalmeDor.Ipd.ValueObject.clsSpecordercateVO { m_strORDERCATEID_MEDICINE_CHR = "0000001", m_strMID_MEDICINE_CHR = "0000006" }) > 0);
                Assert.True(objExist() > 0);
                Assert.True(objDcl.m_lngUpdateSPECORDERCATE(new jalmeDor.Ipd.ValueObject.clsSpecordercateVO { m_strORDERCATEID_MEDICINE_CHR = "0000001", m_strMID_MEDICINE_CHR = "0000007" }) > 0);
                object[] objArgs = { null };
                s_objCall(Activator.CreateInstance(typeof(jalmeDor.Ipd.Nurse.Gui.frmOrdersPrint).Assembly.GetType("jalmeDor.Ipd.Nurse.Gui.clsDcl_OrdersPrint"), true), "m_lngAddGetSPECORDERCATE", objArgs);
                Assert.Equal("0000007", ((jalmeDor.Base.ValueObject.clsSPECORDERCATE)objArgs[0]).m_strMID_MEDICINE_CHR);
            }
            finally
            {
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR = strSeeded;
            }
        }

        [Fact]
        public void DailyReportDepartmentIsKeptInTheTreeUntilDeleted()
        {
            // 动态日报科室管理 (232) keeps the daily report's department tree: an added department is listed, renamed, then deleted.
            s_mthLoginAsAdmin();
            object objDcl = Activator.CreateInstance(typeof(jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_ExeTimeSetting).Assembly.GetType("jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_BIHDeptManage"), true);
            string strName = "Ward " + DateTime.Now.Ticks;
            Func<string, jalmeDor.Ipd.ValueObject.clsConfigDeptInfo> objNode = strNodeName =>
            {
                object[] objArgs = { null };
                s_objCall(objDcl, "m_lngGetConfigDeptTree", objArgs);
                return ((jalmeDor.Ipd.ValueObject.clsConfigDeptInfo[])objArgs[0] ?? new jalmeDor.Ipd.ValueObject.clsConfigDeptInfo[0]).SingleOrDefault(o => o.m_strDeptName == strNodeName);
            };
            Assert.True((long)s_objCall(objDcl, "m_lngAddConfigDeptInfo", new jalmeDor.Ipd.ValueObject.clsConfigDeptInfo { m_strDeptName = strName, m_intLevel = 1, m_intBedNum = 30 }, 0) > 0);
            jalmeDor.Ipd.ValueObject.clsConfigDeptInfo objAdded = objNode(strName);
            Assert.Equal(30, objAdded.m_intBedNum);
            objAdded.m_strDeptName = strName + " B";
            Assert.True((long)s_objCall(objDcl, "m_lngAddConfigDeptInfo", objAdded, 1) > 0);
            Assert.NotNull(objNode(strName + " B"));
            Assert.True((long)s_objCall(objDcl, "m_lngDelConfigDeptInfo", objAdded.m_strSeq) > 0);
            Assert.Null(objNode(strName + " B"));
        }

        [Fact]
        public void DefaultExecutionPlaceOfAnOrderingDepartmentIsKeptUntilRemoved()
        {
            // 开单科室默认执行地点 (232): 内科's default place for medicine (category 01) is the ward pharmacy until it is removed.
            s_mthLoginAsAdmin();
            object objDcl = Activator.CreateInstance(typeof(jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_ExeTimeSetting).Assembly.GetType("jalmeDor.Ipd.Nurse.Dict.Gui.clsDcl_OcDeptDefault"), true);
            string strDept = "D" + DateTime.Now.Ticks.ToString().Substring(10);
            Func<DataRow[]> objDefaults = () =>
            {
                object[] objArgs = { strDept, "01", null };
                s_objCall(objDcl, "GetDefaultPerformDeptBy", objArgs);
                return ((DataTable)objArgs[2]).Rows.Cast<DataRow>().ToArray();
            };
            object[] objCreate = { "01", c_strPharmacyDept, strDept, null };
            Assert.True((long)s_objCall(objDcl, "CreateOcDeptDefault", objCreate) > 0);
            Assert.Equal(c_strPharmacyDept, Assert.Single(objDefaults())["clacarea_chr"].ToString());
            Assert.True((long)s_objCall(objDcl, "RemoveOcDeptDefault", Convert.ToInt32(objCreate[3])) > 0);
            Assert.Empty(objDefaults());
        }
    
        [Fact]
        public void OrderSetSavedByTheDoctorIsFoundWithItsItemsUntilDeleted()
        {
            // 诊疗项目组套维护 (227): a private order set with an amoxicillin line is found by its name with the line's item and
            // frequency, its name counts as taken for the doctor, and once deleted it is neither found nor taken.
            s_mthLoginAsAdmin();
            object objDcl = Activator.CreateInstance(typeof(jalmeDor.Ipd.Doctor.Dict.Gui.clsDclOrderDesc).Assembly.GetType("jalmeDor.Ipd.Doctor.Dict.Gui.clsDcl_OrderGroupManager"), true);
            string strName = "Set " + DateTime.Now.Ticks;
            jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO objGroup = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO { m_strNAME_CHR = strName, m_intSHARETYPE_INT = 1, m_strCREATORID_CHR = "0000001" };
            Assert.True((long)s_objCall(objDcl, "m_lngSaveOrderGroupDetailNew", objGroup, new[] { new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_detail_VO
                { m_strORDERDICID_CHR = "0000101", m_strOrderdicName = "阿莫西林胶囊", m_strFREQID_CHR = "0002", m_fltDOSAGE_DEC = 0.25f, m_fltGET_DEC = 1, m_intRecipenNo = 1, m_intEXECUTETYPE_INT = 1 } }) > 0);
            Func<object[]> objFind = () =>
            {
                object[] objArgs = { strName, "0000001", c_strArea, 2, null, null };
                s_objCall(objDcl, "m_lngFindGroupAndDetail", objArgs);
                return objArgs;
            };
            Func<bool> objTaken = () =>
            {
                object[] objArgs = { strName, "0000001", null };
                s_objCall(objDcl, "m_lngGetTheOrderGroupName", objArgs);
                return (bool)objArgs[2];
            };
            object[] objFound = objFind();
            jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO objSaved = Assert.Single((jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO[])objFound[4]);
            DataRow drLine = Assert.Single(((DataTable)objFound[5]).Rows.Cast<DataRow>());
            Assert.Equal(objSaved.m_strGROUPID_CHR, drLine["groupid_chr"].ToString());
            Assert.Equal("阿莫西林胶囊", drLine["orderdicname"].ToString());
            Assert.Equal("每日三次", drLine["freqname_chr"].ToString());
            Assert.True(objTaken());
            Assert.True((long)s_objCall(objDcl, "m_lngDeleteOrderGroup", objSaved.m_strGROUPID_CHR) > 0);
            Assert.Empty((jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordergroup_VO[])objFind()[4]);
            Assert.False(objTaken());
        }
        [Fact]
        public void ExecutedOralOrderIsOnTheWardsMedicineSheetButNotOnTheInfusionSheet()
        {
            // The ward's execution sheets (234) list a day's executions whose usage belongs to the sheet's type: the executed oral
            // amoxicillin is on 病区服药单 (type 10, the menu's ShowWithParm) but not on 静脉滴注执行单 (type 11); its pharmacy line is on
            // the ward's dispatch sheet.
            s_mthLoginAsAdmin();
            string strOrderID = s_strExecutedOrder();
            jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih objRecord = new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih();
            Func<string, DataRow[]> objSheet = strType =>
            {
                object[] objArgs = { c_strArea, "", DateTime.Now.ToString(), 0, 1, strType, false, false, false, null };
                Assert.True((long)s_objCall(objRecord, "m_lngGetBihdriopping_Med", objArgs) > 0);
                return ((DataTable)objArgs[9]).Rows.Cast<DataRow>().Where(r => r["orderid_chr"].ToString() == strOrderID).ToArray();
            };
            DataRow drLine = Assert.Single(objSheet("10"));
            Assert.Equal("张三", drLine["lastname_vchr"].ToString());
            Assert.Equal("阿莫西林胶囊", drLine["name_vchr"].ToString());
            Assert.Empty(objSheet("11"));
            // 静脉滴注单 (235 frmReportMaterial, opened with Show: western medicine) lists its pharmacy line of the day.
            object[] objLines = { c_strArea, DateTime.Now.ToString(), 0, 0, null };
            Assert.True((long)s_objCall(new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih(), "GetMaterialByAreaId", objLines) > 0);
            Assert.Contains(strOrderID, ((DataTable)objLines[4]).Rows.Cast<DataRow>().Select(r => r["orderid_chr"].ToString()));
        }

        [Fact]
        public void ExecutedMedicineIsDispensedByTheWardPharmacyFromTheBatchItBooked()
        {
            // The ward's execution books the pharmacy batch's available stock for the pending line; 住院药房摆药 (239) dispenses the line
            // under a new dispensing bill, deducting the booked batch's real stock, lists it on the bill, and refuses to dispense it twice; a return
            // of it is listed as waiting.
            s_mthLoginAsAdmin();
            Func<DataRow> objBatch = () =>
            {
                DataTable dt;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select ipavailablegross_num, iprealgross_int, oprealgross_int from t_ds_storage_detail where seriesid_int = 101", out dt);
                return dt.Rows[0];
            };
            DataRow drBefore = objBatch();
            try
            {
                string strOrderID = s_strExecutedOrder();
                DataRow drLine = Assert.Single(s_arrPharmacyLines(strOrderID));
                Assert.Equal("张三", drLine["lastname_vchr"].ToString());
                Assert.Equal("101", drLine["seriesid_vchr"].ToString());
                Assert.Equal(Convert.ToDecimal(drBefore["ipavailablegross_num"]) - 3m, Convert.ToDecimal(objBatch()["ipavailablegross_num"]));

                jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage();
                string strReqID, strSetting;
                DateTime dtmCreate;
                Assert.True(objDcl.m_lngInsertPutMedReq(c_strArea, "0000001", 1, "0003", out strReqID, out dtmCreate, out strSetting) > 0);
                Func<long> objDispense = () =>
                {
                    jalmeDor.Med.ValueObject.clsPutMedicineGroupVo objGroup = new jalmeDor.Med.ValueObject.clsPutMedicineGroupVo { m_strReqid = strReqID, m_strRegisterid = c_strRegisterID };
                    objGroup.objPutMedicineDetailList.Add(new jalmeDor.Med.ValueObject.clsPutMedicineDetailVo
                    {
                        m_strPutMedDetailid = drLine["putmeddetailid_chr"].ToString(), m_strSeriesid_vchr = drLine["seriesid_vchr"].ToString(),
                        m_strIPRealGross_vchr = drLine["ipavailablegross_vchr"].ToString(), m_dblPackage = 24
                    });
                    Hashtable hstPay = new Hashtable();
                    return objDcl.m_lngDoPutMedicineByDetailid("0000001", "1", "0", "", "2", "0", "", ref objGroup, ref hstPay, 0);
                };
                Assert.True(objDispense() > 0);
                Assert.Equal(Convert.ToDecimal(drBefore["iprealgross_int"]) - 3m, Convert.ToDecimal(objBatch()["iprealgross_int"]));
                DataTable dtBill;
                objDcl.m_lngGetPutedmedDetailByPutMedFreid(c_strPharmacyDept, strReqID, out dtBill);
                Assert.Equal(drLine["putmeddetailid_chr"].ToString(), Assert.Single(dtBill.Rows.Cast<DataRow>())["putmeddetailid_chr"].ToString());
                Assert.True(objDispense() < 0);
                Assert.Equal(Convert.ToDecimal(drBefore["iprealgross_int"]) - 3m, Convert.ToDecimal(objBatch()["iprealgross_int"]));

                // The ward's refund of the dispensed medicine (Ipd.Charge.Svc, another part) leaves a negative line under a return bill; 待退药
                // (退药查询) lists it with its amount and the batch it left from until the return is confirmed.
                string strBillNo = "R" + drLine["putmeddetailid_chr"].ToString();
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bih_opr_putmeddetail (putmeddetailid_chr, hjalririaid_chr, areaid_chr,
 paientid_chr, registerid_chr, orderid_chr, medid_chr, get_dec, unit_vchr, unitprice_mny, medstoreid_chr, bedid_chr, isput_int, status_int,
 dsseriesid_vchr, iprealgross_vchr, originalputmeddetailid_chr, returnmedbillno2, create_dat)
select lpad(to_char(seq_putmeddetail.nextval), 18, '0'), hjalririaid_chr, areaid_chr, paientid_chr, registerid_chr, orderid_chr, medid_chr, -get_dec,
 unit_vchr, unitprice_mny, medstoreid_chr, bedid_chr, 1, 2, dsseriesid_vchr, iprealgross_vchr, putmeddetailid_chr, ?, sysdate
  from t_bih_opr_putmeddetail where putmeddetailid_chr = ?", strBillNo, drLine["putmeddetailid_chr"]);
                Func<bool, DataRow[]> objReturns = blnConfirmed =>
                {
                    DataTable dtReturn;
                    objDcl.m_lngGetReturnMedAndPutedMedInfoByConditions(c_strPharmacyDept, DateTime.Today, DateTime.Today.AddDays(1), blnConfirmed, strBillNo, out dtReturn, false, "", 0);
                    return dtReturn.Rows.Cast<DataRow>().ToArray();
                };
                DataRow drReturn = Assert.Single(objReturns(false));
                Assert.Equal(3m, Convert.ToDecimal(drReturn["returnamount"]));
                Assert.Equal("101", drReturn["dsseriesid_vchr"].ToString());
                Assert.Equal("张三", drReturn["lastname_vchr"].ToString());
                Assert.Empty(objReturns(true));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_ds_storage_detail set ipavailablegross_num = ?, iprealgross_int = ?, oprealgross_int = ? where seriesid_int = 101",
                    drBefore["ipavailablegross_num"], drBefore["iprealgross_int"], drBefore["oprealgross_int"]);
            }
        }

        [Fact]
        public void NewOrderChangedByTheDoctorIsReadBackChangedUntilDeletedButACheckedOrderStays()
        {
            // 医嘱录入's 修改 saves a new order's changed quantity with its charge line, which 费用合计 counts; 删除 removes the new order, not one
            // the nurse checked.
            s_mthLoginAsAdmin();
            jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder objDcl = new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder();
            Func<string, jalmeDor.Ipd.ValueObject.clsBIHOrder[]> objRead = strID =>
            {
                jalmeDor.Ipd.ValueObject.clsBIHOrder[] arrOrder;
                Assert.True(objDcl.m_lngDclGetArrOrderByOrderID(new ArrayList { strID }, out arrOrder) > 0);
                return arrOrder;
            };
            Func<decimal> objNewOrdersMoney = () =>
            {
                decimal decSum;
                Assert.True(objDcl.m_lngDclMoneyCountNewOrder(c_strRegisterID, out decSum) > 0);
                return decSum;
            };
            decimal decBefore = objNewOrdersMoney();
            string strOrderID = s_strNewOrder(2);
            jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder = Assert.Single(objRead(strOrderID));
            objOrder.m_dmlGet = 6;
            Assert.True(objDcl.m_lngModifyOrder(objOrder, new jalmeDor.Ipd.ValueObject.clsBIHOrder[0], s_objPatient) > 0);
            Assert.Equal(6m, Assert.Single(objRead(strOrderID)).m_dmlGet);
            DataTable dtCharge;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select amount_dec from t_opr_bih_orderchargedept where orderid_chr = ?", out dtCharge, strOrderID);
            Assert.Equal(6m, Convert.ToDecimal(Assert.Single(dtCharge.Rows.Cast<DataRow>())["amount_dec"]));
            // 费用合计 sums the patient's new orders: 6 粒 at 0.50.
            Assert.Equal(decBefore + 3m, objNewOrdersMoney());
            // 设置开单医生 (right-click) gives the new order's recipe another creator.
            Assert.True(objDcl.m_lngUpdateOrderCreator(c_strRegisterID, "0000009", "李医生", new List<string> { objOrder.m_intRecipenNo.ToString() }) > 0);
            Assert.Equal("李医生", Assert.Single(objRead(strOrderID)).m_strCreator);
            // 修改领量 (right-click) sets the quantity alone.
            Assert.True(objDcl.m_lngModifiesthenumber(strOrderID, "4") > 0);
            Assert.Equal(4m, Assert.Single(objRead(strOrderID)).m_dmlGet);
            Assert.Equal(decBefore + 2m, objNewOrdersMoney());

            jalmeDor.Ipd.Doctor.Gui.clsDcl_CommitOrder objCommit = new jalmeDor.Ipd.Doctor.Gui.clsDcl_CommitOrder();
            Assert.True(objCommit.m_lngDclDeleteOrder(new[] { strOrderID }) > 0);
            Assert.Empty(objRead(strOrderID));
            Assert.Equal(decBefore, objNewOrdersMoney());

            string strCheckedID = s_strSubmittedOrder();
            s_objCall(new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm(), "m_lngUpdateBihOrderConfirmer", new ArrayList { strCheckedID }, "0000001", "管理员");
            Assert.True(objCommit.m_lngDclDeleteOrder(new[] { strCheckedID }) < 0);
            objOrder = Assert.Single(objRead(strCheckedID));
            objOrder.m_dmlGet = 6;
            Assert.Equal(-10, objDcl.m_lngModifyOrder(objOrder, new jalmeDor.Ipd.ValueObject.clsBIHOrder[0], s_objPatient));
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = -1 where orderid_chr = ?", strCheckedID);
        }

        [Fact]
        public void PreCalculationReadsThePatientInHospitalAndTheBookedBatchAndKeepsTheLinesMessage()
        {
            // 住院药房摆药's 预算费用 (239) reads each patient's state and available deposit and the booked batches' real stock, and keeps the
            // message it gives each pending line (<预交金不足>, <库存不足>, or none), which the pending list then shows.
            s_mthLoginAsAdmin();
            string strOrderID = s_strExecutedOrder();
            DataRow drLine = Assert.Single(s_arrPharmacyLines(strOrderID));
            jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage objDcl = new jalmeDor.Ipd.Pharmacy.Gui.clsDclTalleRioedStoreManage();
            int intState;
            double dblMoney, dblOverDraft;
            Assert.True(objDcl.m_lngGetPatientInfo(c_strRegisterID, "", "0", "", out intState, out dblMoney, out dblOverDraft) > 0);
            Assert.Equal(1, intState);
            Dictionary<string, double> dicGross;
            Assert.True(objDcl.m_lngGetGrossBySeriesIDs(new List<string> { drLine["seriesid_vchr"].ToString() }, out dicGross) > 0);
            Assert.True(dicGross["101"] >= 3);
            string strLineID = drLine["putmeddetailid_chr"].ToString();
            Assert.True(objDcl.m_lngUpdatePutMedDetailMsgByPutMedDetailId(new Dictionary<string, string> { { strLineID, "<预交金不足>" } }) > 0);
            Assert.Equal("<预交金不足>", Assert.Single(s_arrPharmacyLines(strOrderID))["putmedmsg_vchr"].ToString());
        }

        [Fact]
        public void StoppingAllOrdersStopsThePatientsLongOrdersButNotATemporaryOneUntilRecovered()
        {
            // 医嘱录入's 停所有医嘱 stops every submitted, checked or executing long order of the patient; temporary orders stay as they are.
            // 恢复停止 takes a stop the nurse has not confirmed back to the order's state before it (here submitted).
            s_mthLoginAsAdmin();
            string strLongID = s_strSubmittedOrder(1);
            string strTempID = s_strSubmittedOrder();
            try
            {
                jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder objDcl = new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder();
                Assert.True(objDcl.m_lngDclStopAllOrderByRegID(c_strRegisterID, "0000001", "管理员", null) > 0);
                jalmeDor.Ipd.ValueObject.clsBIHOrder[] arrOrder;
                objDcl.m_lngDclGetArrOrderByOrderID(new ArrayList { strLongID, strTempID }, out arrOrder);
                Assert.Equal(3, arrOrder.Single(o => o.m_strOrderID == strLongID).m_intStatus);
                Assert.Equal(1, arrOrder.Single(o => o.m_strOrderID == strTempID).m_intStatus);
                Assert.True(objDcl.m_lngDclStopAllOrderByRegID(c_strRegisterID, "0000001", "管理员", null) < 0);
                Assert.True(objDcl.m_lngDclRecoverStopedOrder(new[] { strLongID }) > 0);
                objDcl.m_lngDclGetArrOrderByOrderID(new ArrayList { strLongID }, out arrOrder);
                Assert.Equal(1, Assert.Single(arrOrder).m_intStatus);
                Assert.Equal("", arrOrder[0].m_strStoperID);
                Assert.True(objDcl.m_lngDclRecoverStopedOrder(new[] { strLongID }) < 0);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = -1 where orderid_chr = ?", strLongID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = -1 where orderid_chr = ?", strTempID);
            }
        }

        [Fact]
        public void ChargeTheDictionaryMarksForConfirmationWaitsOnTheWardsFeeConfirmationSheet()
        {
            // An order item whose charge the order dictionary marks 确认生效 (036, t_aid_bih_orderdic_charge.inureflag_int 1): the ward's
            // execution records its charge as waiting for the nurse's confirmation, so 确认收费单 (235) lists it as unconfirmed, not as confirmed.
            s_mthLoginAsAdmin();
            string strOrderID = null;
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemsrctype_int,
    itemspec_vchr, itemunit_chr, itemipunit_chr, itemprice_mny, ipchargeflg_int, itemipinvtype_chr, deleted_int, ifstop_int)
values ('T40DCI', '0000001', '特级护理', 'T40D', 0, '次', '次', '次', 12, 0, '0001', 0, 0)");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, usercode_chr, pycode_chr,
    ordercateid_chr, itemid_chr, status_int, deleted_int) values ('T40DOD', '0000001', '特级护理', 'T40D', 'TJHL', '0000003', 'T40DCI', 1, 0)");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_aid_bih_orderdic_charge (ocmapid_chr, hjalririaid_chr, orderdicid_chr, itemid_chr, qty_int,
    type_int, inureflag_int, deleted_int) values ('T40DMAP', '0000001', 'T40DOD', 'T40DCI', 1, 1, 1, 0)");
                Assert.True(new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder().m_lngDclAddNewOrder(out strOrderID, new jalmeDor.Ipd.ValueObject.clsBIHOrder
                {
                    m_strOrderDicID = "T40DOD", m_strOrderDicCateID = "0000003", m_strName = "特级护理", m_intExecuteType = 2, m_strCreatorID = "0000001",
                    m_strCreator = "管理员", m_strExecDeptID = c_strArea, m_strCREATEAREA_ID = c_strArea, m_dmlGet = 1, m_strGetunit = "次",
                    m_strExecFreqID = "0001", m_intFreqTime = 1, m_intIFPARENTID_INT = 1, m_dtStartDate = DateTime.Now.AddMinutes(-1)
                }, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, s_objPatient) > 0);
                s_mthPost(strOrderID);
                s_objCall(new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm(), "m_lngUpdateBihOrderConfirmer", new ArrayList { strOrderID }, "0000001", "管理员");
                using (jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder frmExecute = new jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder())
                {
                    s_objCall(frmExecute.objController, "AutoUpdateBihOrderConfirmer");
                }
                jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih objReport = new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih();
                Func<int, DataRow[]> objListed = intConfirm =>
                {
                    object[] objArgs = { c_strArea, "", DateTime.Today, DateTime.Today.AddDays(1), 0, -1, intConfirm, null };
                    s_objCall(objReport, "m_lngGetBihCharge_sf", objArgs);
                    return ((DataTable)objArgs[7]).Rows.Cast<DataRow>().Where(r => r["orderid_chr"].ToString() == strOrderID).ToArray();
                };
                DataRow objCharge = Assert.Single(objListed(0));
                Assert.Equal("特级护理", objCharge["chargeitemname_chr"].ToString());
                Assert.Equal(12m, Convert.ToDecimal(objCharge["totalmoney_dec"]));
                // 床位 narrows the sheet by the column its report filters on.
                Assert.Equal(c_strRegisterID, objCharge["t_opr_bih_patientcharge_registerid_chr"].ToString());
                Assert.Empty(objListed(1));
            }
            finally
            {
                foreach (string strSql in new[] { "delete from t_aid_bih_orderdic_charge where ocmapid_chr = 'T40DMAP'", "delete from t_bse_bih_orderdic where orderdicid_chr = 'T40DOD'",
                    "delete from t_bse_chargeitem where itemid_chr = 'T40DCI'" })
                {
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql);
                }
                if (strOrderID != null)
                {
                    foreach (string strTable in new[] { "t_opr_bih_patientcharge", "t_opr_bih_orderexecute", "t_opr_bih_orderchargedept", "t_opr_bih_order" })
                    {
                        jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where orderid_chr = ?", strOrderID);
                    }
                }
            }
        }

        [Fact]
        public void WardWorkLogCountsTheDaysAdmissionsTransfersAndDischargesOfTheDepartment()
        {
            // 病区工作日志 (235): for 内科 and today, the patient admitted today, the one transferred to 心内科 and the one discharged are listed,
            // today's census keeps the admitted one (and the insured among them) but not the discharged one, and yesterday's is worked back.
            s_mthLoginAsAdmin();
            string[] arrCleanup = { "delete from t_opr_bih_register where registerid_chr like 'T40D%'", "delete from t_opr_bih_transfer where transferid_chr like 'T40D%'",
                "delete from t_opr_bih_leave where leaveid_chr like 'T40D%'" };
            try
            {
                string strRegister = @"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, deptid_chr, areaid_chr, status_int, pstatus_int,
    inpatient_dat, paytypeid_chr) values (?, '0000001', '0000000101', ?, '0000101', '0000102', 1, 0, ?, ?)";
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strRegister, "T40D1", "T40DIN", DateTime.Now, "0391");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strRegister, "T40D2", "T40DMOVE", DateTime.Today.AddDays(-3), "0001");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strRegister, "T40D3", "T40DOUT", DateTime.Today.AddDays(-3), "0001");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_transfer (transferid_chr, hjalririaid_chr, registerid_chr, type_int, sourcedeptid_chr,
    sourceareaid_chr, targetdeptid_chr, targetareaid_chr, modify_dat) values ('T40D2', '0000001', 'T40D2', 3, '0000101', '0000102', '0000391', '0000392', ?)", DateTime.Now);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_leave (leaveid_chr, registerid_chr, hjalririaid_chr, status_int, pstatus_int, outdeptid_chr,
    outhjalriria_dat, diagnose_vchr) values ('T40D3', 'T40D3', '0000001', 1, 1, '0000101', ?, '肺炎')", DateTime.Now);

                jalmeDor.Ipd.ValueObject.clsTransferRecord_VO objRecord;
                jalmeDor.Ipd.ValueObject.clsBeInhjalriria_VO[] arrIn;
                jalmeDor.Ipd.ValueObject.clsTransfer_VO[] arrTransfer;
                jalmeDor.Ipd.ValueObject.clsOutHjalriria_VO[] arrOut;
                Assert.True(new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih().m_lngGetDeptTransferInformation("0000101", DateTime.Today, new List<string> { "0391" },
                    out objRecord, out arrIn, out arrTransfer, out arrOut) > 0);
                Assert.Equal("张三", Assert.Single(arrIn, v => v.m_strInpatientNO == "T40DIN").m_strPatientName);
                jalmeDor.Ipd.ValueObject.clsTransfer_VO objMoved = Assert.Single(arrTransfer, v => v.m_strInpatientNO == "T40DMOVE");
                Assert.Equal(1, objMoved.m_intFlags);
                Assert.Equal("心内科", objMoved.m_strInDept);
                Assert.Equal("肺炎", Assert.Single(arrOut, v => v.m_strInpatientNO == "T40DOUT").m_strOutDiagnose);
                Assert.Empty(arrIn.Where(v => v.m_strInpatientNO == "T40DOUT"));
                Assert.True(objRecord.m_intYB >= 1);
                Assert.Equal(objRecord.m_intToday - arrIn.Length - arrTransfer.Count(v => v.m_intFlags == 0) + arrTransfer.Count(v => v.m_intFlags == 1) + arrOut.Length,
                    objRecord.m_intYesterday);

                // Tomorrow the discharged patient stays out of the census and the admitted one is still in it.
                jalmeDor.Ipd.ValueObject.clsTransferRecord_VO objTomorrow;
                new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih().m_lngGetDeptTransferInformation("0000101", DateTime.Today.AddDays(1), new List<string>(),
                    out objTomorrow, out arrIn, out arrTransfer, out arrOut);
                Assert.Equal(objRecord.m_intToday, objTomorrow.m_intYesterday);
                Assert.Empty(arrOut);
            }
            finally
            {
                foreach (string strSql in arrCleanup)
                {
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql);
                }
            }
        }

        [Fact]
        public void ExecutionPrintedOnTheWardsSheetIsNoLongerAmongTheNewOnes()
        {
            // 新增医嘱 on the ward's sheets lists what was not printed since: once 病区服药单 (234) is printed, the execution leaves its
            // 新增医嘱 but stays on the day's sheet; once 静脉滴注单 (235) is printed, its pharmacy line leaves that sheet's 新增医嘱 too.
            s_mthLoginAsAdmin();
            string strOrderID = s_strExecutedOrder();
            jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih objRecord = new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih();
            Func<int, DataTable> objSheet = intType =>
            {
                object[] objArgs = { c_strArea, "", DateTime.Now.ToString(), intType, 1, "10", false, false, false, null };
                s_objCall(objRecord, "m_lngGetBihdriopping_Med", objArgs);
                return (DataTable)objArgs[9];
            };
            Func<DataTable, bool> objListed = dt => dt.Rows.Cast<DataRow>().Any(r => r["orderid_chr"].ToString() == strOrderID);
            DataTable dtNew = objSheet(1);
            Assert.True(objListed(dtNew));
            Func<object, DataView, long> objPrinted = (objDcl, dv) => (long)objDcl.GetType().GetMethod("UpdateBihOrderExecPrintDate", BindingFlags.Instance | BindingFlags.NonPublic,
                null, new[] { typeof(DataView) }, null).Invoke(objDcl, new object[] { dv });
            dtNew.DefaultView.RowFilter = "orderid_chr = '" + strOrderID + "'";
            Assert.True(objPrinted(objRecord, dtNew.DefaultView) > 0);
            Assert.False(objListed(objSheet(1)));
            Assert.True(objListed(objSheet(0)));

            jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih objReport = new jalmeDor.Ipd.Nurse.Rpt.Gui.clsDcl_Report_d_bih();
            Func<int, DataTable> objMaterial = intType =>
            {
                object[] objArgs = { c_strArea, DateTime.Now.ToString(), intType, 0, null };
                s_objCall(objReport, "GetMaterialByAreaId", objArgs);
                return (DataTable)objArgs[4];
            };
            string strExecID = objMaterial(0).Rows.Cast<DataRow>().First(r => r["orderid_chr"].ToString() == strOrderID)["orderexecid_chr"].ToString();
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_orderexecute set printdate_dat = null where orderexecid_chr = ?", strExecID);
            DataTable dtMaterial = objMaterial(1);
            Assert.True(objListed(dtMaterial));
            dtMaterial.DefaultView.RowFilter = "orderid_chr = '" + strOrderID + "'";
            Assert.True(objPrinted(objReport, dtMaterial.DefaultView) > 0);
            Assert.False(objListed(objMaterial(1)));
            Assert.True(objListed(objMaterial(0)));
        }

        [Fact]
        public void SubmittedOrderSentBackByTheNurseLeavesTheCheckListAndReturnsToTheDoctor()
        {
            // 医嘱核对 (233) 退回: a submitted order sent back with a reason leaves the ward's check list and is 退回 (7) on the doctor's
            // side; an order that is no longer submitted is not sent back again.
            s_mthLoginAsAdmin();
            string strOrderID = s_strSubmittedOrder();
            jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm objDcl = new jalmeDor.Ipd.Nurse.Gui.clsDcl_OrderNurseConfirm();
            Assert.True((long)s_objCall(objDcl, "m_lngUpdateBihOrderBack", strOrderID, "0000001", "管理员", "dose?") > 0);
            Assert.DoesNotContain(strOrderID, s_lstWaitingForCheck(objDcl).Select(o => o.m_strOrderID));
            jalmeDor.Ipd.ValueObject.clsBIHOrder[] arrOrder;
            new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder().m_lngDclGetArrOrderByOrderID(new ArrayList { strOrderID }, out arrOrder);
            Assert.Equal(7, Assert.Single(arrOrder).m_intStatus);
            Assert.True((long)s_objCall(objDcl, "m_lngUpdateBihOrderBack", strOrderID, "0000001", "管理员", "again") <= 0);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = -1 where orderid_chr = ?", strOrderID);
        }

        [Fact]
        public void OrderWhoseItemWasStoppedIsFlaggedBeforeTheDoctorCopiesIt()
        {
            // 医嘱复制 (228) first reads each order's stop signs (svc/Ipd.Nurse.Svc): an order of a stopped dictionary item reads status 0,
            // the amoxicillin order reads its item in use, a medicine (source 1) with no no-stock limit.
            s_mthLoginAsAdmin();
            string strOrderID = s_strNewOrder(2);
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, ordercateid_chr, itemid_chr, status_int,
    deleted_int) values ('T40DSTOP', '0000001', '停用阿莫西林', '0000001', '0000101', 0, 0)");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, registerid_chr, orderdicid_chr, name_vchr, status_int)
values ('T40DORD', '0000001', ?, 'T40DSTOP', '停用阿莫西林', 0)", c_strRegisterID);
                DataTable dtSign;
                Assert.True(new jalmeDor.Ipd.Doctor.Gui.clsBIHOrderInputDomain(null).m_lngGetOrderStopSign(new[] { strOrderID, "T40DORD" }, out dtSign) > 0);
                DataRow drStopped = dtSign.Rows.Cast<DataRow>().Single(r => r["orderid_chr"].ToString() == "T40DORD");
                Assert.Equal("0", drStopped["status_int"].ToString());
                DataRow drInUse = dtSign.Rows.Cast<DataRow>().Single(r => r["orderid_chr"].ToString() == strOrderID);
                Assert.Equal("1", drInUse["status_int"].ToString());
                Assert.Equal("0", drInUse["ifstop_int"].ToString());
                Assert.Equal("1", drInUse["itemsrctype_int"].ToString());
                Assert.NotEqual("1", drInUse["ipnoqtyflag_int"].ToString());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where orderid_chr = 'T40DORD'");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_bih_orderdic where orderdicid_chr = 'T40DSTOP'");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = -1 where orderid_chr = ?", strOrderID);
            }
        }

        [Fact]
        public void PatientPickedFromTheWardsBedListNarrowsTheSheetToHim()
        {
            // 床位 on the execution sheets (234 frmBedPatientListNursing) lists the ward's beds with their patients; the sheet then keeps
            // only the picked patients' lines (the list hands on register ids).
            s_mthLoginAsAdmin();
            string strOrderID = s_strExecutedOrder();
            jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih objRecord = new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih();
            object[] objBedArgs = { c_strArea, "", null };
            Assert.True((long)s_objCall(objRecord, "m_lngGetBihBedByArea", objBedArgs) > 0);
            jalmeDor.Ipd.ValueObject.clsBIHBed objBed = Assert.Single((jalmeDor.Ipd.ValueObject.clsBIHBed[])objBedArgs[2], b => b.m_objPatient.m_strRegisterID == c_strRegisterID);
            Assert.Equal("01", objBed.m_strBedName);
            Assert.Equal("张三", objBed.m_objPatient.m_strPatientName);
            Func<string, bool> objListed = strPicked =>
            {
                object[] objArgs = { c_strArea, strPicked, DateTime.Now.ToString(), 0, 1, "10", false, false, false, null };
                s_objCall(objRecord, "m_lngGetBihdriopping_Med", objArgs);
                return ((DataTable)objArgs[9]).Rows.Cast<DataRow>().Any(r => r["orderid_chr"].ToString() == strOrderID);
            };
            Assert.True(objListed("'" + objBed.m_objPatient.m_strRegisterID + "'"));
            Assert.False(objListed("'T40DNOBODY'"));
        }

        [Fact]
        public void ConfiguredBagsOfThePeriodAreSummedPerWardByBatch()
        {
            // 配置费汇总查询 (241, row 1610; svc/Ipd.Piws.Svc): the dispensing centre's bags of a period, 已配 only, counted per batch on the
            // ward's line of the summary sheet (汇总单, the screen's default) and the 合计 that the controller adds; a returned bag and a bag of another day are left out.
            s_mthLoginAsAdmin();
            DateTime dtDay = new DateTime(2003, 3, 3);
            string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            object[][] arrBag = { new object[] { "T40K1", 0, 0, dtDay.AddHours(8) }, new object[] { "T40K2", 1, 0, dtDay.AddHours(9) },
                new object[] { "T40K3", 1, 0, dtDay.AddHours(10) }, new object[] { "T40K4", 1, 1, dtDay.AddHours(11) }, new object[] { "T40K5", 2, 0, dtDay.AddDays(1).AddHours(8) } };
            try
            {
                foreach (object[] objBag in arrBag)
                {
                    Assert.True(jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bih_bottlemark (bottlemarkid_chr, registerid_chr, areaid_chr, lotno_int, status_int, create_dat, hjalririaid_chr) values (?, ?, ?, ?, ?, ?, ?)",
                        objBag[0], c_strRegisterID, c_strArea, objBag[1], objBag[2], objBag[3], strHjalririaID) > 0);
                }
                Assembly objGui = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ipd.Piws.Gui.dll"));
                object[] objArgs = { dtDay, dtDay.AddDays(1).AddSeconds(-1), "and a.status_int=0", null };
                s_objCall(Activator.CreateInstance(objGui.GetType("jalmeDor.Ipd.Piws.Gui.clsDcl_ConfigureChargeQuery")), "m_lngGetData", objArgs);
                Assert.Single(((DataTable)objArgs[3]).Rows.Cast<DataRow>()); // the one patient's line, before the controller (which shows a message box when none come)
                using (System.Windows.Forms.Form frmQuery = (System.Windows.Forms.Form)Activator.CreateInstance(objGui.GetType("jalmeDor.Ipd.Piws.Gui.frmConfigureChargeQuery")))
                {
                    Func<string, object> objField = strName => frmQuery.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(frmQuery);
                    ((System.Windows.Forms.DateTimePicker)objField("m_dtpBeginTime")).Value = dtDay;
                    ((System.Windows.Forms.DateTimePicker)objField("m_dtpEndTime")).Value = dtDay.AddDays(1).AddSeconds(-1);
                    System.Windows.Forms.ToolStripComboBox cboState = (System.Windows.Forms.ToolStripComboBox)objField("m_cobState");
                    cboState.SelectedItem = "已配";
                    s_objCall(objField("objController"), "m_mthGetData");
                    DataTable dtResult = (DataTable)((System.Windows.Forms.DataGridView)objField("m_dgvInfo")).DataSource;
                    Assert.Equal(new[] { "内科病区", "合计" }, dtResult.Rows.Cast<DataRow>().Select(r => r["nursername_vchr"].ToString()));
                    Assert.Equal(new[] { 1m, 2m, 0m, 3m }, new[] { "aoumt0", "aoumt1", "aoumt2", "tolile" }.Select(c => Convert.ToDecimal(dtResult.Rows[0][c])));
                    Assert.Equal(3m, Convert.ToDecimal(dtResult.Rows[1]["tolile"]));
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bih_bottlemark where bottlemarkid_chr like 'T40K%'");
            }
        }

        [Fact]
        public void WardsDispensingRequestsAreListedWithTheirWardTypeAndStatusInWords()
        {
            // 查询病区发送标志 (240 frmDiseAreaMessage, row 1750, opened for 住院药房 0003): the requests the wards sent in the chosen span,
            // through its controller and Ipd.Pharmacy.Rpt.Svc, with the sending ward, the request's type and its status in words.
            s_mthLoginAsAdmin();
            string strComment = "F52 查询发送标志 " + DateTime.Now.Ticks % 1000000;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bih_areamessage (seq_int, hjalririaid_chr, areaid_chr, medstoreid_chr, put_dat, puter_vchr, comment_vchr, type_int, status_int)
                values (nextval('seq_areamessage'), '0000001', ?, '0003', ?, '管理员', ?, 1, 2)", c_strArea, DateTime.Now.AddMinutes(-1), strComment);
            try
            {
                using (jalmeDor.Ipd.Pharmacy.Rpt.Gui.frmDiseAreaMessage frmQuery = new jalmeDor.Ipd.Pharmacy.Rpt.Gui.frmDiseAreaMessage())
                {
                    BindingFlags enmFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                    Func<string, object> objField = strName => typeof(jalmeDor.Ipd.Pharmacy.Rpt.Gui.frmDiseAreaMessage).GetField(strName, enmFlags).GetValue(frmQuery);
                    typeof(jalmeDor.Ipd.Pharmacy.Rpt.Gui.frmDiseAreaMessage).GetField("m_strDrugStoreId", enmFlags).SetValue(frmQuery, "0003");
                    System.Windows.Forms.DataGridView dgvResult = (System.Windows.Forms.DataGridView)objField("dgvMessageInfo");
                    ((System.Windows.Forms.DateTimePicker)objField("m_dtmBeginTimes")).Value = DateTime.Now.AddMinutes(-5);
                    ((System.Windows.Forms.DateTimePicker)objField("m_dtmEndTimes")).Value = DateTime.Now.AddMinutes(5);
                    s_objCall(frmQuery.objController, "m_mthQueryMessage");
                    DataRow drSent = ((DataTable)dgvResult.DataSource).Rows.Cast<DataRow>().Single(dr => dr["comment_vchr"].ToString() == strComment);
                    Assert.Equal("内科病区 全区标志 药房已读 管理员", drSent["DEPTNAME_VCHR"] + " " + drSent["TYPE_INT"] + " " + drSent["STATUS_INT"] + " " + drSent["PUTER_VCHR"]);
                }
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bih_areamessage where comment_vchr = ?", strComment);
            }
        }
    
        [Fact]
        public void ExecutedLabOrderIsOnTheWardsTestSheetButNotOnTheMedicineSheet()
        {
            // 病区检验单 (234 frmReport_d_bih_test, row 1747, sheet type 14 = usage 静脉采血): the day's execution of an order given by
            // 静脉采血 is on the test sheet, and not on the medicine sheet (type 10, 口服).
            s_mthLoginAsAdmin();
            string strOrderID = s_strExecutedOrder();
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set dosetypeid_chr = '0005' where orderid_chr = ?", strOrderID);
            try
            {
                jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih objRecord = new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih();
                Func<string, bool> objListed = strSheet =>
                {
                    object[] objArgs = { c_strArea, "", DateTime.Now.ToString(), 0, 1, strSheet, false, false, false, null };
                    s_objCall(objRecord, "m_lngGetBihdriopping", objArgs);
                    return ((DataTable)objArgs[9]).Rows.Cast<DataRow>().Any(r => r["orderid_chr"].ToString() == strOrderID && r["lastname_vchr"].ToString() == "张三");
                };
                Assert.True(objListed("14"));
                Assert.False(objListed("10"));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = -1 where orderid_chr = ?", strOrderID);
            }
        }

        [Fact]
        public void ExecutedNursingOrderIsTheNurseColumnOfTheNewDietAndNursingSheet()
        {
            // 新开饮食护理单 (234 frmReport_d_bih_newcare, row 1748): the day's executions of nursing (nursecate) and diet (eatdiccate)
            // orders; the controller puts type 1 under 护理 and type 2 under 饮食 by the order's name; a medicine order is not on it.
            s_mthLoginAsAdmin();
            string strOrderID = s_strExecutedOrder();
            string strMedicineID = s_strExecutedOrder();
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set ordercateid_chr = '0000003' where orderid_chr = ?", strOrderID);
            try
            {
                object[] objArgs = { c_strArea, "", DateTime.Now.ToString(), 0, "0", false, false, false, null };
                s_objCall(new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih(), "m_lngGetBihnewcare", objArgs);
                DataRow[] drArr = ((DataTable)objArgs[8]).Rows.Cast<DataRow>().ToArray();
                DataRow drNurse = drArr.First(r => r["orderid_chr"].ToString() == strOrderID);
                Assert.Equal("1", drNurse["type_int"].ToString());
                Assert.Equal("阿莫西林胶囊", drNurse["name_chr"].ToString());
                Assert.Equal(c_strRegisterID, drNurse["registerid_chr"].ToString());
                Assert.DoesNotContain(drArr, r => r["orderid_chr"].ToString() == strMedicineID);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set status_int = -1 where orderid_chr in (?, ?)", strOrderID, strMedicineID);
            }
        }

        private static void s_mthSetViewerField(object p_objViewer, string p_strField, object p_objValue)
        {
            p_objViewer.GetType().GetField(p_strField, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(p_objViewer, p_objValue);
        }

        [Fact]
        public void EstimateOfALineWhoseBatchesAndAmountsDoNotPairStillNotesTheLine()
        {
            // 住院药房摆药 (239) 预算: a pending line that names two batches but one amount is noted as wrong data, and the estimate of the
            // ward goes on to store its notes instead of stopping on the unpaired amount.
            s_mthLoginAsAdmin();
            string strOrderID = s_strExecutedOrder();
            DataRow drLine = Assert.Single(s_arrPharmacyLines(strOrderID));
            string strDetailID = drLine["putmeddetailid_chr"].ToString();
            drLine["seriesid_vchr"] = "101*101";
            drLine["ipavailablegross_vchr"] = "3";
            using (jalmeDor.Ipd.Pharmacy.Gui.frmTalleRioedStoreManage frm = new jalmeDor.Ipd.Pharmacy.Gui.frmTalleRioedStoreManage())
            {
                jalmeDor.Med.ValueObject.clsMedStore_VO objStore = new jalmeDor.Med.ValueObject.clsMedStore_VO();
                objStore.m_strMedStoreID = c_strPharmacyDept;
                objStore.m_strDeptid = c_strPharmacyDept;
                objStore.m_strMedStoreName = string.Empty;
                objStore.m_strDeptName = string.Empty;
                s_mthSetViewerField(frm, "m_objMedStore", objStore);
                s_mthSetViewerField(frm, "m_strActiveType", "1");
                ((System.Windows.Forms.Label)frm.GetType().GetField("m_lblSelectedNurseUnit", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(frm)).Tag = c_strArea;
                DataView dvLine = new DataView(drLine.Table, "putmeddetailid_chr = '" + strDetailID + "'", "", DataViewRowState.CurrentRows);
                s_objCall(frm.objController, "m_mthLoadUnPutMedDetail", dvLine, true);
                s_objCall(frm.objController, "m_mthPreCalculateFeeByAllRecords", false);
            }
            DataTable dt;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select putmedmsg_vchr from t_bih_opr_putmeddetail where putmeddetailid_chr = ?", out dt, strDetailID);
            Assert.Equal("数据有误,库存序列号个数与扣减数据的个数不等！", dt.Rows[0]["putmedmsg_vchr"].ToString());
        }
}
}
