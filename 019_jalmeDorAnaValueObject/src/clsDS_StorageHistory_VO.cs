/*
 * Serializable log entry for a stock quantity change. It holds the original stock series number,
 * inpatient and outpatient stock with their adjustment values, and the drug, department, units,
 * modifier and modification date.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 修改库存数量日志表
    /// </summary>
    [Serializable]
    public class clsDS_StorageHistory_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSERIESID2_INT = 0;                                       //原库存序号
        public double m_dblIPAVAILABLEGROSS_NUM = 0;                            //住院库存
        /// <summary>
        /// Each NEW field pairs with the field above it for the same stock side, so the row carries
        /// both numbers.
        /// </summary>
        public double m_dblNEWIPAVAILABLEGROSS_NUM = 0;                          //住院库存调整值
        public double m_dblOPAVAILABLEGROSS_NUM =0;                            //门诊库存
        public double m_dblNEWOPAVAILABLEGROSS_NUM =0;                           //门诊库存调整值
        public string m_strMEDICINEID_CHR = string.Empty;                     //药品序列号
        public string m_strDRUGSTOREID_CHR = string.Empty;                    //药剂科室代码
        public string m_strIPUNIT_CHR =string.Empty;                         //住院单位
        public string m_strOPUNIT_CHR = string.Empty;                        //门诊单位
        /// <summary>
        /// Defaults to DateTime.MinValue until the caller sets the modification time.
        /// </summary>
        public DateTime m_dtmMODIFYDATE_DAT = DateTime.MinValue;                   //修改日期
        public string m_strMODIFYUSERID_CHR =string.Empty;                    //修改人
    }
}
