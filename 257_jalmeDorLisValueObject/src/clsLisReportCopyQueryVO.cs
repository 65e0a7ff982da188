/*
 * Query criteria pairing an initial check number and date range with a target check number and
 * date range, all strings starting null.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisReportCopyQueryVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strInitialCheckNo;
        public string m_strAimCheckNo;
        public string m_strInitialDateBegin;
        public string m_strInitialDateEnd;
        public string m_strAimDateBegin;
        public string m_strAimDateEnd;
    }
}
