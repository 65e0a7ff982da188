/*
 * Holds one check-up entry as a plain serializable class with no base type. Symptoms and exam
 * findings are strings, stature and the SHRINK and EXTEND readings are ints, and weight and lipid
 * values are doubles.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsHBRecordFlow_VO
    {
        public string m_strINHABITANTID_CHR;
        public string m_strRECORDDATE_DAT;
        public string m_strCHECKEDDATE_DAT;
        public string m_strSYMPTOM_VCHR;
        public int m_intSTATURE_INT;
        /// <summary>
        /// Several doubles keep an _INT suffix, so the suffix does not give the type;
        /// m_dblHEALTHSTATUS_INT is a double too.
        /// </summary>
        public double m_dblAVOIRDUPOIS_INT;
        public double m_dblHEALTHSTATUS_INT;
        public int m_intSHRINK_INT;
        public int m_intEXTEND_INT;
        public string m_strAUSCULTATEHEART_VCHR;
        public string m_strEYEGROUND_VCHR;
        public string m_strCARDIOGRAM_VCHR;
        public string m_strEMICTIONROUTINE_VCHR;
        public double m_dblCHOLESTERIN_INT;
        public double m_dblGLYCERIN_INT;
        public double m_dblLOWLIPOPROTEIN_INT;
        public double m_dblHIGHLIPOPROTEIN_INT;
        public string m_strCHYMISTRYOTHER_VCHR;
        public string m_strCHECKEDOTHER_VCHR;
        public string m_strTREATMENT_VCHR;
        public string m_strHEALTHINSTRUCT_VCHR;
        public string m_strDUTYDOCTORID_CHR;
        public string m_strDUTYDOCTORName;
        public int m_intSTATUS_INT;
    }
}
