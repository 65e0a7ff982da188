/*
 * Holds a person name, examine ID and company name, all null until set.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsPISPersonInfoSchVO: clsJALMEDOR_BaseVO
	{
		public string m_strPersonName;
		public string m_strExamineID;
		public string m_strCompanyName;
		public clsPISPersonInfoSchVO()
		{ }

	}
}
