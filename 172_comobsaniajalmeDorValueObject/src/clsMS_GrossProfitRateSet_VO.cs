/*
 * Holds a medicine type's gross profit rate and type name; m_blnIsInGrossProfitRateSet records
 * membership and starts false.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_GrossProfitRateSet_VO: clsJALMEDOR_BaseVO
	{

		public string m_strMEDICINETYPEID_CHR = string.Empty;
		public double m_dblGROSSPROFITRATE = 0;
		public string m_strMEDICINETYPENAME = string.Empty;
		public bool m_blnIsInGrossProfitRateSet = false;

		public clsMS_GrossProfitRateSet_VO()
		{ }

	}
}
