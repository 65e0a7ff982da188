/*
 * Holds one concentration of a QC batch with its device sample ID, mean, SD and CV stored as
 * doubles, and a status.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsLisQCConcentrationVO : clsJALMEDOR_BaseVO
    {
        public Int64 m_lngQCBatchSeq;
        public int m_intConcentrationSeq;
        public string m_strConcentration;
        public string m_strDeviceSampleId;
        public double m_dblAVG;
        public double m_dblSD;
        public double m_dblCV;
        public enmQCStatus m_enmStatus;

    }
}
