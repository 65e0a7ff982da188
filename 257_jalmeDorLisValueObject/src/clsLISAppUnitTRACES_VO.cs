/*
 * Groups an application ID, a list of apply-unit IDs, an employee ID and a modify date; all of
 * them start null.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLISAppUnitTRACES_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strAPPLICATION_ID_CHR;
        public List<string> m_lstAPPLY_UNIT_ID;
        public string m_strEMPLOYE_ID_CHR;
        public string m_strMODIFY_DAT;
    }
}
