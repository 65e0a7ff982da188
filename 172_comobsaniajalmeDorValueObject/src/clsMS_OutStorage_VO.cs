/*
 * Flat out-of-storage record. Most string fields start null, but m_strINDRUGSTOREID and
 * m_strInOutStorageID start empty, so a reader testing for "no value" has to allow for both null
 * and an empty string. Numeric fields start at 0 apart from the in-storage mode, which starts at
 * 1.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_OutStorage_VO ，出库信息。
	/// </summary>
	[Serializable]
	public class clsMS_OutStorage_VO:clsJALMEDOR_BaseVO
	{
		#region 属性域
		public long m_lngSERIESID_INT = 0;
		public string m_strSTORAGEID_CHR = null;
		public string m_strOUTSTORAGEID_VCHR = null;
		public int m_intOutStorageTYPE_INT = 0;
		public int m_intFORMTYPE_INT = 0;
		public int m_intInStorageTYPE_INT = 1;    //默认入库操作方式为«1»
		public int m_intISMAKEUP_INT = 0;    //默认入库补货标志为«0»
		public string m_strINDRUGSTOREID = string.Empty;
		public string m_strEXPORTDEPT_CHR = null;
		public string m_strEXPORTDEPTName = null;
		public string m_strASKDEPT_CHR = null;
		public string m_strASKDEPTName = null;
		public string m_strInOutStorageID = string.Empty;            //对应的入库单号
		public int m_intSTATUS = 0;                                  //出库单状态
		/// <summary>
		/// new DateTime() equals DateTime.MinValue, so an unset date reads as midnight on 1 January
		/// of year 1 rather than being absent.
		/// </summary>
		public DateTime m_dtmASKDATE_DAT = new DateTime();
		public DateTime m_dtmEXAMDATE_DAT = new DateTime();
		public DateTime m_dtmINACCOUNTDATE_DAT = new DateTime();
		public string m_strASKERID_CHR = null;
		public string m_strASKERName = null;
		public string m_strEXAMERID_CHR = null;
		public string m_strEXAMERName = null;
		public string m_strINACCOUNTID_CHR = null;
		public string m_strINACCOUNTName = null;
		public string m_strASKID_VCHR = null;
		public string m_strPARENTNID = null;
		public string m_strCOMMENT_VCHR = null;
		/// <summary>
		/// Like the three dates above, this starts at DateTime.MinValue.
		/// </summary>
		public DateTime m_dtmOutStorageDate = new DateTime();
		public string m_strRECEIPTORID_CHR = null;
		public string m_strRECEIPTORName = null;
		#endregion
	}
}
