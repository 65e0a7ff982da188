/*
 * Turns one clsInHjalririaMainRecord_Collection, together with the form's current patient and
 * session, into a single XML string built by hand with a StringBuilder. The output has an EMR root
 * holding one PATIENT element and then five TABLE elements in a fixed order: a flat content table,
 * then operation, chemotherapy, baby and diagnosis tables. Each table opens with the same
 * CREATEDATE and CREATEUSERID pair taken from m_objMain. Most text passes through
 * clsXmlConverter.m_strReplaceMark, and several date values go through the form's
 * m_strDateTimeToString. Only the diagnosis rows are reordered: their SEQID values are first
 * padded to three characters in the caller's array and then sorted with myEmployeeCompare_SY.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_cydavan : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {
        /// <summary>
        /// Builds the XML in a single pass. Each element is opened, filled and closed by
        /// consecutive Append calls, so the text stays well formed only as long as every opening
        /// tag in the sequence is followed by its matching closing tag right after the value.
        /// Besides the argument, it reads this.m_ObjCurrentEmrPatient and
        /// this.m_ObjCurrentEmrPatientSession, so both must be set before the call. Apart from the
        /// returned string, its one visible effect is that it pads diagnosis SEQID values in place.
        /// </summary>
        private string m_strGetRecordContentXML(clsInHjalririaMainRecord_Collection p_objContent)
        {
            // One buffer collects the whole document. It is returned even if nothing was appended
            // to it, which is how a null argument ends up producing an empty result.
            StringBuilder sbData = new StringBuilder();

            // A null collection skips every Append, so the method returns an empty string instead
            // of throwing. Inside this block, p_objContent.m_objMain and p_objContent.m_objContent
            // are used without checks, so a collection with either of them null throws
            // NullReferenceException at its first use.
            if (p_objContent != null)
            {
                // The EMR root opened here wraps the PATIENT element and all five tables. It is
                // closed as the last step inside this block.
                sbData.Append("<EMR>");
                // The patient attributes come from the form's current patient and session, not
                // from p_objContent. A null value adds nothing, because StringBuilder.Append
                // ignores null, so the attribute is left with nothing between its quotes.
                sbData.Append("<PATIENT NAME='");
                sbData.Append(this.m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR);
                sbData.Append("' SEX='");
                sbData.Append(this.m_ObjCurrentEmrPatient.m_strSEX_CHR);
                sbData.Append("' REGISTERID_CHR='");
                sbData.Append(this.m_ObjCurrentEmrPatientSession.m_strRegisterId);
                sbData.Append("'/>");
                // The content table holds one record. Each member of m_objContent becomes one
                // child element, appearing in exactly the order of the Append calls below, with no
                // row wrapper around them. To add a field, insert its open tag, value and close
                // tag together as a triple; dropping either tag of a pair would break the XML.
                sbData.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_CONTENT'>");
                // CREATEDATE is copied from m_objMain.m_strOpenDate directly, without
                // m_strReplaceMark or m_strDateTimeToString, so its text is whatever string form
                // that member yields.
                sbData.Append("<CREATEDATE>");
                sbData.Append(p_objContent.m_objMain.m_strOpenDate);
                sbData.Append("</CREATEDATE>");
                sbData.Append("<CREATEUSERID>");
                // CREATEUSERID goes through m_strReplaceMark while CREATEDATE does not. This same
                // split repeats in the header of every table.
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID));
                sbData.Append("</CREATEUSERID>");
                // From here on every value comes from p_objContent.m_objContent. Many tags are the
                // upper-cased member name, but several are not, for example SELFPAY and
                // SCACHESOURCEICD further down. A rename therefore has to be checked pair by pair,
                // not by pattern.
                sbData.Append("<DIAGNOSIS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDiagnosis));
                sbData.Append("</DIAGNOSIS>");
                sbData.Append("<INHJALRIRIADIAGNOSIS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInHjalririaDiagnosis));
                sbData.Append("</INHJALRIRIADIAGNOSIS>");
                sbData.Append("<DOCTOR>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDoctor));
                sbData.Append("</DOCTOR>");
                sbData.Append("<MAINDIAGNOSIS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMainDiagnosis));
                sbData.Append("</MAINDIAGNOSIS>");
                // The SEQ, ICD_10 and diagnosis text members are written as independent elements.
                // Nothing here checks that a sequence value, a code and a text belong together;
                // each comes out exactly as the collection holds it.
                sbData.Append("<MAINCONDITIONSEQ>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMainConditionSeq));
                sbData.Append("</MAINCONDITIONSEQ>");
                sbData.Append("<ICD_10OFMAIN>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICD_10OfMain));
                sbData.Append("</ICD_10OFMAIN>");
                sbData.Append("<INFECTIONDIAGNOSIS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInfectionDiagnosis));
                sbData.Append("</INFECTIONDIAGNOSIS>");
                sbData.Append("<INFECTIONCONDICTIONSEQ>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInfectionCondictionSeq));
                sbData.Append("</INFECTIONCONDICTIONSEQ>");
                sbData.Append("<ICD_10OFINFECTION>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICD_10OfInfection));
                sbData.Append("</ICD_10OFINFECTION>");
                sbData.Append("<PATHOLOGYDIAGNOSIS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strPathologyDiagnosis));
                sbData.Append("</PATHOLOGYDIAGNOSIS>");
                sbData.Append("<SCACHESOURCE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strScacheSource));
                sbData.Append("</SCACHESOURCE>");
                sbData.Append("<SENSITIVE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSensitive));
                sbData.Append("</SENSITIVE>");
                // The ACCORD group is five separate elements in a fixed order. Each tag is
                // appended unconditionally, so the table always carries the same set of tags,
                // whatever values the collection holds.
                sbData.Append("<ACCORDWITHOUTHJALRIRIA>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordWithOutHjalriria));
                sbData.Append("</ACCORDWITHOUTHJALRIRIA>");
                sbData.Append("<ACCORDINWITHOUT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordInWithOut));
                sbData.Append("</ACCORDINWITHOUT>");
                sbData.Append("<ACCORDBEFOREOPERATIONWITHAFTER>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordBeforeOperationWithAfter));
                sbData.Append("</ACCORDBEFOREOPERATIONWITHAFTER>");
                sbData.Append("<ACCORDCLINICWITHPATHOLOGY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordClinicWithPathology));
                sbData.Append("</ACCORDCLINICWITHPATHOLOGY>");
                sbData.Append("<ACCORDRADIATEWITHPATHOLOGY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordRadiateWithPathology));
                sbData.Append("</ACCORDRADIATEWITHPATHOLOGY>");
                // The tag name SALVETIMES also appears in the baby table, where it is filled from
                // each baby entry. Only the enclosing TABLE NAME tells the two apart, so a search
                // by tag name alone would match both.
                sbData.Append("<SALVETIMES>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSalveTimes));
                sbData.Append("</SALVETIMES>");
                sbData.Append("<SALVESUCCESS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSalveSuccess));
                sbData.Append("</SALVESUCCESS>");
                sbData.Append("<DIRECTORDT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDirectorDt));
                sbData.Append("</DIRECTORDT>");
                sbData.Append("<SUBDIRECTORDT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSubDirectorDt));
                sbData.Append("</SUBDIRECTORDT>");
                // DIRECTORDT through ATTENDINFORADVANCESSTUDYDT go through m_strReplaceMark only.
                // The BEGINDATE and ENDDATE elements further down use m_strDateTimeToString
                // instead, so the two groups are converted differently.
                sbData.Append("<DT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDt));
                sbData.Append("</DT>");
                sbData.Append("<INHJALRIRIADT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInHjalririaDt));
                sbData.Append("</INHJALRIRIADT>");
                sbData.Append("<ATTENDINFORADVANCESSTUDYDT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAttendInForAdvancesStudyDt));
                sbData.Append("</ATTENDINFORADVANCESSTUDYDT>");
                sbData.Append("<RESPNURSE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRespNurse));
                sbData.Append("</RESPNURSE>");
                sbData.Append("<INTERN>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strIntern));
                sbData.Append("</INTERN>");
                sbData.Append("<CODER>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCoder));
                sbData.Append("</CODER>");
                sbData.Append("<QUALITY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQuality));
                sbData.Append("</QUALITY>");
                // QCDT, QCNURSE and QCTIME are written as three separate elements; no combined
                // value is built from them here.
                sbData.Append("<QCDT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQCDt));
                sbData.Append("</QCDT>");
                sbData.Append("<QCNURSE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQCNurse));
                sbData.Append("</QCNURSE>");
                sbData.Append("<QCTIME>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strQCTime));
                sbData.Append("</QCTIME>");
                // The RT group runs from RTMODESEQ and RTRULESEQ through four more elements. All
                // six are plain m_strReplaceMark text in a fixed order.
                sbData.Append("<RTMODESEQ>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTModeSeq));
                sbData.Append("</RTMODESEQ>");
                sbData.Append("<RTRULESEQ>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTRuleSeq));
                sbData.Append("</RTRULESEQ>");
                sbData.Append("<RTCO>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTCo));
                sbData.Append("</RTCO>");
                sbData.Append("<RTACCELERATOR>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTAccelerator));
                sbData.Append("</RTACCELERATOR>");
                sbData.Append("<RTX_RAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTX_Ray));
                sbData.Append("</RTX_RAY>");
                sbData.Append("<RTLACUNA>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRTLacuna));
                sbData.Append("</RTLACUNA>");
                // The ORIGINALDISEASE, LYMPH and METASTASIS groups share one shape: text members
                // passed through m_strReplaceMark, followed by a begin date and an end date passed
                // through m_strDateTimeToString. The first two groups start with a SEQ element;
                // the METASTASIS group starts at its GY element.
                sbData.Append("<ORIGINALDISEASESEQ>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseSeq));
                sbData.Append("</ORIGINALDISEASESEQ>");
                sbData.Append("<ORIGINALDISEASEGY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseGy));
                sbData.Append("</ORIGINALDISEASEGY>");
                sbData.Append("<ORIGINALDISEASETIMES>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseTimes));
                sbData.Append("</ORIGINALDISEASETIMES>");
                sbData.Append("<ORIGINALDISEASEDAYS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOriginalDiseaseDays));
                sbData.Append("</ORIGINALDISEASEDAYS>");
                sbData.Append("<ORIGINALDISEASEBEGINDATE>");
                // Both range dates go through the form's m_strDateTimeToString and are appended
                // directly. OPERATIONDATE and CHEMOTHERAPYDATE in the row tables use the same
                // conversion but also pass its result through m_strReplaceMark.
                sbData.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strOriginalDiseaseBeginDate));
                sbData.Append("</ORIGINALDISEASEBEGINDATE>");
                sbData.Append("<ORIGINALDISEASEENDDATE>");
                sbData.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strOriginalDiseaseEndDate));
                sbData.Append("</ORIGINALDISEASEENDDATE>");
                sbData.Append("<LYMPHSEQ>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphSeq));
                sbData.Append("</LYMPHSEQ>");
                sbData.Append("<LYMPHGY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphGy));
                sbData.Append("</LYMPHGY>");
                sbData.Append("<LYMPHTIMES>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphTimes));
                sbData.Append("</LYMPHTIMES>");
                sbData.Append("<LYMPHDAYS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLymphDays));
                sbData.Append("</LYMPHDAYS>");
                sbData.Append("<LYMPHBEGINDATE>");
                sbData.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strLymphBeginDate));
                sbData.Append("</LYMPHBEGINDATE>");
                sbData.Append("<LYMPHENDDATE>");
                sbData.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strLymphEndDate));
                sbData.Append("</LYMPHENDDATE>");
                // METASTASISGY, METASTASISTIMES and METASTASISDAYS follow the LYMPH elements
                // above, and the date pair after them is handled like the two earlier date ranges.
                sbData.Append("<METASTASISGY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMetastasisGy));
                sbData.Append("</METASTASISGY>");
                sbData.Append("<METASTASISTIMES>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMetastasisTimes));
                sbData.Append("</METASTASISTIMES>");
                sbData.Append("<METASTASISDAYS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMetastasisDays));
                sbData.Append("</METASTASISDAYS>");
                sbData.Append("<METASTASISBEGINDATE>");
                sbData.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strMetastasisBeginDate));
                sbData.Append("</METASTASISBEGINDATE>");
                sbData.Append("<METASTASISENDDATE>");
                sbData.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strMetastasisEndDate));
                sbData.Append("</METASTASISENDDATE>");
                // These CHEMOTHERAPY elements are single values of the content record. The
                // per-entry chemotherapy rows are written separately in the
                // IHMAINRECORD_CHEMOTHERAPY table and are not derived from these values.
                sbData.Append("<CHEMOTHERAPYMODESEQ>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyModeSeq));
                sbData.Append("</CHEMOTHERAPYMODESEQ>");
                sbData.Append("<CHEMOTHERAPYWHOLEBODY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyWholeBody));
                sbData.Append("</CHEMOTHERAPYWHOLEBODY>");
                sbData.Append("<CHEMOTHERAPYLOCAL>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyLocal));
                sbData.Append("</CHEMOTHERAPYLOCAL>");
                sbData.Append("<CHEMOTHERAPYINTUBATE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyIntubate));
                sbData.Append("</CHEMOTHERAPYINTUBATE>");
                sbData.Append("<CHEMOTHERAPYTHORAX>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyThorax));
                sbData.Append("</CHEMOTHERAPYTHORAX>");
                sbData.Append("<CHEMOTHERAPYABDOMEN>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyAbdomen));
                sbData.Append("</CHEMOTHERAPYABDOMEN>");
                sbData.Append("<CHEMOTHERAPYSPINAL>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapySpinal));
                sbData.Append("</CHEMOTHERAPYSPINAL>");
                sbData.Append("<CHEMOTHERAPYOTHERTRY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyOtherTry));
                sbData.Append("</CHEMOTHERAPYOTHERTRY>");
                sbData.Append("<CHEMOTHERAPYOTHER>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapyOther));
                sbData.Append("</CHEMOTHERAPYOTHER>");

                // The amount elements are written as text, exactly as m_strReplaceMark returns
                // each member. Nothing here parses, formats or adds them, and TOTALAMT is not
                // checked against the other amounts.
                sbData.Append("<TOTALAMT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strTotalAmt));
                sbData.Append("</TOTALAMT>");
                // SELFPAY reads m_strSelfamt, and the next two tags likewise take members whose
                // names differ from the tag. Only these lines fix which member feeds which tag.
                sbData.Append("<SELFPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSelfamt));
                sbData.Append("</SELFPAY>");
                sbData.Append("<NORMALSERVPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNormalServamt));
                sbData.Append("</NORMALSERVPAY>");
                sbData.Append("<NORMALOPRATIONPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNormalOpratamt));
                sbData.Append("</NORMALOPRATIONPAY>");
                sbData.Append("<NURSEAMT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseAmt));
                sbData.Append("</NURSEAMT>");

                // From here the payment tags mostly differ from their members, such as
                // PATHOLOGICALDIAGPAY from m_strbinglizdamt and LABDIAGPAY from m_strlabzdamt.
                // Renaming a member only changes the value line; the tag in the output stays the
                // same.
                sbData.Append("<PATHOLOGICALDIAGPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strbinglizdamt));
                sbData.Append("</PATHOLOGICALDIAGPAY>");

                sbData.Append("<OTHERAMT1>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOtherAmt1));
                sbData.Append("</OTHERAMT1>");

                sbData.Append("<LABDIAGPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strlabzdamt));
                sbData.Append("</LABDIAGPAY>");

                sbData.Append("<IMAGEDIAGPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strimagezdamt));
                sbData.Append("</IMAGEDIAGPAY>");

                // LINCHUANGZHENDUAN reads m_strzdprojectamt. It is the tag string, not the member
                // name, that appears in the output.
                sbData.Append("<LINCHUANGZHENDUAN>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strzdprojectamt));
                sbData.Append("</LINCHUANGZHENDUAN>");

                sbData.Append("<NONSURGTREATPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strnonoprationamt));
                sbData.Append("</NONSURGTREATPAY>");

                sbData.Append("<PHYSICALTHERAPYPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strwulizhiliaoamt));
                sbData.Append("</PHYSICALTHERAPYPAY>");

                sbData.Append("<ANAETHESIAAMT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAnaethesiaAmt));
                sbData.Append("</ANAETHESIAAMT>");

                sbData.Append("<SURGEONTREATPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOperationtreatamt));
                sbData.Append("</SURGEONTREATPAY>");

                sbData.Append("<OPERATIONAMT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOperationAmt));
                sbData.Append("</OPERATIONAMT>");

                sbData.Append("<RECOVEREDPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strkangfuamt));
                sbData.Append("</RECOVEREDPAY>");

                sbData.Append("<CHINESEMEDIPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strzhongyiamt));
                sbData.Append("</CHINESEMEDIPAY>");

                sbData.Append("<WMAMT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strWMAmt));
                sbData.Append("</WMAMT>");

                sbData.Append("<ANTIMICROBIALDRUGPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strkangjunyaoamt));
                sbData.Append("</ANTIMICROBIALDRUGPAY>");

                sbData.Append("<CMFINISHEDAMT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCMFinishedAmt));
                sbData.Append("</CMFINISHEDAMT>");

                sbData.Append("<CMSEMIFINISHEDAMT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCMSemiFinishedAmt));
                sbData.Append("</CMSEMIFINISHEDAMT>");

                sbData.Append("<ALBUMINSPRODUCTPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strbaidanbaiamt));
                sbData.Append("</ALBUMINSPRODUCTPAY>");

                sbData.Append("<CLOTTINGPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strningxueyinziamt));
                sbData.Append("</CLOTTINGPAY>");

                sbData.Append("<GLOBULINPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strqiudanbaiamt));
                sbData.Append("</GLOBULINPAY>");

                sbData.Append("<BLOODAMT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBloodAmt));
                sbData.Append("</BLOODAMT>");

                // The three DISPOSABLEMATERIAL elements take m_strOneTreatamt,
                // m_strOneOperationamt and m_strOneCheckamt in that order. Nothing ties a tag to
                // its member except position, so swapping two value lines would swap the amounts
                // in the output without any error.
                sbData.Append("<CHEATDISPOSABLEMATERIALPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOneTreatamt));
                sbData.Append("</CHEATDISPOSABLEMATERIALPAY>");

                sbData.Append("<SURGEONDISPOSABLEMATERIALPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOneOperationamt));
                sbData.Append("</SURGEONDISPOSABLEMATERIALPAY>");

                sbData.Append("<CHECKDISPOSABLEMATERIALPAY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOneCheckamt));
                sbData.Append("</CHECKDISPOSABLEMATERIALPAY>");

                sbData.Append("<OTHERAMT2>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOtherAmt2));
                sbData.Append("</OTHERAMT2>");

                // From CORPSECHECK on, the content table moves from amounts to other record
                // values. The elements appear in the order of these calls, and nothing sorts or
                // groups them afterwards.
                sbData.Append("<CORPSECHECK>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCorpseCheck));
                sbData.Append("</CORPSECHECK>");

                sbData.Append("<BLOODTYPE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBloodType));
                sbData.Append("</BLOODTYPE>");

                sbData.Append("<BLOODRH>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBloodRh));
                sbData.Append("</BLOODRH>");

                sbData.Append("<CONSULTATION>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strConsultation));
                sbData.Append("</CONSULTATION>");

                sbData.Append("<LONGDISTANCTCONSULTATION>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLongDistanctConsultation));
                sbData.Append("</LONGDISTANCTCONSULTATION>");

                // TOPLEVEL, the three NURSELEVEL elements, ICU and SPECIALNURSE are six separate
                // elements; no total is computed from them here.
                sbData.Append("<TOPLEVEL>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strTOPLevel));
                sbData.Append("</TOPLEVEL>");

                sbData.Append("<NURSELEVELI>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseLevelI));
                sbData.Append("</NURSELEVELI>");

                sbData.Append("<NURSELEVELII>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseLevelII));
                sbData.Append("</NURSELEVELII>");

                sbData.Append("<NURSELEVELIII>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strNurseLevelIII));
                sbData.Append("</NURSELEVELIII>");

                sbData.Append("<ICU>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICU));
                sbData.Append("</ICU>");

                sbData.Append("<SPECIALNURSE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSpecialNurse));
                sbData.Append("</SPECIALNURSE>");

                sbData.Append("<INSURANCENUM>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInsuranceNum));
                sbData.Append("</INSURANCENUM>");

                // MODEOFPAYMENT and its neighbours are written as plain text; no lookup turns them
                // into other values here.
                sbData.Append("<MODEOFPAYMENT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strModeOfPayment));
                sbData.Append("</MODEOFPAYMENT>");

                sbData.Append("<PATIENTHISTORYNO>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strPatientHistoryNO));
                sbData.Append("</PATIENTHISTORYNO>");

                // OUTPATIENTDATE is the only date in this stretch. Like the earlier BEGINDATE and
                // ENDDATE elements, it goes through m_strDateTimeToString without
                // m_strReplaceMark.
                sbData.Append("<OUTPATIENTDATE>");
                sbData.Append(this.m_strDateTimeToString(p_objContent.m_objContent.m_strOutPatientDate));
                sbData.Append("</OUTPATIENTDATE>");

                sbData.Append("<BIRTHPLACE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBirthPlace));
                sbData.Append("</BIRTHPLACE>");

                sbData.Append("<OPERATION>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strOperation));
                sbData.Append("</OPERATION>");

                // OPERATION, BABY and CHEMOTHERAPY here are single values in the content record.
                // The per-entry operation, baby and chemotherapy data come from separate arrays
                // and are written into their own tables below.
                sbData.Append("<BABY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBaby));
                sbData.Append("</BABY>");

                sbData.Append("<CHEMOTHERAPY>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChemotherapy));
                sbData.Append("</CHEMOTHERAPY>");

                sbData.Append("<SINGLEDISEASETYPE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSingleDiseaseType));
                sbData.Append("</SINGLEDISEASETYPE>");

                // SUBSIDIARYDIAGNOSIS, ICDOFSUBSIDIARYDIAGNOSIS and SUBSIDIARYDIAGNOSISSEQ are
                // three flat values. The diagnosis list built from m_objDiagnosisArr is a separate
                // table at the end.
                sbData.Append("<SUBSIDIARYDIAGNOSIS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSUBSIDIARYDIAGNOSIS));
                sbData.Append("</SUBSIDIARYDIAGNOSIS>");

                sbData.Append("<ICDOFSUBSIDIARYDIAGNOSIS>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICDOFSUBSIDIARYDIAGNOSIS));
                sbData.Append("</ICDOFSUBSIDIARYDIAGNOSIS>");

                sbData.Append("<SUBSIDIARYDIAGNOSISSEQ>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSUBSIDIARYDIAGNOSISSEQ));
                sbData.Append("</SUBSIDIARYDIAGNOSISSEQ>");

                // The ZHONG-suffixed elements are written apart from their counterparts above.
                // Each tag's source is fixed only by the member named on its value line.
                sbData.Append("<DIAGNOSISZHONG>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDiagnosiszhong));
                sbData.Append("</DIAGNOSISZHONG>");

                sbData.Append("<INHJALRIRIADIAGNOSISZHONG>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strInHjalririaDiagnosis));
                sbData.Append("</INHJALRIRIADIAGNOSISZHONG>");

                sbData.Append("<MAINCONDITIONZHONGSEQ>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMainConditionSeqZhong));
                sbData.Append("</MAINCONDITIONZHONGSEQ>");

                sbData.Append("<ICD_10OFMAINZHONG>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strICD_10OfMainZhong));
                sbData.Append("</ICD_10OFMAINZHONG>");

                sbData.Append("<ACCORDWITHOUTHJALRIRIAZHONG>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordWithOutHjalririaZhong));
                sbData.Append("</ACCORDWITHOUTHJALRIRIAZHONG>");

                sbData.Append("<ACCORDINWITHOUTZHONG>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strAccordInWithOutZhong));
                sbData.Append("</ACCORDINWITHOUTZHONG>");

                // From WEIZHONG on, most tags follow their member names. A few do not, such as
                // ZHILIAOLEIBIE and ZHONGYAOZHIJI, so match each tag by its value line rather than
                // by spelling.
                sbData.Append("<WEIZHONG>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strWeiZhong));
                sbData.Append("</WEIZHONG>");

                sbData.Append("<JIZHENG>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strJiZheng));
                sbData.Append("</JIZHENG>");

                sbData.Append("<YINAN>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strYiNan));
                sbData.Append("</YINAN>");

                sbData.Append("<FANGFA>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strFangFa));
                sbData.Append("</FANGFA>");

                sbData.Append("<SHOUSHU>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShouShu));
                sbData.Append("</SHOUSHU>");

                sbData.Append("<ZILIAO>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZiLiao));
                sbData.Append("</ZILIAO>");

                sbData.Append("<JIANCHA>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strJianCha));
                sbData.Append("</JIANCHA>");

                sbData.Append("<ZDUAN>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZDuan));
                sbData.Append("</ZDUAN>");

                sbData.Append("<SIWANG>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSiWang));
                sbData.Append("</SIWANG>");

                // SIWANGTIMES reads m_strSiWangTime; only the tag string matters for the output.
                sbData.Append("<SIWANGTIMES>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strSiWangTime));
                sbData.Append("</SIWANGTIMES>");

                sbData.Append("<CHUYUANFANGSHI>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strChuYuanFangShi));
                sbData.Append("</CHUYUANFANGSHI>");

                sbData.Append("<ZHILIAOLEIBIE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strFenvelioLiaoLeiBie));
                sbData.Append("</ZHILIAOLEIBIE>");

                sbData.Append("<ZHONGYAOZHIJI>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhongYaoFenvelioJi));
                sbData.Append("</ZHONGYAOZHIJI>");

                sbData.Append("<RUYUANTUJING>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strRuYuanTuJing));
                sbData.Append("</RUYUANTUJING>");

                sbData.Append("<WAIYUANZHILIAO>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strWaiYaunFenvelioLiao));
                sbData.Append("</WAIYUANZHILIAO>");

                sbData.Append("<BINGLIHAO>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBingLiHao));
                sbData.Append("</BINGLIHAO>");

                sbData.Append("<SHUYE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShuYe));
                sbData.Append("</SHUYE>");

                sbData.Append("<ZHUZHENG>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhuZheng));
                sbData.Append("</ZHUZHENG>");

                sbData.Append("<ZHUZHENGSEQ>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhuZhengSeq));
                sbData.Append("</ZHUZHENGSEQ>");

                sbData.Append("<ZHUZHENGICD>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZhuZhengICD));
                sbData.Append("</ZHUZHENGICD>");

                // CHUSHENGDATE is the one value formatted inline. It skips both m_strReplaceMark
                // and m_strDateTimeToString and uses an explicit pattern with CJK unit characters
                // after the year, month and day. HH gives a 24-hour hour and mm and ss give
                // two-digit minutes and seconds, so half past three in the afternoon ends as
                // 15:30:00. The member must be a type with a ToString(string) overload, whatever
                // its m_str prefix suggests.
                sbData.Append("<CHUSHENGDATE>");
                sbData.Append(p_objContent.m_objContent.m_strChuShengData.ToString("yyyy年MM月dd日 HH:mm:ss"));
                sbData.Append("</CHUSHENGDATE>");

                sbData.Append("<GUOJI>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strGuoJi));
                sbData.Append("</GUOJI>");

                sbData.Append("<SHENGSHI>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShengShi));
                sbData.Append("</SHENGSHI>");

                sbData.Append("<ZHIYE>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strFenvelioYe));
                sbData.Append("</ZHIYE>");

                sbData.Append("<MINGZHU>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strMingZhu));
                sbData.Append("</MINGZHU>");

                sbData.Append("<HUNYIN>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strHunYin));
                sbData.Append("</HUNYIN>");

                sbData.Append("<DIANHUA>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDianHua));
                sbData.Append("</DIANHUA>");

                // The identity and address elements below pass through m_strReplaceMark as plain
                // text; nothing here validates or reformats them.
                sbData.Append("<SHENGFEN>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strShengFenID));
                sbData.Append("</SHENGFEN>");

                sbData.Append("<CHUSHENGDI>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBirthPlace));
                sbData.Append("</CHUSHENGDI>");

                sbData.Append("<GONGZUODANWEI>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strGongZuoDanWei));
                sbData.Append("</GONGZUODANWEI>");

                sbData.Append("<DANWEIYOUBIAN>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strDanWeiYouBian));
                sbData.Append("</DANWEIYOUBIAN>");

                sbData.Append("<HUKOUZHUZHI>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strHuKouZhuFenvelio));
                sbData.Append("</HUKOUZHUZHI>");

                sbData.Append("<HUKOUYOUBIAN>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strHuKouYouBian));
                sbData.Append("</HUKOUYOUBIAN>");

                // The four LIANXIREN elements are written as separate values in the order shown;
                // nothing groups them beyond being adjacent tags.
                sbData.Append("<LIANXIRENNAME>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenName));
                sbData.Append("</LIANXIRENNAME>");

                sbData.Append("<LIANXIRENGUANXI>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenGuanXi));
                sbData.Append("</LIANXIRENGUANXI>");

                sbData.Append("<LIANXIRENDIANHUA>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenDianHua));
                sbData.Append("</LIANXIRENDIANHUA>");

                sbData.Append("<LIANXIRENDIZHI>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strLianXiRenDiFenvelio));
                sbData.Append("</LIANXIRENDIZHI>");

                // CUREAMT is written here, after the LIANXIREN elements, and not inside the
                // earlier block of amount elements.
                sbData.Append("<CUREAMT>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strCUREAMT));
                sbData.Append("</CUREAMT>");

                // The elements ending in 10 read members with names unlike their tags, such as
                // m_strXYRYZD10, m_strZYRYZD10 and m_strBFZMC10.
                sbData.Append("<INHJALRIRIADIAGNOSIS10>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strXYRYZD10));
                sbData.Append("</INHJALRIRIADIAGNOSIS10>");

                sbData.Append("<INHJALRIRIADIAGNOSISZHONG10>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZYRYZD10));
                sbData.Append("</INHJALRIRIADIAGNOSISZHONG10>");

                sbData.Append("<BFZMC>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBFZMC));
                sbData.Append("</BFZMC>");

                sbData.Append("<BFZMC10>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strBFZMC10));
                sbData.Append("</BFZMC10>");

                sbData.Append("<KYBL>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strKYBL));
                sbData.Append("</KYBL>");

                // SCACHESOURCEICD, the last element of the content table, reads m_strZDSS10.
                sbData.Append("<SCACHESOURCEICD>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objContent.m_strZDSS10));
                sbData.Append("</SCACHESOURCEICD>");

                // The content table ends here. Each of the four row tables that follow repeats the
                // CREATEDATE and CREATEUSERID pair before its rows.
                sbData.Append("</TABLE>");

                // The operation table is always written, even when there are no operations. Its
                // header pair comes before the array check, so a null or empty array yields a
                // table holding only CREATEDATE and CREATEUSERID.
                sbData.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_OPERATION'>");
                sbData.Append("<CREATEDATE>");
                sbData.Append(p_objContent.m_objMain.m_strOpenDate);
                sbData.Append("</CREATEDATE>");
                sbData.Append("<CREATEUSERID>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID));
                sbData.Append("</CREATEUSERID>");
                // The null test keeps a missing array from throwing at the Length access and in
                // the loop.
                if (p_objContent.m_objOperationArr != null && p_objContent.m_objOperationArr.Length != 0)
                {
                    // Rows have no per-row wrapper. Each operation adds twelve consecutive
                    // elements starting with SEQID, and the next operation's SEQID follows
                    // directly. Array order is kept as it is.
                    for (int i = 0; i < p_objContent.m_objOperationArr.Length; i++)
                    {

                        sbData.Append("<SEQID>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strSeqID));
                        sbData.Append("</SEQID>");
                        sbData.Append("<OPERATIONID>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strOperationID));
                        sbData.Append("</OPERATIONID>");
                        sbData.Append("<OPERATIONDATE>");
                        // OPERATIONDATE is converted by m_strDateTimeToString first, and that
                        // result is then passed through m_strReplaceMark.
                        sbData.Append(clsXmlConverter.m_strReplaceMark(this.m_strDateTimeToString(p_objContent.m_objOperationArr[i].m_strOperationDate)));
                        sbData.Append("</OPERATIONDATE>");

                        sbData.Append("<OPERATIONNAME>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strOperationName));
                        sbData.Append("</OPERATIONNAME>");
                        sbData.Append("<OPERATOR>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strOperator));
                        sbData.Append("</OPERATOR>");
                        sbData.Append("<ASSISTANT1>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAssistant1));
                        sbData.Append("</ASSISTANT1>");
                        sbData.Append("<ASSISTANT2>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAssistant2));
                        sbData.Append("</ASSISTANT2>");
                        sbData.Append("<AANAESTHESIAMODEID>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAanaesthesiaModeID));
                        sbData.Append("</AANAESTHESIAMODEID>");
                        sbData.Append("<CUTLEVEL>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strCutLevel));
                        sbData.Append("</CUTLEVEL>");
                        sbData.Append("<ANAESTHETIST>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAnaesthetist));
                        sbData.Append("</ANAESTHETIST>");
                        // The anaesthesia mode name goes under OPERATIONAANAESTHESIAMODENAME while
                        // its ID went under AANAESTHESIAMODEID. CUTLEVELID likewise comes at the
                        // end of the row, not next to CUTLEVEL.
                        sbData.Append("<OPERATIONAANAESTHESIAMODENAME>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strAanaesthesiaModeName));
                        sbData.Append("</OPERATIONAANAESTHESIAMODENAME>");
                        sbData.Append("<CUTLEVELID>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objOperationArr[i].m_strCutLevelID));
                        sbData.Append("</CUTLEVELID>");
                    }
                }
                sbData.Append("</TABLE>");
                // This table's NAME starts with IHMAINRECORD, not the INHJALRIRIAMAINRECORD prefix
                // of the other tables. The exact string is what appears in the output.
                sbData.Append("<TABLE NAME='IHMAINRECORD_CHEMOTHERAPY'>");
                sbData.Append("<CREATEDATE>");
                sbData.Append(p_objContent.m_objMain.m_strOpenDate);
                sbData.Append("</CREATEDATE>");
                sbData.Append("<CREATEUSERID>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID));
                sbData.Append("</CREATEUSERID>");
                if (p_objContent.m_objChemotherapyArr != null && p_objContent.m_objChemotherapyArr.Length != 0)
                {
                    // Each chemotherapy entry adds ten elements starting with SEQID, in array
                    // order and without a row wrapper, the same layout as the operation rows.
                    for (int i = 0; i < p_objContent.m_objChemotherapyArr.Length; i++)
                    {
                        sbData.Append("<SEQID>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strSeqID));
                        sbData.Append("</SEQID>");
                        sbData.Append("<CHEMOTHERAPYDATE>");
                        // CHEMOTHERAPYDATE gets the same two steps as OPERATIONDATE:
                        // m_strDateTimeToString first, then m_strReplaceMark on its result.
                        sbData.Append(clsXmlConverter.m_strReplaceMark(this.m_strDateTimeToString(p_objContent.m_objChemotherapyArr[i].m_strChemotherapyDate)));
                        sbData.Append("</CHEMOTHERAPYDATE>");
                        sbData.Append("<MEDICINENAME>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strMedicineName));
                        sbData.Append("</MEDICINENAME>");
                        sbData.Append("<PERIOD>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strPeriod));
                        sbData.Append("</PERIOD>");
                        // The six FIELD_ elements are written one after another for every entry,
                        // each as its own tag, whatever values they hold.
                        sbData.Append("<FIELD_CR>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_CR));
                        sbData.Append("</FIELD_CR>");
                        sbData.Append("<FIELD_PR>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_PR));
                        sbData.Append("</FIELD_PR>");
                        sbData.Append("<FIELD_MR>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_MR));
                        sbData.Append("</FIELD_MR>");
                        sbData.Append("<FIELD_S>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_S));
                        sbData.Append("</FIELD_S>");
                        sbData.Append("<FIELD_P>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_P));
                        sbData.Append("</FIELD_P>");
                        sbData.Append("<FIELD_NA>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objChemotherapyArr[i].m_strField_NA));
                        sbData.Append("</FIELD_NA>");
                    }
                }
                sbData.Append("</TABLE>");
                // The baby table follows the same pattern: the header pair comes first, so the
                // table is present even when there are no babies.
                sbData.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_BABY'>");
                sbData.Append("<CREATEDATE>");
                sbData.Append(p_objContent.m_objMain.m_strOpenDate);
                sbData.Append("</CREATEDATE>");
                sbData.Append("<CREATEUSERID>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID));
                sbData.Append("</CREATEUSERID>");
                if (p_objContent.m_objBabyArr != null && p_objContent.m_objBabyArr.Length != 0)
                {
                    // Each baby entry adds eighteen elements starting with SEQID. As in the other
                    // row tables, rows sit side by side with no wrapper and keep array order.
                    for (int i = 0; i < p_objContent.m_objBabyArr.Length; i++)
                    {
                        sbData.Append("<SEQID>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSeqID));
                        sbData.Append("</SEQID>");
                        sbData.Append("<MALE>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strMale));
                        sbData.Append("</MALE>");
                        sbData.Append("<FEMALE>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strFemale));
                        sbData.Append("</FEMALE>");
                        sbData.Append("<LIVEBORN>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strLiveBorn));
                        sbData.Append("</LIVEBORN>");
                        sbData.Append("<DIEBORN>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strDieBorn));
                        sbData.Append("</DIEBORN>");
                        sbData.Append("<DIENOTBORN>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strDieNotBorn));
                        sbData.Append("</DIENOTBORN>");
                        sbData.Append("<WEIGHT>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strWeight));
                        sbData.Append("</WEIGHT>");
                        sbData.Append("<DIE>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strDie));
                        sbData.Append("</DIE>");
                        sbData.Append("<CHANGEDEPARTMENT>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strChangeDepartment));
                        sbData.Append("</CHANGEDEPARTMENT>");
                        sbData.Append("<OUTHJALRIRIA>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strOutHjalriria));
                        sbData.Append("</OUTHJALRIRIA>");
                        sbData.Append("<NATURALCONDICTION>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strNaturalCondiction));
                        sbData.Append("</NATURALCONDICTION>");
                        sbData.Append("<SUFFOCATE1>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSuffocate1));
                        sbData.Append("</SUFFOCATE1>");
                        sbData.Append("<SUFFOCATE2>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSuffocate2));
                        sbData.Append("</SUFFOCATE2>");
                        sbData.Append("<INFECTIONTIMES>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strInfectionTimes));
                        sbData.Append("</INFECTIONTIMES>");
                        sbData.Append("<INFECTIONNAME>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strInfectionName));
                        sbData.Append("</INFECTIONNAME>");
                        sbData.Append("<ICD10>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strICD10));
                        sbData.Append("</ICD10>");
                        // Here SALVETIMES holds each baby's own value, under the same tag name
                        // used in the content table.
                        sbData.Append("<SALVETIMES>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSalveTimes));
                        sbData.Append("</SALVETIMES>");
                        sbData.Append("<SALVESUCCESSTIMES>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objBabyArr[i].m_strSalveSuccessTimes));
                        sbData.Append("</SALVESUCCESSTIMES>");
                    }
                }
                sbData.Append("</TABLE>");
                // The diagnosis table is the only one whose rows are reordered before they are
                // written.
                sbData.Append("<TABLE NAME='INHJALRIRIAMAINRECORD_DIAGNOSIS'>");
                sbData.Append("<CREATEDATE>");
                sbData.Append(p_objContent.m_objMain.m_strOpenDate);
                sbData.Append("</CREATEDATE>");
                sbData.Append("<CREATEUSERID>");
                sbData.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_objMain.m_strCreateUserID));
                sbData.Append("</CREATEUSERID>");
                if (p_objContent.m_objDiagnosisArr != null && p_objContent.m_objDiagnosisArr.Length != 0)
                {
                    // ArrayList.Sort takes a non-generic IComparer, so myEmployeeCompare_SY has to
                    // implement that interface. Elements come back as object and are cast to
                    // clsInHjalririaMainRecord_Diagnosis when they are written.
                    myEmployeeCompare_SY employeecompare = new myEmployeeCompare_SY();
                    // The entries are sorted inside this ArrayList, so sorting reorders only the
                    // list and never p_objContent.m_objDiagnosisArr. The array keeps its original
                    // order, although its SEQID values are still padded.
                    ArrayList arlMyEmployee = new ArrayList();

                    //把SEQID是一位或两位的数字变为  三位形数字
                    for (int i = 0; i < p_objContent.m_objDiagnosisArr.Length; ++i)
                    {
                        // A null SEQID is left as it is. Because the inner if has no braces, the
                        // else-if belongs to the length-1 test: a SEQID of 7 becomes 007, one of
                        // 42 becomes 042, and any length other than 1 or 2 is left unchanged. The
                        // assignment writes into the caller's array element, so the padded value
                        // remains in p_objContent after the call.
                        if (p_objContent.m_objDiagnosisArr[i].m_strSEQID != null)
                            if (p_objContent.m_objDiagnosisArr[i].m_strSEQID.Length != 3)
                                if (p_objContent.m_objDiagnosisArr[i].m_strSEQID.Length == 1)
                                    p_objContent.m_objDiagnosisArr[i].m_strSEQID = "00" + p_objContent.m_objDiagnosisArr[i].m_strSEQID;
                                else if (p_objContent.m_objDiagnosisArr[i].m_strSEQID.Length == 2)
                                    p_objContent.m_objDiagnosisArr[i].m_strSEQID = "0" + p_objContent.m_objDiagnosisArr[i].m_strSEQID;

                        // Every entry is added, including those with a null SEQID, so all of them
                        // go through the comparer and into the output.
                        arlMyEmployee.Add(p_objContent.m_objDiagnosisArr[i]);
                    }
                    // The sort runs after the padding loop, so the comparer sees the padded SEQID
                    // values. ArrayList.Sort is not stable, so entries the comparer ranks equal
                    // may come out in any relative order.
                    arlMyEmployee.Sort(employeecompare);
                    // Rows are written in sorted order, five elements per entry starting with
                    // SEQID, with no row wrapper, as in the other tables.
                    for (int i = 0; i < arlMyEmployee.Count; i++)
                    {
                        sbData.Append("<SEQID>");
                        // The SEQID written out is the padded value, so the output shows 007 where
                        // the caller supplied 7.
                        sbData.Append(clsXmlConverter.m_strReplaceMark(((clsInHjalririaMainRecord_Diagnosis)arlMyEmployee[i]).m_strSEQID));
                        sbData.Append("</SEQID>");
                        sbData.Append("<DIAGNOSISTYPE>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(((clsInHjalririaMainRecord_Diagnosis)arlMyEmployee[i]).m_strDIAGNOSISTYPE));
                        sbData.Append("</DIAGNOSISTYPE>");
                        sbData.Append("<ICD10>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(((clsInHjalririaMainRecord_Diagnosis)arlMyEmployee[i]).m_strICD10));
                        sbData.Append("</ICD10>");
                        sbData.Append("<RESULT>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(((clsInHjalririaMainRecord_Diagnosis)arlMyEmployee[i]).m_strRESULT));
                        sbData.Append("</RESULT>");
                        sbData.Append("<DIAGNOSIS>");
                        sbData.Append(clsXmlConverter.m_strReplaceMark(((clsInHjalririaMainRecord_Diagnosis)arlMyEmployee[i]).m_strDIAGNOSIS));
                        sbData.Append("</DIAGNOSIS>");
                    }
                }
                // The last table is closed, then the EMR root. Both closing tags are written even
                // when the diagnosis array is null or empty.
                sbData.Append("</TABLE>");
                sbData.Append("</EMR>");
            }
            // Returns the built text, or an empty string when p_objContent was null.
            return sbData.ToString();
        }
    }
}
