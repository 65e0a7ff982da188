/*
 * Handles live monitor data for the anaesthesia record form and drives the operation, room, record
 * and emergency actions around it. Parameter batches from the data platform are either stamped and
 * stored locally when the database is down, or sent to the collection service when it is up;
 * either way the patient vital-sign boxes are filled from them. m_mthStartReceiver wires the
 * handlers and starts a watchdog thread, which marshals onto the UI thread once a second to flag
 * stalled data and blink a status icon. Selecting an operation sets its room, and that room picks
 * the monitor. Start, delete, renew and commit toggle a shared set of button states and flags.
 */
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    #region Using Directives
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Security.Permissions;
    using System.Threading;
    using System.Windows.Forms;

    using jalmeDor.Ana.Base.Common.Gui;
    using jalmeDor.Ana.Base.CommonInfo;
    using jalmeDor.Ana.Base.Gui;
    using jalmeDor.Ana.Base.IsolatedStore;
    using jalmeDor.Ana.Base.Utility;
    using jalmeDor.Ana.ValueObject;
    using jalmeDor.Base.Control.Receiver;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Emr.ValueObject;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Base.Control.Monitor;

    #endregion
    public partial class frmAnaesthesiaRecord : frmAneViewBase
    {
        #region Receiver

        /// <summary>
        /// 波形数据的响应函数
        /// </summary>
        /// <param name="sender">发送方参数</param>
        /// <param name="e">事件参数</param>
        private void m_mthOnWaveReceived(object sender, DataReceivedEventArgs e)
        {
            // Waveform data is forwarded only while the fifth tab (index 4) is selected, so the
            // wave drawer does no work on any other page.
            if (tabMain.SelectedIndex == 4)
            {
                // The event only carries an address, which is cast to ulong; the drawer reads the
                // monitor data from there rather than from the event arguments.
                m_ctlWaveDrawer.TransMonData((ulong)e.Address);
            }
        }

        /// <summary>
        /// 数据接收完成之后的响应函数
        /// </summary>
        /// <param name="sender">发送方参数</param>
        /// <param name="e">事件参数</param>
        private void m_mthOnParamHandled(object sender, clsParamHandledEventArgs e)
        {
            // Two storage paths. With no database, the batch is filtered, stamped and stored
            // locally. With a database, it is sent to the collection service. Both end by filling
            // the patient-info boxes.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                #region Local Save

                // Only parameters whose IDs are in the form's displayed-parameter list are kept
                // for local storage; all others in the batch are dropped on this path.
                clsAna_CollectionEqpParamValue[] arrParams = this.m_lstGetDisplayedParams(e.Data);

                // The filtered array holds the same objects as e.Data, so stamping the current
                // collection's patient, anaesthesia, monitor and user identity here also changes
                // the items m_mthSetParamToPatientInfo later reads.
                foreach (clsAna_CollectionEqpParamValue items in arrParams)
                {
                    items.m_strInPatientID = this.m_objCollection.m_strInPatientID;
                    items.m_intAnaesthesiaID = this.m_objCollection.m_intAnaesthesiaID;
                    items.m_strMonitorID = this.m_objCurrentMonitor.m_strDeviceID;
                    items.m_strStatus = "0";
                    items.m_dtmInPatientDate = this.m_objCollection.m_dtmInPatientDate;
                    items.m_dtmOpenDate = this.m_objCollection.m_dtmOpenDate;
                    items.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                }

                clsDataProcessor data = sender as clsDataProcessor;

                // Nothing is added or stored unless the sender is a running clsDataProcessor. A
                // batch that arrives after collection stops, or from another sender type, is
                // ignored.
                if (data != null && data.m_BlnIsRunning)
                {
                    this.m_mthAddParamToDisplay(arrParams);
                    this.m_mthStore();
                }
                #endregion
            }
            else
            {
                // Parameters that arrive without a short description get one from the equipment
                // parameter lookup; a parameter with no lookup match stays blank.
                foreach (var para in e.Data)
                {
                    if (string.IsNullOrEmpty(para.m_strShortDesc))
                    {
                        clsEquipmentParameterValue obj = this.m_objGetEquipmentParam(para.m_strParamID);
                        if (obj != null)
                        {
                            para.m_strShortDesc = obj.m_strShortDesc;
                        }
                    }
                }

                long lngRes = 0;
                clsDataProcessor data = sender as clsDataProcessor;

                // The upload happens only while the processor is running; otherwise lngRes stays 0
                // and the collected list is not reloaded.
                if (data != null && data.m_BlnIsRunning)
                {
                    Inf_clsCollectionParamService proxy = clsServiceProxyFactory.Create<Inf_clsCollectionParamService>();
                    lngRes = proxy.m_lngAddNewParam(e.Data, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    proxy = null;
                }


                // 只要新增参数数量大于0, 则重新加载已采集的参数
                if (lngRes > 0)
                {
                    // The reload refreshes the form from the stored data, so the rows just added
                    // appear without waiting for another batch.
                    this.m_mthGetCollectedParam();
                }
            }

            // Runs on both storage paths, and even when the processor is not running, so the boxes
            // can fill before collection is active.
            this.m_mthSetParamToPatientInfo(e);
        }

        private void m_mthSetParamToPatientInfo(clsParamHandledEventArgs e)
        {
            // The loop is skipped once all four boxes hold text; it runs when any one of them is
            // still empty.
            if (string.IsNullOrEmpty(this.m_txtDBP.Text) ||
                string.IsNullOrEmpty(this.m_txtSBP.Text) ||
                string.IsNullOrEmpty(this.m_txtPulse.Text) ||
                string.IsNullOrEmpty(this.m_txtBreath.Text))
            {
                // Each box takes the first value seen for its parameter ID and is never
                // overwritten. With two matching items in one batch, the second finds the box
                // already filled and is skipped.
                foreach (clsAna_CollectionEqpParamValue objParam in e.Data)
                {
                    switch (objParam.m_strParamID)
                    {
                        case "0000005":
                            // DBP
                            if (string.IsNullOrEmpty(this.m_txtDBP.Text))
                            {
                                this.m_txtDBP.Text = objParam.m_strParamValue;
                            }
                            break;

                        case "0000006":
                            // SBP
                            if (string.IsNullOrEmpty(this.m_txtSBP.Text))
                            {
                                this.m_txtSBP.Text = objParam.m_strParamValue;
                            }
                            break;

                        case "0000004":
                            // PULSE
                            if (string.IsNullOrEmpty(this.m_txtPulse.Text))
                            {
                                this.m_txtPulse.Text = objParam.m_strParamValue;
                            }
                            break;

                        case "0000009":
                            // RR
                            if (string.IsNullOrEmpty(this.m_txtBreath.Text))
                            {
                                this.m_txtBreath.Text = objParam.m_strParamValue;
                            }
                            break;
                    }
                }
            }
        }

        private clsAna_CollectionEqpParamValue[] m_lstGetDisplayedParams(List<clsAna_CollectionEqpParamValue> lst)
        {
            // The ID array is copied into a List so Contains can be used; each check is a linear
            // scan over the displayed IDs.
            List<string> lstDefault = new List<string>(this.m_strGetParamIDArr());



            List<clsAna_CollectionEqpParamValue> lstRes = new List<clsAna_CollectionEqpParamValue>();

            // Input order is kept and duplicates pass through; an empty input or an empty ID list
            // gives an empty array.
            foreach (clsAna_CollectionEqpParamValue objParam in lst)
            {
                if (lstDefault.Contains(objParam.m_strParamID))
                {
                    lstRes.Add(objParam);
                }
            }

            return lstRes.ToArray();
        }

        private void m_mthStartReceiver()
        {
            // Without a current patient nothing is started, and the watchdog and connecting flag
            // are left as they were.
            if (this.m_objCurrentPatient == null) 
            {
                return;
            }

            clsDataPlatform objPlatform = clsDataPlatform.GetInstance();

            #region  DATA 

            // The selected time is multiplied by 1000 and passed through Convert.ToInt32, which
            // rounds to the nearest integer: 1.5 becomes 1500 and 0.0025 becomes 2.
            this.m_objData = objPlatform.StartProcess(this.m_objCurrentMonitor, m_objSetting, Convert.ToInt32(this.m_fltSelectedTime * 1000f));
            // A null result means no processor was started; returning here also leaves the
            // watchdog off and the status label unchanged.
            if (m_objData == null)
            {
                return;
            }
            // The handlers are cleared before they are attached, so each of the three is wired
            // exactly once even if StartProcess hands back a processor that was wired on an
            // earlier start.
            this.m_objData.OnParamDataReceived = null;
            this.m_objData.OnWaveDataReceived = null;
            this.m_objData.OnParamHandled = null;

            this.m_objData.OnParamDataReceived += new EventHandler<DataReceivedEventArgs>(this.m_mthOnParamReceived);
            this.m_objData.OnWaveDataReceived += new EventHandler<DataReceivedEventArgs>(this.m_mthOnWaveReceived);
            this.m_objData.OnParamHandled += new EventHandler<clsParamHandledEventArgs>(this.m_mthOnParamHandled);

            #endregion

            // The label shows the connecting text until the watchdog replaces it with a timeout
            // message.
            this.m_lblDeviceStatus.Text = "正在连接设备";
            this.m_lblDeviceStatus.ForeColor = Color.Black;

            // The watchdog is started before m_blnIsConnectingDevice is set. Its first icon pass
            // runs after a one-second sleep, so it normally sees the flag already true and shows
            // the connecting image.
            this.m_mthStartWatchDog();
            this.m_blnIsConnectingDevice = true;
        }

        private void m_mthStartWatchDog()
        {
            // The last-data time is reset first so the new watchdog measures from now; an old
            // timestamp would make it report a timeout on its first pass.
            this.m_datLastParamDate = DateTime.Now;

            // Any running watchdog is stopped before its reference is replaced, so only one
            // watchdog thread is kept in m_thrWatchDog.
            if (this.m_thrWatchDog != null)
            {
                this.m_mthStopWatchDog();
            }

            // The run flag is set before the thread starts, because m_mthWatch exits its loop at
            // once when the flag is false.
            this.m_blnWatchRunning = true;
            this.m_thrWatchDog = new Thread(new ThreadStart(this.m_mthWatch));
            this.m_thrWatchDog.Start();
        }

        private void m_mthStopWatchDog()
        {
            if (this.m_thrWatchDog != null)
            {
                // The flag is cleared before Abort, and Join waits for the thread to end before
                // the reference is dropped.
                this.m_blnWatchRunning = false;
                this.m_thrWatchDog.Abort();
                this.m_thrWatchDog.Join();
                this.m_thrWatchDog = null;
            }
        }

        private void m_mthUploadStoreContent()
        {
            // m_blnIsStoring is true only for the length of the upload; the finally block resets
            // it whether the upload succeeds or throws.
            this.m_blnIsStoring = true;

            #region Try
            try
            {
                this.m_objStoreContent = this.m_objGetStoreContent();
                clsStoreProvider objProvider = new clsStoreProvider();
                objProvider.Upload(this.m_objStoreContent, false);
            }
            #endregion
            #region Catch & Finally
            catch (Exception ex)
            {
                // Failures are logged only and not shown to the user, and the caller is not told
                // the upload failed.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex);
            }
            finally
            {
                this.m_blnIsStoring = false;
            }
            #endregion
        }

        /// <summary>
        /// 看门狗，让设备如果一段时间没工作的话报警
        /// </summary>
        private void m_mthWatch()
        {
            // Runs on the watchdog thread once a second until m_blnWatchRunning is cleared. Every
            // UI change goes through Invoke, which blocks this thread until the UI thread has run
            // the delegate.
            while (this.m_blnWatchRunning)
            {
                // 判断是否工作的标准
                TimeSpan tspWork = DateTime.Now.Subtract(this.m_datLastParamDate);

                // 设备超过超时时间未工作
                if (tspWork.TotalMinutes > frmAnaesthesiaRecord.intTimeOut)
                {
                    // Fires when the gap since m_datLastParamDate is longer than intTimeOut
                    // minutes. With intTimeOut 5 and data last seen 6.4 minutes ago, the label
                    // shows the truncated value 6.
                    this.Invoke((MethodInvoker)delegate
                    {
                    this.m_lblDeviceStatus.Text = "超过" + Math.Truncate(tspWork.TotalMinutes) + "分钟没有接收到数据";
                    this.m_lblDeviceStatus.ForeColor = Color.Red;
                    this.m_blnIsReceiving = false;

                    // The message box appears only once per outage, because m_blnIsWarned stays
                    // set until the icon pass sees receiving again and clears it. Its OK or Cancel
                    // result is not used.
                    if (!this.m_blnIsWarned)
                    {
                        DialogResult dlgRes = MessageBox.Show("系统已经超过" + Math.Truncate(tspWork.TotalMinutes) + "分钟没有接收到监护仪的数据，" +
                            "请检查监护仪的网络连接情况及监护仪是否选择正确和计算机的网络连接情况。", "警告", MessageBoxButtons.OKCancel);

                        this.m_blnIsWarned = true;
                    }

                    this.m_blnIsReceiving = false;
                    });
                }
                else
                {
                    // Set without Invoke, straight from the watchdog thread.
                    this.m_blnIsReceiving = true;
                }

                try
                {
                    // The one-second sleep sets both the timeout check rate and the blink rate. An
                    // abort that lands in the sleep is caught here.
                    Thread.Sleep(1000);
                }
                catch (ThreadAbortException)
                {
                    continue;
                }

                // Each pass toggles the icon between an image and none, so the icon blinks with a
                // two-second period.
                this.Invoke((MethodInvoker)delegate
                {
                // The image shown depends on the flags. Index 1 while connecting, index 2 when
                // receiving, index 3 when not.
                if (this.m_cmdDeviceStatus.Image == null)
                {
                    this.m_cmdDeviceStatus.Visible = true;

                    // While m_blnIsConnectingDevice is set, image 1 is shown whatever the
                    // receiving state is; this method clears that flag only in the receiving
                    // branch, which is unreachable while the flag is set.
                    if (this.m_blnIsConnectingDevice)
                    {
                        this.m_cmdDeviceStatus.Image = this.m_imgStatus.Images[1];
                    }

                    else
                    {
                        // Data flowing again re-arms the timeout warning and ends the connecting
                        // state.
                        if (this.m_blnIsReceiving)
                        {
                            this.m_cmdDeviceStatus.Image = this.m_imgStatus.Images[2];
                            this.m_blnIsWarned = false;
                            this.m_blnIsConnectingDevice = false;
                        }
                        else
                        {
                            this.m_cmdDeviceStatus.Image = this.m_imgStatus.Images[3];
                        }
                    }
                }
                else
                {
                    this.m_cmdDeviceStatus.Image = null;
                }
                });
            }
        }
        #endregion

        /// <summary>
        /// 选中自动类型时返回1, 否则返回0
        /// </summary>
        /// <returns>1或0</returns>
        private int m_intIfAutoRR()
        {
            // Maps the auto-type radio button to an integer flag: 1 when it is checked, 0
            // otherwise.
            if (this.m_rdbAutoType.Checked) return 1; else return 0;
        }

        #region 手术自动搜索手术信息
        /// <summary>
        /// 设置手术控件
        /// </summary>
        /// <param name="p_objOperation">手术内容</param>
        public override void m_mthSetOperation(clsOperation p_objOperation)
        {
            try
            {

                // A null operation returns at once, leaving the form unchanged.
                if (p_objOperation == null)
                {
                    return;
                }

                // 设置焦点，确保再次选中当前病人时无效
                this.tabPage2.Focus();

                // The room is set before the base call; m_mthSetOperationRoom also copies the room
                // onto whatever m_objCurrentOperation holds at that moment, which is why
                // m_lsvOperation_SelectedIndexChanged clears it first.
                this.m_blnCreateNew = false;
                this.m_mthSetOperationRoom(p_objOperation.m_objRoom);
                 base.m_mthSetOperation(p_objOperation);
                
                // m_objCurrentOperation is assigned only after the base call has finished.
                this.m_objCurrentOperation = p_objOperation;
                

            }
            catch (Exception ex)
            {
                MessageBox.Show("设置手术信息时出错");
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex);
            }
        } 
        #endregion

        /// <summary>
        /// 设置手术控件
        /// </summary>
        /// <param name="p_objOperation">手术内容</param>
        private void m_mthSetOperationContent(clsOperation p_objOperation)
        {

            // 获取
            Inf_clsAnaParamSettingSvc objSetting = clsServiceProxyFactory.Create<Inf_clsAnaParamSettingSvc>();

            clsRecordContentBase objSetRes = null;
            // Loads the parameter setting stored for this anaesthesia ID; it is passed to
            // StartProcess when collection starts.
            long lngRes = objSetting.m_lngGetRecordContent(p_objOperation.m_intAnasthesiaID, out objSetRes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The as cast leaves m_objSetting null when the service returns a content object of
            // another type.
            this.m_objSetting = objSetRes as clsParamSetting;

            #region 集体医生

            // Both the admission diagnosis and the in-operation diagnosis boxes get the same
            // requisition diagnosis; the operation name is copied to two boxes the same way.
            this.m_txtInHjalririaDiagnose.Text = p_objOperation.m_objRequisition.m_strDiagnose;
            this.m_txtPreOperationName.Text = p_objOperation.m_objRequisition.m_strOperationName;
            this.m_txtInDiagnose.Text = p_objOperation.m_objRequisition.m_strDiagnose;

            this.m_txtInOperationName.Text = p_objOperation.m_objRequisition.m_strOperationName;
            // For one hjalriria setting, the ASA box is left untouched.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.NorvaZa_hjalriria)
            {
                this.m_txtASALevel.Text = p_objOperation.m_objRequisition.m_strOperationScale;
            }

            ICollection<clsEmrSigns_VO> arrSigners = p_objOperation.m_objRequisition.objSignerArr;
            // With no signer list, all four staff lists keep their previous contents.
            if (arrSigners != null)
            {
                this.m_txtOperationDoctor.Items.Clear();
                this.m_lsvAnaesthetist.Items.Clear();
                this.m_lsvCirculatingNurse.Items.Clear();
                this.m_lsvScrubNurse.Items.Clear();

                #region 从Json中获取信息
                // Each signer goes to the first list, in the order anaesthetist, circulating
                // nurse, scrub nurse, whose AccessibleDescription equals the signer's control
                // name. Signers matching none of them are skipped here and can still be picked up
                // as operation doctors.
                foreach (clsEmrSigns_VO objItem in arrSigners)
                {
                    if (this.m_blnSetSignToList(objItem, m_lsvAnaesthetist))
                    {
                        continue;
                    }

                    if (this.m_blnSetSignToList(objItem, m_lsvCirculatingNurse))
                    {
                        continue;
                    }

                    if (this.m_blnSetSignToList(objItem, m_lsvScrubNurse))
                    {
                        continue;
                    }
                }
                #endregion

                // Runs after the loop. The doctor list is cleared again and rebuilt from the full
                // signer list.
                this.m_mthSetOperationDoctor(arrSigners);
            }
            #endregion

            // 开始采集按钮可用
            this.m_cmdStart.Enabled = true;
            this.m_objCurrentOperation = p_objOperation;
            this.m_blnCanDelete = true;

            // Button state follows the collection. None gives Tag 3 with commit, renew and print
            // disabled. An end date equal to the sentinel gives Tag 1, an open record. Any other
            // end date gives Tag 2, a finished record.
            if (this.m_objCollection == null)
            {
                this.m_cmdStart.Text = "开始采集";
                this.m_cmdStart.Tag = 3;
                this.m_lblMonitorStatus.Text = "麻醉监护记录尚未启动！";
                this.m_blnCanDelete = false;
                this.m_cmdCommit.Enabled = false;
                this.m_cmdRenew.Enabled = false;
                this.m_cmdPrintPriview.Enabled = false;
            }
            else
            {
                DateTime dtEnd = (DateTime)this.m_objCollection.m_dtmCollectionEndDate;
                // The end date is compared with a fixed sentinel date literal; a collection whose
                // end date still holds it has not been completed.
                if (dtEnd == Convert.ToDateTime("1900-1-1 0:0:0"))
                {
                    this.m_cmdStart.Text = "继续采集";
                    this.m_cmdStart.Tag = 1;
                    this.m_lblMonitorStatus.Text = "该麻醉监护记录正在进行中...";
                    this.m_cmdCommit.Enabled = false;
                    this.m_cmdRenew.Enabled = false;
                    this.m_cmdComplete.Enabled = true;
                    //完成麻醉单，打印预览在麻醉记单完成后可用
                    this.m_cmdPrintPriview.Enabled = false;
                }
                else
                {
                    // A finished record can be reviewed and printed; whether it can be renewed,
                    // committed or deleted depends on the operation's record status.
                    this.m_cmdStart.Text = "监护回顾";
                    this.m_cmdStart.Tag = 2;
                    this.m_cmdPrintPriview.Enabled = true;

                    // 以上状态下为报告浏览模式
                    this.m_lblMonitorStatus.Text = "该麻醉监护记录已经完成！";

                    // 如果为作废状态
                    if (p_objOperation.m_intRecordStatus == 1)
                    {
                        // Record status 1 locks the record: no renew, no commit and no deletion.
                        this.m_cmdRenew.Enabled = false;
                        this.m_cmdCommit.Enabled = false;
                        // 作废后的记录不能被删除
                        this.m_blnCanDelete = false;
                    }
                    else
                    {
                        this.m_cmdRenew.Enabled = true;
                        this.m_cmdCommit.Enabled = true;
                        // 可以删除
                        this.m_blnCanDelete = true;
                    }
                }
            }
        }

        private void m_mthSetOperationDoctor(ICollection<clsEmrSigns_VO> lstSign)
        {
            this.m_txtOperationDoctor.Items.Clear();
            
            #region 从电子签名中获取医生的顺序
            // Doctors are listed in the order of m_strOperationDoctorTitle, not the order of the
            // signers. For each title only the first matching signer is added, so a second signer
            // under the same title is left out.
            foreach (string sTitle in this.m_strOperationDoctorTitle)
            {
                foreach (clsEmrSigns_VO sign in lstSign)
                {
                    if (sign.controlName == sTitle)
                    {
                        ListViewItem itm = new ListViewItem(sign.objEmployee.m_strLASTNAME_VCHR);
                        itm.SubItems.Add(sign.objEmployee.m_strEMPID_CHR);
                        // A missing level is shown as "0" here, while m_blnSetSignToList copies
                        // the level as it is.
                        if (string.IsNullOrEmpty(sign.objEmployee.m_strLEVEL_CHR))
                        {
                            itm.SubItems.Add("0");
                        }
                        else
                        {
                            itm.SubItems.Add(sign.objEmployee.m_strLEVEL_CHR);
                        }
                        itm.Tag = sign.objEmployee;
                        this.m_txtOperationDoctor.Items.Add(itm);
                        break;
                    }
                }
            }
            #endregion
        }

        private bool m_blnSetSignToList(clsEmrSigns_VO objSign, ListView ctl)
        {
            // The list's AccessibleDescription holds the signature control name it accepts; a true
            // return tells the caller the signer is placed.
            if (objSign.controlName == ctl.AccessibleDescription)
            {
                ListViewItem itm = new ListViewItem(objSign.objEmployee.m_strLASTNAME_VCHR);
                itm.SubItems.Add(objSign.objEmployee.m_strEMPID_CHR);
                itm.SubItems.Add(objSign.objEmployee.m_strLEVEL_CHR);

                itm.Tag = objSign.objEmployee;
                ctl.Items.Add(itm);
                return true;
            }
            else
            {
                return false;
            }
        }

        #region 手术间设置
        /// <summary>
        /// 切换手术间后, 加载当前手术间对应的手术列表
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">事件参数</param>
        private void m_cboOperationRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_mthRefreshOperation();
            this.lblEquipmentModel1.Text = string.Empty;
            this.lblEquipmentModel2.Text = string.Empty;

            // Index 0 of the room combo has no room array entry, so entry i maps to arrRoom[i -
            // 1]: index 3 selects arrRoom[2]. The operation list is refreshed even when index 0 is
            // chosen.
            if (this.m_cboOperationRoom.SelectedIndex > 0)
            {
                clsOperationRoom[] arrRoom = this.m_cboOperationRoom.Tag as clsOperationRoom[];

                if (arrRoom != null)
                {
                    this.m_mthSetOperationRoom(arrRoom[this.m_cboOperationRoom.SelectedIndex - 1]);
                }
            }
        }

        /// <summary>
        /// 设置手术室
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">事件参数</param>
        private void m_cmdSetOperationRoom_Click(object sender, EventArgs e)
        {
            this.m_blnSelectOpenRoom();
        }

        /// <summary>
        /// 选择当前手术间
        /// </summary>
        /// <returns></returns>
        private bool m_blnSelectOpenRoom()
        {
            try
            {
                // The equipment labels are cleared before the dialog opens, so they are empty if
                // the user cancels.
                this.lblEquipmentModel1.Text = string.Empty;
                this.lblEquipmentModel2.Text = string.Empty;
                frmOperationRoomList frm = new frmOperationRoomList();

                // Only OK applies the chosen room and returns true; cancel or an exception returns
                // false, and the exception message is shown.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.m_mthSetOperationRoom(frm.m_objOperationRoom);
                    return true;
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 设置当前手术间
        /// </summary>
        /// <param name="p_objRoom">手术间信息</param>
        public void m_mthSetOperationRoom(clsOperationRoom p_objRoom)
        {
            // The room is copied to the label, the room combo and m_objCurrentRoom, so all three
            // show the same room afterwards.
            this.m_lblOperationRoom.Text = p_objRoom.m_strRoomName;
            this.m_lblOperationRoom.Tag = p_objRoom.m_strRoomID;
            this.m_cboOperRoom.SelectedValue = p_objRoom.m_strRoomID;
            this.m_cboOperRoom.Text = p_objRoom.m_strRoomName;
            this.m_objCurrentRoom = p_objRoom;
            // The current operation, if there is one, takes this room too.
            if (this.m_objCurrentOperation != null)
            {
                this.m_objCurrentOperation.m_objRoom = p_objRoom;
            }

            // For rooms with m_intIDFlag 0, the room's machine ID becomes the data platform's
            // static local IP, which applies to every later StartProcess call.
            if (p_objRoom.m_intIDFlag == 0)
            {
                clsDataPlatform.s_strLocalIP = p_objRoom.m_strMachineID;
            }

            this.m_mthSetXML(p_objRoom);
        }

        /// <summary>
        /// 根据房间ID设置当前监护设备
        /// </summary>
        /// <param name="p_strRoomID">手术间ID</param>
        private void m_mthSetCurrentMonitor(string p_strRoomID)
        {
            // With no database, the current monitor and the equipment labels are left untouched.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return;
            }

            List<clsDevice> lstDevice = null;
            Dict.Gui.Inf_clsEquipmentQuerySvc p_objService = clsServiceProxyFactory.Create<Dict.Gui.Inf_clsEquipmentQuerySvc>();
            // The service result code is not checked; only a non-null device list updates the
            // monitor.
            long lngRes = p_objService.m_lngGetDevice(p_strRoomID, out lstDevice, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            this.lblEquipmentModel1.Text = string.Empty;
            this.lblEquipmentModel2.Text = string.Empty;
            this.lblEquipmentName1.Text = string.Empty;
            this.lblEquipmentName2.Text = string.Empty;
            if (lstDevice != null)
            {
                // Later devices of the same type overwrite earlier ones, so the last matching
                // device wins; null entries are skipped. If the list holds no type "0001" device,
                // m_objCurrentMonitor keeps its previous value.
                foreach (clsDevice obj in lstDevice)
                {
                    if (obj == null)
                    {
                    }
                    else if (obj.m_strTypeID == "0001")
                    {
                        // A type "0001" device whose trimmed IP is "Unknown" clears
                        // m_objCurrentMonitor but leaves m_strCurrentMonitorID as it was.
                        if (obj.m_strIP.Trim() == "Unknown")
                        {
                            this.m_objCurrentMonitor = null;
                        }
                        else
                        {
                            this.m_objCurrentMonitor = obj;
                            this.m_strCurrentMonitorID = obj.m_strDeviceID;
                            this.lblEquipmentModel1.Text = obj.m_strModelName;
                            this.lblEquipmentName1.Text = obj.m_strTypeName + "型号：";
                        }
                    }
                    else if (obj.m_strTypeID == "0002")
                    {
                        // A type "0002" device only fills the second pair of labels; it never
                        // becomes the current monitor.
                        this.lblEquipmentModel2.Text = obj.m_strModelName;
                        this.lblEquipmentName2.Text = obj.m_strTypeName + "型号：";
                    }
                }
            }
        }
        #endregion

        #region 按钮响应
        /// <summary>
        /// 删除事件
        /// </summary>
        public override void Delete()
        {

            // With no selected grid row, nothing is done.
            if (this.m_dgAnaApplInfo.SelectedRows.Count <= 0)
            {
                return;
            }
            // In void mode the selected application is first marked void through the controller,
            // and its row is removed from the bound table. This happens before the m_blnCanDelete
            // check, so it takes effect even when deletion itself is not allowed.
            if (this.m_blnVoid)
            {
                m_intAnaesthesiaID = Convert.ToInt32(this.m_dgAnaApplInfo.SelectedRows[0].Cells["colAnaID"].Value.ToString());
                long voidress = this.m_objController.m_lngUpdateApplVoid(m_intAnaesthesiaID);
                DataRow row3 = ((DataRowView)this.m_dgAnaApplInfo.SelectedRows[0].DataBoundItem).Row;
                this.m_objController.m_dtAnaApplInfo.Rows.Remove(row3);
                this.m_objController.m_dtAnaApplInfo.AcceptChanges();
            }
            if (!this.m_blnCanDelete)
            {
                return;
            }

            try
            {
                // Choosing Cancel returns without any change, although a void-mode removal above
                // has already happened.
                if (MessageBox.Show("您是否确定要继续删除？", "警告", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

                long lngRes = 0;

                clsStoreProvider objProvider = new clsStoreProvider();

                this.m_objCollection.m_strDeActivedOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                clsAnaParamSettingDomain m_objDomain = new clsAnaParamSettingDomain();
                // The record status is set to 1 first, and the record is deleted only if that call
                // succeeds. A failure at either step skips the form reset.
                lngRes = m_objDomain.m_lngSetRecordStatus(this.m_objCollection, 1);

                if (lngRes > 0)
                {
                    lngRes = this.m_lngDelete();
                }

                if (lngRes > 0)
                {
                    DateTime dtmNow = clsSystemTime.m_dtmNow;

                    MessageBox.Show("删除成功");

                    this.m_blnIsRecording = false;
                    this.m_cmdRenew.Enabled = true;
                    this.m_cmdCommit.Enabled = true;
                    this.m_ctlAreaPatientSelection.Enabled = true;
                    this.m_trvRecordDate.Enabled = true;
                    // Collection is stopped on the processor and on the watchdog, and autosave is
                    // stopped, so no further data is written to the removed record.
                    if (this.m_objData != null)
                    {
                        this.m_objData.m_mthStop();
                    }

                    this.m_mthStopWatchDog();
                    this.m_lblDeviceStatus.Text = "已经终止采集";
                    this.m_lblDeviceStatus.ForeColor = Color.Black;

                    this.m_timAutoSave.Stop();
                    this.m_timAutoSave.Enabled = false;

                    // 清空所有信息
                    this.m_mthClearAllInfo();

                    this.m_cmdStart.Text = "开始采集";
                    this.m_cmdStart.Tag = 3;
                    this.m_lblMonitorStatus.Text = "麻醉监护记录尚未启动！";

                    this.m_blnCanDelete = false;
                    this.m_cmdStart.Enabled = true;

                    this.m_cmdComplete.Enabled = false;

                    this.m_blnCanSave = false;

                    this.tabMain.SelectedIndex = 0;
                    m_blnIsAddNew = true;

                    //删除手术信息列表中的项目
                    // In void mode the row was already removed above.
                    if (!this.m_blnVoid)
                    {
                        // The selected row's DataBoundItem is cast to DataRowView to reach the
                        // table row. It is removed and AcceptChanges is called, so the row is gone
                        // from the table with no pending change left.
                        DataRow row = ((DataRowView)this.m_dgAnaApplInfo.SelectedRows[0].DataBoundItem).Row;
                        this.m_objController.m_dtAnaApplInfo.Rows.Remove(row);
                        this.m_objController.m_dtAnaApplInfo.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex);
                clsMessageBox.Show("系统在删除记录时出现错误，请联系管理员进行修正");
            }
            
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            this.Delete();
        }

        protected override long m_lngDelete()
        {
            // Node 0 is the tree root, so selecting it counts as no record selected, as does
            // having no node or no current patient.
            if (this.m_trvRecordDate.SelectedNode == null || this.m_trvRecordDate.Nodes[0].IsSelected || this.m_objCurrentPatient == null)
            {
                MessageBox.Show("未选中任何记录！");
                return 0;
            }


            // The tree node's Tag holds the record and is given the current patient's identity and
            // the deleting user before the delete call.
            clsRecordContentBase p_objCollection = this.m_trvRecordDate.SelectedNode.Tag as clsRecordContentBase;
            p_objCollection.m_strPatientID = this.m_objCurrentPatient.m_strPatientID;
            p_objCollection.m_strInPatientID = this.m_objCurrentPatient.m_strInPatientID;
            p_objCollection.m_dtmInPatientDate = this.m_objCurrentPatient.m_datInPatientDate;
            p_objCollection.m_strRegisterID = m_ObjCurrentPatient.m_strRegisterID;
            p_objCollection.m_strDeActivedOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            long lngRes = this.m_objDomain.m_lngDeleteRecord(p_objCollection);

            // The node leaves the tree only when the delete succeeds, but renew is disabled, the
            // root is selected and m_objCollection is cleared whatever the result.
            if (lngRes > 0) this.m_trvRecordDate.SelectedNode.Remove();
            this.m_cmdRenew.Enabled = false;
            this.m_trvRecordDate.SelectedNode = this.m_trnRoot;

            this.m_objCollection = null;

            return lngRes;
        }

        /// <summary>
        /// 恢复记录响应事件
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">事件参数</param>
        private void m_cmdRenew_Click(object sender, EventArgs e)
        {
            // Renewing needs a current operation; without one nothing happens.
            if (this.m_objCurrentOperation == null)
            {
                return;
            }

            if (System.Windows.Forms.MessageBox.Show("确定恢复采集？", "操作询问", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            clsRecordContentBase objCollection = new clsRecordContentBase();
            objCollection.m_intAnaesthesiaID = this.m_objCurrentOperation.m_intAnasthesiaID;
            Inf_clsAnaParamSettingModifySvc proxy = clsServiceProxyFactory.Create<Inf_clsAnaParamSettingModifySvc>();
            // The collection is reopened on the service using only the anaesthesia ID; the
            // returned code is not checked.
            proxy.m_lngRenewCollectionService(objCollection, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            this.m_lblMonitorStatus.Text = "该麻醉监护记录正在进行中...";
            this.m_cmdStart.Text = "继续采集";
            this.m_cmdStart.Tag = 1;
            // Resetting the end date to the default time marks the collection as not ended. This
            // matches the state m_mthSetOperationContent reads as an open record.
            this.m_objCollection.m_dtmCollectionEndDate = clsPublic.s_dtmDefaultTime;

            // The charts and drug and event lists are cleared before collection restarts, so the
            // restart repopulates them from scratch.
            this.m_mthClearRecordControl();

            // The start handler is called directly with null arguments; m_mthStart does the same.
            this.m_cmdStart_Click(null, null);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 清空数据，不修改状态
        /// </summary>
        private void m_mthClearRecordControl()
        {
            this.m_ArdAnaesthesiaRecord.m_mthClearAll();
            this.m_lsvEvent.Items.Clear();
            this.m_lsvContinueDrug.Items.Clear();
            this.m_lsvRecycle.Items.Clear();
            this.m_lsvSingleDrug.Items.Clear();
            this.m_lsvSupplyLiquid.Items.Clear();
        }

        public void m_mthStart()
        {
            this.m_cmdStart_Click(null, null);
        }
        #endregion

        #region 病人及造瘘信息

        /// <summary>
        /// 获取当前病人的病历列表
        /// </summary>
        /// <param name="p_objSelectedPatient"></param>
        protected override void m_mthGetRecordList(clsGlobalPatientBaseInfo_VO p_objSelectedPatient)
        {
            // A null patient, a missing domain or no database leaves the tree as it is.
            if (p_objSelectedPatient == null || this.m_objDomain == null) return;


            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return;
            }

            long lngRes = 0;
            // The root's children are cleared and the selection reset before the reload, so
            // records of the previous patient never remain.
            this.m_trnRoot.Nodes.Clear();
            this.m_trvRecordDate.SelectedNode = null;

            List<clsRecordContentBase> lstCollection = null;

            // 通过病人ID获取病历
            lngRes = this.m_objDomain.m_lngGetRecordTimeListByPatientID(p_objSelectedPatient.m_strPatientID, out lstCollection);

            // With no records, or a failed query, only the node selection is updated.
            if (lngRes <= 0 || lstCollection == null || lstCollection.Count == 0)
            {
                this.m_mthSetNodeSelected();
                return;
            }

            TreeNode tnNode = null;
            if (lstCollection != null)
            {
                foreach (clsRecordContentBase objCollection in lstCollection)
                {
                    // Each node is labelled with the record's creation time and carries the record
                    // in Tag, which m_lngDelete reads back.
                    tnNode = new TreeNode(objCollection.m_dtmCreateDate.ToString());
                    tnNode.Tag = objCollection;
                    this.m_trnRoot.Nodes.Add(tnNode);

                    // The record matching the current patient and open date is selected, comparing
                    // the dates by their string forms. If several match, the last one stays
                    // selected.
                    if (objCollection.m_strPatientID == this.m_objCurrentPatient.m_strPatientID && objCollection.m_dtmOpenDate.ToString() == this.m_dtmOpenDate.ToString())
                    {
                        this.m_trvRecordDate.Focus();
                        this.m_trvRecordDate.SelectedNode = tnNode;
                    }
                }
                this.m_trvRecordDate.ExpandAll();
            }
        }
        #endregion

        #region 手术间手术待选页响应

        /// <summary>
        /// 切换当前手术日期时, 刷新手术列表
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">事件参数</param>
        private void m_dtpOperationDate_ValueChanged(object sender, EventArgs e)
        {
            this.m_mthRefreshOperation();
        }

        /// <summary>
        /// 双击手术列表, 加载手术及病人信息到面板上
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">事件参数</param>
        private void m_lsvOperation_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.m_mthStart();
        }

        /// <summary>
        /// 选中项发生变化后，加载麻醉记录的数据并绘制波形
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">事件参数</param>
        private void m_lsvOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_lsvOperation.SelectedItems.Count <= 0)
            {
                return;
            }

            // The anaesthesia ID and current operation are cleared first, so the room set inside
            // m_mthSetOperation is not copied onto the previously selected operation.
            this.m_intAnaesthesiaID = 0;
            this.m_objCurrentOperation = null;

            clsOperation itm = this.m_lsvOperation.SelectedItems[0].Tag as clsOperation;

            // 加载选中的手术到麻醉记录界面
            this.m_mthSetOperation(itm);
            this.m_blnCreateNew = false;
            // The room is applied again after m_mthSetOperation; by now m_objCurrentOperation is
            // the selected operation, so this copies the room onto its own operation.
            this.m_mthSetOperationRoom((itm as clsOperation).m_objRoom);
        }
        #endregion

        #region 发送麻醉消息
        /// <summary>
        /// 提交麻醉记录
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">事件参数</param>
        private void m_cmdCommit_Click(object sender, EventArgs e)
        {
            // Committing needs the database; without it the user is told and nothing is saved.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                MessageBox.Show("不能连接到数据库，提交功能暂不可用");
                return;
            }

            // The record is saved before the commit call, which then uses the anaesthesia ID of
            // m_objCollection.
            this.Save();
            // The commit is sent with status 1. A positive result locks the form read-only and
            // leaves printing as the only action enabled among those set here.
            if (this.m_objController.m_lngCommitAnaAppl(this.m_objCollection.m_intAnaesthesiaID, 1, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR) > 0)
            {
                this.m_blnCanSave = false;
                this.m_cmdRenew.Enabled = false;
                this.m_cmdComplete.Enabled = false;
                this.m_blnCanDelete = false;
                this.m_cmdCommit.Enabled = false;
                this.m_cmdStart.Enabled = false;
                this.IsReadOnly = true;
                this.m_cmdPrintPriview.Enabled = true;
            }
        }
        #endregion

        #region 退病历报警记录

        /// <summary>
        /// 退病历报警记录单生成按钮响应
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">事件参数</param>
        private void m_cmdBackCase_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_mthShowMinElementTemplate(this.m_txtBackCase);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        private void m_tmrEmergency_Tick(object sender, EventArgs e)
        {
            // Each timer tick advances the running emergency time by one step.
            this.m_mthIncreaseEmergencyTime();
        }

        private void m_cmdEmergency_Click(object sender, EventArgs e)
        {
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                MessageBox.Show("数据库不可用时抢救功能暂不可用");
                return;
            }

            // m_blnIsEmergency true means an emergency is running. Each press flips it and calls
            // the matching start or stop. The text passed is the button caption for the next
            // press.
            if (this.m_blnIsEmergency)
            {
                this.m_mthSetStartEmergencyText("抢救开始");
                this.m_blnIsEmergency = false;
                this.m_lngStopEmergency();
            }
            else
            {
                this.m_mthSetStartEmergencyText("抢救结束");
                this.m_blnIsEmergency = true;
                // Starting calls m_lngStartEmergency with 30 and 30; its result is not checked.
                this.m_lngStartEmergency(30, 30);
            }
        }
    }
}
