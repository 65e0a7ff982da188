/*
 * Report header with an ID, a name and an integer flag type that defaults to 0.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    //描述：病历评估报告单
    [Serializable]
    public class clsReportMain_VO:clsJALMEDOR_BaseVO
    {
        public string strReportID;
        public string strReportName;
        public int intFlagType;
    }
}
