using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Print package for the inpatient case history. Unlike the kidney-ward print package, it
    /// carries one first-print date and flag rather than arrays. Unset DateTime fields read
    /// DateTime.MinValue. Strings, m_objContent and m_objPicValueArr have no initializer and start
    /// null, so an empty picture list may arrive as null rather than a zero-length array.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_InPatientCaseHistory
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
        /// 住院次数
        /// </summary>
        public string m_strInTimes;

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
        /// 籍贯
        /// </summary>
        public string m_strBirthplace;

        /// <summary>
        /// 民族
        /// </summary>
        public string m_strNativePlace;

        /// <summary>
        /// 职业
        /// </summary>
        public string m_strOccupation;

        /// <summary>
        /// 婚姻状况
        /// </summary>
        public string m_strMarried;

        /// <summary>
        /// 联系人
        /// </summary>
        public string m_StrLinkManFirstName;

        /// <summary>
        /// 国籍
        /// </summary>
        public string m_strNationality;

        /// <summary>
        /// 家庭电话
        /// </summary>
        public string m_strHomePhone;

        /// <summary>
        /// 家庭住址
        /// </summary>
        public string m_strHomeAddress;

        /// <summary>
        /// 户籍地址
        /// </summary>
        public string m_strHomeplace;

        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strIDCare;

        /// <summary>
        /// 工作单位
        /// </summary>
        public string m_strOfficeName;

        /// <summary>
        /// 主要病史信息
        /// </summary>
        public clsBaseCaseHistoryInfo m_objContent;

        /// <summary>
        /// 图片数据数组
        /// </summary>
        public Base.ValueObject.clsPictureBoxValue[] m_objPicValueArr;

        /// <summary>
        /// 第一次打印时间
        /// </summary>
        public DateTime m_dtmFirstPrintDate;

        /// <summary>
        /// 是否第一次打印
        /// </summary>
        public bool m_blnIsFirstPrint;
    }
}
