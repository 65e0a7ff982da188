/*
 * Loads a hospital first-page record into the form and saves, updates or deletes it. Diagnosis,
 * operation and chemotherapy value objects are copied into the form's DataTables. Outcome and
 * condition codes are converted between stored codes and display words. Registered patient details
 * are written into the input controls. The add, modify and delete overrides validate the form,
 * build a clsInHjalririaMainRecord_Collection from it, have it digitally signed and pass it to
 * m_objDomain. m_objCollection and m_bolIfHasSave carry state between these calls, and
 * m_bolIfHasSave decides whether m_lngDoSave gets an add or an update.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_lormedex : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {
        /// <summary>
        /// Appends one row to m_dtbOtherDiagnosis per entry without clearing the table first; a
        /// null or empty array adds nothing.
        /// </summary>
        private void m_mthSetOtherDiagnosisInfo(clsInHjalririaMainRecord_OtherDiagnosis[] p_objOtherDiagnosisArr)
        {
            if (p_objOtherDiagnosisArr == null || p_objOtherDiagnosisArr.Length <= 0)
            {
                return;
            }
            // One buffer is reused for every row, which works because DataRowCollection.Add copies
            // the values into a new row; every slot is rewritten each pass, so nothing carries
            // over from the previous entry.
            object[] objData = new object[7];
            for (int i = 0; i < p_objOtherDiagnosisArr.Length; i++)
            {
                objData[0] = p_objOtherDiagnosisArr[i].m_strDiagnosisDesc;
                // Turns the condition code into five mutually exclusive check columns: "0" to "4"
                // set exactly one of columns 1 to 5, e.g. "2" sets column 3 only. Any other code,
                // null included, leaves all five false.
                switch (p_objOtherDiagnosisArr[i].m_strConditionSeq)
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
                    default:
                        objData[1] = false;
                        objData[2] = false;
                        objData[3] = false;
                        objData[4] = false;
                        objData[5] = false;
                        break;
                }

                // The ICD10 code goes in the last column, index 6, after the five flags.
                objData[6] = p_objOtherDiagnosisArr[i].m_strICD10;

                m_dtbOtherDiagnosis.Rows.Add(objData);
            }
        }
        /// <summary>
        /// pflag 0 maps an outcome word to its code "1" to "5"; any other pflag maps a code back to
        /// the word. Unknown input falls back to "1" or to the word for "1", so the two directions
        /// round-trip for the five known values.
        /// </summary>
        private string ConvertState(string pstring, int pflag)
        {
            if (pflag == 0)
            {
                // A null pstring makes Trim throw NullReferenceException; the catch turns that
                // into the default "1", so null behaves like an unknown value.
                try
                {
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
                {
                    return "1";
                }
            }
            else
            {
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
                {
                    return "治愈";
                }
                
            }
        }
        /// <summary>
        /// pflag 3 maps condition codes "0" to "3" to words, and any other pflag maps words back to
        /// codes. Unknown or null input lands on the "3" entry in both directions, e.g. "9" gives
        /// "无" and "无" gives "3".
        /// </summary>
        private string ConvertStateIn(string pstring, int pflag)
        {
            if (pflag == 3)
            {
                try
                {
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
                {
                    return "无";
                }
            }
            else
            {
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
                {
                    return "3";
                }

            }
        }
        //添加诊断
        private void m_mthSetDiagnosisInfo(clsInHjalririaMainRecord_Diagnosis[] p_objDiagnosisArr)
        {
            // The three tables are cleared before the empty check, so loading a patient without
            // diagnoses still removes the previous patient's rows.
            m_dtbOtherDiagnosis.Rows.Clear();
            m_dtbInfectionDiagnosis.Rows.Clear();
            m_dtbOtherDiagnosisz.Rows.Clear();
            if (p_objDiagnosisArr == null || p_objDiagnosisArr.Length <= 0)
            {
                return;
            }
            // BeginLoadData suspends notifications, index maintenance and constraints during the
            // bulk load; the finally block ends it on every path.
            m_dtbOtherDiagnosis.BeginLoadData();
            m_dtbOtherDiagnosisz.BeginLoadData();
            m_dtbInfectionDiagnosis.BeginLoadData();
            try
            {
                object[] objData = null;
                for (int i = 0; i < p_objDiagnosisArr.Length; i++)
                {
                    // The diagnosis type picks the table: "2" goes to m_dtbInfectionDiagnosis, "3"
                    // to m_dtbOtherDiagnosis and "5" to m_dtbOtherDiagnosisz. Entries of any other
                    // type are skipped here.
                    switch (p_objDiagnosisArr[i].m_strDIAGNOSISTYPE)
                    {
                        case "2":
                            objData = new object[3];
                            objData[0] = p_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objData[1] = p_objDiagnosisArr[i].m_strICD10;
                            // The stored result code becomes the display word, e.g. "1" becomes
                            // "临床未确定", so the grid shows words while the database keeps codes.
                            objData[2] = ConvertStateIn(p_objDiagnosisArr[i].m_strRESULT, 3);
                            // LoadDataRow with true updates a row whose primary key matches, if
                            // the table has a key, and adds one otherwise. It then accepts the
                            // change, so loaded rows do not count as user edits.
                            m_dtbInfectionDiagnosis.LoadDataRow(objData, true);
                            break;
                        case "3":
                            objData = new object[3];
                            objData[0] = p_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objData[1] = p_objDiagnosisArr[i].m_strICD10;
                            objData[2] = ConvertStateIn(p_objDiagnosisArr[i].m_strRESULT, 3);
                            m_dtbOtherDiagnosis.LoadDataRow(objData, true);
                            break;
                        case "5":
                            objData = new object[3];
                            objData[0] = p_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objData[1] = p_objDiagnosisArr[i].m_strICD10;
                            objData[2] = ConvertStateIn(p_objDiagnosisArr[i].m_strRESULT, 3);
                            m_dtbOtherDiagnosisz.LoadDataRow(objData, true);
                            break;
                        default:
                            break;
                    }
                }

            }
            catch (Exception objEx)
            {
                // Any failure is only written to debug output and swallowed, so rows loaded before
                // the failing entry stay in the tables.
                System.Diagnostics.Debug.WriteLine(objEx.Message);
            }
            finally
            {
                m_dtbOtherDiagnosis.EndLoadData();
                m_dtbInfectionDiagnosis.EndLoadData();
                m_dtbOtherDiagnosisz.EndLoadData();
            }

        }
        //添加手术
        private void m_mthSetOperationInfo(clsInHjalririaMainRecord_Operation[] p_objOperationArr)
        {
            // Appends one m_dtbOperationDetail row per operation without clearing the table; a
            // null or empty array adds nothing.
            if (p_objOperationArr == null || p_objOperationArr.Length <= 0)
            {
                return;
            }
            // Column order has to match m_dtbOperationDetail: indexes 0 to 10 hold display values,
            // and 11 to 15 hold the IDs behind the anaesthesia mode, operator, both assistants and
            // anaesthetist.
            object[] objData = new object[16];
            for (int i = 0; i < p_objOperationArr.Length; i++)
            {
                objData[0] = p_objOperationArr[i].m_strOperationID;
                objData[1] = p_objOperationArr[i].m_strOperationDate;
                objData[2] = p_objOperationArr[i].m_strOperationLevel;
                objData[3] = p_objOperationArr[i].m_strOperationName;
                objData[4] = p_objOperationArr[i].m_strOperatorName;
                objData[5] = p_objOperationArr[i].m_strAssistant1Name;
                objData[6] = p_objOperationArr[i].m_strAssistant2Name;
                objData[7] = p_objOperationArr[i].m_strOpreationElective;
                objData[8] = p_objOperationArr[i].m_strCutLevel;
                objData[9] = p_objOperationArr[i].m_strAanaesthesiaModeName;
                objData[10] = p_objOperationArr[i].m_strAnaesthetistName;
                objData[11] = p_objOperationArr[i].m_strAanaesthesiaModeID;
                objData[12] = p_objOperationArr[i].m_strOperator;
                objData[13] = p_objOperationArr[i].m_strAssistant1;
                objData[14] = p_objOperationArr[i].m_strAssistant2;
                objData[15] = p_objOperationArr[i].m_strAnaesthetist;
                m_dtbOperationDetail.Rows.Add(objData);
            }
        }
        //添加化疗
        private void m_mthSetChemotherapyInfo(clsInHjalririaMainRecord_Chemotherapy[] p_objChemotherapyArr)
        {
            // Appends one m_dtbChemotherapy row per entry; the reused buffer is safe because
            // Rows.Add copies the values.
            if (p_objChemotherapyArr == null || p_objChemotherapyArr.Length <= 0)
            {
                return;
            }
            object[] objData = new object[8];
            for (int i = 0; i < p_objChemotherapyArr.Length; i++)
            {
                objData[0] = p_objChemotherapyArr[i].m_strChemotherapyDate;
                objData[1] = p_objChemotherapyArr[i].m_strMedicineName;
                objData[2] = p_objChemotherapyArr[i].m_strPeriod;
                // Each of the five result fields becomes a check column that is true only for the
                // exact string "1"; "0", empty, null or "Y" all give false.
                if (p_objChemotherapyArr[i].m_strField_CR == "1")
                {
                    objData[3] = true;
                }
                else
                {
                    objData[3] = false;
                }
                if (p_objChemotherapyArr[i].m_strField_PR == "1")
                {
                    objData[4] = true;
                }
                else
                {
                    objData[4] = false;
                }
                if (p_objChemotherapyArr[i].m_strField_S == "1")
                {
                    objData[5] = true;
                }
                else
                {
                    objData[5] = false;
                }
                if (p_objChemotherapyArr[i].m_strField_P == "1")
                {
                    objData[6] = true;
                }
                else
                {
                    objData[6] = false;
                }
                if (p_objChemotherapyArr[i].m_strField_NA == "1")
                {
                    objData[7] = true;
                }
                else
                {
                    objData[7] = false;
                }
                m_dtbChemotherapy.Rows.Add(objData);
            }

        }

        #region  基类的抽象方法的实现

        #region 挂号的患者信息
        /// <summary>
        /// Returning true unconditionally reports to the base form that text changes may be
        /// handled.
        /// </summary>
        protected override bool m_BlnCanTextChanged
        {
            get { return true; }
        }
        /// <summary>
        /// Copies the registered patient's details into the input controls and then sets patient
        /// source, payment mode and the default province, city and county.
        /// </summary>
        protected override void m_mthOnlySetPatientInfo(clsEmrPatient_VO p_objSelectedPatient)
        {
            // The cast needs an in-bed patient object and throws InvalidCastException for any
            // other clsEmrPatient_VO; the birth date string must be convertible by
            // Convert.ToDateTime.
            this.m_dtpBirthDate.Value = Convert.ToDateTime(((clsEmrInBedPatient_VO)p_objSelectedPatient).m_strBIRTH_DAT);
            this.m_txtMarried.Text = p_objSelectedPatient.m_strMARRIED_CHR;

            // With no occupation, the text is cleared instead of selecting an item, so the
            // previous patient's occupation does not remain.
            if (string.IsNullOrEmpty(p_objSelectedPatient.m_strOCCUPATION_VCHR))
            {
                this.m_txtOccupation.Text = string.Empty;
            }
            else 
            {
                this.m_txtOccupation.m_mthSelectItem(p_objSelectedPatient.m_strOCCUPATION_VCHR);
            }
           
            this.m_txtNationality.Text = p_objSelectedPatient.m_strNATIONALITY_VCHR;
            this.m_txtNation.Text = p_objSelectedPatient.m_strRACE_VCHR;
            this.m_txtIDCard.Text = p_objSelectedPatient.m_strIDCARD_CHR;
            this.m_txtCountry.Text = p_objSelectedPatient.m_strNATIVEPLACE_VCHR;
            this.m_txtOfficeAddress.Text = p_objSelectedPatient.m_strOFFICEADDRESS_VCHR;
            this.m_txtCompanyName.Text = p_objSelectedPatient.m_strEMPLOYER_VCHR;
            this.m_txtOfficePhone.Text = p_objSelectedPatient.m_strOFFICEPHONE_VCHR;
            this.m_txtOfficePC.Text = p_objSelectedPatient.m_strOFFICEPC_VCHR;
            this.m_txtHomeAddress.Text = p_objSelectedPatient.m_strRESIDENCEPLACE_VCHR;
            this.m_txtHomePC.Text = p_objSelectedPatient.m_strHOMEPC_CHR;
            this.m_txtContactMan.Text = p_objSelectedPatient.m_strCONTACTPERSONFIRSTNAME_VCHR;
            this.m_txtRelation.Text = p_objSelectedPatient.m_strPATIENTRELATION_VCHR;
            this.m_txtContactManAddress.Text = p_objSelectedPatient.m_strCONTACTPERSONADDRESS_VCHR;
            this.m_txtLinkManzipcode.Text = p_objSelectedPatient.m_strCONTACTPERSONPC_CHR;
            this.m_txtContactManPhone.Text = p_objSelectedPatient.m_strCONTACTPERSONPHONE_VCHR;
            this.txtInsuranceNum.Text = p_objSelectedPatient.m_strINSURANCEID_VCHR;
            // At the one site matching this enum value, empty current-address data falls back to
            // the home values; elsewhere the current-address fields are copied as they are, even
            // when empty.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.泰兴)
            {
                //患者现住址特殊处理
                if (p_objSelectedPatient.m_strNowAddress == "")
                {
                    m_txtNowAddress.Text = p_objSelectedPatient.m_strHOMEADDRESS_VCHR;
                }
                else
                {
                    m_txtNowAddress.Text = p_objSelectedPatient.m_strNowAddress;
                }
                //特殊处理
                if (p_objSelectedPatient.m_strNowAddress == "")
                {
                    // The phone and postcode fallbacks are decided by m_strNowAddress alone, not
                    // by their own fields; a null m_strNowAddress is not equal to "" and takes the
                    // else branches.
                    m_txtTelNow.Text = p_objSelectedPatient.m_strHOMEPHONE_VCHR;
                }
                else
                {
                    m_txtTelNow.Text = p_objSelectedPatient.m_strTelNow;
                }
                //患者现住址邮编码特殊处理
                if (p_objSelectedPatient.m_strNowAddress == "")
                {
                    m_txtNowPC.Text = p_objSelectedPatient.m_strHOMEPC_CHR;
                }
                else
                {
                    m_txtNowPC.Text = p_objSelectedPatient.m_strNowPC;
                }
            }
            else
            {
                //患者现住址
                m_txtNowAddress.Text = p_objSelectedPatient.m_strNowAddress;
                //位置及联系电话
                m_txtTelNow.Text = p_objSelectedPatient.m_strTelNow;
                //患者现住址邮编码
                m_txtNowPC.Text = p_objSelectedPatient.m_strNowPC;
            }
            

            int i;
            // Selects the first item whose text equals the patient source; with no match the combo
            // box keeps its previous selection.
            for (i = 0; i < this.m_cboPatientSource.Items.Count; i++)
            {
                if (m_cboPatientSource.Items[i].ToString() == p_objSelectedPatient.m_strPatientSource)
                {
                    m_cboPatientSource.SelectedIndex = i;
                    break;
                }
            }

            // Payment mode index 5 is kept unless the mapping table holds a row for the current
            // patient's pay type.
            int intPaymentMode = 5;
            if (m_dtbPayTypeRelation != null && m_dtbPayTypeRelation.Rows.Count > 0)
            {
                // The lookup uses the pay type of m_ObjCurrentEmrPatient, not the
                // p_objSelectedPatient argument, and only the first matching row counts.
                DataRow[] p_OblDataRowArr = m_dtbPayTypeRelation.Select("paytypeid_chr = '" +
                     ((clsEmrInBedPatient_VO)m_ObjCurrentEmrPatient).m_strPayTypeID + "'");
                if (p_OblDataRowArr != null && p_OblDataRowArr.Length > 0)
                {
                    // The mapped code is one-based and the combo index zero-based, so a mapped "3"
                    // selects index 2. A non-numeric code makes Convert.ToInt32 throw, and an
                    // index beyond the item count makes SelectedIndex throw.
                    intPaymentMode = Convert.ToInt32(p_OblDataRowArr[0]["ba_paytypeid_chr"]) - 1;
                }
            }
            this.m_cboModeOfPayment.SelectedIndex = intPaymentMode;

            // System parameter "3069" for the current site may hold a default region path
            // separated by '>'.
            string p_strValue = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3069", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (!string.IsNullOrEmpty(p_strValue))
            {
                // Each present part fills the next level: "A>B" sets province A and city B and
                // leaves the county text as it was; "A" alone sets only the province.
                string[] strArr = p_strValue.Split('>');
                if (strArr != null && strArr.Length > 0)
                {
                    this.m_cboProvince.Text = strArr[0];

                    if(strArr.Length > 1)
                    {
                         this.m_cboCity.Text = strArr[1];
                         if (strArr.Length > 2)
                         {
                             this.m_cboCounty.Text = strArr[2];
                         }
                    }
                }
            }
        }
        protected override void m_mthSetPatientFormInfo(clsEmrInBedPatient_VO p_objSelectedPatient)
        {

        }
        #endregion
        #region  增
        /// <summary>
        /// True until a save succeeds and sets m_bolIfHasSave, so the first save adds a record and
        /// later saves update it.
        /// </summary>
        protected override bool m_BlnIsAddNew
        {
            get
            {
                if (m_bolIfHasSave)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Form validation shared by add and modify. Each failure shows its own message and returns
        /// false, and checks run in order, so only the first problem is reported.
        /// </summary>
        private bool m_bolSaveCheck()
        {
            // Without a patient session, the form has no record to save.
            if (m_ObjCurrentEmrPatientSession == null)
            {
                m_mthShowNoPatient();
                return false;
            }

            if (m_ObjCurrentEmrPatientSession == null || m_ObjCurrentEmrPatientSession.m_dtmEMRInpatientDate == DateTime.MinValue)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请选择入院时间！");
                return false;
            }
            //强制焦点到button1上，使输入框触发离开事件
            button1.Focus();
            // m_blnIsDateRight is read after the focus change, so it reflects any date the user
            // has just left.
            if (!m_blnIsDateRight)
                return false;

            // The commit check reports success only as the exact string "true"; any other return
            // value, including an error text, stops the save.
            string p_strResult = m_chkForCmdCommit_Click();
            if (p_strResult != "true")
            {
                return false;						                // 不符合则退出
            }

            DateTime p_now = DateTime.Now;
            // A baby born less than 30 days ago counts as a newborn, by elapsed days: born on the
            // 25th of one month and checked on the 3rd of the next is about 9 days, a newborn. A
            // birth date in the future gives a negative count, which also passes.

            if ((p_now.Date - m_dtpBirthDate.Value.Date).TotalDays < 30)
            {
                // For a newborn, both weights must be non-blank, but they are not checked to be
                // numeric. Returning true here skips the transfusion checks below.
                if (string.IsNullOrEmpty(m_txtBabyBornWeight.Text.ToString().Trim()) || string.IsNullOrEmpty(m_txtBabyInHosWeight.Text.ToString().Trim()))
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("请输入体重！");                 
                    return false;
                }

                // This early return means newborn records never reach the transfusion amount and
                // blood type validation.
                return true;
            }
            else
            {

                #region 判断是否是数字
                double dblBornWeight = 0;
                double dblInHosWeight = 0;
                // For other patients the weights are optional, but any non-blank value must parse
                // as a double, e.g. "3.2" passes and "3,2kg" fails. The focus always goes to the
                // birth weight box.
                if ((m_txtBabyBornWeight.Text.ToString().Trim() != "" && !double.TryParse(m_txtBabyBornWeight.Text.ToString().Trim(), out dblBornWeight))
                    ||
                    (m_txtBabyInHosWeight.Text.ToString().Trim() != "" && !double.TryParse(m_txtBabyInHosWeight.Text.ToString().Trim(), out dblInHosWeight))
                    )
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("体重请输入数字！");                       
                    this.m_txtBabyBornWeight.Focus();
                    return false;
                }
                #endregion

            }

            double dblBloodPay = 0;
            // An empty amount leaves dblBloodPay at 0; a non-numeric amount fails and switches to
            // tabPage10 so the box is visible.
            if (!string.IsNullOrEmpty(txtBloodPay.Text.ToString()) && !double.TryParse(this.txtBloodPay.Text, out dblBloodPay))
            {
                this.txtBloodPay.Focus();
                tabControl2.SelectedTab = tabPage10;
                clsEmrPublicMethod.ShowInformationMessageBox("输血请输入数字！");
                return false;
            }
            // Blood type is only checked when a transfusion amount is given: "200" with type "5"
            // or "6" is rejected, while "0" or an empty amount accepts any type.
            if (dblBloodPay != 0)
            {
                if (this.txtBloodType.Text == "5" || this.txtBloodType.Text == "6")
                {
                    this.txtBloodType.Focus();
                    tabControl2.SelectedTab = tabPage10;
                    clsEmrPublicMethod.ShowInformationMessageBox("血型填写有误！");            
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns -1 when validation, building or signing fails; otherwise it returns the result
        /// of m_lngDoSave, where a value below 1 is a database failure.
        /// </summary>
        protected override long m_lngSubAddNew()
        {
            //界面check
            if (!m_bolSaveCheck())
            {
                return -1;
            }

            // One timestamp string is taken from clsGetCurrentTime and used as the last-modify
            // date for every part of the collection.
            string p_strLastModifyDate = new clsGetCurrentTime().m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");
            string p_strHISInpatientID = m_ObjCurrentEmrPatientSession.m_strHISInpatientId;
            string p_strRegisterID = m_ObjCurrentEmrPatientSession.m_strRegisterId;
            string p_strOpenDate = this.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss");

            //生成数据集合
            m_objCollection.m_objMain = m_objGetMain(m_ObjCurrentEmrPatientSession.m_strRegisterId, p_strHISInpatientID, p_strOpenDate, p_strLastModifyDate);
            m_objCollection.m_objContent = m_objGetContent(m_ObjCurrentEmrPatientSession.m_strRegisterId, p_strHISInpatientID, p_strOpenDate, p_strLastModifyDate);
            if (m_objCollection.m_objMain == null || m_objCollection.m_objContent == null)
            {
                return -1;
            }
            m_objCollection.m_objDiagnosisArr = m_objGetDiagnosisArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, p_strHISInpatientID, p_strOpenDate, p_strLastModifyDate);
            m_objCollection.m_objOperationArr = m_objGetOperationArr(p_strRegisterID, p_strHISInpatientID, p_strOpenDate, p_strLastModifyDate);
            m_objCollection.m_objChemotherapyArr = m_objGetChemotherapyArr(m_strRegisterID, p_strHISInpatientID, p_strOpenDate, p_strLastModifyDate);

            m_mthInitSignDataXML(m_objCollection);                                  // 创建数字签名数据XML

            clsEmrDigitalSign_VO objEmrDigitalSignVO = new clsEmrDigitalSign_VO();  // 创建数字签名数据VO
            objEmrDigitalSignVO.m_strFORMID_VCHR = this.Name;
            // The signed record is identified by register ID plus "-" plus the open date, e.g.
            // "R1" and "2000-01-01 08:00:00" give "R1-2000-01-01 08:00:00".
            objEmrDigitalSignVO.m_strFORMRECORDID_VCHR = this.m_ObjCurrentEmrPatientSession.m_strRegisterId.Trim() + "-" + m_objCollection.m_objMain.m_strOpenDate;
            objEmrDigitalSignVO.m_strSIGNIDID_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objEmrDigitalSignVO.m_strRegisterId = this.m_ObjCurrentEmrPatientSession.m_strRegisterId;
            objEmrDigitalSignVO.m_strSTRUCT_TXT = m_strDigitalSignDataXML_Struct;

            Emr.Signature.Gui.clsCheckSignersController p_objCheckSigners = new Signature.Gui.clsCheckSignersController();
            // Signing comes before saving, so if signing returns -1 nothing is written and
            // m_objCollection keeps the newly built parts.
            if (p_objCheckSigners.m_lngSign(m_strDigitalSignDataXML, objEmrDigitalSignVO) == -1)
            {
                return -1;
            }

            // m_BlnIsAddNew is still true here, because m_bolIfHasSave is only set after this call
            // succeeds.
            long lngRes = m_objDomain.m_lngDoSave(m_objCollection, m_BlnIsAddNew);
            if (lngRes < 1)
            {
                m_mthShowDBError();

                // After a failed save the collection is emptied, so the next save starts from
                // freshly built parts.
                m_objCollection.m_objMain = null;
                m_objCollection.m_objContent = null;
                m_objCollection.m_objBabyArr = null;
                m_objCollection.m_objChemotherapyArr = null;
                m_objCollection.m_objOperationArr = null;
                m_objCollection.m_objDiagnosisArr = null;
            }
            else
            {
                // From now on m_BlnIsAddNew returns false, so later saves are sent to m_lngDoSave
                // as updates.
                m_bolIfHasSave = true;
            }
            return lngRes;
        }
        #endregion
        #region  改

        /// <summary>
        /// Conflict check before modify or delete: it passes only when the stored last-modify time
        /// equals the one in m_objCollection.m_objContent. A missing collection or content fails at
        /// once.
        /// </summary>
        private bool m_bolModifyCheck(bool p_bolMdfOrDel)
        {
            #region 判断是否需要提示用户
            string p_strLastModifyDate = null;
            string p_strLastModifyUserID = null;
            if (m_objCollection == null || m_objCollection.m_objContent == null)
            {
                return false;
            }
            // Reads the stored last-modify date and user for the record identified by register ID
            // and open date.
            long lngRes = m_objDomain.m_lngGetLastModifyDateAndUser(m_objCollection.m_objContent.m_strRegisterID,
                m_objCollection.m_objContent.m_strOpenDate, out p_strLastModifyDate, out p_strLastModifyUserID);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return false;
            }
            //如果最后修改时间为空，可能是在发生共享后记录已被删除
            if (p_strLastModifyDate == null || p_strLastModifyDate == "")
            {
                // An empty last-modify date is taken to mean the record was deactivated. The user
                // is told who did it and when, and the check fails.
                string p_strDeactivedDate = null;
                string p_strDeactiveUser = null;
                lngRes = m_objDomain.m_lngGetDeactivedDateAndUser(m_objCollection.m_objContent.m_strRegisterID, out p_strDeactivedDate, out p_strDeactiveUser);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return false;
                }
                m_mthShowRecordDeleted(p_strDeactiveUser, p_strDeactivedDate);
                return false;
            }
            // The dates are compared as parsed DateTime values, not as text, so formatting
            // differences do not count; a stored time one second later does count as a change.
            if (DateTime.Parse(m_objCollection.m_objContent.m_strLastModifyDate) != DateTime.Parse(p_strLastModifyDate))
            {
                // If the user accepts, the form is cleared and reloaded from the database. The
                // check still returns false, so the user must repeat the edit on the fresh data.
                if (m_bolShowRecordModified(p_strLastModifyUserID, p_strLastModifyDate))
                {
                    m_mthCleanUpPatientInHjalririaMainRecrodInfo();
                    m_mthCleanUpPatientDetailInfo();
                    m_mthSetPatientCurrentInHjalririaDeptInfo();
                    m_mthDiaplayDetail();
                    return false;
                }
                else
                {
                    return false;
                }
            }
            #endregion
            // Only an unchanged record reaches here.
            return true;
        }
        /// <summary>
        /// Validation runs before the conflict check, so invalid input is reported without a
        /// database round trip.
        /// </summary>
        protected override long m_lngSubModify()
        {
            if (!m_bolSaveCheck())
            {
                return -1;
            }

            // A stale or deleted record stops the update here, before any signing.
            if (!m_bolModifyCheck(true))
            {
                return -1;
            }

            string p_strLastModifyDate = new clsGetCurrentTime().m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");
            string p_strHISInpatientID = m_ObjCurrentEmrPatientSession.m_strHISInpatientId;
            string p_strOpenDate = this.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss");

            //生成数据集合
            clsInHjalririaMainRecord_Main p_objMain = m_objGetMain(m_ObjCurrentEmrPatientSession.m_strRegisterId, p_strHISInpatientID, p_strOpenDate, p_strLastModifyDate);
            clsInHjalririaMainRecord_Content p_objContent = m_objGetContent(m_ObjCurrentEmrPatientSession.m_strRegisterId, p_strHISInpatientID, p_strOpenDate, p_strLastModifyDate);
            if (p_objMain == null || p_objContent == null)
            {
                return -1;
            }
            clsInHjalririaMainRecord_Diagnosis[] p_objDiagnosisArr = m_objGetDiagnosisArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, p_strHISInpatientID, p_strOpenDate, p_strLastModifyDate);
            clsInHjalririaMainRecord_Operation[] p_objOperationArr = m_objGetOperationArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, p_strHISInpatientID, p_strOpenDate, p_strLastModifyDate);
            clsInHjalririaMainRecord_Chemotherapy[] objthemotherapyArr = m_objGetChemotherapyArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, p_strHISInpatientID, p_strOpenDate, p_strLastModifyDate);

            // The update is built in a separate collection, so m_objCollection keeps the loaded
            // version until the save succeeds.
            clsInHjalririaMainRecord_Collection p_objUpdateCollection = new clsInHjalririaMainRecord_Collection();
            p_objUpdateCollection.m_objMain = p_objMain;
            p_objUpdateCollection.m_objContent = p_objContent;
            p_objUpdateCollection.m_objDiagnosisArr = p_objDiagnosisArr;
            p_objUpdateCollection.m_objOperationArr = p_objOperationArr;
            p_objUpdateCollection.m_objChemotherapyArr = objthemotherapyArr;

            m_mthInitSignDataXML(p_objUpdateCollection);                                 // 创建数字签名数据XML

            clsEmrDigitalSign_VO objEmrDigitalSignVO = new clsEmrDigitalSign_VO();
            objEmrDigitalSignVO.m_strFORMID_VCHR = this.Name;
            objEmrDigitalSignVO.m_strFORMRECORDID_VCHR = this.m_ObjCurrentEmrPatientSession.m_strRegisterId.Trim() + "-" + p_objUpdateCollection.m_objMain.m_strOpenDate;
            objEmrDigitalSignVO.m_strSIGNIDID_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objEmrDigitalSignVO.m_strRegisterId = this.m_ObjCurrentEmrPatientSession.m_strRegisterId;
            objEmrDigitalSignVO.m_strSTRUCT_TXT = m_strDigitalSignDataXML_Struct;

            Emr.Signature.Gui.clsCheckSignersController p_objCheckSigners = new Signature.Gui.clsCheckSignersController();
            if (p_objCheckSigners.m_lngSign(m_strDigitalSignDataXML, objEmrDigitalSignVO) == -1)
            {
                return -1;
            }

            // m_BlnIsAddNew tells m_lngDoSave whether to add or update; it is false once
            // m_bolIfHasSave is set.
            long lngRes = m_objDomain.m_lngDoSave(p_objUpdateCollection, m_BlnIsAddNew);
            if (lngRes < 1)
            {
                m_mthShowDBError();
            }
            else
            {
                // Replacing m_objContent means the next m_bolModifyCheck compares against the
                // content just saved instead of the older loaded copy.
                m_objCollection.m_objMain = p_objMain;
                m_objCollection.m_objContent = p_objContent;
                m_objCollection.m_objDiagnosisArr = p_objDiagnosisArr;
                m_objCollection.m_objOperationArr = p_objOperationArr;
            }
            return lngRes;
        }
        #endregion
        #region  删
        /// <summary>
        /// Returns 1 after a successful delete and -1 on every failure; database errors are
        /// reported through m_mthShowDBError.
        /// </summary>
        protected override long m_lngSubDelete()
        {
            if (m_ObjCurrentEmrPatient == null || m_ObjCurrentEmrPatientSession == null)
            {
                m_mthShowNoPatient();
                return -1;
            }
            if (m_objCollection == null)
            {
                return -1;
            }
            // The conflict check also covers a null m_objContent, so the delete call below always
            // has a register ID and open date.
            if (!m_bolModifyCheck(false))
            {
                return -1;
            }
            // The delete is recorded against the current employee's number (m_strEMPNO_CHR), not
            // the employee ID that signing uses.
            long lngRes = m_objDomain.m_lngDeleteRecord(m_objCollection.m_objContent.m_strRegisterID, m_objCollection.m_objContent.m_strOpenDate, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return -1;
            }
            // Emptying the collection after deletion makes a later modify or delete fail at
            // m_bolModifyCheck instead of acting on the removed record.
            m_objCollection.m_objMain = null;
            m_objCollection.m_objContent = null;
            m_objCollection.m_objBabyArr = null;
            m_objCollection.m_objChemotherapyArr = null;
            m_objCollection.m_objOperationArr = null;
            m_objCollection.m_objDiagnosisArr = null;
            return 1;
        }
        #endregion
        #endregion
    }
}
