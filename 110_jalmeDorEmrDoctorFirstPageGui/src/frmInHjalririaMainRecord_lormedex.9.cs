/*
 * Collects the values of an inpatient first-page record form into two value objects for saving.
 * m_objGetMain fills a header object with the XML text of the form's rich boxes and a few trimmed
 * ICD code strings. m_objGetContent fills a content object with the plain text of the same boxes,
 * staff IDs taken from control Tags, combo indexes, radio and check choices encoded as short
 * strings, and parsed newborn weights. Both read the shared fields m_bolIfHasSave and
 * m_objCollection to pick the open date, and the logged-in employee from clsGlobalValueTool for
 * the user ID. Either method gives back null instead of an object once any step throws, so a
 * caller has to test for null before using the result.
 */
using System;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_lormedex : frmHRPBaseForm, PublicFunction
    {

        #region SaveData

        /// <summary>
        /// Builds the header object from the form: XML text of the diagnosis, quality, cost and
        /// care-level boxes, plus a few plain ICD code strings. The first parameter becomes the
        /// register ID and the second the inpatient ID. On any exception a message box with the
        /// stack trace is shown and null is returned.
        /// </summary>
        private clsInHjalririaMainRecord_Main m_objGetMain(string p_strInPatientID, string m_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            // Created before the try so the final return can reach it. The catch never returns
            // this object.
            clsInHjalririaMainRecord_Main objMainRet = new clsInHjalririaMainRecord_Main();
            try
            {
                //RowID保存
                objMainRet.m_strRegisterID = p_strInPatientID;
                // Inside this method the name refers to the parameter, because a parameter hides a
                // class member of the same name. The fourth parameter's value is used only as the
                // open date for a record not yet saved.
                objMainRet.m_strInPatientID = m_strInPatientID;
                objMainRet.m_strInPatientDate = p_strInPatientDate;
                // A record that was saved before keeps the open date already held in
                // m_objCollection.m_objMain. This path needs m_objCollection and its m_objMain to
                // be non-null. Otherwise the dereference throws, the catch runs, and the method
                // returns null.
                if (m_bolIfHasSave)
                {
                    objMainRet.m_strOpenDate = m_objCollection.m_objMain.m_strOpenDate;
                }
                else
                {
                    // A record not yet saved takes the current date-time string passed in by the
                    // caller as its open date.
                    objMainRet.m_strOpenDate = p_strCurrentDateTime;
                }
                // The create user is always the currently logged-in employee number, on the first
                // save and on any later save.
                objMainRet.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                // Status is always written as "1" and both deactivation fields as empty strings,
                // whatever the stored record held before.
                objMainRet.m_strDeActivedDate = "";
                objMainRet.m_strDeActivedOperatorID = "";
                objMainRet.m_strStatus = "1";
                // Each rich box contributes its XML text here, while m_objGetContent stores the
                // plain Text of the same box. Both representations therefore travel together in
                // the two objects.
                objMainRet.m_strDiagnosisXML = this.txtDiagnosis.m_strGetXmlText();
                objMainRet.m_strDiagnosiszhongXML = this.txtDiagnosisZhongYi.m_strGetXmlText();
                objMainRet.m_strMainDiagnosisXML = this.txtMainDiagnosis.m_strGetXmlText();
                objMainRet.m_strMainDiagnosisZhongXML = this.txtMainDiagnosiszhongyi.m_strGetXmlText();
                objMainRet.m_strZhuZhengXML = this.txtzhuzheng.m_strGetXmlText();
                objMainRet.m_strSUBSIDIARYDIAGNOSISXML = this.m_txtSubsidiaryDiagnosis.m_strGetXmlText();
                // The three ICD boxes are saved as XML here and again as plain code strings near
                // the end of this method.
                objMainRet.m_strICD_10OfMainXML = this.txtICD_10OfMain.m_strGetXmlText();
                objMainRet.m_strICD_10OfZHUBINGXML = this.txtICD_10OfMainzhongyi.m_strGetXmlText();
                objMainRet.m_strICD_10OfZHUZHENGXML = this.txtzhuzhengICD.m_strGetXmlText();
                objMainRet.m_strPathologyDiagnosisXML = this.txtPathologyDiagnosis.m_strGetXmlText();
                objMainRet.m_strScacheSourceXML = this.txtScacheSource.m_strGetXmlText();
                objMainRet.m_strSensitiveXML = this.txtSensitive.m_strGetXmlText();
                objMainRet.m_strAccordWithOutHjalririaXML = this.txtAccordWithOutHjalriria.m_strGetXmlText();
                objMainRet.m_strAccordInWithOutXML = this.txtAccordInWithOut.m_strGetXmlText();
                objMainRet.m_strAccordBeforeOperationWithAfterXML = this.txtAccordBeforeOperationWithAfter.m_strGetXmlText();
                objMainRet.m_strAccordClinicWithPathologyXML = this.txtAccordClinicWithPathology.m_strGetXmlText();
                objMainRet.m_strAccordRadiateWithPathologyXML = this.txtAccordRadiateWithPathology.m_strGetXmlText();
                objMainRet.m_strSalveTimesXML = this.txtSalveTimes.m_strGetXmlText();
                objMainRet.m_strSalveSuccessXML = this.txtSalveSuccess.m_strGetXmlText();
                objMainRet.m_strTotalAmtXML = this.txtTotalAmt.m_strGetXmlText();
                objMainRet.m_strSelfamtXML = this.txtSelfPay.m_strGetXmlText();
                objMainRet.m_strNormalServamtXML = this.txtNormalServPay.m_strGetXmlText();
                //新增的项目
                objMainRet.m_strZYBZLamtXML = txtZYBZLAmt.m_strGetXmlText();
                objMainRet.m_strZYBZLZHZamtXML = this.txtZYBZLZHZamt.m_strGetXmlText();

                objMainRet.m_strNurseAmtXML = txtNurseAmt.m_strGetXmlText();
                objMainRet.m_strOtherAmt1XML = txtOtherAmt1.m_strGetXmlText();
                objMainRet.m_strbinglizdamtXML = txtPathologicalDiagPay.m_strGetXmlText();
                objMainRet.m_strlabzdamtXML = txtLabDiagPay.m_strGetXmlText();
                objMainRet.m_strimagezdamtXML = txtImageDiagPay.m_strGetXmlText();
                objMainRet.m_strzdprojectamtXML = txtLinchuangzhenduan.m_strGetXmlText();
                objMainRet.m_strnonoprationamtXML = txtNonSurgTreatPay.m_strGetXmlText();
                objMainRet.m_strwulizhiliaoamtXML = txtPhysicalTherapyPay.m_strGetXmlText();
                objMainRet.m_strOperationtreatamtXML = txtSurgeonTreatPay.m_strGetXmlText();
                objMainRet.m_strAnaethesiaAmtXML = txtAnesthesia.m_strGetXmlText();
                objMainRet.m_strOperationAmtXML = txtSurgeonPay.m_strGetXmlText();
                objMainRet.m_strkangfuamtXML = txtRecoveredPay.m_strGetXmlText();
                objMainRet.m_strZYZDamtXML = this.txtZYZD.m_strGetXmlText();
                objMainRet.m_strZYWZamtXML = this.txtZYWZ.m_strGetXmlText();
                objMainRet.m_strZYGSamtXML = this.txtZYGS.m_strGetXmlText();
                objMainRet.m_strZCYJFamtXML = this.txtZYZC.m_strGetXmlText();
                objMainRet.m_strZYTNamtXML = this.txtZYTN.m_strGetXmlText();
                objMainRet.m_strZYGCamtXML = this.txtZYGC.m_strGetXmlText();
                objMainRet.m_strZYTSamtXML = this.txtZYTSZL.m_strGetXmlText();
                objMainRet.m_strZYTSTPamtXML = this.txtZYTSTP.m_strGetXmlText();
                objMainRet.m_strBZSSamtXML = this.txtBZSS.m_strGetXmlText();
                objMainRet.m_strWMAmtXML = this.txtMedicinePay.m_strGetXmlText();
                objMainRet.m_strkangjunyaoamtXML = txtAntimicrobialDrugPay.m_strGetXmlText();
                objMainRet.m_strCMFinishedAmtXML = txtProprietaryChiMediPay.m_strGetXmlText();
                objMainRet.m_strZYZJamtXML = this.txtZYZJ.m_strGetXmlText();
                objMainRet.m_strCMSemiFinishedAmtXML = txtZhongcaoyaoAmt.m_strGetXmlText();
                objMainRet.m_strBloodAmtXML = this.txtBloodPay.m_strGetXmlText();
                objMainRet.m_strbaidanbaiamtXML = txtAlbuminsProductPay.m_strGetXmlText();
                objMainRet.m_strqiudanbaiamtXML = this.txtGlobulinPay.m_strGetXmlText();
                objMainRet.m_strningxueyinziamtXML = this.txtClottingPay.m_strGetXmlText();
                objMainRet.m_strsellamtXML = txtCytokinesPay.m_strGetXmlText();
                objMainRet.m_strOneCheckamtXML = this.txtCheckDisposableMaterialPay.m_strGetXmlText();
                objMainRet.m_strOneTreatamtXML = this.txtCheatDisposableMaterialPay.m_strGetXmlText();
                objMainRet.m_strOneOperationamtXML = txtSurgeonDisposableMaterialPay.m_strGetXmlText();
                objMainRet.m_strOtherAmt2XML = txtOtherAmt2.m_strGetXmlText();

                // Consultation counts and care-level boxes are stored as XML here and as plain
                // text in m_objGetContent.
                objMainRet.m_strConsultationXML = txtConsultation.m_strGetXmlText();
                objMainRet.m_strLongDistanctConsultationXML = txtLongDistanctConsultation.m_strGetXmlText();
                objMainRet.m_strTOPLevelXML = txtTOPLevel.m_strGetXmlText();
                objMainRet.m_strNurseLevelIXML = txtNurseLevelI.m_strGetXmlText();
                objMainRet.m_strNurseLevelIIXML = txtNurseLevelII.m_strGetXmlText();
                objMainRet.m_strNurseLevelIIIXML = txtNurseLevelIII.m_strGetXmlText();
                objMainRet.m_strICUXML = txtICU.m_strGetXmlText();
                objMainRet.m_strSpecialNurseXML = txtSpecialNurse.m_strGetXmlText();
                objMainRet.m_strInsuranceNumXML = txtInsuranceNum.m_strGetXmlText();
                // The payment mode XML is always empty. The content object instead stores the mode
                // of payment combo's visible text.
                objMainRet.m_strModeOfPaymentXML = string.Empty;
                // Only the XML of txtPatientHistoryNO is kept here. The content object takes its
                // history number from the session instead, not from this box.
                objMainRet.m_strPatientHistoryNOXML = txtPatientHistoryNO.m_strGetXmlText();

                // Calling ToString on a string returns that string, so only Trim changes the
                // value. For example, " A01.0 " becomes "A01.0".
                objMainRet.m_strMZICD10 = this.txtDiagnosisICD10.Text.ToString().Trim();
                objMainRet.m_strMZZYICD10 = this.txtDiagnosisICD10ZY.Text.ToString().Trim();
                // Unlike its neighbours, this one takes Text without trimming, so any leading or
                // trailing spaces are kept. The content side stores the same box untrimmed as
                // well.
                objMainRet.m_strMAINICD10 = this.txtICD_10OfMain.Text;
                objMainRet.m_strMAINICD10Zhong = this.txtICD_10OfMainzhongyi.Text.ToString().Trim();
                objMainRet.m_strZhuZhengICDS = this.txtzhuzhengICD.Text.ToString().Trim();
                // The health ID goes in as XML here. The content object stores it as trimmed plain
                // text.
                objMainRet.m_strHealthNumXML = this.txtHealthID.m_strGetXmlText();               
            }
            catch (Exception objEx)
            {                
                // The message is shown and null is returned, so a partly filled object is never
                // handed on.
                clsEmrPublicMethod.ShowInformationMessageBox(objEx.Message + "\r\n" + objEx.StackTrace);
                return null;
            }
            // Reached only when every assignment above succeeded.
            return objMainRet;
        }

        /// <summary>
        /// Builds the content object: plain text of the same boxes, plus staff IDs, radio and check
        /// choices, combo indexes, newborn weights, admission and discharge details, tumour staging
        /// and chemotherapy flags. Like m_objGetMain, it shows any exception in a message box and
        /// returns null.
        /// </summary>
        private clsInHjalririaMainRecord_Content m_objGetContent(string p_strRegisterID, string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            // Declared outside the try for the same reason as in m_objGetMain. The catch returns
            // null instead of this object.
            clsInHjalririaMainRecord_Content objContent = new clsInHjalririaMainRecord_Content();
            try
            {
                //RowID保存
                objContent.m_strRegisterID = p_strRegisterID;
                objContent.m_strInPatientID = p_strInPatientID;
                objContent.m_strInPatientDate = p_strInPatientDate;
                // Uses the same open-date rule as m_objGetMain, read from the same
                // m_objCollection.m_objMain. As a result, the header and the content built in one
                // save carry the same open date.
                if (m_bolIfHasSave)
                {
                    objContent.m_strOpenDate = m_objCollection.m_objMain.m_strOpenDate;
                }
                else
                {
                    objContent.m_strOpenDate = p_strCurrentDateTime;
                }
                // The last-modify date and user are always the current time and the current
                // employee. This object has no create-user field set here.
                objContent.m_strLastModifyDate = p_strCurrentDateTime;
                objContent.m_strLastModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                objContent.m_strDeActivedDate = "";
                objContent.m_strDeActivedOperatorID = "";
                objContent.m_strStatus = "1";
                objContent.m_strDiagnosis = this.txtDiagnosis.Text;
                // Each staff box keeps the chosen employee as a clsEmrEmployeeBase_VO in its Tag.
                // A null Tag saves "", and otherwise the employee's ID is saved. A Tag holding any
                // other type makes the cast throw, and the method returns null.
                if (this.txtDoctor.Tag == null)
                {
                    objContent.m_strDoctor = "";
                }
                else
                {
                    objContent.m_strDoctor = ((clsEmrEmployeeBase_VO)this.txtDoctor.Tag).m_strEMPID_CHR;
                }
                objContent.m_strMainDiagnosis = this.txtMainDiagnosis.Text.ToString().Trim();
                objContent.m_strMainDiagnosisZhong = this.txtMainDiagnosiszhongyi.Text.ToString().Trim();
                objContent.m_strZhuZheng = this.txtzhuzheng.Text.ToString().Trim();
                // A combo choice is saved as its zero-based index in string form, with "-1" when
                // nothing is chosen. For example, the third item gives "2". Reordering the combo's
                // items changes the meaning of values already stored.
                if (m_cboMainInStateseq.SelectedIndex >= 0)
                {
                    objContent.m_strMainInStateSeq = this.m_cboMainInStateseq.SelectedIndex.ToString();
                }
                else
                {
                    objContent.m_strMainInStateSeq = "-1";
                }
                // Same index rule for the next combo: "-1" when no item is chosen.
                if (m_cboMainSeqZYIn.SelectedIndex >= 0)
                {
                    objContent.m_strMainZHUSeqIn = this.m_cboMainSeqZYIn.SelectedIndex.ToString();
                }
                else
                {
                    objContent.m_strMainZHUSeqIn = "-1";
                }
                // Same index rule again, with "-1" for no choice.
                if (m_cboMainSeqZYZZIn.SelectedIndex >= 0)
                {
                    objContent.m_strMainZHongSeqIn = this.m_cboMainSeqZYZZIn.SelectedIndex.ToString();
                }
                else
                {
                    objContent.m_strMainZHongSeqIn = "-1";
                }
                // Same index rule, stored under the main-condition field.
                if (m_cboZYZBOutSeq.SelectedIndex >= 0)
                {
                    objContent.m_strMainConditionSeqZhong = this.m_cboZYZBOutSeq.SelectedIndex.ToString();
                }
                else
                {
                    objContent.m_strMainConditionSeqZhong = "-1";
                }
                // Same index rule, stored under the ZhuZheng sequence field.
                if (m_cboZYZZOutSeq.SelectedIndex >= 0)
                {
                    objContent.m_strZhuZhengSeq = this.m_cboZYZZOutSeq.SelectedIndex.ToString();
                }
                else
                {
                    objContent.m_strZhuZhengSeq = "-1";
                }

                // Same index rule, for the main condition sequence.
                if (m_cboMainSeq.SelectedIndex >= 0)
                {
                    objContent.m_strMainConditionSeq = this.m_cboMainSeq.SelectedIndex.ToString();
                }
                else
                {
                    objContent.m_strMainConditionSeq = "-1";
                }
               
                // Taken untrimmed, the same as the header's m_strMAINICD10, while the two ICD
                // boxes after it are trimmed.
                objContent.m_strICD_10OfMain = this.txtICD_10OfMain.Text;
                objContent.m_strICD_10OfMainZhong = this.txtICD_10OfMainzhongyi.Text.ToString().Trim();
                objContent.m_strZhuZhengICD = this.txtzhuzhengICD.Text.ToString().Trim();
                
                // These diagnosis, source and agreement boxes are copied as raw Text with no
                // trimming or checks.
                objContent.m_strSUBSIDIARYDIAGNOSIS = this.m_txtSubsidiaryDiagnosis.Text;
                objContent.m_strICDOFSUBSIDIARYDIAGNOSIS = this.m_txtICDofSubsidiaryDiagnosis.Text;
                objContent.m_strPathologyDiagnosis = this.txtPathologyDiagnosis.Text;
                objContent.m_strScacheSource = this.txtScacheSource.Text;
                objContent.m_strSensitive = this.txtSensitive.Text;
                objContent.m_strAccordWithOutHjalriria = this.txtAccordWithOutHjalriria.Text;
                objContent.m_strAccordInWithOut = this.txtAccordInWithOut.Text;
                objContent.m_strAccordBeforeOperationWithAfter = this.txtAccordBeforeOperationWithAfter.Text;
                objContent.m_strAccordClinicWithPathology = this.txtAccordClinicWithPathology.Text;
                objContent.m_strAccordRadiateWithPathology = this.txtAccordRadiateWithPathology.Text;
                objContent.m_strSalveTimes = this.txtSalveTimes.Text;
                objContent.m_strSalveSuccess = this.txtSalveSuccess.Text;
                // Joins three combos' visible texts with ">>". For example, "P", "C" and "T" give
                // "P>>C>>T". If all three are empty, the result is ">>>>", not an empty string.
                objContent.m_strBirthPlace = this.m_cboProvince.Text + ">>" + this.m_cboCity.Text + ">>" + this.m_cboCounty.Text;

                // Panel Tags carry these choices instead of text boxes. ToString on a null Tag
                // throws NullReferenceException, which ends the method with null.
                objContent.m_strAccordWithOutHjalririaZhong = this.panel10.Tag.ToString();
                // This replaces the text box value assigned to m_strAccordWithOutHjalriria above,
                // so the value saved is panel12's Tag, not txtAccordWithOutHjalriria's text.
                objContent.m_strAccordWithOutHjalriria = this.panel12.Tag.ToString();
                // This likewise replaces the txtAccordClinicWithPathology text assigned a few
                // lines earlier with panel14's Tag.
                objContent.m_strAccordClinicWithPathology = this.panel14.Tag.ToString();


                // The remaining staff boxes follow the same Tag rule: "" for null, otherwise the
                // employee ID.
                if (this.txtDirectorDt.Tag == null)
                {
                    objContent.m_strDirectorDt = "";
                }
                else
                {
                    objContent.m_strDirectorDt = ((clsEmrEmployeeBase_VO)this.txtDirectorDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtRespNurse.Tag == null)
                {
                    objContent.m_strRespNurse = "";
                }
                else
                {
                    objContent.m_strRespNurse = ((clsEmrEmployeeBase_VO)this.txtRespNurse.Tag).m_strEMPID_CHR;
                }
                if (this.txtSubDirectorDt.Tag == null)
                {
                    objContent.m_strSubDirectorDt = "";
                }
                else
                {
                    objContent.m_strSubDirectorDt = ((clsEmrEmployeeBase_VO)this.txtSubDirectorDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtDt.Tag == null)
                {
                    objContent.m_strDt = "";
                }
                else
                {
                    objContent.m_strDt = ((clsEmrEmployeeBase_VO)this.txtDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtInHjalririaDt.Tag == null)
                {
                    objContent.m_strInHjalririaDt = "";
                }
                else
                {
                    objContent.m_strInHjalririaDt = ((clsEmrEmployeeBase_VO)this.txtInHjalririaDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtAttendInForAdvancesStudyDt.Tag == null)
                {
                    objContent.m_strAttendInForAdvancesStudyDt = "";
                }
                else
                {
                    objContent.m_strAttendInForAdvancesStudyDt = ((clsEmrEmployeeBase_VO)this.txtAttendInForAdvancesStudyDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtIntern.Tag == null)
                {
                    objContent.m_strIntern = "";
                }
                else
                {
                    objContent.m_strIntern = ((clsEmrEmployeeBase_VO)this.txtIntern.Tag).m_strEMPID_CHR;
                }
                if (this.txtCoder.Tag == null)
                {
                    objContent.m_strCoder = "";
                }
                else
                {
                    objContent.m_strCoder = ((clsEmrEmployeeBase_VO)this.txtCoder.Tag).m_strEMPID_CHR;
                }
                // The quality group box's Tag is saved through ToString rather than cast to an
                // employee, with "" when it is null.
                if (this.gpbQuality.Tag == null)
                {
                    objContent.m_strQuality = "";
                }
                else
                {
                    objContent.m_strQuality = this.gpbQuality.Tag.ToString();
                }
                if (this.txtQCDt.Tag == null)
                {
                    objContent.m_strQCDt = "";
                }
                else
                {
                    objContent.m_strQCDt = ((clsEmrEmployeeBase_VO)this.txtQCDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtQCNurse.Tag == null)
                {
                    objContent.m_strQCNurse = "";
                }
                else
                {
                    objContent.m_strQCNurse = ((clsEmrEmployeeBase_VO)this.txtQCNurse.Tag).m_strEMPID_CHR;
                }
                // TryParse only tests the picker's value; datQCTime itself is never stored. When
                // the value parses, the raw getter string is saved unchanged. When it does not,
                // DateTime.MinValue is formatted instead, giving "0001-01-01 00:00:00" where the
                // culture uses ":" as its time separator.
                DateTime datQCTime = DateTime.MinValue;
                if (DateTime.TryParse(this.dtpQCTime.m_objGetValue(), out datQCTime))
                {
                    objContent.m_strQCTime = this.dtpQCTime.m_objGetValue();
                }
                else
                {
                    objContent.m_strQCTime = DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // Only radioButton1 yields "0". Any other state, including no radio button
                // checked, yields "1".
                if (this.radioButton1.Checked)
                {
                    objContent.m_strOperation = "0";
                }
                else
                {
                    objContent.m_strOperation = "1";
                }

                // The ICD of the scache source is stored under the m_strZDSS10 field name as raw
                // text.
                objContent.m_strZDSS10 = this.m_txtICDofScacheSource.Text;
                // panel8's Tag must be non-null here, or the ToString call throws and the method
                // returns null.
                objContent.m_strFenvelioLiaoLeiBie = panel8.Tag.ToString();

                objContent.m_strDiagnosiszhong = this.txtDiagnosisZhongYi.Text;

                // Five more panel Tags are stored as strings. Any one of them being null ends the
                // whole build with null.
                objContent.m_strSSLC = this.panel44.Tag.ToString();
                objContent.m_strZYZJ = this.panel45.Tag.ToString();
                objContent.m_strZYSB = this.panel46.Tag.ToString();
                objContent.m_strZYJS = this.panel47.Tag.ToString();
                objContent.m_strBZSH = this.panel48.Tag.ToString();


                // Amounts are copied as raw text with no numeric check, so totals are not
                // recomputed or compared here.
                objContent.m_strTotalAmt = this.txtTotalAmt.Text;
                objContent.m_strSelfamt = this.txtSelfPay.Text;
                objContent.m_strNormalServamt = this.txtNormalServPay.Text;

                objContent.m_strZYBZLamt = this.txtZYBZLAmt.Text;
                objContent.m_strZYBZLZHZamt = this.txtZYBZLZHZamt.Text;
                // txtNormalOprationPay is saved only here. The header object gets no XML for this
                // box.
                objContent.m_strNormalOpratamt = this.txtNormalOprationPay.Text;

                objContent.m_strNurseAmt = this.txtNurseAmt.Text;
                objContent.m_strOtherAmt1 = txtOtherAmt1.Text;
                objContent.m_strbinglizdamt = txtPathologicalDiagPay.Text;
                objContent.m_strlabzdamt = txtLabDiagPay.Text;
                objContent.m_strimagezdamt = txtImageDiagPay.Text;
                objContent.m_strzdprojectamt = txtLinchuangzhenduan.Text;
                objContent.m_strnonoprationamt = txtNonSurgTreatPay.Text;
                objContent.m_strwulizhiliaoamt = txtPhysicalTherapyPay.Text;
                objContent.m_strOperationtreatamt = txtSurgeonTreatPay.Text;
                objContent.m_strAnaethesiaAmt = txtAnesthesia.Text;
                objContent.m_strOperationAmt = txtSurgeonPay.Text;
                objContent.m_strkangfuamt = txtRecoveredPay.Text;
                objContent.m_strZYZDamt = this.txtZYZD.Text;
                // txtZYZLamt also appears only in the content object; m_objGetMain has no XML line
                // for it.
                objContent.m_strzhongyiamt = this.txtZYZLamt.Text;
                objContent.m_strZYWZamt = this.txtZYWZ.Text;
                objContent.m_strZYGSamt = this.txtZYGS.Text;
                objContent.m_strZCYJFamt = this.txtZYZC.Text;
                objContent.m_strZYTNamt = this.txtZYTN.Text;
                objContent.m_strZYGCamt = this.txtZYGC.Text;
                objContent.m_strZYTSamt = this.txtZYTSZL.Text;
                objContent.m_strZYTSTPamt = this.txtZYTSTP.Text;
                objContent.m_strBZSSamt = this.txtBZSS.Text;
                objContent.m_strWMAmt = this.txtMedicinePay.Text;
                objContent.m_strkangjunyaoamt = txtAntimicrobialDrugPay.Text;
                objContent.m_strCMFinishedAmt = txtProprietaryChiMediPay.Text;
                objContent.m_strZYZJamt = this.txtZYZJ.Text;
                objContent.m_strCMSemiFinishedAmt = txtZhongcaoyaoAmt.Text;
                objContent.m_strBloodAmt = this.txtBloodPay.Text;
                objContent.m_strbaidanbaiamt = txtAlbuminsProductPay.Text;
                objContent.m_strqiudanbaiamt = this.txtGlobulinPay.Text;
                objContent.m_strningxueyinziamt = this.txtClottingPay.Text;
                objContent.m_strsellamt = this.txtCytokinesPay.Text;
                objContent.m_strOneCheckamt = this.txtCheckDisposableMaterialPay.Text;
                objContent.m_strOneTreatamt = this.txtCheatDisposableMaterialPay.Text;
                objContent.m_strOneOperationamt = txtSurgeonDisposableMaterialPay.Text;
                objContent.m_strOtherAmt2 = txtOtherAmt2.Text;


                // "2" marks that neither autopsy radio button is checked. Otherwise the value
                // comes from the group box Tag, which then must be non-null.
                if (!this.rdbCorpseCheckYes.Checked && !this.rdbCorpseCheckNO.Checked)
                {
                    objContent.m_strCorpseCheck = "2";
                }
                else
                {
                    objContent.m_strCorpseCheck = this.gpbCorpseCheck.Tag.ToString();
                }
                // The single-disease type and Rh choices come from group box Tags, and each throws
                // on null like the panels above.
                objContent.m_strSingleDiseaseType = this.m_grbSingleDiseaseType.Tag.ToString();
                objContent.m_strBloodType = this.txtBloodType.Text;
                objContent.m_strBloodRh = this.gpbBloodRh.Tag.ToString();

                objContent.m_strConsultation = this.txtConsultation.Text;
                objContent.m_strLongDistanctConsultation = this.txtLongDistanctConsultation.Text;
                objContent.m_strTOPLevel = this.txtTOPLevel.Text;
                objContent.m_strNurseLevelI = this.txtNurseLevelI.Text;
                objContent.m_strNurseLevelII = this.txtNurseLevelII.Text;
                objContent.m_strNurseLevelIII = this.txtNurseLevelIII.Text;
                objContent.m_strICU = this.txtICU.Text;
                objContent.m_strSpecialNurse = this.txtSpecialNurse.Text;
                objContent.m_strInsuranceNum = this.txtInsuranceNum.Text;
                // Stores the combo's visible text, not its index as with the condition combos.
                objContent.m_strModeOfPayment = this.m_cboModeOfPayment.Text;
                // The history number is taken from the current patient session's HIS inpatient ID,
                // not from txtPatientHistoryNO.
                objContent.m_strPatientHistoryNO = base.m_ObjCurrentEmrPatientSession.m_strHISInpatientId;
                // The discharge date is read from a label's text with no date check.
                objContent.m_strOutPatientDate = this.m_lblOutHjalririaDate.Text;

                objContent.m_strHealthNum = this.txtHealthID.Text.ToString().Trim();
                // An empty weight saves "". A non-empty one is parsed with Convert.ToDecimal and
                // rewritten with two decimals, so "3.5" becomes "3.50" and "3.456" becomes "3.46".
                // Text that does not parse throws, and the method returns null.
                if (this.m_txtBabyBornWeight.Text.ToString().Trim() != "")
                {
                    decimal m_dcmBabyBWeight = Convert.ToDecimal(this.m_txtBabyBornWeight.Text.ToString().Trim());

                    objContent.m_strNewBornWeight = m_dcmBabyBWeight.ToString("f2");
                }
                else
                {
                    objContent.m_strNewBornWeight = "";
                }
                // The in-hospital weight uses the same rule as the birth weight: empty gives "",
                // and a number is formatted with two decimals.
                if (this.m_txtBabyInHosWeight.Text.ToString().Trim() != "")
                {
                    decimal m_dcmBabyIWeight = Convert.ToDecimal(this.m_txtBabyInHosWeight.Text.ToString().Trim());
                    objContent.m_strNewBornInHosWeight = m_dcmBabyIWeight.ToString("f2");
                }
                else
                {
                    objContent.m_strNewBornInHosWeight = "";
                }

                // This combo's index is written directly, without the ">= 0" guard used for the
                // condition combos above.
                objContent.m_strInHosWaySeq = this.m_cboInHosWay.SelectedIndex.ToString();
                objContent.m_strICDofPathologicalDiagn = this.m_txtICDofPathologicalDiagn.Text.ToString().Trim();
                objContent.m_strBingLiHao = this.m_txtPathologyDiagnosisID.Text.ToString().Trim();
                // The discharge-way index is also written directly, with no guard.
                objContent.m_strOutWaySeq = this.m_cboOutHosWay.SelectedIndex.ToString();
                objContent.m_strReceptHosName = this.txtReceptHosName.Text.ToString().Trim();

                // The readmission reason and the day, hour and minute boxes are trimmed but not
                // parsed, so non-numeric text is saved as typed.
                objContent.m_strReasonIn31 = this.txtInAgain.Text.ToString().Trim();
                objContent.m_strInhosDay = this.txtInDay.Text.ToString().Trim();
                objContent.m_strInhosHour = this.txtInHour.Text.ToString().Trim();
                objContent.m_strInhosMin = this.txtInMin.Text.ToString().Trim();
                objContent.m_strOuthosDay = this.txtOutDay.Text.ToString().Trim();
                objContent.m_strOuthosHour = this.txtOutHour.Text.ToString().Trim();
                objContent.m_strOuthosMin = this.txtOutMin.Text.ToString().Trim();

                objContent.m_strCPName = this.txtCpName.Text.ToString().Trim();
                objContent.m_strCPICD = this.txtCpICD10.Text.ToString().Trim();
                // The clinical-pathway status is the combo's index in string form, written without
                // a guard.
                objContent.m_strCPStatus = this.m_cbxCp.SelectedIndex.ToString();
                // Tumour type is "1" or "2" for the two radio buttons and "-1" when neither is
                // checked. The first checked one in this order wins.
                if (this.rdbbl.Checked)
                {
                    objContent.m_strTumor = "1";
                }
                else if (this.rdblc.Checked)
                {
                    objContent.m_strTumor = "2";
                }
                else
                {
                    objContent.m_strTumor = "-1";
                }

                // T stage maps rbdt0 to rbdt4 onto "0" to "4", so rbdt2 checked gives "2". "-1"
                // means no T button is checked.
                if (this.rbdt0.Checked)
                {
                    objContent.m_strT = "0";
                }
                else if (this.rbdt1.Checked)
                {
                    objContent.m_strT = "1";
                }
                else if (this.rbdt2.Checked)
                {
                    objContent.m_strT = "2";
                }
                else if (this.rbdt3.Checked)
                {
                    objContent.m_strT = "3";
                }
                else if (this.rbdt4.Checked)
                {
                    objContent.m_strT = "4";
                }
                else
                {
                    objContent.m_strT = "-1";
                }


                // N stage maps rbdN0 to rbdN3 onto "0" to "3", with "-1" when none is checked.
                if (this.rbdN0.Checked)
                {
                    objContent.m_strN = "0";
                }
                else if (this.rbdN1.Checked)
                {
                    objContent.m_strN = "1";
                }
                else if (this.rbdN2.Checked)
                {
                    objContent.m_strN = "2";
                }
                else if (this.rbdN3.Checked)
                {
                    objContent.m_strN = "3";
                }
                else
                {
                    objContent.m_strN = "-1";
                }

                // M stage allows only "0" or "1", with "-1" when neither is checked.
                if (this.rbdM0.Checked)
                {
                    objContent.m_strM = "0";
                }
                else if (this.rbdM1.Checked)
                {
                    objContent.m_strM = "1";
                }
                else
                {
                    objContent.m_strM = "-1";
                }

                // The stage count text is trimmed and stored with no numeric check.
                objContent.m_strInstallments = this.m_txtInstallments.Text.Trim().ToString();

                // The chemotherapy mode comes from the group box Tag and throws if that Tag is
                // null.
                objContent.m_strChemotherapyModeSeq = this.gpbChemotherapyMode.Tag.ToString();

                // Each chemotherapy site check box is stored separately as "1" when checked and
                // "0" otherwise, so several sites can be "1" at once.
                if (this.chkChemotherapyWholeBody.Checked)
                {
                    objContent.m_strChemotherapyWholeBody = "1";
                }
                else
                {
                    objContent.m_strChemotherapyWholeBody = "0";
                }
                if (this.chkChemotherapyIntubate.Checked)
                {
                    objContent.m_strChemotherapyIntubate = "1";
                }
                else
                {
                    objContent.m_strChemotherapyIntubate = "0";
                }
                if (this.chkChemotherapyThorax.Checked)
                {
                    objContent.m_strChemotherapyThorax = "1";
                }
                else
                {
                    objContent.m_strChemotherapyThorax = "0";
                }
                if (this.chkChemotherapyAbdomen.Checked)
                {
                    objContent.m_strChemotherapyAbdomen = "1";
                }
                else
                {
                    objContent.m_strChemotherapyAbdomen = "0";
                }
                if (this.chkChemotherapySpinal.Checked)
                {
                    objContent.m_strChemotherapySpinal = "1";
                }
                else
                {
                    objContent.m_strChemotherapySpinal = "0";
                }
                if (this.chkChemotherapyOther.Checked)
                {
                    objContent.m_strChemotherapyOther = "1";
                }
                else
                {
                    objContent.m_strChemotherapyOther = "0";
                }

                // There is no else branch here. If none of the four is checked,
                // m_strINHJALRIRIATYPE is not assigned by this method.
                if (this.m_rdbNormal.Checked)
                {
                    // The letters A to D follow the order of the checks, and the first checked
                    // radio button in that order decides the value.
                    objContent.m_strINHJALRIRIATYPE = "A";
                }
                else if (this.m_rdbJi.Checked)
                {
                    objContent.m_strINHJALRIRIATYPE = "B";
                }
                else if (this.m_rdbHard.Checked)
                {
                    objContent.m_strINHJALRIRIATYPE = "C";
                }
                else if (this.m_rdbDanger.Checked)
                {
                    objContent.m_strINHJALRIRIATYPE = "D";
                }
            }
            catch (Exception objEx)
            {               
                // Same handling as in m_objGetMain: the message is shown and null is returned.
                clsEmrPublicMethod.ShowInformationMessageBox(objEx.Message + "\r\n" + objEx.StackTrace);
                return null;
            }
            // Reached only when every step above succeeded, so the caller gets either a fully
            // filled object or null.
            return objContent;
        }
        #endregion

    }
}
