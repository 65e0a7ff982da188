/*
 * Disease entry used in conclusions: code, name, description, suggestion, search codes, order,
 * status, category and item code. Its strings start empty rather than null.
 */
using System;
using com.obsania.jalmeDor.ValueObject;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPEDiseaseAudittion_VO 的摘要说明。
	/// </summary>
    [Serializable()]
    public class clsPEDiseaseAudittion_VO : clsJALMEDOR_BaseVO
	{
		public string m_strDeaCode="";
		public string m_strDeaName="";
		public string m_strDeaDescription="";
		public string m_strDeaSuggestion="";
		public string m_strDeaSuggestioncode="";
		public string m_strPycode="";
		public string m_strWbcode="";
		public string m_strNote="";
		public int m_intDisporder=0;
		public int m_intStatus=0;
		public string m_strCategoryID=string.Empty;
        public string m_strCategoryName = string.Empty;
		public string m_strItemCode=string.Empty;
		/// <summary>
		/// Starts at 1, while the other int fields here start at 0.
		/// </summary>
		public int m_intType=1;
	}
}
