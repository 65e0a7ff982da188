/*
 * Serializable detail line of an outpatient test recipe, with item, price, quantity, discount and
 * total, apply and part IDs, usage and attach links, order code, special discount, execution
 * department and insurance limit values. Each value is a plain field or auto-property set by
 * callers, and nothing computes one from another.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsOutpatientTestRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID = null;
        public string m_strRowNo = null;
        public string m_strItemID = null;
        public decimal m_decPrice = 0;
        public string m_strOutpatRecipeDeID = null;
        public string m_strOprDeptID = null;
        public decimal m_decQty = 0;
        public decimal m_decDiscount = 0;
        public decimal m_decTolPrice = 0;
        public string strApplyID = null;
        public string strPartID = null;
        public string m_strUSAGEPARENTID_VCHR = null;
        public string m_strATTACHPARENTID_VCHR = null;
        public decimal m_decAttachitembasenum = 0;
        public decimal m_decUsageitembasenum = 0;
        public string m_strItemname = null;
        public string m_strItemspec = null;
        public string m_strItemunit = null;
        public string m_strUsagedetail = null;
        public int m_intDeptmed = 0;
        public decimal m_decOrderBaseNum = 0;
        /// <summary>
        /// Internal, so only this assembly can set them. They start at DateTime.MinValue and 0.
        /// </summary>
        internal DateTime t_lis_datedat;
        internal DateTime t_lis_dateYXQ;
        internal int t_lis_intZKBL = 0;
        /// <summary>
        /// 医嘱编码
        /// </summary>
        public string m_strOrderID = "";
        public string m_strSpecDiscount = "";
        public string m_strUsageID = "";

        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";

        /// <summary>
        /// Starts at 0; the limit result and number start null, and the description starts empty.
        /// </summary>
        public int intYBLimit { get; set; }
        public string strYBLimitResult { get; set; }//医保限制
        /// <summary>
        /// 限制最大数量
        /// </summary>
        public string strYBLimitNum { get; set; }//限制数量
        public string strYBLimitDesc { get; set; } = "";//限制数量描述
    }
}
