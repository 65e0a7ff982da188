/*
 * Defines the 24-hour delivery record. clsChildbirthreocrd_gy holds the header and body fields of
 * one sheet, clsChildbirthreocrd_Child_gy holds newborn check rows, and
 * clsChildbirthreocrd_gy_DataInfo carries an array of those rows. Both record types derive from
 * clsTrackRecordContent, while the DataInfo class, unlike the other DataInfo types here, does not
 * derive from clsTransDataInfo. Strings start empty and dates start at DateTime.MinValue, while
 * arrays and the status keep their type defaults.
 */
using System;
using jalmeDor;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	///24小时接产记录单
	/// </summary>
    [Serializable]
    public class clsChildbirthreocrd_gy : clsTrackRecordContent
    {
        /// <summary>
        /// This field has no initializer, so the status starts at 0, like any Int32 field.
        /// </summary>
        public Int32 m_intSTATUS;
        /// <summary>
        /// This sequence is an Int64, unlike the string sequences in the head-surgery rows, so it
        /// orders numerically without any parsing.
        /// </summary>
        public Int64 m_lngSEQUENCE_INT = 0;
        public string m_strREGISTERID_CHR = string.Empty;
        public string m_strINPATIENTID = string.Empty;
        public DateTime m_dtmINPATIENTDATE = DateTime.MinValue;
        public DateTime m_dtmCREATEDATE = DateTime.MinValue; //创建时间
        public DateTime m_dtmOPENDATE = DateTime.MinValue; //开启时间
        /// <summary>
        /// Every date in this class starts at DateTime.MinValue, and that is the value a reader
        /// sees when nothing has assigned it.
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public string m_strCREATEUSERID = string.Empty; //创建人
        /// <summary>
        /// Only the confirm reason has an XML twin. The other _VCHR fields below are single strings
        /// with no RIGHT or XML companion.
        /// </summary>
        public string m_strCONFIRMREASON = string.Empty;
        public string m_strCONFIRMREASONXML = string.Empty;
        public DateTime m_dtmFIRSTPRINTDATE = DateTime.MinValue;
        public DateTime m_dtmDEACTIVEDDATE = DateTime.MinValue;
        public string m_strDEACTIVEDOPERATORID = string.Empty;
        public DateTime m_dtmMODIFYDATE = DateTime.MinValue;
        public string m_strMODIFYUSERID = string.Empty;
        /// <summary>
        /// From here to the signature, each item is one string with no companion field, so a stored
        /// value is exactly the text that was entered.
        /// </summary>
        public string m_strCCKS_VCHR = string.Empty;
        public string m_strTMPL_VCHR = string.Empty;
        public string m_strTMPLFS_VCHR = string.Empty;
        public string m_strSSPYY_VCHR = string.Empty;
        public string m_strGKKQ_VCHR = string.Empty;
        public string m_strDYCC_VCHR = string.Empty;
        public string m_strTRMC_VCHR = string.Empty;
        public string m_strDRCC_VCHR = string.Empty;
        public string m_strFMFS_VCHR = string.Empty;
        public string m_strSSCYY_VCHR = string.Empty;
        public string m_strTPMC_VCHR = string.Empty;
        public string m_strDSCC_VCHR = string.Empty;
        public string m_strZCC_VCHR = string.Empty;
        /// <summary>
        /// TPMC appears as a plain field plus TPMC1 to TPMC5, with TPMC5 declared further down.
        /// Binary serialization matches fields by name, so the order of declaration does not affect
        /// it.
        /// </summary>
        public string m_strTPMC1_VCHR = string.Empty;
        public string m_strTPMC2_VCHR = string.Empty;
        public string m_strTPMC3_VCHR = string.Empty;
        public string m_strTPMC4_VCHR = string.Empty;
        public string m_strXTYCYY_VCHR = string.Empty;
        public string m_strTPMZ_VCHR = string.Empty;
        public string m_strTPZL_VCHR = string.Empty;
        public string m_strTPMC5_VCHR = string.Empty;
        public string m_strJDC_VCHR = string.Empty;
        public string m_strRJC_VCHR = string.Empty;
        public string m_strMCYC_VCHR = string.Empty;
        public string m_strYSL_VCHR = string.Empty;
        public string m_strYSYS_VCHR = string.Empty;
        public string m_strYSNCIS_VCHR = string.Empty;
        public string m_strHYSLCD_VCHR = string.Empty;
        public string m_strQKWZ_VCHR = string.Empty;
        public string m_strHHWZ_VCHR = string.Empty;
        public string m_strHHZS_VCHR = string.Empty;
        public string m_strSLLX_VCHR = string.Empty;
        public string m_strCHCX_VCHR = string.Empty;
        public string m_strDSCCSXL_VCHR = string.Empty;
        public string m_strCHLXSSXL_VCHR = string.Empty;
        public string m_strZSXL_VCHR = string.Empty;
        public string m_strCXYY_VCHR = string.Empty;
        public string m_strMJXY_VCHR = string.Empty;
        public string m_strMJXYZS_VCHR = string.Empty;
        public string m_strCCS_VCHR = string.Empty;
        public string m_strCCSZS_VCHR = string.Empty;
        public string m_strQTYW_VCHR = string.Empty;
        public string m_strCHXY_VCHR = string.Empty;
        public string m_strXSRSEX_VCHR = string.Empty;
        public string m_strXSRTZ_VCHR = string.Empty;
        public string m_strDYY_VCHR = string.Empty;
        public string m_strYFZPF_VCHR = string.Empty;
        public string m_strWFZPF_VCHR = string.Empty;
        public string m_strJJCL_VCHR = string.Empty;
        public string m_strJX_VCHR = string.Empty;
        public string m_strSCLX_VCHR = string.Empty;
        public string m_strTRCHQQ_VCHR = string.Empty;
        public string m_strLCFSXB_VCHR = string.Empty;
        /// <summary>
        /// There are six fixed ZD slots and no array, so a seventh needs a new field.
        /// </summary>
        public string m_strZD1_VCHR = string.Empty;
        public string m_strZD2_VCHR = string.Empty;
        public string m_strZD3_VCHR = string.Empty;
        public string m_strZD4_VCHR = string.Empty;
        public string m_strZD5_VCHR = string.Empty;
        public string m_strZD6_VCHR = string.Empty;
        public string m_strSSZZ_VCHR = string.Empty;
        public string m_strSSMC_VCHR = string.Empty;
        public string m_strTSJL_VCHR = string.Empty;
        /// <summary>
        /// The child row type below declares its own m_strSIGN_VCHR, and the two are separate
        /// fields on separate classes.
        /// </summary>
        public string m_strSIGN_VCHR = string.Empty;
    }

	/// <summary>
	/// 新生儿体查
	/// </summary>
    [Serializable]
    public class clsChildbirthreocrd_Child_gy : clsTrackRecordContent
	{
        /// <summary>
        /// This is an array of the class it belongs to, so a row can contain further rows. It
        /// starts null.
        /// </summary>
        public clsChildbirthreocrd_Child_gy[] m_objRecordArr;
        public string m_strSIGN_VCHR = string.Empty;
        public string m_strCHTIME_VCHR = string.Empty;
        public string m_strZGD_VCHR = string.Empty;
        public string m_strCXL_VCHR = string.Empty;
        public string m_strHYQQ_VCHR = string.Empty;
        public string m_strSIGNNAME_VCHR = string.Empty;
        /// <summary>
        /// The row number is held as text, so a string comparison puts "10" before "2".
        /// </summary>
        public string m_strROWNUMBER_VCHR = string.Empty;
        public string m_strSTATE_VCHR = string.Empty;
	}

    /// <summary>
    /// 24小时接产记录单Info
    /// </summary>
    [Serializable]
    public class clsChildbirthreocrd_gy_DataInfo
    {
        /// <summary>
        /// This class holds only the newborn rows: the array is null until assigned, and there is
        /// no field for the parent sheet.
        /// </summary>
        public clsChildbirthreocrd_Child_gy[] m_objRecordArr;
    }
}
