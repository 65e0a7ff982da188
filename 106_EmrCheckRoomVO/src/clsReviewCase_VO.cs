/*
 * Holds a case summary for review: IDs, type, name, register and inpatient data, doctor and
 * patient names, remarks and dates, in public serializable fields.
 */
using System;

namespace Emr.CheckRoom.VO
{
    #region 病历实体
    /// <summary>
    /// 病历实体
    /// </summary>
    [Serializable]
    public class clsReviewCase_VO
    {
        /// <summary>
        /// The explicit null and 0 initialisers match the defaults, and the DateTime fields stay
        /// DateTime.MinValue until set.
        /// </summary>
        public string m_strCaseID = null;
        public string m_strCaseSeqID = null;
        public int m_intCaseType = 0;
        public string m_strCaseName = null;
        public DateTime m_dtmCreatDate;
        public DateTime m_dtmRecrodDate;
        public string m_strRegsterID = null;
        public string m_strInpatientID = null;
        public DateTime m_dtmInpatientDate;
        public string m_strCreatDoctorName = null;
        public string m_strPatientName = null;
        public string m_strTsRemarks = null;
        public DateTime m_dtmSubmitDate;
    }
    #endregion


}
