/*
 * Part of the inpatient first-page record form: it fills grids and patient fields from loaded
 * data, checks the input, and builds, signs, saves, modifies and deletes the record through
 * m_objDomain. Add and modify follow the same path: m_bolSaveCheck gates the save, m_objGetMain
 * and the other m_objGet* helpers turn the controls into value objects, a digital-sign record is
 * created, and only then does m_lngDoSave run. m_bolIfHasSave is the shared state that switches
 * m_BlnIsAddNew to false and makes m_objGetMain reuse the open date already held in
 * m_objCollection. Modify and delete first call m_bolModifyCheck, which compares the held
 * last-modify date with the database so that a record changed or deactivated elsewhere is not
 * overwritten.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    ///  住院病案首页
    /// </summary>
    public partial class frmInHjalririaMainRecord_cydavan : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// Rebuilds the three diagnosis tables from p_objDiagnosisArr, routing each entry by
        /// m_strDIAGNOSISTYPE: "2" goes to m_dtbInfectionDiagnosis, "3" to m_dtbOtherDiagnosis and
        /// "5" to m_dtbOtherDiagnosisz. Entries of any other type are skipped. Each row holds the
        /// diagnosis text, the ICD10 code, and the result passed through ConvertStateIn with 3.
        /// </summary>
        private void m_mthSetDiagnosisInfo(clsInHjalririaMainRecord_Diagnosis[] p_objDiagnosisArr)
        {
            // All three tables are cleared before the null or empty check, so an empty or null
            // array leaves every table empty instead of keeping the previous rows.
            m_dtbOtherDiagnosis.Rows.Clear();
            m_dtbInfectionDiagnosis.Rows.Clear();
            m_dtbOtherDiagnosisz.Rows.Clear();
            if (p_objDiagnosisArr == null || p_objDiagnosisArr.Length <= 0)
            {
                return;
            }

            // BeginLoadData turns off notifications, index upkeep and constraints while rows load;
            // the finally block pairs each call with EndLoadData, so the tables are restored even
            // if loading throws.
            m_dtbOtherDiagnosis.BeginLoadData();
            m_dtbOtherDiagnosisz.BeginLoadData();
            m_dtbInfectionDiagnosis.BeginLoadData();
            try
            {
                object[] m_objInfo = null;
                for (int i = 0; i < p_objDiagnosisArr.Length; i++)
                {
                    string m_strDiagnosisTypeValue = p_objDiagnosisArr[i].m_strDIAGNOSISTYPE;
                    // Example: entries typed "3", "2", "3" give two rows in m_dtbOtherDiagnosis
                    // and one in m_dtbInfectionDiagnosis, each in array order.
                    if (m_strDiagnosisTypeValue == "2")
                    {
                        m_objInfo = new object[3];
                        m_objInfo[0] = p_objDiagnosisArr[i].m_strDIAGNOSIS;
                        m_objInfo[1] = p_objDiagnosisArr[i].m_strICD10;
                        m_objInfo[2] = ConvertStateIn(p_objDiagnosisArr[i].m_strRESULT, 3);
                        // LoadDataRow updates the row with a matching primary key when the table
                        // has one and otherwise adds a row; passing true accepts the change, so
                        // the row is not left marked as added.
                        m_dtbInfectionDiagnosis.LoadDataRow(m_objInfo, true);
                    }
                    else if (m_strDiagnosisTypeValue == "3")
                    {

                        m_objInfo = new object[3];
                        m_objInfo[0] = p_objDiagnosisArr[i].m_strDIAGNOSIS;
                        m_objInfo[1] = p_objDiagnosisArr[i].m_strICD10;
                        m_objInfo[2] = ConvertStateIn(p_objDiagnosisArr[i].m_strRESULT, 3);
                        m_dtbOtherDiagnosis.LoadDataRow(m_objInfo, true);
                    }
                    else if (m_strDiagnosisTypeValue == "5")
                    {
                        m_objInfo = new object[3];
                        m_objInfo[0] = p_objDiagnosisArr[i].m_strDIAGNOSIS;
                        m_objInfo[1] = p_objDiagnosisArr[i].m_strICD10;
                        m_objInfo[2] = ConvertStateIn(p_objDiagnosisArr[i].m_strRESULT, 3);
                        m_dtbOtherDiagnosisz.LoadDataRow(m_objInfo, true);
                    }
                }
            }
            catch (Exception e)
            {
                // The message is kept only in a local, so an entry that throws ends the loop
                // without notice: rows already loaded stay, and later entries are not loaded.
                string m_strException = e.Message;
            }
            finally
            {
                m_dtbOtherDiagnosis.EndLoadData();
                m_dtbInfectionDiagnosis.EndLoadData();
                m_dtbOtherDiagnosisz.EndLoadData();
            }
        }

        /// <summary>
        /// Appends one row per operation to m_dtbOperationDetail. The table is not cleared here, so
        /// rows accumulate across calls unless the caller clears it. The 15 values are positional
        /// and follow the table's column order: display values first, then the anaesthesia mode ID
        /// and the operator, assistant and anaesthetist values in slots 10 to 14.
        /// </summary>
        private void m_mthSetOperationInfo(clsInHjalririaMainRecord_Operation[] p_objOperationArr)
        {
            if (p_objOperationArr == null || p_objOperationArr.Length <= 0)
            {
                return;
            }
            // One array is reused for every row; Rows.Add copies its values into a new DataRow, so
            // overwriting the array on the next pass leaves rows already added unchanged.
            object[] m_objInfo = new object[15];
            for (int i = 0; i < p_objOperationArr.Length; i++)
            {
                m_objInfo[0] = p_objOperationArr[i].m_strOperationID;
                m_objInfo[1] = p_objOperationArr[i].m_strOperationDate;

                m_objInfo[2] = p_objOperationArr[i].m_strOperationLevel;
                m_objInfo[3] = p_objOperationArr[i].m_strOperationName;

                m_objInfo[4] = p_objOperationArr[i].m_strOperatorName;
                m_objInfo[5] = p_objOperationArr[i].m_strAssistant1Name;

                m_objInfo[6] = p_objOperationArr[i].m_strAssistant2Name;

                m_objInfo[7] = p_objOperationArr[i].m_strCutLevel;

                m_objInfo[8] = p_objOperationArr[i].m_strAanaesthesiaModeName;

                m_objInfo[9] = p_objOperationArr[i].m_strAnaesthetistName;

                m_objInfo[10] = p_objOperationArr[i].m_strAanaesthesiaModeID;

                m_objInfo[11] = p_objOperationArr[i].m_strOperator;

                m_objInfo[12] = p_objOperationArr[i].m_strAssistant1;

                m_objInfo[13] = p_objOperationArr[i].m_strAssistant2;
                m_objInfo[14] = p_objOperationArr[i].m_strAnaesthetist;
                m_dtbOperationDetail.Rows.Add(m_objInfo);
            }
        }


        /// <summary>
        /// Returns true unconditionally for this form.
        /// </summary>
        protected override bool m_BlnCanTextChanged
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Copies the selected patient's personal, address, contact and insurance fields into the
        /// controls, then picks the patient source and the payment mode and fills the default
        /// province, city and county.
        /// </summary>
        protected override void m_mthOnlySetPatientInfo(clsEmrPatient_VO p_objSelectedPatient)
        {
            // The cast throws InvalidCastException if the patient is not a clsEmrInBedPatient_VO.
            // Convert.ToDateTime turns a null birth-date string into DateTime.MinValue and throws
            // FormatException on text it cannot parse.
            this.m_dtpBirthDate.Value = Convert.ToDateTime(((clsEmrInBedPatient_VO)p_objSelectedPatient).m_strBIRTH_DAT);
            this.m_txtMarried.Text = p_objSelectedPatient.m_strMARRIED_CHR;

            // An empty occupation clears the box; otherwise m_mthSelectItem selects the matching
            // entry in the occupation control.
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
            this.m_txtCountry.Text = p_objSelectedPatient.m_strNATIVEPLACE_VCHR; ;
            this.m_txtOfficeAddress.Text = p_objSelectedPatient.m_strOFFICEADDRESS_VCHR;
            this.m_txtCompanyName.Text = p_objSelectedPatient.m_strEMPLOYER_VCHR;
            this.m_txtOfficePhone.Text = p_objSelectedPatient.m_strOFFICEPHONE_VCHR;
            this.m_txtOfficePC.Text = p_objSelectedPatient.m_strOFFICEPC_VCHR;
            //户口所在地址
            this.m_txtHomeAddress.Text = p_objSelectedPatient.m_strRESIDENCEPLACE_VCHR;
            this.m_txtHomePC.Text = p_objSelectedPatient.m_strHOMEPC_CHR;
            //联系人
            this.m_txtContactMan.Text = p_objSelectedPatient.m_strCONTACTPERSONFIRSTNAME_VCHR;
            this.m_txtRelation.Text = p_objSelectedPatient.m_strPATIENTRELATION_VCHR;
            this.m_txtContactManAddress.Text = p_objSelectedPatient.m_strCONTACTPERSONADDRESS_VCHR;
            this.m_txtLinkManzipcode.Text = p_objSelectedPatient.m_strCONTACTPERSONPC_CHR;
            this.m_txtContactManPhone.Text = p_objSelectedPatient.m_strCONTACTPERSONPHONE_VCHR;
            //保险人
            this.txtInsuranceNum.Text = p_objSelectedPatient.m_strINSURANCEID_VCHR;

            //现住址
            this.m_txtNowAddress.Text = p_objSelectedPatient.m_strNowAddress;
            this.m_txtTelNow.Text = p_objSelectedPatient.m_strTelNow;
            this.m_txtNowPC.Text = p_objSelectedPatient.m_strNowPC;
            //病人来源

            for (int i = 0; i < m_cboPatientSource.Items.Count; i++)
            {
                // Items are matched by their ToString text; if none equals m_strPatientSource, the
                // combo keeps its current selection.
                if (m_cboPatientSource.Items[i].ToString() == p_objSelectedPatient.m_strPatientSource)
                {
                    this.m_cboPatientSource.SelectedIndex = i;
                    break;
                }
            }
            //付款方式选择
            int m_intPayType = 5;
            // The payment combo falls back to index 5 unless m_dtbPayTypeRelation maps the
            // patient's pay type. The pay type is read from m_ObjCurrentEmrPatient, not from the
            // p_objSelectedPatient parameter.
            if (m_dtbPayTypeRelation != null && m_dtbPayTypeRelation.Rows.Count > 0)
            {
                string m_strPayTypeID = ((clsEmrInBedPatient_VO)m_ObjCurrentEmrPatient).m_strPayTypeID;
                if (m_strPayTypeID != null)
                {
                    // Single quotes are doubled so the ID stays inside the quoted literal of the
                    // DataTable.Select filter; for example O'K becomes O''K and matches a stored
                    // O'K.
                    m_strPayTypeID = m_strPayTypeID.Replace("'", "''");
                }
                DataRow[] objPayTypeRelations = m_dtbPayTypeRelation.Select("paytypeid_chr = '" + m_strPayTypeID + "'");
                if (objPayTypeRelations != null && objPayTypeRelations.Length > 0)
                {
                    // Only the first matching row is used. Its ba_paytypeid_chr is taken as
                    // one-based and turned into a zero-based index, so a value of 3 selects index
                    // 2.
                    m_intPayType = Convert.ToInt32(objPayTypeRelations[0]["ba_paytypeid_chr"]) - 1;
                }
            }
            // An index of -1, which comes from a mapped value of 0, clears the selection; an index
            // at or beyond the item count throws ArgumentOutOfRangeException.
            m_cboModeOfPayment.SelectedIndex = m_intPayType;
            //默认地址
            string m_strAddress = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3069",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // The parameter holds a '>'-separated default address. "A>B>C" fills province, city
            // and county; "A>B" fills only province and city and leaves the county text as it was;
            // an empty value changes none of them.
            if (!string.IsNullOrEmpty(m_strAddress))
            {
                string[] aryAddress = m_strAddress.Split('>');

                if (aryAddress != null && aryAddress.Length > 0)
                {
                    m_cboProvince.Text = aryAddress[0];
                    if (aryAddress.Length > 1)
                    {
                        m_cboCity.Text = aryAddress[1];
                        if (aryAddress.Length > 2)
                            m_cboCounty.Text = aryAddress[2];
                    }
                }
            }


        }

        /// <summary>
        /// 设置界面病人信息
        /// </summary>
        /// <param name="p_objSelectedPatient"></param>
        protected override void m_mthSetPatientFormInfo(clsEmrInBedPatient_VO p_objSelectedPatient)
        {

        }

        /// <summary>
        /// 判断是否为新增, 如果已经保存则为修改
        /// </summary>
        protected override bool m_BlnIsAddNew
        {
            // Becomes false once a successful add sets m_bolIfHasSave. This value is passed to
            // m_lngDoSave and also decides whether m_objGetMain keeps the stored open date.
            get
            {
                if (m_bolIfHasSave)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 保存前检查
        /// </summary>
        /// <returns></returns>
        private bool m_bolSaveCheck()
        {
            // The checks run in order and stop at the first failure, which returns false, in most
            // cases after showing a message: patient session, inpatient date, date flag, commit
            // check, weights, then blood type.
            if (m_ObjCurrentEmrPatientSession == null)
            {
                m_mthShowNoPatient();
                return false;
            }
            if (m_ObjCurrentEmrPatientSession == null
                || m_ObjCurrentEmrPatientSession.m_dtmEMRInpatientDate == DateTime.MinValue)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请选择入院时间！");
                return false;
            }
            // Focus moves to button1 before m_blnIsDateRight is read, so the control being edited
            // gets its Leave handling first.
            this.button1.Focus();
            if (!m_blnIsDateRight)
            {
                return false;
            }

            // m_chkForCmdCommit_Click reports its result as a string; any value other than exactly
            // "true" blocks the save, with no further message here.
            string blnCheck = this.m_chkForCmdCommit_Click();
            if (blnCheck != "true")
            {
                return false;
            }


            //小婴儿
            if ((DateTime.Now.Date - m_dtpBirthDate.Value.Date).TotalDays < 30)
            {
                // The age test compares whole local dates. A patient born 29 days ago counts as
                // under 30 and needs both weights filled in; at 30 days the else branch applies.
                // For the younger group the method returns true right after this check, so the
                // blood-type check below is not reached.
                if (string.IsNullOrEmpty(m_txtBabyBornWeight.Text.ToString().Trim()) || string.IsNullOrEmpty(m_txtBabyInHosWeight.Text.ToString().Trim()))
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("请输入体重！");
                    return false;

                }
                return true;
            }
            else
            {
                // For older patients, both weight texts must pass IsNumbers before the save can go
                // on.
                if (!IsNumbers(m_txtBabyBornWeight.Text.ToString().Trim()) || !IsNumbers(m_txtBabyInHosWeight.Text.ToString().Trim()))
                {

                    clsEmrPublicMethod.ShowInformationMessageBox("体重请输入数字！");
                    m_txtBabyBornWeight.Focus();
                    return false;
                }
            }


            double m_dblBloodPay;
            // The blood-type check applies only when the blood fee parses as a non-zero number.
            // For example "0" or "abc" skips it, while "120.5" triggers it; type values "5" and
            // "6" are then rejected and the blood tab is brought forward.
            if (!string.IsNullOrEmpty(txtBloodPay.Text.ToString()) && double.TryParse(txtBloodPay.Text, out m_dblBloodPay) && m_dblBloodPay != 0)
            {
                if (txtBloodType.Text == "5" || txtBloodType.Text == "6")
                {
                    txtBloodType.Focus();
                    tabControl2.SelectedTab = tabPage10;
                    clsEmrPublicMethod.ShowInformationMessageBox("血型填写有误！");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 新增表单数据
        /// </summary>
        /// <returns></returns>
        protected override long m_lngSubAddNew()
        {
            //是否可保存检查
            if (!m_bolSaveCheck())
            {
                return -1;
            }
           
            //汇总数据
            //获取系统当前服务器时间
            string m_strCurrentDateTime = new clsGetCurrentTime().m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");
            string m_strInpatientID = m_ObjCurrentEmrPatientSession.m_strHISInpatientId;
            string m_strRegisterId = m_ObjCurrentEmrPatientSession.m_strRegisterId;
            //入院日期需用登记ID对应的BING记录入院日期
            string m_strInpatientDate = m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss"); ;
            // The results go straight into the shared m_objCollection. If main or content is null
            // (m_objGetMain returns null after an exception), the method returns -1 before
            // diagnoses, operations or signing are handled.
            m_objCollection.m_objMain = m_objGetMain(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, m_strCurrentDateTime);
            m_objCollection.m_objContent = m_objGetContent(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, m_strCurrentDateTime);
            if (m_objCollection.m_objMain == null || m_objCollection.m_objContent == null)
            {
                return -1;
            }
            m_objCollection.m_objDiagnosisArr = m_objGetDiagnosisArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, m_strCurrentDateTime);
            m_objCollection.m_objOperationArr = m_objGetOperationArr(m_strRegisterId, m_strInpatientID, m_strInpatientDate, m_strCurrentDateTime);
            // This is called before the sign object is filled and before m_lngSign reads
            // base.m_strDigitalSignDataXML and m_strDigitalSignDataXML_Struct, with the collection
            // that is about to be saved.
            m_mthInitSignDataXML(m_objCollection);
            clsEmrDigitalSign_VO m_objSign = new clsEmrDigitalSign_VO();
            m_objSign.m_strFORMID_VCHR = this.Name;
            // The signed record ID is the trimmed register ID, a hyphen, then the open date; a
            // register ID " R01 " gives "R01-" followed by the yyyy-MM-dd HH:mm:ss open date.
            m_objSign.m_strFORMRECORDID_VCHR = m_ObjCurrentEmrPatientSession.m_strRegisterId.Trim() + "-" + m_objCollection.m_objMain.m_strOpenDate;
            m_objSign.m_strSIGNIDID_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            m_objSign.m_strRegisterId = m_ObjCurrentEmrPatientSession.m_strRegisterId;
            m_objSign.m_strSTRUCT_TXT = m_strDigitalSignDataXML_Struct;

            clsCheckSignersController m_objFormSigner = new clsCheckSignersController();
            // A signing result of -1 returns before m_lngDoSave, so the record is not saved; any
            // other result goes on to the save.
            if (m_objFormSigner.m_lngSign(base.m_strDigitalSignDataXML, m_objSign)==-1)
            {
                return -1;
            }
            long m_lngRes = m_objDomain.m_lngDoSave(m_objCollection, m_BlnIsAddNew);
            // Results below 1 count as failure. The collection parts are set back to null so the
            // user can keep editing and a retry rebuilds them. m_bolIfHasSave stays false, so the
            // retry is still an add.
            if (m_lngRes < 1)
            {
                m_mthShowDBError();
                //保存失败时候，释放内存,且允许用户继续修改
                m_objCollection.m_objMain = null;
                m_objCollection.m_objContent = null;
                m_objCollection.m_objBabyArr = null;
                m_objCollection.m_objChemotherapyArr = null;
                m_objCollection.m_objOperationArr = null;
                m_objCollection.m_objDiagnosisArr = null;
            }
            else
            {
                // From here on m_BlnIsAddNew is false, and m_objGetMain keeps this record's open
                // date.
                m_bolIfHasSave = true;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 检查是否删除或更新
        /// </summary>
        /// <returns></returns>
        private bool m_bolModifyCheck(bool p_bolMdfOrDel)
        {
            // Concurrency check used by modify and delete. It returns true only when the record is
            // still active and its last-modify date in the database equals the one held in
            // m_objCollection.m_objContent. Every other path returns false, after showing a
            // database error, a deleted-record notice or a changed-record prompt.
            string m_strLastModifyDate = null;
            string m_strLastModifyUser = null;
            if (m_objCollection == null || m_objCollection.m_objContent == null)
            {
                return false;
            }
            // The stored record is looked up by register ID and open date; a result below 1 is
            // reported as a database error.
            long m_lngRes = m_objDomain.m_lngGetLastModifyDateAndUser(m_objCollection.m_objContent.m_strRegisterID,
                m_objCollection.m_objContent.m_strOpenDate, out m_strLastModifyDate, out m_strLastModifyUser);
            if (m_lngRes < 1)
            {
                m_mthShowDBError();
                return false;
            }
            // An empty last-modify date is taken to mean the record has been deactivated. The
            // deactivation user and date are fetched only to show who removed it and when.
            if (m_strLastModifyDate == null || m_strLastModifyDate == "")
            {
                string m_strDeactivedDate = null;
                string m_strDeactivedUser = null;
                m_lngRes = m_objDomain.m_lngGetDeactivedDateAndUser(m_objCollection.m_objContent.m_strRegisterID, out m_strDeactivedDate, out m_strDeactivedUser);
                if (m_lngRes < 1)
                {
                    m_mthShowDBError();
                    return false;
                }
                m_mthShowRecordDeleted(m_strDeactivedUser, m_strDeactivedDate);
                return false;
            }
            // Both values are parsed before comparing, so two different text forms of the same
            // moment still count as equal.
            if (DateTime.Parse(m_objCollection.m_objContent.m_strLastModifyDate) != DateTime.Parse(m_strLastModifyDate))
            {
                // If the user accepts the changed-record prompt, the form is cleared and reloaded
                // with the current data; in either case this save or delete is cancelled.
                if (m_bolShowRecordModified(m_strLastModifyUser, m_strLastModifyDate))
                {
                    //显示修改后信息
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
            if (!p_bolMdfOrDel)
            {
                return true;
            }

            return true;

        }

        /// <summary>
        /// 修改表单数据
        /// </summary>
        /// <returns></returns>
        protected override long m_lngSubModify()
        {
            //是否可保存检查
            if (!m_bolSaveCheck())
            {
                return -1;
            }
            //修改lookup检查
            if (!m_bolModifyCheck(true))
            {
                return -1;
            }
            // The new values are built into objtemp rather than m_objCollection. If signing or
            // saving fails, m_objCollection still holds the last saved data, which
            // m_bolModifyCheck compares against.
            string m_strCurrentDateTime = new clsGetCurrentTime().m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");
            string m_strInpatientID = m_ObjCurrentEmrPatientSession.m_strHISInpatientId;
            string m_strInpatientDate = m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss"); ;
            // When m_bolIfHasSave is true, m_objGetMain copies the open date from
            // m_objCollection.m_objMain, so the register ID and open date that identify the record
            // stay the same across modifications.
            clsInHjalririaMainRecord_Main m_objMain = m_objGetMain(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, m_strCurrentDateTime);
            clsInHjalririaMainRecord_Content m_objContent = m_objGetContent(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, m_strCurrentDateTime);
            if (m_objMain == null || m_objContent == null)
            {
                return -1;
            }
            clsInHjalririaMainRecord_Diagnosis[] m_objDiagnosisArr = m_objGetDiagnosisArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, m_strCurrentDateTime);
            clsInHjalririaMainRecord_Operation[] m_objOperationArr = m_objGetOperationArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, m_strCurrentDateTime);
            clsInHjalririaMainRecord_Collection objtemp = new clsInHjalririaMainRecord_Collection();
            objtemp.m_objMain = m_objMain;
            objtemp.m_objContent = m_objContent;
            objtemp.m_objDiagnosisArr = m_objDiagnosisArr;
            objtemp.m_objOperationArr = m_objOperationArr;

            m_mthInitSignDataXML(objtemp);
            clsEmrDigitalSign_VO m_objSign = new clsEmrDigitalSign_VO();
            m_objSign.m_strFORMID_VCHR = this.Name;
            m_objSign.m_strFORMRECORDID_VCHR = m_ObjCurrentEmrPatientSession.m_strRegisterId.Trim() + "-" + objtemp.m_objMain.m_strOpenDate;
            m_objSign.m_strSIGNIDID_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            m_objSign.m_strRegisterId = m_ObjCurrentEmrPatientSession.m_strRegisterId;
            m_objSign.m_strSTRUCT_TXT = m_strDigitalSignDataXML_Struct;

            clsCheckSignersController m_objFormSigner = new clsCheckSignersController();
            if (m_objFormSigner.m_lngSign(base.m_strDigitalSignDataXML, m_objSign) == -1)
            {
                return -1;
            }
            long m_lngRes = m_objDomain.m_lngDoSave(objtemp, m_BlnIsAddNew);
            if (m_lngRes < 1)
            {
                // On failure the error is shown and m_objCollection is left unchanged; the add
                // path clears it instead.
                m_mthShowDBError();
            }
            else
            {
                // The new parts are copied into m_objCollection only after a successful save, so
                // later modify checks and deletes use the saved version.
                m_objCollection.m_objMain = m_objMain;
                m_objCollection.m_objContent = m_objContent;
                m_objCollection.m_objDiagnosisArr = m_objDiagnosisArr;
                m_objCollection.m_objOperationArr = m_objOperationArr;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 删除表单数据
        /// </summary>
        /// <returns></returns>
        protected override long m_lngSubDelete()
        {
            // Deletion needs a loaded patient, a session and a collection. A collection whose
            // content is null is then turned away by m_bolModifyCheck.
            if (m_ObjCurrentEmrPatient == null || m_ObjCurrentEmrPatientSession == null)
            {
                m_mthShowNoPatient();
                return -1;
            }
            if (m_objCollection == null)
            {
                return -1;
            }
            //修改lookup检查
            if (!m_bolModifyCheck(false))
            {
                return -1;
            }
            //删除记录
            long m_lngRes = m_objDomain.m_lngDeleteRecord(m_objCollection.m_objContent.m_strRegisterID, m_objCollection.m_objContent.m_strOpenDate, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR);
            // A result below 1 shows the error and keeps the collection. On success, all six parts
            // of the collection are set to null.
            if (m_lngRes < 1)
            {
                base.m_mthShowDBError();
                return -1;
            }
            else
            {
                //删除成功后释放内存
                m_objCollection.m_objMain = null;
                m_objCollection.m_objContent = null;
                m_objCollection.m_objBabyArr = null;
                m_objCollection.m_objChemotherapyArr = null;
                m_objCollection.m_objOperationArr = null;
                m_objCollection.m_objDiagnosisArr = null;
            }
            // Success always reports 1, whatever positive value m_lngDeleteRecord returned.
            return 1;
        }

        /// <summary>
        /// 取出首页主表信息
        /// </summary>
        /// <returns></returns>
        private clsInHjalririaMainRecord_Main m_objGetMain(string p_strInPatientID,string m_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            // Builds the main record from the form. Key fields come from the arguments, the status
            // is "1" with empty deactivation fields, most fields are read as XML through
            // m_strGetXmlText, and the ICD codes are read as plain text. The first parameter is
            // stored as the register ID and the second as the inpatient ID.
            clsInHjalririaMainRecord_Main m_objMain = new clsInHjalririaMainRecord_Main();

            try
            {
                m_objMain.m_strRegisterID = p_strInPatientID;
                m_objMain.m_strInPatientID = m_strInPatientID;
                m_objMain.m_strInPatientDate = p_strInPatientDate;
                //修改病历表单，使用原时间
                if (m_bolIfHasSave)
                {
                    // A saved record keeps its original open date, because the signature record ID
                    // and m_bolModifyCheck's lookup are keyed on register ID plus open date. This
                    // line needs m_objCollection.m_objMain to be set; otherwise the exception is
                    // shown and null is returned.
                    m_objMain.m_strOpenDate = m_objCollection.m_objMain.m_strOpenDate;
                }
                else
                { 
                    m_objMain.m_strOpenDate = p_strCurrentDateTime; 
                }
                // The creator is recorded by the employee number m_strEMPNO_CHR, while the
                // signature uses the employee ID m_strEMPID_CHR.
                m_objMain.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                m_objMain.m_strDeActivedDate = "";
                m_objMain.m_strDeActivedOperatorID = "";
                m_objMain.m_strStatus = "1";


                m_objMain.m_strDiagnosisXML = txtDiagnosis.m_strGetXmlText();                
                m_objMain.m_strDiagnosiszhongXML = txtDiagnosisZhongYi.m_strGetXmlText();
                m_objMain.m_strMainDiagnosisXML = txtMainDiagnosis.m_strGetXmlText();
                 m_objMain.m_strMainDiagnosisZhongXML = txtMainDiagnosiszhongyi.m_strGetXmlText();
                m_objMain.m_strZhuZhengXML = txtzhuzheng.m_strGetXmlText();

                m_objMain.m_strSUBSIDIARYDIAGNOSISXML = m_txtSubsidiaryDiagnosis.m_strGetXmlText();
                m_objMain.m_strICD_10OfMainXML = txtICD_10OfMain.m_strGetXmlText();
                m_objMain.m_strICD_10OfZHUBINGXML = txtICD_10OfMainzhongyi.m_strGetXmlText();
                m_objMain.m_strICD_10OfZHUZHENGXML = txtzhuzhengICD.m_strGetXmlText();
                m_objMain.m_strPathologyDiagnosisXML = txtPathologyDiagnosis.m_strGetXmlText();
                m_objMain.m_strScacheSourceXML = txtScacheSource.m_strGetXmlText();
                
                m_objMain.m_strSensitiveXML = txtSensitive.m_strGetXmlText();
                
                m_objMain.m_strAccordWithOutHjalririaXML = txtAccordWithOutHjalriria.m_strGetXmlText();
                m_objMain.m_strAccordInWithOutXML = txtAccordInWithOut.m_strGetXmlText();
                m_objMain.m_strAccordBeforeOperationWithAfterXML = txtAccordBeforeOperationWithAfter.m_strGetXmlText();
                m_objMain.m_strAccordClinicWithPathologyXML = txtAccordClinicWithPathology.m_strGetXmlText();
                m_objMain.m_strAccordRadiateWithPathologyXML = txtAccordRadiateWithPathology.m_strGetXmlText();

                m_objMain.m_strSalveTimesXML = txtSalveTimes.m_strGetXmlText();
                m_objMain.m_strSalveSuccessXML = txtSalveSuccess.m_strGetXmlText();
                m_objMain.m_strTotalAmtXML = txtTotalAmt.m_strGetXmlText();
                m_objMain.m_strSelfamtXML = txtSelfPay.m_strGetXmlText();
                m_objMain.m_strNormalServamtXML = txtNormalServPay.m_strGetXmlText();
                m_objMain.m_strZYBZLamtXML = txtZYBZLAmt.m_strGetXmlText();
                m_objMain.m_strZYBZLZHZamtXML = txtZYBZLZHZamt.m_strGetXmlText();
                m_objMain.m_strNurseAmtXML = txtNurseAmt.m_strGetXmlText();
                m_objMain.m_strOtherAmt1XML = txtOtherAmt1.m_strGetXmlText();
                //病理诊断费、化验费、影像诊断费
                m_objMain.m_strbinglizdamtXML = txtPathologicalDiagPay.m_strGetXmlText();
                m_objMain.m_strlabzdamtXML = txtLabDiagPay.m_strGetXmlText();
                m_objMain.m_strimagezdamtXML = txtImageDiagPay.m_strGetXmlText();
                m_objMain.m_strzdprojectamtXML = txtLinchuangzhenduan.m_strGetXmlText();
                m_objMain.m_strnonoprationamtXML = txtNonSurgTreatPay.m_strGetXmlText();
                m_objMain.m_strwulizhiliaoamtXML = txtPhysicalTherapyPay.m_strGetXmlText();
                m_objMain.m_strOperationtreatamtXML = txtPhysicalTherapyPay.m_strGetXmlText();
                m_objMain.m_strAnaethesiaAmtXML = txtAnesthesia.m_strGetXmlText();
                m_objMain.m_strOperationAmtXML = txtSurgeonPay.m_strGetXmlText();
                m_objMain.m_strkangfuamtXML = txtRecoveredPay.m_strGetXmlText();
                m_objMain.m_strZYZDamtXML = txtZYZD.m_strGetXmlText();
                m_objMain.m_strZYWZamtXML = txtZYWZ.m_strGetXmlText();
                m_objMain.m_strZYGSamtXML = txtZYGS.m_strGetXmlText();
                m_objMain.m_strZCYJFamtXML = txtZYZC.m_strGetXmlText();
                m_objMain.m_strZYTNamtXML = txtZYTN.m_strGetXmlText();
                m_objMain.m_strZYGCamtXML = txtZYGC.m_strGetXmlText();
                m_objMain.m_strZYTSamtXML = txtZYTSZL.m_strGetXmlText();
                m_objMain.m_strZYTSTPamtXML = txtZYTSTP.m_strGetXmlText();
                m_objMain.m_strBZSSamtXML = txtBZSS.m_strGetXmlText();

                m_objMain.m_strWMAmtXML = txtMedicinePay.m_strGetXmlText();
                m_objMain.m_strkangjunyaoamtXML = txtAntimicrobialDrugPay.m_strGetXmlText();
                m_objMain.m_strCMFinishedAmtXML = txtProprietaryChiMediPay.m_strGetXmlText();
                m_objMain.m_strZYZJamtXML = txtZYZJ.m_strGetXmlText();
                m_objMain.m_strCMSemiFinishedAmtXML = txtZhongcaoyaoAmt.m_strGetXmlText();
                m_objMain.m_strBloodAmtXML = txtBloodPay.m_strGetXmlText();
                m_objMain.m_strbaidanbaiamtXML = txtAlbuminsProductPay.m_strGetXmlText();
                m_objMain.m_strqiudanbaiamtXML = txtGlobulinPay.m_strGetXmlText();
                m_objMain.m_strningxueyinziamtXML = txtClottingPay.m_strGetXmlText();
                m_objMain.m_strsellamtXML = txtCytokinesPay.m_strGetXmlText();
                m_objMain.m_strOneCheckamtXML = txtCheckDisposableMaterialPay.m_strGetXmlText();
                m_objMain.m_strOneTreatamtXML = txtCheatDisposableMaterialPay.m_strGetXmlText();
                m_objMain.m_strOneOperationamtXML = txtSurgeonDisposableMaterialPay.m_strGetXmlText();

                m_objMain.m_strOtherAmt2XML = txtOtherAmt2.m_strGetXmlText();

                m_objMain.m_strConsultationXML = txtConsultation.m_strGetXmlText();
                m_objMain.m_strLongDistanctConsultationXML = txtLongDistanctConsultation.m_strGetXmlText();
                m_objMain.m_strTOPLevelXML = txtTOPLevel.m_strGetXmlText();
                m_objMain.m_strNurseLevelIXML = txtNurseLevelI.m_strGetXmlText();
                m_objMain.m_strNurseLevelIIXML = txtNurseLevelII.m_strGetXmlText();
                m_objMain.m_strNurseLevelIIIXML = txtNurseLevelIII.m_strGetXmlText();
                m_objMain.m_strICUXML = txtICU.m_strGetXmlText();
                m_objMain.m_strSpecialNurseXML = txtSpecialNurse.m_strGetXmlText();
                m_objMain.m_strInsuranceNumXML = this.txtInsuranceNum.m_strGetXmlText();
                // The payment mode is stored as an empty string; the payment combo is not read
                // here.
                m_objMain.m_strModeOfPaymentXML = string.Empty;
                m_objMain.m_strPatientHistoryNOXML = txtPatientHistoryNO.m_strGetXmlText();

                // These ICD fields take the controls' plain Text instead of their XML, so only the
                // visible codes are stored.
                m_objMain.m_strMZICD10 = txtDiagnosisICD10.Text.ToString().Trim();
                m_objMain.m_strMZZYICD10 = txtDiagnosisICD10ZY.Text.ToString().Trim();
                m_objMain.m_strMAINICD10 = txtICD_10OfMain.Text;
                m_objMain.m_strMAINICD10Zhong = txtICD_10OfMainzhongyi.Text.ToString().Trim();
                m_objMain.m_strZhuZhengICDS = txtzhuzhengICD.Text.ToString().Trim();

                m_objMain.m_strHealthNumXML = this.txtHealthID.m_strGetXmlText();
            }
            catch (Exception e)
            {
                // On an exception the message is shown, and null is returned to the caller.
                clsEmrPublicMethod.ShowInformationMessageBox(e.Message+"\r\n"+e.StackTrace);
                return null;
            }

            return m_objMain;
        }



    }
}
