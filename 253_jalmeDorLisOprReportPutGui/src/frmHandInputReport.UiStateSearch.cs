/*
 * Event handlers and helpers for a hand-entered lab report form: they fill patient fields from a
 * lookup, filter and pick application units, write picked values back into the result grid, and
 * set which controls are enabled. Most handlers read or write data held by m_objController, such
 * as the result table, the application-unit table and the current LIS info. The filter box
 * m_txtAppUnitSearch feeds the pop-up list m_lsvAppUnitSearch, and a pick there checks and moves
 * the matching item in m_lsvAppUnitQuery. m_mthSetUI sets buttons from the form mode, the report
 * status and the days since confirmation, then applies the custom-group login setting, and ends by
 * calling m_mthSetDevRelationUI for the device-sample controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.Base.Logic.Gui;
using jalmeDor.Lis.Control.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    public partial class frmHandInputReport : frmMDI_Child_Base
    {
        private void m_mnuSelectAll_Click(object sender, EventArgs e)
        {
            // Only acts when the focused control is a RichTextBox; from any other control the menu
            // item does nothing.
            if (ActiveControl is RichTextBox)
            {
                ((RichTextBox)ActiveControl).SelectAll();
            }
        }

        private void m_mnuDoubleDelete_Click(object sender, EventArgs e)
        {
            // Applies the double strike-through only when the focused control is the project's
            // ctlRichTextBox, since that method is not on the base RichTextBox.
            if (ActiveControl is ctlRichTextBox)
            {
                ((ctlRichTextBox)ActiveControl).m_mthSelectionDoubleStrikeThough(true);
            }
        }


        /// <summary>
        /// Fills the patient fields from the record that the inpatient-number box resolved; if no
        /// record was found, no field changes.
        /// </summary>
        private void m_txtInhospNO_evtValueChanged()
        {
            if (m_txtInhospNO.m_dtrPatient == null)
                return;

            clsPatient_VO objPatient = m_txtInhospNO.m_dtrPatient;

            m_txtPatientName.Text = objPatient.m_strLASTNAME_VCHR;
            m_cboSex.Text = objPatient.m_strSEX_CHR;
            m_cboPatientType.SelectedValue = "1";//修改默认值：住院

            // A stored birth date is parsed; if there is none, the birth date is worked out from
            // the age text instead.
            if (!string.IsNullOrEmpty(objPatient.m_strBIRTH_DAT))
            {
                clsLisCommon objCommon = new clsLisCommon();
                long lngRes = 0;
                DateTime dtmNow = DateTime.Now;
                // The time from m_mthGetDateTime is only used as the fallback birth date when
                // parsing fails; the returned status code is not checked.
                lngRes = objCommon.m_mthGetDateTime(out dtmNow);
                try
                {
                    m_dtBirthDay.Value = DateTime.Parse(objPatient.m_strBIRTH_DAT);
                }
                catch
                {
                    // Any parse failure, such as a malformed date string, falls back to that time
                    // rather than leaving the picker unchanged.
                    m_dtBirthDay.Value = dtmNow;
                }
            }
            else
            {
                DateTime dtmBirthDay = DateTime.Now;
                // Starts from the local time and lets m_AgeCalcBirthday adjust it through the ref
                // argument from the age string.
                m_AgeCalcBirthday(objPatient.m_strAge, ref dtmBirthDay);
                m_dtBirthDay.Value = dtmBirthDay;
            }

            m_txtAge.Text = objPatient.m_strAge;
            //病人证件号（3130需求）
            m_txtPatientCard.Text = objPatient.m_strPatientCardID;

            //申请医创：设置申请医生
            m_txtAppDoct.SelectedValue = null;
            // Value and text are cleared and the box emptied before the new pair is set, so no
            // earlier doctor stays in place when the patient has none.
            m_txtAppDoct.SelectedText = null;
            m_txtAppDoct.Clear();
            m_txtAppDoct.SelectedValue = objPatient.m_strRegisterman_vchr;
            m_txtAppDoct.SelectedText = objPatient.m_strHOMEPC_CHR;

            //申请医创：设置申请科室
            m_txtAppDept.SelectedValue = null;
            // Same clear-then-set order as the doctor box, here for the applying department.
            m_txtAppDept.SelectedText = null;
            m_txtAppDept.Clear();
            m_txtAppDept.SelectedValue = objPatient.m_strDistrict;
            m_txtAppDept.SelectedText = objPatient.m_strHOMEPHONE_VCHR;

            m_txtBedNO.Text = objPatient.strID_Card;
            //增加DH号
            m_txtPatientID.Text = objPatient.m_strPATIENTID_CHR;
        }

        /// <summary>
        /// Runs when the value pop-up returns a value: writes it into the current template row's
        /// result column and reopens that cell for editing.
        /// </summary>
        private void m_frmValue_evtValueReturn(object sender, clsValueReturnArgs e)
        {
            // With no current template row there is nowhere to write the value, so it is dropped.
            if (m_dtrCurValueTemplateRow != null)
            {
                m_dtrCurValueTemplateRow["result_vchr"] = e.StrValue;
                m_dtgResultList.Focus();
                // Editing restarts in the result column at m_intRowIndex, so that index must point
                // to the same row as m_dtrCurValueTemplateRow.
                m_dtgResultList.BeginEdit(m_objColumnResult, m_intRowIndex);
                // Places the caret after the last character with nothing selected, so further
                // typing appends instead of replacing the value.
                m_objColumnResult.TextBox.SelectionStart = m_objColumnResult.TextBox.Text.Length;
                m_objColumnResult.TextBox.SelectionLength = 0;
            }
        }

        private void m_frmValue_evtDefaultValueChange(object sender, clsDefaultValueChangeArgs e)
        {
            // Tells the controller to fetch the default values again on its next load, because the
            // pop-up reported a change.
            m_objController.m_blnReQueryDefaultValue = true;  //重新获取默认值
        }

        private void frmHandInputReport_Closed(object sender, EventArgs e)
        {
            if (m_frmValue != null)
            {
                // The flag is set before Close, so it is already true while the value form runs
                // its own closing logic.
                m_frmValue.m_blnIsClose = true;
                m_frmValue.Close();
            }
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A KeyChar of 28 with only Control held moves focus to the item in the value pop-up;
            // any other key passes through.
            if (e.KeyChar == 28 && System.Windows.Forms.Control.ModifierKeys == Keys.Control)
            {
                m_frmValue.m_mthFoucsItem();
            }
        }

        /// <summary>
        /// On Enter, pads the card number, loads the patient through the controller and fills the
        /// form.
        /// </summary>
        private void m_txtPatientCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string p_str_病历号 = "";


                // Focus moves to the check number first, so it leaves this box even when the input
                // is empty and the method returns.
                m_txtCheckNO.Focus();
                p_str_病历号 = m_txtPatientCard.Text.Trim();
                if (p_str_病历号.Equals(""))
                {
                    return;
                }
                // Left-pads to ten digits, so "1234" becomes "0000001234"; longer input stays as
                // it is.
                m_txtPatientCard.Text = p_str_病历号.PadLeft(10, '0');

                clsPatient_VO p_objPatient = null;
                long p_lngRes = 0;
                // Only whether a patient came back is used; the status code is ignored, and no
                // match leaves the form unchanged.
                p_lngRes = m_objController.m_lngQueyPatintInfo(m_txtPatientCard.Text, out p_objPatient);
                if (p_objPatient != null)
                {
                    m_txtPatientName.Text = p_objPatient.m_strNAME_VCHR;
                    m_cboSex.Text = p_objPatient.m_strSEX_CHR;
                    // Any failure while working out the age is swallowed, so the age and unit
                    // boxes keep their earlier values.
                    try
                    {
                        string p_str_年龄 = m_mthGetAge(p_objPatient.m_strBIRTH_DAT);
                        // The age text from m_mthGetAge is split into its number and its unit for
                        // the two controls.
                        m_txtAge.Text = clsAgeConverter.m_strGetAgeNum(p_str_年龄);
                        m_cboAgeUnit.Text = clsAgeConverter.m_strGetAgeUnit(p_str_年龄);
                    }
                    catch
                    {
                    }
                    m_txtInhospNO.Text = p_objPatient.m_strINPATIENTID_CHR;
                    // Set as the integer 2, where the inpatient-number handler sets the string
                    // "1".
                    m_cboPatientType.SelectedValue = 2;

                    m_txtPatientID.Text = p_objPatient.m_strPATIENTID_CHR;

                    m_txtCheckNO.Focus();
                }
            }
        }

        //发送消息
        private void m_btnSendMessage_Click(object sender, EventArgs e)
        {
            // Opens the message-sending dialog modally; nothing is read back when it closes.
            jalmeDor.Base.RabbitMQMessage.Gui.frmMQSendMessage objfrmSend = new jalmeDor.Base.RabbitMQMessage.Gui.frmMQSendMessage();
            objfrmSend.ShowDialog();
        }

        private void m_txtBarCodeQuery_Enter(object sender, EventArgs e)
        {
            // Selecting everything on entry and on mouse-up lets a new barcode scan replace the
            // old text rather than append to it.
            m_txtBarCodeQuery.SelectAll();
        }

        private void m_txtBarCodeQuery_MouseUp(object sender, MouseEventArgs e)
        {
            m_txtBarCodeQuery.SelectAll();
        }

        private void btnBlankOut_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick which check items of the registered application units stay visible;
        /// the others are hidden and blanked.
        /// </summary>
        private void m_btnInputGroup_Click(object sender, EventArgs e)
        {
            // 根据该病人已登记的报告项目筛选
            if (m_objController.m_objLISInfoVO != null && m_objController.m_objLISInfoVO.m_lstAppUnitInfo != null && m_objController.m_objLISInfoVO.m_lstAppUnitInfo.Count > 0
                && m_btnSaveReport.Enabled == true)
            {
                // Collects the apply-unit ID of each application unit in list order for the
                // selection dialog.
                string[] sApplyUnitIDs = new String[m_objController.m_objLISInfoVO.m_lstAppUnitInfo.Count];
                for (int i = 0; i < sApplyUnitIDs.Length; i++)
                {
                    sApplyUnitIDs[i] = m_objController.m_objLISInfoVO.m_lstAppUnitInfo[i].m_strAPPLY_UNIT_ID_CHR;
                }
                frmInputGroup frmIG = new frmInputGroup(sApplyUnitIDs);
                if (frmIG.ShowDialog() == DialogResult.OK)
                {
                    // A null selection list means nothing changes even after OK; an empty one
                    // hides every row.
                    if (frmIG.strSelectedCheckItems != null)
                    {
                        m_dtgResultList.SuspendLayout();
                        // Each result row is matched by check item ID against the selected IDs
                        // with a linear scan, stopping at the first hit.
                        foreach (DataRow dtr in m_objController.m_dtbResult.Rows)
                        {
                            bool selected = false;
                            foreach (string csi in frmIG.strSelectedCheckItems)
                            {
                                if (dtr["check_item_id_chr"].ToString() == csi)
                                {
                                    selected = true;
                                    break;
                                }
                            }
                            if (selected)
                            {
                                dtr["invisible"] = 0;
                            }
                            else
                            {
                                dtr["invisible"] = 1;
                                // Hidden rows get a single backslash as their result, so a row
                                // hidden here loses any value already typed into it.
                                dtr["RESULT_VCHR"] = "\\";
                            }
                        }
                        // Layout was suspended during the loop and is resumed and refreshed once
                        // at the end.
                        m_dtgResultList.ResumeLayout(true);
                        m_dtgResultList.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Gets an age string from a birth-date string and inserts a space before the first
        /// character whose ASCII byte is 63.
        /// </summary>
        public static string m_mthGetAge(string strInput)
        {
            string strRes = new clsBrithdayToAge().m_strGetAge(strInput);

            ASCIIEncoding objASCIIEncoding = new ASCIIEncoding();
            byte[] asciicode = objASCIIEncoding.GetBytes(strRes);
            // Only the first match is handled: the result becomes the prefix, a space, and the one
            // character at that index, and anything after it is dropped. For a four-character
            // result matching at index 2, characters 0 and 1 are kept, then a space and character
            // 2, while character 3 is lost.
            for (int i = 0; i < asciicode.Length; i++)
            {
                if (asciicode[i] == 63)
                {
                    strRes = strRes.Substring(0, i) + " " + strRes.Substring(i, 1);
                    break;
                }
            }
            return strRes;
        }

        private void m_dtgReportList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Keeps the index of the first row in the batch just added; a later batch overwrites
            // it.
            addedRowIndex = e.RowIndex;
        }

        private void m_txtPatientCheckNO_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same query as the Query button.
            if (e.KeyCode == Keys.Enter)
                m_btnQuery_Click(null, EventArgs.Empty);
        }

        private void m_txtInHjalririaNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                m_btnQuery_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// Escapes text for a DataTable.Select LIKE pattern: wildcards and brackets go inside
        /// brackets, and single quotes are doubled. For example a%b'c becomes a[%]b''c.
        /// </summary>
        private static string m_strEscapeFilterValue(string p_strValue)
        {
            StringBuilder sbValue = new StringBuilder(p_strValue.Length);
            foreach (char chValue in p_strValue)
            {
                if (chValue == '*' || chValue == '%' || chValue == '[' || chValue == ']')
                    sbValue.Append('[').Append(chValue).Append(']');
                else if (chValue == '\'')
                    sbValue.Append("''");
                else
                    sbValue.Append(chValue);
            }
            return sbValue.ToString();
        }

        /// <summary>
        /// Rebuilds the pop-up list of application units whose ID, name, pinyin code or wubi code
        /// contains the typed text.
        /// </summary>
        private void m_txtAppUnitSearch_TextChanged(object sender, EventArgs e)
        {
            string strEnter = m_txtAppUnitSearch.Text.Trim();
            if (string.IsNullOrEmpty(strEnter))
            {
                // Empty or blank input hides the list and leaves its old items in place.
                m_lsvAppUnitSearch.Visible = false;
                return;
            }
            else
            {
                m_lsvAppUnitSearch.Visible = true;
                m_lsvAppUnitSearch.Items.Clear();
                // Items are cleared before BeginUpdate, and all adds happen between BeginUpdate
                // and EndUpdate, so the list repaints once.
                m_lsvAppUnitSearch.BeginUpdate();
                if (m_objController.m_dtAppUnit != null && m_objController.m_dtAppUnit.Rows.Count > 0)
                {
                    string strLike = m_strEscapeFilterValue(strEnter);
                    // Typing ab gives apply_unit_id_chr like '%ab%', followed by the same pattern
                    // ORed for the other three columns.
                    string strFilter = "apply_unit_id_chr like '%" + strLike + "%'";
                    strFilter += " or apply_unit_name_vchr like '%" + strLike + "%'";
                    strFilter += " or py_code_chr like '%" + strLike + "%'";
                    strFilter += " or wb_code_chr like '%" + strLike + "%'";
                    DataRow[] drs = m_objController.m_dtAppUnit.Select(strFilter);
                    if (drs != null && drs.Length > 0)
                    {
                        foreach (DataRow dr in drs)
                        {
                            ListViewItem lvs = new ListViewItem(dr["apply_unit_name_vchr"].ToString().Trim());
                            // The item shows the trimmed name and keeps the trimmed ID in Tag,
                            // which the pick handlers read.
                            lvs.Tag = dr["apply_unit_id_chr"].ToString().Trim();
                            m_lsvAppUnitSearch.Items.Add(lvs);
                        }
                    }
                }
                m_lsvAppUnitSearch.EndUpdate();
                if (m_lsvAppUnitSearch.Items.Count > 0)
                {
                    // Pre-selects the first match so that Enter or Down can act on it at once.
                    m_lsvAppUnitSearch.Items[0].Focused = true;
                    m_lsvAppUnitSearch.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// On entry with text already typed, the list is shown again by rerunning the filter.
        /// </summary>
        private void m_txtAppUnitSearch_Enter(object sender, EventArgs e)
        {
            string strEnter = m_txtAppUnitSearch.Text.Trim();
            if (string.IsNullOrEmpty(strEnter))
            {
                m_lsvAppUnitSearch.Visible = false;
                return;
            }
            else
            {
                m_lsvAppUnitSearch.Visible = true;
                m_txtAppUnitSearch_TextChanged(null, EventArgs.Empty);
            }
            if (m_lsvAppUnitSearch.Items.Count > 0)
            {
                m_lsvAppUnitSearch.Items[0].Focused = true;
                m_lsvAppUnitSearch.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Keyboard handling for the search box: Down moves into the list, Enter takes the first
        /// match and Escape hides the list.
        /// </summary>
        private void m_txtAppUnitSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (m_lsvAppUnitSearch.Items.Count > 0)
                {
                    m_lsvAppUnitSearch.Focus();
                    m_lsvAppUnitSearch.Items[0].Selected = true;
                    m_lsvAppUnitSearch.Items[0].Focused = true;
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (string.IsNullOrEmpty(this.m_txtAppUnitSearch.Text.Trim()))
                    return;
                if (m_lsvAppUnitSearch.Items.Count > 0)
                {
                    // Enter always takes the first item in the list, not the one the user
                    // highlighted; choosing another item needs Enter or a double-click inside the
                    // list.
                    string strAppUnitID = m_lsvAppUnitSearch.Items[0].Tag.ToString();
                    m_lsvAppUnitSearch.Visible = false;
                    // The box is cleared, which fires TextChanged with empty text and keeps the
                    // list hidden.
                    m_txtAppUnitSearch.Text = string.Empty;
                    if (!string.IsNullOrEmpty(strAppUnitID))
                    {
                        m_mthCheckedAppUnitItem(strAppUnitID);
                    }
                    m_txtAppUnitSearch.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                m_lsvAppUnitSearch.Visible = false;
            }
        }

        private void m_lsvAppUnitSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // With nothing selected, Enter in the list does nothing.
                if (m_lsvAppUnitSearch.SelectedItems.Count == 0)
                    return;
                m_mthGetAppUnitSearchSelectedItem();
            }
            if (e.KeyCode == Keys.Escape)
            {
                m_lsvAppUnitSearch.Visible = false;
            }
        }

        private void m_lsvAppUnitSearch_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvAppUnitSearch.SelectedItems.Count == 0)
                return;
            m_mthGetAppUnitSearchSelectedItem();
        }

        /// <summary>
        /// Toggles the sort direction of the application-unit list on each header click; from no
        /// sort or descending it goes to ascending.
        /// </summary>
        private void m_lsvAppUnitQuery_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            bool blnAscending = false;
            ListView myListView = m_lsvAppUnitQuery;
            if (myListView.Sorting == SortOrder.Ascending)
            {
                myListView.Sorting = SortOrder.Descending;
            }
            else
            {
                myListView.Sorting = SortOrder.Ascending;
                blnAscending = true;
            }
            // A new comparer is built on each click from the clicked column, the new direction and
            // the list, and Sort then reorders it.
            myListView.ListViewItemSorter = new jalmeDor.Lis.Base.Gui.ListViewItemComparer(e.Column, blnAscending, myListView);
            myListView.Sort();
        }

        private void m_lsvSampleGroupQuery_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns sorting off and moves checked items to the top of the list, so the checked units
        /// can be seen after the mouse leaves.
        /// </summary>
        private void m_lsvSampleGroupQuery_MouseLeave(object sender, EventArgs e)
        {
            // Sorting is set to None first, because a sorted ListView would re-sort items on
            // insert and undo the move to index 0.
            m_lsvAppUnitQuery.Sorting = SortOrder.None;
            foreach (ListViewItem doItem in m_lsvAppUnitQuery.CheckedItems)
            {
                m_lsvAppUnitQuery.Items.Remove(doItem);
                m_lsvAppUnitQuery.Items.Insert(0, doItem);
            }
            if (m_lsvAppUnitQuery.Items.Count > 0)
            {
                m_lsvAppUnitQuery.Items[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Finds the query-list item whose Tag equals the given ID, checks it and moves it to the
        /// top; items with an empty Tag are skipped.
        /// </summary>
        private void m_mthCheckedAppUnitItem(string p_strAppUnitID)
        {
            string strAppUnitID = null;
            foreach (ListViewItem doItem in m_lsvAppUnitQuery.Items)
            {
                strAppUnitID = doItem.Tag.ToString();
                if (string.IsNullOrEmpty(strAppUnitID))
                    continue;
                if (strAppUnitID == p_strAppUnitID)
                {
                    doItem.Checked = true;
                    m_lsvAppUnitQuery.Items.Remove(doItem);
                    m_lsvAppUnitQuery.Items.Insert(0, doItem);
                    // Stops at the first match, so only one item is checked even if IDs repeat.
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the first selected item, so callers must make sure at least one item is selected.
        /// </summary>
        private void m_mthGetAppUnitSearchSelectedItem()
        {
            string strAppUnitID = m_lsvAppUnitSearch.SelectedItems[0].Tag.ToString();
            m_lsvAppUnitSearch.Visible = false;
            m_txtAppUnitSearch.Text = string.Empty;
            m_mthCheckedAppUnitItem(strAppUnitID);
            m_txtAppUnitSearch.Focus();
        }

        /// <summary>
        /// Copies report fields from the form into the VO; a null VO is replaced by a new one,
        /// which the caller gets back through ref.
        /// </summary>
        internal void m_mthView2ReportVO(ref clsLISAppReportInfo_VO p_objReport)
        {
            if (p_objReport == null)
                p_objReport = new clsLISAppReportInfo_VO();
            p_objReport.m_strREPORTOR_ID_CHR = m_txtReportDoct.SelectedValue;
            p_objReport.m_strSUMMARY_VCHR = m_rtbCheckSummary.Text;
            // Both the plain text and the XML form of the summary and of the annotation are
            // stored.
            p_objReport.m_strXML_SUMMARY_VCHR = m_rtbCheckSummary.m_strGetXmlText();
            p_objReport.m_strANNOTATION_VCHR = m_rtbAnnotation.Text;
            p_objReport.m_strXML_ANNOTATION_VCHR = m_rtbAnnotation.m_strGetXmlText();
            // Stored as a 24-hour text timestamp in the pattern year-month-day hour:minute:second.
            p_objReport.m_strREPORT_DAT = m_dtpReportDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // An existing custom group ID is kept; only an empty one takes the group from the
            // preferences.
            if (string.IsNullOrEmpty(p_objReport.m_strCUSTOM_GROUP_ID_CHR))
            {
                p_objReport.m_strCUSTOM_GROUP_ID_CHR = clsPreferenceReportInput.m_strLISCustomGroupID;
            }
        }

        private void m_cmdLogOn_Click(object sender, EventArgs e)
        {
            m_objController.SubmitLogin();
        }

        private void m_cmdLogOff_Click(object sender, EventArgs e)
        {
            // Remembers the current employee ID before the login is submitted again.
            m_strEmpId = this.LoginInfo.m_strEmpID;
            m_objController.SubmitLogin();
        }

        /// <summary>
        /// Sets which controls are enabled from the form mode (0 or 1), the report status and the
        /// confirm date; later blocks override earlier ones.
        /// </summary>
        internal void m_mthSetUI(int p_intForm_int, LisReportStatus p_enuReportStatus, string p_strConfirm_dat)
        {
            // Statuses other than initial, processing and committed leave the status-based
            // controls unchanged in both modes.
            if (p_intForm_int == 0)
            {
                m_btnVoid.Enabled = true;
                //状态为收费和分组，可以进行所有的操作
                if (p_enuReportStatus == LisReportStatus.InitialStatus || p_enuReportStatus == LisReportStatus.ProcessingResult)
                {
                    m_palReportInfo.Enabled = true;
                    m_rtbCheckSummary.m_BlnReadOnly = false;
                    m_rtbAnnotation.m_BlnReadOnly = false;

                    m_txtCheckNO.Enabled = true;
                    m_cboSampleType.Enabled = true;
                    m_cboSampleStatus.Enabled = true;

                    m_btnConfirmReport.Enabled = true;
                    m_btnSaveReport.Enabled = true;
                    m_btnPrintReport.Enabled = false;
                    m_btnPreviewReport.Enabled = false;
                    m_btnDelete.Enabled = true;
                    m_btnModiryApp.Enabled = true;
                    // The accept date can be edited only when m_blnModifySendDate allows changes
                    // to the send date.
                    if (m_blnModifySendDate == true)
                        m_dtpAcceptDate.Enabled = true;
                    else
                        m_dtpAcceptDate.Enabled = false;
                    m_btnUndoConfirmReport.Enabled = false;
                }
                else if (p_enuReportStatus == LisReportStatus.Commited)
                {
                    m_palReportInfo.Enabled = false;
                    m_rtbCheckSummary.m_BlnReadOnly = true;
                    m_rtbAnnotation.m_BlnReadOnly = true;

                    m_btnConfirmReport.Enabled = false;
                    m_btnSaveReport.Enabled = false;
                    m_btnPrintReport.Enabled = true;
                    m_btnPreviewReport.Enabled = true;
                    m_btnDelete.Enabled = false;
                    m_btnModiryApp.Enabled = false;
                    m_btnSelectCheck.Enabled = false;
                    m_btnVoid.Enabled = true;

                    // The day count decides two separate windows: one for editing results and one
                    // for editing application details.
                    int intDays = clsPreferenceReportInput.m_intGetConfirmDays(p_strConfirm_dat);

                    //若大于修改结果报告的时间，则无法进行修改
                    if (intDays >= clsPreferenceReportInput.m_intModifyCheckResult)
                    {
                        m_palReportInfo.Enabled = false;
                        m_rtbCheckSummary.m_BlnReadOnly = true;
                        m_rtbAnnotation.m_BlnReadOnly = true;
                        m_btnSaveReport.Enabled = false;
                    }
                    else
                    {
                        m_palReportInfo.Enabled = true;
                        m_rtbCheckSummary.m_BlnReadOnly = false;
                        m_rtbAnnotation.m_BlnReadOnly = false;
                        m_btnSaveReport.Enabled = true;
                    }

                    //若大于修改病人申请信息的时间，则无法进行修改
                    if (intDays >= clsPreferenceReportInput.m_intModifyPatientInfo)
                    {
                        m_btnModiryApp.Enabled = false;
                        m_btnSaveApp.Enabled = false;
                        m_btnSelectCheck.Enabled = false;
                    }
                    else
                    {
                        m_btnModiryApp.Enabled = true;
                        // Inside the window only the modify button reopens; saving application
                        // details and choosing checks stay off until modify mode is entered.
                        m_btnSaveApp.Enabled = false;
                        m_btnSelectCheck.Enabled = false;
                    }
                    m_btnUndoConfirmReport.Enabled = true;
                }
            }
            else if (p_intForm_int == 1)
            {
                // Mode 1 is the application-editing mode: base-info inputs and each control in
                // m_lstCtlEnable are enabled, and the modify button becomes a cancel button.
                if (p_enuReportStatus == LisReportStatus.InitialStatus || p_enuReportStatus == LisReportStatus.ProcessingResult)
                {
                    m_palReportInfo.Enabled = true;
                    m_rtbCheckSummary.m_BlnReadOnly = false;
                    m_rtbAnnotation.m_BlnReadOnly = false;

                    m_palBaseInfoInput.Enabled = true;
                    for (int i = 0; i < m_lstCtlEnable.Count; i++)
                    {
                        m_lstCtlEnable[i].Enabled = true;
                    }
                    m_txtPatientCard.Enabled = true;
                    m_txtCheckNO.Enabled = true;
                    m_cboSampleType.Enabled = true;
                    m_cboSampleStatus.Enabled = true;
                    m_btnConfirmReport.Enabled = true;
                    m_btnSaveReport.Enabled = true;
                    m_btnPrintReport.Enabled = false;
                    m_btnPreviewReport.Enabled = false;
                    m_btnDelete.Enabled = true;

                    m_btnModiryApp.Enabled = true;
                    // The caption "取消" means cancel, so the same button leaves modify mode.
                    m_btnModiryApp.Text = "取消";
                    m_btnSaveApp.Enabled = true;
                    m_btnSelectCheck.Enabled = false;
                    m_rtbAppSummary.Enabled = true;
                    // Voiding is turned off while the application is being edited.
                    m_btnVoid.Enabled = false;
                    if (m_blnModifySendDate == true)
                        m_dtpAcceptDate.Enabled = true;
                    else
                        m_dtpAcceptDate.Enabled = false;

                }
                else if (p_enuReportStatus == LisReportStatus.Commited)
                {
                    m_palReportInfo.Enabled = false;
                    m_rtbCheckSummary.m_BlnReadOnly = true;
                    m_rtbAnnotation.m_BlnReadOnly = true;

                    m_btnConfirmReport.Enabled = false;
                    m_btnSaveReport.Enabled = false;
                    m_btnPrintReport.Enabled = true;
                    m_btnPreviewReport.Enabled = true;
                    m_btnDelete.Enabled = false;


                    m_btnModiryApp.Enabled = false;
                    m_btnSelectCheck.Enabled = false;
                    m_rtbAppSummary.Enabled = false;
                    m_btnVoid.Enabled = true;
                    int intDays = clsPreferenceReportInput.m_intGetConfirmDays(p_strConfirm_dat);

                    //若大于修改结果报告的时间，则无法进行修改
                    if (intDays >= clsPreferenceReportInput.m_intModifyCheckResult)
                    {
                        m_palReportInfo.Enabled = false;
                        m_rtbCheckSummary.m_BlnReadOnly = true;
                        m_rtbAnnotation.m_BlnReadOnly = true;
                        m_btnSaveReport.Enabled = false;
                    }
                    else
                    {
                        m_palReportInfo.Enabled = true;
                        m_rtbCheckSummary.m_BlnReadOnly = false;
                        m_rtbAnnotation.m_BlnReadOnly = false;
                        m_btnSaveReport.Enabled = true;
                    }

                    //若大于修改病人申请信息的时间，则无法进行修改
                    if (intDays >= clsPreferenceReportInput.m_intModifyPatientInfo)
                    {
                        m_btnModiryApp.Enabled = false;
                        m_btnSaveApp.Enabled = false;
                        m_btnSelectCheck.Enabled = false;
                    }
                    else
                    {
                        m_btnModiryApp.Enabled = true;
                        m_btnSaveApp.Enabled = false;
                        m_btnSelectCheck.Enabled = false;
                    }

                }
            }

            if (p_intForm_int == 0)
            {
                // In mode 0, Delete always ends disabled, whatever the status block set above.
                m_btnDelete.Enabled = false;
            }

            // When a custom group login is required but none is set, the save, confirm, associate,
            // save-application, void and modify buttons are all turned off.
            if (clsPreferenceReportInput.m_intNeedLoginCustomGroup == 1 && string.IsNullOrEmpty(clsPreferenceReportInput.m_strLISCustomGroupID))
            {
                m_btnSaveReport.Enabled = false;
                m_btnConfirmReport.Enabled = false;
                m_btnAssociated.Enabled = false;
                m_btnSaveApp.Enabled = false;
                m_btnVoid.Enabled = false;
                m_btnModiryApp.Enabled = false;
            }
            else
            {
                // With the setting at 0, these five buttons end up enabled whatever the status and
                // day checks set above; Confirm keeps its status-based state.
                if (clsPreferenceReportInput.m_intNeedLoginCustomGroup == 0)
                {
                    m_btnSaveReport.Enabled = true;
                    m_btnAssociated.Enabled = true;
                    m_btnSaveApp.Enabled = true;
                    m_btnVoid.Enabled = true;
                    m_btnModiryApp.Enabled = true;
                }
                else
                {
                    //修改默认值：检验报告审核输入，系统设置“员工核收标本”参数没有做严格控制，任何人收标本都可以修改申请信息了在线               
                    m_btnModiryApp.Enabled = true;
                    m_btnSaveApp.Enabled = true;
                    m_btnAssociated.Enabled = true;
                }
            }
            // Device-sample controls are set last, from the same status and confirm date.
            m_mthSetDevRelationUI(p_enuReportStatus, p_strConfirm_dat);
        }


        /// <summary>
        /// Sets the device-sample buttons; add and delete start disabled and are turned on only by
        /// the cases below.
        /// </summary>
        internal void m_mthSetDevRelationUI(LisReportStatus p_enuReportStatus, string p_strConfirm_dat)
        {
            m_btnAddDeviceSample.Enabled = false;
            m_btnDeleteDeviceSample.Enabled = false;
            if (p_enuReportStatus == LisReportStatus.InitialStatus || p_enuReportStatus == LisReportStatus.ProcessingResult)
            {
                m_btnAddDeviceSample.Enabled = true;
                // Deleting a device sample needs at least one sample tab.
                if (m_tabControlSample.TabCount > 0)
                {
                    m_btnDeleteDeviceSample.Enabled = true;
                }
            }
            else
            {
                int intDays = clsPreferenceReportInput.m_intGetConfirmDays(p_strConfirm_dat);
                // A confirmed report inside the result-editing window with sample tabs can only be
                // edited in its binding, not given new samples; outside the window only the two
                // buttons reset above change.
                if (intDays < clsPreferenceReportInput.m_intModifyCheckResult)
                {
                    if (m_tabControlSample.TabCount > 0)
                    {
                        m_btnDeleteDeviceSample.Enabled = true;
                        m_palBindInput.Enabled = true;

                        m_btnConfirmBind.Enabled = false;
                        m_btnModifyBind.Enabled = true;
                        m_btnSyncretize.Enabled = false;
                        m_btnAddDeviceSample.Enabled = false;

                        m_btnImportNewResult.Enabled = true;
                        m_btnImportData.Enabled = true;
                    }
                }

            }
        }

        /// <summary>
        /// On Enter, pads the medical card number to the configured length and runs the query.
        /// </summary>
        private void m_txtPatientCardNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string p_str_病历卡号 = "";
                p_str_病历卡号 = m_txtPatientCardNO.Text.Trim();
                if (p_str_病历卡号.Equals(""))
                {
                    return;
                }
                // The pad length comes from system setting "1203" for the current hjalriria.
                // Convert.ToInt32 throws if the setting is not numeric. With a length of 8, 123
                // becomes 00000123.
                int int_病历卡号长度 = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1203", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                if (!string.IsNullOrEmpty(p_str_病历卡号))
                {
                    if (p_str_病历卡号.Length < int_病历卡号长度)
                    {
                        // Only shorter input is padded; input at or above the length is kept as
                        // typed.
                        m_txtPatientCardNO.Text = p_str_病历卡号.PadLeft(int_病历卡号长度, '0');
                    }
                    else
                    {
                        m_txtPatientCardNO.Text = p_str_病历卡号;
                    }
                }
                // The query runs with null sender and null args, so the query handler must not use
                // either.
                m_btnQuery_Click(null, null);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// WYH acts as a one-shot flag: when it is set, activation reruns the report-list selection
        /// handler once and then clears it.
        /// </summary>
        private void frmHandInputReport_Activated(object sender, EventArgs e)
        {
            if (WYH == true)
            {
                m_dtgReportList_SelectionChanged(null, null);
                WYH = false;
            }
        }
    }
}
