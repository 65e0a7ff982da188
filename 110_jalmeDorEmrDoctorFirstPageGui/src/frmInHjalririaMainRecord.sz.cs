/*
 * Fills and saves the inpatient main record form for the selected patient. m_mthSetDiagnosisInfo
 * and m_mthSetOperationInfo load diagnosis and operation arrays into the form's DataTables, and
 * m_mthOnlySetPatientInfo copies the patient's personal, contact, payment and address data into
 * the controls. Add, modify and delete all run a validation step first. Add and modify then build
 * record objects from the controls (m_objGetMain and sibling builders), pass them to the digital
 * signature controller and save them through m_objDomain. The shared m_objCollection holds the
 * last saved record, and m_bolIfHasSave switches later saves from insert to update.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using System.Diagnostics;
using jalmeDor.Emr.Signature.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        #region "内部函数"

        private void m_mthSetDiagnosisInfo(clsInHjalririaMainRecord_Diagnosis[] p_objDiagnosisArr)
        {
            // Both tables are cleared before the null check, so a null or empty array leaves both
            // grids empty instead of keeping the previous patient's rows.
            this.m_dtbOtherDiagnosis.Rows.Clear();
            this.m_dtbInfectionDiagnosis.Rows.Clear();

            if ((p_objDiagnosisArr == null) || (p_objDiagnosisArr.Length <= 0))
            {
                return;
            }
            // BeginLoadData suspends notifications, index upkeep and constraint checks while the
            // rows are loaded. The finally block makes sure EndLoadData runs on both tables even
            // if the loop throws.
            m_dtbOtherDiagnosis.BeginLoadData();
            m_dtbInfectionDiagnosis.BeginLoadData();
            try
            {
                object[] dbRow = null;
                for (int i = 0; i < p_objDiagnosisArr.Length; i++)
                {
                    // Type "2" rows go to the infection table and type "3" rows to the
                    // other-diagnosis table. Any other type value is skipped. Each row holds the
                    // diagnosis text, its ICD-10 code and the converted result, in that column
                    // order.
                    switch (p_objDiagnosisArr[i].m_strDIAGNOSISTYPE)
                    {
                        case "2":
                            dbRow = new object[3];
                            dbRow[0] = p_objDiagnosisArr[i].m_strDIAGNOSIS;
                            dbRow[1] = p_objDiagnosisArr[i].m_strICD10;
                            dbRow[2] = ConvertStateIn(p_objDiagnosisArr[i].m_strRESULT, 3);
                            // Passing true to LoadDataRow accepts the changes, so the loaded rows
                            // count as unchanged rather than added.
                            this.m_dtbInfectionDiagnosis.LoadDataRow(dbRow, true);
                            break;
                        case "3":
                            dbRow = new object[3];
                            dbRow[0] = p_objDiagnosisArr[i].m_strDIAGNOSIS;
                            dbRow[1] = p_objDiagnosisArr[i].m_strICD10;
                            dbRow[2] = ConvertStateIn(p_objDiagnosisArr[i].m_strRESULT, 3);
                            this.m_dtbOtherDiagnosis.LoadDataRow(dbRow, true);
                            break;
                    }
                }
            }
            catch (System.Exception) { }
            finally
            {
                this.m_dtbOtherDiagnosis.EndLoadData();
                this.m_dtbInfectionDiagnosis.EndLoadData();
            }
        }

        /// <summary>
        /// Appends one row per operation to m_dtbOperationDetail. The table is not cleared here, so
        /// any rows it already holds stay in place.
        /// </summary>
        private void m_mthSetOperationInfo(clsInHjalririaMainRecord_Operation[] p_objOperationArr)
        {
            if (p_objOperationArr == null || p_objOperationArr.Length <= 0)
            {
                return;
            }

            // One array is reused for every operation because Rows.Add builds a new row from the
            // array's values. Indexes 0 to 9 hold the displayed date, level, names and cut level,
            // and 10 to 14 hold the anaesthesia mode and staff IDs. They must follow the table's
            // column order.
            object[] dbRow = new object[15];
            for (int i = 0; i < p_objOperationArr.Length; i++)
            {
                dbRow[0] = p_objOperationArr[i].m_strOperationID;
                dbRow[1] = p_objOperationArr[i].m_strOperationDate;
                dbRow[2] = p_objOperationArr[i].m_strOperationLevel;
                dbRow[3] = p_objOperationArr[i].m_strOperationName;
                dbRow[4] = p_objOperationArr[i].m_strOperatorName;
                dbRow[5] = p_objOperationArr[i].m_strAssistant1Name;
                dbRow[6] = p_objOperationArr[i].m_strAssistant2Name;
                dbRow[7] = p_objOperationArr[i].m_strCutLevel;
                dbRow[8] = p_objOperationArr[i].m_strAanaesthesiaModeName;
                dbRow[9] = p_objOperationArr[i].m_strAnaesthetistName;
                dbRow[10] = p_objOperationArr[i].m_strAanaesthesiaModeID;
                dbRow[11] = p_objOperationArr[i].m_strOperator;
                dbRow[12] = p_objOperationArr[i].m_strAssistant1;
                dbRow[13] = p_objOperationArr[i].m_strAssistant2;
                dbRow[14] = p_objOperationArr[i].m_strAnaesthetist;
                this.m_dtbOperationDetail.Rows.Add(dbRow);
            }
        }

        #endregion

        #region PatientInfo
        /// <summary>
        /// 当前控件文本框TextChanged之后是否执行控件内容的保存,false保存来自默认值，这样就可以在默认值情况下，自动保存窗体默认信息了
        /// </summary>
        protected override bool m_BlnCanTextChanged
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Uses two separate try blocks, so a failure among the personal and contact fields still
        /// lets the insurance, address, source, payment and region fields be filled. Each failure
        /// shows its stack trace in a message box.
        /// </summary>
        protected override void m_mthOnlySetPatientInfo(clsEmrPatient_VO p_objSelectedPatient)
        {
            try
            {
                // The cast throws if the patient is not a clsEmrInBedPatient_VO, and
                // Convert.ToDateTime throws on text that does not parse. Either one skips every
                // remaining field of the first block.
                this.m_dtpBirthDate.Value = Convert.ToDateTime(((clsEmrInBedPatient_VO)p_objSelectedPatient).m_strBIRTH_DAT);
                this.m_CboMarried.Text = p_objSelectedPatient.m_strMARRIED_CHR;
                // An empty occupation clears the box directly; only a non-empty value is passed to
                // m_mthSelectItem.
                if (string.IsNullOrEmpty(p_objSelectedPatient.m_strOCCUPATION_VCHR))
                    this.m_txtOccupation.Text = string.Empty;
                else
                    this.m_txtOccupation.m_mthSelectItem(p_objSelectedPatient.m_strOCCUPATION_VCHR);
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
                this.m_cboRelation.Text = p_objSelectedPatient.m_strPATIENTRELATION_VCHR;
                this.m_txtContactManAddress.Text = p_objSelectedPatient.m_strCONTACTPERSONADDRESS_VCHR;
                this.m_txtLinkManzipcode.Text = p_objSelectedPatient.m_strCONTACTPERSONPC_CHR;
                this.m_txtContactManPhone.Text = p_objSelectedPatient.m_strCONTACTPERSONPHONE_VCHR;
            }
            catch (Exception ex) { MessageBox.Show("异常信息1：" + ex.StackTrace); }

            try
            {
                this.txtInsuranceNum.Text = p_objSelectedPatient.m_strINSURANCEID_VCHR;
                this.m_txtNowAddress.Text = p_objSelectedPatient.m_strNowAddress;
                this.m_txtTelNow.Text = p_objSelectedPatient.m_strTelNow;
                this.m_txtNowPC.Text = p_objSelectedPatient.m_strNowPC;

                // Selects the first item whose text exactly equals the patient's source. If no
                // item matches, the current selection is left unchanged.
                for (int i = 0; i < this.m_cboPatientSource.Items.Count; i++)
                {
                    if (this.m_cboPatientSource.Items[i].ToString() == p_objSelectedPatient.m_strPatientSource)
                    {
                        this.m_cboPatientSource.SelectedIndex = i;
                        break;
                    }
                }

                // Index 5 is the fallback used when the relation table is empty or holds no row
                // for the patient's pay type.
                int intPayType = 5;
                if ((m_dtbPayTypeRelation != null) && (m_dtbPayTypeRelation.Rows.Count > 0))
                {
                    // Looks up the mapping for the current patient's pay type ID, which is read
                    // from m_ObjCurrentEmrPatient and not from the parameter. A null ID becomes an
                    // empty string, and single quotes are doubled so the value stays one literal
                    // in the DataTable filter expression.
                    DataRow[] objTemp = m_dtbPayTypeRelation.Select("paytypeid_chr = '" + (((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_strPayTypeID ?? string.Empty).Replace("'", "''") + "'");
                    if ((objTemp != null) && (objTemp.Length > 0))
                    {
                        // The mapped ID counts from 1 while SelectedIndex counts from 0. For
                        // example, a ba_paytypeid_chr of "3" selects index 2. A non-numeric value,
                        // or an index past the combo's items, throws and jumps to the second
                        // catch.
                        intPayType = Convert.ToInt32(objTemp[0]["ba_paytypeid_chr"]) - 1;
                    }
                }
                this.m_cboModeOfPayment.SelectedIndex = intPayType;

                // The parameter's value is a '>'-separated province, city and county path. For
                // example, "P>C>X" fills all three boxes, while "P>C" fills only province and city
                // and leaves the county text as it was.
                string strAddressConfig = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3069", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (!string.IsNullOrEmpty(strAddressConfig))
                {
                    string[] strAddressArr = strAddressConfig.Split(new char[] { '>' });
                    if ((strAddressArr != null) && (strAddressArr.Length > 0))
                    {
                        this.m_cboProvince.Text = strAddressArr[0];
                        if (strAddressArr.Length > 1)
                        {
                            this.m_cboCity.Text = strAddressArr[1];
                            if (strAddressArr.Length > 2)
                            {
                                this.m_cboCounty.Text = strAddressArr[2];
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show("异常信息2：" + ex.StackTrace); }
        }

        /// <summary>
        /// 获取这个窗体的具体信息
        /// 方式后留的
        /// </summary>
        protected override void m_mthSetPatientFormInfo(clsEmrInBedPatient_VO p_objSelectedPatient) { }
        #endregion

        #region PublicFunction interface
        /// <summary>
        /// True until this form has saved successfully, after which the domain save is told to
        /// update instead of insert.
        /// </summary>
        protected override bool m_BlnIsAddNew
        {
            get
            {
                if (m_bolIfHasSave == true)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 保存前的验证方法
        /// </summary>
        /// <returns>true 验证成功</returns>
        private bool m_bolSaveCheck()
        {
            // The subsidiary diagnosis and its ICD box are emptied on every save attempt, even
            // when validation later fails. As a result m_objGetMain always reads an empty value
            // from them.
            this.m_txtSubsidiaryDiagnosis.Text = string.Empty;
            this.m_txtICDofSubsidiaryDiagnosis.Text = string.Empty;

            if (m_ObjCurrentEmrPatientSession == null)
            {
                m_mthShowNoPatient();
                return false;
            }

            // A session without an admission date, shown by DateTime.MinValue, cannot be saved.
            if (m_ObjCurrentEmrPatientSession == null || m_ObjCurrentEmrPatientSession.m_dtmEMRInpatientDate == DateTime.MinValue)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请选择入院时间！");
                return false;
            }


            // Moving focus raises the Leave and Validating events of the control that had focus,
            // so a pending edit there is processed before m_blnIsDateRight is read.
            this.button1.Focus();
            if (!m_blnIsDateRight)
            {
                return false;
            }

            String strIsHave = "";

            // Only when setting "3018" is "1" does the extra check run, and it must return the
            // exact string "true" for the save to go on. With any other setting the check is
            // skipped.
            if ((clsGlobalParameterSettingTool.s_strGetSysSettingValue("3018", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)) == "1")
            {
                strIsHave = this.m_chkForCmdCommit_Click();
            }
            else
            {
                strIsHave = "true";
            }

            if (strIsHave != "true")
                return false;


            TimeSpan PatientNowTime = (DateTime.Now) - this.m_dtpBirthDate.Value.Date;
            // A patient born less than 30 days ago, counted in elapsed time, takes the newborn
            // branch; older patients take the numeric-only branch.

            //患者年龄1岁和1个月后不允许输入新生儿体重的限定。
            if (PatientNowTime.TotalDays < 30)
            {
                // For a newborn, both weights must be filled. If either is empty the save is
                // refused, unless the birth weight is exactly "-". If both are filled it returns
                // true at once without a numeric check.
                if ((string.IsNullOrEmpty(m_txtBabyBornWeight.Text.ToString().Trim()) ||
    string.IsNullOrEmpty(m_txtBabyInHosWeight.Text.ToString().Trim())))
                {
                    if (this.m_txtBabyBornWeight.Text.ToString().Trim() != "-")
                    {
                        clsEmrPublicMethod.ShowInformationMessageBox("请填写新生儿体重！");
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // For patients aged 30 days or more, both weights must pass IsNumbers. A birth
                // weight of exactly "-" waives the check for both fields.
                if (!this.IsNumbers(m_txtBabyBornWeight.Text.ToString().Trim()) ||
                          !this.IsNumbers(m_txtBabyInHosWeight.Text.ToString().Trim()))
                {
                    if (this.m_txtBabyBornWeight.Text.ToString().Trim() != "-")
                    {
                        clsEmrPublicMethod.ShowInformationMessageBox("新生儿体重请输入数字！");
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }



            // Reached only when a weight check failed but the birth weight was "-".
            return true;
        }

        /// <summary>
        /// 新增确认按钮执行事件。
        /// </summary>
        /// <returns>影响行数</returns>
        protected override long m_lngSubAddNew()
        {
            //只前的验证方法
            if (!m_bolSaveCheck())
            {
                return -1;
            }

            // This server-derived time becomes the record's open date for a first save, and the
            // time string for every part of the record.
            string strCurrentDateTime = new clsGetCurrentTime().m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");

            string m_strInpatientID = m_ObjCurrentEmrPatientSession.m_strHISInpatientId;//6.0改造修改

            string m_strInpatientRegisterID = m_ObjCurrentEmrPatientSession.m_strRegisterId;

            string m_strInpatientDate = m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss");//6.0改造修改

            // The new parts are written straight into m_objCollection. If signing fails below,
            // they stay there, because only a failed save clears them.
            m_objCollection.m_objMain = m_objGetMain(
                m_ObjCurrentEmrPatientSession.m_strRegisterId,
                m_strInpatientID, m_strInpatientDate, strCurrentDateTime);

            m_objCollection.m_objContent = m_objGetContent(
                m_ObjCurrentEmrPatientSession.m_strRegisterId,
                m_strInpatientID, m_strInpatientDate, strCurrentDateTime);
            m_objCollection.m_objDiagnosisArr = m_objGetDiagnosisArr(
                m_ObjCurrentEmrPatientSession.m_strRegisterId,
                m_strInpatientID, m_strInpatientDate, strCurrentDateTime);
            m_objCollection.m_objOperationArr = m_objGetOperationArr(
                m_strInpatientRegisterID,
                m_strInpatientID, m_strInpatientDate, strCurrentDateTime);

            // Runs before the signature info is built, because the sign call reads
            // m_strDigitalSignDataXML and m_strDigitalSignDataXML_Struct.
            this.m_mthInitSignDataXML(m_objCollection);
            clsEmrDigitalSign_VO objMySignInfo = new clsEmrDigitalSign_VO();
            objMySignInfo.m_strFORMID_VCHR = this.Name;
            // The signed record ID is the trimmed register ID, a dash, and the open date. For
            // example, register ID "R1" with open date D gives "R1-D".
            objMySignInfo.m_strFORMRECORDID_VCHR = m_ObjCurrentEmrPatientSession.m_strRegisterId.Trim() + "-" + m_objCollection.m_objMain.m_strOpenDate;
            objMySignInfo.m_strSIGNIDID_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objMySignInfo.m_strRegisterId = m_ObjCurrentEmrPatientSession.m_strRegisterId;
            objMySignInfo.m_strSTRUCT_TXT = m_strDigitalSignDataXML_Struct;
            clsCheckSignersController objSignController = new clsCheckSignersController();
            // A -1 from the signer stops the add before anything is written to the database.
            if (objSignController.m_lngSign(m_strDigitalSignDataXML, objMySignInfo) == -1)
            {
                return -1;
            }

            //this.m_objcoll<-保存 1-------这个保存是需要userID registerID 和 时间 和窗体对应的值ojb的
            long lngRes = this.m_objDomain.m_lngDoSave(this.m_objCollection, this.m_BlnIsAddNew);

            // On a failed save, every part of m_objCollection is reset to null, including the baby
            // and chemotherapy arrays, so the form keeps no record that the database does not
            // have.
            if (lngRes < 1)
            {
                m_mthShowDBError();
                m_objCollection.m_objMain = null;
                m_objCollection.m_objContent = null;
                m_objCollection.m_objBabyArr = null;
                m_objCollection.m_objChemotherapyArr = null;
                m_objCollection.m_objOperationArr = null;
                m_objCollection.m_objDiagnosisArr = null;
                return lngRes;
            }
            else
            {
                // After the first successful save, m_BlnIsAddNew returns false and m_objGetMain
                // reuses this open date. Later saves therefore update the same record.
                m_bolIfHasSave = true;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改前的验证方法
        /// ck:判断能否修改
        /// </summary>
        /// <param name="p_bolMdfOrDel">true 修改，false 删除</param>
        /// <returns>true 验证成功，可以进行修改</returns>
        private bool m_bolModifyCheck(bool p_bolMdfOrDel)
        {
            string strLastModifyDate = null;
            string strLastModifyOperator = null;
            // With no loaded record there is nothing to compare, so the check fails without a
            // message.
            if (m_objCollection == null || m_objCollection.m_objContent == null)
            {
                return false;
            }
            // Reads the stored last-modify time and user for this register ID and open date. A
            // result below 1 is treated as a database error.
            long result = m_objDomain.m_lngGetLastModifyDateAndUser(this.m_objCollection.m_objContent.m_strRegisterID, this.m_objCollection.m_objContent.m_strOpenDate, out strLastModifyDate, out strLastModifyOperator);

            if (result < 1)
            {
                m_mthShowDBError();
                return false;
            }
            // An empty last-modify date means the record is no longer active. The deactivation
            // time and user are fetched only to tell the user who removed it.
            if (strLastModifyDate == null || strLastModifyDate == "")//返回的记录为空 说明已被删除信息。
            {
                string strDeActivedDate = null;
                string strDeActivedOperator = null;
                result = m_objDomain.m_lngGetDeactivedDateAndUser(this.m_objCollection.m_objContent.m_strRegisterID, out strDeActivedDate, out strDeActivedOperator);
                if (result < 1)
                {
                    m_mthShowDBError();
                    return false;
                }
                else
                {
                    m_mthShowRecordDeleted(strDeActivedOperator, strDeActivedDate);
                    return false;
                }
            }
            // Concurrency check: the modify time loaded with the form must equal the stored one.
            // DateTime.Parse throws if either string is null or not a date.
            if (DateTime.Parse(this.m_objCollection.m_objContent.m_strLastModifyDate) != DateTime.Parse(strLastModifyDate))
            {
                // If the user agrees, the form is cleared and reloaded from the database in this
                // order. Either answer returns false, so the stale edit is never written.
                if (m_bolShowRecordModified(strLastModifyOperator, strLastModifyDate))//修改对话框 选择是
                {
                    this.m_mthCleanUpPatientInHjalririaMainRecrodInfo();
                    this.m_mthCleanUpPatientDetailInfo();
                    //重新显示病人信息
                    this.m_mthSetPatientCurrentInHjalririaDeptInfo();
                    //重新显示病人记录信息
                    this.m_mthDiaplayDetail();
                    return false;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 确认修改按钮 中调用的执行函数
        /// </summary>
        /// <returns>提交的影响行数条数</returns>
        protected override long m_lngSubModify()
        {
            //只前的验证方法
            if (!m_bolSaveCheck())
            {
                return -1;
            }

            // The concurrency check runs after input validation, so a reload triggered by it
            // discards the user's current input.
            if (!m_bolModifyCheck(true))
            {
                return -1;
            }

            string strCurrentDateTime = new clsGetCurrentTime().m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");

            string m_strInpatientID = m_ObjCurrentEmrPatientSession.m_strHISInpatientId;

            string m_strInpatientDate = m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss");

            // The new parts are built in locals and a separate collection, so m_objCollection
            // keeps the previously loaded values, including the modify time the concurrency check
            // uses, until the save succeeds.
            clsInHjalririaMainRecord_Main objMain = this.m_objGetMain(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, strCurrentDateTime);

            clsInHjalririaMainRecord_Content objContent = m_objGetContent(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, strCurrentDateTime);
            clsInHjalririaMainRecord_Diagnosis[] objDiagnosisArr
                = m_objGetDiagnosisArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, strCurrentDateTime);
            clsInHjalririaMainRecord_Operation[] objOperationArr
                = m_objGetOperationArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strInpatientID, m_strInpatientDate, strCurrentDateTime);

            clsInHjalririaMainRecord_Collection objColl = new clsInHjalririaMainRecord_Collection();

            objColl.m_objMain = objMain;
            objColl.m_objContent = objContent;
            objColl.m_objDiagnosisArr = objDiagnosisArr;
            objColl.m_objOperationArr = objOperationArr;

            this.m_mthInitSignDataXML(objColl);
            clsEmrDigitalSign_VO objMySignInfo = new clsEmrDigitalSign_VO();
            objMySignInfo.m_strFORMID_VCHR = this.Name;
            objMySignInfo.m_strFORMRECORDID_VCHR = m_ObjCurrentEmrPatientSession.m_strRegisterId.Trim() + "-" + objColl.m_objMain.m_strOpenDate;
            objMySignInfo.m_strSIGNIDID_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objMySignInfo.m_strRegisterId = m_ObjCurrentEmrPatientSession.m_strRegisterId;
            objMySignInfo.m_strSTRUCT_TXT = m_strDigitalSignDataXML_Struct;
            clsCheckSignersController objSignController = new clsCheckSignersController();
            if (objSignController.m_lngSign(m_strDigitalSignDataXML, objMySignInfo) == -1)
            {
                return -1;
            }

            // m_BlnIsAddNew follows m_bolIfHasSave here, so the same domain call serves both
            // insert and update.
            long result = m_objDomain.m_lngDoSave(objColl, this.m_BlnIsAddNew);

            if (result < 1)
            {
                m_mthShowDBError();
                return result;
            }
            else
            {
                // m_objCollection takes the new parts only after a successful save. A failed save
                // leaves the old ones in place.
                this.m_objCollection.m_objMain = objMain;
                m_objCollection.m_objContent = objContent;
                m_objCollection.m_objDiagnosisArr = objDiagnosisArr;
                m_objCollection.m_objOperationArr = objOperationArr;
            }
            return result;
        }


        /// <summary>
        /// 确认删除按钮 中调用的执行函数
        /// </summary>
        /// <returns>受影响的行数</returns>
        protected override long m_lngSubDelete()
        {
            // Deleting needs both the patient and the session object. If either is missing, the
            // no-patient message is shown.
            if (m_ObjCurrentEmrPatient == null || m_ObjCurrentEmrPatientSession == null)
            {
                m_mthShowNoPatient();
                return -1;
            }

            if (m_objCollection == null)
            {
                return -1;
            }

            // Passing false marks the check as a delete. The same stale-record and already-removed
            // checks apply before deleting.
            if (!m_bolModifyCheck(false))
            {
                return -1;
            }

            // The record is found by register ID and open date, and the delete is logged under the
            // employee number, not the employee ID used for signing.
            long result = m_objDomain.m_lngDeleteRecord(this.m_objCollection.m_objContent.m_strRegisterID, this.m_objCollection.m_objContent.m_strOpenDate, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR);
            if (result < 1)
            {
                base.m_mthShowDBError();
                return -1;
            }
            else
            {
                // Clearing the collection after a delete stops a later modify or delete from
                // acting on the removed record. The method then returns 1 rather than the row
                // count.
                m_objCollection.m_objMain = null;
                m_objCollection.m_objContent = null;
                m_objCollection.m_objBabyArr = null;
                m_objCollection.m_objChemotherapyArr = null;
                m_objCollection.m_objOperationArr = null;
                m_objCollection.m_objDiagnosisArr = null;
            }

            return 1;
        }


        /// <summary>
        /// 向窗体存储控件传值
        /// </summary>
        /// <param name="p_strInPatientID">register表挂号id编号</param>
        /// <param name="m_strInPatientID">住院号</param>
        /// <param name="p_strInPatientDate">入院时间</param>
        /// <param name="p_strCurrentDateTime">书写时间</param>
        /// <returns></returns>
        private clsInHjalririaMainRecord_Main m_objGetMain(
            string p_strInPatientID, string m_strInPatientID,
            string p_strInPatientDate,
            string p_strCurrentDateTime)
        {
            // Despite its name, the first parameter receives the register ID at every call site,
            // and the second receives the HIS inpatient ID.
            clsInHjalririaMainRecord_Main objTemp = new clsInHjalririaMainRecord_Main();
            try
            {
                objTemp.m_strRegisterID = p_strInPatientID;
                objTemp.m_strInPatientID = m_strInPatientID;
                objTemp.m_strInPatientDate = p_strInPatientDate;
                //6.0改造修改
                if (this.m_bolIfHasSave)
                {
                    objTemp.m_strOpenDate = m_objCollection.m_objMain.m_strOpenDate; 
                }
                else
                {
                    objTemp.m_strOpenDate = p_strCurrentDateTime;
                }

                // The creator is recorded by employee number. Status "1" with empty deactivation
                // fields marks an active record.
                objTemp.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                objTemp.m_strDeActivedDate = "";
                objTemp.m_strDeActivedOperatorID = "";
                objTemp.m_strStatus = "1";
                // Each field is stored as the XML text its control returns from m_strGetXmlText,
                // not as its plain Text.
                objTemp.m_strDiagnosisXML = this.txtDiagnosis.m_strGetXmlText();
                objTemp.m_strMainDiagnosisXML = this.txtMainDiagnosis.m_strGetXmlText();
                objTemp.m_strSUBSIDIARYDIAGNOSISXML = m_txtSubsidiaryDiagnosis.m_strGetXmlText();
                objTemp.m_strICD_10OfMainXML = this.txtICD_10OfMain.m_strGetXmlText();
                objTemp.m_strPathologyDiagnosisXML = this.txtPathologyDiagnosis.m_strGetXmlText();
                objTemp.m_strScacheSourceXML = this.txtScacheSource.m_strGetXmlText();
                objTemp.m_strSensitiveXML = this.txtSensitive.m_strGetXmlText();
                objTemp.m_strSalveTimesXML = this.txtSalveTimes.m_strGetXmlText();
                objTemp.m_strSalveSuccessXML = this.txtSalveSuccess.m_strGetXmlText();
                objTemp.m_strTotalAmtXML = this.txtTotalAmt.m_strGetXmlText();
                objTemp.m_strSelfamtXML = this.txtSelfPay.m_strGetXmlText();
                objTemp.m_strNormalServamtXML = this.txtNormalServPay.m_strGetXmlText();
                objTemp.m_strNormalOpratamtXML = this.txtNormalOprationPay.m_strGetXmlText();
                objTemp.m_strNurseAmtXML = this.txtNurseAmt.m_strGetXmlText();
                objTemp.m_strOtherAmt1XML = this.txtOtherAmt1.m_strGetXmlText();
                objTemp.m_strbinglizdamtXML = this.txtPathologicalDiagPay.m_strGetXmlText();
                objTemp.m_strlabzdamtXML = this.txtLabDiagPay.m_strGetXmlText();
                objTemp.m_strimagezdamtXML = this.txtImageDiagPay.m_strGetXmlText();
                objTemp.m_strzdprojectamtXML = this.txtLinchuangzhenduan.m_strGetXmlText();
                objTemp.m_strnonoprationamtXML = this.txtNonSurgTreatPay.m_strGetXmlText();
                objTemp.m_strwulizhiliaoamtXML = this.txtPhysicalTherapyPay.m_strGetXmlText();
                objTemp.m_strAnaethesiaAmtXML = this.txtAnesthesia.m_strGetXmlText();
                objTemp.m_strOperationtreatamtXML = this.txtSurgeonTreatPay.m_strGetXmlText();
                objTemp.m_strOperationAmtXML = this.txtSurgeonPay.m_strGetXmlText();
                objTemp.m_strkangfuamtXML = this.txtRecoveredPay.m_strGetXmlText();
                objTemp.m_strzhongyiamtXML = this.txtChineseMediPay.m_strGetXmlText();
                objTemp.m_strWMAmtXML = this.txtMedicinePay.m_strGetXmlText();
                objTemp.m_strkangjunyaoamtXML = this.txtAntimicrobialDrugPay.m_strGetXmlText();
                objTemp.m_strCMFinishedAmtXML = this.txtProprietaryChiMediPay.m_strGetXmlText();
                objTemp.m_strCMSemiFinishedAmtXML = this.txtZhongcaoyaoAmt.m_strGetXmlText();
                objTemp.m_strbaidanbaiamtXML = this.txtAlbuminsProductPay.m_strGetXmlText();
                objTemp.m_strningxueyinziamtXML = this.txtClottingPay.m_strGetXmlText();
                objTemp.m_strqiudanbaiamtXML = this.txtGlobulinPay.m_strGetXmlText();
                objTemp.m_strBloodAmtXML = this.txtBloodPay.m_strGetXmlText();
                objTemp.m_strsellamtXML = this.txtCytokinesPay.m_strGetXmlText();
                objTemp.m_strOneTreatamtXML = this.txtCheatDisposableMaterialPay.m_strGetXmlText();
                objTemp.m_strOneOperationamtXML = this.txtSurgeonDisposableMaterialPay.m_strGetXmlText();
                objTemp.m_strOneCheckamtXML = this.txtCheckDisposableMaterialPay.m_strGetXmlText();
                objTemp.m_strOtherAmt2XML = this.txtOtherAmt2.m_strGetXmlText();


                objTemp.m_strConsultationXML = this.txtConsultation.m_strGetXmlText();
                objTemp.m_strLongDistanctConsultationXML = this.txtLongDistanctConsultation.m_strGetXmlText();
                objTemp.m_strTOPLevelXML = this.txtTOPLevel.m_strGetXmlText();
                objTemp.m_strNurseLevelIXML = this.txtNurseLevelI.m_strGetXmlText();
                objTemp.m_strNurseLevelIIXML = this.txtNurseLevelII.m_strGetXmlText();
                objTemp.m_strNurseLevelIIIXML = this.txtNurseLevelIII.m_strGetXmlText();
                objTemp.m_strICUXML = this.txtICU.m_strGetXmlText();
                objTemp.m_strSpecialNurseXML = this.txtSpecialNurse.m_strGetXmlText();
                objTemp.m_strInsuranceNumXML = this.txtInsuranceNum.m_strGetXmlText();

                // The payment mode is stored as an empty XML string, not read from
                // m_cboModeOfPayment.
                objTemp.m_strModeOfPaymentXML = string.Empty;

                objTemp.m_strPatientHistoryNOXML = this.txtPatientHistoryNO.m_strGetXmlText();
                // The outpatient and main ICD-10 codes are also stored as plain text, next to the
                // main code's XML form above.
                objTemp.m_strMZICD10 = this.txtDiagnosisICD10.Text;
                objTemp.m_strMAINICD10 = this.txtICD_10OfMain.Text;
                objTemp.m_strZDSS10XML = this.m_txtICDofScacheSource.m_strGetXmlText();
                objTemp.m_strHealthNumXML = this.txtHealthID.m_strGetXmlText();

            }
            catch (Exception ex)
            {
                // After an exception the message is shown but the partly filled object is still
                // returned, and the callers go on to sign and save it.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
            return objTemp;
        }

        #endregion
    }
}
