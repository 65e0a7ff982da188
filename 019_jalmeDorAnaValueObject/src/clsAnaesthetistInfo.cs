using System;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
	/// 麻醉医生信息。
	/// </summary>
	[Serializable]
	public class clsAnaesthetistInfo
	{
		// clsAnaOperation 的属性
		public string	m_strInPatientID;
		public string	m_strInPatientDate;
		public string	m_strOpenDate;
		public string	m_strModifyDate;
		
		// 主键
		public string	strAnaesthetistID;		//医生序列号
		/// <summary>
		/// The flag is a string, so compare it with the text "1" or "2", not with numbers.
		/// </summary>
		public string	strAnaFlag;             //麻醉医生标记（1主麻，2助麻-实习。）
		public string	strAnaesthetistName;	//麻醉医生
	}
}
