/*
 * One fee category total on an outpatient invoice.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsT_opr_outpatientrecipeinvde_VO:com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 费用类型ID
		/// </summary>
		public string m_strITEMCATID_CHR;
		/// <summary>
		/// 费用合计
		/// </summary>
		public double m_dblTOLFEE_MNY;
		/// <summary>
		/// The invoice number links this total to its invoice record.
		/// </summary>
		public string m_strINVOICENO_VCHR;
	}
}
