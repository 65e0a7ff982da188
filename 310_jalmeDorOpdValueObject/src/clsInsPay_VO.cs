using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// InsPay_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsInsPay_VO:clsJALMEDOR_BaseVO
	{
		public String		m_strCOPAYID_CHR;
		public String		m_strCOPAYNAME_CHR;
		/// <summary>
		/// This is a double, and this type does not fix whether it holds a fraction or a whole
		/// percent.
		/// </summary>
		public double		m_dblPRECENT_DEC;
		public String		m_strUSERCODE_CHR;
		public String		m_strREMARK_VCHR;
		public String       m_strPLANID_CHR;
		public String       m_strPLANNAME_CHR;
	}
}
