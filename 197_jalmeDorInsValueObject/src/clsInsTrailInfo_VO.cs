/*
 * Holds a register ID and a department ID as strings, both empty until set.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{

    [Serializable()]
    public class clsInsTrailInfo_VO : clsJALMEDOR_BaseVO
    {
        public string m_strRegisterID = string.Empty;
        public string m_strDeptID = string.Empty;
    }

}
