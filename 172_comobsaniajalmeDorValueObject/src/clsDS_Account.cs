/*
 * Holds one drug store account row: the account and store keys, a comment, and retail-price totals
 * for opening, stock in, stock out, recipes, PutMed, stocktake, adjustment and closing. Each field
 * here starts at string.Empty or 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDS_Account 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsDS_Account : clsJALMEDOR_BaseVO
	{
        public long m_lngSERIESID_INT = 0;
        public string m_strACCOUNTID = string.Empty;
        public string m_strDrugStoreid = string.Empty;
        public string m_strCOMMENT_VCHR = string.Empty;
        public double m_dblBEGINRETAILFIGURE_INT = 0;
        public double m_dblINSTORAGERETAILFIGURE_INT = 0;
        public double m_dblOUTSTORAGERETAILFIGURE_INT = 0;
        public double m_dblRECIPERETAILFIGURE_INT = 0;
        public double m_dblPutMedRetailFigure_INT = 0;
        public double m_dblCHECKRETAILFIGURE_INT = 0;
        public double m_dblADJUSTRETAILFIGURE_INT = 0;
        public double m_dblENDRETAILFIGURE_INT = 0;
	}
}
