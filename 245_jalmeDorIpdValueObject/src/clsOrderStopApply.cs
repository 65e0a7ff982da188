/*
 * Serializable stop request for one order. It carries order, patient, register, nurse-unit and bed
 * IDs, the stopping employee, a refund count and two dates.
 */
using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsOrderStopApply : clsJALMEDOR_BaseVO
	{
		public int m_intSEQID;

		public string m_strOrderID = string.Empty;

		public string m_strPatientID = string.Empty;

		public string m_strRegisterID = string.Empty;

		public string m_strCurnurseUnit = string.Empty;

		public string m_strCurBedID = string.Empty;

		/// <summary>
		/// Both dates default to DateTime.Now, read when the instance is constructed, not to
		/// MinValue.
		/// </summary>
		public DateTime m_dtmApplyDate = DateTime.Now;

		public string m_strStopEmpID = string.Empty;

		public DateTime m_dtmLastPutDate = DateTime.Now;

		public int m_intRefundCount;
	}
}
