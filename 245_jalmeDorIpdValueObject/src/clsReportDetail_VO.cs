/*
 * Serializable row naming a group by id and name for one report, plus a type string.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsReportDetail_VO : clsJALMEDOR_BaseVO {
        #pragma warning disable 1591
        public string strGroupID;
        public string strGroupName;
        public string strReportID;
        public string strType;
        #pragma warning restore 1591
    }
}
