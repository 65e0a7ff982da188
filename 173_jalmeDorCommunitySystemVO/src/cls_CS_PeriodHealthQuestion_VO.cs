/*
 * Holds one periodic health checkup for a member file: date, doctor, self-feeling, complaints,
 * stature and weight, two int readings, organ findings, imaging, health problems, care advice and
 * diagnosis, as public fields.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 定期健康体检表
    /// </summary>
    [Serializable]
    public class cls_CS_PeriodHealthQuestion_VO : clsJALMEDOR_BaseVO
    {
        public string m_strMEMBERFILECODEID_CHR;
        public long m_lngSERIESID_INT2;
        public System.DateTime m_datCHECKDATE_DAT;
        public string m_strMAINDOCTOR_VCHR;
        public string m_strFEELSELF_VCHR;
        public string m_strUNWELL_VCHR;
        /// <summary>
        /// Stature and weight are doubles despite the _INT suffix, so decimals are kept;
        /// m_intSHRINK_INT and m_intEXTEND_INT are ints and cannot hold a fraction.
        /// </summary>
        public double m_dblSTATURE_INT;
        public double m_dblAVOIRDUPOIS_INT;
        public int m_intSHRINK_INT;
        public int m_intEXTEND_INT;
        public string m_strHEART_VCHR;
        public string m_strLUNG_VCHR;
        public string m_strLIVER_VCHR;
        public string m_strSPLEEN_VCHR;
        public string m_strOTHER_VCHR;
        public string m_strTESTIMAGE_VCHR;
        public string m_strMAINHEALTH_VCHR;
        public string m_strHEALTHCARE_VCHR;
        public string m_strHERBALISTDOCTOR_VCHR;
        public string m_strDIAGNOSE_VCHR;
        public int m_intSTATUS_INT;
        public System.DateTime m_datRECORDTIME_DAT;
        public int     m_intID_INT;
    }
}
