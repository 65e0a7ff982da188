/*
 * Serializable record of a patient's moves between departments, areas and beds, held as parallel
 * string arrays plus the admitting and discharging unit at each level.
 */
using System;
/// <summary>
/// 病人转科记录集
/// </summary>
namespace jalmeDor.Emr.ValueObject {
    [Serializable]
    public class clsInHjalririaMainTransDeptInstance {
        /// <summary>
        /// Each level uses five arrays (source ID, source name, target ID, target name and date)
        /// that are read at the same index; nothing checks that their lengths match, and all of
        /// them start null.
        /// </summary>
        public string[] m_strTransSourceDeptIDArr = null;
        public string[] m_strTransSourceDeptNameArr = null;
        public string[] m_strTransTargetDeptIDArr = null;
        public string[] m_strTransTargetDeptNameArr = null;
        /// <summary>
        /// Dates are strings, so no format is enforced.
        /// </summary>
        public string[] m_strTransDeptDateArr = null;
        public string[] m_strTransSourceAreaIDArr = null;
        public string[] m_strTransSourceAreaNameArr = null;
        public string[] m_strTransTargetAreaIDArr = null;
        public string[] m_strTransTargetAreaNameArr = null;
        public string[] m_strTransAreaDateArr = null;
        public string[] m_strTransSourceBedIDArr = null;
        public string[] m_strTransSourceBedNameArr = null;
        public string[] m_strTransTargetBedIDArr = null;
        public string[] m_strTransTargetBedNameArr = null;
        public string[] m_strTransBedDateArr = null;
        /// <summary>
        /// Starts at DateTime.MinValue until a discharge date is set.
        /// </summary>
        public DateTime m_demOutPatientDate = DateTime.MinValue;
        public string m_strInPatientDeptID = string.Empty;
        public string m_strInPatientDeptName = string.Empty;
        public string m_strOutPatientDeptID = string.Empty;
        public string m_strOutPatientDeptName = string.Empty;
        public string m_strInPatientAreaID = string.Empty;
        public string m_strInPatientAreaName = string.Empty;
        public string m_strOutPatientAreaID = string.Empty;
        public string m_strOutPatientAreaName = string.Empty;
        public string m_strInPatientBedID = string.Empty;
        public string m_strInPatientBedName = string.Empty;
        public string m_strOutPatientBedID = string.Empty;
        public string m_strOutPatientBedName = string.Empty;
    }
}
