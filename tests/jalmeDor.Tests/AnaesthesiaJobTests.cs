using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Ana.Opr.Doctor.Gui;
using jalmeDor.Ana.Opr.MedicalRecord.Gui;
using jalmeDor.Ana.Opr.Scheduling.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the anaesthesia parts (003-019) through their domain classes and the middle tier as the program joins them.
    /// </summary>
    [Collection("GlobalLogin")]
    public class AnaesthesiaJobTests : IDisposable
    {
        /// <summary>The requisitions the running test opened (s_objNewRequisition); Dispose removes them with what was written for their operations.</summary>
        private static readonly List<clsOperationRequisition> s_lstOpened = new List<clsOperationRequisition>();
        /// <summary>Anaesthesia IDs the running test wrote records for without a requisition; Dispose removes what was written for them.</summary>
        private static readonly List<int> s_lstAnaIDs = new List<int>();

        public void Dispose()
        {
            foreach (clsOperationRequisition objReq in s_lstOpened)
            {
                System.Data.DataTable dtbOperation;
                clsParameterSqlTool.s_lngQuery("select anaesthesiaid_int from t_ana_requisition where registerid_chr = ? and opendate_dat = ? and hjalririaid_chr = '0000001'",
                    out dtbOperation, objReq.m_strRegisterID, objReq.m_dtmOpenDate);
                foreach (System.Data.DataRow dr in dtbOperation.Rows)
                {
                    s_mthRemoveOperation(Convert.ToInt32(dr["anaesthesiaid_int"]));
                }
            }
            s_lstOpened.Clear();
            s_lstAnaIDs.ForEach(s_mthRemoveOperation);
            s_lstAnaIDs.Clear();
        }

        /// <summary>Removes an operation's requisition with its signers, record, record items, events and report row.</summary>
        private static void s_mthRemoveOperation(int p_intAnaID)
        {
            clsParameterSqlTool.s_lngExecute("delete from t_ana_sign where sequenceid_int in (select signsequence_int from t_ana_requisition where anaesthesiaid_int = ?)", p_intAnaID);
            foreach (string strTable in new[] { "t_ana_recordcontent", "t_ana_recorditem", "ana_record_report", "t_ana_requisition" })
            {
                clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where anaesthesiaid_int = ?", p_intAnaID);
            }
            clsParameterSqlTool.s_lngExecute("delete from t_ana_eventrecord where anaid_int = ?", p_intAnaID);
        }

        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        /// <summary>A requisition for the seeded in-patient in a given room on a given day, with the admin as its anaesthetist.</summary>
        private static clsOperationRequisition s_objNewRequisition(DateTime p_dtmOperation, string p_strRoomID, int p_intOpenDaysBack)
        {
            clsOperationRequisition objReq = new clsOperationRequisition();
            objReq.m_strPatientID = "0000000101";
            objReq.m_strInPatientID = "2020000101";
            objReq.m_strRegisterID = "000000000101";
            // the key is the patient's register ID with the open time (to the second): each test opens its requisition on another day
            objReq.m_dtmOpenDate = new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond).AddDays(-p_intOpenDaysBack);
            objReq.m_dtmOperationDate = p_dtmOperation;
            objReq.m_dtmApplyOperationDate = p_dtmOperation;
            objReq.m_strOperationRoomID = p_strRoomID;
            objReq.m_strSequence = "1";
            clsEmrSigns_VO objSign = new clsEmrSigns_VO();
            objSign.controlName = "麻醉医师";
            objSign.objEmployee = new clsEmrEmployeeBase_VO();
            objSign.objEmployee.m_strEMPID_CHR = "0000301";
            objSign.objEmployee.m_strLASTNAME_VCHR = "麻醉医生";
            objReq.objSignerArr = new List<clsEmrSigns_VO> { objSign };
            s_lstOpened.Add(objReq);
            return objReq;
        }

        [Fact]
        public void RequisitionIsListedOnItsDayWithRoomAndAnaesthetistUntilSubmittedAsScheduled()
        {
            s_mthLoginAsAdmin();
            DateTime dtmDay = new DateTime(2030, 1, 1).AddDays(new Random().Next(3000));
            clsOperationRequisition objReq = s_objNewRequisition(dtmDay.AddHours(9), "02", 0);
            Assert.True(new clsRequisitionDocumentDomain().m_lngAddNewRecord(objReq) > 0);

            clsScheduilingDomain objDomain = new clsScheduilingDomain();
            List<clsOperation> lstOperation;
            Assert.True(objDomain.m_lngGetOperationPatient(out lstOperation, dtmDay, dtmDay.AddDays(1).AddSeconds(-1)) > 0);
            clsOperation objListed = lstOperation.Single(o => o.m_objRequisition.m_dtmOpenDate == objReq.m_dtmOpenDate);
            Assert.Equal("第二手术间", objListed.m_objRoom.m_strRoomName);
            Assert.Equal("张三", objListed.m_objPatient.m_strName);
            Assert.Equal(0, objListed.m_objRequisition.m_intStatus);
            Assert.Equal(0, objListed.m_intStatus);
            Assert.True(objListed.m_intAnasthesiaID > 0);
            Assert.Equal("麻醉医生", objListed.m_objRequisition.objSignerArr.Single(s => s.controlName == "麻醉医师").objEmployee.m_strLASTNAME_VCHR);
            Assert.Empty(lstOperation.Where(o => o.m_objRequisition.m_dtmOperationDate.Date != dtmDay));
            // printing without ticks takes the operation of a row once, however many of its cells are selected
            using (jalmeDor.Ana.Base.Common.Gui.frmOperationGrid frmGrid = new jalmeDor.Ana.Base.Common.Gui.frmOperationGrid())
            {
                frmGrid.Show();
                frmGrid.m_mthFillList(new[] { objListed });
                foreach (DataGridViewCell objCell in frmGrid.DataGrid.Rows[0].Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Take(3))
                {
                    objCell.Selected = true;
                }
                Assert.Same(objListed, frmGrid.m_objGetSelectedPrintRows().Single());
            }
            // the selected row made its patient the current one
            jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient = null;

            // 提交 (frmOperationNotification asks for the password, then hands the requisitions on)
            Assert.True(clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvc>().m_lngCommit(new List<clsOperationRequisition> { objListed.m_objRequisition }, "0000001", "0000001") > 0);
            objDomain.m_lngGetOperationPatient(out lstOperation, dtmDay, dtmDay.AddDays(1).AddSeconds(-1));
            Assert.Equal(1, lstOperation.Single(o => o.m_objRequisition.m_dtmOpenDate == objReq.m_dtmOpenDate).m_objRequisition.m_intStatus);
        }
    
        [Fact]
        public void RequisitionKeepsItsSpecialCaseWhenSavedAndWhenChanged()
        {
            // 手术申请's 特殊情况 (frmOperationNotification m_txtSpecialCase) is stored with the requisition, read back when its node
            // is selected, and changed on a later 保存.
            s_mthLoginAsAdmin();
            DateTime dtmDay = new DateTime(2040, 1, 1).AddDays(new Random().Next(3000));
            clsOperationRequisition objReq = s_objNewRequisition(dtmDay.AddHours(8), "01", 3);
            objReq.m_strSpecialCase = "青霉素过敏";
            clsRequisitionDocumentDomain objDomain = new clsRequisitionDocumentDomain();
            Assert.True(objDomain.m_lngAddNewRecord(objReq) > 0);
            clsRecordContentBase objRead;
            Assert.True(objDomain.m_lngGetRecordContentByPatientID(objReq.m_strPatientID, objReq.m_dtmOpenDate, out objRead) > 0);
            Assert.Equal("青霉素过敏", ((clsOperationRequisition)objRead).m_strSpecialCase);

            ((clsOperationRequisition)objRead).m_strSpecialCase = "青霉素过敏，备血400ml";
            Assert.True(objDomain.m_lngModifyRecord(objRead) > 0);
            objDomain.m_lngGetRecordContentByPatientID(objReq.m_strPatientID, objReq.m_dtmOpenDate, out objRead);
            Assert.Equal("青霉素过敏，备血400ml", ((clsOperationRequisition)objRead).m_strSpecialCase);
        }

        [Fact]
        public void AnaesthesiaRecordMovesItsOperationFromBeforeToDuringToAfterAndIsReadBack()
        {
            s_mthLoginAsAdmin();
            DateTime dtmDay = new DateTime(2035, 1, 1).AddDays(new Random().Next(3000));
            clsOperationRequisition objReq = s_objNewRequisition(dtmDay.AddHours(10), "01", 1);
            Assert.True(new clsRequisitionDocumentDomain().m_lngAddNewRecord(objReq) > 0);
            clsScheduilingDomain objScheduling = new clsScheduilingDomain();
            List<clsOperation> lstOperation;
            objScheduling.m_lngGetOperationPatient(out lstOperation, dtmDay, dtmDay.AddDays(1).AddSeconds(-1));
            clsOperation objOperation = lstOperation.Single(o => o.m_objRequisition.m_dtmOpenDate == objReq.m_dtmOpenDate);
            Assert.Equal(0, objOperation.m_intStatus);

            // 开始采集 (frmAnaesthesiaRecord.m_cmdStart_Click): the collection setting and the room's state
            clsParamSetting objSetting = new clsParamSetting();
            objSetting.m_intAnaesthesiaID = objOperation.m_intAnasthesiaID;
            objSetting.m_strPatientID = objReq.m_strPatientID;
            objSetting.m_strRegisterID = objReq.m_strRegisterID;
            objSetting.m_strInPatientID = objReq.m_strInPatientID;
            objSetting.m_dtmOpenDate = objSetting.m_dtmCreateDate = dtmDay.AddHours(10);
            objSetting.m_objRoom.m_strRoomID = "01";
            clsAna_OpRoom_CurrentStateValue objState = new clsAna_OpRoom_CurrentStateValue();
            objState.m_strRoom_ID = "01";
            objState.m_intAnaesthesiaID = objSetting.m_intAnaesthesiaID;
            objState.m_intStatus = 1;
            Assert.True(new clsAnaParamSettingDomain().m_lngSavePatientSettingDomain(objSetting, objState) > 0);

            // 保存 then 完成手术: the record goes to the record service through clsRecordDomain
            clsAnaesthesiaRecordDomain objDomain = new clsAnaesthesiaRecordDomain();
            clsAnaesthesiaRecord objRecord = new clsAnaesthesiaRecord();
            objRecord.m_intAnaesthesiaID = objSetting.m_intAnaesthesiaID;
            objRecord.m_strPatientID = objReq.m_strPatientID;
            objRecord.m_dtmOpenDate = objSetting.m_dtmOpenDate;
            objRecord.m_dtmCollectionEndDate = new DateTime(1900, 1, 1);
            objRecord.m_strFlowNo = "00009999";
            Assert.True(objDomain.m_lngAddNewRecord(objRecord) > 0);
            // the records of a day, narrowed by the caller's condition (clsAnaesthesiaRecordDomain.m_lngGetCollectionRecordList)
            clsAnaesthesiaRecord[] objOfDay;
            objDomain.m_lngGetCollectionRecordList(out objOfDay, " and r.roomid_chr = ?", new List<object> { "01" }, dtmDay, dtmDay.AddDays(1));
            Assert.Contains(objOfDay, r => r.m_intAnaesthesiaID == objRecord.m_intAnaesthesiaID);
            // 添加参数: a heart rate entered by hand, listed by 麻醉记录数据 (frmAnaRecordDataList) under its minute
            jalmeDor.Base.ValueObject.clsEquipmentParamInfo objHR = new jalmeDor.Base.ValueObject.clsEquipmentParamInfo();
            objHR.strParameterID = "HR";
            objHR.fltVaule = 72;
            objHR.m_dtmParamTime = objHR.m_dtmOperateTime = dtmDay.AddHours(10).AddMinutes(5);
            Assert.True(objDomain.m_lngAddCollectionParam_Manual(new[] { objHR }, objSetting, "") > 0);
            System.Data.DataTable dtbLife;
            List<string> lstShow;
            clsServiceProxyFactory.Create<Inf_clsSvc_AnaRecordDataList_Query>().m_lngGetAnaRecData_LifeDataList(objSetting.m_intAnaesthesiaID.ToString(), out dtbLife, out lstShow, "0000001");
            Assert.Equal("72", dtbLife.Select("param_id = 'HR'")[0][objHR.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm")]);
            // the chart's 修改 panel (values selected by dragging over them): the heart rate is changed to 80
            clsParamValueArg objSelected = new clsParamValueArg();
            objSelected.m_objParamID = "HR";
            objSelected.m_strParamString = "心率";
            objSelected.m_fltValue = 72;
            objSelected.m_dtmParamTime = objSelected.m_dtmOperateTime = objHR.m_dtmParamTime;
            Assert.True(objDomain.m_lngUpdateMonitorParamCollection(new[] { objSelected }, objSetting, new float[] { 80 }, new[] { objHR.m_dtmParamTime.ToString() }, "") > 0);
            clsServiceProxyFactory.Create<Inf_clsSvc_AnaRecordDataList_Query>().m_lngGetAnaRecData_LifeDataList(objSetting.m_intAnaesthesiaID.ToString(), out dtbLife, out lstShow, "0000001");
            Assert.Equal("80", dtbLife.Select("param_id = 'HR'")[0][objHR.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm")]);
            // 013 frmAnaParamInput clears a time point before entering it again: the hand-entered value of that time is found
            List<clsParamValueArg> lstAtTime;
            clsServiceProxyFactory.Create<Inf_clsSvc_AnaParamInput_Query>().m_lngGetNeedToDeleteParams(objSetting.m_intAnaesthesiaID, objHR.m_dtmParamTime, out lstAtTime, "0000001");
            Assert.Equal(80f, lstAtTime.Single(a => (string)a.m_objParamID == "HR").m_fltValue);
            objScheduling.m_lngGetOperationPatient(out lstOperation, dtmDay, dtmDay.AddDays(1).AddSeconds(-1));
            Assert.Equal(1, lstOperation.Single(o => o.m_intAnasthesiaID == objRecord.m_intAnaesthesiaID).m_intStatus);

            objRecord.m_dtmCollectionEndDate = dtmDay.AddHours(12);
            Assert.True(objDomain.m_lngEndCollectionDomain(objRecord) > 0);
            objScheduling.m_lngGetOperationPatient(out lstOperation, dtmDay, dtmDay.AddDays(1).AddSeconds(-1));
            Assert.Equal(2, lstOperation.Single(o => o.m_intAnasthesiaID == objRecord.m_intAnaesthesiaID).m_intStatus);
            clsAna_OpRoom_CurrentStateValue objRoomState;
            clsServiceProxyFactory.Create<Inf_clsOPRoomQuerySvc>().m_lngGetOperationRoomState("01", out objRoomState, "0000001");
            Assert.Equal(0, objRoomState.m_intStatus);

            // 提交: the completed record is committed and can no longer be changed
            Assert.True(objDomain.m_lngCommitAnaAppl(objRecord.m_intAnaesthesiaID, 1, "0000001") > 0);

            clsAnaesthesiaRecord objRead;
            clsOperation objReadOperation;
            Emr.ValueObject.clsEmrSigns_VO[] objSigns;
            Assert.Equal(1, clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>().m_lngQueryAnaInfo(objRecord.m_intAnaesthesiaID, out objRead, out objReadOperation, out objSigns,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, "0000001"));
            Assert.Equal("00009999", objRead.m_strFlowNo);
            Assert.Equal(1, objRead.m_intStatus);
            Assert.Equal(dtmDay.AddHours(12), objRead.m_dtmCollectionEndDate);
            Assert.Equal("第一手术间", objReadOperation.m_objRoom.m_strRoomName);
        }

        [Fact]
        public void DeletedRecordIsNoLongerReadAndItsOperationIsBeforeOperationAgain()
        {
            s_mthLoginAsAdmin();
            DateTime dtmDay = new DateTime(2050, 1, 1).AddDays(new Random().Next(3000));
            clsOperationRequisition objReq = s_objNewRequisition(dtmDay.AddHours(10), "02", 2);
            Assert.True(new clsRequisitionDocumentDomain().m_lngAddNewRecord(objReq) > 0);
            clsScheduilingDomain objScheduling = new clsScheduilingDomain();
            List<clsOperation> lstOperation;
            objScheduling.m_lngGetOperationPatient(out lstOperation, dtmDay, dtmDay.AddDays(1).AddSeconds(-1));
            int intAnaID = lstOperation.Single(o => o.m_objRequisition.m_dtmOpenDate == objReq.m_dtmOpenDate).m_intAnasthesiaID;
            clsAnaesthesiaRecord objRecord = new clsAnaesthesiaRecord();
            objRecord.m_intAnaesthesiaID = intAnaID;
            objRecord.m_strPatientID = objReq.m_strPatientID;
            objRecord.m_dtmOpenDate = dtmDay.AddHours(10);
            objRecord.m_dtmCollectionEndDate = new DateTime(1900, 1, 1);
            clsAnaesthesiaRecordDomain objDomain = new clsAnaesthesiaRecordDomain();
            Assert.True(objDomain.m_lngAddNewRecord(objRecord) > 0);
            // 病历信息 of the operation (m_lngQueryMedicalInfo): its patient and the records kept for it, a deleted one left out
            System.Data.DataTable dtbPatient, dtbRecords;
            Assert.True(objDomain.m_lngQueryMedicalInfo(intAnaID, out dtbPatient, out dtbRecords) > 0);
            Assert.Equal("2020000101", dtbPatient.Rows.Cast<System.Data.DataRow>().Single()["inpatientid_chr"].ToString());
            Assert.Equal(new[] { "clsAnaesthesiaRecord" }, dtbRecords.Rows.Cast<System.Data.DataRow>().Select(r => r["recordtype_vchr"].ToString()));

            // 删除 (frmAnaesthesiaRecord.Delete -> m_lngDelete -> clsRecordDomain.m_lngDeleteRecord)
            Assert.True(objDomain.m_lngDeleteRecord(objRecord) > 0);
            objDomain.m_lngQueryMedicalInfo(intAnaID, out dtbPatient, out dtbRecords);
            Assert.Empty(dtbRecords.Rows);
            clsAnaesthesiaRecord objRead;
            clsOperation objReadOperation;
            Emr.ValueObject.clsEmrSigns_VO[] objSigns;
            clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>().m_lngQueryAnaInfo(intAnaID, out objRead, out objReadOperation, out objSigns,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, "0000001");
            Assert.Null(objRead);
            objScheduling.m_lngGetOperationPatient(out lstOperation, dtmDay, dtmDay.AddDays(1).AddSeconds(-1));
            Assert.Equal(0, lstOperation.Single(o => o.m_intAnasthesiaID == intAnaID).m_intStatus);
        }

        [Fact]
        public void MonitorParametersCachedForOfflineUseAreReadBackByName()
        {
            s_mthLoginAsAdmin();
            // 008 frmMain.m_mthUpdateCache; offline, the record reads its parameter list from the cache (frmAnaesthesiaRecord.6)
            jalmeDor.Ana.Base.Utility.CacheFactory.UpdateCaches(new List<string> { "MonitorParam" });
            jalmeDor.Ana.Base.Utility.CacheManager objCache = jalmeDor.Ana.Base.Utility.CacheFactory.GetCacheManager("MonitorParam");
            Assert.Contains((jalmeDor.Base.ValueObject.clsEquipmentParameterValue[])objCache.DataSource, p => p.m_strParam_ID == "HR");
        }

        [Fact]
        public void AnaesthesiaPlanIsReadBackByItsOperationUntilDeleted()
        {
            s_mthLoginAsAdmin();
            // 014 clsAnaesthesiaPlanDomain (麻醉计划): saved for an anaesthesia ID, read back by it and by patient and open date
            jalmeDor.Ana.Opr.MedicalRecord.Gui.clsAnaesthesiaPlanDomain objDomain = new jalmeDor.Ana.Opr.MedicalRecord.Gui.clsAnaesthesiaPlanDomain();
            clsAnaesthesiaPlan objPlan = new clsAnaesthesiaPlan();
            objPlan.m_intAnaesthesiaID = 900000000 + new Random().Next(99999999);
            s_lstAnaIDs.Add(objPlan.m_intAnaesthesiaID);
            objPlan.m_strPatientID = "0000000101";
            objPlan.m_dtmOpenDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 30, 0);
            objPlan.m_strWeight_All = "60";
            Assert.True(objDomain.m_lngAddNewRecord(objPlan) > 0);
            clsRecordContentBase objRead;
            objDomain.m_lngQueryPlanInfo(objPlan.m_intAnaesthesiaID, out objRead, "", "");
            Assert.Equal("60", ((clsAnaesthesiaPlan)objRead).m_strWeight_All);

            Assert.True(objDomain.m_lngDeleteAnaPlan(objPlan.m_intAnaesthesiaID, objPlan.m_dtmOpenDate) > 0);
            objDomain.m_lngQueryPlanInfo(objPlan.m_intAnaesthesiaID, out objRead, "", "");
            Assert.Null(objRead);
        }

        [Fact]
        public void CommonDrugsOfAUseTypeAreReplacedAndReadBackInTheirOrder()
        {
            s_mthLoginAsAdmin();
            // 常用药品 (003 clsMedicationListDomain, as 014 frmNurseUseMed): the list of a use type is replaced by the one saved
            jalmeDor.Ana.Base.Common.Gui.clsMedicationListDomain objDomain = new jalmeDor.Ana.Base.Common.Gui.clsMedicationListDomain();
            string strType = "T" + new Random().Next(99999999);
            Func<string, clsConventionalLeechdom> objDrug = id => { clsConventionalLeechdom o = new clsConventionalLeechdom(); o.m_strDrugID = id; o.m_strType = strType; return o; };
            try
            {
                Assert.True(objDomain.m_lngSaveConventionalLeechdomData(new[] { objDrug("0001"), objDrug("0002") }) > 0);
                Assert.True(objDomain.m_lngSaveConventionalLeechdomData(new[] { objDrug("0002"), objDrug("0001") }) > 0);
                System.Data.DataTable dtbRead = null;
                objDomain.m_lngGetConventionalLeechdomData(strType, ref dtbRead);
                Assert.Equal(new[] { "0002", "0001" }, dtbRead.Rows.Cast<System.Data.DataRow>().Select(r => r["drug_id"].ToString()).ToArray());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ana_commonusemed where usetype = ?", strType);
            }
        }

        [Fact]
        public void BloodGasValueOfADictionaryParameterIsSavedChangedAndDeletedWithItsRecord()
        {
            s_mthLoginAsAdmin();
            // 013 frmBloodGasAnalysis: the dictionary's parameters, a value saved for the record, changed by its sequence, deleted
            clsVO_BloodGasParameter[] objParams;
            clsServiceProxyFactory.Create<Inf_clsSvc_BloodGasAnalysis_Query>().m_lngGetBloodGasParameter(out objParams, "0000001");
            clsVO_BloodGasParameter objPH = objParams.Single(p => p.m_strParamSymbol == "pH");
            clsVO_BloodGasAnalysis objValue = new clsVO_BloodGasAnalysis();
            objValue.m_lngAnaId = 900000000 + new Random().Next(99999999);
            s_lstAnaIDs.Add((int)objValue.m_lngAnaId);
            objValue.m_strParamId = objPH.m_strParamId;
            objValue.m_fltParamValue = 7.4f;
            objValue.m_dtmParamTime = DateTime.Today.AddHours(10);
            Inf_clsSvc_BloodGasAnalysis_Update objUpdate = clsServiceProxyFactory.Create<Inf_clsSvc_BloodGasAnalysis_Update>();
            string[] strSeqArr;
            Assert.True(objUpdate.m_lngSaveBloodGasAnalysis(new[] { objValue }, new clsVO_BloodGasAnalysis[0], new string[0], out strSeqArr, "0000001") > 0);
            objValue.m_strSeqId = strSeqArr.Single();
            objValue.m_fltParamValue = 7.3f;
            Assert.True(objUpdate.m_lngSaveBloodGasAnalysis(new clsVO_BloodGasAnalysis[0], new[] { objValue }, new string[0], out strSeqArr, "0000001") > 0);
            clsVO_BloodGasAnalysis[] objRead;
            Inf_clsSvc_BloodGasAnalysis_Query objQuery = clsServiceProxyFactory.Create<Inf_clsSvc_BloodGasAnalysis_Query>();
            objQuery.m_lngGetBloodGasAnalysis(objValue.m_lngAnaId, out objRead, "0000001");
            Assert.Equal(7.3f, objRead.Single().m_fltParamValue);

            Assert.True(objUpdate.m_lngDeleteBloodGasAnalysis(new[] { objRead.Single().m_strSeqId }, "0000001") > 0);
            objQuery.m_lngGetBloodGasAnalysis(objValue.m_lngAnaId, out objRead, "0000001");
            Assert.Empty(objRead);
        }

        [Fact]
        public void CompletedRecordIsListedInTheRecordReportForItsDay()
        {
            s_mthLoginAsAdmin();
            // 完成手术 writes the record's report row (frmAnaesthesiaRecord.m_mthSaveReportInfo)
            DateTime dtmBegin = new DateTime(2040, 1, 1).AddDays(new Random().Next(3000)).AddHours(8);
            clsAna_Record_ReportValue objReport = new clsAna_Record_ReportValue();
            objReport.m_intAnaesthesiaid_int = new Random().Next(1000000) + 1000000;
            s_lstAnaIDs.Add(objReport.m_intAnaesthesiaid_int);
            objReport.m_strInPatientID = objReport.m_strInHjalririaNo = "2020000101";
            objReport.m_strPatientName = "张三";
            objReport.m_dtmBeginDate = dtmBegin;
            objReport.m_dtmEndDate = dtmBegin.AddHours(2);
            objReport.m_strAnaMode = "全麻";
            Assert.True(clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>().m_lngInsertRptRecord(objReport, "0000001") > 0);

            // 报表统计 (018 frmAnaRecordReport): its query over the report table with the date condition of the condition form
            string strSQL = " select * from Ana_Record_Report where hjalririaid_chr ='0000001'  and BeginDate between to_date('" + dtmBegin.ToString("yyyy-MM-dd")
                + " 00:00:00','yyyy-mm-dd hh24:mi:ss') and to_date('" + dtmBegin.ToString("yyyy-MM-dd") + " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
            System.Data.DataTable dtbReport;
            Assert.True(clsServiceProxyFactory.Create<jalmeDor.Ana.Rpt.Gui.Inf_clsAnaRecordReportService>().m_lngGetRecord(strSQL, out dtbReport) > 0);
            System.Data.DataRow dr = dtbReport.Rows.Cast<System.Data.DataRow>().Single(r => Convert.ToInt32(r["anaesthesiaid_int"]) == objReport.m_intAnaesthesiaid_int);
            Assert.Equal("张三", dr["PatientName"]);
            Assert.Equal("全麻", dr["AnaMode"]);
            Assert.Equal(dtmBegin.AddHours(2), Convert.ToDateTime(dr["EndDate"]));
        }

        [Fact]
        public void InstrumentCountSheetKeepsTheItemsPickedFromTheInstrumentDictionary()
        {
            s_mthLoginAsAdmin();
            // 添加物品 (010 cltAnaHickey): the category's items
            System.Windows.Forms.TreeNode tndSort = new System.Windows.Forms.TreeNode();
            new jalmeDor.Ana.Control.Gui.clsAnaHickeyDomain().m_mthGetAllHickeySort(tndSort);
            System.Collections.ArrayList arlHickey = new jalmeDor.Ana.Control.Gui.clsAnaHickeyDomain().m_mthGetAllHickeyByNodeName(
                tndSort.Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == "常规器械"));
            Assert.Contains(arlHickey.Cast<clsAnaHickey>(), h => h.m_strHickeyName == "止血钳");

            // 保存记录单 (014 frmAnaHickeyCheckRecord): the sheet, then its counted items under the sheet's new ID
            clsAnaHickeyCheckRecord objSheet = new clsAnaHickeyCheckRecord();
            objSheet.m_strInPatientID = "2020000101";
            objSheet.m_dtRegisterDate = objSheet.m_dtModifyDate = DateTime.Now;
            objSheet.m_strOperatClass = "常规";
            string strSheetID = null;
            Assert.True(clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.MedicalRecord.Gui.Inf_clsAnaHickeyCheckRecordService>().m_lngAddNew(objSheet, ref strSheetID, "0000001") > 0);
            try
            {
                clsANA_OPERATIONHICKEY objItem = new clsANA_OPERATIONHICKEY();
                objItem.m_objHickey = arlHickey.Cast<clsAnaHickey>().First(h => h.m_strHickeyName == "止血钳");
                objItem.m_strOperationHickeyName = "止血钳";
                objItem.m_strHickeyBeforeAmount = "6";
                jalmeDor.Ana.Opr.MedicalRecord.Gui.Inf_clsAnaHickeyOperation objItems = clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.MedicalRecord.Gui.Inf_clsAnaHickeyOperation>();
                Assert.True(objItems.m_lngAddNew(new System.Collections.ArrayList { objItem }, strSheetID, "0000001") > 0);

                clsANA_OPERATIONHICKEY[] objRead;
                Assert.True(objItems.m_lngGetInfo(strSheetID, out objRead, "0000001") > 0);
                Assert.Equal("6", objRead.Single().m_strHickeyBeforeAmount);
                Assert.Equal(objItem.m_objHickey.m_strHickeyID, objRead.Single().m_strHickeyID);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_operationhickey where checkrecord_id = ? and hjalririaid_chr = '0000001'", strSheetID);
                clsParameterSqlTool.s_lngExecute("delete from t_ana_hickeycheckrecord where checkrecord_id = ? and hjalririaid_chr = '0000001'", strSheetID);
            }
        }

        [Fact]
        public void InstrumentAddedToANewCategoryIsRenamedAndBecomesUnclassifiedWhenItsCategoryIsDeleted()
        {
            s_mthLoginAsAdmin();
            // 010 cltAnaHickey: 新增分类 under 已分类器械, 新增器械 in it, renamed in the list, then the category deleted
            jalmeDor.Ana.Control.Gui.clsAnaHickeyDomain objDomain = new jalmeDor.Ana.Control.Gui.clsAnaHickeyDomain();
            string strSortID = "", strHickeyID = "", strName = "器械" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.True(objDomain.m_lngAddEventType("", "新建器械", ref strSortID) > 0);
            Assert.True(objDomain.m_lngAddHickey(strSortID, "新物品", "", ref strHickeyID) > 0);
            Assert.True(objDomain.m_lngEditAnaHickey(strHickeyID, strName, strSortID) > 0);
            System.Collections.ArrayList arlFound = null;
            objDomain.m_mthSearchAllHickeyByHickeyName(strName, ref arlFound);
            Assert.Equal(strSortID, arlFound.Cast<clsAnaHickey>().Single().m_strHickeySort_PID);

            Assert.True(objDomain.m_lngUpdateDBAfterDelDomain(strSortID) >= 0);
            Assert.True(objDomain.m_lngDelAnaEnentType(strSortID) > 0);
            System.Collections.ArrayList arlUnclassified = null;
            objDomain.m_lngGetAllUnclassifiedHickeyDomain(ref arlUnclassified);
            Assert.Contains(arlUnclassified.Cast<clsAnaHickey>(), h => h.m_strHickeyID == strHickeyID);
            Assert.True(objDomain.m_lngDelAnaHickey(strHickeyID) > 0);
        }

        [Fact]
        public void IntraOperativeEventIsReadBackWithItsRecordUntilDeleted()
        {
            s_mthLoginAsAdmin();
            clsParamSetting objSetting = new clsParamSetting();
            objSetting.m_intAnaesthesiaID = new Random().Next(1000000) + 2000000;
            s_lstAnaIDs.Add(objSetting.m_intAnaesthesiaID);
            objSetting.m_strInPatientID = "2020000101";
            objSetting.m_dtmOpenDate = new DateTime(2045, 1, 1, 8, 0, 0);
            clsAnaEventInfo objEvent = new clsAnaEventInfo();
            objEvent.m_intAnaid_int = objSetting.m_intAnaesthesiaID;
            objEvent.m_strName = "插管";
            objEvent.m_strEventFlag = "0";
            objEvent.m_dtmEventDate = objEvent.m_DtmOperateTime = objSetting.m_dtmOpenDate.AddMinutes(15);
            // 术中事件 (frmAnaesthesiaRecord through clsAnaImageManageDomain)
            Assert.True(new clsAnaImageManageDomain().m_lngAddEvent2DB(objEvent, objSetting, DateTime.Now) > 0);

            clsAna_Collection_EventContentValue[] objEvents = null;
            Assert.True(new clsAnaParamSettingDomain().m_lngGetAnaEventDomain(objSetting, ref objEvents) > 0);
            Assert.Equal("插管", objEvents.Single().m_strEventDesc);
            Assert.Equal(objEvent.m_dtmEventDate, Convert.ToDateTime(objEvents.Single().m_strEventDate));

            Assert.True(new clsAnaImageManageDomain().m_lngDeleteEventItme(objSetting.m_intAnaesthesiaID, objEvent, objSetting) > 0);
            new clsAnaParamSettingDomain().m_lngGetAnaEventDomain(objSetting, ref objEvents);
            Assert.Empty(objEvents);
        }

        [Fact]
        public void DrugsAreReadBackWithTheirRecordAndAStoppedDrugKeepsItsStopTime()
        {
            s_mthLoginAsAdmin();
            clsParamSetting objSetting = new clsParamSetting();
            objSetting.m_intAnaesthesiaID = new Random().Next(1000000) + 3000000;
            s_lstAnaIDs.Add(objSetting.m_intAnaesthesiaID);
            DateTime dtmStart = new DateTime(2046, 1, 1, 8, 0, 0);
            // the drug dialogs pick from the categories' drugs
            Assert.Contains(jalmeDor.Ana.Base.CommonInfo.clsMedicineDomain.GetInstance().m_lstGetMedicine().Values.SelectMany(c => c.m_lstMedicines), d => d.strDrugName == "丙泊酚");
            // 用药 (clsCtl_AnaUseDrug): a single dose and a continuous infusion
            clsAna_Collection_DrugContentValue objSingle = new clsAna_Collection_DrugContentValue();
            objSingle.m_intAnaid_int = objSetting.m_intAnaesthesiaID;
            objSingle.m_strDrugName = "丙泊酚";
            objSingle.m_strQuantity = "100";
            objSingle.m_strDrugFlag = "0";
            objSingle.m_strOperate_Date = dtmStart.ToString();
            Assert.True(clsServiceProxyFactory.Create<Inf_clsOperationAnaDrugService>().m_lngAddDrugContentServ(ref objSingle, "0000001") > 0);
            clsAna_Collection_DrugContentValue objContinue = new clsAna_Collection_DrugContentValue();
            objContinue.m_intAnaid_int = objSetting.m_intAnaesthesiaID;
            objContinue.m_strDrugName = "瑞芬太尼";
            objContinue.m_strDrugFlag = "1";
            objContinue.m_strOperate_Date = dtmStart.AddMinutes(5).ToString();
            Inf_clsAnaContinuesDrugService objContinues = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
            Assert.True(objContinues.m_lngAddDrugContentServ(ref objContinue, "0000001") > 0);
            Assert.True(objContinue.m_intDrugseq > 0);
            // its speed changed (clsAnaContinuesDrugDomain.m_lngModifyDrug): a further row under the same drug seq, the stop goes to the drug's last row
            clsAna_Collection_DrugContentValue objChanged = new clsAna_Collection_DrugContentValue();
            objChanged.m_intAnaid_int = objSetting.m_intAnaesthesiaID;
            objChanged.m_strDrugName = "瑞芬太尼";
            objChanged.m_strDrugFlag = "1";
            objChanged.m_strOperate_Date = dtmStart.AddMinutes(30).ToString();
            objChanged.m_intDrugseq = objContinue.m_intDrugseq;
            objChanged.m_intSeq_drug = objContinue.m_intSeq_drug + 1;
            Assert.True(objContinues.m_lngAddContiuneDrug(ref objChanged, "0000001") > 0);
            Assert.True(objContinues.m_lngStopContinueDrug(objContinue.m_intDrugseq, dtmStart.AddHours(1), "0000001") > 0);
            // 输液的最后一袋 (clsCtl_AnaUseDrug.m_lngCheckContinuesIsLastMed): the drug's newest row is its last, the earlier is not
            bool blnLast;
            Inf_clsAnaUseDrugQuerySvc objUseDrug = clsServiceProxyFactory.Create<Inf_clsAnaUseDrugQuerySvc>();
            Assert.True(objUseDrug.m_lngCheckContinuesIsLastMed(objChanged.m_intDrugseq, objChanged.m_intSeq_drug, out blnLast, "0000001") > 0);
            Assert.True(blnLast);
            objUseDrug.m_lngCheckContinuesIsLastMed(objContinue.m_intDrugseq, objContinue.m_intSeq_drug, out blnLast, "0000001");
            Assert.False(blnLast);

            // 补液输血 删除 (clsOperationAnaLiquidDomain.m_lngDeleteLiquidDrug hands the liquid on again marked deleted): it is gone
            clsAna_Collection_DrugContentValue objLiquid = new clsAna_Collection_DrugContentValue();
            objLiquid.m_intAnaid_int = objSetting.m_intAnaesthesiaID;
            objLiquid.m_strDrugName = "乳酸钠林格注射液";
            objLiquid.m_strQuantity = "500";
            objLiquid.m_strDrugFlag = "2";
            objLiquid.m_strOperate_Date = dtmStart.AddMinutes(10).ToString();
            Assert.True(clsServiceProxyFactory.Create<Inf_clsOperationAnaLiquidService>().m_lngAddDrugContentServ(ref objLiquid, "0000001") > 0);
            Assert.True(new clsOperationAnaLiquidDomain().m_lngDeleteLiquidDrug(new clsAnaSupplyLiquidInfo { m_intDrugseq = objLiquid.m_intDrugseq, m_strName = objLiquid.m_strDrugName }, objSetting) > 0);

            clsAna_Collection_DrugContentValue[] objSingles, objContinuesRead, objLiquids;
            Assert.True(new clsAnaParamSettingDomain().m_lngGetAnaDrugDomain(objSetting, out objSingles, out objContinuesRead, out objLiquids) > 0);
            Assert.Equal("丙泊酚", objSingles.Single().m_strDrugName);
            Assert.All(objContinuesRead, d => Assert.Equal(objContinue.m_intDrugseq, d.m_intDrugseq));
            Assert.Equal(new[] { DateTime.MinValue, dtmStart.AddHours(1) }, objContinuesRead.Select(d => d.m_dtStopDate));
            Assert.Empty(objLiquids);
            // 麻醉记录数据 (clsCtl_AnaRecordDataList) lists them sorted by drug and row seq
            System.Data.DataTable dtbUseMed;
            Assert.True(clsServiceProxyFactory.Create<Inf_clsSvc_AnaRecordDataList_Query>().m_lngGetAnaRecData_UseMedList(objSetting.m_intAnaesthesiaID.ToString(), out dtbUseMed, "0000001") > 0);
            dtbUseMed.DefaultView.Sort = "drugseq,seq_drug";
            Assert.Equal(new[] { "丙泊酚", "瑞芬太尼", "瑞芬太尼" }, dtbUseMed.DefaultView.Cast<System.Data.DataRowView>().Select(r => r["drug_name"].ToString()).OrderBy(n => n));
        }

        [Fact]
        public void RouteTypedInTheDrugDialogIsAddedToTheRouteDictionaryOnce()
        {
            s_mthLoginAsAdmin();
            // 单次术中用药: a route not in the list is added through clsMedicationManager; the same text again gives the same ID
            string strRoute = "测试途径" + new Random().Next(100000);
            string strID, strAgain;
            clsMedicationManager objManager = new clsMedicationManager();
            Assert.True(objManager.m_lngAddGiveDrugRoute(strRoute, out strID) > 0);
            Assert.True(objManager.m_lngAddGiveDrugRoute(strRoute, out strAgain) > 0);
            Assert.Equal(strID, strAgain);
            clsServiceProxyFactory.Create<jalmeDor.Ana.Base.CommonInfo.Inf_clsBaseInfoSvc>().m_lngGetGiveDrugRouteArr(out var objRoutes, "0000001");
            Assert.Contains(objRoutes, r => r.m_strID == strID && r.m_strName == strRoute);
            Assert.True(objManager.m_lngDeleteGiveDrugRoute(strID) > 0);
        }

        [Fact]
        public void RetypedDoseAndConcentrationOfASavedMixedAnaestheticKeepEachComponentsValues()
        {
            s_mthLoginAsAdmin();
            // 单次术中用药 opened on a saved mixture of two drugs: a new dose replaces the first component's in place, and
            // a cleared then retyped concentration is the first component's, the second keeps its own
            clsAnaDrugsItemXML objXml = new clsAnaDrugsItemXML();
            objXml.m_mthSetMainInfo("9999999", "2%A5ml+1%B5ml", "硬外腔上", "", "2020-01-01 10:00:00", "1", 5, "", "ml", "");
            objXml.m_mthAddDrugInfo("1", "A", 2, "", "ml");
            objXml.m_mthAddDrugInfo("2", "B", 1, "", "ml");
            clsGoodsArg objArg = new clsGoodsArg();
            objArg.m_objAnaSingleDrugInfo = new clsAnaSingleDrugInfo { strDescXML = objXml.m_strGetXML(), m_DtmOperateTime = DateTime.Now };
            using (frmOperationAnaDrug frm = new frmOperationAnaDrug(null, objArg, null, enmRecordType.NULL))
            {
                frm.Show();
                System.Reflection.BindingFlags enmAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                Func<string, System.Windows.Forms.TextBox> objBox = s => (System.Windows.Forms.TextBox)typeof(frmOperationAnaDrug).GetField(s, enmAll).GetValue(frm);
                objBox("m_txtQuantityJM").Text = "7";
                Assert.Equal("2%A7ml+1%B7ml", objBox("m_lblDrugName").Text);
                System.Reflection.MethodInfo mthKeyUp = typeof(frmOperationAnaDrug).GetMethod("m_txtChromaJM_KeyUp", enmAll);
                objBox("m_txtChromaJM").Text = "";
                mthKeyUp.Invoke(frm, new object[] { null, null });
                objBox("m_txtChromaJM").Text = "3";
                mthKeyUp.Invoke(frm, new object[] { null, null });
                Assert.Equal("3%A7ml+1%B7ml", objBox("m_lblDrugName").Text);
            }
        }

        [Fact]
        public void DrugDialogTakesARouteTypedWithNoListItemSelected()
        {
            s_mthLoginAsAdmin();
            // 单次术中用药: a route typed by hand selects no list item; saving looks it up (or adds it) instead of failing
            using (frmOperationAnaDrug frm = new frmOperationAnaDrug())
            {
                System.Reflection.BindingFlags enmAll = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                ((System.Windows.Forms.ComboBox)typeof(frmOperationAnaDrug).GetField("m_cboGiveDrugRoute", enmAll).GetValue(frm)).Text = "静注";
                object[] objArgs = { null };
                typeof(frmOperationAnaDrug).GetMethod("m_mthGetDescXML", enmAll).Invoke(frm, objArgs);
                Assert.Equal("静注", ((clsAnaDrugsItemXML)objArgs[0]).strRoute);
                Assert.Equal("04", ((clsAnaDrugsItemXML)objArgs[0]).strRouteID);
            }
        }

        [Fact]
        public void PatientIsFoundOnTheRecordSettingPageByCardNumberAndByInPatientNumber()
        {
            s_mthLoginAsAdmin();
            // 麻醉记录单 设置: the card box (Enter) fills name, sex and age; the 住院号 box lists the patients of that number
            string strKey = new Random().Next(10000000, 99999999).ToString();
            string strPatientID = "T" + strKey, strCard = "C" + strKey, strInPatientID = "I" + strKey;
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, name_vchr, sex_chr, birth_dat, inpatientid_chr) values (?, '0000001', '麻醉测试', '麻醉测试', '女', ?, ?)",
                strPatientID, DateTime.Today.AddYears(-40).AddDays(-1), strInPatientID);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values (?, '0000001', ?, 1)", strCard, strPatientID);
            try
            {
                jalmeDor.Base.ValueObject.clsPatient_VO objPatient;
                Assert.True(new clsAnaesthesiaRecordDomain().m_lngQueyPatintInfo(strCard, out objPatient) > 0);
                Assert.Equal("麻醉测试", objPatient.m_strNAME_VCHR);
                Assert.Equal("女", objPatient.m_strSEX_CHR);
                Assert.Equal(strInPatientID, objPatient.m_strINPATIENTID_CHR);
                Assert.Equal("40岁", objPatient.m_strAge);
                jalmeDor.Base.ValueObject.clsPatient_VO[] objListed;
                clsServiceProxyFactory.Create<jalmeDor.Ana.Control.Gui.Inf_clsPatientListQuerySvc>().m_lngFindPatientInfoByInpatientID(strInPatientID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out objListed, "0000001");
                Assert.Equal(strPatientID, objListed.Single().m_strPATIENTID_CHR);
                Assert.True(new clsAnaesthesiaRecordDomain().m_lngQueyPatintInfo("X" + strKey, out objPatient) > 0);
                Assert.Null(objPatient);
                // the name box of the patient bar (Enter) lists the patients of that name with their sex
                using (jalmeDor.Ana.Control.Gui.frmPatientList frmList = new jalmeDor.Ana.Control.Gui.frmPatientList("麻醉测试"))
                {
                    typeof(jalmeDor.Ana.Control.Gui.frmPatientList).GetMethod("frmPatientList_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frmList, new object[] { frmList, EventArgs.Empty });
                    ListView lsvList = (ListView)typeof(jalmeDor.Ana.Control.Gui.frmPatientList).GetField("m_lsvPatientList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmList);
                    Assert.Equal(new[] { "麻醉测试", "女" }, lsvList.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Take(2).Select(i => i.Text));
                }
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patientcard where patientcardid_chr = ?", strCard);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strPatientID);
            }
        }

        [Fact]
        public void BodyPositionAddedToTheDictionaryIsOfferedOnTheRequisitionUntilStopped()
        {
            s_mthLoginAsAdmin();
            // 体位 dictionary (012 clsDcl_AnaBody): a new position is in use and is listed by the requisition (015); stopped, it drops out
            string strName = "测试体位" + new Random().Next(100000);
            jalmeDor.Ana.Dict.Gui.clsDcl_AnaBody objDict = new jalmeDor.Ana.Dict.Gui.clsDcl_AnaBody();
            clsAnaBodyValue objBody = new clsAnaBodyValue { m_strBodyName = strName, m_strPyCode = "CSTW", m_strOperatorID = "0000001" };
            Assert.True(objDict.m_lngAddAnaBodyService(objBody) > 0);
            System.Data.DataTable dtbFound;
            objDict.m_longGetAnaBodyQueryService(out dtbFound, strName);
            long lngID = Convert.ToInt64(dtbFound.Rows.Cast<System.Data.DataRow>().Single()["bodyid_int"]);
            objBody.m_strBodyName = strName + "改";
            Assert.True(objDict.m_lngModifyAnaBodyService(objBody, lngID) > 0);
            System.Data.DataTable dtbUsed;
            new jalmeDor.Ana.Requisition.Gui.clsRequisitionDomain().m_lngGetUseBodyInfoDomain(out dtbUsed);
            Assert.Contains(dtbUsed.Rows.Cast<System.Data.DataRow>(), r => r["bodyname_chr"].ToString() == strName + "改");
            try
            {
                Assert.True(objDict.m_lngDelAnaBodyService(lngID) > 0);
                new jalmeDor.Ana.Requisition.Gui.clsRequisitionDomain().m_lngGetUseBodyInfoDomain(out dtbUsed);
                Assert.DoesNotContain(dtbUsed.Rows.Cast<System.Data.DataRow>(), r => Convert.ToInt64(r["bodyid_int"]) == lngID);
                objDict.m_longGetAnaBodySingleService(out dtbFound, lngID);
                Assert.Equal(0, Convert.ToInt32(dtbFound.Rows[0]["status_int"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_bodyinfo where bodyid_int = ?", lngID);
            }
        }

        [Fact]
        public void AnaesthesiaDepartmentIsOfferedToTheOperatingRoomListsUntilStopped()
        {
            s_mthLoginAsAdmin();
            // 麻醉科室 (012 Inf_clsAnaAnaDeptSvc as clsDcl_AnaDept calls it): a new department is in use and listed by 004's list; stopped, it drops out
            clsAnaDeptVO objDept = new clsAnaDeptVO { m_strAnaDeptname_vchr = "测试麻醉科" + new Random().Next(100000) };
            Assert.True(clsServiceProxyFactory.Create<jalmeDor.Ana.Dict.Gui.Inf_clsAnaAnaDeptSvc>().m_lngInsertAnaDeptInfo(ref objDept, "0000001") > 0);
            try
            {
                System.Data.DataTable dtbInUse;
                jalmeDor.Ana.Base.CommonInfo.Inf_clsBaseInfoSvc objList = clsServiceProxyFactory.Create<jalmeDor.Ana.Base.CommonInfo.Inf_clsBaseInfoSvc>();
                objList.m_lngGetAllAnaDeptInfo(out dtbInUse, "0000001");
                Assert.Contains(dtbInUse.Rows.Cast<System.Data.DataRow>(), r => r["anadeptid_chr"].ToString() == objDept.m_strAnaDeptid_chr && r["anadeptname_vchr"].ToString() == objDept.m_strAnaDeptname_vchr);
                Assert.True(clsServiceProxyFactory.Create<jalmeDor.Ana.Dict.Gui.Inf_clsAnaAnaDeptSvc>().m_lngStopOrUseAnaDept(objDept.m_strAnaDeptid_chr, 0, "0000001") > 0);
                objList.m_lngGetAllAnaDeptInfo(out dtbInUse, "0000001");
                Assert.DoesNotContain(dtbInUse.Rows.Cast<System.Data.DataRow>(), r => r["anadeptid_chr"].ToString() == objDept.m_strAnaDeptid_chr);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_anadept where anadeptid_chr = ? and hjalririaid_chr = '0000001'", objDept.m_strAnaDeptid_chr);
            }
        }

        [Fact]
        public void ApprovalDoctorKeepsTheDepartmentsLastSavedAndCanBeStoppedAndUsedAgain()
        {
            s_mthLoginAsAdmin();
            // 审批医生 (012 Inf_clsAnaApprovalDept*Svc as clsDcl_AnaApprovalDept calls them): saving replaces the doctor's departments
            string strEmp = "T" + new Random().Next(100000, 999999);
            jalmeDor.Ana.Dict.Gui.Inf_clsAnaApprovalDeptSvc objSvc = clsServiceProxyFactory.Create<jalmeDor.Ana.Dict.Gui.Inf_clsAnaApprovalDeptSvc>();
            jalmeDor.Ana.Dict.Gui.Inf_clsAnaApprovalDeptQuerySvc objQuery = clsServiceProxyFactory.Create<jalmeDor.Ana.Dict.Gui.Inf_clsAnaApprovalDeptQuerySvc>();
            try
            {
                Assert.True(objSvc.m_lngAddApprovalDeptInfo(strEmp, new[] { "0000301", "0000302" }, "0000001") > 0);
                Assert.True(objSvc.m_lngAddApprovalDeptInfo(strEmp, new[] { "0000302" }, "0000001") > 0);
                System.Data.DataTable dtbDepts, dtbDoctors;
                objQuery.m_lngQueryApprovalDeptInfo(strEmp, out dtbDepts, "0000001");
                Assert.Equal("0000302", dtbDepts.Rows.Cast<System.Data.DataRow>().Single()["deptid_chr"].ToString());
                Assert.True(objSvc.m_lngDisableEmpApproval(strEmp, "0000001") > 0);
                objQuery.m_lngQueryApprovalDoctorInfo(out dtbDoctors, "0000001");
                Assert.Equal(0, Convert.ToInt32(dtbDoctors.Rows.Cast<System.Data.DataRow>().Single(r => r["empid_chr"].ToString() == strEmp)["status_int"]));
                Assert.True(objSvc.m_lngEnableEmp(strEmp, "0000001") > 0);
                objQuery.m_lngQueryApprovalDoctorInfo(out dtbDoctors, "0000001");
                Assert.Equal(1, Convert.ToInt32(dtbDoctors.Rows.Cast<System.Data.DataRow>().Single(r => r["empid_chr"].ToString() == strEmp)["status_int"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_approvaldept where empid_chr = ?", strEmp);
            }
        }

        [Fact]
        public void DrugAddedToACategoryIsListedOnTheCommonDrugsScreenUntilStopped()
        {
            s_mthLoginAsAdmin();
            // 药品维护 (012 Inf_clsAnaDrugSvc as clsDcl_AnaDrug calls it) feeds 003 常用药品's category list (clsMedicationListDomain)
            clsAnaDrugDesc objDrug = new clsAnaDrugDesc { strCategoryID = "0001", strDrugName = "测试药" + new Random().Next(100000), strUnitName = "mg" };
            jalmeDor.Ana.Dict.Gui.Inf_clsAnaDrugSvc objSvc = clsServiceProxyFactory.Create<jalmeDor.Ana.Dict.Gui.Inf_clsAnaDrugSvc>();
            // a new drug's ID as clsCtl_AnaDrug makes it
            objDrug.strDrugID = clsServiceProxyFactory.Create<jalmeDor.Ana.Base.CommonInfo.Inf_clsMedicineService>().m_lngGetDrugIdService("0000001").ToString("0000000");
            Assert.True(objSvc.m_lngAddDrugCategoryService(objDrug, "0000001") > 0);
            try
            {
                objDrug.strDrugName += "改";
                Assert.True(objSvc.m_lngUpdateDrugDesc(objDrug, "0000001") > 0);
                clsAnaDrugDesc[] objListed;
                new jalmeDor.Ana.Base.Common.Gui.clsMedicationListDomain().m_mthGetItems("0001", out objListed);
                Assert.Equal(objDrug.strDrugName, objListed.Single(d => d.strDrugID == objDrug.strDrugID).strDrugName);
                Assert.True(objSvc.m_lngDelAnaDrugService(new[] { objDrug }, "0000001") > 0);
                new jalmeDor.Ana.Base.Common.Gui.clsMedicationListDomain().m_mthGetItems("0001", out objListed);
                Assert.DoesNotContain(objListed, d => d.strDrugID == objDrug.strDrugID);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_drug where drugid_chr = ? and hjalririaid_chr = '0000001'", objDrug.strDrugID);
            }
        }

        [Fact]
        public void DisposableMaterialIsListedOnTheCommonDrugsScreenUntilDeleted()
        {
            s_mthLoginAsAdmin();
            // 不可回收耗材 (012 Inf_clsAnaInfoInitSvc as clsDcl_AnaInfoInit calls it) feeds 003 常用药品's 一次性用品 list
            clsUnredeemableMaterialValue objMaterial = new clsUnredeemableMaterialValue { strMaterialName = "测试耗材" + new Random().Next(100000), strOperatorID = "0000001" };
            jalmeDor.Ana.Dict.Gui.Inf_clsAnaInfoInitSvc objSvc = clsServiceProxyFactory.Create<jalmeDor.Ana.Dict.Gui.Inf_clsAnaInfoInitSvc>();
            Assert.True(objSvc.m_lngAddMedicineService(objMaterial, "0000001") > 0);
            try
            {
                System.Data.DataTable dtbListed;
                new jalmeDor.Ana.Base.Common.Gui.clsMedicationListDomain().m_mthGetUnReusedDrug(out dtbListed);
                objMaterial.strMaterialID = dtbListed.Rows.Cast<System.Data.DataRow>().Single(r => r["MaterialName"].ToString() == objMaterial.strMaterialName)["Material_ID"].ToString();
                Assert.True(objSvc.m_lngDelMedicineService(objMaterial, "0000001") > 0);
                new jalmeDor.Ana.Base.Common.Gui.clsMedicationListDomain().m_mthGetUnReusedDrug(out dtbListed);
                Assert.DoesNotContain(dtbListed.Rows.Cast<System.Data.DataRow>(), r => r["Material_ID"].ToString() == objMaterial.strMaterialID);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_unreusedmaterial where materialname = ? and hjalririaid_chr = '0000001'", objMaterial.strMaterialName);
            }
        }

        [Fact]
        public void NavigationModuleWithChildrenIsNotDeletedUntilItsChildIsGone()
        {
            s_mthLoginAsAdmin();
            // 模块配置 (012 Inf_clsSvc_AnaModuleConfig_* as clsDcl_AnaModuleConfig calls them); rows kept off (status 0) so no bar shows them
            jalmeDor.Ana.Dict.Gui.Inf_clsSvc_AnaModuleConfig_Update objSvc = clsServiceProxyFactory.Create<jalmeDor.Ana.Dict.Gui.Inf_clsSvc_AnaModuleConfig_Update>();
            int intParent, intChild;
            string strMessage;
            Assert.True(objSvc.m_lngAddModuleInfo(new clsAnaModuleInfo { m_strCaptionName = "测试模块", m_intStatus = 0 }, out intParent, "0000001") > 0);
            Assert.True(objSvc.m_lngAddModuleInfo(new clsAnaModuleInfo { m_strCaptionName = "测试子模块", m_intParentID = intParent, m_intStatus = 0 }, out intChild, "0000001") > 0);
            try
            {
                clsAnaModuleInfo[] objAll;
                clsServiceProxyFactory.Create<jalmeDor.Ana.Dict.Gui.Inf_clsSvc_AnaModuleConfig_Query>().m_lngGetAllModuleInfo(out objAll, "0000001");
                Assert.Equal(intParent, objAll.Single(m => m.m_intModuleID == intChild).m_intParentID);
                Assert.Equal(0, objSvc.m_lngDeleteModuleInfo(intParent, out strMessage, "0000001"));
                Assert.NotEmpty(strMessage);
                Assert.True(objSvc.m_lngDeleteModuleInfo(intChild, out strMessage, "0000001") > 0);
                Assert.True(objSvc.m_lngDeleteModuleInfo(intParent, out strMessage, "0000001") > 0);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_module where moduleid_int in (?, ?) and hjalririaid_chr = '0000001'", intParent, intChild);
            }
        }

        [Fact]
        public void OperationEndTimeSetFromTheRecordIsKeptApartFromItsStartAndTheRequisitionCanBeVoided()
        {
            s_mthLoginAsAdmin();
            DateTime dtmDay = new DateTime(2030, 1, 1).AddDays(new Random().Next(3000));
            clsOperationRequisition objReq = s_objNewRequisition(dtmDay.AddHours(8), "01", 3);
            Assert.True(new clsRequisitionDocumentDomain().m_lngAddNewRecord(objReq) > 0);
            clsScheduilingDomain objDomain = new clsScheduilingDomain();
            List<clsOperation> lstOperation;
            objDomain.m_lngGetOperationPatient(out lstOperation, dtmDay, dtmDay.AddDays(1).AddSeconds(-1));
            int intAnaID = lstOperation.Single(o => o.m_objRequisition.m_dtmOpenDate == objReq.m_dtmOpenDate).m_intAnasthesiaID;
            try
            {
                // 013 clsAnaesthesiaRecordDomain: the end time goes to the end, the start stays
                clsAnaesthesiaRecordDomain objRecord = new clsAnaesthesiaRecordDomain();
                Assert.True(objRecord.m_lngUpdateOperationStartDate(intAnaID, dtmDay.AddHours(9)) > 0);
                Assert.True(objRecord.m_lngUpdateoperationEndDate(intAnaID, dtmDay.AddHours(11)) > 0);
                System.Data.DataTable dtbReq;
                clsParameterSqlTool.s_lngQuery("select opstartdate_dat, openddate_dat from t_ana_requisition where anaesthesiaid_int = ?", out dtbReq, intAnaID);
                Assert.Equal(dtmDay.AddHours(9), Convert.ToDateTime(dtbReq.Rows[0]["opstartdate_dat"]));
                Assert.Equal(dtmDay.AddHours(11), Convert.ToDateTime(dtbReq.Rows[0]["openddate_dat"]));
                // 确认接收 (016 clsScheduilingDomain) is what the record's 签收 check (m_lngQueryApplInfoIsHas) finds
                Inf_clsAnaesthesiaRecordSvc objRecordSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
                objRecordSvc.m_lngQueryApplInfoIsHas(intAnaID.ToString(), out dtbReq, "0000001");
                Assert.Empty(dtbReq.Rows);
                objReq.m_dtmOpenDate = lstOperation.Single(o => o.m_intAnasthesiaID == intAnaID).m_objRequisition.m_dtmOpenDate;
                Assert.True(clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvc>().m_lngConfirmReceive(new[] { objReq }, "0000001") > 0);
                objRecordSvc.m_lngQueryApplInfoIsHas(intAnaID.ToString(), out dtbReq, "0000001");
                Assert.Single(dtbReq.Rows);
                // 删除 in void mode (作废)
                Assert.True(objRecord.m_lngUpdateApplVoid(intAnaID) > 0);
                clsParameterSqlTool.s_lngQuery("select status_int from t_ana_requisition where anaesthesiaid_int = ?", out dtbReq, intAnaID);
                Assert.Equal(-1, Convert.ToInt32(dtbReq.Rows[0]["status_int"]));
            }
            finally
            {
                s_mthRemoveOperation(intAnaID);
            }
        }

        [Fact]
        public void ContinuousDrugDialogOffersTheSeededSpeedUnits()
        {
            s_mthLoginAsAdmin();
            // 持续用药 dialog's 单位 list (013 clsAnaContinuesDrugDomain.m_mthGetSuggestDosageSpeed through 004 clsMedicineDomain)
            jalmeDor.Ana.ValueObject.clsPublicIDAndName[] objSpeeds = jalmeDor.Ana.Base.CommonInfo.clsMedicineDomain.GetInstance().m_lstGetSpeed();
            Assert.Contains(objSpeeds, u => u.m_strName == "ml/h");
            Assert.Contains(objSpeeds, u => u.m_strName == "μg/kg/min");
        }

        [Fact]
        public void PatientsAdmissionsAreListedNewestFirstWithTheCurrentOneInFull()
        {
            s_mthLoginAsAdmin();
            // 004 clsAnePatientManager (the anaesthesia forms' patient of a visit): admissions of a patient and the newest in full
            string strPatientID = "T" + new Random().Next(10000000, 99999999);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr) values (?, '0000001', '麻醉住院', '男')", strPatientID);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, deptid_chr)
values (?, '0000001', ?, ?, ?, 1, '0000301'), (?, '0000001', ?, ?, ?, 1, '0000302')", strPatientID + "1", strPatientID, strPatientID + "A", new DateTime(2021, 3, 1),
                strPatientID + "2", strPatientID, strPatientID + "B", new DateTime(2022, 5, 6));
            try
            {
                List<DateTime> lstAdmissions = jalmeDor.Ana.Base.CommonInfo.clsAnePatientManager.m_lstGetInPatientRecord(strPatientID);
                Assert.Equal(new[] { new DateTime(2022, 5, 6), new DateTime(2021, 3, 1) }, lstAdmissions);
                clsEmrInBedPatient_VO objInBed;
                jalmeDor.Ana.Base.CommonInfo.clsAnePatientManager.m_lngGetSpecialMinPatinetInfo(strPatientID, out objInBed);
                Assert.Equal(strPatientID + "B", objInBed.m_strINPATIENTID_CHR);
                Assert.Equal("0000302", objInBed.m_strDEPTID_CHR);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where patientid_chr = ?", strPatientID);
                clsParameterSqlTool.s_lngExecute("delete from t_bse_patient where patientid_chr = ?", strPatientID);
            }
        }

        [Fact]
        public void AidedPreoperativeVisitIsReplacedOnChangeAndGoneWhenDeleted()
        {
            s_mthLoginAsAdmin();
            // 辅助术前访视 (014 Inf_clsSvc_AidAnaPreopsVisits_obdatix_* as clsDcl_AidAnaPreopsVisits_obdatix calls them): one sheet an operation
            clsVO_AidAnaPreopsVisits_obdatix objVO = new clsVO_AidAnaPreopsVisits_obdatix { m_lngAnaId = new Random().Next(900000000, 999999999), m_strPatientName = "张三", m_strWeight = "60" };
            s_lstAnaIDs.Add((int)objVO.m_lngAnaId);
            objVO.m_dtmOpenDate = new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond);
            jalmeDor.Ana.Opr.MedicalRecord.Gui.Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update objSvc = clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.MedicalRecord.Gui.Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update>();
            jalmeDor.Ana.Opr.MedicalRecord.Gui.Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query objQuery = clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.MedicalRecord.Gui.Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query>();
            Assert.True(objSvc.m_lngAddAidAnaPreopsVisits(objVO, "0000001") > 0);
            objVO.m_strWeight = "62";
            Assert.True(objSvc.m_lngUpdateAidAnaPreopsVisits(objVO, "0000001") > 0);
            clsVO_AidAnaPreopsVisits_obdatix objRead;
            objQuery.m_lngGetAidAnaPreopsVisits(objVO.m_lngAnaId, out objRead, "0000001");
            Assert.Equal("62", objRead.m_strWeight);
            Assert.True(objSvc.m_lngDeleteAidAnaPreopsVisits(objVO, "0000001") > 0);
            objQuery.m_lngGetAidAnaPreopsVisits(objVO.m_lngAnaId, out objRead, "0000001");
            Assert.Null(objRead);
        }

        [Fact]
        public void OperationStatusSetOnARequisitionIsListedForItsDayAndOnTheScreenBoard()
        {
            s_mthLoginAsAdmin();
            // 016 clsDcl_OperationStatus's services: a status of the dictionary is set on an operation and listed with it
            DateTime dtmDay = new DateTime(2030, 1, 1).AddDays(new Random().Next(3000));
            clsOperationRequisition objReq = s_objNewRequisition(dtmDay.AddHours(13), "02", 4);
            Assert.True(new clsRequisitionDocumentDomain().m_lngAddNewRecord(objReq) > 0);
            List<clsOperation> lstOperation;
            new clsScheduilingDomain().m_lngGetOperationPatient(out lstOperation, dtmDay, dtmDay.AddDays(1).AddSeconds(-1));
            int intAnaID = lstOperation.Single(o => o.m_objRequisition.m_dtmOpenDate == objReq.m_dtmOpenDate).m_intAnasthesiaID;
            Inf_clsSvc_OperationStatus_Update objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_OperationStatus_Update>();
            string strStatusID;
            Assert.True(objSvc.m_lngAddOpsStatusDict("测试入室", true, true, "Blue", out strStatusID, "0000001") > 0);
            try
            {
                Assert.True(objSvc.m_lngSaveOpsStatus(intAnaID.ToString(), strStatusID, "0000001") > 0);
                Inf_clsSvc_OperationStatus_Query objQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OperationStatus_Query>();
                System.Data.DataTable dtbAll, dtbPage;
                objQuery.m_lngGetOperationStatus_All(dtmDay, dtmDay.AddDays(1), null, "2020000101", null, out dtbAll, jalmeDor.Base.Global.Data.enmHjalriria.BeiGao, "0000001");
                Assert.Equal("测试入室", dtbAll.Rows.Cast<System.Data.DataRow>().Single(r => Convert.ToInt32(r["anaesthesiaid_int"]) == intAnaID)["opsstatusdesc_vchr"].ToString());
                int intBegin = 0;
                objQuery.m_lngGetOperationStatus_ShowInScreen(ref intBegin, 50, dtmDay, dtmDay.AddDays(1), out dtbPage, jalmeDor.Base.Global.Data.enmHjalriria.BeiGao, "0000001");
                Assert.Contains(dtbPage.Rows.Cast<System.Data.DataRow>(), r => Convert.ToInt32(r["anaesthesiaid_int"]) == intAnaID);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_opsstatusdict where opsstatusid_chr = ? and hjalririaid_chr = '0000001'", strStatusID);
                s_mthRemoveOperation(intAnaID);
            }
        }

        [Fact]
        public void RequisitionOffersTheAsaLevelsInUseAndTheirOperationLevelsOnce()
        {
            s_mthLoginAsAdmin();
            // 015 clsRequisitionDomain (添加手术申请单界面): ASA levels in use and the operation levels they name, each once; a stopped one is left out
            string strKey = "T" + new Random().Next(10000, 99999);
            clsParameterSqlTool.s_lngExecute(@"insert into t_ana_asaleval (asa_id, hjalririaid_chr, asaname_vchr, asaleval_chr, status_int)
values (?, '0000001', 'ASA T1', ?, 1), (?, '0000001', 'ASA T2', ?, 1), (?, '0000001', 'ASA T3', ?, 0)", strKey + "1", strKey, strKey + "2", strKey, strKey + "3", strKey + "X");
            try
            {
                jalmeDor.Ana.Requisition.Gui.clsRequisitionDomain objDomain = new jalmeDor.Ana.Requisition.Gui.clsRequisitionDomain();
                System.Data.DataTable dtbAsa;
                objDomain.m_lngGetAnaLevel(out dtbAsa);
                Assert.Equal(2, dtbAsa.Rows.Cast<System.Data.DataRow>().Count(r => r["asa_id"].ToString().StartsWith(strKey)));
                string[] strLevels;
                objDomain.m_lngGetOpLevel(out strLevels);
                Assert.Equal(1, strLevels.Count(l => l == strKey));
                Assert.DoesNotContain(strKey + "X", strLevels);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_asaleval where asa_id like ? and hjalririaid_chr = '0000001'", strKey + "%");
            }
        }
        [Fact]
        public void LeaveRoomPhraseAddedToAListIsOfferedOnDropDownUntilChangedOrDeleted()
        {
            s_mthLoginAsAdmin();
            // 013 出手术室 (frmOperationAnaLeave): its combo boxes read and keep their phrases through 010 clsComboBoxDomain, which hands
            // each call by name to Emr.Base.Gui's clsComboBoxDomain (Ana.Base.Svc clsComboBoxService)
            string strItem = "cboTest" + new Random().Next(10000, 99999);
            jalmeDor.Base.ValueObject.clsComboBoxValue objValue = new jalmeDor.Base.ValueObject.clsComboBoxValue();
            objValue.m_strDeptID = "0000245";
            objValue.m_strTypeID = "frmOperationAnaLeave";
            objValue.m_strItemID = strItem;
            objValue.m_strItemContent = "清醒，回病房";
            try
            {
                Assert.Equal(1, new jalmeDor.Ana.Control.Gui.clsComboBoxDomain().m_lngAddItemToDB(objValue));
                jalmeDor.Base.ValueObject.clsComboBoxValue[] objValueArr;
                new jalmeDor.Ana.Control.Gui.clsComboBoxDomain().m_lngGetAllItem("0000245", "frmOperationAnaLeave", strItem, out objValueArr);
                Assert.Equal(new[] { "清醒，回病房" }, objValueArr.Select(v => v.m_strItemContent));
                Assert.Equal(1, new jalmeDor.Ana.Control.Gui.clsComboBoxDomain().m_lngModifyItem(objValue, "清醒，回PACU"));
                objValue.m_strItemContent = "清醒，回PACU";
                new jalmeDor.Ana.Control.Gui.clsComboBoxDomain().m_lngGetAllItem("0000245", "frmOperationAnaLeave", strItem, out objValueArr);
                Assert.Equal(new[] { "清醒，回PACU" }, objValueArr.Select(v => v.m_strItemContent));
                Assert.Equal(1, new jalmeDor.Ana.Control.Gui.clsComboBoxDomain().m_lngDeleteItem(objValue));
                new jalmeDor.Ana.Control.Gui.clsComboBoxDomain().m_lngGetAllItem("0000245", "frmOperationAnaLeave", strItem, out objValueArr);
                Assert.Empty(objValueArr);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_comboboxvalue where itemid_chr = ?", strItem);
            }
        }
        [Fact]
        public void EventAddedWithItsSymbolIsListedInTheEventDictionary()
        {
            s_mthLoginAsAdmin();
            // 0306 麻醉事件定义 新事件 (012 frmAnaEventInit): clsCtl_AnaEvent stores the name with its symbol (the dialog hands the symbol as
            // the small icon too when that box is hidden); the event list (clsEventDomain) shows it with its picture
            string strName = "测试事件" + new Random().Next(100000);
            System.Drawing.Image imgSymbol;
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(16, 16))
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                imgSymbol = System.Drawing.Image.FromStream(new System.IO.MemoryStream(ms.ToArray()));
            }
            try
            {
                Assert.True(new jalmeDor.Ana.Dict.Gui.clsCtl_AnaEvent().m_lngAddNewEvent(strName, imgSymbol, imgSymbol, "", "", 0) > 0);
                jalmeDor.Ana.Base.CommonInfo.clsEventDomain.GetInstance().m_mthReset();
                clsImage[] objImageArr = null;
                jalmeDor.Ana.Base.CommonInfo.clsEventDomain.GetInstance().m_mthGetAllEventImage(ref objImageArr);
                clsImage objImage = objImageArr.Single(i => i.strImageDesc == strName);
                Assert.Equal(16, jalmeDor.Ana.Base.CommonInfo.clsEventDomain.GetInstance().m_mthConvertByte2Image(objImage.bteimage_B).Width);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_eventimage where event_desc = ?", strName);
                jalmeDor.Ana.Base.CommonInfo.clsEventDomain.GetInstance().m_mthReset();
            }
        }
        [Fact]
        public void EventTypeWhoseParentIsNotInTheDictionaryIsListedAtTheTopOfTheImageTree()
        {
            s_mthLoginAsAdmin();
            // 术中事件图片管理 (013 frmAnaImageManage) builds its type tree from the event type dictionary; a type whose parent type
            // is not there (deleted, or of another hospital) is listed under the root instead of stopping the tree
            clsParameterSqlTool.s_lngExecute("insert into t_ana_eventtype (event_typeid, hjalririaid_chr, event_typeid_p, event_typename, iscommontype_int) values (?, '0000001', ?, ?, 0)",
                "T4X", "NOSUCH", "孤立分类");
            try
            {
                jalmeDor.Ana.Base.CommonInfo.clsEventDomain.GetInstance().m_mthReset();
                System.Windows.Forms.TreeNode objRoot = new System.Windows.Forms.TreeNode("术中事件"), objCommon;
                new clsAnaImageManageDomain().m_mthGetAllEventType(objRoot, out objCommon);
                Assert.Contains(objRoot.Nodes.Cast<System.Windows.Forms.TreeNode>(), n => n.Text == "孤立分类");
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_eventtype where event_typeid = ?", "T4X");
                jalmeDor.Ana.Base.CommonInfo.clsEventDomain.GetInstance().m_mthReset();
            }
        }
        [Fact]
        public void UnscheduledOperationStartedFromTheRecordGetsItsRequisitionAndIsReadBackWithItsDepartment()
        {
            s_mthLoginAsAdmin();
            // 麻醉记录单 设置 开始手术 for a patient with no scheduled operation (frmAnaesthesiaRecord.m_mthGenerateArrangeInfo): the
            // requisition is opened first and its anaesthesia ID comes back on the object; the operation's patient row names its department
            clsOperationRequisition objReq = s_objNewRequisition(DateTime.Now, "02", 5);
            objReq.m_intEmergency = 1;
            objReq.m_intStatus = 5;
            objReq.m_strDeptID = "0000101";
            Assert.True(clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvc>().m_lngAddNewRecord(ref objReq, "0000001") > 0);
            Assert.True(objReq.m_intAnaesthesiaID > 0);
            System.Data.DataTable dtbPatient, dtbRecords;
            Assert.True(new clsAnaesthesiaRecordDomain().m_lngQueryMedicalInfo(objReq.m_intAnaesthesiaID, out dtbPatient, out dtbRecords) > 0);
            Assert.Equal("内科", dtbPatient.Rows.Cast<System.Data.DataRow>().Single()["appdeptname"]);
        }
        [Fact]
        public void ExtendedMonitorValuesAreListedForTheHoursTheRecordShows()
        {
            s_mthLoginAsAdmin();
            // 013 扩展监测 (frmExtendMonitorAnalysis): values saved for the record, listed for the record's start and hours only
            clsVO_ExtendMonitorParameter[] objParams;
            Inf_clsSvc_ExtendMonitorAnalysis_Query objQuery = clsServiceProxyFactory.Create<Inf_clsSvc_ExtendMonitorAnalysis_Query>();
            objQuery.m_lngGetExtendMonitorParameter(out objParams, "0000001");
            clsVO_ExtendMonitorParameter objBIS = objParams.Single(p => p.m_strParamSymbol == "BIS");
            long lngAnaID = 900000000 + new Random().Next(99999999);
            s_lstAnaIDs.Add((int)lngAnaID);
            DateTime dtmStart = DateTime.Today.AddHours(9);
            clsVO_ExtendMonitorAnalysis[] objValues = new[] { 60f, 45f }.Select((v, i) => new clsVO_ExtendMonitorAnalysis
                { m_lngAnaId = lngAnaID, m_strParamId = objBIS.m_strParamId, m_fltParamValue = v, m_dtmParamTime = dtmStart.AddHours(1 + 3 * i) }).ToArray();
            string[] strSeqArr;
            Assert.True(clsServiceProxyFactory.Create<Inf_clsSvc_ExtendMonitorAnalysis_Update>().m_lngSaveExtendMonitorAnalysis(objValues, new clsVO_ExtendMonitorAnalysis[0], new string[0], out strSeqArr, "0000001") > 0);
            clsVO_ExtendMonitorAnalysis[] objRead;
            objQuery.m_lngGetExtendMonitorAnalysis(lngAnaID, dtmStart, dtmStart.AddHours(2), out objRead, "0000001");
            Assert.Equal(60f, objRead.Single().m_fltParamValue);
        }

        [Fact]
        public void DrugTreeListsTheAnaesthesiaCategoriesAndTheirDrugsInUse()
        {
            // 012 UCMedTree: a root opens onto the hospital's anaesthesia drug categories, a category onto its drugs in use.
            s_mthLoginAsAdmin();
            clsParameterSqlTool.s_lngExecute("insert into t_ana_drugcategory (categoryid_chr, hjalririaid_chr, categoryname_vchr) values ('T34T', '0000001', 'Tree cat 34')");
            clsParameterSqlTool.s_lngExecute(@"insert into t_ana_drug (drugid_chr, hjalririaid_chr, categoryid_chr, drugname_vchr, status_int)
values ('T34T1', '0000001', 'T34T', 'Tree drug 34', 1), ('T34T2', '0000001', 'T34T', 'Stopped drug 34', 0)");
            try
            {
                using (jalmeDor.Ana.Dict.Gui.UCMedTree objTree = new jalmeDor.Ana.Dict.Gui.UCMedTree())
                {
                    System.Windows.Forms.TreeView trvMain = objTree.Controls.OfType<System.Windows.Forms.TreeView>().First();
                    System.Windows.Forms.TreeNode objRoot = trvMain.Nodes[0];
                    objTree.m_trvMain_AfterExpand(trvMain, new System.Windows.Forms.TreeViewEventArgs(objRoot));
                    System.Windows.Forms.TreeNode objCat = objRoot.Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == "Tree cat 34");
                    objTree.m_trvMain_AfterExpand(trvMain, new System.Windows.Forms.TreeViewEventArgs(objCat));
                    Assert.Equal(new[] { "Tree drug 34" }, objCat.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text).ToArray());
                    Assert.Equal("T34T", objTree.Tag);
                }
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ana_drug where drugid_chr in ('T34T1', 'T34T2') and hjalririaid_chr = '0000001'");
                clsParameterSqlTool.s_lngExecute("delete from t_ana_drugcategory where categoryid_chr = 'T34T' and hjalririaid_chr = '0000001'");
            }
        }

        private const BindingFlags c_enmPrivate = BindingFlags.Instance | BindingFlags.NonPublic;

        [Fact]
        public void SingleDoseStoredWithQuantityZeroIsListedWithTheDoseOfItsDescription()
        {
            s_mthLoginAsAdmin();
            // 单次术中用药 确定 (frmOperationAnaDrug -> clsDcl_Drug.m_lngAddAnaDrugRecord): a new dose is stored with quantity 0,
            // its dose and unit in its description XML
            clsAna_Collection_DrugContentValue objDose = new clsAna_Collection_DrugContentValue();
            objDose.m_intAnaid_int = new Random().Next(1000000) + 4000000;
            s_lstAnaIDs.Add(objDose.m_intAnaid_int);
            clsAnaDrugsItemXML objXml = new clsAnaDrugsItemXML();
            objXml.m_mthSetMainInfo("0002", "瑞芬太尼50μg", "静注", "04", "2046-01-01 08:00:00", "0", 50, "2", "μg", "");
            objXml.m_mthAddDrugInfo("0002", "瑞芬太尼", 0, "2", "μg");
            objDose.m_strDrug_ID = "0002";
            objDose.m_strQuantity = "0";
            objDose.m_strDrugFlag = "0";
            objDose.m_strOperate_Date = "2046-01-01 08:00:00";
            objDose.m_strDescXML = objXml.m_strGetXML();
            Assert.True(clsServiceProxyFactory.Create<Inf_clsOperationAnaDrugService>().m_lngAddDrugContentServ(ref objDose, "0000001") > 0);

            // 麻醉记录数据 (clsCtl_AnaRecordDataList) shows the dose as entered
            System.Data.DataTable dtbUseMed;
            clsServiceProxyFactory.Create<Inf_clsSvc_AnaRecordDataList_Query>().m_lngGetAnaRecData_UseMedList(objDose.m_intAnaid_int.ToString(), out dtbUseMed, "0000001");
            System.Data.DataRow drDose = dtbUseMed.Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("50", drDose["drug_dosage"]);
            Assert.Equal("μg", drDose["drug_dosageunit"]);
        }

        [Fact]
        public void SingleDoseChangedAfterSavingKeepsTheDrugsNameWithTheNewDose()
        {
            s_mthLoginAsAdmin();
            // 单次术中用药: 丙泊酚 picked from the tree with 100, then the saved dose opened again (right-click) and changed to 120
            clsAnaDrugsItemXML objSaved;
            using (frmOperationAnaDrug frm = new frmOperationAnaDrug())
            {
                frm.Show();
                TreeView trvDrugs = (TreeView)typeof(frmOperationAnaDrug).GetField("m_trvDrugList", c_enmPrivate).GetValue(frm);
                TreeNode objNode = trvDrugs.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => ((clsAnaDrugDesc)n.Tag).strDrugName == "丙泊酚");
                trvDrugs.SelectedNode = objNode;
                ((TextBox)typeof(frmOperationAnaDrug).GetField("m_txtQuantity", c_enmPrivate).GetValue(frm)).Text = "100";
                object[] objArgs = { null };
                typeof(frmOperationAnaDrug).GetMethod("m_mthGetDescXML", c_enmPrivate).Invoke(frm, objArgs);
                objSaved = (clsAnaDrugsItemXML)objArgs[0];
            }
            Assert.Equal("丙泊酚100mg", objSaved.strItemName);

            clsGoodsArg objArg = new clsGoodsArg();
            objArg.m_objAnaSingleDrugInfo = new clsAnaSingleDrugInfo { strDescXML = objSaved.m_strGetXML(), m_DtmOperateTime = DateTime.Now };
            using (frmOperationAnaDrug frm = new frmOperationAnaDrug(null, objArg, null, enmRecordType.NULL))
            {
                frm.Show();
                ((TextBox)typeof(frmOperationAnaDrug).GetField("m_txtQuantity", c_enmPrivate).GetValue(frm)).Text = "120";
                // 确定 with no drug picked from the tree takes the opened drug's ID for the item
                typeof(frmOperationAnaDrug).GetField("m_objDrugInfo", c_enmPrivate).SetValue(frm, new clsAnaDrugDesc { strDrugID = objSaved.strItemID });
                object[] objArgs = { null };
                typeof(frmOperationAnaDrug).GetMethod("m_mthGetDescXML", c_enmPrivate).Invoke(frm, objArgs);
                Assert.Equal("丙泊酚120mg", ((clsAnaDrugsItemXML)objArgs[0]).strItemName);
                Assert.Equal(120m, ((clsAnaDrugsItemXML)objArgs[0]).dmlDosage);
            }
        }

        [Fact]
        public void ContinuousDrugStoppedIsReadBackStopped()
        {
            s_mthLoginAsAdmin();
            // 持续用药 速率 0 + 确定 (clsAnaContinuesDrugDomain.m_lngModifyAnaDrugRecord on a stopped entry): the middle tier's stop
            clsParamSetting objSetting = new clsParamSetting();
            objSetting.m_intAnaesthesiaID = new Random().Next(1000000) + 5000000;
            s_lstAnaIDs.Add(objSetting.m_intAnaesthesiaID);
            DateTime dtmStart = new DateTime(2046, 2, 1, 8, 0, 0);
            clsAna_Collection_DrugContentValue objContinue = new clsAna_Collection_DrugContentValue();
            objContinue.m_intAnaid_int = objSetting.m_intAnaesthesiaID;
            objContinue.m_strDrugName = "瑞芬太尼";
            objContinue.m_strDrugFlag = "1";
            objContinue.m_strOperate_Date = dtmStart.ToString();
            objContinue.m_intDrugstatus_int = 1;
            Inf_clsAnaContinuesDrugService objSvc = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
            Assert.True(objSvc.m_lngAddDrugContentServ(ref objContinue, "0000001") > 0);
            Assert.True(objSvc.m_lngStopContinueDrug(objContinue.m_intDrugseq, dtmStart.AddMinutes(40), "0000001") > 0);

            // reopening the record (frmAnaesthesiaRecord.m_mthInitAnaDrug): the chart draws a stop for status 0
            clsAna_Collection_DrugContentValue[] objSingles, objContinues, objLiquids;
            new clsAnaParamSettingDomain().m_lngGetAnaDrugDomain(objSetting, out objSingles, out objContinues, out objLiquids);
            Assert.Equal(0, objContinues.Single().m_intDrugstatus_int);
            Assert.Equal(dtmStart.AddMinutes(40), objContinues.Single().m_dtStopDate);
        }

        [Fact]
        public void ContinuousDrugDialogKeepsTheRouteItTypesWithItsPlaceInTheRouteList()
        {
            s_mthLoginAsAdmin();
            // 持续用药: picking a drug types its category's route (静滴 for 静脉麻醉药); the item keeps the route's place in the list
            using (frmAnaContinuesDrug frm = new frmAnaContinuesDrug())
            {
                frm.Show();
                TreeView trvDrugs = (TreeView)typeof(frmAnaContinuesDrug).GetField("m_trvDrugList", c_enmPrivate).GetValue(frm);
                trvDrugs.SelectedNode = trvDrugs.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => ((clsAnaDrugDesc)n.Tag).strDrugName == "瑞芬太尼");
                ((TextBox)typeof(frmAnaContinuesDrug).GetField("m_txtQuantity", c_enmPrivate).GetValue(frm)).Text = "5";
                clsAnaDrugsItemXML objXml = (clsAnaDrugsItemXML)typeof(frmAnaContinuesDrug).GetMethod("m_objGetDrugItemXML", c_enmPrivate).Invoke(frm, null);
                Assert.Equal("静滴", objXml.strRoute);
                ComboBox cboRoute = (ComboBox)typeof(frmAnaContinuesDrug).GetField("m_cboGiveDrugRoute", c_enmPrivate).GetValue(frm);
                Assert.Equal(cboRoute.Items.IndexOf("静滴").ToString(), objXml.strRouteID);
                Assert.NotEqual("-1", objXml.strRouteID);
            }
        }

        /// <summary>A room of its own for the running test (手术间 dictionary row); s_mthRemoveRoom removes it with its state.</summary>
        private static string s_strNewRoom()
        {
            string strRoomID = "T" + new Random().Next(1000000, 9999999);
            clsParameterSqlTool.s_lngExecute("insert into t_ana_oproom (roomid_chr, hjalririaid_chr, roomname_vchr, status_int) values (?, '0000001', '测试手术间', 1)", strRoomID);
            return strRoomID;
        }

        private static void s_mthRemoveRoom(string p_strRoomID)
        {
            clsParameterSqlTool.s_lngExecute("delete from t_ana_oproomstate where roomid_chr = ?", p_strRoomID);
            clsParameterSqlTool.s_lngExecute("delete from t_ana_oproom where roomid_chr = ?", p_strRoomID);
        }

        [Fact]
        public void RoomListShowsEveryRoomAndOneNeverOpenedAsFree()
        {
            // 系统导航 › 手术间 (013 frmOPRoomList): every room of the hospital, a room that has had no operation yet as free
            s_mthLoginAsAdmin();
            string strRoomID = s_strNewRoom();
            try
            {
                clsAna_OpRoom_CurrentStateValue[] objStates;
                clsServiceProxyFactory.Create<Inf_clsOPRoomQuerySvc>().m_lngGetOperationRoomState(out objStates, "0000001");
                Assert.Contains(objStates, s => s.m_strRoomName == "第一手术间");
                Assert.Contains(objStates, s => s.m_strRoomName == "第二手术间");
                clsAna_OpRoom_CurrentStateValue objRoom = objStates.Single(s => s.m_strRoom_ID == strRoomID);
                Assert.Equal("测试手术间", objRoom.m_strRoomName);
                Assert.Equal(0, objRoom.m_intStatus);
            }
            finally
            {
                s_mthRemoveRoom(strRoomID);
            }
        }

        [Fact]
        public void RenewedCollectionPutsItsRoomBackInUse()
        {
            // 完成手术 frees the room; 恢复采集 (frmAnaesthesiaRecord.m_cmdRenew_Click) takes it again, so 手术间's 查看 opens the operation
            s_mthLoginAsAdmin();
            string strRoomID = s_strNewRoom();
            try
            {
                clsParamSetting objSetting = new clsParamSetting();
                objSetting.m_intAnaesthesiaID = new Random().Next(1000000) + 6000000;
                s_lstAnaIDs.Add(objSetting.m_intAnaesthesiaID);
                objSetting.m_objRoom.m_strRoomID = strRoomID;
                clsAna_OpRoom_CurrentStateValue objState = new clsAna_OpRoom_CurrentStateValue();
                objState.m_strRoom_ID = strRoomID;
                objState.m_intAnaesthesiaID = objSetting.m_intAnaesthesiaID;
                objState.m_strRegisterID = "000000000101";
                objState.m_intStatus = 1;
                Assert.True(new clsAnaParamSettingDomain().m_lngSavePatientSettingDomain(objSetting, objState) > 0);
                clsAnaesthesiaRecord objRecord = new clsAnaesthesiaRecord();
                objRecord.m_intAnaesthesiaID = objSetting.m_intAnaesthesiaID;
                objRecord.m_dtmCollectionEndDate = new DateTime(2045, 1, 1, 12, 0, 0);
                Assert.True(new clsAnaesthesiaRecordDomain().m_lngEndCollectionDomain(objRecord) > 0);

                clsRecordContentBase objCollection = new clsRecordContentBase();
                objCollection.m_intAnaesthesiaID = objSetting.m_intAnaesthesiaID;
                Assert.True(clsServiceProxyFactory.Create<Inf_clsAnaParamSettingModifySvc>().m_lngRenewCollectionService(objCollection, "0000001") > 0);
                clsAna_OpRoom_CurrentStateValue objRoomState;
                clsServiceProxyFactory.Create<Inf_clsOPRoomQuerySvc>().m_lngGetOperationRoomState(strRoomID, out objRoomState, "0000001");
                Assert.Equal(1, objRoomState.m_intStatus);
                Assert.Equal("000000000101", objRoomState.m_strRegisterID);
            }
            finally
            {
                s_mthRemoveRoom(strRoomID);
            }
        }

        /// <summary>保存记录单 (014 frmAnaHickeyCheckRecord): a new sheet for 李四 with two items picked from the instrument dictionary (纱布, 缝针); returns the sheet's ID.</summary>
        private static string s_strNewHickeySheet()
        {
            clsAnaHickeyCheckRecord objSheet = new clsAnaHickeyCheckRecord();
            objSheet.m_strInPatientID = "2020000351";
            objSheet.m_dtRegisterDate = objSheet.m_dtModifyDate = DateTime.Now;
            objSheet.m_strOperatClass = "常规";
            objSheet.m_strOperatEt = "常规器械包";
            string strSheetID = null;
            Assert.True(clsServiceProxyFactory.Create<Inf_clsAnaHickeyCheckRecordService>().m_lngAddNew(objSheet, ref strSheetID, "0000001") > 0);
            ArrayList arlItems = new ArrayList();
            foreach (string[] astrHickey in new[] { new[] { "0001", "纱布" }, new[] { "0002", "缝针" } })
            {
                clsANA_OPERATIONHICKEY objItem = new clsANA_OPERATIONHICKEY();
                objItem.m_objHickey = new clsAnaHickey();
                objItem.m_objHickey.m_strHickeyID = astrHickey[0];
                objItem.m_objHickey.m_strHickeyName = astrHickey[1];
                objItem.m_strOperationHickeyName = astrHickey[1];
                arlItems.Add(objItem);
            }
            Assert.True(clsServiceProxyFactory.Create<Inf_clsAnaHickeyOperation>().m_lngAddNew(arlItems, strSheetID, "0000001") > 0);
            return strSheetID;
        }

        private static void s_mthRemoveHickeySheet(string p_strSheetID)
        {
            clsParameterSqlTool.s_lngExecute("delete from t_ana_operationhickey where checkrecord_id = ? and hjalririaid_chr = '0000001'", p_strSheetID);
            clsParameterSqlTool.s_lngExecute("delete from t_ana_hickeycheckrecord where checkrecord_id = ? and hjalririaid_chr = '0000001'", p_strSheetID);
        }

        [Fact]
        public void InstrumentCountSheetIsListedAgainWhenItsPatientIsChosen()
        {
            s_mthLoginAsAdmin();
            string strSheetID = s_strNewHickeySheet();
            try
            {
                // choosing 李四 on the reopened screen lists his sheets
                clsAnaHickeyCheckRecord[] objSheets;
                Assert.True(clsServiceProxyFactory.Create<Inf_clsAnaHickeyCheckRecordService>().m_lngGetRecordList("2020000351", out objSheets, "0000001") > 0);
                clsAnaHickeyCheckRecord objSheet = objSheets.Single(r => r.m_strHickeyID == strSheetID);
                Assert.Equal("常规", objSheet.m_strOperatClass);
                Assert.Equal("常规器械包", objSheet.m_strOperatEt);
            }
            finally
            {
                s_mthRemoveHickeySheet(strSheetID);
            }
        }

        [Fact]
        public void CountsTypedForOneItemOfASavedSheetKeepTheSheetsOtherItems()
        {
            s_mthLoginAsAdmin();
            string strSheetID = s_strNewHickeySheet();
            try
            {
                // 修改物品 then 确认 (m_cmdSave_Click): the selected item with its typed counts, without its name
                clsANA_OPERATIONHICKEY objItem = new clsANA_OPERATIONHICKEY();
                objItem.m_strHickeyID = "0001";
                objItem.m_strCheckRecord_ID = strSheetID;
                objItem.m_strHickeyBeforeAmount = "6";
                objItem.m_strHickeyOPSAfter = "6";
                Inf_clsAnaHickeyOperation objItems = clsServiceProxyFactory.Create<Inf_clsAnaHickeyOperation>();
                Assert.True(objItems.m_lngModifyInfo(new ArrayList { objItem }, strSheetID, "0000001") > 0);

                clsANA_OPERATIONHICKEY[] objRead;
                Assert.True(objItems.m_lngGetInfo(strSheetID, out objRead, "0000001") > 0);
                Assert.Equal(new[] { "0001", "0002" }, objRead.Select(i => i.m_strHickeyID).ToArray());
                Assert.Equal("纱布", objRead[0].m_strOperationHickeyName);
                Assert.Equal("6", objRead[0].m_strHickeyBeforeAmount);
                Assert.Equal("6", objRead[0].m_strHickeyOPSAfter);
            }
            finally
            {
                s_mthRemoveHickeySheet(strSheetID);
            }
        }

        [Fact]
        public void SelectedItemDeletedFromASavedSheetIsNoLongerReadWithIt()
        {
            s_mthLoginAsAdmin();
            string strSheetID = s_strNewHickeySheet();
            try
            {
                // 删除所选物品 on the sheet's second item
                Inf_clsAnaHickeyOperation objItems = clsServiceProxyFactory.Create<Inf_clsAnaHickeyOperation>();
                Assert.True(objItems.m_lngDelete(strSheetID, "0002", "0000001") > 0);

                clsANA_OPERATIONHICKEY[] objRead;
                Assert.True(objItems.m_lngGetInfo(strSheetID, out objRead, "0000001") > 0);
                Assert.Equal("0001", objRead.Single().m_strHickeyID);
            }
            finally
            {
                s_mthRemoveHickeySheet(strSheetID);
            }
        }

        [Fact]
        public void RequisitionSavedWithoutAnAgeIsListedWithThePatientsAgeAndTheNextSaveKeepsIt()
        {
            // 手术申请's 保存 of a new requisition stores no age; the list and the reopened requisition show the patient's age as
            // the requisition form's patient lines do (born 1970-05-01, admitted 2020-01-01: 49岁), and the next 保存 writes it.
            s_mthLoginAsAdmin();
            DateTime dtmDay = new DateTime(2050, 1, 1).AddDays(new Random().Next(3000));
            clsOperationRequisition objReq = s_objNewRequisition(dtmDay.AddHours(11), "01", 5);
            clsRequisitionDocumentDomain objDomain = new clsRequisitionDocumentDomain();
            Assert.True(objDomain.m_lngAddNewRecord(objReq) > 0);

            List<clsOperation> lstOperation;
            new clsScheduilingDomain().m_lngGetOperationPatient(out lstOperation, dtmDay, dtmDay.AddDays(1).AddSeconds(-1));
            Assert.Equal("49岁", lstOperation.Single(o => o.m_objRequisition.m_dtmOpenDate == objReq.m_dtmOpenDate).m_objRequisition.m_strAge_vchr);

            clsRecordContentBase objRead;
            objDomain.m_lngGetRecordContentByPatientID(objReq.m_strPatientID, objReq.m_dtmOpenDate, out objRead);
            Assert.True(objDomain.m_lngModifyRecord(objRead) > 0);
            System.Data.DataTable dtbAge;
            clsParameterSqlTool.s_lngQuery("select age_vchr from t_ana_requisition where registerid_chr = ? and opendate_dat = ? and hjalririaid_chr = '0000001'",
                out dtbAge, objReq.m_strRegisterID, objReq.m_dtmOpenDate);
            Assert.Equal("49岁", dtbAge.Rows[0]["age_vchr"].ToString());
        }
    }
}
