/*
 * Holds one anaesthetist on a plan: the inpatient ID and dates, the chief flag as a string, and
 * the anaesthetist's ID and name. clsAnaesthesia_PlanValue holds these entries in an array.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉医师实体
    /// </summary>

    [Serializable]
    public class clsAnaesthesia_PlanAnasthetistValue
    {
        public string m_strInPatientID ;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmModifyDate;
        public string m_strChiefFlag ;
        public string m_strAnaesthetistID ;
        public string m_strAnaesthetistName ;
    }
}
