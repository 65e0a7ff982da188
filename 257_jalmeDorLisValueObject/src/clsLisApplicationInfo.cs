/*
 * Summary of one application: IDs, patient, check item, bed, department, doctor, dates, report
 * status, print status and a critical count.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisApplicationInfo:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strApplicationID;
        public string m_strCheckNo;
        public string m_strPatintName;
        public string m_strCheckItem;
        public string m_strInHjalririaNo;
        public string m_strBedNo;
        public string m_strAppDept;
        public string m_strAppDoctor;
        public string m_strAppDate;
        public string m_strVerifyDate;
        /// <summary>
        /// Unassigned, this is LisReportStatus.Invalid (0), and the two ints below start at 0.
        /// </summary>
        public LisReportStatus m_enuReportStatus;
        public int m_intPrintStatus;
        public int m_intIsCritical_num;
    }
}
