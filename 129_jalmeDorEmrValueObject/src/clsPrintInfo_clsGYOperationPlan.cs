/*
 * Bundles the same patient header fields as clsPrintInfo_FacialSecco with one
 * clsGYOperationPlan_VO instead of data arrays. Unlike that class, it keeps a single
 * m_dtmFirstPrintDate beside an array of first-print flags. No field has an initializer, so the
 * strings and arrays start null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 妇科手术计划
    /// </summary>
    /// 
    [Serializable]
    public class clsPrintInfo_clsGYOperationPlan
    {
        public string m_StrRegisterId;
        public string m_strInPatentID; //in_patient_id,
        public string m_strPatientName; //patient_full_name,
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate; //in_hjalriria_date,
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmBirthDate;
        public string m_strHISInPatientID; //register_id
        public DateTime m_dtmHISInPatientDate; //register_date_time
        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime m_dtmFirstPrintDate; //首次打印时间
        public bool[] m_blnIsFirstPrintArr; //首次打印时间

        public clsGYOperationPlan_VO m_objRecordContent;
    }
}
