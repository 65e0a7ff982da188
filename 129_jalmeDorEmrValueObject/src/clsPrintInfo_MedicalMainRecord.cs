/*
 * Gathers what printing a medical main record page needs: patient and ward header fields, the
 * header and content parts through m_objCollection, in and out section and room names, and the
 * related dates. Every field starts unset, so m_objCollection and both of its parts must be filled
 * before printing.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    #region 打印信息类
    /// <summary>
    /// 病案首页打印信息类
    /// </summary>
    [Serializable]
    public class clsPrintInfo_MedicalMainRecord
    {
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate;
        public clsMedicalMainRecord_Collection m_objCollection;
        public  DateTime m_dtmFirstPrintTime;
        public string m_strTimes;
        public string m_strInHosptialSetionName;
        public string m_strInSickRoomName;
        public string m_strOutHosptialSetionName;
        public string m_strOutSickRoomName;
        public string m_strInHjalririaDays;
        public DateTime m_dtmOutHjalririaDate;
        public string m_strChangeDept;
    }
    #endregion
}
