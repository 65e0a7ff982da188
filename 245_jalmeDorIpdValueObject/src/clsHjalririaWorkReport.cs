/*
 * Serializable per-department row with parent department ID. Every count starts at -1, so a count
 * never filled in differs from a real zero.
 */
using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsHjalririaWorkReport : clsJALMEDOR_BaseVO
	{
		public string m_strDeptID = string.Empty;

		public string m_strDeptName = string.Empty;

		public string m_strParentDeptID = string.Empty;

		public int m_intOnNum = -1;

		public int m_intInNum = -1;

		public int m_intOutNum = -1;

		public int m_intOPNum = -1;

		public int m_intOnDangerNum = -1;

		public int m_intYBNum = -1;

		public int m_intBedNum = -1;
	}
}
