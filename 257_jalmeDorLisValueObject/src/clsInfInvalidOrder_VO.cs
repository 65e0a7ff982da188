/*
 * Serializable pair of an order execute ID and an operator ID.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
	public class clsInfInvalidOrder_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strOrderExcuteID;
		public string m_strOperatorID;
	}
}
