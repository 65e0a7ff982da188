/*
 * Serializable QC work group with sequence, name, summary and status.
 */
namespace com.obsania.jalmeDor.ValueObject 
{
	using System;	
	
	/// <summary>
	/// [中文简述]: LIS工作组VO
	/// </summary>


	[Serializable]
	public class clsLisWorkGroupVO : clsJALMEDOR_BaseVO
	{

		public int m_intSeq ;
		public string m_strName ;
		public string m_strSummary ;
		public enmQCStatus m_enmStatus ;
		
		public override string ToString()
		{
			// Returns an empty string when no name is set.
			return (m_strName == null ? "" : m_strName) ;
		}
	}
}
