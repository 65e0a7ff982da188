/*
 * Serializable report header with an id, a name and an int flag type.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsReportMain_VO : clsJALMEDOR_BaseVO {
        public int intFlagType;
        public string strReportID;
        public string strReportName;
    }
}
