using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Every field is a string, including dates, times, charge, exposure count and age, so numeric
    /// or date handling needs parsing by the caller; all start null. m_strStudyID and
    /// m_strAccessionNumber are both described as the check number, and m_strModality and
    /// m_strStudyType both as check type, so keep them separate when mapping. Not derived from
    /// clsJALMEDOR_BaseVO.
    /// </summary>
    [Serializable]
    public class clsDicomStudy
    {
        /// <summary>
        /// 检查号
        /// </summary>
        public string m_strStudyID;
        /// <summary>
        /// Study实例UID
        /// </summary>
        public string m_strStudyInstanceUID;
        /// <summary>
        /// 门诊号
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 检查日期
        /// </summary>
        public string m_strStudyDate;

        /// <summary>
        /// 检查时间
        /// </summary>
        public string m_strStudyTime;
        /// <summary>
        /// 检查号
        /// </summary>
        public string m_strAccessionNumber;
        /// <summary>
        /// 检查描述
        /// </summary>
        public string m_strStudyDesc;
        /// <summary>
        /// 申请医生
        /// </summary>
        public string m_strReferDoctor;
        /// <summary>
        /// 申请科室
        /// </summary>
        public string m_strOffice;
        /// <summary>
        /// 检查类型
        /// </summary>
        public string m_strModality;
        /// <summary>
        /// 检查分类
        /// </summary>
        public string m_strBodyPart;
        /// <summary>
        /// 状态
        /// </summary>
        public string m_strStatus;
        /// <summary>
        /// 执行检查AE
        /// </summary>
        public string m_strScheduledAE;
        /// <summary>
        /// 预约检查时间
        /// </summary>
        public string m_strScheduledDate;
        /// <summary>
        /// 费用
        /// </summary>
        public string m_strCharge;
        /// <summary>
        /// 付费
        /// </summary>
        public string m_strPayType;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNumber;
        /// <summary>
        /// 曝光次数
        /// </summary>
        public string m_strExposalTimes;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strClinicDianose;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;
        /// <summary>
        /// 登记人
        /// </summary>
        public string m_strRecorder;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInpatientID;
        /// <summary>
        /// 卡号
        /// </summary>
        public string m_strCardID;
        /// <summary>
        /// 检查类型
        /// </summary>
        public string m_strStudyType;

    }
}
