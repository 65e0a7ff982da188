/*
 * Serializable post-operative analgesia registration built on clsRecordContentBase. Most clinical
 * items come in triples: an "All" text, an XML form and a current value, and these are independent
 * fields. It also carries the analgesia dates as strings, the list of anesthetists, and separately
 * stored grid, text and radio contents.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
	/// 术后镇痛登记。
	/// </summary>
	[Serializable]
	public class clsAnaPCARegisterValue : clsRecordContentBase
	{
		public string m_strPreDiagnoseAll;	        // 全部术前诊断
		public string m_strPreDiagnoseXML;	        // 术前诊断XML
		public string m_strOperationNameAll;        // 全部手术名称
		public string m_strOperationNameXML;        // 手术名称XML
        public string m_strKeepDrugAll;             // 全部带药
        public string m_strKeepDrugXML;             // 带药XML
		public string m_strOperationSummaryAll;     // 全部手术小结
		public string m_strOperationSummaryXML;     // 手术小结XML
		public string m_strAnaModeAll;              // 全部麻醉方式			
		public string m_strAnaModeXML;			    // 麻醉方式XML
		public string m_strLevelPipeAll;	        // 全部手术级别
		public string m_strLevelPipeXML;	        // 手术级别XML

		public string m_strPCASummaryAll;	        // 全部手术形式
		public string m_strPCASummaryXML;	        // 手术形式XML

        public string m_strPreDiagnose;				// 术前诊断
        public string m_strOperationName;			// 手术名称
        public string m_strKeepDrug;				// 带药
        public string m_strOperationSummary;		// 手术小结
        public string m_strAnaMode;				    // 麻醉方式
        public string m_strLevelPipe;				// 手术级别

        public string m_strPCASummary;				// 手术形式
        public int	  m_intPCADays;				    // 术后天数


        /// <summary>
        /// Starts as a midnight 1 January 1900 date string rather than null, so a caller that
        /// parses it gets a valid date even when no date was entered.
        /// </summary>
        public string m_strPCAStartDate = "1900-1-1 0:0:0";     // 术后镇痛开始日期
        public string m_strPCAEndDate = "1900-1-1 0:0:0";       // 术后镇痛结束日期

        /// <summary>
        /// Null until assigned; each element is a clsAnaPCARegisterAnaesthetistValue row.
        /// </summary>
        public clsAnaPCARegisterAnaesthetistValue[] m_arrAnaesthetist;
        public string m_strContent_Grid = "";
        public string m_strContent_Text = "";//13个文本框，因为他们要全部拿出来打印所以就不要XML存储内容了
        public string m_strContent_Radio = "";
        public string m_strPCAMode = "";
		public int m_intIfConfirm;
		public DateTime m_dtmFirstPrintDate;
		public long m_lngSeq;
        /// <summary>
        /// Both confirmation fields start as empty strings, so they are non-null on a new instance.
        /// </summary>
        public string m_strConfirmReason = string.Empty;
        public string m_strConfirmReasonXML = string.Empty;
    }
}
