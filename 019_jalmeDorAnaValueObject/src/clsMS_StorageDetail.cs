using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药品库存明细
    /// </summary>
    [Serializable]
    public class clsMS_StorageDetail : clsJALMEDOR_BaseVO
    {
         //关键SERIESID
        public long m_lngSERIESID_INT = 0;
        //药剂科ID
        public string m_strSTORAGEID_CHR;
        //药品ID
        public string m_strMEDICINEID_CHR;
        //药品代码
        public string m_strMEDICINECode;
        /// <summary>
        /// 名称
        /// </summary>
        public string m_strMEDICINENAME_VCHR;
        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strMEDSPEC_VCHR;
        /// <summary>
        /// 货位
        /// </summary>
        public string m_strSYSLOTNO_CHR;
        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR;
        /// <summary>
        /// 零售单价
        /// </summary>
        public decimal m_dcmRETAILPRICE_INT = 0.00M;
        /// <summary>
        /// 核算单价
        /// </summary>
        public decimal m_dcmCALLPRICE_INT = 0.00M;
        /// <summary>
        /// 批发价格
        /// </summary>
        public decimal m_dcmWHOLESALEPRICE_INT = 0.00M;
        /// <summary>
        /// 基本核算单位结存数量
        /// </summary>
        public double m_dblREALGROSS_INT = 0f;
        /// <summary>
        /// 基本核算单位可用数量
        /// </summary>
        public double m_dblAVAILAGROSS_INT = 0f;
        /// <summary>
        /// 基本核算单位
        /// </summary>
        public string m_strOPUNIT_VCHR;
        /// <summary>
        /// 有效日期
        /// </summary>
        public DateTime m_dtmVALIDPERIOD_DAT;
        /// <summary>
        /// 生产厂家ID
        /// </summary>
        public string m_strPRODUCTORID_CHR;
        /// <summary>
        /// 入库单号
        /// </summary>
        public string m_strINSTORAGEID_VCHR;
        /// <summary>
        /// 入库日期
        /// </summary>
        public DateTime m_dtmINSTORAGEDATE_DAT;
        /// <summary>
        /// 供货厂商
        /// </summary>
        public string m_strVENDORID_CHR;
        /// <summary>
        /// 供货厂商名称
        /// </summary>
        public string m_strVENDORName;
        /// <summary>
        /// 最后一次入库数
        /// </summary>
        public double m_dblInStorageAmount = 0.00;
        /// <summary>
        /// 基本核算单位
        /// </summary>
        public string m_strIPUnit;
        /// <summary>
        /// 住院包装系数
        /// </summary>
        public double m_dblPackQty = 0.00;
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
        /// 退药数量
        /// </summary>
        public double m_dblReturnAmount = 0.00;
        /// <summary>
        /// 状态 0 停用不再入出 1 启用
        /// </summary>
        public int m_intStatus = 1;
        /// <summary>
        /// 调价日期
        /// </summary>
        public DateTime m_dtmAdjustPriceDate = DateTime.MinValue;
        /// <summary>
        /// 调价人
        /// </summary>
        public string m_strAdjustManID = string.Empty;
        /// <summary>
        /// 药品类型无效但标识不失效
        /// </summary>
        public string m_strMEDICINETYPEID_CHR = string.Empty;
        /// <summary>
        /// 科室ID(即药剂科ID)
        /// </summary>
        public string m_strDEPTID_CHR = string.Empty;
        /// <summary>
        /// 记录是否存在
        /// </summary>
        public bool m_blnExist = true;
        /// <summary>
        /// 出库流水号
        /// </summary>
        public string m_strOutStorageID = string.Empty;
        /// <summary>
        /// 入库流水号
        /// </summary>
        public string m_strInStorageID = string.Empty;

    }
}
