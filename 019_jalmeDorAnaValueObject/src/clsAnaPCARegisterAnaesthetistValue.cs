/*
 * Serializable row that links one anesthetist to a post-operative analgesia registration. The
 * patient ID and three date strings identify the registration, and m_strAnaFlag marks the doctor's
 * role.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
	/// PCA麻醉医生信息。
	/// </summary>
	[Serializable]
	public class clsAnaPCARegisterAnaesthetistValue
	{
		// clsAnaPCARegister 的属性
		public string	m_strInPatientID;
		public string	m_strInPatientDate;
		public string	m_strOpenDate;
		public string	m_strModifyDate;
		
		public string	m_strAnaFlag;           //麻醉医生标记（1主麻，2助麻-实习。）

        public string m_strAnaesthetistID;		//医生序列号
        public string m_strAnaesthetistName;	//麻醉医生
    }
}
