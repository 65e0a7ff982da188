/*
 * Serializable set of order status values, derived from clsJALMEDOR_BaseVO, stored as strings,
 * plus one integer flag.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:iCROrderstatus 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsOrderStatus_VO : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public string		m_strNEW_STATUS     		;	//状态1
		public string   	m_strPOST_STATUS    		;	//状态2
		public string   	m_strEXEC_STATUS    		;	//状态3
		public string   m_strSTOP_STATUS    		;	//状态4
		public string   m_strCANCEL_STATUS  		;	//状态5
		public string   m_strLONGORDER_STATUS		;
		public string   m_strTEMPORDER_STATUS		;	
		/// <summary>
		/// The flag's initializer of 0 matches the C# default for an int.
		/// </summary>
		public int m_intFlag = 0						;	
		#endregion
	}
}
