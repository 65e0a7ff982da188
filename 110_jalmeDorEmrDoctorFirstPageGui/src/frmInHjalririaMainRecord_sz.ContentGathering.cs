/*
 * Gathers what the user entered on the inpatient front-page form into value objects for saving,
 * and implements the form's toolbar commands. m_objGetContent reads text boxes, combo-box selected
 * indexes, the Tags of employee pickers and the Tags of group boxes into one main-record object.
 * The array builders walk the operation and diagnosis DataTables row by row, skipping deleted or
 * detached rows. Every builder uses the same open-date rule: when m_bolIfHasSave is set it reuses
 * the open date of the already loaded m_objCollection main record, otherwise the current time
 * passed in, so m_objCollection must be loaded in that case. The group-box Tags are shared state:
 * m_mthInitGroupBoxTagValue sets their defaults, the radio-button handlers overwrite them, and
 * m_objGetContent reads them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// Builds the main front-page record from the form's controls; the three identifiers are
        /// copied unchanged and p_strCurrentDateTime supplies the modify date and, for a new
        /// record, the open date. Any exception is shown in a message box with its stack trace, and
        /// the partly filled object is still returned, so the caller gets no failure signal from
        /// this method.
        /// </summary>
        private clsInHjalririaMainRecord_Content m_objGetContent(string p_strRegisterID, string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            clsInHjalririaMainRecord_Content objMain = new clsInHjalririaMainRecord_Content();
            try
            {
                objMain.m_strRegisterID = p_strRegisterID;
                objMain.m_strInPatientID = p_strInPatientID;
                objMain.m_strInPatientDate = p_strInPatientDate;
                // A record that was already saved keeps its first open date, which the other
                // builders below also copy so all parts of one save carry the same open date.
                if (m_bolIfHasSave)
                {
                    objMain.m_strOpenDate = this.m_objCollection.m_objMain.m_strOpenDate;//如果已存在，则沿用原先的博床日期
                }
                else
                {
                    objMain.m_strOpenDate = p_strCurrentDateTime;
                }
                objMain.m_strLastModifyDate = p_strCurrentDateTime;
                // The modifying user is stored by employee number (m_strEMPNO_CHR), while the
                // picked doctors and nurses below are stored by m_strEMPID_CHR.
                objMain.m_strLastModifyUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                // Each gathered record is written as active: deactivation date and operator are
                // blank and status is "1".
                objMain.m_strDeActivedDate = "";
                objMain.m_strDeActivedOperatorID = "";
                objMain.m_strStatus = "1";
                objMain.m_strDiagnosis = this.txtDiagnosis.Text;
                // Employee pickers keep the chosen clsEmrEmployeeBase_VO in the text box's Tag; no
                // pick gives an empty ID, and a Tag of any other type throws InvalidCastException,
                // which the outer catch reports.
                if (this.txtDoctor.Tag == null)
                {
                    objMain.m_strDoctor = "";
                }
                else
                {
                    objMain.m_strDoctor = ((clsEmrEmployeeBase_VO)this.txtDoctor.Tag).m_strEMPID_CHR;
                }
                objMain.m_strMainDiagnosis = this.txtMainDiagnosis.Text;//txtMainDiagnosis
                // The combo boxes are saved as their selected index, not their text, with "-1"
                // when nothing is selected; for example the third item gives "2", so reordering
                // the items changes what saved values mean.
                if (this.m_cboMainInStateseq.SelectedIndex >= 0)
                {
                    objMain.m_strMainInStateSeq = this.m_cboMainInStateseq.SelectedIndex.ToString();//m_cboMainInStateseq
                }
                else
                {
                    objMain.m_strMainInStateSeq = "-1";//m_cboMainInStateseq
                }
                if (this.m_cboSubInStateseq.SelectedIndex >= 0)
                {
                    objMain.m_strSubInStateSeq = this.m_cboSubInStateseq.SelectedIndex.ToString();//m_cboSubInStateseq
                }
                else
                {
                    objMain.m_strSubInStateSeq = "-1";//m_cboSubInStateseq
                }
                if (this.m_cboMainSeq.SelectedIndex >= 0)
                {
                    objMain.m_strMainConditionSeq = this.m_cboMainSeq.SelectedIndex.ToString();//m_cboMainSeq
                }
                else
                {
                    objMain.m_strMainConditionSeq = "-1";//m_cboMainSeq
                }
                if (this.m_cboSubsidiaryDiagnosisSEQ.SelectedIndex >= 0)
                {
                    objMain.m_strSUBSIDIARYDIAGNOSISSEQ = this.m_cboSubsidiaryDiagnosisSEQ.SelectedIndex.ToString();//m_cboSubsidiaryDiagnosisSEQ
                }
                else
                {
                    objMain.m_strSUBSIDIARYDIAGNOSISSEQ = "-1";//m_cboSubsidiaryDiagnosisSEQ
                }
                objMain.m_strICD_10OfMain = this.txtICD_10OfMain.Text;
                objMain.m_strSUBSIDIARYDIAGNOSIS = this.m_txtSubsidiaryDiagnosis.Text;
                objMain.m_strICDOFSUBSIDIARYDIAGNOSIS = this.m_txtICDofSubsidiaryDiagnosis.Text;
                objMain.m_strPathologyDiagnosis = this.txtPathologyDiagnosis.Text;
                objMain.m_strScacheSource = this.txtScacheSource.Text;
                objMain.m_strSensitive = this.txtSensitive.Text;
                objMain.m_strAccordWithOutHjalriria = this.txtAccordWithOutHjalriria.Text;
                objMain.m_strAccordInWithOut = this.txtAccordInWithOut.Text;
                objMain.m_strAccordBeforeOperationWithAfter = this.txtAccordBeforeOperationWithAfter.Text;
                objMain.m_strAccordClinicWithPathology = this.txtAccordClinicWithPathology.Text;
                objMain.m_strAccordRadiateWithPathology = this.txtAccordRadiateWithPathology.Text;
                objMain.m_strSalveTimes = this.txtSalveTimes.Text;
                objMain.m_strSalveSuccess = this.txtSalveSuccess.Text;
                // Birthplace joins the three combo texts with ">>", e.g. "A", "B", "C" becomes
                // "A>>B>>C"; with all three empty it is still ">>>>".
                objMain.m_strBirthPlace = this.m_cboProvince.Text + ">>" + this.m_cboCity.Text + ">>" + this.m_cboCounty.Text;
                if (this.txtDirectorDt.Tag == null)
                {
                    objMain.m_strDirectorDt = "";
                }
                else
                {
                    objMain.m_strDirectorDt = ((clsEmrEmployeeBase_VO)this.txtDirectorDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtRespNurse.Tag == null)
                {
                    objMain.m_strRespNurse = "";
                }
                else
                {
                    objMain.m_strRespNurse = ((clsEmrEmployeeBase_VO)this.txtRespNurse.Tag).m_strEMPID_CHR;
                }
                if (this.txtSubDirectorDt.Tag == null)
                {
                    objMain.m_strSubDirectorDt = "";
                }
                else
                {
                    objMain.m_strSubDirectorDt = ((clsEmrEmployeeBase_VO)this.txtSubDirectorDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtDt.Tag == null)
                {
                    objMain.m_strDt = "";
                }
                else
                {
                    objMain.m_strDt = ((clsEmrEmployeeBase_VO)this.txtDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtInHjalririaDt.Tag == null)
                {
                    objMain.m_strInHjalririaDt = "";
                }
                else
                {
                    objMain.m_strInHjalririaDt = ((clsEmrEmployeeBase_VO)this.txtInHjalririaDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtAttendInForAdvancesStudyDt.Tag == null)
                {
                    objMain.m_strAttendInForAdvancesStudyDt = "";
                }
                else
                {
                    objMain.m_strAttendInForAdvancesStudyDt = ((clsEmrEmployeeBase_VO)this.txtAttendInForAdvancesStudyDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtIntern.Tag == null)
                {
                    objMain.m_strIntern = "";
                }
                else
                {
                    objMain.m_strIntern = ((clsEmrEmployeeBase_VO)this.txtIntern.Tag).m_strEMPID_CHR;
                }
                if (this.txtCoder.Tag == null)
                {
                    objMain.m_strCoder = "";
                }
                else
                {
                    objMain.m_strCoder = ((clsEmrEmployeeBase_VO)this.txtCoder.Tag).m_strEMPID_CHR;
                }
                // gpbQuality.Tag is written by Quality_CheckedChanged and starts as "-1" from
                // m_mthInitGroupBoxTagValue.
                if (this.gpbQuality.Tag == null)
                {
                    objMain.m_strQuality = "";
                }
                else
                {
                    objMain.m_strQuality = this.gpbQuality.Tag.ToString();
                }
                if (this.txtQCDt.Tag == null)
                {
                    objMain.m_strQCDt = "";
                }
                else
                {
                    objMain.m_strQCDt = ((clsEmrEmployeeBase_VO)this.txtQCDt.Tag).m_strEMPID_CHR;
                }
                if (this.txtQCNurse.Tag == null)
                {
                    objMain.m_strQCNurse = "";
                }
                else
                {
                    objMain.m_strQCNurse = ((clsEmrEmployeeBase_VO)this.txtQCNurse.Tag).m_strEMPID_CHR;
                }
                // When the QC date text parses as a DateTime, the original text is stored
                // unchanged, not reformatted; otherwise DateTime.MinValue is stored as "0001-01-01
                // 00:00:00".
                DateTime t = DateTime.MinValue;
                if (DateTime.TryParse(this.dtpQCTime.m_objGetValue(), out t))
                {
                    objMain.m_strQCTime = this.dtpQCTime.m_objGetValue();
                }
                else
                {
                    objMain.m_strQCTime = DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // Only radioButton1 gives "0"; any other state, including neither button checked,
                // gives "1".
                if (this.radioButton1.Checked == true)
                {
                    objMain.m_strOperation = "0";
                }
                else
                {
                    objMain.m_strOperation = "1";
                }
                objMain.m_strZDSS10 = this.m_txtICDofScacheSource.Text;
                //费用
                objMain.m_strTotalAmt = this.txtTotalAmt.Text;
                // Fee fields are copied as raw text with no numeric check, so a blank box is saved
                // as an empty string.
                objMain.m_strSelfamt = this.txtSelfPay.Text;
                objMain.m_strNormalServamt = this.txtNormalServPay.Text;
                objMain.m_strNormalOpratamt = this.txtNormalOprationPay.Text;
                objMain.m_strNurseAmt = this.txtNurseAmt.Text;
                objMain.m_strbinglizdamt = this.txtPathologicalDiagPay.Text;
                objMain.m_strOtherAmt1 = this.txtOtherAmt1.Text;

                objMain.m_strlabzdamt = this.txtLabDiagPay.Text;
                objMain.m_strimagezdamt = this.txtImageDiagPay.Text;
                objMain.m_strzdprojectamt = this.txtLinchuangzhenduan.Text;

                objMain.m_strnonoprationamt = this.txtNonSurgTreatPay.Text;
                objMain.m_strwulizhiliaoamt = this.txtPhysicalTherapyPay.Text;
                objMain.m_strAnaethesiaAmt = this.txtAnesthesia.Text;
                objMain.m_strOperationtreatamt = this.txtSurgeonTreatPay.Text;
                objMain.m_strOperationAmt = this.txtSurgeonPay.Text;
                objMain.m_strkangfuamt = this.txtRecoveredPay.Text;
                objMain.m_strzhongyiamt = this.txtChineseMediPay.Text;
                objMain.m_strWMAmt = this.txtMedicinePay.Text;
                objMain.m_strkangjunyaoamt = this.txtAntimicrobialDrugPay.Text;
                objMain.m_strCMFinishedAmt = this.txtProprietaryChiMediPay.Text;

                objMain.m_strCMSemiFinishedAmt = this.txtZhongcaoyaoAmt.Text;
                objMain.m_strbaidanbaiamt = this.txtAlbuminsProductPay.Text;
                objMain.m_strningxueyinziamt = this.txtClottingPay.Text;
                objMain.m_strqiudanbaiamt = this.txtGlobulinPay.Text;
                objMain.m_strBloodAmt = this.txtBloodPay.Text;
                objMain.m_strsellamt = this.txtCytokinesPay.Text;
                objMain.m_strOneTreatamt = this.txtCheatDisposableMaterialPay.Text;
                objMain.m_strOneOperationamt = this.txtSurgeonDisposableMaterialPay.Text;
                objMain.m_strOneCheckamt = this.txtCheckDisposableMaterialPay.Text;
                objMain.m_strOtherAmt2 = this.txtOtherAmt2.Text;
                //费用---

                //尸检
                if (this.rdbCorpseCheckYes.Checked == false && this.rdbCorpseCheckNO.Checked == false)
                {
                    // Neither corpse-check button checked gives "2", the same value the group box
                    // Tag starts with.
                    objMain.m_strCorpseCheck = "2";
                }
                else
                {
                    // Otherwise the Tag set by CorpseCheck_CheckedChanged decides the value.
                    objMain.m_strCorpseCheck = this.gpbCorpseCheck.Tag.ToString();
                }
                // These Tags are read with ToString and no null check, so
                // m_mthInitGroupBoxTagValue must have run first; a null Tag throws
                // NullReferenceException, which the outer catch reports.
                objMain.m_strSingleDiseaseType = this.m_grbSingleDiseaseType.Tag.ToString();
                objMain.m_strBloodType = this.txtBloodType.Text;
                objMain.m_strBloodRh = this.gpbBloodRh.Tag.ToString();
                objMain.m_strConsultation = this.txtConsultation.Text;
                objMain.m_strLongDistanctConsultation = this.txtLongDistanctConsultation.Text;
                objMain.m_strTOPLevel = this.txtTOPLevel.Text;
                objMain.m_strNurseLevelI = this.txtNurseLevelI.Text;
                objMain.m_strNurseLevelII = this.txtNurseLevelII.Text;
                objMain.m_strNurseLevelIII = this.txtNurseLevelIII.Text;
                objMain.m_strICU = this.txtICU.Text;
                objMain.m_strSpecialNurse = this.txtSpecialNurse.Text;
                objMain.m_strInsuranceNum = this.txtInsuranceNum.Text;
                objMain.m_strModeOfPayment = this.m_cboModeOfPayment.Text;
                // The history number comes from the current patient session, not from a control,
                // so a session must be set before gathering.
                objMain.m_strPatientHistoryNO = this.m_ObjCurrentEmrPatientSession.m_strHISInpatientId;
                // The discharge date is taken from the label's display text as shown.
                objMain.m_strOutPatientDate = this.m_lblOutHjalririaDate.Text;
                objMain.m_strHealthNum = this.txtHealthID.Text.ToString().Trim();
                // Birth weight: blank or "-" is stored as "-"; other text is parsed as a decimal
                // and stored in decimal form, e.g. "3.20" stays "3.20", while text that does not
                // parse becomes "0" because TryParse leaves tmpDecimal at zero.
                if (this.m_txtBabyBornWeight.Text.ToString().Trim() != "")
                {
                    if (this.m_txtBabyBornWeight.Text.ToString().Trim() != "-")
                    {
                        decimal tmpDecimal = 0;
                        Decimal.TryParse(this.m_txtBabyBornWeight.Text.ToString().Trim(), out tmpDecimal);
                        objMain.m_strNewBornWeight = tmpDecimal.ToString();
                    }
                    else
                    {
                        objMain.m_strNewBornWeight = "-";
                    }

                }
                else
                {
                    objMain.m_strNewBornWeight = "-";
                }
                // In-hospital weight gives the same results as birth weight: blank or "-" gives
                // "-", other text is parsed and unparseable text gives "0".
                if (this.m_txtBabyInHosWeight.Text.ToString().Trim() != "" && this.m_txtBabyInHosWeight.Text.ToString().Trim() != "-")
                {
                    if (this.m_txtBabyInHosWeight.Text.ToString().Trim() != "-")
                    {
                        decimal tmpDecimal = 0;
                        Decimal.TryParse(this.m_txtBabyInHosWeight.Text.ToString().Trim(), out tmpDecimal);
                        objMain.m_strNewBornInHosWeight = tmpDecimal.ToString();
                    }
                    else
                    {
                        objMain.m_strNewBornInHosWeight = "-";
                    }
                }
                else
                {
                    objMain.m_strNewBornInHosWeight = "-";
                }
                // SelectedIndex is stored directly here, so no selection already yields "-1"
                // without a separate check.
                objMain.m_strInHosWaySeq = this.m_cboInHosWay.SelectedIndex.ToString();
                //病理诊断名称
                objMain.m_strICDofPathologicalDiagn = this.m_txtICDofPathologicalDiagn.Text.ToString().Trim();
                //病理号
                objMain.m_strBingLiHao = this.m_txtPathologyDiagnosisID.Text.ToString().Trim();
                //m_cboOutHosWay
                objMain.m_strOutWaySeq = this.m_cboOutHosWay.SelectedIndex.ToString();
                //m_strReceptHosName
                objMain.m_strReceptHosName = this.txtReceptHosName.Text.ToString().Trim();
                //m_strReasonIn31
                objMain.m_strReasonIn31 = this.txtInAgain.Text.ToString().Trim();
                //m_strInhosDay
                objMain.m_strInhosDay = this.txtInDay.Text.ToString().Trim();
                //m_strInhosHour
                objMain.m_strInhosHour = this.txtInHour.Text.ToString().Trim();
                //m_strInhosMin
                objMain.m_strInhosMin = this.txtInMin.Text.ToString().Trim();
                //m_strOuthosDay
                objMain.m_strOuthosDay = this.txtOutDay.Text.ToString().Trim();
                //m_strOuthosHour
                objMain.m_strOuthosHour = this.txtOutHour.Text.ToString().Trim();
                //m_strOuthosMin
                objMain.m_strOuthosMin = this.txtOutMin.Text.ToString().Trim();
                //cp
                objMain.m_strCPName = this.txtCpName.Text.ToString().Trim();
                // Clinical-pathway name and ICD text are trimmed; the pathway status is the
                // selected index of m_cbxCp.
                objMain.m_strCPICD = this.txtCpICD10.Text.ToString().Trim();
                objMain.m_strCPStatus = this.m_cbxCp.SelectedIndex.ToString();
                //m_dtmAdmissionDiagnosis
                objMain.m_strConfirmDiagnosisDate = this.m_dtmAdmissionDiagnosis.Value.ToString();

            }
            catch (Exception ex)
            {
                // The error message includes the stack trace; control then falls through to return
                // the partly filled object.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
            // Never returns null; objMain is created before the try block.
            return objMain;
        }

        /// <summary>
        /// Builds the other-diagnosis rows from m_dtbOtherDiagnosis, returning null for an empty
        /// table. The array has one slot per table row, and slots for deleted or detached rows stay
        /// null, so callers must skip null entries. On a row with no condition checked it shows the
        /// 1-based row number, sets p_bolIfSucceed to false and returns null; an exception is shown
        /// and the partly filled array returned with p_bolIfSucceed still true.
        /// </summary>
        private clsInHjalririaMainRecord_OtherDiagnosis[] m_objGetOtherDiagnosisArr(string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime, out bool p_bolIfSucceed)
        {
            // Success is assumed; only the missing-condition check below sets it to false.
            p_bolIfSucceed = true;
            int iInCounts = this.m_dtbOtherDiagnosis.Rows.Count;
            if (iInCounts <= 0)
            {
                return null;
            }
            clsInHjalririaMainRecord_OtherDiagnosis[] objArrOtherDiagnosis = new clsInHjalririaMainRecord_OtherDiagnosis[iInCounts];
            try
            {
                for (int i = 0; i < iInCounts; i++)
                {
                    // Rows marked deleted are left out but keep their index, so the resulting
                    // array and SeqIDs can have gaps.
                    if (this.m_dtbOtherDiagnosis.Rows[i].RowState != DataRowState.Deleted && this.m_dtbOtherDiagnosis.Rows[i].RowState != DataRowState.Detached)
                    {
                        objArrOtherDiagnosis[i] = new clsInHjalririaMainRecord_OtherDiagnosis();
                        objArrOtherDiagnosis[i].m_strInPatientID = p_strInPatientID;
                        objArrOtherDiagnosis[i].m_strInPatientDate = p_strInPatientDate;
                        if (m_bolIfHasSave)
                        {
                            objArrOtherDiagnosis[i].m_strOpenDate = this.m_objCollection.m_objMain.m_strOpenDate;//如果已存在，则沿用原先的博床日期
                        }
                        else
                        {
                            objArrOtherDiagnosis[i].m_strOpenDate = p_strCurrentDateTime;
                        }
                        objArrOtherDiagnosis[i].m_strLastModifyDate = p_strCurrentDateTime;
                        objArrOtherDiagnosis[i].m_strLastModifyUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                        objArrOtherDiagnosis[i].m_strDeActivedDate = "";
                        objArrOtherDiagnosis[i].m_strDeActivedOperatorID = "";
                        objArrOtherDiagnosis[i].m_strStatus = "1";
                        // The sequence ID is the table row index, so it follows the grid order
                        // including skipped rows.
                        objArrOtherDiagnosis[i].m_strSeqID = i.ToString();
                        objArrOtherDiagnosis[i].m_strDiagnosisDesc = this.m_dtbOtherDiagnosis.Rows[i][0].ToString();//诊断
                        // Columns 1 to 5 are boolean check columns compared by their "True" text;
                        // the first one set wins and maps to "0" to "4", e.g. only column 3
                        // checked gives "2".
                        if (this.m_dtbOtherDiagnosis.Rows[i][1].ToString() == "True")
                        {
                            objArrOtherDiagnosis[i].m_strConditionSeq = "0";
                        }
                        else if (this.m_dtbOtherDiagnosis.Rows[i][2].ToString() == "True")
                        {
                            objArrOtherDiagnosis[i].m_strConditionSeq = "1";
                        }
                        else if (this.m_dtbOtherDiagnosis.Rows[i][3].ToString() == "True")
                        {
                            objArrOtherDiagnosis[i].m_strConditionSeq = "2";
                        }
                        else if (this.m_dtbOtherDiagnosis.Rows[i][4].ToString() == "True")
                        {
                            objArrOtherDiagnosis[i].m_strConditionSeq = "3";
                        }
                        else if (this.m_dtbOtherDiagnosis.Rows[i][5].ToString() == "True")
                        {
                            objArrOtherDiagnosis[i].m_strConditionSeq = "4";
                        }
                        // None of the five columns checked leaves the sequence unset, which stops
                        // the whole gathering.
                        if ((objArrOtherDiagnosis[i].m_strConditionSeq == null || objArrOtherDiagnosis[i].m_strConditionSeq == ""))
                        {
                            // The pre-increment turns the 0-based index into the row number the
                            // user sees, e.g. index 0 is reported as row 1; the method returns
                            // right after, so the changed i is not used again.
                            clsEmrPublicMethod.ShowInformationMessageBox("其他诊断中选择项第 " + (++i) + " 行有误，请检查！");
                            p_bolIfSucceed = false;
                            return null;
                        }

                        // Column 6 holds the ICD-10 code for the row.
                        objArrOtherDiagnosis[i].m_strICD10 = this.m_dtbOtherDiagnosis.Rows[i][6].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
            return objArrOtherDiagnosis;
        }

        /// <summary>
        /// Builds the operation rows from m_dtbOperationDetail, one array slot per table row with
        /// null slots for deleted or detached rows, and null when the table is empty. When focus is
        /// inside the operation grid, the current cell is first moved to column 0 of the next row
        /// so the grid leaves the cell being edited before the table is read.
        /// </summary>
        private clsInHjalririaMainRecord_Operation[] m_objGetOperationArr(string p_strRegisterID, string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            if (((this.ActiveControl.Parent == this.dtgOperation)))
            {
                this.dtgOperation.CurrentCell = new DataGridCell(this.dtgOperation.CurrentCell.RowNumber + 1, 0);
            }
            int iInCounts = this.m_dtbOperationDetail.Rows.Count;
            if (iInCounts <= 0)
            {
                return null;
            }
            // Exceptions inside the loop are shown and the array filled so far is returned.
            clsInHjalririaMainRecord_Operation[] objArrOperation = new clsInHjalririaMainRecord_Operation[iInCounts];
            int i;
            try
            {
                for (i = 0; i < iInCounts; i++)
                {
                    if (this.m_dtbOperationDetail.Rows[i].RowState != DataRowState.Deleted && this.m_dtbOperationDetail.Rows[i].RowState != DataRowState.Detached)
                    {
                        objArrOperation[i] = new clsInHjalririaMainRecord_Operation();
                        objArrOperation[i].m_strRegisterID = p_strRegisterID;
                        objArrOperation[i].m_strInPatientID = p_strInPatientID;
                        objArrOperation[i].m_strInPatientDate = p_strInPatientDate;
                        if (m_bolIfHasSave)
                        {
                            objArrOperation[i].m_strOpenDate = this.m_objCollection.m_objMain.m_strOpenDate;//如果已存在，则沿用原先的博床日期
                        }
                        else
                        {
                            objArrOperation[i].m_strOpenDate = p_strCurrentDateTime;
                        }
                        objArrOperation[i].m_strLastModifyDate = p_strCurrentDateTime;
                        objArrOperation[i].m_strLastModifyUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                        objArrOperation[i].m_strDeActivedDate = "";
                        objArrOperation[i].m_strDeActivedOperatorID = "";
                        objArrOperation[i].m_strStatus = "1";
                        objArrOperation[i].m_strSeqID = i.ToString();
                        objArrOperation[i].m_strOperationID = this.m_dtbOperationDetail.Rows[i][0].ToString();
                        // A blank operation date is replaced by the current time in "yyyy-MM-dd
                        // HH:mm" form, e.g. a save at 14:05 gives a time part of "14:05".
                        if (this.m_dtbOperationDetail.Rows[i][1].ToString() == "")
                        {
                            objArrOperation[i].m_strOperationDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        }
                        else
                        {
                            objArrOperation[i].m_strOperationDate = this.m_dtbOperationDetail.Rows[i][1].ToString();
                        }
                        // The table's column order is a fixed contract: columns 2 to 9 hold level,
                        // names, incision level and anaesthesia text, and columns 10 to 14 hold
                        // the matching IDs for anaesthesia mode and staff.
                        objArrOperation[i].m_strOperationLevel = this.m_dtbOperationDetail.Rows[i][2].ToString();
                        objArrOperation[i].m_strOperationName = this.m_dtbOperationDetail.Rows[i][3].ToString();
                        objArrOperation[i].m_strOperatorName = this.m_dtbOperationDetail.Rows[i][4].ToString();
                        objArrOperation[i].m_strAssistant1Name = this.m_dtbOperationDetail.Rows[i][5].ToString();
                        objArrOperation[i].m_strAssistant2Name = this.m_dtbOperationDetail.Rows[i][6].ToString();
                        objArrOperation[i].m_strCutLevel = this.m_dtbOperationDetail.Rows[i][7].ToString();
                        objArrOperation[i].m_strAanaesthesiaModeName = this.m_dtbOperationDetail.Rows[i][8].ToString();
                        objArrOperation[i].m_strAnaesthetistName = this.m_dtbOperationDetail.Rows[i][9].ToString();
                        objArrOperation[i].m_strAanaesthesiaModeID = this.m_dtbOperationDetail.Rows[i][10].ToString();
                        objArrOperation[i].m_strOperator = this.m_dtbOperationDetail.Rows[i][11].ToString();
                        objArrOperation[i].m_strAssistant1 = this.m_dtbOperationDetail.Rows[i][12].ToString();
                        objArrOperation[i].m_strAssistant2 = this.m_dtbOperationDetail.Rows[i][13].ToString();
                        objArrOperation[i].m_strAnaesthetist = this.m_dtbOperationDetail.Rows[i][14].ToString();

                    }
                }
            }
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
            return objArrOperation;
        }

        /// <summary>
        /// Merges the infection-diagnosis table (type "2") and the other-diagnosis table (type "3")
        /// into one list. Null tables are skipped and deleted or detached rows are left out, so
        /// unlike the other builders the result has no null entries and is never null. SEQID is the
        /// row index within its own table, so both types can share the same sequence numbers. On an
        /// exception the rows collected so far are returned.
        /// </summary>
        private clsInHjalririaMainRecord_Diagnosis[] m_objGetDiagnosisArr(string p_strRegisterID, string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            List<clsInHjalririaMainRecord_Diagnosis> objResultArr = new List<clsInHjalririaMainRecord_Diagnosis>();
            try
            {
                clsInHjalririaMainRecord_Diagnosis objResult = null;
                DataRow dr = null;
                //院内感染
                if (this.m_dtbInfectionDiagnosis != null)
                {
                    int iInCounts = this.m_dtbInfectionDiagnosis.Rows.Count;
                    if (iInCounts > 0)
                    {
                        for (int i = 0; i < iInCounts; i++)
                        {
                            dr = this.m_dtbInfectionDiagnosis.Rows[i];
                            if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                            {
                                objResult = new clsInHjalririaMainRecord_Diagnosis();
                                objResult.m_strRegisterID = p_strRegisterID;
                                // Infection diagnoses are tagged with type "2"; columns 0 and 1
                                // give the diagnosis text and ICD-10 code.
                                objResult.m_strDIAGNOSISTYPE = "2";
                                objResult.m_strDIAGNOSIS = dr[0].ToString();
                                objResult.m_strICD10 = dr[1].ToString();
                                objResult.m_strSEQID = i.ToString();
                                // The result column is passed through ConvertState for infection
                                // rows, while the other-diagnosis rows below use ConvertStateIn.
                                objResult.m_strRESULT = this.ConvertState(dr[2].ToString(), 0);
                                objResult.m_strINPATIENTID = p_strInPatientID;
                                objResult.m_strINPATIENTDATE = p_strInPatientDate;
                                objResult.m_strLASTMODIFYDATE = p_strCurrentDateTime;
                                objResult.m_strLASTMODIFYUSERID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                                if (this.m_bolIfHasSave)
                                {
                                    objResult.m_strOPENDATE = this.m_objCollection.m_objMain.m_strOpenDate;//如果已存在，则沿用原先的博床日期
                                }
                                else
                                {
                                    objResult.m_strOPENDATE = p_strCurrentDateTime;
                                }
                                objResultArr.Add(objResult);
                            }
                        }
                    }
                }
                if (this.m_dtbOtherDiagnosis != null)
                {
                    int iInCounts = this.m_dtbOtherDiagnosis.Rows.Count;
                    if (iInCounts > 0)
                    {
                        for (int i = 0; i < iInCounts; i++)
                        {
                            dr = this.m_dtbOtherDiagnosis.Rows[i];
                            if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                            {
                                objResult = new clsInHjalririaMainRecord_Diagnosis();
                                objResult.m_strRegisterID = p_strRegisterID;
                                // Other diagnoses are tagged with type "3" and read from the same
                                // table that m_objGetOtherDiagnosisArr uses.
                                objResult.m_strDIAGNOSISTYPE = "3";
                                objResult.m_strDIAGNOSIS = dr[0].ToString();
                                objResult.m_strICD10 = dr[1].ToString();
                                objResult.m_strSEQID = i.ToString();
                                objResult.m_strRESULT = this.ConvertStateIn(dr[2].ToString(), 0);
                                objResult.m_strINPATIENTID = p_strInPatientID;
                                objResult.m_strINPATIENTDATE = p_strInPatientDate;
                                objResult.m_strLASTMODIFYDATE = p_strCurrentDateTime;
                                objResult.m_strLASTMODIFYUSERID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                                if (this.m_bolIfHasSave)
                                {
                                    objResult.m_strOPENDATE = this.m_objCollection.m_objMain.m_strOpenDate;//如果已存在，则沿用原先的博床日期
                                }
                                else
                                {
                                    objResult.m_strOPENDATE = p_strCurrentDateTime;
                                }
                                objResultArr.Add(objResult);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
            // ToArray returns an empty array, not null, when neither table has live rows.
            return objResultArr.ToArray();
        }

        private void lsvEmployee_DoubleClick(object sender, EventArgs e)
        {

        }

        //设置分组控件的Tag初值
        private void m_mthInitGroupBoxTagValue()
        {
            // These defaults are what m_objGetContent stores when the user checks nothing: quality
            // "-1", corpse check "2", single disease type "0" and blood Rh "4"; they also keep
            // those Tags from being null when read.
            this.gpbQuality.Tag = "-1";//质量
            this.gpbCorpseCheck.Tag = "2";//尸检
            this.m_grbSingleDiseaseType.Tag = "0";//患者类型
            this.gpbBloodRh.Tag = "4";//血型
        }

        /// <summary>
        /// Maps rdbQuality1 to 3 onto "0" to "2"; if no button is checked no branch runs and the
        /// Tag keeps its previous value.
        /// </summary>
        private void Quality_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbQuality1.Checked == true)
            {
                this.gpbQuality.Tag = "0";
            }
            else if (this.rdbQuality2.Checked == true)
            {
                this.gpbQuality.Tag = "1";
            }
            else if (this.rdbQuality3.Checked == true)
            {
                this.gpbQuality.Tag = "2";
            }
        }

        /// <summary>
        /// Yes gives "1", no gives "0" and neither gives "2", matching the fallback m_objGetContent
        /// uses when both are unchecked.
        /// </summary>
        private void CorpseCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbCorpseCheckYes.Checked == true)
            {
                this.gpbCorpseCheck.Tag = "1";
            }
            else if (this.rdbCorpseCheckNO.Checked == true)
            {
                this.gpbCorpseCheck.Tag = "0";
            }
            else if (this.rdbCorpseCheckNO.Checked == false && this.rdbCorpseCheckYes.Checked == false)
            {
                this.gpbCorpseCheck.Tag = "2";
            }
        }

        #region PublicFunction Members

        /// <summary>
        /// Copy, Cut, Paste and Print only forward to the base-form methods.
        /// </summary>
        public void Copy()
        {
            this.m_lngCopy();
        }

        public void Cut()
        {

            this.m_lngCut();
        }

        public void Delete()
        {

            // Deleting needs a session with a real admission date; DateTime.MinValue means no
            // admission was chosen.
            if (this.m_ObjCurrentEmrPatientSession == null || this.m_ObjCurrentEmrPatientSession.m_dtmEMRInpatientDate == DateTime.MinValue)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请选择入院时间！");
                return;
            }
            // Only a positive result counts as success; the session is then reloaded with
            // m_mthPerformSessionChanged so the form shows the state after deletion.
            if (this.m_lngDelete() > 0)
            {
                this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
                clsEmrPublicMethod.ShowInformationMessageBox("删除成功！");
            }
        }

        public void Display()
        {

        }

        public void Display(string cardno, string sendcheckdate)
        {

        }

        public void Paste()
        {

            this.m_lngPaste();
        }

        public void Print()
        {

            this.m_lngPrint();
        }

        public void Redo()
        {

        }

        /// <summary>
        /// Saves through m_lngSave and reports the outcome: positive is success, -40 means no
        /// permission to modify, and any other value is reported as a failure.
        /// </summary>
        public void Save()
        {
            long lngRes;

            lngRes = m_lngSave();
            if (lngRes > 0)
            {
                

                // When m_blnIsCommit is set no refresh or success message happens here; otherwise
                // the bed's patient and session are reloaded so the form shows the saved data.
                if (this.m_blnIsCommit == false)
                {
                    this.m_mthNewAreaSetPatient(this.m_ObjCurrentBed);
                    this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
                    clsEmrPublicMethod.ShowInformationMessageBox("保存成功！");
                }
            }
            else if (lngRes == -40)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("对不起，您没有权限修改！");
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("保存失败！");
            }

        }

        public void Undo()
        {

        }

        /// <summary>
        /// Verifies the signature of the loaded record and needs m_objCollection to be set.
        /// </summary>
        public void Verify()
        {
            try
            {
                if (this.m_objCollection == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("未选定病人,无法验证!");
                    return;
                }

                // The sign data is built from m_objCollection before verifying, so the check runs
                // against the loaded record.
                this.m_mthInitSignDataXML(this.m_objCollection);
                // The document ID is the register ID, a hyphen and the content's open date, e.g.
                // "R1" and "D" give "R1-D".
                string strDocID = this.m_ObjCurrentEmrPatientSession.m_strRegisterId + "-" + this.m_objCollection.m_objContent.m_strOpenDate;
                this.m_lngSignVerify(this.Name.Trim(), strDocID);
            }
            catch (Exception ex)
            {
                // Errors here go to a plain MessageBox instead of the shared helper the other
                // commands use.
                MessageBox.Show("签名验证出现异常：" + ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
        /// <summary>
        /// The form always reports the inpatient state, whatever record is loaded.
        /// </summary>
        protected override enmFormState m_EnmCurrentFormState
        {
            get { return enmFormState.InpatientState; }
        }
    }
}
