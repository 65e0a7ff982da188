/*
 * Serializable triple of an application unit ID, its name and a report group ID.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsLisInfAppUnit_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
       public string m_strAppUnitID;
       public string m_strAppUnitName;
       public string m_strReportGroupID;
    }
}
