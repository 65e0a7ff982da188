/*
 * Links an application ID to an apply-unit ID with a user group string; all start null.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsT_OPR_LIS_APP_APPLY_UNIT_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strAPPLICATION_ID_CHR;
        public string m_strUSER_GROUP_STRING;
        public string m_strAPPLY_UNIT_ID_CHR;
    }
}
