/*
 * Stock detail row for one medicine lot in one storage. It holds system and supplier lot numbers,
 * three decimal prices, real and available gross as double, units, pack quantity, dates and
 * vendor. Other fields cover the price adjustment, the in-storage, paused and returned quantities,
 * and the out and in storage IDs.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_StorageDetail 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMS_StorageDetail : clsJALMEDOR_BaseVO
	{
		public long m_lngSERIESID_INT;
		public string	 m_strSTORAGEID_CHR;
		public string	 m_strMEDICINEID_CHR;
		public string	 m_strMEDICINECode;
		public string	 m_strMEDICINENAME_VCHR;
		public string	 m_strMEDSPEC_VCHR;
		public string	 m_strSYSLOTNO_CHR;
		public string	 m_strLOTNO_VCHR;
		public decimal	 m_dcmRETAILPRICE_INT;
		public decimal	 m_dcmCALLPRICE_INT;
		public decimal	 m_dcmWHOLESALEPRICE_INT;
		public double	 m_dblREALGROSS_INT;
		public double	 m_dblAVAILAGROSS_INT;
		public string	 m_strOPUNIT_VCHR;
		public DateTime  m_dtmVALIDPERIOD_DAT;
		public string	 m_strPRODUCTORID_CHR;
		public string	 m_strINSTORAGEID_VCHR;
		public DateTime	 m_dtmINSTORAGEDATE_DAT;
		public string	 m_strVENDORID_CHR;
		public string    m_strVENDORName;
		public string       m_strIPUnit;
		/// <summary>
		/// This is double here but decimal as m_decPackQty in clsMS_OutStorageDetail_VO.
		/// </summary>
		public double       m_dblPackQty;

		public string	 m_strTYPECODE_CHR;			
		public DateTime	 m_dtmPRODUCEDATE_DAT;		
		/// <summary>
		/// Starts at 1, the same as m_intStatus in clsMS_OutStorageDetail_VO.
		/// </summary>
		public int       m_intStatus=1;
		public double    m_dblInStorageAmount=0;

		/// <summary>
		/// Starts at DateTime.MinValue and keeps it until a date is assigned, while the fields next
		/// to it start empty.
		/// </summary>
		public DateTime m_dtmAdjustPriceDate = System.DateTime.MinValue;
		public string   m_strAdjustManID = string.Empty;
		public string   m_strMEDICINETYPEID_CHR = string.Empty;
		public string   m_strDEPTID_CHR = string.Empty;
		//用于出库界面显示某药品出现存量为 0 ，且当天有出库数据时，不在出库药品列表中显示该药品
		public bool		m_blnExist = true;	
		//审核不通过的暂估数量
		public double	m_dblPauseGross = 0;
		/// <summary>
		/// 该库存的退库数量。
		/// </summary>
		public double m_dblReturnAmount = 0;
		public string m_strOutStorageID=string.Empty;
		public string m_strInStorageID=string.Empty;
	}
}
