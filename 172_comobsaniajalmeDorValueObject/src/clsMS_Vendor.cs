/*
 * Vendor record with an ID, name and code, each starting as string.Empty rather than null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_Vendor 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMS_Vendor :clsJALMEDOR_BaseVO
	{
		public string m_strVendorID = string.Empty;
		public string m_strVendorName = string.Empty;
		public string m_strVendorCode = string.Empty;
	}
}
