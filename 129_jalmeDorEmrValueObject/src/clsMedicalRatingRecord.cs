/*
 * A single serializable record built on clsTrackRecordContent. It holds identifying and audit
 * fields, followed by a long run of items and a total, all stored as text. No arithmetic happens
 * here: the items and m_strTOTALSCORE are independent strings, so the total matches the items only
 * if the code that fills the object sets it that way. Strings start as String.Empty, dates as
 * DateTime.MinValue, and the two numeric fields at 0.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文件名：clsMedicalRatingRecord_VO.cs
    /// 文件功能描述：病案评分记录数据
    /// </summary>
    [System.Serializable]
    public class clsMedicalRatingRecord : clsTrackRecordContent
    {
        /// <summary>
        /// The register and inpatient IDs are kept as text, so leading zeros and non-digit
        /// characters survive unchanged.
        /// </summary>
        public String m_strREGISTERID_CHR = System.String.Empty;
        public String m_strINPATIENTID = System.String.Empty;
        public DateTime m_dtmINPATIENTDATE = System.DateTime.MinValue;
        public DateTime m_dtmCREATEDATE = System.DateTime.MinValue;
        public DateTime m_dtmOPENDATE = System.DateTime.MinValue;
        public DateTime m_dtmRECORDDATE = System.DateTime.MinValue;
        public String m_strCREATEUSERID = System.String.Empty;
        /// <summary>
        /// The confirm reason is the only field in this class with an XML companion; none of the
        /// numbered items below has one.
        /// </summary>
        public String m_strCONFIRMREASON = System.String.Empty;
        public String m_strCONFIRMREASONXML = System.String.Empty;
        /// <summary>
        /// The first-print and deactivation dates start at DateTime.MinValue. Comparing against
        /// MinValue is the way to recognise an untouched date, because DateTime is a value type and
        /// cannot be null.
        /// </summary>
        public DateTime m_dtmFIRSTPRINTDATE = System.DateTime.MinValue;
        public DateTime m_dtmDEACTIVEDDATE = System.DateTime.MinValue;
        public String m_strDEACTIVEDOPERATORID = System.String.Empty;
        public DateTime m_dtmMODIFYDATE = System.DateTime.MinValue;
        public String m_strMODIFYUSERID = System.String.Empty;
        /// <summary>
        /// m_lngSEQUENCE_INT has no initializer and starts at 0.
        /// </summary>
        public long m_lngSEQUENCE_INT;

        /// <summary>
        /// The items are grouped by prefix: MEDICALHOME 1-3, HJALRIRIARECORD 1-10, COURSERECORD
        /// 1-18 and OTHERRECORD 1-9, for 40 in all. Their numbers are part of the field names, so
        /// there is no array to loop over, and adding an item means adding a field.
        /// </summary>
        public String m_strMEDICALHOME1 = System.String.Empty;//入院诊断
        public String m_strMEDICALHOME2 = System.String.Empty;//病案分型
        public String m_strMEDICALHOME3 = System.String.Empty;//转入科室
        public String m_strHJALRIRIARECORD1 = System.String.Empty;//填图及表
        public String m_strHJALRIRIARECORD2 = System.String.Empty;//一般项目
        public String m_strHJALRIRIARECORD3 = System.String.Empty;//书写缺项
        public String m_strHJALRIRIARECORD4 = System.String.Empty;//不规范
        public String m_strHJALRIRIARECORD5 = System.String.Empty;//标记错误
        public String m_strHJALRIRIARECORD6 = System.String.Empty;//修改错误
        public String m_strHJALRIRIARECORD7 = System.String.Empty;//归档失落
        public String m_strHJALRIRIARECORD8 = System.String.Empty;//归档超时
        public String m_strHJALRIRIARECORD9 = System.String.Empty;//不规范
        public String m_strHJALRIRIARECORD10 = System.String.Empty;//特殊病例1差错
        public String m_strCOURSERECORD1 = System.String.Empty;//检查记录
        public String m_strCOURSERECORD2 = System.String.Empty;//病程陈述
        public String m_strCOURSERECORD3 = System.String.Empty;//病史特点
        public String m_strCOURSERECORD4 = System.String.Empty;//鉴别诊断
        public String m_strCOURSERECORD5 = System.String.Empty;//治疗处理
        public String m_strCOURSERECORD6 = System.String.Empty;//转科描述
        public String m_strCOURSERECORD7 = System.String.Empty;//主诊更换
        public String m_strCOURSERECORD8 = System.String.Empty;//结论记录
        public String m_strCOURSERECORD9 = System.String.Empty;//规范记录
        public String m_strCOURSERECORD10 = System.String.Empty;//更改诊次
        public String m_strCOURSERECORD11 = System.String.Empty;//记录不清
        public String m_strCOURSERECORD12 = System.String.Empty;//更改记录
        public String m_strCOURSERECORD13 = System.String.Empty;//其他记录
        public String m_strCOURSERECORD14 = System.String.Empty;//列入病程
        public String m_strCOURSERECORD15 = System.String.Empty;//未列病程
        public String m_strCOURSERECORD16 = System.String.Empty;//特殊病例
        public String m_strCOURSERECORD17 = System.String.Empty;//未列合并症
        public String m_strCOURSERECORD18 = System.String.Empty;//记录不完整
        public String m_strOTHERRECORD1 = System.String.Empty;//病危未及时下
        public String m_strOTHERRECORD2 = System.String.Empty;//病危未发出
        public String m_strOTHERRECORD3 = System.String.Empty;//病重未及时下
        public String m_strOTHERRECORD4 = System.String.Empty;//病重未发出
        public String m_strOTHERRECORD5 = System.String.Empty;//抢救未记录
        public String m_strOTHERRECORD6 = System.String.Empty;//抢救未签字
        public String m_strOTHERRECORD7 = System.String.Empty;//疑难病例会
        public String m_strOTHERRECORD8 = System.String.Empty;//死亡病例会
        public String m_strOTHERRECORD9 = System.String.Empty; //一般病例会
        /// <summary>
        /// The total and every item are strings that start as String.Empty. Any code that sums them
        /// must parse each one first and handle empty items, because int.Parse on an empty string
        /// throws FormatException.
        /// </summary>
        public String m_strTOTALSCORE = System.String.Empty;//总分

        #region 状态
        /// <summary>
        /// m_intSTATUS sits in its own region and starts at 0.
        /// </summary>
        public int m_intSTATUS;

        #endregion
    }
}
