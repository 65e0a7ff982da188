/*
 * Holds the header values of a pre-operation summary as plain serializable fields, with no base
 * type and no behaviour. Unset strings read as empty and unset dates as DateTime.MinValue, never
 * null.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary xml:lang="zh-cn">
    /// 术前小结表头的值对象。
    /// </summary>
    [Serializable]
    public class clsBeforeOperationSummary_VO
    {
        public string m_strINPATIENTID = string.Empty;  // 病人ID
        /// <summary>
        /// DateTime.MinValue marks a date not yet set; the open, create, deactivated and
        /// first-print dates use the same value.
        /// </summary>
        public DateTime m_dtmINPATIENTDATE = DateTime.MinValue;  // 住院时间
        public DateTime m_dtmOPENDATE = DateTime.MinValue;      // 手术时间
        public DateTime m_dtmCREATEDATE = DateTime.MinValue;    // 创建时间
        public string m_strCREATEID = string.Empty; // 创建人
        public string m_strDIAGNOSEXML = string.Empty;  // 术前诊断XML
        public string m_strDIAGNOSEGISTXML = string.Empty;  // 术前诊断编码XML
        public string m_strBODYINFOXML = string.Empty;// 体格检查XML
        public string m_strSPECIALHANDLEXML = string.Empty;// 特殊处理XML
        public string m_strPREPARATIONXML = string.Empty;// 术前准备XML
        public string m_strPATIENTNOTIONXML = string.Empty;// 患者云集XML
        public string m_strANAESTHESIAXML = string.Empty;// 麻醉方式XML
        public string m_strAFTERNOTICEXML = string.Empty;// 术后注意事项XML      
        public string m_strDISCUSSNOTIONXML = string.Empty;// 讨论云集XML
        public string m_strCONFIRMREASON = string.Empty;// 医生签字原因
        public string m_strCONFIRMREASONXMLSTRING = string.Empty; // 医生签字原因XML
        public DateTime m_dtmDEACTIVEDDATE = DateTime.MinValue;  // 废除时间
        public string m_strDEACTIVEDOPERATORID = string.Empty; // 废除操作人
        public DateTime m_dtmFIRSTPRINTDATE = DateTime.MinValue;  // 首次打印时间
        /// <summary>
        /// The only field without a trailing comment; like the other strings, it starts empty.
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;
    }
}
