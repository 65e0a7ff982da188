/*
 * Serializable detail line of an outpatient order recipe, holding order code and name, quantity,
 * unit price and total money, attachment, sample and check-part links, insurance base and
 * execution department. Most strings start empty, the quick flag starts as "0", and only the
 * recipe ID and row number start null.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsOutpatientOrderRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID = null;
        public string m_strRowNo = null;
        public string m_strBillNo = "";
        public string m_strTableIndex = "";
        /// <summary>
        /// 医嘱代码
        /// </summary>
        public string m_strOrderID = "";
        public string m_strOrderFind = "";
        public string m_strOrderName = "";
        public string m_strOrderSpec = "";
        public decimal m_decQty = 0;
        public decimal m_decPriceMny = 0;
        /// <summary>
        /// Stored independently of m_decQty and m_decPriceMny; nothing here multiplies them.
        /// </summary>
        public decimal m_decTotalMny = 0;
        public string m_strAttachID = "";
        public string m_strSampleID = "";
        public string m_strCheckPartID = "";
        public string m_strAttachOrderID = "";
        /// <summary>
        /// 附属医嘱计算基数
        /// </summary>
        public decimal m_decAttachOrderBaseNum = 0;
        /// <summary>
        /// 社保基数
        /// </summary>
        public decimal m_decSbBaseMny = 0;
        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";
        public string m_strQuickflag = "0";
        public string m_strOrdericSeq = string.Empty;//医嘱前序
        public string m_strDesc = string.Empty;//备注
        public string m_strShowType = string.Empty;
    }
}
