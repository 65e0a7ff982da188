/*
 * Serializable flat record of registration details for a recipe, holding patient, department,
 * diagnosis and fee fields with no behaviour.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsRegisterRecipe_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsRegisterRecipe_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 病人类型
		/// </summary>
		public string m_strPayTypeName;
		public string m_strGOVCARD_CHR;
        public string m_strInSurancdID;
		public string m_strPatientName;
		public string m_strSex;
		public string m_strAge;
		public string m_strCardid;
		public string m_strDeptName;
		public string m_strDiag;
		public string m_strRegisterDate;
		public string m_strAddress;
		/// <summary>
		/// The fee amounts are decimal, and every other field here, including the date and age, is
		/// a string.
		/// </summary>
		public decimal m_decRegisterPay;
		public decimal m_decDiagPay;
		public string m_strWainno;
		public string m_strEmpName;
        public string m_intERNALFLAG_INT;
	}
}
