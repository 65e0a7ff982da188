/*
 * Carries one device-side QC result for a batch, device, item, date and sample, and builds two
 * string keys from these fields.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验数据质控对象
    /// </summary>
    [Serializable]
    public class clsQCDeviceData : clsJALMEDOR_BaseVO
    {
        public long m_lngQCBatchSeq;
        public string m_strQCDeviceID;
        public string m_strQCDeviceItemID;
        public string m_strQCDeviceItemName;
        public string m_strQCDate;
        public string m_strQCSampleID;

        /// <summary>
        /// 检验设备对应项目得出的质控值
        /// </summary>
        public double m_decDeviceResult;

        /// <summary>
        /// Key of device, item, date and sample ID without the batch; for example, "A", "B", "C"
        /// and "D" give "A|B|C|D".
        /// </summary>
        public string m_strGetDeviceKey()
        {
            return this.m_strQCDeviceID + "|"
                + this.m_strQCDeviceItemID + "|"
                + this.m_strQCDate + "|"
                + this.m_strQCSampleID;
        }

        /// <summary>
        /// Uses the same batch|device|item layout as the item keys of clsQC_Data and
        /// clsQCDataByDay.
        /// </summary>
        public string m_strGetItemKey()
        {
            return this.m_lngQCBatchSeq.ToString() + "|"
                + this.m_strQCDeviceID + "|"
                + this.m_strQCDeviceItemID;
        }
    }
}
