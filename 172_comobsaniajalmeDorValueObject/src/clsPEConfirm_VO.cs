/*
 * Confirmation and print state for one registration, all held as strings that start empty rather
 * than null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPEConfirm_VO 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsPEConfirm_VO : clsJALMEDOR_BaseVO
	{
		public  string m_strConfirmempID="";//客户端账户
		public  string m_strLoginID="";//客户端账户
		public  string m_strConfirmDate="";
		public  string m_strConfirmStatus="";
		public  string m_strPrintStatus="";//未打印 0；已打印 1
		public  string m_strRegNo="";
		public  string m_strStatus = "";
	}
}
