/*
 * Holds one multidisciplinary gynaecology consultation record as public fields on top of
 * clsTrackRecordContent. It has seven numbered content slots, each made of a _VCHR text plus _XML
 * and _RIGHT strings, along with a date and two address strings.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 妇科多学科会诊记录表的Content
    /// </summary>
    [Serializable]
    public class clsGYManyConsultationRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// Starts at DateTime.MinValue, which is also the default a DateTime field would have
        /// without the initializer. Comparing with it tells an unset date from a real one.
        /// </summary>
        public System.DateTime m_dtCONTENTDATE = System.DateTime.MinValue;             //日期时间
        public string m_strAddress = string.Empty;      //会诊地点

        public string m_strCONTENT1_VCHR = string.Empty;                    //医师签名栏
        /// <summary>
        /// The _XML and _RIGHT fields have no initializer, so they are null on a new instance while
        /// the _VCHR text beside them is empty.
        /// </summary>
        public string m_strCONTENT1_XML;
        public string m_strCONTENT1_RIGHT;
        public string m_strCONTENT2_VCHR = string.Empty;                    //参加科别
        public string m_strCONTENT2_XML;
        public string m_strCONTENT2_RIGHT;
        public string m_strCONTENT3_VCHR = string.Empty;                    //参会人员
        public string m_strCONTENT3_XML;
        public string m_strCONTENT3_RIGHT;
        public string m_strCONTENT4_VCHR = string.Empty;                    //主持人
        public string m_strCONTENT4_XML;
        public string m_strCONTENT4_RIGHT;
        public string m_strCONTENT5_VCHR = string.Empty;                    //记录人
        public string m_strCONTENT5_XML;
        public string m_strCONTENT5_RIGHT;
        public string m_strCONTENT6_VCHR = string.Empty;                    //病历摘要
        public string m_strCONTENT6_XML;
        public string m_strCONTENT6_RIGHT;
        public string m_strCONTENT7_VCHR = string.Empty;                    //会诊过程
        public string m_strCONTENT7_XML;
        public string m_strCONTENT7_RIGHT;

        /// <summary>
        /// m_strAddress_VCHR and m_strAddress are two separate fields, and writing one leaves the
        /// other unchanged.
        /// </summary>
        public string m_strAddress_VCHR = string.Empty;         //会诊地点

    }
}
