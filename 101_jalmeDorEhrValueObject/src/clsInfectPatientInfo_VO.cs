using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
	/// <summary>
	/// 感染风险因素调查 病人信息
	/// </summary>
	[System.Serializable]
    public class clsInfectPatientInfo_VO:clsJALMEDOR_BaseVO
	{
        #region Public Members
		/// <summary>
		/// 感染病病人HIS ID 
		/// </summary>
        public string m_strPatientId;
		/// <summary>
		/// 病人档案号
		/// </summary>
        public string m_strPatientCardId;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatientId;
		/// <summary>
		/// 姓名
		/// </summary>
        public string m_strPatientName;
		/// <summary>
		/// 性别
		/// </summary>
        public string m_strSex;
		/// <summary>
		/// 身份证号
		/// </summary>
        public string m_strIDCard;
		/// <summary>
		/// 婚姻状况
		/// </summary>
        public string m_strMarriage;
		/// <summary>
		/// 出生日期
		/// </summary>
        public string m_strBirthDay_Dat;
		/// <summary>
		/// 工作单位/学校
		/// </summary>
        public string m_strWorkPlace;
        /// <summary>
        /// 家庭电话
        /// </summary>
        public string m_strPhone;
		/// <summary>
		/// 职业
		/// </summary>
        public string m_strOccupation;
		/// <summary>
		/// HIS中感染病 ICD码
		/// </summary>
        public string m_strDeseaseICD;
		/// <summary>
		/// 医院中感染病名称
		/// </summary>
        public string m_strDeseaseDict;
		/// <summary>
		/// 科室代码
		/// </summary>
        public string m_strDeptID;
        /// <summary>
        /// 科室代码名称
        /// </summary>
        public string m_strDeptName;

        /// <summary>
        /// The report card declares m_strInOutPatient, m_intOPFurtherDiag, m_strDeptID and
        /// m_strDeptName with the same names and types, so their values carry over without
        /// conversion.
        /// </summary>
        public string m_strInOutPatient;//住院门诊标记
		/// <summary>
		/// 门诊感染患者是否需要死后续追踪 
		/// </summary>
        public int m_intOPFurtherDiag;
        #endregion
	}//end clsInfectPatientInfo_VO
}
