/*
 * Links a medicine store to a ward area, with creation and cancellation audit fields.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedStoreVsArea ，药房和病区对应表
	/// </summary>
	[Serializable]
	public class clsMedStoreVsArea:clsJALMEDOR_BaseVO
	{
		#region
		public string m_strMEDSTOREID_CHR = null;
		public string m_strAREAID_CHR = null;
		public string m_strCreateID = null;
		/// <summary>
		/// Neither date has an initializer, so both start at DateTime.MinValue until set.
		/// </summary>
		public DateTime  m_datCreateTime;
		public int       m_intStatusINT = 0;
		public string m_strCANCELERID_CHR = null;
		public DateTime m_datCANCEL_DAT;
		public int       m_intORDER_INT = 0;
		#endregion
	}
}
