/*
 * Controller logic for an outpatient pharmacy window: dispensing the selected patient's
 * prescription, auditing or returning prescriptions in bulk, cancelling the selected prescription,
 * loading the patient queue and recording a print. m_mthSend checks the live send status, can
 * compute stock subtraction, requires a digital signature, then writes the dispense through
 * m_objDomain. On success the patient's list info is updated and re-placed through
 * m_mthFillListView, the same method m_mthFind uses to distribute patients into the lists. The
 * methods share the viewer's list views, m_objSeleRow, m_objOperator and m_objPatientList. Send,
 * cancel and print read the current selection, so a patient row must be selected before they are
 * called.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        #region 发药
        /// <summary>
        /// 发药
        /// </summary>
        /// <param name="employee">员工ID</param>
        /// <param name="objRecipe">处方</param>
        /// <returns>成功返回大于0</returns>
        public long m_mthSend(string employee, string employeeName, clsOutpatientRecipe_VO objRecipe)
        {
            // Every exception inside is caught and turns into a plain 0 with no message, so a
            // caller cannot tell a thrown error from a refused dispense.
            try
            {
                // Dispensing goes ahead only when both the prescription detail list and the
                // medicine detail list have rows; otherwise the else branch asks the domain to
                // mark the prescription void.
                if (m_objViewer.m_lsvOpRecDetail.Items.Count != 0 && m_objViewer.m_lsvMedicineDetail.Items.Count != 0)
                {
                    // This send record carries window, staff, status and patient keys into the
                    // domain update.
                    clsMedRecipeSend_VO m_objRecipeSend = new clsMedRecipeSend_VO();
                    // m_objOperator is a shared field; its employee ID is overwritten here, and
                    // the same object is set as both treating and sending employee below.
                    m_objOperator.strEmpID = employee;
                    m_objRecipeSend.m_objWindow = new clsOPMedStoreWin_VO();
                    m_objRecipeSend.m_objWindow.m_strWindowID = barbarismWinID;
                    m_objRecipeSend.m_objTreatEmp = m_objOperator;
                    m_objRecipeSend.m_objSendEmp = m_objOperator;
                    // Status 3 is the dispensed state; the same value is written into the list
                    // info on success and is what the "3" send status below reports as already
                    // dispensed.
                    m_objRecipeSend.m_intPStatus = 3;
                    // The Tag must hold a boxed int; any other content makes this unboxing throw,
                    // which the catch turns into a return of 0.
                    m_objRecipeSend.m_intRecipeType = (int)m_objViewer.m_txtMedStore.Tag;
                    m_objRecipeSend.m_strOutpatRecipeID = objRecipe.m_strOutpatRecipeID;
                    // The serial ID comes from sub-item 5 of the first selected patient row; with
                    // no selection or a non-numeric cell this throws and the method returns 0.
                    m_objRecipeSend.m_intSID = int.Parse(m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[5].Text);
                    // The auto-print flag is taken from the selected row info, which m_mthReadIN
                    // sets to "1" after printing.
                    m_objRecipeSend.m_AUTOPRINT_INT = int.Parse(m_objSeleRow.m_strAUTOPRINT_INT);
                    clst_opr_nurseexecute[] arrRecipeExecute = m_mthGetVo(m_objOperator.strEmpID);
                    ///处方发药比较不能两个人同时操作
                    long result = 0;
                    string sendStatus = string.Empty;
                    // Reads the current send status from the store, so a prescription that another
                    // operator has already handled is refused. Only a positive result with status
                    // "2" reaches the dispense path.
                    result = this.m_objDomain.m_lngGetRecipeSendStatusBySid(Convert.ToInt64(m_objRecipeSend.m_intSID), out sendStatus);
                    if (result > 0 && sendStatus == "2")
                    {
                        #region 西药发药
                        clsDS_Outstorage_Detail[] SubtractStorageDetail = null;
                        clsDS_StorageDetail_VO[] objStorageDetail_VO = null;
                        // In subtract mode "1" the stock subtraction is worked out first, and both
                        // arrays are passed on to the update; in any other mode they stay null.
                        if (this.m_objViewer.m_strSubtractMode == "1")
                        {
                            this.m_mthSubtractStorage(employee, objRecipe, ref objStorageDetail_VO, ref SubtractStorageDetail);

                        }
                        #endregion
                        //检查数字签名
                        List<clsDSEncryption_VO> objListDs = null;
                        //判断病人处方处方是否已经缴费，检验发药的数字签名
                        if (!this.m_blnDigitalSign(1, m_objRecipeSend.m_intSID.ToString(), employee, employeeName, out objListDs))
                        {
                            return 0;
                        }
                        ///判断处方是否发生变化
                        result = this.m_objDomain.m_lngUpdateMedRecipeListByID(m_objSeleRow.m_strSENDWINDOWID, m_objRecipeSend, objItems, m_objSeleRow.m_strMEDSTOREID_CHR, m_objViewer.groupBox4.Tag.ToString(), arrRecipeExecute, objStorageDetail_VO, ref SubtractStorageDetail, this.m_objViewer.m_strSubtractMode, objListDs);
                        // A negative result means the prescription changed or was refunded since
                        // it was loaded; the user is told to refresh.
                        if (result < 0)
                        {
                            MessageBox.Show(this.m_objViewer, "发药失败，当前处方已经发生变化（或退费），请刷新后重新操作！", "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return 0;
                        }
                        else
                        {
                            //门诊发药单个发药将his_visitinfo 表的orderswaitingflag_int设置为0
                            this.m_objDomain.m_lngCancelRecipeSendCalledFlag(m_objRecipeSend.m_intSID, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        }

                    }
                    else
                    {
                        // Status "1" means the patient has not been prepared yet. "-1" and "9"
                        // both mean already returned. Any other status, including "2" when the
                        // status query itself failed, returns 0 with no message.
                        if (sendStatus == "1")
                        {
                            MessageBox.Show(this.m_objViewer, "该病人没有配药，不能再进行发药！", "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                        else if (sendStatus == "3")
                        {
                            MessageBox.Show(this.m_objViewer, "该病人已经发药，不能再进行发药！", "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        else if (sendStatus == "-1")
                        {
                            MessageBox.Show(this.m_objViewer, "该病人已经退药，不能再进行发药！", "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        else if (sendStatus == "9")
                        {
                            MessageBox.Show(this.m_objViewer, "该病人已经退药，不能再进行发药！", "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        return 0;

                    }
                    // On this path result is the update's return value and is never negative here,
                    // so only a 0 from the update reaches the failure message.
                    if (!(result > 0))
                    {
                        MessageBox.Show("发药失败！\n请重新发药或与系统管理员联系！", "jalmedor！", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return 0;
                    }
                    else
                    {
                        #region 处理批量发药
                        this.ClearDe();
                        if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                        {
                            // The row Tag holds the patient's clsMedStorePatientListInfo; it is
                            // changed in place to the dispensed state and handed to
                            // m_mthFillListView, so the patient appears in the list matching the
                            // new status.
                            clsMedStorePatientListInfo objinfo = (clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.Items[this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                            // Both the give date and the treat date get the same current time.
                            objinfo.m_datGIVEDATE_DAT = objinfo.m_datTREATDATE_DAT = DateTime.Now;
                            objinfo.m_strPSTATUS_INT = "3";
                            objinfo.m_strSENDNAME = employeeName;
                            objinfo.m_strGIVEEMP_CHR = employee;

                            this.m_mthFillListView(objinfo);
                            this.m_objViewer.m_lsvPatientDetial.Refresh();
                            this.m_objViewer.listViewok.Refresh();
                            this.m_objViewer.lisvBreak.Refresh();
                            // The index is taken before the row is removed. If the removed row is
                            // the last one, the index steps back. With 5 rows and index 4
                            // selected, i becomes 3, which is the last of the 4 remaining rows.
                            // With index 2 selected, i stays 2 and points to the row that moves
                            // up. A single row gives -1, but the count guard then skips selection.
                            int i = this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index;

                            if (i == this.m_objViewer.m_lsvPatientDetial.Items.Count - 1)
                            {
                                i--;
                            }

                            // Name and server number are read from the still-selected row, so this
                            // must run before the RemoveAt below. The first entry in
                            // m_objArrayList with the same server number is taken off.
                            clsCallPatientVo vo = new clsCallPatientVo();
                            vo.m_strPatientName = this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Text.Trim();
                            vo.m_strServerNo = this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[1].Text.Trim();
                            for (int n = 0; n < this.m_objViewer.m_objArrayList.Count; n++)
                            {
                                if (vo.m_strServerNo == ((clsCallPatientVo)this.m_objViewer.m_objArrayList[n]).m_strServerNo)
                                {
                                    this.m_objViewer.m_objArrayList.RemoveAt(n);
                                    break;
                                }
                            }
                            // Removing the row also clears the selection, which is why the index
                            // was saved first.
                            this.m_objViewer.m_lsvPatientDetial.Items.RemoveAt(this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index);

                            if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            {
                                // m_mthSelPatientRow loads the new current patient before the row
                                // is marked selected and focused.
                                this.m_mthSelPatientRow(i);
                                this.m_objViewer.m_lsvPatientDetial.Items[i].Selected = true;
                                this.m_objViewer.m_lsvPatientDetial.Items[i].Focused = true;
                            }
                            this.m_mthCount();
                        }



                        #endregion

                    }
                    return 1;
                }
                else
                {
                    //当处方中的药物都不是可发药 处方置为无效

                    long m_lngSaveFlag = m_objDomain.m_lngSetNullityData(objRecipe.m_strOutpatRecipeID);
                    if (m_lngSaveFlag == 1)
                    {
                        MessageBox.Show("空处方！\n系统己进行无效处理请与系统管理员联系！", "jalmedor！", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        m_objViewer.m_lsvOpRecDetail.Items.Clear();
                        // Patient rows are matched on sub-item 3 against the prescription ID, and
                        // matching rows are removed.
                        for (int i = 0; i < m_objViewer.m_lsvPatientDetial.Items.Count; i++)
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items[i].SubItems[3].Text.Trim() == objRecipe.m_strOutpatRecipeID.ToString().Trim())
                            {
                                m_objViewer.m_lsvPatientDetial.Items.RemoveAt(i);
                            }
                        }
                    }
                    // Counts are refreshed whether or not the void call succeeded.
                    this.m_mthCount();
                    return 0;

                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Builds an out-storage header. The maker is the diagnosing doctor, the store is the
        /// status window's department, form type is 1 and status is 2, and the given employee is
        /// recorded as examiner at the current time. Convert.ToDateTime throws on an unparsable
        /// record date and gives DateTime.MinValue for a null string.
        /// </summary>
        public clsDS_OutStorage_VO m_mthGetOutstorageVo(string m_strEmpID, clsOutpatientRecipe_VO objRecipe)
        {
            clsDS_OutStorage_VO objOutStorage = new clsDS_OutStorage_VO();
            objOutStorage.m_strMAKERID_CHR = objRecipe.m_objDiagDr.strEmpID;
            objOutStorage.m_strDRUGSTOREID_CHR = this.m_objViewer.statusWindows.m_strDeptid;
            objOutStorage.m_intFORMTYPE_INT = 1;
            objOutStorage.m_intSTATUS = 2;
            objOutStorage.m_strPatientid = objRecipe.m_objPatient.m_strPATIENTID_CHR;
            objOutStorage.m_datMAKEORDER_DAT = Convert.ToDateTime(objRecipe.m_strRecordDate);
            objOutStorage.m_datEXAM_DATE = DateTime.Now;
            objOutStorage.m_strEXAMID_CHR = m_strEmpID;
            return objOutStorage;
        }

        #endregion

        #region 处方管理

        /// <param name="status_int">1、表示为审核处方 2、表示为退处方</param>
        private long m_mthOutpatrecipeManage(string employee, clsOutpatientRecipe_VO[] objRecipe, string strRemark, int status_int)
        {
            // As in m_mthSend, any exception returns 0 with no message.
            try
            {
                #region MyRegion
                long m_lngRet = 0;
                // status_int 1 audits the prescriptions and 2 returns them, both in one domain
                // call for the whole array.
                m_lngRet = m_objDomain.m_lngAuditing(objRecipe, status_int, strRemark, employee);
                string message = "";
                // Only the failure text depends on the mode; any value other than 1 gets the
                // return-prescription text.
                if (status_int == 1)
                {
                    message = "审核处方失败！\n请重新发药或与系统管理员联系！";
                }
                else
                {
                    message = "退处方失败！\n请重新发药或与系统管理员联系！";
                }
                #endregion

                if (!(m_lngRet > 0))
                {
                    MessageBox.Show(message, "jalmedor！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                    return 0;
                }
                else
                {
                    this.ClearDe();
                    // For each prescription, the first patient row whose sub-item 0 equals its ID
                    // gets the new confirm state. It is handed to m_mthFillLsv and its row is
                    // removed. Prescriptions with no matching row are skipped.
                    if (objRecipe.Length != 0)
                    {
                        for (int i = 0; i < objRecipe.Length; i++)
                        {
                            for (int j = 0; j < this.m_objViewer.m_lsvPatientDetial.Items.Count; j++)
                            {
                                if (this.m_objViewer.m_lsvPatientDetial.Items[j].SubItems[0].Text == objRecipe[i].m_strOutpatRecipeID)
                                {
                                    objRecipe[i].CONFIRM_INT = status_int;
                                    this.m_mthFillLsv(objRecipe[i]);
                                    this.m_objViewer.m_lsvPatientDetial.Items.RemoveAt(j);
                                    j--;
                                    break;
                                }
                            }
                        }
                    }
                    // After the removals the first remaining row is selected. Unlike m_mthSend, no
                    // detail reload through m_mthSelPatientRow happens here.
                    if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                    {
                        this.m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                        this.m_objViewer.m_lsvPatientDetial.Items[0].Focused = true;
                    }
                    this.m_mthCount();
                    return 1;
                }
            }
            catch
            {
                return 0;
            }




        }

        #endregion

        #region 退处方
        /// <summary>
        /// Cancels the selected patient's prescription using nurse execute records, the serial ID
        /// from sub-item 5, the remark and the login's ID. There is no try block, so a missing
        /// selection or a non-numeric cell throws to the caller.
        /// </summary>
        private void m_mthBreak(string employee, string m_strRemark)
        {
            clst_opr_nurseexecute[] arrRecipeExecute = m_mthGetVo(employee);
            long m_lngRet = 0;

            m_lngRet = m_objDomain.m_lngBreak(arrRecipeExecute, int.Parse(m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[5].Text), m_strRemark, this.m_objViewer.LoginInfo.m_strHjalririaId);

            // Only a return of exactly 1 counts as success; any other value shows the failure
            // message and leaves the lists unchanged.
            if (m_lngRet == 1)
            {
                clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "已成功退处方！");
                ClearDe();
                #region 处理批量退处方
                // The patient's info is set to status "-1", the value m_mthSend reports as already
                // returned, and stamped with the return time. It is re-placed through
                // m_mthFillListView before its row is removed.
                clsMedStorePatientListInfo objinfo = (clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.Items[this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                objinfo.m_datRETURNDATE_DAT = DateTime.Now;
                objinfo.m_strPSTATUS_INT = "-1";
                this.m_mthFillListView(objinfo);
                this.m_objViewer.m_lsvPatientDetial.Refresh();
                this.m_objViewer.listViewok.Refresh();
                this.m_objViewer.lisvBreak.Refresh();
                this.m_objViewer.m_lsvPatientDetial.Items.RemoveAt(this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index);
                if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    // Selection moves to the first remaining row, not to the neighbour of the
                    // removed row as in m_mthSend.
                    this.m_mthSelPatientRow(0);
                    this.m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                    this.m_objViewer.m_lsvPatientDetial.Items[0].Focused = true;
                }
                #endregion

                this.m_mthCount();

            }
            else
            {
                clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "退处方失败！");
            }
        }
        #endregion

        #region 查询病人
        /// <summary>
        /// 获发药病人列表
        /// </summary>
        public void m_mthFind()
        {
            // The refresh timer is switched off at the start of a search and is not switched back
            // on here.
            this.m_objViewer.m_timer.Enabled = false;
            // With m_intYX == 1 an extra unprinted list exists, and the tab indices shift by one.
            // Tabs 0 to 3 are then lstUnprint, m_lsvPatientDetial, listViewok and lisvBreak. With
            // 0 they are m_lsvPatientDetial, listViewok and lisvBreak at tabs 0 to 2.
            if (m_objViewer.m_intYX == 1)
            {

                m_objViewer.lstUnprint.Items.Clear();

            }
            this.m_objViewer.m_lsvPatientDetial.Items.Clear();
            this.m_objViewer.listViewok.Items.Clear();
            this.m_objViewer.lisvBreak.Items.Clear();
            this.m_objViewer.m_lsvOpRecDetail.Items.Clear();
            this.m_objViewer.m_lsvMedicineDetail.Items.Clear();
            this.m_objViewer.m_lblCount.Text = "0";
            this.m_objViewer.m_lblMedMny.Text = "0";
            this.m_objViewer.m_lblRecipeMny.Text = "0";
            DataTable m_objTab = null;
            string strCardNO = "";
            string strPatName = "";

            // In locate-by-find mode the card and name filters stay empty, so the query returns
            // the whole date range and the patient is found locally below by selecting the
            // matching row.
            if (!this.m_blnIsLocateByFind)
            {
                strCardNO = m_objViewer.m_txtPatientCard.Text.Trim();
                strPatName = m_objViewer.m_txtPatient.Text.Trim();
            }

            // Dates are turned into culture-dependent short strings and parsed back with the same
            // culture for the caption below.
            string beginDate = m_objViewer.dateTimePicker1.Value.ToShortDateString();
            string endDate = m_objViewer.dateTimePicker2.Value.ToShortDateString();
            // Only the highlighted part of tbfName is used, not its full text.
            string patientname = m_objViewer.tbfName.SelectedText.Trim();//病人姓名
 
            long m_lngRet = m_objDomain.m_lngGetPatientListOnline(m_objViewer.statusWindows.statusTone, m_objViewer.statusWindows.strStorageID, m_objViewer.statusWindows.strWindowID, strCardNO, strPatName, string.Empty, beginDate, endDate, false, m_objViewer.m_intPatientGreen, out m_objTab, m_objViewer.m_strDiagDeptID, false, this.m_objViewer.m_strNoDiagDeptID, patientname);

            // Rows are only read when the call returned a positive value; a failed call or an
            // empty table falls to the else branch.
            if ((m_lngRet > 0) && (m_objTab.Rows.Count > 0))
            {
                // The table rows are converted into the shared m_objPatientList, which is passed
                // by ref.
                m_mthDataTableToList(m_objTab, ref m_objPatientList);
                
                // y is compared with x, so the newest treat date comes first: 10:00 sorts ahead of
                // 9:00. List.Sort is not stable, so equal times may come out in any order.
                m_objPatientList.Sort((x, y) => y.m_datTREATDATE_DAT.CompareTo(x.m_datTREATDATE_DAT));

                // m_mthFillListView places each patient into the list that matches its state.
                for (int i = 0; i < m_objPatientList.Count; i++)
                {
                    m_mthFillListView(m_objPatientList[i]);
                }
                m_objViewer.m_lsvPatientDetial.Refresh();
                m_objViewer.listViewok.Refresh();
                m_objViewer.lisvBreak.Refresh();
                // The caption shows the range as two-digit year-month-day values joined by 至.
                this.m_objViewer.textBox1.Text = Convert.ToDateTime(beginDate).ToString("yy-MM-dd") + "至" + Convert.ToDateTime(endDate).ToString("yy-MM-dd");
                this.m_objViewer.textBox1.Visible = true;
                // Normal search selects the first row of the list behind the current tab and
                // scrolls it into view.
                if (!this.m_blnIsLocateByFind)
                {
                    if (m_objViewer.m_intYX == 0)
                    {
                        if (this.m_objViewer.tab.SelectedIndex == 0)
                        {
                            if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            {
                                this.m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                                this.m_objViewer.m_lsvPatientDetial.Items[0].EnsureVisible();
                            }
                        }
                        else if (this.m_objViewer.tab.SelectedIndex == 1)
                        {
                            if (this.m_objViewer.listViewok.Items.Count > 0)
                            {
                                this.m_objViewer.listViewok.Items[0].Selected = true;
                                this.m_objViewer.listViewok.Items[0].EnsureVisible();
                            }
                        }
                        else if (this.m_objViewer.tab.SelectedIndex ==2)
                        {
                            if (this.m_objViewer.lisvBreak.Items.Count > 0)
                            {
                                this.m_objViewer.lisvBreak.Items[0].Selected = true;
                                this.m_objViewer.lisvBreak.Items[0].EnsureVisible();
                            }
                        }
                    }
                    else
                    {
                        if (this.m_objViewer.tab.SelectedIndex == 0)
                        {
                            if (this.m_objViewer.lstUnprint.Items.Count > 0)
                            {
                                this.m_objViewer.lstUnprint.Items[0].Selected = true;
                                this.m_objViewer.lstUnprint.Items[0].EnsureVisible();
                            }

                        }
                        else if (this.m_objViewer.tab.SelectedIndex==1)
                        {
                            if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            {
                                this.m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                                this.m_objViewer.m_lsvPatientDetial.Items[0].EnsureVisible();
                            }
                        }
                        else if (this.m_objViewer.tab.SelectedIndex == 2)
                        {
                            if (this.m_objViewer.listViewok.Items.Count > 0)
                            {
                                this.m_objViewer.listViewok.Items[0].Selected = true;
                                this.m_objViewer.listViewok.Items[0].EnsureVisible();
                            }

                        }
                        else if (this.m_objViewer.tab.SelectedIndex == 3)
                        {
                            if (this.m_objViewer.lisvBreak.Items.Count > 0)
                            {
                                this.m_objViewer.lisvBreak.Items[0].Selected = true;
                                this.m_objViewer.lisvBreak.Items[0].EnsureVisible();
                            }
                        }
                    }
                }
                else
                {
                    // Locate mode scans the current tab's list. A non-empty card text must equal
                    // the card ID exactly. Otherwise the patient name text is matched as a prefix
                    // of the name, and an empty name matches the first row. Only the first hit is
                    // selected and scrolled to.
                    if (m_objViewer.m_intYX == 0)
                    {
                        if (this.m_objViewer.tab.SelectedIndex == 0)
                        {
                            if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            {
                                foreach (ListViewItem item in this.m_objViewer.m_lsvPatientDetial.Items)
                                {
                                    var Card = m_objViewer.m_txtPatientCard.Text.Trim();
                                    // The Tag is read with as, so the tag object is used directly
                                    // with no cast exception.
                                    var PatName = item.Tag as clsMedStorePatientListInfo;
                                    if (Card != "")
                                    {
                                        if (PatName.m_strPATIENTCARDID_CHR == Card)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // The Card variable is reused to hold the name text for
                                        // the prefix match.
                                        Card = m_objViewer.m_txtPatient.Text.Trim();
                                        if (PatName.m_strNAME_VCHR.StartsWith(Card))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (this.m_objViewer.tab.SelectedIndex == 1)
                        {
                            // Same card-or-name match as above, run against listViewok.
                            if (this.m_objViewer.listViewok.Items.Count > 0)
                            {
                                foreach (ListViewItem item in this.m_objViewer.listViewok.Items)
                                {
                                    var Card = m_objViewer.m_txtPatientCard.Text.Trim();
                                    var PatName = item.Tag as clsMedStorePatientListInfo;
                                    if (Card != "")
                                    {
                                        if (PatName.m_strPATIENTCARDID_CHR == Card)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        Card = m_objViewer.m_txtPatient.Text.Trim();
                                        if (PatName.m_strNAME_VCHR.StartsWith(Card))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (this.m_objViewer.tab.SelectedIndex == 2)
                        {
                            // Same match against lisvBreak.
                            if (this.m_objViewer.lisvBreak.Items.Count > 0)
                            {
                                foreach (ListViewItem item in this.m_objViewer.lisvBreak.Items)
                                {
                                    var Card = m_objViewer.m_txtPatientCard.Text.Trim();
                                    var PatName = item.Tag as clsMedStorePatientListInfo;
                                    if (Card != "")
                                    {
                                        if (PatName.m_strPATIENTCARDID_CHR == Card)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        Card = m_objViewer.m_txtPatient.Text.Trim();
                                        if (PatName.m_strNAME_VCHR.StartsWith(Card))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With the unprinted tab present, the same match runs against lstUnprint
                        // at tab 0, and the other lists sit one tab later.
                        if (this.m_objViewer.tab.SelectedIndex == 0)
                        {
                            if (this.m_objViewer.lstUnprint.Items.Count > 0)
                            {
                                foreach (ListViewItem item in this.m_objViewer.lstUnprint.Items)
                                {
                                    var Card = m_objViewer.m_txtPatientCard.Text.Trim();
                                    var PatName = item.Tag as clsMedStorePatientListInfo;
                                    if (Card != "")
                                    {
                                        if (PatName.m_strPATIENTCARDID_CHR == Card)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        Card = m_objViewer.m_txtPatient.Text.Trim();
                                        if (PatName.m_strNAME_VCHR.StartsWith(Card))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (this.m_objViewer.tab.SelectedIndex == 1)
                        {
                            if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            {
                                foreach (ListViewItem item in this.m_objViewer.m_lsvPatientDetial.Items)
                                {
                                    var Card = m_objViewer.m_txtPatientCard.Text.Trim();
                                    var PatName = item.Tag as clsMedStorePatientListInfo;
                                    if (Card != "")
                                    {
                                        if (PatName.m_strPATIENTCARDID_CHR == Card)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        Card = m_objViewer.m_txtPatient.Text.Trim();
                                        if (PatName.m_strNAME_VCHR.StartsWith(Card))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (this.m_objViewer.tab.SelectedIndex == 2)
                        {
                            if (this.m_objViewer.listViewok.Items.Count > 0)
                            {
                                foreach (ListViewItem item in this.m_objViewer.listViewok.Items)
                                {
                                    var Card = m_objViewer.m_txtPatientCard.Text.Trim();
                                    var PatName = item.Tag as clsMedStorePatientListInfo;
                                    if (Card != "")
                                    {
                                        if (PatName.m_strPATIENTCARDID_CHR == Card)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        Card = m_objViewer.m_txtPatient.Text.Trim();
                                        if (PatName.m_strNAME_VCHR.StartsWith(Card))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (this.m_objViewer.tab.SelectedIndex == 3)
                        {
                            if (this.m_objViewer.lisvBreak.Items.Count > 0)
                            {
                                foreach (ListViewItem item in this.m_objViewer.lisvBreak.Items)
                                {
                                    var Card = m_objViewer.m_txtPatientCard.Text.Trim();
                                    var PatName = item.Tag as clsMedStorePatientListInfo;
                                    if (Card != "")
                                    {
                                        if (PatName.m_strPATIENTCARDID_CHR == Card)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        Card = m_objViewer.m_txtPatient.Text.Trim();
                                        if (PatName.m_strNAME_VCHR.StartsWith(Card))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            else
            {
                // No patients or a failed query leaves the detail lists and the count and money
                // labels at zero.
                this.m_objViewer.m_lsvMedicineDetail.Items.Clear();
                this.m_objViewer.m_lsvOpRecDetail.Items.Clear();
                this.m_objViewer.m_lblCount.Text = "0";
                this.m_objViewer.m_lblMedMny.Text = "0";
                this.m_objViewer.m_lblRecipeMny.Text = "0";
            }
            // The counts are refreshed and focus returns to the card box, ready for the next scan.
            FindClear();
            this.m_mthCount();
            this.m_objViewer.m_txtPatientCard.Focus();
            this.m_objViewer.m_txtPatientCard.Select();
        }
        #endregion
        #region 打印
        /// <summary>
        /// Records a print only while btnPrint.Tag is "0". It reports success for the selected
        /// serial ID, marks m_objSeleRow as auto-printed and writes it back to the selected row's
        /// Tag. The button Tag is then set to "1", so another call does nothing while it stays "1".
        /// </summary>
        public void m_mthReadIN()
        {
            if ((string)this.m_objViewer.btnPrint.Tag == "0")
            {
                // A Tag that is not a string makes the cast above throw; a null Tag reads as not
                // "0" and skips the block.
                this.m_objDomain.m_lngPrintSucc("0128", int.Parse(m_objSeleRow.m_strSID_INT), 0);
                // m_mthSend later copies this flag into the send record's auto-print field.
                m_objSeleRow.m_strAUTOPRINT_INT = "1";
                this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag = this.m_objSeleRow;
                this.m_objViewer.btnPrint.Tag = "1";
            }
        }
        #endregion
    }
}
