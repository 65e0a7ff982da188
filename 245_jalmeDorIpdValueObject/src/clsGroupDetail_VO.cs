/*
 * Serializable row tying a report id and type id to a group id, with an int flag.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsGroupDetail_VO : clsJALMEDOR_BaseVO
    {
        public int intFlag;
        public string strGroupID;
        public string strReportID;
        public string strTypeID;
    }
}
