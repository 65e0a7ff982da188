/*
 * Stock plan header with storage, vendor, maker and examiner fields and three dates; strings start
 * null and numbers at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_StockPlan_VO:clsJALMEDOR_BaseVO
	{
		#region 属性域
		public long m_lngSERIESID_INT = 0;
		public string m_strSTOCKPLANID_VCHR= null;
		public long m_lngSTATE_INT= 0;
		public string m_strSTORAGEID_CHR= null;
		public string m_strSTORAGENAME_VCHR= null;
		public string m_strVENDORID_CHR= null;
		public string m_strVENDORNAME_VCHR= null;
		/// <summary>
		/// All three dates start at DateTime.MinValue through new DateTime(), so a plan that has
		/// not been examined still shows that value in m_datEXAM_DAT.
		/// </summary>
		public DateTime m_datSTOCKPLAN_DAT= new DateTime();
		public DateTime m_datNEWORDER_DAT = new DateTime();
		public DateTime m_datEXAM_DAT = new DateTime();
 		public string m_strCOMMENT_VCHR = null;
		public string m_strMAKERID_CHR = null;
		public string m_strEXAMERID_CHR = null;
		public string m_strMAKERNAME_VCHR = null;
		public string m_strEXAMERNAME_VCHR = null;
		public int m_intCreateType = 0;
		#endregion
	}
}
