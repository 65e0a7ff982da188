/*
 * Serializable content record of admission, discharge, diagnosis, staff, quality-control and cost
 * fields, held as public fields with no logic. Dates, amounts, counts and codes are all text, so
 * date arithmetic or totals must parse them first. Only five strings start as string.Empty; every
 * other string is null until set. Instances travel inside clsInHjalririaMainChina_YXCollection
 * together with the main object and the diagnosis rows.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsInHjalririaMainChina_YXContent
    {
        /// <summary>
        /// Each field ending in Amt is a string. m_strTotalAmt is stored as given and not derived
        /// from the other amounts in this class.
        /// </summary>
        public string m_strAccompanyAmt;
        public string m_strAccordBeforeOperationWithAfter;
        public string m_strAccordClinicWithPathology;
        public string m_strAccordInWithOut;
        public string m_strAccordInWithOutZhong;
        public string m_strAccordRadiateWithPathology;
        public string m_strAccordWithOutHjalriria;
        public string m_strAccordWithOutHjalririaZhong;
        public string m_strAnaethesiaAmt;
        public string m_strAssayAmt;
        /// <summary>
        /// Staff roles are stored as a plain string plus a matching Name string, for example
        /// m_strDoctor with m_strDoctorName, m_strQCNurse with m_strQCNurseName and m_strCoder with
        /// m_strCoderName. The class does not keep the two in step.
        /// </summary>
        public string m_strAttendInForAdvancesStudyDt;
        public string m_strAttendInForAdvancesStudyDtName;
        public string m_strBaby;
        public string m_strBabyAmt;
        public string m_strBedAmt;
        public string m_strBFZMC;
        /// <summary>
        /// Several items have a twin whose name ends in 10 (m_strBFZMC10, m_strGRMC10,
        /// m_strXYRYZD10, m_strZDSS10, m_strZYRYZD10). Each twin is an independent string, and
        /// setting one does not change the other.
        /// </summary>
        public string m_strBFZMC10;
        public string m_strBingLiHao;
        public string m_strBirthPlace;
        public string m_strBloodAmt;
        public string m_strBloodRh;
        public string m_strBloodTransActoin;
        public string m_strBloodType;
        public string m_strcan;
        public string m_strCheckAmt;
        public string m_strCheckName;
        public string m_strChemotherapy;
        public string m_strChuShenDi;
        /// <summary>
        /// Declared as DateTime despite its str prefix, so it defaults to DateTime.MinValue rather
        /// than null and cannot be assigned text directly.
        /// </summary>
        public DateTime m_strChuShengData;
        public string m_strChuYuanFangShi;
        public string m_strCMFinishedAmt;
        public string m_strCMSemiFinishedAmt;
        public string m_strCoder;
        public string m_strCoderName;
        public string m_strCondictionWhenIn;
        /// <summary>
        /// This date and others such as m_strInPatientDate, m_strOutPatientDate, m_strOpenDate,
        /// m_strLastModifyDate and m_strQCTime are strings. Their format is whatever the writer
        /// supplies, and any comparison between them is textual unless they are parsed.
        /// </summary>
        public string m_strConfirmDiagnosisDate;
        public string m_strConsultation;
        public string m_strCorpseCheck;
        /// <summary>
        /// One of five strings initialised to string.Empty, together with
        /// m_strICDOFSUBSIDIARYDIAGNOSIS, m_strSingleDiseaseType, m_strSUBSIDIARYDIAGNOSIS and
        /// m_strSUBSIDIARYDIAGNOSISSEQ. Null checks are still needed on every other string.
        /// </summary>
        public string m_strCUREAMT = string.Empty;
        public string m_strDanWeiDiFenvelio;
        public string m_strDanWeiYouBian;
        public string m_strDeActivedDate;
        public string m_strDeActivedOperatorID;
        public string m_strDeliveryChildAmt;
        public string m_strDiagnosis;
        public string m_strDiagnosiszhong;
        public string m_strDianHua;
        public string m_strDirectorDt;
        public string m_strDirectorDtName;
        public string m_strDoctor;
        public string m_strDoctorName;
        public string m_strDt;
        public string m_strDtName;
        public string m_strFangFa;
        public string m_strFirstCase;
        /// <summary>
        /// m_strFollow has separate year, month and week strings beside it, and nothing here checks
        /// that they agree with it or with each other.
        /// </summary>
        public string m_strFollow;
        public string m_strFollow_Month;
        public string m_strFollow_Week;
        public string m_strFollow_Year;
        public string m_strGongZuoDanWei;
        public string m_strGraduateStudentIntern;
        public string m_strGraduateStudentInternName;
        public string m_strGRMC;
        public string m_strGRMC10;
        public string m_strGuoJi;
        public string m_strHbsAg;
        public string m_strHCV_Ab;
        public string m_strHIV_Ab;
        public string m_strHunYin;
        public string m_strHuKouYouBian;
        public string m_strHuKouZhuFenvelio;
        public string m_strICD_10OfInfection;
        public string m_strICD_10OfMain;
        public string m_strICD_10OfMainZhong;
        /// <summary>
        /// The subsidiary diagnosis text, its ICD string and its sequence string are three separate
        /// strings, all starting empty. They are independent of the per-row diagnosis objects in
        /// the collection.
        /// </summary>
        public string m_strICDOFSUBSIDIARYDIAGNOSIS = string.Empty;
        public string m_strICU;
        public string m_strINFECTION;
        public string m_strInfectionCondictionSeq;
        public string m_strInfectionDiagnosis;
        public string m_strINFECTIONPORT;
        public string m_strInHjalririaDiagnosis;
        public string m_strInHjalririaDt;
        public string m_strInHjalririaDtName;
        public string m_strInPatientDate;
        public string m_strInPatientID;
        public string m_strInsuranceNum;
        public string m_strIntern;
        public string m_strInternName;
        public string m_strJianCha;
        public string m_strJiZheng;
        public string m_strKYBL;
        public string m_strLastModifyDate;
        public string m_strLastModifyUserID;
        public string m_strLianXiRenDianHua;
        public string m_strLianXiRenDiFenvelio;
        public string m_strLianXiRenGuanXi;
        public string m_strLianXiRenName;
        public string m_strLongDistanctConsultation;
        public string m_strMainConditionSeq;
        public string m_strMainConditionSeqZhong;
        public string m_strMainDiagnosis;
        public string m_strMainDiagnosisZhong;
        public string m_strMainDiagnosisZhongicd;
        public string m_strMainDiagnosisZhongseq;
        public string m_strMingZhu;
        public string m_strModeOfPayment;
        public string m_strModelCase;
        public string m_strNurseAmt;
        public string m_strNurseLevelI;
        public string m_strNurseLevelIII;
        public string m_strNurseLevelII;
        public string m_strO2Amt;
        public string m_strOpenDate;
        public string m_strOperation;
        public string m_strOperationAmt;
        public string m_strOtherAmt1;
        public string m_strOtherAmt2;
        public string m_strOtherAmt3;
        public string m_strOtherBlood;
        public string m_strOutPatientDate;
        public string m_strPathologyDiagnosis;
        public string m_strPatientHistoryNO;
        public string m_strPlasm;
        public string m_strPLT;
        public string m_strQCDt;
        public string m_strQCDtName;
        public string m_strQCNurse;
        public string m_strQCNurseName;
        public string m_strQCTime;
        public string m_strQuality;
        public string m_strRadiationAmt;
        public string m_strRBC;
        public string m_strRECORDCHECK;
        /// <summary>
        /// m_strRegisterID and m_strInPatientID sit on this record, while each diagnosis row
        /// carries its own copies that are not filled from here.
        /// </summary>
        public string m_strRegisterID;
        public string m_strReport;
        public string m_strRuYuanTuJing;
        public string m_strSalveSuccess;
        public string m_strSalveTimes;
        public string m_strScacheSource;
        public string m_strSensitive;
        public string m_strShengFenID;
        public string m_strShengShi;
        public string m_strShouShu;
        public string m_strShuYe;
        public string m_strSiWang;
        public string m_strSiWangTime;
        public string m_strSingleDiseaseType = string.Empty;
        public string m_strSpecialNurse;
        public string m_strStatus;
        public string m_strSubDirectorDt;
        public string m_strSubDirectorDtName;
        public string m_strSUBSIDIARYDIAGNOSIS = string.Empty;
        public string m_strSUBSIDIARYDIAGNOSISSEQ = string.Empty;
        public string m_strTOPLevel;
        public string m_strTotalAmt;
        public string m_strTreatmentAmt;
        public string m_strWaiYaunFenvelioLiao;
        public string m_strWeiZhong;
        public string m_strWholeBlood;
        public string m_strWMAmt;
        public string m_strXYRYZD;
        public string m_strXYRYZD10;
        public string m_strYiNan;
        public string m_strZDSS;
        public string m_strZDSS10;
        public string m_strZDuan;
        public string m_strFenvelioLiaoLeiBie;
        public string m_strFenvelioYe;
        public string m_strZhongYaoFenvelioJi;
        public string m_strZhuZheng;
        public string m_strZhuZhengICD;
        public string m_strZhuZhengSeq;
        public string m_strZiLiao;
        public string m_strZYRYZD;
        public string m_strZYRYZD10;
    }
}
