/*
 * Links one check item to an application and apply unit, with its price as a double; the IDs start
 * null.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisAppUnitItemVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strAPPLICATION_ID_CHR;
        public string m_strCHECK_ITEM_ID_CHR;
        public string m_strAPPLY_UNIT_ID_CHR;
        public double m_dblITEMPRICE_MNY;
    }
}
