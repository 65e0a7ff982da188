/*
 * Serializable QC rule with name, alias, description, formula, default flag and warning level.
 */
namespace com.obsania.jalmeDor.ValueObject 
{
	using System;	
	
	/// <summary>
	/// [中文简述]: LIS质控规则
	/// </summary>


	[Serializable]
	public class clsLisQCRuleVO : clsJALMEDOR_BaseVO
	{

		public int m_intSeq ;
		public string m_strName ;
		public string m_strAlias ;
		public string m_strDesc ;
		public string m_strFormula ;
		public string m_strSummary ;
		public enmQCRuleDefault m_enmDefaultflag ;
		public enmQCRuleWarnLevel m_enmWarnType ;
		
		public override string ToString()
		{
			// Falls back to an empty string when the name is null.
			return (m_strName == null ? "" : m_strName) ;
		}
	}
}
