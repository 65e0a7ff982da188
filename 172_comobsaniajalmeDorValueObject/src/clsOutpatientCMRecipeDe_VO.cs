using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// A herbal-medicine line. m_intTimes starts at 1 and m_strUsageDetail as empty text, so a new
    /// line has one pass and no description. The dose goes in m_decMIN_QTY_DEC. Quantity, price,
    /// total and discount all start at 0, as in the other detail types. m_strRowNo2 and the execute
    /// department fields start empty rather than null.
    /// </summary>
    [Serializable]
    public class clsOutpatientCMRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊处方主键 - 关键字段
        /// </summary>
        public string m_strOutpatRecipeID;

        /// <summary>
        /// 行序号 - 关键字段
        /// </summary>
        public string m_strRowNo;
        /// <summary>
        /// 处方明细ID
        /// </summary>
        public string m_strRowNo2 = "";
        /// <summary>
        /// 项目ID - 关键字段
        /// </summary>
        public string m_strItemID;

        /// <summary>
        /// 单位
        /// </summary>
        public string m_strUnit;

        /// <summary>
        /// 数量
        /// </summary>
        public decimal m_decQty = 0;

        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_decPrice = 0;

        /// <summary>
        /// 总价
        /// </summary>
        public decimal m_decTolPrice = 0;

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal m_decDiscount = 0;

        /// <summary>
        /// 中药用法ID
        /// </summary>
        public string m_strUsageID;

        /// <summary>
        /// 中药剂量
        /// </summary>
        public decimal m_decMIN_QTY_DEC = 0;

        /// <summary>
        /// 门诊处方明细ID
        /// </summary>
        public string m_strOutpatRecipeDeID;

        /// <summary>
        /// 中药使用方法
        /// </summary>
        public string m_strCMedicineUsage;
        /// <summary>
        /// 草药煎法说明 - 频次
        /// </summary>
        public int m_intTimes = 1;
        /// <summary>
        /// 草药煎法说明 - 频次说明
        /// </summary>
        public string m_strUsageDetail = "";
        /// <summary>
        /// 接收科室ID
        /// </summary>
        public string m_strExecDeptID = "";
        /// <summary>
        /// 接收科室名称
        /// </summary>
        public string m_strExecDeptName = "";
        /// <summary>
        /// 父药品用法ID, 5个药品关联收取附材时的处理
        /// </summary>
        public string m_strUSAGEPARENTID_VCHR;

        /// <summary>
        /// 药品父费项ID, 5个药品关联收取附材时的处理
        /// </summary>
        public string m_strATTACHPARENTID_VCHR;
        /// <summary>
        /// 附材基数
        /// </summary>
        public decimal m_decAttachitembasenum;
        /// <summary>
        /// 用法基数
        /// </summary>
        public decimal m_decUsageitembasenum;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strItemname;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strItemspec;
        /// <summary>
        /// 费项对应的计价类型
        /// </summary>
        public int m_intDeptmed;
	}
}
