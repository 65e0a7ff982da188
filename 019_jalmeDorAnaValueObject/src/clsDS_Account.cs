/*
 * Serializable accounting sheet for one pharmacy department. It holds a series ID, sheet code and
 * department ID, plus opening, in, out, dispensing, stock check, price adjustment and closing
 * amounts, all as doubles that start at 0.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 核算单
    /// </summary>
    [Serializable]
    public class clsDS_Account : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
        public long m_lngSERIESID_INT = 0;				        //序列号
        public string m_strACCOUNTID = string.Empty;		        //核算单编码
        public string m_strDrugStoreid = string.Empty;	            //药剂科室Id
        /// <summary>
        /// Amounts are doubles, so sums can carry binary rounding error; for example, 0.1 + 0.2
        /// gives 0.30000000000000004.
        /// </summary>
        public double m_dblBEGINRETAILFIGURE_INT = 0;	            //期初金额
        public double m_dblINSTORAGERETAILFIGURE_INT = 0;	        //入库金额
        public double m_dblOUTSTORAGERETAILFIGURE_INT = 0;	        //出库金额
        public double m_dblRECIPERETAILFIGURE_INT = 0;	            //发药金额
        public double m_dblPutMedRetailFigure_INT = 0;              //医疗发药金额
        public double m_dblCHECKRETAILFIGURE_INT = 0;	            //盘点金额
        public double m_dblADJUSTRETAILFIGURE_INT = 0;	            //调价金额
        public double m_dblENDRETAILFIGURE_INT =0;	            //期末金额
        /// <summary>
        /// This second set repeats the amounts as CALL figures but has no counterpart to
        /// m_dblCHECKRETAILFIGURE_INT.
        /// </summary>
        public double m_dblBEGINCALLFIGURE_INT = 0;	            //期初金额
        public double m_dblINSTORAGECALLFIGURE_INT = 0;	        //入库金额
        public double m_dblOUTSTORAGECALLFIGURE_INT = 0;	        //出库金额
        public double m_dblRECIPECALLFIGURE_INT = 0;	            //发药金额
        public double m_dblPutMedCALLFigure_INT = 0;                //医疗发药金额
        public double m_dblADJUSTCALLFIGURE_INT = 0;	            //调价金额
        public double m_dblENDCALLFIGURE_INT = 0;		            //期末金额
        public string m_strCOMMENT_VCHR = string.Empty;		    //备注

	}
}
