/*
 * Controller code for an ultrasound workstation form held in m_objViewer. It fills grouped report
 * lists and sets the Save, Commit and Audit buttons from a report's status. It also validates and
 * saves registrations and reports through m_objDomain, and loads a selected application or
 * registered report into the form. m_mthSave and m_mthSaveApply both go through m_lngSaveRecord,
 * which creates or modifies the report and, in its finally block, re-reads the stored status and
 * passes it to m_mthResetBtnStatus. The fields m_strAddOrEdit, m_blnApply, m_strPathologyID and
 * m_lstApplyID carry state from one call to the next: m_mthGetInfo sets "Add" or "Edit", a
 * successful add switches the mode to "Edit", and later saves follow that mode. A key handler at
 * the end starts image capture through the form's capture button.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class clsCtlBultrasoundWorkStation_SZ : clsController_Base
    {

        #region 控件事件

        /// <summary>
        /// 列表控件代理赋值
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_dicResult"></param>
        public void m_mthListControlInvoke(System.Windows.Forms.ListView p_objControl, Dictionary<string, ListViewItem[]> p_dicResult)
        {
            // Null input does nothing. When the call comes from another thread and the control's
            // handle exists, the method posts itself to the control's thread with BeginInvoke and
            // returns at once. The list is then filled later, and the caller does not wait for it.
            if (p_dicResult != null && p_objControl != null)
            {
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    p_objControl.BeginInvoke(new Action<System.Windows.Forms.ListView, Dictionary<string, ListViewItem[]>>(m_mthListControlInvoke), p_objControl, p_dicResult);
                    return;
                }
                if (p_objControl != null)
                {
                    // BeginUpdate stops repainting while the groups and items are rebuilt. The
                    // EndUpdate in the finally block must run even when filling fails, or the list
                    // would stay frozen.
                    p_objControl.BeginUpdate();
                    try
                    {
                        ListViewItem[] lsvItemArray = null;
                        //清除旧的listview items
                        p_objControl.Groups.Clear();
                        // Groups and items are both cleared, so every call replaces the whole list
                        // and nothing from an earlier fill survives.
                        p_objControl.Items.Clear();
                        p_objControl.ShowGroups = true;
                        // All three groups are created even when the dictionary holds no items for
                        // them. Each group's Name matches the dictionary key whose items go into
                        // it: FinishList, AuditedList and RetrialList.
                        ListViewGroup listGroup_Finish = new ListViewGroup("已完成");
                        listGroup_Finish.Name = "FinishList";
                        listGroup_Finish.Header = "已完成";
                        listGroup_Finish.HeaderAlignment = HorizontalAlignment.Center;
                        p_objControl.Groups.Add(listGroup_Finish);
                        ListViewGroup listGroup_Audited = new ListViewGroup("已审核");
                        listGroup_Audited.Name = "AuditedList";
                        listGroup_Audited.Header = "已审核";
                        listGroup_Audited.HeaderAlignment = HorizontalAlignment.Center;
                        p_objControl.Groups.Add(listGroup_Audited);
                        ListViewGroup listGroup_Retrial = new ListViewGroup("已退审");  //已退审
                        listGroup_Retrial.Name = "RetrialList";
                        listGroup_Retrial.Header = "已退审";
                        listGroup_Retrial.HeaderAlignment = HorizontalAlignment.Center;
                        p_objControl.Groups.Add(listGroup_Retrial);
                        // Keys other than the three group names are ignored. The order of the
                        // groups on screen follows the Groups.Add calls above, not the
                        // dictionary's key order.
                        foreach (var key in p_dicResult.Keys)
                        {
                            if (key == "FinishList")
                            {
                                lsvItemArray = p_dicResult[key];
                                if (lsvItemArray != null && lsvItemArray.Length > 0)
                                {
                                    foreach (var item in lsvItemArray)
                                    {
                                        // An item already in the list is skipped, for example the
                                        // same ListViewItem object given under two keys. Such an
                                        // item therefore appears only in the first group that
                                        // added it. Each item is added to both its group and
                                        // Items, because putting an item in a group does not by
                                        // itself show it in the ListView.
                                        if (!p_objControl.Items.Contains(item))
                                        {
                                            listGroup_Finish.Items.Add(item);
                                            p_objControl.Items.Add(item);
                                        }
                                    }
                                }
                                continue;
                            }
                            else if (key == "AuditedList")
                            {
                                lsvItemArray = p_dicResult[key];
                                if (lsvItemArray != null && lsvItemArray.Length > 0)
                                {
                                    foreach (var item in lsvItemArray)
                                    {
                                        if (!p_objControl.Items.Contains(item))
                                        {
                                            listGroup_Audited.Items.Add(item);
                                            p_objControl.Items.Add(item);
                                        }
                                    }
                                }
                                continue;
                            }
                            else if (key == "RetrialList")  //已退审
                            {
                                lsvItemArray = p_dicResult[key];
                                if (lsvItemArray != null && lsvItemArray.Length > 0)
                                {
                                    foreach (var item in lsvItemArray)
                                    {
                                        if (!p_objControl.Items.Contains(item))
                                        {
                                            listGroup_Retrial.Items.Add(item);
                                            p_objControl.Items.Add(item);
                                        }
                                    }
                                }
                                continue;
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        // Errors while filling are logged and not rethrown. The caller gets no
                        // signal, and the list keeps whatever was added before the failure.
                        clsLogText objLog = new clsLogText();
                        objLog.LogError(ex);
                    }
                    finally
                    {
                        p_objControl.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// 设置按钮状态（统一管理状态改变时按钮可用性）
        /// </summary>
        /// <param name="p_intRptStatus">状态</param>
        public void m_mthResetBtnStatus(int p_intRptStatus)
        {
            try
            {
                // Maps stored status codes to the enum overload (a saved report as a new one). An
                // unknown code leaves the buttons as they were.
                switch (p_intRptStatus)
                {
                    // The enum overload has no case for SAVE, so SAVE goes through the New case,
                    // which enables Save and Commit.
                    case (int)RISREPORT.SAVE:
                    case (int)RISREPORT.New:
                        m_mthResetBtnStatus(RISREPORT.New);
                        break;
                    case (int)RISREPORT.Retrial:
                        m_mthResetBtnStatus(RISREPORT.Retrial);
                        break;
                    case (int)RISREPORT.Commit:
                        m_mthResetBtnStatus(RISREPORT.Commit);
                        break;
                    case (int)RISREPORT.Audit:
                        m_mthResetBtnStatus(RISREPORT.Audit);
                        break;
                    case (int)RISREPORT.Revert:
                        m_mthResetBtnStatus(RISREPORT.Revert);
                        break;

                }
            }
            catch (Exception er)
            {
                clsLogText logText = new clsLogText();  //日志记载
                logText.LogError(er.ToString());
            }
        }

        /// <summary>
        /// 设置按钮状态（统一管理状态改变时按钮可用性）
        /// </summary>
        /// <param name="p_objEnum">状态</param>
        public void m_mthResetBtnStatus(RISREPORT p_objEnum)
        {
            try
            {
                // New and Retrial enable Save and Commit and disable Audit. Commit disables Save
                // and Commit and leaves Audit to the role flag. Audit disables all three buttons.
                // Revert enables Save, disables Commit and leaves Audit to the role flag. Any
                // other value changes nothing.
                switch ((int)p_objEnum)
                {
                    case (int)RISREPORT.New:
                        m_objViewer.m_btnSave.Enabled = true;
                        m_objViewer.m_btnCommit.Enabled = true;
                        m_objViewer.m_btnAudit.Enabled = false;
                        break;

                    case (int)RISREPORT.Retrial: //已退审状态 保存按钮与提交按钮为可用状态
                        m_objViewer.m_btnSave.Enabled = true;
                        m_objViewer.m_btnCommit.Enabled = true;
                        m_objViewer.m_btnAudit.Enabled = false;
                        break;
                    case (int)RISREPORT.Commit:
                        m_objViewer.m_btnSave.Enabled = false;
                        m_objViewer.m_btnCommit.Enabled = false;
                        // Audit is enabled only when the viewer's m_blnHasAuditReportRole flag is
                        // set. For a committed report without that flag, none of the three buttons
                        // is enabled.
                        if (m_objViewer.m_blnHasAuditReportRole)
                            m_objViewer.m_btnAudit.Enabled = true;
                        else
                            m_objViewer.m_btnAudit.Enabled = false;
                        break;
                    case (int)RISREPORT.Audit:
                        m_objViewer.m_btnSave.Enabled = false;
                        m_objViewer.m_btnCommit.Enabled = false;
                        m_objViewer.m_btnAudit.Enabled = false;
                        break;
                    // A reverted report can be saved again but Commit stays disabled here. Whether
                    // it can be audited again still depends on the role flag.
                    case (int)RISREPORT.Revert:
                        m_objViewer.m_btnSave.Enabled = true;
                        m_objViewer.m_btnCommit.Enabled = false;
                        if (m_objViewer.m_blnHasAuditReportRole)
                            m_objViewer.m_btnAudit.Enabled = true;
                        else
                            m_objViewer.m_btnAudit.Enabled = false;
                        break;
                }
            }
            catch (Exception er)
            {
                // A failure while setting the buttons is logged, and any buttons already changed
                // keep their new state.
                clsLogText logText = new clsLogText();  //日志记载
                logText.LogError(er.ToString());
            }
        }

        /// <summary>
        /// 保存申请单信息
        /// </summary>
        /// <returns>返回操作是否成功</returns>
        public bool m_mthSaveApply()
        {
            bool blnOk = true;
            try
            {
                // Turning an application into a registration (m_blnApply, set by m_mthGetInfo for
                // type 0) needs the application number. A blank number stops the save before
                // anything is written.
                if (m_blnApply == true && (m_objViewer.m_txtApplyID.Text.Trim() == string.Empty))
                {
                    MessageBox.Show("申请单转为正式登记资料时，申请单号不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The patient name is required in every mode. Focus moves to the name box so the
                // user can fill it in.
                if (m_objViewer.m_txtName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("姓名不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_objViewer.m_txtName.Focus();
                    return false;
                }

                // Only a new registration resets the two numeric fields to 0 and checks the
                // patient card, creating one if needed. If m_blnCheckPatientInfo fails, the save
                // is abandoned and nothing is stored.
                if (m_strAddOrEdit == "Add")
                {
                    //心动周期 收缩百分值 初始值为0
                    m_objViewer.m_objNumHeart.Value = 0;
                    m_objViewer.m_objNumPositive.Value = 0;
                    if (m_blnCheckPatientInfo() == false) return false;
                }

                //保存报告单
                clsUltraSoundReport objReport = null;
                // m_lngSaveRecord returns a positive value on success and fills objReport. Any
                // other result makes this method return false, and no lists are touched.
                if (m_lngSaveRecord(m_strAddOrEdit, out objReport) > 0)
                {
                    //检验申请单已转入/取消转入？
                    if (m_strAddOrEdit.Equals("Add"))
                    {
                        // The row of the application that was just converted is removed, so it
                        // cannot be registered a second time.
                        if (m_blnApply)
                        {
                            //已转入，从申请单表去除
                            m_mthRemoveApplyListSelectedItem();
                        }
                        m_objViewer.m_lblNewInfo.Visible = false;//新增和编辑之后及时显示該标记
                        m_strPathologyID = m_objViewer.m_txtBultraSoundID.Text.Trim();
                        // With the mode switched to Edit, a second save of the same form modifies
                        // the stored report instead of creating another one.
                        m_strAddOrEdit = "Edit";
                        m_objViewer.m_btnSave.Tag = m_objViewer.m_strReportID;//设置记录编号
                        // The row's text is its position. With 4 rows already in the register
                        // list, the new row shows 5. Its Name holds the ultrasound number, which
                        // later lookups by Name use to find the row. Its Tag holds the saved
                        // report.
                        ListViewItem item = new ListViewItem(Convert.ToString(m_objViewer.lsvRegisterList.Items.Count + 1), 0);
                        item.Name = m_objViewer.m_txtBultraSoundID.Text.Trim();
                        item.SubItems.Add(m_objViewer.m_cboInType.Text);
                        item.SubItems.Add(m_objViewer.m_txtBultraSoundID.Text);
                        item.SubItems.Add(m_objViewer.m_txtName.Text);
                        item.SubItems.Add(m_objViewer.m_cboSex.Text);
                        item.SubItems.Add(m_objViewer.m_txtAge.Text);
                        item.Tag = objReport;
                        m_objViewer.lsvRegisterList.Items.Add(item);
                        m_objViewer.lsvRegisterList.Refresh();
                        // The support tab is set to index 1 and the main tab to index 3, so the
                        // form goes on to image processing after the registration.
                        m_objViewer.m_ctcSupport.SelectedIndex = 1; //切换到登记列表
                        m_objViewer.m_ctcMain.SelectedIndex = 3;//进入图像处理
                    }
                }
                else
                {
                    blnOk = false;
                }
            }
            catch (Exception er)
            {
                clsLogText logText = new clsLogText();  //日志记载
                logText.LogError(er.ToString());
            }
            return blnOk;
        }

        /// <summary>
        /// 保存表单
        /// </summary>
        /// <param name="p_strAddOrEdit">新增或编辑操作</param>
        /// <param name="p_objReport">报告单</param>
        /// <returns>返回操作是否成功</returns>
        private long m_lngSaveRecord(string p_strAddOrEdit, out clsUltraSoundReport p_objReport)
        {
            // The result is the domain's return value, and a positive value means success.
            // p_objReport is set to null first, so the out parameter is assigned on every path,
            // including an exception.
            long lngRes = 0;
            p_objReport = null;

            try
            {
                // The report is built from the form's current fields, then given the viewer's
                // hjalriria ID and the execution department before it is stored.
                p_objReport = m_objViewer.m_objGetReport();
                p_objReport.m_strHjalririaID = m_objViewer.m_strHjalririaID;
                p_objReport.m_strExecDeptID = _strExecDeptID;
                if (p_strAddOrEdit == "Add")
                {
                    // The report ID is blanked before creation. If creation then fails, the
                    // finally block finds no ID and does not reload a report from an earlier
                    // record.
                    m_objViewer.m_strReportID = "";//新增是报告id置空
                    string strReportID = string.Empty;
                    #region 影像技师生成报告模式

                    // In report model "1", an application that has an ID is grouped with similar
                    // applications of the same m_strBSTypeID, and a single report is created for
                    // the whole group.
                    if (m_objViewer.m_strReportModel == "1")
                    {
                        if (!string.IsNullOrWhiteSpace(p_objReport.m_strApplyID))
                        {
                            List<clsBultraSoundApplyVO> lsApplyList = null;

                            // When the domain finds no similar applications, control falls through
                            // to the single-report path below.
                            lngRes = m_objDomain.m_lngGetSimilarApplyDataByApplyID(m_objViewer.m_strBSTypeID, p_objReport.m_strApplyID, out lsApplyList);

                            if (lsApplyList != null && lsApplyList.Count > 0)
                            {
                                // m_lstApplyID is rebuilt with the report's own application first,
                                // then the others sorted by application ID with duplicates
                                // dropped. Example: own ID A3 and similar IDs A5, A3, A1 give A3,
                                // A1, A5. m_mthSave reads this field afterwards to clear rows from
                                // the application list.
                                m_lstApplyID = new List<string>();

                                m_lstApplyID.Add(p_objReport.m_strApplyID);
                                foreach (var apply in lsApplyList.OrderBy(s => s.m_strApplyID).ToList())
                                {
                                    if (!m_lstApplyID.Contains(apply.m_strApplyID))
                                    {
                                        m_lstApplyID.Add(apply.m_strApplyID);
                                    }
                                }

                                lngRes = m_objDomain.m_lngCreateNewReport(m_lstApplyID, p_objReport, out strReportID);

                                // As in the single-report path, the new ID is stored only when
                                // creation succeeded and a non-blank ID came back.
                                if (lngRes > 0 && !string.IsNullOrWhiteSpace(strReportID))
                                {
                                    m_objViewer.m_strReportID = strReportID;
                                    p_objReport.m_strReportID = strReportID;
                                }
                                // Returning here skips the single-report creation, but the finally
                                // block still runs and re-reads the new report.
                                return lngRes;
                            }
                        }
                    }
                    #endregion

                    // The new ID is written to both the viewer and the report only when creation
                    // succeeded and an ID came back.
                    lngRes = m_objDomain.m_lngCreateNewReport(p_objReport, out strReportID);
                    if (lngRes > 0 && !string.IsNullOrWhiteSpace(strReportID))
                    {
                        m_objViewer.m_strReportID = strReportID;
                        p_objReport.m_strReportID = strReportID;
                    }
                }
                else if (p_strAddOrEdit == "Edit")
                {
                    // Edit leaves the viewer's m_strReportID as it is, so the finally block
                    // re-reads the report already being edited.
                    lngRes = m_objDomain.m_lngModify(p_objReport);
                }
            }
            catch (Exception error)
            {
                // Any exception turns the result into 0, which callers treat as a failed save.
                lngRes = 0;
                clsLogText logText = new clsLogText();  //日志记载
                logText.LogError(error.ToString());
            }
            finally
            {

                #region 影像技师生成报告模式
                // This block runs after every path, including the early return and an exception.
                // When a report ID is known, the stored copy supplies m_strOtherID and the status,
                // and the buttons are reset to that status. m_strOtherID is copied into the
                // ultrasound-number box only when the box is still empty, so a number the user
                // typed is kept.
                if (!string.IsNullOrWhiteSpace(m_objViewer.m_strReportID))
                {
                    List<clsUltraSoundReport> lstRpt = null;
                    m_objDomain.m_lngGetReportInfoByRptID(m_objViewer.m_strReportID, out lstRpt);
                    if (lstRpt != null && lstRpt.Count > 0)
                    {
                        if (string.IsNullOrWhiteSpace(m_objViewer.m_txtBultraSoundID.Text.Trim()))
                            m_objViewer.m_txtBultraSoundID.Text = lstRpt[0].m_strOtherID;
                        p_objReport.m_strOtherID = lstRpt[0].m_strOtherID;
                        p_objReport.m_intStatus = lstRpt[0].m_intStatus;
                        m_mthResetBtnStatus(p_objReport.m_intStatus);
                    }
                }
                #endregion
            }

            // Stays 0 when the mode is neither "Add" nor "Edit". After an exception it is 0.
            return lngRes;
        }


        /// <summary>
        /// 增加或修改纪录
        /// </summary>
        /// <param name="blnReuse">是否重用操作</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool m_mthSave(bool blnReuse)
        {
            bool blnOk = true;
            bool isAdd = false;//保存完后弹出“图像处理”窗口
            // The mode is read before saving because a successful add switches m_strAddOrEdit to
            // Edit further down. The image-processing step at the end still needs to know that
            // this save was an add.
            if (m_strAddOrEdit.Equals("Add"))
            {
                isAdd = true;
            }

            try
            {
                //检查基本信息
                if (m_blnCheckBaseInfo(blnReuse) == false) return false;

                //1、记录报告单
                clsUltraSoundReport objReport = null;

                // If the base-info check fails, the method returns false before anything is saved.
                // A save result that is not positive sets the return value to false and skips all
                // list updates.
                if (m_lngSaveRecord(m_strAddOrEdit, out objReport) > 0)
                {
                    // finishDate takes the report date of the report that was just saved.
                    this.finishDate = objReport.m_dtmReportDate;
                    //3、重用-新增
                    if (m_strAddOrEdit.Equals("Add"))
                    {
                        #region 影像技师生成报告模式 2020-07

                        // In report model "1", one add may cover a group of applications, so both
                        // lists are updated from the stored group rather than from this single
                        // report.
                        if (objReport != null)
                            if (m_objViewer.m_strReportModel == "1")
                            {
                                if (!string.IsNullOrWhiteSpace(objReport.m_strApplyID))
                                {
                                    // If m_lngSaveRecord left no group in m_lstApplyID, the
                                    // similar applications are fetched again and the group is
                                    // built the same way: own ID first, then the rest in ID order
                                    // without duplicates.
                                    if (m_lstApplyID == null || m_lstApplyID.Count <= 0)
                                    {
                                        List<clsBultraSoundApplyVO> lsApplyList = null;

                                        m_objDomain.m_lngGetSimilarApplyDataByApplyID(m_objViewer.m_strBSTypeID, objReport.m_strApplyID, out lsApplyList);

                                        if (lsApplyList != null && lsApplyList.Count > 0)
                                        {
                                            m_lstApplyID = new List<string>();

                                            m_lstApplyID.Add(objReport.m_strApplyID);
                                            foreach (var apply in lsApplyList.OrderBy(s => s.m_strApplyID).ToList())
                                            {
                                                if (!m_lstApplyID.Contains(apply.m_strApplyID))
                                                {
                                                    m_lstApplyID.Add(apply.m_strApplyID);
                                                }
                                            }
                                        }
                                    }

                                    if (m_lstApplyID != null && m_lstApplyID.Count > 0)
                                    {
                                        ListViewItem lsvItem2 = null;
                                        // Each application in the group is removed from the
                                        // application list by matching a row's Name to the
                                        // application ID. IDs that have no row are passed over.
                                        foreach (var strApplyID in m_lstApplyID)
                                        {
                                            lsvItem2 = null;
                                            if (m_objViewer.lsvApplyList.Items.Count > 0)
                                            {
                                                // Rows are searched by Name with FirstOrDefault, so
                                                // only the first row with a given application ID is
                                                // removed.
                                                lsvItem2 = m_objViewer.lsvApplyList.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Name == strApplyID);
                                            }
                                            //关联申请单在申请单列表中去掉
                                            if (lsvItem2 != null)
                                            {
                                                m_objViewer.lsvApplyList.BeginUpdate();
                                                m_objViewer.lsvApplyList.Items.Remove(lsvItem2);
                                                m_objViewer.lsvApplyList.EndUpdate();
                                            }
                                        }
                                    }
                                }





                                // All reports similar to the new one are queried again. Each
                                // becomes a register-list row with text 0, with m_strOtherID as
                                // its Name and third column, and with its report as the Tag.
                                if (!string.IsNullOrWhiteSpace(objReport.m_strReportID))
                                {
                                    List<clsUltraSoundReport> lstRpt = null;
                                    //重新查询报告单列表
                                    m_objDomain.m_lngGetSimilarReportInfoByRptID(0, objReport.m_strReportID, out lstRpt);
                                    if (lstRpt != null && lstRpt.Count > 0)
                                    {
                                        foreach (clsUltraSoundReport vo in lstRpt)
                                        {
                                            ListViewItem lsvItem = new ListViewItem("0", 0);
                                            lsvItem.Name = vo.m_strOtherID;
                                            lsvItem.SubItems.Add(vo.m_strSourceType);
                                            lsvItem.SubItems.Add(vo.m_strOtherID);
                                            lsvItem.SubItems.Add(vo.m_strPatientName);
                                            lsvItem.SubItems.Add(vo.m_strSex);
                                            lsvItem.SubItems.Add(vo.m_strAge);
                                            lsvItem.SubItems.Add(vo.m_strCheckPart);
                                            lsvItem.Tag = vo;

                                            // The row of the report just saved becomes the current
                                            // item. Its Tag is replaced with objReport, the object
                                            // this save filled, instead of the queried copy.
                                            if (vo.m_strReportID == objReport.m_strReportID)
                                            {
                                                m_objViewer.m_objCurrentItem = lsvItem;
                                                m_objViewer.m_objCurrentItem.Tag = objReport;
                                            }

                                            // A row is inserted at the top only when its number is
                                            // not blank and no existing row has that Name. Saving
                                            // again therefore does not register the same report
                                            // twice.
                                            if (!string.IsNullOrWhiteSpace(vo.m_strOtherID))
                                            {
                                                ListViewItem lsvItem2 = null;
                                                if (m_objViewer.lsvRegisterList.Items.Count > 0)
                                                {
                                                    lsvItem2 = m_objViewer.lsvRegisterList.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Name == vo.m_strOtherID);
                                                }


                                                //不重复登记
                                                if (lsvItem2 == null)
                                                {
                                                    m_objViewer.lsvRegisterList.BeginUpdate();
                                                    m_objViewer.lsvRegisterList.Items.Insert(0, lsvItem);
                                                    m_objViewer.lsvRegisterList.EndUpdate();
                                                }
                                            }
                                        }
                                    }

                                }

                            }
                            else
                            {
                                //关联申请单在申请单列表中去掉
                                if (!string.IsNullOrWhiteSpace(objReport.m_strApplyID))
                                {
                                    // Outside model "1", only the report's own application row is
                                    // removed, found by its Name.
                                    ListViewItem lsvItem2 = null;
                                    if (m_objViewer.lsvApplyList.Items.Count > 0)
                                    {
                                        lsvItem2 = m_objViewer.lsvApplyList.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Name == objReport.m_strApplyID);
                                    }

                                    if (lsvItem2 != null)
                                    {
                                        m_objViewer.lsvApplyList.BeginUpdate();

                                        m_objViewer.lsvApplyList.Items.Remove(lsvItem2);

                                        m_objViewer.lsvApplyList.EndUpdate();
                                    }
                                }

                                //重新登记
                                ListViewItem lsvItem = new ListViewItem("0", 0);
                                // The new row becomes the current item even when it is not
                                // inserted, which happens when a row with the same number exists
                                // or the number is blank.
                                lsvItem.Name = objReport.m_strOtherID;
                                lsvItem.SubItems.Add(objReport.m_strSourceType);
                                lsvItem.SubItems.Add(objReport.m_strOtherID);
                                lsvItem.SubItems.Add(objReport.m_strPatientName);
                                lsvItem.SubItems.Add(objReport.m_strSex);
                                lsvItem.SubItems.Add(objReport.m_strAge);
                                lsvItem.SubItems.Add(objReport.m_strCheckPart);
                                lsvItem.Tag = objReport;
                                m_objViewer.m_objCurrentItem = lsvItem;

                                if (!string.IsNullOrWhiteSpace(objReport.m_strOtherID))
                                {
                                    ListViewItem lsvItem2 = null;
                                    if (m_objViewer.lsvRegisterList.Items.Count > 0)
                                    {
                                        lsvItem2 = m_objViewer.lsvRegisterList.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Name == objReport.m_strOtherID);
                                    }
                                    //不重复登记
                                    if (lsvItem2 == null)
                                    {
                                        m_objViewer.lsvRegisterList.BeginUpdate();
                                        m_objViewer.lsvRegisterList.Items.Insert(0, lsvItem);
                                        m_objViewer.lsvRegisterList.EndUpdate();
                                    }
                                }
                            }
                        #endregion


                        m_objViewer.m_lblNewInfo.Visible = false;
                        m_strPathologyID = m_objViewer.m_txtBultraSoundID.Text.Trim();
                        // With the mode switched to Edit, the next save modifies this report.
                        m_strAddOrEdit = "Edit";
                    }
                    else
                    {
                        // In Edit mode the current row's Tag is pointed at the report object this
                        // save filled.
                        m_objViewer.m_objCurrentItem.Tag = objReport;
                    }

                    m_objViewer.m_btnSave.Tag = m_objViewer.m_strReportID;//设置记录编号
                    // Clearing m_blnIsChanged marks the form as having no unsaved edits.
                    m_objViewer.m_blnIsChanged = false;

                    //添加完成时打开图像处理界面
                    if (isAdd)
                    {
                        // After an add, the form moves to the image-processing tab only when the
                        // auto-switch box is checked.
                        if (m_objViewer.ckb_AutoSwitched.Checked)
                            m_objViewer.m_ctcMain.SelectTab("m_tbpImageProcess");

                        int intUseMultipleModels = 0;
                        try
                        {
                            // System parameter 6047 for the current hjalriria is read as an
                            // integer. A value that cannot be converted throws and is treated as
                            // 0, which turns direct capture off.
                            intUseMultipleModels = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysParameterValue("6047", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                        }
                        catch
                        {
                            intUseMultipleModels = 0;
                        }
                        // Direct capture starts only when the parameter is 1, ProcessSign is set,
                        // and the model combo box is visible with an item selected. Capture is
                        // started by calling the matching view's double-click handler, and only
                        // when that view is currently in the image panel.
                        if (intUseMultipleModels == 1 && m_objViewer.ProcessSign && m_objViewer.m_cboBSModel != null && m_objViewer.m_cboBSModel.SelectedItem != null && m_objViewer.m_cboBSModel.Visible)  //直接采图
                        {
                            if (m_objViewer.m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe" || m_objViewer.m_cboBSModel.SelectedItem.ToString() == "mSonics" ||
                                m_objViewer.m_cboBSModel.SelectedItem.ToString() == "Pci-E Image Card")
                            {
                                if (m_objViewer.m_pnlImgView.Controls.Contains(m_objViewer.m_objUSBConvexProbeView))
                                    m_objViewer.m_objUSBConvexProbeView.m_pboImgBox_DoubleClick(null, null);
                            }
                            else if (m_objViewer.m_cboBSModel.SelectedItem.ToString() == "OK Image Card")
                            {
                                if (m_objViewer.m_pnlImgView.Controls.Contains(m_objViewer.m_objOKImgView))
                                    m_objViewer.m_objOKImgView.m_pboImgBox_DoubleClick(null, null);
                            }
                        }
                    }
                }
                else
                {
                    blnOk = false;
                }
            }
            catch (Exception er)
            {
                // Errors are logged with the [SaveRpt] prefix and the exception message only,
                // without the stack trace.
                clsLogText logText = new clsLogText();  //日志记载
                logText.LogError("[SaveRpt]" + er.Message);
            }
            return blnOk;
        }



        #region 业务数据逻辑处理
        /// <summary>
        /// 获取页面信息,作为其他操作的数据依赖
        /// </summary>
        /// <param name="p_type">是否按申请单获取信息(0:申请单    1:已登记信息)</param>
        /// <returns>返回操作是否成功</returns>
        public bool m_mthGetInfo(int p_type)
        {
            bool blnOk = true;
            // Audit is switched off first and is turned back on only through m_mthResetBtnStatus
            // when a registered report is loaded.
            m_objViewer.m_btnAudit.Enabled = false;
            m_objViewer.flowLayoutPanel1.Controls.Clear();

            // The lists, image view and pager are disabled and a wait cursor is shown while the
            // form is refilled. The finally block enables them again and restores the cursor on
            // every exit.
            m_objViewer.lsvApplyList.Enabled = false;
            m_objViewer.lsvRegisterList.Enabled = false;
            m_objViewer.lsvFinishList.Enabled = false;
            m_objViewer.listViewImage.Enabled = false;
            m_objViewer.flowLayoutPanel1.Enabled = false;
            m_objViewer.clsUclPages.Enabled = false;
            m_objViewer.Cursor = Cursors.WaitCursor;

            try
            {

                // The viewer's image list, both image caches, the document image index and both
                // page counters are reset before any record is read. Images from the previous
                // record do not carry over, even if loading fails.
                m_objViewer.m_mthClearViewBoxListView();

                //重置图像列表
                if (m_lstImage == null)
                {
                    m_lstImage = new List<clsRISImageInfo>();
                }
                else
                {
                    //清除图像缓存
                    m_lstImage.Clear();
                }
                if (m_lstImageTemp == null)
                {
                    m_lstImageTemp = new List<clsRISImageInfo>();
                }
                else
                {
                    //清除图像缓存
                    m_lstImageTemp.Clear();
                }
                m_intDocImgIndex = 0;
                //图像处理页 翻到第一页
                m_objViewer.m_intCurrentPage = 0;
                m_objViewer.RptGPage = 0;
                m_mthSetPage(0);


                //编辑状态且病理编号存在
                if (m_strGetPathologyID(p_type) != string.Empty)
                {

                    //缓存病理编号
                    m_strPathologyID = m_strGetPathologyID(p_type);
                    //清除记录信息
                    m_mthClearControlData(m_objViewer);
                    // When the viewer's m_strStatus is "1", the controls of m_objForm are cleared
                    // as well.
                    if (m_objViewer.m_strStatus == "1")
                    {
                        m_mthClearControlData(m_objViewer.m_objForm);//重置会诊重要信息
                    }

                    // Type 0 loads an application as a new registration. It resolves the patient
                    // ID, marks the form as an add of an application, and blanks the report ID so
                    // the next save creates a report. It then sets the New button state and fills
                    // the reporting doctor with the logged-in employee.
                    if (p_type == 0)//从申请单按钮调用
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls != null)
                        {
                            m_objViewer.flowLayoutPanel1.Controls.Clear();
                        }
                        //加载申请单信息
                        if (m_mthSetPatientBaseInfo(m_strPathologyID))
                        {
                            // Done after the application is loaded, so the card box already holds
                            // the application's card number or patient ID Tag.
                            m_mthGetPatientIDByCardID();

                            //没有病理编号 是新登记信息
                            m_objViewer.m_lblNewInfo.Visible = true;
                            m_blnApply = true;
                            m_strAddOrEdit = "Add";
                            m_objViewer.m_txtCardID.Focus();
                            m_objViewer.m_strReportID = string.Empty;//申请单重新设置报告单内容，确保报告单数据刷新，保证是新增
                            m_mthResetBtnStatus(RISREPORT.New);
                            m_objViewer.m_txtReportDoctor.SelectedText = m_objViewer.LoginInfo.m_strEmpName;
                            m_objViewer.m_txtReportDoctor.SelectedValue = m_objViewer.LoginInfo.m_strEmpID;
                            m_objViewer.m_txtReportDoctor.Tag = m_objViewer.LoginInfo.m_strEmpID;
                        }
                        else
                        {
                            // If the application cannot be loaded, the method returns false with
                            // the form already cleared.
                            blnOk = false;
                        }
                    }
                    else
                    {
                        // Any other type reads the report held in the current row's Tag. Only
                        // types 1 and 2 go on to load it, so any other value leaves the form
                        // cleared and still returns true.
                        clsUltraSoundReport objSource = null;
                        objSource = m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport;
                        if (objSource != null)
                        {
                            if (p_type == 1 || p_type == 2)//从多个查询列表按钮调用
                            {
                                //加载登记信息
                                List<clsUltraSoundReport> lstReport = null;
                                // The report is read again by its ID, so the form shows the stored
                                // state rather than the copy held in the list row.
                                m_objDomain.m_lngGetReportInfoByRptID(objSource.m_strReportID, out lstReport);
                                if (lstReport != null && lstReport.Count > 0)
                                {
                                    objSource = lstReport[0];
                                    //检验报告单是否作废
                                    if (objSource.m_intStatus != (int)RISREPORT.New)
                                    {
                                        m_objViewer.m_mthSetReport(objSource);
                                        m_mthResetBtnStatus(objSource.m_intStatus);
                                        //加载报告单图像信息
                                        m_mthGetReportImageInfoByRptID();

                                        m_objViewer.m_lblNewInfo.Visible = false;
                                        m_blnApply = false;
                                        m_strAddOrEdit = "Edit";
                                        m_objViewer.m_ctcMain.SelectedIndex = 2;

                                    }
                                    else
                                    {
                                        MessageBox.Show(m_objViewer, "该报告已经被删除，请刷新列表", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        blnOk = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // An exception returns false and is logged, and the finally block still restores
                // the controls.
                blnOk = false;
                clsLogText logText = new clsLogText();  //日志记载
                logText.LogError(er.ToString());
            }
            finally
            {
                m_objViewer.lsvApplyList.Enabled = true;
                m_objViewer.lsvRegisterList.Enabled = true;
                m_objViewer.lsvFinishList.Enabled = true;
                m_objViewer.listViewImage.Enabled = true;
                m_objViewer.flowLayoutPanel1.Enabled = true;
                m_objViewer.clsUclPages.Enabled = true;
                m_objViewer.Cursor = Cursors.Default;
            }

            return blnOk;
        }

        /// <summary>
        /// 若通过卡号查询报告，则需要将卡号关联到病人ID上，用于病人信息的更新
        /// </summary>
        private void m_mthGetPatientIDByCardID()
        {
            clsPatientInfo_Value objPatientInfo = null;
            // A patient ID already held in the card box's Tag takes precedence. Otherwise the
            // patient is looked up by the card number typed in the box.
            if (m_objViewer.m_txtCardID.Tag != null && !string.IsNullOrEmpty(m_objViewer.m_txtCardID.Tag.ToString()))//字典已查询出病人ID信息则以查询出的病人信息为准
            {
                string patientid = m_objViewer.m_txtCardID.Tag != null ? m_objViewer.m_txtCardID.Tag.ToString() : null;
                m_objDomain.m_lngGetPatientByPatientID(patientid, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out objPatientInfo);
            }
            else
            {
                m_objDomain.m_lngGetPatientByCardID(m_objViewer.m_txtCardID.Text, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out objPatientInfo);
            }

            if (objPatientInfo != null)
            {
                // m_strPatientID changes only when a patient is found, so a failed lookup keeps
                // the previous value.
                m_objViewer.m_strPatientID = objPatientInfo.m_StrPatientID;
            }
        }

        /// <summary>
        /// 检查病人诊疗卡(诊疗卡为空时新建)
        /// </summary>
        /// <returns>成功返回true，失败返回false</returns>
        private bool m_blnCheckPatientInfo()
        {
            try
            {
                //检查病人诊疗卡
                //检查诊疗卡是否存在
                string m_strPatientCardID = m_objViewer.m_txtCardID.Text.Trim();
                string m_strPatientID = m_objViewer.m_strPatientID;

                #region checkPatientInfoIsExisted
                // A blank card number opens the viewer's new-card handler and then reads the box
                // again. If it is still blank, the check fails.
                if (string.IsNullOrWhiteSpace(m_strPatientCardID))
                {
                    m_objViewer.新建诊疗卡ToolStripMenuItem_Click(null, null);
                    m_strPatientCardID = m_objViewer.m_txtCardID.Text.Trim();
                    if (string.IsNullOrWhiteSpace(m_strPatientCardID))
                    {
                        return false;
                    }
                }
                #endregion

                clsPatientInfo_Value objPatientInfo = null;
                // The patient is looked up by both the held patient ID and the card number. On
                // success, both values are written back, so the form matches the stored patient.
                m_objDomain.m_lngGetPatientInfo(m_strPatientID, m_strPatientCardID, out objPatientInfo);

                if (objPatientInfo != null)
                {
                    m_objViewer.m_strPatientID = objPatientInfo.m_StrPatientID;
                    m_objViewer.m_txtCardID.Text = objPatientInfo.m_StrPatientCardID;
                    return true;
                }
                else
                {
                    // A failed lookup shows a message and returns false, which makes
                    // m_mthSaveApply abandon the save.
                    MessageBox.Show("当前诊疗卡有效性检测失败，请确认!");
                    return false;
                }

            }
            catch (Exception err)
            {
                // An exception is logged and falls through to the final return false.
                clsLogText logText = new clsLogText();  //日志记载
                logText.LogError(err.ToString());
            }

            return false;
    }

        #endregion
        #endregion



        #region 事件
        /// <summary>
        /// 绑定采集相机控件按键监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objOKCaptureView_UserControlGarrotraKeyDown(object sender, KeyEventArgs e)
        {
            // The logger is created before the try block so the catch can use it. A key press
            // triggers capture only while the image panel's control collection exists, and it goes
            // through the viewer's capture-button handler, the same path as a click.
            clsLogText logText = new clsLogText();//日志记载
            try
            {
                //绑定相机控件按键监听
                if (m_objViewer.m_pnlImgView.Controls != null)
                {
                    // Hjalriria "0001200" captures on F4; every other hjalriria captures on F2.
                    if (e.KeyCode == Keys.F4 && clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001200")
                    {
                        m_objViewer.m_btnCapture_Click(null, null);
                    }
                    else if (e.KeyCode == Keys.F2 && clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR != "0001200")
                    {
                        m_objViewer.m_btnCapture_Click(null, null);
                    }
                }
            }
            catch (Exception er)
            {
                // Errors during capture are logged and not rethrown, so a failed capture does not
                // propagate out of the key event.
                logText.LogError(er.ToString());
            }
        }


        #endregion




    }
}
