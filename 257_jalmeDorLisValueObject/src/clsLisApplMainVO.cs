/*
 * Serializable summary of one application with its patient, sample, report, charge, print and
 * barcode details. No field has an initializer, so strings start null, ints start at 0 and bools
 * start false.
 */
using System;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisApplMainVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Charge, sample and report states are ints here, not the LisSampleStatus or
        /// LisReportStatus enums.
        /// </summary>
        public int m_intChargeState;
        public string m_strSampleID;
        public int m_intSampleStatus;
        public int m_intReportStatus;
        public string m_strReportDate;
        public string m_strOriginDate;
        public string m_strDtpDate;
        public string m_strReportGroupID;
        public string m_strSampleType;
        public string m_strCheckContent;
        public string m_strSampleTypeID;

        public string m_strAPPLICATION_ID;
        public string m_strMODIFY_DAT;
        public string m_strPatientID;
        public string m_strAppl_Dat;
        public string m_strSex;
        public string m_strPatient_Name;
        public string m_strPatient_SubNO;
        public string m_strBirthDay;
        public string m_strAge;
        /// <summary>
        /// Patient type is a string here, not LisPatientType.
        /// </summary>
        public string m_strPatientType;
        public string m_strDiagnose;
        public string m_strBedNO;
        public string m_strICD;
        public string m_strPatientcardID;
        public string m_strApplication_Form_NO;
        public string m_strOperator_ID;
        public string m_strAppl_EmpID;
        public string m_strAppl_DeptID;
        public string m_strAppl_EmpName;
        public string m_strSummary;
        /// <summary>
        /// This integer status starts at 0.
        /// </summary>
        public int m_intPStatus_int;
        public int m_intEmergency;

        public int m_intSpecial;

        public int m_intForm_int;

        public string m_strPatient_inhjalririano_chr;

        public string m_strChargeInfo;

        public string m_strAcceptDate;

        public string m_strBarcode;
        /// <summary>
        /// Both flags start false. The barcode flag is separate from m_strBarcode, so the two can
        /// disagree unless they are set together.
        /// </summary>
        public bool m_blnHasBarcode;
        public bool m_isPrinted;
        public string m_strOrderunitrelation;
        public string m_strSamplingDate;
        /// <summary>
        /// Text sample status, held apart from the int m_intSampleStatus.
        /// </summary>
        public string m_strSampleStatus;
        /// <summary>
        /// Report print state is an int, and the print date is a string.
        /// </summary>
        public int m_intReportPrint;
        public string m_strPrintDate;
        public string m_strResultType;
        public string m_strconfirmer_id_chr;
        public string m_strChangesinfoempid;
        public string m_strBarcodePrintDate;
    }
}
