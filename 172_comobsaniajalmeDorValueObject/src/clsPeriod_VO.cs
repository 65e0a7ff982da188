/*
 * Holds a period ID with start and end dates kept as strings, all null until set.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 期间VO
	/// </summary>
	[Serializable]
	public class clsPeriod_VO:clsJALMEDOR_BaseVO
	{
		public string m_strPeriodID = null;
		public string m_strStartDate = null;
		public string m_strEndDate = null;
		public clsPeriod_VO()
		{
		}
	}
}
