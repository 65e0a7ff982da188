/*
 * Holds the full content of one inpatient case history on top of clsBaseCaseHistoryInfo. It covers
 * history sections, vital signs, diagnoses with their doctors and dates, menstrual and pregnancy
 * details, and a left and right eye examination. Most items come as a trio of strings sharing a
 * stem: the plain value, an XML form and an All form. The trios are not always declared together,
 * and the suffix casing varies. Every string starts empty, every DateTime starts at
 * DateTime.MinValue, and the two diagnosis arrays start null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Because the class is [Serializable], each field below is part of its serialized form.
    /// Renaming, retyping or removing any field changes that form.
    /// </summary>
    [Serializable]
    public class clsInPatientCaseHistoryContent:clsBaseCaseHistoryInfo
    {
        //====================================================医案
        #region 医案

        //初步诊断代码
        public string[] m_strPrimaryDiagnoseArr;
        //最终诊断代码
        public string[] m_strFinallyDiagnoseArr;
        /// <summary>
        /// Representor and Credibility are plain strings with no XML or All forms.
        /// </summary>
        public string m_strRepresentor = string.Empty;
        public string m_strCredibility = string.Empty;
        /// <summary>
        /// This item's trio is spread out: its XML form is m_strMainDescriptionXML and its All form
        /// is m_strMainDescriptionAll, both further down. Updating the item means finding the other
        /// two by name.
        /// </summary>
        public string m_strMainDescription = string.Empty;
        /// <summary>
        /// This item follows the same trio pattern with upper-case ALL. m_strINIDIAGNOSIS_WWQZXML
        /// and m_strINIDIAGNOSIS_WWQZALL sit beside the MainDescription forms rather than here.
        /// </summary>
        public string m_strINIDIAGNOSIS_WWQZ = string.Empty;
        /// <summary>
        /// These history sections declare only the plain value here. Their XML and All partners
        /// follow as a block near the end of the region, for example m_strOwnHistoryXML and
        /// m_strOwnHistoryAll.
        /// </summary>
        public string m_strCurrentStatus = string.Empty;
        public string m_strAgoStatus = string.Empty;
        public string m_strBeforetimeStatus = string.Empty;
        public string m_strOwnHistory = string.Empty;
        public string m_strMarriageHistory = string.Empty;
        public string m_strFamilyHistory = string.Empty;
        public string m_strSummary = string.Empty;
        public string m_strPrimaryDiagnoseDocID = string.Empty;
        /// <summary>
        /// The primary and final diagnosis dates are strings, while m_datModifyDiagnose,
        /// m_datAddDiagnose and m_dateBuChong are DateTime. Code copying between them has to
        /// convert and decide what an empty string means.
        /// </summary>
        public string m_strPrimaryDiagnoseDate = string.Empty;
        public string m_strFinallyDiagnoseDocID = string.Empty;
        public string m_strFinallyDiagnoseDate = string.Empty;
        public string m_strTemperature = string.Empty;
        /// <summary>
        /// Has no XML or All partner, unlike m_strTemperature beside it.
        /// </summary>
        public string m_strTemperatureFlag = string.Empty;
        public string m_strPulse = string.Empty;
        public string m_strBreath = string.Empty;
        /// <summary>
        /// Pressure appears twice: as m_strSys, m_strDia and m_strBloodPressureUnit, each with XML
        /// and All forms, and as the single m_strBloodPressure string. Nothing here keeps the two
        /// in step.
        /// </summary>
        public string m_strSys = string.Empty;
        public string m_strDia = string.Empty;
        public string m_strBloodPressureUnit = string.Empty;
        public string m_strMedical = string.Empty;
        public string m_strProfessionalCheck = string.Empty;
        public string m_strMainDescriptionXML = string.Empty;
        public string m_strINIDIAGNOSIS_WWQZXML = string.Empty;
        public string m_strMainDescriptionAll = string.Empty;
        public string m_strINIDIAGNOSIS_WWQZALL = string.Empty;
        /// <summary>
        /// From here each INIDIAGNOSIS item is declared as plain, ALL, then XML, one item after
        /// another, through FBQJ.
        /// </summary>
        public string m_strINIDIAGNOSIS_TL = string.Empty;
        public string m_strINIDIAGNOSIS_TLALL = string.Empty;
        public string m_strINIDIAGNOSIS_TLXML = string.Empty;
        public string m_strINIDIAGNOSIS_Yan = string.Empty;
        public string m_strINIDIAGNOSIS_YanALL = string.Empty;
        public string m_strINIDIAGNOSIS_YanXML = string.Empty;
        public string m_strINIDIAGNOSIS_Er = string.Empty;
        public string m_strINIDIAGNOSIS_ErALL = string.Empty;
        public string m_strINIDIAGNOSIS_ErXML = string.Empty;
        public string m_strINIDIAGNOSIS_Bi = string.Empty;
        public string m_strINIDIAGNOSIS_BiALL = string.Empty;
        public string m_strINIDIAGNOSIS_BiXML = string.Empty;
        public string m_strINIDIAGNOSIS_Kou = string.Empty;
        public string m_strINIDIAGNOSIS_KouALL = string.Empty;
        public string m_strINIDIAGNOSIS_KouXML = string.Empty;
        public string m_strINIDIAGNOSIS_JB = string.Empty;
        public string m_strINIDIAGNOSIS_JBALL = string.Empty;
        public string m_strINIDIAGNOSIS_JBXML = string.Empty;
        public string m_strINIDIAGNOSIS_XG = string.Empty;
        public string m_strINIDIAGNOSIS_XGALL = string.Empty;
        public string m_strINIDIAGNOSIS_XGXML = string.Empty;
        public string m_strINIDIAGNOSIS_ZWXGZ = string.Empty;
        public string m_strINIDIAGNOSIS_ZWXGZALL = string.Empty;
        public string m_strINIDIAGNOSIS_ZWXGZXML = string.Empty;
        public string m_strINIDIAGNOSIS_JZ = string.Empty;
        public string m_strINIDIAGNOSIS_JZALL = string.Empty;
        public string m_strINIDIAGNOSIS_JZXML = string.Empty;
        public string m_strINIDIAGNOSIS_XB = string.Empty;
        public string m_strINIDIAGNOSIS_XBALL = string.Empty;
        public string m_strINIDIAGNOSIS_XBXML = string.Empty;
        public string m_strINIDIAGNOSIS_XZ = string.Empty;
        public string m_strINIDIAGNOSIS_XZALL = string.Empty;
        public string m_strINIDIAGNOSIS_XZXML = string.Empty;
        public string m_strINIDIAGNOSIS_FB = string.Empty;
        public string m_strINIDIAGNOSIS_FBALL = string.Empty;
        public string m_strINIDIAGNOSIS_FBXML = string.Empty;
        public string m_strINIDIAGNOSIS_YBQK = string.Empty;
        public string m_strINIDIAGNOSIS_YBQKALL = string.Empty;
        public string m_strINIDIAGNOSIS_YBQKXML = string.Empty;
        public string m_strINIDIAGNOSIS_PFNM = string.Empty;
        public string m_strINIDIAGNOSIS_PFNMALL = string.Empty;
        public string m_strINIDIAGNOSIS_PFNMXML = string.Empty;
        public string m_strINIDIAGNOSIS_FBQJ = string.Empty;
        public string m_strINIDIAGNOSIS_FBQJALL = string.Empty;
        public string m_strINIDIAGNOSIS_FBQJXML = string.Empty;
        /// <summary>
        /// The YJ items switch layout: the four plain values come first, then the four ALL forms,
        /// then the four XML forms. The ZJ and LJ groups below repeat this layout, so adding an
        /// item number means adding it to all three runs.
        /// </summary>
        public string m_strINIDIAGNOSIS_YJ1 = string.Empty;
        public string m_strINIDIAGNOSIS_YJ2 = string.Empty;
        public string m_strINIDIAGNOSIS_YJ3 = string.Empty;
        public string m_strINIDIAGNOSIS_YJ4 = string.Empty;
        public string m_strINIDIAGNOSIS_YJ1ALL = string.Empty;
        public string m_strINIDIAGNOSIS_YJ2ALL = string.Empty;
        public string m_strINIDIAGNOSIS_YJ3ALL = string.Empty;
        public string m_strINIDIAGNOSIS_YJ4ALL = string.Empty;
        public string m_strINIDIAGNOSIS_YJ1XML = string.Empty;
        public string m_strINIDIAGNOSIS_YJ2XML = string.Empty;
        public string m_strINIDIAGNOSIS_YJ3XML = string.Empty;
        public string m_strINIDIAGNOSIS_YJ4XML = string.Empty;
        /// <summary>
        /// ZJ1 to ZJ4 use the same suffix-run layout as YJ.
        /// </summary>
        public string m_strINIDIAGNOSIS_ZJ1 = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ2 = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ3 = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ4 = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ1ALL = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ2ALL = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ3ALL = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ4ALL = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ1XML = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ2XML = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ3XML = string.Empty;
        public string m_strINIDIAGNOSIS_ZJ4XML = string.Empty;
        /// <summary>
        /// LJ1 to LJ4 use the same layout, and their XML run ends the INIDIAGNOSIS fields.
        /// </summary>
        public string m_strINIDIAGNOSIS_LJ1 = string.Empty;
        public string m_strINIDIAGNOSIS_LJ2 = string.Empty;
        public string m_strINIDIAGNOSIS_LJ3 = string.Empty;
        public string m_strINIDIAGNOSIS_LJ4 = string.Empty;
        public string m_strINIDIAGNOSIS_LJ1ALL = string.Empty;
        public string m_strINIDIAGNOSIS_LJ2ALL = string.Empty;
        public string m_strINIDIAGNOSIS_LJ3ALL = string.Empty;
        public string m_strINIDIAGNOSIS_LJ4ALL = string.Empty;
        public string m_strINIDIAGNOSIS_LJ1XML = string.Empty;
        public string m_strINIDIAGNOSIS_LJ2XML = string.Empty;
        public string m_strINIDIAGNOSIS_LJ3XML = string.Empty;
        public string m_strINIDIAGNOSIS_LJ4XML = string.Empty;
        public string m_strCurrentStatusXML = string.Empty;
        public string m_strAgoStatusXML = string.Empty;
        public string m_strAgoStatusALL = string.Empty;
        /// <summary>
        /// The All form for CurrentStatus is spelled m_strCurrentStatusXAll, not
        /// m_strCurrentStatusAll. Match this exact name when reading or renaming it.
        /// </summary>
        public string m_strCurrentStatusXAll = string.Empty;
        public string m_strBeforetimeStatusXML = string.Empty;
        public string m_strBeforetimeStatusAll = string.Empty;
        public string m_strOwnHistoryXML = string.Empty;
        public string m_strOwnHistoryAll = string.Empty;
        public string m_strMarriageHistoryXML = string.Empty;
        public string m_strMarriageHistoryAll = string.Empty;
        public string m_strFamilyHistoryXML = string.Empty;
        public string m_strFamilyHistoryAll = string.Empty;
        public string m_strSummaryXML = string.Empty;
        public string m_strSummaryAll = string.Empty;
        public string m_strPrimaryDiagnoseXML = string.Empty;
        public string m_strPrimaryDiagnoseAll = string.Empty;
        public string m_strFinallyDiagnoseXML = string.Empty;
        public string m_strFinallyDiagnoseAll = string.Empty;
        public string m_strTemperatureXML = string.Empty;
        public string m_strTemperatureAll = string.Empty;
        public string m_strPulseXML = string.Empty;
        public string m_strPulseAll = string.Empty;
        public string m_strBreathXML = string.Empty;
        public string m_strBreathAll = string.Empty;
        public string m_strSysXML = string.Empty;
        public string m_strSysAll = string.Empty;
        public string m_strDiaXML = string.Empty;
        public string m_strDiaAll = string.Empty;
        public string m_strBloodPressureUnitXML = string.Empty;
        public string m_strBloodPressureUnitAll = string.Empty;
        public string m_strMedicalXML = string.Empty;
        public string m_strMedicalAll = string.Empty;
        public string m_strProfessionalCheckXML = string.Empty;
        public string m_strProfessionalCheckAll = string.Empty;
        /// <summary>
        /// The LabCheck trio is declared in reverse order: All, XML, then plain.
        /// </summary>
        public string m_strLabCheckAll = string.Empty;
        public string m_strLabCheckXML = string.Empty;
        public string m_strLabCheck = string.Empty;
        /// <summary>
        /// This is a lone string with no XML or All form. m_intSELECTEDAMENIAAGE below is a
        /// separate int, and nothing here links the two.
        /// </summary>
        public string m_strAMENIAAGE = string.Empty;
        public string m_strCatameniaHistoryXML = string.Empty;
        public string m_strCatameniaHistoryAll = string.Empty;
        public string m_strCatameniaHistory = string.Empty;
        public string m_strCreateName = string.Empty;
        public string m_strPrimaryDiagnoseDocName = string.Empty;
        public string m_strFinallyDiagnosDocName = string.Empty;
        /// <summary>
        /// The menstrual details are strings, apart from m_dtmLastCatameniaTime. That field is a
        /// DateTime starting at DateTime.MinValue, so a record without the date shows only that
        /// value.
        /// </summary>
        public string m_strFirstCatamenia = string.Empty;
        public string m_strCatameniaLastTime = string.Empty;
        public string m_strCatameniaCycle = string.Empty;
        public DateTime m_dtmLastCatameniaTime = DateTime.MinValue;
        public string m_strCatameniaCase = string.Empty;
        public string m_strYJSXML = string.Empty;
        public string m_strYJSAll = string.Empty;
        public string m_strYJS = string.Empty;
        public string m_strShYSXML = string.Empty;
        public string m_strShYSAll = string.Empty;
        public string m_strShYS = string.Empty;
        public string m_strContraHistoryXML = string.Empty;
        public string m_strContraHistoryAll = string.Empty;
        public string m_strContraHistory = string.Empty;
        public string m_strLCQKXML = string.Empty;
        public string m_strLCQKAll = string.Empty;
        public string m_strLCQK = string.Empty;
        public string m_strCQJCXML = string.Empty;
        public string m_strCQJCAll = string.Empty;
        public string m_strCQJC = string.Empty;
        public string m_strCarePlanXML = string.Empty;
        public string m_strCarePlanAll = string.Empty;
        public string m_strCarePlan = string.Empty;
        /// <summary>
        /// These counts are kept as strings, so nothing here checks that they are numeric or
        /// non-negative. An unset count is the empty string.
        /// </summary>
        public string m_strPregTimes = string.Empty;
        public string m_strBornTimes = string.Empty;
        /// <summary>
        /// These staff fields hold free strings, and nothing here ties them to the DoctorID fields
        /// below.
        /// </summary>
        public string m_strChargeDoctor = string.Empty;
        public string m_strMidWife = string.Empty;
        public string m_strDiretDoctor = string.Empty;
        /// <summary>
        /// These three ints default to 0, so an unset value cannot be told apart from an explicit
        /// 0. Nothing here limits their range.
        /// </summary>
        public int m_intSelectedMC;
        public int m_intSELECTEDLASTCATAMENIATIME;
        public int m_intSELECTEDAMENIAAGE;
        public string m_strOldMaternitySufferXML = string.Empty;
        public string m_strOldMaternitySufferAll = string.Empty;
        public string m_strOldMaternitySuffer = string.Empty;
        /// <summary>
        /// ModifyDiagnose has a five-field shape: plain, All and XML strings, the doctor's ID as a
        /// string, and a DateTime that starts at DateTime.MinValue. AddDiagnose just below and
        /// BuChong further down repeat this shape, using ALL instead of All.
        /// </summary>
        public string m_strModifyDiagnose = string.Empty;
        public string m_strModifyDiagnoseAll = string.Empty;
        public string m_strModifyDiagnoseXML = string.Empty;
        public string m_strModifyDiagnoseDoctorID = string.Empty;
        public DateTime m_datModifyDiagnose = DateTime.MinValue;
        public string m_strAddDiagnose = string.Empty;
        public string m_strAddDiagnoseALL = string.Empty;
        public string m_strAddDiagnoseXML = string.Empty;
        public string m_strAddDiagnoseDoctorID = string.Empty;
        public DateTime m_datAddDiagnose = DateTime.MinValue;
        /// <summary>
        /// This group breaks the trio naming. Its XML form is m_strDiagnosetxtXML, its doctor field
        /// is m_strDiagnoseDoc rather than an ID-suffixed field, and its date m_dtDiagnoseDate uses
        /// yet another date prefix.
        /// </summary>
        public string m_strDiagnosetxtXML = string.Empty;
        public string m_strDiagnoseDoc = string.Empty;
        public DateTime m_dtDiagnoseDate = DateTime.MinValue;
        public string m_strDiagnoseAll = string.Empty;
        public string m_strDiagnoseOK = string.Empty;
        public string m_strBloodPressure = string.Empty;
        /// <summary>
        /// The Weight trio is declared in plain, All, XML order.
        /// </summary>
        public string m_strWeight = string.Empty;
        public string m_strWeightAll = string.Empty;
        public string m_strWeightXML = string.Empty;
        public string m_strInthjalririatime = string.Empty;
        /// <summary>
        /// BuChong repeats the ModifyDiagnose shape, with its date in m_dateBuChong.
        /// </summary>
        public string m_strBuChong = string.Empty;
        public string m_strBuChongALL = string.Empty;
        public string m_strBuChongXML = string.Empty;
        public string m_strBuChongDoctorID = string.Empty;
        public DateTime m_dateBuChong = DateTime.MinValue;
        /// <summary>
        /// m_strInMedtype, m_strMetypeCheck and m_strEducation are lone strings with no XML or All
        /// forms.
        /// </summary>
        public string m_strInMedtype = string.Empty;
        public string m_strMetypeCheck = string.Empty;
        public string m_strEducation = string.Empty;
        /// <summary>
        /// Pairs with m_datBLfx, which has no initializer. As a DateTime it still defaults to the
        /// same value as DateTime.MinValue, so an unset value compares equal to DateTime.MinValue
        /// like the other dates.
        /// </summary>
        public string m_strBLfxID = string.Empty;
        public DateTime m_datBLfx;
        //眼科
        public string m_strVisionL = string.Empty;
        /// <summary>
        /// The eye fields from m_strVisionL onward come in left and right pairs, each with plain,
        /// All and XML strings. That makes fourteen structures and eighty-four strings, ending with
        /// intraocular tension. Each side's trio is declared before the other side's, so a new
        /// structure needs six fields.
        /// </summary>
        public string m_strVisionLAll = string.Empty;
        public string m_strVisionLXML = string.Empty;
        /// <summary>
        /// This is the right-side trio for vision. Every structure below follows the same
        /// left-then-right order.
        /// </summary>
        public string m_strVisionR = string.Empty;
        public string m_strVisionRAll = string.Empty;
        public string m_strVisionRXML = string.Empty;
        public string m_strEyelidL = string.Empty;
        public string m_strEyelidLAll = string.Empty;
        public string m_strEyelidLXML = string.Empty;
        public string m_strEyelidR = string.Empty;
        public string m_strEyelidRAll = string.Empty;
        public string m_strEyelidRXML = string.Empty;
        public string m_strApparatusLacrimalisL = string.Empty;
        public string m_strApparatusLacrimalisLAll = string.Empty;
        public string m_strApparatusLacrimalisLXML = string.Empty;
        public string m_strApparatusLacrimalisR = string.Empty;
        public string m_strApparatusLacrimalisRAll = string.Empty;
        public string m_strApparatusLacrimalisRXML = string.Empty;
        public string m_strEyeballL = string.Empty;
        public string m_strEyeballLAll = string.Empty;
        public string m_strEyeballLXML = string.Empty;
        public string m_strEyeballR = string.Empty;
        public string m_strEyeballRAll = string.Empty;
        public string m_strEyeballRXML = string.Empty;
        public string m_strConjunctivaL = string.Empty;
        public string m_strConjunctivaLAll = string.Empty;
        public string m_strConjunctivaLXML = string.Empty;
        public string m_strConjunctivaR = string.Empty;
        public string m_strConjunctivaRAll = string.Empty;
        public string m_strConjunctivaRXML = string.Empty;
        public string m_strCorneaL = string.Empty;
        public string m_strCorneaLAll = string.Empty;
        public string m_strCorneaLXML = string.Empty;
        public string m_strCorneaR = string.Empty;
        public string m_strCorneaRAll = string.Empty;
        public string m_strCorneaRXML = string.Empty;
        public string m_strScleraL = string.Empty;
        public string m_strScleraLAll = string.Empty;
        public string m_strScleraLXML = string.Empty;
        public string m_strScleraR = string.Empty;
        public string m_strScleraRAll = string.Empty;
        public string m_strScleraRXML = string.Empty;
        public string m_strAtriaL = string.Empty;
        public string m_strAtriaLAll = string.Empty;
        public string m_strAtriaLXML = string.Empty;
        public string m_strAtriaR = string.Empty;
        public string m_strAtriaRAll = string.Empty;
        public string m_strAtriaRXML = string.Empty;
        public string m_strIrisL = string.Empty;
        public string m_strIrisLAll = string.Empty;
        public string m_strIrisLXML = string.Empty;
        public string m_strIrisR = string.Empty;
        public string m_strIrisRAll = string.Empty;
        public string m_strIrisRXML = string.Empty;
        public string m_strPupilL = string.Empty;
        public string m_strPupilLAll = string.Empty;
        public string m_strPupilLXML = string.Empty;
        public string m_strPupilR = string.Empty;
        public string m_strPupilRAll = string.Empty;
        public string m_strPupilRXML = string.Empty;
        public string m_strCrystalL = string.Empty;
        public string m_strCrystalLAll = string.Empty;
        public string m_strCrystalLXML = string.Empty;
        public string m_strCrystalR = string.Empty;
        public string m_strCrystalRAll = string.Empty;
        public string m_strCrystalRXML = string.Empty;
        public string m_strVitreumL = string.Empty;
        public string m_strVitreumLAll = string.Empty;
        public string m_strVitreumLXML = string.Empty;
        public string m_strVitreumR = string.Empty;
        public string m_strVitreumRAll = string.Empty;
        public string m_strVitreumRXML = string.Empty;
        public string m_strFundusL = string.Empty;
        public string m_strFundusLAll = string.Empty;
        public string m_strFundusLXML = string.Empty;
        public string m_strFundusR = string.Empty;
        public string m_strFundusRAll = string.Empty;
        public string m_strFundusRXML = string.Empty;
        public string m_strIntraoculartensionL = string.Empty;
        public string m_strIntraoculartensionLAll = string.Empty;
        public string m_strIntraoculartensionLXML = string.Empty;
        public string m_strIntraoculartensionR = string.Empty;
        public string m_strIntraoculartensionRAll = string.Empty;
        public string m_strIntraoculartensionRXML = string.Empty;
        #endregion
    }
}
