using System;

namespace jalmeDor.Emr.ValueObject
{    
    /// <summary>
    /// Print package for the inpatient summary page, holding one
    /// clsInHjalririaMainRecord_YXCollection rather than arrays. m_strInHjalririaDays, m_strTimes and
    /// m_strChangeDept are strings supplied by the caller, not computed here from
    /// m_dtmInPatientDate and m_dtmOutHjalririaDate. Unset DateTime fields read DateTime.MinValue;
    /// strings and m_objCollection start null.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_InHjalririaMainRecord_yx
    {
        /// <summary>
        /// 医保流水号
        /// </summary>
        public string m_strInPatentID;

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;

        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strSex;

        /// <summary>
        /// 病人年龄
        /// </summary>
        public string m_strAge;

        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedName;

        /// <summary>
        /// 科室Id
        /// </summary>
        public string m_strDeptName;

        /// <summary>
        /// 病区号
        /// </summary>
        public string m_strAreaName;

        /// <summary>
        /// 住院日期
        /// </summary>
        public DateTime m_dtmInPatientDate;

        /// <summary>
        /// 建档日期
        /// </summary>
        public DateTime m_dtmOpenDate;

        /// <summary>
        /// 医保流水号
        /// </summary>
        public string m_strHISInPatientID;

        /// <summary>
        /// HIS入院时间
        /// </summary>
        public DateTime m_dtmHISInPatientDate;

        /// <summary>
        /// 记录单内容
        /// </summary>
        public clsInHjalririaMainRecord_YXCollection m_objCollection;
        /// <summary>
        /// 打印时间
        /// </summary>
        public DateTime m_dtmFirstPrintTime;

        /// <summary>
        /// 住院次数
        /// </summary>
        public string m_strTimes;

        /// <summary>
        /// 入院科室
        /// </summary>
        public string m_strInHosptialSetionName;

        /// <summary>
        /// 入院病室
        /// </summary>
        public string m_strInSickRoomName;

        /// <summary>
        /// 出院科室
        /// </summary>
        public string m_strOutHosptialSetionName;

        /// <summary>
        /// 出院病区
        /// </summary>
        public string m_strOutSickRoomName;

        /// <summary>
        /// 住院天数
        /// </summary>
        public string m_strInHjalririaDays;

        /// <summary>
        /// 出院日期
        /// </summary>
        public DateTime m_dtmOutHjalririaDate;

        /// <summary>
        /// 转科次数
        /// </summary>
        public string m_strChangeDept;
    }
}
