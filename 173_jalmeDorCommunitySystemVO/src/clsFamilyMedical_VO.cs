/*
 * Holds one family disease history entry for a resident as a serializable value object. Besides
 * the record's own keys, relation, disease fields and status, it carries display fields, several
 * of them as code and name pairs.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsFamilyMedical_VO:家族病史记录值对象
    /// </summary> 
    [Serializable]
    public class clsFamilyMedical_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public string m_strRELATION_VCHR;
        public string m_strDISEASENAME_VCHR;
        public string m_strDISEASEICD_VCHR;
        public string m_strREMARK_VCHR;
        public int m_intSTATUS_INT;
        //家庭编码
        public string m_strFAMILYCODE_CHR;
        //住户姓名
        public string m_strINHABITANTNAME_VCHR;
        //性别(代码/名称)
        public string m_strSEX_INT;
        /// <summary>
        /// Pairs with the code in m_strSEX_INT. Both are strings, and nothing here keeps the two in
        /// step, so the filling code must set both; the same holds for the householder and disease
        /// type pairs below.
        /// </summary>
        public string m_strSEX;
        //户主关系(代码/名称)
        public string m_strREHOUSEHOLDER_INT;
        public string m_stREHOUSEHOLDER;
        //疾病类型(代码/类别名称)
        public string m_strDISEASETYPE_INT;
        public string m_strDISEASETYPE;
    }
}
