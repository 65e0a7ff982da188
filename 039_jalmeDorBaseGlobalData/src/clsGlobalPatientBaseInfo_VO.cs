/*
 * Holds a patient's basic details for one stay as public fields with no initializers. Strings
 * start null, m_intInPatientCount starts at zero and the three dates start at DateTime.MinValue
 * until a caller sets them. Age is kept as a string and is not computed from m_datBirthDate.
 */
using System;

namespace jalmeDor.Base.Global.Data
{
    [Serializable]
    public class clsGlobalPatientBaseInfo_VO
    {
        public string m_strName;
        public string m_strSex;
        public string m_strAge;
        public string m_strPatientID;
        public string m_strInPatientID;
        public string m_strRegisterID;
        public string m_strPatientCardNO;
        public string m_strChargeType;
        public string m_strBedID;
        public string m_strBedName;
        public string m_strDeptID;
        public string m_strDaptName;
        public string m_strAreaID;
        public string m_strAreaName;
        public int m_intInPatientCount;
        public DateTime m_datInPatientDate;
        public DateTime m_datLeaveHjalririaDate;
        public DateTime m_datBirthDate;
    }
}
