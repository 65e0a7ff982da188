/*
 * Holds one health problem description for a member file: check and onset dates, a problem name
 * code, four information texts, status, id, record time and series id.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 档案描述类。
    /// </summary>
    [Serializable]
    public class cls_CS_HealthQuestionDescription_VO : clsJALMEDOR_BaseVO
    {
        public string m_strMEMBERFILECODEID_CHR;
        /// <summary>
        /// All three DateTime fields stay at DateTime.MinValue until set.
        /// </summary>
        public DateTime m_datCHECKDATE_DAT;
        public DateTime m_datSTARTILLDATE_DAT;
        public string m_strQUESTIONNAMECODE_VCHR;
        public string m_strSUBJECTINFORMATION_VCHR;
        public string m_strOBJECTINFORMATION_VCHR;
        public string m_strEVALUATIONINFORMATION_VCHR;
        public string m_strPLANIONINFORMATION_VCHR;
        public int m_intSTATUS_INT;
        public int m_intID_INT;
        public DateTime m_datRECORDTIME_DAT;
        public long m_lngSERIESID_INT2;
    }
}
