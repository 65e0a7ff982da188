/*
 * Holds one row of print statistics as eleven public strings. The date fields are stored as text
 * and are not parsed here.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
	public class clsPrintStatVO	
	{
		public string m_strRegistid;
		public string m_strPatiantid;
		public string m_strPatiantname;
		public string m_strInhjalririaDate;
		public string m_strOuthjalririaDate;
		public string m_strapplyname;
		public string m_strapplydate;
		public string m_strapplyfrelation;
		public string m_strapplyresean;
		public string m_strapplyzhaiyao;
		public string m_strapplyremark;
	}
}
