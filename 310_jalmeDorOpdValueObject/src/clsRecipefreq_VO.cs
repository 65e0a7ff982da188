using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// clsRecipefreq_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsRecipefreq_VO : clsJALMEDOR_BaseVO
    {
        public clsRecipefreq_VO()
        {
        }

        public string m_strFREQID_CHR;
        public string m_strFREQNAME_CHR;
        public string m_strUSERCODE_CHR;
        public int m_intTIMES_INT;
        public int m_intDAYS_INT;
        public string m_strOPFreqDesc;

        /// <summary>
        /// Set to null explicitly, the same as the default; readers must handle null.
        /// </summary>
        public string m_strItemIPUnit_chr = null;
    }
}
