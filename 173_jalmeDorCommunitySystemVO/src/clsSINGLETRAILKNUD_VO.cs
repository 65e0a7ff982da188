/*
 * Holds one detail record with register and result sections, each with a doctor code, a doctor
 * name and a DateTime.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Transvaginal B ultrasound detail table Description：transvaginal B ultrasound detail table.
    /// </summary>
    [Serializable()]
    public class clsSINGLETRAILKNUD_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public int m_intSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public string	m_strTUMMAINPOUR_VCHR;
        public string	m_strEXAMINESTATUS_VCHR;
        public string	m_strDIAGNOSE_VCHR;
        public string	m_strADVICE_VCHR;
        public DateTime m_datREGISTERDATE_DAT;
        public string m_strREGISTERDOCTOR_CHR;
        public string m_strREGISTERDOCTOR;
        public int m_intSTATUS_INT;
        /// <summary>
        /// The result is kept twice, as an int and as a string with an _INT suffix; nothing here
        /// keeps the two in step.
        /// </summary>
        public int m_intLASTRESULT_INT;
        public string	m_strLASTRESULT_INT;
        public string m_strRESULTDOCSIGN_CHR;
        public string m_strRESULTDOCSIGN;
        /// <summary>
        /// Unset result dates remain DateTime.MinValue, not null.
        /// </summary>
        public DateTime m_datRESULTDATE_DAT;
        public string m_strEntryPersonID_chr;      //添加操作数
        public string m_strEntryPersonName_vchr;   //添加操作数
        #endregion		
    }
}
