/*
 * Serializable work group record holding an ID, a number, names, several codes, an int status and
 * a summary, all as public fields.
 */
using System;


namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsLisWorkGroup_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO    
    {
        public string m_strWORK_GROUP_ID_CHR;
        public string m_strWORK_GROUP_NO_CHR;
        public string m_strWORK_GROUP_NAME_VCHR;
        public string m_strPRINT_NAME_VCHR;
        public string m_strPY_CODE_CHR;
        public string m_strASSIST_CODE01_CHR;
        public string m_strWB_CODE_CHR;
        public string m_strASSIST_CODE02_CHR;
        public int m_intSTATUS_INT;
        public string m_strSUMMARY_VCHR;
    }
}
