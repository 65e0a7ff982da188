/*
 * Holds one record's values as strings, most of them in triples of a base field plus XML and
 * _RIGHT companions under the same stem, with m_dtmRECORDDATE as the only non-string field. None
 * of the strings has an initializer, so unlike most sibling classes they start null, and readers
 * must check for null before use.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsAntePartumRredeliveryRecordVO : clsTrackRecordContent
    {
        public string m_strBLOODPRESSURES;
        public string m_strBLOODPRESSURESXML;
        public string m_strBLOODPRESSURES_RIGHT;
        public string m_strCHANC;
        public string m_strCHANCXML;
        public string m_strCHANC_RIGHT;
        public string m_strContentCreateUserName;
        public string m_strContentModifyUserName;
        public string m_strCUSTOM;
        /// <summary>
        /// CUSTOMNAME adds a fourth field to the CUSTOM triple, so the custom group has one more
        /// string than the other triples.
        /// </summary>
        public string m_strCUSTOMNAME;
        public string m_strCUSTOMXML;
        public string m_strCUSTOM_RIGHT;
        public string m_strGJKZ;
        public string m_strGJPF;
        public string m_strGSCXS;
        public string m_strGSJXF;
        public string m_strGSQD;
        public string m_strHYCX;
        public string m_strRECORDCONTENT;
        public string m_strRECORDCONTENTXML;
        public string m_strRECORDCONTENT_RIGHT;
        public string m_strSPO2;
        public string m_strSPO2XML;
        public string m_strSPO2_RIGHT;
        public string m_strSTDC;
        public string m_strTAIDONG;
        public string m_strTAIDONGXML;
        public string m_strTAIDONG_RIGHT;
        public string m_strTAIMO;
        public string m_strTAIXIN;
        public string m_strTAIXINXML;
        public string m_strTAIXIN_RIGHT;
        public string m_strXLGD;
        public string m_strYCQ;
        public string m_strYCQXML;
        public string m_strYCQ_RIGHT;
        public string m_strYDLX;
        public string m_strYSXZ;
        public string m_strYUNC;
        public string m_strYUNCXML;
        public string m_strYUNC_RIGHT;
        public string m_strYUNZ;
        public string m_strYUNZXML;
        public string m_strYUNZ_RIGHT;
        public string m_strZHENDUAN;
        public string m_strZHENDUANXML;
        public string m_strZHENDUAN_RIGHT;
        public string m_strZLLXY;
        /// <summary>
        /// Even without an initializer this DateTime defaults to DateTime.MinValue, the value other
        /// classes here set explicitly.
        /// </summary>
        public DateTime m_dtmRECORDDATE;
    }
}
