/*
 * Serializable dictionary entry on clsJALMEDOR_BaseVO with nine public string fields, two of which
 * are also exposed through read-only properties.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsAIDDICT_VO : clsJALMEDOR_BaseVO
    {
        public string m_strCodeAndName;
        public string m_strDICTDEFINECODE_VCHR;
        public string m_strDICTID_CHR;
        public string m_strDICTKIND_CHR;
        public string m_strDICTNAME_VCHR;
        public string m_strDICTSEQID_CHR;
        public string m_strJXCODE_CHR;
        public string m_strPYCODE_CHR;
        public string m_strWBCODE_CHR;

        /// <summary>
        /// Returns m_strCodeAndName as set by the caller; nothing in this class fills it, so it is
        /// null until assigned.
        /// </summary>
        public string m_strGetCodeAndName
        {
            get
            {
                return this.m_strCodeAndName;
            }
        }

        public string m_strGetDICTNAME_VCHR
        {
            get
            {
                return this.m_strDICTNAME_VCHR;
            }
        }
    }
}
