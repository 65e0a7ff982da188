/*
 * Records an acceptance check on medicine: the bid flag and company, approval code, appearance,
 * pack and exam results, examiner, GMP flag and trademark. Numbers start at 0 and strings start
 * empty, so a newly built instance holds no null strings.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_AcceptanceCheck_VO: clsJALMEDOR_BaseVO
	{
		public int m_intBid = 0;
		public string m_strBidCompany = string.Empty;
		public string m_strBidCompanyName = string.Empty;
		public string m_strApproveCode = string.Empty;
		public int m_intApparentQuality = 0;
		public int m_intPackQuality = 0;
		public int m_intExamResult = 0;
		public string m_strExamerID = string.Empty;
		public string m_strExamerName = string.Empty;
		public int m_intGMPFlag = 0;
		public string m_strTrademark = string.Empty;


		public clsMS_AcceptanceCheck_VO()
		{ }

	}
}
