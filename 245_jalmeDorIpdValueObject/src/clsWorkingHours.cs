/*
 * Serializable working-hours setting with a type code, a current time, and morning and afternoon
 * begin and end times.
 */
using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsWorkingHours : clsJALMEDOR_BaseVO
	{
		public int m_intType;

		/// <summary>
		/// Has no initializer, so it starts at default(DateTime), the same value as
		/// DateTime.MinValue on the other four.
		/// </summary>
		public DateTime m_dtmNow;

		public DateTime m_dtmAmBeginTime = DateTime.MinValue;

		public DateTime m_dtmAmEndTime = DateTime.MinValue;

		public DateTime m_dtmPmBeginTime = DateTime.MinValue;

		public DateTime m_dtmPmEndTime = DateTime.MinValue;
	}
}
