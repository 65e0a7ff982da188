using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药品库存VO
    /// </summary>
    [Serializable]
    public class clsMS_Storage : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 关键SeriesID
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药品编码
        /// </summary>
        public string m_strMEDICINEID_CHR;
        /// 药品名称
        /// </summary>
        public string m_strMEDICINENAME_VCHR;
        /// 规格
        /// </summary>
        public string m_strMEDSPEC_VCHR;
        /// <summary>
        /// 基本核算单位
        /// </summary>
        public string m_strOPUNIT_VCHR;
        /// <summary>
        /// 当前总入库数量
        /// </summary>
        public double m_dblINSTOREGROSS_INT = 0f;
        /// <summary>
        /// 当前结存数量
        /// </summary>
        /// 
        public double m_dblCURRENTGROSS_NUM = 0f;
        /// <summary>
        /// 最大库存数量
        /// </summary>
        public double m_dblMAXIMUM_INT = 0f;
        /// <summary>
        /// 最小库存数量
        /// </summary>
        public double m_dblMINIMUM_INT = 0f;
        /// <summary>
        /// 供货厂商
        /// </summary>
        public string m_strVENDORID_CHR;
        /// <summary>
        /// 基本核算单位计划价格
        /// </summary>
        public decimal m_dcmCALLPRICE_INT = 0.00M;
        /// <summary>
        /// 基本核算单位结存平均计划价格
        /// </summary>
        public decimal m_dcmAVGCALLPRICE_INT = 0.00M;
        /// <summary>
        /// 基本核算单位库存最大计划价格
        /// </summary>
        public decimal m_dcmMAXCALLPRICE_INT = 0.00M;
        /// <summary>
        /// 基本核算单位库存最小计划价格
        /// </summary>
        public decimal m_dcmMINCALLPRICE_INT = 0.00M;
        /// <summary>
        /// 库存药剂ID
        /// </summary>
        public string m_strSTORAGEID_CHR;

    }
}
