/*
 * Serializable record of five strings. Unlike most records here, it does not derive from
 * clsJALMEDOR_BaseVO.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 短信sms实体类
	/// </summary>
	/// 
	[Serializable]
	public class clsSms_VO 
	{
	   
		public string m_strMobile;
		public string m_strContent; 
		public string m_strEID;
		public string m_strUser;
 		public string m_strPassword; 
	}
}
