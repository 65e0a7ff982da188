using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 库存表MS_MEDICINESTOCKS_HM--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsMS_Storage : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 序列号
        /// </summary>
        public long m_lngSERIESID_INT;

        /// <summary>
        /// 药品编码
        /// </summary>
        public string m_strMEDICINEID_CHR;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMEDICINENAME_VCHR;

        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strMEDSPEC_VCHR;

        /// <summary>
        /// 药品核算单位
        /// </summary>
        public string m_strOPUNIT_VCHR;

        /// <summary>
        /// 定义的最大出库 门诊单位
        /// </summary>
        public double m_dblINSTOREGROSS_INT;


        /// <summary>
        /// 药品当前数量(门诊)
        /// </summary>
        public double m_dblCURRENTGROSS_NUM;


        /// <summary>
        /// 最大数量
        /// </summary>
        public double m_dblMAXIMUM_INT;


        /// <summary>
        /// 最小数量
        /// </summary>
        public double m_dblMINIMUM_INT;


        /// <summary>
        /// 供应商编码
        /// </summary>
        public string m_strVENDORID_CHR;


        /// <summary>
        /// 药品最新进价
        /// </summary>
        public decimal m_dcmCALLPRICE_INT;

        /// <summary>
        /// 药品平均进价
        /// </summary>
        public decimal m_dcmAVGCALLPRICE_INT;

        /// <summary>
        /// 药品最贵进价
        /// </summary>
        public decimal m_dcmMAXCALLPRICE_INT;

        /// <summary>
        /// 药品最低进价
        /// </summary>
        public decimal m_dcmMINCALLPRICE_INT;

        /// <summary>
        /// 药库编码
        /// </summary>
        public string m_strSTORAGEID_CHR;
    }
}
