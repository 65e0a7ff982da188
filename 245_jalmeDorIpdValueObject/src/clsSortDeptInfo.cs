/*
 * Serializable department row with a name, a count and a sort position. It is the element type of
 * clsDeanQuery_VO.m_objSortDeptInfoArr.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsSortDeptInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public int m_intOnHjalririaNum;

		public int m_intSort;

		public string m_strDeptName = string.Empty;
	}
}
