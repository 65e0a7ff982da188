using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 合Аㄚ病人档案值对象
    /// </summary>
    [Serializable]
    public class clsPatientHzyl_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// A档代码
        /// </summary>
        public string m_strAreaCode;
        /// <summary>
        /// 村代码
        /// </summary>
        public string m_strVillageCode;
        /// <summary>
        /// 家庭编号
        /// </summary>
        public string m_strFamilyNo;
        /// <summary>
        /// 医疗证编号
        /// </summary>
        public string m_strInsuranceNo;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strName;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strIdCardNo;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 补助金额
        /// </summary>
        public string m_strSubSidy;
        /// <summary>
        /// 开始时间
        /// </summary>
        public string m_strBeginDate;
        /// <summary>
        /// 结束时间
        /// </summary>
        public string m_strEndDate;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strNote;
        /// <summary>
        /// 户口地址
        /// </summary>
        public string m_strOfficeAddress = string.Empty;
        /// <summary>
        /// 合ㄚ标志
        /// </summary>
        public string m_strHZYLFlag = string.Empty;
    }
}
