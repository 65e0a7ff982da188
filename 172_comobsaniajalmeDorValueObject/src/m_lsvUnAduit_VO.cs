using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 得到入库单号
	/// </summary>
	[Serializable]
	public class m_lsvUnAduit_VO:clsJALMEDOR_BaseVO
	{
		
		public string M_strFOddNumbers;//单据号
		public string m_strFtype;//单据类型
		/// <summary>
		/// The time is kept as text; no format is enforced here.
		/// </summary>
		public string m_strFFoundTime;//发生时间
		
		public m_lsvUnAduit_VO()
		{
		}
	}
}
