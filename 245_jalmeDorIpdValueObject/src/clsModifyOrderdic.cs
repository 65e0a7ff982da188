/*
 * Describes one edit to a charge item's text, where m_intType picks which of three kinds of entry
 * the edit applies to.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsModifyOrderName_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsModifyOrderdic:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public int m_intType=0;//1/2/3分别代表试剂项目/小项/所见表
		public string m_strChargeItemID=string.Empty;
		public string m_strModifyContext=string.Empty;
	}
}
