using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// A surgery line. Per its note, m_strItemspec holds patient position for imaging or execution
    /// frequency for surgery. m_strUsageID and the execute department fields start empty.
    /// m_strOutpatRecipeDeID starts null. Discount starts at 0, not 1.
    /// </summary>
    [Serializable]
    public class clsOutpatientOPSRecipeDe_VO : clsJALMEDOR_BaseVO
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
        /// 单价
        /// </summary>
        public decimal m_decPrice = 0;

        /// <summary>
        /// 门诊处方明细ID
        /// </summary>
        public string m_strOutpatRecipeDeID = null;

        /// <summary>
        /// 数量
        /// </summary>
        public decimal m_decQty = 0;

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal m_decDiscount = 0;

        /// <summary>
        /// 总价
        /// </summary>
        public decimal m_decTolPrice = 0;


        /// <summary>
        /// 微观检查方式ID
        /// </summary>
        public string m_strUsageID="";

        /// <summary>
        /// These start as empty text and 0, the same as the order fields in the examination and
        /// test lines.
        /// </summary>
        public string m_strOrderID = "";
        public decimal m_decOrderBaseNum=0;

        /// <summary>
        /// 检查申请单位
        /// </summary>
        public string m_strOprDeptID;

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
        /// 项目名称
        /// </summary>
        public string m_strItemname;
        /// <summary>
        /// 项目规格 - 影像学用  病人体位;手术用（药品）执行频率
        /// </summary>
        public string m_strItemspec;
        /// <summary>
        /// 原始项目的计价单位 用于衡量数量（比如数量是2 还为是 '个' '盒' '包' 等）
        /// </summary>
        public string m_strItemunit;
        /// <summary>
        /// 检查检验用法(摆位，体位，通讯字段)
        /// </summary>
        public string m_strUsagedetail;

        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string m_strExecDeptID="";
        /// <summary>
        /// 执行科室名称
        /// </summary>
        public string m_strExecDeptName="";
        /// <summary>
        /// 计价类型
        /// </summary>
        public int m_intDeptmed;
    }
}
