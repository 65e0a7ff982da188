/*
 * Loads a saved record into the form's controls and converts outcome and presence labels to and
 * from their stored codes. m_mthSetMainInfo takes a main object and a content object. Free-text
 * fields pair the content text with the main object's XML through m_mthSetNewText, coded choices
 * are matched to radio buttons or combo-box indexes, and signer fields go through the sign
 * helpers. m_mthSetOtherDiagnosisInfo appends one row per extra diagnosis to m_dtbOtherDiagnosis
 * and spreads its condition code over five boolean columns. ConvertState and ConvertStateIn each
 * map in both directions, chosen by a flag, and fall back to a default for unknown or null input.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_cydavan : frmHRPBaseForm, PublicFunction
    {
        #region --初始化界面内容
        /// <summary>
        /// Needs both objects. If either is null it only runs the case-history default lookup and
        /// returns, leaving every control as it was. Otherwise it overwrites the controls field by
        /// field, except where a switch meets a code it does not list; that control keeps its
        /// previous state.
        /// </summary>
        private void m_mthSetMainInfo(clsInHjalririaMainRecord_Main p_objMain, clsInHjalririaMainRecord_Content p_objContent)
        {
            if (p_objMain == null || p_objContent == null)
            {
                // Only the session guard below decides whether the lookup runs, and a null session
                // still returns without filling anything.
                string dateMin = m_ObjCurrentEmrPatient.m_dtmHISInDate.ToString("yyyy-MM-dd HH:mm:ss");
                clsInPatientCaseHisoryDefaultDomain CommonCaseHisoryDefaultDomain = new clsInPatientCaseHisoryDefaultDomain();
                if (m_ObjCurrentEmrPatientSession != null)
                {
                    CommonCaseHisoryDefaultDomain.lngGetAllInPatientCaseHisoryDefault(m_ObjCurrentEmrPatientSession.m_strRegisterId);
                }
                return;
            }

            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot read, so a malformed open date stops the load here before any other
            // control is filled.
            m_dtpCreateDate.Value = Convert.ToDateTime(p_objMain.m_strOpenDate);

            // Each m_mthSetNewText call takes the plain text from the content object and its XML
            // from the main object, and the two must belong to the same field.
            this.txtDiagnosis.m_mthSetNewText(p_objContent.m_strDiagnosis, p_objMain.m_strDiagnosisXML);
            this.txtDiagnosisZhongYi.m_mthSetNewText(p_objContent.m_strDiagnosiszhong, p_objMain.m_strDiagnosiszhongXML);
            this.txtzhuzhengICD.m_mthSetNewText(p_objContent.m_strZhuZhengICD, p_objMain.m_strZhuZhengICDS);
            // The current open date comes from the content object, not from
            // p_objMain.m_strOpenDate, which was used for the picker above.
            m_strCurrentOpenDate = p_objContent.m_strOpenDate;
            // Commit stays available for every value of m_intISHANDIN except 1.
            if (p_objMain.m_intISHANDIN == 1)
            {
                m_cmdCommit.Enabled = false;
            }
            else
            {
                m_cmdCommit.Enabled = true;
            }

            int num = 0;
            int num1 = 0;
            // m_strBirthPlace must be non-null, since Trim is called on it. A blank value clears
            // all three boxes instead.
            if (p_objContent.m_strBirthPlace.Trim() != "")
            {
                // num is the first '>' and num1 the last, so the string must hold at least two of
                // them, at least three characters apart, or the Substring calls below throw
                // ArgumentOutOfRangeException.
                num = p_objContent.m_strBirthPlace.IndexOf(">");
                num1 = p_objContent.m_strBirthPlace.LastIndexOf(">");
                m_cboProvince.Text = p_objContent.m_strBirthPlace.Substring(0, num);
                // The city part skips one character after the first '>' and one before the last:
                // for "A> B >C", num is 1 and num1 is 5, so Substring(3, 1) gives "B".
                m_cboCity.Text = p_objContent.m_strBirthPlace.Substring(num + 2, num1 - num - 3);
                // The county runs from just after the last '>' to the end; in the same example
                // Substring(6, 1) gives "C".
                m_cboCounty.Text = p_objContent.m_strBirthPlace.Substring(num1 + 1, p_objContent.m_strBirthPlace.Length - num1 - 1);
            }
            else
            {
                m_cboProvince.Text = "";
                m_cboCity.Text = "";
                m_cboCounty.Text = "";
            }

            // These ICD-10 codes are plain Text assignments with no XML.
            this.txtDiagnosisICD10.Text = p_objMain.m_strMZICD10;
            this.txtDiagnosisICD10ZY.Text = p_objMain.m_strMZZYICD10;
            this.txtICD_10OfMain.Text = p_objMain.m_strMAINICD10;
            this.txtICD_10OfMainzhongyi.Text = p_objMain.m_strMAINICD10Zhong;

            // The raw code goes into the panel's Tag before the switch, so even a code with no
            // matching radio button is kept in Tag.
            this.panel44.Tag = p_objContent.m_strSSLC;
            // Codes "1" to "3" each check one radio, and any other value leaves the buttons
            // unchanged. The four switches below follow the same pattern with codes "1" and "2".
            switch (p_objContent.m_strSSLC)
            {
                case "1":
                    this.rdbLCZY.Checked = true;
                    break;
                case "2":
                    this.rdbLCXY.Checked = true;
                    break;
                case"3":
                    this.rdbLCNo.Checked = true;
                    break;
            }
            this.panel45.Tag = p_objContent.m_strZYZJ;
            switch (p_objContent.m_strZYZJ)
            {
                case "1":
                    this.rdbUseZY.Checked = true;
                    break;
                case "2":
                    this.rdbNoUseZY.Checked = true;
                    break;
            }
            this.panel46.Tag = p_objContent.m_strZYSB;
            switch (p_objContent.m_strZYSB)
            {
                case "1":
                    this.rdbUseZYDevice.Checked = true;
                    break;
                case "2":
                    this.rdbNoUseZYDevice.Checked = true;
                    break;
            }
            this.panel47.Tag = p_objContent.m_strZYJS;
            switch (p_objContent.m_strZYJS)
            {
                case "1":
                    this.rdbUseZYTech.Checked = true;
                    break;
                case "2":
                    this.rdbNoUseZYTech.Checked = true;
                    break;
            }
            this.panel48.Tag = p_objContent.m_strBZSH;
            switch (p_objContent.m_strBZSH)
            {
                case "1":
                    this.rdbBZSHYES.Checked = true;
                    break;
                case "2":
                    this.rdbBZSHNO.Checked = true;
                    break;
            }

            // --签名
            System.Windows.Forms.TextBoxBase[] objTextBoxArr;
            // The eleven text boxes line up by position with the eleven rows of strArrArr and the
            // eleven flags passed below. Adding a signer means extending all three in the same
            // order.
            objTextBoxArr = new System.Windows.Forms.TextBoxBase[]{txtDoctor,txtQCNurse,txtCoder,txtDirectorDt,txtSubDirectorDt,txtQCDt,txtDt,txtInHjalririaDt,
            txtAttendInForAdvancesStudyDt,txtRespNurse,txtIntern};

            // Each row holds a code, a display name and an empty third entry for the matching text
            // box.
            string[][] strArrArr = new string[][]
            {
                new string[]{ p_objContent.m_strDoctor,p_objContent.m_strDoctorName,""},
                new string[]{ p_objContent.m_strQCNurse,p_objContent.m_strQCNurseName,""},
                new string[]{ p_objContent.m_strCoder,p_objContent.m_strCoderName,""},
                new string[]{ p_objContent.m_strDirectorDt,p_objContent.m_strDirectorDtName,""},
                new string[]{ p_objContent.m_strSubDirectorDt,p_objContent.m_strSubDirectorDtName,""},
                new string[]{ p_objContent.m_strQCDt,p_objContent.m_strQCDtName,""},
                new string[]{ p_objContent.m_strDt,p_objContent.m_strDtName,""},
                new string[]{ p_objContent.m_strInHjalririaDt,p_objContent.m_strInHjalririaDtName,""},
                new string[]{ p_objContent.m_strAttendInForAdvancesStudyDt,p_objContent.m_strAttendInForAdvancesStudyDtName,""},
                new string[]{ p_objContent.m_strRespNurse,p_objContent.m_strRespNurseName,""},
                new string[]{ p_objContent.m_strIntern,p_objContent.m_strInternName,""}
            };
            // All eleven flags are true, and so is the last argument; their effect is defined in
            // m_mthAddSignToTextBoxByValue.
            m_mthAddSignToTextBoxByValue(objTextBoxArr, strArrArr, new bool[] { true, true, true, true, true, true, true, true, true, true, true }, true);
            // The record's creator is shown in m_txtSign by looking up the employee number, not by
            // a stored name.
            this.m_mthAddSignToTextBoxByEmpNo(new System.Windows.Forms.TextBoxBase[] { this.m_txtSign }, new string[] { p_objMain.m_strCreateUserID }, new bool[] { true });


            // The main and subsidiary diagnosis fields reuse the text-and-XML pairing; only the
            // subsidiary ICD text is a plain assignment.
            this.txtMainDiagnosis.m_mthSetNewText(p_objContent.m_strMainDiagnosis, p_objMain.m_strMainDiagnosisXML);
            this.txtMainDiagnosiszhongyi.m_mthSetNewText(p_objContent.m_strMainDiagnosisZhong, p_objMain.m_strMainDiagnosisZhongXML);
            this.txtzhuzheng.m_mthSetNewText(p_objContent.m_strZhuZheng, p_objMain.m_strZhuZhengXML);
            this.m_txtSubsidiaryDiagnosis.m_mthSetNewText(p_objContent.m_strSUBSIDIARYDIAGNOSIS, p_objMain.m_strSUBSIDIARYDIAGNOSISXML);
            this.m_txtICDofSubsidiaryDiagnosis.Text = (p_objContent.m_strICDOFSUBSIDIARYDIAGNOSIS);
            // Stored sequence strings are combo-box indexes. Non-numeric, empty or null text makes
            // TryParse fail and clears the selection with -1.
            int intMainInStateSeq = -1;
            // A number that is neither -1 nor a valid item index makes the SelectedIndex setter
            // throw ArgumentOutOfRangeException, so stored indexes must fit the combo's item list.
            // The five blocks below work the same way.
            if (System.Int32.TryParse(p_objContent.m_strMainInStateSeq, out intMainInStateSeq))
            {
                this.m_cboMainInStateseq.SelectedIndex = intMainInStateSeq;
            }
            else
            {
                this.m_cboMainInStateseq.SelectedIndex = -1;
            }

            int intMainZhuSeqIn = -1;
            if (Int32.TryParse(p_objContent.m_strMainZHUSeqIn, out intMainZhuSeqIn))
            {
                this.m_cboMainSeqZYIn.SelectedIndex = intMainZhuSeqIn;
            }
            else
            {
                this.m_cboMainSeqZYIn.SelectedIndex = -1;
            }

            int intMainZhongSeqIn = -1;
            if (Int32.TryParse(p_objContent.m_strMainZHongSeqIn, out intMainZhongSeqIn))
            {
                this.m_cboMainSeqZYZZIn.SelectedIndex = intMainZhongSeqIn;
            }
            else
            {
                this.m_cboMainSeqZYZZIn.SelectedIndex = -1;
            }

            int intMainConditionSeq = -1;
            if (Int32.TryParse(p_objContent.m_strMainConditionSeq, out intMainConditionSeq))
            {
                this.m_cboMainSeq.SelectedIndex = intMainConditionSeq;
            }
            else
            {
                this.m_cboMainSeq.SelectedIndex = -1;
            }

            int intMainConditionSeqZhong = -1;
            if (Int32.TryParse(p_objContent.m_strMainConditionSeqZhong, out intMainConditionSeqZhong))
            {
                this.m_cboZYZBOutSeq.SelectedIndex = intMainConditionSeqZhong;
            }
            else
            {
                this.m_cboZYZBOutSeq.SelectedIndex = -1;
            }

            int intZhuZhengSeq = -1;
            if (Int32.TryParse(p_objContent.m_strZhuZhengSeq, out intZhuZhengSeq))
            {
                this.m_cboZYZZOutSeq.SelectedIndex = intZhuZhengSeq;
            }
            else
            {
                this.m_cboZYZZOutSeq.SelectedIndex = -1;
            }

            // Pathology, sensitivity and agreement fields follow the same pairing of content text
            // with main XML.
            this.txtPathologyDiagnosis.m_mthSetNewText(p_objContent.m_strPathologyDiagnosis, p_objMain.m_strPathologyDiagnosisXML);
            this.m_txtICDofPathologicalDiagn.m_mthSetNewText(p_objContent.m_strICDofPathologicalDiagn, p_objMain.m_strICDofPathologicalDiagnXML);
            this.m_txtPathologyDiagnosisID.m_mthSetNewText(p_objContent.m_strBingLiHao, p_objMain.m_strBingLiHaoXML);
            this.txtScacheSource.m_mthSetNewText(p_objContent.m_strScacheSource, p_objMain.m_strScacheSourceXML);
            this.txtSensitive.m_mthSetNewText(p_objContent.m_strSensitive, p_objMain.m_strSensitiveXML);
            // The yes/no radios are derived from the sensitivity text rather than stored
            // separately. Empty, null or exactly "无" selects No, and any other text selects Yes.
            if (string.IsNullOrEmpty(p_objContent.m_strSensitive) || p_objContent.m_strSensitive == "无")
            {
                this.m_rdbYes.Checked = false;
                this.m_rdbNo.Checked = true;
            }
            else
            {
                this.m_rdbYes.Checked = true;
                this.m_rdbNo.Checked = false;
            }

            this.txtAccordWithOutHjalriria.m_mthSetNewText(p_objContent.m_strAccordWithOutHjalriria, p_objMain.m_strAccordWithOutHjalririaXML);
            this.txtAccordClinicWithPathology.m_mthSetNewText(p_objContent.m_strAccordClinicWithPathology, p_objMain.m_strAccordClinicWithPathologyXML);
            this.txtAccordRadiateWithPathology.m_mthSetNewText(p_objContent.m_strAccordRadiateWithPathology, p_objMain.m_strAccordRadiateWithPathologyXML);
            this.txtSalveTimes.m_mthSetNewText(p_objContent.m_strSalveTimes, p_objMain.m_strSalveTimesXML);
            this.txtSalveSuccess.m_mthSetNewText(p_objContent.m_strSalveSuccess, p_objMain.m_strSalveSuccessXML);
            this.txtAccordInWithOut.m_mthSetNewText(p_objContent.m_strAccordInWithOut, p_objMain.m_strAccordInWithOutXML);
            this.txtAccordBeforeOperationWithAfter.m_mthSetNewText(p_objContent.m_strAccordBeforeOperationWithAfter, p_objMain.m_strAccordBeforeOperationWithAfterXML);
            // Quality codes are zero-based while the radio names start at 1, so "0" checks
            // rdbQuality1 and "2" checks rdbQuality3. Other codes leave the radios unchanged but
            // still land in the group box's Tag.
            this.gpbQuality.Tag = p_objContent.m_strQuality;
            switch (p_objContent.m_strQuality)
            {
                case "0":
                    this.rdbQuality1.Checked = true;
                    break;
                case "1":
                    this.rdbQuality2.Checked = true;
                    break;
                case "2":
                    this.rdbQuality3.Checked = true;
                    break;
                default:
                    break;
            }

            // The QC time picker is always cleared first, so a missing or unreadable time leaves
            // it empty instead of holding a value from a previous record.
            this.dtpQCTime.m_mthClearValue();
            DateTime dtm = DateTime.MinValue;
            // A time that parses to DateTime.MinValue counts as absent. The picker receives the
            // original string, not the parsed value.
            if (DateTime.TryParse(p_objContent.m_strQCTime, out dtm) && dtm != DateTime.MinValue)
            {
                this.dtpQCTime.m_mthSetValue(new string[] { p_objContent.m_strQCTime });
            }

            // Unlike the switches above, this one records no Tag, and codes other than "0" and "1"
            // leave both radios as they were.
            switch (p_objContent.m_strOperation)
            {
                case "0":
                    this.radioButton1.Checked = true;
                    break;
                case "1":
                    this.radioButton2.Checked = true;
                    break;
            }


            // The cost fields below are loaded one to one as content text with main XML; no totals
            // are computed here.
            this.txtTotalAmt.m_mthSetNewText(p_objContent.m_strTotalAmt, p_objMain.m_strTotalAmtXML);
            this.txtSelfPay.m_mthSetNewText(p_objContent.m_strSelfamt, p_objMain.m_strSelfamtXML);
            this.txtNormalServPay.m_mthSetNewText(p_objContent.m_strNormalServamt, p_objMain.m_strNormalServamtXML);
            this.txtZYBZLAmt.m_mthSetNewText(p_objContent.m_strZYBZLamt, p_objMain.m_strZYBZLamtXML);
            this.txtZYBZLZHZamt.m_mthSetNewText(p_objContent.m_strZYBZLZHZamt, p_objMain.m_strZYBZLZHZamtXML);
            this.txtNormalOprationPay.m_mthSetNewText(p_objContent.m_strNormalOpratamt, p_objMain.m_strNormalOpratamtXML);
            this.txtNurseAmt.m_mthSetNewText(p_objContent.m_strNurseAmt, p_objMain.m_strNurseAmtXML);
            this.txtOtherAmt1.m_mthSetNewText(p_objContent.m_strOtherAmt1, p_objMain.m_strOtherAmt1XML);
            this.txtPathologicalDiagPay.m_mthSetNewText(p_objContent.m_strbinglizdamt, p_objMain.m_strbinglizdamtXML);
            this.txtLabDiagPay.m_mthSetNewText(p_objContent.m_strlabzdamt, p_objMain.m_strlabzdamtXML);
            this.txtImageDiagPay.m_mthSetNewText(p_objContent.m_strimagezdamt, p_objMain.m_strimagezdamtXML);
            this.txtLinchuangzhenduan.m_mthSetNewText(p_objContent.m_strzdprojectamt, p_objMain.m_strzdprojectamtXML);
            this.txtNonSurgTreatPay.m_mthSetNewText(p_objContent.m_strnonoprationamt, p_objMain.m_strnonoprationamtXML);
            this.txtPhysicalTherapyPay.m_mthSetNewText(p_objContent.m_strwulizhiliaoamt, p_objMain.m_strwulizhiliaoamtXML);
            this.txtSurgeonTreatPay.m_mthSetNewText(p_objContent.m_strOperationtreatamt, p_objMain.m_strOperationtreatamtXML);
            this.txtAnesthesia.m_mthSetNewText(p_objContent.m_strAnaethesiaAmt, p_objMain.m_strAnaethesiaAmtXML);
            this.txtSurgeonPay.m_mthSetNewText(p_objContent.m_strOperationAmt, p_objMain.m_strOperationAmtXML);
            this.txtRecoveredPay.m_mthSetNewText(p_objContent.m_strkangfuamt, p_objMain.m_strkangfuamtXML);
            this.txtZYZD.m_mthSetNewText(p_objContent.m_strZYZDamt, p_objMain.m_strZYZDamtXML);
            this.txtZYZLamt.m_mthSetNewText(p_objContent.m_strzhongyiamt, p_objMain.m_strzhongyiamtXML);
            this.txtZYWZ.m_mthSetNewText(p_objContent.m_strZYWZamt, p_objMain.m_strZYWZamtXML);
            this.txtZYGS.m_mthSetNewText(p_objContent.m_strZYGSamt, p_objMain.m_strZYGSamtXML);
            this.txtZYZC.m_mthSetNewText(p_objContent.m_strZCYJFamt, p_objMain.m_strZCYJFamtXML);
            this.txtZYTN.m_mthSetNewText(p_objContent.m_strZYTNamt, p_objMain.m_strZYTNamtXML);
            this.txtZYGC.m_mthSetNewText(p_objContent.m_strZYGCamt, p_objMain.m_strZYGCamtXML);
            this.txtZYTSZL.m_mthSetNewText(p_objContent.m_strZYTSamt, p_objMain.m_strZYTSamtXML);
            this.txtZYTSTP.m_mthSetNewText(p_objContent.m_strZYTSTPamt, p_objMain.m_strZYTSTPamtXML);
            this.txtBZSS.m_mthSetNewText(p_objContent.m_strBZSSamt, p_objMain.m_strBZSSamtXML);
            this.txtMedicinePay.m_mthSetNewText(p_objContent.m_strWMAmt, p_objMain.m_strWMAmtXML);
            this.txtAntimicrobialDrugPay.m_mthSetNewText(p_objContent.m_strkangjunyaoamt, p_objMain.m_strkangjunyaoamtXML);
            this.txtProprietaryChiMediPay.m_mthSetNewText(p_objContent.m_strCMFinishedAmt, p_objMain.m_strCMFinishedAmtXML);
            this.txtZYZJ.m_mthSetNewText(p_objContent.m_strZYZJamt, p_objMain.m_strZYZJamtXML);
            this.txtZhongcaoyaoAmt.m_mthSetNewText(p_objContent.m_strCMSemiFinishedAmt, p_objMain.m_strCMSemiFinishedAmtXML);
            this.txtBloodPay.m_mthSetNewText(p_objContent.m_strBloodAmt, p_objMain.m_strBloodAmtXML);
            this.txtAlbuminsProductPay.m_mthSetNewText(p_objContent.m_strbaidanbaiamt, p_objMain.m_strbaidanbaiamtXML);
            this.txtGlobulinPay.m_mthSetNewText(p_objContent.m_strqiudanbaiamt, p_objMain.m_strqiudanbaiamtXML);
            this.txtClottingPay.m_mthSetNewText(p_objContent.m_strningxueyinziamt, p_objMain.m_strningxueyinziamtXML);
            this.txtCytokinesPay.m_mthSetNewText(p_objContent.m_strsellamt, p_objMain.m_strsellamtXML);
            this.txtCheckDisposableMaterialPay.m_mthSetNewText(p_objContent.m_strOneCheckamt, p_objMain.m_strOneCheckamtXML);
            this.txtCheatDisposableMaterialPay.m_mthSetNewText(p_objContent.m_strOneTreatamt, p_objMain.m_strOneTreatamtXML);
            this.txtSurgeonDisposableMaterialPay.m_mthSetNewText(p_objContent.m_strOneOperationamt, p_objMain.m_strOneOperationamtXML);
            this.txtOtherAmt2.m_mthSetNewText(p_objContent.m_strOtherAmt2, p_objMain.m_strOtherAmt2XML);

            // Here Tag is set inside each case, so an unlisted code leaves the group box's
            // previous Tag in place.
            switch (p_objContent.m_strCorpseCheck)
            {
                case "0":
                    this.gpbCorpseCheck.Tag = "0";
                    this.rdbCorpseCheckNO.Checked = true;
                    break;
                case "1":
                    this.gpbCorpseCheck.Tag = "1";
                    this.rdbCorpseCheckYes.Checked = true;
                    break;
                // Code "2" unchecks both radios, so neither choice appears selected while Tag
                // still records "2".
                case "2":
                    this.gpbCorpseCheck.Tag = "2";
                    this.rdbCorpseCheckYes.Checked = false;
                    this.rdbCorpseCheckNO.Checked = false;
                    break;
            }

            // "1" selects the Y radio and "0" the N radio. Tag changes only for these two codes.
            switch (p_objContent.m_strSingleDiseaseType)
            {
                case "1":
                    this.m_grbSingleDiseaseType.Tag = "1";
                    this.m_rdbSingleDiseaseTypeY.Checked = true;
                    break;
                case "0":
                    this.m_grbSingleDiseaseType.Tag = "0";
                    this.m_rdbSingleDiseaseTypeN.Checked = true;
                    break;
            }
            this.txtBloodType.m_mthSetNewText(p_objContent.m_strBloodType, p_objMain.m_strBloodTypeXML);

            // Four codes map to four radios, and Tag is set only for those codes.
            switch (p_objContent.m_strBloodRh)
            {
                case "1":
                    this.gpbBloodRh.Tag = "1";
                    this.rdbBloodRh_Ka.Checked = true;
                    break;
                case "2":
                    this.gpbBloodRh.Tag = "2";
                    this.rdbBloodRh_An.Checked = true;
                    break;
                case "3":
                    this.gpbBloodRh.Tag = "3";
                    this.rdbBloodRh_UnKnown.Checked = true;
                    break;
                case "4":
                    this.gpbBloodRh.Tag = "4";
                    this.rdbBloodRh_No.Checked = true;
                    break;
            }

            //=============
            this.txtConsultation.m_mthSetNewText(p_objContent.m_strConsultation, p_objMain.m_strConsultationXML);
            // Consultation, nursing-level and ICU fields use the same text-and-XML pairing.
            this.txtLongDistanctConsultation.m_mthSetNewText(p_objContent.m_strLongDistanctConsultation, p_objMain.m_strLongDistanctConsultationXML);
            this.txtTOPLevel.m_mthSetNewText(p_objContent.m_strTOPLevel, p_objMain.m_strTOPLevelXML);
            this.txtNurseLevelI.m_mthSetNewText(p_objContent.m_strNurseLevelI, p_objMain.m_strNurseLevelIXML);
            this.txtNurseLevelII.m_mthSetNewText(p_objContent.m_strNurseLevelII, p_objMain.m_strNurseLevelIIXML);
            this.txtNurseLevelIII.m_mthSetNewText(p_objContent.m_strNurseLevelIII, p_objMain.m_strNurseLevelIIIXML);
            this.txtICU.m_mthSetNewText(p_objContent.m_strICU, p_objMain.m_strICUXML);
            this.txtSpecialNurse.m_mthSetNewText(p_objContent.m_strSpecialNurse, p_objMain.m_strSpecialNurseXML);

            // These fields are copied straight into Text with no XML, and the payment mode is set
            // through the combo's Text rather than an index.
            this.m_txtICDofScacheSource.Text = p_objContent.m_strZDSS10;
            this.txtInsuranceNum.Text = p_objContent.m_strInsuranceNum;
            this.m_cboModeOfPayment.Text = p_objContent.m_strModeOfPayment;
            this.txtPatientHistoryNO.Text = p_objContent.m_strPatientHistoryNO;



            //=============================

            //=============================主页新增字段
            this.txtHealthID.m_mthSetNewText(p_objContent.m_strHealthNum, p_objMain.m_strHealthNumXML);
            // Newborn weights are copied as text with no numeric check.
            this.m_txtBabyBornWeight.Text = p_objContent.m_strNewBornWeight;
            this.m_txtBabyInHosWeight.Text = p_objContent.m_strNewBornInHosWeight;

            //==============================入院途径
            int intInHosWaySeq = -1;
            // The same index rule as the sequence combos above applies here: unparseable text
            // clears the selection.
            if (System.Int32.TryParse(p_objContent.m_strInHosWaySeq, out intInHosWaySeq))
            {
                this.m_cboInHosWay.SelectedIndex = intInHosWaySeq;
            }
            else
            {
                this.m_cboInHosWay.SelectedIndex = -1;
            }
            //==============================出院去向
            int intOutHosWaySeq = -1;
            // If the stored value is not a number, the selection is cleared and txtReceptHosName
            // is not touched.
            if (System.Int32.TryParse(p_objContent.m_strOutWaySeq, out intOutHosWaySeq))
            {
                this.m_cboOutHosWay.SelectedIndex = intOutHosWaySeq;

                // Only out-going indices 1 and 2 load the receiving hjalriria name. For other
                // indices the text box keeps whatever it held before.
                if (intOutHosWaySeq == 1 || intOutHosWaySeq == 2)
                {
                    this.txtReceptHosName.Text = p_objContent.m_strReceptHosName;
                }
            }
            else
            {
                this.m_cboOutHosWay.SelectedIndex = -1;
            }
            //==============================31天再住院计划
            if (String.IsNullOrEmpty(p_objContent.m_strReasonIn31))
            {
                // An empty or null reason means no readmission plan. txtInAgain is written only
                // when a reason exists, so it is not cleared otherwise.
                m_rdbIn31No.Checked = true;
                m_rdbIn31Yes.Checked = false;
            }
            else
            {
                m_rdbIn31No.Checked = false;
                m_rdbIn31Yes.Checked = true;
                txtInAgain.Text = p_objContent.m_strReasonIn31;

            }

            //==============================治疗类别
            this.panel8.Tag = p_objContent.m_strFenvelioLiaoLeiBie;
            // Codes are compared as exact strings, so "1.1" and "1.2" are distinct choices, and
            // any other spelling, such as "1.10", matches nothing.
            switch (p_objContent.m_strFenvelioLiaoLeiBie)
            {
                case "1.1":
                    this.rdbZHONGYI.Checked = true;
                    break;
                case "1.2":
                    this.rdbMZYI.Checked = true;
                    break;
                case "2":
                    this.rdbZHONGXI.Checked = true;
                    break;
                case "3":
                    this.rdbXIYI.Checked = true;
                    break;
            }
            //=============================
            this.txtInDay.Text = p_objContent.m_strInhosDay;
            this.txtInHour.Text = p_objContent.m_strInhosHour;
            this.txtInMin.Text = p_objContent.m_strInhosMin;
            this.txtOutDay.Text = p_objContent.m_strOuthosDay;
            this.txtOutHour.Text = p_objContent.m_strOuthosHour;
            this.txtOutMin.Text = p_objContent.m_strOuthosMin;



            // The pathway name and ICD are plain text; only the status below is an index.
            this.txtCpName.Text = p_objContent.m_strCPName;
            this.txtCpICD10.Text = p_objContent.m_strCPICD;
            // The pathway status follows the same index rule: a non-number clears m_cbxCp, and an
            // out-of-range number throws.
            int intCPStatus = -1;
            if (System.Int32.TryParse(p_objContent.m_strCPStatus, out intCPStatus))
            {
                this.m_cbxCp.SelectedIndex = intCPStatus;
            }
            else
            {
                this.m_cbxCp.SelectedIndex = -1;
            }
        }



        /// <summary>
        /// 其它诊断信息
        /// </summary>
        /// <param name="p_objOtherDiagnosisArr"></param>
        private void m_mthSetOtherDiagnosisInfo(clsInHjalririaMainRecord_OtherDiagnosis[] p_objOtherDiagnosisArr)
        {
            // A null or empty array adds no rows. Existing rows in m_dtbOtherDiagnosis are never
            // cleared here, so a second call appends after the first.
            if (p_objOtherDiagnosisArr != null && p_objOtherDiagnosisArr.Length > 0)
            {
                // One array is refilled on every pass. Rows.Add builds a new row from the array's
                // values at the time of the call, so later passes do not change earlier rows.
                object[] objData = new object[7];
                for (int intCount = 0; intCount < p_objOtherDiagnosisArr.Length; intCount++)
                {
                    objData[0] = p_objOtherDiagnosisArr[intCount].m_strDiagnosisDesc;
                    // The condition code becomes a one-hot flag across columns 1 to 5. For
                    // example, code "2" sets column 3 true and the other four false.
                    switch (p_objOtherDiagnosisArr[intCount].m_strConditionSeq)
                    {
                        case "0":
                            objData[1] = true;
                            objData[2] = false;
                            objData[3] = false;
                            objData[4] = false;
                            objData[5] = false;
                            break;
                        case "1":
                            objData[1] = false;
                            objData[2] = true;
                            objData[3] = false;
                            objData[4] = false;
                            objData[5] = false;
                            break;
                        case "2":
                            objData[1] = false;
                            objData[2] = false;
                            objData[3] = true;
                            objData[4] = false;
                            objData[5] = false;
                            break;
                        case "3":
                            objData[1] = false;
                            objData[2] = false;
                            objData[3] = false;
                            objData[4] = true;
                            objData[5] = false;
                            break;
                        case "4":
                            objData[1] = false;
                            objData[2] = false;
                            objData[3] = false;
                            objData[4] = false;
                            objData[5] = true;
                            break;
                        // Any other code, including null, leaves all five flags false.
                        default:
                            objData[1] = false;
                            objData[2] = false;
                            objData[3] = false;
                            objData[4] = false;
                            objData[5] = false;
                            break;
                    }
                    // Column 6 takes the ICD-10 code. Rows.Add fills columns by position, so this
                    // order must match the table's column order.
                    objData[6] = p_objOtherDiagnosisArr[intCount].m_strICD10;

                    this.m_dtbOtherDiagnosis.Rows.Add(objData);
                }
            }
        }

        #endregion

        #region -获取界面内容
        /// <summary>
        /// 转换治疗结果的值
        /// </summary>
        private string ConvertState(string pstring, int pflag)
        {
            //0:表示输出，1：表示输入
            if (pflag == 0)
            {
                // pflag 0 maps an outcome label to its code. Every other pflag value takes the
                // reverse branch below, not only 1.
                try
                {
                    // When pstring is null, Trim throws and the catch returns "1". Unknown labels
                    // also fall back to "1", so they cannot be told apart from "治愈".
                    switch (pstring.Trim())
                    {
                        case "治愈":
                            return "1";
                        case "好转":
                            return "2";
                        case "未愈":
                            return "3";
                        case "死亡":
                            return "4";
                        case "其他":
                            return "5";
                        default:
                            return "1";
                    }

                }
                catch
                { return "1"; }


            }
            else
            {
                // In the code-to-label direction, "1" to "5" give the five labels, and unknown or
                // null codes give "治愈".
                try
                {
                    switch (pstring.Trim())
                    {
                        case "1":
                            return "治愈";
                        case "2":
                            return "好转";
                        case "3":
                            return "未愈";
                        case "4":
                            return "死亡";
                        case "5":
                            return "其他";
                        default:
                            return "治愈";
                    }
                }
                catch
                { return "治愈"; }


            }

        }
        /// <summary>
        /// 转换“无”“有”的值
        /// </summary>
        private string ConvertStateIn(string pstring, int pflag)
        {
            // Only pflag 3 maps a code to its label; any other flag value maps a label back to a
            // code.
            if (pflag == 3)
            {
                try
                {
                    // Codes run from "0" for "有" to "3" for "无". Unknown codes give "无", and so
                    // does a null pstring, caught after Trim throws.
                    switch (pstring.Trim())
                    {
                        case "0":
                            return "有";
                        case "1":
                            return "临床未确定";
                        case "2":
                            return "情况不明";
                        case "3":
                            return "无";
                        default:
                            return "无";
                    }

                }
                catch
                { return "无"; }


            }
            else
            {
                // The reverse mapping mirrors the one above. Unknown labels or null fall back to
                // "3", the code for "无".
                try
                {
                    switch (pstring.Trim())
                    {
                        case "有":
                            return "0";
                        case "临床未确定":
                            return "1";
                        case "情况不明":
                            return "2";
                        case "无":
                            return "3";
                        default:
                            return "3";
                    }
                }
                catch
                { return "3"; }


            }

        }
        #endregion
    }
}
