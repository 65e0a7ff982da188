/*
 * Serializable parameter object that the class summary ties to changing pharmacy stock by
 * SeriesID. It repeats most stock-row fields of clsDS_StorageDetail_VO and adds real and available
 * quantities under shorter names. It has no methods. m_strMedicineCode and m_strDrugID stay null
 * unless set, while the other strings start empty.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药剂科根据SeriesID更改库存
    /// </summary>
    [Serializable]  
    public class clsDS_UpdateStorageBySeriesID_VO : clsJALMEDOR_BaseVO
    {

        public string m_strMEDICINEID_CHR = string.Empty;
        public string m_strMEDICINENAME_VCHR = string.Empty;
        public string m_strMEDSPEC_VCHR = string.Empty;
        public string m_strLOTNO_VCHR = string.Empty;
        public string m_strMedicineCode;
        public string m_strDrugID;
        public string m_strIPUNIT_CHR = string.Empty;
        public string m_strOPUNIT_CHR = string.Empty;
        public double m_dblOPReal;
        public double m_dblOPAvalid;
        public double m_dblIPReal;
        public double m_dblIPAvalid;
        public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;
        /// <summary>
        /// A long with default 0; the class summary names the SeriesID as what the stock change is
        /// keyed on.
        /// </summary>
        public long m_intSeriesID;
        public double m_dblPACKQTY_DEC;
        public string m_strINSTOREID_VCHR = string.Empty;
        public DateTime m_dtmINSTORAGEDATE_DAT = DateTime.MinValue;
        public double m_dblIPRETAILPRICE_INT;
        public double m_dblOPRETAILPRICE_INT;
        public double m_dblIPWHOLESALEPRICE_INT;
        public double m_dblOPWHOLESALEPRICE_INT;
        public string m_strADJUSTPRICEMAN_CHR = string.Empty;
        public DateTime m_dtmADJUSTPRICEDATE_DAT = DateTime.MinValue;
        public short STATUS = 0;
        public string m_strASSISTCODE_CHR = string.Empty;
        public string m_strMEDICINETYPEID_CHR = string.Empty;
        public string m_strDSINSTOREID_VCHR = string.Empty;
        public DateTime m_dtmDSINSTORAGEDATE_DAT = DateTime.MinValue;
        public short m_intType = 0;
        /// <summary>
        /// 0.0f is a float literal widened to double; zero converts exactly, so both defaults are
        /// 0.
        /// </summary>
        public double m_dblOldIPREALGROSS_INT = 0.0f;
        public double m_dblOldOPREALGROSS_INT = 0.0f;
        public string m_strPRODUCTORID_CHR = string.Empty;
        public long m_lngRELATEDSERIESID_INT = 0;  //各类型发药和退药索引值
        /// <summary>
        /// Starts at -1, unlike every other numeric field here, which starts at 0.
        /// </summary>
        public long m_lngOutSeriesID = -1;          //出库流水号      

    }
}
