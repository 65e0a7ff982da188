using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 药品库存记录ValueObject]<br></br>
    /// </summary>
    [Serializable]
    public class clsDS_StorageHistory_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品编码
        /// </summary>
        public string m_strMEDICINEID_CHR = string.Empty;

        /// <summary>
        /// 序列ID
        /// </summary>
        public long m_lngSERIESID2_INT = 0;
        
        /// <summary>
        /// 药房ID
        /// </summary>
        public string m_strDRUGSTOREID_CHR = string.Empty;

        #region 住院部分

        /// <summary>
        /// 住院库存(修改前)
        /// </summary>
        public double m_dblIPAVAILABLEGROSS_NUM = 0;

        /// <summary>
        /// 住院库存(修改后)
        /// </summary>
        public double m_dblNEWIPAVAILABLEGROSS_NUM = 0;

        /// <summary>
        ///住院药品单位
        /// </summary>
        public string m_strIPUNIT_CHR = string.Empty;

        #endregion

        #region 门诊部分

        /// <summary>
        /// 门诊库存(修改前)
        /// </summary>
        public double m_dblOPAVAILABLEGROSS_NUM = 0;

        /// <summary>
        /// 门诊库存(修改后)
        /// </summary>
        public double m_dblNEWOPAVAILABLEGROSS_NUM = 0;

        /// <summary>
        /// 门诊药品单位
        /// </summary>
        public string m_strOPUNIT_CHR = string.Empty;

        #endregion

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime m_dtmMODIFYDATE_DAT = DateTime.MinValue;

        /// <summary>
        /// 操作员
        /// </summary>
        public string m_strMODIFYUSERID_CHR = string.Empty;
    }
}
