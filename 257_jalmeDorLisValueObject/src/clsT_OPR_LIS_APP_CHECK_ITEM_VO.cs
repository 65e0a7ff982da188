/*
 * Links a check item to an application, sample group and report group, with its price as a double
 * starting at 0.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsT_OPR_LIS_APP_CHECK_ITEM_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strCHECK_ITEM_ID_CHR;
        public string m_strSAMPLE_GROUP_ID_CHR;
        public string m_strREPORT_GROUP_ID_CHR;
        public string m_strAPPLICATION_ID_CHR;
        public double m_dblITEMPRICE_MNY;
    }
}
