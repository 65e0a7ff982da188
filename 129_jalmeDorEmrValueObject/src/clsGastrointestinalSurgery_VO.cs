/*
 * Holds one record row as twenty-one numbered column groups plus one special group, with no
 * behaviour. Each group is three strings with the suffixes _VCHR, _XML and _RIGHT, so code that
 * reads or writes a column must touch all three members together. No field has an initializer, so
 * every string here starts null rather than empty, and callers must check for null before calling
 * string methods.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsGastrointestinalSurgery_VO : clsTrackRecordContent
    {
        /// <summary>
        /// Every group below follows this shape: column N keeps its text in _VCHR, its XML form in
        /// _XML and its _RIGHT value alongside. Adding a column means adding all three names in the
        /// same pattern.
        /// </summary>
        public string m_strCOLOMN1_VCHR;
        public string m_strCOLOMN1_XML;
        public string m_strCOLOMN1_RIGHT;

        public string m_strCOLOMN2_VCHR;
        public string m_strCOLOMN2_XML;
        public string m_strCOLOMN2_RIGHT;

        public string m_strCOLOMN3_VCHR;
        public string m_strCOLOMN3_XML;
        public string m_strCOLOMN3_RIGHT;

        public string m_strCOLOMN4_VCHR;
        public string m_strCOLOMN4_XML;
        public string m_strCOLOMN4_RIGHT;

        public string m_strCOLOMN5_VCHR;
        public string m_strCOLOMN5_XML;
        public string m_strCOLOMN5_RIGHT;

        public string m_strCOLOMN6_VCHR;
        public string m_strCOLOMN6_XML;
        public string m_strCOLOMN6_RIGHT;

        public string m_strCOLOMN7_VCHR;
        public string m_strCOLOMN7_XML;
        public string m_strCOLOMN7_RIGHT;

        public string m_strCOLOMN8_VCHR;
        public string m_strCOLOMN8_XML;
        public string m_strCOLOMN8_RIGHT;

        public string m_strCOLOMN9_VCHR;
        public string m_strCOLOMN9_XML;
        public string m_strCOLOMN9_RIGHT;

        public string m_strCOLOMN10_VCHR;
        public string m_strCOLOMN10_XML;
        public string m_strCOLOMN10_RIGHT;

        public string m_strCOLOMN11_VCHR;
        public string m_strCOLOMN11_XML;
        public string m_strCOLOMN11_RIGHT;

        public string m_strCOLOMN12_VCHR;
        public string m_strCOLOMN12_XML;
        public string m_strCOLOMN12_RIGHT;

        public string m_strCOLOMN13_VCHR;
        public string m_strCOLOMN13_XML;
        public string m_strCOLOMN13_RIGHT;

        public string m_strCOLOMN14_VCHR;
        public string m_strCOLOMN14_XML;
        public string m_strCOLOMN14_RIGHT;

        public string m_strCOLOMN15_VCHR;
        public string m_strCOLOMN15_XML;
        public string m_strCOLOMN15_RIGHT;

        public string m_strCOLOMN16_VCHR;
        public string m_strCOLOMN16_XML;
        public string m_strCOLOMN16_RIGHT;

        public string m_strCOLOMN17_VCHR;
        public string m_strCOLOMN17_XML;
        public string m_strCOLOMN17_RIGHT;

        public string m_strCOLOMN18_VCHR;
        public string m_strCOLOMN18_XML;
        public string m_strCOLOMN18_RIGHT;

        public string m_strCOLOMN19_VCHR;
        public string m_strCOLOMN19_XML;
        public string m_strCOLOMN19_RIGHT;

        public string m_strCOLOMN20_VCHR;
        public string m_strCOLOMN20_XML;
        public string m_strCOLOMN20_RIGHT;

        public string m_strCOLOMN21_VCHR;
        public string m_strCOLOMN21_XML;
        public string m_strCOLOMN21_RIGHT;

        /// <summary>
        /// The special group uses the same three suffixes but has no number, so anything that steps
        /// through columns 1 to 21 by number does not reach it.
        /// </summary>
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;
    }
}
