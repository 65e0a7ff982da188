namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// Print payload that wraps the front-sheet collection with patient header data. Unset DateTime
    /// fields read DateTime.MinValue rather than null. m_strInHjalririaDays is text and is not
    /// computed here from the admission and discharge dates.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_InHjalririaMainChina_yx
    {
        public string m_strAge;
        public string m_strAreaName;
        public string m_strBedName;
        public string m_strChangearea1;
        public string m_strChangedate1;
        public string m_strChangeDept;
        public string m_strChangeDept1;
        public clsInHjalririaMainChina_YXCollection m_objCollection;
        public DateTime m_dtmFirstPrintTime;
        public DateTime m_dtmHISInPatientDate;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmOutHjalririaDate;
        public string m_strDeptName;
        public string m_strHISInPatientID;
        public string m_strInHosptialSetionName;
        public string m_strInHjalririaDays;
        public string m_strInPatentID;
        public string m_strInSickRoomName;
        public string m_strOutHosptialSetionName;
        public string m_strOutSickRoomName;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strTimes;
    }
}
