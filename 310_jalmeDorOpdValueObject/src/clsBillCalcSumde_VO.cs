/*
 * Holds one bill's total for a single item category, keyed by a sequence ID and bill number. The
 * strings start empty and the total starts at zero.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsBillCalcSumde_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>序列号</summary>
        public string m_strSeqID = string.Empty;
        /// <summary>计价单号</summary>
        public string m_strBillNo = string.Empty;
        /// <summary>项目分类id</summary>
        public string m_strItemCatID = string.Empty;
        /// <summary>总金额</summary>
        public decimal m_decTolFeeMny;
    }
}
