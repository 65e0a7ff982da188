/*
 * Defines three serializable data holders for one nursing record form. The first is a header-level
 * content class with one set of fields per column. The second is a detail class that carries a
 * single free-text content trio plus audit dates and user IDs. The third is a transfer container
 * that carries arrays of both. Neither content class has behaviour of its own: both inherit from
 * clsTrackRecordContent, and the container inherits from clsTransDataInfo, so instances can travel
 * wherever those base types are accepted. In both content classes every declared string starts as
 * string.Empty and every DateTime as DateTime.MinValue, so a freshly built object has no null
 * fields among those declared here.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文件名：clsBadyIllnessCricsRecordContent_GD_VO.cs
    /// 文件功能描述：病危病重患者护理记录单的主表内容类
    /// </summary>
    [System.Serializable]
    public class clsBadyIllnessCricsRecordContent_GD : clsTrackRecordContent
    {
        #region 栏目Value

        /// <summary>
        /// m_lngSIGNID and m_intClass have no initializer and start at 0, so an unassigned value
        /// cannot be told apart from one deliberately set to 0.
        /// </summary>
        public long m_lngSIGNID;

        public int m_intClass;

        /// <summary>
        /// Two separate dates are kept, m_dtmRECORDDATE and m_dtRECORDDAY. Both start at
        /// DateTime.MinValue, and because DateTime is a value type, code testing for an unset date
        /// must compare against MinValue rather than null.
        /// </summary>
        public DateTime m_dtmRECORDDATE = System.DateTime.MinValue;

        public DateTime m_dtRECORDDAY = System.DateTime.MinValue;

        public string m_strSIGNNAME = string.Empty;

        /// <summary>
        /// From here on, each clinical column is declared as a pair: a plain field and an
        /// XML-suffixed companion. Its third member appears later in the _RIGHT block, so adding a
        /// column means adding three fields in two places to keep the pattern.
        /// </summary>
        public string m_strBIRTHDAYNUM = string.Empty;
        public string m_strBIRTHDAYNUMXML = string.Empty;

        public string m_strCOMMONCRICS = string.Empty;
        public string m_strCOMMONCRICSXML = string.Empty;

        public string m_strABSORB = string.Empty;
        public string m_strABSORBXML = string.Empty;

        public string m_strRELIEVE = string.Empty;
        public string m_strRELIEVEXML = string.Empty;

        public string m_strSKIN = string.Empty;
        public string m_strSKINXML = string.Empty;

        public string m_strCONGMEN = string.Empty;
        public string m_strCONGMENXML = string.Empty;

        public string m_strSPAWNHEMA = string.Empty;
        public string m_strSPAWNHEMAXML = string.Empty;

        public string m_strHEDFIVESENCE = string.Empty;
        public string m_strHEDFIVESENCEXML = string.Empty;

        public string m_strMOUTH = string.Empty;
        public string m_strMOUTHXML = string.Empty;

        public string m_strHEART = string.Empty;
        public string m_strHEARTXML = string.Empty;

        public string m_strLUNG = string.Empty;
        public string m_strLUNGXML = string.Empty;

        public string m_strPAUNCH = string.Empty;
        public string m_strPAUNCHXML = string.Empty;

        public string m_strNAVEL = string.Empty;
        public string m_strNAVELXML = string.Empty;

        public string m_strSTERN = string.Empty;
        public string m_strSTERNXML = string.Empty;

        public string m_strSEX = string.Empty;
        public string m_strSEXXML = string.Empty;

        public string m_strLIMB = string.Empty;
        public string m_strLIMBXML = string.Empty;

        public string m_strICTERUS = string.Empty;
        public string m_strICTERUSXML = string.Empty;

        public string m_strCOURAGEHSCD = string.Empty;
        public string m_strCOURAGEHSCDXML = string.Empty;

        public string m_strOTHER = string.Empty;
        public string m_strOTHERXML = string.Empty;

        public string m_strTEST = string.Empty;
        public string m_strTESTXML = string.Empty;

        public string m_strDISPOSE = string.Empty;
        public string m_strDISPOSEXML = string.Empty;

        /// <summary>
        /// The _RIGHT block repeats all 21 column names of the pairs above in the same order, from
        /// BIRTHDAYNUM through DISPOSE.
        /// </summary>
        public string m_strBIRTHDAYNUM_RIGHT = string.Empty;

        public string m_strCOMMONCRICS_RIGHT = string.Empty;

        public string m_strABSORB_RIGHT = string.Empty;

        public string m_strRELIEVE_RIGHT = string.Empty;

        public string m_strSKIN_RIGHT = string.Empty;

        public string m_strCONGMEN_RIGHT = string.Empty;

        public string m_strSPAWNHEMA_RIGHT = string.Empty;

        public string m_strHEDFIVESENCE_RIGHT = string.Empty;

        public string m_strMOUTH_RIGHT = string.Empty;

        public string m_strHEART_RIGHT = string.Empty;

        public string m_strLUNG_RIGHT = string.Empty;

        public string m_strPAUNCH_RIGHT = string.Empty;

        public string m_strNAVEL_RIGHT = string.Empty;

        public string m_strSTERN_RIGHT = string.Empty;

        public string m_strSEX_RIGHT = string.Empty;

        public string m_strLIMB_RIGHT = string.Empty;

        public string m_strICTERUS_RIGHT = string.Empty;

        public string m_strCOURAGEHSCD_RIGHT = string.Empty;

        public string m_strOTHER_RIGHT = string.Empty;

        public string m_strTEST_RIGHT = string.Empty;

        public string m_strDISPOSE_RIGHT = string.Empty;

        /// <summary>
        /// These hold user names rather than IDs. The detail class has its own create and modify
        /// name fields, so a header and its details can name different users.
        /// </summary>
        public string m_strContentCreateUserName = string.Empty;

        public string m_strContentModifyUserName = string.Empty;

        /// <summary>
        /// m_strSignId and m_strSignName are distinct from m_lngSIGNID and m_strSIGNNAME above. C#
        /// treats names that differ only in case as separate fields, so writing one leaves the
        /// other unchanged.
        /// </summary>
        public string m_strSignId = string.Empty;
        public string m_strSignName = string.Empty;
        #endregion
    }

    /// <summary>
    /// 文件名：clsBadyIllnessCricsRecordContent_GD_VO.cs
    /// 文件功能描述：病危病重患者护理记录单的详细表内容类
    /// </summary>
    [System.Serializable]
    public class clsBadyIllnessCricsRecordContent_GDDetail : clsTrackRecordContent
    {
        #region 栏目Value

        /// <summary>
        /// This m_intClass belongs to the detail row and is independent of the header field with
        /// the same name. Nothing in these classes links a detail to a header beyond the values the
        /// caller puts in these fields.
        /// </summary>
        public int m_intClass;

        /// <summary>
        /// The inpatient ID is a string, so IDs with leading zeros or letters are kept exactly as
        /// written.
        /// </summary>
        public string m_strINPATIENTID = string.Empty;

        public DateTime m_dtmINPATIENTDATE = System.DateTime.MinValue;

        public DateTime m_dtmOPENDATE = System.DateTime.MinValue;

        public DateTime m_dtmCREATERECORDDATE = System.DateTime.MinValue;

        public string m_strCREATERECORDUSERID = string.Empty;

        public string m_strMODIFYRECORDUSERID = string.Empty;

        public DateTime m_dtmMODIFYDATE = System.DateTime.MinValue;

        /// <summary>
        /// Detail content is one trio, made of m_strRECORDCONTENTAll, m_strRECORDCONTENTXML and
        /// m_strRECORDCONTENT_RIGHT, rather than per-column fields. Its first member ends in All,
        /// not a bare name, which matters to any code that builds names by pattern.
        /// </summary>
        public string m_strRECORDCONTENTAll = string.Empty;

        public string m_strRECORDCONTENTXML = string.Empty;

        public string m_strRECORDCONTENT_RIGHT = string.Empty;

        public DateTime m_dtmRECORDDATE = System.DateTime.MinValue;

        public string m_strDetailCreateUserName = string.Empty;

        public string m_strDetailModifyUserName = string.Empty;

        #endregion
    }

    /// <summary>
    /// 文件名：clsBadyIllnessCricsRecordContent_GD_VO.cs
    /// </summary>
    [System.Serializable]
    public class clsBadyIllnessCricsRecordContent_GDDataInfo : clsTransDataInfo
    {
        #region 栏目Array

        /// <summary>
        /// Both arrays start null and are independent of each other. A receiver must check each for
        /// null before reading Length, and their lengths need not match.
        /// </summary>
        public clsBadyIllnessCricsRecordContent_GD[] m_objRecordArr;

        public clsBadyIllnessCricsRecordContent_GDDetail[] m_objDetailArr;
        #endregion
    }
}
