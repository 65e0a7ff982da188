/*
 * Defines the serializable reply shape for charge receipts. clsRecipeDetailVO pairs a clsResultVO
 * status with a list of clsRepiceInfoDetailVO records. Each record carries receipt header fields
 * as strings plus two lists: totals per item type and totals per payment method.
 * clsCommon.getChargeReceipt lets the service fill the list through an out argument and serializes
 * the whole object. Every field starts as an empty string and every list as an empty list, so
 * unset values are never null.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Valrilor.FollowUpWebService.Ctl
{
    /// <summary>
    /// 处方信息VO
    /// </summary>
    [System.Serializable]
    public class clsRepiceInfoDetailVO
    {
        /// <summary>
        /// 记账序号
        /// </summary>
        public string recordNo = string.Empty;
        /// <summary>
        /// 处方ID
        /// </summary>
        public string recipeId = string.Empty;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string patientId = string.Empty;
        /// <summary>
        /// 病人卡号
        /// </summary>
        public string patientCard = string.Empty;
        /// <summary>
        /// 发票编码
        /// </summary>
        public string receiptNo = string.Empty;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string deptId = string.Empty;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string deptName = string.Empty;
        /// <summary>
        /// 科室编码
        /// </summary>
        public string departmentId = string.Empty;
        /// <summary>
        /// 收费人代码
        /// </summary>
        public string chargeEmpId = string.Empty;
        /// <summary>
        /// 收费人姓名
        /// </summary>
        public string chargeEmpName = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string name = string.Empty;
        /// <summary>
        /// 性别
        /// </summary>
        public string sex = string.Empty;
		  /// <summary>
        /// 发票类型
        /// </summary>
        public string receiptType= string.Empty;
        /// <summary>
        /// 入院时间
        /// </summary>
        public string inHosTime = string.Empty;
        /// <summary>
        /// 出院时间
        /// </summary>
        public string outHosTime = string.Empty;
        /// <summary>
        /// 付款方式
        /// </summary>
        public string payType = string.Empty;
        /// <summary>
        /// 总价
        /// </summary>
        public string totalSum = string.Empty;
        /// <summary>
        /// 记账日期
        /// </summary>
        public string recordDate = string.Empty;
        /// <summary>
        /// 项目类型集合
        /// </summary>
        public List<clsRecipeInfoDetailCatVO> dataArray = new List<clsRecipeInfoDetailCatVO>(); 
        /// <summary>
        /// 付款方式集合
        /// </summary>
        public List<clsRecipeInfoDetailPayVO> payArray = new List<clsRecipeInfoDetailPayVO>(); 
    }
    /// <summary>
    /// One total per item type within a receipt; the amount is kept as text, not a number, so it
    /// passes through exactly as supplied.
    /// </summary>
    [System.Serializable]
    public class clsRecipeInfoDetailCatVO 
    {
        /// <summary>
        /// 项目类型
        /// </summary>
        public string itemType = string.Empty;
        /// <summary>
        /// 总价
        /// </summary>
        public string totalMny = string.Empty;
    }
    /// <summary>
    /// One total per payment method within a receipt, kept alongside the record's single payType
    /// string; amounts are text, like the item-type totals.
    /// </summary>
    [System.Serializable]
    public class clsRecipeInfoDetailPayVO 
    {
        /// <summary>
        /// 付款方式
        /// </summary>
        public string payType = string.Empty;
        /// <summary>
        /// 总价
        /// </summary>
        public string totalMny = string.Empty;
    }

    /// <summary>
    /// 处方信息VO
    /// </summary>
    [System.Serializable]
    public class clsRecipeDetailVO
    {
        /// <summary>
        /// 返回状态
        /// </summary>
        public clsResultVO status = new clsResultVO();

        /// <summary>
        /// 处方集合
        /// </summary>
        public List<clsRepiceInfoDetailVO> dataArray = new List<clsRepiceInfoDetailVO>();
    }
}
