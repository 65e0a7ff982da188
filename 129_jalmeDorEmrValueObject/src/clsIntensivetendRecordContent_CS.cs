/*
 * Holds one kind of record and its detail rows as serializable objects with public fields and no
 * methods, and clsIntensivetendRecordContent_CSDataInfo groups arrays of both for transfer.
 * Measured items keep a text value, an XML value and a _RIGHT value side by side, while others,
 * such as the pupil reflect and skin fields, have only one string. The main record also nests
 * arrays of clsNurseRecordEductionInfo and clsNurseRecordInpectInfo objects. Strings default to
 * string.Empty and dates to DateTime.MinValue, while every array field starts null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 单记录值对象
    /// </summary>
    [System.Serializable]
    public class clsIntensivetendRecordContent_CS : clsTrackRecordContent
    {
        /// <summary>
        /// The first two items name their text field with an All suffix (BOXTEMPERATUREALL,
        /// TEMPERATUREAll) while later items such as HEARTRATE have no suffix, so code that matches
        /// fields by name has to treat these two apart.
        /// </summary>
        public string m_strBOXTEMPERATUREALL = string.Empty;

        public string m_strBOXTEMPERATUREXML = string.Empty;
        public string m_strBOXTEMPERATURE_RIGHT = string.Empty;

        public string m_strTEMPERATUREAll = string.Empty;

        public string m_strTEMPERATUREXML = string.Empty;
        public string m_strTEMPERATURE_RIGHT = string.Empty;

        public string m_strHEARTRATE = string.Empty;

        public string m_strHEARTRATEXML = string.Empty;
        public string m_strHEARTRATE_RIGHT = string.Empty;

        public string m_strRESPIRATION = string.Empty;

        public string m_strRESPIRATIONXML = string.Empty;
        public string m_strRESPIRATION_RIGHT = string.Empty;

        public string m_strBLOODPRESSURES = string.Empty;

        public string m_strBLOODPRESSURESXML = string.Empty;
        public string m_strBLOODPRESSURES_RIGHT = string.Empty;

        public string m_strSPO2 = string.Empty;

        public string m_strSPO2XML = string.Empty;
        public string m_strSPO2_RIGHT = string.Empty;

        /// <summary>
        /// m_strMind is a single string with no XML or _RIGHT partner.
        /// </summary>
        public string m_strMind = string.Empty;

        /// <summary>
        /// Pupil size, left and right, keeps all three forms, unlike the pupil reflect fields
        /// further down.
        /// </summary>
        public string m_strPupilSizeLeft = string.Empty;

        public string m_strPupilSizeLeftXML = string.Empty;
        public string m_strPupilSizeLeft_RIGHT = string.Empty;

        public string m_strPupilSizeRight = string.Empty;

        public string m_strPupilSizeRightXML = string.Empty;
        public string m_strPupilSizeRight_RIGHT = string.Empty;

        /// <summary>
        /// Each field from here through SkinEdemaProperty holds a single string with no XML or
        /// _RIGHT partner.
        /// </summary>
        public string m_strPupilReflectLeft = string.Empty;
        public string m_strPupilReflectRight = string.Empty;
        public string m_strFontanel = string.Empty;
        public string m_strFaceColor = string.Empty;

        public string m_strSkinColor = string.Empty;

        public string m_strSkinEdema = string.Empty;
        public string m_strSkinLasticity = string.Empty;

        public string m_strSkinPattern = string.Empty;

        public string m_strSkinEdemaPosition = string.Empty;
        public string m_strSkinEdemaProperty = string.Empty;
        /// <summary>
        /// An unset record date holds DateTime.MinValue, since DateTime cannot be null.
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public string m_strContentCreateUserName = string.Empty;
        public string m_strContentModifyUserName = string.Empty;
        /// <summary>
        /// These nested arrays have no initializer and start null; code walking a record must check
        /// them before looping.
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        public clsNurseRecordInpectInfo[] m_objInpectArr;
    }
    /// <summary>
    /// 明细记录值对象
    /// </summary>
    [System.Serializable]
    public class clsIntensivetendRecordContent_CSDetail : clsTrackRecordContent
    {
        /// <summary>
        /// A detail row carries its own patient ID and four dates, each defaulting to
        /// DateTime.MinValue, so a detail can be read without its main record.
        /// </summary>
        public string m_strINPATIENTID = string.Empty;
        public DateTime m_dtmINPATIENTDATE = DateTime.MinValue;
        public DateTime m_dtmOPENDATE = DateTime.MinValue;
        public DateTime m_dtmCREATERECORDDATE = DateTime.MinValue;
        public string m_strCREATERECORDUSERID = string.Empty;
        public string m_strMODIFYRECORDUSERID = string.Empty;
        public DateTime m_dtmMODIFYDATE = DateTime.MinValue;
        public string m_strRECORDCONTENTAll = string.Empty;
        
        public string m_strRECORDCONTENTXML = string.Empty;
        public string m_strRECORDCONTENT_RIGHT = string.Empty;
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public string m_strDetailCreateUserName = string.Empty;
        public string m_strDetailModifyUserName = string.Empty;
    }
    [System.Serializable]
    public class clsIntensivetendRecordContent_CSDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Both arrays start null until assigned, so an empty result and an unfilled object look
        /// the same.
        /// </summary>
        public clsIntensivetendRecordContent_CS[] m_objRecordArr;
        public clsIntensivetendRecordContent_CSDetail[] m_objDetailArr;
    }
}
