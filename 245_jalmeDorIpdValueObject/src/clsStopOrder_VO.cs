/*
 * Serializable summary of one order. It holds recipe number, send-back counts, status, order and
 * patient names, schedule strings, four dates and a list of clsCurrentPutMed_VO dispensing rows.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsStopOrder_VO : clsJALMEDOR_BaseVO
	{
		public int m_intRecipeNo;

		public int m_intSendBackCount;

		/// <summary>
		/// Null until assigned, so callers must create or check the list before adding to it.
		/// </summary>
		public List<clsCurrentPutMed_VO> m_glsPutMed_VO;

		public decimal m_dclSendMedCount;

		public int m_intStatus;

		public string m_strOrderID = "";

		public string m_strOrderName = "";

		public string m_strExectimes = "";

		/// <summary>
		/// All four date fields default to DateTime.MinValue.
		/// </summary>
		public DateTime m_dtmStartDate = DateTime.MinValue;

		public DateTime m_dtmFinishDate = DateTime.MinValue;

		public DateTime m_dtmPostDate = DateTime.MinValue;

		public string m_strCreator = "";

		public DateTime m_dtmExecDate = DateTime.MinValue;

		public string m_strUsage = "";

		public string m_strFreq = "";

		public string m_strBedNo = "";

		public string m_strPatientName = "";

		public string m_strKey = "";

		public string m_strRegisterID = "";

		public string spec_vchr = "";
	}
}
