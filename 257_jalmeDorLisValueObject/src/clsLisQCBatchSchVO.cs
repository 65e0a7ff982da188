/*
 * Holds search criteria for QC batches: batch and work group keys, item, device, lot number and a
 * time range.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisQCBatchSchVO : clsJALMEDOR_BaseVO
    {
       
        public long m_lngQCBatchSeq;

        public int m_intWorkGroupSeq;

        public string m_strQCCheckItem;

        public string m_strQCDevice;

        public string m_strQCSampleLotNO;

        /// <summary>
        /// DateTime is a value type, so an unset bound reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime m_datQueryBegin;

        public DateTime m_datQueryEnd;

    }
}
