/*
 * Carries the header of a drug-store out-storage form. It holds the two stores or departments, the
 * form type and status, the maker, examiner and in-account operators with their display names, and
 * the step dates.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsDS_OutStorage_VO: clsJALMEDOR_BaseVO
	{
		public long m_lngSERIESID_INT = 0;
		public string m_strOUTDRUGSTOREID_VCHR; 
		public int m_intFORMTYPE_INT = 0;
		public int m_intSTATUS = 0; 
		public string m_strDRUGSTOREID_CHR;
		public string m_strDRUGSTOREName;
		public string m_strINSTOREDEPT_CHR;
		public string m_strINSTOREDEPTName_CHR;
		public string m_strPatientid; 
		/// <summary>
		/// These three dates start at DateTime.MinValue because DateTime can't be null, so a date
		/// that was never assigned keeps that value.
		/// </summary>
		public DateTime m_datMAKEORDER_DAT = DateTime.MinValue; 
		public DateTime m_datEXAM_DATE = DateTime.MinValue; 
		public DateTime m_datINACCOUNT_DAT = DateTime.MinValue; 
		public string m_strCOMMENT_VCHR;
		public string m_strMAKERID_CHR; 
		public string m_strMakeName; 
		public string m_strEXAMID_CHR;
		public string m_strEXAMName; 
		public string m_strINACCOUNTERID_CHR;
		public string m_strTYPECODE_VCHR;
		public string m_strTYPENAME_VCHR;


		public clsDS_OutStorage_VO()
		{}
	}
}
