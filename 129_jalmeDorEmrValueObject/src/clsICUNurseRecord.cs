/*
 * Carries one ICU nursing record row and a patient header as serializable value objects. For most
 * observations clsICUNurseRecord extends the tracked-record base with three string fields: the
 * entered value, an XML companion and a _RIGHT companion. All of them start as string.Empty, so
 * unset items read as empty rather than null. A few fields have no companions: the transfer ID,
 * post-op days, weight, operation name and the per-slot liquid and drain D fields.
 * clsPrintInfo_ICUNurseRecord holds header data (name, sex, age, bed, department, area, dates) and
 * repeats those companion-less fields under the same names. Neither class has logic; they only
 * hold values.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 记录内容
    /// </summary>
    [Serializable]
    public class clsICUNurseRecord : clsTrackRecordContent
    {
        /// <summary>
        /// Optional nested content object that starts null, and nothing here creates it, so readers
        /// must null-check it before use. Because the class is [Serializable], binary serialization
        /// of a record also needs clsICUNurseRecordContent to be serializable.
        /// </summary>
        public clsICUNurseRecordContent objRecordContent = null;

        /// <summary>
        /// Standalone identifier with no XML or _RIGHT companion; it stays an empty string until a
        /// caller assigns one.
        /// </summary>
        public string m_strTRANSFERID = string.Empty;
        /// <summary>
        /// Stored as text rather than a number, so a day count arrives unvalidated. It has no
        /// companions and is repeated by name on clsPrintInfo_ICUNurseRecord.
        /// </summary>
        public string m_strAFTEROPDAYS = string.Empty;
        /// <summary>
        /// From here, value fields and their XML companions alternate: each item name is followed
        /// by the same name with an XML suffix. A new item added to match the existing ones needs
        /// the value field, its XML field here, and a _RIGHT field in the block below.
        /// </summary>
        public string m_strTEMPERATURE = string.Empty;
        public string m_strTEMPERATUREXML = string.Empty;
        /// <summary>
        /// Separate from m_strTEMPERATURE, with its own XML and _RIGHT companions, so the two
        /// readings are stored independently.
        /// </summary>
        public string m_strENDTEMPERATURE = string.Empty;
        public string m_strENDTEMPERATUREXML = string.Empty;
        public string m_strHR = string.Empty;
        public string m_strHRXML = string.Empty;
        public string m_strRHYTHM = string.Empty;
        public string m_strRHYTHMXML = string.Empty;
        /// <summary>
        /// m_strBPS and m_strBPD are kept apart, each with its own XML and _RIGHT fields, and this
        /// class never splits them from or joins them into one string.
        /// </summary>
        public string m_strBPS = string.Empty;
        public string m_strBPSXML = string.Empty;
        public string m_strBPD = string.Empty;
        public string m_strBPDXML = string.Empty;
        public string m_strABP = string.Empty;
        public string m_strABPXML = string.Empty;
        public string m_strCVP = string.Empty;
        public string m_strCVPXML = string.Empty;
        public string m_strSPO2 = string.Empty;
        public string m_strSPO2XML = string.Empty;
        public string m_strCONSCIOUSNESS = string.Empty;
        public string m_strCONSCIOUSNESSXML = string.Empty;
        public string m_strPUPIL = string.Empty;
        public string m_strPUPILXML = string.Empty;
        public string m_strPUPIR = string.Empty;
        public string m_strPUPIRXML = string.Empty;
        public string m_strLIGHTREFLEXL = string.Empty;
        public string m_strLIGHTREFLEXLXML = string.Empty;
        public string m_strLIGHTREFLEXR = string.Empty;
        public string m_strLIGHTREFLEXRXML = string.Empty;
        public string m_strVASOAACTIVE = string.Empty;
        public string m_strVASOAACTIVEXML = string.Empty;
        public string m_strCARDIACDIURETIC = string.Empty;
        public string m_strCARDIACDIURETICXML = string.Empty;
        /// <summary>
        /// Five numbered liquid slots. Each has a value and XML field here, a _RIGHT field below,
        /// and a D field (m_strLIQUID1D to m_strLIQUID5D) near the end of the class, tied to it
        /// only by the number in its name.
        /// </summary>
        public string m_strLIQUID1 = string.Empty;
        public string m_strLIQUID1XML = string.Empty;
        public string m_strLIQUID2 = string.Empty;
        public string m_strLIQUID2XML = string.Empty;
        public string m_strLIQUID3 = string.Empty;
        public string m_strLIQUID3XML = string.Empty;
        public string m_strLIQUID4 = string.Empty;
        public string m_strLIQUID4XML = string.Empty;
        public string m_strLIQUID5 = string.Empty;
        public string m_strLIQUID5XML = string.Empty;
        public string m_strFBOOL = string.Empty;
        public string m_strFBOOLXML = string.Empty;
        public string m_strPLASMA = string.Empty;
        public string m_strPLASMAXML = string.Empty;
        public string m_strNOSE1 = string.Empty;
        public string m_strNOSE1XML = string.Empty;
        public string m_strNOSE2 = string.Empty;
        public string m_strNOSE2XML = string.Empty;
        /// <summary>
        /// Per-hour and total intake are stored as independent text. Nothing in this class sums the
        /// liquid slots into them, so any total is whatever the caller wrote.
        /// </summary>
        public string m_strINPERHOUR = string.Empty;
        public string m_strINPERHOURXML = string.Empty;
        public string m_strINTOTAL = string.Empty;
        public string m_strINTOTALXML = string.Empty;
        public string m_strSTOOL = string.Empty;
        public string m_strSTOOLXML = string.Empty;
        public string m_strSTOOLTOTAL = string.Empty;
        public string m_strSTOOLTOTALXML = string.Empty;
        public string m_strPISS = string.Empty;
        public string m_strPISSXML = string.Empty;
        public string m_strPISSTOTAL = string.Empty;
        public string m_strPISSTOTALXML = string.Empty;
        /// <summary>
        /// Five numbered drain slots, laid out like the liquid slots: value and XML here, _RIGHT
        /// below, and m_strDRAIN1D to m_strDRAIN5D later, linked only by the number.
        /// </summary>
        public string m_strDRAIN1 = string.Empty;
        public string m_strDRAIN1XML = string.Empty;
        public string m_strDRAIN2 = string.Empty;
        public string m_strDRAIN2XML = string.Empty;
        public string m_strDRAIN3 = string.Empty;
        public string m_strDRAIN3XML = string.Empty;
        public string m_strDRAIN4 = string.Empty;
        public string m_strDRAIN4XML = string.Empty;
        public string m_strDRAIN5 = string.Empty;
        public string m_strDRAIN5XML = string.Empty;
        /// <summary>
        /// Like the intake pair, output per hour and output total are plain text, with no link to
        /// the drain, m_strSTOOL or m_strPISS fields in this class.
        /// </summary>
        public string m_strOUTPERHOUR = string.Empty;
        public string m_strOUTPERHOURXML = string.Empty;
        public string m_strOUTTOTAL = string.Empty;
        public string m_strOUTTOTALXML = string.Empty;
        public string m_strPOSTURE = string.Empty;
        public string m_strPOSTUREXML = string.Empty;
        public string m_strSKIN = string.Empty;
        public string m_strSKINXML = string.Empty;
        public string m_strSPUTUM = string.Empty;
        public string m_strSPUTUMXML = string.Empty;
        public string m_strSPUTUM1 = string.Empty;
        public string m_strSPUTUM1XML = string.Empty;
        public string m_strSUCKER = string.Empty;
        public string m_strSUCKERXML = string.Empty;
        public string m_strGESTICULATION = string.Empty;
        public string m_strGESTICULATIONXML = string.Empty;
        public string m_strORAL = string.Empty;
        public string m_strORALXML = string.Empty;
        public string m_strPERINEUM = string.Empty;
        public string m_strPERINEUMXML = string.Empty;
        public string m_strSPONGEBATH = string.Empty;
        public string m_strSPONGEBATHXML = string.Empty;
        public string m_strPT = string.Empty;
        public string m_strPTXML = string.Empty;
        public string m_strACT = string.Empty;
        public string m_strACTXML = string.Empty;
        public string m_strGLU = string.Empty;
        public string m_strGLUXML = string.Empty;
        public string m_strK = string.Empty;
        public string m_strKXML = string.Empty;
        public string m_strNAPLUS = string.Empty;
        public string m_strNAPLUSXML = string.Empty;
        public string m_strCL = string.Empty;
        public string m_strCLXML = string.Empty;
        public string m_strCAPLUS2 = string.Empty;
        public string m_strCAPLUS2XML = string.Empty;
        public string m_strMMODEL = string.Empty;
        public string m_strMMODELXML = string.Empty;
        public string m_strPEE = string.Empty;
        public string m_strPEEXML = string.Empty;
        public string m_strTVTI = string.Empty;
        public string m_strTVTIXML = string.Empty;
        public string m_strFREQUENCY = string.Empty;
        public string m_strFREQUENCYXML = string.Empty;
        public string m_strO2 = string.Empty;
        public string m_strO2XML = string.Empty;
        public string m_strSENSEIIVE = string.Empty;
        public string m_strSENSEIIVEXML = string.Empty;
        public string m_strSPEED = string.Empty;
        public string m_strSPEEDXML = string.Empty;
        public string m_strIE = string.Empty;
        public string m_strIEXML = string.Empty;
        public string m_strGASPRESS = string.Empty;
        public string m_strGASPRESSXML = string.Empty;
        public string m_strTV = string.Empty;
        public string m_strTVXML = string.Empty;
        public string m_strMV = string.Empty;
        public string m_strMVXML = string.Empty;
        public string m_strPIPEDEPTH = string.Empty;
        public string m_strPIPEDEPTHXML = string.Empty;
        public string m_strAIRCELLPRESS = string.Empty;
        public string m_strAIRCELLPRESSXML = string.Empty;
        public string m_strETCO2 = string.Empty;
        public string m_strETCO2XML = string.Empty;
        public string m_strPH_RIGHT = string.Empty;
        public string m_strPHXML = string.Empty;
        public string m_strPCO2 = string.Empty;
        public string m_strPCO2XML = string.Empty;
        public string m_strPAO2 = string.Empty;
        public string m_strPAO2XML = string.Empty;
        public string m_strHCO3 = string.Empty;
        public string m_strHCO3XML = string.Empty;
        public string m_strBE = string.Empty;
        public string m_strBEXML = string.Empty;
        /// <summary>
        /// Two extra value slots close the main list; this class holds no caption field for them.
        /// </summary>
        public string m_strCUSTOMER1 = string.Empty;
        public string m_strCUSTOMER1XML = string.Empty;
        public string m_strCUSTOMER2 = string.Empty;
        public string m_strCUSTOMER2XML = string.Empty;

        /// <summary>
        /// Display companions start here. Each XML-paired item above has one, named by adding
        /// _RIGHT. They default to empty and are not derived from the value or XML fields by this
        /// class.
        /// </summary>
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        public string m_strENDTEMPERATURE_RIGHT = string.Empty;
        public string m_strHR_RIGHT = string.Empty;
        public string m_strRHYTHM_RIGHT = string.Empty;
        public string m_strBPS_RIGHT = string.Empty;
        public string m_strBPD_RIGHT = string.Empty;
        public string m_strABP_RIGHT = string.Empty;
        public string m_strCVP_RIGHT = string.Empty;
        public string m_strSPO2_RIGHT = string.Empty;
        public string m_strCONSCIOUSNESS_RIGHT = string.Empty;
        public string m_strPUPIL_RIGHT = string.Empty;
        public string m_strPUPIR_RIGHT = string.Empty;
        public string m_strLIGHTREFLEXL_RIGHT = string.Empty;
        public string m_strLIGHTREFLEXR_RIGHT = string.Empty;
        public string m_strVASOAACTIVE_RIGHT = string.Empty;
        public string m_strCARDIACDIURETIC_RIGHT = string.Empty;
        public string m_strLIQUID1_RIGHT = string.Empty;
        public string m_strLIQUID2_RIGHT = string.Empty;
        public string m_strLIQUID3_RIGHT = string.Empty;
        public string m_strLIQUID4_RIGHT = string.Empty;
        public string m_strLIQUID5_RIGHT = string.Empty;
        public string m_strFBOOL_RIGHT = string.Empty;
        public string m_strPLASMA_RIGHT = string.Empty;
        public string m_strNOSE1_RIGHT = string.Empty;
        public string m_strNOSE2_RIGHT = string.Empty;
        public string m_strINPERHOUR_RIGHT = string.Empty;
        public string m_strINTOTAL_RIGHT = string.Empty;
        public string m_strSTOOL_RIGHT = string.Empty;
        public string m_strSTOOLTOTAL_RIGHT = string.Empty;
        public string m_strPISS_RIGHT = string.Empty;
        public string m_strPISSTOTAL_RIGHT = string.Empty;
        public string m_strDRAIN1_RIGHT = string.Empty;
        public string m_strDRAIN2_RIGHT = string.Empty;
        public string m_strDRAIN3_RIGHT = string.Empty;
        public string m_strDRAIN4_RIGHT = string.Empty;
        public string m_strDRAIN5_RIGHT = string.Empty;
        public string m_strOUTPERHOUR_RIGHT = string.Empty;
        public string m_strOUTTOTAL_RIGHT = string.Empty;
        public string m_strPOSTURE_RIGHT = string.Empty;
        public string m_strSKIN_RIGHT = string.Empty;
        public string m_strSPUTUM_RIGHT = string.Empty;
        public string m_strSPUTUM1_RIGHT = string.Empty;
        public string m_strSUCKER_RIGHT = string.Empty;
        public string m_strGESTICULATION_RIGHT = string.Empty;
        public string m_strORAL_RIGHT = string.Empty;
        public string m_strPERINEUM_RIGHT = string.Empty;
        public string m_strSPONGEBATH_RIGHT = string.Empty;
        public string m_strPT_RIGHT = string.Empty;
        public string m_strACT_RIGHT = string.Empty;
        public string m_strGLU_RIGHT = string.Empty;
        public string m_strK_RIGHT = string.Empty;
        public string m_strNAPLUS_RIGHT = string.Empty;
        public string m_strCL_RIGHT = string.Empty;
        public string m_strCAPLUS2_RIGHT = string.Empty;
        public string m_strMMODEL_RIGHT = string.Empty;
        public string m_strPEE_RIGHT = string.Empty;
        public string m_strTVTI_RIGHT = string.Empty;
        public string m_strFREQUENCY_RIGHT = string.Empty;
        public string m_strO2_RIGHT = string.Empty;
        public string m_strSENSEIIVE_RIGHT = string.Empty;
        public string m_strSPEED_RIGHT = string.Empty;
        public string m_strIE_RIGHT = string.Empty;
        public string m_strGASPRESS_RIGHT = string.Empty;
        public string m_strTV_RIGHT = string.Empty;
        public string m_strMV_RIGHT = string.Empty;
        public string m_strPIPEDEPTH_RIGHT = string.Empty;
        public string m_strAIRCELLPRESS_RIGHT = string.Empty;
        public string m_strETCO2_RIGHT = string.Empty;
        public string m_strPH = string.Empty;
        public string m_strPCO2_RIGHT = string.Empty;
        public string m_strPAO2_RIGHT = string.Empty;
        public string m_strHCO3_RIGHT = string.Empty;
        public string m_strBE_RIGHT = string.Empty;
        public string m_strCUSTOMER1_RIGHT = string.Empty;
        public string m_strCUSTOMER2_RIGHT = string.Empty;

        /// <summary>
        /// Weight and operation name carry no XML or _RIGHT companions. Both are repeated by name
        /// on clsPrintInfo_ICUNurseRecord, where weight is spelled m_strWeight.
        /// </summary>
        public string m_strWEIGHT = string.Empty;
        public string m_strOPNAME = string.Empty;
        /// <summary>
        /// D field for each liquid slot, matched to m_strLIQUID1 through m_strLIQUID5 only by its
        /// number; no companions.
        /// </summary>
        public string m_strLIQUID1D = string.Empty;
        public string m_strLIQUID2D = string.Empty;
        public string m_strLIQUID3D = string.Empty;
        public string m_strLIQUID4D = string.Empty;
        public string m_strLIQUID5D = string.Empty;
        /// <summary>
        /// D field for each drain slot, matched to m_strDRAIN1 through m_strDRAIN5 only by number;
        /// no companions.
        /// </summary>
        public string m_strDRAIN1D = string.Empty;
        public string m_strDRAIN2D = string.Empty;
        public string m_strDRAIN3D = string.Empty;
        public string m_strDRAIN4D = string.Empty;
        public string m_strDRAIN5D = string.Empty;

        /// <summary>
        /// This item keeps its value, XML and _RIGHT fields together here instead of in the two
        /// blocks above, so searching only those blocks will miss it.
        /// </summary>
        public string m_strRESPIRATION = string.Empty;
        public string m_strRESPIRATIONXML = string.Empty;
        public string m_strRESPIRATION_RIGHT = string.Empty;

        /// <summary>
        /// Empty constructor: every default comes from the field initializers, so a new record has
        /// empty strings throughout and a null objRecordContent.
        /// </summary>
        public clsICUNurseRecord()
        {

        }
    }

    /// <summary>
    /// 重症记录单-ICU麻醉术后info
    /// </summary>
    [Serializable]
    public class clsPrintInfo_ICUNurseRecord
    {
        /// <summary>
        /// 住院ID
        /// </summary>
        public string m_strInPatentID = string.Empty;

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = string.Empty;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex = string.Empty;

        /// <summary>
        /// Age is held as text, like sex, and this class has no birth date field to derive it from.
        /// </summary>
        public string m_strAge = string.Empty;

        /// <summary>
        /// 病床
        /// </summary>
        public string m_strBedName = string.Empty;

        /// <summary>
        /// 科室
        /// </summary>
        public string m_strDeptName = string.Empty;

        /// <summary>
        /// 病区
        /// </summary>
        public string m_strAreaName = string.Empty;

        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtmInPatientDate = DateTime.MinValue;

        /// <summary>
        /// 开单日期
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;

        /// <summary>
        /// A second admission date and inpatient ID under the HIS prefix, kept beside
        /// m_dtmInPatientDate and m_strInPatentID with no rule here tying the two sets together.
        /// The date defaults to DateTime.MinValue.
        /// </summary>
        public DateTime m_dtmHISInDate = DateTime.MinValue;
        public string m_strHISInPatientID = string.Empty;
        /// <summary>
        /// Record identifier and record date. Like the other dates, the record date starts at
        /// DateTime.MinValue, so an unset value reads as the earliest DateTime rather than null.
        /// </summary>
        public string m_strRegisterID = string.Empty;
        public DateTime m_dtmRecordDate = DateTime.MinValue;
        /// <summary>
        /// These fields share names with clsICUNurseRecord fields but are separate strings. This
        /// class holds no reference to a record, so nothing keeps them in step.
        /// </summary>
        public string m_strAFTEROPDAYS = string.Empty;
        public string m_strWeight = string.Empty;
        public string m_strOPNAME = string.Empty;
        /// <summary>
        /// One D value per liquid slot, numbered 1 to 5 as on clsICUNurseRecord.
        /// </summary>
        public string m_strLIQUID1D = string.Empty;
        public string m_strLIQUID2D = string.Empty;
        public string m_strLIQUID3D = string.Empty;
        public string m_strLIQUID4D = string.Empty;
        public string m_strLIQUID5D = string.Empty;
        /// <summary>
        /// One D value per drain slot, numbered 1 to 5 as on the record class.
        /// </summary>
        public string m_strDRAIN1D = string.Empty;
        public string m_strDRAIN2D = string.Empty;
        public string m_strDRAIN3D = string.Empty;
        public string m_strDRAIN4D = string.Empty;
        public string m_strDRAIN5D = string.Empty;
    }
}
