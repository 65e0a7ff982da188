/*
 * Serializable QC report for a batch: control status, unmatched rule, reason, handling, summary,
 * reporter, report time and record status.
 */
namespace com.obsania.jalmeDor.ValueObject 
{
	using System;	
	
	/// <summary>
	/// [中文简述]: LIS质控报告VO
	/// </summary>


	[Serializable]
	public class clsLisQCReportVO : clsJALMEDOR_BaseVO
	{

		public int m_intSeq ;
		public int m_intQCBatchSeq;
		public enmQCControlStatus m_enmQCControlStatus;
		
		public string m_strUnmatchedRule;
		public string m_strReason;
		public string m_strProcess;
		public string m_strSummary;
		public DateTime m_dtReport;
		public string m_strReportorId;
		public string m_strReportorName;
		public enmQCStatus m_enmStatus ;
		public DateTime m_dtModify ;

		/// <summary>
		/// Int field separate from m_enmStatus; it defaults to 0.
		/// </summary>
		public int m_intReportStats ;

	}
}
