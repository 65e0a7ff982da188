using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药库药剂库存VO.
    /// </summary>
    [Serializable]
    public class clsDS_Storage_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Stock row serial, 0 until assigned. Each side's current quantity sits beside its own
        /// unit field.
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药库编号
        /// </summary>
        public string m_strDRUGSTOREID_CHR = string.Empty;
        /// <summary>
        /// 药名编号
        /// </summary>
        public string m_strMEDICINEID_CHR = string.Empty;
        /// <summary>
        /// 药名
        /// </summary>
        public string m_strMEDICINENAME_VCHR = string.Empty;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strMEDSPEC_VCHR = string.Empty;
        /// <summary>
        /// 住院现库存量
        /// </summary>
        public double m_dblIPCURRENTGROSS_NUM = 0;
        /// <summary>
        /// 住院单位
        /// </summary>
        public string m_strIPUNIT_CHR = string.Empty;
        /// <summary>
        /// 门规现库存量
        /// </summary>
        public double m_dblOPCURRENTGROSS_NUM = 0;
        /// <summary>
        /// 门诊单位
        /// </summary>
        public string m_strOPUNIT_CHR = string.Empty;

        /// <summary>
        /// Empty constructor. Every field already has an initializer, so a new object has zero
        /// quantities and empty strings.
        /// </summary>
        public clsDS_Storage_VO()
        {
        }
    }
}
