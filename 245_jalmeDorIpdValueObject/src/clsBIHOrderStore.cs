/*
 * Serializable record that joins store, medicine, executing-department and order-dictionary IDs
 * with two decimal amounts and a list of clsMedChange_VO entries.
 */
using jalmeDor.Base.ValueObject;
using System;
using System.Collections.Generic;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsBIHOrderStore : clsJALMEDOR_BaseVO
	{
		public string m_strStoreID = string.Empty;

		public string m_strMedID = string.Empty;

		public string m_strExecDeptID = string.Empty;

		public string m_strOrderDicID = string.Empty;

		public decimal m_dclGetSum;

		public decimal m_dclGROSS_NUM;

		/// <summary>
		/// Stays null until a caller assigns a list, so readers must check it before iterating.
		/// </summary>
		public List<clsMedChange_VO> m_glstMedChangeVO;
	}
}
