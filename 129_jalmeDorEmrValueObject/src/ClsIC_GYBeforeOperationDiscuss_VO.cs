/*
 * Serializable holders for a pre-operation discussion. clsGYBeforeOperationDiscuss_VO extends
 * clsTrackRecordContent with discussion content as a _VCHR/_XML/_RIGHT triple, plus an address and
 * two participant id strings. clsPrintInfo_clsGYBeforeOperationDiscuss carries patient header
 * fields and a single record to print.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsGYBeforeOperationDiscuss_VO : clsTrackRecordContent
    {
        /// <summary>
        /// Only the _VCHR field starts empty. The _XML and _RIGHT fields and the three fields below
        /// start as null.
        /// </summary>
        public string m_strDISCUSSCONTENT_VCHR = string.Empty;
        public string m_strDISCUSSCONTENT_XML;
        public string m_strDISCUSSCONTENT_RIGHT;
        public string m_strADDRESS;
        public string m_strPEOPLEATTENDID;
        public string m_strPEOPLEHOSTID;

    }

    /// <summary>
    /// Unlike the endocrine print type, this holds one first-print date and one record, yet still
    /// keeps the first-print flags as an array.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_clsGYBeforeOperationDiscuss
    {
        public string m_StrRegisterId;
        public string m_strInPatentID;
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;

        /// <summary>
        /// 床位
        /// </summary>
        public string m_strBedName;

        /// <summary>
        /// 科室
        /// </summary>
        public string m_strDeptName;

        /// <summary>
        /// 病区
        /// </summary>
        public string m_strAreaName;

        public DateTime m_dtmInPatientDate;

        public DateTime m_dtmOpenDate;

        public DateTime m_dtmBirthDate;

        public string m_strHISInPatientID;

        public DateTime m_dtmHISInPatientDate;

        public clsTransDataInfo[] m_objTransDataArr;

        /// <summary>
        /// 第一次打印日期
        /// </summary>       
        public DateTime m_dtmFirstPrintDate;           
        /// <summary>
        /// 是不是第一次打印
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;

        //记录内容
        public clsGYBeforeOperationDiscuss_VO m_objRecordContent;
    }
}
