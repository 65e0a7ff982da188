/*
 * Carries a doctor's employee ID and two forms of the name. clsAnaDoctorOnDuty extends it with a
 * duty name, a position and a chief flag.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// (实体类）
    /// </summary>
    [Serializable]
    public class clsAnaDoctorInfo
    {
        public string m_strEmployeeID;
        public string m_strFirstName;
        public string m_strShortName;
    }
    [Serializable]
    public class clsAnaDoctorOnDuty : clsAnaDoctorInfo {
        public string m_strDutyName;
        public string m_strPostion;
        public Boolean m_bolIfChief;
    }
}
