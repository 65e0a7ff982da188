/*
 * One detail line of a LIS request that shares the serialno field with
 * clsLISInterfaceSHRM_Main_VO. Every field is text with an empty default, so qty and price must be
 * parsed before any arithmetic.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsLISInterfaceItem_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLISInterfaceSHRM_Item_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string serialno = string.Empty;
		public string seqno = string.Empty;
		public string itemno = string.Empty;
		public string itemname = string.Empty;
		public string qty = string.Empty;
		public string price = string.Empty;
		public string comment_vchr = string.Empty;
		public string hj_yldid = string.Empty;
	}
}
