/*
 * Holds a clsEMR_OPInstrumentItem array that is null until set, two Int64 sequence values preset
 * to -1, and a record date preset to a fixed early value.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsEMR_OPInstrument:clsTrackRecordContent
    {
        public Int64 m_lngEMR_SEQ = -1;
        public Int64 m_lngSign_SEQ = -1;
        public DateTime m_dtmRecordDate = new DateTime(1900, 1, 1);
        public clsEMR_OPInstrumentItem[] m_objOPInstrument;
    }
}
