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
    public class clsAnaesthesiaRecordModifySvc : clsMiddleTierBase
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
}
}
