/*
 * Holds one record as numbered column groups, five custom groups and a SPECIAL group, with _RIGHT,
 * _VCHR and _XML strings per group and a _NAME string per custom group. No field has an
 * initializer, so every string starts null. The shape follows clsChemotherapyPatients_VO but has
 * sixteen columns instead of seventeen and five custom groups instead of four.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsHemorrhoidsAnus_VO : clsTrackRecordContent
    {
        /// <summary>
        /// Columns run from 1 to 16 and are declared in text order, so 10 through 16 come before 1.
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
        /// Each custom group keeps its _NAME beside its value fields, and each of its four strings
        /// is set on its own.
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
        /// CUSTOM5 is the group clsChemotherapyPatients_VO lacks, so code copying between the two
        /// classes has no target for it there.
        /// </summary>
        public string m_strCUSTOM5_NAME;
        public string m_strCUSTOM5_RIGHT;
        public string m_strCUSTOM5_VCHR;
        public string m_strCUSTOM5_XML;
        /// <summary>
        /// SPECIAL has no number and no _NAME field, and it stands apart from both series.
        /// </summary>
        public string m_strSPECIAL_RIGHT;
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
    }
}
