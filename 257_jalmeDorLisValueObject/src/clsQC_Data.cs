/*
 * Holds one stored QC value with its batch, device, item, date, modify date and operator, and
 * builds lookup keys from these fields.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsQC_Data : clsJALMEDOR_BaseVO
    {
        public long m_lngQCDataSeq;
        public long m_lngQCBatchSeq;
        public string m_strQCDeviceID;
        public string m_strQCDeviceItemID;
        public string m_strQCDeviceItemName;
        public double m_decQCData;
        public string m_strQCDate;
        public string m_strModifyDate;
        public string m_strQC_EmpID_chr;
        public string m_strQC_Emp_Name;

        /// <summary>
        /// New objects count as Normal until the status is set.
        /// </summary>
        public enuQCDataStatus m_enuQCDataStatus = enuQCDataStatus.Normal;

        /// <summary>
        /// Uses the same "batch|device|item|date" layout as clsQCDataByDay.m_strGetKey, so a value
        /// can find its day row by key.
        /// </summary>
        public string m_strGetKey()
        {
            return this.m_lngQCBatchSeq.ToString() + "|"
                + this.m_strQCDeviceID + "|"
                + this.m_strQCDeviceItemID + "|"
                + this.m_strQCDate;
        }

        /// <summary>
        /// Drops the date, so every value of one batch, device and item shares this key.
        /// </summary>
        public string m_strGetItemKey()
        {
            return this.m_lngQCBatchSeq.ToString() + "|"
                + this.m_strQCDeviceID + "|"
                + this.m_strQCDeviceItemID;
        }
    }
}
