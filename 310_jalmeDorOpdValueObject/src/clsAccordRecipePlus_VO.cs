/*
 * Serializable detail row of a bundled recipe that keeps every value as a string, including
 * quantity, days and total, so callers must parse numbers themselves. The only integer is the
 * calculation flag.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsAccordRecipePlus_VO : clsJALMEDOR_BaseVO
    {
        public string RecipeID = "";//处方编码
        public string PlusID = "";//处方详细ID
        public string ItemID = "";//收费项编码
        public string RecNO = "";
        public string Qty = "";//数量
        public string Days = "";//天数
        public string FreqID = "";//频次编码
        public string UsageID = "";//用法
        public string SampleID = "";//样本类型
        public string PartID = "";//检验部位
        public string Type = "";//类型
        public string Class = "";//类别
        public string RowNO = "";
        public string Total = "";//总数
        /// <summary>
        /// Defaults to 1, so a newly built row stays marked for calculation until a caller clears
        /// it.
        /// </summary>
        public int m_intIsCalc = 1;//是否计算费用
        public string UsageDetail = "";//用法详细
        public string ExecutionCycle = "";//执行周期
        public string TermOfValidity = "";//有效期
        public string DiscountNum = "";//优惠券次数
    }
}
