using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Opr.Scheduling.Svc
{
    /// <summary>
    /// 麻醉各类病历(采集设置、术后复苏、镇痛登记, 014 的术前访视、麻醉计划、护理记录等)的增删改查: 与麻醉记录同表 t_ana_recordcontent,
    /// 每类病历以其服务所记的病历类(m_strRecordType)存放, 每个麻醉ID一份; 删除置状态2, 不再读出
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public abstract class clsAnaRecordServiceBase : clsMiddleTierBase
    {
        /// <summary>
        /// 病历类: 同一类病历的增改服务与查询服务相同
        /// </summary>
        protected abstract string m_strRecordType { get; }

        [AutoComplete]
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngSave(m_strRecordType, p_objRecordContent, 0, DateTime.MinValue, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            return m_lngAddNewRecord(p_objRecordContent, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngSetStatus(p_objRecordContent.m_intAnaesthesiaID, m_strRecordType, 2, p_strHjalririaId);
        }

        /// <summary>
        /// 病人在该打开时间的本类病历的状态(删除为2, 提交为1)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngSetStatusByPatient(p_strPatientID, p_dtmOpenDate, m_strRecordType, p_intStatus, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngGet(m_strRecordType, 0, p_strPatientID, p_dtmOpenDate, out p_objRecordContent, p_strHjalririaId);
        }

        /// <summary>
        /// 病人的本类病历(按打开时间)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordTimeListByPatientID(string p_strPatientID, out List<clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngGetList("patientid_chr = ?", m_strRecordType, out p_lstRecordContent, p_strHjalririaId, p_strPatientID);
        }

        /// <summary>
        /// 麻醉ID的本类病历及其签名
        /// </summary>
        protected long m_lngGetByAnaID<T>(int p_intAnaID, out T p_objResult, out clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId) where T : clsRecordContentBase
        {
            clsRecordContentBase objContent;
            long lngRes = clsAnaRecordStore.s_lngGet(m_strRecordType, p_intAnaID, null, DateTime.MinValue, out objContent, p_strHjalririaId);
            p_objResult = objContent as T;
            p_objSignArr = p_objResult != null && p_objResult.objSignerArr != null ? new List<clsEmrSigns_VO>(p_objResult.objSignerArr).ToArray() : new clsEmrSigns_VO[0];
            return lngRes;
        }
    }
}
