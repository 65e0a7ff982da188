using System;

namespace jalmeDor.Ins.ValueObject
{
    ///除中捡台州地区外的省一卡通门诊费用信息
    [Serializable]
    public class clsGZPJ3MZChargeDetail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 交易流水号(P)
        /// </summary>
        public string m_strChargeID = string.Empty;
        /// <summary>
        /// 医院自定义项目编码(P)
        /// </summary>
        public string m_strItemCode = string.Empty;
        /// <summary>
        /// 医院自定义项目名称(P)
        /// </summary>
        public string m_strItemName = string.Empty;
        /// <summary>
        /// 医疗机构制剂审批文号(P)
        /// </summary>
        public string m_strStandard = string.Empty;
        /// <summary>
        /// 制剂批准文号(P)
        /// </summary>
        public string m_strModel = string.Empty;
        /// <summary>
        /// 单价P)
        /// </summary>
        public decimal m_decPrice;
        /// <summary>
        /// 数量(P)
        /// </summary>
        public decimal m_decQty;
        /// <summary>
        /// 总金额(P)
        /// </summary>
        public decimal m_decTotal;
        /// <summary>
        /// 原始数量(P)
        /// </summary>
        public decimal m_decOldQty;
        /// <summary>
        /// 原始总金额(P)
        /// </summary>
        public decimal m_decOldTotal;
    }
}
