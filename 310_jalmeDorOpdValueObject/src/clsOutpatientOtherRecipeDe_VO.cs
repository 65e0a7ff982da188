/*
 * Serializable detail line of an outpatient other recipe, holding item, unit, price, quantity,
 * discount and total, usage and attach parent links, execution department, show type, a material
 * flag and insurance limit values. It has no behaviour of its own.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsOutpatientOtherRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID = null;
        public string m_strRowNo = null;
        public string m_strItemID = null;
        public string m_strUnit = null;//单位
        public decimal m_decPrice = 0;
        public string m_strOutpatRecipeDeID = null;
        public decimal m_decQty = 0;
        public decimal m_decDiscount = 0;
        public decimal m_decTolPrice = 0;
        public string strApplyID = null;
        public string m_strUSAGEPARENTID_VCHR = null;
        public string m_strATTACHPARENTID_VCHR = null;
        public decimal m_decAttachitembasenum = 0;
        public decimal m_decUsageitembasenum = 0;
        public string m_strItemname = null;
        public string m_strItemspec = null;
        public string m_strItemunit = null;
        public string m_strUsagedetail = null;
        public int m_intDeptmed = 0;
        /// <summary>
        /// Internal members that only this assembly can reach. They start at DateTime.MinValue and
        /// 0 until set.
        /// </summary>
        internal DateTime o_datedat;
        internal DateTime o_dateYXQ;
        internal int o_intZKBL = 0;
        /// <summary>
        /// An integer flag defaulting to 0; nothing here restricts it to 0 or 1.
        /// </summary>
        public int m_IsGrantMaterial = 0;//是否支取材料
        /// <summary>
        /// Starts at 0 as an auto-property with no initialiser, while the result and number strings
        /// start null.
        /// </summary>
        public int intYBLimit { get; set; }
        public string strYBLimitResult { get; set; }//医保限制
        /// <summary>
        /// 限制最大数量
        /// </summary>
        public string strYBLimitNum { get; set; }//限制数量
        public string strYBLimitDesc { get; set; } = "";//限制数量描述
        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";
        public string m_strShowType = "";
    }
}
