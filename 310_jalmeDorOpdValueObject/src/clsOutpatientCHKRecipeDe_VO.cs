/*
 * Serializable detail line of an outpatient CHK recipe, holding item, price, quantity, discount
 * and total, usage and attach parent links, and insurance limit values. Nothing here derives the
 * total from price, quantity and discount, so callers set each value independently.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsOutpatientCHKRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID = null;
        public string m_strRowNo = null;
        public string m_strCFLX = null;
        public string m_strItemID = null;
        public decimal m_decPrice = 0;
        public string m_strOutpatRecipeDeID = null;
        public string m_strOprDeptID = null;
        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";
        public decimal m_decQty = 0;
        public decimal m_decDiscount = 0;
        public decimal m_decTolPrice = 0;
        public string strApplyID = null;
        public string strSampletypeID = null;
        public string m_strUSAGEPARENTID_VCHR = null;
        public string m_strATTACHPARENTID_VCHR = null;
        public string m_strQuickflag_CHR = null;
        public decimal m_decAttachitembasenum = 0;
        public decimal m_decUsageitembasenum = 0;
        public string m_strItemname = null;
        public string m_strItemspec = null;
        public string m_strItemunit = null;
        public string m_strUsagedetail = null;
        public int m_intDeptmed = 0;
        public decimal m_decOrderBaseNum = 0;
        /// <summary>
        /// These three members are internal, so only code in this assembly can set them. They start
        /// at DateTime.MinValue and 0.
        /// </summary>
        internal DateTime t_test_datedat;
        internal DateTime t_test_dateYXQ;
        internal int t_test_ZKBL = 0;
        /// <summary>
        /// Auto-properties without initialisers: the int starts at 0 and the result and number
        /// strings start null, while the description below starts empty.
        /// </summary>
        public int intYBLimit { get; set; }
        public string strYBLimitResult { get; set; }//医保限制
        /// <summary>
        /// 限制最大数量
        /// </summary>
        public string strYBLimitNum { get; set; }//限制数量
        public string strYBLimitDesc { get; set; } = "";//限制数量描述
        /// <summary>
        /// 医嘱编码
        /// </summary>
        public string m_strOrderID = "";
        public string m_strSpecDiscount = "";
        public string m_strUsageID = "";
    }
}
