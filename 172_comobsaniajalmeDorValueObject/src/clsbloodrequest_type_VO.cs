/*
 * One typed entry of a blood request. Every string except m_strTYPEID starts empty, and
 * m_dtmCheckDate starts at DateTime.MinValue.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsbloodrequest_type_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsbloodrequest_type_VO:clsJALMEDOR_BaseVO
	{
		public string m_strSEQID ="";						
		public string m_strTYPEID;					
		public string m_strBASEID ="";					
		public string m_strTYPECONTENT ="";				
		public DateTime m_dtmCheckDate;					
		public string m_strUNITNAME ="";				
		public string m_strTYPENAME ="";				
		public string m_strREFERRANGE ="";	
		public clsbloodrequest_type_VO()
		{
			
		}
	}
}
