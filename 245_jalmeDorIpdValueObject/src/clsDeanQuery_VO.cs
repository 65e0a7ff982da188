/*
 * Serializable summary of integer counts, a bed number, a decimal use rate and an array of
 * per-department clsSortDeptInfo rows.
 */
using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsDeanQuery_VO : clsJALMEDOR_BaseVO
	{
		public int m_intOnHjalririaNum;

		public int m_intInHjalririaNum;

		public int m_intOutHjalririaNum;

		public int m_intBedNum;

		public decimal m_dcmUseRate;

		public int m_intYBNum;

		/// <summary>
		/// Null until a caller assigns the array.
		/// </summary>
		public clsSortDeptInfo[] m_objSortDeptInfoArr;
	}
}
