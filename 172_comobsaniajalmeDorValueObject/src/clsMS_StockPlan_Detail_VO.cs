/*
 * Stock plan detail line for one medicine, carrying its identity, lookup codes, unit, vendor and
 * quantity figures. Numeric fields start at 0 and strings at null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_StockPlan_Detail_VO，药品库存控制明细。
	/// </summary>
	[Serializable]
	public class clsMS_StockPlan_Detail_VO : clsJALMEDOR_BaseVO
	{
		#region attributes
		public long m_lngSERIESID_INT = 0;
		public long m_lngSERIESID2_INT = 0;
		public string m_strMEDICINEID_CHR = null;
		public string m_strASSISTCODE_CHR = null;
		public string m_strpycode_chr = null;
		public string m_strwbcode_chr = null;
		public string m_strMEDICINENAME_VCHR = null;
		public string m_strMEDSPEC_VCHR = null;
		public string m_strUNIT_VCHR = null;
		/// <summary>
		/// Quantities and prices are double, so they can hold fractional amounts.
		/// </summary>
		public double m_dblAMOUNT = 0;
		public string m_strPRODUCTORID_CHR = null;
		public long m_lngSTATUS = 0;
		public string m_strREMARK_VCHR = null;
		public string m_strVENDORID_CHR = null;
		public string m_strVENDORNAME_VCHR = null;
		/// <summary>
		/// DateTime.MinValue is the same value that new DateTime() gives in the sibling records, so
		/// an unset last in-storage date compares equal to it.
		/// </summary>
		public DateTime m_datLASTINSTORAGEDATE_DAT = DateTime.MinValue;
		public double m_dblCALLPRICE_INT = 0;
		public double m_dblSTOCKSUM = 0;
		////出库总量
		public double m_dblOutStorageGross = 0;
		////入库总量
		public double m_dblInStorageGross = 0;
		public double m_dblRequestpackqty = 0;
		#endregion
	}
}
