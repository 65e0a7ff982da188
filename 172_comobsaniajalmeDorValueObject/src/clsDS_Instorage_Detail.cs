/*
 * Holds one line of a drug store stock-in form: the medicine and spec, amounts and wholesale and
 * retail prices in OP and IP units, pack quantity, lot, validity date and maker.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDS_Instorage_Detail 药品入库单明细VO
	/// </summary>
    [Serializable]
    public class clsDS_Instorage_Detail : clsJALMEDOR_BaseVO
	{
        /// <summary>
        /// These fields have no initializer, so strings start null, numbers at 0 and the DateTime
        /// at DateTime.MinValue. Only the four fields from m_strINSTOREID_VCHR down get explicit
        /// defaults.
        /// </summary>
        public long m_lngSERIESID_INT;
        public long m_lngSERIESID2_INT;
        public string m_strMEDICINEID_CHR;
        public string m_strMEDICINENAME_VCHR;
        public string m_strMEDSPEC_VCHR;
        public double m_dblOPAMOUNT_INT;
        public string m_strOPUNIT_CHR;
        public double m_dblIPAMOUNT_INT;
        public string m_strIPUNIT_CHR;
        public double m_dblPACKQTY_DEC;
        public double m_dblOPWHOLESALEPRICE_INT;
        public double m_dblIPWHOLESALEPRICE_INT;
        public double m_dblOPRETAILPRICE_INT;
        public double m_dblIPRETAILPRICE_INT;
        public string m_strLOTNO_VCHR;
        public DateTime m_datVALIDPERIOD_DAT;
        public int m_intSTATUS;
        public string m_strPRODUCTORID_CHR;
        public string m_strMedicineTypeid;
        //主键
        public string m_strINSTOREID_VCHR=string.Empty;
        public DateTime m_dtmINSTORAGEDATE_DAT=DateTime.MinValue;
        public int m_intFormType = 1;
        public string m_strStorageSeriesID = string.Empty;
	}
}
