/*
 * Holds one women's health base record as serializable fields, mostly int counts and DateTime
 * values, with no logic.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Basic information of female health description：female health basic information collection.
    /// </summary>
    [Serializable()]
    public class clsWomenHealthBaseInfo_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public int m_intSEQID_INT;
        public string	m_strINHABITANTCODE_CHR;
        public int m_intSUNCOUNT_INT;
        public string	m_strHUSBANDNAME_VCHR;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue and int counts to 0, so an unset husband
        /// birth date or count cannot be told from a stored one by a null check.
        /// </summary>
        public DateTime	m_datHUSBANDBIRTHDAT_DAT;
        public int m_intHUSBANDCULTURE_INT;
        public int m_intHUSBANDMARRY_INT;
        public int m_intHUSBANDHEALTH_INT;
        public int m_intDAUGHTERECOUNT_INT;
        public int m_intMENARCHEAGE_INT;
        public string	m_strMENSESCYCLE_vchr;
        public int m_intDURATION_INT;
        public int m_intMENSESTOTAL_INT;
        /// <summary>
        /// Menses total and menses ache each exist as an int and a string; nothing here keeps each
        /// pair in step.
        /// </summary>
        public string	m_strMENSESTOTAL_INT;
        public int m_intMENSESACHE_INT;
        public string	m_strMENSESACHE_INT;
        public DateTime	m_datLASTMENSESDATE_DAT;
        public int m_intFIRSTLAYAGE_INT;
        /// <summary>
        /// These totals are separate ints, not derived from the counts below; nothing checks that
        /// they add up.
        /// </summary>
        public int m_intPREGNANCYSUM_INT;
        public int m_intFULLTERMSUM_INT;
        public int m_intDYSTOCIASUM_INT;
        public int m_intABORTIONSUM_INT;
        //Fetal / ectopic pregnancy / abortion   	初始无该项
        public int m_intMiscarrytimes;
        //Artificial abortion	                	初始无该项
        public int m_intAbortiontimes;
        //Induced abortion	                        初始无该项
        public int m_intOdinopoeiatimes;
        //Last pregnant	                            初始无该项
        public int m_intLastPregnant;
        /// <summary>
        /// Contraception is split into a _CHR and a _VCHR string, set independently.
        /// </summary>
        public string	m_strCONTRACEPTION_CHR;
        public string	m_strCONTRACEPTION_VCHR;
        public string	m_strANAMNESIS_VCHR;
        public string	m_strSIDEEFFECT_VCHR;
        public DateTime	m_datFIRSTCONTRACEPTIONTIME_DAT;
        public int m_intSTATUS_INT;
        #endregion		
    }
}
