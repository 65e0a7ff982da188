/*
 * Serializable link from a report to a group with a category type and a date held as a string.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsReports_VO : clsJALMEDOR_BaseVO {

        #pragma warning disable 1591
        public int m_intCatType;
        public string m_strdate;
        public string m_strGroupID;
        public string m_strReportID;


        #pragma warning restore 1591
    }
}
