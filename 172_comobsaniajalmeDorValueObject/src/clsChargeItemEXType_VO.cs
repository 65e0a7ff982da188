/*
 * Serializable data holder for an extended charge item type, with no behaviour.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 诊疗项目扩展类型
	/// </summary>
	[Serializable]
	public class clsChargeItemEXType_VO : clsJALMEDOR_BaseVO
	{
		public string m_strTypeID = null;
		public string m_strTypeName = null;
		/// <summary>
		/// New instances start with m_intFlag at 1, not 0.
		/// </summary>
		public int m_intFlag = 1;
		public string m_strUSERCODE_CHR;
		public int m_intSORTCODE_INT;
		/// <summary>
		/// 行政编码
		/// </summary>
		public decimal m_decGOVTOPCHARGE_MNY;
	}
}
