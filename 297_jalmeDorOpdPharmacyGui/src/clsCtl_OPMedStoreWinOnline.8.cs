/*
 * Runs the dispensing ("配药") step of an outpatient pharmacy window and the actions around it, as
 * one part of a partial controller that shares fields such as objRecipe, m_objSeleRow,
 * m_objPatientInfo and the timer lists. m_mthDosageData checks the selected patient row and asks
 * the domain object for a fresh send status. It then optionally decomposes stock, gathers a
 * digital signature and an express-mode dialog, and records the dosage through m_lngDosage. On
 * success it prints lists and bills, marks the patient row done, can post it to a message queue
 * and moves the selection to a neighbouring row. Depending on hjalriria and window settings, the
 * call flags are set to 0 right away or from a one-shot timer whose t_Tick consumes alid/alwin in
 * order through intIndex. m_mthClick dispatches scanner input by statusTone, m_ShowInput guards
 * button actions, and the remaining methods refresh counters and fill DataStore layouts for
 * treatment and injection bills.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.ValueObject;
using Sybase.DataWindow;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        /// <summary>
        /// 配药
        /// </summary>
        /// <param name="strUser">员工ID</param>
        /// <param name="strUserName">员工姓名</param>
        /// <param name="m_strUserNo">员工号</param>
        /// <param name="m_blnIsAutoTreate">是否自动配药</param>
        public void m_mthDosageData(string strUser, string strUserName, string m_strUserNo,bool m_blnIsAutoTreate)
        {
            //处方无处方明细,则返回
            if (m_objViewer.m_lsvMedicineDetail.Items.Count == 0)
            {
                // A prescription with no detail rows is only handled when a patient row is
                // selected; otherwise there is nothing to act on and the method simply returns.
                if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0)
                    return;
                // Uses the objRecipe field, which m_mthClick and m_ShowInput set from the recipe
                // list selection. Only a result of exactly 1 triggers the UI cleanup below; any
                // other result just falls through to the return.
                long lngRes = m_objDomain.m_lngSetNullityData(objRecipe.m_strOutpatRecipeID);
                if (lngRes == 1)
                {
                    
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "空处方！系统己进行无效处理请与系统管理员联系！");
                    ClearDe();
                    // The empty prescription's patient row is dropped, and the first remaining
                    // row, if any, becomes the new selection.
                    m_objViewer.m_lsvPatientDetial.Items.RemoveAt(m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index);
                    if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                    {
                        m_mthSelPatientRow(0);
                        m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                        m_objViewer.m_lsvPatientDetial.Items[0].Focused = true;
                    }
                    // Labels are recounted after every change to the list contents.
                    m_mthCount();
                }
                return;
            }
            else
            {
                // Every recipe of the selected patient is checked. If any has create type "1"
                // while m_strIsAutoTreateHandWorkRecipe is not "0" and the call is automatic, the
                // whole dosage is skipped without a message. m_mthClick passes false, so
                // scanner-driven dosage never stops here.
                for (int i = 0; i < ((clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag).m_objRecipeList.Count; i++)
                {
                    if (((clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag).m_objRecipeList[i].m_strCreatetype == "1" && m_objViewer.m_strIsAutoTreateHandWorkRecipe != "0" && m_blnIsAutoTreate)
                    {
                        return;
                    }
                }
            }
            // The nurse-execute records are built before the status check and are only consumed by
            // m_lngDosage further down.
            clst_opr_nurseexecute[] objArrNo = m_mthGetVo(strUser);
            m_objPatientInfo = m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag as clsMedStorePatientListInfo;
            long lngResult = -1;
            string strSendStatus = string.Empty;
            // The sequence ID comes from the text of sub-item 5 of the selected row; int.Parse
            // throws if that text is not an integer.
            int intSeqID = int.Parse(m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[5].Text.ToString());
            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;
            // The send status is read from the domain rather than from the list row, so a row that
            // another window already handled is caught here. Only a positive result together with
            // status "1" continues to dosage.
            lngResult = m_objDomain.m_lngGetRecipeSendStatusBySid(Convert.ToInt64(intSeqID), out strSendStatus);

            if (lngResult > 0 && strSendStatus == "1")
            {
                // Both arrays stay null unless subtract mode is "0", and they are passed to
                // m_lngDosage in either case.
                clsDS_Outstorage_Detail[] objKCDetail = null;//出库明细表
                clsDS_StorageDetail_VO[] objArrDetailVO = null;//库存表VO

                // Subtract mode "0" fills the storage VOs and outstorage details by ref before
                // dosage; other modes pass nulls and leave stock handling to the domain call.
                if (m_objViewer.m_strSubtractMode == "0") //分解增加插入出库明细表
                {
                    m_mthSubtractStorage(strUser, objRecipe, ref objArrDetailVO, ref objKCDetail);

                }


                #region //数字签名内容

                List<clsDSEncryption_VO> digitalVOs = null;
                // Signing runs before the express dialog and before m_lngDosage, so a failed or
                // cancelled signature returns with no dosage recorded.
                if (!m_blnDigitalSign(0, intSeqID.ToString(), strUser, strUserName,out digitalVOs))
                {
                    return ;
                }
                #endregion

                //加载出库方式弹出框
                frmExpressInput objExpress = new frmExpressInput(objRecipe.m_strOutpatRecipeID, "", "");
                //出库方式弹出框
                if (objExpress.ShowDialog() != DialogResult.OK)
                {
                    // Cancelling the express-mode dialog also aborts before anything is saved.
                    return;
                }

                #region 添至配药任务调度表
                string strResultInfo = string.Empty;
                // One domain call records the dosage with the current window, the recipe's send
                // window, the sequence ID, the stock data, the subtract mode, the hjalriria ID and
                // the signatures. objKCDetail is passed by ref and may come back changed, and
                // strResultInfo carries the domain's failure text.
                lngResult = m_objDomain.m_lngDosage(  //配药
                              objArrNo,
                              m_objViewer.statusWindows.strWindowID,
                              ((clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag).m_strSENDWINDOWID,
                              intSeqID,
                              objArrDetailVO,
                              ref objKCDetail,
                              m_objViewer.m_strSubtractMode,
                              m_objViewer.LoginInfo.m_strHjalririaId,
                              digitalVOs,
                              out strResultInfo);
                #endregion

                // A negative result means the prescription changed or was refunded in the
                // meantime. A result of 0 is not caught here: it passes the sound block and
                // reaches the "配药失败" message further down, because success requires exactly 1.
                if (lngResult < 0)
                {
                    MessageBox.Show(m_objViewer, "配药失败，当前处方已经发生变化（或退费），请刷新后重新操作！"+strResultInfo, "尚医云提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //声音提示
                if ((m_objViewer.m_strDrudID == "0001" || m_objViewer.m_strDrudID == "0007")
                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.galmerex
                    && m_objViewer.statusWindows.statusTone == 1
                    && m_objViewer.m_intAutoScreen == 1 && 
                    //是否启用4039
                    m_objViewer.m_strCall4039 == "1")
                {
                    // In this case the call flags are cleared later rather than at once. For
                    // example, m_undSPSJ = 5 gives Interval = 5000 ms. Each dosage creates its own
                    // timer and appends one SID and one window to alid/alwin; earlier timers keep
                    // their own Tick subscription even though the field t is overwritten.
                    t = new Timer();
                    t.Interval = Convert.ToInt32(m_objViewer.m_undSPSJ.Value) * 1000;
                    t.Tick += new EventHandler(t_Tick);
                    //处方号
                    //先把病人信息加入集合中 以备循环调用
                    alid.Add(m_objPatientInfo.m_strSID_INT);
                    //处方药房
                    alwin.Add(m_objPatientInfo.m_strSENDWINDOWID);
                    // The timer is started only after its entry is queued, so t_Tick always has an
                    // item at intIndex for it.
                    t.Start();
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.beldavio)
                {
                    //1205 0 表示2不显示
                    int m_intCurrentCallflag = 0;
                    // For these hjalririas, the called flags are cleared right away instead of
                    // after a timed delay.
                    m_lngUpdateRecipeSendCalledFlag(Convert.ToInt64(m_objPatientInfo.m_strSID_INT), m_intCurrentCallflag);
                    m_lngUpdateRecipeSendCurrentCallFlag(Convert.ToInt64(m_objPatientInfo.m_strSID_INT), m_objPatientInfo.m_strSENDWINDOWID, m_intCurrentCallflag);
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.galmedor)
                {
                    // galmedor takes the same immediate path as beldavio: the called flag and the
                    // current-call flag are both written as 0 without a timer.
                    int m_intCurrentCallflag = 0;

                    m_lngUpdateRecipeSendCalledFlag(Convert.ToInt64(m_objPatientInfo.m_strSID_INT), m_intCurrentCallflag);
                    m_lngUpdateRecipeSendCurrentCallFlag(Convert.ToInt64(m_objPatientInfo.m_strSID_INT), m_objPatientInfo.m_strSENDWINDOWID, m_intCurrentCallflag);
                }
                //声音提示
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.cytabex
                    && m_objViewer.statusWindows.statusTone == 1
                    && m_objViewer.m_intAutoScreen == 1 &&
                    m_objViewer.m_strCall4039 == "1")
                {
                    // cytabex uses the same delayed timer path as galmerex, but without the
                    // "0001"/"0007" store condition.
                    t = new Timer();
                    t.Interval = Convert.ToInt32(m_objViewer.m_undSPSJ.Value) * 1000;
                    t.Tick += new EventHandler(t_Tick);
                    //处方号
                    alid.Add(m_objPatientInfo.m_strSID_INT);
                    //处方药房
                    alwin.Add(m_objPatientInfo.m_strSENDWINDOWID);
                    t.Start();
                }
            }
            else
            {

                // Status "2" means already dosed, "3" already sent, "-1" and "9" returned, and
                // "-2" refunded. Any other status, or status "1" with a non-positive lookup
                // result, returns without a message.
                if (strSendStatus == "2")
                    MessageBox.Show(m_objViewer, "该病人已经配药，不能再进行配药！", "尚医云提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (strSendStatus == "3")
                    MessageBox.Show(m_objViewer, "该病人已经发药，不能再进行配药！", "尚医云提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (strSendStatus == "-1")
                    MessageBox.Show(m_objViewer, "该病人已经退药，不能再进行配药！", "尚医云提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (strSendStatus == "-2")
                    MessageBox.Show(m_objViewer, "该病人已经退费，不能再进行配药！", "尚医云提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (strSendStatus == "9")
                    MessageBox.Show(m_objViewer, "该病人已经退药，不能再进行配药！", "尚医云提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            // Set to false once a neighbouring row has been selected, or when dosage failed, so
            // that the final block does not override the selection.
            bool blnDataChange=true;
            // Only an exact 1 from m_lngDosage counts as success.
            if (lngResult == 1)
            {
                #region  打印处方清单
                // Recipe-list printing runs only when m_strPrintRecipe is "1". Any exception in
                // this block is swallowed, so a printing problem does not stop the row from being
                // marked as dosed.
                if (m_objViewer.m_strPrintRecipe == "1")
                {
                    try
                    {
                        ArrayList recipeSid = new ArrayList();
                        ArrayList recipe2Sid = new ArrayList();
                        // A SID is queued only when AUTOPRINT is "0", the recipe type name is
                        // non-empty and the first recipe has create type "0". In that case
                        // recipeSid holds the SID and recipe2Sid the first recipe ID, each at most
                        // once.
                        if (m_objSeleRow.m_strAUTOPRINT_INT == "0") //是否打印清单
                        {
                            if (!string.IsNullOrEmpty(m_objSeleRow.m_strRecipeTypeName))
                            {
                                if (m_objSeleRow.m_objRecipeList[0].m_strCreatetype == "0")
                                {
                                    recipe2Sid.Add(m_objSeleRow.m_objRecipeList[0].m_strOUTPATRECIPEID_CHR);
                                    if (!recipeSid.Contains(m_objSeleRow.m_strSID_INT))
                                    {
                                        recipeSid.Add(m_objSeleRow.m_strSID_INT);
                                    }
                                }

                            }
                        }
                        if (recipeSid.Count > 0)
                        {
                            // The SID list is first marked for this window through the domain, and
                            // then the first queued recipe ID is passed to m_mthShowPrint.
                            m_objDomain.m_lngUpdateMedRecipeListByID(m_objViewer.statusWindows.strWindowID, recipeSid, 0);
                            m_mthShowPrint(recipe2Sid[0].ToString(), false);
                        }
                    }
                    catch
                    {

                    }
                    finally
                    {
                    }
                }
                #endregion

                #region 打印发药单
                // System setting "0429" is read per hjalriria. Only "1" enables the dispensing
                // card, and even then only when m_strPrintMedPackage is "1" for stores "0001" or
                // "0007".
                string strIsPrintSendMedCard = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0429", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                if (strIsPrintSendMedCard == "1")
                {
                    if (m_strPrintMedPackage == "1" && (m_objViewer.m_strDrudID == "0001" || m_objViewer.m_strDrudID == "0007"))
                    {
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.galmerex)
                        {
                            // galmerex prints the send bill through m_mthPrintSendMedBill with
                            // last argument 0; every other hjalriria prints the store send label
                            // for the staff number instead.
                            m_mthPrintSendMedBill("WM", false, false,0);
                        }
                        else
                            m_mthPrintMedStoreSendMedBill(m_strUserNo, true);//打印发药标签
                    }

                }

                // This send bill is independent of setting "0429" and of the store, and it is
                // called with last argument 1. Under galmerex with "0429" on,
                // m_mthPrintSendMedBill can therefore run twice for one dosage.
                if (m_objViewer.m_intAutoPrintSendBill == 1)
                {
                    m_mthPrintSendMedBill("WM", true, false,1);
                }


                // objRecipe is refreshed from the recipe list selection before ClearDe runs.
                if (m_objViewer.m_lsvOpRecDetail.SelectedItems.Count > 0)
                {
                    objRecipe = null;
                    objRecipe = (clsOutpatientRecipe_VO)m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Tag;
                }
                ClearDe();
                // When ClearDe leaves no selected patient, the status update, the recount and the
                // success message are all skipped.
                if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0)
                {
                    return;
                }
                // The Tag object is changed in place to status "2" with the current time and the
                // operator's ID and name, then handed to m_mthFillListView. The three list views
                // are repainted afterwards.
                clsMedStorePatientListInfo objPatient = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                objPatient.m_datTREATDATE_DAT = System.DateTime.Now;
                objPatient.m_strPSTATUS_INT = "2";
                objPatient.m_strLASTNAME_VCHR = strUserName;
                objPatient.m_strTREATEMP_CHR = strUser;
                m_mthFillListView(objPatient);
                //重绘

                m_objViewer.m_lsvPatientDetial.Refresh();
                m_objViewer.listViewok.Refresh();
                m_objViewer.lisvBreak.Refresh();
                #region 是否启用消息队列
                // With m_strUseMSMQ set to "1", the updated patient object is sent through a queue
                // created with empty names. The finally block is empty, so queue errors propagate
                // to the caller.
                if (m_objViewer.m_strUseMSMQ == "1")
                {
                    try
                    {
                        clsMsmqManager objMsmq = new clsMsmqManager();
                        objMsmq.CreateQueue("", "", typeof(clsMedStorePatientListInfo));
                        objMsmq.SendMessage(objPatient);
                        objMsmq.Close();
                        objMsmq = null;
                    }
                    finally
                    { }
                }
                #endregion

                //配药完成自动选择下一条记录
                int IndexRow = m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index;
                //如配药的是列表中最后一条记录
                if (IndexRow == m_objViewer.m_lsvPatientDetial.Items.Count - 1)
                {
                    // When the dosed row is the last one, the index steps back so that it stays
                    // valid after removal. For example, 3 rows with index 2 dosed gives IndexRow
                    // 1; after removal 2 rows remain and row 1 is selected. A single row gives -1,
                    // but the list is then empty and the index is not used.
                    IndexRow--;
                }
                // The dosed row is removed by its live selected index, which is still the index
                // read just above.
                m_objViewer.m_lsvPatientDetial.Items.RemoveAt(m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index);
                if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    m_mthSelPatientRow(IndexRow);
                    m_objViewer.m_lsvPatientDetial.Items[IndexRow].Selected = true;
                    m_objViewer.m_lsvPatientDetial.Items[IndexRow].Focused = true;
                    // A neighbour is already selected, so the first-row reselection below must not
                    // run.
                    blnDataChange = false;
                }
                m_mthCount();
                //界面显示
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "已成功配药！");
                #endregion
            }
            else
            {
                // Reached for any dosage result other than 1 that is not negative, for example 0.
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "配药失败，请重新配药！");
                blnDataChange = false;
            }
            if (blnDataChange == true)
            {
                if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    m_mthSelPatientRow(0);
                    m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                    m_objViewer.m_lsvPatientDetial.Items[0].Focused = true;
                }
            }
        }
        /// <summary>
        /// One-shot handler: each tick handles the entry at intIndex by writing 0 to both the
        /// called flag and the current-call flag for that SID and trimmed window. It then advances
        /// intIndex, stops and disposes its own timer. Because every delayed dosage adds one entry
        /// and starts one timer, entries are consumed in the order they were queued. Any exception,
        /// for example a SID that Convert.ToInt64 cannot parse, also stops and disposes the timer.
        /// </summary>
        private void t_Tick(object sender, EventArgs e)
        {
            try
            {
                Timer tm = (Timer)sender;
                if (alid == null || alwin == null) { tm.Stop(); tm.Dispose(); return; }
                // A tick with no pending entry, or lists of different lengths, only shuts the
                // timer down.
                if (intIndex >= alid.Count || intIndex >= alwin.Count) { tm.Stop(); tm.Dispose(); return; }
                //处方已呼叫（None=-1 Calling=1 Called=0）
                int m_intCurrentCallflag = 0;
                m_lngUpdateRecipeSendCalledFlag(Convert.ToInt64(alid[intIndex]), m_intCurrentCallflag);
                //当前处方药房状态
                m_lngUpdateRecipeSendCurrentCallFlag(Convert.ToInt64(alid[intIndex]), alwin[intIndex].ToString().Trim(), m_intCurrentCallflag);
                intIndex++;
                tm.Stop();
                tm.Dispose();
            }
            catch
            {
                ((Timer)sender).Stop();
                ((Timer)sender).Dispose();
            }
        }

        //发药，配药弹出窗口
        public void m_ShowInput(int intStatuc, object sender)
        {
            // intClick keeps the requested action for the message choice below: 0 is send, 1 is
            // dosage, 2 is the break form, and values of 3 or more take the refund branch.
            intClick = intStatuc;
            //处方是否退款
            if (m_objViewer.m_lsvPatientDetial.Items.Count != 0)
            {

                // Checked rows alone pass this test, but the non-refund branch still requires a
                // selected row.
                if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0 || m_objViewer.m_lsvPatientDetial.CheckedItems.Count > 0)
                {
                    //如果不是退费信息
                    if (intStatuc < 3)
                    {
                        if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0)
                        {
                            clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvPatientDetial, "请选择流水号！");
                            return;
                        }
                        clsMedStorePatientListInfo patient = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;
                        #region 验证发药，配药
                        // Only the first recipe's invoice is checked; an invalid invoice means the
                        // money was refunded. Action 2 returns silently because only 0 and 1 have
                        // messages.
                        bool blnFlag = m_objDomain.m_blnInvoiceIsIsValid(patient.m_objRecipeList[0].m_strINVOICENO_VCHR);
                        if (!blnFlag)
                        {
                            if(intClick == 0)
                            {
                                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人已退钱不能发药！");
                            }
                            else if(intClick == 1)
                            {
                                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人已退钱不能配药！");
                            }
                            return;
                        }
                        #endregion
                        //处方已选择
                        if (m_objViewer.m_lsvOpRecDetail.SelectedItems.Count > 0)
                        {
                            objRecipe = null;
                            objRecipe = (clsOutpatientRecipe_VO)m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Tag;
                            switch (intStatuc)
                            {
                                case 0:
                                    #region 发药
                                    frmSendMedicineConfirm frmSendMedicineConfirm = new frmSendMedicineConfirm();
                                    // The send confirmation form is prefilled with the text of
                                    // column 1 of the selected patient row.
                                    frmSendMedicineConfirm.m_txtServerNo.Text = m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[1].Text.Trim();
                                    if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                                    {
                                        m_objViewer.m_lsvPatientDetial.Focus();
                                    }
                                    break;
                                    #endregion
                                case 1:
                                    #region 配药
                                    frmInputOnline frmInputOnline = new frmInputOnline();
                                    frmInputOnline.chbPrint.Visible = false;
                                    //得到配药发药扫描界面的控件信息
                                    frmInputOnline.m_GetcontrolMetStore(this);
                                    // The print box is checked only when window auto-print is on
                                    // and btnPrint.Tag is the string "0"; a null Tag yields
                                    // unchecked.
                                    if ((m_objViewer.statusWindows.isAutoPrint)&&(string)m_objViewer.btnPrint.Tag =="0")
                                        frmInputOnline.chbPrint.Checked = true;
                                    else
                                        frmInputOnline.chbPrint.Checked = false;
                                    break;
                                    #endregion
                                case 2:
                                    frmBreakInput frmBreakInputRecipe = new frmBreakInput();
                                    break;
                            }
                        }
                        else
                        {
                            clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvOpRecDetail, "请选择处方号！");
                        }
                    }

                    else //如果是退费信息
                    {
                        // Action 4 builds the break input form; any other refund-side value builds
                        // frmInput with the same print-checkbox rule as dosage.
                        if (intStatuc == 4)
                        {
                            frmBreakInput frmBreakInput = new frmBreakInput();
                        }
                        else
                        {

                            frmInput frmInput = new frmInput();
                            frmInput.chbPrint.Visible = false;
                            if ((m_objViewer.statusWindows.isAutoPrint)&&(string)m_objViewer.btnPrint.Tag == "0")
                                frmInput.chbPrint.Checked = true;
                            else
                                frmInput.chbPrint.Checked = false;
                        }
                    }
                }
                else
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvPatientDetial, "请选择流水号！");
                }
            }
            else
            {
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvPatientDetial, "当前没有要发的药！");
            }
        }
        #region //门诊药房 处方审核
        /// <summary>
        /// The scanner timer is disabled first so that a second scan cannot re-enter while this
        /// dispatch runs, and it is re-enabled at the end.
        /// </summary>
        public void m_mthClick()
        {
            //扫描枪自动扫描时关闭定时器防止扫描枪一次扫描两次内容到textbox当中
            m_objViewer.m_timer.Enabled = false;

            // The operator slot chosen by m_intSaveEmpOrder must hold a non-empty employee ID.
            // Otherwise the user is prompted and m_blnContinue is set to false.
            if (SaveEmp[m_intSaveEmpOrder] != null && SaveEmp[m_intSaveEmpOrder].empID != null && SaveEmp[m_intSaveEmpOrder].empID != "")
            {
                //处方已选择
                if (m_objViewer.m_lsvOpRecDetail.SelectedItems.Count > 0)
                {
                    objRecipe = null;
                    objRecipe = (clsOutpatientRecipe_VO)m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Tag;
                }
                // statusTone selects the action: 1 is dosage (passed as non-automatic), 2 is send
                // with the current objRecipe, and 3 is prescription review.
                switch (m_objViewer.statusWindows.statusTone)
                {
                    case 1:
                        #region 配药

                        //绑定数据源
                        m_mthDosageData(SaveEmp[m_intSaveEmpOrder].empID, SaveEmp[m_intSaveEmpOrder].empName, SaveEmp[m_intSaveEmpOrder].empNo, false);
                        #endregion
                        break;

                    case 2:
                        #region 发药
                        long lngResult = m_mthSend(SaveEmp[m_intSaveEmpOrder].empID, SaveEmp[m_intSaveEmpOrder].empName, objRecipe);
                        // Focus goes back to the sequence box so that the next scan lands there.
                        m_objViewer.m_txtSeqID.Focus();
                        #endregion
                        break;
                    case 3:
                        //审方
                        if (m_objViewer.m_lsvPatientDetial.CheckedItems.Count < 0)
                            return;
                        // The array is sized to the checked count and filled by walking every item
                        // in list order. Each checked row's Tag is cast to clsOutpatientRecipe_VO.
                        clsOutpatientRecipe_VO[] objArrSeqID = new clsOutpatientRecipe_VO[m_objViewer.m_lsvPatientDetial.CheckedItems.Count];
                        int intcurCout = 0;
                        for (int i = 0; i < m_objViewer.m_lsvPatientDetial.Items.Count; i++)
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items[i].Checked)//Checked是否被勾选
                            {
                                //处方明细
                                objArrSeqID[intcurCout] = (clsOutpatientRecipe_VO)m_objViewer.m_lsvPatientDetial.Items[i].Tag;
                                intcurCout++;
                            }
                        }
                        // The checked prescriptions are passed for review together with the
                        // operator ID, an empty string and the value 1.
                        m_mthOutpatrecipeManage(SaveEmp[m_intSaveEmpOrder].empID, objArrSeqID, "", 1);

                        break;
                }
                // m_blnContinue tells the caller that an operator was available and the dispatch
                // ran.
                m_objViewer.m_blnContinue = true;
            }
            else
            {
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "请先设置默认的操作员！");
                m_objViewer.m_blnContinue = false;
            }
            //键盘扫描枪自动扫描委托执行完毕后开启计时器
            m_objViewer.m_timer.Enabled = true;

        }
        #endregion
        /// <summary>
        /// Clears the patient card and patient search boxes and the selected text in tbfName.
        /// </summary>
        private void FindClear()
        {
            m_objViewer.m_txtPatientCard.Clear();
            m_objViewer.m_txtPatient.Clear();
            m_objViewer.tbfName.SelectedText = "";
        }
        /// <summary>
        /// Returns when there are no details. With more than one detail and none selected it asks
        /// the user to pick one; otherwise it does nothing.
        /// </summary>
        public void m_lngShow()
        {
            //处方明细为空则返回
            if (m_objViewer.m_lsvMedicineDetail.Items.Count == 0)
            {
                return;
            }

            else if (m_objViewer.m_lsvMedicineDetail.Items.Count > 1 && m_objViewer.m_lsvMedicineDetail.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择一个项目！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
        }
        /// <summary>
        /// 表格统计处方数
        /// </summary>
        private void m_mthCount()
        {
            // label39 shows the lstUnprint count only when m_intYX is 1. The pending, done and
            // break labels are always refreshed from their lists.
            if (m_objViewer.m_intYX == 1)
            {
                m_objViewer.label39.Text = "处方总数：" + m_objViewer.lstUnprint.Items.Count.ToString();
            }
            m_objViewer.label20.Text = "处方总数：" + m_objViewer.m_lsvPatientDetial.Items.Count.ToString();
            //已发药处方和退药处方计算
            m_objViewer.label21.Text = "处方总数：" + m_objViewer.listViewok.Items.Count.ToString();
            m_objViewer.label22.Text = "处方总数：" + m_objViewer.lisvBreak.Items.Count.ToString();
        }

        #region 打印治疗单
        /// <summary>
        /// 打印治疗单
        /// </summary>
        public void m_mthPrintTreatBill(int intstatus)
        {
            // Loads treatment rows for m_objSeleRow's SID, so that field must already be set. The
            // doctor lookup uses the outpatrecipeid_chr of the first returned row. intstatus 1
            // previews; any other value prints directly.
            long lngRes = -1;
            DataTable dtmMedicine = null;
            string strRecid = m_objSeleRow.m_strSID_INT.Trim();
            lngRes = m_objDomain.m_lngGetTreatInfoByRecipeid(strRecid, out dtmMedicine);
            DataTable DtDoctor = new DataTable();
            if (dtmMedicine != null && dtmMedicine.Rows.Count > 0)
            {
                m_objDomain.m_lngGetTreatDoctorByRecipeid(dtmMedicine.Rows[0]["outpatrecipeid_chr"].ToString(), out DtDoctor);
            }
            if (lngRes > 0 && dtmMedicine.Rows.Count > 0)
            {
                int rowindex = 0;
                string str1 = "";
                DataStore ds1 = new DataStore();
                ds1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.nurse", "d_op_treatbill");
                ds1.DataWindowObject = "d_op_treatbill";
                // Header texts are set by concatenating values into DataWindow Modify expressions,
                // one expression per text object.
                ds1.Modify("t_hostitle.text='" + m_strHjalririaName + "'");//医院名称
                //病人参数
                ds1.Modify("t_name.text='" + m_objSeleRow.m_strNAME_VCHR + "'");
                // The age is computed from the birth date relative to the first recipe's record
                // date, not relative to today.
                ds1.Modify("t_age.text='" + clsCalculateAge.m_strCalAge(m_objSeleRow.m_datBIRTH_DAT.ToString(), Convert.ToDateTime(m_objSeleRow.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");
                ds1.Modify("t_cardno.text='" + m_objSeleRow.m_strPATIENTCARDID_CHR + "'");
                ds1.Modify("t_sex.text='" + m_objSeleRow.m_strSEX_CHR + "'");
                if (DtDoctor != null && DtDoctor.Rows.Count > 0)
                {
                    ds1.Modify("t_doctor.text='" + DtDoctor.Rows[0]["lastname_vchr"].ToString().Trim() + "'");
                    try
                    {
                        ds1.Modify("t_recdate.text='" + DtDoctor.Rows[0]["recorddate_dat"].ToString().Trim() + "'");
                        //注射单增加开药医生和日期，方便联系医生
                        //需要判断是否存在该值，否则可能提示"sybase.datawindow.sybasesonsuper 不包含属性 't_recdate' 的定义"
                    }
                    catch (Exception)
                    {
                    }
                    // The phone and address use the same per-field try pattern as the record date,
                    // so a layout without that text object only skips that field.
                    try
                    {
                        ds1.Modify("t_cellhpone.text='" + DtDoctor.Rows[0]["cellphone_chr"].ToString().Trim() + "'");
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        ds1.Modify("t_homeaddress.text='" + DtDoctor.Rows[0]["homeaddress_vchr"].ToString().Trim() + "'");
                    }
                    catch (Exception)
                    {
                    }

                }
                for (int i = 0; i < dtmMedicine.Rows.Count; i++)
                {
                    // Rows whose MEDICINETYPEID_CHR is "5" are left off the bill; every other row
                    // becomes one line.
                    if (dtmMedicine.Rows[i]["MEDICINETYPEID_CHR"].ToString() != "5")
                    {
                        //使用说明
                        str1 = dtmMedicine.Rows[i]["ITEMUSAGEDETAIL_VCHR"].ToString().Trim();
                        if (str1 != "")
                        {
                            // A non-empty usage detail is appended on a new line with its label.
                            // For example, item "A" with detail "B" produces "A\n【详细用法】:B".
                            str1 = "\n【详细用法】:" + str1;
                        }
                        // InsertRow(0) appends at the end of the DataStore, so bill lines follow
                        // the order of the query rows.
                        rowindex = ds1.InsertRow(0);
                        ds1.SetItemString(rowindex, "xmmc", dtmMedicine.Rows[i]["itemname_vchr"].ToString() + str1);
                        ds1.SetItemString(rowindex, "gg", dtmMedicine.Rows[i]["ITEMSPEC_VCHR"].ToString());
                        // Quantity and unit are joined with no separator; for example, quantity
                        // "2" and unit "支" give "2支".
                        ds1.SetItemString(rowindex, "sl", dtmMedicine.Rows[i]["QTY_DEC"].ToString() + dtmMedicine.Rows[i]["UNITID_CHR"].ToString());
                    }
                }
                // An empty DataStore is neither previewed nor printed.
                if (intstatus == 1)
                {
                    if (ds1.RowCount > 0)
                    {
                        clsOpdPublic.m_mthShowPreviewDialog(ds1);
                    }
                }
                else
                {
                    if (ds1.RowCount > 0)
                    {
                        ds1.Print(true);
                    }
                }
            }
            else
            {
                // The "no treatment bill" message appears only in preview mode; a direct print
                // with no data returns quietly.
                if (intstatus == 1)
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有治疗单信息！");
            }
        }
        /// <summary>
        /// 打印注射单
        /// </summary>
        /// <param name="intstatus"></param>
        private void m_mthPrintInjectGXTL(string strOutID, int intstatus)
        {
            ArrayList al1, al2, al3;
            clsOutpatientPrintRecipe_VO objPrintRecipe;
            long lngRes = -1;
            // Fetches the injection print data for the hjalriria. The bill is built when
            // objinjectArr2 or al2 has entries, but its rows come only from objinjectArr2.
            lngRes = m_objDomain.m_lngGetGXTLInjectPrintData(strOutID, out al1, out al2, out al3, out objPrintRecipe, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            if (lngRes > 0 && (objPrintRecipe.objinjectArr2.Count > 0 || al2.Count > 0))
            {
                string strSQL = string.Empty;
                DataWindowChild dwc;
                DataStore dsReport = new DataStore();
                dsReport.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                dsReport.DataWindowObject = "t_opinjectionandxunshika_gxtl";
                // All header texts and rows are written to the child DataWindow dw_1, not to the
                // report itself.
                dwc = dsReport.GetChild("dw_1");
                dwc.Modify("t_title.text='" + m_strHjalririaName + "'");
                // The print date is reformatted to yyyy-MM-dd; Convert.ToDateTime throws if
                // m_strPrintDate does not parse.
                dwc.Modify("jzsj.text='" + Convert.ToDateTime(objPrintRecipe.m_strPrintDate).ToString("yyyy-MM-dd") + "'");
                dwc.Modify("brkh.text='" + objPrintRecipe.m_strCardID + "'");
                dwc.Modify("xm.text='" + objPrintRecipe.m_strPatientName + "'");
                dwc.Modify("xb.text='" + objPrintRecipe.m_strSex + "'");
                dwc.Modify("nl.text='" + objPrintRecipe.m_strAge + "'");
                dwc.Modify("zzys.text='" + objPrintRecipe.m_strDiagDrName + "'");
                dwc.Modify("t_yszd.text='" + objPrintRecipe.m_strdiagnose + "'");
                for (int i = 0; i < objPrintRecipe.objinjectArr2.Count; i++)
                {
                    jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO objDetailVO = objPrintRecipe.objinjectArr2[i] as jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO;
                    int row = dwc.InsertRow(0);
                    dwc.SetItemString(row, "fh", objDetailVO.m_strRowNo);
                    dwc.SetItemString(row, "xmbm", objDetailVO.m_strChargeName);
                    dwc.SetItemString(row, "gg", objDetailVO.m_strSpec);
                    dwc.SetItemString(row, "ul", objDetailVO.m_strDosage);
                    dwc.SetItemString(row, "uf", objDetailVO.m_strUsage);
                    dwc.SetItemString(row, "pl", objDetailVO.m_strFrequency);
                    dwc.SetItemString(row, "ts", objDetailVO.m_strDays);
                    dwc.SetItemString(row, "zsl", objDetailVO.m_strCount);
                    // The frequency count is shown with the suffix "天", for example "3" becomes
                    // "3天".
                    dwc.SetItemString(row, "zscs", objDetailVO.m_strFreqTimes + "天");
                    dwc.SetItemString(row, "usagedetail", objDetailVO.m_strOPUsageDesc);
                    dwc.SetItemString(row, "sm", objDetailVO.m_strUsageDetail);
                }
                // intstatus 2 previews and any other value prints directly; the "no injection
                // bill" message is shown only in preview mode.
                if (intstatus == 2)
                {
                    clsOpdPublic.m_mthShowPreviewDialog(dsReport);
                }
                else
                {
                    dsReport.Print(false, false);
                }
            }
            else
            {
                if (intstatus == 2)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                }
            }
        }
        #endregion
    }

}
