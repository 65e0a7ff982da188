/*
 * Bundles patient header strings and DateTime values with the data for printing. The data is a
 * clsTransDataInfo array, per-record first-print dates and flags, and a clsFacialSecco_DataInfo
 * array. Since clsFacialSecco_DataInfo derives from clsTransDataInfo, its objects fit either
 * array. Nothing here ties the array lengths together.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 面神经功能评定量表
    /// </summary>
    /// 
    [Serializable]
    public class clsPrintInfo_FacialSecco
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
        public DateTime[] m_dtmFirstPrintDateArr; //首次打印时间
        public bool[] m_blnIsFirstPrintArr; //首次打印时间

        public clsFacialSecco_DataInfo[] m_objPrintDataArr;
    }

}
