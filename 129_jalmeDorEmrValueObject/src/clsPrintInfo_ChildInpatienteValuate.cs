/*
 * Gathers patient header fields and one clsChildInpatienteValuate_VO record into a serializable
 * object, with no logic. No field has an initializer, so the strings and the record reference
 * start null, and the four dates start at DateTime.MinValue.
 */
using System;
namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 儿科患者住院护理评估单
    /// </summary>
    [Serializable]
    public class clsPrintInfo_ChildInpatienteValuate
    {
        public string m_strInPatentID;
        public string m_strPatientName;
        public DateTime m_dtmFirstPrintDate;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public string m_strCellPhone;
        public string m_strJob;
        public DateTime m_dtmInPatientDate;
        public System.DateTime m_dtmOpenDate;
        public System.DateTime m_dtmHISInDate;
        public string m_strHISInPatientID;
        public jalmeDor.Emr.ValueObject.clsChildInpatienteValuate_VO m_objRecordContent;
    }
}
