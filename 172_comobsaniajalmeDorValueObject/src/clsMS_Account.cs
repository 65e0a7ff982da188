/*
 * Holds one medicine storage account row: the account and storage keys, a comment, and a set of
 * totals for each movement kind. The kinds are opening, stock in, stock out, out return, in
 * return, repeal, stocktake, adjustment and closing, each with totals at call, retail and
 * wholesale prices. Each field here starts at string.Empty or 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_Account 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsMS_Account : clsJALMEDOR_BaseVO
	{
        public long m_lngSERIESID_INT = 0;
        public string m_strACCOUNTID = string.Empty;
        public string m_strSTORAGEID_CHR = string.Empty;
        public string m_strCOMMENT_VCHR = string.Empty;
        /// <summary>
        /// The fields run in groups of three, call then retail then wholesale, one group per
        /// movement kind, with the opening group first and the closing group last.
        /// </summary>
        public double m_dblBEGINCALLFIGURE_INT = 0;
        public double m_dblBEGINRETAILFIGURE_INT = 0;
        public double m_dblBEGINWHOLESALEFIGURE_INT = 0;
        public double m_dblINSTORAGECALLFIGURE_INT = 0;
        public double m_dblINSTORAGERETAILFIGURE_INT = 0;
        public double m_dblINSTORAGWHOLESALEFIGURE_INT = 0;
        public double m_dblOUTSTORAGECALLFIGURE_INT = 0;
        public double m_dblOUTSTORAGERETAILFIGURE_INT = 0;
        public double m_dblOUTSTORAGEWHOLESALEFIGURE_INT = 0;
        public double m_dblOUTRETURNCALLFIGURE_INT = 0;
        public double m_dblOUTRETURNRETAILFIGURE_INT = 0;
        public double m_dblOUTRETURNWHOLESALEFIGURE_INT = 0;
        public double m_dblINRETURNCALLFIGURE_INT = 0;
        public double m_dblINRETURNRETAILFIGURE_INT = 0;
        public double m_dblINRETURNWHOLESALEFIGURE_INT = 0;
        public double m_dblREPEALCALLFIGURE_INT = 0;
        public double m_dblREPEALRETAILFIGURE_INT = 0;
        public double m_dblREPEALWHOLESALEFIGURE_INT = 0;
        public double m_dblCHECKCALLFIGURE_INT = 0;
        public double m_dblCHECKRETAILFIGURE_INT = 0;
        public double m_dblCHECKWHOLESALEFIGURE_INT = 0;
        public double m_dblADJUSTCALLFIGURE_INT = 0;
        public double m_dblADJUSTRETAILFIGURE_INT = 0;
        public double m_dblADJUSTWHOLESALEFIGURE_INT = 0;
        /// <summary>
        /// The closing totals are plain fields, not derived here from the groups above.
        /// </summary>
        public double m_dblENDCALLFIGURE_INT = 0;
        public double m_dblENDRETAILFIGURE_INT = 0;
        public double m_dblENDWHOLESALEFIGURE_INT = 0;
	}
}
