/*
 * Header of a drug request: series number, request ID, requesting and issuing departments with
 * display names, status, asker and committer with their dates, a comment and two storage IDs.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 领药申请
	/// </summary>
	[Serializable]
	public class clsDS_Ask_VO : clsJALMEDOR_BaseVO
	{
		public long m_lngSERIESID_INT;

        public string m_strASKID_VCHR;

        public string m_strASKDEPT_CHR;
        public string m_strAskDeptName;

        public string m_strEXPORTDEPT_CHR;
        public string m_strExportDeptName;

        public int m_intSTATUS_INT;

        /// <summary>
        /// DateTime is a value type, so an unset date is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime m_datASKDATE_DAT;

        public string m_strASKERID_CHR;
        public string m_strAskerName;

        public string m_strCOMMITER_CHR;
        public string m_strCommiterName;

        public DateTime m_datCOMMIT_DAT;

        public string m_strComment;

        public string m_strOUTSTORAGEID_VCHR;//出库药房
        public string m_strINSTOREID_VCHR;//入库药房

        
	}
}
