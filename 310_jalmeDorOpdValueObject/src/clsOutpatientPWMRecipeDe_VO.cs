/*
 * Serializable detail line of an outpatient PWM recipe, carrying item, unit type and scale,
 * dosage, frequency, days, quantity and total quantity, price and total, usage and attach links,
 * store and execution department, plus charge and calculation flags. Totals are stored alongside
 * their inputs, and no code here keeps them in step.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsOutpatientPWMRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID = null;
        public string m_strCFLX = string.Empty;
        public string m_strRowNo = null;
        public string m_strRowNo2 = "";
        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";
        /// <summary>
        /// Unit type and scale are strings that start empty, so any numeric use needs parsing.
        /// </summary>
        public string UnitType = "";
        public string UnitScale = "";
        internal DateTime c_datedat;
        internal DateTime c_dateYXQ;
        internal int c_intZKBL = 0;
        public string m_strItemID = null;
        public string m_strUnit = null;
        public string m_strUsageID = null;
        public decimal m_decQty = 0;
        public decimal m_decPrice = 0;
        public decimal m_decTolPrice = 0;
        /// <summary>
        /// Held apart from m_decQty and m_decDays, and this class never derives it from them.
        /// </summary>
        public decimal m_decTolQty = 0;
        public string m_strOutpatRecipeDeID = null;
        public decimal m_decDays = 0;
        public string m_strFrequency = null;
        public decimal m_decDiscount = 0;
        public string m_strHYPETEST_INT = null;
        public string m_strDESC_VCHR = null;
        public string m_strUSAGEPARENTID_VCHR = null;
        public string m_strATTACHPARENTID_VCHR = null;
        public string m_strItemspec = null;
        /// <summary>
        /// 需管理备药时用
        /// </summary>
        public decimal m_decDosage = 0;
        public string m_strDosageunit = null;
        public decimal m_decAttachitembasenum = 0;
        public decimal m_decUsageitembasenum = 0;
        public string m_strItemname = null;
        public int m_intDeptmed = 0;
        /// <summary>
        /// 1门诊医生收费
        /// </summary>
        public short m_intOPChargeFlag = 0;
        public string m_strMedType = string.Empty;
        public string m_strMedstoreID = string.Empty;
        public string limitdrugState = string.Empty;
        public string limitdrugSum = string.Empty;
        /// <summary>
        /// Starts at 1, while every other integer flag in this class starts at 0.
        /// </summary>
        public int m_intIsCalcFlag = 1;
        public decimal decInHjalririaUseTimes = 0;
        public int m_intIsPatMed = 0;
    }
}
