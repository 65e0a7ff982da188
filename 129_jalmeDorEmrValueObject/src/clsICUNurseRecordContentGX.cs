/*
 * Serializable ICU nurse-record row that extends clsTrackRecordContent. It stores observations as
 * value, _RIGHT and XML string triples and also carries intake and output totals. The totals
 * appear twice, once with an AUTO prefix and once without, alongside the integer SUMINTIME,
 * SUMOUTTIME and ISSTAT fields and a statistics start time. This class does no summing itself. All
 * strings start empty and the start time starts at DateTime.MinValue.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsICUNurseRecordContentGX : clsTrackRecordContent
    {
        public string m_strA = string.Empty;
        public string m_strA_RIGHT = string.Empty;
        /// <summary>
        /// Every total, including these AUTO ones, is a string, so adding or comparing amounts
        /// requires parsing first, and an empty string is the default.
        /// </summary>
        public string m_strAUTOINFACTSUM = string.Empty;
        public string m_strAUTOINSTANDBYSUM = string.Empty;
        public string m_strAUTOOUTCUSTOM1SUM = string.Empty;
        public string m_strAUTOOUTCUSTOM2SUM = string.Empty;
        public string m_strAUTOOUTEMICTIONSUM = string.Empty;
        public string m_strAUTOSUMIN = string.Empty;
        public string m_strAUTOSUMOUT = string.Empty;
        public string m_strAXML = string.Empty;
        public string m_strBLOODPRESSUREA = string.Empty;
        public string m_strBLOODPRESSUREA_RIGHT = string.Empty;
        public string m_strBLOODPRESSUREAXML = string.Empty;
        public string m_strBLOODPRESSURES = string.Empty;
        public string m_strBLOODPRESSURES_RIGHT = string.Empty;
        public string m_strBLOODPRESSURESXML = string.Empty;
        public string m_strCreateUserName = string.Empty;
        /// <summary>
        /// Custom1 and Custom2 are full groups but use the casing _Right rather than _RIGHT, so
        /// code that builds names by pattern must handle both forms.
        /// </summary>
        public string m_strCustom1 = string.Empty;
        public string m_strCustom1_Right = string.Empty;
        public string m_strCustom1Name = string.Empty;
        public string m_strCustom1XML = string.Empty;
        public string m_strCustom2 = string.Empty;
        public string m_strCustom2_Right = string.Empty;
        public string m_strCustom2Name = string.Empty;
        public string m_strCustom2XML = string.Empty;
        /// <summary>
        /// Custom3Name and Custom4Name have no value, _Right or XML strings in this class.
        /// </summary>
        public string m_strCustom3Name = string.Empty;
        public string m_strCustom4Name = string.Empty;
        public string m_strDISEASEID = string.Empty;
        public string m_strGENERALINSTANCE = string.Empty;
        public string m_strGENERALINSTANCE_RIGHT = string.Empty;
        public string m_strGENERALINSTANCEXML = string.Empty;
        public string m_strHR = string.Empty;
        public string m_strHR_RIGHT = string.Empty;
        public string m_strHRXML = string.Empty;
        /// <summary>
        /// Integer fields default to 0 because they have no initializer.
        /// </summary>
        public int m_intISSTAT;
        public string m_strINAMOUNTFACT = string.Empty;
        public string m_strINAMOUNTFACT_RIGHT = string.Empty;
        public string m_strINAMOUNTFACTXML = string.Empty;
        public string m_strINAMOUNTITEM = string.Empty;
        public string m_strINAMOUNTITEM_RIGHT = string.Empty;
        public string m_strINAMOUNTITEMXML = string.Empty;
        public string m_strINAMOUNTSTANDBY = string.Empty;
        public string m_strINAMOUNTSTANDBY_RIGHT = string.Empty;
        public string m_strINAMOUNTSTANDBYXML = string.Empty;
        public string m_strINFACTSUM = string.Empty;
        public string m_strINSTANDBYSUM = string.Empty;
        public string m_strOUTCUSTOM1SUM = string.Empty;
        public string m_strOUTCUSTOM2SUM = string.Empty;
        public string m_strOUTEMICTION = string.Empty;
        public string m_strOUTEMICTION_RIGHT = string.Empty;
        public string m_strOUTEMICTIONSUM = string.Empty;
        public string m_strOUTEMICTIONXML = string.Empty;
        public string m_strRESPIRATION = string.Empty;
        public string m_strRESPIRATION_RIGHT = string.Empty;
        public string m_strRESPIRATIONXML = string.Empty;
        /// <summary>
        /// Spelled with the digit zero (SP02), unlike SPO2 in clsGeneralNurseRecordContent_CS, so
        /// code that maps between the two classes must use each exact name.
        /// </summary>
        public string m_strSP02 = string.Empty;
        public string m_strSP02_RIGHT = string.Empty;
        public string m_strSP02XML = string.Empty;
        public string m_strSummary = string.Empty;
        public string m_strSummary_Right = string.Empty;
        public string m_strSummaryXML = string.Empty;
        public string m_strSUMIN = string.Empty;
        /// <summary>
        /// These integer fields sit beside the string totals SUMIN and SUMOUT, and nothing in this
        /// class links their values.
        /// </summary>
        public int m_intSUMINTIME;
        public string m_strSUMOUT = string.Empty;
        public int m_intSUMOUTTIME;
        /// <summary>
        /// DateTime.MinValue marks an unset start time.
        /// </summary>
        public DateTime m_dtmSTARTSTATTIME = DateTime.MinValue;
        public string m_strTEMPERATURE = string.Empty;
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        public string m_strTEMPERATUREXML = string.Empty;
    }
}
