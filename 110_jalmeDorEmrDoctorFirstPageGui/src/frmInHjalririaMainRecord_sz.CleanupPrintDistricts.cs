/*
 * Clears the first-page form, wires shortcut keys, validates and deletes grid rows, and forwards
 * printing to a print tool that is loaded by reflection. It also manages author-based editing of
 * rich text boxes and the linked province, city and county combo boxes. To print, m_lngSubPrint
 * calls m_mthDemoPrint_FromDataSource, which fills m_objPrintTool and objType, prepares the tool
 * and then calls m_mthStartPrint_this. That method either prints m_pdcPrintDocument, whose events
 * m_mthfrmLoad forwards to the tool, or calls the tool's own page method. The print methods share
 * the fields strMethod and m_objMi and overwrite them on every call. m_mthfrmLoad must run before
 * any printing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 病案首页维护窗口
    /// </summary>
    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        #region 类本身方法

        /// <summary>
        /// 清理所有信息
        /// </summary>
        private void m_mthCleanUP()
        {
            // Runs in a fixed order: base info, admission detail, then the record fields. It then
            // drops the loaded record parts and finally calls m_mthSetControlReadOnly on the form
            // itself with true.
            m_mthCleanUpPatientBaseInfo();
            m_mthCleanUpPatientDetailInfo();
            m_mthCleanUpPatientInHjalririaMainRecrodInfo();
            // Once m_objMain is null, m_StrCurrentOpenDate returns an empty string instead of the
            // record's open date.
            m_objCollection.m_objMain = null;
            m_objCollection.m_objContent = null;
            m_objCollection.m_objDiagnosisArr = null;
            m_objCollection.m_objOperationArr = null;
            m_objCollection.m_objBabyArr = null;
            m_objCollection.m_objChemotherapyArr = null;
            m_mthSetControlReadOnly(this, true);
        }

        /// <summary>
        /// 清空病人基本信息
        /// </summary>
        private void m_mthCleanUpPatientBaseInfo()
        {
            // The shared clear routine runs first, and the fields below are then reset one by one
            // after it.
            m_mthClearPatientBaseInfo();

            // The birth date is set to the current moment, not left blank.
            m_dtpBirthDate.Value = DateTime.Now;
            m_CboMarried.Text = "";

            // The occupation box is cleared through m_strText, not through Text like its
            // neighbours.
            m_txtOccupation.m_strText = "";
            m_txtNationality.Text = "";
            m_txtNation.Text = "";
            m_txtIDCard.Text = "";
            m_txtCountry.Text = "";
            m_txtOfficeAddress.Text = "";

            m_txtOfficePhone.Text = "";
            m_txtOfficePC.Text = "";

            m_txtHomeAddress.Text = "";

            m_txtHomePC.Text = "";

            m_txtContactMan.Text = "";

            m_txtRelation.Text = "";

            m_txtContactManAddress.Text = "";

            m_txtContactManPhone.Text = "";

            m_txtNowAddress.Text = "";

            m_txtTelNow.Text = "";

            m_txtNowPC.Text = "";
        }

        /// <summary>
        /// 清理病人详细入院情况
        /// </summary>
        private void m_mthCleanUpPatientDetailInfo()
        {
            // The signer box is filled with the default employee through clsEmrPublicMethod
            // instead of being emptied.
            clsEmrPublicMethod.m_mthSetDefaulEmployee(m_txtSign);
            lblInHosptialSetion.Text = "";
            lblInSickRoom.Text = "";
            lblOutHjalririaSetion.Text = "";
            lblOutSickRoom.Text = "";
            lblInHjalririaDays.Text = "";
            m_lblOutHjalririaDate.Text = "";
            // m_mthCleanUpPatientInHjalririaMainRecrodInfo also clears this list and the out date
            // label, so either method alone leaves both empty.
            m_lsvTransDept.Items.Clear();
        }

        /// <summary>
        /// 清理病人首页记录
        /// </summary>
        private void m_mthCleanUpPatientInHjalririaMainRecrodInfo()
        {
            // Resets the stored open date string, which the m_StrCurrentOpenDate getter does not
            // read.
            m_strCurrentOpenDate = "";
            txtHealthID.m_mthClearText();
            txtInsuranceNum.m_mthClearText();
            txtPatientHistoryNO.m_mthClearText();
            m_lblOutHjalririaDate.Text = "";
            m_lsvTransDept.Items.Clear();
            m_txtBabyBornWeight.Text = "";
            m_txtBabyInHosWeight.Text = "";
            m_cboInHosWay.Text = "";
            // The yes/no pair is left with No checked, not with neither checked.
            m_rdbYes.Checked = false;
            m_rdbNo.Checked = true;
            txtDiagnosis.m_mthClearText();
            // Each person field has both Tag and Text reset, so neither value from the previous
            // record stays on the box.
            txtDoctor.Tag = null;
            txtDoctor.Text = string.Empty;
            txtMainDiagnosis.m_mthClearText();
            txtICD_10OfMain.m_mthClearText();
            m_txtICDofScacheSource.m_mthClearText();
            txtPathologyDiagnosis.m_mthClearText();
            m_txtICDofPathologicalDiagn.m_mthClearText();
            txtSensitive.m_mthClearText();
            // Each agreement selector returns to its first entry (index 0) rather than to no
            // selection.
            txtAccordWithOutHjalriria.SelectedIndex = 0;
            txtAccordInWithOut.SelectedIndex = 0;
            txtAccordBeforeOperationWithAfter.SelectedIndex = 0;
            txtAccordClinicWithPathology.SelectedIndex = 0;
            txtAccordRadiateWithPathology.SelectedIndex = 0;
            txtSalveTimes.m_mthClearText();
            txtSalveSuccess.m_mthClearText();
            txtDirectorDt.Tag = null;
            txtDirectorDt.Text = string.Empty;
            txtRespNurse.Tag = null;
            txtRespNurse.Text = string.Empty;
            txtSubDirectorDt.Tag = null;
            txtSubDirectorDt.Text = string.Empty;
            txtDt.Tag = null;
            txtDt.Text = string.Empty;
            txtInHjalririaDt.Tag = null;
            txtInHjalririaDt.Text = string.Empty;
            txtAttendInForAdvancesStudyDt.Tag = null;
            txtAttendInForAdvancesStudyDt.Text = string.Empty;
            txtIntern.Tag = null;
            txtIntern.Text = string.Empty;
            txtCoder.Tag = null;
            txtCoder.Text = string.Empty;

            // The group Tag is set to a fixed string code, and all three quality radios are
            // unchecked.
            gpbQuality.Tag = "-1";
            rdbQuality1.Checked = false;
            rdbQuality2.Checked = false;
            rdbQuality3.Checked = false;
            txtQCDt.Tag = null;
            txtQCDt.Text = string.Empty;
            txtQCNurse.Tag = null;
            txtQCNurse.Text = string.Empty;
            dtpQCTime.m_mthClearValue();

            txtTotalAmt.m_mthClearText();
            txtNurseAmt.m_mthClearText();
            txtOtherAmt1.m_mthClearText();

            // Both autopsy radios are unchecked while the group Tag gets its fixed code.
            gpbCorpseCheck.Tag = "2";
            rdbCorpseCheckYes.Checked = false;
            rdbCorpseCheckNO.Checked = false;

            txtBloodType.m_mthClearText();
            // The single-disease pair defaults to N with group Tag "0". The Rh group gets Tag "3"
            // and only rdbBloodRh_No checked.
            m_rdbSingleDiseaseTypeN.Checked = true;
            m_rdbSingleDiseaseTypeY.Checked = false;
            m_grbSingleDiseaseType.Tag = "0";
            gpbBloodRh.Tag = "3";
            rdbBloodRh_Ka.Checked = false;
            rdbBloodRh_An.Checked = false;
            rdbBloodRh_UnKnown.Checked = false;
            rdbBloodRh_No.Checked = true;

           
            txtConsultation.m_mthClearText();
            txtLongDistanctConsultation.m_mthClearText();
            txtTOPLevel.m_mthClearText();
            txtNurseLevelI.m_mthClearText();
            txtNurseLevelII.m_mthClearText();
            txtNurseLevelIII.m_mthClearText();
            txtICU.m_mthClearText();
            txtSpecialNurse.m_mthClearText();

            // The detail tables are emptied with Rows.Clear. The operation grid's current row is
            // moved to 0 before its table is emptied.
            m_dtbOtherDiagnosis.Rows.Clear();
            dtgOperation.CurrentRowIndex = 0;
            m_dtbOperationDetail.Rows.Clear();
            // These two boxes were already cleared above through m_mthClearText and are cleared
            // again here through Text.
            txtInsuranceNum.Text = "";
            lblTimes.Text = "";
            m_cboModeOfPayment.Text = "";
            txtPatientHistoryNO.Text = "";

            m_cboMainInStateseq.Text = "";

            m_dtbInfectionDiagnosis.Rows.Clear();
            // The ICD-10 box is emptied with Clear(), unlike the m_mthClearText calls used
            // elsewhere.
            txtDiagnosisICD10.Clear();

          
            // Some fee boxes, such as txtTotalAmt, txtNurseAmt and txtOtherAmt1, are cleared a
            // second time in this block.
            txtTotalAmt.m_mthClearText();
            txtSelfPay.m_mthClearText();
            txtNormalServPay.m_mthClearText();
            txtNormalOprationPay.m_mthClearText();
            txtNurseAmt.m_mthClearText();
            txtOtherAmt1.m_mthClearText();
            txtPathologicalDiagPay.m_mthClearText();
            txtLabDiagPay.m_mthClearText();
            txtImageDiagPay.m_mthClearText();
            txtLinchuangzhenduan.m_mthClearText();
            txtNonSurgTreatPay.m_mthClearText();
            txtPhysicalTherapyPay.m_mthClearText();
            txtAnesthesia.m_mthClearText();
            txtSurgeonTreatPay.m_mthClearText();
            txtSurgeonPay.m_mthClearText();
            txtRecoveredPay.m_mthClearText();
            txtChineseMediPay.m_mthClearText();
            txtMedicinePay.m_mthClearText();
            txtAntimicrobialDrugPay.m_mthClearText();
            txtProprietaryChiMediPay.m_mthClearText();
            txtZhongcaoyaoAmt.m_mthClearText();
            txtAlbuminsProductPay.m_mthClearText();
            txtClottingPay.m_mthClearText();
            txtGlobulinPay.m_mthClearText();
            txtBloodPay.m_mthClearText();
            txtCytokinesPay.m_mthClearText();
            txtCheatDisposableMaterialPay.m_mthClearText();
            txtSurgeonDisposableMaterialPay.m_mthClearText();
            txtCheckDisposableMaterialPay.m_mthClearText();
            txtOtherAmt2.m_mthClearText();
        }

        /// <summary>
        /// 设置快捷键处理事件
        /// </summary>
        private void m_mthSetQuickKeys()
        {
            // The walk starts at the form itself, so the form and every visited descendant get the
            // KeyDown handler.
            m_mthSetControlEvent(this);

        }

        /// <summary>
        /// 递归绑定控件的KeyDown事件
        /// m_mthEvent_KeyDown()
        /// </summary>
        /// <param name="p_ctlControl">要绑定KeyDown事件的控件</param>
        private void m_mthSetControlEvent(System.Windows.Forms.Control p_ctlControl)
        {
            // The code matches on the exact short type name. A subclass with a different name is
            // treated as an ordinary control.
            string cstrControlName = p_ctlControl.GetType().Name;

            // A control whose type name is "Lable" or "Button" gets no handler, and its children
            // are not visited either.
            if (cstrControlName != "Lable" && cstrControlName != "Button")
            {
                // The handler is attached before the child check, so DataGrid, DateTimePicker,
                // ctlComboBox and ctlTimePicker controls still get it themselves.
                p_ctlControl.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
                // The inner child controls of these composite types are not walked, so their
                // internal parts get no handler of their own.
                if (p_ctlControl.HasChildren && cstrControlName != "DataGrid" && cstrControlName !="DateTimePicker" && cstrControlName!="ctlComboBox"&& cstrControlName!="ctlTimePicker")
                {
                    foreach (System.Windows.Forms.Control cctlNextControl in p_ctlControl.Controls)
                    {
                        cstrControlName = cctlNextControl.GetType().Name;
                        // A child ctlTimePicker is skipped completely. Unlike a DataGrid child, it
                        // does not even get its own handler.
                        if (cstrControlName != "Lable" && cstrControlName != "Button" && cstrControlName != "ctlTimePicker")
                        {
                            // Each call to m_mthSetQuickKeys adds one more handler per control.
                            // Calling it twice would run Save twice for a single F2 press.
                            m_mthSetControlEvent(cctlNextControl);
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// 快捷键事件处理
        /// m_mthSetControlEvent()
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">KeyDown事件参数</param>
        private void m_mthEvent_KeyDown(object sender, KeyEventArgs e)
        {
            // Maps F2 to save, F3 to delete, F4 to print, F5 to clear and F9 to a dictionary
            // query. Any other key is ignored, and e.Handled is never set.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    Save();
                    break;
                case Keys.F3:
                    Delete();
                    break;
                case Keys.F4:
                    Print();
                    break;
                case Keys.F5:
                    m_mthCleanUP();
                    break;
                case Keys.F9:
                    // sender is passed on so the query can act on the control that had the key
                    // press.
                    m_mthQueryDictData(sender);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 双击删除
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">双击事件参数</param>
        private void m_dtgRecord_DoubleClick(object sender, EventArgs e)
        {
            // Without a patient session, double-clicking deletes nothing.
            if (m_ObjCurrentEmrPatientSession == null)
            {
                return;
            }
            // sender must be the DataGridTextBox editing control hosted in a DataGrid. The cast
            // fails for any other sender, and the grid's Name picks the table to change.
            DataGrid dtg = (DataGrid)((DataGridTextBox)sender).Parent;

            switch ((sender as System.Windows.Forms.Control).Parent.Name)
            {
                case "dgDiagnosis3":
                    {
                        // The grid's append row has an index equal to Rows.Count, so a
                        // double-click there is ignored. With 3 rows, index 3 is skipped and
                        // indexes 0 to 2 can be deleted.
                        if (dtg.CurrentRowIndex < m_dtbOtherDiagnosis.Rows.Count)
                        {
                            if (clsEmrPublicMethod.ShowInformationMessageBox(String.Format("确认删除此行记录？"),
                                          MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                // Delete followed by AcceptChanges removes the row outright
                                // instead of keeping it marked Deleted. With 3 rows and current
                                // row 1, the table is left with 2 rows.
                                m_dtbOtherDiagnosis.Rows[dtg.CurrentRowIndex].Delete();
                                m_dtbOtherDiagnosis.AcceptChanges();
                            }
                        }
                        break;
                    }
                case "dtgOperation":
                    {
                        if (dtg.CurrentRowIndex < m_dtbOperationDetail.Rows.Count)
                        {
                            if (clsEmrPublicMethod.ShowInformationMessageBox(String.Format("确认删除此行记录？"),
                                          MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                // Same deletion as above, applied to the operation detail table.
                                m_dtbOperationDetail.Rows[dtg.CurrentRowIndex].Delete();
                                m_dtbOperationDetail.AcceptChanges();
                            }
                        }
                        break;
                    }                

                // Double-clicks in any other grid do nothing.
                default :
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Validates a date typed into a grid cell against the admission date and the out date, or
        /// today when no out date is shown.
        /// </summary>
        private void m_mthDate_Change(object sender, EventArgs e)
        {
            DataGridTextBox dtgChange = (DataGridTextBox)sender;
            DateTime dtm;
            // TryParse leaves dtm at DateTime.MinValue when parsing fails. Text such as "abc"
            // therefore blanks the cell, and the method returns without any message.
            DateTime.TryParse(dtgChange.Text, out dtm);
            if (dtm == DateTime.MinValue)
            {
                dtgChange.Text = "";
                return;
            }

            // Both dates become yyyyMMdd integers so the time of day is ignored. An operation at
            // 23:00 on the admission day gives the same integer as an 08:00 admission, so it
            // passes.
            int OperateTime = Convert.ToInt32(Convert.ToDateTime(dtgChange.Text).ToString("yyyyMMdd"));
            // The session is read here without a null check, unlike in the double-click handler.
            int InpatientTime = Convert.ToInt32(m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyyMMdd"));
            int OutDate;
            if (m_lblOutHjalririaDate.Text != "")
            {
                // A non-empty out date label must parse as a date, or Convert.ToDateTime throws.
                OutDate = Convert.ToInt32(Convert.ToDateTime(m_lblOutHjalririaDate.Text).ToString("yyyyMMdd"));
            }
            else
            {
                // With no out-hjalriria date shown, today is the upper bound. A patient still in
                // hjalriria can therefore record operations up to today but not on later dates.
                OutDate = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
            }

            // The check includes both end dates. When the date is outside the range, the typed
            // text is kept, a message is shown and focus goes back to the cell.
            if (OperateTime < InpatientTime || OperateTime > OutDate)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("时间应介于入院日期和出院日期之间！");
                dtgChange.Focus();
            }
           
        }
        #endregion

        #region 打印处理

        /// <summary>
        /// 主窗体装载事件
        /// </summary>
        private void m_mthfrmLoad()
        {
            // Creates the PrintDocument that direct printing uses and forwards its three events.
            // Printing directly before this runs would dereference a null m_pdcPrintDocument.
            this.m_pdcPrintDocument = new PrintDocument();
            this.m_pdcPrintDocument.BeginPrint += new PrintEventHandler(m_pdcPrintDocument_BeginPrint);
            this.m_pdcPrintDocument.EndPrint += new PrintEventHandler(m_pdcPrintDocument_EndPrint);
            this.m_pdcPrintDocument.PrintPage += new PrintPageEventHandler(m_pdcPrintDocument_PrintPage);
        }
        /// <summary> 
        /// 按页打印。
        /// </summary>
        protected void m_pdcPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {


            // The tool's method is found by name on objType each time a page prints. The overload
            // taking the runtime type of e is chosen, and the shared m_objMi field is overwritten.
            this.strMethod = "m_mthPrintPage"; //注意函数名和参数名
            this.m_objMi = this.objType.GetMethod(this.strMethod, new Type[] { e.GetType() });//参数类型数组
            Object[] arguments = new Object[] { e };

            // The lookup above runs even when there is no tool instance. Only the Invoke is
            // skipped.
            if (this.m_objPrintTool != null)
                this.m_objMi.Invoke(this.m_objPrintTool, arguments);


        }

        /// <summary>
        /// 开始打印
        /// </summary>
        protected void m_pdcPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            //调用Dll

            this.strMethod = "m_mthBeginPrint";
            // GetMethod by name alone throws AmbiguousMatchException if the tool type has more
            // than one overload named m_mthBeginPrint.
            this.m_objMi = this.objType.GetMethod(this.strMethod);
            Object[] arguments = new Object[] { e };

            if (this.m_objPrintTool != null)
                this.m_objMi.Invoke(this.m_objPrintTool, arguments);
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        protected void m_pdcPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            //调用Dll
            this.strMethod = "m_mthEndPrint";
            // Same name-only lookup as BeginPrint, this time for m_mthEndPrint.
            this.m_objMi = this.objType.GetMethod(this.strMethod);
            Object[] arguments = new Object[] { e };

            if (this.m_objPrintTool != null)
                this.m_objMi.Invoke(this.m_objPrintTool, arguments);
        }

        /// <summary>
        /// 打印病案首页
        /// </summary>
        private void m_mthDemoPrint_FromDataSource()
        {
            #region 1.通过反射调用获得配置工具类及类型

            // The configuration assembly is loaded from the application's startup folder every
            // time this runs. The creator type is then instantiated by its full name.
            Assembly asm = Assembly.LoadFrom(Application.StartupPath + "\\Emr.ModuleConfig.Gui.dll");
            dynamic objInstance = asm.CreateInstance("jalmeDor.Emr.ModuleConfig.Gui.clsAssemblyPrintToolCreater");
            // The form's Name is passed so the creator can choose a tool. The tool instance and
            // its Type are written into the form's fields through out parameters.
            objInstance.m_mthGetPrintToolOjbect(this.Name, out this.m_objPrintTool, out this.objType);
            #endregion

            // m_mthInitPrintTool runs only while m_blnHasInitPrintTool is false.
            if (!this.m_blnHasInitPrintTool)
            {
                #region 2.Assembly实例中方法调用

                this.strMethod = "m_mthInitPrintTool"; //注意函数名和参数名
                this.m_objMi = this.objType.GetMethod(this.strMethod);
                // This is an array holding one null argument, not a null argument array, so a
                // method with one parameter matches.
                Object[] arguments = new Object[] { null };
                if (this.m_objPrintTool != null)
                    this.m_objMi.Invoke(this.m_objPrintTool, arguments);
                #endregion
            }


            // All three branches call m_mthSetPrintInfo with the current patient, even when that
            // patient is null. Only the third branch passes the record's open date. The first two
            // pass DateTime.MinValue.
            if (this.m_ObjCurrentEmrPatient == null || this.m_ObjCurrentEmrPatientSession == null)
            {
                #region 设定打印小窗口相关信息

                this.strMethod = "m_mthSetPrintInfo";
                this.m_objMi = this.objType.GetMethod(this.strMethod);
                Object[] arguments = new object[] { m_ObjCurrentEmrPatient, DateTime.MinValue }; ;
                if (this.m_objPrintTool != null)
                    this.m_objMi.Invoke(this.m_objPrintTool, arguments);
                #endregion
            }
            else if (this.m_objCurrentRecordContent == null)
            {
                #region 设定打印小窗口相关信息

                this.strMethod = "m_mthSetPrintInfo";
                this.m_objMi = this.objType.GetMethod(this.strMethod);
                Object[] arguments = new object[] { m_ObjCurrentEmrPatient, DateTime.MinValue }; ;

                if (this.m_objPrintTool != null)
                    this.m_objMi.Invoke(this.m_objPrintTool, arguments);

                #endregion
            }
            else
            {
                #region 设定打印小窗口相关信息

                this.strMethod = "m_mthSetPrintInfo";
                this.m_objMi = this.objType.GetMethod(this.strMethod);
                Object[] arguments = new object[] { m_ObjCurrentEmrPatient, m_objCurrentRecordContent.m_dtmOpenDate }; ;

                if (this.m_objPrintTool != null)
                    this.m_objMi.Invoke(this.m_objPrintTool, arguments);

                #endregion
            }

            #region 2.Assembly实例中方法调用

            // Type.EmptyTypes selects the parameterless overload of m_mthInitPrintContent.
            this.strMethod = "m_mthInitPrintContent"; //注意函数名和参数名
            this.m_objMi = this.objType.GetMethod(this.strMethod, Type.EmptyTypes);
            if
                (this.m_objPrintTool != null)
                this.m_objMi.Invoke(this.m_objPrintTool, null);

            #endregion

            // Passes the tool and type that were just fetched by reflection.
            this.m_mthStartPrint_this(this.m_objPrintTool, this.objType);
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        private void m_mthStartPrint_this(object m_objPrintTool, Type objType)
        {
            // Printing is refused while the out-hjalriria date label is empty; only a message is
            // shown.
            if (string.IsNullOrEmpty(m_lblOutHjalririaDate.Text))
            {
                // Only a message is shown here, and nothing is printed or committed.
                clsEmrPublicMethod.ShowInformationMessageBox(String.Format("出院时间为空,不允许打印，请确认病人是否出院！"));
            }
            else
            {
                // Direct printing runs PrintDocument.Print, which raises BeginPrint, PrintPage and
                // EndPrint, each forwarded to the tool.
                if (this.m_blnDirectPrint)
                {
                    this.m_pdcPrintDocument.Print();

                    // After a direct print, the commit handler is called with null sender and null
                    // arguments.
                    m_cmdCommit_Click(null, null);
                }
                else
                {
                    #region 3.显示pageSetup Dialog

                    // Without direct printing, the tool's parameterless m_mthPrintPage is called,
                    // and the PrintDocument is not used here.
                    this.strMethod = "m_mthPrintPage";
                    // Here the objType parameter is used, not the field, although both come from
                    // the same call.
                    this.m_objMi = objType.GetMethod(this.strMethod, Type.EmptyTypes);
                    if (this.m_objPrintTool != null)
                        this.m_objMi.Invoke(this.m_objPrintTool, null);
                    #endregion
                }
            }
        }



        /// <summary>
        /// 维护窗口中打印事件（供子类DLL中打印事件的方法 返回值为打印页总数)
        /// </summary>
        protected override long m_lngSubPrint()
        {
            // Runs the whole reflection-based print flow. Any exception from loading the assembly
            // or from an Invoke passes up to the caller.
            m_mthDemoPrint_FromDataSource();
            // Always reports 1, whatever was printed and even when printing was refused for a
            // missing out-hjalriria date.
            return 1L;
        }

        #endregion

        #region 病理打印需求

        /// <summary>
        /// 对当前获得焦点的RichTextBox选中内容设置双删除线
        /// </summary>
        protected void m_mthSetRichTextBoxDoubleStrike()
        {
            // m_txtFocusedRichTextBox is set only by the GotFocus handler, so it stays null until
            // a wired box gains focus. After that it keeps the last focused box even once focus
            // has moved away.
            if (this.m_txtFocusedRichTextBox != null)
            {
                this.m_txtFocusedRichTextBox.m_mthSelectionDoubleStrikeThough(true);
            }
        }

        /// <summary>
        /// 给RichTextBox赋予属性
        /// </summary>
        protected void m_mthSetRichTextBoxAttrib(ctlRichTextBox p_objRichTextBox)
        {
            // Each call adds another GotFocus handler. The user ID and name are copied from the
            // global employee when this runs. Old inserted text is drawn black, and DST is drawn
            // red.
            p_objRichTextBox.GotFocus += new EventHandler(m_txtRichTextBox_GotFocus);
            p_objRichTextBox.m_StrUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
            p_objRichTextBox.m_StrUserName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            p_objRichTextBox.m_ClrOldPartInsertText = Color.Black;
            p_objRichTextBox.m_ClrDST = Color.Red;
        }

        /// <summary>
        /// 查找非病案首页内容的控件RichTextBox,并予以gotfocus事件
        /// </summary>
        protected void m_mthSetRichTextBoxAttribInControl(System.Windows.Forms.Control p_ctlControl)
        {
            // Only controls whose type name is exactly ctlRichTextBox are wired.
            if (p_ctlControl.GetType().Name == "ctlRichTextBox")
            {
                this.m_mthSetRichTextBoxAttrib((ctlRichTextBox)p_ctlControl);
            }

            // The walk does not enter a DataGrid's children.
            if ((p_ctlControl.HasChildren) && p_ctlControl.GetType().Name != "DataGrid")
            {
                foreach (System.Windows.Forms.Control objControl in p_ctlControl.Controls)
                {
                    this.m_mthSetRichTextBoxAttribInControl(objControl);
                }
            }
        }

        /// <summary>
        /// 事件：双删除线
        /// </summary>
        private void mniDoubleStrikeOutDelete_Click(object sender, EventArgs e)
        {
            this.m_mthSetRichTextBoxDoubleStrike();
        }

        /// <summary>
        /// 事件：获得焦点
        /// </summary>
        private void m_txtRichTextBox_GotFocus(object sender, EventArgs e)
        {
            // The cast holds because this handler is attached only to ctlRichTextBox controls.
            this.m_txtFocusedRichTextBox = (ctlRichTextBox)sender;
        }

        /// <summary>
        /// 设置RichTextBox修改后—字体显示颜色
        /// </summary>
        /// <param name="p_ctlControl">控件对象</param>
        /// <param name="p_clrColor">颜色</param>
        private void m_mthSetRichTextModifyColor(System.Windows.Forms.Control p_ctlControl, Color p_clrColor)
        {
            // Walks the same tree shape as m_mthSetRichTextBoxAttribInControl and sets the colour
            // of every ctlRichTextBox outside DataGrid children.
            string cstrControlName = p_ctlControl.GetType().Name;
            if (cstrControlName == "ctlRichTextBox")
            {
                ((ctlRichTextBox)p_ctlControl).m_ClrOldPartInsertText = p_clrColor;
            }
            if (p_ctlControl.HasChildren && cstrControlName != "DataGrid")
            {
                foreach (System.Windows.Forms.Control cctlNextControl in p_ctlControl.Controls)
                {
                    m_mthSetRichTextModifyColor(cctlNextControl, p_clrColor);
                }
            }
        }

        /// <summary>
        /// 设置RichTextBox是否可以修改作者
        /// </summary>
        /// <param name="p_ctlControl">控件对象</param>
        /// <param name="p_blnCanModifyLast">是否可以修改</param>
        private void m_mthSetRichTextCanModifyLast(System.Windows.Forms.Control p_ctlControl, bool p_blnCanModifyLast)
        {
            // Same walk as above, but it sets m_BlnCanModifyLast on each rich text box.
            string cstrControlName = p_ctlControl.GetType().Name;
            if (cstrControlName == "ctlRichTextBox")
            {
                ((ctlRichTextBox)p_ctlControl).m_BlnCanModifyLast = p_blnCanModifyLast;
            }
            if (p_ctlControl.HasChildren && cstrControlName != "DataGrid")
            {
                foreach (System.Windows.Forms.Control cctlNextControl in p_ctlControl.Controls)
                {
                    m_mthSetRichTextCanModifyLast(cctlNextControl, p_blnCanModifyLast);
                }
            }
        }

        /// <summary>
        /// 加载完毕后，获得作者时，设置作者是否能够修改内容，如果是重新加载基本信息，则默认还原
        /// </summary>
        /// <param name="p_strCreateUserID">作者</param>
        /// <param name="p_blnReset">是否重置</param>
        protected void m_mthSetModifyControl(string p_strCreateUserID, bool p_blnReset)
        {
            // On reset, or when the current user is the author, every box gets the input colour
            // and can be modified. If the author is someone else, the boxes turn red, and the
            // second m_blnGetCanModifyLast call returns false again. With a null author and no
            // reset, nothing changes.
            if (p_blnReset || this.m_blnGetCanModifyLast(p_strCreateUserID))
            {
                this.m_mthSetRichTextModifyColor(this, clsHRPColor.s_ClrInputFore);
                this.m_mthSetRichTextCanModifyLast(this, true);
            }
            else
            {
                if (p_strCreateUserID != null)
                {
                    m_mthSetRichTextModifyColor(this, Color.Red);
                    this.m_mthSetRichTextCanModifyLast(this, this.m_blnGetCanModifyLast(p_strCreateUserID));
                }
            }
        }

        /// <summary>
        /// 根据作者判断是否能够修改record
        /// </summary>
        /// <param name="p_strCreateUserID">作者的工号</param>
        private bool m_blnGetCanModifyLast(string p_strCreateUserID)
        {
            // The IDs are trimmed and compared case-sensitively, so " 0012 " matches "0012". A
            // null author always returns false.
            if (p_strCreateUserID != null && p_strCreateUserID.Trim() == clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim())
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 生成新病案录入界面时替换内容

        /// <summary>
        /// 取得当前日期值（如"2006010112:12:31"）
        /// </summary>
        protected override string m_StrCurrentOpenDate
        {
            get
            {
                // Every read of this property shows a message box when there is no session or no
                // EMR inpatient date, and then returns an empty string.
                if (m_ObjCurrentEmrPatientSession == null || m_ObjCurrentEmrPatientSession.m_dtmEMRInpatientDate == DateTime.MinValue)
                {
                    jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("请选择入院时间！");
                    return "";
                }
                else if (m_objCollection == null || m_objCollection.m_objMain == null)
                {
                    // With a session but no loaded main record, the value is empty and no message
                    // is shown.
                    return "";
                }
                else
                {
                    return m_objCollection.m_objMain.m_strOpenDate;

                }
            }

        }
        #endregion

        protected override void m_mthInitJump(clsJumpControl p_objJump)
        {
            p_objJump = new clsJumpControl(this, Keys.Return);
        }

        #region 省市县的设定
        /// <summary>
        /// 省 添加
        /// </summary>
        private void m_cboProvince_evtAddItem(object sender, EventArgs e)
        {
            // Empty text returns early without reloading the list.
            if (m_cboProvince.Text.Trim() == "") return;
            string cstdName = m_cboProvince.Text;
            if (cstdName.Trim() != "")
            {
                //添加省份（即直接在省份中添加）
                m_objDomain.m_lngAddDistrict(cstdName, "0", "1");

            }
            // The reload clears the combo's text and selection, so the newly added name is no
            // longer shown as typed.
            m_mthGetDistrict("0", ref m_cboProvince);
            //显示
        }

        /// <summary>
        /// 省 删除
        /// </summary>
        private void m_cboProvince_evtDelItem(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 省 修改
        /// </summary>
        private void m_cboProvince_evtModifyItem(object sender, EventArgs e)
        {
            // Renaming needs a selected item. The typed text becomes the new name of the selected
            // district's ID, and the list is not reloaded.
            if (m_cboProvince.Text.Trim() == "" || m_cboProvince.SelectedItem == null) return;
            string cstrName = m_cboProvince.Text;
            string strID = ((clsDistrict)m_cboProvince.SelectedItem).m_strDisID;
            if (cstrName.Trim() != "")
            {
                m_objDomain.m_lngModifyDistrict(cstrName, strID);
            }
        }
        /// <summary>
        /// 市 添加
        /// </summary>
        private void m_cboCity_evtAddItem(object sender, EventArgs e)
        {
            // A city needs a selected province, whose m_strDisID becomes the new city's parent.
            if ((m_cboProvince.Text.Trim() == "") || (m_cboProvince.SelectedItem == null))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个省份！");
                return;
            }

            string cstrName = m_cboCity.Text;
            string strID = ((clsDistrict)m_cboProvince.SelectedItem).m_strDisID;
            if (cstrName.Trim() != "")
            {
                //添加市
                m_objDomain.m_lngAddDistrict(cstrName, strID, "2");
                //显示
            }
            // Reloads the cities under the selected province, which clears the city text.
            m_mthGetDistrict(((clsDistrict)m_cboProvince.SelectedItem).m_strDisID, ref m_cboCity);
        }

        /// <summary>
        /// 市 删除
        /// </summary>
        private void m_cboCity_evtDelItem(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 市 修改
        /// </summary>
        private void m_cboCity_evtModifyItem(object sender, EventArgs e)
        {
            //修改市
            if ((m_cboProvince.Text.Trim() == "") || (m_cboProvince.SelectedItem == null))
            {
                // Renaming a city also requires a selected province, even though only the city's
                // ID is used.
                clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个省份！");
                return;
            }

            string cstrName = m_cboCity.Text;
            // Without a selected city, the method returns silently.
            if (m_cboCity.SelectedItem == null) return;
            string strID = ((clsDistrict)m_cboCity.SelectedItem).m_strDisID;
            if (cstrName.Trim() != "")
            {
                m_objDomain.m_lngModifyDistrict(cstrName, strID);
            }
        }

        /// <summary>
        /// 县 添加
        /// </summary>
        private void m_cboCounty_evtAddItem(object sender, EventArgs e)
        {
            // A county needs a selected city, whose m_strDisID becomes the new county's parent.
            if ((m_cboCity.Text.Trim() == "") || (m_cboCity.SelectedItem == null))
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个市！");
                return;
            }

            string cstrName = m_cboCounty.Text;
            string strID = ((clsDistrict)m_cboCity.SelectedItem).m_strDisID;
            if (cstrName.Trim() != "")
            {
                //添加县
                m_objDomain.m_lngAddDistrict(cstrName, strID, "3");
                //显示
            }
            // Reloads the counties under the selected city, which clears the county text.
            m_mthGetDistrict(((clsDistrict)m_cboCity.SelectedItem).m_strDisID, ref m_cboCounty);
        }

        /// <summary>
        /// 县 删除
        /// </summary>
        private void m_cboCounty_evtDelItem(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 县 修改
        /// </summary>
        private void m_cboCounty_evtModifyItem(object sender, EventArgs e)
        {
            if ((m_cboCity.Text.Trim() == "") || (m_cboCity.SelectedItem == null))
            {
                // Renaming a county also requires a selected city, even though only the county's
                // ID is used.
                clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个市！");
                return;
            }

            string cstrName = m_cboCounty.Text;
            // Without a selected county, the method returns silently.
            if (m_cboCounty.SelectedItem == null) return;
            string strID = ((clsDistrict)m_cboCounty.SelectedItem).m_strDisID;
            if (cstrName.Trim() != "")
            {
                m_objDomain.m_lngModifyDistrict(cstrName, strID);
            }
        }

        /// <summary>
        /// 根据父ID显示该级下的值
        /// </summary>
        /// <param name="strParentID"></param>
        /// <param name="m_ctlComBox"></param>
        private void m_mthGetDistrict(string strParentID, ref ctlComboBox m_ctlComBox)
        {
            // The combo is emptied before the result is checked. A failed query (a result of 0 or
            // less) or zero rows leaves it empty with nothing selected.
            DataTable dtbTemp = new DataTable();
            long lngResult = m_objDomain.m_lngGetDistrict(strParentID, ref dtbTemp);
            m_ctlComBox.ClearItem();
            m_ctlComBox.Text = "";
            m_ctlComBox.SelectedIndex = -1;

            if (lngResult > 0 && dtbTemp.Rows.Count > 0)
            {
                // Each row's ID_INT and NAME_CHR become one clsDistrict item. Two returned rows
                // give two items, with none selected.
                for (int i = 0; i < dtbTemp.Rows.Count; i++)
                {
                    clsDistrict objDistrict = new clsDistrict();
                    objDistrict.m_strDisID = dtbTemp.Rows[i]["ID_INT"].ToString();
                    objDistrict.m_strDistrict = dtbTemp.Rows[i]["NAME_CHR"].ToString();
                    m_ctlComBox.AddItem(objDistrict);
                }
            }
        }

        /// <summary>
        /// 省下拉选择定位市
        /// </summary>
        private void m_cboProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a province reloads its cities and selects the first one when any exist.
            if (m_cboProvince.SelectedItem == null) return;
            m_mthGetDistrict(((clsDistrict)m_cboProvince.SelectedItem).m_strDisID, ref m_cboCity);
            if (m_cboCity.GetItemsCount() > 0)
            {
                m_cboCity.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 市下拉选择定位县
        /// </summary>
        private void m_cboCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboCity.SelectedItem == null) return;
            // Picking a city reloads its counties and selects the first one when any exist.
            m_mthGetDistrict(((clsDistrict)m_cboCity.SelectedItem).m_strDisID, ref m_cboCounty);
            if (m_cboCounty.GetItemsCount() > 0)
            {
                m_cboCounty.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 省份下拉显示 绘新
        /// </summary>
        private void m_cboProvince_DropDown(object sender, EventArgs e)
        {
            // Every drop-down queries the provinces again, and m_mthGetDistrict drops the current
            // selection.
            this.m_mthGetDistrict("0", ref m_cboProvince);
        }
        /// <summary>
        /// 市清空县
        /// </summary>
        private void m_cboCity_evtTextChanged(object sender, EventArgs e)
        {
            // Blanking the city text clears the county items and text, but the city selection
            // itself is left as it is.
            if (m_cboCity.Text.Trim() == "")
            {
                m_cboCounty.ClearItem();
                m_cboCounty.Text = "";
            }


        }

        /// <summary>
        /// 市下拉显示
        /// </summary>
        private void m_cboCity_DropDown(object sender, EventArgs e)
        {
            // The province's ID is looked up by its displayed text, not taken from the selected
            // item. The returned ID is then used as the parent when loading cities.
            string strCityID = "";
            if (this.m_cboProvince.SelectedItem == null)
            {
                return;
            }
            // When the lookup result is not positive, the city list keeps its current items.
            long lngRes = m_objDomain.m_lngGetIDByName(this.m_cboProvince.Text, "1", "0", out strCityID);
            if (lngRes > 0)
            {
                this.m_mthGetDistrict(strCityID, ref m_cboCity);
            }
        }

        /// <summary>
        /// 县下拉显示
        /// </summary>
        private void m_cboCounty_DropDown(object sender, EventArgs e)
        {
            string strCountyID = "";
            if ((this.m_cboCity.SelectedItem == null) || (this.m_cboProvince.SelectedItem == null))
            {
                return;
            }
            // The county's parent is found from the city's text together with the selected
            // province's ID.
            long lngRes = m_objDomain.m_lngGetIDByName(this.m_cboCity.Text, "2", ((clsDistrict)this.m_cboProvince.SelectedItem).m_strDisID, out strCountyID);
            if (lngRes > 0)
            {
                this.m_mthGetDistrict(strCountyID, ref m_cboCounty);
            }
        }

        /// <summary>
        /// 清空市 绘新
        /// </summary>
        private void m_cboProvince_evtTextChanged(object sender, EventArgs e)
        {
            // Blanking the province text clears the city items and text only. The counties are
            // cleared only when the city text changes.
            if (m_cboProvince.Text.Trim() == "")
            {
                m_cboCity.ClearItem();
                m_cboCity.Text = "";
            }

        }
        #endregion

        /// <summary>
        /// The override has an empty body, so this hook associates no combo-box item events on this
        /// form.
        /// </summary>
        protected override void m_mthAssociateComboBoxItemEvent(System.Windows.Forms.Control p_ctlParent)
        {
        }

        #region 保存后提交数据   CA CODE
        protected override void m_mthAfterSuccessfulSave()
        {
            // After a successful save, the patient information is also saved.
            this.m_mthSavePatientInfo();
        }
        #endregion
    }
}
