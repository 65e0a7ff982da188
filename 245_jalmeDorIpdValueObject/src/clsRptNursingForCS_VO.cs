/*
 * Serializable nursing report row. It holds a score as both int and decimal, a display order, an
 * integer flag, and sequence, nurse, nurse-unit and order-dictionary fields.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsRptNursingForCS_VO : clsJALMEDOR_BaseVO
	{
		public int m_intSorce;

		public decimal m_dclSorce;

		public int m_intDisporder;

		public int m_intHaocai;

		public string m_strSEQID = string.Empty;

		public string m_strNurseName = string.Empty;

		public string m_strOrderdic = string.Empty;

		public string m_strNurseUnit = string.Empty;

		/// <summary>
		/// Starts at 1, while the other integer fields start at 0.
		/// </summary>
		public int m_intStatus = 1;

		public string m_strOrderdicName = string.Empty;
	}
}
