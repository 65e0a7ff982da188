/*
 * Logs one invoice number change with its type, operator and time. m_dtmModify_dat starts at
 * DateTime.MinValue, so an unset time reads as that value rather than the current time.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsModifyInvoiceRecord_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsModifyInvoiceRecord_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strOldInvoiceNO="";
		public string m_strNewInvoiceNO="";
		public string m_strInvoicetype="";
		public System.DateTime m_dtmModify_dat=DateTime.MinValue;
		public string m_strModifyOpr="";
	}
}
