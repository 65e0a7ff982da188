using System;


namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// An examination line. m_strQuickflag_CHR holds "0" or "1" as text, per its note, and has no
    /// default. m_strItemunit keeps the original charge unit as text. The order ID and execute
    /// department fields start empty, and both base numbers and the order base number start at 0.
    /// Discount starts at 0, not 1.
    /// </summary>
    [Serializable]
    public class clsOutpatientCHKRecipeDe_VO : clsJALMEDOR_BaseVO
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
        /// 项目ID - 关键字段
        /// </summary>
        public string m_strItemID;

        /// <summary>
        /// 门诊处方明细ID
        /// </summary>
        public string m_strOutpatRecipeDeID;

        /// <summary>
        /// 检查申请单位
        /// </summary>
        public string m_strOprDeptID;

        /// <summary>
        /// 申请单位ID
        /// </summary>
        public string strApplyID;

        /// <summary>
        /// 样本类型ID
        /// </summary>
        public string strSampletypeID;
        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_decPrice = 0;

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
        /// 费项名字
        /// </summary>
        public string m_strItemname;

        /// <summary>
        /// 费项规格
        /// </summary>
        public string m_strItemspec;

        /// <summary>
        /// 初始的费项计量 用于衡量 数量的倍率
        /// </summary>
        public string m_strItemunit;

        /// <summary>
        /// 用法详细 附带 描述(影像学的项目不需要示取标本,可提示采样方法)
        /// </summary>
        public string m_strUsagedetail;

        /// <summary>
        /// 父药品用法ID
        /// </summary>
        public string m_strUSAGEPARENTID_VCHR;

        /// <summary>
        /// 药品父费项ID
        /// </summary>
        public string m_strATTACHPARENTID_VCHR;
        /// <summary>
        /// 快速执行 0 为 普通 1 为 默认快速(后台计费执行)
        /// </summary>
        public string m_strQuickflag_CHR;

        /// <summary>
        /// 附材基数
        /// </summary>
        public decimal m_decAttachitembasenum;
        /// <summary>
        /// 用法基数
        /// </summary>
        public decimal m_decUsageitembasenum;
        /// <summary>
        /// 计价类型
        /// </summary>
        public int m_intDeptmed;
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
    }
}
