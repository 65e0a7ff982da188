/*
 * Storage check header with a series ID, storage ID and name, check ID and status. For each of the
 * ask, exam and in-account steps it holds a person ID, a name and a date.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_StorageCheck_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMS_StorageCheck_VO :clsJALMEDOR_BaseVO
	{
		public long		m_lngSeriesID_INT;
		public string	m_strStorageID_CHR = string.Empty;
		public string   m_strStorageName_CHR = string.Empty;
		public string	m_strCheckID_CHR = string.Empty ;
		public int		m_intStatus_INT;
		/// <summary>
		/// String fields start as string.Empty, but DateTime fields stay at DateTime.MinValue until
		/// they are set.
		/// </summary>
		public DateTime	m_dtmAskDate_DAT;
		public string	m_strAskerID_CHR = string.Empty;
		public string	m_strAskerName = string.Empty;
		public DateTime	m_dtmExamDate_DAT;
		public string	m_strExamerID_CHR = string.Empty;
		public string	m_strExamerName = string.Empty;
		public string	m_strInaccountID_CHR = string.Empty;
		public string	m_strInaccountName_CHR = string.Empty;
		public DateTime	m_dtmInaccountDate_DAT;
		public DateTime m_dtmCheckDate;
	}
}
