/*
 * Serializable link from a stat group to an apply unit, with an int print order that starts at 0.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsLisStatGroupUnit_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
       public string m_strSTAT_GROUP_ID_CHR;
       public string m_strAPPLY_UNIT_ID_CHR;
       public int m_intPrint_order;

       public clsLisStatGroupUnit_VO()
       {
       }
    }
}
