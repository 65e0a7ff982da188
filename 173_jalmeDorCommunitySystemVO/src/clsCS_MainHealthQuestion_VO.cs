/*
 * Carries one illness record for a member file as public fields with no logic.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 重点人群监测表
    /// </summary>
    [Serializable]
    public class clsCS_MainHealthQuestion_VO : clsJALMEDOR_BaseVO
    {
        public int m_intID_INT;
        /// <summary>
        /// These strings and the two illness dates start as string.Empty and DateTime.MinValue, so
        /// reads before assignment never give null; m_datRECORDTIME_DAT has no initializer but also
        /// defaults to MinValue.
        /// </summary>
        public string m_strMEMBERFILECODEID_CHR = string.Empty;
        public System.DateTime m_datILLDATE_DAT = System.DateTime.MinValue;
        public string m_strILLNAME_VCHR = string.Empty;
        public System.DateTime m_datILLCURE_DAT = System.DateTime.MinValue;
        public string m_strEVOLVEDESCRIBE = string.Empty;
        public int m_intSTATUS_INT;
        public long m_lngSERIESID_INT2;
        public System.DateTime m_datRECORDTIME_DAT;

    }
}
