/*
 * Copies one saved record, held as a main object and a content object, into this form's controls
 * so the record can be viewed and edited. The single method fills the form from top to bottom.
 * Plain-text fields go through each box's m_mthSetNewText, which receives the content value and
 * the main object's XML counterpart. Coded values pick radio buttons or combo indexes, and signer
 * ids become signatures on their text boxes. It also sets form state used by the rest of the
 * class: m_strCurrentOpenDate, whether m_cmdCommit is enabled, and the Tag of several panels and
 * group boxes, which holds the raw code behind each radio group. Most coded fields change a
 * control only when the value matches a known code, so any other value leaves the control as it
 * was before the call.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Control;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_lormedex : frmHRPBaseForm, PublicFunction 
    { 
        /// <summary>
        /// 修改界面显示病人数据，更新内存全局变量
        /// </summary>
        /// <param name="p_objMain"></param>
        /// <param name="p_objContent"></param>
        private  void m_mthSetMainInfo(clsInHjalririaMainRecord_Main p_objMain, clsInHjalririaMainRecord_Content p_objContent)
        {
            // If either object is null, nothing after this branch runs and no control is changed,
            // so the form keeps what it showed before the call.
            if (p_objMain == null || p_objContent == null)
            {
                string strMax = m_ObjCurrentEmrPatient.m_dtmHISInDate.ToString("yyyy-MM-dd HH:mm:ss");

                clsInPatientCaseHisoryDefaultDomain ObjDefaultDomain = new clsInPatientCaseHisoryDefaultDomain();

                // The default-value lookup needs a current session, because the register id comes
                // from that session.
                if (this.m_ObjCurrentEmrPatientSession != null)
                {
                    clsInPatientCaseHisoryDefaultValue[] objDefaultValueArr = ObjDefaultDomain.lngGetAllInPatientCaseHisoryDefault(this.m_ObjCurrentEmrPatientSession.m_strRegisterId);
                }

                return;
            }
            

            // The open date is parsed first, using the current culture; text that is not a date
            // throws here, before any other control is filled.
            this.m_dtpCreateDate.Value = Convert.ToDateTime(p_objMain.m_strOpenDate);

            //诊断
            this.txtDiagnosis.m_mthSetNewText(p_objContent.m_strDiagnosis, p_objMain.m_strDiagnosisXML);

            //中医诊断
            this.txtDiagnosisZhongYi.m_mthSetNewText(p_objContent.m_strDiagnosiszhong, p_objMain.m_strDiagnosiszhongXML);

            //主证
            txtzhuzhengICD.m_mthSetNewText(p_objContent.m_strZhuZhengICD, p_objMain.m_strZhuZhengICDS);
            
            // The form-level open date comes from the content object, while the picker above uses
            // the main object's m_strOpenDate; other members of this class read this field.
            m_strCurrentOpenDate = p_objContent.m_strOpenDate;

            //check病历ishandin
            if (p_objMain.m_intISHANDIN == 1)
            {
                // Only the value 1 disables committing. Any other value re-enables the button, so
                // its state always follows the last record loaded.
                this.m_cmdCommit.Enabled = false;
            }
            else
            {
                this.m_cmdCommit.Enabled = true;
            }
            // Both indexes start at 0 and are used only when the birthplace is non-blank. Because
            // of Trim, a value made only of spaces counts as blank, and the value must not be
            // null.
            int intIndex = 0;
            int intIndex2 = 0;
            //分离出省,市，县级
            if(p_objContent.m_strBirthPlace.Trim()!="")
            {
                // The birthplace is split on its first and last '>'. The province is everything
                // before the first '>'. The city starts two characters after it and stops one
                // character before the last '>'. The county is everything after the last '>'. For
                // "AB> CD >EF" the '>' signs sit at 2 and 7, which gives "AB", Substring(4, 2) =
                // "CD" and Substring(8, 2) = "EF". Text with no '>' gives -1 and Substring throws,
                // and so does a gap too short to hold the city.
                intIndex = p_objContent.m_strBirthPlace.IndexOf(">");
                intIndex2 = p_objContent.m_strBirthPlace.LastIndexOf(">");
                this.m_cboProvince.Text = p_objContent.m_strBirthPlace.Substring(0, intIndex);
                this.m_cboCity.Text = p_objContent.m_strBirthPlace.Substring(intIndex + 2, intIndex2 - intIndex - 3);
                this.m_cboCounty.Text = p_objContent.m_strBirthPlace.Substring(intIndex2 + 1, p_objContent.m_strBirthPlace.Length - intIndex2 - 1);
            }
            else
            {
                // A blank birthplace clears all three combo texts, so values from a record loaded
                // earlier do not stay on screen.
                this.m_cboProvince.Text = "";
                this.m_cboCity.Text ="";
                this.m_cboCounty.Text = "";
            }
          
            //设置icd值内容
            txtDiagnosisICD10.Text = p_objMain.m_strMZICD10;
            // These ICD-10 codes come from the main object, not the content object, and are set as
            // plain Text with no XML counterpart.
            txtDiagnosisICD10ZY.Text = p_objMain.m_strMZZYICD10;
            txtICD_10OfMain.Text = p_objMain.m_strMAINICD10;
            txtICD_10OfMainzhongyi.Text = p_objMain.m_strMAINICD10Zhong;

            //临床路径--临床路径ID
            this.panel44.Tag = p_objContent.m_strSSLC;
            // The radio groups here all work the same way. The panel's Tag receives the raw code
            // whatever it is, and only a listed code checks a button. An unlisted or null code
            // leaves the buttons as they were, so the Tag and the visible choice can differ: "4"
            // here stores "4" in panel44.Tag and changes no button.
            switch (p_objContent.m_strSSLC)
            {
                case "1":
                    this.rdbLCZY.Checked = true;
                    break;
                case "2":
                    this.rdbLCXY.Checked = true;
                    break;
                case "3":
                    this.rdbLCNo.Checked = true;
                    break;
            }

            //中医辩证方格（灰黑红蓝）--中医辩证
            this.panel45.Tag = p_objContent.m_strZYZJ;
            // Only "1" and "2" are known for this group, and the next three panels repeat the same
            // two-code pattern with their own buttons.
            switch (p_objContent.m_strZYZJ)
            {
                case "1":
                    this.rdbUseZY.Checked = true;
                    break;
                case "2":
                    this.rdbNoUseZY.Checked = true;
                    break;
            }

            //中医外治--中医设备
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

            //平常、技术--中医技术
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

            //伴证数量--伴证数量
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

            //加入电子签名--医师签名
            TextBoxBase[] objTextBoxBase = new TextBoxBase[] 
                {txtDoctor,txtQCNurse,txtCoder,txtDirectorDt,txtSubDirectorDt,txtQCDt,
                txtDt,txtInHjalririaDt,txtAttendInForAdvancesStudyDt,txtRespNurse,txtIntern};
            
            // There is one row per text box, in the same order as objTextBoxBase: index 0 goes
            // with txtDoctor and index 10 with txtIntern. Each row holds the signer's id, then the
            // name, then an empty third entry. The array is sized from the box list and an unset
            // row stays null, so adding a box means adding a row at the matching index.
            string[][] strValues = new string[objTextBoxBase.Length][];
            strValues[0] = new string[] { p_objContent.m_strDoctor, p_objContent.m_strDoctorName, "" };
            strValues[1] = new string[] { p_objContent.m_strQCNurse, p_objContent.m_strQCNurseName, "" };
            strValues[2] = new string[] { p_objContent.m_strCoder, p_objContent.m_strCoderName, "" };
            strValues[3] = new string[] { p_objContent.m_strDirectorDt, p_objContent.m_strDirectorDtName, "" };
            strValues[4] = new string[] { p_objContent.m_strSubDirectorDt, p_objContent.m_strSubDirectorDtName, "" };
            strValues[5] = new string[] { p_objContent.m_strQCDt, p_objContent.m_strQCDtName, "" };

            strValues[6] = new string[] { p_objContent.m_strDt, p_objContent.m_strDtName, "" };
            strValues[7] = new string[] { p_objContent.m_strInHjalririaDt, p_objContent.m_strInHjalririaDtName, "" };
            strValues[8] = new string[] { p_objContent.m_strAttendInForAdvancesStudyDt, p_objContent.m_strAttendInForAdvancesStudyDtName, "" };
            strValues[9] = new string[] { p_objContent.m_strRespNurse, p_objContent.m_strRespNurseName, "" };
            strValues[10] = new string[] { p_objContent.m_strIntern, p_objContent.m_strInternName, "" };

            // The bool array has one entry per box and must keep the same length as the box array
            // and the value array.
            this.m_mthAddSignToTextBoxByValue(objTextBoxBase, strValues,
                new bool[] { true, true, true, true, true, true, true, true, true, true, true }, true);

            //插入病历签名 医师签名
            this.m_mthAddSignToTextBoxByEmpNo(new TextBoxBase[] { this.m_txtSign }, new string[] { p_objMain.m_strCreateUserID }, new bool[] { true });

            //主要诊断

            this.txtMainDiagnosis.m_mthSetNewText(p_objContent.m_strMainDiagnosis, p_objMain.m_strMainDiagnosisXML);
            //主要诊断中医
            this.txtMainDiagnosiszhongyi.m_mthSetNewText(p_objContent.m_strMainDiagnosisZhong, p_objMain.m_strMainDiagnosisZhongXML);
            //主证
            txtzhuzheng.m_mthSetNewText(p_objContent.m_strZhuZheng,p_objMain.m_strZhuZhengXML);

            //附属诊断
            m_txtSubsidiaryDiagnosis.m_mthSetNewText(p_objContent.m_strSUBSIDIARYDIAGNOSIS, p_objMain.m_strSUBSIDIARYDIAGNOSISXML);
            // Unlike most diagnosis fields, the ICD of the subsidiary diagnosis is set as plain
            // Text, so it carries no XML.
            m_txtICDofSubsidiaryDiagnosis.Text = p_objContent.m_strICDOFSUBSIDIARYDIAGNOSIS;


            // These stored codes are combo positions, not item texts: a parsed value becomes
            // SelectedIndex directly, so "2" selects the third item. A value that does not parse
            // falls to -1, which clears the selection. A parsed number below -1, or not less than
            // the item count, makes the ComboBox setter throw.
            int htIndex = -1;
            if (Int32.TryParse(p_objContent.m_strMainInStateSeq, out htIndex))
            {
                this.m_cboMainInStateseq.SelectedIndex = htIndex;
            }
            else
            {
                this.m_cboMainInStateseq.SelectedIndex = -1;
            }

            int htIndexin = -1;
            if (Int32.TryParse(p_objContent.m_strMainZHUSeqIn, out htIndexin))
            {
                this.m_cboMainSeqZYIn.SelectedIndex = htIndexin;
            }
            else
            {
                this.m_cboMainSeqZYIn.SelectedIndex = -1;
            };

            //主证--中医证候疗效
            int htIndexzhein = -1;
            // This combo and the outcome combos after it repeat the same parse-or-clear rule, each
            // with its own local variable.
            if (Int32.TryParse(p_objContent.m_strMainZHongSeqIn, out htIndexzhein))
            {
                this.m_cboMainSeqZYZZIn.SelectedIndex = htIndexzhein;
            }
            else
            {
                this.m_cboMainSeqZYZZIn.SelectedIndex = -1;
            }

            //主要诊断疗效
            int jindex = -1;
            if (Int32.TryParse(p_objContent.m_strMainConditionSeq, out jindex))
            {
                this.m_cboMainSeq.SelectedIndex = jindex;
            }
            else
            {
                this.m_cboMainSeq.SelectedIndex = -1;
            }

            int ijindex = -1;


            //主要诊断疗效(中医)
            if (Int32.TryParse(p_objContent.m_strMainConditionSeqZhong, out ijindex))
            {
                this.m_cboZYZBOutSeq.SelectedIndex = ijindex;
            }
            else
            {
                this.m_cboZYZBOutSeq.SelectedIndex = -1;
            }


            int jijindex = -1;
            //主证疗效
            if (Int32.TryParse(p_objContent.m_strZhuZhengSeq, out jijindex))
            {
                this.m_cboZYZZOutSeq.SelectedIndex = jijindex;
            }
            else
            {
                this.m_cboZYZZOutSeq.SelectedIndex = -1;
            }

            //病理诊断
            this.txtPathologyDiagnosis.m_mthSetNewText(p_objContent.m_strPathologyDiagnosis, p_objMain.m_strPathologyDiagnosisXML);
            //病理诊断的ICD
            this.m_txtICDofPathologicalDiagn.m_mthSetNewText(p_objContent.m_strICDofPathologicalDiagn, p_objMain.m_strICDofPathologicalDiagnXML);
            //病理号
            this.m_txtPathologyDiagnosisID.m_mthSetNewText(p_objContent.m_strBingLiHao, p_objMain.m_strBingLiHaoXML);

            //scache
            this.txtScacheSource.m_mthSetNewText(p_objContent.m_strScacheSource, p_objMain.m_strScacheSourceXML);

            //过敏史
            this.txtSensitive.m_mthSetNewText(p_objContent.m_strSensitive, p_objMain.m_strSensitiveXML);
            //checkBox回写
            if (string.IsNullOrEmpty(p_objContent.m_strSensitive) || p_objContent.m_strSensitive == "无")
            {
                // An empty allergy text or the exact text "无" counts as no allergy. Any other
                // text, even whitespace, selects yes.
                this.m_rdbYes.Checked = false;
                this.m_rdbNo.Checked = true;
            }
            else
            {
                this.m_rdbYes.Checked = true;
                this.m_rdbNo.Checked = false;
            }

            //入出院的诊断
            this.txtAccordWithOutHjalriria.m_mthSetNewText(p_objContent.m_strAccordWithOutHjalriria, p_objMain.m_strAccordWithOutHjalririaXML);

            //临床与病理诊断的
            this.txtAccordClinicWithPathology.m_mthSetNewText(p_objContent.m_strAccordClinicWithPathology, p_objMain.m_strAccordClinicWithPathologyXML);

            //影像检查与病理诊断的
            this.txtAccordRadiateWithPathology.m_mthSetNewText(p_objContent.m_strAccordRadiateWithPathology, p_objMain.m_strAccordRadiateWithPathologyXML);
            //抢救次数
            this.txtSalveTimes.m_mthSetNewText(p_objContent.m_strSalveTimes, p_objMain.m_strSalveTimesXML);
            //成功次数
            this.txtSalveSuccess.m_mthSetNewText(p_objContent.m_strSalveSuccess, p_objMain.m_strSalveSuccessXML);
            //器官组织移植符合
            this.txtAccordInWithOut.m_mthSetNewText(p_objContent.m_strAccordInWithOut, p_objMain.m_strAccordInWithOutXML);
            //术前与术后符合
            this.txtAccordBeforeOperationWithAfter.m_mthSetNewText(p_objContent.m_strAccordBeforeOperationWithAfter, p_objMain.m_strAccordBeforeOperationWithAfterXML);

            //病案质量
            this.gpbQuality.Tag = p_objContent.m_strQuality;
            // Each stored quality code is one lower than its button's number: "0" checks
            // rdbQuality1, "1" checks rdbQuality2 and "2" checks rdbQuality3. Any other code
            // leaves the three buttons unchanged.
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
            }

            //质检时间
            this.dtpQCTime.m_mthClearValue();
            // The picker is cleared first, so a missing or unreadable time leaves it empty instead
            // of showing the time from an earlier record. A time is set only when it parses and is
            // not DateTime.MinValue, so "0001-01-01" stays empty. The original string, not the
            // parsed value, is what gets passed on.
            DateTime objTime = DateTime.MinValue;
            if (DateTime.TryParse(p_objContent.m_strQCTime, out objTime) && objTime != DateTime.MinValue)
            {
                this.dtpQCTime.m_mthSetValue(p_objContent.m_strQCTime);
            }

            //手术
            switch (p_objContent.m_strOperation)
            {
                // "0" checks radioButton1 and "1" checks radioButton2. This group stores no Tag,
                // so its code is known only from which button is checked.
                case "0":
                    this.radioButton1.Checked = true;
                    break;
                case "1":
                    this.radioButton2.Checked = true;
                    break;
            }

            //总金额
            this.txtTotalAmt.m_mthSetNewText(p_objContent.m_strTotalAmt, p_objMain.m_strTotalAmtXML);

            //自付金额
            this.txtSelfPay.m_mthSetNewText(p_objContent.m_strSelfamt, p_objMain.m_strSelfamtXML);

            //一般医疗服务费
            this.txtNormalServPay.m_mthSetNewText(p_objContent.m_strNormalServamt, p_objMain.m_strNormalServamtXML);
            //一般治疗操作费
            this.txtZYBZLAmt.m_mthSetNewText(p_objContent.m_strZYBZLamt, p_objMain.m_strZYBZLamtXML);

            //护理基础费
            this.txtZYBZLZHZamt.m_mthSetNewText(p_objContent.m_strZYBZLZHZamt, p_objMain.m_strZYBZLZHZamtXML);
            //一般手术费
            this.txtNormalOprationPay.m_mthSetNewText(p_objContent.m_strNormalOpratamt, p_objMain.m_strNormalOpratamtXML);
            // These fee boxes keep the text-plus-XML pairing. The content property and the main
            // property share a stem, with XML added on the main side, as in m_strNurseAmt and
            // m_strNurseAmtXML.
            this.txtNurseAmt.m_mthSetNewText(p_objContent.m_strNurseAmt, p_objMain.m_strNurseAmtXML);
            this.txtOtherAmt1.m_mthSetNewText(p_objContent.m_strOtherAmt1, p_objMain.m_strOtherAmt1XML);
            //病理诊断费
            this.txtPathologicalDiagPay.m_mthSetNewText(p_objContent.m_strbinglizdamt, p_objMain.m_strbinglizdamtXML);
            //实验室诊断费
            this.txtLabDiagPay.m_mthSetNewText(p_objContent.m_strlabzdamt, p_objMain.m_strlabzdamtXML);

            //影像学诊断费
            this.txtImageDiagPay.m_mthSetNewText(p_objContent.m_strimagezdamt, p_objMain.m_strimagezdamtXML);

            //临床诊断项目费
            this.txtLinchuangzhenduan.m_mthSetNewText(p_objContent.m_strzdprojectamt, p_objMain.m_strzdprojectamtXML);
            this.txtNonSurgTreatPay.m_mthSetNewText(p_objContent.m_strnonoprationamt, p_objMain.m_strnonoprationamtXML);

            this.txtPhysicalTherapyPay.m_mthSetNewText(p_objContent.m_strwulizhiliaoamt, p_objMain.m_strwulizhiliaoamtXML);
            this.txtSurgeonTreatPay.m_mthSetNewText(p_objContent.m_strOperationtreatamt, p_objMain.m_strOperationtreatamtXML);
            this.txtAnesthesia.m_mthSetNewText(p_objContent.m_strAnaethesiaAmt, p_objMain.m_strAnaethesiaAmtXML);
            this.txtSurgeonPay.m_mthSetNewText(p_objContent.m_strOperationAmt, p_objMain.m_strOperationAmtXML);
            this.txtRecoveredPay.m_mthSetNewText(p_objContent.m_strkangfuamt, p_objMain.m_strkangfuamtXML);


            // The box name and the property stem do not always match, for example txtZYZC reads
            // m_strZCYJFamt, so check the property names before moving a value between boxes.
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


            // The drug and material fees follow the same pairing, and again a box may read a
            // property with a different stem, such as txtZhongcaoyaoAmt reading
            // m_strCMSemiFinishedAmt.
            this.txtMedicinePay.m_mthSetNewText(p_objContent.m_strWMAmt, p_objMain.m_strWMAmtXML);
            //抗菌药物费
            this.txtAntimicrobialDrugPay.m_mthSetNewText(p_objContent.m_strkangjunyaoamt, p_objMain.m_strkangjunyaoamtXML);
            this.txtProprietaryChiMediPay.m_mthSetNewText(p_objContent.m_strCMFinishedAmt, p_objMain.m_strCMFinishedAmtXML);
            this.txtZYZJ.m_mthSetNewText(p_objContent.m_strZYZJamt, p_objMain.m_strZYZJamtXML);
            this.txtZhongcaoyaoAmt.m_mthSetNewText(p_objContent.m_strCMSemiFinishedAmt, p_objMain.m_strCMSemiFinishedAmtXML);
            this.txtBloodPay.m_mthSetNewText(p_objContent.m_strBloodAmt, p_objMain.m_strBloodAmtXML);
            this.txtAlbuminsProductPay.m_mthSetNewText(p_objContent.m_strbaidanbaiamt, p_objMain.m_strbaidanbaiamtXML);
            this.txtGlobulinPay.m_mthSetNewText(p_objContent.m_strqiudanbaiamt, p_objMain.m_strqiudanbaiamtXML);
            this.txtClottingPay.m_mthSetNewText(p_objContent.m_strningxueyinziamt, p_objMain.m_strningxueyinziamtXML);
            this.txtCytokinesPay.m_mthSetNewText(p_objContent.m_strsellamt, p_objMain.m_strsellamtXML);
            //检查用一次性医用材料费
            this.txtCheckDisposableMaterialPay.m_mthSetNewText(p_objContent.m_strOneCheckamt, p_objMain.m_strOneCheckamtXML);
            //治疗用一次性医用材料费
            this.txtCheatDisposableMaterialPay.m_mthSetNewText(p_objContent.m_strOneTreatamt, p_objMain.m_strOneTreatamtXML);
            //手术用一次性医用材料费
            this.txtSurgeonDisposableMaterialPay.m_mthSetNewText(p_objContent.m_strOneOperationamt, p_objMain.m_strOneOperationamtXML);
            //其他费用
            this.txtOtherAmt2.m_mthSetNewText(p_objContent.m_strOtherAmt2, p_objMain.m_strOtherAmt2XML);

            //尸检
            switch (p_objContent.m_strCorpseCheck)
            {
                // Unlike the panel groups above, this group writes its Tag inside each case, so an
                // unlisted code leaves both the Tag and the buttons unchanged. "2" stores its code
                // and unchecks both buttons, so no answer is shown.
                case("0"):
                    this.gpbCorpseCheck.Tag = "0";
                    this.rdbCorpseCheckNO.Checked = true;
                    break;
                case("1"):
                    this.gpbCorpseCheck.Tag = "1";
                    this.rdbCorpseCheckYes.Checked = true;
                    break;
                case("2"):
                    this.gpbCorpseCheck.Tag = "2";
                    this.rdbCorpseCheckYes.Checked = false;
                    this.rdbCorpseCheckNO.Checked = false;
                    break;
            }

            //是否单病种
            switch (p_objContent.m_strSingleDiseaseType)
            {
                // "1" maps to yes and "0" maps to no. Any other code leaves the Tag and both
                // buttons untouched.
                case("1"):
                    this.m_grbSingleDiseaseType.Tag = "1";
                    this.m_rdbSingleDiseaseTypeY.Checked = true;
                    break;
                case("0"):
                    this.m_grbSingleDiseaseType.Tag = "0";
                    this.m_rdbSingleDiseaseTypeN.Checked = true;
                    break;
            }

            //血型
            this.txtBloodType.m_mthSetNewText(p_objContent.m_strBloodType, p_objMain.m_strBloodTypeXML);

            //rh
            switch (p_objContent.m_strBloodRh)
            {
                // The Rh group also sets its Tag only when a code matches. Codes "1" to "4" each
                // check their own button and store the same code.
                case ("1"):
     
                    this.gpbBloodRh.Tag = "1";
                    this.rdbBloodRh_Ka.Checked = true;
                    break;
                    case("2"):
                    this.gpbBloodRh.Tag = "2";
                    this.rdbBloodRh_An.Checked = true;
                    break;
                    case("3"):
                    this.gpbBloodRh.Tag = "3";
                    this.rdbBloodRh_UnKnown.Checked = true;
                    break;
                case("4"):
                    this.gpbBloodRh.Tag = "4";
                    this.rdbBloodRh_No.Checked = true;
                    break;
            }

            // The consultation counts, nursing-level fields and ICU field that follow all use the
            // same text-plus-XML pairing.
            this.txtConsultation.m_mthSetNewText(p_objContent.m_strConsultation, p_objMain.m_strConsultationXML);

            this.txtLongDistanctConsultation.m_mthSetNewText(p_objContent.m_strLongDistanctConsultation, p_objMain.m_strLongDistanctConsultationXML);

            this.txtTOPLevel.m_mthSetNewText(p_objContent.m_strTOPLevel, p_objMain.m_strTOPLevelXML);

            this.txtNurseLevelI.m_mthSetNewText(p_objContent.m_strNurseLevelI, p_objMain.m_strNurseLevelIXML);
            this.txtNurseLevelII.m_mthSetNewText(p_objContent.m_strNurseLevelII, p_objMain.m_strNurseLevelIIXML);
            this.txtNurseLevelIII.m_mthSetNewText(p_objContent.m_strNurseLevelIII, p_objMain.m_strNurseLevelIIIXML);
            this.txtICU.m_mthSetNewText(p_objContent.m_strICU, p_objMain.m_strICUXML);
            this.txtSpecialNurse.m_mthSetNewText(p_objContent.m_strSpecialNurse, p_objMain.m_strSpecialNurseXML);

            //icd-10血栓值设置
            this.m_txtICDofScacheSource.Text = p_objContent.m_strZDSS10;
            // The insurance number, payment mode and history number are plain Text assignments
            // with no XML counterpart, and so are the two weights below.
            this.txtInsuranceNum.Text = p_objContent.m_strInsuranceNum;
            this.m_cboModeOfPayment.Text = p_objContent.m_strModeOfPayment;
            this.txtPatientHistoryNO.Text = p_objContent.m_strPatientHistoryNO;

            //新生儿病历界面
            this.txtHealthID.m_mthSetNewText(p_objContent.m_strHealthNum, p_objMain.m_strHealthNumXML);
            this.m_txtBabyBornWeight.Text = p_objContent.m_strNewBornWeight;
            this.m_txtBabyInHosWeight.Text = p_objContent.m_strNewBornInHosWeight;
            // htIndexf is reused for the in-way, out-way and clinical-path parses, and each parse
            // overwrites it. A failed TryParse leaves 0 in it, so each else branch writes -1
            // explicitly instead of using the variable.
            int htIndexf = -1;
            if (Int32.TryParse(p_objContent.m_strInHosWaySeq, out htIndexf))
            {
                this.m_cboInHosWay.SelectedIndex = htIndexf;
            }
            else
            {
                this.m_cboInHosWay.SelectedIndex = -1;
            }
            if (Int32.TryParse(p_objContent.m_strOutWaySeq, out htIndexf))
            {
                this.m_cboOutHosWay.SelectedIndex = htIndexf;

                // The receiving hjalriria name is filled only for out-way indexes 1 and 2. For any
                // other index the text box is not written, so earlier text stays in it.
                if (htIndexf == 1 || htIndexf == 2)
                {
                    this.txtReceptHosName.Text = p_objContent.m_strReceptHosName;
                }
            }
            else
            {

                // A failed out-way parse clears the selection but does not touch txtReceptHosName.
                this.m_cboOutHosWay.SelectedIndex = -1;
            }

            // A null or empty m_strReasonIn31 selects the No button and leaves txtInAgain
            // untouched, so text from before the call can remain. Any non-empty value selects Yes
            // and is copied into txtInAgain.
            if (string.IsNullOrEmpty(p_objContent.m_strReasonIn31))
            {
                this.m_rdbIn31No.Checked = true;
                this.m_rdbIn31Yes.Checked = false;
            }
            else
            {
                this.m_rdbIn31No.Checked = false;
                this.m_rdbIn31Yes.Checked = true;
                this.txtInAgain.Text = p_objContent.m_strReasonIn31;
            }

            //治疗类别
            this.panel8.Tag = p_objContent.m_strFenvelioLiaoLeiBie;
            // Codes are compared as exact strings, so "1.1" and "1.2" are separate codes, and a
            // value such as "1" or "1.10" matches nothing and changes no button.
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

            //入出院的诊断（中医）
            this.panel10.Tag = p_objContent.m_strAccordWithOutHjalririaZhong;
            // The three agreement groups that follow each take codes "1" to "3", checking the
            // first, second or third button of their panel.
            switch (p_objContent.m_strAccordWithOutHjalririaZhong)
            {
                case "1":
                    this.rdbFUHE.Checked = true;
                    break;
                case "2":
                    this.rdbBUFUHE.Checked = true;
                    break;
                case "3":
                    this.rdbBUKENDING.Checked = true;
                    break;
            }

            //入出院的诊断
            this.panel12.Tag = p_objContent.m_strAccordWithOutHjalriria;
            // This content value also filled txtAccordWithOutHjalriria as text earlier in the
            // method. Here the same string picks a radio button in panel12, so one stored value
            // feeds two controls.
            switch (p_objContent.m_strAccordWithOutHjalriria)
            {
                case "1":
                    this.rdbFUHE3.Checked = true;
                    break;
                case "2":
                    this.rdbBUFUHE3.Checked = true;
                    break;
                case "3":
                    this.rdbBUKENDING3.Checked = true;
                    break;
            }

            //临床与病理诊断的
            this.panel14.Tag = p_objContent.m_strAccordClinicWithPathology;
            switch (p_objContent.m_strAccordClinicWithPathology)
            {
                case "1":
                    this.rdbFUHE6.Checked = true;
                    break;
                case "2":
                    this.rdbBUFUHE6.Checked = true;
                    break;
                case "3":
                    this.rdbBUKENDING6.Checked = true;
                    break;
            }

            //入院、出院时长
            this.txtInDay.Text = p_objContent.m_strInhosDay;
            // The stay durations are copied as text, with no check that they are numbers.
            this.txtInHour.Text = p_objContent.m_strInhosHour;
            this.txtInMin.Text = p_objContent.m_strInhosMin;
            this.txtOutDay.Text = p_objContent.m_strOuthosDay;
            this.txtOutHour.Text = p_objContent.m_strOuthosHour;
            this.txtOutMin.Text = p_objContent.m_strOuthosMin;

            //临床路径
            this.txtCpName.Text = p_objContent.m_strCPName;
            this.txtCpICD10.Text = p_objContent.m_strCPICD;
            // The clinical-path status uses the same position rule as the other combos: a parsed
            // number is an item position, and anything that does not parse clears the selection.
            if (Int32.TryParse(p_objContent.m_strCPStatus, out htIndexf))
            {
                this.m_cbxCp.SelectedIndex = htIndexf;
            }
            else
            {
                this.m_cbxCp.SelectedIndex = -1;
            }

            // A null tumor code clears both buttons. "1" checks rdbbl and "2" checks rdblc. Any
            // other non-null value changes neither button, so whatever was checked before stays.
            if (p_objContent.m_strTumor != null)
            {
                if (p_objContent.m_strTumor.ToString() == "1")
                {
                    this.rdbbl.Checked = true;
                }
                else if (p_objContent.m_strTumor.ToString() == "2")
                {
                    this.rdblc.Checked = true;
                }
            }
            else
            {
                this.rdblc.Checked = false;
                this.rdbbl.Checked = false;
            }

            // Each stage group is skipped when its value is null. T accepts "0" to "4", N accepts
            // "0" to "3" and M accepts "0" and "1". Any other value leaves that group as it was.
            if (p_objContent.m_strT != null)
            {
                switch (p_objContent.m_strT)
                {
                    case "0":
                        this.rbdt0.Checked = true;
                        break;
                    case "1":
                        this.rbdt1.Checked = true;
                        break;
                    case "2":
                        this.rbdt2.Checked = true;
                        break;
                    case "3":
                        this.rbdt3.Checked = true;
                        break;
                    case "4":
                        this.rbdt4.Checked = true;
                        break;
                    default:
                        break;
                }
            }

            if (p_objContent.m_strN != null)
            {
                switch (p_objContent.m_strN)
                {
                    case "0":
                        this.rbdN0.Checked = true;
                        break;
                    case "1":
                        this.rbdN1.Checked = true;
                        break;
                    case "2":
                        this.rbdN2.Checked = true;
                        break;
                    case "3":
                        this.rbdN3.Checked = true;
                        break;
                    default:
                        break;
                }
            }

            if (p_objContent.m_strM != null)
            {
                switch (p_objContent.m_strM)
                {
                    case "0":
                        this.rbdM0.Checked = true;
                        break;
                    case "1":
                        this.rbdM1.Checked = true;
                        break;
                    default:
                        break;
                }
            }

            // A null installments value is shown as an empty string, and any other value is shown
            // as stored.
            this.m_txtInstallments.Text = p_objContent.m_strInstallments == null ? "" : p_objContent.m_strInstallments;

            // Chemotherapy mode codes "1" to "6" each check one button. Null, or any other code,
            // leaves the mode buttons as they were.
            if (p_objContent.m_strChemotherapyModeSeq != null)
            {
                switch (p_objContent.m_strChemotherapyModeSeq)
                {
                    case "1":
                        this.rdbChemotherapyCure.Checked = true;
                        break;
                    case "2":
                        this.rdbChemotherapyAppeasement.Checked = true;
                        break;
                    case "3":
                        this.rdbChemotherapyAssisantNew.Checked = true;
                        break;
                    case "4":
                        this.rdbChemotherapyAssistant.Checked = true;
                        break;
                    case "5":
                        this.rdbChemotherapyNewMedicine.Checked = true;
                        break;
                    case "6":
                        this.m_rdbOther.Checked = true;
                        break;
                }
            }

            // Each chemotherapy site box is checked only for exactly "1"; null, "0" or any other
            // text unchecks it. Because both branches set the box, unlike the radio groups, these
            // six boxes always match the loaded record.
            if (p_objContent.m_strChemotherapyWholeBody == "1")
            {
                this.chkChemotherapyWholeBody.Checked = true;
            }
            else
            {
                this.chkChemotherapyWholeBody.Checked = false;
            }

            if (p_objContent.m_strChemotherapyIntubate == "1")
            {
                this.chkChemotherapyIntubate.Checked = true;
            }
            else
            {
                this.chkChemotherapyIntubate.Checked = false;
            }

            if (p_objContent.m_strChemotherapyThorax == "1")
            {
                this.chkChemotherapyThorax.Checked = true;
            }
            else
            {
                this.chkChemotherapyThorax.Checked = false;
            }



            if (p_objContent.m_strChemotherapyAbdomen == "1")
            {
                this.chkChemotherapyAbdomen.Checked = true;
            }
            else
            {
                this.chkChemotherapyAbdomen.Checked = false;
            }

            if (p_objContent.m_strChemotherapySpinal == "1")
            {
                this.chkChemotherapySpinal.Checked = true;
            }
            else
            {
                this.chkChemotherapySpinal.Checked = false;
            }

            if (p_objContent.m_strChemotherapyOther == "1")
            {
                this.chkChemotherapyOther.Checked = true;
            }
            else
            {
                this.chkChemotherapyOther.Checked = false;
            }

            // "0" checks radioButton5 and "1" checks radioButton6. Like the operation group, this
            // one stores no Tag.
            switch (p_objContent.m_strChemotherapy)
            {
                case "0":
                    this.radioButton5.Checked = true;
                    break;
                case "1":
                    this.radioButton6.Checked = true;
                    break;
            }
            // The admission type uses the letters "A" to "D" and the match is case-sensitive. A
            // lower-case letter, any other value or null leaves the four buttons unchanged.
            if (p_objContent.m_strINHJALRIRIATYPE != null)
            {
                switch (p_objContent.m_strINHJALRIRIATYPE)
                {
                    case "A":
                        this.m_rdbNormal.Checked = true;
                        break;
                    case "B":
                        this.m_rdbJi.Checked = true;
                        break;
                    case "C":
                        this.m_rdbHard.Checked = true;
                        break;
                    case "D":
                        this.m_rdbDanger.Checked = true;
                        break;
                }
            }


        }


    }
}
