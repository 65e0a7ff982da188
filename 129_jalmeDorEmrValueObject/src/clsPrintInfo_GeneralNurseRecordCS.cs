/*
 * Serializable print payload with patient header fields and arrays of data sets. The first-print
 * flag array and the date array are separate fields whose lengths and positions this class does
 * not link, and every array starts null.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsPrintInfo_GeneralNurseRecordCS
    {
        public bool[] m_blnIsFirstPrintArr;
        public string m_strAge;
        public string m_strAreaName;
        public string m_strBedName;
        public string m_strDeptName;
        public DateTime[] m_dtmFirstPrintDateArr;

        public DateTime m_dtmHISInPatientDate;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public string m_strHISInPatientID;
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public clsGeneralNurseRecordContent_CSDataInfo[] m_objPrintDataArr;
        public clsTransDataInfo[] m_objTransDataArr;
    }
}
