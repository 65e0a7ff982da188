using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Gynecological Health Information Description：gynecological Health Information Collection.
    /// </summary>
    [Serializable()]
    public class clsGynecologistInfo_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public int m_intSEQID_INT;
        public string	 m_strINHABITANTCODE_CHR;
        public DateTime m_datCUREDATE_DAT;
        //gynecological disease ('0','', '1 '代替）
        public int m_intSickName_int;
        //	Red white have treatment incomplete data
        public string m_strSickName;
        public string	m_strOTHERSICK_VCHR;
        public int m_intCUREMETHOD_INT;
        /// <summary>
        /// A string despite its m_int prefix. It is held apart from the int cure method above and
        /// the vchr text below.
        /// </summary>
        public string	m_intCUREMETHOD_CHR;
        public string	m_strCUREMETHOD_VCHR;
        public string	m_strREMARK_CHR;
        /// <summary>
        /// The signature code and the signature text are separate fields. Neither is derived from
        /// the other.
        /// </summary>
        public string	m_strDOCSIGN_CHR;
        public string m_strDOCSIGN;
        public int m_intSTATUS_INT;
        public string m_strEntryPersonID_chr;      //添加操作数
        public string m_strEntryPersonName_vchr;   //添加操作数

        #endregion
    }
}
