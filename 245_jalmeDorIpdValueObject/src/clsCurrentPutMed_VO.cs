/*
 * Extends clsCurrentPutMedBase_VO with decimal amounts, a send-back count and amount, and charge,
 * execution and put-detail identifiers for one dispensing entry.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsCurrentPutMed_VO : clsCurrentPutMedBase_VO
	{
		public decimal m_dclAmount;

		public decimal m_dclPatchAmount;

		public int m_intIsPutMed;

		public int m_intSendBackCount;

		public decimal m_dclSendBackAmount;

		public string m_strPutmeddetailID = "";

		public string m_strPChargeID = "";

		/// <summary>
		/// Starts at -1, while the other integer fields start at 0.
		/// </summary>
		public int m_intIsPut = -1;

		public string m_strChargeItem = "";

		public string m_strExecOrderID = "";

		public string m_strChargeItemID = "";

		public string m_strPutDate = "";
	}
}
