/*
 * Holds one record row as public fields on top of clsTrackRecordContent, with no behaviour.
 * Measured and text items are stored as a display value, an XML value and a _RIGHT value, while
 * the six items from FUTON to YDFMW have a single string each. No field has an initializer, so the
 * strings and the two arrays start null, and the record date starts at DateTime.MinValue, the
 * default of DateTime.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsGynecoNurseRecordVO : clsTrackRecordContent
    {
        public string m_strTEMPERATUREAll;
        public string m_strTEMPERATUREXML;
        public string m_strTEMPERATURE_RIGHT;
        public string m_strHEARTRATE;
        public string m_strHEARTRATEXML;
        public string m_strHEARTRATE_RIGHT;
        public string m_strRESPIRATION;
        public string m_strRESPIRATIONXML;
        public string m_strRESPIRATION_RIGHT;
        public string m_strBLOODPRESSURES;
        public string m_strBLOODPRESSURESXML;
        public string m_strBLOODPRESSURES_RIGHT;
        public string m_strSPO2;
        public string m_strSPO2XML;
        public string m_strSPO2_RIGHT;
        public string m_strFUTON;
        public string m_strSKTT;
        public string m_strSKFL;
        public string m_strLZNG;
        public string m_strLZZTG;
        public string m_strYDFMW;
        public string m_strRECORDCONTENT;
        public string m_strRECORDCONTENTXML;
        public string m_strRECORDCONTENT_RIGHT;
        public string m_strZHENDUAN;
        public string m_strZHENDUANXML;
        public string m_strZHENDUAN_RIGHT;
        public DateTime m_dtmRECORDDATE;
        public string m_strContentCreateUserName;
        public string m_strContentModifyUserName;
        public string m_strCUSTOM;
        public string m_strCUSTOMXML;
        public string m_strCUSTOMNAME;
        public string m_strCUSTOM_RIGHT;

        /// <summary>
        /// The education and inspection entries hang off the row as arrays, and both are null until
        /// assigned.
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        public clsNurseRecordInpectInfo[] m_objInpectArr;
    }
}
