/*
 * Serializable detail line of an outpatient OPS recipe, carrying item, price, quantity, discount
 * and total, usage and attach parent links, order code, execution department, special discount,
 * show type and insurance limit values. It has no behaviour of its own, and callers assign each
 * value separately.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsOutpatientOPSRecipeDe_VO : clsJALMEDOR_BaseVO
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
        /// Internal fields that can only be set within this assembly. The dates default to
        /// DateTime.MinValue and the int to 0.
        /// </summary>
        internal DateTime t_ops_datedat;
        internal DateTime t_ops_dateYXQ;
        internal int t_ops_intZKBL = 0;
        /// <summary>
        /// The limit values after this int are strings, and the number stays null until set, so
        /// comparing it with m_decQty needs parsing first.
        /// </summary>
        public int intYBLimit { get; set; }
        public string strYBLimitResult { get; set; }//医保限制
        /// <summary>
        /// 限制最大数量
        /// </summary>
        public string strYBLimitNum { get; set; }//限制数量
        public string strYBLimitDesc { get; set; } = "";//限制数量描述
        public string m_strUsageID = "";
        /// <summary>
        /// 医嘱编码
        /// </summary>
        public string m_strOrderID = "";

        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";
        public string m_strSpecDiscount = "";//特殊折扣
        public string m_strShowType = "";
    }
}
