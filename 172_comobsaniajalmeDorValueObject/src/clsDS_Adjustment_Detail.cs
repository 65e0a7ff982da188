/*
 * Holds one line of a drug store price adjustment: the medicine, lot and spec, and the current
 * quantity with old and new retail prices. Each of these comes in an OP and an IP form with its
 * own unit, and the line also keeps package size, reason and store. Strings start empty and
 * numbers start at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDS_Adjustment_Detail 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsDS_Adjustment_Detail : clsJALMEDOR_BaseVO
	{
		public long m_lngSERIESID_INT = 0;
        public long m_lngSERIESID2_INT = 0;
        public string m_strMEDICINEID_CHR = string.Empty;
        public string m_strMEDICINENAME_VCHR = string.Empty;
        public string m_strMEDSPEC_VCHR = string.Empty;
        public string m_strLOTNO_VCHR = string.Empty;
        public double m_dblOPCURRENTGROSS_INT = 0;
        public double m_dblIPCURRENTGROSS_INT = 0;
        public double m_dblOPOLDRETAILPRICE_INT = 0;
        public double m_dblOPNEWRETAILPRICE_INT = 0;
        public double m_dblIPOLDRETAILPRICE_INT = 0;
        public double m_dblIPNEWRETAILPRICE_INT = 0;
        public string m_strREASON_VCHR = string.Empty;
        /// <summary>
        /// Starts at 1, not 0; m_intHasGross below also starts at 1.
        /// </summary>
        public int m_intSTATUS_INT = 1;
        public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;
        public string m_strOPUNIT_VCHR = string.Empty;
        public string m_strIPUNIT_VCHR = string.Empty;
        public string m_strMedicineCode = string.Empty;
        public string m_strINSTORAGEID_VCHR = string.Empty;
        public string m_strPRODUCTORID_CHR = string.Empty;
        public double m_dblPackage = 0;
        public string m_strDrugStoreid = string.Empty;
        public Int16 m_intHasGross = 1;
	}
}
