/*
 * Responds to a new selection in the report list by clearing the controller's caches and every
 * input panel, loading the application's full LIS record through m_objController, and filling the
 * patient, application and report panels from it. It also rebuilds the delete-unit menu and, for
 * unfinished reports that have no check number, suggests the next one. The reset helpers always
 * run before any data is shown, so each selection starts from a blank, mostly disabled layout,
 * which m_mthSetUI later adjusts from the form type and report status. The remaining members set
 * up the text template client and the rich-text boxes, and drive the right-click menu for those
 * boxes. State shared across calls includes the controller's result dictionaries and the
 * m_intStatus flag, which is set to 3 while the birth date is assigned in code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.Control.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Template.Gui;
using System.Security.Cryptography;
using jalmeDor.Lis.Print.Tool.Gui;
using System.Linq;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    public partial class frmHandInputReport : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// The controller caches and page index are cleared before the selection check, so results
        /// from the previous report are gone even when the list ends up with no selected row.
        /// </summary>
        internal void m_dtgReportList_SelectionChanged(object sender, EventArgs e)
        {
            comboBox1.Hide();
            m_blnReadBirthDate = true;
            m_objController.m_dictCheckItem.Clear();
            m_objController.m_dictResult.Clear();
            m_objController.m_dictCheckResult.Clear();
            m_objController.m_dtbResult.Clear();
            m_btnAssociated.Enabled = true;
            // Result paging restarts at the first page for every newly selected report.
            m_objController.m_intPage = 0;
            m_blnAddNewAppl = false;
            m_mnuDelAppUnit.Enabled = false;

            // With no selected row the method stops here, and the form keeps whatever the earlier
            // steps left in place.
            if (this.m_dtgReportList.SelectedRows.Count == 0)
            {
                return;
            }

            m_blnResultNormal = false;

            var count = this.m_lsvGraph.Items.Count;

            DataGridViewRow dgvrCurrentRow = this.m_dtgReportList.SelectedRows[0];

            // The hidden tag column holds the lightweight application object, and its application
            // ID and origin date are the keys for the full lookup.
            clsLisApplLight_VO objApp1 = (clsLisApplLight_VO)dgvrCurrentRow.Cells[this.colTag.Name].Value;

            string strApplicationid = objApp1.m_strApplicationID;

            string strOriginDate = objApp1.m_strOriginDate;

            // Everything is reset before the lookup, so a failed load below leaves an empty form
            // rather than the previous patient's data.
            m_mthResetAll();

            clsLISOprInof_VO objAppLinfo = null;

            // The controller reports success with a positive value; zero or a negative value means
            // the record could not be read.
            long lngRes = m_objController.m_lngGetLISInfo(strApplicationid,strOriginDate, out objAppLinfo); 

            if (lngRes <= 0)
            {
                MessageBox.Show(this, m_objController.m_strMessageDataErr, m_objController.m_strMessageBoxTitle);
                return;
            }

            if (null != objAppLinfo)
            {
                // The row's cells and its tag object are refreshed from the freshly loaded record
                // before anything else reads them.
                m_mthSetCurrentReport(dgvrCurrentRow, objAppLinfo, ref objApp1);

                // The print context menu is only built when the controller's print mode is 2.
                if (2 == m_objController.m_intPrintByAppUnitID)
                {
                    m_mthInitPrintContextMenu(objAppLinfo);
                }

                m_mthShowAppInfo(objAppLinfo);

                m_mthShowAppReportInof(objAppLinfo);

                lngRes = 0;

                // A failure here shows a message but does not return, so device data, check
                // content and UI state are still set up for the report.
                lngRes = m_objController.m_lngSetCheckItemResults(objAppLinfo);

                if (0 >= lngRes)
                {
                    MessageBox.Show(this, m_objController.m_strMessageDataErr, m_objController.m_strMessageBoxTitle);
                }

                m_objController.m_mthGetDevRelaInfoAndSetDeviceDate();

                //检验类容
                string strContent = objAppLinfo.m_objAppInfo.m_strCHECK_CONTENT_VCHR;

                // When the record has no stored check content, it is built from the unit names
                // joined with "、". For example, units A and B give "A、B、", and the Substring below
                // trims this to "A、B".
                if (string.IsNullOrEmpty(strContent))
                {
                    if (objAppLinfo.m_lstTempAppUnitInfo != null && objAppLinfo.m_lstTempAppUnitInfo.Count > 0)
                    {
                        strContent = "";

                        foreach (clsLISAppUnitInfo_VO m_objUnitInfo in objAppLinfo.m_lstTempAppUnitInfo)
                        {
                            strContent += m_objUnitInfo.m_strAPPLY_UNIT_NAME_VCHR + "、";
                        }

                        if (strContent.Length > 0)
                        {
                            strContent = strContent.Substring(0, strContent.Length - 1);
                        }
                    }
                }

                m_mthSetCheckContentToView(strContent);

                List<clsLISAppUnitInfo_VO> lstAppUnitInfo = null;

                // The unit list is taken from the controller's copy of the record, preferring
                // m_lstAppUnitInfo and falling back to m_lstTempAppUnitInfo. It stays null when
                // neither is set.
                if (null != m_objController.m_objLISInfoVO && null != m_objController.m_objLISInfoVO.m_lstAppUnitInfo)
                {
                    lstAppUnitInfo = m_objController.m_objLISInfoVO.m_lstAppUnitInfo;
                }
                else if (null != m_objController.m_objLISInfoVO && null != m_objController.m_objLISInfoVO.m_lstTempAppUnitInfo)
                {
                    lstAppUnitInfo = m_objController.m_objLISInfoVO.m_lstTempAppUnitInfo;
                }

                m_mthSetmnuDelAppUnit(objAppLinfo.m_intFORM_INT,objAppLinfo.m_enuReportStatus, lstAppUnitInfo, m_objController.m_objLISInfoVO.m_dtLISAppResult);

                m_mthSetUI(objAppLinfo.m_intFORM_INT, objAppLinfo.m_enuReportStatus, objAppLinfo.m_strCONFIRM_DAT);

                // Only reports that are still in the initial or result-processing state and have
                // no check number get a suggested number and are switched into edit mode.
                if (
                    (objAppLinfo.m_enuReportStatus == LisReportStatus.InitialStatus
                    || objAppLinfo.m_enuReportStatus == LisReportStatus.ProcessingResult)
                    && string.IsNullOrEmpty(objAppLinfo.m_strCheckFrom_NO))
                {
                    // The suggestion is derived from the row directly above, so the first row in
                    // the grid gets no suggested number.
                    if (this.m_dtgReportList.SelectedRows[0].Index >= 1)
                    {
                        // A null cell becomes an empty string before it is passed to the decoder.
                        object objCheckNO = this.m_dtgReportList.Rows[this.m_dtgReportList.SelectedRows[0].Index - 1].Cells[this.colCheckNO.Name].Value;

                        string strCheckNo = "";

                        if (objCheckNO != null)
                            strCheckNo = objCheckNO.ToString();

                        string strNextCheckNO;

                        m_objDecoder.m_mthGetNextCheckNO(strCheckNo, out strNextCheckNO);

                        m_txtCheckNO.Text = strNextCheckNO;
                    }

                    // The caret is placed after the suggested number. After that, the same handler
                    // as the modify button is invoked.
                    m_txtCheckNO.Focus();
                    m_txtCheckNO.SelectionStart = m_txtCheckNO.Text.Length;
                    m_txtCheckNO.SelectionLength = 0;
                    m_txtCheckNO.Focus();
                    this.m_btnModiryApp_Click(null, null);
                }
            }

            // An empty age unit defaults to "岁" (years).
            if (string.IsNullOrEmpty(this.m_cboAgeUnit.Text))
            {
                this.m_cboAgeUnit.Text = "岁";
            }
            // The patient card box gets focus unless the check number box kept it from the branch
            // above.
            if (!this.m_txtCheckNO.Focused)
            {
                this.m_txtPatientCard.Focus();
            }
            // The next-page link is shown only when there is more than one group of check results.
            if (this.m_objController.m_dictCheckResult.Count > 1)
            {
                this.m_lnkNextPage.Visible = true;
            }

        }
        /// <summary>
        /// Copies nine fields from the full record into the lightweight object, then writes the
        /// visible columns back into the grid row. It does nothing if the row, the record or the
        /// lightweight object is null.
        /// </summary>
        internal void m_mthSetCurrentReport(DataGridViewRow p_dgvrCurrentRow, clsLISOprInof_VO p_objLISOprInfo, ref clsLisApplLight_VO p_objAppLight)
        {
            if (null == p_dgvrCurrentRow || null == p_objLISOprInfo)
            {
                return;
            }

            if (null == p_objAppLight)
                return;

            p_objAppLight.m_enuReportStatus = p_objLISOprInfo.m_enuReportStatus;
            p_objAppLight.m_intReportPrint = p_objLISOprInfo.m_intREPORT_PRINT;
            p_objAppLight.m_strAppAcceptDate = p_objLISOprInfo.m_strACCEPT_DAT;
            p_objAppLight.m_strBarCode = p_objLISOprInfo.m_strBarCode;
            p_objAppLight.m_strCheckContent = p_objLISOprInfo.m_objAppInfo.m_strCHECK_CONTENT_VCHR;
            p_objAppLight.m_strForm_no_chr = p_objLISOprInfo.m_strCheckFrom_NO;
            p_objAppLight.m_strPatientID = p_objLISOprInfo.m_strPATIENTID;
            p_objAppLight.m_strPatientName = p_objLISOprInfo.m_strPatientName;
            p_objAppLight.m_strSampleID = p_objLISOprInfo.m_strSAMPLE_ID;

            p_dgvrCurrentRow.Cells[this.colCheckNO.Name].Value = p_objAppLight.m_strForm_no_chr;
            p_dgvrCurrentRow.Cells[this.colPatientName.Name].Value = p_objAppLight.m_strPatientName;
            // The status column shows "√" only for committed reports. The print column shows "√"
            // when the print count is above zero.
            p_dgvrCurrentRow.Cells[this.colStatus.Name].Value =
                p_objAppLight.m_enuReportStatus == LisReportStatus.Commited ? "√" : "";
            p_dgvrCurrentRow.Cells[this.colPrintStatus.Name].Value =
                p_objAppLight.m_intReportPrint > 0 ? "√" : "";

            p_dgvrCurrentRow.Cells[this.colItemName.Name].Value = p_objAppLight.m_strCheckContent;
            p_dgvrCurrentRow.Cells[this.colAcceptDate.Name].Value = p_objAppLight.m_strAppAcceptDate;
            // The tag is assigned again so the row keeps the object that was just updated.
            p_dgvrCurrentRow.Cells[this.colTag.Name].Value = p_objAppLight;
        }
        /// <summary>
        /// Copies the patient and application fields of the record into the input controls. Dates
        /// and combo selections that cannot be parsed or selected fall back to defaults.
        /// </summary>
        internal void m_mthShowAppInfo(clsLISOprInof_VO p_objApp)
        {
            m_txtPatientID.Text = p_objApp.m_strPATIENTID;
            m_txtCheckNO.Text = p_objApp.m_strCheckFrom_NO;
            // The inpatient number and bed number are only written when present. Otherwise the
            // values cleared by the reset remain.
            if (!string.IsNullOrEmpty(p_objApp.m_strInPatientID) )
                m_txtInhospNO.m_mthSetContent(p_objApp.m_strInPatientID);
            m_txtPatientName.Text = p_objApp.m_strPatientName;
            m_cboSex.Text = p_objApp.m_strSex;

            //年龄处理
            if (!string.IsNullOrEmpty(p_objApp.m_strBirthDay) &&
                !string.IsNullOrEmpty(p_objApp.m_strAgeReference_dat))
            {
                // m_intStatus is 3 only while the birth date is assigned in code, and it returns
                // to 0 right after.
                m_intStatus = 3;
                m_dtBirthDay.Value = DateTime.Parse(p_objApp.m_strBirthDay);
                DateTime currDateTime = DateTime.Parse(p_objApp.m_strAgeReference_dat);
                m_intStatus = 0;
            }
            else
            {
                // This branch runs when the birth date or the age reference date is missing. If
                // parsing the birth date throws, including for an empty value, the picker falls
                // back to the time returned by clsLisCommon, which starts from DateTime.Now.
                try
                {
                    m_intStatus = 3;
                    m_dtBirthDay.Value = DateTime.Parse(p_objApp.m_strBirthDay);
                    m_intStatus = 0;
                }
                catch
                {
                    // The flag is cleared first in the catch, because the exception skipped the
                    // reset to 0 inside the try.
                    m_intStatus = 0;
                    clsLisCommon objCommon = new clsLisCommon();
                    DateTime dtmTemp = DateTime.Now;
                    long lngRes = 0;
                    lngRes = objCommon.m_mthGetDateTime(out dtmTemp);
                    m_dtBirthDay.Value = dtmTemp;
                }
            }

            m_txtAge.Text = p_objApp.m_strAge;
            m_txtPatientCard.Text = p_objApp.m_strPatientCardID;
            // Sample type and status are selected by value. If the status text stays empty, the
            // first entry is chosen. Any exception from these selections is swallowed.
            try
            {
                m_cboSampleType.SelectedValue = p_objApp.m_strSampleTypeID;
                m_cboSampleStatus.SelectedValue = p_objApp.m_strSampleStatus;
                if (string.IsNullOrEmpty(m_cboSampleStatus.Text))
                {
                    m_cboSampleStatus.SelectedIndex = 0;
                }
            }
            catch
            {
            }

            // The department is selected by the application's department ID, or else by the
            // sample's department ID. If no text ends up selected, the sample's department name is
            // written in as text.
            m_txtAppDept.SelectedValue = p_objApp.m_strAppDeptID;
            if (string.IsNullOrEmpty(p_objApp.m_strAppDeptID))
            {
                m_txtAppDept.SelectedValue = p_objApp.m_objSampleInfo.m_strAPPL_DEPTID_CHR;
            }
            if (string.IsNullOrEmpty(m_txtAppDept.SelectedText))
            {
                m_txtAppDept.SelectedText = p_objApp.m_objSampleInfo.m_strAppDept;
            }

            if (!string.IsNullOrEmpty(p_objApp.m_strBedNO) )
                m_txtBedNO.m_mthSetContent(p_objApp.m_strBedNO);

            // The doctor follows the same order as the department: application ID, then sample ID,
            // then the sample's doctor name as text.
            m_txtAppDoct.SelectedValue = p_objApp.m_strAppDoctorID;
            if (string.IsNullOrEmpty(p_objApp.m_strAppDoctorID))
            {
                m_txtAppDoct.SelectedValue = p_objApp.m_objSampleInfo.m_strAPPL_EMPID_CHR;
            }
            if (string.IsNullOrEmpty(m_txtAppDoct.SelectedText))
            {
                m_txtAppDoct.SelectedText = p_objApp.m_objSampleInfo.m_strAppDoctor;
            }
            
            try
            {
                // An application date that cannot be parsed shows as 1900-01-01 00:00:00.
                m_dtpAppDate.Value = DateTime.Parse(p_objApp.m_strAppDate);
            }
            catch
            {
                m_dtpAppDate.Value = DateTime.Parse("1900-01-01 00:00:00");
            }

            m_txtDoctorTrueName.Text = p_objApp.m_strAppDoctorTrueName; //医生真实姓名
            m_rtbDiagnose.Text = p_objApp.m_strDiagnose;
            m_rtbDiagnose.m_BlnReadOnly = false;
            m_rtbAppSummary.Text = p_objApp.m_strAppSummary;

            // Shows the 8 characters starting at index 10 of the application ID. For an ID such as
            // "ABCDEFGHIJ12345678", the box shows "12345678".
            m_txtAppNO.Text = p_objApp.m_strAPPLICATION_ID.Substring(10, 8);

            try
            {
                // An unknown patient type clears the selection. Any other type is selected by its
                // integer value, and a failure there also clears it.
                switch (p_objApp.m_enuPatientType)
                {
                    case LisPatientType.Unknown:
                        {
                            m_cboPatientType.SelectedItem = null;
                            break;
                        }
                    default:
                        {
                            m_cboPatientType.SelectedValue = (int)p_objApp.m_enuPatientType;
                            break;
                        }
                }
                
            }
            catch
            {
                m_cboPatientType.SelectedItem = null;
            }


            // Emergency and special flags are checked only when the stored value is exactly 1.
            if (p_objApp.m_intEMERGENCY_INT == 1) { m_chkEmergency.Checked = true; } else { m_chkEmergency.Checked = false; }
            if (p_objApp.m_intSPECIAL_INT == 1) { m_chkSpecial.Checked = true; } else { m_chkSpecial.Checked = false; }

            // Charge state mapping: 0 shows "未收费" (not charged) in red, 1 shows "已收费" (charged) in
            // black, 2 shows "已退费" (refunded) in blue. For -1 and any other value, only the text
            // is cleared and the colour stays as it was.
            switch (p_objApp.m_intChargeState)
            {
                case -1:
                    m_txtChargeState.Text = "";
                    break;
                case 0:
                    m_txtChargeState.Text = "未收费";
                    m_txtChargeState.ForeColor = System.Drawing.Color.Red;
                    break;
                case 1:
                    m_txtChargeState.Text = "已收费";
                    m_txtChargeState.ForeColor = System.Drawing.Color.Black;
                    break;
                case 2:
                    m_txtChargeState.Text = "已退费";
                    m_txtChargeState.ForeColor = System.Drawing.Color.Blue;
                    break;
                default:
                    m_txtChargeState.Text = "";
                    break;
            }

            // The same bar code fills both the manual and the automatic bar code boxes.
            m_txtBarCode.Text = p_objApp.m_strBarCode;
            m_txtBarCodeAuto.Text = p_objApp.m_strBarCode;
            m_txtChargeMoney.Text = p_objApp.m_ChargeMoney;

            try
            {
                // An accept date that cannot be parsed falls back to the current time.
                m_dtpAcceptDate.Value = DateTime.Parse(p_objApp.m_strACCEPT_DAT);
            }
            catch
            {
                m_dtpAcceptDate.Value = DateTime.Now;
            }
        }
        /// <summary>
        /// Fills the report panel. The reporter, the date and the status text "未审核" (not audited)
        /// are set before the null check, so a record without report info still shows the logged-in
        /// user and the current time.
        /// </summary>
        internal void m_mthShowAppReportInof(clsLISOprInof_VO p_objApp)
        {
            m_txtReportDoct.SelectedValue = LoginInfo.m_strEmpID;
            
            m_dtpReportDate.Value = DateTime.Now;
            m_txtAuditingStatus.Text = "未审核";

            if (null == p_objApp || null == p_objApp.m_objAppReportInfo)
            {
                return;
            }

            // A stored reporter replaces the default logged-in employee only when one is present.
            if (!string.IsNullOrEmpty(p_objApp.m_strReportorEMPID))
                m_txtReportDoct.SelectedValue = p_objApp.m_strReportorEMPID;
            

            try
            {
                // A report date that cannot be parsed falls back to the current time.
                m_dtpReportDate.Value = DateTime.Parse(p_objApp.m_strReportDate);
            }
            catch
            {
                m_dtpReportDate.Value = DateTime.Now;
            }

            //未完成显示单元小结
            if (p_objApp.m_enuReportStatus == LisReportStatus.InitialStatus)
            {
                // For a report in the initial state, the summary and the annotation are assembled
                // from the per-unit texts, skipping empty ones and separating the rest with CRLF.
                // For example, unit summaries "a", "" and "b" give "a\r\nb". If there are no
                // units, the boxes keep the text cleared by the reset.
                if (p_objApp.m_lstAppUnitInfo != null && p_objApp.m_lstAppUnitInfo.Count > 0)
                {
                    string strSummary = "";
                    string strAnnotaion = "";
                    foreach (clsLISAppUnitInfo_VO m_objUnit in p_objApp.m_lstAppUnitInfo)
                    {
                        if (!string.IsNullOrEmpty(m_objUnit.m_strREPORT_SUMMARY_VCHR))
                        {
                            if (!string.IsNullOrEmpty(strSummary))
                            {
                                strSummary += "\r\n";
                            }
                            strSummary += m_objUnit.m_strREPORT_SUMMARY_VCHR;
                        }
                        if (!string.IsNullOrEmpty(m_objUnit.m_strREPORT_ANNOTATION_VCHR))
                        {
                            if (!string.IsNullOrEmpty(strAnnotaion))
                            {
                                strAnnotaion += "\r\n";
                            }
                            strAnnotaion += m_objUnit.m_strREPORT_ANNOTATION_VCHR;
                        }
                    }

                    // Trimming removes CR and LF characters that sit at either end of the joined
                    // text, including ones that came from inside a unit's own text.
                    strSummary = strSummary.Trim(new char[] { '\r', '\n' });
                    
                    strAnnotaion = strAnnotaion.Trim(new char[] { '\r', '\n' });

                    // Assembled text is set without XML markup. The else branch uses the stored
                    // plain text together with its XML form.
                    m_rtbCheckSummary.m_mthSetNewText(strSummary, "");
                    m_rtbAnnotation.m_mthSetNewText(strAnnotaion, "");
                }
            }
            else
            {
                m_rtbCheckSummary.m_mthSetNewText(p_objApp.m_objAppReportInfo.m_strSUMMARY_VCHR, p_objApp.m_objAppReportInfo.m_strXML_SUMMARY_VCHR);
                m_rtbAnnotation.m_mthSetNewText(p_objApp.m_objAppReportInfo.m_strANNOTATION_VCHR, p_objApp.m_objAppReportInfo.m_strXML_ANNOTATION_VCHR);
            }

            if (p_objApp.m_enuReportStatus == LisReportStatus.Commited)
            {
                // A committed report shows "已审核" (audited).
                m_txtAuditingStatus.Text = "已审核";
            }
        }
        /// <summary>
        /// The menu is rebuilt only for form type 1 reports that are not committed. In every other
        /// case the menu is left as the selection handler set it, disabled.
        /// </summary>
        internal void m_mthSetmnuDelAppUnit(int p_intFORM_INT, LisReportStatus p_emuReportStatus,List<clsLISAppUnitInfo_VO> p_lstAppUnitInfo, DataTable m_dtLISAppResult)
        {
            if (p_intFORM_INT == 1 && p_emuReportStatus != LisReportStatus.Commited)
            {
                if (null != p_lstAppUnitInfo && p_lstAppUnitInfo.Count > 0)
                {
                    m_mthSetmnuDelAppUnit(p_lstAppUnitInfo, m_dtLISAppResult);
                }
                else
                {
                    m_mnuDelAppUnit.DropDownItems.Clear();
                    m_mnuDelAppUnit.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 对菜单进行重绘工作
        /// </summary>
        /// <param name="p_lstAppUnitInfo"></param>
        private void m_mthSetmnuDelAppUnit(List<clsLISAppUnitInfo_VO> p_lstAppUnitInfo, DataTable m_dtLISAppResult)
        {
            // The menu is cleared and disabled first, so an empty or null unit list leaves it
            // empty and disabled.
            m_mnuDelAppUnit.DropDownItems.Clear();
            m_mnuDelAppUnit.Enabled = false;

            if (p_lstAppUnitInfo == null || p_lstAppUnitInfo.Count <= 0)
            {
                return;
            }

            ToolStripMenuItem mnus = null;

            ToolStripMenuItem mnusp = null;

            clsLISAppUnitInfo_VO objUnitInfo = null;

            for (int i = 0; i < p_lstAppUnitInfo.Count; i++)
            {
                objUnitInfo = p_lstAppUnitInfo[i];

                // Each unit becomes one item. Its Tag holds the unit object, and its Name holds
                // the trimmed unit ID.
                mnus = new ToolStripMenuItem(objUnitInfo.m_strAPPLY_UNIT_NAME_VCHR);

                mnus.Tag = objUnitInfo;

                mnus.Click += new EventHandler(m_mumDelAppUnit_Click);

                mnus.Name = objUnitInfo.m_strAPPLY_UNIT_ID_CHR.ToString().Trim();
                if (m_dtLISAppResult != null && m_dtLISAppResult.Rows.Count > 0)
                {
                    for (int j = 0; j < m_dtLISAppResult.Rows.Count; j++)
                    {
                        // Each result row whose apply_unit_id_chr exactly matches the unit ID
                        // becomes a child item. The child is labelled with rptno_chr and its Tag
                        // holds the DataRow itself.
                        if (m_dtLISAppResult.Rows[j]["apply_unit_id_chr"].ToString() == objUnitInfo.m_strAPPLY_UNIT_ID_CHR)
                        {
                            mnusp = new ToolStripMenuItem(m_dtLISAppResult.Rows[j]["rptno_chr"].ToString());
                            mnusp.Tag = m_dtLISAppResult.Rows[j];
                            mnusp.Click += new EventHandler(m_mumDelAppUnitChild_Click);
                            mnus.DropDownItems.Add(mnusp);
                        }
                    }
                }
                        
                m_mnuDelAppUnit.DropDownItems.Add(mnus);
                // The parent menu becomes enabled once at least one unit item has been added.
                m_mnuDelAppUnit.Enabled = true;
            }

        }

        /// <summary>
        /// 申请单元点击菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mumDelAppUnit_Click(object sender, EventArgs e)
        {
            // Does nothing unless the sender is a menu item whose Tag is a unit object. It then
            // hands both the unit and the clicked item to the controller.
            ToolStripMenuItem objSender = sender as ToolStripMenuItem;

            if (objSender == null)
                return;

            clsLISAppUnitInfo_VO m_objAppUnitInfo = null;

            m_objAppUnitInfo = objSender.Tag as clsLISAppUnitInfo_VO;

            if (m_objAppUnitInfo == null)
                return;

            m_objController.m_mthDelApplicationAppUnit(m_objAppUnitInfo, objSender);
        }

        private void m_mumDelAppUnitChild_Click(object sender, EventArgs e)
        {
            // Does nothing unless the sender is a menu item whose Tag is a DataRow. It then passes
            // that row and the item to the controller.
            ToolStripMenuItem objSender = sender as ToolStripMenuItem;

            if (objSender == null)
                return;

            DataRow m_objAppUnitInfo = null;

            m_objAppUnitInfo = objSender.Tag as System.Data.DataRow;

            if (m_objAppUnitInfo == null)
                return;

            m_objController.m_mthDelApplicationItemsUnit(m_objAppUnitInfo, objSender);
        }                


        /// <summary>
        /// 复位
        /// </summary>
        private void m_mthResetAll()
        {
            // Runs the four panel resets and clears the check content. It then decides whether the
            // new-application button is available and disables all report and record action
            // buttons.
            m_txtPatientCard.Enabled = false;
            m_lnkNextPage.Visible = false;

            m_mthResetAppInfo();
            m_mthResetResult();
            m_mthResetReportInfo();
            m_mthResetDeviceRelation();
            m_mthSetCheckContentToView("");

            // When a custom group login is required, a new application can only be started if a
            // group ID is set.
            if (clsPreferenceReportInput.m_intNeedLoginCustomGroup == 1)
            {
                if (!string.IsNullOrEmpty(clsPreferenceReportInput.m_strLISCustomGroupID))
                {
                    m_btnNewApp.Enabled = true;
                }
                else
                {
                    m_btnNewApp.Enabled = false;
                }
            }
            else
            {
                m_btnNewApp.Enabled = true;
            }

            //报告不能录入
            m_btnConfirmReport.Enabled = false;
            m_btnSaveReport.Enabled = false;
            m_btnPrintReport.Enabled = false;
            m_btnPreviewReport.Enabled = false;

            m_btnDelete.Enabled = false;
            m_btnVoid.Enabled = false;
            m_btnAssociated.Enabled = false;


        }

        /// <summary>
        /// 重置记录基本信息相关内容
        /// </summary>
        private void m_mthResetAppInfo()
        {
            // The cleanup utility clears the base info panel. The lines that follow clear the
            // remaining controls explicitly and lock the panel until a record is put into edit
            // mode.
            new clsControlCleanUpUtil().m_mthCleanUp(this.m_palBaseInfoInput);

            m_txtCheckNO.Clear();
            m_txtAge.Clear();

            m_txtInhospNO.m_mthClear();
            m_txtAppDept.SelectedValue = null;
            m_txtAppDoct.SelectedValue = null;
            m_txtAppDept.Clear();
            m_txtAppDoct.Clear();
            m_palBaseInfoInput.Enabled = false;
            m_cboSampleStatus.Enabled = false;
            m_cboSampleType.Enabled = false;
            m_txtCheckNO.Enabled = false;
            m_btnSelectCheck.Enabled = true;
            m_btnModiryApp.Enabled = false;
            // The modify button label returns to "修改" (modify).
            m_btnModiryApp.Text = "修改";
            m_btnSaveApp.Enabled = false;

            m_txtPatientCard.Clear();
            m_txtPatientID.Clear();

            m_txtChargeState.Clear();
            m_txtChargeMoney.Clear();
        }
        /// <summary>
        /// 重置记录审核信息
        /// </summary>
        private void m_mthResetReportInfo()
        {
            this.m_txtAppNO.Clear();            
            this.m_txtAuditingStatus.Clear();

            this.m_txtBarCode.Clear();
            this.m_txtReportDoct.Clear();            
            // Both rich-text boxes are emptied and made read-only, and the report date is reset to
            // the current time.
            this.m_rtbCheckSummary.m_mthClearText();            
            this.m_rtbAnnotation.m_mthClearText();
            this.m_dtpReportDate.Value = DateTime.Now;

            this.m_palReportInfo.Enabled = false;

            m_rtbCheckSummary.m_BlnReadOnly = true;
            m_rtbAnnotation.m_BlnReadOnly = true;

            //2012-07-27 增加重置接收时间的处理
            this.m_dtpAcceptDate.Value = DateTime.Now;
            this.m_dtpAcceptDate.Enabled = false;
        }
        /// <summary>
        /// 复位结果录入数据网格
        /// </summary>
        private void m_mthResetResult()
        {
            //清空检验项目结果
            (this.m_dtgResultList.DataSource as DataView).Table.Rows.Clear();
            // The result grid's DataSource is treated as a DataView, and rows are cleared from its
            // underlying table, so the grid stays bound to the same table. The graph list and its
            // images are cleared as well.
            this.m_lsvGraph.Items.Clear();
            this.m_imgGraphList.Images.Clear();
        }
        internal void m_mthResetDeviceRelation()
        {
            // All device tabs are removed, both bind buttons go back to "修改" (modify), and the
            // relation group is hidden.
            m_tabControlSample.TabPages.Clear();
            m_btnModifyBind.Text = "修改";
            ucButtonEx2.Text = "修改";
            this.m_grbRelation.Visible = false;
        }


        private void InitializeTemplate()
        {
            // The template client is bound to this form, the logged-in employee and the fixed code
            // "0000153". If construction throws, the error is logged and this call assigns nothing
            // to m_objTemplate.
            try
            {
                m_objTemplate = new clsTemplateClient(this, LoginInfo.m_strEmpID, "0000153");
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, false);
            }
        }

        /// <summary>
        /// 创建模板
        /// </summary>
        public void CreateTemplate()
        {
            // Relies on InitializeTemplate having assigned m_objTemplate.
            m_objTemplate.m_mthCreateTemplate();
        }

        /// <summary>
        /// 初始化RichTextBox控件
        /// </summary>
        private void m_mthInitRichTextBox()
        {
            // The default view colour is set on the ctlRichTextBox type itself, so it affects
            // every box of that kind.
            ctlRichTextBox.m_ClrDefaultViewText = System.Drawing.Color.Black;

            ctlRichTextBox[] lstRich =
            {
                this.m_rtbCheckSummary,
                this.m_rtbAnnotation
            };

            // Both the summary box and the annotation box get the logged-in user, part control and
            // red colouring for older inserted text, and start with empty text and a "<root/>" XML
            // body.
            foreach (ctlRichTextBox m_objRtb in lstRich)
            {
                m_objRtb.m_StrUserID = LoginInfo.m_strEmpID;
                m_objRtb.m_StrUserName = LoginInfo.m_strEmpName;
                m_objRtb.m_BlnIgnoreUserInfo = true;
                m_objRtb.m_BlnPartControl = true;
                m_objRtb.m_ClrOldPartInsertText = System.Drawing.Color.Red;
                m_objRtb.m_BlnCanModifyLast = true;
                m_objRtb.m_mthSetNewText("", "<root/>");
            }
        }


        private void m_mnuUseTemplate_Click(object sender, EventArgs e)
        {
            m_objTemplate.m_mthUseTemplate();
        }

        private void m_mnuNewTemplate_Click(object sender, EventArgs e)
        {
            CreateTemplate();
        }

        private void m_mnuManageTemplate_Click(object sender, EventArgs e)
        {
            m_objTemplate.m_mthManageTemplate();
        }
        private void m_ctmnuRichTextBox_Popup(object sender, EventArgs e)
        {
            // Sets which menu items are enabled and visible from the focused control, its
            // selection and undo state, and the clipboard.
            bool boIsTextBoxEx = false;

            if (ActiveControl is ctlRichTextBox)
                boIsTextBoxEx = true;
            else
                boIsTextBoxEx = false;

            if (boIsTextBoxEx)
            {
                if (((ctlRichTextBox)ActiveControl).SelectedText != null 
                    && ((ctlRichTextBox)ActiveControl).SelectedText != "")
                {
                    m_mnuDoubleDelete.Enabled = false;
                }
                else
                {
                    m_mnuDoubleDelete.Enabled = false;
                }
            }

            // Paste is enabled only when the clipboard holds string data.
            if (Clipboard.GetDataObject() != null)
            {
                if (Clipboard.GetDataObject().
                    GetDataPresent(DataFormats.StringFormat, true))
                {
                    m_mnuPaste.Enabled = true;
                }
                else
                {
                    m_mnuPaste.Enabled = false;
                }
            }
            else
            {
                m_mnuPaste.Enabled = false;
            }

            // If focus is not in a RichTextBox, the check summary box is focused before the undo
            // and selection checks below.
            if (!(ActiveControl is RichTextBox))
            {
                m_rtbCheckSummary.Focus();
            }

            // Undo follows the focused box's CanUndo. Copy, delete and cut are enabled only when
            // some text is selected.
            if (((System.Windows.Forms.RichTextBox)ActiveControl).CanUndo)
            {
                m_mnuUndo.Enabled = true;
            }
            else
            {
                m_mnuUndo.Enabled = false;
            }

            if (((System.Windows.Forms.RichTextBox)ActiveControl).SelectedText != null 
                && ((System.Windows.Forms.RichTextBox)ActiveControl).SelectedText != "")
            {
                m_mnuCopy.Enabled = true;
                m_mnuDelete.Enabled = true;
                m_mnuCut.Enabled = true;
            }
            else
            {
                m_mnuCopy.Enabled = false;
                m_mnuDelete.Enabled = false;
                m_mnuCut.Enabled = false;
            }

            //根据Preference中的选项来确定显示的右键菜单
            foreach (MenuItem m_objMenu in m_ctmnuRichTextBox.MenuItems)
            {
                // Every item is first made visible, then specific ones are hidden. "调用模板" (use
                // template) is always hidden, and "模板" (template) is hidden only when the focused
                // control was not a ctlRichTextBox.
                m_objMenu.Visible = true;

                //无条件去掉"调用模板"项
                if (m_objMenu.Text.Contains("调用模板"))
                {
                    m_objMenu.Visible = false;
                }

                if (boIsTextBoxEx)
                {
                    m_mnuSpDoubleDelete.Visible = false;
                    if (m_objMenu.Text == "双划线删除") { m_objMenu.Visible = false; }
                    if (m_objMenu.Text == "上下标") { m_objMenu.Visible = false; }
                    if (m_objMenu.Text == "数据复用格式") { m_objMenu.Visible = false; }
                }
                else
                {
                    m_mnuSpDoubleDelete.Visible = false;
                    if (m_objMenu.Text == "双划线删除") { m_objMenu.Visible = false; }
                    if (m_objMenu.Text == "上下标") { m_objMenu.Visible = false; }
                    if (m_objMenu.Text == "数据复用格式") { m_objMenu.Visible = false; }
                    if (m_objMenu.Text == "模板") { m_objMenu.Visible = false; }
                }
            }
        }

        private void m_mnuCopy_Click(object sender, EventArgs e)
        {
            // Copy, paste, delete and cut are sent as keystrokes, so they act on whichever control
            // has focus.
            SendKeys.Send("^C");
        }

        private void m_mnuPaste_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^V");
        }

        private void m_mnuDelete_Click(object sender, EventArgs e)
        {
            SendKeys.Send("{Delete}");
        }
        private void m_mnuCut_Click(object sender, EventArgs e)
        {
            SendKeys.Send("^X");
        }

        private void m_mnuUndo_Click(object sender, EventArgs e)
        {
            // A ctlRichTextBox uses its own undo method. A plain RichTextBox uses the standard
            // Undo.
            if (ActiveControl is ctlRichTextBox)
            {
                ((ctlRichTextBox)ActiveControl).m_mthUndo();
            }
            else if (ActiveControl is System.Windows.Forms.RichTextBox)
            {
                ((System.Windows.Forms.RichTextBox)ActiveControl).Undo();
            }
        }

    }
}
