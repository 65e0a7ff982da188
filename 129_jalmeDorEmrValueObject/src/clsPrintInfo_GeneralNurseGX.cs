/*
 * Bundles patient header fields with record and print-state arrays in one serializable object;
 * nothing in code links the arrays to each other.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsPrintInfo_GeneralNurseGX
    {
        public string m_strRegistID;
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

        /// <summary>
        /// These three arrays start null and are sized independently. Callers that read the same
        /// index across them must keep them the same length, or the shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime[] m_dtmFirstPrintDateArr;
        public bool[] m_blnIsFirstPrintArr;

        public clsGeneralNurseRecordContent_GXDataInfo[] m_objPrintDataArr;
    }
}
