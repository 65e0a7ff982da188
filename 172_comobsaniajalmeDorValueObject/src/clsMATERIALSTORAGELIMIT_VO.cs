/*
 * Serializable record pairing storage and material ids and names with three double quantities and
 * a unit id and name. The empty constructor leaves the strings null and the doubles at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///  库存上下限
	/// </summary>
	[Serializable]
	public class clsMATERIALSTORAGELIMIT_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATERIALSTORAGEID_CHR;
		public string m_strMATERIALSTORAGENAME_VCHR;
		public string m_strMATERIALID_CHR;
		public string m_strMATERIALNAME_VCHR;
		public double m_dblLOWLIMIT_DEC;
		public double m_dblHIGHLIMIT_DEC;
		public double m_dblPLANQTY_DEC;
		public string m_strUNITID_CHR;
		public string m_strUNITNAME_VCHR;

		public clsMATERIALSTORAGELIMIT_VO()
		{
		}
	}
}
