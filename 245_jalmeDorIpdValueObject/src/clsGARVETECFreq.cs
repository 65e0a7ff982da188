/*
 * Holds one frequency entry made of an ID, a name, a search code and a times-per-day value, the
 * last kept as text rather than a number.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	#region 中医司药频次

	/// <summary>
	/// GARVETEC_Frequency 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsGARVETECFreq
	{
		public	string	m_strFreqID		    = "";
		public	string	m_strFreqName		= "";
		public	string	m_strSearchCode		= "";
		public	string	m_strTimePerDay		= "";
	}

    #endregion
}
