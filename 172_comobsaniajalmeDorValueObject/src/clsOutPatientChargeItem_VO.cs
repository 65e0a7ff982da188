using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    /// <summary>
    /// 门诊处方明细
    /// </summary>
    public class clsOutPatientChargeItem_VO : clsJALMEDOR_BaseVO
    {
        public string QueryCode = "";//查询码
        public string ItemID = ""; //项目ID
        public string ItemCode = ""; //项目编码
        public string ItemName = ""; //项目名称
        public string InvTypeID = "";//发票分类ID
        public string InvTypeName = "";//发票分类名称
        public string CalcTypeID = "";//核算类型ID
        public string ExecDeptID = "";//执行科室ID
        public string Standard = ""; //规格
        public string Unit = ""; //单位ID
        public decimal Qty = 0; //数量
        public decimal Price = 0; //单价
        /// <summary>
        /// Stored as given; nothing here computes it from Qty and Price.
        /// </summary>
        public decimal Total = 0; //总价
        public decimal Scale = 0; //比例
        /// <summary>
        /// Kept apart from the decimal Scale; nothing here keeps the two in step.
        /// </summary>
        public string ScaleVal = ""; //比例
        public decimal SBTotal = 0; //社保总价
        public string YBItemCode = ""; //医保编号
        public string YBCateCode = ""; //医保分类
        public string RecipeType = ""; //病历类型

        public decimal OrgAmount = 0; //原价
        public int RowNO = 0; //行号
        /// <summary>
        /// This and strMedicineCatalogID start as the text "0", not empty.
        /// </summary>
        public string DealStockFlag = "0";//处理库存状态
        public string RecipeID = "";//处方ID
        public int MedFlag = 0;//药品退药标志

        public decimal OriginalPrice = 0;//原始价格

        public decimal decDays = 0;//代煎药天数
        public string strMedicineCatalogID = "0";//药品目录ID
    }
}
