namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// Print info with the same patient and HIS fields as the hypertension print info, minus birth
    /// date. The Content arrays are independent, and nothing here keeps their lengths equal.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_GeneralNurseRecord
    {
        #region 病人基本信息
        /// <summary xml:lang="zh-cn">
        /// 住院标识。
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// These fields have no initializer, so they are null until assigned.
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
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// When unassigned, this is default(DateTime), equal to DateTime.MinValue.
        /// </summary>
        public DateTime m_dtmOpenDate;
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
        /// 一般护理记录单（内容）数据数组。
        /// </summary>
        public clsPrintData_GeneralNurseRecord[] m_objPrintDataArr;

        #endregion
    }
        /// <summary>
        /// Both the first-print time and its string form are stored. Nothing here derives one from
        /// the other, so whoever fills this class must keep them consistent. m_intBlankCount is 0
        /// unless set, and m_strPagiNation is a string.
        /// </summary>
        [Serializable]
    public class clsPrintData_GeneralNurseRecord
    {
        #region 病人内容
        /// <summary xml:lang="zh-cn">
        /// 打印内容。
        /// </summary>
        public string m_strContent;

        /// <summary xml:lang="zh-cn">
        /// 打印内容。
        /// </summary>
        public string m_strContentXml;

        /// <summary xml:lang="zh-cn">
        /// 签名
        /// </summary>
        public string m_strSign;

        /// <summary xml:lang="zh-cn">
        /// 首次打印时间。
        /// </summary>
        public DateTime m_dtmFirstPrintDate;

        /// <summary xml:lang="zh-cn">
        /// 首次打印时间（字符串）。
        /// </summary>
        public string m_strCreateDate;

        /// <summary xml:lang="zh-cn">
        /// 留空行数。
        /// </summary>
        public int m_intBlankCount;

        /// <summary xml:lang="zh-cn">
        /// 页码。
        /// </summary>
        public string m_strPagiNation;
        #endregion
    }

}
