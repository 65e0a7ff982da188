using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// InsCompany_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsInsCompany_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Every field is null until filled.
		/// </summary>
		public String		m_strCOMPANYID_CHR;
		public String		m_strCOMPANYNAME_CHR;
		public String		m_strUSERCODE_CHR;
		public String		m_strREMARK_VCHR;

	}
}
