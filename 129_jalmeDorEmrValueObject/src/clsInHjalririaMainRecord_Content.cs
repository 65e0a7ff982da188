/*
 * Gathers the values of one main record into a single serializable object. These include identity
 * and modification fields, diagnosis text with ICD and Seq companions, staff entries with matching
 * names, the RT, Lymph, Metastasis and Chemotherapy groups, and many amounts. Dates, counts and
 * amounts are nearly all strings, so callers must parse before doing any arithmetic or comparison.
 * The exceptions are m_strChuShengData and m_dtAdmissionDiagnosis, which are DateTime and never
 * null, and five int fields that default to 0. Fields without an initializer start as null and
 * later ones start as string.Empty, so readers must handle both null and empty.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// With the serializable mark, field names and types form the stored shape, so renaming one of
    /// these fields or changing a string to another type can break reading earlier data.
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainRecord_Content
    {				
        public string      m_strRegisterID;
        /// <summary>
        /// Whatever the m_str prefix suggests, this field is DateTime, so it is never null. Until
        /// set it holds DateTime.MinValue, which formats as a real date unless the caller checks
        /// for it.
        /// </summary>
        public DateTime    m_strChuShengData;
        public string      m_strGuoJi;
        public string      m_strShengShi;
        public string      m_strFenvelioYe;
        public string      m_strMingZhu;
        public string      m_strHunYin;
        public string      m_strDianHua;
        public string      m_strShengFenID;
        public string      m_strChuShenDi;
        public string      m_strGongZuoDanWei;
        public string      m_strDanWeiDiFenvelio;
        public string      m_strDanWeiYouBian;
        public string      m_strHuKouZhuFenvelio;
        public string      m_strHuKouYouBian;
        public string      m_strLianXiRenName;
        public string      m_strLianXiRenGuanXi;
        public string      m_strLianXiRenDianHua;
        public string      m_strLianXiRenDiFenvelio;
        /// <summary>
        /// m_strBingLiHao and m_strBingLiHaoICD are independent strings, so changing one leaves the
        /// other as it was.
        /// </summary>
        public string      m_strBingLiHao;
        public string      m_strBingLiHaoICD;
        public string      m_strShuYe;
        public string      m_strWaiYaunFenvelioLiao;
        public string      m_strRuYuanTuJing;
        public string      m_strZhongYaoFenvelioJi;
        public string      m_strFenvelioLiaoLeiBie;
        public string      m_strChuYuanFangShi;
        public string      m_strShouShu;
        public string      m_strZiLiao;
        public string      m_strJianCha;
        public string      m_strZDuan;
        public string      m_strSiWang;
        /// <summary>
        /// Like most dates in this class, this is a string with no fixed format, so ordering or
        /// comparing needs parsing.
        /// </summary>
        public string      m_strSiWangTime;
        /// <summary>
        /// These header names match those in clsInHjalririaMainRecord_Operation, _Baby and
        /// _Chemotherapy, so values can be matched across classes by name. This class has no
        /// m_strSeqID.
        /// </summary>
        public string      m_strInPatientID;
        public string      m_strInPatientDate;		
        public string      m_strOpenDate;
        public string      m_strLastModifyDate;
        public string      m_strLastModifyUserID;
        /// <summary>
        /// m_strDeActivedDate and m_strDeActivedOperatorID are set separately, and nothing here
        /// sets one when the other changes.
        /// </summary>
        public string      m_strDeActivedDate;
        public string      m_strDeActivedOperatorID;
        public string      m_strStatus;
        /// <summary>
        /// The diagnosis text and its ICDZY and ICDXY companions are separate strings, so updating
        /// the text does not update either code.
        /// </summary>
        public string      m_strDiagnosis;
        public string      m_strDiagnosiszhong;
        public string      m_strInHjalririaDiagnosis;
        public string      m_strDiagnosisICDZY;
        public string      m_strDiagnosisICDXY;
        public string      m_strSSLC;
        public string      m_strZYZJ;
        public string      m_strZYSB;
        public string      m_strZYJS;
        public string      m_strBZSH;
        /// <summary>
        /// m_strDoctor and m_strDoctorName are stored apart and neither is derived from the other,
        /// so code that changes one must change the other.
        /// </summary>
        public string      m_strDoctor;
        public string      m_strDoctorName;
        public string      m_strDoctorZY;
        public string      m_strBirthPlace;
        /// <summary>
        /// This confirmation date is a string, while m_dtAdmissionDiagnosis further down is
        /// DateTime, so the two need different handling when empty.
        /// </summary>
        public string      m_strConfirmDiagnosisDate;
        public string      m_strCondictionWhenIn;
        /// <summary>
        /// The Seq fields beside the main diagnosis are strings too, so any numeric ordering must
        /// parse them: as text "10" sorts before "9".
        /// </summary>
        public string      m_strMainDiagnosis;
        public string      m_strMainZHUSeqIn;
        public string      m_strMainZHongSeqIn;
        public string      m_strMainXYSeqIn;
        public string      m_strMainDiagnosisZhong;
        /// <summary>
        /// Each name here comes as a plain form and a 10 form, for example m_strZYRYZD with
        /// m_strZYRYZD10. The same pairs appear with an XML suffix in clsInHjalririaMainChina_YX,
        /// and only the names tie them together.
        /// </summary>
        public string      m_strZYRYZD;
        public string      m_strZYRYZD10;
        public string      m_strXYRYZD;
        public string      m_strXYRYZD10;
        public string      m_strGRMC;
        public string      m_strGRMC10;
        public string      m_strBFZMC;
        public string      m_strBFZMC10;
        public string      m_strMainConditionSeq;
        public string      m_strMainConditionSeqZhong;
        public string      m_strICD_10OfMain;
        public string      m_strICD_10OfMainZhong;
        /// <summary>
        /// m_strZhuZheng, its Seq and its ICD are three separate strings with no check that they
        /// agree.
        /// </summary>
        public string      m_strZhuZheng;
        public string      m_strZhuZhengSeq;
        public string      m_strZhuZhengICD;
        public string      m_strZDSS;
        public string      m_strZDSS10;
        /// <summary>
        /// The infection text, its Seq and its ICD are kept apart in the same way as the main
        /// diagnosis.
        /// </summary>
        public string      m_strInfectionDiagnosis;
        public string      m_strInfectionCondictionSeq;
        public string      m_strICD_10OfInfection;
        public string      m_strPathologyDiagnosis;
        public string      m_strScacheSource;
        public string      m_strSensitive;
        public string      m_strHbsAg;
        public string      m_strHCV_Ab;
        public string      m_strHIV_Ab;
        /// <summary>
        /// The Accord fields come in plain and Zhong forms, and each is written independently.
        /// </summary>
        public string      m_strAccordWithOutHjalriria;
        public string      m_strAccordInWithOut;
        public string      m_strAccordWithOutHjalririaZhong;
        public string      m_strAccordInWithOutZhong;
        public string      m_strWeiZhong;
        public string      m_strJiZheng;
        public string      m_strYiNan;
        public string      m_strFangFa;
        public string      m_strAccordBeforeOperationWithAfter;
        public string      m_strAccordClinicWithPathology;
        public string      m_strAccordRadiateWithPathology;
        public string      m_strSalveTimes;
        public string      m_strSalveSuccess;
        public string      m_strReceptHosName;
        /// <summary>
        /// m_strIn31 is a string while m_intReadmissionIn31 below is an int that defaults to 0, so
        /// nothing here keeps the two consistent when only one is set.
        /// </summary>
        public string      m_strReasonIn31;
        public string      m_strIn31;
        /// <summary>
        /// The in and out values are each split into day, hour and minute strings, so any combined
        /// value must be built by parsing each part.
        /// </summary>
        public string      m_strInhosDay;
        public string      m_strInhosHour;
        public string      m_strInhosMin;
        public string      m_strOuthosDay;
        public string      m_strOuthosHour;
        public string      m_strOuthosMin;

       public string      m_strDirectorDt;
       public string      m_strSubDirectorDt;
       public string      m_strDt;
       public string      m_strInHjalririaDt;
       public string      m_strAttendInForAdvancesStudyDt;
       public string      m_strGraduateStudentIntern;
       public string      m_strResponseNurse;
       public string      m_strIntern;
       public string      m_strCoder;
       public string      m_strQCDt;
       public string      m_strQCNurse;
       public string      m_strRespNurse;
       /// <summary>
       /// Each staff field from m_strDirectorDt to m_strRespNurse has a Name field here in the same
       /// order. The class keeps no link between an entry and its name, so both must be set
       /// together.
       /// </summary>
       public string      m_strDirectorDtName;
       public string      m_strSubDirectorDtName;
       public string      m_strDtName;
       public string      m_strInHjalririaDtName;
       public string      m_strAttendInForAdvancesStudyDtName;
       public string      m_strGraduateStudentInternName;
       public string      m_strResponseNurseName;
       public string      m_strInternName;
       public string      m_strCoderName;
       public string      m_strQCDtName;
       public string      m_strQCNurseName;
       public string      m_strRespNurseName;
       
       public string      m_strQuality;
       public string      m_strQCTime;
       /// <summary>
       /// m_strRTModeSeq and m_strRTRuleSeq sit beside one string per RT option, and nothing keeps
       /// the Seq values consistent with those options.
       /// </summary>
       public string      m_strRTModeSeq;
       public string      m_strRTRuleSeq;
       public string      m_strRTCo;
       public string      m_strRTAccelerator;
       public string      m_strRTX_Ray;
       public string      m_strRTLacuna;
       /// <summary>
       /// The OriginalDisease, Lymph and Metastasis groups each hold Gy, Times, Days and begin and
       /// end date strings. Only the first two have a Seq field. Because the dates are strings,
       /// nothing checks that a begin date comes before its end.
       /// </summary>
       public string      m_strOriginalDiseaseSeq;
       public string      m_strOriginalDiseaseGy;
       public string      m_strOriginalDiseaseTimes;
       public string      m_strOriginalDiseaseDays;
       public string      m_strOriginalDiseaseBeginDate;
       public string      m_strOriginalDiseaseEndDate;
       public string      m_strLymphSeq;
       public string      m_strLymphGy;
       public string      m_strLymphTimes;
       public string      m_strLymphDays;
       public string      m_strLymphBeginDate;
       public string      m_strLymphEndDate;
       public string      m_strMetastasisGy;
       public string      m_strMetastasisTimes;
       public string      m_strMetastasisDays;
       public string      m_strMetastasisBeginDate;
       public string      m_strMetastasisEndDate;
       /// <summary>
       /// m_strChemotherapyModeSeq is stored apart from the option strings after it, which are all
       /// independent.
       /// </summary>
       public string      m_strChemotherapyModeSeq;
       public string      m_strChemotherapyWholeBody;
       public string      m_strChemotherapyLocal;
       public string      m_strChemotherapyIntubate;
       public string      m_strChemotherapyThorax;
       public string      m_strChemotherapyAbdomen;
       public string      m_strChemotherapySpinal;
       public string      m_strChemotherapyOtherTry;
       public string      m_strChemotherapyOther;
       /// <summary>
       /// These amounts are strings and the class computes no total, so summing them needs parsing
       /// and a rule for null or empty entries.
       /// </summary>
       public string      m_strTotalAmt;
       public string      m_strBedAmt;
       public string      m_strNurseAmt;
       public string      m_strWMAmt;
       public string      m_strCMFinishedAmt;
       public string      m_strCMSemiFinishedAmt;
       public string      m_strRadiationAmt;
       public string      m_strAssayAmt;
       public string      m_strO2Amt;
       public string      m_strBloodAmt;
       public string      m_strTreatmentAmt;
       public string      m_strOperationAmt;
       public string      m_strDeliveryChildAmt;
       public string      m_strCheckAmt;
       public string      m_strAnaethesiaAmt;
       public string      m_strBabyAmt;
       public string      m_strAccompanyAmt;
       public string      m_strOtherAmt1;
       public string      m_strOtherAmt2;
       public string      m_strOtherAmt3;
       public string      m_strCorpseCheck;
       public string      m_strFirstCase;
       /// <summary>
       /// The amount strings from here to m_strZYZJamt have no XML-suffixed twin in
       /// clsInHjalririaMainChina_YX, unlike m_strTotalAmt through m_strOtherAmt3 above.
       /// </summary>
       public string      m_strZYBZLamt;
       public string      m_strZYBZLZHZamt;
        
       public string      m_strSelfamt;
       public string      m_strNormalServamt;
       public string      m_strNormalOpratamt;
       public string      m_strbinglizdamt;
       public string      m_strlabzdamt;
       public string      m_strimagezdamt;
       public string      m_strzdprojectamt;
       public string      m_strnonoprationamt;
       public string      m_strwulizhiliaoamt;
       public string      m_strOperationtreatamt;
       public string      m_strmazuiamt;
       public string      m_strkangfuamt;
       public string      m_strzhongyiamt;
       public string      m_strxiyaoamt;
       public string      m_strkangjunyaoamt;
       public string      m_strzhongchengamt;
       public string      m_strzhongcaoamt;
       public string      m_strbaidanbaiamt;
       public string      m_strqiudanbaiamt;
       public string      m_strningxueyinziamt;
       public string      m_strsellamt;
       public string      m_strOneCheckamt;
       public string      m_strOneTreatamt;
       public string      m_strOneOperationamt;
       public string      m_strZYZDamt;
       public string      m_strZYZLamt;
       public string      m_strZYWZamt;
       public string      m_strZYGSamt;
       public string      m_strZCYJFamt;
       public string      m_strZYTNamt;
       public string      m_strZYGCamt;
       public string      m_strZYTSamt;
       public string      m_strZYTSTPamt;
       public string      m_strBZSSamt;
       public string      m_strZYZJamt;
         public string      m_strKYBL;
       public string      m_strcan;
        
       public string      m_strCanName;
       public string      m_strReport;
       public string      m_strIllName;
       public string      m_strfangliao;
       public string      m_strhualiao;
       /// <summary>
       /// The Follow_Week, Follow_Month and Follow_Year strings have XML-suffixed twins in
       /// clsInHjalririaMainChina_YX, but m_strFollow does not.
       /// </summary>
       public string      m_strFollow;
       public string      m_strFollow_Week;
       public string      m_strFollow_Month;
       public string      m_strFollow_Year;
       public string      m_strModelCase;
       public string      m_strBloodType;
       /// <summary>
       /// m_strBloodRh and m_strBloodTransActoin have no XML twin, while m_strBloodType and
       /// m_strRBC through m_strOtherBlood do.
       /// </summary>
       public string      m_strBloodRh;
       public string      m_strBloodTransActoin;
       public string      m_strRBC;
       public string      m_strPLT;
       public string      m_strPlasm;
       public string      m_strWholeBlood;
       public string      m_strOtherBlood;
       public string      m_strConsultation;
       public string      m_strLongDistanctConsultation;
       public string      m_strTOPLevel;
       public string      m_strNurseLevelI;
       public string      m_strNurseLevelII;
       public string      m_strNurseLevelIII;
       public string      m_strICU;
       public string      m_strSpecialNurse;
       public string      m_strInsuranceNum ;
       public string      m_strModeOfPayment ;
       public string      m_strPatientHistoryNO ;
       public string      m_strOutPatientDate ;
       /// <summary>
       /// These are single strings. clsInHjalririaMainRecord_Operation, _Baby and _Chemotherapy
       /// hold their own fields, and nothing here references those classes.
       /// </summary>
       public string      m_strOperation ;
       public string      m_strBaby ;
       public string      m_strChemotherapy ;

       public string      m_strHealthNum ;
       public string      m_strNewBornWeight ;
       public string      m_strNewBornInHosWeight ;
       public string      m_strNowAddress ;
       public string      m_strTelNow ;
       public string      m_strNowPC ;
       public string      m_strInHosWaySeq ;
       public string      m_strMainInStateSeq ;
       public string      m_strSubInStateSeq ;
       public string      m_strSensitivecheck ;
       public string      m_strGuominSeq ;
       public string      m_strOutWaySeq ;
       public string      m_strCPName ;
       public string      m_strCPICD;
       public string      m_strCPStatus;

       /// <summary>
       /// This is the second DateTime field, so unset it holds DateTime.MinValue rather than null
       /// or empty.
       /// </summary>
       public DateTime    m_dtAdmissionDiagnosis ;
       public string      m_strReturnOperationroom;
       public string      m_strOutBlood;
       public string      m_strMinimallyinvasiveOperation;
       public string      m_strCriticalillness;
       public string      m_strDifficultcases;
       public string      m_strEmergencyoperation;
       public string      m_strClinicalpathcase;
       public string      m_strRadiotherapyandRadiotherapy;
       public string      m_strTumor;
       public string      m_strT;
       public string      m_strM;
       public string      m_strN;
       public string      m_strInstallments;

       /// <summary>
       /// These int fields start at 0, so a stored 0 looks the same as a value never set. No range
       /// is enforced.
       /// </summary>
       public int         m_intReadmissionIn15;
       public int         m_intReadmissionIn31;
       public int         m_intInfusionReactions;
       public int         m_intWhetherInfections;
       public int         m_intWhetherSPE;
       public string      m_strZLLB;
       public string      m_strZLLB1 ;

       /// <summary>
       /// Every field from here to the end starts as string.Empty, so on a new object these read as
       /// empty rather than null, unlike most fields above.
       /// </summary>
       public string      m_strSingleDiseaseType = string.Empty;
       public string      m_strSUBSIDIARYDIAGNOSIS = string.Empty;
       public string      m_strICDOFSUBSIDIARYDIAGNOSIS = string.Empty;
       public string      m_strSUBSIDIARYDIAGNOSISSEQ = string.Empty;
       public string      m_strINHJALRIRIATYPE = string.Empty;
       public string      m_strCUTNUMBER = string.Empty;
       public string      m_strXNUMBER = string.Empty;
       public string      m_strCTNUMBER = string.Empty;
       public string      m_strMRINUMBER = string.Empty;
       public string      m_strKANSENSHUSHIYONG = string.Empty;
       public string      m_strINHJALRIRIAAGAIN = string.Empty;
       public string      m_strOPRATETYPE = string.Empty;
       public string      m_strOPRAEDENGJI = string.Empty;
       /// <summary>
       /// Most BMY fields have an unsuffixed twin, such as m_strMainDiagnosisBMY with
       /// m_strMainDiagnosis. m_strICDofScacheSourceBMY and m_strDiagnosisICD10BMY have none. Each
       /// twin is written separately.
       /// </summary>
       public string      m_strICDofPathologicalDiagn = string.Empty;
       public string      m_strMainDiagnosisBMY = string.Empty;
       public string      m_strICD_10OfMainBMY = string.Empty;
       public string      m_strPathologyDiagnosisBMY = string.Empty;
       public string      m_strICDofPathologicalDiagnBMY = string.Empty;
       public string      m_strScacheSourceBMY = string.Empty;
       public string      m_strICDofScacheSourceBMY = string.Empty;
       public string      m_strDiagnosisBMY = string.Empty;
       public string      m_strDiagnosisICD10BMY = string.Empty;
       public string      m_strCUREAMT = string.Empty;
       /// <summary>
       /// The SWAXCHECK base, ICD, BLH and BMY strings are independent, and nothing fills one from
       /// another.
       /// </summary>
       public string      m_strSWAXCHECK = string.Empty;
       public string      m_strSWAXCHECKICD = string.Empty;
       public string      m_strSWAXCHECKBLH = string.Empty;
       public string      m_strSWAXCHECKBMY = string.Empty;
       public string      m_strSWAXCHECKICDBMY = string.Empty;
       public string      m_strBINLINZHENDUAN = string.Empty;
       public string      m_strCONSULTATIONYN = string.Empty;
       public string      m_strCOMMUNICABLEREPORT = string.Empty;
       public string      m_strNNIS = string.Empty;
       public string      m_strRETURNSURGERY = string.Empty;
       /// <summary>
       /// These form a grid with one field for each of the HXJ, MNDDG, PICC, XYTX and QT prefixes
       /// under each of the _SYSJ, _YWYG, _GRBW, _GRMC, _BYT and _SFSJ suffixes, 5 × 6 = 30 fields.
       /// Adding a prefix means adding six fields.
       /// </summary>
       public string      m_strHXJ_SYSJ = string.Empty;
       public string      m_strMNDDG_SYSJ = string.Empty;
       public string      m_strPICC_SYSJ = string.Empty;
       public string      m_strXYTX_SYSJ = string.Empty;
       public string      m_strQT_SYSJ = string.Empty;
       public string      m_strHXJ_YWYG = string.Empty;
       public string      m_strMNDDG_YWYG = string.Empty;
       public string      m_strPICC_YWYG = string.Empty;
       public string      m_strXYTX_YWYG = string.Empty;
       public string      m_strQT_YWYG = string.Empty;
       public string      m_strHXJ_GRBW = string.Empty;
       public string      m_strMNDDG_GRBW = string.Empty;
       public string      m_strPICC_GRBW = string.Empty;
       public string      m_strXYTX_GRBW = string.Empty;
       public string      m_strQT_GRBW = string.Empty;
       public string      m_strHXJ_GRMC = string.Empty;
       public string      m_strMNDDG_GRMC = string.Empty;
       public string      m_strPICC_GRMC = string.Empty;
       public string      m_strXYTX_GRMC = string.Empty;
       public string      m_strQT_GRMC = string.Empty;
       public string      m_strHXJ_BYT = string.Empty;
       public string      m_strMNDDG_BYT = string.Empty;
       public string      m_strPICC_BYT = string.Empty;
       public string      m_strXYTX_BYT = string.Empty;
       public string      m_strQT_BYT = string.Empty;
       public string      m_strHXJ_SFSJ = string.Empty;
       public string      m_strMNDDG_SFSJ = string.Empty;
       public string      m_strPICC_SFSJ = string.Empty;
       public string      m_strXYTX_SFSJ = string.Empty;
       public string      m_strQT_SFSJ = string.Empty;
       public string      m_strYYGR = string.Empty;
       public string      m_strWSWBBSJ = string.Empty;
       public string      m_strSYTSSYJKJYWSJ = string.Empty;
       public string      m_strSYXZSYJKJYWSJ = string.Empty;
       public string      m_strKJYWSY = string.Empty;
       public string      m_strMD = string.Empty;
       public string      m_strLHYY = string.Empty;
       public string      m_strSFYSSBFZ = string.Empty;
       public string      m_strFSS = string.Empty;
       public string      m_strSJMXS = string.Empty;
       public string      m_strBXZ = string.Empty;
       public string      m_strSHCXHXZ = string.Empty;
       public string      m_strSSSKLK = string.Empty;
       public string      m_strSHS = string.Empty;
       public string      m_strHXSJ = string.Empty;
       public string      m_strSHSLDXWL = string.Empty;
       public string      m_strMZBFZ = string.Empty;
       public string      m_strMZYQDXK = string.Empty;
       public string      m_strMZYQDEXGR = string.Empty;
       public string      m_strMZYQDMZYW = string.Empty;
       public string      m_strMZYQDQT = string.Empty;
       public string      m_strSSGCZYWYL = string.Empty;
       public string      m_strXSECS = string.Empty;
       public string      m_strYDFMCFCS = string.Empty;
       public string      m_strSYFY = string.Empty;
       public string      m_strSYFY_FRFY = string.Empty;
       public string      m_strDRYC = string.Empty;
       public string      m_strYNFS = string.Empty;
       public string      m_strYCFQ = string.Empty;
       /// <summary>
       /// The DD and ZC names mirror each other, as in m_strZYQJSFFSDD with m_strZYQJSFFSZC and
       /// m_strDDSHCDYJ with m_strZCSHCDYJ, and likewise for the EJ, SJ, WZCSH and YY_ fields. The
       /// class does not enforce that both sides change together.
       /// </summary>
       public string      m_strZYQJSFFSDD = string.Empty;
       public string      m_strDDSHCDYJ = string.Empty;
       public string      m_strDDYY_JKYY = string.Empty;
       public string      m_strZYQJSFFSZC = string.Empty;
       public string      m_strZCSHCDYJ = string.Empty;
       public string      m_strZCYY_JKYY = string.Empty;
       public string      m_strGDTC = string.Empty;
       public string      m_strSYFY_JXFSZ = string.Empty;
       public string      m_strSYFY_JMY = string.Empty;
       public string      m_strSYFY_KQSS = string.Empty;
       public string      m_strDDSHCDEJ = string.Empty;
       public string      m_strDDSHCDSJ = string.Empty;
       public string      m_strDDSHCDWZCSH = string.Empty;
       public string      m_strDDYY_ZLYWMZYY = string.Empty;
       public string      m_strDDYY_HJYY = string.Empty;
       public string      m_strDDYY_QTYY = string.Empty;
       public string      m_strZCSHCDEJ = string.Empty;
       public string      m_strZCSHCDSJ = string.Empty;
       public string      m_strZCSHCDWZCSH = string.Empty;
       public string      m_strZCYY_ZLYWMZYY = string.Empty;
       public string      m_strZCYY_HJYY = string.Empty;
       public string      m_strZCYY_QTYY = string.Empty;
       public string      m_strRECORDHURTNUM = string.Empty;
       public string      m_strDDZCFXPG_QK = string.Empty;
       public string      m_strSFDD_IS = string.Empty;
       public string      m_strSFZCDD_IS = string.Empty;
       public string      m_strFSDDYZCD_QK = string.Empty;
       public string      m_strYCSQ_QK = string.Empty;
       public string      m_strYCJB_QK = string.Empty;
       public string      m_strYCLY_QK = string.Empty;
       public string      m_strYCFXPG_QK = string.Empty;
       public string      m_strYCBW_QK = string.Empty;
       public string      m_strZCDD_YY = string.Empty;
       public string      m_strBDSZSFFH = string.Empty;
       public string      m_strEXZLSQZDHSHZD = string.Empty;
       public string      m_strChildBirth = string.Empty;
       public string      m_strAssistChildBirth = string.Empty;

    }
}
