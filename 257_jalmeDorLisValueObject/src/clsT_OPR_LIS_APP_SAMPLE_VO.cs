/*
 * Links an application ID to a sample ID through a sample group and a report group; all start
 * null.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsT_OPR_LIS_APP_SAMPLE_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strAPPLICATION_ID_CHR;
        public string m_strSAMPLE_GROUP_ID_CHR;
        public string m_strREPORT_GROUP_ID_CHR;
        public string m_strSAMPLE_ID_CHR;
    }
}
