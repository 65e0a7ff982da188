/*
 * Serializable record of one price adjustment for a pharmacy stock batch. It keeps old and new
 * retail and wholesale prices separately for outpatient (OP) and inpatient (IP) units, together
 * with the medicine, lot, store, adjuster and unit details of that batch.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 药品库存明细]<br></br>
	/// </summary>
	[Serializable]
    public class clsDS_MedicineInfoForAdjustPrice : clsJALMEDOR_BaseVO
	{
		#region V0变量定义

        public long m_lngAdjustDetaiSEQ = 0;
        public string m_strMedicineID = string.Empty;
        public string m_strLotNO = string.Empty;
        public double m_dblOPOldRetailPrice = 0;
        public double m_dblOPNewRetailPrice = 0;	
        public double m_dblIPOldRetailPrice = 0;
        public double m_dblIPNewRetailPrice = 0;
        public string m_strDrugStoreID = string.Empty;
        public string m_strAdjustManID = string.Empty;			
        /// <summary>
        /// Set to the local time at which the object is constructed, so a record keeps that moment
        /// unless it is reassigned.
        /// </summary>
        public DateTime m_dtmAdjustDate = DateTime.Now;
        public string m_strInStorageID = string.Empty;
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
        /// Defaults to 1, so a pack count that is never assigned is not zero.
        /// </summary>
        public double m_dblPACKQTY_DEC = 1;
        public long m_intDSSeriesID = 0;//本次被调价的序列号
        public double m_dblOPOldWholeSalePrice = 0;
        public double m_dblOPNewWholeSalePrice = 0;
        public double m_dblIPOldWholeSalePrice = 0;
        public double m_dblIPNewWholeSalePrice = 0;
		#endregion
	}

}
