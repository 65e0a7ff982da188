/*
 * Describes one health institution set up for a community. It holds the institution's name, int
 * type and code, contact, principal, address and remark strings, and a status int starting at 0.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    //辖区卫生机构配置实体
    #region clsSanitationOrgan_VO 辖区卫生机构配置实体
    [Serializable]
    public class clsSanitationOrgan_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int = 0;

        public string m_strCommunityCode_chr;

        public string m_strCommunityName_vchr;

        public string m_strOrganName_vchr;

        public int m_intOrganType_int = 0;

        public string m_strOrganCode_vchr;

        public string m_strPhone_vchr;

        public string m_strFix_vchr;

        public string m_strPrincipal_vchr;

        public string m_strAddress_vchr;

        public string m_strRemark_vchr;

        /// <summary>
        /// Spelled m_int_Status_int, unlike the m_intSTATUS_INT used elsewhere, so name-based field
        /// matching must use this form.
        /// </summary>
        public int m_int_Status_int = 0;
    }
    #endregion
}
