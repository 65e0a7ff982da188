/*
 * Holds one observation record on top of clsTrackRecordContent. Each of its twenty-two
 * observations is kept as three strings that share a stem and end in _VCHR, _XML and _RIGHT. The
 * observations run from consciousness and pupil readings through vital signs, wound care and eye
 * drops to a custom slot and a special slot. No field has an initializer, so on a new object every
 * field is null and readers must check before use. clsFacialSecco_DataInfo carries arrays of these
 * objects, and clsPrintInfo_FacialSecco carries arrays of that wrapper.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 面神经功能评定量表
    /// </summary>
    /// 
    [Serializable]
    public class clsFacialSeccoVO : clsTrackRecordContent
    {
        /// <summary>
        /// CONSCIOUS begins the pattern that every group follows. Adding an observation means
        /// declaring all three suffixed strings, because nothing here derives one from another.
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;

        /// <summary>
        /// PUPILDIAMETER and PUPILLIGHT each come as two numbered groups, 1 and 2, with the same
        /// three strings. The class itself gives the numbers no further meaning.
        /// </summary>
        public string m_strPUPILDIAMETER1_VCHR;
        public string m_strPUPILDIAMETER1_XML;
        public string m_strPUPILDIAMETER1_RIGHT;

        public string m_strPUPILDIAMETER2_VCHR;
        public string m_strPUPILDIAMETER2_XML;
        public string m_strPUPILDIAMETER2_RIGHT;

        public string m_strPUPILLIGHT1_VCHR;
        public string m_strPUPILLIGHT1_XML;
        public string m_strPUPILLIGHT1_RIGHT;

        public string m_strPUPILLIGHT2_VCHR;
        public string m_strPUPILLIGHT2_XML;
        public string m_strPUPILLIGHT2_RIGHT;

        public string m_strTEMPERATURE_VCHR;
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;

        public string m_strPULSE_VCHR;
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;

        public string m_strBREATHING_VCHR;
        public string m_strBREATHING_XML;
        public string m_strBREATHING_RIGHT;

        public string m_strBLOODPRESS_VCHR;
        public string m_strBLOODPRESS_XML;
        public string m_strBLOODPRESS_RIGHT;

        public string m_strBLOODOXYGEN_VCHR;
        public string m_strBLOODOXYGEN_XML;
        public string m_strBLOODOXYGEN_RIGHT;

        public string m_strWOUNDPAIN_VCHR;
        public string m_strWOUNDPAIN_XML;
        public string m_strWOUNDPAIN_RIGHT;

        public string m_strWOUNDDRESS_VCHR;
        public string m_strWOUNDDRESS_XML;
        public string m_strWOUNDDRESS_RIGHT;

        public string m_strASANA_VCHR;
        public string m_strASANA_XML;
        public string m_strASANA_RIGHT;

        public string m_strBLEEDING_VCHR;
        public string m_strBLEEDING_XML;
        public string m_strBLEEDING_RIGHT;

        public string m_strCONJUNCTIVAL_VCHR;
        public string m_strCONJUNCTIVAL_XML;
        public string m_strCONJUNCTIVAL_RIGHT;

        public string m_strBLOODSUGAR_VCHR;
        public string m_strBLOODSUGAR_XML;
        public string m_strBLOODSUGAR_RIGHT;

        public string m_strDENTALCARE_VCHR;
        public string m_strDENTALCARE_XML;
        public string m_strDENTALCARE_RIGHT;

        public string m_strINHALATION_VCHR;
        public string m_strINHALATION_XML;
        public string m_strINHALATION_RIGHT;

        public string m_strEYEDROPS_VCHR;
        public string m_strEYEDROPS_XML;
        public string m_strEYEDROPS_RIGHT;

        public string m_strINTRANASAL_VCHR;
        public string m_strINTRANASAL_XML;
        public string m_strINTRANASAL_RIGHT;

        /// <summary>
        /// The custom group is the only one with a fourth string, m_strCUSTOM_NAME, stored next to
        /// its _VCHR, _XML and _RIGHT values.
        /// </summary>
        public string m_strCUSTOM_VCHR;
        public string m_strCUSTOM_XML;
        public string m_strCUSTOM_RIGHT;
        public string m_strCUSTOM_NAME;

        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;
    }
}
