/*
 * Serializable data holder for one prescription row, with recipe and row number, item ID and name,
 * amount, mid-pack quantity, execution department, and two integer flags that start at 1.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    //单方剂量防呆不计算费用
    [System.Serializable]
    public class MedDeduct_VO : clsJALMEDOR_BaseVO
    {
        public string strRecipeID = string.Empty;
        public int intRowNO = 0;
        public string strItemID = string.Empty;
        public string strItemName = string.Empty;
        public decimal decAmount = 0;
        public decimal decMidPackQty = 0;
        public int intUnitFlag = 1;
        public int intMedType = 1;
        public string strExecDeptID = string.Empty;
    }
}
