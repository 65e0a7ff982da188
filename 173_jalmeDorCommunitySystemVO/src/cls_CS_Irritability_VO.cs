/*
 * Holds one drug allergy entry for a member file: the medicine, its time, record time, status, id
 * and series id, as public fields with no logic.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 药物过敏史表。
    /// </summary>
    [Serializable]
    public class cls_CS_Irritability_VO : clsJALMEDOR_BaseVO
    {
        public string m_strMEMBERFILECODEID_CHR;
        public string m_strIRRITABILITYMEDICINE_VCHR;
        public int m_intSTATUS_INT;
        public System.DateTime m_datRECORDTIME_DAT;
        public int m_intID_INT;
        public System.DateTime m_datIRRITABILITYTIME_DAT;
        public long m_lngSERIESID_INT2;
    }

}
