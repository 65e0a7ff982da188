/*
 * Serializable holder of a recipe ID, an invoice number, a source item ID and an integer charge
 * status.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
	public class clsInfChargeStatus_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strOutPatrecipeID;
		public string m_strINVOICENO;//收费单ID
		public string m_strSourceitemid_vchr;
		public int m_intChargeStatus;//收费状态
	}
}
