using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// All strings start null and m_intIsFree starts at 0. Per the field notes, m_strNamePhonetic,
    /// m_strMem and m_strType need not be filled. Birth date, sex and weight are plain strings, so
    /// their format is whatever the filling code writes.
    /// </summary>
    [Serializable]
    public class clsDicomPatient:clsJALMEDOR_BaseVO
    {

        /// <summary>
        ///门诊号
        /// </summary>
        public string m_strPatientID;

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;

        /// <summary>
        /// 拼音码  不用传
        /// </summary>
        public string m_strNamePhonetic;
        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strBirthDate;
        /// <summary>
        /// 性别  M
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 民族
        /// </summary>
        public string m_strEthnicGroup;
        /// <summary>
        /// 保障类型   医疗保险
        /// </summary>
        public string m_strInsurane;
        /// <summary>
        /// 电话
        /// </summary>
        public string m_strTelphone;
        /// <summary>
        /// 地址
        /// </summary>
        public string m_strAddress;
        /// <summary>
        /// 邮编
        /// </summary>
        public string m_strPostalCode;
        /// <summary>
        /// 是否免费
        /// </summary>
        public int m_intIsFree;
        /// <summary>
        /// 职业
        /// </summary>
        public string m_strOccupation;
        /// <summary>
        /// 备注   不用传
        /// </summary>
        public string m_strMem;
        /// <summary>
        /// 病人体重
        /// </summary>
        public string m_strWeight;
        /// <summary>
        /// 病种类    不用传
        /// </summary>
        public string m_strType;
        /// <summary>
        /// 医疗证号
        /// </summary>
        public string m_strMedicalID;
        /// <summary>
        /// 身份证
        /// </summary>
        public string m_strPersonID;
        /// <summary>
        /// 婚姻状况
        /// </summary>
        public string m_strMarriage;
        /// <summary>
        /// 籍贯
        /// </summary>
        public string m_strHomePlace;
        /// <summary>
        /// 单位
        /// </summary>
        public string m_strCorporation;
    }
}
