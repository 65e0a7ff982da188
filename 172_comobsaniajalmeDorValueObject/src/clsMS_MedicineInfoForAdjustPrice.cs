/*
 * Holds one stock lot's price adjustment in medicine storage: old and new retail and wholesale
 * prices, the in-price, the adjusting operator and date, the lot and its validity, and descriptive
 * medicine fields. It parallels clsDS_MedicineInfoForAdjustPrice but keeps single retail and
 * wholesale pairs instead of OP and IP pairs, and adds a series ID.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_MedicineInfoForAdjustPrice: clsJALMEDOR_BaseVO
	{
		public long m_lngAdjustDetaiSEQ = 0;
		public string m_strMedicineID = string.Empty; 
		public string m_strLotNO = string.Empty; 
		public double m_dblOldRetailPrice = 0;
		public double m_dblNewRetailPrice = 0; 
		public double m_dblOldWholeSalePrice = 0; 
		public double m_dblNewWholeSalePrice = 0;
		public string m_strStorageID = string.Empty; 
		public string m_strAdjustManID = string.Empty; 
		/// <summary>
		/// Set from the clock at construction time.
		/// </summary>
		public DateTime m_dtmAdjustDate = DateTime.Now; 
		public string m_strInStorageID = string.Empty;
		public double m_dblInPrice = 0;
		public DateTime m_dtmValidDate = DateTime.MinValue;
		public short m_intHasGross = 1;
		public string m_strAdjustPriceid = string.Empty;
		public string m_strMedicineTypeid = string.Empty; 
		public string m_strMedicineSpec = string.Empty;
		public string m_strMedicineName = string.Empty;
		public string m_strIPunit = string.Empty; 
		public string m_strOPunit = string.Empty; 
		public string m_strProductor = string.Empty;
		public double m_dblPACKQTY_DEC = 1;
		/// <summary>
		/// Starts at -1 rather than 0, so an unassigned series can be told apart from a series
		/// numbered zero.
		/// </summary>
		public long m_lngSeriesID = -1;
		public double  m_dblINPUTCALLPRICE_INT=0;
		public clsMS_MedicineInfoForAdjustPrice()
		{ }
	}
}
