/*
 * Serializable pair of a decimal stock amount and a series number.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsMedGross : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 药品库存
		/// </summary>
		public decimal m_dclGross;

		/// <summary>
		/// Starts at -1 rather than 0.
		/// </summary>
		public int m_intSeries = -1;
	}
}
