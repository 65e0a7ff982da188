using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// InsPlan_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsInsPlan_VO:clsJALMEDOR_BaseVO
	{
		public String		m_strPLANID_CHR;
		public String		m_strPLANNAME_CHR;
		public String		m_strREMARK_VCHR;
		/// <summary>
		/// The company name travels beside the company ID, and nothing here keeps the two
		/// consistent.
		/// </summary>
		public String		m_strCOMPANYID_CHR;
		public String		m_strUSERCODE_CHR;
		public String		m_strCOMPANYNAME_CHR;
	}
}
