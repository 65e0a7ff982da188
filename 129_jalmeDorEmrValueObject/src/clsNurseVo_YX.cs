/*
 * Declares serializable data holders for nursing, neurology, ICU-style and case-history records.
 * None of them has methods: callers fill and read public fields directly. Most recorded items are
 * groups of strings that share a stem and differ by a _VCHR (or no suffix), _XML and _RIGHT/_Right
 * suffix, and a few numeric items are held as float. Record classes derive from
 * clsTrackRecordContent or clsBaseCaseHistoryInfo. Data-info classes derive from clsTransDataInfo
 * and wrap arrays of those records, and the print-info classes pair patient header fields with
 * arrays of data-info objects. Whether a field starts as null, 0, DateTime.MinValue or
 * string.Empty depends on its initializer, and that differs from class to class.
 */
using System;
using System.Xml.Serialization;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// The Serializable attribute lets runtime serializers that honour it write every field by name
    /// and type. Renaming, retyping or removing a field therefore changes how instances written
    /// earlier read back, even though no code in this class refers to those names.
    /// </summary>
    [Serializable]
    public class clsNurseVO_YX : clsTrackRecordContent
    {
        #region "变量定义"
        /// <summary>
        /// Every string field of this class is initialized to string.Empty, so a freshly built
        /// record can be read with Length or string comparisons without a null check. The same
        /// stems in clsNeuroLogistVO start as null instead, so code shared between the two classes
        /// cannot rely on this.
        /// </summary>
        public string m_strTEMPERATURE_VCHR = string.Empty;
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        public string m_strTEMPERATURE_XML = string.Empty;
        /// <summary>
        /// Each item is a trio of _VCHR, _RIGHT and _XML strings declared in that order. The three
        /// strings are separate fields, so setting one never updates the others, and code that
        /// copies an item has to move all three.
        /// </summary>
        public string m_strPULSE_VCHR = string.Empty;
        public string m_strPULSE_RIGHT = string.Empty;
        public string m_strPULSE_XML = string.Empty;
        public string m_strBREATHING_VCHR = string.Empty;
        public string m_strBREATHING_RIGHT = string.Empty;
        public string m_strBREATHING_XML = string.Empty;
        public string m_strBLOODPRESS_VCHR = string.Empty;
        public string m_strBLOODPRESS_RIGHT = string.Empty;
        public string m_strBLOODPRESS_XML = string.Empty;
        public string m_strBLOODOXYGEN_VCHR = string.Empty;
        public string m_strBLOODOXYGEN_RIGHT = string.Empty;
        public string m_strBLOODOXYGEN_XML = string.Empty;
        public string m_strCONSCIOUS_VCHR = string.Empty;
        public string m_strCONSCIOUS_RIGHT = string.Empty;
        public string m_strCONSCIOUS_XML = string.Empty;
        /// <summary>
        /// The intake and output items are split into content and volume trios, and all of them are
        /// strings here. Any arithmetic on volumes has to parse the text first, and an unfilled
        /// volume reads as an empty string rather than 0.
        /// </summary>
        public string m_strINCONTENT_VCHR = string.Empty;
        public string m_strINCONTENT_RIGHT = string.Empty;
        public string m_strINCONTENT_XML = string.Empty;
        public string m_strINVOLUME_VCHR = string.Empty;
        public string m_strINVOLUME_RIGHT = string.Empty;
        public string m_strINVOLUME_XML = string.Empty;
        public string m_strOUTCONTENT_VCHR = string.Empty;
        public string m_strOUTCONTENT_RIGHT = string.Empty;
        public string m_strOUTCONTENT_XML = string.Empty;
        public string m_strOUTVOLUME_VCHR = string.Empty;
        public string m_strOUTVOLUME_RIGHT = string.Empty;
        public string m_strOUTVOLUME_XML = string.Empty;
        /// <summary>
        /// Feed type, feed kind and the OIN type and amount trios follow the same three-string
        /// pattern. Nothing in the class links a type to its matching kind or amount, so their
        /// consistency is up to the code that fills them.
        /// </summary>
        public string m_strFEEDTYPE_VCHR = string.Empty;
        public string m_strFEEDTYPE_RIGHT = string.Empty;
        public string m_strFEEDTYPE_XML = string.Empty;
        public string m_strFEEDKIND_VCHR = string.Empty;
        public string m_strFEEDKIND_RIGHT = string.Empty;
        public string m_strFEEDKIND_XML = string.Empty;
        public string m_strOINTYPE_VCHR = string.Empty;
        public string m_strOINTYPE_RIGHT = string.Empty;
        public string m_strOINTYPE_XML = string.Empty;
        public string m_strOINMUCH_VCHR = string.Empty;
        public string m_strOINMUCH_RIGHT = string.Empty;
        public string m_strOINMUCH_XML = string.Empty;
        public string m_strCOUGH_VCHR = string.Empty;
        public string m_strCOUGH_RIGHT = string.Empty;
        public string m_strCOUGH_XML = string.Empty;
        public string m_strINFUSION_VCHR = string.Empty;
        public string m_strINFUSION_RIGHT = string.Empty;
        public string m_strINFUSION_XML = string.Empty;
        public string m_strNEEDLE_VCHR = string.Empty;
        public string m_strNEEDLE_RIGHT = string.Empty;
        public string m_strNEDDLE_XML = string.Empty;
        public string m_strHEATH_VCHR = string.Empty;
        public string m_strHEATH_RIGHT = string.Empty;
        public string m_strHEATH_XML = string.Empty;
        /// <summary>
        /// The two custom items carry a _NAME string next to the value, XML and RIGHT strings,
        /// which the fixed items do not have. Their trios are declared in VCHR, XML, RIGHT order.
        /// Only CUSTOM1 and CUSTOM2 exist, so a third custom column means adding four new fields.
        /// </summary>
        public string m_strCUSTOM1_VCHR = string.Empty;
        public string m_strCUSTOM1_XML = string.Empty;
        public string m_strCUSTOM1_RIGHT = string.Empty;
        public string m_strCUSTOM1_NAME = string.Empty;
        public string m_strCUSTOM2_VCHR = string.Empty;
        public string m_strCUSTOM2_XML = string.Empty;
        public string m_strCUSTOM2_RIGHT = string.Empty;
        public string m_strCUSTOM2_NAME = string.Empty;
        /// <summary>
        /// The special trio also starts empty. It is one flat set of strings rather than a list, so
        /// several special entries for one record have to be packed into these strings by the
        /// caller.
        /// </summary>
        public string m_strSPECIAL_VCHR = string.Empty;
        public string m_strSPECIAL_RIGHT = string.Empty;
        public string m_strSPECIAL_XML = string.Empty;
        /// <summary>
        /// The education and inspection arrays have no initializer and stay null until assigned,
        /// unlike the strings around them. A record with no such entries can therefore hold null
        /// rather than an empty array, and callers should test for null before reading Length.
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        public clsNurseRecordInpectInfo[] m_objInpectArr;
        /// <summary>
        /// The diagnose trio is declared after the two arrays, in VCHR, XML, RIGHT order, and
        /// starts as string.Empty like the other strings in this class.
        /// </summary>
        public string m_strDIAGNOSE_VCHR = string.Empty;
        public string m_strDIAGNOSE_XML = string.Empty;
        public string m_strDIAGNOSE_RIGHT = string.Empty;
        #endregion
    }

    /// <summary>
    /// Adds two arrays of clsNurseVO_YX records to what clsTransDataInfo holds. Both arrays start
    /// null, and nothing here ties the length or order of one to the other.
    /// </summary>
    [Serializable]
    public class clsNurseRecord_DataInfo_YX : clsTransDataInfo
    {
        /// <summary>
        /// Record and detail arrays share the element type clsNurseVO_YX, so the type alone does
        /// not show which array an instance came from. The caller has to keep track of that.
        /// </summary>
        public clsNurseVO_YX[] m_objRecordArr;
        public clsNurseVO_YX[] m_objDetailArr;
    }

    /// <summary>
    /// Has no base class and is not related to clsPrintInfo_NeuroLogist by inheritance, even though
    /// both declare the same header fields. An instance of one cannot be passed where the other is
    /// expected.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_NurseRecord_yx
    {
        /// <summary>
        /// The header fields have no initializer: the strings start as null, not string.Empty, so
        /// printing code should guard against null before formatting them.
        /// </summary>
        public string m_StrRegisterId;
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        /// <summary>
        /// These DateTime fields are value types with no initializer, so until assigned they hold
        /// default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmBirthDate;
        /// <summary>
        /// The HIS in-patient ID and date are kept apart from m_strInPatentID and
        /// m_dtmInPatientDate. Assigning one pair leaves the other unchanged, so each pair must be
        /// filled on its own.
        /// </summary>
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate;

        /// <summary>
        /// The four arrays each start null. No code in this class keeps their lengths equal, so
        /// code that walks them with one shared index has to check every array's length first.
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime[] m_dtmFirstPrintDateArr;
        public bool[] m_blnIsFirstPrintArr;
        /// <summary>
        /// The print data array is typed to the nursing data-info class. Because that class derives
        /// from clsTransDataInfo, the same instances can also be stored in m_objTransDataArr.
        /// </summary>
        public clsNurseRecord_DataInfo_YX[] m_objPrintDataArr;
    }

    #region 神经内科用
    /// <summary>
    /// Unlike clsNurseVO_YX, the value, XML and RIGHT strings of this class have no initializer and
    /// read as null until assigned. Only the four intake and output strings near the end start as
    /// string.Empty, so any code reading the other fields has to handle null.
    /// </summary>
    [Serializable]
    public class clsNeuroLogistVO : clsTrackRecordContent
    {
        //		*C		意识		m_CONSCIOUS		V+X+R			vchar		m_CONSCIOUS_VCHR	XML			m_CONSCIOUS_XML	右对齐		m_CONSCIOUS_RIGHT
        //		*11		瞳孔（左边直径）	m_PUPILDIAMETER1	V+X+R			VCHR		m_PUPILDIAMETER1_VCHR	XML		m_PUPILDIAMETER1_XML	右对齐		m_PUPILDIAMETER1_RIGHT
        //		*1		瞳孔（右边直径）	m_PUPILDIAMETER2	V+X+R			VCHR		m_PUPILDIAMETER2_VCHR	XML		m_PUPILDIAMETER2_XML	右对齐		m_PUPILDIAMETER2_RIGHT
        //		*BA		瞳孔(L)		m_PUPILLIGHT1	V+X+R			VCHR		m_PUPILLIGHT1_VCHR	XML			m_PUPILLIGHT1_XML右对齐			m_PUPILLIGHT1_RIGHT
        //		*BB		瞳孔（R）	m_PUPILLIGHT2	V+X+R			VCHR		m_PUPILLIGHT2_VCHR	XML			m_PUPILLIGHT2_XML	右对齐		m_PUPILLIGHT2_RIGHT
        //		*1B		体温		m_TEMPERATURE	V+X+R			VCHR		m_TEMPERATURE_VCHR	XML			m_TEMPERATURE_XML	右对齐		m_TEMPERATURE_RIGHT
        //		*A5		脉搏		m_PULSE		V+X+R			VCHR		m_PULSE_VCHR	XML			m_PULSE_XML		右对齐		m_PULSE_RIGHT
        //		*A6		呼吸		m_BREATHING	V+X+R			VCHR		m_BREATHING_VCHR	XML			m_BREATHING_XML		右对齐		m_BREATHING_RIGHT
        //		*9		血压		m_BLOODPRESS	V+X+R			VCHR		m_BLOODPRESS_VCHR	XML			m_BLOODPRESS_XML	右对齐		m_BLOODPRESS_RIGHT
        //		*B6		血氧饱和度	m_BLOODOXYGEN	V+X+R			VCHR		m_BLOODOXYGEN_VCHR	XML		m_BLOODOXYGEN_XML	右对齐		m_BLOODOXYGEN_RIGHT
        //		*62		血糖		m_BLOODSUGAR	V+X+R			VCHR		m_BLOODSUGAR_VCHR	XML			m_BLOODSUGAR_XML	右对齐		m_BLOODSUGAR_RIGHT
        //		*64		头痛		m_HEADACHE	V+X+R			VCHR		m_HEADACHE_VCHR	XML			m_HEADACHE_XML		右对齐		m_HEADACHE_RIGHT
        //		*81		恶心		m_NAUSEA	V+X+R			VCHR		m_NAUSEA_VCHR	XML			m_NAUSEA_XML		右对齐		m_NAUSEA_RIGHT
        //		*82		呕吐		m_VOMITING	V+X+R			VCHR		m_VOMITING_VCHR	XML			m_VOMITING_XML		右对齐		m_VOMITING_RIGHT
        //									VCHR		m_CUSTOM1_VCHR	XML			m_CUSTOM1_XML			右对齐		m_CUSTOM1_RIGHT
        //									VCHR		m_CUSTOM2_VCHR	XML			m_CUSTOM2_XML			右对齐		m_CUSTOM2_RIGHT
        //		*C1		特殊记录	m_SPECIAL	V+X+R			VHCR		m_SPECIAL_VCHR	XML			m_SPECIAL_XML		右对齐		m_SPECIAL_RIGHT

        public string m_strCONSCIOUS_VCHR;
        /// <summary>
        /// Each item here is declared in VCHR, XML, RIGHT order, which differs from the VCHR,
        /// RIGHT, XML order used for the shared stems in clsNurseVO_YX. The order of declaration
        /// has no effect on code that reads the fields by name.
        /// </summary>
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;
        public string m_strPUPILDIAMETER1_VCHR;
        public string m_strPUPILDIAMETER1_XML;
        public string m_strPUPILDIAMETER1_RIGHT;
        public string m_strPUPILDIAMETER2_VCHR;
        public string m_strPUPILDIAMETER2_XML;
        public string m_strPUPILDIAMETER2_RIGHT;
        public string m_strPUPILLIGHT1_VCHR;
        public string m_strPUPILLIGHT1_XML;
        public string m_strPUPILLIGHT1_RIGHT;
        public string m_strPUPILLIGHT2_VCHR;
        public string m_strPUPILLIGHT2_XML;
        public string m_strPUPILLIGHT2_RIGHT;

        /// <summary>
        /// The vital-sign stems match those of clsNurseVO_YX, but these are separate fields of a
        /// separate class. Moving a value between the two classes means copying each string
        /// explicitly, and a null here has to be mapped to an empty string there.
        /// </summary>
        public string m_strTEMPERATURE_VCHR;
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;
        public string m_strPULSE_VCHR;
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;
        public string m_strBREATHING_VCHR;
        public string m_strBREATHING_XML;
        public string m_strBREATHING_RIGHT;
        public string m_strBLOODPRESS_VCHR;
        public string m_strBLOODPRESS_XML;
        public string m_strBLOODPRESS_RIGHT;
        public string m_strBLOODOXYGEN_VCHR;
        public string m_strBLOODOXYGEN_XML;
        public string m_strBLOODOXYGEN_RIGHT;
        /// <summary>
        /// The blood sugar trio has no counterpart in clsNurseVO_YX, so copying a record from this
        /// class to that one drops it.
        /// </summary>
        public string m_strBLOODSUGAR_VCHR;
        public string m_strBLOODSUGAR_XML;
        public string m_strBLOODSUGAR_RIGHT;

        /// <summary>
        /// Headache, nausea and vomiting trios follow the same null-until-assigned pattern as the
        /// rest of this block.
        /// </summary>
        public string m_strHEADACHE_VCHR;
        public string m_strHEADACHE_XML;
        public string m_strHEADACHE_RIGHT;
        public string m_strNAUSEA_VCHR;
        public string m_strNAUSEA_XML;
        public string m_strNAUSEA_RIGHT;
        public string m_strVOMITING_VCHR;
        public string m_strVOMITING_XML;
        public string m_strVOMITING_RIGHT;

        /// <summary>
        /// As in clsNurseVO_YX, the two custom items add a _NAME string. Here all four strings of
        /// each custom item start as null.
        /// </summary>
        public string m_strCUSTOM1_VCHR;
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        public string m_strCUSTOM1_NAME;
        public string m_strCUSTOM2_VCHR;
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_NAME;

        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_RIGHT;
        public string m_strSPECIAL_XML;

        /// <summary>
        /// Intake and output are each a single value string plus a RIGHT string, with no XML
        /// partner. They are the only strings in this class initialized to string.Empty, so a new
        /// instance has "" here and null in the fields above.
        /// </summary>
        public string m_strINTAKE = string.Empty;
        public string m_strOUTPUT = string.Empty;
        public string m_strINTAKE_RIGHT = string.Empty ;
        public string m_strOUTPUT_RIGHT = string.Empty ;

        /// <summary>
        /// Both arrays start null, as in clsNurseVO_YX, and need a null check before use.
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        public clsNurseRecordInpectInfo[] m_objInpectArr;
    }

    /// <summary>
    /// Same shape as clsNurseRecord_DataInfo_YX, but its record and detail arrays hold
    /// clsNeuroLogistVO. The two data-info classes are unrelated apart from both deriving from
    /// clsTransDataInfo.
    /// </summary>
    [Serializable]
    public class clsNeuroLogist_DataInfo : clsTransDataInfo
    {
        public clsNeuroLogistVO[] m_objRecordArr;
        public clsNeuroLogistVO[] m_objDetailArr;
    }

    /// <summary>
    /// Repeats the header and array fields of clsPrintInfo_NurseRecord_yx, including the
    /// uninitialized strings and DateTime.MinValue defaults. The only difference is that the print
    /// data array holds clsNeuroLogist_DataInfo.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_NeuroLogist
    {
        public string m_StrRegisterId;
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmBirthDate;
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate;

        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime[] m_dtmFirstPrintDateArr;
        public bool[] m_blnIsFirstPrintArr;
        public clsNeuroLogist_DataInfo[] m_objPrintDataArr;
    }
    #endregion

    # region 体温生命体征记录单

    /// <summary>
    /// A single flat record with well over two hundred fields. Most strings start as string.Empty,
    /// a group of numeric items are float and default to 0, and several dates are DateTime fields
    /// set to DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class clsISURGERYICUWARDSHIP : clsTrackRecordContent
    {
        #region 变量定义
        /// <summary>
        /// The in-patient, open and create dates are held as strings here, not DateTime. Comparing
        /// or sorting them compares text rather than time, and their format is whatever the filling
        /// code writes.
        /// </summary>
        public string m_strINPATIENTID = string.Empty ;
        public string m_strINPATIENTDATE = string.Empty ;
        public string m_strOPENDATE = string.Empty ;
        public string m_strCREATEDATE = string.Empty ;
        public string m_strCREATEUSERID = string.Empty ;
        public string m_strWEIGHT = string.Empty ;
        public string m_strDATEAFTEROPERATION = string.Empty ;
        public string m_strIDCODE = string.Empty ;
        public string m_strOPERATIONNAME = string.Empty ;
        /// <summary>
        /// Despite the str prefix this field is a DateTime, initialized to DateTime.MinValue, so it
        /// must be assigned a DateTime value rather than text.
        /// </summary>
        public DateTime m_strOPERATIONDATE = DateTime.MinValue;
        public string m_strPBODYPART = string.Empty ;
        public string m_strPCONSCIOUSNESS = string.Empty ;
        public string m_strPPUPIL = string.Empty ;
        public string m_strPREFLECT = string.Empty ;
        public string m_strCTEMPERATURE = string.Empty ;
        public string m_strCSMALLTEMPERATURE = string.Empty ;
        public string m_strCHEARTRATE = string.Empty ;
        public string m_strCHEARTRHYTHM = string.Empty ;
        public string m_strCSD = string.Empty ;
        public string m_strCCVP = string.Empty ;
        /// <summary>
        /// These six values are floats with no initializer, so they read as 0 until set. A stored 0
        /// cannot be told apart from a value that was never entered. Their XML and _Right
        /// companions are strings declared further down.
        /// </summary>
        public float m_fltIGS;
        public float m_fltINS;
        public float m_fltINTATAL;
        public float m_fltOTATAL;
        public float m_fltOEMIEMCTION;
        public float m_fltOGASTRICJUICE;
        /// <summary>
        /// DPHYSIC and DCURE each have eight numbered slots. Every slot also has a matching XML and
        /// _Right string declared later in the class, so adding a ninth slot means adding three
        /// fields per stem.
        /// </summary>
        public string m_strDPHYSIC1 = string.Empty ;
        public string m_strDPHYSIC2 = string.Empty ;
        public string m_strDPHYSIC3 = string.Empty ;
        public string m_strDPHYSIC4 = string.Empty ;
        public string m_strDPHYSIC5 = string.Empty ;
        public string m_strDPHYSIC6 = string.Empty ;
        public string m_strDPHYSIC7 = string.Empty ;
        public string m_strDPHYSIC8 = string.Empty ;
        public string m_strDCURE1 = string.Empty ;
        public string m_strDCURE2 = string.Empty ;
        public string m_strDCURE3 = string.Empty ;
        public string m_strDCURE4 = string.Empty ;
        public string m_strDCURE5 = string.Empty ;
        public string m_strDCURE6 = string.Empty ;
        public string m_strDCURE7 = string.Empty ;
        public string m_strDCURE8 = string.Empty ;
        /// <summary>
        /// The special note and the B-, T- and S-prefixed groups below are plain strings
        /// initialized to string.Empty, whatever kind of reading they hold.
        /// </summary>
        public string m_strSESPECIALLYNOTE = string.Empty ;
        public string m_strBBLUSETIME = string.Empty ;
        public string m_strBBLUSEMACHINETYPE = string.Empty ;
        public string m_strBBLUSEMODE = string.Empty ;
        public string m_strBVT = string.Empty ;
        public string m_strBEXPIREDMV = string.Empty ;
        public string m_strBBLUESPRESSURE = string.Empty ;
        public string m_strBBLUSENUM = string.Empty ;
        public string m_strBFIO2PEEP = string.Empty ;
        public string m_strBMAXIP = string.Empty ;
        public string m_strBBLUSESOUND = string.Empty ;
        public string m_strBPHLEGMCOLOR = string.Empty ;
        public string m_strBSQ2 = string.Empty ;
        public string m_strTCOLLECTBLOODPOINT = string.Empty ;
        public string m_strTPH = string.Empty ;
        public string m_strTPCO2 = string.Empty ;
        public string m_strTP02 = string.Empty ;
        public string m_strTHCO3 = string.Empty ;
        public string m_strTTCO2 = string.Empty ;
        public string m_strTBE = string.Empty ;
        public string m_strTSAT = string.Empty ;
        public string m_strTO2CT = string.Empty ;
        public string m_strSCMH2O = string.Empty ;
        public string m_strSSD = string.Empty ;
        public string m_strSMEAN = string.Empty ;
        public string m_strSWEDGE = string.Empty ;
        public string m_strSCOCI = string.Empty ;
        /// <summary>
        /// XML strings for the items above, one per stem, all initialized to string.Empty. They are
        /// independent of the value fields, so setting a value does not produce or clear its XML.
        /// </summary>
        public string m_strPBODYPARTXML = string.Empty ;
        public string m_strPCONSCIOUSNESSXML = string.Empty ;
        public string m_strPPUPILXML = string.Empty ;
        public string m_strPREFLECTXML = string.Empty ;
        public string m_strCTEMPERATUREXML = string.Empty ;
        public string m_strCSMALLTEMPERATUREXML = string.Empty ;
        public string m_strCHEARTRATEXML = string.Empty ;
        public string m_strCHEARTRHYTHMXML = string.Empty ;
        public string m_strCSDXML = string.Empty ;
        public string m_strCCVPXML = string.Empty ;
        /// <summary>
        /// These XML strings sit beside the float fields declared earlier. The value is numeric
        /// while its XML form is text, so the two have to be converted separately when either
        /// changes.
        /// </summary>
        public string m_strIGSXML = string.Empty ;
        public string m_strINSXML = string.Empty ;
        public string m_strINTATALXML = string.Empty ;
        public string m_strOTATALXML = string.Empty ;
        public string m_strOEMEMCTIONXML = string.Empty ;
        public string m_strOGASTRICJUICEXML = string.Empty ;
        public string m_strSESPECIALLYNOTEXML = string.Empty ;
        public string m_strBBLUSETIMEXML = string.Empty ;
        public string m_strBBLUSEMACHINETYPEXML = string.Empty ;
        public string m_strBBLUSEMONDEXML = string.Empty ;
        public string m_strBVTXML = string.Empty ;
        public string m_strBEXPIREDMVXML = string.Empty ;
        public string m_strBBLUESPRESSUREXML = string.Empty ;
        public string m_strBBLUSENUMXML = string.Empty ;
        public string m_strBFIO2PEEPXML = string.Empty ;
        public string m_strBMAXIPXML = string.Empty ;
        public string m_strBBLUSESOUNDXML = string.Empty ;
        public string m_strBPHLEGMCOLORXML = string.Empty ;
        public string m_strBSQ2XML = string.Empty ;
        public string m_strTCOLLECTBLOODPOINTXML = string.Empty ;
        public string m_strTPHXML = string.Empty ;
        public string m_strTPCO2XML = string.Empty ;
        public string m_strTPO2XML = string.Empty ;
        public string m_strTHCO3XML = string.Empty ;
        public string m_strTTCO2XML = string.Empty ;
        public string m_strTBEXML = string.Empty ;
        public string m_strTSATXML = string.Empty ;
        public string m_strTO2CTXML = string.Empty ;
        public string m_strSCMH2OXML = string.Empty ;
        public string m_strSSDXML = string.Empty ;
        public string m_strSMEANXML = string.Empty ;
        public string m_strSWEDGEXML = string.Empty ;
        public string m_strSCOCIXML = string.Empty ;
        /// <summary>
        /// The first-print date is a string while the record date below it is a DateTime starting
        /// at DateTime.MinValue, so the two cannot be compared directly without parsing.
        /// </summary>
        public string m_strFIRSTPRITDATE = string.Empty ;
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public string m_strSTATUS = string.Empty ;
        public string m_strDPHYSIC1XML = string.Empty ;
        public string m_strDPHYSIC2XML = string.Empty ;
        public string m_strDPHYSIC3XML = string.Empty ;
        public string m_strDPHYSIC4XML = string.Empty ;
        public string m_strDPHYSIC5XML = string.Empty ;
        public string m_strDPHYSIC6XML = string.Empty ;
        public string m_strDPHYSIC7XML = string.Empty ;
        public string m_strDPHYSIC8XML = string.Empty ;
        public string m_strDCURE1XML = string.Empty ;
        public string m_strDCURE2XML = string.Empty ;
        public string m_strDCURE3XML = string.Empty ;
        public string m_strDCURE4XML = string.Empty ;
        public string m_strDCURE5XML = string.Empty ;
        public string m_strDCURE6XML = string.Empty ;
        public string m_strDCURE7XML = string.Empty ;
        public string m_strDCURE8XML = string.Empty ;
        /// <summary>
        /// The deactivation and modification dates start at DateTime.MinValue, and their operator
        /// and user IDs start as string.Empty. A record that was never deactivated or modified
        /// keeps those defaults.
        /// </summary>
        public DateTime m_dtmDEACTIVEDDATE = DateTime.MinValue;
        public string m_strDEACTIVEDOPERATORID = string.Empty ;
        public DateTime m_dtmMODIFYDATE = DateTime.MinValue;
        public string m_strMODIFYUSERID = string.Empty ;
        /// <summary>
        /// Creator and signer names are separate from m_strCREATEUSERID, so assigning the ID does
        /// not fill in either name.
        /// </summary>
        public string m_strCreateUserName = string.Empty ;
        public string m_strSignName = string.Empty ;
        /// <summary>
        /// One _Right string per stem, all initialized to string.Empty. They are independent of the
        /// matching value and XML fields.
        /// </summary>
        public string m_strPBODYPART_Right = string.Empty ;
        public string m_strPCONSCIOUSNESS_Right = string.Empty ;
        public string m_strPPUPIL_Right = string.Empty ;
        public string m_strPREFLECT_Right = string.Empty ;
        public string m_strCTEMPERATURE_Right = string.Empty ;
        public string m_strCSMALLTEMPERATURE_Right = string.Empty ;
        public string m_strCHEARTRATE_Right = string.Empty ;
        public string m_strCHEARTRHYTHM_Right = string.Empty ;
        public string m_strCSD_Right = string.Empty ;
        public string m_strCCVP_Right = string.Empty ;
        public string m_strDPHYSIC1_Right = string.Empty ;
        public string m_strDPHYSIC2_Right = string.Empty ;
        public string m_strDPHYSIC3_Right = string.Empty ;
        public string m_strDPHYSIC4_Right = string.Empty ;
        public string m_strDPHYSIC5_Right = string.Empty ;
        public string m_strDPHYSIC6_Right = string.Empty ;
        public string m_strDPHYSIC7_Right = string.Empty ;
        public string m_strDPHYSIC8_Right = string.Empty ;
        public string m_strDCURE1_Right = string.Empty ;
        public string m_strDCURE2_Right = string.Empty ;
        public string m_strDCURE3_Right = string.Empty ;
        public string m_strDCURE4_Right = string.Empty ;
        public string m_strDCURE5_Right = string.Empty ;
        public string m_strDCURE6_Right = string.Empty ;
        public string m_strDCURE7_Right = string.Empty ;
        public string m_strDCURE8_Right = string.Empty ;
        public string m_strIGS_Right = string.Empty ;
        public string m_strINS_Right = string.Empty ;
        public string m_strINTATAL_Right = string.Empty ;
        public string m_strOTATAL_Right = string.Empty ;
        public string m_strOEMIEMCTION_Right = string.Empty ;
        public string m_strOGASTRICJUICE_Right = string.Empty ;
        public string m_strSESPECIALLYNOTE_Right = string.Empty ;
        public string m_strBBLUSETIME_Right = string.Empty ;
        public string m_strBBLUSEMACHINETYPE_Right = string.Empty ;
        public string m_strBBLUSEMODE_Right = string.Empty ;
        public string m_strBVT_Right = string.Empty ;
        public string m_strBEXPIREDMV_Right = string.Empty ;
        public string m_strBBLUESPRESSURE_Right = string.Empty ;
        public string m_strBBLUSENUM_Right = string.Empty ;
        public string m_strBFIO2PEEP_Right = string.Empty ;
        public string m_strBMAXIP_Right = string.Empty ;
        public string m_strBBLUSESOUND_Right = string.Empty ;
        public string m_strBPHLEGMCOLOR_Right = string.Empty ;
        public string m_strBSQ2_Right = string.Empty ;
        public string m_strTCOLLECTBLOODPOINT_Right = string.Empty ;
        public string m_strTPH_Right = string.Empty ;
        public string m_strTPCO2_Right = string.Empty ;
        public string m_strTP02_Right = string.Empty ;
        public string m_strTHCO3_Right = string.Empty ;
        public string m_strTTCO2_Right = string.Empty ;
        public string m_strTSAT_Right = string.Empty ;
        public string m_strTO2CT_Right = string.Empty ;
        public string m_strSCMH2O_Right = string.Empty ;
        public string m_strSSD_Right = string.Empty ;
        public string m_strSMEAN_Right = string.Empty ;
        public string m_strSWEDGE_Right = string.Empty ;
        public string m_strSCOCI_Right = string.Empty ;
        public string m_strTBE_Right = string.Empty ;
        public string m_strPPUPLRIGH_RightT = string.Empty ;
        public string m_strPREFLECTRIGHT_Right = string.Empty ;
        /// <summary>
        /// IBLOODPRODUCE and IBLOODPRODUCEAD have _Right strings here, but their values are the
        /// float fields at the end of the class.
        /// </summary>
        public string m_strIBLOODPRODUCE_Right = string.Empty ;
        public string m_strIBLOODPRODUCEAD_Right = string.Empty ;
        /// <summary>
        /// In and out entries each have four numbered slots. The names are strings, the amounts are
        /// the float m_fltINAMOUNT and m_fltOUTAMOUNT fields, and each slot also carries XML and
        /// _Right strings. Keeping a slot consistent means writing all four fields for it.
        /// </summary>
        public string m_strINNAME1_Right = string.Empty ;
        public string m_strINNAME2_Right = string.Empty ;
        public string m_strINNAME3_Right = string.Empty ;
        public string m_strINNAME4_Right = string.Empty ;
        public string m_strINAMOUNT1_Right = string.Empty ;
        public string m_strINAMOUNT2_Right = string.Empty ;
        public string m_strINAMOUNT3_Right = string.Empty ;
        public string m_strINAMOUNT4_Right = string.Empty ;
        public string m_strOUTNAME1_Right = string.Empty ;
        public string m_strOUTNAME2_Right = string.Empty ;
        public string m_strOUTNAME3_Right = string.Empty ;
        public string m_strOUTNAME4_Right = string.Empty ;
        public string m_strOUTAMOUNT1_Right = string.Empty ;
        public string m_strOUTAMOUNT2_Right = string.Empty ;
        public string m_strOUTAMOUNT3_Right = string.Empty ;
        public string m_strOUTAMOUNT4_Right = string.Empty ;
        public string m_strBFI02PEEPRIGHT_Right = string.Empty ;
        public string m_strBPHLEGMAMOUNT_Right = string.Empty ;
        /// <summary>
        /// Value strings for the right-side pupil and reflect items, the numbered in and out names,
        /// and the BFI02PEEPRIGHT and BPHLEGMAMOUNT items, all starting empty.
        /// </summary>
        public string m_strPPUPLRIGHT = string.Empty ;
        public string m_strPREFLECTRIGHT = string.Empty ;
        public string m_strINNAME1 = string.Empty ;
        public string m_strINNAME2 = string.Empty ;
        public string m_strINNAME3 = string.Empty ;
        public string m_strINNAME4 = string.Empty ;
        public string m_strOUTNAME1 = string.Empty ;
        public string m_strOUTNAME2 = string.Empty ;
        public string m_strOUTNAME3 = string.Empty ;
        public string m_strOUTNAME4 = string.Empty ;
        public string m_strBFI02PEEPRIGHT = string.Empty ;
        public string m_strBPHLEGMAMOUNT = string.Empty ;
        /// <summary>
        /// XML strings for the same items, including one XML string per numbered amount slot even
        /// though the amounts themselves are floats.
        /// </summary>
        public string m_strPPUPLRIGHTXML = string.Empty ;
        public string m_strPREFLECTRIGHTXML = string.Empty ;
        public string m_strIBLOODPRODUCEXML = string.Empty ;
        public string m_strIBLOODPRODUCEADDXML = string.Empty ;
        public string m_strINNAME1XML = string.Empty ;
        public string m_strINNAME2XML = string.Empty ;
        public string m_strINNAME3XML = string.Empty ;
        public string m_strINNAME4XML = string.Empty ;
        public string m_strINAMOUNT1XML = string.Empty ;
        public string m_strINAMOUNT2XML = string.Empty ;
        public string m_strINAMOUNT3XML = string.Empty ;
        public string m_strINAMOUNT4XML = string.Empty ;
        public string m_strOUTNAME1XML = string.Empty ;
        public string m_strOUTNAME2XML = string.Empty ;
        public string m_strOUTNAME3XML = string.Empty ;
        public string m_strOUTNAME4XML = string.Empty ;
        public string m_strOUTAMOUNT1XML = string.Empty ;
        public string m_strOUTAMOUNT2XML = string.Empty ;
        public string m_strOUTAMOUNT3XML = string.Empty ;
        public string m_strOUTAMOUNT4XML = string.Empty ;
        public string m_strBFI02PEEPRIGHTXML = string.Empty ;
        public string m_strBPHLEGMAMOUNTXML = string.Empty ;
        /// <summary>
        /// The four in and four out amounts and the two blood-product values are floats that read
        /// as 0 until set, so 0 also means unset for these ten fields.
        /// </summary>
        public float m_fltINAMOUNT1;
        public float m_fltINAMOUNT2;
        public float m_fltINAMOUNT3;
        public float m_fltINAMOUNT4;
        public float m_fltOUTAMOUNT1;
        public float m_fltOUTAMOUNT2;
        public float m_fltOUTAMOUNT3;
        public float m_fltOUTAMOUNT4;
        public float m_fltIBLOODPRODUCE;
        public float m_fltIBLOODPRODUCEADD;
        #endregion
    }

    /// <summary>
    /// Wraps a single record array of clsISURGERYICUWARDSHIP, with no detail array unlike the other
    /// two data-info classes. The array starts null.
    /// </summary>
    [Serializable]
    public class clsISURGERYICUWARDSHIPDataInfo : clsTransDataInfo
    {
        public clsISURGERYICUWARDSHIP[] m_objRecordArr;
    }
    #endregion

    /// <summary>
    /// Derives from clsBaseCaseHistoryInfo rather than clsTrackRecordContent, so it cannot stand in
    /// for the record classes above. Apart from two numeric fields and a register ID, it holds only
    /// XML-suffixed strings.
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainRecord_GX : clsBaseCaseHistoryInfo
    {
        //-------------------------------------------------------------------
        //ID	Name_chr	DicType_int	m_	m_类型	配注	XML类								
        //	*A	主要诊断	诊断	SIGMAIN	list		m_strMAINDIAGNOSISXML							
        //	*B	西医诊断	诊断	SIWDIAGNOSIS	list		m_strINHJALRIRIADIAGNOSISXML							
        //	*D	中医门诊诊断	诊断	SICYDIAGNOSIS	list		m_strDIAGNOSISXML							
        //	*C	合并症	诊断		list		m_strCOMPLICATIONXML							
        //		主要诊断编码	诊断编码	SCMAIN_ICD			m_strICD_10OFMAINXML							
        //		合并感染编码	诊断编码	SCINFECTION_ICD			m_strICD_10OFINFECTIONXML							
        //		合并症编码	诊断编码	SCCOMPLICATION_ICD			m_strICD_10OFCOMPLICATIONXML							
        //		中医门诊诊断编	诊断编码	CYOUTDIAGNOSIS_ICD			m_strICD_10OFDIAGNOSISXML							
        //		西医诊断编码	诊断编码	SIWDIAGNOSIS_ICD			m_strICD_10OFINHJALRIRIADIAXML							
        //		病理诊断编码	诊断编码	PATHOLOGYDIAGNOSIS_ICD			m_strICD_10OFPATHOLOGYDIAXML							
        //		主要诊断疾病统	疾病分类编码	SCMAIN_CODE			m_strSTATCODEOFMAINXML							
        //		合并感染病统计	疾病分类编码	SCINFECTION_CODE			m_strSTATCODEOFINFECTIONXML							
        //		病理诊断病统	疾病分类编码	PATHOLOGYDIAGNOS_CODE			m_strSTATCODEOFPATHOLOGYDIAXML							
        //		中医门诊诊断疾	疾病分类编码	CYOUTDIAGNOSIS_CODE			m_strSTATCODEOFDIAGNOSISXML							
        //		西医诊断疾病	疾病分类编码	SIWDIAGNOSIS_CODE			m_strSTATCODEOFINHJALRIRIADIAXML							
        //		合并症疾病统计	疾病分类编码	SCCOMPLICATION_CODE			m_strSTATCODEOFCOMPLICATIONXML							
        //	*1	血培养来源										m_strSCACHESOURCEXML							
        //	*2	血培养结果										m_strSENSITIVEXML							
        //	*3	新生儿疾病1										m_strNEONATEDISEASE1XML							
        //	*4	新生儿疾病2										m_strNEONATEDISEASE2XML							
        //	*5	新生儿疾病3										m_strNEONATEDISEASE3XML							
        //	*6	新生儿疾病4										m_strNEONATEDISEASE4XML							
        //		抢救诊疗次数										m_strSALVETIMESXML							
        //		抢救成功次数										m_strSALVESUCCESSXML							
        //		提醒条款										m_strREMINDTERMXML							
        //		红细胞										m_strRBCXML							
        //		血小板										m_strPLTXML							
        //		血浆										m_strPLASMXML							
        //		全血										m_strWHOLEBLOODXML							
        //		其它血液										m_strOTHERBLOODXML							
        //		患者标识										m_strREGISTERID_CHR							
        //		主要诊疗情况其										m_strOTHERMAINCONDITIONXML								
        //		合并症其它										m_strOTHERCOMPLICATIONXML								
        //		合并感染其它										m_strOTHERINFECTIONCONDICTIONXML								
        //		病理诊断								m_strOTHERPATHOLOGYDIAGNOSISXML								
        //-----------------------------------------------------------------------------
        
        public long m_lngEMR_SEQ;
        /// <summary>
        /// This field and m_lngEMR_SEQ above it have no initializer and read as 0 until set, so 0
        /// in either field does not by itself show whether it was assigned.
        /// </summary>
        public int m_intSUBMIT_INT;
        #region 变量定义
        /// <summary>
        /// Every string in this block is initialized to string.Empty, so a new instance can be read
        /// without null checks.
        /// </summary>
        public string m_strDIAGNOSISXML = string.Empty;
        public string m_strINHJALRIRIADIAGNOSISXML = string.Empty;
        public string m_strMAINDIAGNOSISXML = string.Empty;
        public string m_strCOMPLICATIONXML = string.Empty;
        public string m_strINFECTIONDIAGNOSISXML = string.Empty;
        public string m_strPATHOLOGYDIAGNOSISXML = string.Empty;
        /// <summary>
        /// The ICD_10 fields cover six diagnosis stems: MAIN, INFECTION, COMPLICATION, DIAGNOSIS,
        /// INHJALRIRIADIA and PATHOLOGYDIA. The STATCODE fields below repeat the same six stems in
        /// a different order. Adding a diagnosis kind means adding one field of each kind.
        /// </summary>
        public string m_strICD_10OFMAINXML = string.Empty;
        public string m_strICD_10OFINFECTIONXML = string.Empty;
        public string m_strICD_10OFCOMPLICATIONXML = string.Empty;
        public string m_strICD_10OFDIAGNOSISXML = string.Empty;
        public string m_strICD_10OFINHJALRIRIADIAXML = string.Empty;
        public string m_strICD_10OFPATHOLOGYDIAXML = string.Empty;
        public string m_strSTATCODEOFMAINXML = string.Empty;
        public string m_strSTATCODEOFINFECTIONXML = string.Empty;
        public string m_strSTATCODEOFPATHOLOGYDIAXML = string.Empty;
        public string m_strSTATCODEOFDIAGNOSISXML = string.Empty;
        public string m_strSTATCODEOFINHJALRIRIADIAXML = string.Empty;
        public string m_strSTATCODEOFCOMPLICATIONXML = string.Empty;
        public string m_strSCACHESOURCEXML = string.Empty;
        public string m_strSENSITIVEXML = string.Empty;
        /// <summary>
        /// The neonate disease values occupy four numbered slots, so a fifth entry has no field to
        /// go in.
        /// </summary>
        public string m_strNEONATEDISEASE1XML = string.Empty;
        public string m_strNEONATEDISEASE2XML = string.Empty;
        public string m_strNEONATEDISEASE3XML = string.Empty;
        public string m_strNEONATEDISEASE4XML = string.Empty;
        public string m_strSALVETIMESXML = string.Empty;
        public string m_strSALVESUCCESSXML = string.Empty;
        public string m_strREMINDTERMXML = string.Empty;
        /// <summary>
        /// The blood component amounts are XML strings, not numbers, so totals or comparisons need
        /// parsing first.
        /// </summary>
        public string m_strRBCXML = string.Empty;
        public string m_strPLTXML = string.Empty;
        public string m_strPLASMXML = string.Empty;
        public string m_strWHOLEBLOODXML = string.Empty;
        public string m_strOTHERBLOODXML = string.Empty;
        /// <summary>
        /// The register ID is the only string in this block without an XML suffix. It has a
        /// different name from the m_StrRegisterId fields of the print-info classes, so values have
        /// to be copied between them explicitly.
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;
        /// <summary>
        /// The OTHER fields hold extra text for the main condition, complication, infection and
        /// pathology diagnosis. They are separate from the matching diagnosis XML fields, and each
        /// has to be set on its own.
        /// </summary>
        public string m_strOTHERMAINCONDITIONXML = string.Empty;
        public string m_strOTHERCOMPLICATIONXML = string.Empty;
        public string m_strOTHERINFECTIONCONDICTIONXML = string.Empty;
        public string m_strOTHERPATHOLOGYDIAGNOSISXML = string.Empty;
        #endregion
    }
}
