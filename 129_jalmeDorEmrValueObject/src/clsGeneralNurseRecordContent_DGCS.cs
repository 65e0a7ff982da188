/*
 * Holds one record as value, XML and _RIGHT string triples plus creator and modifier names, a
 * record date and two nested arrays, on a clsTrackRecordContent base. Strings start empty and the
 * date starts at DateTime.MinValue, but the two arrays start null.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsGeneralNurseRecordContent_DGCS : clsTrackRecordContent
    {
        public string m_strBLOODPRESSURES = string.Empty;
        public string m_strBLOODPRESSURESXML = string.Empty;
        public string m_strBLOODPRESSURES_RIGHT = string.Empty;
        /// <summary>
        /// The value field carries an ALL suffix while its XML and _RIGHT companions drop it, so
        /// the triple cannot be found by stem alone. TEMPERATUREAll below does the same with
        /// different casing.
        /// </summary>
        public string m_strBOXTEMPERATUREALL = string.Empty;
        public string m_strBOXTEMPERATUREXML = string.Empty;
        public string m_strBOXTEMPERATURE_RIGHT = string.Empty;
        public string m_strContentCreateUserName = string.Empty;
        public string m_strContentModifyUserName = string.Empty;
        public string m_strCUSTOM = string.Empty;
        public string m_strCUSTOMNAME = string.Empty;
        public string m_strCUSTOMXML = string.Empty;
        public string m_strCUSTOM_RIGHT = string.Empty;
        public string m_strHEARTRATE = string.Empty;
        public string m_strHEARTRATEXML = string.Empty;
        public string m_strHEARTRATE_RIGHT = string.Empty;
        /// <summary>
        /// m_strMind stands alone, with no XML or _RIGHT companion.
        /// </summary>
        public string m_strMind = string.Empty;
        public string m_strRESPIRATION = string.Empty;
        public string m_strRESPIRATIONXML = string.Empty;
        public string m_strRESPIRATION_RIGHT = string.Empty;
        public string m_strSAO2 = string.Empty;
        public string m_strSAO2XML = string.Empty;
        public string m_strSAO2_RIGHT = string.Empty;
        public string m_strSPO2 = string.Empty;
        public string m_strSPO2XML = string.Empty;
        public string m_strSPO2_RIGHT = string.Empty;
        public string m_strTEMPERATUREAll = string.Empty;
        public string m_strTEMPERATUREXML = string.Empty;
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        public clsNurseRecordInpectInfo[] m_objInpectArr;
    }
}
