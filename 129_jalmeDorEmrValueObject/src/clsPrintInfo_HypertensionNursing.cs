namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// This class does not derive from the record base classes and holds only what is assigned to
    /// it. Its arrays start as null.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_HypertensionNursing
    {
        #region 病人基本信息
        /// <summary xml:lang="zh-cn">
        /// 挂号号码。
        /// </summary>
        public string m_StrRegisterId;
        /// <summary xml:lang="zh-cn">
        /// 住院标识
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// These fields have no initializer, so they start as null.
        /// </summary>
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        /// <summary xml:lang="zh-cn">
        /// 床号
        /// </summary>
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        /// <summary>
        /// An unassigned DateTime is default(DateTime), which equals DateTime.MinValue. That is the
        /// same unset value other classes here assign explicitly.
        /// </summary>
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// Birth date is kept only in the hypertension print info, not in the general nurse print
        /// info.
        /// </summary>
        public DateTime m_dtmBirthDate;
        #endregion
        #region HIS基本信息
        /// <summary xml:lang="zh-cn">
        /// 住院标识。
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary xml:lang="zh-cn">
        /// 住院时间。
        /// </summary>
        public DateTime m_dtmHISInPatientDate;
        #endregion
        #region Content
        //记录单类型数组。
        public clsTransDataInfo[] m_objTransDataArr;

        /// <summary xml:lang="zh-cn">
        /// 首次打印时间数组。
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;

        /// <summary xml:lang="zh-cn">
        /// 是否首次打印数组。
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;

        /// <summary xml:lang="zh-cn">
        /// 重症护理记录单（高血压）数据数组
        /// </summary>
        public clsHypertensionNursing_DataInfo[] m_objPrintDataArr;

        #endregion
    }
}
