/*
 * Holds one transfusion record as a serializable value object with no logic. The date is kept as a
 * string, so its format is whatever the filling code writes.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsBloodHistory_VO:输血记录值对象
    /// </summary> 

    [Serializable]
    public class clsBloodHistory_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT;
        public string m_strINHABITANTCODE_VCHR;
        public string m_strBLOODREASON_VCHR;
        public string m_strBLOODDATE_DAT;
        public string m_strREMARK_VCHR;
        public int m_intSTATUS_INT;
        public string m_strBLOODADDRESS_VCHR;
    }
}
