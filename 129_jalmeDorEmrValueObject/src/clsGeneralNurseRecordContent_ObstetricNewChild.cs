/*
 * Holds one record's strings and a record date on a clsTrackRecordContent base. Strings start
 * empty and the date starts at DateTime.MinValue.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsGeneralNurseRecordContent_ObstetricNewChild : clsTrackRecordContent
    {
        /// <summary>
        /// Some fields, such as BLOODEDEMA, CRY and FONTANEL, are single strings, while HEARTRATE,
        /// RESPIRATION, STOOL, TEMPERATURE and URINE come with XML and _RIGHT companions.
        /// </summary>
        public string m_strBLOODEDEMA = string.Empty;
        public string m_strCAPUTSUCCEDANEUM = string.Empty;
        public string m_strContentCreateUserName = string.Empty;
        public string m_strContentModifyUserName = string.Empty;
        public string m_strCRY = string.Empty;
        public string m_strFACECOLOR = string.Empty;
        public string m_strFONTANEL = string.Empty;
        public string m_strHEARTRATE = string.Empty;
        public string m_strHEARTRATEXML = string.Empty;
        public string m_strHEARTRATE_RIGHT = string.Empty;
        public string m_strRESPIRATION = string.Empty;
        public string m_strRESPIRATIONXML = string.Empty;
        public string m_strRESPIRATION_RIGHT = string.Empty;
        public string m_strSTOOL = string.Empty;
        public string m_strSTOOLXML = string.Empty;
        public string m_strSTOOL_RIGHT = string.Empty;
        public string m_strSUCKPOWER = string.Empty;
        /// <summary>
        /// As in the DGCS record, the value field adds All to its stem while its XML and _RIGHT
        /// partners do not.
        /// </summary>
        public string m_strTEMPERATUREAll = string.Empty;
        public string m_strTEMPERATUREXML = string.Empty;
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        public string m_strUMBILICALREGION = string.Empty;
        public string m_strURINE = string.Empty;
        public string m_strURINEXML = string.Empty;
        public string m_strURINE_RIGHT = string.Empty;
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
    }
}
