/*
 * Defines three serializable types: a main content row with vital-sign and custom items, a detail
 * row with free record text, and a holder that carries arrays of both through clsTransDataInfo.
 * The main and detail rows both derive from clsTrackRecordContent, and each keeps its own
 * m_intClass and record date. Vital-sign and custom items are stored as a display value, an XML
 * value and a _RIGHT value, which must be updated together. Strings start empty and dates start at
 * DateTime.MinValue.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 广西版通用护理记录单
    /// </summary>
    [Serializable]
    public class clsGeneralNurseRecordContent_GX : clsTrackRecordContent
    {
        /// <summary>
        /// No initializer, so the class value reads 0 until it is assigned.
        /// </summary>
        public int m_intClass;
        public string m_strTEMPERATUREAll = string.Empty;
        public string m_strTEMPERATUREXML = string.Empty;
        public string m_strPULSEAll = string.Empty;
        public string m_strPULSEXML = string.Empty;
        public string m_strRESPIRATIONAll = string.Empty;
        public string m_strRESPIRATIONXML = string.Empty;
        public string m_strBLOODPRESSURESAll = string.Empty;
        public string m_strBLOODPRESSURESXML = string.Empty;
        public string m_strBLOODPRESSUREAAll = string.Empty;
        public string m_strBLOODPRESSUREAXML = string.Empty;
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        public string m_strPULSE_RIGHT = string.Empty;
        public string m_strRESPIRATION_RIGHT = string.Empty;
        public string m_strBLOODPRESSURES_RIGHT = string.Empty;
        public string m_strBLOODPRESSUREA_RIGHT = string.Empty;
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public string m_strContentCreateUserName = string.Empty;
        public string m_strContentModifyUserName = string.Empty;

        /// <summary>
        /// 心率
        /// </summary>
        public string m_strHEARTRATE = string.Empty;
        public string m_strHEARTRATEXML = string.Empty;
        public string m_strHEARTRATE_RIGHT = string.Empty;

        /// <summary>
        /// 自定义1
        /// </summary>
        public string m_strCUSTOM1 = string.Empty;
        public string m_strCUSTOM1XML = string.Empty;

        /// <summary>
        /// 自定义2
        /// </summary>
        public string m_strCUSTOM2 = string.Empty;
        public string m_strCUSTOM2XML = string.Empty;

        /// <summary>
        /// These are the display names for the two custom items above, whose value and XML fields
        /// do not store a name of their own.
        /// </summary>
        public string m_strCUSTOM1NAME = string.Empty;
        public string m_strCUSTOM2NAME = string.Empty;

        public string m_strCUSTOM1_RIGHT = string.Empty;
        public string m_strCUSTOM2_RIGHT = string.Empty;

        /// <summary>
        /// Starts at DateTime.MinValue like the other dates here; the detail type keeps its own
        /// open date in m_dtmOPENDATE.
        /// </summary>
        public DateTime m_dtOpenDt = DateTime.MinValue;
    }

    [Serializable]
    public class clsGeneralNurseRecordContent_GXDetail : clsTrackRecordContent
    {
        public int m_intClass;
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

    [Serializable]
    public class clsGeneralNurseRecordContent_GXDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Neither array has an initializer, so both stay null until filled. The record array takes
        /// main rows and the detail array takes detail rows, which are different element types.
        /// </summary>
        public clsGeneralNurseRecordContent_GX[] m_objRecordArr;

        public clsGeneralNurseRecordContent_GXDetail[] m_objDetailArr;
    }
}
