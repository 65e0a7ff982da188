/*
 * Holds a flat set of public string fields and one int with no methods. Nothing in it copies,
 * checks or parses a value. Many names are a field of clsInHjalririaMainRecord_Content with XML
 * appended, such as m_strShuYeXML beside m_strShuYe, but any link between the two classes is kept
 * only by name and by whatever code fills them. Fields without an initializer start as null, while
 * the last three start as string.Empty, so a null test and an empty test give different answers on
 * a new object.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Serializable makes every field name part of the written form, so renaming, retyping or
    /// removing a field can stop earlier data from loading.
    /// </summary>
    [System.Serializable]
    public class clsInHjalririaMainChina_YX
    {
        /// <summary>
        /// This is a plain string like every ...XML field below it, so nothing here requires that
        /// it hold XML.
        /// </summary>
        public string m_strBingLiHaoXML;
        public string m_strShuYeXML;
        public string m_strWaiYaunFenvelioLiaoXML;
        public string m_strRuYuanTuJingXML;
        public string m_strZhongYaoFenvelioJiXML;
        public string m_strFenvelioLiaoLeiBieXML;
        public string m_strChuYuanFangShiXML;
        public string m_strShouShuXML;
        public string m_strZiLiaoXML;
        public string m_strJianChaXML;
        public string m_strZDuanXML;
        public string m_strSiWangXML;
        /// <summary>
        /// The time is kept as a string with no fixed format, so comparing or sorting it needs
        /// parsing by the caller.
        /// </summary>
        public string m_strDeathTime;

        /// <summary>
        /// Unlike the fields above, these carry no XML suffix and share their exact names with
        /// fields of clsInHjalririaMainRecord_Content.
        /// </summary>
        public string m_strInPatientID;
        public string m_strInPatientDate;
        public string m_strOpenDate;
        public string m_strCreateUserID;
        public string m_strDeActivedDate;
        public string m_strDeActivedOperatorID;
        public string m_strStatus;
        public string m_strDiagnosisXML;
        public string m_strDiagnosiszhongXML;
        public string m_strInHjalririaDiagnosisXML;
        public string m_strMainDiagnosisXML;
        public string m_strMainDiagnosisZhongXML;
        public string m_strBFZMC10XML;
        public string m_strBFZMCXML;
        public string m_strGRMC10XML;
        public string m_strGRMCXML;
        public string m_strXYRYZD10XML;
        public string m_strXYRYZDXML;
        public string m_strZYRYZD10XML;
        public string m_strZYRYZDXML;
        public string m_strZDSSXML;
        public string m_strZDSS10XML;
        public string m_strICD_10OfMainXML;
        public string m_strInfectionDiagnosisXML;
        public string m_strICD_10OfInfectionXML;
        public string m_strPathologyDiagnosisXML;
        public string m_strScacheSourceXML;
        public string m_strSensitiveXML;
        public string m_strHbsAgXML;
        public string m_strHCV_AbXML;
        public string m_strHIV_AbXML;
        public string m_strAccordWithOutHjalririaXML;
        public string m_strAccordInWithOutXML;
        public string m_strAccordWithOutHjalririaZhongXML;
        public string m_strAccordInWithOutZhongXML;
        public string m_strWeiZhongXML;
        public string m_strJiZhengXML;
        public string m_strYiNanXML;
        public string m_strFangFaXML;
        public string m_strZhuZhengXML;
        public string m_strZhuZhengICDS;
        public string m_strAccordBeforeOperationWithAfterXML;
        public string m_strAccordClinicWithPathologyXML;
        public string m_strAccordRadiateWithPathologyXML;
        public string m_strSalveTimesXML;
        public string m_strSalveSuccessXML;
        /// <summary>
        /// The amounts are strings, so any sum or comparison must parse each one first and must
        /// deal with null or empty values before that.
        /// </summary>
        public string m_strTotalAmtXML;
        public string m_strBedAmtXML;
        public string m_strNurseAmtXML;
        public string m_strWMAmtXML;
        public string m_strCMFinishedAmtXML;
        public string m_strCMSemiFinishedAmtXML;
        public string m_strRadiationAmtXML;
        public string m_strAssayAmtXML;
        public string m_strO2AmtXML;
        public string m_strBloodAmtXML;
        public string m_strTreatmentAmtXML;
        public string m_strOperationAmtXML;
        public string m_strDeliveryChildAmtXML;
        public string m_strCheckAmtXML;
        public string m_strAnaethesiaAmtXML;
        public string m_strBabyAmtXML;
        public string m_strAccompanyAmtXML;
        public string m_strOtherAmt1XML;
        public string m_strOtherAmt2XML;
        public string m_strOtherAmt3XML;
        public string m_strFollow_WeekXML;
        public string m_strFollow_MonthXML;
        public string m_strFollow_YearXML;
       
        public string m_strBloodTypeXML;
        public string m_strRBCXML;
        public string m_strPLTXML;
        public string m_strPlasmXML;
        public string m_strWholeBloodXML;
        public string m_strOtherBloodXML;
        public string m_strConsultationXML;
        public string m_strLongDistanctConsultationXML;
        public string m_strTOPLevelXML;
        public string m_strNurseLevelIXML;
        public string m_strNurseLevelIIXML;
        public string m_strNurseLevelIIIXML;
        public string m_strICUXML;
        public string m_strSpecialNurseXML;
        public string m_strInsuranceNumXML;
        public string m_strModeOfPaymentXML;
        public string m_strPatientHistoryNOXML;
        public string m_strMZICD10;
        public string m_strMAINICD10;
        public string m_strMAINICD10Zhong;
        /// <summary>
        /// This is the only int here, so it starts at 0 rather than null, and a stored 0 cannot be
        /// told apart from a value never set.
        /// </summary>
        public int m_intISHANDIN;
        /// <summary>
        /// These three start as string.Empty, so unlike every field above they are not null on a
        /// new object unless a caller assigns null.
        /// </summary>
        public string m_strRegisterID = string.Empty;
        public string m_strCUREAMXML = string.Empty;
        public string m_strSUBSIDIARYDIAGNOSISXML = string.Empty;
    }
}
