/*
 * Builds the value objects that a save of this patient-record form is made from, reading straight
 * from the form's controls and its two grid tables. m_objGetContent fills one main-content object
 * from text boxes, combo boxes, radio buttons and Tag values. m_objGetOtherDiagnosisArr and
 * m_objGetOperationArr turn each live row of m_dtbOtherDiagnosis and m_dtbOperationDetail into one
 * detail object. All three stamp the same audit fields: the signed-in employee from
 * clsGlobalValueTool as last modifier, the passed-in current time as last-modify date, and an open
 * date that comes from m_objCollection.m_objMain when m_bolIfHasSave is set. Each method reports
 * failure in its own way: a null result, an out flag, or a message box alone.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_cydavan : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// Maps every field of the main record from the form into a new
        /// clsInHjalririaMainRecord_Content. p_strCurrentDateTime is used both as the last-modify
        /// time and, for a record not yet saved, as the open date. Any exception, such as a null
        /// panel Tag or a non-numeric weight, makes the method return null instead of the object.
        /// </summary>
        private clsInHjalririaMainRecord_Content m_objGetContent(string p_strRegisterID,
           string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            clsInHjalririaMainRecord_Content objContent = new clsInHjalririaMainRecord_Content();

            try
            {
                // The patient identifiers come from the parameters, not from the controls, so the
                // caller decides which admission the content belongs to.
                objContent.m_strRegisterID = p_strRegisterID;
                objContent.m_strInPatientID = p_strInPatientID;
                objContent.m_strInPatientDate = p_strInPatientDate;

                //主键
                if (m_bolIfHasSave)
                {
                    // For a record that was already saved, the open date is taken from the loaded
                    // main object so that this part of the key stays the same across saves.
                    objContent.m_strOpenDate = m_objCollection.m_objMain.m_strOpenDate;
                }
                else
                {
                    // A new record takes the current time as its open date, which makes it equal
                    // to the last-modify date below.
                    objContent.m_strOpenDate = p_strCurrentDateTime;
                }

                objContent.m_strLastModifyDate = p_strCurrentDateTime;//Last modify date
                // The last modifier is the signed-in employee's number, read from the global
                // employee object at the moment of the call.
                objContent.m_strLastModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; //Last Modifier ID
                objContent.m_strDeActivedDate = "";
                objContent.m_strDeActivedOperatorID = ""; //DisActived User ID
                objContent.m_strStatus = "1";//"Active"

                //Other Information
                objContent.m_strDiagnosis = txtDiagnosis.Text;
                // Each staff text box holds the chosen employee's clsEmrEmployeeBase_VO in its
                // Tag. Only that employee's ID is stored, and an empty string is stored when
                // nobody has been picked.
                if (txtDoctor.Tag == null)
                {
                    objContent.m_strDoctor = "";
                }
                else
                {
                    objContent.m_strDoctor = ((clsEmrEmployeeBase_VO)txtDoctor.Tag).m_strEMPID_CHR;
                }

                // Diagnosis texts are trimmed before storing. Some other fields, such as
                // txtICD_10OfMain below, are stored untrimmed.
                objContent.m_strMainDiagnosis = txtMainDiagnosis.Text.ToString().Trim();
                objContent.m_strMainDiagnosisZhong = txtMainDiagnosiszhongyi.Text.ToString().Trim();

                objContent.m_strZhuZheng = txtzhuzheng.Text.ToString().Trim();
                 // Each sequence combo stores the zero-based index of the selected item as a
                 // string, and "-1" when nothing is selected. For example, choosing the third item
                 // stores "2".
                 if (this.m_cboMainInStateseq.SelectedIndex>=0)
                            {
                                objContent.m_strMainInStateSeq = this.m_cboMainInStateseq.SelectedIndex.ToString();
                            }
                            else
                            {
                                objContent.m_strMainInStateSeq = "-1";
                            }

                            if (this.m_cboMainSeqZYIn.SelectedIndex >= 0)
                            {
                                objContent.m_strMainZHUSeqIn = this.m_cboMainSeqZYIn.SelectedIndex.ToString();
                            }
                            else
                            {
                                objContent.m_strMainZHUSeqIn = "-1";
                            }

                            if (this.m_cboMainSeqZYZZIn.SelectedIndex >= 0)
                            {
                                objContent.m_strMainZHongSeqIn = this.m_cboMainSeqZYZZIn.SelectedIndex.ToString();
                            }
                            else
                            {
                                objContent.m_strMainZHongSeqIn = "-1";
                            }

                            if (this.m_cboZYZBOutSeq.SelectedIndex >= 0)
                            {
                                objContent.m_strMainConditionSeqZhong = this.m_cboZYZBOutSeq.SelectedIndex.ToString();
                            }
                            else
                            {
                                objContent.m_strMainConditionSeqZhong = "-1";
                            }

                            if (this.m_cboZYZZOutSeq.SelectedIndex >= 0)
                            {
                                objContent.m_strZhuZhengSeq = this.m_cboZYZZOutSeq.SelectedIndex.ToString();
                            }
                            else
                            {
                                objContent.m_strZhuZhengSeq = "-1";
                            }
                            // Same index-to-string rule for the main condition combo.
                            if (this.m_cboMainSeq.SelectedIndex>=0)
                            {
                                objContent.m_strMainConditionSeq = this.m_cboMainSeq.SelectedIndex.ToString();
                            }
                            else
                            {
                                objContent.m_strMainConditionSeq = "-1";
                            }

                // The main ICD-10 code is stored exactly as typed, without trimming.
                objContent.m_strICD_10OfMain = txtICD_10OfMain.Text;

                objContent.m_strICD_10OfMainZhong = txtICD_10OfMainzhongyi.Text.ToString().Trim();

                objContent.m_strZhuZhengICD = txtzhuzhengICD.Text.ToString().Trim();

                objContent.m_strSUBSIDIARYDIAGNOSIS = m_txtSubsidiaryDiagnosis.Text;
                objContent.m_strICDOFSUBSIDIARYDIAGNOSIS = m_txtICDofSubsidiaryDiagnosis.Text;
                objContent.m_strPathologyDiagnosis = txtPathologyDiagnosis.Text;
                objContent.m_strScacheSource = txtScacheSource.Text;
                objContent.m_strSensitive = txtSensitive.Text;
                objContent.m_strAccordWithOutHjalriria = txtAccordWithOutHjalriria.Text;
                objContent.m_strAccordInWithOut = txtAccordInWithOut.Text;
                objContent.m_strAccordBeforeOperationWithAfter = txtAccordBeforeOperationWithAfter.Text;
                objContent.m_strAccordClinicWithPathology = txtAccordClinicWithPathology.Text;
                objContent.m_strAccordRadiateWithPathology = txtAccordRadiateWithPathology.Text;
                objContent.m_strSalveTimes = txtSalveTimes.Text;
                objContent.m_strSalveSuccess = txtSalveSuccess.Text;
                // The birth place is the text of three combos joined by ">>". For example,
                // province "A", city "B" and an empty county give "A>>B>>".
                objContent.m_strBirthPlace = m_cboProvince.Text + ">>" + m_cboCity.Text + ">>" + m_cboCounty.Text;

                // The director, responsible nurse, sub-director, doctor, in-hospital doctor,
                // advanced-study doctor, intern, coder and QC staff below all follow the
                // Tag-to-employee-ID rule described for txtDoctor.
                if (txtDirectorDt.Tag == null)
                {
                    objContent.m_strDirectorDt = "";
                }
                else
                {
                    objContent.m_strDirectorDt = ((clsEmrEmployeeBase_VO)txtDirectorDt.Tag).m_strEMPID_CHR;
                }
                //txtRespNurse
                if (txtRespNurse.Tag == null)
                {
                    objContent.m_strRespNurse = "";
                }
                else
                {
                    objContent.m_strRespNurse = ((clsEmrEmployeeBase_VO)txtRespNurse.Tag).m_strEMPID_CHR;
                }
                //txtSubDirectorDt
                if (txtSubDirectorDt.Tag == null)
                {
                    objContent.m_strSubDirectorDt = "";
                }
                else
                {
                    objContent.m_strSubDirectorDt = ((clsEmrEmployeeBase_VO)txtSubDirectorDt.Tag).m_strEMPID_CHR;
                }
                //txtDt
                if (txtDt.Tag == null)
                {
                    objContent.m_strDt = "";
                }
                else
                {
                    objContent.m_strDt = ((clsEmrEmployeeBase_VO)txtDt.Tag).m_strEMPID_CHR;
                }

                //txtInHjalririaDt
                if (txtInHjalririaDt.Tag == null)
                {
                    objContent.m_strInHjalririaDt = "";
                }
                else
                {
                    objContent.m_strInHjalririaDt = ((clsEmrEmployeeBase_VO)txtInHjalririaDt.Tag).m_strEMPID_CHR;
                }

                if (txtAttendInForAdvancesStudyDt.Tag == null)
                {
                    objContent.m_strAttendInForAdvancesStudyDt = "";
                }
                else
                {
                    objContent.m_strAttendInForAdvancesStudyDt = ((clsEmrEmployeeBase_VO)txtAttendInForAdvancesStudyDt.Tag).m_strEMPID_CHR;
                }

                //实习医师
                if (txtIntern.Tag == null)
                {
                    objContent.m_strIntern = "";
                }
                else
                {
                    objContent.m_strIntern = ((clsEmrEmployeeBase_VO)txtIntern.Tag).m_strEMPID_CHR;
                }

                if (txtCoder.Tag == null)
                {
                    objContent.m_strCoder = "";
                }
                else
                {
                    objContent.m_strCoder = ((clsEmrEmployeeBase_VO)txtCoder.Tag).m_strEMPID_CHR;
                }
                // The quality group box's Tag is not an employee object. Its value is stored
                // through ToString, and an empty string is stored when the Tag is null.
                if (gpbQuality.Tag == null)
                {
                    objContent.m_strQuality = "";
                }
                else
                {
                    objContent.m_strQuality = gpbQuality.Tag.ToString();
                }
                if (txtQCDt.Tag == null)
                {
                    objContent.m_strQCDt = "";
                }
                else
                {
                    objContent.m_strQCDt = ((clsEmrEmployeeBase_VO)txtQCDt.Tag).m_strEMPID_CHR;
                }
                if (txtQCNurse.Tag == null)
                {
                    objContent.m_strQCNurse = "";
                }
                else
                {
                    objContent.m_strQCNurse = ((clsEmrEmployeeBase_VO)txtQCNurse.Tag).m_strEMPID_CHR;
                }

                // The QC time is stored only if the picker's text parses as a date. Otherwise
                // DateTime.MinValue is stored in a fixed format, so the field always holds a
                // parseable date string.
                DateTime dtQCTime = DateTime.MinValue;
                if (DateTime.TryParse(dtpQCTime.m_objGetValue(), out dtQCTime))
                {
                    objContent.m_strQCTime = dtpQCTime.m_objGetValue();
                }
                else
                {
                    // This stores "0001-01-01 00:00:00".
                    objContent.m_strQCTime = DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // The operation flag is "0" when radioButton1 is checked and "1" in every other
                // case, including when no radio button is checked.
                if (this.radioButton1.Checked)
                {
                    objContent.m_strOperation = "0";
                }
                else
                {
                    objContent.m_strOperation = "1";
                }

                objContent.m_strZDSS10 = m_txtICDofScacheSource.Text;

                // These panels keep their current choice in Tag and are read with ToString without
                // a null check. A null Tag throws, and the catch then returns null for the whole
                // content.
                objContent.m_strFenvelioLiaoLeiBie = this.panel8.Tag.ToString();

                objContent.m_strDiagnosiszhong = txtDiagnosisZhongYi.Text;

                objContent.m_strSSLC = this.panel44.Tag.ToString();

                objContent.m_strZYZJ = this.panel45.Tag.ToString();

                objContent.m_strZYSB = this.panel46.Tag.ToString();

                objContent.m_strZYJS = this.panel47.Tag.ToString();

                objContent.m_strBZSH = this.panel48.Tag.ToString();

                // All cost fields are copied as raw text. No number parsing or summing happens
                // here, so totals are not checked against their parts.
                objContent.m_strTotalAmt = txtTotalAmt.Text;

                objContent.m_strSelfamt = txtSelfPay.Text;

                objContent.m_strNormalServamt = txtNormalServPay.Text;

                objContent.m_strZYBZLamt = txtZYBZLAmt.Text;

                objContent.m_strZYBZLZHZamt = txtZYBZLZHZamt.Text;

                objContent.m_strNormalOpratamt = txtNormalOprationPay.Text;

                objContent.m_strNurseAmt = txtNurseAmt.Text;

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

                objContent.m_strZYZDamt = txtZYZD.Text;

                objContent.m_strzhongyiamt = txtZYZLamt.Text;

                objContent.m_strZYWZamt = txtZYWZ.Text;

                objContent.m_strZYGSamt = txtZYGS.Text;

                objContent.m_strZCYJFamt = txtZYZC.Text;

                objContent.m_strZYTNamt = txtZYTN.Text;

                objContent.m_strZYGCamt = txtZYGC.Text;

                objContent.m_strZYTSamt = txtZYTSZL.Text;

                objContent.m_strZYTSTPamt = txtZYTSTP.Text;

                objContent.m_strBZSSamt = txtBZSS.Text;

                objContent.m_strWMAmt = txtMedicinePay.Text;

                objContent.m_strkangjunyaoamt = txtAntimicrobialDrugPay.Text;

                objContent.m_strCMFinishedAmt = txtProprietaryChiMediPay.Text;

                objContent.m_strZYZJamt = txtZYZJ.Text;

                objContent.m_strCMSemiFinishedAmt = txtZhongcaoyaoAmt.Text;

                objContent.m_strBloodAmt = txtBloodPay.Text;

                objContent.m_strbaidanbaiamt = txtAlbuminsProductPay.Text;

                objContent.m_strqiudanbaiamt = txtGlobulinPay.Text;

                objContent.m_strningxueyinziamt = txtClottingPay.Text;

                objContent.m_strsellamt = txtCytokinesPay.Text;

                objContent.m_strOneCheckamt = txtCheckDisposableMaterialPay.Text;

                objContent.m_strOneTreatamt = txtCheatDisposableMaterialPay.Text;

                objContent.m_strOneOperationamt = txtSurgeonDisposableMaterialPay.Text;

                objContent.m_strOtherAmt2 = txtOtherAmt2.Text;

                // When neither autopsy radio button is checked, "2" is stored. Otherwise the value
                // comes from the group box's Tag.
                if (!rdbCorpseCheckYes.Checked && !rdbCorpseCheckNO.Checked)
                {
                    objContent.m_strCorpseCheck = "2";
                }
                else
                {
                    objContent.m_strCorpseCheck = this.gpbCorpseCheck.Tag.ToString();
                }

                // The single-disease type and Rh type also come from group box Tags read without a
                // null check, so a null Tag throws here in the same way as the panel Tags.
                objContent.m_strSingleDiseaseType = this.m_grbSingleDiseaseType.Tag.ToString();
                objContent.m_strBloodType = txtBloodType.Text;
                objContent.m_strBloodRh = this.gpbBloodRh.Tag.ToString();
                objContent.m_strConsultation = txtConsultation.Text;
                objContent.m_strLongDistanctConsultation = txtLongDistanctConsultation.Text;
                objContent.m_strTOPLevel = txtTOPLevel.Text;
                objContent.m_strNurseLevelI = txtNurseLevelI.Text;
                objContent.m_strNurseLevelII = txtNurseLevelII.Text;
                objContent.m_strNurseLevelIII = txtNurseLevelIII.Text;
                objContent.m_strICU = txtICU.Text;
                objContent.m_strSpecialNurse = txtSpecialNurse.Text;
                objContent.m_strInsuranceNum = txtInsuranceNum.Text;
                objContent.m_strModeOfPayment = this.m_cboModeOfPayment.Text;
                // The history number is taken from the current patient session, not from a control
                // on the form.
                objContent.m_strPatientHistoryNO = this.m_ObjCurrentEmrPatientSession.m_strHISInpatientId;
                objContent.m_strOutPatientDate = this.m_lblOutHjalririaDate.Text;
                //健康卡号
                objContent.m_strHealthNum = this.txtHealthID.Text.ToString().Trim();
                // An empty weight is stored as an empty string. Any other text must convert to
                // decimal under the current culture, or the exception fails the whole method.
                if (this.m_txtBabyBornWeight.Text.ToString().Trim() != "")
                {
                    decimal dclBabyBornWeight = Convert.ToDecimal(this.m_txtBabyBornWeight.Text.ToString().Trim());
                    // The weight is formatted with two decimals, so "3.5" becomes "3.50".
                    objContent.m_strNewBornWeight = dclBabyBornWeight.ToString("f2");
                }
                else
                {
                    objContent.m_strNewBornWeight = "";
                }
                if (this.m_txtBabyInHosWeight.Text.ToString().Trim() != "")
                {
                    decimal DclBabyInHosWeight = Convert.ToDecimal(this.m_txtBabyInHosWeight.Text.ToString().Trim());
                    objContent.m_strNewBornInHosWeight = DclBabyInHosWeight.ToString("f2");
                }
                else
                {
                    objContent.m_strNewBornInHosWeight = "";
                }
                // SelectedIndex is stored directly here. It returns -1 when nothing is selected,
                // so the result matches the explicit "-1" rule used earlier.
                objContent.m_strInHosWaySeq = this.m_cboInHosWay.SelectedIndex.ToString();
                objContent.m_strICDofPathologicalDiagn = this.m_txtICDofPathologicalDiagn.Text.ToString().Trim();
                objContent.m_strBingLiHao = this.m_txtPathologyDiagnosisID.Text.ToString().Trim();
                objContent.m_strOutWaySeq = this.m_cboOutHosWay.SelectedIndex.ToString();
                objContent.m_strReceptHosName = this.txtReceptHosName.Text.ToString().Trim();
                objContent.m_strReasonIn31 = this.txtInAgain.Text.ToString().Trim();
                objContent.m_strInhosDay = this.txtInDay.Text.ToString().Trim();
                objContent.m_strInhosHour = this.txtInHour.Text.ToString().Trim();
                objContent.m_strInhosMin = this.txtInMin.Text.ToString().Trim();
                objContent.m_strOuthosDay = this.txtOutDay.Text.ToString().Trim();
                objContent.m_strOuthosHour = this.txtOutHour.Text.ToString().Trim();
                objContent.m_strOuthosMin = this.txtOutMin.Text.ToString().Trim();

                //CP径
                objContent.m_strCPName = this.txtCpName.Text.ToString().Trim();
                objContent.m_strCPICD = this.txtCpICD10.Text.ToString().Trim();
                // The clinical-pathway status is the index of the selected m_cbxCp item, or "-1"
                // when nothing is selected.
                objContent.m_strCPStatus = this.m_cbxCp.SelectedIndex.ToString();
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and null is returned, so a partly filled
                // object is never handed on.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            
            // This point is reached only when every assignment succeeded.
            return objContent;
        }

        /// <summary>
        /// Turns the other-diagnosis table into an array of detail objects. It returns null with
        /// p_bolIfSucceed set to true when the table has no rows. It returns null with
        /// p_bolIfSucceed set to false when a row has no condition chosen.
        /// </summary>
        private clsInHjalririaMainRecord_OtherDiagnosis[] m_objGetOtherDiagnosisArr(string p_strInPatientID,
            string p_strInPatientDate, string p_strCurrentDateTime, out bool p_bolIfSucceed)
        {
            // The flag starts as success and is cleared only by the missing-condition check inside
            // the loop.
            p_bolIfSucceed = true;

            int intRows = m_dtbOtherDiagnosis.Rows.Count;
            // The row count includes deleted rows, so a table holding only deleted rows still gets
            // an array, with every slot left null.
            if (intRows <= 0) return null;
            clsInHjalririaMainRecord_OtherDiagnosis[] objOtherDiagArr =
                new clsInHjalririaMainRecord_OtherDiagnosis[intRows];
            try
            {
                for (int intRowID = 0; intRowID < intRows; intRowID++)
                {
                    // Deleted and detached rows are skipped. Their slot stays null, so array
                    // indices, SeqIDs and table row indices stay aligned.
                    if (m_dtbOtherDiagnosis.Rows[intRowID].RowState == DataRowState.Deleted
                        || m_dtbOtherDiagnosis.Rows[intRowID].RowState == DataRowState.Detached) continue;
                    objOtherDiagArr[intRowID] = new clsInHjalririaMainRecord_OtherDiagnosis();
                    objOtherDiagArr[intRowID].m_strInPatientID = p_strInPatientID;
                    objOtherDiagArr[intRowID].m_strInPatientDate = p_strInPatientDate;
                    
                    if (m_bolIfHasSave)
                    {
                        objOtherDiagArr[intRowID].m_strOpenDate = m_objCollection.m_objMain.m_strOpenDate;
                    }
                    else
                    {
                        objOtherDiagArr[intRowID].m_strOpenDate = p_strCurrentDateTime;
                    }

                    objOtherDiagArr[intRowID].m_strLastModifyDate = p_strCurrentDateTime;
                    objOtherDiagArr[intRowID].m_strLastModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                    objOtherDiagArr[intRowID].m_strDeActivedDate = "";
                    objOtherDiagArr[intRowID].m_strDeActivedOperatorID = "";
                    objOtherDiagArr[intRowID].m_strStatus = "1";

                    // The sequence ID is the row's position in the table, counting skipped rows.
                    // For example, if row 1 is deleted, the next live row gets "2".
                    objOtherDiagArr[intRowID].m_strSeqID = intRowID.ToString();
                    objOtherDiagArr[intRowID].m_strDiagnosisDesc = m_dtbOtherDiagnosis.Rows[intRowID][0].ToString();
                    // Columns 1 to 5 are treated as check boxes whose value turns into the string
                    // "True" when set. The first checked column decides the condition: column 1
                    // gives "0" and column 5 gives "4".
                    if (m_dtbOtherDiagnosis.Rows[intRowID][1].ToString() == "True")
                    {
                        objOtherDiagArr[intRowID].m_strConditionSeq = "0";
                    }
                    else if (m_dtbOtherDiagnosis.Rows[intRowID][2].ToString() == "True")
                    {
                        objOtherDiagArr[intRowID].m_strConditionSeq = "1";
                    }
                    else if (m_dtbOtherDiagnosis.Rows[intRowID][3].ToString() == "True")
                    {
                        objOtherDiagArr[intRowID].m_strConditionSeq = "2";
                    }
                    else if (m_dtbOtherDiagnosis.Rows[intRowID][4].ToString() == "True")
                    {
                        objOtherDiagArr[intRowID].m_strConditionSeq = "3";
                    }
                    else if (m_dtbOtherDiagnosis.Rows[intRowID][5].ToString() == "True")
                    {
                        objOtherDiagArr[intRowID].m_strConditionSeq = "4";
                    }
                    // A row with none of the five columns checked leaves the condition unset. This
                    // stops the whole build.
                    if ((objOtherDiagArr[intRowID].m_strConditionSeq == null) ||
                        (objOtherDiagArr[intRowID].m_strConditionSeq == ""))
                    {
                        // The prefix increment turns the zero-based index into the row number the
                        // user sees. Row index 2 is reported as row 3. The method returns right
                        // after, so the changed index is not used again.
                        clsEmrPublicMethod.ShowInformationMessageBox("其他诊断中选择项第 " + ++intRowID + " 行有误，请检查！");
                        p_bolIfSucceed = false;
                        return null;
                    }
                    // Column 0 holds the description and column 6 holds the ICD-10 code.
                    objOtherDiagArr[intRowID].m_strICD10 = m_dtbOtherDiagnosis.Rows[intRowID][6].ToString();
                }
            }
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
            
            // The array can hold null slots for skipped rows, so callers must check each element.
            return objOtherDiagArr;
        }

        /// <summary>
        /// Turns the operation grid's table into an array of detail objects, one slot per table
        /// row. It returns null when the table has no rows. Errors are only shown in a message box,
        /// with no flag or null result to report them.
        /// </summary>
        private clsInHjalririaMainRecord_Operation[] m_objGetOperationArr(string p_strRegisterID,
            string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            // When focus is inside the operation grid, the current cell is moved to the next row
            // first. This makes the grid end its cell edit, so a value still being typed reaches
            // m_dtbOperationDetail before the rows are read.
            if (this.ActiveControl.Parent == this.dtgOperation)
            {
                this.dtgOperation.CurrentCell =
                    new System.Windows.Forms.DataGridCell(this.dtgOperation.CurrentCell.RowNumber + 1, 0);
            }
            // The row count is taken after the cell move, so any row the grid commits during that
            // move is included.
            int intRows = m_dtbOperationDetail.Rows.Count;
            if (intRows <= 0) return null;
            clsInHjalririaMainRecord_Operation[] objOperationArr = new clsInHjalririaMainRecord_Operation[intRows];
            try
            {
                for (int intRowID = 0; intRowID < intRows; intRowID++)
                {
                    // Deleted and detached rows are skipped and their slots stay null, as in the
                    // other-diagnosis array.
                    if (m_dtbOperationDetail.Rows[intRowID].RowState == DataRowState.Deleted
                        || m_dtbOperationDetail.Rows[intRowID].RowState == DataRowState.Detached) continue;
                    objOperationArr[intRowID] = new clsInHjalririaMainRecord_Operation();
                    objOperationArr[intRowID].m_strRegisterID = p_strRegisterID;
                    objOperationArr[intRowID].m_strInPatientID = p_strInPatientID;
                    objOperationArr[intRowID].m_strInPatientDate = p_strInPatientDate;

                    //主键
                    if (m_bolIfHasSave)
                    {
                        objOperationArr[intRowID].m_strOpenDate = m_objCollection.m_objMain.m_strOpenDate;
                    }
                    else
                    {
                        objOperationArr[intRowID].m_strOpenDate = p_strCurrentDateTime;
                    }

                    objOperationArr[intRowID].m_strLastModifyDate = p_strCurrentDateTime;//Last modify date
                    objOperationArr[intRowID].m_strLastModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; //Last Modifier ID
                    objOperationArr[intRowID].m_strDeActivedDate = "";
                    objOperationArr[intRowID].m_strDeActivedOperatorID = ""; //DisActived User ID
                    objOperationArr[intRowID].m_strStatus = "1";//"Active"

                    // The sequence ID is the table row index, including skipped rows.
                    objOperationArr[intRowID].m_strSeqID = intRowID.ToString();
                    objOperationArr[intRowID].m_strOperationID = m_dtbOperationDetail.Rows[intRowID][0].ToString();
                    // An empty operation date is replaced by the current time to the minute, for
                    // example "2024-05-01 14:30" in that shape. Rows without a date therefore
                    // still get a value.
                    if (m_dtbOperationDetail.Rows[intRowID][1].ToString() == "")
                    {
                        objOperationArr[intRowID].m_strOperationDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    }
                    else
                    {
                        objOperationArr[intRowID].m_strOperationDate = m_dtbOperationDetail.Rows[intRowID][1].ToString();
                    }
                    // Columns 2 to 9 hold the level, the operation name, display names for the
                    // operator, both assistants and the anaesthesia mode, and the anaesthetist's
                    // name. The cut level is in column 7.
                    objOperationArr[intRowID].m_strOperationLevel = m_dtbOperationDetail.Rows[intRowID][2].ToString();
                    objOperationArr[intRowID].m_strOperationName = m_dtbOperationDetail.Rows[intRowID][3].ToString();
                    objOperationArr[intRowID].m_strOperatorName = m_dtbOperationDetail.Rows[intRowID][4].ToString();
                    objOperationArr[intRowID].m_strAssistant1Name = m_dtbOperationDetail.Rows[intRowID][5].ToString();
                    objOperationArr[intRowID].m_strAssistant2Name = m_dtbOperationDetail.Rows[intRowID][6].ToString();
                    objOperationArr[intRowID].m_strCutLevel = m_dtbOperationDetail.Rows[intRowID][7].ToString();
                    objOperationArr[intRowID].m_strAanaesthesiaModeName = m_dtbOperationDetail.Rows[intRowID][8].ToString();
                    objOperationArr[intRowID].m_strAnaesthetistName = m_dtbOperationDetail.Rows[intRowID][9].ToString();

                    // Columns 10 to 14 hold the IDs that match the display names above:
                    // anaesthesia mode, operator, assistant 1, assistant 2 and anaesthetist.
                    objOperationArr[intRowID].m_strAanaesthesiaModeID = m_dtbOperationDetail.Rows[intRowID][10].ToString();
                    objOperationArr[intRowID].m_strOperator = m_dtbOperationDetail.Rows[intRowID][11].ToString();
                    objOperationArr[intRowID].m_strAssistant1 = m_dtbOperationDetail.Rows[intRowID][12].ToString();
                    objOperationArr[intRowID].m_strAssistant2 = m_dtbOperationDetail.Rows[intRowID][13].ToString();
                    objOperationArr[intRowID].m_strAnaesthetist = m_dtbOperationDetail.Rows[intRowID][14].ToString();
                }
            }
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
            
            // This returns whatever was filled before any exception, with null slots for skipped
            // rows.
            return objOperationArr;
        }
  
    }
}
