/*
 * Serializable record of one storage price adjustment. It holds a single pair of old and new
 * retail and wholesale prices, the in-price, the lot, the store and the unit details of the
 * adjusted batch.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 药品库存明细]<br></br>
	/// </summary>
	[Serializable]
    public class clsMS_MedicineInfoForAdjustPrice : clsJALMEDOR_BaseVO
	{
		#region V0变量定义
        public long m_lngAdjustDetaiSEQ = 0;	
		public string  m_strMedicineID = string.Empty;
		public string  m_strLotNO = string.Empty;	
		public double m_dblOldRetailPrice = 0;
		public double m_dblNewRetailPrice = 0;	
		public double m_dblOldWholeSalePrice = 0;
		public double m_dblNewWholeSalePrice = 0;
		public string  m_strStorageID = string.Empty;
		public string  m_strAdjustManID = string.Empty;			
		/// <summary>
		/// Evaluated when the object is constructed, so it holds that moment until reassigned.
		/// </summary>
		public DateTime m_dtmAdjustDate = DateTime.Now;
		public string m_strInStorageID = string.Empty;
		public double m_dblInPrice = 0;
		public DateTime m_dtmValidDate = DateTime.MinValue;
		public short m_intHasGross=1;
        public string m_strAdjustPriceid = string.Empty;
        public string m_strMedicineTypeid = string.Empty;		
		public string m_strMedicineSpec = string.Empty;
		public string m_strMedicineName = string.Empty;	
		public string m_strIPunit = string.Empty;
		public string m_strOPunit = string.Empty;	
		public string m_strProductor = string.Empty;
		/// <summary>
		/// Starts at 1, so the pack count is not zero before it is set.
		/// </summary>
		public double m_dblPACKQTY_DEC = 1;
        /// <summary>
        /// Starts at -1 rather than the default 0 of a long.
        /// </summary>
        public long m_lngSeriesID = -1;//本次被调价的序列号
		#endregion
	}

}
