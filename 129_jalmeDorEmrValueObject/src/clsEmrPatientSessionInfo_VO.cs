/*
 * Serializable patient-session value object whose ToString shows the EMR admission date in
 * yyyy-MM-dd HH:mm format.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsEmrPatientSessionInfo_VO
    {
        /// <summary>
        /// The area, department, inpatient and register fields have no initializer and start null,
        /// while the bed, doctor, diagnosis, group, times and patient strings start empty.
        /// </summary>
        public string m_strAreaId;
        public string m_strAreaName;
        public string m_strBedID = string.Empty;
        public string m_strCaseDoctorId = string.Empty;
        public string m_strCaseDoctorName = string.Empty;
        public string m_strDeptId;
        public string m_strDeptName;
        public string m_strDiagnos = string.Empty;
        /// <summary>
        /// An unset date is DateTime.MinValue, which ToString renders as 0001-01-01 00:00.
        /// </summary>
        public DateTime m_dtmEMRInpatientDate;
        public string m_strEMRInpatientId;
        public string m_strGroupID = string.Empty;
        public string m_strGroupName = string.Empty;
        public string m_strHISInpatientId;
        public DateTime m_dtmHISInpatientDate;
        public string m_strInTimes = string.Empty;
        public DateTime m_dtmOutDate;
        public string m_strPatientID = string.Empty;
        public string m_strRegisterId;
        public override string ToString()
        {
            return this.m_dtmEMRInpatientDate.ToString("yyyy-MM-dd HH:mm");
        }
        
    }
}
