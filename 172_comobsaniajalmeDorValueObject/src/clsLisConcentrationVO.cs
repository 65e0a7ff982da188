/*
 * Serializable concentration level with sequence and QC status.
 */
namespace com.obsania.jalmeDor.ValueObject 
{
	using System;	
	
	/// <summary>
	/// [中文简述]: LIS浓度
	/// </summary>


	[Serializable]
	public class clsLisConcentrationVO : clsJALMEDOR_BaseVO
	{

		public int m_intSeq ;
		public string m_strConcentration ;
		public enmQCStatus m_enmStatus ;
		public override string ToString()
		{
			// A null concentration displays as an empty string.
			return (m_strConcentration == null ? "" : m_strConcentration) ;
		}
	}
}
