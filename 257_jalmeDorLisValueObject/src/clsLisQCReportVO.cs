/*
 * Holds one QC report for a batch: control status, unmatched rule, reason, process, summary,
 * reporter, report and modify times, and record status.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisQCReportVO : clsJALMEDOR_BaseVO
    {
        public int m_intSeq;
        public Int64 m_lngQCBatchSeq;
        public enmQCControlStatus m_enmQCControlStatus;
        public string m_strUnmatchedRule;
        public string m_strReason;
        public string m_strProcess;
        public string m_strSummary;
        public DateTime m_dtReport;
        public string m_strReportorId;
        public string m_strReportorName;
        public enmQCStatus m_enmStatus;
        public DateTime m_dtModify;
        /// <summary>
        /// Integer report state, kept separately from the two enum statuses above.
        /// </summary>
        public int m_intReportStats;
    }
}
