/*
 * Saves bottle labels (瓶签), syncs their lot numbers, lists return-medicine labels and widens grid
 * selections for a ward pharmacy screen. It reads and writes the viewer's controls and calls
 * m_objDomain for all data. The save paths gather label objects from the in-memory main label
 * lists and push each one to the domain layer while a progress dialog counts them. In the
 * all-patient case they go on to check fees and storage, dispense and print. The save and query
 * paths turn off the viewer's AutoRefreshTimer before calling the domain layer and turn it back on
 * in finally, so a refresh cannot rebuild the lists while they are read. Return-medicine methods
 * fill DataGridViews and store the source value objects in each row's Tag, and the two selection
 * helpers widen one selected row to its adjacent same-key rows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Base.ValueObject;
using System.Data;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        /// <summary>
        /// Saves the navigated patient's labels from m_objPutedMainBottleMarkList, then reads back
        /// their lot numbers and rewrites each group's combined lot text. Each inner list is
        /// scanned from its start, and that list's scan stops at the first label that doesn't
        /// match, so matching labels must lead their group.
        /// </summary>
        internal void m_mthSavePatientBottleMark(object sender)
        {            
            int intMainGroup=m_objPutedMainBottleMarkList.Count;
            int intInnerCount = 0;
            long lngRes = 0;
            List<clsBottleMarkVo> m_objNeedModifyBottls = new List<clsBottleMarkVo>();
            DataTable objDT = null;

            for (int i = 0; i < intMainGroup; i++)
            {
                intInnerCount = m_objPutedMainBottleMarkList[i].objBottleMarkList.Count;
                for (int j = 0; j < intInnerCount; j++)
                {
                    if (m_objViewer.m_blnByLot)
                    {
                        if (Math.Ceiling(Convert.ToDouble(j / intInnerCount)) == Convert.ToDouble(m_objViewer.QNavigator.Tag))
                        {
                            m_objNeedModifyBottls.Add(m_objPutedMainBottleMarkList[i].objBottleMarkList[j]);
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Patient mode: a label qualifies when its register id equals
                        // QNavigator.Tag compared as text.
                        if (m_objPutedMainBottleMarkList[i].objBottleMarkList[j].m_strRegisterid == m_objViewer.QNavigator.Tag.ToString())
                        {
                            m_objNeedModifyBottls.Add(m_objPutedMainBottleMarkList[i].objBottleMarkList[j]);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }

            // Nothing matched: return before the button, dialog and timer are touched, so no
            // cleanup is needed.
            if (m_objNeedModifyBottls.Count == 0) return;

            // The sender button is disabled for the save and re-enabled in both the catch and
            // finally blocks.
            ToolStripButton btn = sender as ToolStripButton;
            btn.Enabled = false;
            frmMsg.Show();
            try
            {
                // Auto refresh is stopped so the label lists aren't rebuilt mid-save; finally
                // turns it back on.
                m_objViewer.AutoRefreshTimer.Enabled = false;
                frmMsg.m_lblTotalNum.Text = "正在保存瓶签，请稍候...";
                // DoEvents lets the progress dialog repaint between the synchronous domain calls
                // made on the UI thread.
                Application.DoEvents();
                int intCompleted = 0;
                int intLeft = m_objNeedModifyBottls.Count;
                string strCurrentSeqNum = string.Empty;
                long lngRet = -1;
                clsBottleMarkVo objVo = null;
                string strMsg = string.Empty;

                for (int i = 0; i < m_objNeedModifyBottls.Count; i++)
                {
                    objVo = m_objNeedModifyBottls[i];
                    lngRet = -1;
                    // Each label is saved with its own call; the domain may replace objVo through
                    // ref, and its m_blnAddNew is copied back into the list entry.
                    lngRet = m_objDomain.m_lngModifyBottleMarkInfo(out strMsg, m_objViewer.LoginInfo.m_strEmpID, ref objVo);

                    m_objNeedModifyBottls[i].m_blnAddNew = objVo.m_blnAddNew;
                    // The examiner name is set on the list entry only after the domain call has
                    // returned.
                    m_objNeedModifyBottls[i].m_strExam = m_objViewer.LoginInfo.m_strEmpName;
                    // Any domain message aborts the loop through the catch below; labels already
                    // saved stay saved and the lot-number step is skipped.
                    if (strMsg != string.Empty)
                    {
                        throw new Exception(strMsg);
                    }
                    // Only a positive result counts as saved, so a zero or negative result leaves
                    // that label pending; e.g. 5 labels with one failure end as 已保存:4个 待保存:1个.
                    if (lngRet > 0)
                    {
                        intCompleted++;
                        intLeft--;
                    }
                    strCurrentSeqNum = m_objNeedModifyBottls[i].m_strSequenceNo;
                    frmMsg.m_lblMsg.Text = string.Format("当前瓶签流水号:{0}", strCurrentSeqNum);
                    frmMsg.m_lblBottom.Text = string.Format("已保存:{0}个  待保存:{1}个", intCompleted.ToString(), intLeft.ToString());
                    Application.DoEvents();
                }

                // Reads the lot-number rows for the saved labels into objDT; each row carries
                // groupid_vchr, putmedmsg_vchr, putmeddetailid_chr and lotno_chr.
                lngRes = m_objDomain.m_lngPutMedQueryBottleLotNo(m_objNeedModifyBottls, out objDT);
                int j1 = 0;
                // objListArray holds one group at a time: index 0 is "id:" plus the group id,
                // index 1 the putmedmsg_vchr text, and each later entry a putmeddetailid_chr;
                // objLotNoArray holds that group's distinct lot numbers.
                ArrayList objLotNoArray = new ArrayList();
                ArrayList objListArray = new ArrayList();
                foreach (DataRow dr in objDT.Rows)
                {
                    // A row whose group id isn't in objListArray starts a new group, so the
                    // previous group is flushed first; rows of one group must be adjacent in objDT
                    // or that group is flushed more than once.
                    if(objListArray.Count >0)
                    {
                        if(!objListArray.Contains("id:" + dr["groupid_vchr"].ToString()))
                        {
                            //修改瓶签批号
                            m_mthModifyBottle(objListArray, objLotNoArray);
                            objLotNoArray.Clear();
                            objListArray.Clear();
                            objListArray.Add("id:" + dr["groupid_vchr"].ToString());
                            objListArray.Add(dr["putmedmsg_vchr"].ToString());
                            objListArray.Add(dr["putmeddetailid_chr"].ToString());
                            objLotNoArray.Add(dr["lotno_chr"].ToString());
                        }
                        // Right after a flush the detail id is already listed, so only its lot is
                        // added if new; an unseen detail id is appended together with its lot if
                        // that lot is unseen.
                        if(objListArray.Contains(dr["putmeddetailid_chr"].ToString()))
                        {
                            if(objLotNoArray.Count >0)
                            {
                                if(!objLotNoArray.Contains(dr["lotno_chr"].ToString()))
                                {
                                    objLotNoArray.Add(dr["lotno_chr"].ToString());
                                }
                            }
                            else
                            {
                                objLotNoArray.Add(dr["lotno_chr"].ToString());
                            }
                        }
                        else
                        {
                            objListArray.Add(dr["putmeddetailid_chr"].ToString());
                            if (!objLotNoArray.Contains(dr["lotno_chr"].ToString()))
                            {
                                objLotNoArray.Add(dr["lotno_chr"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // The first row seeds both lists directly.
                        objListArray.Add("id:" + dr["groupid_vchr"].ToString());
                        objListArray.Add(dr["putmedmsg_vchr"].ToString());
                        objListArray.Add(dr["putmeddetailid_chr"].ToString());
                        objLotNoArray.Add(dr["lotno_chr"].ToString());
                    }
                    j1++;
                    // The last row is never followed by a group change, so the final group is
                    // flushed here once every row has been read.
                    if (j1 == objDT.Rows.Count)
                    {
                        //修改瓶签批号
                        m_mthModifyBottle(objListArray, objLotNoArray);
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the domain message against the dispensed-detail tree; finally still runs
                // afterwards.
                clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, ex.Message);
                btn.Enabled = true;
                m_objViewer.AutoRefreshTimer.Enabled = true;
            }
            finally
            {
                // The dialog is hidden only if still visible, and the QNavigator handler is rerun
                // after every save attempt, successful or not.
                if (frmMsg.Visible) frmMsg.Hide();
                btn.Enabled = true;
                m_mthQNavigatorEventChange(null, null);
                m_objViewer.AutoRefreshTimer.Enabled = true;
            }

        }

        /// <summary>
        /// Turns a group's lot numbers into one text and writes it to every detail of the group
        /// when it differs from index 1 of objListArray. Two or more lots are sorted and joined
        /// with "*", e.g. ["L2","L1"] becomes "L1*L2"; a single lot is used unchanged. The loop
        /// passes k+1 for k from 1 to Count-2, covering indexes 2 to Count-1: for [id:G, msg, D1,
        /// D2] it updates D1 and D2 with one domain call each, whose result is not checked.
        /// </summary>
        private void m_mthModifyBottle(ArrayList objListArray, ArrayList objLotNoArray)
        {
            string strLotNo = null;
            long lngRelust = 0;
            if(objLotNoArray.Count >1)
            {
                objLotNoArray.Sort();
                for (int i = 0; i < objLotNoArray.Count; i++)
                {
                    strLotNo = strLotNo + objLotNoArray[i].ToString() + "*";
                }
                // Drops the trailing "*" left by the join loop.
                strLotNo = strLotNo.Substring(0, strLotNo.Length - 1);
            }
            else
            {
                strLotNo = objLotNoArray[0].ToString();
            }
            if(objListArray[1].ToString() != strLotNo)
            {
                //修改诊疗项目批号
                for (int k = 1; k < objListArray.Count - 1; k++)
                {
                    lngRelust = m_objDomain.m_lngModifyBottleMarkLotNo(objListArray[k + 1].ToString(), strLotNo);
                }
            }
        }

        /// <summary>
        /// With m_blnAllChoose true every dispensed label is marked for reprint; with false each
        /// label's m_blnReprint is flipped, so marked labels become unmarked and the rest marked.
        /// The QNavigator handler is rerun afterwards.
        /// </summary>
        internal void m_mthAllChooseReprintBottlemark(bool m_blnAllChoose)
        {
            foreach (clsMainBottleMarkVo objMainBottleMarkVo in m_objPutedMainBottleMarkList)
            {
                foreach (clsBottleMarkVo objBottleMark in objMainBottleMarkVo.objBottleMarkList)
                {
                    if (m_blnAllChoose) objBottleMark.m_blnReprint = true; else objBottleMark.m_blnReprint = !objBottleMark.m_blnReprint;
                }
            }
            m_mthQNavigatorEventChange(null, null);
        }
        /// <summary>
        /// Saves labels from m_objMainBottleMarkList through m_lngAddBottleMarkInfo: with
        /// m_blnSaveCurrentPatient true only the Navigator's patient, otherwise every label, after
        /// which dispensing and printing follow. As in the other overload, current-patient mode
        /// stops scanning a group at its first label with a different register id.
        /// </summary>
        internal void m_mthSavePatientBottleMark(object sender, bool m_blnSaveCurrentPatient)
        {
            int intMainGroup = m_objMainBottleMarkList.Count;
            int intInnerCount = 0;
            List<clsBottleMarkVo> m_objNeedModifyBottls = new List<clsBottleMarkVo>();

            //第一步:收集要保存的瓶签信息
            for (int i = 0; i < intMainGroup; i++)
            {
                intInnerCount = m_objMainBottleMarkList[i].objBottleMarkList.Count;
                for (int j = 0; j < intInnerCount; j++)
                {
                    if (m_blnSaveCurrentPatient)
                    {
                        //保存当前患者的瓶签信息
                        if (m_objMainBottleMarkList[i].objBottleMarkList[j].m_strRegisterid == m_objViewer.Navigator.Tag.ToString())
                        {
                            m_objNeedModifyBottls.Add(m_objMainBottleMarkList[i].objBottleMarkList[j]);
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        //保存所有患者的瓶签信息
                        m_objNeedModifyBottls.Add(m_objMainBottleMarkList[i].objBottleMarkList[j]);
                    }
                }
            }

            // An empty selection returns before any UI state changes.
            if (m_objNeedModifyBottls.Count == 0) return;

            ToolStripButton btn = sender as ToolStripButton;
            btn.Enabled = false;
            frmMsg.Show();

            string strCurrentSeqNum = string.Empty;

            //第二步 收集摆药信息
            try
            {
                m_objViewer.AutoRefreshTimer.Enabled = false;
                frmMsg.m_lblTotalNum.Text = "正在收集瓶签摆药信息，请稍候...";
                Application.DoEvents();
                int intCompleted = 0;
                int intLeft = m_objNeedModifyBottls.Count;
               
                long lngRet = -1;
                List<clsBottleMarkVo> bottleMarkVo = null;
                string strMsg = string.Empty;

                for (int i = 0; i < m_objNeedModifyBottls.Count; i++)
                {
                    // The domain call takes a list, so each label is wrapped in a one-item list
                    // and the returned first item replaces the list entry, bringing back its group
                    // id and m_blnAddNew.
                    bottleMarkVo = new List<clsBottleMarkVo>();
                    bottleMarkVo.Add(m_objNeedModifyBottls[i]);
                    lngRet = -1;
                    lngRet = m_objDomain.m_lngAddBottleMarkInfo(m_objViewer.LoginInfo.m_strEmpName, out strMsg, m_objViewer.LoginInfo.m_strEmpID, ref bottleMarkVo);
                    m_objNeedModifyBottls[i] = bottleMarkVo[0];

                    m_objNeedModifyBottls[i].m_strGroupid = bottleMarkVo[0].m_strGroupid;
                    m_objNeedModifyBottls[i].m_blnAddNew = bottleMarkVo[0].m_blnAddNew;
                    // A domain message stops the loop; the catch below reports it and returns, so
                    // nothing is dispensed.
                    if (strMsg != string.Empty)
                    {
                        throw new Exception(strMsg);
                    }
                    if (lngRet > 0)
                    {
                        intCompleted++;
                        intLeft--;
                    }
                    strCurrentSeqNum = m_objNeedModifyBottls[i].m_strSequenceNo;
                    frmMsg.m_lblMsg.Text = string.Format("当前瓶签流水号:{0}", strCurrentSeqNum);
                    frmMsg.m_lblBottom.Text = string.Format("已保存:{0}个  待保存:{1}个", intCompleted.ToString(), intLeft.ToString());
                    Application.DoEvents();
                }               
            }
            catch (Exception ex)
            {
                // The return in this catch still runs finally, which repeats the hide and timer
                // steps and reruns the Navigator handler.
                if (frmMsg.Visible) frmMsg.Hide();
                btn.Enabled = true;
                m_objViewer.AutoRefreshTimer.Enabled = true;
                MessageBox.Show(string.Format("保存瓶签发生错误，请切换到待摆药明细界面后重新摆药！({0})", ex.Message),
                       m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示", MessageBoxButtons.OK,
                       MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            finally
            {
                if (frmMsg.Visible) frmMsg.Hide();
                btn.Enabled = true;
                m_mthNavigatorEventChange(null, null);
                m_objViewer.AutoRefreshTimer.Enabled = true;
            }

            // Only the all-patients save goes on to dispense and print; current-patient mode ends
            // once the labels are saved.
            if (!m_blnSaveCurrentPatient)
            {
                //为了提高效率，收集瓶签以后根据收费信息形成的摆药信息和摆药窗口

                List<clsPutMedicineGroupVo> objNonBottleMarks = new List<clsPutMedicineGroupVo>();
                // Returns the groups to dispense and fills objNonBottleMarks with the groups that
                // fail the fee and storage checks.
                List<clsPutMedicineGroupVo> objPutMedGroups = m_mthPreTestFeeAndStorageByGroup(ref objNonBottleMarks);

                if (objNonBottleMarks.Count > 0)
                {
                    // The prompt reports the total and failing group counts; OK continues and
                    // Cancel returns.
                    DialogResult dr = MessageBox.Show(string.Format("共有{0}组待摆药医嘱，存在{1}组不能进行摆药的医嘱，按“确定”继续摆药,按“取消”取消摆药。", objPutMedGroups.Count, objNonBottleMarks.Count),
                        m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    // When every group failed there is nothing to dispense, so the method returns
                    // whichever button was pressed; e.g. 3 groups with 3 failing ends here, while
                    // 3 with 1 failing goes on only on OK.
                    if (objPutMedGroups.Count == objNonBottleMarks.Count) return;
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }                               
                }

                //第三步 进行摆药
                btn.Enabled = false;
                //保存摆药信息
                Dictionary<string, clsPutMedicineGroupVo> objPutMedicineGroupVoDict = new Dictionary<string, clsPutMedicineGroupVo>();
                // Dispenses all records and fills the dictionary that each label's m_strGroupid is
                // looked up in below; the returned time is passed to printing.
                DateTime dtmWinMedGroupNo = m_mthPutMedicineByAllRecords(ref objPutMedicineGroupVoDict);
                //开始打印瓶签
                List<clsBottleMarkVo> objNewBottleMarks = new List<clsBottleMarkVo>();
                foreach (clsBottleMarkVo obj in m_objNeedModifyBottls)
                {
                    // Only labels whose group id is absent from the dictionary are printed; if
                    // none are left, a message points the user to the pending-detail view.
                    if (!objPutMedicineGroupVoDict.ContainsKey(obj.m_strGroupid))
                    {
                        objNewBottleMarks.Add(obj);
                    }
                }
                if (objNewBottleMarks.Count > 0)
                {
                    // The confirmation offers only an OK button.
                    DialogResult dr = MessageBox.Show("是否确定打印瓶签？",
                        m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.OK)
                    {
                        // Prints the labels left after the dictionary filter, passing the time
                        // returned by dispensing.
                        m_mthprintBottleMark(objNewBottleMarks, dtmWinMedGroupNo, false);
                    }
                }
                else
                {
                    MessageBox.Show("摆药不成功,没有任何需要打印的瓶签，请切换到待摆药明细查看原因！", m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示");
                }
            }
        }

        /// <summary>
        /// Loads return-medicine labels, groups them by patient into m_dgvNotifyDetail and shows
        /// the notification form if any row was added. The window runs from 17:00:00 of the day
        /// before the server's date to 23:59:59 of that date, e.g. server day D gives D-1 17:00:00
        /// to D 23:59:59; query type 0 is passed with an empty filter.
        /// </summary>
        internal void m_mthGetNotifyInfo()
        {
            // Server time, not the local clock, sets the query window.
            DateTime dtm = m_objDomain.m_dtmGetCurrentDateTimeFromServer();
            m_objViewer.frmRefundMedNotify.m_dgvNotifyDetail.Rows.Clear();

            List<clsReturnMedicineBottleMarkVo> objBottleMarkList = new List<clsReturnMedicineBottleMarkVo>();
            long lngRes = -1;
            m_objViewer.AutoRefreshTimer.Enabled = false;
            try
            {
                lngRes = m_objDomain.m_lngGetReturnBottleMarkListByConditions(m_objViewer.m_objMedStore.m_strDeptid, Convert.ToDateTime(dtm.AddDays(-1).ToString("yyyy-MM-dd 17:00:00")), Convert.ToDateTime(dtm.ToString("yyyy-MM-dd 23:59:59")), 0, string.Empty, out objBottleMarkList);
            }
            catch (Exception error)
            {
                m_objViewer.AutoRefreshTimer.Enabled = true;
                // Query errors are shown in a Yes/No box whose answer isn't read, and processing
                // continues with whatever list the variable holds.
                MessageBox.Show(m_objViewer, error.Message, m_objViewer.m_objMedStore.m_strMedStoreName + "提示信息:", MessageBoxButtons.YesNo,
                          MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                m_objViewer.AutoRefreshTimer.Enabled = true;
            }


            // A null or empty result leaves the cleared grid empty and the form unshown.
            if (objBottleMarkList == null || objBottleMarkList.Count == 0) return;

            string[] strArr = null;
            clsReturnMedicineBottleMarkVo objVo = null;

            int intMark = 0;
            List<clsReturnMedicineBottleMarkVo> objListRow = new List<clsReturnMedicineBottleMarkVo>();
            string strMark = "";
            DataGridViewRow dgvr = null;
            for (int j = 0; j < objBottleMarkList.Count; j++)
            {
                objVo = objBottleMarkList[j];
                // Records are grouped by consecutive register id, so one patient whose records are
                // separated by another patient's gets two rows; strMark starts empty, so the first
                // record always opens a row.
                if (strMark != objVo.m_strRegisterid)
                {
                    strArr = new string[6];
                    // Column 0 is a running row number, and column 5 takes the create time of the
                    // record's first detail, so m_objPutMedicineDetailList must not be empty.
                    strArr[0] = Convert.ToString(++intMark);
                    strArr[1] = objVo.m_strNurserUnitName;
                    strArr[2] = objVo.m_strBedNo;
                    strArr[3] = objVo.m_strInpatientID;
                    strArr[4] = objVo.m_strPatientName;
                    strArr[5] = objVo.m_objPutMedicineDetailList[0].m_strCreateTime.ToString();
                    m_objViewer.frmRefundMedNotify.m_dgvNotifyDetail.Rows.Add(strArr);
                    objListRow = new List<clsReturnMedicineBottleMarkVo>();
                    objListRow.Add(objVo);
                    // The row's Tag holds the list of every record folded into it, which the else
                    // branch below extends.
                    m_objViewer.frmRefundMedNotify.m_dgvNotifyDetail.Rows[m_objViewer.frmRefundMedNotify.m_dgvNotifyDetail.Rows.Count - 1].Tag = objListRow;

                    // A record with m_intReadFlag 0 paints the first five cells black, so a row
                    // turns black if any of its records has flag 0.
                    if (objVo.m_intReadFlag == 0)
                    {
                        dgvr = m_objViewer.frmRefundMedNotify.m_dgvNotifyDetail.Rows[m_objViewer.frmRefundMedNotify.m_dgvNotifyDetail.Rows.Count - 1];
                    dgvr.Cells[0].Style.ForeColor = Color.Black;
                    dgvr.Cells[1].Style.ForeColor = Color.Black;
                    dgvr.Cells[2].Style.ForeColor = Color.Black;
                    dgvr.Cells[3].Style.ForeColor = Color.Black;
                    dgvr.Cells[4].Style.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // A record with the same register id as the previous one joins the last row:
                    // it's appended to that row's Tag list and may turn the row black.
                    dgvr = m_objViewer.frmRefundMedNotify.m_dgvNotifyDetail.Rows[m_objViewer.frmRefundMedNotify.m_dgvNotifyDetail.Rows.Count - 1];
                    objListRow = dgvr.Tag as List<clsReturnMedicineBottleMarkVo>;
                    if (objVo.m_intReadFlag == 0)
                    {
                        dgvr.Cells[0].Style.ForeColor = Color.Black;
                        dgvr.Cells[1].Style.ForeColor = Color.Black;
                        dgvr.Cells[2].Style.ForeColor = Color.Black;
                        dgvr.Cells[3].Style.ForeColor = Color.Black;
                        dgvr.Cells[4].Style.ForeColor = Color.Black;
                    }
                    objListRow.Add(objVo);
                }
                strMark = objVo.m_strRegisterid;
            }

            // The form is shown and restored only when at least one row exists.
            if (m_objViewer.frmRefundMedNotify.m_dgvNotifyDetail.Rows.Count > 0)
            {
               m_objViewer.frmRefundMedNotify.Show();
               m_objViewer.frmRefundMedNotify.WindowState = System.Windows.Forms.FormWindowState.Normal;
               m_objViewer.frmRefundMedNotify.BringToFront();
            }
        }

        /// <summary>
        /// Fills m_dgvBottleMarkReturnMedDetail from a given list of return labels with one row per
        /// detail, the first detail of each label carrying the label's header columns. Every row's
        /// Tag is the owning label, so the rows of one label share one object.
        /// </summary>
        internal void m_mthInitialReturnMedBottleMarkInfo(List<clsReturnMedicineBottleMarkVo> objFreqList)
        {
            // The grid is cleared before the null check, so a null list leaves it empty.
            m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Clear();
            if (objFreqList == null) return;

            string[] strArr = null;
            clsReturnMedicineBottleMarkVo objVo = null;
            clsPutMedicineDetailVo objDetailVo = null;

            int intDateCount = 0;
            string strMark = string.Empty;
            for (int i = 0; i < objFreqList.Count; i++)
            {
                objVo = objFreqList[i];
                intDateCount = objVo.m_objPutMedicineDetailList.Count;
                for (int j = 0; j < intDateCount; j++)
                {
                    objDetailVo = objVo.m_objPutMedicineDetailList[j];

                    if (j == 0)
                    {
                        // 19 columns; column 0 starts as "False" on every row.
                        strArr = new string[19];
                        strArr[0] = "False";
                        // Together with the next check, the patient columns (2-4, 17, 18) are
                        // filled whenever either the nurse unit or the register id changes from
                        // the previous label; the unit name itself appears only when the unit
                        // changes.
                        if (i == 0 || objVo.m_strNurserUnitName != objFreqList[i - 1].m_strNurserUnitName)
                        {
                            strArr[1] = objVo.m_strNurserUnitName;
                            if (i == 0 || objVo.m_strRegisterid == objFreqList[i - 1].m_strRegisterid)
                            {
                                strArr[2] = objVo.m_strBedNo;
                                strArr[3] = objVo.m_strPatientName;
                                // Column 4 shows a tick when the inpatient ID contains B in either
                                // case.
                                strArr[4] = objVo.m_strInpatientID.ToUpper().Contains("B") ? "√" : string.Empty;
                                strArr[17] = objVo.m_strPayTypeName;
                                strArr[18] = objVo.m_strInpatientID;
                            }
                        }
                        if (i == 0 || objVo.m_strRegisterid != objFreqList[i - 1].m_strRegisterid)
                        {
                            strArr[2] = objVo.m_strBedNo;
                            strArr[3] = objVo.m_strPatientName;
                            strArr[4] = objVo.m_strInpatientID.ToUpper().Contains("B") ? "√" : string.Empty;
                            strArr[17] = objVo.m_strPayTypeName;
                            strArr[18] = objVo.m_strInpatientID;
                        }
                        // Column 5 shows the recipe number only when the register id*recipe key
                        // differs from the previous label's, so consecutive labels of one recipe
                        // show it once.
                        if (strMark == objVo.m_strRegisterid + "*" + objVo.m_strRecipeNO)
                        {
                            strArr[5] = "";
                        }
                        else
                        {
                            strArr[5] = objVo.m_strRecipeNO;
                        }
                        strMark = objVo.m_strRegisterid + "*" + objVo.m_strRecipeNO;
                        strArr[6] = objVo.m_strSequenceNo;
                        strArr[7] = objDetailVo.m_strLotNo;
                        strArr[8] = objDetailVo.m_strMedicineName;
                        strArr[9] = objDetailVo.m_strMedSpec;
                        strArr[10] = objDetailVo.m_strProductor;
                        strArr[11] = objDetailVo.m_dblReturnAmount.ToString();
                        strArr[12] = objDetailVo.m_strReturnUnit;
                        strArr[13] = objVo.m_strHasMedicineTime;
                        strArr[14] = objDetailVo.m_strCreateTime;
                        strArr[15] = objVo.m_dtmStopDateTime.ToString();
                        strArr[16] = objVo.m_strExecuteTime;
                        m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Add(strArr);
                        m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows[m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Count - 1].Tag = objVo;
                    }
                    else
                    {
                        // Later details of the same label fill only the medicine columns 8-12 and
                        // leave the header columns blank.
                        strArr = new string[19];
                        strArr[0] = "False";
                        strArr[8] = objDetailVo.m_strMedicineName;
                        strArr[9] = objDetailVo.m_strMedSpec;
                        strArr[10] = objDetailVo.m_strProductor;
                        strArr[11] = objDetailVo.m_dblReturnAmount.ToString();
                        strArr[12] =objDetailVo.m_strReturnUnit;
                        m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Add(strArr);
                        m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows[m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Count - 1].Tag = objVo;
                    }
                }
            }
        }

        /// <summary>
        /// Queries return labels by the viewer's filters and renders them with the same column
        /// rules as the list overload. Query type index 1 filters by the selected nurse unit id;
        /// any other index passes the trimmed inpatient ID text.
        /// </summary>
        internal void m_mthInitialReturnMedBottleMarkInfo()
        {
            m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Clear();

            List<clsReturnMedicineBottleMarkVo> objFreqList = new List<clsReturnMedicineBottleMarkVo>();
            long lngRes = -1;
            m_objViewer.AutoRefreshTimer.Enabled = false;
            try
            {
                if (m_objViewer.m_cboReQueryType.SelectedIndex == 1)
                {
                    lngRes = m_objDomain.m_lngGetReturnBottleMarkListByConditions(m_objViewer.m_objMedStore.m_strDeptid, m_objViewer.m_datReBeginTime.Value, m_objViewer.m_datReEndTime.Value, m_objViewer.m_cboReQueryType.SelectedIndex, m_objViewer.m_ctlNurseUnitContent.StrItemId, out objFreqList);
                }
                else
                {
                    lngRes = m_objDomain.m_lngGetReturnBottleMarkListByConditions(m_objViewer.m_objMedStore.m_strDeptid, m_objViewer.m_datReBeginTime.Value, m_objViewer.m_datReEndTime.Value, m_objViewer.m_cboReQueryType.SelectedIndex,m_objViewer.m_txtInPatientID2.Text.Trim() , out objFreqList);
                }
            }
            catch (Exception error)
            {
                // Errors are shown in a Yes/No box whose answer is ignored.
                m_objViewer.AutoRefreshTimer.Enabled = true;
                MessageBox.Show(m_objViewer, error.Message, m_objViewer.m_objMedStore.m_strMedStoreName + "提示信息:", MessageBoxButtons.YesNo,
                          MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                m_objViewer.AutoRefreshTimer.Enabled = true;
                // A null result is reported here and the method returns below; an empty list gets
                // no message and an empty grid.
                if (objFreqList == null)
                {
                    MessageBox.Show(m_objViewer, "没有找到满足条件的退药瓶签信息！", m_objViewer.m_objMedStore.m_strMedStoreName + "提示信息:", MessageBoxButtons.OK,
                              MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }

            if (objFreqList == null) return;

            string[] strArr = null;
            clsReturnMedicineBottleMarkVo objVo = null;
            clsPutMedicineDetailVo objDetailVo = null;

            int intDateCount = 0;
            string strMark = string.Empty;
            // Row building repeats the list overload: unit name on change, patient columns on a
            // unit or register change, recipe number once per register*recipe key.
            for (int i = 0; i < objFreqList.Count; i++)
            {
                objVo = objFreqList[i];
                intDateCount = objVo.m_objPutMedicineDetailList.Count;
                for (int j = 0; j < intDateCount; j++)
                {
                    objDetailVo = objVo.m_objPutMedicineDetailList[j];

                    if (j == 0)
                    {
                        strArr = new string[19];
                        strArr[0] = "False";
                        if (i == 0 || objVo.m_strNurserUnitName != objFreqList[i - 1].m_strNurserUnitName)
                        {
                            strArr[1] = objVo.m_strNurserUnitName;
                            if (i == 0 || objVo.m_strRegisterid == objFreqList[i - 1].m_strRegisterid)
                            {
                                strArr[2] = objVo.m_strBedNo;
                                strArr[3] = objVo.m_strPatientName;
                                strArr[4] = objVo.m_strInpatientID.ToUpper().Contains("B") ? "√" : string.Empty;
                                strArr[17] = objVo.m_strPayTypeName;
                                strArr[18] = objVo.m_strInpatientID;
                            }
                        }
                        if (i == 0 || objVo.m_strRegisterid != objFreqList[i - 1].m_strRegisterid)
                        {
                            strArr[2] = objVo.m_strBedNo;
                            strArr[3] = objVo.m_strPatientName;
                            strArr[4] = objVo.m_strInpatientID.ToUpper().Contains("B") ? "√" : string.Empty;
                            strArr[17] = objVo.m_strPayTypeName;
                            strArr[18] = objVo.m_strInpatientID;
                        }
                        if (strMark == objVo.m_strRegisterid + "*" + objVo.m_strRecipeNO)
                        {
                            strArr[5] = "";
                        }
                        else
                        {
                            strArr[5] = objVo.m_strRecipeNO;
                        }
                        strMark = objVo.m_strRegisterid + "*" + objVo.m_strRecipeNO;
                        strArr[6] = objVo.m_strSequenceNo;
                        strArr[7] = objDetailVo.m_strLotNo;
                        strArr[8] = objDetailVo.m_strMedicineName;
                        strArr[9] = objDetailVo.m_strMedSpec;
                        strArr[10] = objDetailVo.m_strProductor;
                        strArr[11] = objDetailVo.m_dblReturnAmount.ToString();
                        strArr[12] = objDetailVo.m_strReturnUnit;
                        strArr[13] = objVo.m_strHasMedicineTime;
                        strArr[14] = objDetailVo.m_strCreateTime;
                        strArr[15] = objVo.m_dtmStopDateTime.ToString();
                        strArr[16] = objVo.m_strExecuteTime;
                        m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Add(strArr);
                        m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows[m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Count - 1].Tag = objVo;
                    }
                    else
                    {
                        strArr = new string[19];
                        strArr[0] = "False";
                        strArr[8] = objDetailVo.m_strMedicineName;
                        strArr[9] = objDetailVo.m_strMedSpec;
                        strArr[10] = objDetailVo.m_strProductor;
                        strArr[11] = objDetailVo.m_dblReturnAmount.ToString();
                        strArr[12] = objDetailVo.m_strReturnUnit;
                        m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Add(strArr);
                        m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows[m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Count - 1].Tag = objVo;
                    }
                }
            }
        }

        /// <summary>
        /// Widens a single selected row to all adjacent rows whose Tag DataRow has the same
        /// registerid_chr and recipeno_int, walking up and then down and stopping each way at the
        /// first mismatch. A selected row without a Tag is deselected instead. E.g. selecting row
        /// 5, where rows 3-7 share the key and rows 2 and 8 differ, selects rows 3 to 7.
        /// </summary>
        internal void m_mthSelectedPatientOrderByGroup(DataGridView dgv)
        {
            // SelectedRows[0] is taken as the anchor row.
            if (dgv.SelectedRows.Count == 0) return;

            if (dgv.SelectedRows[0].Tag == null)
            {
                dgv.SelectedRows[0].Selected = false;
                return;
            }

            int m_intCurrIndex = dgv.SelectedRows[0].Index;
            DataRow dr = dgv.SelectedRows[0].Tag as DataRow;
            DataRow drInner = null;

            //选择当前模块之前的一次组			
            for (int i = m_intCurrIndex - 1; i >= 0; i--)
            {
                // Every walked row must carry a DataRow Tag, since its columns are read directly.
                drInner = dgv.Rows[i].Tag as DataRow;
                if (drInner["registerid_chr"].ToString() == dr["registerid_chr"].ToString() && drInner["recipeno_int"].ToString() == dr["recipeno_int"].ToString())
                {
                    dgv.Rows[i].Selected = true;
                }
                else
                {
                    break;
                }
            }
            for (int i = m_intCurrIndex + 1; i < dgv.Rows.Count; i++)
            {
                drInner = dgv.Rows[i].Tag as DataRow;
                if (drInner["registerid_chr"].ToString() == dr["registerid_chr"].ToString() && drInner["recipeno_int"].ToString() == dr["recipeno_int"].ToString())
                {
                    dgv.Rows[i].Selected = true;
                }
                else
                {
                    return;
                }

            }
        }

        /// <summary>
        /// The same widening as above, but the key is registerid_chr, groupno_int, create_dat and
        /// orderexectype_int, all compared as text.
        /// </summary>
        internal void m_mthSelectedByOrderGroup(DataGridView dgv)
        {
            if (dgv.SelectedRows.Count == 0) return;

            if (dgv.SelectedRows[0].Tag == null)
            {
                dgv.SelectedRows[0].Selected = false;
                return;
            }

            int m_intCurrIndex = dgv.SelectedRows[0].Index;
            DataRow dr = dgv.SelectedRows[0].Tag as DataRow;
            DataRow drInner = null;

            //选择当前模块之前的一次组			
            for (int i = m_intCurrIndex - 1; i >= 0; i--)
            {
                drInner = dgv.Rows[i].Tag as DataRow;
                if ((drInner["registerid_chr"].ToString() == dr["registerid_chr"].ToString()) && (drInner["groupno_int"].ToString() == dr["groupno_int"].ToString()) && (drInner["create_dat"].ToString() == dr["create_dat"].ToString())
                    && (drInner["orderexectype_int"].ToString() == dr["orderexectype_int"].ToString()))
                {
                    dgv.Rows[i].Selected = true;
                }
                else
                {
                    break;
                }
            }
            // The downward walk ends at Rows.Count - 1, so it never reaches the grid's last row.
            for (int i = m_intCurrIndex + 1; i < dgv.Rows.Count - 1; i++)
            {
                drInner = dgv.Rows[i].Tag as DataRow;
                if ((drInner["registerid_chr"].ToString() == dr["registerid_chr"].ToString()) && (drInner["groupno_int"].ToString() == dr["groupno_int"].ToString()) && (drInner["create_dat"].ToString() == dr["create_dat"].ToString())
                    && (drInner["orderexectype_int"].ToString() == dr["orderexectype_int"].ToString()))
                {
                    dgv.Rows[i].Selected = true;
                }
                else
                {
                    return;
                }

            }
        }
    }

}
