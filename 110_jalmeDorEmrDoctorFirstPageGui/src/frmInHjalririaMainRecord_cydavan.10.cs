/*
 * Builds the diagnosis list saved with an inpatient front-page record, and handles this form's
 * commands, shortcut keys and grid editing. m_objGetDiagnosisArr reads three diagnosis DataTables
 * into value objects, giving each the patient keys, a fixed type code for its table, the login
 * employee and an open date. Save, Delete, Print, Copy, Cut, Paste and Verify hand off to m_lng
 * helpers and report the outcome in message boxes, and m_mthEvent_KeyDown maps function keys onto
 * these commands once m_mthSetControlEvent has attached it across the control tree. The clean-up
 * methods reset text boxes, radio buttons, group Tag codes and grid tables, so one patient's data
 * does not carry over to the next. Grid handlers delete rows on double-click, renumber baby rows,
 * and check typed dates against the admission and discharge dates.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.PrintPreview;
using System.Data.OleDb;
using System.Drawing.Printing;
using jalmeDor.Pub.DictionaryTool;
using jalmeDor.Base.Global.Info;

#endregion


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    ///   科别：住院病案首页(神经医院住院病案首页 中医)
    /// </summary>
    public partial class frmInHjalririaMainRecord_cydavan : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        ///   得到诊断信息
        /// </summary>
        /// <param name="p_strRegisterID"> </param>
        /// <param name="p_strInPatientID"> </param>
        /// <param name="p_strInPatientDate"> </param>
        /// <param name="p_strCurrentDateTime"> </param>
        /// <returns> </returns>
        private clsInHjalririaMainRecord_Diagnosis[] m_objGetDiagnosisArr(string p_strRegisterID,
            string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            // Rows are gathered in a fixed order: infection diagnoses, then other diagnoses, then
            // Chinese-medicine diagnoses. Values are read from the DataTables behind the grids,
            // not from the grid cells.
            List<clsInHjalririaMainRecord_Diagnosis> l_lstReturn = new List<clsInHjalririaMainRecord_Diagnosis>();

            //当添加诊断点击添加时加一行
            if (this.ActiveControl != null)
            {
                // Moving the current cell of the grid being typed in ends the edit of its cell, so
                // the text in that cell reaches m_dtbOtherDiagnosis or m_dtbOtherDiagnosisz before
                // the loops below read them.
                if (this.ActiveControl.Parent == this.dgDiagnosis3)
                {
                    dgDiagnosis3.CurrentCell = new DataGridCell(this.dgDiagnosis3.CurrentCell.RowNumber + 1, 0);
                }
                else if (this.ActiveControl.Parent == this.dgDiagnosis3zhongyi)
                {
                    dgDiagnosis3zhongyi.CurrentCell = new DataGridCell(this.dgDiagnosis3zhongyi.CurrentCell.RowNumber + 1, 0);
                }
            }

            // If anything throws, the message is shown and the list built so far is still
            // returned, so the caller can get a partial array rather than an exception.
            try
            {
                clsInHjalririaMainRecord_Diagnosis l_objDiagnosis = null;
                DataRow l_drvTemp = null;
                // The same row index and count are reused for all three tables and reset by each
                // for loop.
                int l_intRow = 0, l_intCount = 0;
                if (m_dtbInfectionDiagnosis != null)
                {
                    l_intCount = m_dtbInfectionDiagnosis.Rows.Count;
                    if (l_intCount > 0)
                    {
                        // Rows marked Deleted or Detached are skipped. The sequence id is still
                        // the row's index in the table, so with rows 0, 1 and 2 where row 1 is
                        // deleted, the saved SEQIDs are "0" and "2".
                        for (l_intRow = 0; l_intRow < l_intCount; l_intRow++)
                        {
                            l_drvTemp = m_dtbInfectionDiagnosis.Rows[l_intRow];
                            if (l_drvTemp.RowState == DataRowState.Deleted ||
                                l_drvTemp.RowState == DataRowState.Detached)
                                continue;

                            l_objDiagnosis = new clsInHjalririaMainRecord_Diagnosis();
                            l_objDiagnosis.m_strRegisterID = p_strRegisterID;
                            // Every row from the infection table carries type code "2". The other
                            // tables use "3" and "5", and these codes are what tell the rows apart
                            // once all three are merged into one array.
                            l_objDiagnosis.m_strDIAGNOSISTYPE = "2";
                            // Columns are positional: 0 is the diagnosis text, 1 the ICD-10 code
                            // and 2 the result, which passes through ConvertState here but through
                            // ConvertStateIn for the other two tables.
                            l_objDiagnosis.m_strDIAGNOSIS = l_drvTemp[0].ToString();
                            l_objDiagnosis.m_strICD10 = l_drvTemp[1].ToString();
                            l_objDiagnosis.m_strSEQID = l_intRow.ToString();
                            l_objDiagnosis.m_strRESULT = ConvertState(l_drvTemp[2].ToString(), 0);
                            l_objDiagnosis.m_strINPATIENTID = p_strInPatientID;
                            l_objDiagnosis.m_strINPATIENTDATE = p_strInPatientDate;
                            l_objDiagnosis.m_strLASTMODIFYDATE = p_strCurrentDateTime;//当前时间
                            //加载时间
                            if (m_bolIfHasSave)
                            {
                                // Once the record has been saved, each diagnosis row takes the
                                // stored record's open date, so the rows stay tied to that record
                                // instead of to this save time.
                                l_objDiagnosis.m_strOPENDATE = this.m_objCollection.m_objMain.m_strOpenDate;
                            }
                            else
                            {
                                l_objDiagnosis.m_strOPENDATE = p_strCurrentDateTime;
                            }

                            // The last-modify user is the logged-in employee's number from the
                            // global employee object, not the doctor chosen on the form.
                            l_objDiagnosis.m_strLASTMODIFYUSERID =
                                clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; //取登陆人
                            l_lstReturn.Add(l_objDiagnosis);
                        }
                    }
                }

                if (m_dtbOtherDiagnosis != null)
                {
                    l_intCount = m_dtbOtherDiagnosis.Rows.Count;
                    if (l_intCount > 0)
                    {
                        for (l_intRow = 0; l_intRow < l_intCount; l_intRow++)
                        {
                            l_drvTemp = m_dtbOtherDiagnosis.Rows[l_intRow];
                            if (l_drvTemp.RowState == DataRowState.Deleted ||
                                l_drvTemp.RowState == DataRowState.Detached)
                                continue;

                            // This block repeats the infection loop for m_dtbOtherDiagnosis, with
                            // type code "3" and result conversion through ConvertStateIn.
                            l_objDiagnosis = new clsInHjalririaMainRecord_Diagnosis();
                            l_objDiagnosis.m_strRegisterID = p_strRegisterID;
                            l_objDiagnosis.m_strDIAGNOSISTYPE = "3";
                            l_objDiagnosis.m_strDIAGNOSIS = l_drvTemp[0].ToString();
                            l_objDiagnosis.m_strICD10 = l_drvTemp[1].ToString();
                            l_objDiagnosis.m_strSEQID = l_intRow.ToString();
                            l_objDiagnosis.m_strRESULT = ConvertStateIn(l_drvTemp[2].ToString(), 0);
                            l_objDiagnosis.m_strINPATIENTID = p_strInPatientID;
                            l_objDiagnosis.m_strINPATIENTDATE = p_strInPatientDate;
                            l_objDiagnosis.m_strLASTMODIFYDATE = p_strCurrentDateTime;//当前时间
                            //加载时间
                            if (m_bolIfHasSave)
                            {
                                l_objDiagnosis.m_strOPENDATE = this.m_objCollection.m_objMain.m_strOpenDate;
                            }
                            else
                            {
                                l_objDiagnosis.m_strOPENDATE = p_strCurrentDateTime;
                            }
                            l_objDiagnosis.m_strLASTMODIFYUSERID =
                                clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; //取登陆人
                            l_lstReturn.Add(l_objDiagnosis);
                        }
                    }
                }

                //中医诊断数据保存至诊断表中
                if (m_dtbOtherDiagnosisz != null)
                {
                    l_intCount = m_dtbOtherDiagnosisz.Rows.Count;
                    if (l_intCount > 0)
                    {
                        for (l_intRow = 0; l_intRow < l_intCount; l_intRow++)
                        {
                            // Unlike the two loops above, this one has no RowState check, so each
                            // row in m_dtbOtherDiagnosisz becomes an entry with type code "5".
                            l_drvTemp = m_dtbOtherDiagnosisz.Rows[l_intRow];
                            l_objDiagnosis = new clsInHjalririaMainRecord_Diagnosis();
                            l_objDiagnosis.m_strDIAGNOSISTYPE = "5";
                            l_objDiagnosis.m_strDIAGNOSIS = l_drvTemp[0].ToString();
                            l_objDiagnosis.m_strICD10 = l_drvTemp[1].ToString();
                            l_objDiagnosis.m_strSEQID = l_intRow.ToString();
                            l_objDiagnosis.m_strRESULT = ConvertStateIn(l_drvTemp[2].ToString(), 0);
                            l_objDiagnosis.m_strRegisterID = p_strRegisterID;
                            l_objDiagnosis.m_strINPATIENTID = p_strInPatientID;
                            l_objDiagnosis.m_strINPATIENTDATE = p_strInPatientDate;
                            l_objDiagnosis.m_strLASTMODIFYDATE = p_strCurrentDateTime;//当前时间
                            //加载时间
                            if (m_bolIfHasSave)
                            {
                                l_objDiagnosis.m_strOPENDATE = this.m_objCollection.m_objMain.m_strOpenDate;
                            }
                            else
                            {
                                l_objDiagnosis.m_strOPENDATE = p_strCurrentDateTime;
                            }

                            l_objDiagnosis.m_strLASTMODIFYUSERID =
                                clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; //取登陆人
                            l_lstReturn.Add(l_objDiagnosis);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
            // The result is never null. When none of the three tables exists or has rows, an empty
            // array is returned.
            return l_lstReturn.ToArray();
        }

        private void lsvEmployee_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///   初始化GroupBox的Tag属性（权利验证后可能修改Checked属性或Enable属性，故Tag属性需在权利验证前赋值）
        /// </summary>
        private void m_mthInitGroupBoxTagValue()
        {
            //质量
            gpbQuality.Tag = "-1";
            // Each group box's Tag holds the code of the option chosen in it. These starting codes
            // have to be in place before the permission check, which may change Checked or Enabled
            // and fire the change handlers.
            gpbCorpseCheck.Tag = "2";
            m_grbSingleDiseaseType.Tag = "0";
            gpbBloodRh.Tag = "4";
        }

        /// <summary>
        /// Quality 1, 2 and 3 map to Tag "0", "1" and "2". If none is checked the Tag keeps its
        /// previous value, which is "-1" after initialisation or clean-up.
        /// </summary>
        private void Quality_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbQuality1.Checked)
            {
                gpbQuality.Tag = "0";
            }
            else if (rdbQuality2.Checked)
            {
                gpbQuality.Tag = "1";
            }
            else if (rdbQuality3.Checked)
            {
                gpbQuality.Tag = "2";
            }
        }

        /// <summary>
        /// Yes gives "1" and No gives "0". When neither is checked the Tag goes back to "2", the
        /// same code set at initialisation and by clean-up.
        /// </summary>
        private void CorpseCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbCorpseCheckYes.Checked)
            {
                gpbCorpseCheck.Tag = "1";
            }
            else if (rdbCorpseCheckNO.Checked)
            {
                gpbCorpseCheck.Tag = "0";
            }
            else if (!rdbCorpseCheckNO.Checked && !rdbCorpseCheckYes.Checked)
            {
                gpbCorpseCheck.Tag = "2";
            }
        }
 
        /// <summary>
        ///   复制
        /// </summary>
        public void Copy()
        {
            m_lngCopy();
        }

        #region 功能：剪切

        /// <summary>
        /// 功能：剪切
        /// </summary>
        public void Cut()
        {
            m_lngCut();
        }

        #endregion 功能：剪切

        #region 功能：删除

        /// <summary>
        /// 功能：删除
        /// </summary>
        public void Delete()
        {

            // Deleting needs a current session whose EMR admission date is set. Without one the
            // user is prompted and nothing is deleted.
            if (m_ObjCurrentEmrPatientSession == null ||
                m_ObjCurrentEmrPatientSession.m_dtmEMRInpatientDate == DateTime.MinValue)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请选择入院时间！");

                return;
            }

            // Only a positive result counts as success. The session is then reloaded with argument
            // 0 so the form shows the state after deletion. A zero or negative result is ignored
            // without any message.
            long l_lngFlag = m_lngDelete();
            if (l_lngFlag > 0)
            {
                m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
                clsEmrPublicMethod.ShowInformationMessageBox("删除成功！");
            }
        }

        #endregion 功能：删除

        #region 功能：调阅

        /// <summary>
        /// 功能：调阅
        /// </summary>
        public void Display()
        {
        }

        /// <summary>
        /// 功能：调阅
        /// </summary>
        /// <param name="cardno">就诊卡号</param>
        /// <param name="sendcheckdate">告知书记录申请时间</param>
        public void Display(string cardno, string sendcheckdate)
        {
        }

        #endregion 功能：调阅

        /// <summary>
        ///   粘贴
        /// </summary>
        public void Paste()
        {
            m_lngPaste();
        }

        /// <summary>
        ///   打印
        /// </summary>
        public void Print()
        {
            m_lngPrint();
        }

        #region 功能：重做

        /// <summary>
        /// 功能：重做
        /// </summary>
        public void Redo()
        {
        }

        #endregion 功能：重做

        #region 功能：保存

        /// <summary>
        /// 功能：保存
        /// </summary>
        public void Save()
        {
            // A positive result is success. The code -40 means the user may not modify the record,
            // and every other value is reported as a failed save.
            long l_lngFlag = m_lngSave();
            if (l_lngFlag > 0)
            {
                // When m_blnIsCommit is true a successful save skips refreshing the bed list,
                // reloading the session and the success message.
                if (m_blnIsCommit == false)
                {
                    m_mthNewAreaSetPatient(m_ObjCurrentBed);
                    m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
                    clsEmrPublicMethod.ShowInformationMessageBox("保存成功！");
                }
            }
            else if (l_lngFlag == -40)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("对不起，您没有权限修改！");
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("保存失败！");
            }
        }

        #endregion 功能：保存

        #region 功能：撤消

        /// <summary>
        /// 功能：撤消
        /// </summary>
        public void Undo()
        {
        }

        #endregion 功能：撤消

        #region 功能：验证

        /// <summary>
        /// 功能：验证
        /// </summary>
        public void Verify()
        {
            try
            {
                // Verify needs a loaded record collection, and m_mthInitSignDataXML must run
                // before m_lngSignVerify so the signature XML is built from the current
                // collection.
                if (m_objCollection == null)
                {

                    clsEmrPublicMethod.ShowInformationMessageBox("未选定病人,无法验证!");
                    return;
                }
                m_mthInitSignDataXML(m_objCollection);
                // The signed data is identified by the register id, a hyphen, and the content's
                // open date. The same register id and open date give the same id.
                string operationBlobID = m_ObjCurrentEmrPatientSession.m_strRegisterId + "-" + m_objCollection.m_objContent.m_strOpenDate;
                m_lngSignVerify(this.Name.Trim(), operationBlobID);
            }
            catch (Exception ex)
            {

                // Unlike the other commands, a failed verification is shown with MessageBox
                // directly and titled with the exception message.
                MessageBox.Show("签名验证出现异常：" + ex.Message, "Message", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }

        #endregion 功能：验证

        #region 窗体状态属性

        /// <summary>
        ///   窗体状态
        /// </summary>
        protected override enmFormState m_EnmCurrentFormState
        {
            // This form always reports enmFormState.None, whatever has been loaded or edited.
            get
            {
                return enmFormState.None;
            }
        }

        #endregion

        #region 私有函数区

        /// <summary>
        ///   清除内容
        /// </summary>
        /// <remarks> 先造这个方法，万一以后科室的设计要求全部清除项目（病人的病区信息，科室等逻辑上来说也要求一起清除。如果不是完全清除，建议自己编写方法，不要调用该方法） </remarks>
        private void m_mthCleanUP()
        {
            //清除病人基本信息（m_mthCleanUpPatientBaseInfo）
            m_mthCleanUpPatientBaseInfo();

            //清除病人详细信息（m_mthCleanUpPatientDetailInfo）
            m_mthCleanUpPatientDetailInfo();

            //清除病人出院记录主件表相关信息（m_mthCleanUpPatientInHjalririaMainRecrodInfo）
            m_mthCleanUpPatientInHjalririaMainRecrodInfo();

            //清除病人的COLLECTION对象
            m_objCollection.m_objMain = null;
            // Only the members of m_objCollection are set to null. The collection object itself
            // remains, so later null checks on m_objCollection still pass after a clean-up.
            m_objCollection.m_objContent = null;
            m_objCollection.m_objDiagnosisArr = null;
            m_objCollection.m_objOperationArr = null;
            m_objCollection.m_objBabyArr = null;
            m_objCollection.m_objChemotherapyArr = null;

            //因为当前全部清除控件内容，故窗体内所有控件设置为不可编辑
            m_mthSetControlReadOnly(this, true);
        }

        /// <summary>
        ///   清除病人基本信息
        /// </summary>
        private void m_mthCleanUpPatientBaseInfo()
        {
            // The birth date picker is reset to the current time and not left blank. Other fields
            // are set to empty strings.
            m_mthClearPatientBaseInfo();
            this.m_dtpBirthDate.Value = DateTime.Now;
            this.m_txtMarried.Text = "";
            this.m_txtOccupation.m_strText = "";
            this.m_txtNationality.Text = "";
            this.m_txtNation.Text = "";
            this.m_txtIDCard.Text = "";
            this.m_txtCountry.Text = "";
            this.m_txtOfficeAddress.Text = "";
            this.m_txtOfficePhone.Text = "";
            this.m_txtOfficePC.Text = "";
            this.m_txtHomeAddress.Text = "";
            this.m_txtHomePC.Text = "";
            this.m_txtContactMan.Text = "";
            this.m_txtRelation.Text = "";
            this.m_txtContactManAddress.Text = "";
            this.m_txtContactManPhone.Text = "";
            this.m_txtNowAddress.Text = "";
            this.m_txtTelNow.Text = "";
            this.m_txtNowPC.Text = "";
        }

        /// <summary>
        ///   清除病人详细信息
        /// </summary>
        private void m_mthCleanUpPatientDetailInfo()
        {
            // The signature box is not emptied. It is reset to the current login employee.
            clsEmrPublicMethod.m_mthSetDefaulEmployee(this.m_txtSign);//签名默认当前登陆人
            lblInHosptialSetion.Text = "";
            lblInSickRoom.Text = "";
            lblOutHjalririaSetion.Text = "";
            lblOutSickRoom.Text = "";
            lblInHjalririaDays.Text = "";
            m_lblOutHjalririaDate.Text = "";
            m_lsvTransDept.Items.Clear();
        }

        /// <summary>
        ///   清楚病人住院病历主要信息
        /// </summary>
        private void m_mthCleanUpPatientInHjalririaMainRecrodInfo()
        {
            // An empty open date marks the form as holding no stored record until a record is
            // loaded again.
            this.m_strCurrentOpenDate = "";
            this.txtHealthID.m_mthClearText();
            this.txtInsuranceNum.m_mthClearText();
            this.txtPatientHistoryNO.m_mthClearText();
            m_lblOutHjalririaDate.Text = "";
            this.m_lsvTransDept.Items.Clear();
            this.m_txtBabyBornWeight.Text = "";
            this.m_txtBabyInHosWeight.Text = "";
            this.m_cboInHosWay.Text = "";
            m_rdbYes.Checked = false;	//什么地方读入时将该项对应添加
            m_rdbNo.Checked = true;	//默认不计算
            // Each radio group on a panel also stores its choice in the panel's Tag. Clearing sets
            // the Tag to "-1" and unchecks every option in the group.
            panel8.Tag = "-1"; //急诊抢救成功危急离院
            rdbZHONGYI.Checked = false; //急诊抢救成功危急离院
            rdbXIYI.Checked = false;   //急诊抢救成功危急离院
            rdbZHONGXI.Checked = false; //急诊抢救成功危急离院
            rdbZHONGYI.Checked = false; //急诊抢救成功危急离院
            panel44.Tag = "-1";//临床路径
            rdbLCZY.Checked = false;     //临床路径
            rdbLCXY.Checked = false;
            rdbLCNo.Checked = false;
            panel45.Tag = "-1";//是否使用中医药服务
            rdbUseZY.Checked = false;
            rdbNoUseZY.Checked = false;
            panel46.Tag = "-1";//是否使用中医诊疗设备
            rdbUseZYDevice.Checked = false;
            rdbNoUseZYDevice.Checked = false;
            panel47.Tag = "-1";//是否使用中医诊疗技术
            rdbUseZYTech.Checked = false;
            rdbNoUseZYTech.Checked = false;
            panel48.Tag = "-1";//是否使用中医病种
            rdbBZSHYES.Checked = false;
            rdbBZSHNO.Checked = false;
            //**西医诊疗

            this.txtDiagnosis.m_mthClearText();
            this.txtDoctor.Tag = null;
            this.txtDoctor.Text = string.Empty;
            //中医诊疗
            this.txtDiagnosisZhongYi.m_mthClearText();
            this.txtDiagnosisICD10ZY.Clear();
            //**西医诊疗
            this.txtMainDiagnosis.m_mthClearText();
            this.txtMainDiagnosiszhongyi.m_mthClearText();
            this.txtzhuzheng.m_mthClearText();
            this.txtICD_10OfMain.m_mthClearText();
            this.txtICD_10OfMainzhongyi.m_mthClearText();
            this.txtzhuzhengICD.m_mthClearText();
            this.m_txtICDofScacheSource.m_mthClearText();
            this.txtPathologyDiagnosis.m_mthClearText();
            this.m_txtICDofPathologicalDiagn.m_mthClearText();
            this.txtSensitive.m_mthClearText();
            this.txtAccordWithOutHjalriria.m_mthClearText();
            this.txtAccordInWithOut.m_mthClearText();
            this.txtAccordBeforeOperationWithAfter.m_mthClearText();
            this.txtAccordClinicWithPathology.m_mthClearText();
            this.txtAccordRadiateWithPathology.m_mthClearText();
            this.txtSalveTimes.m_mthClearText();
            this.txtSalveSuccess.m_mthClearText();
            //诊疗经过控件重新赋值后,需要重新将控件
            //Text和Tag置为空才能接受控件的清空
            this.txtDirectorDt.Tag = null; this.txtDirectorDt.Text = string.Empty;
            this.txtRespNurse.Tag = null; this.txtRespNurse.Text = string.Empty;
            this.txtSubDirectorDt.Tag = null; this.txtSubDirectorDt.Text = string.Empty;
            this.txtDt.Tag = null; this.txtDt.Text = string.Empty;
            this.txtInHjalririaDt.Tag = null; this.txtInHjalririaDt.Text = string.Empty;
            this.txtAttendInForAdvancesStudyDt.Tag = null; this.txtAttendInForAdvancesStudyDt.Text = string.Empty;
            this.txtIntern.Tag = null; this.txtIntern.Text = string.Empty;
            this.txtCoder.Tag = null; this.txtCoder.Text = string.Empty;
            //质量
            this.gpbQuality.Tag = "-1";//质量
            this.rdbQuality1.Checked = false;//甲
            this.rdbQuality2.Checked = false;//乙
            this.rdbQuality3.Checked = false;//丙
            this.txtQCDt.Tag = null; this.txtQCDt.Text = string.Empty;
            this.txtQCNurse.Tag = null; this.txtQCNurse.Text = string.Empty;
            this.dtpQCTime.m_mthClearValue(); //质控日期
            this.txtTotalAmt.m_mthClearText();
            this.txtNurseAmt.m_mthClearText();
            this.txtOtherAmt1.m_mthClearText();
            this.gpbCorpseCheck.Tag = "2";
            this.rdbCorpseCheckYes.Checked = false;
            this.rdbCorpseCheckNO.Checked = false;
            this.txtBloodType.m_mthClearText();

            // These groups are reset to a default choice, not to "nothing chosen". The
            // single-disease group gets "No" with Tag "0", and the Rh group gets rdbBloodRh_No
            // with Tag "3".
            this.m_rdbSingleDiseaseTypeN.Checked = true;
            this.m_rdbSingleDiseaseTypeY.Checked = false;
            this.m_grbSingleDiseaseType.Tag = "0";
            this.gpbBloodRh.Tag = "3";
            this.rdbBloodRh_Ka.Checked = false;
            this.rdbBloodRh_An.Checked = false;
            this.rdbBloodRh_UnKnown.Checked = false;
            this.rdbBloodRh_No.Checked = true;

            this.txtConsultation.m_mthClearText();
            this.txtLongDistanctConsultation.m_mthClearText();
            this.txtTOPLevel.m_mthClearText();
            this.txtNurseLevelI.m_mthClearText();
            this.txtNurseLevelII.m_mthClearText();
            this.txtNurseLevelIII.m_mthClearText();
            this.txtICU.m_mthClearText();
            this.txtSpecialNurse.m_mthClearText();

            #region 一个Table的处理

            /*注意：如果Table存在,每次进入要清除内容，不然会将病人A的数据带到病人B中 
             */
            m_dtbOtherDiagnosis.Rows.Clear(); //一个Table的
            this.m_dtbOtherDiagnosisz.Rows.Clear();//中医诊疗另一个诊断

            #endregion

            #region 三个Table的处理

            // The operation grid's current row goes back to the first row before its table is
            // emptied below.
            this.dtgOperation.CurrentRowIndex = 0;
            m_dtbOperationDetail.Rows.Clear();
            this.txtInsuranceNum.Text = "";
            this.lblTimes.Text = "";//保险号次数置为空
            this.m_cboModeOfPayment.Text = "";
            this.txtPatientHistoryNO.Text = "";
            this.m_cboMainInStateseq.Text = "";
            // The infection-diagnosis table is emptied with the others, so m_objGetDiagnosisArr
            // run after a clean-up returns no rows from any of the three tables.
            m_dtbInfectionDiagnosis.Rows.Clear();
            txtDiagnosisICD10.Clear();
            #endregion
        }

        /// <summary>
        ///   当Baby的DataTable发生改变的时候，处理内容
        /// </summary>
        /// <param name="p_objSender"> </param>
        /// <param name="e"> </param>
        private void m_mthRowChanged(object p_objSender, DataRowChangeEventArgs e)
        {
            // On Add the new row is already in m_dtbBaby.Rows, so column 0 receives its position.
            // With two existing rows, the added row is numbered 3.
            if (e.Action == DataRowAction.Add)
            {
                object[] l_objTempArr = e.Row.ItemArray;
                l_objTempArr[0] = m_dtbBaby.Rows.Count;
                // Assigning ItemArray raises RowChanged again with a Change action, which this
                // handler ignores, so it does not recurse.
                e.Row.ItemArray = l_objTempArr;
            }
            else if (e.Action == DataRowAction.Delete)
            {
                // After a delete every row is renumbered from 1 in table order, so rows numbered
                // 1, 2, 3 stay consecutive once one of them is gone.
                for (int l_intI = 0; l_intI < m_dtbBaby.Rows.Count; l_intI++)
                {
                    object[] l_objTempArr = m_dtbBaby.Rows[l_intI].ItemArray;
                    l_objTempArr[0] = l_intI + 1; //嗯，顺序序号
                    m_dtbBaby.Rows[l_intI].ItemArray = l_objTempArr;
                }
            }
        }

        /// <summary>
        ///   如果不是数字，并且不是小数点（"."），并且不是退格键，则不能输入相关字符
        /// </summary>
        /// <param name="p_objSender"> </param>
        /// <param name="e"> </param>
        private void dtcWeight_KeyDown(object p_objSender, KeyPressEventArgs e)
        {
            // Despite the name this handles KeyPress. Only digits, '.' and backspace (character 8)
            // get through. Any other character, such as a letter, is marked Handled and never
            // entered.
            if ((e.KeyChar != 8 && !char.IsDigit(e.KeyChar)) && e.KeyChar != '.')
                e.Handled = true;
        }

        private void m_mthSetQuickKeys()
        {
            // The key handler is attached on each call, so a key's action runs once for every call
            // that reached the focused control.
            this.m_mthSetControlEvent(this);
        }

        /// <summary>
        ///   递归设置控件事件
        /// </summary>
        /// <remarks>
        /// 目前没有Lable，button以及Datagrid的事件。如果有需要 请自己添加
        /// Lable无事件，但有LostFocus
        /// Datagrid有很多鼠标按键事件，取值较为困难。估计自行编写，还是不添加的好
        /// </remarks>
        /// <param name="p_ctlControl"> </param>
        private void m_mthSetControlEvent(System.Windows.Forms.Control p_ctlControl)
        {
            // Types are matched by exact class name, so subclasses with different names are not
            // excluded. Controls named "Lable" or "Button" get no shortcut handler at all.
            if (p_ctlControl.GetType().Name == "Lable" || p_ctlControl.GetType().Name == "Button" )
            {
                return;
            }

            // KeyDown is raised on the focused control, so every reachable control needs its own
            // handler for the shortcuts to work wherever the focus is.
            p_ctlControl.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            if (p_ctlControl.HasChildren == false)
            {
                return;
            }

            // DataGrid, DateTimePicker, ctlComboBox and ctlTimePicker keep the handler on
            // themselves, but their inner child controls are not walked.
            if (p_ctlControl.GetType().Name == "DataGrid" || p_ctlControl.GetType().Name == "DateTimePicker" ||
                p_ctlControl.GetType().Name == "ctlComboBox" || p_ctlControl.GetType().Name == "ctlTimePicker")
            {
                return;
            }

            foreach (System.Windows.Forms.Control l_ctlChildControl in p_ctlControl.Controls)
            {
                // A ctlTimePicker that is a child is skipped before the recursive call, so it gets
                // no handler, whereas one passed in directly would.
                if (l_ctlChildControl.GetType().Name == "Lable" || l_ctlChildControl.GetType().Name == "Button" 
                    || l_ctlChildControl.GetType().Name == "ctlTimePicker"
                    )//在此可以调节不向下执行的控件，目的是快捷键的保留
                {
                    continue;
                }
                m_mthSetControlEvent(l_ctlChildControl);
            }
        }

        /// <summary>
        ///   设置快捷键
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void m_mthEvent_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 saves, F3 deletes, F4 prints, F5 clears the whole form and makes it read-only,
            // and F9 opens the dictionary lookup for the control that raised the key. Other keys
            // do nothing.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.Save();
                    break;
                case Keys.F3:
                    this.Delete();
                    break;
                case Keys.F4:
                    this.Print();
                    break;
                case Keys.F5:
                    m_mthCleanUP();
                    break;
                case Keys.F9:
                    m_mthQueryDictData(sender);
                    break;
            }
        }

        /// <summary>
        ///   添加第二次双击行时删除的事件
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void m_dtgRecord_DoubleClick(object sender, EventArgs e)
        {
            // The sender is the DataGridTextBox editing a cell, and its parent grid's Name chooses
            // which DataTable loses a row.
            if (this.m_ObjCurrentEmrPatientSession == null)
            {
                return;
            }
            DataGrid l_dtgDelete =
                (DataGrid) ((DataGridTextBox) sender).Parent;
            switch (l_dtgDelete.Name)
            {
                
                    //中医诊疗
                case "dgDiagnosis3zhongyi":   //另一个诊断
                    // The index check rejects the grid's empty new-row position, which has no
                    // table row behind it. The user must also confirm before anything is removed.
                    if (l_dtgDelete.CurrentRowIndex < m_dtbOtherDiagnosisz.Rows.Count &&
                        clsEmrPublicMethod.ShowInformationMessageBox("确认删除此行记录？", MessageBoxButtons.OKCancel) ==
                        DialogResult.OK)
                    {
                        // Delete followed by AcceptChanges removes the row from the table
                        // outright, so it is gone from the grid and from the data read at save
                        // time.
                        this.m_dtbOtherDiagnosisz.Rows[l_dtgDelete.CurrentRowIndex].Delete();
                        this.m_dtbOtherDiagnosisz.AcceptChanges();
                    }
                    break;
                   //西医
                case "dgDiagnosis3":   //另一个诊断
                    if (l_dtgDelete.CurrentRowIndex < m_dtbOtherDiagnosis.Rows.Count &&
                        clsEmrPublicMethod.ShowInformationMessageBox("确认删除此行记录？", MessageBoxButtons.OKCancel) ==
                        DialogResult.OK)
                    {
                        this.m_dtbOtherDiagnosis.Rows[l_dtgDelete.CurrentRowIndex].Delete();
                        this.m_dtbOtherDiagnosis.AcceptChanges();
                    }
                    break;

                case "dtgOperation": //手术
                    if (l_dtgDelete.CurrentRowIndex < m_dtbOperationDetail.Rows.Count &&
                        clsEmrPublicMethod.ShowInformationMessageBox("确认删除此行记录？", MessageBoxButtons.OKCancel) ==
                        DialogResult.OK)
                    {
                        this.m_dtbOperationDetail.Rows[l_dtgDelete.CurrentRowIndex].Delete();
                        this.m_dtbOperationDetail.AcceptChanges();
                    }
                    break;

                case "dtgBaby": //婴儿
                    if (l_dtgDelete.CurrentRowIndex < m_dtbBaby.Rows.Count &&
                        clsEmrPublicMethod.ShowInformationMessageBox("确认删除此行记录？", MessageBoxButtons.OKCancel) ==
                        DialogResult.OK)
                    {
                        // Deleting from m_dtbBaby raises RowChanged with a Delete action, which
                        // renumbers the remaining baby rows through m_mthRowChanged.
                        this.m_dtbBaby.Rows[l_dtgDelete.CurrentRowIndex].Delete();
                        this.m_dtbBaby.AcceptChanges();
                    }
                    break;

                case "dtgChemotherapy": //化疗
                    if (l_dtgDelete.CurrentRowIndex < m_dtbChemotherapy.Rows.Count &&
                        clsEmrPublicMethod.ShowInformationMessageBox("确认删除此行记录？", MessageBoxButtons.OKCancel) ==
                        DialogResult.OK)
                    {
                        this.m_dtbChemotherapy.Rows[l_dtgDelete.CurrentRowIndex].Delete();
                        this.m_dtbChemotherapy.AcceptChanges();
                    }
                    break;
            }
        }

        /// <summary>
        ///   检查日期是否在入院到出院之间
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void m_mthDate_Change(object sender, EventArgs e)
        {
            DataGridTextBox l_objTextBox = (DataGridTextBox) sender;

            DateTime l_dtTime;
            // An unparseable entry leaves l_dtTime at DateTime.MinValue, so the cell is emptied
            // and no range check runs.
            DateTime.TryParse(l_objTextBox.Text, out l_dtTime);
            if (l_dtTime == DateTime.MinValue)
            {
                l_objTextBox.Text = "";
                return;
            }
            
            // Each date becomes an eight-digit integer in yyyyMMdd form, so comparing the integers
            // compares calendar days and ignores the time of day.
            int l_intTextBox = Convert.ToInt32(Convert.ToDateTime(l_objTextBox.Text).ToString("yyyyMMdd"));
            // The lower bound is the HIS admission date from the session, not the EMR admission
            // date that Delete checks.
            int l_intInHjalririaDate = Convert.ToInt32(m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyyMMdd"));
            // An empty discharge label means the patient is still in hjalriria, so today is the
            // upper limit.
            int l_intOutHjalririaDate = m_lblOutHjalririaDate.Text == ""
                                           ? Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")) : Convert.ToInt32(Convert.ToDateTime(m_lblOutHjalririaDate.Text).ToString("yyyyMMdd"));
            // The range includes both ends. An out-of-range date stays in the cell, and only the
            // message and the focus returned to the box tell the user.
            if (l_intTextBox < l_intInHjalririaDate || l_intTextBox > l_intOutHjalririaDate)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("时间应介于入院日期和出院日期之间！");
                l_objTextBox.Focus();
            }
        }
        
        #endregion
    }
}
