/*
 * Exam service enterprises, their item and series links, and result-entry templates. clsEnt_VO
 * strings start null, while clsEnt_Entry strings start empty. A check written for one of them will
 * not match blank values in the other.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 体检服务单位
    /// </summary>
    [Serializable]
    public class clsEnt_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Key matched by m_strEntcode in clsEnt_Entry.
        /// </summary>
        public string m_strEntCode;
        public string m_strEntName;
        public string m_strPYCode;
        public string m_strWBCode;
        public string m_strTel;
        public string m_strFax;
        public string m_strAddr;
        public string m_strPostcode;
        public string m_strLncClass;
        public string m_strWorkOpers;
        public string m_strOperBank;
        public string m_strBankAccount;
        public string m_strDutyOper;
        public string m_strNote;
        public clsEnt_VO()
        { }
    }
    /// <summary>
    /// 体检项目服务单位关系
    /// </summary>
    [Serializable]
    public class clsEnt_Entry : clsJALMEDOR_BaseVO
    {
        public string m_strEntcode = "";
        /// <summary>
        /// An int, while class codes elsewhere, such as clsEnt_Series.m_strClassCode, are strings.
        /// Comparing them needs a conversion, for example 3 against "3".
        /// </summary>
        public int m_intClasscode = 0;
        public string m_strSercode = "";
        public string m_strSerName = "";
        /// <summary>
        /// Starts at 0.
        /// </summary>
        public int m_intDefaultflag = 0;
        public clsEnt_Entry()
        { }
    }
    /// <summary>
    /// 体检部门-服务单位 服务系列对应关系
    /// </summary>
    [Serializable]
    public class clsEnt_Series : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 服务单位-部门 系列对应关系
        /// </summary>
        public clsEnt_Series()
        { }
        /// <summary>
        /// 系列名称
        /// </summary>
        public string m_strSerName = null;
        /// <summary>
        /// 系列编码
        /// </summary>
        public string m_strSerCode = null;
        /// <summary>
        /// 类别ID
        /// </summary>
        public string m_strClassCode = null;
    }
	/// <summary>
	/// 结果录入模版类
	/// </summary>
    [Serializable]
    public class clsResultTemplate_VO : clsJALMEDOR_BaseVO
	{
		public clsResultTemplate_VO()
		{
		}
		/// <summary>
		/// Template code; m_strCtname and m_strCtcontent carry its name and text, and all three
		/// start null.
		/// </summary>
		public string m_strCtcode = null;
		public string m_strCtname = null;
		public string m_strCtcontent = null;
	}
}
