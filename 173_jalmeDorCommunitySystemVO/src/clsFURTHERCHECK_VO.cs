using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Detailed head doctor or diagnosis of suspected malignancy is taken in descriptions: doctor or the suspected diagnosis of malignancy is taken in a detailed table.
    /// </summary>
    [Serializable()]
    public class clsFURTHERCHECK_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public int m_intSEQID_INT;
        public int m_intSUNSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        /// <summary>
        /// An unset further-check date reads as DateTime.MinValue, not null.
        /// </summary>
        public DateTime m_datFURTHERDATE_DAT;
        public string m_strPUBLICSYMPTOM_VCHR;
        public string m_strFURTHEREXAMINE_VCHR;
        public string m_strCUREADVICE_VCHR;
        /// <summary>
        /// The sign code and the sign text are separate fields and are set independently.
        /// </summary>
        public string m_strDOCTORSIGN_CHR;
        public string m_strDOCTORSIGN;
        public int m_intSTATUS_INT;
        #endregion		
    }
}
