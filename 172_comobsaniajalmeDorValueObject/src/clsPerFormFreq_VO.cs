/*
 * Serializable medication frequency record, derived from clsJALMEDOR_BaseVO, with a description,
 * integer counter and interval, and the interval's unit.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:iCRPerformFreq_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPerFormFreq_VO : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public int			m_intSERIAL_NO     		;
		public string		m_strFREQ_DESC     		;		//用药频率
		/// <summary>
		/// Counter and interval are integers here, unlike the string forms in the order records.
		/// </summary>
		public int			m_intFREQ_COUNTER  		;
		public int			m_intFREQ_INTERVAL 		;
		public string		m_strFREQ_INTERVAL_UNITS;		//用药频次计算单位 时，天
        #endregion
	}
}
