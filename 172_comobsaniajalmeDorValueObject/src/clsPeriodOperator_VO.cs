/*
 * Ties an operator employee to a storage and a period, with the operation date kept as a string.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsPeriodOperator_VO:clsJALMEDOR_BaseVO
	{
		public clsStorage_VO m_objStorage;
		public clsPeriod_VO m_objPeriod;
		public clsEmployeeVO m_objOper;
		public string m_strOperDate = null;
		public clsPeriodOperator_VO()
		{
		}
	}
}
