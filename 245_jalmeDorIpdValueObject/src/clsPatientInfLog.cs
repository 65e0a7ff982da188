/*
 * One log entry for a patient registration, recording who made a change, what it was and when. It
 * has no base class.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 日志
    /// </summary>
    [Serializable]
    public class clsPatientInfLog
    {
        public int seq;
        public string registerId;
        public string operatorId;
        public string detail;
        public string desc;
        public DateTime operatorDate;
    }
}
