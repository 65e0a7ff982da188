using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// MidPackQty and PackQty start at 1, not 0, so a row never given pack sizes divides by 1.
    /// Amount, MidAmount and ChargeType start at 0.
    /// </summary>
    [System.Serializable]
    public class clsMedDeduct_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 处方ID
        /// </summary>
        public string RecipeID = "";
        public int ChargeType;
        public static class enmChargeType { public const int OutCharge = 0; public const int InCharge = 1; public const int MidCharge = 2; }
        /// <summary>
        /// 序号
        /// </summary>
        public string DSSeriesID = "";
        /// <summary>
        /// 药剂科ID
        /// </summary>
        public string DrugStoreID = "";
        /// <summary>
        /// 药品ID
        /// </summary>
        public string MedicineID = "";
        /// <summary>
        /// 药品名称
        /// </summary>
        public string MedicineName = "";
        /// <summary>
        /// 批号
        /// </summary>
        public string LotNo = "";
        /// <summary>
        /// 最小数量
        /// </summary>
        public decimal Amount;
        /// <summary>
        /// No initializer, so these two start as null while the other text fields start empty.
        /// </summary>
        public string strStoragerackcode_vchr;
        public string strStoragerackname_vchr;
        /// <summary>
        /// 拆分扣药
        /// </summary>
        public decimal MidAmount;
        /// <summary>
        /// 拆分扣药基数
        /// </summary>
        public decimal MidPackQty = 1;
        /// <summary>
        /// 中包装单位
        /// </summary>
        public decimal PackQty = 1;
        /// <summary>
        /// 处方明细ID
        /// </summary>
        public string strRowNO2 = "";
        /// <summary>
        /// 货位
        /// </summary>
        public string StorageRackID = "";
    }
}
