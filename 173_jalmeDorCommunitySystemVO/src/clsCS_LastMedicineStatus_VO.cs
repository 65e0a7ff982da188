/*
 * Carries one medication record for a member file as public fields with no logic; an unset
 * DateTime reads as DateTime.MinValue and an unset int as 0, so an unset stop date looks like a
 * real MinValue.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 服药日期表。
    /// </summary>
    [Serializable]
    public class clsCS_LastMedicineStatus_VO : clsJALMEDOR_BaseVO
    {
        public string m_strMEMBERFILECODEID_CHR;
        public int m_intID_INT;
        public string m_strMEDICINENAME_VCHR;
        public System.DateTime m_datUSEMEDICINEDATE_DAT;
        public string m_strMEDICINEUSEMODE_VCHR;
        public System.DateTime m_datSTOPORCHANGEDATE_DAT;
        public string m_strKICKBACK_VCHR;
        public int m_intSTATUS_INT;
        public long m_lngSERIESID_INT2;
        public System.DateTime m_datRECORDTIME_DAT;
    }
}
