/*
 * Holds one outpatient registration for a member file: problem code, onset and cure dates,
 * symptoms, advice, status, record time, id and series id.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 门诊登记表（CS_TEMPORARILYHEALTH）
    /// </summary>
    [Serializable]
    public class cls_CS_TemporarilyHealth_VO : clsJALMEDOR_BaseVO
    {
        public string m_strMEMBERFILECODEID_CHR;
        public string m_strQUESTIONNAMECODE_VCHR;
        public DateTime m_datSTARTILLDATE_DAT;
        /// <summary>
        /// An unset cure date reads as DateTime.MinValue.
        /// </summary>
        public DateTime m_datCUREDATE_DAT;
        public string m_strSYMPTOM_VCHR;
        public string m_strDIRECTIONADVICE_VCHR;
        public int m_intSTATUS_INT;
        public DateTime m_datRECORDTIME_DAT;
        public int m_intID_INT;
        public long m_lngSERIESID_INT2;
    }
}
