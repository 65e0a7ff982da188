/*
 * Declares serializable value objects for a surgical record: clsEMR_OperationRecord_GX holds one
 * record's items, and its m_objLimbInfoArr holds clsEMR_OperationRecordLimb_GX rows. Neither class
 * has methods, so callers read and set the public fields directly. Free-text items follow a stem
 * pattern of a bare field plus ...XML and ..._RIGHT companions. Choice items are a single code
 * string whose accepted values are listed only in the comment above them, and nothing here
 * validates those codes, so any string can be stored.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsEMR_OperationRecord_GX : clsTrackRecordContent
    {
        /// <summary>
        /// Starts at 0 until it is assigned. Each limb row carries its own m_lngEMR_SEQ, and
        /// nothing here forces the row's value to match this one.
        /// </summary>
        public long m_lngEMR_SEQ = 0;
        /// <summary>
        /// Starts as null, so a record without limb rows may hold null or an empty array, and
        /// readers must allow for both.
        /// </summary>
        public clsEMR_OperationRecordLimb_GX[] m_objLimbInfoArr;

        public string m_strOPNAME = string.Empty;
        public string m_strOPNAMEXML = string.Empty;

        public string m_strANANAME = string.Empty;
        public string m_strANANAMEXML = string.Empty;

        /// <summary>
        /// T:是,F:否
        /// </summary>
        public string m_strLIFTSIGNAFTEROP = string.Empty;

        /// <summary>
        /// full,normaltico,other, 具体请参看 
        /// clsEMR_OperationRecord_GXDAC.GetSkinFull(strSkinFull));
        /// </summary>
        public string m_strSKINFULL = string.Empty;

        /// <summary>
        /// T:是,F:否
        /// </summary>
        public string m_strSEEPBLOOD = string.Empty;

        /// <summary>
        /// hardlyhave,less,some,more,
        /// </summary>
        public string m_strPOSTURE = string.Empty;

        /// <summary>
        /// Four choice codes have an OTHER... stem beside them: OTHERPOSTURE, OTHERFOLEY,
        /// OTHERSKINANTISEPSIS and OTHERSAMPLE. Only the OTHER stem has XML and _RIGHT companions,
        /// while the code field itself has none. Nothing clears the OTHER text when the code
        /// changes.
        /// </summary>
        public string m_strOTHERPOSTURE = string.Empty;
        public string m_strOTHERPOSTUREXML = string.Empty;

        /// <summary>
        /// 止血带是否在位
        /// True:在,False:否
        /// </summary>
        public string m_strSTANCHSTRAP = string.Empty;

        /// <summary>
        /// uretedoctor,epistoma,urethorrhaphy
        /// </summary>
        public string m_strFOLEY = string.Empty;

        public string m_strOTHERFOLEY = string.Empty;
        public string m_strOTHERFOLEYXML = string.Empty;

        /// <summary>
        /// chlorhexidine,iodophor,polyvinyl,other
        ///EMR_OperationRecord_GXDAC.GetSkinAntiseptis(strSkinantiseptis
        /// </summary>
        public string m_strSKINANTISEPSIS = string.Empty;
        public string m_strOTHERSKINANTISEPSIS = string.Empty;
        public string m_strOTHERSKINANTISEPSISXML = string.Empty;

        /// <summary>
        /// Seven blood-product stems follow, from WHOLEBLOOD to OTHERBLOOD, each a bare value plus
        /// an XML companion. Their _RIGHT fields sit in the block further down, not beside them.
        /// </summary>
        public string m_strWHOLEBLOOD = string.Empty;
        public string m_strWHOLEBLOODXML = string.Empty;
        public string m_strREDCELL = string.Empty;
        public string m_strREDCELLXML = string.Empty;
        public string m_strPLASM = string.Empty;
        public string m_strPLASMXML = string.Empty;
        public string m_strSELFBLOOD = string.Empty;
        public string m_strSELFBLOODXML = string.Empty;
        public string m_strPLATELET = string.Empty;
        public string m_strPLATELETXML = string.Empty;
        public string m_strCOLDDEPOSIT = string.Empty;
        public string m_strCOLDDEPOSITXML = string.Empty;
        public string m_strOTHERBLOOD = string.Empty;
        public string m_strOTHERBLOODXML = string.Empty;

        /// <summary>
        /// m_strINLIQUID and m_strPISS each have XML and _RIGHT companions. m_strDRAIN, declared
        /// with them, has neither.
        /// </summary>
        public string m_strINLIQUID = string.Empty;
        public string m_strINLIQUIDXML = string.Empty;
        public string m_strPISS = string.Empty;
        public string m_strPISSXML = string.Empty;
        public string m_strDRAIN = string.Empty;


        /// <summary>
        /// surenotvisible,betterhardbreaky
        /// </summary>
        public string m_strSKINBEFOREOP = string.Empty;
        /// <summary>
        /// The before-operation skin item has one code and two description stems, _DESC here and
        /// _DESC2 at the end of the class, each with XML and _RIGHT companions. The after-operation
        /// skin item has only one description stem.
        /// </summary>
        public string m_strSKINBEFOREOP_DESC = string.Empty;
        public string m_strSKINBEFOREOP_DESCXML = string.Empty;

        /// <summary>
        /// surenotvisible,betterhardbreaky
        /// </summary>
        public string m_strSKINAFTEROP = string.Empty;
        public string m_strSKINAFTEROP_DESC = string.Empty;
        public string m_strSKINAFTEROP_DESCXML = string.Empty;

        /// <summary>
        /// none, patholic, epistoma, other,
        /// 具体请参考 EMR_OperationRecord_GXDAC.GetSample(strSample)
        /// </summary>
        public string m_strSAMPLE = string.Empty;
        public string m_strOTHERSAMPLE = string.Empty;
        public string m_strOTHERSAMPLEXML = string.Empty;

        /// <summary>
        /// T:是,F:否
        /// </summary>
        public string m_strAFTEROPSEND = string.Empty;

        /// <summary>
        /// m_strOPRECORD is the last XML-backed stem whose _RIGHT field sits in the separate block
        /// below.
        /// </summary>
        public string m_strOPRECORD = string.Empty;
        public string m_strOPRECORDXML = string.Empty;


        /// <summary>
        /// This _RIGHT block has 18 fields, one for each XML-backed stem declared above and in the
        /// same order. AXENICBAG, EMBEDDED and SKINBEFOREOP_DESC2 keep their _RIGHT fields next to
        /// them instead.
        /// </summary>
        public string m_strOPNAME_RIGHT = string.Empty;
        public string m_strANANAME_RIGHT = string.Empty;
        public string m_strOTHERPOSTURE_RIGHT = string.Empty;
        public string m_strOTHERFOLEY_RIGHT = string.Empty;
        public string m_strOTHERSKINANTISEPSIS_RIGHT = string.Empty;
        public string m_strWHOLEBLOOD_RIGHT = string.Empty;
        public string m_strREDCELL_RIGHT = string.Empty;
        public string m_strPLASM_RIGHT = string.Empty;
        public string m_strSELFBLOOD_RIGHT = string.Empty;
        public string m_strPLATELET_RIGHT = string.Empty;
        public string m_strCOLDDEPOSIT_RIGHT = string.Empty;
        public string m_strOTHERBLOOD_RIGHT = string.Empty;
        public string m_strINLIQUID_RIGHT = string.Empty;
        public string m_strPISS_RIGHT = string.Empty;
        public string m_strSKINBEFOREOP_DESC_RIGHT = string.Empty;
        public string m_strSKINAFTEROP_DESC_RIGHT = string.Empty;
        public string m_strOTHERSAMPLE_RIGHT = string.Empty;
        public string m_strOPRECORD_RIGHT = string.Empty;
        /// <summary>
        /// This is the only date in the record. A record that was never given a date carries
        /// DateTime.MinValue, not null.
        /// </summary>
        public DateTime m_dtmRecordDate = DateTime.MinValue;

        /// <summary>
        /// yes,no
        /// </summary>
        public string m_strAXENICBAG = string.Empty;
        /// <summary>
        /// The comments in this class list three spellings for two-way choices: T/F, True/False,
        /// and yes/no. Code that tests such a field must compare against the spelling given for
        /// that field. AXENICBAG and EMBEDDED also carry XML and _RIGHT companions, while GUIDING
        /// and HEALTHEDU carry none.
        /// </summary>
        public string m_strAXENICBAGXML = string.Empty;
        public string m_strAXENICBAG_RIGHT = string.Empty;
        /// <summary>
        /// yes,no
        /// </summary>
        public string m_strEMBEDDED = string.Empty;
        public string m_strEMBEDDEDXML = string.Empty;
        public string m_strEMBEDDED_RIGHT = string.Empty;
        /// <summary>
        /// above0.5withquestion
        /// </summary>
        public string m_strGUIDING = string.Empty;
        /// <summary>
        /// yes,no
        /// </summary>
        public string m_strHEALTHEDU = string.Empty;

        /// <summary>
        /// A second description stem for the before-operation skin item, with its own XML and
        /// _RIGHT companions. It is independent of m_strSKINBEFOREOP_DESC.
        /// </summary>
        public string m_strSKINBEFOREOP_DESC2 = string.Empty;
        public string m_strSKINBEFOREOP_DESC2XML = string.Empty;
        public string m_strSKINBEFOREOP_DESC2_RIGHT = string.Empty;
        
    }

    /// <summary>
    /// 手术记录 eee.surgicalrordlimb (单病种)
    /// </summary>
    [Serializable]
    public class clsEMR_OperationRecordLimb_GX : clsTrackRecordContent
    {
        /// <summary>
        /// Starts at 0 until assigned. Nothing links it to the owning record's sequence.
        /// </summary>
        public long m_lngEMR_SEQ = 0;

        /// <summary>
        /// Each row keeps m_intOrderID besides its array position, and nothing keeps the two in
        /// agreement. The inflation, deflation and total times below are all strings, so nothing
        /// checks that the total matches the other two.
        /// </summary>
        public int m_intOrderID = 0;

        /// <summary>
        /// 上肢
        /// </summary>
        public string m_strCUBITUS = string.Empty;

        /// <summary>
        /// 下肢
        /// </summary>
        public string m_strLEG = string.Empty;

        /// <summary>
        /// 左
        /// </summary>
        public string m_strLEFT = string.Empty;

        /// <summary>
        /// 右
        /// </summary>
        public string m_strRIGHT = string.Empty;

        /// <summary>
        /// 充气时间
        /// </summary>
        public string m_strCHARGETIME = string.Empty;

        /// <summary>
        /// 放气时间
        /// </summary>
        public string m_strDEFLATETIME = string.Empty;

        /// <summary>
        /// 总时长
        /// </summary>
        public string m_strALLTIME = string.Empty;

        /// <summary>
        /// 压力值
        /// </summary>
        public string m_strPRESS = string.Empty;
    }
}
