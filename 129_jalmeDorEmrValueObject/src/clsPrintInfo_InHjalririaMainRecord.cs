using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// DateTime fields here are never null. Unset, they hold DateTime.MinValue, which prints as a
    /// real date unless the printing code checks for it. Values such as m_strTimes,
    /// m_strInHjalririaDays and m_strChangeDept are strings, so any arithmetic on them needs parsing
    /// first. m_objCollection stays null until a caller assigns it.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_InHjalririaMainRecord
    {        
        #region 病人基本信息
        /// <summary>
        /// 住院号
        /// </summary>
        public  string  m_strInPatentID;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public  string  m_strPatientName;
        /// <summary>
        /// 病人性别
        /// </summary>
        public  string  m_strSex;
        /// <summary>
        /// 病人年龄
        /// </summary>
        public  string  m_strAge;
        /// <summary>
        /// 床位名
        /// </summary>
        public  string  m_strBedName;
        /// <summary>
        /// 病人科室名
        /// </summary>
        public  string  m_strDeptName;        
        /// <summary>
        /// 病人病区名
        /// </summary>
        public  string  m_strAreaName;        
        /// <summary>
        /// 入院日期
        /// </summary>
        public  DateTime  m_dtmInPatientDate;
        /// <summary>
        /// 病案首页填写日期
        /// </summary>
        public  DateTime  m_dtmOpenDate;
        /// <summary>
        /// HIS下发的患者登记号
        /// </summary>
        public  string  m_strHISInPatientID;
        /// <summary>
        /// HIS下发的患者的出院日期
        /// </summary>
        public  DateTime  m_dtmHISInPatientDate;        
        #endregion
        #region 病案打印模板页内容集合
        /// <summary>
        /// 病案打印模板页内容集合
        /// </summary>
        public  jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection  m_objCollection;
        /// <summary>
        /// 首次打印时间
        /// </summary>
        public  DateTime  m_dtmFirstPrintTime;
        /// <summary>
        /// 重打次数
        /// </summary>
        public  string m_strTimes;
        /// <summary>
        /// 入院科室名
        /// </summary>
        public  string  m_strInHosptialSetionName;
        /// <summary>
        /// 入院病区
        /// </summary>
        public  string  m_strInSickRoomName;
        /// <summary>
        /// 出院科室名
        /// </summary>
        public  string  m_strOutHosptialSetionName;
        /// <summary>
        /// 出院病区
        /// </summary>
        public  string  m_strOutSickRoomName;
        /// <summary>
        /// 住院天数
        /// </summary>
        public  string  m_strInHjalririaDays;
        /// <summary>
        /// 出院日期
        /// </summary>
        public  DateTime  m_dtmOutHjalririaDate;
        /// <summary>
        /// 转科次数
        /// </summary>
        public  string  m_strChangeDept;

        #endregion 
    }
}
