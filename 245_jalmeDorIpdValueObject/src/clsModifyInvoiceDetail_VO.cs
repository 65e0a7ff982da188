/*
 * Pairs an old invoice number with the new one that replaces it, and both are empty by default.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsModifyInvoiceDetail_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsModifyInvoiceDetail_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strOldInvoiceNO="";
		public string m_strNewInvoiceNO="";
	}
}
