/*
 * One group row of a report, tying a report ID to a group ID, a group name and a type string.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    // 病历评估报告单子表
    [Serializable]
    public class clsReportDetail_VO : clsJALMEDOR_BaseVO
    {
        public string strReportID;
        public string strGroupID;
        public string strGroupName;
        public string strType;
    }
}
