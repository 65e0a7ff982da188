/*
 * Describes a report definition: sequence, name, PBL path and name, DW object name, SQL
 * description and category sequence.
 */
using System;
using com.obsania.Utility;
using jalmeDor;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsPbreportVO : clsJALMEDOR_BaseVO
	{
		public int m_intSEQ_INT;
		public string m_strREPORTNAME_VCHR;
		public string m_strPBLPATH_VCHR;
		public string m_strPBLNAME_VCHR;
		public string m_strDWOBJNAME_VCHR;
		public string m_strSQLDESC_VCHR;
		public int m_intCATESEQ_INT;
		/// <summary>
		/// Both percentages are ints despite the _VCHR suffix; they start at 100 and the ruler flag
		/// starts at 1.
		/// </summary>
		public int m_intTEXTPERCENT_VCHR = 100;
		public int m_intPAGEPERCENT_VCHR = 100;
		public int m_intNEEDRULER_INT = 1;

		public clsPbreportVO()
		{
		}
	}
}
