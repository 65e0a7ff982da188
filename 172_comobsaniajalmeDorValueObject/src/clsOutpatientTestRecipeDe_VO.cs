using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// A lab test line. m_strUsageID starts as empty text, while the keys start null. m_strBarcode
    /// has no default. The order type and execute department fields start empty, and the order base
    /// number starts at 0. Discount starts at 0, so give it a value before pricing.
    /// </summary>
    [Serializable]
    public class clsOutpatientTestRecipeDe_VO : clsJALMEDOR_BaseVO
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
        /// 门诊处方明细ID
        /// </summary>
        public string m_strOutpatRecipeDeID;

        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_decPrice = 0;

        /// <summary>
        /// 数量
        /// </summary>
        public decimal m_decQty =0;

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal m_decDiscount = 0;

        /// <summary>
        /// 总价
        /// </summary>
        public decimal m_decTolPrice =0 ;

        /// <summary>
        /// 微观检查方式ID
        /// </summary>
        public string m_strUsageID = "";

        /// <summary>
        /// 检查申请单位
        /// </summary>
        public string m_strOprDeptID;

        /// <summary>
        /// 检验申请ID
        /// </summary>
        public string strApplyID;

        /// <summary>
        /// 检查部位ID
        /// </summary>
        public string strPartID;
        /// <summary>
        /// 父药品用法ID, 5个药品关联收取附材时的处理
        /// </summary>
        public string m_strUSAGEPARENTID_VCHR;

        /// <summary>
        /// 药品父费项ID, 5个药品关联收取附材时的处理
        /// </summary>
        public string m_strATTACHPARENTID_VCHR;

        /// <summary>
        ///检验条码号
        /// </summary>
        public string m_strBarcode;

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
        /// 原始费项计价单位 用于衡量数量的精度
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

    /// <summary>
    /// 用于医生项目弹出窗口和费用项目明细的交互临时变量
    /// 注意: 此对象切勿保存
    /// </summary>
    [Serializable]
    public class clsTestApplyItme_VO : clsOutpatientTestRecipeDe_VO
    {
        /// <summary>
        /// These differ only in letter case from the inherited m_strItemname, and m_strApplyID
        /// likewise from strApplyID. Each pair is two separate fields, so a value written to one is
        /// not seen through the other.
        /// </summary>
        public string m_strItemName;
        public string m_strSpec ;
        public string m_strSampleId ;
        public string m_strUnit ;
        /// <summary>
        /// A new entry starts at 0.
        /// </summary>
        public int m_intEmergency = 0;
        /// <summary>
        /// These three start as empty text, not null.
        /// </summary>
        public string m_strGroupCode = string.Empty;//检查项目组合编码
        public string m_strRegNo = string.Empty;//检查项目编号          
        public string m_strApplyID = string.Empty;//申请单位
    }
}
