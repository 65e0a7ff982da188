/*
 * Holds a date-from and date-to pair, an examine ID, a person name and a company name, all strings
 * that are null until set.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsPISBookSchVO: clsJALMEDOR_BaseVO
	{
		public string m_strDateFrom;
		public string m_strDateTo;
		public string m_strExamineID;
		public string m_strPersonName;
		public string m_strCompanyName;
		public clsPISBookSchVO()
		{ }

	}
}
