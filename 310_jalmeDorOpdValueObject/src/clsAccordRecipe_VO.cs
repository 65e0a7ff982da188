using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsAccordRecipe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// All members are text starting empty, flags and counts included, so parse values such as
        /// DiscountNum before doing arithmetic.
        /// </summary>
        public string RecipeID = "";//处方编码
        public string RecipeName = "";//处方名称
        /// <summary>
        /// The only member with a non-empty default, "1".
        /// </summary>
        public string Privilege = "1";//适用范围
        public string UserCode = "";//助记码
        public string PyCode = "";//拼音码
        public string WbCode = "";//五笔码
        public string Status = "";//状态
        public string CreaterID = "";//创建人
        public string Flag = "";//标志
        public string DiseaseName = "";//病症名称
        public string DeptID = "";
        public string ExecutionCycle = "";//执行周期
        public string TermOfValidity = "";//有效期
        public string DiscountNum = "";//优惠券次数
        public string IsPackage = "";//套餐标志
        public string IsItemSplit = "";//捆绑项目是否拆分
        public string stdCall = "";//是否走标示
        public string Source = "";//配置地点
        public string TypeInt = "";//捆绑类型
        public string PlanIDInt = "";//渠道合作方ID
    }
}
