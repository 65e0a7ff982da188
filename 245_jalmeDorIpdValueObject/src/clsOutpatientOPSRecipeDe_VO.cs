/*
 * Serializable outpatient recipe detail line with decimal price, quantity, discount and base
 * numbers, and string ids for the recipe, item, order, usage, departments and attach and usage
 * parents.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsOutpatientOPSRecipeDe_VO : clsJALMEDOR_BaseVO{
        #pragma warning disable 1591
        public decimal m_decAttachitembasenum;
        public decimal m_decDiscount;
        public decimal m_decOrderBaseNum;
        public decimal m_decPrice;
        public decimal m_decQty;
        /// <summary>
        /// The total price is stored alongside price, quantity and discount and is not computed
        /// from them here.
        /// </summary>
        public decimal m_decTolPrice;
        public decimal m_decUsageitembasenum;
        public int m_intDeptmed;
        public string m_strATTACHPARENTID_VCHR;
        public string m_strExecDeptID;
        public string m_strExecDeptName;
        public string m_strItemID;
        public string m_strItemname;
        public string m_strItemspec;
        public string m_strItemunit;
        public string m_strOprDeptID;
        public string m_strOrderID;
        public string m_strOutpatRecipeDeID;
        public string m_strOutpatRecipeID;
        public string m_strRowNo;
        public string m_strSpecDiscount;
        public string m_strUsageID;
        public string m_strUsagedetail;
        public string m_strUSAGEPARENTID_VCHR;
        public string strApplyID;

        /// <summary>
        /// Five strings start empty; the other string fields, including the item and recipe ids,
        /// stay null until set.
        /// </summary>
        public clsOutpatientOPSRecipeDe_VO() {
            this.m_strUsageID = "";
            this.m_strOrderID = "";
            this.m_strExecDeptID = "";
            this.m_strExecDeptName = "";
            this.m_strSpecDiscount = "";
        }
        #pragma warning restore 1591
    }
}
