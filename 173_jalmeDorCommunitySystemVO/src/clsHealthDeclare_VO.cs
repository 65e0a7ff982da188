/*
 * Holds one health declaration record with doctor and entry-person fields in a serializable object
 * without logic.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Women's health declared Description：women's health declare look doctor Records.
    /// </summary>
    [Serializable()]
    public class clsHealthDeclare_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public int m_intSEQID_INT;
        public string	m_strINHABITANTCODE_CHR;
        /// <summary>
        /// Despite the str prefix this is a DateTime, so it defaults to DateTime.MinValue and is
        /// never null.
        /// </summary>
        public DateTime m_strDECLAREDATE_DAT;
        public string	m_strDECLARECONTENT_VCHR;
        public string	m_strCONSULTATIONCONTENT_VCHR;
        public string	m_strDOCSIGN_CHR;
        public string m_strDOCSIGN;
        public string	m_strADVICECONTENT_VCHR;
        public int m_intSTATUS_INT;
        public string m_strEntryPersonID_chr;      //添加操作数
        public string m_strEntryPersonName_vchr;   //添加操作数
        #endregion		

    }
}
