/*
 * Holds a sequence number and four strings, initialized to 0 or empty string so that none of them
 * starts null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsChargeVsOrder_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsChargeVsOrder_VO : clsJALMEDOR_BaseVO
	{
		public int m_intSEQ_INT=0;
		public string m_strItemCatID_chr="";
		public string m_strOrderCardID_chr="";
		public string m_strItemName="";
		public string m_strOrderName="";
	}
}
