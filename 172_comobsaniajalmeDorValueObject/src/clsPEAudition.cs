/*
 * Final conclusion and treatment advice for one registration number, with auditor and reporter ids
 * and dates as strings; every field starts empty.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPEAudition 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsPEAudition : clsJALMEDOR_BaseVO
	{
		public  string m_strRegNo="";
		public  string m_strAudition="";//总检结论
		public  string m_strSuggestion="";//治疗建议
		public  string m_strAuditorid="";
		public  string m_strAuditor="";
		public  string m_strAudidate="";
		public  string m_strRepoperid="";
		public  string m_strRepdate="";
	}
}
