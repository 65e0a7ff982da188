using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.Record.Svc;
using jalmeDor.Emr.ValueObject;

namespace Emr.Nurse.MiscRecord.Svc
{
    /// <summary>
    /// 皮肤情况跟踪表: 病人 (住院流水号) 的各份记录, 每份一个 clsEMR_SkinStationFollowDataInfo (含各版本);
    /// 给了入院时间时只取此后建立的记录
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEMR_SkinStationFollowMainServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetTransDataInfoArr(string p_strHjalririaID, string p_strInPatientDate, string p_strRegisterID, out clsTransDataInfo[] p_objTransDataInfoArr)
        {
            long lngRes = new clsRecordsServ().m_lngGetTransDataInfoArr(p_strHjalririaID, (int)enmRecordsType.SkinStationFollow, p_strRegisterID, out p_objTransDataInfoArr);
            DateTime dtmInPatient;
            if (p_objTransDataInfoArr != null && DateTime.TryParse(p_strInPatientDate, out dtmInPatient))
                p_objTransDataInfoArr = Array.FindAll(p_objTransDataInfoArr, objInfo => objInfo.m_objRecordContent != null && objInfo.m_objRecordContent.m_dtmOpenDate >= dtmInPatient);
            return lngRes;
        }
    }
}
