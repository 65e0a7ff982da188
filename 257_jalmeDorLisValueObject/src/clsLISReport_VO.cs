/*
 * Serializable report entry that pairs a name with an enuLISReportType and is not derived from
 * clsJALMEDOR_BaseVO.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
	public class clsLISReport_VO
	{
		public string m_strReportName;		
		public enuLISReportType m_enuReportType;
		/// <summary>
		/// Returns only the name, which is null until it is set.
		/// </summary>
		public override string ToString()
		{
			return m_strReportName;
		}
	}
}
