using System;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 麻醉记录修改(Inf_clsAnaesthesiaRecordModifySvc): 记录内容 t_ana_recordcontent, 手术间状态 t_ana_oproomstate, 报表数据 ana_record_report
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsAnaesthesiaRecordModifySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 结束采集: 存带结束时间的记录, 手术间回到空闲(状态0)
        /// </summary>
        [AutoComplete]
        public long m_lngEndCollectionServiceByVO(clsAnaesthesiaRecord p_objContent, string p_strHjalririaId)
        {
            if (p_objContent == null || p_objContent.m_intAnaesthesiaID <= 0)
            {
                return -1;
            }
            long lngRes = clsAnaRecordStore.s_lngSave(p_objContent, 1, p_objContent.m_dtmCollectionEndDate, p_strHjalririaId);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_ana_oproomstate set status_int = 0 where anaesthesiaid_int = ? and hjalririaid_chr = ?",
                    p_objContent.m_intAnaesthesiaID, p_strHjalririaId);
            }
            return lngRes;
        }

        /// <summary>
        /// 存麻醉记录的报表数据(每个麻醉记录一行, 有则替换)
        /// </summary>
        [AutoComplete]
        public long m_lngInsertRptRecord(clsAna_Record_ReportValue p_objInfo, string p_strHjalririaId)
        {
            if (p_objInfo == null || p_objInfo.m_intAnaesthesiaid_int <= 0)
            {
                return -1;
            }
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from ana_record_report where anaesthesiaid_int = ? and hjalririaid_chr = ?", p_objInfo.m_intAnaesthesiaid_int, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into ana_record_report (anaesthesiaid_int, hjalririaid_chr, inpatientid, inpatientdate, opendate, begindate, enddate,
       officename, area, roomno, inhjalririano, ananumber, flowno, patientname, sex, age, bloodtype, bedno, stature, weight, pre_diagnose,
       pre_operationname, after_diagnose, after_operationname, asalevel, asalevelemergency, anaplane, anamode, pre_anadrug, temperature, sbp,
       dbp, pulse, breath, bodystate, inducement, inducementdrug, keepdrug, anadoctor, operdoctor, nurse, innumber, outnumber, singledrug,
       continuedrug, liquiddrug, anaevents)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                p_objInfo.m_intAnaesthesiaid_int, p_strHjalririaId, p_objInfo.m_strInPatientID, p_objInfo.m_dtmInPatientDate, p_objInfo.m_dtmOpenDate,
                p_objInfo.m_dtmBeginDate, p_objInfo.m_dtmEndDate, p_objInfo.m_strOfficeName, p_objInfo.m_strArea, p_objInfo.m_strRoomNO,
                p_objInfo.m_strInHjalririaNo, p_objInfo.m_strAnaNumber, p_objInfo.m_strFlowNO, p_objInfo.m_strPatientName, p_objInfo.m_strSex,
                p_objInfo.m_intAge, p_objInfo.m_strBloodType, p_objInfo.m_intBedNo, p_objInfo.m_dmlStature, p_objInfo.m_dmlWeight,
                p_objInfo.m_strPre_Diagnose, p_objInfo.m_strPre_OperationName, p_objInfo.m_strAfter_Diagnose, p_objInfo.m_strAfter_OperationName,
                p_objInfo.m_intASALevel, p_objInfo.m_intASAEmergency, p_objInfo.m_strAnaPlane, p_objInfo.m_strAnaMode, p_objInfo.m_strPre_AnaDrug,
                p_objInfo.m_dmlTemperature, p_objInfo.m_dmlSBP, p_objInfo.m_dmlDBP, p_objInfo.m_dmlPulse, p_objInfo.m_dmlBreath, p_objInfo.m_strBodyState,
                p_objInfo.m_strInducement, p_objInfo.m_strInducementDrug, p_objInfo.m_strKeepDrug, p_objInfo.m_strAnaDoctor, p_objInfo.m_strOperDoctor,
                p_objInfo.m_strNurse, p_objInfo.m_dmlInNumber, p_objInfo.m_dmlOutNumber, p_objInfo.m_strSingleDrug, p_objInfo.m_strContinueDrug,
                p_objInfo.m_strLiquidDrug, p_objInfo.m_strAnaEvents);
        }
    
        /// <summary>
        /// 存监护仪采集的参数值(记录项类 param:参数ID, 以参数时间为键)
        /// </summary>
        [AutoComplete]
        public long m_lngAddCollectionParamService(clsAna_CollectionEqpParamValue[] p_objICUParameterInfo, clsParamSetting p_objCollectSetting, string p_strHjalririaId)
        {
            return s_lngSaveParams("param:", p_objICUParameterInfo, p_objCollectSetting, p_strHjalririaId);
        }

        /// <summary>
        /// 存手工录入的参数值(记录项类 param_manual:参数ID)
        /// </summary>
        [AutoComplete]
        public long m_lngAddMonitorParam_Manual(clsAna_CollectionEqpParamValue[] p_objParamArr, clsParamSetting p_objSetting, string p_strHjalririaId)
        {
            return s_lngSaveParams("param_manual:", p_objParamArr, p_objSetting, p_strHjalririaId);
        }

        private static long s_lngSaveParams(string p_strTypePrefix, clsAna_CollectionEqpParamValue[] p_objParamArr, clsParamSetting p_objSetting, string p_strHjalririaId)
        {
            if (p_objParamArr == null || p_objSetting == null)
            {
                return -1;
            }
            long lngRes = 1;
            foreach (clsAna_CollectionEqpParamValue objParam in p_objParamArr)
            {
                if (objParam == null)
                {
                    continue;
                }
                objParam.m_intAnaesthesiaID = p_objSetting.m_intAnaesthesiaID;
                lngRes = clsAnaRecordStore.s_lngSaveItem(p_objSetting.m_intAnaesthesiaID, p_strTypePrefix + objParam.m_strParamID, objParam.m_dtmParamDate, objParam, p_strHjalririaId);
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 改麻醉记录所属手术的申请单(按麻醉ID): 设置页改过的病人、科室、手术间、台次、手术名称、麻醉方式、诊断等
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAnaApplInfo(clsOperationRequisition p_objOperationInfoVO, string p_strHjalririaId)
        {
            clsOperationRequisition objReq = p_objOperationInfoVO;
            return clsParameterSqlTool.s_lngExecute(@"update t_ana_requisition set inpatientid_chr = ?, deptid_chr = ?, patientid_chr = ?, emergency_int = ?,
       roomid_chr = ?, operationname_vchr = ?, sequence_vchr = ?, patientname_vchr = ?, sex_vchr = ?, bedno_vchr = ?, age_vchr = ?, anamode_vchr = ?,
       diagnose_vchr = ?
 where anaesthesiaid_int = ? and hjalririaid_chr = ?", objReq.m_strInPatientID, objReq.m_strDeptID, objReq.m_strPatientID, objReq.m_intEmergency,
                objReq.m_strOperationRoomID, objReq.m_strOperationName, objReq.m_strSequence, objReq.m_strPatientname_vchr, objReq.m_strSex_vchr,
                objReq.m_strBedno_vchr, objReq.m_strAge_vchr, objReq.m_strAnaMode, objReq.m_strDiagnose, objReq.m_intAnaesthesiaID, p_strHjalririaId);
        }

        /// <summary>
        /// 提交(审核)麻醉记录: 记录的状态置为所给值(1 已审核后不可再改)
        /// </summary>
        [AutoComplete]
        public long m_lngCommitAnaAppl(int p_intAnaID, int p_intStatus, string p_strOperatorID, string p_strHjalririaId)
        {
            clsAnaesthesiaRecord objRecord;
            long lngRes = clsAnaRecordStore.s_lngGet(p_intAnaID, out objRecord, p_strHjalririaId);
            if (lngRes <= 0 || objRecord == null)
            {
                return -1;
            }
            objRecord.m_intStatus = p_intStatus;
            return clsAnaRecordStore.s_lngSaveRecord(objRecord, p_strHjalririaId);
        }

        /// <summary>
        /// 强制结束手术间上未完成的监护(手术间回到空闲)
        /// </summary>
        [AutoComplete]
        public long m_lngCloseOperation(clsAna_OpRoom_CurrentStateValue p_objRoom, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ana_oproomstate set status_int = 0 where roomid_chr = ? and hjalririaid_chr = ?", p_objRoom.m_strRoom_ID, p_strHjalririaId);
        }

        /// <summary>
        /// 存麻醉记录(经 013 clsAnaesthesiaRecordModifySvcCaller, 即 clsRecordDomain 的病历增改接口)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            return new clsRequisitionModifySvc().m_lngAddNewRecord(p_objRecordContent, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            return new clsRequisitionModifySvc().m_lngModifyRecord(p_objRecordContent, p_strHjalririaId);
        }

        /// <summary>
        /// 删除麻醉记录: 其全部内容置为已删除(状态2), 手术回到术前
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngSetStatus(p_objRecordContent.m_intAnaesthesiaID, null, 2, p_strHjalririaId);
        }

        /// <summary>
        /// 改病人(ID)在该打开时间的麻醉记录(连同其采集设置)的状态(clsRecordDomain: 删除为2, 提交为1)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngSetStatusByPatient(p_strPatientID, p_dtmOpenDate, null, p_intStatus, p_strHjalririaId);
        }

        /// <summary>
        /// 申请作废(记录单设置页的删除): 申请单状态置为 -1, 今日/明日与查询的列表都不再列出
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateApplVoid(int p_intAnaID, string p_strHjalririaId)
        {
            return s_lngUpdateRequisition("status_int", -1, p_intAnaID, p_strHjalririaId);
        }

        /// <summary>
        /// 采集状态: 0 正常, 1 删除, 2 异常
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCollectionStatus(int p_intAnaID, int p_intStatus, string p_strOperatorID, string p_strHjalririaId)
        {
            return s_lngUpdateRequisition("collectionstatus_int", p_intStatus, p_intAnaID, p_strHjalririaId);
        }

        /// <summary>
        /// 把病人送到所给手术间
        /// </summary>
        [AutoComplete]
        public long m_lngSendPatient(string p_strOperationRoomID, int p_intAnaID, string p_strHjalririaId)
        {
            return s_lngUpdateRequisition("roomid_chr", p_strOperationRoomID, p_intAnaID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUpdateOperationStartDate(int p_intAnaID, DateTime p_dateTime, string p_strHjalririaId)
        {
            return s_lngUpdateRequisition("opstartdate_dat", p_dateTime, p_intAnaID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUpdateoperationEndDate(int p_intAnaID, DateTime p_dateTime, string p_strHjalririaId)
        {
            return s_lngUpdateRequisition("openddate_dat", p_dateTime, p_intAnaID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUpdateAnaStartDate(int p_intAnaID, DateTime p_dtDateTime, string p_strHjalririaId)
        {
            return s_lngUpdateRequisition("anastartdate_dat", p_dtDateTime, p_intAnaID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUpdateAnaEndDate(int p_intAnaID, DateTime p_dtDateTime, string p_strHjalririaId)
        {
            return s_lngUpdateRequisition("anaenddate_dat", p_dtDateTime, p_intAnaID, p_strHjalririaId);
        }

        /// <summary>
        /// 按麻醉ID改申请单的一列(列名由本类给出)
        /// </summary>
        private static long s_lngUpdateRequisition(string p_strColumn, object p_objValue, int p_intAnaID, string p_strHjalririaId)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_ana_requisition set " + p_strColumn + " = ? where anaesthesiaid_int = ? and hjalririaid_chr = ?",
                out lngAffected, p_objValue, p_intAnaID, p_strHjalririaId);
            return lngRes > 0 ? lngAffected : lngRes;
        }
    }
}
