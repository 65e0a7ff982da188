using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// No field here has an initializer, so strings start null and dates start at
    /// DateTime.MinValue. Anything printing this header must handle null text.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_clsGYCreditRecord
    {
        /// <summary>
        /// 记录ID
        /// </summary>
        public string m_StrRegisterId;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;
        /// <summary>
        /// 床位
        /// </summary>
        public string m_strBedName;
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 病区
        /// </summary>
        public string m_strAreaName;
        /// <summary>
        /// 入院时间
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 手术日期
        /// </summary>
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDate;

        #region record
        /// <summary>
        /// HIS-side admission number and date, kept apart from m_strInPatentID and
        /// m_dtmInPatientDate; nothing here links the two.
        /// </summary>
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate;
        /// <summary>
        /// 数据缓存
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;
        /// <summary>
        /// 首次打印时间
        /// </summary>
        public DateTime m_dtmFirstPrintDate;
        /// <summary>
        /// 首次打印
        /// </summary>
        public Boolean[] m_blnIsFirstPrintArr;
        /// <summary>
        /// 详细信息
        /// </summary>
        public clsGYCreditRecord_VO m_objRecordContent;
        #endregion
    }
    
}
