/*
 * Serializable detail line of an outpatient CM recipe, holding item, unit, quantity and minimum
 * quantity, price, discount and total, usage text, execution department and limit-drug values.
 * Values are stored as given, and no member computes one from another.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsOutpatientCMRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID = null;
        public string m_strRowNo = null;
        public string m_strRowNo2 = "";
        /// <summary>
        /// Defaults to 1 rather than 0, so a line built without setting it still carries 1.
        /// </summary>
        public int m_intTimes = 1;
        public string m_strUsageDetail = "";
        internal DateTime cm_datedat;
        internal DateTime cm_dateYXQ;
        internal int cm_intZKBL = 0;
        public string m_strItemID = null;
        public string m_strUnit = null;
        public string m_strUsageID = null;
        public decimal m_decQty = 0;
        public decimal m_decMIN_QTY_DEC = 0;
        public decimal m_decPrice = 0;
        public decimal m_decTolPrice = 0;
        public string m_strOutpatRecipeDeID = null;
        public decimal m_decDiscount = 0;
        /// <summary>
        /// 用法
        /// </summary>
        public string m_strCMedicineUsage = null;
        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";
        public string m_strUSAGEPARENTID_VCHR = null;
        public string m_strATTACHPARENTID_VCHR = null;
        public decimal m_decAttachitembasenum = 0;
        public decimal m_decUsageitembasenum = 0;
        public string m_strItemname = null;
        public string m_strItemspec = null;
        public int m_intDeptmed = 0;
        /// <summary>
        /// Limit-drug values are strings that start empty, so any numeric sum has to be parsed by
        /// the reader.
        /// </summary>
        public string limitdrugState = string.Empty;
        public string limitdrugSum = string.Empty;

    }
}
