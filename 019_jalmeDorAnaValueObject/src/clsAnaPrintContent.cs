/*
 * Serializable print package that pairs one record's content with the patient header fields a
 * printout shows alongside it.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
	/// 打印数据包。
	/// </summary>
	[Serializable]
	public class clsAnaPrintContent : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public clsRecordContentBase m_objContent;
		
		public string m_strInPatientID;
		public string m_strRegisterID;
		public DateTime m_dtmOpenDate;
		public string m_strPatientName;
		public string m_strAge;
		public string m_strSex;
		public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
	}
}
