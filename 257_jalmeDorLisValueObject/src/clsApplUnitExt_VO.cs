using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 项目扩展类
    /// </summary>
    [Serializable]
    public class clsApplUnitExt_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单编码
        /// </summary>
        public string strApplUnitID;
        /// <summary>
        /// 申请单名称
        /// </summary>
        public string strApplUnitName;
        /// <summary>
        /// 别名
        /// </summary>
        public string strOtherName;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string strPYCode;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string strWBCode;
        /// <summary>
        /// 助记码1
        /// </summary>
        public string strAssistCode01;
        /// <summary>
        /// 助记码2
        /// </summary>
        public string strAssistCode02;
        /// <summary>
        /// 大类编码
        /// </summary>
        public string strCheckCategoryID;
        /// <summary>
        /// 禁食
        /// </summary>
        public string strIsNoFoodRequired;
        /// <summary>
        /// 体检
        /// </summary>
        public string strIsPhysicsExamRequired;
        /// <summary>
        /// 预约
        /// </summary>
        public string strIsReservationRequired;
        /// <summary>
        /// 价格
        /// </summary>
        public string strPrice;
        /// <summary>
        /// 成本
        /// </summary>
        public string strCost;
        /// <summary>
        /// 样本编码
        /// </summary>
        public string strSampleTypeID;
        /// <summary>
        /// 备注
        /// </summary>
        public string strSummary;
        /// <summary>
        /// 是否危急值
        /// </summary>
        public string strOutCheckFlag;
        /// <summary>
        /// 报告打印类型（0 普通 1 定量 2定性 3 图形）
        /// </summary>
        public string strReport_Summary_vchr;
        /// <summary>
        /// 报告打印备注
        /// </summary>
        public string strReport_Annotation_vchr;
        /// <summary>
        /// 样本种类
        /// </summary>
        public string strSampleGroupID;
        /// <summary>
        /// 手工录入结果 是-1 不是 0
        /// </summary>
        public string strIs_Hand_Work_int;
        /// <summary>
        /// 默认仪器编码
        /// </summary>
        public string strDevice_Model_id_chr;
        /// <summary>
        /// 检验结果的特殊说明
        /// </summary>
        public string strRemark_vchr;
        /// <summary>
        /// 报告单标题
        /// </summary>
        public string strPrint_Title_vchr;
        /// <summary>
        /// 默认报告组 
        /// </summary>
        public string strReport_Group_id_chr;
        /// <summary>
        /// 默认打印顺序
        /// </summary>
        public int intPirnt_Seq_int;

        /// <summary>
        /// Container and capacity are free text like most fields in this class. Any number they
        /// hold must be parsed by the caller, and both are null until assigned.
        /// </summary>
        public string strContainer_vchr;
        /// <summary>
        /// There is no separate unit field, so a capacity unit can only be carried inside this
        /// text.
        /// </summary>
        public string strCapacity_vchr;
    }
    /// <summary>
    /// 报告单类型扩展VO
    /// </summary>
    [Serializable]
    public class clsApplUserGroupExt_VO
    {
        /// <summary>
        /// 助记码
        /// </summary>
        public string strAssistCode01;
        /// <summary>
        /// 助记码2
        /// </summary>
        public string strAssistCode02;
        /// <summary>
        /// 组标志
        /// </summary>
        public string strGroupFlag;
        ///<summary>
        ///是否有组成员
        ///</summary>
        public string strHasChildGroup;
        /// <summary>
        /// 操作员
        /// </summary>
        public string strOperatorID;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string strPYCode;
        /// <summary>
        /// 备注
        /// </summary>
        public string strSummary;
        /// <summary>
        /// 父编码ID
        /// </summary>
        public string strUserGroupID;
        /// <summary>
        /// 父名称
        /// </summary>
        public string strUserGroupName;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string strWBCode;
        /// <summary>
        /// 子员编码
        /// </summary>
        public string strParentUserGroupID;
    }
}
