using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// A single prescription line linked to its header through m_strOutpatRecipeID. A new line
    /// starts as quantity 1 and discount 1 with price 0 and total 0. For example, setting a price
    /// of 12.5 still leaves the total at 0 until it is worked out.
    /// </summary>
    [Serializable]
    public class clsRecipeDetail_VO: clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊处方明细主键
        /// </summary>
        public string strRecipeDetailID = "";

        /// <summary>
        /// 门诊处方主键 - 关键字段
        /// </summary>
        public string m_strOutpatRecipeID = "";

        /// <summary>
        /// 行序号
        /// </summary>
        public string strRowNO = "";

        /// <summary>
        /// 处方明细ID
        /// </summary>
        public string strRowNO2 = "";

        /// <summary>
        /// 原始（附材父）处方明细ID
        /// </summary>
        public string strBillNO = "";

        /// <summary>
        /// 计价项目ID
        /// </summary>
        public string strCharegeItemID = "";

        /// <summary>
        /// 单位(单位)
        /// </summary>
        public string strUint = "";

        /// <summary>
        /// 数量
        /// </summary>
        public decimal decQuantity = 1 ;

        /// <summary>
        /// 单价
        /// </summary>
        public decimal decPrice = 0;

        /// <summary>
        /// 总金额
        /// </summary>
        public decimal decSumMoney = 0;

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal decDiscount = 1;

        /// <summary>
        /// 数据类型
        /// </summary>
        public string strType="0001";

        /// <summary>
        /// 药品对应的药房
        /// </summary>
        public string strMedstroeID;

        /// <summary>
        /// 药品对应的发药窗口
        /// </summary>
        public string strWindowsID;

        /// <summary>
        /// 用法ID 
        /// </summary>
        public string strUsageID;

        /// <summary>
        /// 频次ID
        /// </summary>
        public string strFrequencyID;

        /// <summary>
        /// 药品剂量
        /// </summary>
        public string strDosage;

        /// <summary>
        /// 药品使用天数
        /// </summary>
        public string strDays;

        /// <summary>
        /// 中药使用方法
        /// </summary>
        public string strCMedicineUsage;

        /// <summary>
        /// 检查检验申请单位
        /// </summary>
        public string strApplyID;
        /// <summary>
        /// 皮试结果
        /// </summary>
        public string strHYPETEST_INT;
        /// <summary>
        /// 药品说明
        /// </summary>
        public string strDESC_VCHR;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strItemname;
        /// <summary>
        /// 医嘱类型ID
        /// </summary>
        public string m_strOrderID = "";
        /// <summary>
        /// 医嘱类型基数
        /// </summary>
        public decimal m_decOrderBaseNum = 0;
        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string m_strExecDeptID = "";
        /// <summary>
        /// 执行科室名称
        /// </summary>
        public string m_strExecDeptName = "";

        /// <summary>
        /// This group has no defaults: strings start null and decimals start at 0.
        /// </summary>
        public string m_strItemspec;//收费项药品规格
        /// <summary>
        /// The decimal dosage sits beside the text dosage strDosage. Nothing here keeps the two in
        /// step.
        /// </summary>
        public decimal m_decDosage;//药品剂量
        public string m_strDosageunit;//药品剂量单位
        public string m_strUSAGEPARENTID_VCHR; //药品用法ID
        /// <summary>
        /// 附材父费项ID
        /// </summary>
        public string m_strATTACHPARENTID_VCHR;//附材父费项ID
        /// <summary>
        /// Both base numbers start at 0 until the line is priced.
        /// </summary>
        public decimal m_decAttachitembasenum;//附材基数
        public decimal m_decUsageitembasenum;//用法基数
        /// <summary>
        /// Holds the charge type as an int that starts at 0.
        /// </summary>
        public int m_intDeptmed;//费用处方类型
        /// <summary>
        /// 是否还有库存
        /// </summary>
        public bool m_blnMedStoreFlag = false;
        /// <summary>
        /// The scale is held as text. Parse it before any arithmetic; empty text will not parse as
        /// a number.
        /// </summary>
        public string UnitType = "";// 单位类型
        public string UnitScale = "";// 换算系数
        /// <summary>
        /// OriginalPrice is kept apart from decPrice and starts at 0.
        /// </summary>
        public decimal OriginalPrice = 0;
        /// <summary>
        /// 药品目录
        /// </summary>
        public string strMedicineCatalogID = "0";
    }
}
