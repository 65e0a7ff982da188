using System;

namespace jalmeDor.Pe.ValueObject
{
    [Serializable]
    public class clsHISInfoDefine_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strHJALRIRIA_NAME_CHR;
        public string m_strADDRESS_VCHR;
        public string m_strPHONE_NUMBER_CHR;
        public string m_strPHONE_NUMBER2_CHR;
        public string m_strZIP_CHR;
        public string m_strMEMO_VCHR;
        /// <summary>
        /// Both hjalriria numbers start empty, and nothing here keeps them equal.
        /// </summary>
        public string m_strHJALRIRIA_NO_CHR = string.Empty;
        public string m_strCurrentHjalririaNO = string.Empty;
    }
}
