using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// A line in an order set. Per its note, m_strBillNo is the prescription number, an underscore,
    /// then an attachment flag, and a flag of 0 marks a child line. So "R1" with flag 0 gives
    /// "R1_0". m_decAttachOrderBaseNum starts at 0.00. Prices start at 0, and the ID fields start
    /// empty rather than null.
    /// </summary>
    [Serializable]
    public class clsOutpatientOrderRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 处方ID
        /// </summary>
        public string m_strOutpatRecipeID = null;

        /// <summary>
        /// 行序号
        /// </summary>
        public string m_strRowNo = null;

        /// <summary>
        /// 合并扣费单据号【=处方号_附材标记_附材标记为0 表示子处方明细】
        /// </summary>
        public string m_strBillNo = "";

        /// <summary>
        /// 表索引
        /// </summary>
        public string m_strTableIndex = "";

        /// <summary>
        /// 费项(药品)ID
        /// </summary>
        public string m_strOrderID = "";

        /// <summary>
        /// 费项(药品)名称
        /// </summary>
        public string m_strOrderName = "";

        /// <summary>
        /// 费项(药品)剂型
        /// </summary>
        public string m_strOrderSpec = "";

        /// <summary>
        /// 费项数量
        /// </summary>
        public decimal m_decQty = 0;

        /// <summary>
        /// 附材ID
        /// </summary>
        public string m_strAttachID = "";

        /// <summary>
        /// 标本ID
        /// </summary>
        public string m_strSampleID = "";

        /// <summary>
        /// 检查部位ID
        /// </summary>
        public string m_strCheckPartID = "";

        /// <summary>
        /// 费项(药品)单位价格
        /// </summary>
        public decimal m_decPriceMny=0;

        /// <summary>
        /// 费项(药品)总价格
        /// </summary>
        public decimal m_decTotalMny=0;

        /// <summary>
        /// 费项(药品)用法
        /// </summary>
        public string m_strAttachOrderID = "";

        /// <summary>
        /// 费项用法基数
        /// </summary>
        public decimal m_decAttachOrderBaseNum = 0.00M;

        /// <summary>
        /// 数据源基本单位价格
        /// </summary>
        public decimal m_decSbBaseMny=0;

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
