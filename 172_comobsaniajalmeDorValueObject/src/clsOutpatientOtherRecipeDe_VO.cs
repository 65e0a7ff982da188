using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// A line for other items. It has no order type or barcode fields, unlike the examination and
    /// test lines. m_strUnit and m_strItemunit are separate fields and both have no default.
    /// Discount starts at 0, so set it before computing the total. The execute department fields
    /// start empty.
    /// </summary>
    [Serializable]
    public class clsOutpatientOtherRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊处方主键 - 关键字段
        /// </summary>
        public string m_strOutpatRecipeID = null;

        /// <summary>
        /// 行序号 - 关键字段
        /// </summary>
        public string m_strRowNo = null;

        /// <summary>
        /// 项目ID - 关键字段
        /// </summary>
        public string m_strItemID;

        /// <summary>
        /// 单位
        /// </summary>
        public string m_strUnit;

        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_decPrice = 0;

        /// <summary>
        /// 门诊处方明细ID
        /// </summary>
        public string m_strOutpatRecipeDeID;

        /// <summary>
        /// 数量
        /// </summary>
        public decimal m_decQty =0;

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal m_decDiscount =0;

        /// <summary>
        /// 总价
        /// </summary>
        public decimal m_decTolPrice = 0;

        /// <summary>
        /// 申请单位ID
        /// </summary>
        public string strApplyID;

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
        /// 费项名称
        /// </summary>
        public string m_strItemname;
        /// <summary>
        /// 费项规格
        /// </summary>
        public string m_strItemspec;
        /// <summary>
        /// 费项计价单位
        /// </summary>
        public string m_strItemunit;
        /// <summary>
        /// 检查方法(可提示内容)
        /// </summary>
        public string m_strUsagedetail;
        /// <summary>
        /// 计价类型
        /// </summary>
        public int m_intDeptmed;
        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string m_strExecDeptID = "";
        /// <summary>
        /// 执行科室名称
        /// </summary>
        public string m_strExecDeptName = "";
	} //end of class clsOutpatientOtherRecipeDe_VO
}
