/*
 * Serializable record holding a start time, an end time, two interval integers and m_intAneID.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    [Serializable]
    public class clsEmergencyRecord : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDate;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDate;
        /// <summary>
        /// The code sets no unit for either interval, and both stay 0 until assigned.
        /// </summary>
        public int RecordInterval;
        public int ViewInterval;
        public int m_intAneID;
    }
}
