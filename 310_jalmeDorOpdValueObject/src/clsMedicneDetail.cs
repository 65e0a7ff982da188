using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// [Create Date] = 2010/11/1
    /// [Description] = 门诊处方药品详细项目VO
    /// </summary>
    [Serializable]
    public class clsMedicneDetail : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品ID
        /// </summary>
        public string strItemID = string.Empty;
        /// <summary>
        /// 药品
        /// </summary>
        public string m_strMedName;
        /// <summary>
        /// 备注
        /// </summary>
        public string strRemark_vchr = string.Empty;
        /// <summary>
        /// 收费类型
        /// </summary>
        public int ChargeType;
        /// <summary>
        /// 医保支付金额
        /// </summary>
        public decimal IPAmount;
        /// <summary>
        /// 自费金额
        /// </summary>
        public decimal OPAmount;
        /// <summary>
        /// 药品系列ID
        /// </summary>
        public string DSSeriesID = "";
        /// <summary>
        /// 医保编码
        /// </summary>
        public string strInsuranceid_vchr { get; set; }
        /// <summary>
        /// 药房ID
        /// </summary>
        public string DrugStoreID = "";
        /// <summary>
        /// 批号
        /// </summary>
        public string LotNo = "";
        /// <summary>
        /// 包装数量
        /// </summary>
        public decimal PackQty = 1;
        /// <summary>
        /// 仓架编码
        /// </summary>
        public string strStoragerackcode_vchr;
        /// <summary>
        /// 仓架名称
        /// </summary>
        public string strStoragerackname_vchr;

        /// <summary>
        /// 医生用量
        /// </summary>
        public double m_dblMidAmount_dec;
        /// <summary>
        /// 实发数量
        /// </summary>
        public double m_dblINHJALRIRIAUSETIMES_DEC;
        /// <summary>
        /// 注意事项
        /// </summary>
        public string strPharmacyNote_vchr;
    }      
}
