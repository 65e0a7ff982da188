/*
 * Fills the inpatient front-page form from loaded data: one method pulls the patient's
 * transfer-department record and a department relation table to fill the admission and discharge
 * labels, the transfer list and the day count, and another copies a main record and its content
 * record into the form's controls. A third appends other-diagnosis rows to m_dtbOtherDiagnosis,
 * and two helpers map outcome and condition codes to their Chinese labels and back. The methods
 * share the current patient session, the form field objTransDeptInstance and
 * m_dtmAdmissionDiagnosis. If the main-info fill runs after the department fill and has a usable
 * confirm-diagnosis date, it overwrites the HIS admission time written first.
 */
using System; using System.Collections.Generic; using System.ComponentModel; using System.Data; using System.Drawing; using System.Text;
using System.Windows.Forms;
using System.Collections; using System.Reflection; using System.Diagnostics; using System.Threading; using System.Runtime.Serialization.Formatters.Binary; using System.IO;
using jalmeDor.Base.Global.Info; using jalmeDor.Base.Control; using jalmeDor.Emr.Base.Gui; using jalmeDor.Emr.Control; using jalmeDor.Base.Gui;
using jalmeDor.Emr.ValueObject; using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Pub.Utility; using jalmeDor.Pub.DictionaryTool.Gui; using jalmeDor.Base.ObjectGenerator; using jalmeDor.Base.Global.Data;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_sz : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {


        /// <summary>
        ///     设置患者信息
        /// </summary>
        private void m_mthSetPatientCurrentInHjalririaDeptInfo()
        {
            // With no patient session every label keeps its previous text, including the transfer
            // list and the day count.
            if (this.m_ObjCurrentEmrPatientSession == null) return; 

            // The admission-times label is filled before any lookup, so it shows the session value
            // even when the transfer record cannot be read.
            this.lblTimes.Text = this.m_ObjCurrentEmrPatientSession.m_strInTimes;

            DateTime currenttime = new DateTime(1900, 1, 1);

            // lngRes is overwritten by the dictionary call below, so the success test on the
            // transfer record checks that dictionary call's result, while the transfer-record call
            // itself is judged only by whether objTransDeptInstance came back non-null.
            long lngRes = 0;
            
            //得到病人的主转科记录
            lngRes = m_objDomain.m_lngGetInHjalririaMainTransDeptInstance(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, out objTransDeptInstance);

            // Keeps the register id in a form field for other members of the form; it is set
            // whether or not the lookups below succeed.
            m_strRegisterID = this.m_ObjCurrentEmrPatientSession.m_strRegisterId;

            //for 界面显示科室当前名称
            System.Data.DataTable dtDeptRelation = null;
            // The relation table links group ids (groupid_chr) to department numbers (ba_deptnum)
            // and is used only to recognise transfers that stay inside one department.
            lngRes = m_objDomain.m_lngDeptRelationDict(out dtDeptRelation);
            bool blnHasData = false;
            // blnHasData turns the same-department filtering on or off; with an empty or null
            // table every transfer row is listed.
            if (dtDeptRelation != null && dtDeptRelation.Rows.Count > 0)
            {
                blnHasData = true;
            }

            // Both the dictionary call must report a positive result and a transfer record must
            // exist; otherwise the else branch blanks the department labels and the transfer list.
            if (lngRes > 0 && objTransDeptInstance != null)
            {
                //出院日期
                if (objTransDeptInstance.m_demOutPatientDate != new DateTime(1900, 01, 01)
                    && objTransDeptInstance.m_demOutPatientDate != DateTime.MinValue)
                {
                    // Both 1900-01-01 and DateTime.MinValue count as no discharge yet. The day
                    // calculation further down parses this label text back with
                    // Convert.ToDateTime, so this format and that parse must stay compatible, or
                    // the catch below shows a stack trace and the day count keeps its previous
                    // text.
                    this.m_lblOutHjalririaDate.Text = objTransDeptInstance.m_demOutPatientDate.ToString("yyyy年MM月dd日 HH时");
                }
                else
                {
                    // An empty discharge label is the signal the day calculation uses to count up
                    // to the current time instead of the discharge time.
                    this.m_lblOutHjalririaDate.Text = "";
                }
                // Admission and discharge department and bed labels come straight from the
                // transfer record, while the admission time comes from the HIS inpatient date on
                // the session.
                this.lblInHosptialSetion.Text = objTransDeptInstance.m_strInPatientDeptName;//入院科室
                //入院日期
                this.m_dtmAdmissionDiagnosis.Value = this.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate;

                this.lblInSickRoom.Text = objTransDeptInstance.m_strInPatientBedName; //入院病床
                this.lblOutHjalririaSetion.Text = objTransDeptInstance.m_strOutPatientDeptName;//出院科室
                this.lblOutSickRoom.Text = objTransDeptInstance.m_strOutPatientBedName;//出院病床

                // Only the source and target area id arrays are compared in length. The loop also
                // indexes the source and target dept id arrays, the dept name arrays and the date
                // array by the same index, so each of them must be at least as long as the area
                // arrays. If the lengths differ, the old list items are left in place.
                if (objTransDeptInstance.m_strTransSourceAreaIDArr != null
                    && objTransDeptInstance.m_strTransTargetAreaIDArr != null
                    && objTransDeptInstance.m_strTransSourceAreaIDArr.Length == objTransDeptInstance.m_strTransTargetAreaIDArr.Length)
                {
                    // The list is cleared only on this path, so rows from a previous patient are
                    // removed just before the new ones are added.
                    this.m_lsvTransDept.Items.Clear();
                    // Each index describes one transfer: the source department, the target
                    // department and the date it happened.
                    for (int index = 0; index < objTransDeptInstance.m_strTransSourceAreaIDArr.Length; index++)
                    {
                        //过滤AREA代码到DEPT代码的处理
                        string strdepart = string.Empty;
                        string strtemp = string.Empty;
                        if (blnHasData)
                        {
                            // Looks up the department number for the source group id and takes
                            // only the first matching row. If nothing matches, strdepart stays
                            // empty and the row is never skipped.
                            DataRow[] dataRows = dtDeptRelation.Select("groupid_chr='" + objTransDeptInstance.m_strTransSourceDeptIDArr[index] + "'");
                            if (dataRows != null && dataRows.Length > 0)
                            {
                                strdepart = dataRows[0]["ba_deptnum"].ToString();
                            }
                            // Same lookup for the target group id.
                            DataRow[] dataRowstemp = dtDeptRelation.Select("groupid_chr='" + objTransDeptInstance.m_strTransTargetDeptIDArr[index] + "'");
                            if (dataRowstemp != null && dataRowstemp.Length > 0)
                            {
                                strtemp = dataRowstemp[0]["ba_deptnum"].ToString();
                            }
                            dataRows = null;
                            dataRowstemp = null;
                            // Skips transfers whose source and target map to the same non-empty
                            // department number. For example, if groups G1 and G2 both have
                            // ba_deptnum 101, a G1-to-G2 move is a move within one department and
                            // gets no list row. If either side has no department number, the row
                            // is shown.
                            if (!string.IsNullOrEmpty(strdepart)
                                && !string.IsNullOrEmpty(strtemp)
                                && strtemp == strdepart)
                            { continue; }
                        }

                        // Convert.ToDateTime runs outside the try block, so an unparsable date
                        // string throws out of this method and stops the filling of the remaining
                        // rows and the day count.
                        DateTime gregdate = Convert.ToDateTime(objTransDeptInstance.m_strTransAreaDateArr[index]);

                        // Column order is source department name, transfer date as yyyy-MM-dd,
                        // then target department name; it must match the list view's column
                        // layout.
                        ListViewItem lvwitem = new ListViewItem(
                                                            new string[] { 
                                                                        objTransDeptInstance.m_strTransSourceDeptNameArr[index],  
                                                                        gregdate.ToString("yyyy-MM-dd") ,
                                                                        objTransDeptInstance.m_strTransTargetDeptNameArr[index]  
                                                                        } );
                        this.m_lsvTransDept.Items.Add(lvwitem);


                    }
                }
            }
            else
            {
                // Clears the discharge label as well, so the day calculation below counts up to
                // the current time for a patient whose transfer record could not be loaded.
                this.m_lblOutHjalririaDate.Text = "";
                this.lblInHosptialSetion.Text = "";
                this.lblOutHjalririaSetion.Text = "";
                this.m_lsvTransDept.Items.Clear();

                this.lblInSickRoom.Text = "";       //入院病床
                this.lblOutSickRoom.Text = "";    //出院病床
            }

            try
            {
                // Stays 0 only if the calculation throws, and in that case it is never written to
                // the label.
                int liInHjalririaDay = 0;

                clsGlobalValueTool objGlobalValueTool = new clsGlobalValueTool();
                // Chooses the end of the stay: now for patients still in hospital, or the parsed
                // discharge label text. For example, with an admission on the 1st and the label
                // showing the 5th, s_intCalInHjalririaDays receives both times; how days are
                // counted between them is decided by that method.
                if (this.m_lblOutHjalririaDate.Text == "")
                {
                    clsGetCurrentTime gettime = new clsGetCurrentTime();
                    // The current time comes from clsGetCurrentTime rather than the local clock
                    // directly.
                    liInHjalririaDay = clsGlobalValueTool.s_intCalInHjalririaDays(this.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate, gettime.m_dtmDateTimeNow());
                }
                else
                {
                    liInHjalririaDay = clsGlobalValueTool.s_intCalInHjalririaDays(this.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate, Convert.ToDateTime(m_lblOutHjalririaDate.Text));
                }

                this.lblInHjalririaDays.Text = liInHjalririaDay.ToString();
            }
            catch (Exception ex)
            {
                // Any failure while computing the days shows only the stack trace, and
                // lblInHjalririaDays keeps its previous text.
                MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        ///     设置基础内容
        /// </summary>
        /// <param name="p_objMain">基础内容</param>
        private void m_mthSetMainInfo(clsInHjalririaMainRecord_Main p_objMain, clsInHjalririaMainRecord_Content p_objContent)
        {
            // When either record is missing, no control is filled. The method only reads the HIS
            // admission date from the current patient, asks the default-history domain to load
            // data for the register id and returns. The cast throws if the current patient is not
            // a clsEmrInBedPatient_VO.
            if (p_objMain == null || p_objContent == null)
            {
                DateTime dt1 = ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_dtmHISInDate;
                string sdfg = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                clsInPatientCaseHisoryDefaultDomain objDomain = new clsInPatientCaseHisoryDefaultDomain();
                if (this.m_ObjCurrentEmrPatientSession != null)
                {
                    objDomain.lngGetAllInPatientCaseHisoryDefault(this.m_ObjCurrentEmrPatientSession.m_strRegisterId);
                }
                return;
            }

            // The record's open date string must parse as a date, or Convert.ToDateTime throws
            // here before any other control is filled.
            this.m_dtpCreateDate.Value = Convert.ToDateTime(p_objMain.m_strOpenDate);
            this.txtDiagnosis.m_mthSetNewText(p_objContent.m_strDiagnosis, p_objMain.m_strDiagnosisXML);
            // m_strCurrentOpenDate is taken from the content record's open date, not from the main
            // record that filled the date picker above.
            this.m_strCurrentOpenDate = p_objContent.m_strOpenDate;
            // m_intISHANDIN equal to 1 disables the commit button; every other value enables it
            // again, so the button state always follows the record just loaded.
            if (p_objMain.m_intISHANDIN == 1)
            {
                m_cmdCommit.Enabled = false;
            }
            else
            {
                m_cmdCommit.Enabled = true;
            }

            int intLocation = 0;
            int intLocation1 = 0;
            // The birthplace is stored as province, city and county separated by '>', with one
            // extra character on each inner side of the city. For "AB> CD >EF" the first '>' is at
            // 2 and the last at 7, so province = "AB", city = Substring(4, 2) = "CD" and county =
            // Substring(8, 2) = "EF". A non-empty value without '>' makes IndexOf return -1 and
            // Substring throw.
            if (p_objContent.m_strBirthPlace.Trim() != "")
            {
                intLocation = p_objContent.m_strBirthPlace.IndexOf(">");
                intLocation1 = p_objContent.m_strBirthPlace.LastIndexOf(">");
                this.m_cboProvince.Text = p_objContent.m_strBirthPlace.Substring(0, intLocation);
                this.m_cboCity.Text = p_objContent.m_strBirthPlace.Substring(intLocation + 2, intLocation1 - intLocation - 3);
                this.m_cboCounty.Text = p_objContent.m_strBirthPlace.Substring(intLocation1 + 1, p_objContent.m_strBirthPlace.Length - intLocation1 - 1);
            }
            else
            {
                this.m_cboProvince.Text = "";
                this.m_cboCity.Text = "";
                this.m_cboCounty.Text = "";
            }

            this.txtDiagnosisICD10.Text = p_objMain.m_strMZICD10;
            this.txtICD_10OfMain.Text = p_objMain.m_strMAINICD10;
            // The three arrays are matched by position: eleven text boxes, eleven entries of
            // {employee id, name, ""} and eleven flags. Adding or reordering a signer means
            // changing all three in the same order.
            this.m_mthAddSignToTextBoxByValue(new TextBoxBase[] { txtDoctor, txtQCNurse, txtCoder, txtDirectorDt, txtSubDirectorDt
                                                    , txtQCDt, txtDt, txtInHjalririaDt, txtAttendInForAdvancesStudyDt
                                                    , txtRespNurse, txtIntern }
                                                    , new string[][] { new string[] { p_objContent.m_strDoctor, p_objContent.m_strDoctorName,"" }
                                                                        ,new string[] { p_objContent.m_strQCNurse, p_objContent.m_strQCNurseName,"" }
                                                                        ,new string[] { p_objContent.m_strCoder, p_objContent.m_strCoderName,"" }

                                                                        ,new string[] { p_objContent.m_strDirectorDt, p_objContent.m_strDirectorDtName,"" }
                                                                        ,new string[] { p_objContent.m_strSubDirectorDt, p_objContent.m_strSubDirectorDtName,"" }
                                                                        ,new string[] { p_objContent.m_strQCDt, p_objContent.m_strQCDtName,"" }
                                                                        ,new string[] { p_objContent.m_strDt, p_objContent.m_strDtName,"" }
                                                                        ,new string[] { p_objContent.m_strInHjalririaDt, p_objContent.m_strInHjalririaDtName,"" }
                                                                        ,new string[] { p_objContent.m_strAttendInForAdvancesStudyDt , p_objContent.m_strAttendInForAdvancesStudyDtName ,"" }
                                                                        ,new string[] { p_objContent.m_strRespNurse, p_objContent.m_strRespNurseName ,"" }
                                                                        ,new string[] { p_objContent.m_strIntern, p_objContent.m_strInternName,"" }
                                                    }
                                                    , new bool[] { true, true, true, true, true, true, true, true, true, true, true }
                                                    , true);

            // The record creator is shown by employee number alone, unlike the signers above,
            // which also pass a name.
            this.m_mthAddSignToTextBoxByEmpNo(new TextBoxBase[] { m_txtSign }, new string[] { p_objMain.m_strCreateUserID }, new bool[] { true });

            this.txtMainDiagnosis.m_mthSetNewText(p_objContent.m_strMainDiagnosis, p_objMain.m_strMainDiagnosisXML);

            this.m_txtSubsidiaryDiagnosis.m_mthSetNewText(p_objContent.m_strSUBSIDIARYDIAGNOSIS, p_objMain.m_strSUBSIDIARYDIAGNOSISXML);

            this.m_txtICDofSubsidiaryDiagnosis.Text = p_objContent.m_strICDOFSUBSIDIARYDIAGNOSIS;
            #region 出院时情况
            int index;

            index = -1;
            // Stored discharge-state values are combo box indexes kept as text. Non-numeric text
            // clears the selection with -1, but a number outside the combo's item range makes the
            // SelectedIndex setter throw ArgumentOutOfRangeException.
            if (int.TryParse(p_objContent.m_strMainInStateSeq, out index))
            {
                this.m_cboMainInStateseq.SelectedIndex = index;
            }
            else
            {
                this.m_cboMainInStateseq.SelectedIndex = -1;
            }

            index = -1;
            if (int.TryParse(p_objContent.m_strSubInStateSeq, out index))
            {
                this.m_cboSubInStateseq.SelectedIndex = index;
            }
            else
            {
                this.m_cboSubInStateseq.SelectedIndex = -1;
            }


            index = -1;
            if (int.TryParse(p_objContent.m_strMainConditionSeq, out index))
            {
                this.m_cboMainSeq.SelectedIndex = index;
            }
            else
            {
                this.m_cboMainSeq.SelectedIndex = -1;
            }

            index = -1;
            if (int.TryParse(p_objContent.m_strSUBSIDIARYDIAGNOSISSEQ, out index))
            {
                this.m_cboSubsidiaryDiagnosisSEQ.SelectedIndex = index;
            }
            else
            {
                this.m_cboSubsidiaryDiagnosisSEQ.SelectedIndex = -1;
            }

            #endregion 出院时情况
            #region 病理诊断
            // Each rich text control gets both the plain text and its XML form from the main
            // record, and this pairing is repeated for most diagnosis, cost and consultation
            // fields below.
            this.txtPathologyDiagnosis.m_mthSetNewText(p_objContent.m_strPathologyDiagnosis, p_objMain.m_strPathologyDiagnosisXML);
            this.m_txtICDofPathologicalDiagn.m_mthSetNewText(p_objContent.m_strICDofPathologicalDiagn, p_objMain.m_strICDofPathologicalDiagnXML);
            this.m_txtPathologyDiagnosisID.m_mthSetNewText(p_objContent.m_strBingLiHao, p_objMain.m_strBingLiHaoXML);
            #endregion 病理诊断
            #region 损伤中毒
            this.txtScacheSource.m_mthSetNewText(p_objContent.m_strScacheSource, p_objMain.m_strScacheSourceXML);
            #endregion 损伤中毒
            #region 过敏史
            // An empty allergy value or "-" means no allergy. The value is rewritten to "-" on the
            // content object itself, so the caller's object is changed and the text box shows "-"
            // rather than blank.
            if (string.IsNullOrEmpty(p_objContent.m_strSensitive) || p_objContent.m_strSensitive == "-")
            {
                this.m_rdbYes.Checked = false;
                this.m_rdbNo.Checked = true;
                p_objContent.m_strSensitive = "-";
            }
            else
            {
                this.m_rdbYes.Checked = true;
                this.m_rdbNo.Checked = false;
            }
            this.txtSensitive.m_mthSetNewText(p_objContent.m_strSensitive, p_objMain.m_strSensitiveXML);
            #endregion 过敏史
            #region 抢救情况
            this.txtAccordWithOutHjalriria.Text = p_objContent.m_strAccordWithOutHjalriria;
            this.txtAccordClinicWithPathology.Text = p_objContent.m_strAccordClinicWithPathology;
            this.txtAccordRadiateWithPathology.Text = p_objContent.m_strAccordRadiateWithPathology;

            this.txtSalveTimes.m_mthSetNewText(p_objContent.m_strSalveTimes, p_objMain.m_strSalveTimesXML);

            this.txtSalveSuccess.m_mthSetNewText(p_objContent.m_strSalveSuccess, p_objMain.m_strSalveSuccessXML);
            #endregion 抢救情况
            this.txtAccordInWithOut.Text = p_objContent.m_strAccordInWithOut;
            this.txtAccordBeforeOperationWithAfter.Text = p_objContent.m_strAccordBeforeOperationWithAfter;


            #region 病案质量
            //病案质量
            this.gpbQuality.Tag = p_objContent.m_strQuality;
            // Codes "0", "1" and "2" select the three quality radio buttons. Any other value
            // leaves the buttons as they were, while the group Tag still receives the raw value.
            switch (p_objContent.m_strQuality)
            {
                case "0": this.rdbQuality1.Checked = true; break;
                case "1": this.rdbQuality2.Checked = true; break;
                case "2": this.rdbQuality3.Checked = true; break;
            }
            // The QC time is cleared first, so a record with no usable QC time does not show the
            // previous record's value. It is set only when the text parses to a date other than
            // DateTime.MinValue.
            this.dtpQCTime.m_mthClearValue();
            DateTime datetemp = DateTime.MinValue;
            if (DateTime.TryParse(p_objContent.m_strQCTime, out datetemp)
                && datetemp != DateTime.MinValue)
            {
                this.dtpQCTime.m_mthSetValue(p_objContent.m_strQCTime);
            }
            //手术
            switch (p_objContent.m_strOperation)
            {
                // "0" and "1" pick the two operation radio buttons; other values leave both as
                // they were.
                case "0": this.radioButton1.Checked = true; break;
                case "1": this.radioButton2.Checked = true; break;
            }
            #endregion 病案质量
            #region 医疗费用
            // Cost fields are only copied as text with their XML; no totals are checked or
            // recalculated here.
            this.txtTotalAmt.m_mthSetNewText(p_objContent.m_strTotalAmt, p_objMain.m_strTotalAmtXML);
            this.txtSelfPay.m_mthSetNewText(p_objContent.m_strSelfamt, p_objMain.m_strSelfamtXML);
            this.txtNormalServPay.m_mthSetNewText(p_objContent.m_strNormalServamt, p_objMain.m_strNormalServamtXML);
            this.txtNormalOprationPay.m_mthSetNewText(p_objContent.m_strNormalOpratamt, p_objMain.m_strNormalOpratamtXML);
            this.txtNurseAmt.m_mthSetNewText(p_objContent.m_strNurseAmt, p_objMain.m_strNurseAmtXML);
            this.txtOtherAmt1.m_mthSetNewText(p_objContent.m_strOtherAmt1, p_objMain.m_strOtherAmt1XML);
            this.txtPathologicalDiagPay.m_mthSetNewText(p_objContent.m_strbinglizdamt, p_objMain.m_strbinglizdamtXML);
            this.txtLabDiagPay.m_mthSetNewText(p_objContent.m_strlabzdamt, p_objMain.m_strlabzdamtXML);
            this.txtImageDiagPay.m_mthSetNewText(p_objContent.m_strimagezdamt, p_objMain.m_strimagezdamtXML);
            this.txtLinchuangzhenduan.m_mthSetNewText(p_objContent.m_strzdprojectamt, p_objMain.m_strzdprojectamtXML);
            this.txtNonSurgTreatPay.m_mthSetNewText(p_objContent.m_strnonoprationamt, p_objMain.m_strnonoprationamtXML);
            this.txtPhysicalTherapyPay.m_mthSetNewText(p_objContent.m_strwulizhiliaoamt, p_objMain.m_strwulizhiliaoamtXML);
            this.txtAnesthesia.m_mthSetNewText(p_objContent.m_strAnaethesiaAmt, p_objMain.m_strAnaethesiaAmtXML);
            this.txtSurgeonTreatPay.m_mthSetNewText(p_objContent.m_strOperationtreatamt, p_objMain.m_strOperationtreatamtXML);
            this.txtSurgeonPay.m_mthSetNewText(p_objContent.m_strOperationAmt, p_objMain.m_strOperationAmtXML);
            this.txtRecoveredPay.m_mthSetNewText(p_objContent.m_strkangfuamt, p_objMain.m_strkangfuamtXML);
            this.txtChineseMediPay.m_mthSetNewText(p_objContent.m_strzhongyiamt, p_objMain.m_strzhongyiamtXML);
            this.txtMedicinePay.m_mthSetNewText(p_objContent.m_strWMAmt, p_objMain.m_strWMAmtXML);
            this.txtAntimicrobialDrugPay.m_mthSetNewText(p_objContent.m_strkangjunyaoamt, p_objMain.m_strkangjunyaoamtXML);
            this.txtProprietaryChiMediPay.m_mthSetNewText(p_objContent.m_strCMFinishedAmt, p_objMain.m_strCMFinishedAmtXML);
            this.txtZhongcaoyaoAmt.m_mthSetNewText(p_objContent.m_strCMSemiFinishedAmt, p_objMain.m_strCMSemiFinishedAmtXML);
            this.txtAlbuminsProductPay.m_mthSetNewText(p_objContent.m_strbaidanbaiamt, p_objMain.m_strbaidanbaiamtXML);
            this.txtClottingPay.m_mthSetNewText(p_objContent.m_strningxueyinziamt, p_objMain.m_strningxueyinziamtXML);
            this.txtGlobulinPay.m_mthSetNewText(p_objContent.m_strqiudanbaiamt, p_objMain.m_strqiudanbaiamtXML);
            this.txtBloodPay.m_mthSetNewText(p_objContent.m_strBloodAmt, p_objMain.m_strBloodAmtXML);
            this.txtCytokinesPay.m_mthSetNewText(p_objContent.m_strsellamt, p_objMain.m_strsellamtXML);
            this.txtCheatDisposableMaterialPay.m_mthSetNewText(p_objContent.m_strOneTreatamt, p_objMain.m_strOneTreatamtXML);
            this.txtSurgeonDisposableMaterialPay.m_mthSetNewText(p_objContent.m_strOneOperationamt, p_objMain.m_strOneOperationamtXML);
            this.txtCheckDisposableMaterialPay.m_mthSetNewText(p_objContent.m_strOneCheckamt, p_objMain.m_strOneCheckamtXML);
            this.txtOtherAmt2.m_mthSetNewText(p_objContent.m_strOtherAmt2, p_objMain.m_strOtherAmt2XML);
            #endregion 医疗费用
            #region 死亡信息
            // Code "2" clears both autopsy buttons instead of selecting one. Codes outside "0" to
            // "2" change neither the Tag nor the buttons.
            switch (p_objContent.m_strCorpseCheck)
            {
                case "0":
                    gpbCorpseCheck.Tag = "0";
                    this.rdbCorpseCheckNO.Checked = true; break;
                case "1":
                    gpbCorpseCheck.Tag = "1";
                    this.rdbCorpseCheckYes.Checked = true; break;
                case "2":
                    gpbCorpseCheck.Tag = "2";
                    this.rdbCorpseCheckYes.Checked = false;
                    this.rdbCorpseCheckNO.Checked = false;
                    break;
            }
            #endregion 死亡信息
            #region 手术国家协议
            // "1" selects yes and "0" selects no; any other value keeps the previous Tag and
            // selection.
            switch (p_objContent.m_strSingleDiseaseType)
            {
                case "1":
                    m_grbSingleDiseaseType.Tag = "1";
                    this.m_rdbSingleDiseaseTypeY.Checked = true;
                    break;
                case "0":
                    m_grbSingleDiseaseType.Tag = "0";
                    this.m_rdbSingleDiseaseTypeN.Checked = true;
                    break;
            }
            #endregion 手术协议

            #region 麻醉医师和输血
            //血型
            this.txtBloodType.m_mthSetNewText(p_objContent.m_strBloodType, p_objMain.m_strBloodTypeXML);

            //RH
            switch (p_objContent.m_strBloodRh)
            {
                // Codes "1" to "4" each select one Rh button and store the code in the group Tag;
                // unknown codes leave the previous Rh choice in place.
                case "1":
                    gpbBloodRh.Tag = "1";
                    this.rdbBloodRh_Ka.Checked = true;
                    break;
                case "2":
                    gpbBloodRh.Tag = "2";
                    this.rdbBloodRh_An.Checked = true;
                    break;
                case "3":
                    gpbBloodRh.Tag = "3";
                    this.rdbBloodRh_UnKnown.Checked = true;
                    break;
                case "4":
                    gpbBloodRh.Tag = "4";
                    this.rdbBloodRh_No.Checked = true;
                    break;
            }
            #endregion 麻醉医师和输血

            #region 会诊
            this.txtConsultation.m_mthSetNewText(p_objContent.m_strConsultation, p_objMain.m_strConsultationXML);
            this.txtLongDistanctConsultation.m_mthSetNewText(p_objContent.m_strLongDistanctConsultation, p_objMain.m_strLongDistanctConsultationXML);
            #endregion 会诊
            #region 护理天数
            // Nursing-level day counts are copied as raw text with no numeric check.
            this.txtTOPLevel.Text = p_objContent.m_strTOPLevel;
            this.txtNurseLevelI.Text = p_objContent.m_strNurseLevelI;
            this.txtNurseLevelII.Text = p_objContent.m_strNurseLevelII;
            this.txtNurseLevelIII.Text = p_objContent.m_strNurseLevelIII;
            this.txtICU.Text = p_objContent.m_strICU;

            this.txtSpecialNurse.m_mthSetNewText(p_objContent.m_strSpecialNurse, p_objMain.m_strSpecialNurseXML);
            #endregion 护理天数
            #region cp数据内容
            // These clinical-pathway and insurance fields are plain text boxes, so only the text
            // is copied, without XML.
            this.m_txtICDofScacheSource.Text = p_objContent.m_strZDSS10;
            this.txtInsuranceNum.Text = p_objContent.m_strInsuranceNum;
            this.m_cboModeOfPayment.Text = p_objContent.m_strModeOfPayment;
            this.txtPatientHistoryNO.Text = p_objContent.m_strPatientHistoryNO;
            this.txtHealthID.m_mthSetNewText(p_objContent.m_strHealthNum, p_objMain.m_strHealthNumXML);
            this.m_txtBabyBornWeight.Text = p_objContent.m_strNewBornWeight;
            this.m_txtBabyInHosWeight.Text = p_objContent.m_strNewBornInHosWeight;

            // Admission and discharge route codes follow the same index-as-text rule as the
            // discharge-state combos above.
            index = -1;
            if (int.TryParse(p_objContent.m_strInHosWaySeq, out index))
            {
                this.m_cboInHosWay.SelectedIndex = index;
            }
            else
            {
                this.m_cboInHosWay.SelectedIndex = -1;
            }

            index = -1;
            if (int.TryParse(p_objContent.m_strOutWaySeq, out index))
            {
                this.m_cboOutHosWay.SelectedIndex = index;
            }
            else
            {
                this.m_cboOutHosWay.SelectedIndex = -1;
            }
            this.txtReceptHosName.Text = p_objContent.m_strReceptHosName;

            // Readmission-within-31-days uses the same "-" convention as allergies: empty or "-"
            // selects no and shows "-"; any other text selects yes and is shown as the reason.
            if (string.IsNullOrEmpty(p_objContent.m_strReasonIn31) || p_objContent.m_strReasonIn31 == "-")
            {
                m_rdbIn31No.Checked = true;
                m_rdbIn31Yes.Checked = false;
                this.txtInAgain.Text = "-";
            }
            else
            {
                m_rdbIn31No.Checked = false;
                m_rdbIn31Yes.Checked = true;
                this.txtInAgain.Text = p_objContent.m_strReasonIn31;

            }
            // Day, hour and minute parts for the admission and discharge values are copied as
            // separate strings, each into its own box.
            this.txtInDay.Text = p_objContent.m_strInhosDay;
            this.txtInHour.Text = p_objContent.m_strInhosHour;
            this.txtInMin.Text = p_objContent.m_strInhosMin;
            this.txtOutDay.Text = p_objContent.m_strOuthosDay;
            this.txtOutHour.Text = p_objContent.m_strOuthosHour;
            this.txtOutMin.Text = p_objContent.m_strOuthosMin;

            this.txtCpName.Text = p_objContent.m_strCPName;
            this.txtCpICD10.Text = p_objContent.m_strCPICD;

            // The clinical-pathway status is a combo index stored as text, handled like the other
            // combos.
            index = -1;
            if (int.TryParse(p_objContent.m_strCPStatus, out index))
            {
                this.m_cbxCp.SelectedIndex = index;
            }
            else
            {
                this.m_cbxCp.SelectedIndex = -1; //使用-1值，避免默认选中参加临床路径
            }
            #endregion cp数据内容

            //入院诊断书写日期
            if (p_objContent.m_strConfirmDiagnosisDate.ToString() != "0001-01-01 00:00:00"
                && p_objContent.m_strConfirmDiagnosisDate.ToString() != "1900-01-01 00:00:00")
            {
                // Only these two exact texts count as unset. Any other value replaces the HIS
                // admission time written by m_mthSetPatientCurrentInHjalririaDeptInfo. A null value
                // throws on ToString.
                m_dtmAdmissionDiagnosis.Value = DateTime.Parse(p_objContent.m_strConfirmDiagnosisDate);
            }
        }

        /// <summary>
        ///     显示其他诊断列表
        /// </summary>
        /// <param name="p_objOtherDiagnosisArr">其他诊断数组</param>
        private void m_mthSetOtherDiagnosisInfo(clsInHjalririaMainRecord_OtherDiagnosis[] p_objOtherDiagnosisArr)
        {
            // Rows are appended to m_dtbOtherDiagnosis without clearing it, so calling this twice
            // shows each diagnosis twice unless the table is emptied first.
            if (p_objOtherDiagnosisArr == null || p_objOtherDiagnosisArr.Length <= 0) return;

            // Seven columns: the description, five condition flags and the ICD-10 code, in the
            // same order as the table's columns.
            object[] objItem = new object[1 + 4 + 1 + 1];
          
            // objItem is reused on every pass; DataTable's Rows.Add builds a new row from the
            // array's current values, so each row keeps its own copy.
            for (int index = 0; index < p_objOtherDiagnosisArr.Length; index++)
            {
                objItem[0] = p_objOtherDiagnosisArr[index].m_strDiagnosisDesc;
                // The condition code turns on exactly one of the five flags. For example, "2" sets
                // column 3 true and the other four false. Any code other than "0" to "4",
                // including null, leaves all five false.
                switch (p_objOtherDiagnosisArr[index].m_strConditionSeq)
                {
                    //入院病情
                    case "0":
                        objItem[1] = true;
                        objItem[2] = false;
                        objItem[3] = false;
                        objItem[4] = false;
                        objItem[5] = false;
                        break;
                    case "1":
                        objItem[1] = false;
                        objItem[2] = true;
                        objItem[3] = false;
                        objItem[4] = false;
                        objItem[5] = false;
                        break;
                    case "2":
                        objItem[1] = false;
                        objItem[2] = false;
                        objItem[3] = true;
                        objItem[4] = false;
                        objItem[5] = false;
                        break;
                    case "3":
                        objItem[1] = false;
                        objItem[2] = false;
                        objItem[3] = false;
                        objItem[4] = true;
                        objItem[5] = false;
                        break;
                    case "4":
                        objItem[1] = false;
                        objItem[2] = false;
                        objItem[3] = false;
                        objItem[4] = false;
                        objItem[5] = true;
                        break;
                    default:
                        objItem[1] = false;
                        objItem[2] = false;
                        objItem[3] = false;
                        objItem[4] = false;
                        objItem[5] = false;
                        break;
                }
                objItem[6] = p_objOtherDiagnosisArr[index].m_strICD10;
                // Rows.Add throws if the table's column count or types do not accept these seven
                // values.
                this.m_dtbOtherDiagnosis.Rows.Add(objItem);
            }
        }

        /// <summary>
        /// 转换转归情况
        /// </summary>
        /// <param name="pstring">数据</param>
        /// <param name="pflag"></param>
        /// <returns></returns>
        private string ConvertState(string pstring, int pflag)
        {
            // pflag 0 maps an outcome label to its code, and any other pflag maps a code back to
            // its label. For example, "好转" gives "2" and "2" gives "好转", so the two directions
            // round-trip for the five known values.
            string pstate;
            if (pflag == 0)
            {
                try
                {
                    switch (pstring.Trim())
                    {
                        case "治愈":
                            pstate = "1";
                            break;
                        case "好转":
                            pstate = "2";
                            break;
                        case "未愈":
                            pstate = "3";
                            break;
                        case "死亡":
                            pstate = "4";
                            break;
                        case "其他":
                            pstate = "5";
                            break;
                        default:
                            // Unrecognised text falls back to "1", the same code as "治愈".
                            pstate = "1";
                            break;
                    }
                }
                catch
                {
                    // A null input makes Trim throw; the catch turns that into the same default as
                    // unknown text.
                    pstate = "1";
                }
            }
            else
            {
                try
                {
                    switch (pstring.Trim())
                    {
                        case "1":
                            pstate = "治愈";
                            break;
                        case "2":
                            pstate = "好转";
                            break;
                        case "3":
                            pstate = "未愈";
                            break;
                        case "4":
                            pstate = "死亡";
                            break;
                        case "5":
                            pstate = "其他";
                            break;
                        default:
                            // Unknown codes, and null through the catch below, map to "治愈",
                            // matching the default of the other direction.
                            pstate = "治愈";
                            break;
                    }

                }
                catch
                {
                    pstate = "治愈";
                }
            }
            return pstate;
        }

        private string ConvertStateIn(string pstring, int pflag)
        {
            string pstate;
            // This helper uses pflag 3 for code to label, unlike the outcome helper, where 0
            // selects the label-to-code direction. Any other pflag maps a label to its code.
            if (pflag == 3)
            {
                try
                {
                    // For example, "1" gives "临床未确定". Unknown codes and null input both fall back
                    // to "无".
                    switch (pstring.Trim())
                    {
                        case "0":
                            pstate = "有";
                            break;
                        case "1":
                            pstate = "临床未确定";
                            break;
                        case "2":
                            pstate = "情况不明";
                            break;
                        case "3":
                            pstate = "无";
                            break;
                        default:
                            pstate = "无";
                            break;
                    }
                }
                catch
                {
                    pstate = "无";
                }
            }
            else
            {
                try
                {
                    // Reverse mapping: "情况不明" gives "2". Unknown labels and null input give "3",
                    // the code for "无", so both directions share the same default.
                    switch (pstring.Trim())
                    {
                        case "有":
                            pstate = "0";
                            break;
                        case "临床未确定":
                            pstate = "1";
                            break;
                        case "情况不明":
                            pstate = "2";
                            break;
                        case "无":
                            pstate = "3";
                            break;
                        default:
                            pstate = "3";
                            break;
                    }

                }
                catch
                {
                    pstate = "3";
                }
            }
            return pstate;
        }
    }
}
