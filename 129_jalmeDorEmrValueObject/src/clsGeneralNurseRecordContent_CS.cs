/*
 * Serializable nursing-record row that extends clsTrackRecordContent. Most measured items are
 * stored as a value string with matching _RIGHT and XML strings, while a few items carry one
 * string only. Every string starts empty and the record date starts at DateTime.MinValue. The four
 * signer arrays and the two nested object arrays have no initializer and stay null until assigned,
 * so callers must check them before iterating.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsGeneralNurseRecordContent_CS : clsTrackRecordContent
    {
        /// <summary>
        /// Blood pressure, temperature, CVP, heart rate, respiration, SAO2, SPO2, pupil sizes, the
        /// measured amounts and both custom items each follow this value, _RIGHT and XML pattern.
        /// The box temperature and temperature groups name their value with an All suffix instead
        /// of a bare name.
        /// </summary>
        public string m_strBLOODPRESSURES = string.Empty;
        public string m_strBLOODPRESSURES_RIGHT = string.Empty;
        public string m_strBLOODPRESSURESXML = string.Empty;
        public string m_strBOXTEMPERATURE_RIGHT = string.Empty;
        public string m_strBOXTEMPERATUREALL = string.Empty;
        public string m_strBOXTEMPERATUREXML = string.Empty;
        /// <summary>
        /// Cap, Color, Mind, PiWen, ZhangLi, the two pupil reflex strings and the kind and colour
        /// strings beside the amounts have no _RIGHT or XML companion, so each holds only one text
        /// value.
        /// </summary>
        public string m_strCap = string.Empty;
        /// <summary>
        /// Defaults to 0 because it has no initializer.
        /// </summary>
        public int m_intClass;
        public string m_strColor = string.Empty;
        public string m_strContentCreateUserName = string.Empty;
        public string m_strContentModifyUserName = string.Empty;
        public string m_strCUSTOM = string.Empty;
        public string m_strCUSTOM_RIGHT = string.Empty;
        public string m_strCUSTOM2 = string.Empty;
        public string m_strCUSTOM2_RIGHT = string.Empty;
        /// <summary>
        /// Custom groups add a NAME string beside their value, _RIGHT and XML strings.
        /// </summary>
        public string m_strCUSTOM2NAME = string.Empty;
        public string m_strCUSTOM2XML = string.Empty;
        public string m_strCUSTOMNAME = string.Empty;
        public string m_strCUSTOMXML = string.Empty;
        public string m_strCVP = string.Empty;
        public string m_strCVP_RIGHT = string.Empty;
        public string m_strCVPXML = string.Empty;
        public string m_strEductionColor = string.Empty;
        public string m_strEductionKind = string.Empty;
        public string m_strEductionMete = string.Empty;
        public string m_strEductionMete_RIGHT = string.Empty;
        public string m_strEductionMeteXML = string.Empty;
        /// <summary>
        /// The execute-signer ID and name arrays are separate fields. Nothing in this class keeps
        /// their lengths equal, so code that pairs them by index must check both.
        /// </summary>
        public string[] m_strEXECUTESIGNIDARR;
        public string[] m_strEXECUTESIGNNAMEARR;
        /// <summary>
        /// These carry a dtc prefix but are plain strings like the other items, with the same
        /// _RIGHT and XML companions.
        /// </summary>
        public string m_dtcFace = string.Empty;
        public string m_dtcFace_RIGHT = string.Empty;
        public string m_dtcFaceXML = string.Empty;
        public string m_dtcQianlu = string.Empty;
        public string m_dtcQianlu_RIGHT = string.Empty;
        public string m_dtcQianluXML = string.Empty;
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public string m_strHEARTRATE = string.Empty;
        public string m_strHEARTRATE_RIGHT = string.Empty;
        public string m_strHEARTRATEXML = string.Empty;
        public string m_strInceptKind = string.Empty;
        public string m_strInceptMete = string.Empty;
        public string m_strInceptMete_RIGHT = string.Empty;
        public string m_strInceptMeteXML = string.Empty;
        public string m_strMind = string.Empty;
        public string m_strPiWen = string.Empty;
        public string m_strPupilReflectLeft = string.Empty;
        public string m_strPupilReflectRight = string.Empty;
        public string m_strPupilSizeLeft = string.Empty;
        public string m_strPupilSizeLeft_RIGHT = string.Empty;
        public string m_strPupilSizeLeftXML = string.Empty;
        public string m_strPupilSizeRight = string.Empty;
        public string m_strPupilSizeRight_RIGHT = string.Empty;
        public string m_strPupilSizeRightXML = string.Empty;
        /// <summary>
        /// The record-signer ID and name arrays follow the same rule as the execute-signer arrays:
        /// both start null, and their lengths are not linked here.
        /// </summary>
        public string[] m_strRECORDSIGNIDARR;
        public string[] m_strRECORDSIGNNAMEARR;
        public string m_strRESPIRATION = string.Empty;
        public string m_strRESPIRATION_RIGHT = string.Empty;
        public string m_strRESPIRATIONXML = string.Empty;
        public string m_strSAO2 = string.Empty;
        public string m_strSAO2_RIGHT = string.Empty;
        public string m_strSAO2XML = string.Empty;
        public string m_strSPO2 = string.Empty;
        public string m_strSPO2_RIGHT = string.Empty;
        public string m_strSPO2XML = string.Empty;
        public string m_strTEMPERATUREAll = string.Empty;
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        public string m_strTEMPERATUREXML = string.Empty;
        public string m_strZhangLi = string.Empty;

        /// <summary>
        /// Nested arrays of separate types, left null rather than empty until assigned.
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        public clsNurseRecordInpectInfo[] m_objInpectArr;
        
    }
}
