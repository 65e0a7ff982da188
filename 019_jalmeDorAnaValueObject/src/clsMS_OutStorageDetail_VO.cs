using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药库出库单明细
    /// </summary>
    [Serializable]
    public class clsMS_OutStorageDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 关键SeriesID
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药品库存SeriesID
        /// </summary>
        public long m_lngSERIESID2_INT = 0;
        /// <summary>
        /// 药品ID
        /// </summary>
        public string m_strMEDICINECode;
        /// <summary>
        /// 药品代码
        /// </summary>
        public string m_strMEDICINEID_CHR;
        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMEDICINENAME_VCH;
        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strMEDSPEC_VCHR;
        /// <summary>
        /// 库存单位
        /// </summary>
        public string m_strStorageUnit = string.Empty;
        /// <summary>
        /// 核算单位
        /// </summary>
        public string m_strOPUNIT_CHR;
        /// <summary>
        /// 申请数量
        /// </summary>
        public double m_dblNETAMOUNT_INT =0.00;
        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR;
        /// <summary>
        /// 入库单号
        /// </summary>
        public string m_strINSTORAGEID_VCHR;
        /// <summary>
        /// 基本核算单位计划价格
        /// </summary>
        public decimal m_dcmCALLPRICE_INT = 0.00M;
        /// <summary>
        /// 批发价格
        /// </summary>
        public decimal m_dcmWHOLESALEPRICE_INT = 0.00M;
        /// <summary>
        /// 零售单价
        /// </summary>
        public decimal m_dcmRETAILPRICE_INT = 0.00M;
        /// <summary>
        /// 供货厂商
        /// </summary>
        public string m_strVENDORID_CHR;
        /// <summary>
        /// 供货厂商名称
        /// </summary>
        public string m_strVendorName;
        /// <summary>
        /// 入库日期
        /// </summary>
        public DateTime m_dtmINSTORAGEDATE_DAT;
        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime m_dtmValidperiod_dat;
        /// <summary>
        /// 生产厂家
        /// </summary>
        public string m_strProductorID_chr;
        /// <summary>
        /// 请领数量
        /// </summary>
        public double m_dblAskAmount = 0.00;
        /// <summary>
        /// 买入金额
        /// </summary>
        public decimal m_dcmBuyInMoney = 0.00M;
        /// <summary>
        /// 零售金额
        /// </summary>
        public decimal m_dcmRetailMoney = 0.00M;
        /// <summary>
        /// 基本核算单位结存数量
        /// </summary>
        public double m_dblRealGross = 0.00;
        /// <summary>
        /// 基本核算单位可用数量
        /// </summary>
        public double m_dblAvailaGross = 0.00;
        /// <summary>
        /// 出库前结存量
        /// </summary>
        public double m_dblOldGross = 0.00;
        /// <summary>
        /// 返回信息序号
        /// </summary>
        public int m_intRETURNNUM_INT = 0;
        /// <summary>
        /// 基本核算单位
        /// </summary>
        public string m_strIPUnit;
        /// <summary>
        /// 住院包装系数
        /// </summary>
        public decimal m_decPackQty = 0.00M;
        /// <summary>
        /// 药品类型代码
        /// </summary>
        public string m_strTYPECODE_CHR;
        /// <summary>
        /// 生产日期
        /// </summary>
        public DateTime m_dtmPRODUCEDATE_DAT;
        /// <summary>
        /// 冻结结存量
        /// </summary>
        public double m_dblPauseGross = 0.00;
        /// <summary>
        /// 出库数量
        /// </summary>
        public double m_dblNETAMOUNTSum = 0.00;
        /// <summary>
        /// 拒绝原因
        /// </summary>
        public string m_strRejectReason = string.Empty;
        /// <summary>
        /// 状态 0 拒绝出库 1 允许出库
        /// </summary>
        public int m_intStatus = 1;
        /// <summary>
        /// 药品类型无效但标识不失效
        /// </summary>
        public string m_strMedicineTypeID_chr = string.Empty;



    }
}
