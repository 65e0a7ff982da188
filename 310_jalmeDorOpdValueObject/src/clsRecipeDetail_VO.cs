/*
 * Serializable generic recipe detail row that combines medicine fields, such as dosage, days,
 * frequency and unit scale, with order, execution department, show type and execution time fields.
 * Several defaults are not zero: quantity and discount start at 1, type at "0001" and the
 * marketing discount at 10, so a newly built row is not all zeros.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsRecipeDetail_VO : clsJALMEDOR_BaseVO
    {
        public decimal decPrice = 0;
        public decimal decSumMoney = 0;
        public string strRecipeDetailID = "";
        public string strMedstroeID = null;
        public string strWindowsID = null;
        public string strUsageID = null;
        public string strFrequencyID = null;
        public string strDosage = null;
        public string strDays = null;
        public string strCMedicineUsage = null;
        public string strApplyID = null;
        public string strHYPETEST_INT = null;
        public string strDESC_VCHR = null;
        public string m_strOutpatRecipeID = "";
        public string strRowNO = "";
        public string strRowNO2 = "";
        public string strBillNO = "";
        public string strCharegeItemID = "";
        public string m_strItemspec = null;
        public string strUint = "";
        public string UnitType = "";
        public string UnitScale = "";
        /// <summary>
        /// Defaults to 1, so a row built without a quantity still carries one unit.
        /// </summary>
        public decimal decQuantity = 1;
        public decimal m_decDosage = 0;
        public string m_strDosageunit = null;
        /// <summary>
        /// Defaults to 1, while m_marketing_discount_dec at the end of the class defaults to 10.
        /// </summary>
        public decimal decDiscount = 1;
        public string strType = "0001";
        public string m_strUSAGEPARENTID_VCHR = null;
        public string m_strATTACHPARENTID_VCHR = null;
        public decimal m_decAttachitembasenum = 0;
        public decimal m_decUsageitembasenum = 0;
        public string m_strItemname = null;
        /// <summary>
        /// 1医生工作站
        /// </summary>
        public int m_intDeptmed = 0;
        /// <summary>
        /// OrderID here and m_strOrderID below are two distinct fields, and both start empty.
        /// </summary>
        public string OrderID = string.Empty;
        public string OrderName = string.Empty;
        /// <summary>
        /// 20180829新医保增加项目（设置正负基数）
        /// </summary>
        public decimal m_decOrderBaseNum = 0;
        /// <summary>
        /// 药品标识
        /// </summary>
        public bool m_blnMedStoreFlag = false;
        /// <summary>
        /// 门诊住院药剂默认服务次数
        /// </summary>
        public decimal decInHjalririaUseTimes = 0;
        /// <summary>
        /// 协议医疗机构，登记处方医师
        /// </summary>
        public int m_intDoctorFlag = 0;
        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";
        public string m_strOrderID = "";
        /// <summary>
        /// Order price, amount and sum are stored separately, and no code here multiplies price by
        /// amount.
        /// </summary>
        public decimal OrderPrice = 0;
        public decimal OrderAmount = 0;
        public decimal OrderSum = 0;
        public bool blDefaultChargeItem = false;
        public int m_intIsPatMed = 0;
        /// <summary>
        /// 处方类型
        /// </summary>
        public int m_Prescriptiontype = 0;
        /// <summary>
        /// 是否支取材料
        /// </summary>
        public int m_IsGrantMaterial = 0;
        public string m_strShowType = "";
        /// <summary>
        /// Nullable, so null means no execution time is set, unlike the string date fields used
        /// elsewhere in these records.
        /// </summary>
        public DateTime? ExecutionTime = null;
        public decimal m_marketing_discount_dec = 10;
    }
}
