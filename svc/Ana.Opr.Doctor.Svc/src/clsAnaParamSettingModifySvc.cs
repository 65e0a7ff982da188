using System;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 麻醉采集设置修改(Inf_clsAnaParamSettingModifySvc): 设置存于 t_ana_recordcontent, 手术间当前状态 t_ana_oproomstate
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaParamSettingModifySvc : clsAnaRecordServiceBase
    {
        protected override string m_strRecordType { get { return "clsParamSetting"; } }

        /// <summary>
        /// 存开始采集时的设置(病人、手术间、监护仪、开始时间)
        /// </summary>
        [AutoComplete]
        public long m_lngSavePatientSettingService(clsParamSetting p_objSetting, string p_strHjalririaId)
        {
            if (p_objSetting == null || p_objSetting.m_intAnaesthesiaID <= 0)
            {
                return -1;
            }
            return clsAnaRecordStore.s_lngSave(p_objSetting, 0, DateTime.MinValue, p_strHjalririaId);
        }

        /// <summary>
        /// 更新手术间当前状态(状态1: 监护中)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOperationRoomState(clsAna_OpRoom_CurrentStateValue p_objState, string p_strHjalririaId)
        {
            if (p_objState == null || string.IsNullOrEmpty(p_objState.m_strRoom_ID))
            {
                return -1;
            }
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ana_oproomstate where roomid_chr = ? and hjalririaid_chr = ?", p_objState.m_strRoom_ID, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ana_oproomstate (roomid_chr, hjalririaid_chr, anaesthesiaid_int, status_int, patientid_chr, inpatientid_chr,
       inpatientdate_dat, registerid_chr, opendate_dat, createdate_dat, operatorid_chr, monitorip_vchr, autorr_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_objState.m_strRoom_ID, p_strHjalririaId, p_objState.m_intAnaesthesiaID, p_objState.m_intStatus,
                p_objState.m_strPatientID, p_objState.m_strInPatientID, clsAnaRecordStore.s_objDate(p_objState.m_dtmInPatientDate), p_objState.m_strRegisterID,
                clsAnaRecordStore.s_objDate(p_objState.m_dtmOpenDate), clsAnaRecordStore.s_objDate(p_objState.m_dtmCreateDate), p_objState.m_strOperatorID, p_objState.m_strMonitor_IP, p_objState.m_intAutoRR);
        }

    
        /// <summary>
        /// 恢复采集: 已完成的麻醉记录回到进行中(采集结束时间回到 1900-01-01, 手术回到术中), 其手术间回到使用中(状态1)
        /// </summary>
        [AutoComplete]
        public long m_lngRenewCollectionService(clsRecordContentBase p_objCollection, string p_strHjalririaId)
        {
            if (p_objCollection == null || p_objCollection.m_intAnaesthesiaID <= 0)
            {
                return -1;
            }
            clsAnaesthesiaRecord objRecord;
            long lngRes = clsAnaRecordStore.s_lngGet(p_objCollection.m_intAnaesthesiaID, out objRecord, p_strHjalririaId);
            if (lngRes <= 0 || objRecord == null)
            {
                return -1;
            }
            objRecord.m_dtmCollectionEndDate = new DateTime(1900, 1, 1);
            lngRes = clsAnaRecordStore.s_lngSaveRecord(objRecord, p_strHjalririaId);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_ana_oproomstate set status_int = 1 where anaesthesiaid_int = ? and hjalririaid_chr = ?",
                    p_objCollection.m_intAnaesthesiaID, p_strHjalririaId);
            }
            return lngRes;
        }

        /// <summary>
        /// 改手术(采集)开始时间: 采集设置的开始时间(图表自此画起)
        /// </summary>
        [AutoComplete]
        public long m_lngModifyOperationStartTime(clsRecordContentBase p_objRecordContent, DateTime p_dtmNewStartTime, string p_strHjalririaId)
        {
            if (p_objRecordContent == null || p_objRecordContent.m_intAnaesthesiaID <= 0)
            {
                return -1;
            }
            clsParamSetting objSetting;
            long lngRes = clsAnaRecordStore.s_lngGet(p_objRecordContent.m_intAnaesthesiaID, out objSetting, p_strHjalririaId);
            if (lngRes <= 0 || objSetting == null)
            {
                return -1;
            }
            objSetting.m_dtmCreateDate = p_dtmNewStartTime;
            return clsAnaRecordStore.s_lngSave(objSetting, 0, DateTime.MinValue, p_strHjalririaId);
        }

        /// <summary>
        /// 改采集设置(该内容类)的状态: 删除麻醉记录前置为1(停用)
        /// </summary>
        [AutoComplete]
        public long m_lngSetRecordStatus(clsRecordContentBase p_objRecordContent, int p_intStatus, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngSetStatus(p_objRecordContent.m_intAnaesthesiaID, p_objRecordContent.GetType().Name, p_intStatus, p_strHjalririaId);
        }
}
}