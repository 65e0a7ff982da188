/*
 * Carries the content of one medical main record as public fields. Almost all of them are plain
 * strings, so amounts, day counts and most dates stay as text and parsing is left to whoever reads
 * them. No field has an initializer, so a new instance holds null strings and must be filled field
 * by field before use.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Marked serializable, so every field type must stay serializable. With field-based binary
    /// serialization, renaming or retyping a field breaks reading data serialized earlier.
    /// </summary>
    [Serializable]
   public class clsMedicalMainRecord_Content
    {
        public string m_strRegisterID;
        public string m_strInsuranceNum;
        public string m_strModeOfPayment;//付费方式
        /// <summary>
        /// The only DateTime field here. Left unset it holds DateTime.MinValue rather than null, so
        /// callers test against that value to detect a missing date.
        /// </summary>
        public DateTime m_strChuShengData;
        public string m_strGuoJi;
        public string m_strShengShi;
        public string m_strFenvelioYe;
        public string m_strMingZhu;
        public string m_strHunYin;
        public string m_strDianHua;
        public string m_strShengFenID;
        public string m_strChuShenDi;
        public string m_strGongZuoDanWei;
        public string m_strLianXiRenName;
        public string m_strLianXiRenGuanXi;
        public string m_strLianXiRenDianHua;
        public string m_strLianXiRenDiFenvelio;
        public string m_strBirthPlace;
        public string m_strBuildBedTime;
        public string m_strCondition;
        public string m_strTransfers;
        public string m_strLeaveBed;
        public string m_strDays;
        public string m_strDiagnosis;
        public string m_strBloodType;//输血类型
        public string m_strAllergictoDrug;
        public string m_strBuildBed;
        public string m_strDiagnose;
        /// <summary>
        /// Diagnosis data repeats in groups of text, sequence and ICD code: the main group, then
        /// subsidiary groups with no suffix, suffix A and suffix B. Similar three-field groups
        /// follow for complications and infection.
        /// </summary>
        public string m_strMainDiagnosis;
        public string m_strMainSeq;
        public string m_strICD_10OfMain;
        public string m_strSubsidiaryDiagnosis;
        public string m_strSubsidiaryDiagnosisSEQ;
        public string m_strICDofSubsidiaryDiagnosis;
        public string m_strSubsidiaryDiagnosisA;
        public string m_strSubsidiaryDiagnosisSEQA;
        public string m_strICDofSubsidiaryDiagnosisA;
        public string m_strSubsidiaryDiagnosisB;
        public string m_strSubsidiaryDiagnosisSEQB;
        public string m_strICDofSubsidiaryDiagnosisB;
        public string m_strComplication;
        public string m_strComplication2;
        public string m_strICDComplication;
        public string m_strComplicationA;
        public string m_strComplication2A;
        public string m_strICDComplicationA;
        public string m_strInfect;
        public string m_strInfect2;
        public string m_strICDInfect;
        public string m_strPathology;
        public string m_strSalveTimes;
        public string m_strSalveSuccess;
        public string m_strFollow;
        public string m_strFollow_Week;
        public string m_strFollow_Month;
        public string m_strFollow_Year;
        public string m_strModelCase;
        public string m_strQuality;
        public string m_strDirector;
        public string m_strDirectorName;
        public string m_strDoctor;
        public string m_strDoctorName;
        public string m_strSatrap;
        public string m_strSatrapName;
        public string m_strSign;
        public string m_strSignName;
        /// <summary>
        /// m_strInPatientID, m_strInPatientDate and m_strOpenDate also appear on
        /// clsMedicalMainRecord_Main with the same string type.
        /// </summary>
        public string m_strInPatientID;
        public string m_strInPatientDate;
        public string m_strOpenDate;
        public string m_strLastModifyDate;
        public string m_strLastModifyUserID;
        public string m_strDeActivedDate;
        public string m_strDeActivedOperatorID;
        public string m_strStatus;

        /// <summary>
        /// Amounts are strings, so summing or comparing them needs explicit numeric parsing, and
        /// the caller has to handle a null or blank entry.
        /// </summary>
        public string m_strTotalAmt;
        public string m_strBedAmt;
        public string m_strNurseAmt;
        public string m_strWMAmt;
        public string m_strCMFinishedAmt;
        public string m_strAssayAmt;
        public string m_strO2Amt;
        public string m_strTreatmentAmt;
        public string m_strOperationAmt;
        public string m_strCheckAmt;
        public string m_strOtherAmt1;
    }
}
