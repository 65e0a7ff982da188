/*
 * Gathers the patient header fields and one before-operation summary record into a single
 * serializable object, so a print routine can read everything from one place. The class holds only
 * fields.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    // 打印手术前总结 信息，把要打印的所有信息集中在一个对象
    [Serializable]
    public class clsPrintInfo_BeforeOperationSummary_solreTo
    {
        public string m_strInPatentID;
        public string m_strPatientName;
        public DateTime m_dtmFirstPrintDate;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmHISInDate;
        public string m_strHISInPatientID;
        public clsBeforeOperationSummaryVO_solreTo m_objRecordContent;
    }
}
