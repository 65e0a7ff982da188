/*
 * Serializes a first-page record collection into one XML string: an EMR root holding a PATIENT
 * element filled from the form's current patient and session, then five TABLE elements in a fixed
 * order (main content, operations, chemotherapy, baby, diagnoses). Every table starts with the
 * same CREATEDATE and CREATEUSERID pair taken from m_objMain. Rows of the four child arrays are
 * written as flat runs of sibling elements with no wrapper per row, each run starting at SEQID.
 * Diagnosis rows are zero-padded, the padding is written back into the caller's objects, and the
 * rows are sorted before output. A null collection gives an empty string.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Emr.ValueObject;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 首页记录实现类
    /// </summary>
    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        #region 获取首页记录内容xml格式字符串

        /// <summary>
        /// 获取首页记录内容xml格式字符串
        /// </summary>
        /// <param name="p_objContent">首页记录对象</param>
        /// <returns>首页记录内容</returns>
        private string m_strGetRecordContentXML(clsInHjalririaMainRecord_Collection p_objContent)
        {
            // The builder stays empty unless p_objContent is non-null. A non-null collection
            // always adds at least the EMR root and the five table elements, so an empty result
            // means only that p_objContent was null, and the result is never null itself.
            StringBuilder _strbXmlData = new StringBuilder();
            // Only the collection itself is tested. m_objMain, m_objContent and the form's patient
            // and session members are read without checks, so if any of them is null a
            // NullReferenceException is raised partway through and no string is returned.
            if (p_objContent != null)
            {
                // The root opened here is closed only at the end of this same if block, so every
                // non-empty result is one complete EMR element. Any new table has to be appended
                // before that closing tag.
                _strbXmlData.Append("<EMR>");
                // These attribute values are read from form state, not from p_objContent, so the
                // form's current patient and session must be set before this method runs. The
                // three values go straight into single-quoted attributes and are not passed
                // through clsXmlConverter.m_strReplaceMark as the element values below are.
                _strbXmlData.Append("<PATIENT NAME='" + m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR + "' SEX='" + m_ObjCurrentEmrPatient.m_strSEX_CHR + "' REGISTERID_CHR='" + m_ObjCurrentEmrPatientSession.m_strRegisterId + "'/>");
                #region 首页记录数据集
                // The main content table holds one element per value of m_objContent, each written
                // once, in the order of the Append calls. Tag names are spelled out in each call,
                // independently of the property names, so renaming a property leaves the XML
                // unchanged, while editing a tag string changes the output.
                _strbXmlData.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_CONTENT'>");
                // CREATEDATE and CREATEUSERID open each of the five tables with the same two
                // m_objMain values. The date is joined by plain string concatenation, so its text
                // is whatever the value's own string conversion yields, and it does not go through
                // m_strReplaceMark.
                _strbXmlData.Append("<CREATEDATE>" + p_objContent.m_objMain.m_strOpenDate + "</CREATEDATE>");
                // From here on nearly every element value is wrapped in
                // clsXmlConverter.m_strReplaceMark. A new text field fits in by following the same
                // pattern, while the date fields further down use m_strDateTimeToString instead.
                _strbXmlData.Append("<CREATEUSERID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID) + "</CREATEUSERID>");
                _strbXmlData.Append("<DIAGNOSIS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDiagnosis) + "</DIAGNOSIS>");
                _strbXmlData.Append("<INHJALRIRIADIAGNOSIS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInHjalririaDiagnosis) + "</INHJALRIRIADIAGNOSIS>");
                _strbXmlData.Append("<DOCTOR>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDoctor) + "</DOCTOR>");
                _strbXmlData.Append("<CONFIRMDIAGNOSISDATE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strConfirmDiagnosisDate) + "</CONFIRMDIAGNOSISDATE>");
                _strbXmlData.Append("<MAINDIAGNOSIS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMainDiagnosis) + "</MAINDIAGNOSIS>");
                // Diagnosis values come in groups of name, Seq value and ICD code (MAINDIAGNOSIS,
                // MAINCONDITIONSEQ, ICD_10OFMAIN, then the infection trio). Each is a separate
                // sibling element; nothing in the XML ties the three together except their tag
                // names and their order.
                _strbXmlData.Append("<MAINCONDITIONSEQ>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMainConditionSeq) + "</MAINCONDITIONSEQ>");
                _strbXmlData.Append("<ICD_10OFMAIN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICD_10OfMain) + "</ICD_10OFMAIN>");
                _strbXmlData.Append("<INFECTIONDIAGNOSIS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInfectionDiagnosis) + "</INFECTIONDIAGNOSIS>");
                _strbXmlData.Append("<INFECTIONCONDICTIONSEQ>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInfectionCondictionSeq) + "</INFECTIONCONDICTIONSEQ>");
                _strbXmlData.Append("<ICD_10OFINFECTION>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICD_10OfInfection) + "</ICD_10OFINFECTION>");
                _strbXmlData.Append("<PATHOLOGYDIAGNOSIS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strPathologyDiagnosis) + "</PATHOLOGYDIAGNOSIS>");
                _strbXmlData.Append("<SCACHESOURCE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strScacheSource) + "</SCACHESOURCE>");
                _strbXmlData.Append("<SENSITIVE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSensitive) + "</SENSITIVE>");
                // The ACCORD elements and the salvage counts after them are copied as text. No
                // value in this table is checked, parsed or converted, so an empty or null
                // property produces whatever m_strReplaceMark returns for it.
                _strbXmlData.Append("<ACCORDWITHOUTHJALRIRIA>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordWithOutHjalriria) + "</ACCORDWITHOUTHJALRIRIA>");
                _strbXmlData.Append("<ACCORDINWITHOUT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordInWithOut) + "</ACCORDINWITHOUT>");
                _strbXmlData.Append("<ACCORDBEFOREOPERATIONWITHAFTER>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordBeforeOperationWithAfter) + "</ACCORDBEFOREOPERATIONWITHAFTER>");
                _strbXmlData.Append("<ACCORDCLINICWITHPATHOLOGY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordClinicWithPathology) + "</ACCORDCLINICWITHPATHOLOGY>");
                _strbXmlData.Append("<ACCORDRADIATEWITHPATHOLOGY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordRadiateWithPathology) + "</ACCORDRADIATEWITHPATHOLOGY>");
                _strbXmlData.Append("<SALVETIMES>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSalveTimes) + "</SALVETIMES>");
                _strbXmlData.Append("<SALVESUCCESS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSalveSuccess) + "</SALVESUCCESS>");
                _strbXmlData.Append("<DIRECTORDT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDirectorDt) + "</DIRECTORDT>");
                _strbXmlData.Append("<SUBDIRECTORDT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSubDirectorDt) + "</SUBDIRECTORDT>");
                _strbXmlData.Append("<DT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDt) + "</DT>");
                _strbXmlData.Append("<INHJALRIRIADT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInHjalririaDt) + "</INHJALRIRIADT>");
                _strbXmlData.Append("<ATTENDINFORADVANCESSTUDYDT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAttendInForAdvancesStudyDt) + "</ATTENDINFORADVANCESSTUDYDT>");
                _strbXmlData.Append("<RESPNURSE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRespNurse) + "</RESPNURSE>");
                _strbXmlData.Append("<INTERN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strIntern) + "</INTERN>");
                _strbXmlData.Append("<CODER>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCoder) + "</CODER>");
                _strbXmlData.Append("<QUALITY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQuality) + "</QUALITY>");
                _strbXmlData.Append("<QCDT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQCDt) + "</QCDT>");

                _strbXmlData.Append("<QCNURSE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQCNurse) + "</QCNURSE>");
                _strbXmlData.Append("<QCTIME>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQCTime) + "</QCTIME>");
                // The RT, ORIGINALDISEASE, LYMPH and METASTASIS groups share one shape: text
                // values for Seq, Gy, times and days, followed by a begin date and an end date.
                _strbXmlData.Append("<RTMODESEQ>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTModeSeq) + "</RTMODESEQ>");
                _strbXmlData.Append("<RTRULESEQ>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTRuleSeq) + "</RTRULESEQ>");
                _strbXmlData.Append("<RTCO>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTCo) + "</RTCO>");
                _strbXmlData.Append("<RTACCELERATOR>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTAccelerator) + "</RTACCELERATOR>");
                _strbXmlData.Append("<RTX_RAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTX_Ray) + "</RTX_RAY>");
                _strbXmlData.Append("<RTLACUNA>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTLacuna) + "</RTLACUNA>");
                _strbXmlData.Append("<ORIGINALDISEASESEQ>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseSeq) + "</ORIGINALDISEASESEQ>");
                _strbXmlData.Append("<ORIGINALDISEASEGY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseGy) + "</ORIGINALDISEASEGY>");
                _strbXmlData.Append("<ORIGINALDISEASETIMES>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseTimes) + "</ORIGINALDISEASETIMES>");
                _strbXmlData.Append("<ORIGINALDISEASEDAYS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseDays) + "</ORIGINALDISEASEDAYS>");
                // Begin and end dates are converted with m_strDateTimeToString and appended
                // directly, without m_strReplaceMark. The operation and chemotherapy dates further
                // down differ: they pass through both calls.
                _strbXmlData.Append("<ORIGINALDISEASEBEGINDATE>" + m_strDateTimeToString(p_objContent.m_objContent.m_strOriginalDiseaseBeginDate) + "</ORIGINALDISEASEBEGINDATE>");
                _strbXmlData.Append("<ORIGINALDISEASEENDDATE>" + m_strDateTimeToString(p_objContent.m_objContent.m_strOriginalDiseaseEndDate) + "</ORIGINALDISEASEENDDATE>");
                _strbXmlData.Append("<LYMPHSEQ>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphSeq) + "</LYMPHSEQ>");
                _strbXmlData.Append("<LYMPHGY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphGy) + "</LYMPHGY>");
                _strbXmlData.Append("<LYMPHTIMES>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphTimes) + "</LYMPHTIMES>");
                _strbXmlData.Append("<LYMPHDAYS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphDays) + "</LYMPHDAYS>");
                _strbXmlData.Append("<LYMPHBEGINDATE>" + m_strDateTimeToString(p_objContent.m_objContent.m_strLymphBeginDate) + "</LYMPHBEGINDATE>");
                _strbXmlData.Append("<LYMPHENDDATE>" + m_strDateTimeToString(p_objContent.m_objContent.m_strLymphEndDate) + "</LYMPHENDDATE>");
                _strbXmlData.Append("<METASTASISGY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMetastasisGy) + "</METASTASISGY>");
                _strbXmlData.Append("<METASTASISTIMES>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMetastasisTimes) + "</METASTASISTIMES>");
                _strbXmlData.Append("<METASTASISDAYS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMetastasisDays) + "</METASTASISDAYS>");
                _strbXmlData.Append("<METASTASISBEGINDATE>" + m_strDateTimeToString(p_objContent.m_objContent.m_strMetastasisBeginDate) + "</METASTASISBEGINDATE>");
                _strbXmlData.Append("<METASTASISENDDATE>" + m_strDateTimeToString(p_objContent.m_objContent.m_strMetastasisEndDate) + "</METASTASISENDDATE>");
                // These chemotherapy elements are single values on the main record. The rows of
                // m_objChemotherapyArr are written separately, in the IHMAINRECORD_CHEMOTHERAPY
                // table after the operations.
                _strbXmlData.Append("<CHEMOTHERAPYMODESEQ>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyModeSeq) + "</CHEMOTHERAPYMODESEQ>");
                _strbXmlData.Append("<CHEMOTHERAPYWHOLEBODY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyWholeBody) + "</CHEMOTHERAPYWHOLEBODY>");
                _strbXmlData.Append("<CHEMOTHERAPYLOCAL>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyLocal) + "</CHEMOTHERAPYLOCAL>");
                _strbXmlData.Append("<CHEMOTHERAPYINTUBATE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyIntubate) + "</CHEMOTHERAPYINTUBATE>");
                _strbXmlData.Append("<CHEMOTHERAPYTHORAX>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyThorax) + "</CHEMOTHERAPYTHORAX>");
                _strbXmlData.Append("<CHEMOTHERAPYABDOMEN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyAbdomen) + "</CHEMOTHERAPYABDOMEN>");
                _strbXmlData.Append("<CHEMOTHERAPYSPINAL>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapySpinal) + "</CHEMOTHERAPYSPINAL>");
                _strbXmlData.Append("<CHEMOTHERAPYOTHERTRY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyOtherTry) + "</CHEMOTHERAPYOTHERTRY>");
                _strbXmlData.Append("<CHEMOTHERAPYOTHER>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyOther) + "</CHEMOTHERAPYOTHER>");
                // Cost elements start at TOTALAMT. Several tags differ from their property names
                // (SELFPAY holds m_strSelfamt, NORMALSERVPAY holds m_strNormalServamt), so
                // searching the output for a property name will not find these values; the tag
                // string in each Append call is what appears.
                _strbXmlData.Append("<TOTALAMT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strTotalAmt) + "</TOTALAMT>");
                _strbXmlData.Append("<SELFPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSelfamt) + "</SELFPAY>");
                _strbXmlData.Append("<NORMALSERVPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNormalServamt) + "</NORMALSERVPAY>");
                _strbXmlData.Append("<NORMALOPRATIONPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNormalOpratamt) + "</NORMALOPRATIONPAY>");
                _strbXmlData.Append("<NURSEAMT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseAmt) + "</NURSEAMT>");
                // Each amount is written as the string stored in its property, with no numeric
                // parsing or formatting, so a value such as "12.50" appears exactly as stored.
                // Nothing here checks that the separate amounts add up to TOTALAMT.
                _strbXmlData.Append("<PATHOLOGICALDIAGPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strbinglizdamt) + "</PATHOLOGICALDIAGPAY>");
                _strbXmlData.Append("<OTHERAMT1>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOtherAmt1) + "</OTHERAMT1>");
                _strbXmlData.Append("<LABDIAGPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strlabzdamt) + "</LABDIAGPAY>");
                _strbXmlData.Append("<IMAGEDIAGPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strimagezdamt) + "</IMAGEDIAGPAY>");
                // The LINCHUANGZHENDUAN tag is filled from m_strzdprojectamt; as with the other
                // amounts, the pairing of tag and property is fixed only by this line.
                _strbXmlData.Append("<LINCHUANGZHENDUAN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strzdprojectamt) + "</LINCHUANGZHENDUAN>");
                _strbXmlData.Append("<NONSURGTREATPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strnonoprationamt) + "</NONSURGTREATPAY>");
                _strbXmlData.Append("<PHYSICALTHERAPYPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strwulizhiliaoamt) + "</PHYSICALTHERAPYPAY>");
                _strbXmlData.Append("<ANAETHESIAAMT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAnaethesiaAmt) + "</ANAETHESIAAMT>");
                _strbXmlData.Append("<SURGEONTREATPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOperationtreatamt) + "</SURGEONTREATPAY>");
                _strbXmlData.Append("<OPERATIONAMT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOperationAmt) + "</OPERATIONAMT>");
                _strbXmlData.Append("<RECOVEREDPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strkangfuamt) + "</RECOVEREDPAY>");
                _strbXmlData.Append("<CHINESEMEDIPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strzhongyiamt) + "</CHINESEMEDIPAY>");
                _strbXmlData.Append("<WMAMT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strWMAmt) + "</WMAMT>");
                _strbXmlData.Append("<ANTIMICROBIALDRUGPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strkangjunyaoamt) + "</ANTIMICROBIALDRUGPAY>");
                _strbXmlData.Append("<CMFINISHEDAMT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCMFinishedAmt) + "</CMFINISHEDAMT>");
                _strbXmlData.Append("<CMSEMIFINISHEDAMT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCMSemiFinishedAmt) + "</CMSEMIFINISHEDAMT>");
                _strbXmlData.Append("<ALBUMINSPRODUCTPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strbaidanbaiamt) + "</ALBUMINSPRODUCTPAY>");
                _strbXmlData.Append("<CLOTTINGPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strningxueyinziamt) + "</CLOTTINGPAY>");
                _strbXmlData.Append("<GLOBULINPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strqiudanbaiamt) + "</GLOBULINPAY>");
                _strbXmlData.Append("<BLOODAMT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBloodAmt) + "</BLOODAMT>");
                _strbXmlData.Append("<CHEATDISPOSABLEMATERIALPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOneTreatamt) + "</CHEATDISPOSABLEMATERIALPAY>");
                _strbXmlData.Append("<SURGEONDISPOSABLEMATERIALPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOneOperationamt) + "</SURGEONDISPOSABLEMATERIALPAY>");
                _strbXmlData.Append("<CHECKDISPOSABLEMATERIALPAY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOneCheckamt) + "</CHECKDISPOSABLEMATERIALPAY>");
                _strbXmlData.Append("<OTHERAMT2>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOtherAmt2) + "</OTHERAMT2>");
                // From CORPSECHECK on, the table moves to non-cost fields such as blood type,
                // consultation and nursing levels, still one element per property.
                _strbXmlData.Append("<CORPSECHECK>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCorpseCheck) + "</CORPSECHECK>");
                _strbXmlData.Append("<BLOODTYPE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBloodType) + "</BLOODTYPE>");
                _strbXmlData.Append("<BLOODRH>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBloodRh) + "</BLOODRH>");
                _strbXmlData.Append("<CONSULTATION>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strConsultation) + "</CONSULTATION>");
                _strbXmlData.Append("<LONGDISTANCTCONSULTATION>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLongDistanctConsultation) + "</LONGDISTANCTCONSULTATION>");
                _strbXmlData.Append("<TOPLEVEL>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strTOPLevel) + "</TOPLEVEL>");
                _strbXmlData.Append("<NURSELEVELI>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseLevelI) + "</NURSELEVELI>");
                _strbXmlData.Append("<NURSELEVELII>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseLevelII) + "</NURSELEVELII>");
                _strbXmlData.Append("<NURSELEVELIII>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseLevelIII) + "</NURSELEVELIII>");
                _strbXmlData.Append("<ICU>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICU) + "</ICU>");
                _strbXmlData.Append("<SPECIALNURSE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSpecialNurse) + "</SPECIALNURSE>");
                _strbXmlData.Append("<INSURANCENUM>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInsuranceNum) + "</INSURANCENUM>");
                _strbXmlData.Append("<MODEOFPAYMENT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strModeOfPayment) + "</MODEOFPAYMENT>");
                _strbXmlData.Append("<PATIENTHISTORYNO>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strPatientHistoryNO) + "</PATIENTHISTORYNO>");
                // OUTPATIENTDATE is handled like the begin and end dates above:
                // m_strDateTimeToString only, with no m_strReplaceMark.
                _strbXmlData.Append("<OUTPATIENTDATE>" + m_strDateTimeToString(p_objContent.m_objContent.m_strOutPatientDate) + "</OUTPATIENTDATE>");
                // BIRTHPLACE and the later CHUSHENGDI element are both filled from
                // m_strBirthPlace, so a change to that property shows up in both elements.
                _strbXmlData.Append("<BIRTHPLACE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBirthPlace) + "</BIRTHPLACE>");
                // OPERATION, BABY and CHEMOTHERAPY here are single values on the main record,
                // separate from the row tables written later for m_objOperationArr, m_objBabyArr
                // and m_objChemotherapyArr.
                _strbXmlData.Append("<OPERATION>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOperation) + "</OPERATION>");
                _strbXmlData.Append("<BABY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBaby) + "</BABY>");
                _strbXmlData.Append("<CHEMOTHERAPY>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapy) + "</CHEMOTHERAPY>");
                _strbXmlData.Append("<SINGLEDISEASETYPE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSingleDiseaseType) + "</SINGLEDISEASETYPE>");
                // The subsidiary diagnosis name, ICD and Seq are also single values on the main
                // record, independent of the rows in the INHJALRIRIAMAINRECORD_DIAGNOSIS table.
                _strbXmlData.Append("<SUBSIDIARYDIAGNOSIS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSUBSIDIARYDIAGNOSIS) + "</SUBSIDIARYDIAGNOSIS>");
                _strbXmlData.Append("<ICDOFSUBSIDIARYDIAGNOSIS>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICDOFSUBSIDIARYDIAGNOSIS) + "</ICDOFSUBSIDIARYDIAGNOSIS>");
                _strbXmlData.Append("<SUBSIDIARYDIAGNOSISSEQ>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSUBSIDIARYDIAGNOSISSEQ) + "</SUBSIDIARYDIAGNOSISSEQ>");
                // The ZHONG-suffixed tags mirror tag names used earlier in this table. They are
                // distinct elements, so reading these values requires the suffixed tag.
                _strbXmlData.Append("<DIAGNOSISZHONG>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDiagnosiszhong) + "</DIAGNOSISZHONG>");
                _strbXmlData.Append("<INHJALRIRIADIAGNOSISZHONG>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInHjalririaDiagnosis) + "</INHJALRIRIADIAGNOSISZHONG>");
                _strbXmlData.Append("<MAINCONDITIONZHONGSEQ>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMainConditionSeqZhong) + "</MAINCONDITIONZHONGSEQ>");
                _strbXmlData.Append("<ICD_10OFMAINZHONG>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICD_10OfMainZhong) + "</ICD_10OFMAINZHONG>");
                _strbXmlData.Append("<ACCORDWITHOUTHJALRIRIAZHONG>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordWithOutHjalririaZhong) + "</ACCORDWITHOUTHJALRIRIAZHONG>");
                _strbXmlData.Append("<ACCORDINWITHOUTZHONG>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordInWithOutZhong) + "</ACCORDINWITHOUTZHONG>");
                _strbXmlData.Append("<WEIZHONG>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strWeiZhong) + "</WEIZHONG>");
                _strbXmlData.Append("<JIZHENG>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strJiZheng) + "</JIZHENG>");
                _strbXmlData.Append("<YINAN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strYiNan) + "</YINAN>");
                _strbXmlData.Append("<FANGFA>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strFangFa) + "</FANGFA>");
                _strbXmlData.Append("<SHOUSHU>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShouShu) + "</SHOUSHU>");
                _strbXmlData.Append("<ZILIAO>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZiLiao) + "</ZILIAO>");
                _strbXmlData.Append("<JIANCHA>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strJianCha) + "</JIANCHA>");
                _strbXmlData.Append("<ZDUAN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZDuan) + "</ZDUAN>");
                _strbXmlData.Append("<SIWANG>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSiWang) + "</SIWANG>");
                // The SIWANGTIMES tag takes its value from m_strSiWangTime; the tag string, not
                // the property name, is what appears in the output.
                _strbXmlData.Append("<SIWANGTIMES>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSiWangTime) + "</SIWANGTIMES>");
                _strbXmlData.Append("<CHUYUANFANGSHI>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChuYuanFangShi) + "</CHUYUANFANGSHI>");
                _strbXmlData.Append("<ZHILIAOLEIBIE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strFenvelioLiaoLeiBie) + "</ZHILIAOLEIBIE>");
                _strbXmlData.Append("<ZHONGYAOZHIJI>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhongYaoFenvelioJi) + "</ZHONGYAOZHIJI>");
                _strbXmlData.Append("<RUYUANTUJING>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRuYuanTuJing) + "</RUYUANTUJING>");
                _strbXmlData.Append("<WAIYUANZHILIAO>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strWaiYaunFenvelioLiao) + "</WAIYUANZHILIAO>");
                _strbXmlData.Append("<BINGLIHAO>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBingLiHao) + "</BINGLIHAO>");
                _strbXmlData.Append("<SHUYE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShuYe) + "</SHUYE>");
                // The ZHUZHENG group repeats the name, Seq and ICD shape used for the main
                // diagnosis.
                _strbXmlData.Append("<ZHUZHENG>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhuZheng) + "</ZHUZHENG>");
                _strbXmlData.Append("<ZHUZHENGSEQ>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhuZhengSeq) + "</ZHUZHENGSEQ>");
                _strbXmlData.Append("<ZHUZHENGICD>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhuZhengICD) + "</ZHUZHENGICD>");
                // The birth date is the only value formatted in place with a custom pattern,
                // rather than through m_strDateTimeToString or m_strReplaceMark. 年, 月 and 日 are
                // not format specifiers and are copied literally, HH is the 24-hour clock, and ':'
                // becomes the current culture's time separator. For 5 March 2001 at 14:07:09, with
                // ':' as the separator, the element holds 2001年03月05日 14:07:09.
                _strbXmlData.Append("<CHUSHENGDATE>" + p_objContent.m_objContent.m_strChuShengData.ToString("yyyy年MM月dd日 HH:mm:ss") + "</CHUSHENGDATE>");
                // The personal and contact details from GUOJI to LIANXIRENDIZHI come from
                // m_objContent, while the NAME and SEX attributes come from the form's current
                // patient. The two sources are not compared here.
                _strbXmlData.Append("<GUOJI>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strGuoJi) + "</GUOJI>");
                _strbXmlData.Append("<SHENGSHI>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShengShi) + "</SHENGSHI>");
                _strbXmlData.Append("<ZHIYE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strFenvelioYe) + "</ZHIYE>");
                _strbXmlData.Append("<MINGZHU>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMingZhu) + "</MINGZHU>");
                _strbXmlData.Append("<HUNYIN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strHunYin) + "</HUNYIN>");
                _strbXmlData.Append("<DIANHUA>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDianHua) + "</DIANHUA>");
                _strbXmlData.Append("<SHENGFEN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShengFenID) + "</SHENGFEN>");
                _strbXmlData.Append("<CHUSHENGDI>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBirthPlace) + "</CHUSHENGDI>");
                _strbXmlData.Append("<GONGZUODANWEI>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strGongZuoDanWei) + "</GONGZUODANWEI>");
                _strbXmlData.Append("<DANWEIYOUBIAN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDanWeiYouBian) + "</DANWEIYOUBIAN>");
                _strbXmlData.Append("<HUKOUZHUZHI>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strHuKouZhuFenvelio) + "</HUKOUZHUZHI>");
                _strbXmlData.Append("<HUKOUYOUBIAN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strHuKouYouBian) + "</HUKOUYOUBIAN>");
                _strbXmlData.Append("<LIANXIRENNAME>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenName) + "</LIANXIRENNAME>");
                _strbXmlData.Append("<LIANXIRENGUANXI>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenGuanXi) + "</LIANXIRENGUANXI>");
                _strbXmlData.Append("<LIANXIRENDIANHUA>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenDianHua) + "</LIANXIRENDIANHUA>");
                _strbXmlData.Append("<LIANXIRENDIZHI>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenDiFenvelio) + "</LIANXIRENDIZHI>");
                // CUREAMT sits after the contact details rather than with the other amounts,
                // because element order within the table follows the Append calls, not any
                // grouping by meaning.
                _strbXmlData.Append("<CUREAMT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCUREAMT) + "</CUREAMT>");
                // The 10-suffixed elements are read from properties with unrelated names
                // (m_strXYRYZD10, m_strZYRYZD10), so each pairing is known only from its Append
                // call.
                _strbXmlData.Append("<INHJALRIRIADIAGNOSIS10>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strXYRYZD10) + "</INHJALRIRIADIAGNOSIS10>");
                _strbXmlData.Append("<INHJALRIRIADIAGNOSISZHONG10>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZYRYZD10) + "</INHJALRIRIADIAGNOSISZHONG10>");
                _strbXmlData.Append("<BFZMC>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBFZMC) + "</BFZMC>");
                _strbXmlData.Append("<BFZMC10>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBFZMC10) + "</BFZMC10>");
                _strbXmlData.Append("<KYBL>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strKYBL) + "</KYBL>");
                // SCACHESOURCEICD is the last content element and is filled from m_strZDSS10,
                // while SCACHESOURCE itself is written much earlier in the same table.
                _strbXmlData.Append("<SCACHESOURCEICD>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZDSS10) + "</SCACHESOURCEICD>");



                // This ends the content table. Each of the four child tables that follow writes
                // its header even when its array is empty.
                _strbXmlData.Append("</TABLE>");
                #endregion
                #region IHMAINRECORD_OPERATION
                // With no operations, this table still appears holding only CREATEDATE and
                // CREATEUSERID, so an empty table, not a missing one, marks the absence of rows.
                _strbXmlData.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_OPERATION'>");
                _strbXmlData.Append("<CREATEDATE>" + p_objContent.m_objMain.m_strOpenDate + "</CREATEDATE>");
                _strbXmlData.Append("<CREATEUSERID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID) + "</CREATEUSERID>");
                // A null array and a zero-length array both skip the loop and produce the same
                // output.
                if (p_objContent.m_objOperationArr != null && p_objContent.m_objOperationArr.Length > 0)
                {
                    // Each operation adds twelve sibling elements with no wrapper per row, so a
                    // reader has to split rows at each SEQID. For two operations, 24 elements
                    // follow the header, and the second run starts at the second SEQID.
                    for (int i = 0; i < p_objContent.m_objOperationArr.Length; i++)
                    {
                        // A null entry inside the array is not skipped: reading m_strSeqID on it
                        // raises NullReferenceException, and the whole string is lost.
                        _strbXmlData.Append("<SEQID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strSeqID) + "</SEQID>");
                        _strbXmlData.Append("<OPERATIONID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strOperationID) + "</OPERATIONID>");
                        // The operation date is first turned into text by m_strDateTimeToString,
                        // and that text then passes through m_strReplaceMark. The chemotherapy
                        // date below uses the same two steps.
                        _strbXmlData.Append("<OPERATIONDATE>" + clsXmlConverter.m_strReplaceMark(m_strDateTimeToString(p_objContent.m_objOperationArr[i].m_strOperationDate)) + "</OPERATIONDATE>");
                        _strbXmlData.Append("<OPERATIONNAME>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strOperationName) + "</OPERATIONNAME>");
                        _strbXmlData.Append("<OPERATOR>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strOperator) + "</OPERATOR>");
                        _strbXmlData.Append("<ASSISTANT1>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAssistant1) + "</ASSISTANT1>");
                        _strbXmlData.Append("<ASSISTANT2>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAssistant2) + "</ASSISTANT2>");
                        // AANAESTHESIAMODEID and the later OPERATIONAANAESTHESIAMODENAME come from
                        // two different properties, m_strAanaesthesiaModeID and
                        // m_strAanaesthesiaModeName, just as CUTLEVEL and CUTLEVELID are separate
                        // elements from separate properties.
                        _strbXmlData.Append("<AANAESTHESIAMODEID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAanaesthesiaModeID) + "</AANAESTHESIAMODEID>");
                        _strbXmlData.Append("<CUTLEVEL>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strCutLevel) + "</CUTLEVEL>");
                        _strbXmlData.Append("<ANAESTHETIST>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAnaesthetist) + "</ANAESTHETIST>");
                        _strbXmlData.Append("<OPERATIONAANAESTHESIAMODENAME>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAanaesthesiaModeName) + "</OPERATIONAANAESTHESIAMODENAME>");
                        _strbXmlData.Append("<CUTLEVELID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strCutLevelID) + "</CUTLEVELID>");


                    }
                }
                _strbXmlData.Append("</TABLE>");
                #endregion
                #region IHMAINRECORD_CHEMOTHERAPY
                // This table's NAME starts with IHMAINRECORD rather than INHJALRIRIAMAINRECORD,
                // unlike the other four. The string is written exactly as it stands, so anything
                // matching tables by name has to use this exact text.
                _strbXmlData.Append("<TABLE NAME='IHMAINRECORD_CHEMOTHERAPY'>");
                _strbXmlData.Append("<CREATEDATE>" + p_objContent.m_objMain.m_strOpenDate + "</CREATEDATE>");
                _strbXmlData.Append("<CREATEUSERID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID) + "</CREATEUSERID>");
                // As with operations, a null or empty m_objChemotherapyArr leaves a table that
                // holds only the two header elements.
                if (p_objContent.m_objChemotherapyArr != null && p_objContent.m_objChemotherapyArr.Length > 0)
                {
                    // Each chemotherapy row is ten elements, SEQID through FIELD_NA, again with no
                    // wrapper per row; three rows give 30 elements after the header.
                    for (int i = 0; i < p_objContent.m_objChemotherapyArr.Length; i++)
                    {
                        _strbXmlData.Append("<SEQID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strSeqID) + "</SEQID>");
                        _strbXmlData.Append("<CHEMOTHERAPYDATE>" + clsXmlConverter.m_strReplaceMark(m_strDateTimeToString(p_objContent.m_objChemotherapyArr[i].m_strChemotherapyDate)) + "</CHEMOTHERAPYDATE>");
                        _strbXmlData.Append("<MEDICINENAME>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strMedicineName) + "</MEDICINENAME>");
                        _strbXmlData.Append("<PERIOD>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strPeriod) + "</PERIOD>");
                        // The six FIELD_ elements are always written in the order CR, PR, MR, S,
                        // P, NA, each holding its property's string after m_strReplaceMark.
                        _strbXmlData.Append("<FIELD_CR>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_CR) + "</FIELD_CR>");
                        _strbXmlData.Append("<FIELD_PR>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_PR) + "</FIELD_PR>");
                        _strbXmlData.Append("<FIELD_MR>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_MR) + "</FIELD_MR>");
                        _strbXmlData.Append("<FIELD_S>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_S) + "</FIELD_S>");
                        _strbXmlData.Append("<FIELD_P>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_P) + "</FIELD_P>");
                        _strbXmlData.Append("<FIELD_NA>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_NA) + "</FIELD_NA>");
                    }
                }
                _strbXmlData.Append("</TABLE>");
                #endregion
                #region INHJALRIRIAMAINRECORD_BABY
                // The baby table has the same layout as the other child tables: the header pair
                // first, then the row elements. The header is written even when m_objBabyArr is
                // null or empty.
                _strbXmlData.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_BABY'>");
                _strbXmlData.Append("<CREATEDATE>" + p_objContent.m_objMain.m_strOpenDate + "</CREATEDATE>");
                _strbXmlData.Append("<CREATEUSERID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID) + "</CREATEUSERID>");
                if (p_objContent.m_objBabyArr != null && p_objContent.m_objBabyArr.Length > 0)
                {
                    // Each baby row is eighteen elements, SEQID through SALVESUCCESSTIMES; two
                    // rows give 36 elements after the header.
                    for (int i = 0; i < p_objContent.m_objBabyArr.Length; i++)
                    {
                        _strbXmlData.Append("<SEQID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSeqID) + "</SEQID>");
                        // MALE through DIENOTBORN are five separate text values, and nothing here
                        // checks that they agree with one another.
                        _strbXmlData.Append("<MALE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strMale) + "</MALE>");
                        _strbXmlData.Append("<FEMALE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strFemale) + "</FEMALE>");
                        _strbXmlData.Append("<LIVEBORN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strLiveBorn) + "</LIVEBORN>");
                        _strbXmlData.Append("<DIEBORN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strDieBorn) + "</DIEBORN>");
                        _strbXmlData.Append("<DIENOTBORN>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strDieNotBorn) + "</DIENOTBORN>");
                        _strbXmlData.Append("<WEIGHT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strWeight) + "</WEIGHT>");
                        _strbXmlData.Append("<DIE>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strDie) + "</DIE>");
                        _strbXmlData.Append("<CHANGEDEPARTMENT>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strChangeDepartment) + "</CHANGEDEPARTMENT>");
                        _strbXmlData.Append("<OUTHJALRIRIA>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strOutHjalriria) + "</OUTHJALRIRIA>");
                        _strbXmlData.Append("<NATURALCONDICTION>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strNaturalCondiction) + "</NATURALCONDICTION>");
                        _strbXmlData.Append("<SUFFOCATE1>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSuffocate1) + "</SUFFOCATE1>");
                        _strbXmlData.Append("<SUFFOCATE2>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSuffocate2) + "</SUFFOCATE2>");
                        _strbXmlData.Append("<INFECTIONTIMES>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strInfectionTimes) + "</INFECTIONTIMES>");
                        _strbXmlData.Append("<INFECTIONNAME>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strInfectionName) + "</INFECTIONNAME>");
                        _strbXmlData.Append("<ICD10>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strICD10) + "</ICD10>");
                        // SALVETIMES is also a tag in the content table; the two are told apart
                        // only by the TABLE element that encloses them.
                        _strbXmlData.Append("<SALVETIMES>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSalveTimes) + "</SALVETIMES>");
                        _strbXmlData.Append("<SALVESUCCESSTIMES>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSalveSuccessTimes) + "</SALVESUCCESSTIMES>");
                    }
                }
                _strbXmlData.Append("</TABLE>");
                #endregion
                #region INHJALRIRIAMAINRECORD_DIAGNOSIS
                // The diagnosis table is the only child table whose rows are reordered before
                // writing; the other three keep their array order.
                _strbXmlData.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_DIAGNOSIS'>");
                _strbXmlData.Append("<CREATEDATE>" + p_objContent.m_objMain.m_strOpenDate + "</CREATEDATE>");
                _strbXmlData.Append("<CREATEUSERID>" + clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID) + "</CREATEUSERID>");
                if (p_objContent.m_objDiagnosisArr != null && p_objContent.m_objDiagnosisArr.Length > 0)
                {
                    // The order of the written rows comes entirely from myEmployeeCompare_SY; this
                    // method supplies no ordering of its own.
                    myEmployeeCompare_SY objComparer = new myEmployeeCompare_SY();
                    // The diagnoses are copied into an ArrayList because ArrayList.Sort takes the
                    // IComparer that myEmployeeCompare_SY provides. Its items come back as object
                    // and are cast to clsInHjalririaMainRecord_Diagnosis when written out below.
                    ArrayList arlDiagnosis = new ArrayList();
                    // The first pass pads SEQID and collects the rows; the second pass below
                    // writes them in sorted order.
                    for (int i = 0; i < p_objContent.m_objDiagnosisArr.Length; i++)
                    {
                        //序号补足三位
                        string strSeqID = p_objContent.m_objDiagnosisArr[i].m_strSEQID;
                        // Padding writes back into the objects of p_objContent.m_objDiagnosisArr,
                        // so this call changes the caller's data. "7" becomes "007" and "12"
                        // becomes "012"; "123", longer values, empty strings and null are left as
                        // they are. Calling again changes nothing, since padded values already
                        // have three characters.
                        if (strSeqID != null && strSeqID.Length == 1)
                            p_objContent.m_objDiagnosisArr[i].m_strSEQID = "00" + strSeqID;
                        else if (strSeqID != null && strSeqID.Length == 2)
                            p_objContent.m_objDiagnosisArr[i].m_strSEQID = "0" + strSeqID;
                        // Sorting reorders only this list, so m_objDiagnosisArr keeps its original
                        // order after the call.
                        arlDiagnosis.Add(p_objContent.m_objDiagnosisArr[i]);
                    }
                    // ArrayList.Sort is not a stable sort, so rows that the comparer treats as
                    // equal may come out in any relative order. Padding has already been done, so
                    // the comparer sees the three-character SEQID values.
                    arlDiagnosis.Sort(objComparer);
                    // Each diagnosis row writes five elements, SEQID through DIAGNOSIS, in sorted
                    // order; four rows give 20 elements after the header.
                    for (int i = 0; i < arlDiagnosis.Count; i++)
                    {
                        clsInHjalririaMainRecord_Diagnosis objDiagnosis = (clsInHjalririaMainRecord_Diagnosis)arlDiagnosis[i];
                        // The SEQID written here is the padded form, for example "007", not the
                        // value the caller first stored.
                        _strbXmlData.Append("<SEQID>" + clsXmlConverter.m_strReplaceMark(objDiagnosis.m_strSEQID) + "</SEQID>");
                        _strbXmlData.Append("<DIAGNOSISTYPE>" + clsXmlConverter.m_strReplaceMark(objDiagnosis.m_strDIAGNOSISTYPE) + "</DIAGNOSISTYPE>");
                        _strbXmlData.Append("<ICD10>" + clsXmlConverter.m_strReplaceMark(objDiagnosis.m_strICD10) + "</ICD10>");
                        _strbXmlData.Append("<RESULT>" + clsXmlConverter.m_strReplaceMark(objDiagnosis.m_strRESULT) + "</RESULT>");
                        // DIAGNOSIS is also a tag in the content table; here it belongs to a row
                        // and repeats once per diagnosis.
                        _strbXmlData.Append("<DIAGNOSIS>" + clsXmlConverter.m_strReplaceMark(objDiagnosis.m_strDIAGNOSIS) + "</DIAGNOSIS>");
                    }
                }
                _strbXmlData.Append("</TABLE>");
                #endregion
                // The root closes only when the collection was non-null. The resulting text has no
                // XML declaration and no whitespace between elements.
                _strbXmlData.Append("</EMR>");
            }

            // For null input the builder was never appended to, so an empty string comes back.
            return _strbXmlData.ToString();
        }
        #endregion
    }
}
