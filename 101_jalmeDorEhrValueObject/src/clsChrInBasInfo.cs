using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 慢病居民基本信息值对象.
    /// </summary>
    [Serializable()]
    public class clsChrInBasInfo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 居民身份证号
        /// </summary>
        public string m_strInhabitantID;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strInhabitantName;
        /// <summary>
        /// 家庭编码
        /// </summary>
        public string m_strFamilyCode;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strBirthday;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string m_strPhoneNum;
        /// <summary>
        /// 居住地
        /// </summary>
        public string m_strAddress;
        /// <summary>
        /// 门诊号
        /// </summary>
        public string m_strPatientId;
        /// <summary>
        /// 病人编号
        /// </summary>
        public string m_strPatientCard;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strIDCard;
        /// <summary>
        /// 文化程度
        /// </summary>
        public string m_strCulture;
        /// <summary>
        /// 职业
        /// </summary>
        public string m_strOccupation;
    }
}
