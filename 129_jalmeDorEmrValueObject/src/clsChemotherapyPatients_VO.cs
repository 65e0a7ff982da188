/*
 * Holds one record as numbered column groups, custom groups and one SPECIAL group. All fields are
 * strings with no initializer, so every field starts null. Each group shares a stem with _RIGHT,
 * _VCHR and _XML suffixes, and the custom groups add a _NAME field. The layout matches
 * clsHemorrhoidsAnus_VO except in the number of groups, so code written for one cannot assume the
 * other's fields exist.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsChemotherapyPatients_VO : clsTrackRecordContent
    {
        /// <summary>
        /// Columns run from 1 to 17 and are declared in text order, so 10 through 17 come before 1.
        /// A column's number comes from its name, not from where it is declared.
        /// </summary>
        public string m_strCOLOMN10_RIGHT;
        public string m_strCOLOMN10_VCHR;
        public string m_strCOLOMN10_XML;
        public string m_strCOLOMN11_RIGHT;
        public string m_strCOLOMN11_VCHR;
        public string m_strCOLOMN11_XML;
        public string m_strCOLOMN12_RIGHT;
        public string m_strCOLOMN12_VCHR;
        public string m_strCOLOMN12_XML;
        public string m_strCOLOMN13_RIGHT;
        public string m_strCOLOMN13_VCHR;
        public string m_strCOLOMN13_XML;
        public string m_strCOLOMN14_RIGHT;
        public string m_strCOLOMN14_VCHR;
        public string m_strCOLOMN14_XML;
        public string m_strCOLOMN15_RIGHT;
        public string m_strCOLOMN15_VCHR;
        public string m_strCOLOMN15_XML;
        public string m_strCOLOMN16_RIGHT;
        public string m_strCOLOMN16_VCHR;
        public string m_strCOLOMN16_XML;
        public string m_strCOLOMN17_RIGHT;
        public string m_strCOLOMN17_VCHR;
        public string m_strCOLOMN17_XML;
        public string m_strCOLOMN1_RIGHT;
        public string m_strCOLOMN1_VCHR;
        public string m_strCOLOMN1_XML;
        public string m_strCOLOMN2_RIGHT;
        public string m_strCOLOMN2_VCHR;
        public string m_strCOLOMN2_XML;
        public string m_strCOLOMN3_RIGHT;
        public string m_strCOLOMN3_VCHR;
        public string m_strCOLOMN3_XML;
        public string m_strCOLOMN4_RIGHT;
        public string m_strCOLOMN4_VCHR;
        public string m_strCOLOMN4_XML;
        public string m_strCOLOMN5_RIGHT;
        public string m_strCOLOMN5_VCHR;
        public string m_strCOLOMN5_XML;
        public string m_strCOLOMN6_RIGHT;
        public string m_strCOLOMN6_VCHR;
        public string m_strCOLOMN6_XML;
        public string m_strCOLOMN7_RIGHT;
        public string m_strCOLOMN7_VCHR;
        public string m_strCOLOMN7_XML;
        public string m_strCOLOMN8_RIGHT;
        public string m_strCOLOMN8_VCHR;
        public string m_strCOLOMN8_XML;
        public string m_strCOLOMN9_RIGHT;
        public string m_strCOLOMN9_VCHR;
        public string m_strCOLOMN9_XML;
        /// <summary>
        /// There are four custom groups, each with a _NAME string alongside its value, _RIGHT and
        /// _XML fields, while clsHemorrhoidsAnus_VO has five.
        /// </summary>
        public string m_strCUSTOM1_NAME;
        public string m_strCUSTOM1_RIGHT;
        public string m_strCUSTOM1_VCHR;
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM2_NAME;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_VCHR;
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM3_NAME;
        public string m_strCUSTOM3_RIGHT;
        public string m_strCUSTOM3_VCHR;
        public string m_strCUSTOM3_XML;
        public string m_strCUSTOM4_NAME;
        public string m_strCUSTOM4_RIGHT;
        public string m_strCUSTOM4_VCHR;
        public string m_strCUSTOM4_XML;
        /// <summary>
        /// SPECIAL is the only group outside the numbered and custom series, and it has no _NAME
        /// field.
        /// </summary>
        public string m_strSPECIAL_RIGHT;
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
    }
}
