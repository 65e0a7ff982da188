/*
 * Turns a clsInHjalririaMainRecord_Collection into one XML string, built by hand in a
 * StringBuilder. The patient's name, sex and register id come from the form's own
 * m_ObjCurrentEmrPatient and m_ObjCurrentEmrPatientSession, so those must be set before the call.
 * Everything else comes from the argument: first one flat content table from m_objContent, then
 * four repeating tables for operations, chemotherapy, babies and diagnoses. The four repeating
 * tables each open with the same create date and user from m_objMain. The diagnosis rows are
 * sorted before writing, and their SEQID values are zero-padded in place on the caller's objects.
 * With a null argument the result is an empty string.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Signature.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	/// <summary>
	/// 病案首页入院
	/// </summary>
	public partial class frmInHjalririaMainRecord_lormedex : frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction		
	{
        /// <summary>
        /// 获取入院首页caption内容
        /// </summary>
        /// <param name="p_objContent"></param>
        /// <returns></returns>
        private string m_strGetRecordContentXML(clsInHjalririaMainRecord_Collection p_objContent)
        {
            // The builder stays empty unless the argument is non-null, so the method never returns
            // null. A null argument gives an empty string, not an empty EMR element.
            System.Text.StringBuilder l_strXML = new System.Text.StringBuilder();
            // Only the argument itself is checked here. m_objMain and m_objContent are
            // dereferenced below without checks, so the argument must have both set or the method
            // throws NullReferenceException part way through. The text built up to that point is
            // discarded with the builder.
            if (p_objContent != null)
            {
                // The root element opened here is closed at the very end, after all five TABLE
                // elements. Every element in between is nested under it, and no XML declaration is
                // written before it.
                l_strXML.Append("<EMR>");
                // PATIENT is written as a self-closing element whose three values sit in
                // single-quoted attributes. They are read from the form's current patient and
                // session objects rather than from p_objContent. If the form has switched
                // patients, the header can describe a different patient than the record content.
                l_strXML.Append("<PATIENT NAME='");
                l_strXML.Append(this.m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR);
                l_strXML.Append("' SEX='");
                l_strXML.Append(this.m_ObjCurrentEmrPatient.m_strSEX_CHR);
                l_strXML.Append("' REGISTERID_CHR='");
                // The register id comes from the session object held by the form, not from the
                // collection being serialized.
                l_strXML.Append(this.m_ObjCurrentEmrPatientSession.m_strRegisterId);
                l_strXML.Append("'/>");
                // The content table holds a single flat record: each child element is one field,
                // with no row wrapper. The element order below is fixed by the order of these
                // Append calls, so a reader that goes by position depends on it.
                l_strXML.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_CONTENT'>");
                l_strXML.Append("<CREATEDATE>");
                // The open date is appended as it is stored. It does not go through
                // m_strReplaceMark or m_strDateTimeToString, unlike most values in this method.
                // The same raw value heads each of the other four tables.
                l_strXML.Append(p_objContent.m_objMain.m_strOpenDate);
                l_strXML.Append("</CREATEDATE>");
                l_strXML.Append("<CREATEUSERID>");
                // From here on each field follows one pattern: open tag, value passed through
                // clsXmlConverter.m_strReplaceMark, close tag. The tag names are what the output
                // exposes, and several differ from the member they read, such as SELFPAY from
                // m_strSelfamt. Renaming a member changes nothing in the output, but renaming a
                // tag does.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID));
                l_strXML.Append("</CREATEUSERID>");
                l_strXML.Append("<DIAGNOSIS>");
                // The diagnosis text fields are written as stored strings. This method does not
                // validate or look up any code or sequence value; it only copies them into their
                // elements.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDiagnosis));
                l_strXML.Append("</DIAGNOSIS>");
                l_strXML.Append("<INHJALRIRIADIAGNOSIS>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInHjalririaDiagnosis));
                l_strXML.Append("</INHJALRIRIADIAGNOSIS>");
                l_strXML.Append("<DOCTOR>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDoctor));
                l_strXML.Append("</DOCTOR>");
                l_strXML.Append("<MAINDIAGNOSIS>");
                // MAINDIAGNOSIS, MAINCONDITIONSEQ and ICD_10OFMAIN form a text, sequence and code
                // triple. The INFECTION fields just below follow the same three-part shape.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMainDiagnosis));
                l_strXML.Append("</MAINDIAGNOSIS>");
                l_strXML.Append("<MAINCONDITIONSEQ>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMainConditionSeq));
                l_strXML.Append("</MAINCONDITIONSEQ>");
                l_strXML.Append("<ICD_10OFMAIN>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICD_10OfMain));
                l_strXML.Append("</ICD_10OFMAIN>");
                l_strXML.Append("<INFECTIONDIAGNOSIS>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInfectionDiagnosis));
                l_strXML.Append("</INFECTIONDIAGNOSIS>");
                l_strXML.Append("<INFECTIONCONDICTIONSEQ>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInfectionCondictionSeq));
                l_strXML.Append("</INFECTIONCONDICTIONSEQ>");
                l_strXML.Append("<ICD_10OFINFECTION>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICD_10OfInfection));
                l_strXML.Append("</ICD_10OFINFECTION>");
                l_strXML.Append("<PATHOLOGYDIAGNOSIS>");
                // PATHOLOGYDIAGNOSIS, SCACHESOURCE and SENSITIVE are written one after another,
                // each read from the member of matching name.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strPathologyDiagnosis));
                l_strXML.Append("</PATHOLOGYDIAGNOSIS>");
                l_strXML.Append("<SCACHESOURCE>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strScacheSource));
                l_strXML.Append("</SCACHESOURCE>");
                l_strXML.Append("<SENSITIVE>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSensitive));
                l_strXML.Append("</SENSITIVE>");
                l_strXML.Append("<ACCORDWITHOUTHJALRIRIA>");
                // The ACCORD elements are copied from string members as they are, so whatever
                // coding the caller stored in them is what the XML carries.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordWithOutHjalriria));
                l_strXML.Append("</ACCORDWITHOUTHJALRIRIA>");
                l_strXML.Append("<ACCORDINWITHOUT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordInWithOut));
                l_strXML.Append("</ACCORDINWITHOUT>");
                l_strXML.Append("<ACCORDBEFOREOPERATIONWITHAFTER>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordBeforeOperationWithAfter));
                l_strXML.Append("</ACCORDBEFOREOPERATIONWITHAFTER>");
                l_strXML.Append("<ACCORDCLINICWITHPATHOLOGY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordClinicWithPathology));
                l_strXML.Append("</ACCORDCLINICWITHPATHOLOGY>");
                l_strXML.Append("<ACCORDRADIATEWITHPATHOLOGY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordRadiateWithPathology));
                l_strXML.Append("</ACCORDRADIATEWITHPATHOLOGY>");
                l_strXML.Append("<SALVETIMES>");
                // These SALVETIMES and SALVESUCCESS elements belong to the content table. The baby
                // table later writes its own SALVETIMES per row, so a reader must look up the tag
                // within its TABLE and not across the whole document.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSalveTimes));
                l_strXML.Append("</SALVETIMES>");
                l_strXML.Append("<SALVESUCCESS>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSalveSuccess));
                l_strXML.Append("</SALVESUCCESS>");
                l_strXML.Append("<DIRECTORDT>");
                // The staff and date members here, such as DIRECTORDT, DT, RESPNURSE, CODER and
                // QCTIME, are all strings and are escaped the same way. None of them goes through
                // m_strDateTimeToString, even where the tag names a time.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDirectorDt));
                l_strXML.Append("</DIRECTORDT>");
                l_strXML.Append("<SUBDIRECTORDT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSubDirectorDt));
                l_strXML.Append("</SUBDIRECTORDT>");
                l_strXML.Append("<DT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDt));
                l_strXML.Append("</DT>");
                l_strXML.Append("<INHJALRIRIADT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInHjalririaDt));
                l_strXML.Append("</INHJALRIRIADT>");
                l_strXML.Append("<ATTENDINFORADVANCESSTUDYDT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAttendInForAdvancesStudyDt));
                l_strXML.Append("</ATTENDINFORADVANCESSTUDYDT>");
                l_strXML.Append("<RESPNURSE>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRespNurse));
                l_strXML.Append("</RESPNURSE>");
                l_strXML.Append("<INTERN>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strIntern));
                l_strXML.Append("</INTERN>");
                l_strXML.Append("<CODER>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCoder));
                l_strXML.Append("</CODER>");
                l_strXML.Append("<QUALITY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQuality));
                l_strXML.Append("</QUALITY>");
                l_strXML.Append("<QCDT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQCDt));
                l_strXML.Append("</QCDT>");
                l_strXML.Append("<QCNURSE>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQCNurse));
                l_strXML.Append("</QCNURSE>");
                l_strXML.Append("<QCTIME>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQCTime));
                l_strXML.Append("</QCTIME>");
                l_strXML.Append("<RTMODESEQ>");
                // The RT group is written in a fixed order: mode and rule sequences, then the CO,
                // ACCELERATOR, X_RAY and LACUNA values, each from its own string member.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTModeSeq));
                l_strXML.Append("</RTMODESEQ>");
                l_strXML.Append("<RTRULESEQ>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTRuleSeq));
                l_strXML.Append("</RTRULESEQ>");
                l_strXML.Append("<RTCO>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTCo));
                l_strXML.Append("</RTCO>");
                l_strXML.Append("<RTACCELERATOR>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTAccelerator));
                l_strXML.Append("</RTACCELERATOR>");
                l_strXML.Append("<RTX_RAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTX_Ray));
                l_strXML.Append("</RTX_RAY>");
                l_strXML.Append("<RTLACUNA>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTLacuna));
                l_strXML.Append("</RTLACUNA>");
                l_strXML.Append("<ORIGINALDISEASESEQ>");
                // ORIGINALDISEASE has six parts: SEQ, GY, TIMES, DAYS, then a begin and end date.
                // LYMPH below has the same six parts. METASTASIS has no SEQ element and starts at
                // GY, so the three groups do not line up one to one.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseSeq));
                l_strXML.Append("</ORIGINALDISEASESEQ>");
                l_strXML.Append("<ORIGINALDISEASEGY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseGy));
                l_strXML.Append("</ORIGINALDISEASEGY>");
                l_strXML.Append("<ORIGINALDISEASETIMES>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseTimes));
                l_strXML.Append("</ORIGINALDISEASETIMES>");
                l_strXML.Append("<ORIGINALDISEASEDAYS>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseDays));
                l_strXML.Append("</ORIGINALDISEASEDAYS>");
                l_strXML.Append("<ORIGINALDISEASEBEGINDATE>");
                // The begin and end dates go through this.m_strDateTimeToString, and its result is
                // appended without m_strReplaceMark. The operation and chemotherapy rows further
                // down wrap the same helper in m_strReplaceMark as well.
                l_strXML.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strOriginalDiseaseBeginDate));
                l_strXML.Append("</ORIGINALDISEASEBEGINDATE>");
                l_strXML.Append("<ORIGINALDISEASEENDDATE>");
                l_strXML.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strOriginalDiseaseEndDate));
                l_strXML.Append("</ORIGINALDISEASEENDDATE>");
                l_strXML.Append("<LYMPHSEQ>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphSeq));
                l_strXML.Append("</LYMPHSEQ>");
                l_strXML.Append("<LYMPHGY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphGy));
                l_strXML.Append("</LYMPHGY>");
                l_strXML.Append("<LYMPHTIMES>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphTimes));
                l_strXML.Append("</LYMPHTIMES>");
                l_strXML.Append("<LYMPHDAYS>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphDays));
                l_strXML.Append("</LYMPHDAYS>");
                l_strXML.Append("<LYMPHBEGINDATE>");
                l_strXML.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strLymphBeginDate));
                l_strXML.Append("</LYMPHBEGINDATE>");
                l_strXML.Append("<LYMPHENDDATE>");
                l_strXML.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strLymphEndDate));
                l_strXML.Append("</LYMPHENDDATE>");
                l_strXML.Append("<METASTASISGY>");
                // The METASTASIS group has five elements, GY through ENDDATE. Its two dates are
                // formatted by m_strDateTimeToString exactly as the other radiotherapy groups are.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMetastasisGy));
                l_strXML.Append("</METASTASISGY>");
                l_strXML.Append("<METASTASISTIMES>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMetastasisTimes));
                l_strXML.Append("</METASTASISTIMES>");
                l_strXML.Append("<METASTASISDAYS>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMetastasisDays));
                l_strXML.Append("</METASTASISDAYS>");
                l_strXML.Append("<METASTASISBEGINDATE>");
                l_strXML.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strMetastasisBeginDate));
                l_strXML.Append("</METASTASISBEGINDATE>");
                l_strXML.Append("<METASTASISENDDATE>");
                l_strXML.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strMetastasisEndDate));
                l_strXML.Append("</METASTASISENDDATE>");
                l_strXML.Append("<CHEMOTHERAPYMODESEQ>");
                // The CHEMOTHERAPY fields in this table are single values on the main record. The
                // per-course details are written separately as rows of the
                // IHMAINRECORD_CHEMOTHERAPY table further down.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyModeSeq));
                l_strXML.Append("</CHEMOTHERAPYMODESEQ>");
                l_strXML.Append("<CHEMOTHERAPYWHOLEBODY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyWholeBody));
                l_strXML.Append("</CHEMOTHERAPYWHOLEBODY>");
                l_strXML.Append("<CHEMOTHERAPYLOCAL>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyLocal));
                l_strXML.Append("</CHEMOTHERAPYLOCAL>");
                l_strXML.Append("<CHEMOTHERAPYINTUBATE>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyIntubate));
                l_strXML.Append("</CHEMOTHERAPYINTUBATE>");
                l_strXML.Append("<CHEMOTHERAPYTHORAX>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyThorax));
                l_strXML.Append("</CHEMOTHERAPYTHORAX>");
                l_strXML.Append("<CHEMOTHERAPYABDOMEN>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyAbdomen));
                l_strXML.Append("</CHEMOTHERAPYABDOMEN>");
                l_strXML.Append("<CHEMOTHERAPYSPINAL>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapySpinal));
                l_strXML.Append("</CHEMOTHERAPYSPINAL>");
                l_strXML.Append("<CHEMOTHERAPYOTHERTRY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyOtherTry));
                l_strXML.Append("</CHEMOTHERAPYOTHERTRY>");
                l_strXML.Append("<CHEMOTHERAPYOTHER>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyOther));
                l_strXML.Append("</CHEMOTHERAPYOTHER>");
                l_strXML.Append("<TOTALAMT>");
                // Every amount is appended as the string held on the object. Nothing here parses,
                // sums or formats numbers, so TOTALAMT is not derived from the cost elements that
                // follow and may differ from their sum.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strTotalAmt));
                l_strXML.Append("</TOTALAMT>");
                l_strXML.Append("<SELFPAY>");
                // From here to OTHERAMT2 the tags read members with different names, for example
                // PATHOLOGICALDIAGPAY from m_strbinglizdamt and LABDIAGPAY from m_strlabzdamt. The
                // mapping exists only in these pairs of lines, so it must be kept when either side
                // is renamed.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSelfamt));
                l_strXML.Append("</SELFPAY>");
                l_strXML.Append("<NORMALSERVPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNormalServamt));
                l_strXML.Append("</NORMALSERVPAY>");
                l_strXML.Append("<NORMALOPRATIONPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNormalOpratamt));
                l_strXML.Append("</NORMALOPRATIONPAY>");
                l_strXML.Append("<NURSEAMT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseAmt));
                l_strXML.Append("</NURSEAMT>");
                l_strXML.Append("<PATHOLOGICALDIAGPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strbinglizdamt));
                l_strXML.Append("</PATHOLOGICALDIAGPAY>");
                l_strXML.Append("<OTHERAMT1>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOtherAmt1));
                l_strXML.Append("</OTHERAMT1>");
                l_strXML.Append("<LABDIAGPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strlabzdamt));
                l_strXML.Append("</LABDIAGPAY>");
                l_strXML.Append("<IMAGEDIAGPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strimagezdamt));
                l_strXML.Append("</IMAGEDIAGPAY>");
                l_strXML.Append("<LINCHUANGZHENDUAN>");
                // The LINCHUANGZHENDUAN element is filled from m_strzdprojectamt. Like its
                // neighbours, it is an amount string copied as stored.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strzdprojectamt));
                l_strXML.Append("</LINCHUANGZHENDUAN>");
                l_strXML.Append("<NONSURGTREATPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strnonoprationamt));
                l_strXML.Append("</NONSURGTREATPAY>");
                l_strXML.Append("<PHYSICALTHERAPYPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strwulizhiliaoamt));
                l_strXML.Append("</PHYSICALTHERAPYPAY>");
                l_strXML.Append("<ANAETHESIAAMT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAnaethesiaAmt));
                l_strXML.Append("</ANAETHESIAAMT>");
                l_strXML.Append("<SURGEONTREATPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOperationtreatamt));
                l_strXML.Append("</SURGEONTREATPAY>");
                l_strXML.Append("<OPERATIONAMT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOperationAmt));
                l_strXML.Append("</OPERATIONAMT>");
                l_strXML.Append("<RECOVEREDPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strkangfuamt));
                l_strXML.Append("</RECOVEREDPAY>");
                l_strXML.Append("<CHINESEMEDIPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strzhongyiamt));
                l_strXML.Append("</CHINESEMEDIPAY>");
                l_strXML.Append("<WMAMT>");
                // The drug and blood-product amounts continue the same pattern, one element per
                // member, in the order written here.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strWMAmt));
                l_strXML.Append("</WMAMT>");
                l_strXML.Append("<ANTIMICROBIALDRUGPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strkangjunyaoamt));
                l_strXML.Append("</ANTIMICROBIALDRUGPAY>");
                l_strXML.Append("<CMFINISHEDAMT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCMFinishedAmt));
                l_strXML.Append("</CMFINISHEDAMT>");
                l_strXML.Append("<CMSEMIFINISHEDAMT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCMSemiFinishedAmt));
                l_strXML.Append("</CMSEMIFINISHEDAMT>");
                l_strXML.Append("<ALBUMINSPRODUCTPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strbaidanbaiamt));
                l_strXML.Append("</ALBUMINSPRODUCTPAY>");
                l_strXML.Append("<CLOTTINGPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strningxueyinziamt));
                l_strXML.Append("</CLOTTINGPAY>");
                l_strXML.Append("<GLOBULINPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strqiudanbaiamt));
                l_strXML.Append("</GLOBULINPAY>");
                l_strXML.Append("<BLOODAMT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBloodAmt));
                l_strXML.Append("</BLOODAMT>");
                l_strXML.Append("<CHEATDISPOSABLEMATERIALPAY>");
                // The three disposable-material tags read m_strOneTreatamt, m_strOneOperationamt
                // and m_strOneCheckamt in that order. OTHERAMT2 then closes the cost section.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOneTreatamt));
                l_strXML.Append("</CHEATDISPOSABLEMATERIALPAY>");
                l_strXML.Append("<SURGEONDISPOSABLEMATERIALPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOneOperationamt));
                l_strXML.Append("</SURGEONDISPOSABLEMATERIALPAY>");
                l_strXML.Append("<CHECKDISPOSABLEMATERIALPAY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOneCheckamt));
                l_strXML.Append("</CHECKDISPOSABLEMATERIALPAY>");
                l_strXML.Append("<OTHERAMT2>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOtherAmt2));
                l_strXML.Append("</OTHERAMT2>");
                l_strXML.Append("<CORPSECHECK>");
                // CORPSECHECK, the two BLOOD fields and the consultation counts are copied as
                // stored strings. No code values are checked.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCorpseCheck));
                l_strXML.Append("</CORPSECHECK>");
                l_strXML.Append("<BLOODTYPE>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBloodType));
                l_strXML.Append("</BLOODTYPE>");
                l_strXML.Append("<BLOODRH>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBloodRh));
                l_strXML.Append("</BLOODRH>");
                l_strXML.Append("<CONSULTATION>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strConsultation));
                l_strXML.Append("</CONSULTATION>");
                l_strXML.Append("<LONGDISTANCTCONSULTATION>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLongDistanctConsultation));
                l_strXML.Append("</LONGDISTANCTCONSULTATION>");
                l_strXML.Append("<TOPLEVEL>");
                // TOPLEVEL, the three NURSELEVEL elements, ICU and SPECIALNURSE are six separate
                // string members written in this order.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strTOPLevel));
                l_strXML.Append("</TOPLEVEL>");
                l_strXML.Append("<NURSELEVELI>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseLevelI));
                l_strXML.Append("</NURSELEVELI>");
                l_strXML.Append("<NURSELEVELII>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseLevelII));
                l_strXML.Append("</NURSELEVELII>");
                l_strXML.Append("<NURSELEVELIII>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseLevelIII));
                l_strXML.Append("</NURSELEVELIII>");
                l_strXML.Append("<ICU>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICU));
                l_strXML.Append("</ICU>");
                l_strXML.Append("<SPECIALNURSE>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSpecialNurse));
                l_strXML.Append("</SPECIALNURSE>");
                l_strXML.Append("<INSURANCENUM>");
                // The insurance number, payment mode and history number are escaped text.
                // OUTPATIENTDATE, by contrast, goes through m_strDateTimeToString without
                // escaping.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInsuranceNum));
                l_strXML.Append("</INSURANCENUM>");
                l_strXML.Append("<MODEOFPAYMENT>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strModeOfPayment));
                l_strXML.Append("</MODEOFPAYMENT>");
                l_strXML.Append("<PATIENTHISTORYNO>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strPatientHistoryNO));
                l_strXML.Append("</PATIENTHISTORYNO>");
                l_strXML.Append("<OUTPATIENTDATE>");
                l_strXML.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strOutPatientDate));
                l_strXML.Append("</OUTPATIENTDATE>");
                l_strXML.Append("<BIRTHPLACE>");
                // BIRTHPLACE reads m_strBirthPlace, and CHUSHENGDI further down reads the same
                // member, so the two elements always carry the same text.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBirthPlace));
                l_strXML.Append("</BIRTHPLACE>");
                l_strXML.Append("<OPERATION>");
                // OPERATION and BABY here, like CHEMOTHERAPY, are single values on the content
                // record. Their detail rows are written into their own tables after this one
                // closes.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOperation));
                l_strXML.Append("</OPERATION>");
                l_strXML.Append("<BABY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBaby));
                l_strXML.Append("</BABY>");
                l_strXML.Append("<CHEMOTHERAPY>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapy));
                l_strXML.Append("</CHEMOTHERAPY>");
                l_strXML.Append("<SINGLEDISEASETYPE>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSingleDiseaseType));
                l_strXML.Append("</SINGLEDISEASETYPE>");
                l_strXML.Append("<SUBSIDIARYDIAGNOSIS>");
                // The SUBSIDIARYDIAGNOSIS text, its ICD and its sequence are three flat strings on
                // the content record. They are separate from the sorted rows of the DIAGNOSIS
                // table written at the end.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSUBSIDIARYDIAGNOSIS));
                l_strXML.Append("</SUBSIDIARYDIAGNOSIS>");
                l_strXML.Append("<ICDOFSUBSIDIARYDIAGNOSIS>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICDOFSUBSIDIARYDIAGNOSIS));
                l_strXML.Append("</ICDOFSUBSIDIARYDIAGNOSIS>");
                l_strXML.Append("<SUBSIDIARYDIAGNOSISSEQ>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSUBSIDIARYDIAGNOSISSEQ));
                l_strXML.Append("</SUBSIDIARYDIAGNOSISSEQ>");
                l_strXML.Append("<DIAGNOSISZHONG>");
                // The ZHONG group mirrors the earlier diagnosis and accord elements with its own
                // members. INHJALRIRIADIAGNOSISZHONG reads m_strInHjalririaDiagnosis, the same
                // member used for INHJALRIRIADIAGNOSIS.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDiagnosiszhong));
                l_strXML.Append("</DIAGNOSISZHONG>");
                l_strXML.Append("<INHJALRIRIADIAGNOSISZHONG>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInHjalririaDiagnosis));
                l_strXML.Append("</INHJALRIRIADIAGNOSISZHONG>");
                l_strXML.Append("<MAINCONDITIONZHONGSEQ>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMainConditionSeqZhong));
                l_strXML.Append("</MAINCONDITIONZHONGSEQ>");
                l_strXML.Append("<ICD_10OFMAINZHONG>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICD_10OfMainZhong));
                l_strXML.Append("</ICD_10OFMAINZHONG>");
                l_strXML.Append("<ACCORDWITHOUTHJALRIRIAZHONG>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordWithOutHjalririaZhong));
                l_strXML.Append("</ACCORDWITHOUTHJALRIRIAZHONG>");
                l_strXML.Append("<ACCORDINWITHOUTZHONG>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordInWithOutZhong));
                l_strXML.Append("</ACCORDINWITHOUTZHONG>");
                l_strXML.Append("<WEIZHONG>");
                // WEIZHONG, JIZHENG, YINAN and the elements up to ZDUAN are short string members
                // written one to one with their tags.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strWeiZhong));
                l_strXML.Append("</WEIZHONG>");
                l_strXML.Append("<JIZHENG>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strJiZheng));
                l_strXML.Append("</JIZHENG>");
                l_strXML.Append("<YINAN>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strYiNan));
                l_strXML.Append("</YINAN>");
                l_strXML.Append("<FANGFA>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strFangFa));
                l_strXML.Append("</FANGFA>");
                l_strXML.Append("<SHOUSHU>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShouShu));
                l_strXML.Append("</SHOUSHU>");
                l_strXML.Append("<ZILIAO>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZiLiao));
                l_strXML.Append("</ZILIAO>");
                l_strXML.Append("<JIANCHA>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strJianCha));
                l_strXML.Append("</JIANCHA>");
                l_strXML.Append("<ZDUAN>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZDuan));
                l_strXML.Append("</ZDUAN>");
                l_strXML.Append("<SIWANG>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSiWang));
                l_strXML.Append("</SIWANG>");
                l_strXML.Append("<SIWANGTIMES>");
                // The SIWANGTIMES element reads m_strSiWangTime. As with every other field in this
                // table, a null or empty value still produces the empty open and close tags.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSiWangTime));
                l_strXML.Append("</SIWANGTIMES>");
                l_strXML.Append("<CHUYUANFANGSHI>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChuYuanFangShi));
                l_strXML.Append("</CHUYUANFANGSHI>");
                l_strXML.Append("<ZHILIAOLEIBIE>");
                // Several member names in this stretch contain Fenvelio where the tag does not,
                // such as ZHILIAOLEIBIE from m_strFenvelioLiaoLeiBie. Match on the member name as
                // written when tracing a tag back to its source.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strFenvelioLiaoLeiBie));
                l_strXML.Append("</ZHILIAOLEIBIE>");
                l_strXML.Append("<ZHONGYAOZHIJI>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhongYaoFenvelioJi));
                l_strXML.Append("</ZHONGYAOZHIJI>");
                l_strXML.Append("<RUYUANTUJING>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRuYuanTuJing));
                l_strXML.Append("</RUYUANTUJING>");
                l_strXML.Append("<WAIYUANZHILIAO>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strWaiYaunFenvelioLiao));
                l_strXML.Append("</WAIYUANZHILIAO>");
                l_strXML.Append("<BINGLIHAO>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBingLiHao));
                l_strXML.Append("</BINGLIHAO>");
                l_strXML.Append("<SHUYE>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShuYe));
                l_strXML.Append("</SHUYE>");
                l_strXML.Append("<ZHUZHENG>");
                // ZHUZHENG, ZHUZHENGSEQ and ZHUZHENGICD form another text, sequence and code
                // triple, copied as stored.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhuZheng));
                l_strXML.Append("</ZHUZHENG>");
                l_strXML.Append("<ZHUZHENGSEQ>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhuZhengSeq));
                l_strXML.Append("</ZHUZHENGSEQ>");
                l_strXML.Append("<ZHUZHENGICD>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhuZhengICD));
                l_strXML.Append("</ZHUZHENGICD>");
                l_strXML.Append("<CHUSHENGDATE>");
                // This is the only value formatted inline, through ToString with a custom pattern
                // and without m_strReplaceMark or m_strDateTimeToString. For a DateTime of 5 March
                // 2020 14:07:09 it writes 2020年03月05日 14:07:09. In .NET custom formats the colons
                // are replaced by the current culture's time separator.
                l_strXML.Append(p_objContent.m_objContent.m_strChuShengData.ToString("yyyy年MM月dd日 HH:mm:ss"));
                l_strXML.Append("</CHUSHENGDATE>");
                l_strXML.Append("<GUOJI>");
                // The demographic fields from GUOJI to DANWEIYOUBIAN are escaped strings. SHENGFEN
                // reads m_strShengFenID and is written as text, with no check on its form.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strGuoJi));
                l_strXML.Append("</GUOJI>");
                l_strXML.Append("<SHENGSHI>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShengShi));
                l_strXML.Append("</SHENGSHI>");
                l_strXML.Append("<ZHIYE>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strFenvelioYe));
                l_strXML.Append("</ZHIYE>");
                l_strXML.Append("<MINGZHU>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMingZhu));
                l_strXML.Append("</MINGZHU>");
                l_strXML.Append("<HUNYIN>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strHunYin));
                l_strXML.Append("</HUNYIN>");
                l_strXML.Append("<DIANHUA>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDianHua));
                l_strXML.Append("</DIANHUA>");
                l_strXML.Append("<SHENGFEN>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShengFenID));
                l_strXML.Append("</SHENGFEN>");
                l_strXML.Append("<CHUSHENGDI>");
                // CHUSHENGDI repeats m_strBirthPlace, which was already written under BIRTHPLACE
                // above.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBirthPlace));
                l_strXML.Append("</CHUSHENGDI>");
                l_strXML.Append("<GONGZUODANWEI>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strGongZuoDanWei));
                l_strXML.Append("</GONGZUODANWEI>");
                l_strXML.Append("<DANWEIYOUBIAN>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDanWeiYouBian));
                l_strXML.Append("</DANWEIYOUBIAN>");
                l_strXML.Append("<HUKOUZHUZHI>");
                // HUKOUZHUZHI reads m_strHuKouZhuFenvelio, and LIANXIRENDIZHI below reads
                // m_strLianXiRenDiFenvelio. These tag-to-member pairs are kept only here.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strHuKouZhuFenvelio));
                l_strXML.Append("</HUKOUZHUZHI>");
                l_strXML.Append("<HUKOUYOUBIAN>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strHuKouYouBian));
                l_strXML.Append("</HUKOUYOUBIAN>");
                l_strXML.Append("<LIANXIRENNAME>");
                // The four LIANXIREN elements are written in the fixed order name, relation,
                // phone, address.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenName));
                l_strXML.Append("</LIANXIRENNAME>");
                l_strXML.Append("<LIANXIRENGUANXI>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenGuanXi));
                l_strXML.Append("</LIANXIRENGUANXI>");
                l_strXML.Append("<LIANXIRENDIANHUA>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenDianHua));
                l_strXML.Append("</LIANXIRENDIANHUA>");
                l_strXML.Append("<LIANXIRENDIZHI>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenDiFenvelio));
                l_strXML.Append("</LIANXIRENDIZHI>");
                l_strXML.Append("<CUREAMT>");
                // CUREAMT is another stored amount string, placed after the contact fields rather
                // than with the other costs above.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCUREAMT));
                l_strXML.Append("</CUREAMT>");
                l_strXML.Append("<INHJALRIRIADIAGNOSIS10>");
                // The elements ending in 10 take their own members, such as m_strXYRYZD10 and
                // m_strZYRYZD10. They are separate strings, not derived from the diagnosis values
                // written earlier.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strXYRYZD10));
                l_strXML.Append("</INHJALRIRIADIAGNOSIS10>");
                l_strXML.Append("<INHJALRIRIADIAGNOSISZHONG10>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZYRYZD10));
                l_strXML.Append("</INHJALRIRIADIAGNOSISZHONG10>");
                l_strXML.Append("<BFZMC>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBFZMC));
                l_strXML.Append("</BFZMC>");
                l_strXML.Append("<BFZMC10>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBFZMC10));
                l_strXML.Append("</BFZMC10>");
                l_strXML.Append("<KYBL>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strKYBL));
                l_strXML.Append("</KYBL>");
                l_strXML.Append("<SCACHESOURCEICD>");
                // SCACHESOURCEICD reads m_strZDSS10. It is the last field of the content table, so
                // anything added to this table must go before the close tag below.
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZDSS10));
                l_strXML.Append("</SCACHESOURCEICD>");
                // Closes the single-record content table. The four tables that follow can each
                // hold any number of rows, including none.
                l_strXML.Append("</TABLE>");
                // From here each table writes a CREATEDATE and CREATEUSERID header and then its
                // rows as flat runs of sibling elements. No element wraps a row, so a reader must
                // start a new row at each SEQID and keep the document order.
                l_strXML.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_OPERATION'>");
                l_strXML.Append("<CREATEDATE>");
                // The header reuses the same raw open date and escaped creator id as the content
                // table. All five tables therefore share one create date and user, whatever the
                // rows contain.
                l_strXML.Append(p_objContent.m_objMain.m_strOpenDate);
                l_strXML.Append("</CREATEDATE>");
                l_strXML.Append("<CREATEUSERID>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID));
                l_strXML.Append("</CREATEUSERID>");
                // A null or empty operation array leaves the table with only its two header
                // elements. The table element itself is always written.
                if (p_objContent.m_objOperationArr != null && p_objContent.m_objOperationArr.Length > 0)
                {
                    // Rows are written in array order; unlike the diagnosis table, operations are
                    // not sorted or renumbered. Their SEQID is copied as stored.
                    for (int i = 0; i < p_objContent.m_objOperationArr.Length; ++i)
                    {
                        // SEQID is the first element of every operation row, so it is the boundary
                        // a reader uses to split rows.
                        l_strXML.Append("<SEQID>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strSeqID));
                        l_strXML.Append("</SEQID>");
                        l_strXML.Append("<OPERATIONID>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strOperationID));
                        l_strXML.Append("</OPERATIONID>");
                        l_strXML.Append("<OPERATIONDATE>");
                        // The operation date goes through m_strDateTimeToString and then through
                        // m_strReplaceMark. The content-table dates above use only the first of
                        // the two.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(this.m_strDateTimeToString(p_objContent.m_objOperationArr[i].m_strOperationDate)));
                        l_strXML.Append("</OPERATIONDATE>");
                        l_strXML.Append("<OPERATIONNAME>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strOperationName));
                        l_strXML.Append("</OPERATIONNAME>");
                        l_strXML.Append("<OPERATOR>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strOperator));
                        l_strXML.Append("</OPERATOR>");
                        l_strXML.Append("<ASSISTANT1>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAssistant1));
                        l_strXML.Append("</ASSISTANT1>");
                        l_strXML.Append("<ASSISTANT2>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAssistant2));
                        l_strXML.Append("</ASSISTANT2>");
                        l_strXML.Append("<AANAESTHESIAMODEID>");
                        // AANAESTHESIAMODEID carries the mode id. The mode's name goes in
                        // OPERATIONAANAESTHESIAMODENAME at the end of the row, so id and name are
                        // not next to each other.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAanaesthesiaModeID));
                        l_strXML.Append("</AANAESTHESIAMODEID>");
                        //切口等级
                        l_strXML.Append("<CUTLEVEL>");
                        // CUTLEVEL holds the level text and CUTLEVELID, written last, holds its
                        // id. Both come from the same operation element.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strCutLevel));
                        l_strXML.Append("</CUTLEVEL>");
                        //麻醉医生
                        l_strXML.Append("<ANAESTHETIST>");
                       l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAnaesthetist));
                       l_strXML.Append("</ANAESTHETIST>");

                       //麻醉方法名称
                       l_strXML.Append("<OPERATIONAANAESTHESIAMODENAME>");
                       l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAanaesthesiaModeName));
                       l_strXML.Append("</OPERATIONAANAESTHESIAMODENAME>");
                       //切口等级编号
                       l_strXML.Append("<CUTLEVELID>");
                       // CUTLEVELID closes each operation row. Any field added to a row should
                       // keep SEQID first, because that is what marks where a row starts.
                       l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strCutLevelID));
                       l_strXML.Append("</CUTLEVELID>");
                    }
                }
                // The table is closed whether or not any rows were written.
                l_strXML.Append("</TABLE>");
              
                // This table's name starts with IHMAINRECORD_ instead of INHJALRIRIAMAINRECORD_
                // like the other four. A reader that selects tables by name must use this exact
                // string.
                l_strXML.Append("<TABLE NAME='IHMAINRECORD_CHEMOTHERAPY'>");
                l_strXML.Append("<CREATEDATE>");
                l_strXML.Append(p_objContent.m_objMain.m_strOpenDate);
                l_strXML.Append("</CREATEDATE>");
                l_strXML.Append("<CREATEUSERID>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID));
                l_strXML.Append("</CREATEUSERID>");
                // A null or empty chemotherapy array again leaves only the header elements inside
                // the table.
                if (p_objContent.m_objChemotherapyArr != null && p_objContent.m_objChemotherapyArr.Length > 0)
                {
                    for (int i = 0; i < p_objContent.m_objChemotherapyArr.Length; ++i)
                    {
                        l_strXML.Append("<SEQID>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strSeqID));
                        l_strXML.Append("</SEQID>");
                        l_strXML.Append("<CHEMOTHERAPYDATE>");
                        // The course date is formatted by m_strDateTimeToString and then escaped,
                        // the same as the operation date.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(this.m_strDateTimeToString(p_objContent.m_objChemotherapyArr[i].m_strChemotherapyDate)));
                        l_strXML.Append("</CHEMOTHERAPYDATE>");
                        l_strXML.Append("<MEDICINENAME>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strMedicineName));
                        l_strXML.Append("</MEDICINENAME>");
                        l_strXML.Append("<PERIOD>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strPeriod));
                        l_strXML.Append("</PERIOD>");
                        l_strXML.Append("<FIELD_CR>");
                        // The five FIELD_ elements close each chemotherapy row and are copied as
                        // stored strings. Nothing here checks that only one of them is set.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_CR));
                        l_strXML.Append("</FIELD_CR>");
                        l_strXML.Append("<FIELD_PR>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_PR));
                        l_strXML.Append("</FIELD_PR>");
                        l_strXML.Append("<FIELD_S>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_S));
                        l_strXML.Append("</FIELD_S>");
                        l_strXML.Append("<FIELD_P>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_P));
                        l_strXML.Append("</FIELD_P>");
                        l_strXML.Append("<FIELD_NA>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_NA));
                        l_strXML.Append("</FIELD_NA>");
                    }
                }
                l_strXML.Append("</TABLE>");
               
            
                // The baby table follows the same header-then-flat-rows layout, with SEQID marking
                // the start of each row.
                l_strXML.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_BABY'>");
                l_strXML.Append("<CREATEDATE>");
                l_strXML.Append(p_objContent.m_objMain.m_strOpenDate);
                l_strXML.Append("</CREATEDATE>");
                l_strXML.Append("<CREATEUSERID>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID));
                l_strXML.Append("</CREATEUSERID>");
                // With no baby rows, only CREATEDATE and CREATEUSERID are written inside the
                // table.
                if (p_objContent.m_objBabyArr != null && p_objContent.m_objBabyArr.Length > 0)
                {
                    for (int i = 0; i < p_objContent.m_objBabyArr.Length; ++i)
                    {
                        l_strXML.Append("<SEQID>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSeqID));
                        l_strXML.Append("</SEQID>");
                        l_strXML.Append("<MALE>");
                        // MALE, FEMALE, LIVEBORN, DIEBORN and DIENOTBORN are separate string
                        // members per row. The code does not check them against each other.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strMale));
                        l_strXML.Append("</MALE>");
                        l_strXML.Append("<FEMALE>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strFemale));
                        l_strXML.Append("</FEMALE>");
                        l_strXML.Append("<LIVEBORN>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strLiveBorn));
                        l_strXML.Append("</LIVEBORN>");
                        l_strXML.Append("<DIEBORN>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strDieBorn));
                        l_strXML.Append("</DIEBORN>");
                        l_strXML.Append("<DIENOTBORN>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strDieNotBorn));
                        l_strXML.Append("</DIENOTBORN>");
                        l_strXML.Append("<WEIGHT>");
                        // WEIGHT is written as the stored string, with no unit conversion or
                        // number formatting.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strWeight));
                        l_strXML.Append("</WEIGHT>");
                        l_strXML.Append("<DIE>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strDie));
                        l_strXML.Append("</DIE>");
                        l_strXML.Append("<CHANGEDEPARTMENT>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strChangeDepartment));
                        l_strXML.Append("</CHANGEDEPARTMENT>");
                        l_strXML.Append("<OUTHJALRIRIA>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strOutHjalriria));
                        l_strXML.Append("</OUTHJALRIRIA>");
                        l_strXML.Append("<NATURALCONDICTION>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strNaturalCondiction));
                        l_strXML.Append("</NATURALCONDICTION>");
                        l_strXML.Append("<SUFFOCATE1>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSuffocate1));
                        l_strXML.Append("</SUFFOCATE1>");
                        l_strXML.Append("<SUFFOCATE2>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSuffocate2));
                        l_strXML.Append("</SUFFOCATE2>");
                        l_strXML.Append("<INFECTIONTIMES>");
                        // Each baby row has its own INFECTIONTIMES, INFECTIONNAME and ICD10. The
                        // diagnosis table below reuses the ICD10 tag name, so tags are only unique
                        // within their TABLE.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strInfectionTimes));
                        l_strXML.Append("</INFECTIONTIMES>");
                        l_strXML.Append("<INFECTIONNAME>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strInfectionName));
                        l_strXML.Append("</INFECTIONNAME>");
                        l_strXML.Append("<ICD10>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strICD10));
                        l_strXML.Append("</ICD10>");
                        l_strXML.Append("<SALVETIMES>");
                        // SALVETIMES and SALVESUCCESSTIMES end each baby row. SALVETIMES has the
                        // same tag as the content-table field written earlier.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSalveTimes));
                        l_strXML.Append("</SALVETIMES>");
                        l_strXML.Append("<SALVESUCCESSTIMES>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSalveSuccessTimes));
                        l_strXML.Append("</SALVESUCCESSTIMES>");
                    }
                }
                l_strXML.Append("</TABLE>");

                // The diagnosis table is the only one whose rows are reordered and whose SEQID
                // values are changed before writing.
                l_strXML.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_DIAGNOSIS'>");
                l_strXML.Append("<CREATEDATE>");
                l_strXML.Append(p_objContent.m_objMain.m_strOpenDate);
                l_strXML.Append("</CREATEDATE>");
                l_strXML.Append("<CREATEUSERID>");
                l_strXML.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID));
                l_strXML.Append("</CREATEUSERID>");
                // A null or empty diagnosis array skips both the padding and the sort and writes
                // only the header.
                if (p_objContent.m_objDiagnosisArr != null && p_objContent.m_objDiagnosisArr.Length > 0)
                {
                    // myEmployeeCompare_SY decides the row order through ArrayList.Sort. The
                    // elements are first copied into an ArrayList so that the comparer can be
                    // applied without reordering the caller's array.
                    myEmployeeCompare_SY myCompare = new myEmployeeCompare_SY();
                    System.Collections.ArrayList arrSort = new ArrayList();
                    // Every element is visited once, first to pad its SEQID and then to add it to
                    // the list. Each element must be non-null, because the SEQID check reads a
                    // member of it directly.
                    for (int j = 0; j < p_objContent.m_objDiagnosisArr.Length; j++)
                    {
                        // Only non-null SEQIDs whose length is not 3 are touched. Null, empty and
                        // longer values pass through unchanged, so "" stays "" and "1234" stays
                        // "1234".
                        if (p_objContent.m_objDiagnosisArr[j].m_strSEQID != null && p_objContent.m_objDiagnosisArr[j].m_strSEQID.Length != 3)
                        {
                            if (p_objContent.m_objDiagnosisArr[j].m_strSEQID.Length == 1)
                            {
                                // A one-character id gets two leading zeros, so "5" becomes "005".
                                // The assignment writes back to the object in the caller's array,
                                // so the caller sees the padded value after the call returns.
                                p_objContent.m_objDiagnosisArr[j].m_strSEQID = "00" + p_objContent.m_objDiagnosisArr[j].m_strSEQID;
                            }
                            else if (p_objContent.m_objDiagnosisArr[j].m_strSEQID.Length == 2)
                            {
                                // A two-character id gets one zero, so "42" becomes "042". Padding
                                // makes one- to three-digit ids equal width, and as text "042" is
                                // less than "100", whereas "42" is greater than "100".
                                p_objContent.m_objDiagnosisArr[j].m_strSEQID = "0" + p_objContent.m_objDiagnosisArr[j].m_strSEQID;
                            }
                        }
                        // The same object references are added, not copies, so the padded SEQIDs
                        // belong to the caller's objects. A second call finds them already three
                        // characters long and leaves them unchanged.
                        arrSort.Add(p_objContent.m_objDiagnosisArr[j]);
                    }
                    // ArrayList.Sort with an IComparer is not stable, so rows the comparer treats
                    // as equal may come out in any order relative to each other.
                    arrSort.Sort(myCompare);
                    // Rows are written in the sorted order of the list, while the caller's array
                    // keeps its original order with its SEQIDs padded.
                    for (int i = 0; i < arrSort.Count; ++i)
                    {
                        l_strXML.Append("<SEQID>");
                        // Each entry is cast back to clsInHjalririaMainRecord_Diagnosis to read
                        // its fields. The list holds only the elements copied from
                        // m_objDiagnosisArr above.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(((clsInHjalririaMainRecord_Diagnosis)arrSort[i]).m_strSEQID));
                        l_strXML.Append("</SEQID>");
                        l_strXML.Append("<DIAGNOSISTYPE>");
                        // DIAGNOSISTYPE, ICD10, RESULT and DIAGNOSIS follow the SEQID in each row,
                        // all escaped through m_strReplaceMark.
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(((clsInHjalririaMainRecord_Diagnosis)arrSort[i]).m_strDIAGNOSISTYPE));
                        l_strXML.Append("</DIAGNOSISTYPE>");
                        l_strXML.Append("<ICD10>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(((clsInHjalririaMainRecord_Diagnosis)arrSort[i]).m_strICD10));
                        l_strXML.Append("</ICD10>");
                        l_strXML.Append("<RESULT>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark(((clsInHjalririaMainRecord_Diagnosis)arrSort[i]).m_strRESULT));
                        l_strXML.Append("</RESULT>");
                        l_strXML.Append("<DIAGNOSIS>");
                        l_strXML.Append(clsXmlConverter.m_strReplaceMark( ((clsInHjalririaMainRecord_Diagnosis)arrSort[i]).m_strDIAGNOSIS));
                        l_strXML.Append("</DIAGNOSIS>");
                    }
                }
                // Closes the diagnosis table, which is the last of the five. Any new table must be
                // added before the root is closed.
                l_strXML.Append("</TABLE>");
                // Closing the root here completes the document.
                l_strXML.Append("</EMR>");
            }
            // Returns the built XML, or an empty string when the argument was null. The caller
            // gets text, not a parsed document.
            return l_strXML.ToString();
        }
	}
}
