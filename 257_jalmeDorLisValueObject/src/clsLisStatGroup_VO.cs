/*
 * Serializable stat group record. It holds an ID, a name and a print name, several codes, a
 * status, a summary, a float work coefficient and a work group ID.
 */
using System;


namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsLisStatGroup_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO    
    {
        public string m_strSTAT_GROUP_ID_CHR;
        public string m_strSTAT_GROUP_NAME_VCHR;
        public string m_strPRINT_NAME_VCHR;
        public float m_fltWORK_COEFFICIENT_NUM;
        public string m_strPY_CODE_CHR;
        public string m_strASSIST_CODE01_CHR;
        public string m_strWB_CODE_CHR;
        public string m_strASSIST_CODE02_CHR;
        public int m_intSTATUS_INT;
        public string m_strSUMMARY_VCHR;
        public string m_strWORK_GROUP_ID_CHR;
    }
}
