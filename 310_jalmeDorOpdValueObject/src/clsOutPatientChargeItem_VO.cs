using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// One charge line for an outpatient bill. Two drug markers use different codes. MedFlag is 0
    /// for a general item and 1 for a drug. m_intIsPatMed is 1 for a drug and 2 for a non-drug. A
    /// new instance therefore reads as a general item under the first and as neither under the
    /// second. m_strComPrescription is a decimal holding 1 or 0. Total is a separate field, and
    /// nothing here computes it from Qty and Price. Strings start empty, and DealStockFlag starts
    /// as "0". RowNO and m_Prescriptiontype start at 0.
    /// </summary>
    [Serializable]
    public class clsOutPatientChargeItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 自定义码
        /// </summary>
        public string QueryCode = "";
        /// <summary>
        /// 计费项目ID
        /// </summary>
        public string ItemID = "";
        /// <summary>
        /// 计费项目码
        /// </summary>
        public string ItemCode = "";
        /// <summary>
        /// 计费项目名称
        /// </summary>
        public string ItemName = "";
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Qty;
        /// <summary>
        /// 单价
        /// </summary>
        public decimal Price;
        /// <summary>
        /// 总价
        /// </summary>
        public decimal Total;

        /// <summary>
        /// 医保比例
        /// </summary>
        public decimal Scale;
        /// <summary>
        /// 补充金额
        /// </summary>
        public decimal SBTotal;
        /// <summary>
        /// 套餐金额
        /// </summary>
        public decimal OrgAmount;
        /// <summary>
        /// 计费项目类别ID
        /// </summary>
        public string InvTypeID = "";
        /// <summary>
        /// 计费项目类别名称
        /// </summary>
        public string InvTypeName = "";
        /// <summary>
        /// 计算方式
        /// </summary>
        public string CalcTypeID = "";
        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string ExecDeptID = "";
        /// <summary>
        /// 行号
        /// </summary>
        public int RowNO;
        /// <summary>
        /// 规格
        /// </summary>
        public string Standard = "";
        /// <summary>
        /// 是否是药品 0 默认医药项目 1 药品
        /// </summary>
        public int MedFlag;

        /// <summary>
        /// 药品OR非药品类型1药品，2非药品
        /// </summary>
        public int m_intIsPatMed;

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit = "";
        /// <summary>
        /// 剂量
        /// </summary>
        public string ScaleVal = "";
        /// <summary>
        /// 医保编码
        /// </summary>
        public string YBItemCode = "";
        /// <summary>
        /// 医保分类
        /// </summary>
        public string YBCateCode = "";
        /// <summary>
        /// 处方类型
        /// </summary>
        public string RecipeType = "";
        /// <summary>
        /// 库存处理标志
        /// </summary>
        public string DealStockFlag = "0";
        /// <summary>
        /// 处方编号
        /// </summary>
        public string RecipeID = "";
        /// <summary>
        /// 自备药标志1是，0，不是
        /// </summary>
        public decimal m_strComPrescription;
        /// <summary>
        /// 处方类别
        /// </summary>
        public int m_Prescriptiontype;
        /// <summary>
        /// 药品剂型ID
        /// </summary>
        public string m_strunittype = string.Empty;

        /// <summary>
        /// 药品剂量单位
        /// </summary>
        public string m_strunitscale = string.Empty;
        /// <summary>药品剂量单位</summary>
        public string strDosage = string.Empty;
        /// <summary>药品用药天数</summary>
        public string PreDays = string.Empty;

        /// <summary>科室ID</summary>
        public string m_strDeptId = "";
        /// <summary>科室Name</summary>
        public string m_strDeptName = "";

        /// <summary>医生ID</summary>
        public string m_strDocId = "";
        /// <summary>医生Name</summary>
        public string m_strDocName = "";

        /// <summary>单剂量</summary>
        public string m_strOneUseDosage = "";

        /// <summary>频率ID</summary>
        public string m_strFreqId = "";
        /// <summary>频率Name</summary>
        public string m_strFreqName = "";

        /// <summary>用法ID</summary>
        public string m_strUsageId = "";
        /// <summary>用法Name</summary>
        public string m_strUsageName = "";

        ///<summary>临床路径药品状态，0-临床路径药品外</summary>
        public string limitdrugstate = string.Empty;


        /// <summary>药品限制数量</summary>
        public string LIMITDRUGSUM = string.Empty;

        /// <summary>项目编码和名称</summary>
        public string ZJGWJITEM = string.Empty;

        /// <summary>门诊处方唯一表示符</summary>
        public string m_strOutpatRecipedeID = string.Empty;

    }
}
