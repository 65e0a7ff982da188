/*
 * Holds a patient's identity, admission, bed and department fields. No field has an initializer,
 * so the strings start as null, the int as 0 and every DateTime as DateTime.MinValue.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsPatientBaseInfo_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPatientBaseInfo_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strName;
		public string m_strSex;
		public string m_strAge;

		public string m_strPatientID;
		public string m_strInPatientID;
		public string m_strEmrInPatientID;
		public string m_strRegisterID;
		public string m_strPatientCardNO;
		public string m_strChargeType;
		public string m_strBedID;
		public string m_strBedName;
		public string m_strDeptID;
		public string m_strDaptName;
		public int m_intInPatientCount;
		public DateTime m_datInPatientDate;
		public DateTime m_datEmrInPatientDate;
		public DateTime m_datLeaveHjalririaDate;
		/// <summary>
		/// 出生日期。
		/// </summary>
		public System.DateTime m_datBirthDate;
	}
}
