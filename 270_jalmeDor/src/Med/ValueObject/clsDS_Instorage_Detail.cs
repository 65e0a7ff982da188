using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsDS_Instorage_Detail.
    /// </summary>
    [Serializable]
    public class clsDS_Instorage_Detail : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// Second serial, kept apart from m_lngSERIESID_INT. m_strStorageSeriesID carries the stock
        /// serial as a string, while clsDS_UpdateStorageInf_VO keeps it as a long, so convert when
        /// linking the two. m_intFormType defaults to 1 and m_intPricingType to 0.
        /// m_strPricingTypeName is the display text for the pricing type.
        /// </summary>
        public long m_lngSERIESID2_INT;
        /// <summary>
        /// 药名代码
        /// </summary>
        public string m_strMEDICINEID_CHR;
        /// <summary>
        /// 药名
        /// </summary>
        public string m_strMEDICINENAME_VCHR;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strMEDSPEC_VCHR;
        /// <summary>
        /// 门诊数量
        /// </summary>
        public double m_dblOPAMOUNT_INT;
        /// <summary>
        /// 单位
        /// </summary>
        public string m_strOPUNIT_CHR;
        /// <summary>
        /// 住院数量
        /// </summary>
        public double m_dblIPAMOUNT_INT;
        /// <summary>
        /// 住院单位
        /// </summary>
        public string m_strIPUNIT_CHR;
        /// <summary>
        /// 包装量
        /// </summary>
        public double m_dblPACKQTY_DEC;
        /// <summary>
        /// 门诊批发价
        /// </summary>
        public double m_dblOPWHOLESALEPRICE_INT;
        /// <summary>
        /// 住院批发价
        /// </summary>
        public double m_dblIPWHOLESALEPRICE_INT;
        /// <summary>
        /// 门诊零售价
        /// </summary>
        public double m_dblOPRETAILPRICE_INT;
        /// <summary>
        /// 住院零售价
        /// </summary>
        public double m_dblIPRETAILPRICE_INT;
        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR;
        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime m_datVALIDPERIOD_DAT;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS;
        /// <summary>
        /// 厂家编号
        /// </summary>
        public string m_strPRODUCTORID_CHR;
        /// <summary>
        /// 药品药剂分类
        /// </summary>
        public string m_strMedicineTypeid;
        /// <summary>
        /// 药剂科入库入库单号
        /// </summary>
        public string m_strINSTOREID_VCHR = string.Empty;
        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime m_dtmINSTORAGEDATE_DAT = new DateTime();
        /// <summary>
        /// 单拣双盘标识
        /// </summary>
        public int m_intFormType = 1;
        /// <summary>
        /// 药库药剂库存流水号
        /// </summary>
        public string m_strStorageSeriesID = string.Empty;
        /// <summary>
        /// 价格类型()
        /// </summary>
        public int m_intPricingType = 0;
        /// <summary>
        /// 价格类型(I)
        /// </summary>
        public string m_strPricingTypeName = string.Empty;

    }
}
