/*
 * Records one patient charge line as serializable data. It links the patient and registration to
 * an order, its execution record and a charge item, with unit price, amount and discount. No
 * member computes a total from price, amount or discount. Every DateTime field starts at
 * clsBIHOrder.m_dtNullDate, so DateTime.MinValue stands for "no date", and strings start empty
 * rather than null.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 病人费用
    /// </summary>
    [Serializable]
    public class clsBIHPatientCharge
    {
        #region 公有字段
        /// <summary>
        /// 费用ID
        /// </summary>
        public string m_strPChargeID = "";
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID = "";
        /// <summary>
        /// 登记ID
        /// </summary>
        public string m_strRegisterID = "";
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = "";
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNo = "";
        /// <summary>
        /// Starts at clsBIHOrder.m_dtNullDate (DateTime.MinValue), not null. Test for an unset date
        /// by comparing with that constant.
        /// </summary>
        public DateTime m_dtActiveDate = clsBIHOrder.m_dtNullDate;
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strOrderID = "";
        /// <summary>
        /// 医嘱执行单ID
        /// </summary>
        public string m_strOrderExecID = "";
        /// <summary>
        /// These undocumented fields start at 0 or an empty string.
        /// </summary>
        public int m_intOrderExecType = 0;
        public string m_strClacArea = "";
        public string m_strExecDeptName = "";
        public string m_strCreateArea = "";
        public string m_strCalcCateID = "";
        public string m_strInvCateID = "";
        /// <summary>
        /// 收费项目ID
        /// </summary>
        public string m_strChargeItemID = "";
        /// <summary>
        /// 收费项目名称
        /// </summary>
        public string m_strChargeItemName = "";
        /// <summary>
        /// 单位
        /// </summary>
        public string m_strUnit = "";
        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_dmlUnitPrice = 0;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal m_dmlAmount = 0;
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal m_dmlDiscount = 0;
        /// <summary>
        /// In this block each of the four DateTime fields defaults to m_dtNullDate, so an unset
        /// creation, modification, deactivation or account date reads as DateTime.MinValue.
        /// </summary>
        public int m_intIsMepay = 0;
        public string m_strDes = "";
        public int m_intCreateType = 0;
        public string m_strCreator = "";
        public DateTime m_dtCreateDate = clsBIHOrder.m_dtNullDate;
        public string m_strOperator = "";
        public DateTime m_dtModifyDate = clsBIHOrder.m_dtNullDate;
        public string m_strDeactivator = "";
        public DateTime m_dtDeactivateDate = clsBIHOrder.m_dtNullDate;
        public int m_intStatus = 0;
        public int m_intPStatus = 0;
        public DateTime m_dtChearAccountDate = clsBIHOrder.m_dtNullDate;
        public string m_strDayAccountID = "";
        public string m_strPayMoneyID = "";
        public string m_strACTIVATOR_CHR = "";
        public string m_strActivator = "";
        /// <summary>
        /// The only int in this class that defaults to 1 instead of 0.
        /// </summary>
        public int m_intACTIVATETYPE_INT = 1;
        public int m_intIsRich = 0;
        /// <summary>
        /// Same names as the pair on clsBIHChargeItem, and both start empty here too.
        /// </summary>
        public string m_strINPINSURANCETYPE_VCHR = "";
        public string m_strINSURACEDESC_VCHR = "";
        #endregion
    }
}
