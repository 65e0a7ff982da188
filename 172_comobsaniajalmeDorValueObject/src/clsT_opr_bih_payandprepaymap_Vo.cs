/*
 * Pairs one pay-money ID with one prepay ID under its own map ID; a settlement with several
 * prepayments needs one row for each pair.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsT_opr_bih_payandprepaymap_Vo:结预交金与预交金对应表
	/// (本类为辅助类,无数据表与之对应)
	/// </summary>
	/// 
	[Serializable]
	public class clsT_opr_bih_payandprepaymap_Vo:clsJALMEDOR_BaseVO
	{
		public string m_strMAPID_CHR;
		public string m_strPAYMONEYID_CHR;
		public string m_strPREPAYID_CHR;

	}
}
