/*
 * Holds search filters as strings, all starting null: a date range, patient name and card,
 * department ID, collect and accept statuses, and a charge option.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsQuerySampleCollection : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strFromDate;
        public string m_strToDate;
        public string m_strPatientName;
        public string m_strPatientCard;
        public string m_strAppDeptID;
        public string m_strCollectStatus;
        public string m_strAcceptStatus;
        public string m_strShowCharge;
    }
}
