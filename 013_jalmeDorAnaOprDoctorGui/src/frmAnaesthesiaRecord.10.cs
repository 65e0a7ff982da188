/*
 * Manages timed emergency (rescue) periods on the anaesthesia record, plus the form's toolbar,
 * tree and grid events and two local XML settings files. An emergency period has a start, an end,
 * a record interval and a view interval. It is stored through the emergency record service and
 * mirrored in m_ArdAnaesthesiaRecord.m_ObjEmergencyRecord. Starting a period adds a record that
 * ends 30 seconds later, m_mthIncreaseEmergencyTime pushes the end forward in 30-second steps, and
 * stopping writes the current time as the end. After each successful write, m_mthInitEmergency
 * reloads the list and works out from the clock which period is current, which sets
 * m_objCurrentEmergency, m_blnIsEmergency and the button states. While a period runs, the data
 * source samples at the emergency record interval, and the previous interval is kept in
 * m_intOldInterval so that stopping can restore it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using jalmeDor.Ana.Control;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Control.Trend;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.IsolatedStore;

using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ana.Control.Common;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmAnaesthesiaRecord : frmAneViewBase
    {
        #region Emergency
        /// <summary>
        /// Closes the current period by writing the current time as its end date. Returns the
        /// service result, or 0 if anything throws, which is only logged. On a positive result it
        /// reloads the periods, restores the saved sampling interval, stops m_tmrEmergency,
        /// refreshes collected parameters and clears m_objCurrentEmergency. It needs
        /// m_objCurrentEmergency to be set; if it is null, the access at the end-date assignment
        /// throws and lands in the catch.
        /// </summary>
        private long m_lngStopEmergency()
        {
            long lngRes = 0;

            try
            {
                // The settings button is turned off before the write. Only a successful write
                // leads to a reload, so after a failed write the button stays disabled.
                m_cmdEmergencySetting.Enabled = false;
                DateTime dtmOriginal=DateTime.Now;
                // Rebuilding the DateTime from its parts drops the milliseconds. For example,
                // 10:15:42.873 becomes 10:15:42.
                m_objCurrentEmergency.EndDate = new DateTime(dtmOriginal.Year,dtmOriginal.Month,dtmOriginal.Day,
                    dtmOriginal.Hour,dtmOriginal.Minute,dtmOriginal.Second);
                Inf_clsEmergencyRecordSvc objDbSvr = clsServiceProxyFactory.Create<Inf_clsEmergencyRecordSvc>();
                // The unchanged start date is passed together with the modified record, the same
                // way m_mthIncreaseEmergencyTime calls this service.
                lngRes = objDbSvr.m_lngModifyEmergencyRecord(m_objCurrentEmergency, m_objCurrentEmergency.StartDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0)
                {
                    // The new end date is not later than now, so the reload normally finds no live
                    // period and switches the caption and flags back to the not-in-emergency
                    // state.
                    m_mthInitEmergency();

                    if (m_objData != null)
                    {
                        // m_intOldInterval is in milliseconds; it was captured by
                        // m_lngStartEmergency just before it switched the data source to the
                        // emergency interval.
                        m_objData.m_mthSetInterval(m_intOldInterval, true);
                    }

                    m_tmrEmergency.Stop();
                    m_mthGetCollectedParam();
                    // Cleared last, after the reload, so that m_cmdEmergencySetting_Click
                    // afterwards refuses to open settings.
                    m_objCurrentEmergency = null;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, false);
            }

            return lngRes;
        }

        /// <summary>
        /// Changes the start button caption only when emergency mode is open for this form;
        /// otherwise whatever caption other code set stays in place.
        /// </summary>
        private void m_mthSetStartEmergencyText(string p_strText)
        {
            if (!m_blnIsOpenEmergencyMode)
                return;

            m_cmdStartEmergency.Text = p_strText;
        }

        /// <summary>
        /// Looks for the first loaded period that covers the current time, meaning start &lt;= now
        /// &lt; end, and makes it m_objCurrentEmergency. For example, a period from 10:00:00 to
        /// 10:00:30 matches at 10:00:29 but not at 10:00:30. When nothing matches, it returns false
        /// and leaves m_objCurrentEmergency as it was.
        /// </summary>
        private bool m_blnIsInEmergency()
        {
            m_blnIsEmergency = false;

            foreach (clsEmergencyRecord emerRecord in m_ArdAnaesthesiaRecord.m_ObjEmergencyRecord)
            {
                if (emerRecord.StartDate <= DateTime.Now && emerRecord.EndDate > DateTime.Now)
                {
                    m_objCurrentEmergency = emerRecord;
                    m_blnIsEmergency = true;
                    return true;
                }
            }
            return m_blnIsEmergency;
        }

        /// <summary>
        /// Reloads every emergency record for this anaesthesia ID and replaces the chart's list
        /// with them. It then sets the start caption, m_blnIsEmergency and the settings button
        /// according to whether any record covers the current time. Every successful add or modify
        /// is followed by a call to this method. An exception is logged, and the previous list
        /// stays in place because it is replaced only after all rows convert.
        /// </summary>
        public void m_mthInitEmergency()
        {
            try
            {
                 DataTable dtblEmergency = new DataTable();
                Inf_clsEmergencyRecordSvc objDbSvr = clsServiceProxyFactory.Create<Inf_clsEmergencyRecordSvc>();
                // The result code is not looked at; an empty table produces an empty list and
                // therefore no current period.
                objDbSvr.m_lngGetEmergencyRecord(m_IntAnaesthesiaID, ref dtblEmergency, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                List<clsEmergencyRecord> lstEmerRecord = new List<clsEmergencyRecord>();
                clsEmergencyRecord objEmergencyRecord;
                foreach (DataRow dr in dtblEmergency.Rows)
                {
                    objEmergencyRecord = new clsEmergencyRecord();
                    // Columns are read by position: 0 is the anaesthesia ID, 1 the start, 2 the
                    // end, 3 the record interval and 4 the view interval. A DBNull in any of them
                    // makes Convert throw and abandons the reload.
                    objEmergencyRecord.m_intAneID = Convert.ToInt32(dr[0]);
                    objEmergencyRecord.StartDate = Convert.ToDateTime(dr[1]);
                    objEmergencyRecord.EndDate = Convert.ToDateTime(dr[2]);
                    objEmergencyRecord.RecordInterval = Convert.ToInt32(dr[3]);
                    objEmergencyRecord.ViewInterval = Convert.ToInt32(dr[4]);
                    lstEmerRecord.Add(objEmergencyRecord);
                }
                m_ArdAnaesthesiaRecord.m_ObjEmergencyRecord = lstEmerRecord;

                // While a period is live, the start button acts as the end-rescue button and
                // settings are enabled; outside a period, it goes back to the start-rescue
                // caption.
                if (m_blnIsInEmergency())
                {
                    m_mthSetStartEmergencyText("抢救结束");
                    m_blnIsEmergency = true;
                    m_cmdEmergencySetting.Enabled = true;
                }
                else
                {
                    m_mthSetStartEmergencyText("抢救开始");
                    m_blnIsEmergency = false;
                    m_cmdEmergencySetting.Enabled = false;
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, false);
            }
        }

        /// <summary>
        /// Opens a new period that begins now, to the whole second, and ends 30 seconds later,
        /// storing the two chosen intervals in seconds. On a positive service result it reloads,
        /// which makes the new record current because it covers now. It then starts m_tmrEmergency,
        /// saves the current sampling interval and switches the data source to the emergency record
        /// interval. Returns the service result, or 0 on an exception.
        /// </summary>
        private long m_lngStartEmergency(int p_intRecordInterval, int p_intViewInterval)
        {
            long lngRes = 0;

            try
            {
                m_cmdEmergencySetting.Enabled = true;
                m_objCurrentEmergency = new clsEmergencyRecord();
                DateTime dtmOriginal = DateTime.Now;
                m_objCurrentEmergency.StartDate = new DateTime(dtmOriginal.Year, dtmOriginal.Month, dtmOriginal.Day,
                    dtmOriginal.Hour, dtmOriginal.Minute, dtmOriginal.Second);
                // The initial window is short; the period stays live only while its end keeps
                // being pushed forward. For example, a start of 10:00:00 gives an end of 10:00:30.
                m_objCurrentEmergency.EndDate = m_objCurrentEmergency.StartDate.AddSeconds(30);
                m_objCurrentEmergency.m_intAneID = m_intAnaesthesiaID;
                m_objCurrentEmergency.RecordInterval = p_intRecordInterval;
                m_objCurrentEmergency.ViewInterval = p_intViewInterval;
                Inf_clsEmergencyRecordSvc objDbSvr = clsServiceProxyFactory.Create<Inf_clsEmergencyRecordSvc>();
                lngRes = objDbSvr.m_lngAddEmergencyRecord(m_objCurrentEmergency, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                if (lngRes > 0)
                {
                    m_mthInitEmergency();
                    m_tmrEmergency.Start();
                    // m_fltSelectedTime is turned into milliseconds the same way as the record
                    // interval below, for example 0.5 gives 500 and 60 gives 60000. This is the
                    // value m_lngStopEmergency restores.
                    m_intOldInterval = Convert.ToInt32(m_fltSelectedTime * 1000);

                    if (m_objData != null)
                    {
                        // The record interval is held in seconds, so a 10-second choice sets a
                        // 10000 ms interval.
                        m_objData.m_mthSetInterval(p_intRecordInterval * 1000, true);
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, false);
            }

            return lngRes;
        }

        /// <summary>
        /// During a period, adds 30 seconds to the end whenever less than 30 seconds remain, and
        /// writes the change. Example: end 10:00:30 and now 10:00:05 gives 10:00:30 &lt; 10:00:35,
        /// so the end becomes 10:01:00. At 09:59:55 the test 10:00:30 &lt; 10:00:25 fails and
        /// nothing is written. It dereferences m_objCurrentEmergency, so it depends on
        /// m_blnIsEmergency being true only while a current record is set.
        /// </summary>
        private void m_mthIncreaseEmergencyTime()
        {
            if (m_blnIsEmergency)
            {
                //判断
                if (m_objCurrentEmergency.EndDate < DateTime.Now.AddSeconds(30))
                {
                    // Only one 30-second step is added per call. If calls stop for longer than the
                    // time left, the period lapses and the next reload reports no emergency.
                    m_objCurrentEmergency.EndDate = m_objCurrentEmergency.EndDate.AddSeconds(30);

                    Inf_clsEmergencyRecordSvc objDbSvr = clsServiceProxyFactory.Create<Inf_clsEmergencyRecordSvc>();
                    long lngRes = objDbSvr.m_lngModifyEmergencyRecord(m_objCurrentEmergency, m_objCurrentEmergency.StartDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (lngRes > 0)
                    {
                        // The in-memory end date has already moved even if the write fails; only a
                        // positive result reloads from the service.
                        m_mthInitEmergency();
                    }
                } 
            }
        }

        //Start Or Stop Emergency
        private void m_cmdEmergencySetting_Click(object sender, EventArgs e)
        {
            // Changing the settings restarts the period: after OK, the current period is stopped
            // and a new one is opened with the chosen intervals, so each change leaves a separate
            // record. Both a current period and a reachable database are required before the
            // dialog is shown.
            if (m_objCurrentEmergency == null)
            {
                MessageBox.Show("尚未开始抢救，不能对抢救参数进行设置");
                return;
            }

            if (!clsDBConnectionManager.IsDBAvailable)
            {
                MessageBox.Show("数据库不可用时抢救功能暂不可用");
                return;
            }

            frmEmergencySimpleEdit objForm = new frmEmergencySimpleEdit();

            // Presets the dialog with the current intervals. Only 10, 20, 30 and 60 seconds are
            // mapped; any other value leaves the combo box at its default text.
            switch (m_objCurrentEmergency.RecordInterval)
            {
                case 10:
                    objForm.comboBox2.Text = "10秒";
                    break;
                case 20:
                    objForm.comboBox2.Text = "20秒";
                    break;
                case 30:
                    objForm.comboBox2.Text = "30秒";
                    break;
                case 60:
                    objForm.comboBox2.Text = "60秒";
                    break;
            }

            switch (m_objCurrentEmergency.ViewInterval)
            {
                case 10:
                    objForm.comboBox1.Text = "10秒";
                    break;
                case 20:
                    objForm.comboBox1.Text = "20秒";
                    break;
                case 30:
                    objForm.comboBox1.Text = "30秒";
                    break;
                case 60:
                    objForm.comboBox1.Text = "60秒";
                    break;
            }

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                m_lngStopEmergency();
                // The new intervals are read from the combo boxes' Tag values as whole seconds;
                // the start runs whether or not the stop succeeded.
                m_lngStartEmergency(Convert.ToInt32(objForm.comboBox2.Tag), Convert.ToInt32(objForm.comboBox1.Tag));
            }
        }

        /// <summary>
        /// Clicking the chart's time title in emergency mode opens the emergency manager with one
        /// row per loaded period. The columns are start, end and two interval columns, and each
        /// cell keeps a raw value in its Tag. If the manager reports a change, the
        /// collection-period handler is rerun to redraw. The drag-over marker and the cursor are
        /// reset in every case.
        /// </summary>
        private void m_ArdAnaesthesiaRecord_e_ClickOnTimeTitle(object sender, EventArgs e)
        {
            if (!m_blnIsOpenEmergencyMode)
                return;

            frmEmergencyManager objEmergencyManager = new frmEmergencyManager();
            objEmergencyManager.m_intAneID = m_IntAnaesthesiaID;
            objEmergencyManager.frmParent = this;

            foreach (clsEmergencyRecord objRecord in m_ArdAnaesthesiaRecord.m_ObjEmergencyRecord)
            {
                ListViewItem item = new ListViewItem();
                item.Text = objRecord.StartDate.ToString();
                item.Tag = objRecord.StartDate;

                item.SubItems.Add(objRecord.EndDate.ToString());
                // SubItems[0] is the item's own text cell, so it gets the start date as its Tag as
                // well.
                item.SubItems[0].Tag = objRecord.StartDate;
                item.SubItems[1].Tag = objRecord.EndDate;

                item.SubItems.Add(objRecord.ViewInterval.ToString());
                item.SubItems[2].Tag = objRecord.RecordInterval;

                item.SubItems.Add(objRecord.RecordInterval.ToString());
                item.SubItems[3].Tag = objRecord.ViewInterval;

                objEmergencyManager.m_lsvRecordList.Items.Add(item);
            }

            objEmergencyManager.ShowDialog();

            if (objEmergencyManager.m_blnChanged)
                m_cboCollectionPeriod_SelectedIndexChanged(null, null);

            m_mthClearDragMoveOverBasePoint();
            Cursor = Cursors.Default;
        }

        #endregion

        #region 事件

        private void m_cmdRefreshOperation_Click(object sender, EventArgs e)
        {
            m_mthRefreshOperation();
        }

        /// <summary>
        /// Before the base class loads the new patient, the record state is reset: ID 0, open time
        /// now, and settings, collection and operation cleared. The form is then cleared as for a
        /// new record, and m_blnIsRecover is reset only after that.
        /// </summary>
        protected override void m_mthSetPatientFormInfo(clsGlobalPatientBaseInfo_VO p_objSelectedPatient)
        {
            m_intAnaesthesiaID = 0;
            m_dtmOpenDate = DateTime.Now;
            m_objSetting = null;
            m_objCollection = null;
            m_objCurrentOperation = null;

            base.m_mthSetPatientFormInfo(p_objSelectedPatient);
            m_cmdNew_Click(null, null);
            m_blnIsRecover = false;
        }

        /// <summary>
        /// Selecting the root means no saved record is chosen. The form is cleared, defaults are
        /// filled for the current patient if there is one, and the start button is left enabled
        /// with tag 3. Commit and delete are turned off and m_blnCreateNew is set.
        /// </summary>
        protected override void m_mthSelectRootNode()
        {
            base.m_mthSelectRootNode();

            //数据清零。

            m_objCurrentOperation = null;
            m_objCurrentRecordContent = null;
            m_objCollection = null;
            m_cmdSetOperationRoom.Enabled = true;
            m_mthClearAllInfo();
            if (m_objCurrentPatient != null)
            {
                m_mthSetDefaultValue(m_objCurrentPatient);
            }
            m_objCurrentOperation = null;

            m_cmdStart.Enabled = true;
            m_cmdStart.Text = "开始采集";
            m_cmdStart.Tag = 3;

            m_lblMonitorStatus.Text = "麻醉监护记录尚未启动！";
            m_blnCanDelete = false;
            m_cmdCommit.Enabled = false;

            m_blnCreateNew = true;
        }

        protected override void m_trvRecordDate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The watchdog and autosave are stopped first, whichever node is chosen.
                m_mthStopWatchDog();
                m_timAutoSave.Enabled = false;
                if (m_trvRecordDate.SelectedNode == m_trnRoot)
                {
                    m_mthSelectRootNode();
                }
                else
                {
                    if (m_trvRecordDate.SelectedNode.Tag != null)
                    {
                        // The node's Tag must be a clsRecordContentBase; any other type throws and
                        // is only logged.
                        m_intAnaesthesiaID = ((clsRecordContentBase)m_trvRecordDate.SelectedNode.Tag).m_intAnaesthesiaID;

                        Inf_clsAnaesthesiaRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();
                        clsAnaesthesiaRecord objAnaResultInfo = null;
                        clsEmrSigns_VO[] objAnaResultSigns = null;
                        if (objSvc != null)
                        {
                            clsOperation objOperation = null;

                            List<object> lstIsExist = new List<object>();
                            lstIsExist.Add(m_intAnaesthesiaID);
                            // Fetches the record, its operation and signs in one call. Room and
                            // operation content are applied only when the call succeeds and
                            // returns an operation.
                            long lngRes = objSvc.m_lngQueryAnaInfo(m_intAnaesthesiaID, out objAnaResultInfo, out objOperation, out objAnaResultSigns, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            if (lngRes > 0 && objOperation != null)
                            {
                                m_objCurrentOperation = objOperation;

                                // A room is applied only when it has a non-empty ID, so an
                                // operation without a room keeps the room already set.
                                if (m_objCurrentOperation.m_objRoom != null && !string.IsNullOrEmpty(m_objCurrentOperation.m_objRoom.m_strRoomID))
                                {
                                    m_mthSetOperationRoom(m_objCurrentOperation.m_objRoom);
                                }

                                m_mthSetOperationContent(m_objCurrentOperation);
                            }
                        }

                        // Clearing m_blnCreateNew before m_cmdStart_Click is what makes the start
                        // open this existing record. The loaded content is applied after the
                        // start, and only if the start button was enabled.
                        m_blnCreateNew = false;
                        if (m_cmdStart.Enabled)
                        {
                            m_cmdStart_Click(null, null);
                            if (objAnaResultInfo != null)
                                m_mthSetContent(objAnaResultInfo, objAnaResultSigns);

                        }
                    }
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, false);
            }
        }

        private void m_cmdStartMonitor_Click(object sender, EventArgs e)
        {
            m_mthStartMonitor();
        }

        private void m_cmdCloseMonitor_Click(object sender, EventArgs e)
        {
            m_mthStopMonitor();
        }

        /// <summary>
        /// Recovery reads a locally stored record by inpatient ID and open time and makes its
        /// patient current. The record is uploaded only when the database is reachable, so offline
        /// it remains local. The form is then marked as recovering and started.
        /// </summary>
        private void m_cmdIsolatedRecover_Click(object sender, EventArgs e)
        {
            frmIsolatedRecover frmRecover = new frmIsolatedRecover();
            if (frmRecover.ShowDialog() == DialogResult.OK)
            {
                clsStoreProvider provider = new clsStoreProvider();
                m_objStoreContent = provider.Get(frmRecover.m_strInPatientID, frmRecover.m_dtmOpen);
                m_ctlAreaPatientSelection.m_ObjCurrentPatient = m_objStoreContent.m_objPatient;
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    provider.Upload(m_objStoreContent, false);
                }
                m_blnIsRecover = true;
                m_mthStart();
            }
        }

        /// <summary>
        /// Resets the form to a blank new record. Autosave is stopped, New() runs, and the controls
        /// and chart are cleared. Collection is marked as ended, recording is turned off, and the
        /// device is shown as not connected. The chart is told it has not started, and both the
        /// data source and monitoring are stopped.
        /// </summary>
        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            m_timAutoSave.Stop();
            m_timAutoSave.Enabled = false;

            New();
            //清除病人信息中保存时最后一次数据

            m_mthClearControl();
            m_cmdStart.Text = "开始手术";
            m_cmdStart.Tag = 3;
            m_cmdStart.Enabled = true;
            m_mthStopWatchDog();
            m_ArdAnaesthesiaRecord.m_mthClearAll();
            m_blnCollectionIsEnd = true;
            m_cmdComplete.Enabled = false;
            m_cmdSave.Enabled = true;
            m_blnIsRecording = false;
            m_cmdDeviceStatus.Image = null;
            m_lblDeviceStatus.Text = "未连接";
            m_ArdAnaesthesiaRecord.m_BlnCollectionIsEnd = m_blnCollectionIsEnd;
            // m_dtmEndCollectionDate is not set in this method, so the chart gets whatever value
            // the field already holds.
            m_ArdAnaesthesiaRecord.m_DtmCollectionEndDate = m_dtmEndCollectionDate;
            m_ArdAnaesthesiaRecord.m_BlnIsStart = false;

            if (m_objData != null)
            {
                m_objData.m_mthStop();
            }

            m_mthStopMonitor();
        }

        /// <summary>
        /// Saving needs a started collection. The form fields are copied into the current
        /// operation's requisition and updated through the controller, and then Save() runs
        /// whatever that update returned.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_objCollection == null)
            {
                MessageBox.Show("还未开始采集！请先开始采集。");
                return;
            }

            #region 保存手术信息

            clsOperationRequisition objAppl = m_objCurrentOperation.m_objRequisition;
            DateTime dtmTime = clsSystemTime.m_dtmNow;
            objAppl.m_intAnaesthesiaID = m_objCurrentOperation.m_intAnasthesiaID;
            objAppl.m_strInPatientID = m_ctlInPatientNO.Text;
            objAppl.m_strDeptID = m_txtAppDept.SelectedValue;
            objAppl.m_strPatientCardID = m_txtPatientCard.Text;
            objAppl.m_strPatientID = m_txtPatientID.Text;
            objAppl.m_dtmModifyDate = dtmTime;
            objAppl.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // The emergency checkbox is stored as 1 or 0; no room selection is stored as an empty
            // ID, while the room name always comes from the combo text.
            if (m_chkEmergency.Checked)
                objAppl.m_intEmergency = 1;
            else
                objAppl.m_intEmergency = 0;

            if (m_cboOperRoom.SelectedValue != null)
            {
                objAppl.m_strOperationRoomID = m_cboOperRoom.SelectedValue.ToString();
            }
            else
            {
                objAppl.m_strOperationRoomID = "";
            }
            objAppl.m_strOperationRoomName = m_cboOperRoom.Text.Trim();
            objAppl.m_strOperationName = m_txtOperationName.Text;

            objAppl.m_intFrom_int = 0;
            objAppl.m_strSequence = m_txtTerracre.Text;
            objAppl.m_strPatientname_vchr = m_txtPatientName.Text;
            objAppl.m_strSex_vchr = m_cboSex.Text;
            objAppl.m_strBedno_vchr = m_txtBedNO.Text;
            objAppl.m_strAge_vchr = m_txtAge.Text;
            objAppl.m_strAnaMode = m_txtAnaMode.Text;
            objAppl.m_strDiagnose = m_txtInDiagnose.Text;
            objAppl.m_strSpecialCase = m_txtSpecialCase.Text;
            objAppl.m_strWeight = m_txtWeight.Text;
            objAppl.m_strAsaLevel = m_txtASALevel.Text;

            long lngRes = m_objController.m_lngUpdateAnaApplInfo(objAppl);
            // The grid is patched only when the update succeeded and a row is selected; the first
            // selected row is the one whose bound DataRow gets the new values.
            if (lngRes > 0 && m_dgAnaApplInfo.SelectedRows.Count > 0)
            {
                DataRow drc = ((DataRowView)m_dgAnaApplInfo.SelectedRows[0].DataBoundItem).Row;

                drc["patientname_vchr"] = objAppl.m_strPatientname_vchr;
                // The operation date goes into the grid table as text in yyyy-MM-dd HH:mm:ss form.
                drc["operationdate_dat"] = objAppl.m_dtmOperationDate.ToString("yyyy-MM-dd HH:mm:ss");
                drc["operationroomname"] = objAppl.m_strOperationRoomName;
                drc["sequence_chr"] = objAppl.m_strSequence;
                drc["anamode_chr"] = objAppl.m_strAnaMode;
                drc["sex_vchr"] = objAppl.m_strSex_vchr;

                drc["anaid_int"] = objAppl.m_intAnaesthesiaID;
                drc["appdeptid"] = objAppl.m_strDeptID;
                drc["createuserid_chr"] = objAppl.m_strCreateUserID;
                drc["patientid_chr"] = objAppl.m_strPatientID;
                drc["patientcardid_chr"] = objAppl.m_strPatientCardID;
                drc["inpatientid_chr"] = objAppl.m_strInPatientID;
                drc["OPERATIONNAME_CHR"] = objAppl.m_strOperationName;
                drc["CREATEUSERID_CHR"] = objAppl.m_strAppDoctorName;

                //修改保存后会显示首行的信息
                m_dgAnaApplInfo.SelectionChanged -= new EventHandler(m_dgAnaApplInfo_SelectionChanged);
                                // The handler is detached while AcceptChanges commits the row
                                // edits, so the commit does not raise it; it is reattached right
                                // after.
                                m_objController.m_dtAnaApplInfo.AcceptChanges();
                    m_dgAnaApplInfo.SelectionChanged += new EventHandler(m_dgAnaApplInfo_SelectionChanged);
            }
            
            #endregion

            Save();
        }

        private void m_cmdPrintPriview_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void m_txtAfterDiagnose_DoubleClick(object sender, EventArgs e)
        {
            // Double-click copies the text of m_txtInHjalririaDiagnose into the after-diagnosis
            // box, replacing what was there.
            m_txtAfterDiagnose.Text = m_txtInHjalririaDiagnose.Text;
        }

        private void m_txtOperationName_DoubleClick(object sender, EventArgs e)
        {
            // Double-click copies the pre-operation name into the operation name, replacing what
            // was there.
            m_txtOperationName.Text = m_txtPreOperationName.Text;
        }

        private void m_btnCorrPate_Click(object sender, EventArgs e)
        {
            m_mthCorrelationPlate();
        }

        private void m_cmdCreateTemple_Click(object sender, EventArgs e)
        {
            m_mthCreateTemplete();
        }

        #endregion

        #region 使用XML记录记住上次的选择
        /// <summary>
        /// Loads the parameter, title and wave XML files from the DataCapture folder under the
        /// startup path into tables. The title rows are filtered by the type in the parameter
        /// table's first row. For each parameter whose trimmed id matches a title, the brush
        /// colour, font size and name are copied into added columns, and select is set to 1 when a
        /// row in m_dtbBrushX has the same id and type. The wave table is then treated the same way
        /// using its own first-row type. Any exception, including a missing file or an empty table,
        /// is swallowed.
        /// </summary>
        private void m_mthReadXmL()
        {
            string m_strFilePath = Application.StartupPath + "\\DataCapture";
            string m_strParam_resPath = m_strFilePath + "\\Base.Control.Monitor.Param_res.xml";
            string m_strBrushParam_reqName = m_strFilePath + "\\Base.Control.Monitor.Title_res.xml";
            string m_strWave_resName = m_strFilePath + "\\Base.Control.Monitor.Wave_res.xml";

            string m_strBrushParam_reqNameX = m_strFilePath = "\\Base.Control.Select.xml";

            try
            {
                System.Data.DataTable m_dtbBrushParamReq = clsXmlConverter.XmlToDataTable(m_strBrushParam_reqName);
                System.Data.DataTable m_Param_resReq = clsXmlConverter.XmlToDataTable(m_strParam_resPath);

                System.Data.DataTable m_dtbWave_resReq = clsXmlConverter.XmlToDataTable(m_strWave_resName);
                System.Data.DataTable m_dtbBrushX = clsXmlConverter.XmlToDataTable(m_strWave_resName);
                System.Data.DataView dtvselTitle = m_dtbBrushParamReq.DefaultView;
                string strType = m_Param_resReq.Rows[0]["type"].ToString().Trim();
                dtvselTitle.RowFilter = "type='" + strType + "'";
                System.Data.DataColumn[] cmv = { new System.Data.DataColumn("titelcolor", typeof(System.String)), new System.Data.DataColumn("titelsize", typeof(System.String)), new System.Data.DataColumn("name", Type.GetType("System.String")), new System.Data.DataColumn("select", Type.GetType("System.String")) };
                m_Param_resReq.Columns.AddRange(cmv);

                // Matching happens only when at least one title row has this type; each inner loop
                // stops at its first match.
                if (dtvselTitle.Count > 0)
                {
                    for (int i = 0; i < m_Param_resReq.Rows.Count; i++)
                    {
                        string strId = m_Param_resReq.Rows[i]["id"].ToString().Trim();
                        for (int j = 0; j < dtvselTitle.Count; j++)
                        {
                            if (strId == dtvselTitle[j]["id"].ToString().Trim())
                            {
                                m_Param_resReq.Rows[i]["titelcolor"] = dtvselTitle[j]["BrushColor"].ToString().Trim();
                                m_Param_resReq.Rows[i]["titelsize"] = dtvselTitle[j]["FontSize"].ToString().Trim();
                                m_Param_resReq.Rows[i]["name"] = dtvselTitle[j]["name"].ToString().Trim();
                                break;
                            }
                        }
                        for (int k = 0; k < m_dtbBrushX.Rows.Count; k++)
                        {
                            if (strId == m_dtbBrushX.Rows[k]["id"].ToString().Trim() && strType == m_dtbBrushX.Rows[k]["type"].ToString().Trim())
                            {
                                m_Param_resReq.Rows[i]["select"] = "1";
                                break;
                            }
                        }
                    }
                }
                // A new column array is built because a DataColumn can belong to only one table,
                // and adding the first array again would throw.
                cmv = new System.Data.DataColumn[] { new System.Data.DataColumn("titelcolor", typeof(System.String)), new System.Data.DataColumn("titelsize", typeof(System.String)), new System.Data.DataColumn("name", Type.GetType("System.String")), new System.Data.DataColumn("select", Type.GetType("System.String")) };
                m_dtbWave_resReq.Columns.AddRange(cmv);
                strType = m_dtbWave_resReq.Rows[0]["type"].ToString().Trim();
                // The same title view is refiltered to the wave type, replacing the parameter-type
                // filter.
                dtvselTitle.RowFilter = "type='" + strType + "'";
                if (dtvselTitle.Count > 0)
                {
                    for (int i = 0; i < m_dtbWave_resReq.Rows.Count; i++)
                    {
                        string strId = m_dtbWave_resReq.Rows[i]["id"].ToString().Trim();
                        for (int j = 0; j < dtvselTitle.Count; j++)
                        {
                            if (strId == dtvselTitle[j]["id"].ToString().Trim())
                            {
                                m_dtbWave_resReq.Rows[i]["titelcolor"] = dtvselTitle[j]["BrushColor"].ToString().Trim();
                                m_dtbWave_resReq.Rows[i]["titelsize"] = dtvselTitle[j]["FontSize"].ToString().Trim();
                                m_dtbWave_resReq.Rows[i]["name"] = dtvselTitle[j]["name"].ToString().Trim();
                                break;
                            }
                        }
                        for (int k = 0; k < m_dtbBrushX.Rows.Count; k++)
                        {
                            if (strId == m_dtbBrushX.Rows[k]["id"].ToString().Trim() && strType == m_dtbBrushX.Rows[k]["type"].ToString().Trim())
                            {
                                m_dtbWave_resReq.Rows[i]["select"] = "1";
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the saved operating room from Ana.Opr.Doctor.Gui.xml in the startup folder. The
        /// file has Set/OperatingRoom with RoomID, RoomName, MachineID and IDFlag elements, each
        /// keeping its value in a Value attribute, and the room is applied through
        /// m_mthSetOperationRoom. A missing file or node, or an IDFlag that is not numeric
        /// (GetAttribute returns empty text when the attribute is absent), throws and is ignored,
        /// which leaves the current room unchanged.
        /// </summary>
        private void m_mthOperationReadXML()
        {
            try
            {
                XmlDocument xdcXML = new XmlDocument();
                // With no resolver, the load does not fetch external resources referenced by the
                // file.
                xdcXML.XmlResolver = null;
                xdcXML.Load(Application.StartupPath + "\\Ana.Opr.Doctor.Gui.xml");
                XmlNode xndSetNode = xdcXML.SelectSingleNode("Set");
                XmlNode xndRoomNode = xndSetNode.SelectSingleNode("OperatingRoom");
                XmlElement xleRoomID = xndRoomNode.SelectSingleNode("RoomID") as XmlElement;
                XmlElement xleRoom = xndRoomNode.SelectSingleNode("RoomName") as XmlElement;

                clsOperationRoom objRoom = new clsOperationRoom();
                objRoom.m_strRoomID = xleRoomID.GetAttribute("Value").ToString();
                objRoom.m_strRoomName = xleRoom.GetAttribute("Value").ToString();
                xleRoom = xndRoomNode.SelectSingleNode("MachineID") as XmlElement;
                objRoom.m_strMachineID = xleRoom.GetAttribute("Value").ToString();
                xleRoom = xndRoomNode.SelectSingleNode("IDFlag") as XmlElement;
                objRoom.m_intIDFlag = Convert.ToInt32(xleRoom.GetAttribute("Value").ToString());
                m_mthSetOperationRoom(objRoom);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the given room's ID, name, machine ID and IDFlag into the same four elements and
        /// saves the file, so m_mthOperationReadXML restores that room next time. The file and all
        /// four elements must already exist, because nothing is created here; any failure is
        /// swallowed and leaves the file unchanged.
        /// </summary>
        private void m_mthSetXML(clsOperationRoom p_objRoom)
        {
            try
            {
                XmlDocument xdcXML = new XmlDocument();
                xdcXML.XmlResolver = null;

                xdcXML.Load(Application.StartupPath + "\\Ana.Opr.Doctor.Gui.xml");
                XmlNode xndSetNode = xdcXML.SelectSingleNode("Set");
                XmlNode xndRoomNode = xndSetNode.SelectSingleNode("OperatingRoom");
                XmlElement xleRoomID = xndRoomNode.SelectSingleNode("RoomID") as XmlElement;
                XmlElement xleRoom = xndRoomNode.SelectSingleNode("RoomName") as XmlElement;

                clsOperationRoom objRoom = new clsOperationRoom();
                xleRoomID.SetAttribute("Value", p_objRoom.m_strRoomID);
                xleRoom.SetAttribute("Value", p_objRoom.m_strRoomName);
                xleRoom = xndRoomNode.SelectSingleNode("MachineID") as XmlElement;
                xleRoom.SetAttribute("Value", p_objRoom.m_strMachineID);
                xleRoom = xndRoomNode.SelectSingleNode("IDFlag") as XmlElement;
                xleRoom.SetAttribute("Value", p_objRoom.m_intIDFlag.ToString());
                xdcXML.Save(Application.StartupPath + "\\Ana.Opr.Doctor.Gui.xml");
           }
            catch
            { }
        }

        #endregion

        /// <summary>
        /// Double-clicking a requisition row opens it as an existing record, because m_blnCreateNew
        /// is cleared before m_cmdStart_Click runs.
        /// </summary>
        private void m_dgAnaApplInfo_DoubleClick(object sender, EventArgs e)
        {
            m_blnCreateNew = false;
            m_cmdStart_Click(null, null);
        }
    }
}
