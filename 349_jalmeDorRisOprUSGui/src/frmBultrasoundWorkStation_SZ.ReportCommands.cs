/*
 * Event handlers for the ultrasound workstation form: keyboard navigation, list selection, save,
 * preview, print, image capture, commit and list refresh, with most real work handed to the
 * controller by casting objController to clsCtlBultrasoundWorkStation_SZ. A record loads when one
 * of the three lists is clicked, the controller fills the form, and m_mthSetReport and
 * m_objGetReport copy a clsUltraSoundReport into and out of the controls. Several handlers share
 * form state: m_blnIsChanged tells preview and print whether a save is needed and whether it
 * failed, m_objCurrentItem holds the selected list row, and a disabled ID box marks a submitted
 * report that save checks before allowing edits.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Axicon_viewLib;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pub.CustomForm.Gui;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 超声工作站
    /// </summary>
    public partial class frmBultrasoundWorkStation_SZ : frmMDI_Child_Base
    {
        #region Events

        private void m_btnClose_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter in this box acts like Tab and moves focus to the next control in tab order.
        /// </summary>
        private void m_txtPathologyID_KeyDown(object sender, KeyEventArgs e)
        {
            //声像图号
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void m_txtApplyID_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_cboDeliverArea_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_txtDiagnoseAim_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_dtpDeliverDate_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_txtBinTime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_cboSex_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_txtAge_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_txtArea_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_txtBedNO_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_txtCheckPart_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter; it asks the controller for the check-part list of the current
            // ultrasound type m_strBSTypeID.
            if (e.KeyValue == 13)
            {
                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetCheckPartsList(m_strBSTypeID);
            }
        }

        private void m_txtMedicalRecord_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_txtDeliverOrganism_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_txtEyesSaw_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
        }

        void frmBultrasoundWorkStation_Activated(object sender, EventArgs e)
        {
            // Each time the form is activated, focus returns to the ultrasound ID box so a number
            // can be typed straight away.
            this.m_txtBultraSoundID.Focus();
        }

        /// <summary>
        /// Handles a patient-info event by passing the patient to the controller, which fills the
        /// form's base patient fields.
        /// </summary>
        void obj_e_evtDoSomething(jalmeDor.Base.ValueObject.clsPatientInfo_Value p_objPatient)
        {

            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthSetPatientBaseInfo(p_objPatient);
        }

        /// <summary>
        /// 新建成员菜单
        /// </summary>
        private void m_btnNew_Click(object sender, EventArgs e)
        {
            // Opens the new-item menu below the clicked button, offset downward by the button's
            // height so it does not cover the button.
            this.m_cmsMenuNew.Show(sender as Button, new Point((sender as Button).Location.X, (sender as Button).Location.Y + (sender as Button).Height), ToolStripDropDownDirection.BelowRight);
        }

        internal void m_btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the current data held by m_ctlVBox before any permission check runs, so
                // this happens even when the save is refused.
                m_ctlVBox.m_mthClearCurrentData();
                // A disabled ID box means the loaded report is submitted, since m_mthSetReport
                // disables it for status 1; users without the modify role then face an author
                // check and a time limit.
                if (this.m_txtBultraSoundID.Enabled == false && !this.m_blnHasModifyReportRole)
                {
                    // The submitted report is read from the selected list row's Tag; with no
                    // report there, the save stops without a message.
                    clsUltraSoundReport objReport = this.m_objCurrentItem.Tag as clsUltraSoundReport;
                    if (objReport == null)
                    {
                        return;
                    }
                    else
                    {
                        // Without the modify role, only the doctor recorded as the report's author
                        // may change a submitted report.
                        if (this.LoginInfo.m_strEmpID != objReport.m_strReportDoctorID)
                        {
                            MessageBox.Show(this, "～对不起～,您没有权限修改已提交的B超报告！", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        DateTime dtmTime = objReport.m_dtmReportDate;
                        string strHour = "";
                        strHour = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9997", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        // The limit is 72 hours when the parameter is empty; a non-numeric value
                        // makes TryParse set intHour to 0, and the intHour > 0 test then turns the
                        // limit off.
                        int intHour = 72;
                        if (!(strHour ?? "").Trim().Equals(""))
                        {
                            if (int.TryParse(strHour, out intHour) == false) { }
                        }
                        // Example: a report dated 08:00 on day 1 with a 72-hour limit can be
                        // changed until 08:00 on day 4 and is refused after that.
                        if (dtmTime.AddHours(intHour) < DateTime.Now && intHour > 0)
                        {
                            MessageBox.Show(this, "～对不起～,该B超报告提交已经超过" + intHour.ToString() + "小时，您不能进行修改！", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                }
                else if (this.m_txtBultraSoundID.Enabled == false && this.m_blnHasModifyReportRole)
                {
                    // With the modify role the limit is m_intModifyReport hours, counted from the
                    // submit date the controller returns; zero or a negative value removes the
                    // limit.
                    if (((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetSubmitDateByRecordid().AddHours(m_intModifyReport) < DateTime.Now && m_intModifyReport > 0)
                    {
                        MessageBox.Show(this, "～对不起～,该B超报告提交已经超过" + m_intModifyReport.ToString() + "小时，您不能进行修改！", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }

                // The wait cursor is set only after the checks pass, so the refusal paths above
                // never leave it set.
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // Save errors are logged, with the message but no stack trace. The user is
                    // told the save failed, and the finally block still restores the cursor.
                    if (((clsCtlBultrasoundWorkStation_SZ)objController).m_mthSave(false))
                    {
                        MessageBox.Show(this, "保存记录成功", "系统提示", MessageBoxButtons.OK);
                    }
                    else
                    {
                        // Setting m_blnIsChanged back to true tells preview and print, which clear
                        // it before calling save, that the save failed and they must stop.
                        m_blnIsChanged = true;
                        MessageBox.Show(this, "保存记录失败", "系统提示", MessageBoxButtons.OK);
                    }
                }
                catch (Exception objE)
                {
                    new clsLogText().LogError("Save-2 : " + objE.Message);
                    m_blnIsChanged = true;
                    MessageBox.Show(this, "保存记录失败", "系统提示", MessageBoxButtons.OK);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }

            }
            catch (Exception objEx)
            {
                // Any failure in the checks above, such as a missing current row, is only logged,
                // with no message to the user.
                new clsLogText().LogError("Save-1 : " + objEx.ToString());
            }
        }

        internal clsUltraSoundReport m_objGetReport()
        {
            // Builds a new report from the current control values; the controller uses it when
            // saving.
            clsUltraSoundReport objReport = new clsUltraSoundReport();
            objReport.m_dtmCheckDate = this.m_dtpRecordDate.Value;
            objReport.m_dtmApplyDate = this.m_dtpDeliverDate.Value;
            objReport.m_dtmReportDate = this.m_dtpReportDate.Value;
            objReport.m_intHeartNumber = Convert.ToInt32(this.m_objNumHeart.Value);
            // The checkbox is stored as 1 when checked and 0 otherwise, which is the value
            // m_mthSetReport reads back.
            if (this.m_chkSet.Checked)
            {
                objReport.m_intHeartSetting = 1;
            }
            else
            {
                objReport.m_intHeartSetting = 0;
            }
            objReport.m_intPositiveNumber = Convert.ToInt32(this.m_objNumPositive.Value);
            clsUltraSoundReport objOldReport = null;
            // With a selected row whose Tag is a report, the old status is kept; with no selected
            // row it is 0; a row without a report Tag leaves the status as the new object sets it.
            if (m_objCurrentItem != null)
            {
                objOldReport = this.m_objCurrentItem.Tag as clsUltraSoundReport;
                if (objOldReport != null)
                {
                    objReport.m_intStatus = objOldReport.m_intStatus;
                }
            }
            else
            {
                objReport.m_intStatus = 0;
            }
            
            objReport.m_strAddress = m_txtAddress.Text;
            objReport.m_strAge = m_txtAge.Text;
            objReport.m_strApplyDoctor = this.m_txtApplyDoctor.SelectedText;
            objReport.m_strApplyDoctorID = this.m_txtApplyDoctor.SelectedValue;
            objReport.m_strApplyID = this.m_txtApplyID.Text;
            objReport.m_strApplyPurpose = this.m_txtDiagnoseAim.Text;
            objReport.m_strBedNo = this.m_txtBedNO.Text;
            objReport.m_strChargeDetail = this.m_txtChargeDetail.Text;
            objReport.m_strCheckPart = this.m_txtCheckPart.Text;
            objReport.m_strCheckRoom = this.m_cboCheckRoomList.Text;
            objReport.m_strClinicalDiano = this.m_txtDeliverOrganism.Text;
            objReport.m_strDepName = this.m_txtDept.SelectedText;
            objReport.m_strDeptID = this.m_txtDept.SelectedValue;
            objReport.m_strInhjalririaNumber = this.m_txtBinTime.Text;
            objReport.m_strInPatientID = this.m_txtInPatientID.Text;
            objReport.m_strOperationFindings = this.m_txtEyesSaw.Text;
            objReport.m_strOtherID = this.m_txtBultraSoundID.Text;
            objReport.m_strPatientCardID = this.m_txtCardID.Text;
            objReport.m_strPatientID = this.m_strPatientID;
            objReport.m_strPatientName = this.m_txtName.Text;
            objReport.m_strPreviousHistory = this.m_txtMedicalRecord.Text;
            objReport.m_strRemark = this.m_txtRemark.Text;
            // The report doctor box's Tag is set by m_mthSetReport when a report is loaded; when
            // it is empty, the logged-in user becomes the report doctor.
            if (m_txtReportDoctor.Tag != null)
            {
                objReport.m_strReportDoctor = this.m_txtReportDoctor.SelectedText;
                objReport.m_strReportDoctorID = this.m_txtReportDoctor.SelectedValue;
            }
            else
            {
                objReport.m_strReportDoctor = LoginInfo.m_strEmpName;
                objReport.m_strReportDoctorID = LoginInfo.m_strEmpID;
            }
            objReport.m_strSex = this.m_cboSex.Text;
            objReport.m_strSourceType = this.m_cboInType.Text;
            objReport.m_strTelephone = this.m_txtTel.Text;
            objReport.m_strUltrasoundFindings = this.m_txtPatholoySaw.Text;
            objReport.m_strUltrasoundPrompts = this.m_txtPatholoyDiagnoses.Text;
            // The report ID comes from form state set by m_mthSetReport and cleared by the
            // apply-list click, not from a control.
            objReport.m_strReportID = m_strReportID;
            objReport.m_strArea = this.m_txtArea.Text;
            objReport.m_dtmBirth = this.m_dtpBirth.Value;
            objReport.m_strIDCard = this.m_txtIDCard.Text.Trim();
            return objReport;
        }

        /// <summary>
        /// The request's age (as "45岁" or "45") into the age box: its leading digits, which the save checks as a whole number of
        /// years; no digits leaves the box empty.
        /// </summary>
        internal void m_mthSetAge(string p_strAge)
        {
            string strAge = (p_strAge ?? string.Empty).Trim();
            int intLength = 0;
            while (intLength < strAge.Length && char.IsDigit(strAge[intLength])) intLength++;
            this.m_txtAge.Text = strAge.Substring(0, intLength);
        }

        internal void m_mthSetReport(clsUltraSoundReport objReport)
        {
            // A null report leaves every control unchanged.
            if (objReport == null)
            {
                return;
            }
            this.m_dtpRecordDate.Value = objReport.m_dtmCheckDate;
            this.m_dtpDeliverDate.Value = objReport.m_dtmApplyDate;
            this.m_dtpReportDate.Value = objReport.m_dtmReportDate;
            this.m_objNumHeart.Value = objReport.m_intHeartNumber;
            if (objReport.m_intHeartSetting == 1)//取值为1代表勾选
            {
                this.m_chkSet.Checked = true;
            }
            else
            {
                this.m_chkSet.Checked = false;
            }
            this.m_objNumPositive.Value = objReport.m_intPositiveNumber;
            // A positive count above zero shows the positive label in m_cboNegative; zero or less
            // shows the negative label.
            if (objReport.m_intPositiveNumber > 0)
            {
                m_cboNegative.Text = "阳性";
            }
            else
            {
                m_cboNegative.Text = "阴性";
            }
            this.m_txtAddress.Text = objReport.m_strAddress;
            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthSetAgeInfo(objReport.m_strPatientCardID);
            this.m_txtDept.SelectedText = objReport.m_strDepName;
            // Tag is set as well as the selected value, and for the report doctor box a non-null
            // Tag makes m_objGetReport keep the loaded doctor instead of the logged-in user.
            this.m_txtDept.Tag = objReport.m_strDeptID;
            this.m_txtDept.SelectedValue = objReport.m_strDeptID;
            this.m_txtApplyDoctor.SelectedText = objReport.m_strApplyDoctor;
            this.m_txtApplyDoctor.Tag = objReport.m_strApplyDoctorID;
            this.m_txtApplyDoctor.SelectedValue = objReport.m_strApplyDoctorID;
            this.m_txtApplyID.Text = objReport.m_strApplyID;
            this.m_txtDiagnoseAim.Text = objReport.m_strApplyPurpose;
            this.m_txtBedNO.Text = objReport.m_strBedNo;
            this.m_txtChargeDetail.Text = objReport.m_strChargeDetail;
            this.m_txtCheckPart.Text = objReport.m_strCheckPart;
            this.m_cboCheckRoomList.Text = objReport.m_strCheckRoom;
            this.m_txtDeliverOrganism.Text = objReport.m_strClinicalDiano;
            this.m_txtBinTime.Text = objReport.m_strInhjalririaNumber;
            this.m_txtInPatientID.Text = objReport.m_strInPatientID;
            this.m_txtEyesSaw.Text = objReport.m_strOperationFindings;
            this.m_txtBultraSoundID.Text = objReport.m_strOtherID;
            this.m_txtCardID.Text = objReport.m_strPatientCardID;
            this.m_strPatientID = objReport.m_strPatientID;
            this.m_txtName.Text = objReport.m_strPatientName;
            this.m_txtMedicalRecord.Text = objReport.m_strPreviousHistory;
            this.m_txtRemark.Text = objReport.m_strRemark;
            this.m_txtReportDoctor.SelectedText = objReport.m_strReportDoctor;
            this.m_txtReportDoctor.Tag = objReport.m_strReportDoctorID;
            this.m_txtReportDoctor.SelectedValue = objReport.m_strReportDoctorID;
            this.m_cboSex.Text = objReport.m_strSex;
            this.m_cboInType.Text = objReport.m_strSourceType;
            this.m_txtTel.Text = objReport.m_strTelephone;
            this.m_txtPatholoySaw.Text = objReport.m_strUltrasoundFindings;
            this.m_txtPatholoyDiagnoses.Text = objReport.m_strUltrasoundPrompts;
            this.m_strReportID = objReport.m_strReportID;
            this.m_txtArea.Text = objReport.m_strArea;
            this.m_strPatientID = objReport.m_strPatientID;

            // Status 1 disables the ID box, which save treats as a submitted report; other
            // statuses leave the box enabled or disabled as it already was.
            if (objReport.m_intStatus == 1)
            {
                this.m_txtBultraSoundID.Enabled = false;
            }

            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetReportWithBI_RADS(objReport.m_strReportID);
            // Runs last so that a freshly loaded report counts as unchanged and preview or print
            // do not ask to save it.
            m_blnIsChanged = false;
        }

        private void m_btnDel_Click(object sender, EventArgs e)
        {
            //删除
            if (this!=null&& this.outlookBar.CurrentBand == 0)
            {
                return;
            }
            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthDelRecord();
        }

        internal void m_btnPreview_Click(object sender, EventArgs e)
        {
            // With unsaved changes the user may save first; Cancel stops the preview.
            if (m_blnIsChanged)
            {
                if (System.Windows.Forms.MessageBox.Show("还有新内容未保存，是否先保存报告？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    // The flag is cleared before saving, and save sets it again only on failure,
                    // so a value of true afterward means the save failed and preview stops; a save
                    // refused by a permission or time check leaves it false, so preview goes on.
                    m_blnIsChanged = false;
                    m_btnSave_Click(null, null);
                    if (m_blnIsChanged)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            // Preview needs an ultrasound ID; without one, only the form refresh below runs.
            if (this.m_txtBultraSoundID.Text.Trim() != string.Empty)
            {
                int intCount = 0;
                if (((clsCtlBultrasoundWorkStation_SZ)this.objController).m_lstImage != null)
                {
                    foreach (clsRISImageInfo objImg in ((clsCtlBultrasoundWorkStation_SZ)this.objController).m_lstImage)
                    {
                        if (objImg != null && objImg.m_blnIsChecked)
                        {
                            intCount++;
                        }
                    }
                }
                // Counts images the controller marks as checked, skipping nulls; up to 4 are
                // allowed, and a fifth blocks the preview.
                if (intCount > 4)
                {
                    MessageBox.Show("打印预览的图片超过了4张，请重新选择需要打印预览的图片");
                    return;
                }
                this.printPreviewDialog1.Document = this.printDocument1;
                this.printPreviewDialog1.ShowIcon = false;
                // Zoom 1 shows the page at full size in a maximized preview window.
                this.printPreviewDialog1.PrintPreviewControl.Zoom = 1;
                this.printPreviewDialog1.WindowState = FormWindowState.Maximized;
                this.printPreviewDialog1.ShowDialog();
            }
            this.Refresh();
        }

        public void lsvApplyList_Click(object sender, EventArgs e)
        {
            // The apply list sets i1 to 0, the register list 1 and the finish list 2, matching the
            // value each passes to m_mthGetInfo.
            this.i1 = 0;
            // Clears the report ID so a report from an earlier selection is not carried into this
            // apply record.
            m_strReportID = string.Empty;
            bool blnFlag = true;
            try
            {
                if (lsvApplyList.SelectedItems != null && lsvApplyList.SelectedItems.Count > 0)
                {
                    // Unlike the other two lists, this click does not change m_objCurrentItem or
                    // the toolbar buttons.
                    blnFlag = ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetInfo(0);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
                // The finally block still runs after this return; blnFlag is still true if
                // m_mthGetInfo threw, so the tabs switch even on failure.
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (blnFlag)
                {
                    // When loading succeeds, or nothing is selected, the patient-info tab and the
                    // image-button tab are brought to the front.
                    this.m_ctcMain.SelectTab("m_tbpPatientInfo");
                    this.m_ctcSupport.SelectTab("m_tbpImageBtnGroup");
                }
            }
        }

        internal void lsvRegisterList_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // With no selection the cursor is restored and the method ends before any state
            // changes.
            if (lsvRegisterList.SelectedItems == null || lsvRegisterList.SelectedItems.Count <= 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            bool blnFlag = true;
            try
            {
                this.i1 = 1;
                if (lsvRegisterList.SelectedItems != null && lsvRegisterList.SelectedItems.Count > 0)
                {

                    // The clicked row becomes the current item, which save, m_objGetReport and the
                    // status check read from.
                    this.m_objCurrentItem = this.lsvRegisterList.SelectedItems[0];
                    // Registered records can be committed, saved and deleted but not audited, so
                    // the buttons are set that way before the data loads.
                    this.m_btnCommit.Enabled = true;
                    this.m_btnSave.Enabled = true;
                    this.m_btnDel.Enabled = true;
                    this.m_btnAudit.Enabled = false;
                    // Data is loaded first, then the controller sets control enablement and stores
                    // the row's Tag object, in that order.
                    blnFlag = ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetInfo(1);
                    ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthSetEnabled();
                    ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthSaveObjectFormTag(lsvRegisterList.SelectedItems[0].Tag);
                }
            }
            catch (Exception objE)
            {
                new clsLogText().LogError(objE.Message + objE.StackTrace);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (blnFlag)
                {
                    this.m_ctcMain.SelectTab("m_tbpPatientInfo");
                    this.m_ctcSupport.SelectTab("m_tbpImageBtnGroup");
                }
            }
        }

        public void lsvFinishList_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (lsvFinishList.SelectedItems == null || lsvFinishList.SelectedItems.Count <= 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            bool blnFlag = true;
            try
            {
                this.i1 = 2;
                if (lsvFinishList != null && lsvFinishList.SelectedItems.Count > 0)
                {
                    // Finished records keep whatever button states were already set; only the
                    // current item, loaded data and stored Tag change.
                    this.m_objCurrentItem = lsvFinishList.SelectedItems[0];
                    blnFlag = ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetInfo(2);
                    ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthSaveObjectFormTag(lsvFinishList.SelectedItems[0].Tag);
                }
            }
            catch (Exception objE)
            {
                new clsLogText().LogError(objE.Message + objE.StackTrace);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (blnFlag)
                {
                    this.m_ctcMain.SelectTab("m_tbpPatientInfo");
                    this.m_ctcSupport.SelectTab("m_tbpImageBtnGroup");
                }
            }
        }

        private void m_btnFind_Click(object sender, EventArgs e)
        {
            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthFind();
        }

        private void m_btnCommit_Click(object sender, System.EventArgs e)
        {
            try
            {
                //双击采集图片后，诊断前先处理当前图片，避免截图截取到多张采集的图片
                if (m_blnIs64Process)
                {
                    // The first three model names share one image view and the fourth uses
                    // another; analysis runs only when that view is on the panel and its BoxStatus
                    // is 2 or 3.
                    if (m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe" ||
                    m_cboBSModel.SelectedItem.ToString() == "mSonics" || m_cboBSModel.SelectedItem.ToString() == "Pci-E Image Card")
                    {
                        if (this.m_pnlImgView.Controls.Contains(m_objUSBConvexProbeView))
                        {
                            if (m_objUSBConvexProbeView.BoxStatus == 2 || m_objUSBConvexProbeView.BoxStatus == 3)
                            {
                                m_btnAnalysis_Click(null, null);
                            }
                        }
                    }
                    else if (m_cboBSModel.SelectedItem.ToString() == "OK Image Card")
                    {
                        if (this.m_pnlImgView.Controls.Contains(m_objOKImgView))
                        {
                            if (m_objOKImgView.BoxStatus == 2 || m_objOKImgView.BoxStatus == 3)
                            {
                                m_btnAnalysis_Click(null, null);
                            }
                        }
                    }
                }
                // A failure in this first block is only logged, and the commit below still runs,
                // possibly without the wait cursor.
                if (m_ctlVBox != null)
                {
                    m_ctlVBox.m_mthClearCurrentData();
                }
                this.Cursor = Cursors.WaitCursor;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
            try
            {
                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthCommit();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
                // A commit error is logged and its message is shown; the finally block then
                // restores the cursor and moves focus to the main tab control.
                MessageBox.Show(objEx.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.m_ctcMain.Focus();
            }
        }

        internal void m_btnCapture_Click(object sender, EventArgs e)
        {
            // The flag chooses which controller capture method runs; both are reached through this
            // method, including from the F2 and F4 keys.
            if (!m_blnUseDXCaptureCard)
            {
                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthCapture();
            }
            else
            {
                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthDXCapture();
            }
        }

        private void m_mthCustomForm(System.Windows.Forms.Control p_ctlSource)
        {
            try
            {
                // Opens the text-template dialog modally for the given control, passing the form
                // and control names and the current time; errors are only logged.
                frmTextTemplate objCustomForm = new frmTextTemplate(p_ctlSource, this.Name, p_ctlSource.Name, 0, DateTime.Now);
                objCustomForm.ShowDialog();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        private void m_txtReportDoc_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the assistant input 200 pixels above the sender, converting the point
            // from m_tbpImageProcess coordinates to screen and then to form coordinates.
            if (e.KeyValue == 13)
            {
                clsCtlPathologyAssistentInput objCtlPAI = new clsCtlPathologyAssistentInput(sender as System.Windows.Forms.Control,
                    this.PointToClient(m_tbpImageProcess.PointToScreen(new Point((sender as System.Windows.Forms.Control).Left, (sender as System.Windows.Forms.Control).Top - 200))));
                objCtlPAI.m_mthSetDetail(5);
            }
        }

        private void m_mniUsedTemp_Click(object sender, System.EventArgs e)
        {
            this.m_objTemplate.m_mthUseTemplate(true);
        }
        private void m_mniCreatedTemp_Click(object sender, System.EventArgs e)
        {
            this.m_objTemplate.m_mthCreateTemplate();
        }
        private void m_mniMaintentemp_Click(object sender, System.EventArgs e)
        {
            this.m_objTemplate.m_mthManageTemplate();
        }

        //判断模板按钮的权限
        private void m_btnTemplet_Click(object sender, EventArgs e)
        {
            // Without the modify role the template menu is disabled when the button is clicked;
            // nothing here enables it again.
            if (!this.m_blnHasModifyReportRole)
            {
                this.menu_Template.Enabled = false;
            }
        }

        public void m_btnPrint_Click(object sender, System.EventArgs e)
        {
            // Follows the same save-first rule as preview: Cancel or a failed save stops printing.
            if (m_blnIsChanged)
            {
                if (System.Windows.Forms.MessageBox.Show("还有新内容未保存，是否先保存报告？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    m_blnIsChanged = false;
                    m_btnSave_Click(null, null);
                    if (m_blnIsChanged)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            if (this.m_txtBultraSoundID.Text.Trim() != string.Empty)
            {
                int intCount = 0;
                if (((clsCtlBultrasoundWorkStation_SZ)this.objController).m_lstImage != null)
                {
                    foreach (clsRISImageInfo objImg in ((clsCtlBultrasoundWorkStation_SZ)this.objController).m_lstImage)
                    {
                        if (objImg != null && objImg.m_blnIsChecked)
                        {
                            intCount++;
                        }
                    }
                }
                // As in preview, up to 4 checked images are allowed; more blocks printing.
                if (intCount > 4)
                {
                    MessageBox.Show("打印图片超过了4张，请重新选择需要打印的图片");
                    return;
                }
                // Prints straight to printDocument1's printer with no preview or printer dialog.
                this.printDocument1.Print();
            }
            this.Refresh();
        }

        private void m_cboInType_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches the outlook bar to band 0 before reloading the apply list.
                this.outlookBar.CurrentBand = 0;
                // The worker starts only when idle, so clicks during a load are ignored rather
                // than starting a second run.
                if (m_bgwApplyList != null && !m_bgwApplyList.IsBusy)
                {
                    m_bgwApplyList.RunWorkerAsync();
                }

            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
            finally
            {
                // Resets the button's hover look whether or not the refresh started.
                m_btnMouseLeave(m_btnRefresh, null);
            }
        }

        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthControlVisibleInvoke(m_lblRetrialTips, false);
                if (m_bgwRegAndFinishList != null && !m_bgwRegAndFinishList.IsBusy)
                {
                    m_bgwRegAndFinishList.RunWorkerAsync();
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
            finally
            {
                m_btnMouseLeave(m_btnRegFinish, null);
            }
        }

        private void frmBultrasoundWorkStation_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 reads an ID card, F3 finds, F5 creates a report, F8 saves, F2 and F4 capture or
            // create a treatment card, and Escape closes the check-part picker.
            if (e.KeyCode == Keys.F1)
            {
                this.m_lblIDCard_Click(null, null);
            }
            else if (e.KeyCode == Keys.F3)
            {
                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthFind();
            }
            else if (e.KeyCode == Keys.F5)
            {
                新建报告单ToolStripMenuItem_Click(null, null);
            }
            else if (e.KeyCode == Keys.F2)
            {//截图
                // For the hjalriria whose ID equals this literal, F2 and F4 swap roles. Elsewhere
                // F2 captures and F4 creates a treatment card.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001200")
                {
                    新建诊疗卡ToolStripMenuItem_Click(null, null);
                }
                else
                {
                    m_btnCapture_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.F8)
            {
                // Save sets and restores its own cursor, so this wait cursor matters only during
                // the permission checks.
                this.Cursor = Cursors.WaitCursor;
                m_btnSave_Click(null, null);
                this.Cursor = Cursors.Default;
            }
            else if (e.KeyCode == Keys.F4)
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001200")
                {
                    m_btnCapture_Click(null, null);
                }
                else
                {
                    新建诊疗卡ToolStripMenuItem_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape applies the check-part picker's data only while the picker exists and is
                // visible.
                if (this.clsUclCheckPart != null && clsUclCheckPart.Visible)
                {
                    m_mthSetCheckPartData();
                }
            }
        }

        private void axicon_view_current_image(object sender, _Dicon_viewEvents_current_imageEvent e)
        {
            // Only events of type 1 pass the image to the controller to record its ID; other types
            // are ignored.
            if (e.type == 1)
            {
                ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthGetImageID(e.image);
            }
        }

        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthSaveImage();
        }

        private void axicon_view_select_image(object sender, _Dicon_viewEvents_select_imageEvent e)
        {
        }

        private void m_btnReUse_Click(object sender, EventArgs e)
        {
            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthReUse();
        }

        private void m_cmdSaveToLocation_Click(object sender, EventArgs e)
        {
            ((clsCtlBultrasoundWorkStation_SZ)objController).m_mthSaveImageToHardDisk();
        }

        private void m_txtDeliverDoc_Leave(object sender, EventArgs e)
        {
        }

        private void m_txtPathologyID_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
