/*
 * Serializable value objects for the inpatient record front page, gathered by
 * clsInHjalririaMainRecord_GX_Collection: one main object, one content object, and three arrays of
 * row objects for other diagnoses, operations and admission diagnoses. The content and row classes
 * all derive from clsBaseCaseHistoryInfo and hold no references to one another; the fields they
 * share by name are m_lngEMR_SEQ and m_strREGISTERID_CHR. Strings start as string.Empty and most
 * int flags start at -1, while amounts, counts and sequence numbers start at 0, so a freshly
 * created object shows those defaults rather than nulls.
 */
using System;
/// <summary>
/// 住院病案首页对象集
/// </summary>
namespace jalmeDor.Emr.ValueObject {
    /// <summary>
    /// Marked Serializable, so every field is part of the serialized form, and adding, renaming or
    /// retyping one changes what stored or transmitted data maps onto.
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainRecord_GXContent : clsBaseCaseHistoryInfo {
        /// <summary>
        /// These two counts have no initializer and start at 0, unlike the -1 flags below, so an
        /// unset count reads the same as a real zero.
        /// </summary>
        public int m_intSALVETIMES;
        public int m_intSALVESUCCESS;
        /// <summary>
        /// Starts at -1 rather than the int default of 0, so a caller can tell an untouched value
        /// from a stored 0; the -1 flags further down follow the same rule.
        /// </summary>
        public int m_intCONDICTIONWHENIN = -1;
        /// <summary>
        /// DateTime.MinValue marks an unset date here, as it does for the operation date and the
        /// catalog date.
        /// </summary>
        public DateTime m_dtmCONFIRMDIAGNOSISDATE = DateTime.MinValue;
        public string m_strDIAGNOSIS = string.Empty;
        public string m_strINHJALRIRIADIAGNOSIS = string.Empty;
        public string m_strMAINDIAGNOSIS = string.Empty;
        public string m_strCOMPLICATION = string.Empty;
        public string m_strINFECTIONDIAGNOSIS = string.Empty;
        public string m_strPATHOLOGYDIAGNOSIS = string.Empty;
        /// <summary>
        /// The amount fields have no initializer and start at 0.0, so an amount that was never set
        /// cannot be told apart from a zero amount; nothing here checks that the parts add up to
        /// m_dblTOTALAMT.
        /// </summary>
        public double m_dblTOTALAMT;
        public double m_dblBEDAMT;
        public double m_dblNURSEAMT;
        public double m_dblWMAMT;
        public double m_dblCMFINISHEDAMT;
        public double m_dblCMSEMIFINISHEDAMT;
        public double m_dblRADIATIONAMT;
        public double m_dblASSAYAMT;
        public double m_dblO2AMT;
        public double m_dblBLOODAMT;
        public double m_dblTREATMENTAMT;
        public double m_dblOPERATIONAMT;
        public double m_dblCHECKAMT;
        public double m_dblANAETHESIAAMT;
        public double m_dblDELIVERYCHILDAMT;
        public double m_dblBABYAMT;
        public double m_dblACCOMPANYAMT;
        public double m_dblOTHERAMT;
        public string m_strSCACHESOURCE = string.Empty;
        public int m_intNEW5DISEASE = -1;
        public int m_intSECONDLEVELTRANSFER = -1;
        public string m_strSENSITIVE = string.Empty;
        public int m_intHBSAG = -1;
        public int m_intHCV_AB = -1;
        public int m_intHIV_AB = -1;
        /// <summary>
        /// The four NEONATEDISEASE text fields share their suffixes 1 to 4 with the STATCODEOF and
        /// ICD_10OF fields further down; nothing but the suffix ties them together.
        /// </summary>
        public string m_strNEONATEDISEASE1 = string.Empty;
        public string m_strNEONATEDISEASE2 = string.Empty;
        public string m_strNEONATEDISEASE3 = string.Empty;
        public string m_strNEONATEDISEASE4 = string.Empty;
        public int m_intHASREMIND = -1;
        public string m_strREMINDTERM = string.Empty;
        /// <summary>
        /// Unlike the neighbouring flags, this one has no initializer and starts at 0.
        /// </summary>
        public int m_intREMINDTERMTYPE;
        public int m_intACCORDWITHOUTHJALRIRIA = -1;
        public int m_intACCORDINWITHOUT = -1;
        public int m_intACCORDBFOPRWITHAF = -1;
        public int m_intACCORDCLINICWITHPATHOLOGY = -1;
        public int m_intACCORDCLINICWITHRADIATE = -1;
        public int m_intACCORDDEATHWITHBODYCHECK = -1;
        public int m_intFIRSTCASE = -1;
        public int m_intMODELCASE = -1;
        public int m_intQUALITY = -1;
        public int m_intANTIBACTERIAL = -1;
        public int m_intPATHOGENY = -1;
        public int m_intPATHOGENYRESULT = -1;
        public int m_intBLOODTRANSACTOIN = -1;
        public int m_intTRANSFUSIONSACTION = -1;
        public int m_intCTCHECK = -1;
        public int m_intMRICHECK = -1;
        public int m_intBLOODTYPE = -1;
        public int m_intBLOODRH = -1;
        /// <summary>
        /// Blood amounts are kept as free strings, not numbers, so no unit or format is enforced
        /// here.
        /// </summary>
        public string m_strRBC = string.Empty;
        public string m_strPLT = string.Empty;
        public string m_strPLASM = string.Empty;
        public string m_strWHOLEBLOOD = string.Empty;
        public string m_strOTHERBLOOD = string.Empty;
        /// <summary>
        /// Staff are stored as an ID string and a NAME string for each role; the two are set
        /// independently and nothing keeps them in step.
        /// </summary>
        public string m_strDEPTDIRECTORDT = string.Empty;
        public string m_strDEPTDIRECTORDTNAME = string.Empty;
        public string m_strDTNAME = string.Empty;
        public string m_strDT = string.Empty;
        public string m_strINHJALRIRIADOC = string.Empty;
        public string m_strINHJALRIRIADOCNAME = string.Empty;
        public string m_strOUTHJALRIRIADOC = string.Empty;
        public string m_strOUTHJALRIRIADOCNAME = string.Empty;
        public string m_strDIRECTORDT = string.Empty;
        public string m_strDIRECTORDTNAME = string.Empty;
        public string m_strSUBDIRECTORDT = string.Empty;
        public string m_strSUBDIRECTORDTNAME = string.Empty;
        public string m_strATTENDINFORADVANCESSTUDYDT = string.Empty;
        public string m_strATTENDINFORADVANCESSTUDYDTNAME = string.Empty;
        public string m_strGRADUATESTUDENTINTERNNAME = string.Empty;
        public string m_strINTERNNAME = string.Empty;
        public string m_strREGISTERID_CHR = string.Empty;
        public string m_strNEATENID = string.Empty;
        public string m_strNEATENNAME = string.Empty;
        public string m_strCODINGID = string.Empty;
        public string m_strCODINGNAME = string.Empty;
        public string m_strINPUTMACHINEID = string.Empty;
        public string m_strINPUTMACHINENAME = string.Empty;
        public string m_strSTATISTICID = string.Empty;
        public string m_strSTATISTICNAME = string.Empty;
        public string m_strPAYTYPE = string.Empty;
        public string m_strOTHERMAINCONDITION = string.Empty;
        public string m_strOTHERCOMPLICATION = string.Empty;
        public string m_strOTHERINFECTIONCONDICTION = string.Empty;
        public string m_strOTHERPATHOLOGYDIAGNOSIS = string.Empty;
        public int m_intXRAYCHECK = -1;
        /// <summary>
        /// Coding fields come in STATCODEOF and ICD_10OF pairs for each diagnosis kind, named with
        /// the same suffix as the text fields above.
        /// </summary>
        public string m_strSTATCODEOFSCACHESOURCE = string.Empty;
        public string m_strICD_10OFSCACHESOURCE = string.Empty;
        public string m_strSTATCODEOFNEONATEDISEASE1 = string.Empty;
        public string m_strSTATCODEOFNEONATEDISEASE2 = string.Empty;
        public string m_strSTATCODEOFNEONATEDISEASE3 = string.Empty;
        public string m_strSTATCODEOFNEONATEDISEASE4 = string.Empty;
        public string m_strICD_10OFNEONATEDISEASE1 = string.Empty;
        public string m_strICD_10OFNEONATEDISEASE2 = string.Empty;
        public string m_strICD_10OFNEONATEDISEASE3 = string.Empty;
        public string m_strICD_10OFNEONATEDISEASE4 = string.Empty;
        public string m_strSTATCODEOFMAIN = string.Empty;
        public string m_strSTATCODEOFINFECTION = string.Empty;
        public string m_strSTATCODEOFPATHOLOGYDIA = string.Empty;
        public string m_strSTATCODEOFDIAGNOSIS = string.Empty;
        public string m_strSTATCODEOFINHJALRIRIADIA = string.Empty;
        public string m_strSTATCODEOFCOMPLICATION = string.Empty;
        public string m_strICD_10OFMAIN = string.Empty;
        public string m_strICD_10OFINFECTION = string.Empty;
        public string m_strICD_10OFCOMPLICATION = string.Empty;
        public string m_strICD_10OFDIAGNOSIS = string.Empty;
        public string m_strICD_10OFINHJALRIRIADIA = string.Empty;
        public string m_strICD_10OFPATHOLOGYDIA = string.Empty;
        /// <summary>
        /// A field of the same name is also carried by every row class in this file.
        /// </summary>
        public long m_lngEMR_SEQ;
        /// <summary>
        /// These four sequence fields start at -1 like the flags, so -1 rather than 0 reads as
        /// unset.
        /// </summary>
        public int m_intMAINCONDITIONSEQ = -1;
        public int m_intCOMPLICATIONSEQ = -1;
        public int m_intINFECTIONCONDICTIONSEQ = -1;
        public int m_intPATHOLOGYDIAGNOSISSEQ = -1;
        public DateTime m_dtmCATALOG_DATE = DateTime.MinValue;
    }
    /// <summary>
    /// 病案首页其他诊断
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainRecord_GXOtherDiagnose : clsBaseCaseHistoryInfo {
        /// <summary>
        /// m_lngEMR_SEQ and m_strREGISTERID_CHR repeat the content class's field names; m_strSEQID
        /// is a string with no format enforced.
        /// </summary>
        public long m_lngEMR_SEQ;
        public string m_strDIAGNOSISDESC = string.Empty;
        /// <summary>
        /// Starts at -1, like the sequence fields of the content class.
        /// </summary>
        public int m_intCONDITIONSEQ = -1;
        public string m_strSTATCODE = string.Empty;
        public string m_strICD10 = string.Empty;
        public string m_strREGISTERID_CHR = string.Empty;
        public string m_strSEQID = string.Empty;
        public string m_strOTHERCONDITION = string.Empty;
    }
    /// <summary>
    /// 病案首页手术
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainRecord_GXOperation : clsBaseCaseHistoryInfo {
        public long m_lngEMR_SEQ;
        public string m_strSEQID = string.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue until an operation date is set.
        /// </summary>
        public DateTime m_dtmOPERATIONDATE = DateTime.MinValue;
        public string m_strOPERATIONNAME = string.Empty;
        public string m_strOPERATOR = string.Empty;
        public string m_strOPERATORNAME = string.Empty;
        /// <summary>
        /// There are exactly two assistant slots, each an ID and a NAME string set independently.
        /// </summary>
        public string m_strASSISTANT1 = string.Empty;
        public string m_strASSISTANT1NAME = string.Empty;
        public string m_strASSISTANT2 = string.Empty;
        public string m_strASSISTANT2NAME = string.Empty;
        public string m_strAANAESTHESIAMODEID = string.Empty;
        public string m_strCUTLEVEL = string.Empty;
        public string m_strANAESTHETIST = string.Empty;
        public string m_strANAESTHETISTNAME = string.Empty;
        public string m_strOPERATIONAANAESTHESIAMODENAME = string.Empty;
        public string m_strREGISTERID_CHR = string.Empty;
        public string m_strOPERATIONID = string.Empty;
    }
    /// <summary>
    /// 病案首页入院时诊断
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainRecord_GXInDiagnosis : clsBaseCaseHistoryInfo {
        /// <summary>
        /// Has the same fields as the other-diagnosis row, minus its condition sequence and
        /// other-condition fields.
        /// </summary>
        public long m_lngEMR_SEQ;
        public string m_strREGISTERID_CHR = string.Empty;
        public string m_strDIAGNOSISDESC = string.Empty;
        public string m_strSTATCODE = string.Empty;
        public string m_strICD10 = string.Empty;
        public string m_strSEQID = string.Empty;
    }
    /// <summary>
    /// Groups one main object, one content object and three row arrays; none of the five has an
    /// initializer, so each is null until assigned, and the arrays may also be empty.
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainRecord_GX_Collection {
        /// <summary>
        /// 基本信息
        /// </summary>
        public clsInHjalririaMainRecord_GX m_objMain;
        /// <summary>
        /// 内容
        /// </summary>
        public clsInHjalririaMainRecord_GXContent m_objContent;
        /// <summary>
        /// 其他诊断
        /// </summary>
        public clsInHjalririaMainRecord_GXOtherDiagnose[] m_objOtherDiagnosisArr;
        /// <summary>
        /// 手术
        /// </summary>
        public clsInHjalririaMainRecord_GXOperation[] m_objOperationArr;
        /// <summary>
        /// 入院时诊断
        /// </summary>
        public clsInHjalririaMainRecord_GXInDiagnosis[] m_objInDiagnosisArr; 
    }
}
