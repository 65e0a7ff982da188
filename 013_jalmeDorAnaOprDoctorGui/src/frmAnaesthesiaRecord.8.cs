/*
 * Runs the anaesthesia record form's working cycle: starting or resuming an operation, saving the
 * record, keeping a local stored copy, printing, and reacting to incoming monitor data.
 * m_cmdStart_Click reads a status code, either from the start button's Tag or recomputed from
 * recovered store content. It then resumes a record that is still collecting, reopens a finished
 * one or creates a new operation. Along the way it sets the flags m_bolAllowModify, m_blnCanSave,
 * m_blnCanPrint and m_blnCanDelete, which Save and Print check later. Save chooses add or modify
 * through m_BlnIsAddNew and then starts a background store thread. Print saves first and then
 * passes the current GUI content to the print tool.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using PinkieControls;
using System.Windows.Forms;
using System.Collections;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Control.Trend;
using jalmeDor.Base.Control.Receiver;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Ana.Base.CommonInfo;
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmAnaesthesiaRecord : jalmeDor.Ana.Base.Gui.frmAneViewBase
    {
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting the first tab re-reads the operation data through m_mthRefreshOperation;
            // every other tab index leaves it as it is.
            if (this.tabMain.SelectedIndex == 0)
            {
                this.m_mthRefreshOperation();
            }
        }

        internal void m_mthAddBaseInfo(ArrayList arlBase)
        {
            if (arlBase == null)
                arlBase = new ArrayList();
            // Adds exactly ten entries in a fixed order: name, department name, bed, in-patient ID
            // and the create date written with the Chinese year, month and day characters,
            // followed by five empty strings.
            arlBase.Add(m_ObjCurrentPatient.m_strName);
            arlBase.Add(m_ObjCurrentPatient.m_strDaptName);
            arlBase.Add(m_ObjCurrentPatient.m_strBedName);
            arlBase.Add(m_ObjCurrentPatient.m_strInPatientID);
            arlBase.Add(this.m_dtmCreateDate.ToString("yyyy年MM月dd日"));
            arlBase.Add("");
            arlBase.Add("");
            arlBase.Add("");
            arlBase.Add("");
            arlBase.Add("");
        }
        /// <summary>
        /// 保存打印数据设置
        /// </summary>
        protected long m_lngSubPrint()
        {
            try
            {
                // Stat data is refreshed before the content is read from the GUI, so the print
                // tool gets the current statistics and not values from an earlier refresh.
                m_mthRefreshStatData();
                clsAnaesthesiaRecord objRecordContent = (clsAnaesthesiaRecord)m_objGetContentFromGUI();


                objPrintTool.m_objRecordContent = objRecordContent;
                objPrintTool.AnaId = m_IntAnaesthesiaID;

                // The print tool is given the content, the current patient and a Graphics object
                // created from this form before anything is printed.
                objPrintTool.m_mthToInitPrintTool(objRecordContent, m_ObjCurrentPatient, this.CreateGraphics());

                
                // Report info is saved with true here, while m_lngModify passes false, so this
                // call is the one that marks a save made for printing.
                m_mthSaveReportInfo(true);
                this.m_mthClearDragMoveOverBasePoint();
                objPrintTool.m_mthStartPrint_this();
            }
            catch (Exception objEx)
            {
                // Any failure in refreshing, saving or printing is logged and shown to the user
                // together with its stack trace.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                MessageBox.Show(objEx.Message.ToString() + "\r\n" + objEx.StackTrace.ToString());
            }
            // Returns 1 whether or not printing succeeded, so callers cannot tell success from the
            // return value.
            return 1;
        }
        /// <summary>
        /// Stores the base class's add-new flag in m_blnIsAddNew. m_lngSave reads it to choose
        /// between m_lngAdd and m_lngModify, New sets it, and m_mthAfterSuccessfulSave and
        /// m_cmdStart_Click reset it.
        /// </summary>
        protected override Boolean m_BlnIsAddNew
        {
            set
            {
                m_blnIsAddNew = value;
            }
            get
            {
                return m_blnIsAddNew;
            }
        }
        protected override void m_mthAfterSuccessfulSave()
        {
            base.m_mthAfterSuccessfulSave();
            // Once a save succeeds, clearing the flag sends every later save through m_lngModify
            // instead of m_lngAdd.
            this.m_BlnIsAddNew = false;
        }
        protected override long m_lngModify()
        {

            // Content is taken from the GUI before the report info is saved. The domain result
            // goes back to m_lngSave unchanged, and m_lngSave treats any value above zero as
            // success.
            clsRecordContentBase objContent = this.m_objGetContentFromGUI();

            m_mthSaveReportInfo(false);
            return this.m_objDomain.m_lngModifyRecord(objContent);
        }
        public override void New()
        {
            // base.New runs first. m_blnCreateNew then makes the next start generate a new
            // requisition through m_mthGenerateArrangeInfo, and m_blnIsAddNew makes the first save
            // an add.
            base.New();
            m_blnCreateNew = true;
            m_blnIsAddNew = true;
        }
        /// <summary>
        /// 保存
        /// </summary>
        public override void Save()
        {
            Thread thrStore;
            try
            {
                // The save runs only while m_blnCanSave is set; m_cmdStart_Click clears it for
                // users who may only view the record.
                if (m_blnCanSave)
                {
                    // Notes before saving whether the database is unreachable, so that
                    // m_blnIsNeedRecover reflects the state at the time of this save.
                    m_blnIsNeedRecover = !clsDBConnectionManager.IsDBAvailable;
                    m_mthBeforeSave();
                    m_lngSave();
                }
            }
            catch (Exception objEx)
            {
                //保存失败
                clsLogText objLogTest = new clsLogText();
                // A failed save is only logged, with no message to the user, and the store thread
                // below still starts.
                objLogTest.LogDetailError(objEx, false);
            }
            // The store thread starts on every call, even when saving was not allowed or failed.
            // Because it is a background thread, it does not keep the process alive when the
            // application exits.
            thrStore = new Thread(new ThreadStart(this.m_mthStore));
            thrStore .IsBackground = true;
            thrStore .Start();
        }

        protected long m_lngSave()
        {
            long lngRes = 0;
            //避免频繁调用保存导致的无法保存
            if (DateTime.Now.Second == m_dtmPreSave.Second)
            {
                // Only the Second component is compared. A previous save at hh:15:07.2 and a call
                // at hh:15:07.8 wait one second, and a call at hh:16:07 waits too because minutes
                // are ignored.
                Thread.Sleep(1000);
            }
            this.Cursor = Cursors.WaitCursor;
            if (m_BlnIsAddNew)
            {
                lngRes = m_lngAdd();
            }
            else
            {
                lngRes = m_lngModify();
            }
            // The previous-save time is updated after every attempt, whether or not the add or
            // modify succeeded.
            m_dtmPreSave = DateTime.Now;
            this.Cursor = Cursors.Default;
            // Follow-up work such as clearing the add-new flag happens only when the domain
            // returned a positive value.
            if (lngRes > 0)
            {
                this.m_mthAfterSuccessfulSave();
            }
            return lngRes;
        }
        protected long m_lngAdd1()
        {
            clsRecordContentBase objContent = this.m_objGetContentFromGUI();
            // Sends the current GUI content straight to the domain's add call and returns its
            // result.
            return this.m_objDomain.m_lngAddNewRecord(objContent);
        }
        protected long m_lngModify1()
        {
            // Shows a notice when no node is selected in the record date tree, when the first root
            // node is selected, or when no patient is loaded.
            if (!(this.m_trvRecordDate.SelectedNode != null) || this.m_trvRecordDate.Nodes[0].IsSelected || (this.m_objCurrentPatient == null))
            {
                System.Windows.Forms.MessageBox.Show("未选中任何记录！");
            }


            clsRecordContentBase objContent = this.m_objGetContentFromGUI();
            return this.m_objDomain.m_lngModifyRecord(objContent);
        }
        private void m_mthStore()
        {
            try
            {
                // m_blnIsStoring stays true while the store runs, and the finally block clears it
                // even when getting or writing the content throws.
                this.m_blnIsStoring = true;
                jalmeDor.Ana.Base.IsolatedStore.clsStoreProvider objStoreProvider = new jalmeDor.Ana.Base.IsolatedStore.clsStoreProvider();
                jalmeDor.Ana.ValueObject.clsStoreContent objStoreContent = m_objGetStoreContent();
                // When m_objGetStoreContent returns null, nothing is written.
                if (objStoreContent != null)
                {
                    objStoreProvider.Store(objStoreContent);
                }
            }
            catch (Exception exc)
            {
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogDetailError(exc, false);
            }
            finally
            {
                this.m_blnIsStoring = false;
            }
        }
        public override void Print()
        {
           
            // Printing stops silently when printing is not allowed, when no patient is loaded or
            // when there is no collection.
            if (!m_blnCanPrint)
            {
                return;
            }
            if (this.m_ObjCurrentPatient == null || this.m_objCollection == null)
            {
                return;
            }
            // The print tool is built from the record control only once per form. Later prints
            // reuse it, and m_lngSubPrint gives it fresh content each time.
            if (!this.m_blnHasInitPrintTool)
            {
                this.objPrintTool = clsPrintToolFactory.s_GetPrintTool(m_ArdAnaesthesiaRecord, (clsAnaesthesiaRecord)this.m_objGetContentFromGUI());
                this.m_blnHasInitPrintTool = true;
            }
            // Save runs first so that the saved record matches what is printed. When saving is not
            // allowed, this call only starts the store thread.
            Save();

            this.m_lngSubPrint();
        }
        /// <summary>
        /// 手动保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSaveCurrentParam_Click(object sender, EventArgs e)
        {
            m_mthSaveCurrentParam();
        }
        /// <summary>
        /// 修改手术开始时间按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdModifyStartTime_Click(object sender, EventArgs e)
        {
            // Changing the start time needs a live database, because the change is written through
            // a service at once.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                System.Windows.Forms.MessageBox.Show("数据库不可用时不允许修改手术开始时间");
                return;
            }
            frmModifyStarTime objForm = new frmModifyStarTime();
            // The dialog opens showing the setting's current create date as the start time.
            objForm.m_dtpStart.Value = m_objSetting.m_dtmCreateDate;
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                Inf_clsAnaParamSettingModifySvc svcSettingModify = clsServiceProxyFactory.Create<Inf_clsAnaParamSettingModifySvc>();

                long lngRes = svcSettingModify.m_lngModifyOperationStartTime(m_objSetting, objForm.m_dtpStart.Value, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0)
                {
                    //传递数据到麻醉记录单对象
                    //更新记录单开始时间
                    m_objSetting.m_dtmCreateDate = objForm.m_dtpStart.Value;
                    // Only after the service reports success are the local setting and the record
                    // control's start time updated. Invalidate then repaints the chart with the
                    // new start.
                    this.m_ArdAnaesthesiaRecord.m_DtmStart =
                        m_objSetting.m_dtmCreateDate;
                    this.m_ArdAnaesthesiaRecord.Invalidate();
                }
            }
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 获取移动监护仪配置信息
        /// </summary>
        /// <param name="p_strParamID"></param>
        /// <returns></returns>
        private string m_strGetMovingConfig(string p_strParamID)
        {
             
            string  file = ".\\Ana.ini";
            
            return "";
        }
        /// <summary>
        /// 实始化设置参数
        /// </summary>
        /// <returns></returns>
        private clsParamSetting m_objGetSettingFromGUI()
        {
            // One timestamp is used for both the open date and the create date, so the two always
            // match in a new setting.
            System.DateTime dtmDBDateTime = clsSystemTime.m_dtmNow;

            clsParamSetting objSetting = new clsParamSetting();
            objSetting.m_strRegisterID = this.m_objCurrentPatient.m_strRegisterID;
            objSetting.m_strInPatientID = this.m_objCurrentPatient.m_strInPatientID;
            objSetting.m_strPatientID = m_objCurrentPatient.m_strPatientID;
            objSetting.m_dtmInPatientDate = m_objCurrentPatient.m_datInPatientDate;
            objSetting.m_intAnaesthesiaID = m_intAnaesthesiaID;
            objSetting.m_dtmOpenDate = dtmDBDateTime;
            objSetting.m_dtmCreateDate = dtmDBDateTime;
            objSetting.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // A new setting always starts with status 0.
            objSetting.m_intStatus = 0;
            // The room ID comes from the operation room label's Tag, cast to string, and the room
            // name from its visible text.
            objSetting.m_objRoom.m_strRoomID = (string)m_lblOperationRoom.Tag;
            objSetting.m_objRoom.m_strRoomName = m_lblOperationRoom.Text;
            clsDevice objDevice = new clsDevice();
            objDevice.m_strDeviceName = string.Empty;

            // The device name is a fixed label prefix followed by the selected monitor text, and
            // this is the only device the method adds to the room.
            objDevice.m_strDeviceName = " 监护仪型号：," + this.m_cboMonitor.Text;
            objSetting.m_objRoom.m_lstDevice.Add(objDevice);
            return objSetting;
        }

        private int m_intGetDefaultRR(int intAge)
        {
            //手控呼吸频率根据年龄设置

            //  如果是自主呼吸 呼吸频率设为00
            if (this.m_rdbAutoType.Checked)
            {
                return 0;
            }
            // Default rate by age in years: 0 or 1 gives 30, 2 to 3 gives 26, 4 to 8 gives 24, 9
            // to 14 gives 22, and 15 or older gives 20. For example, age 6 passes the first two
            // tests and returns 24. Negative ages take the first branch.
            if (intAge <= 1)
            {
                return 30;
            }
            else if (intAge <= 3)
            {
                return 26;
            }
            else if (intAge <= 8)
            {
                return 24;
            }
            else if (intAge <= 14)
            {
                return 22;
            }
            else
            {
                return 20;
            }
        }
        /// <summary>
        /// 刷新监护数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthRefreshParam(object sender, EventArgs e)
        {
            m_mthGetCollectedParam();
        }
        
        /// <summary>
        /// 开始手术
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdStart_Click(object sender, EventArgs e)
        {
            // Age, bed number and applying department are required only for non-emergency cases;
            // an emergency start skips these checks.
            if (this.m_chkEmergency.Checked == false)
            {
                if (this.m_txtAge.Text == "")
                {
                    MessageBox.Show("年龄不能为空！");
                    return;
                }
                if (this.m_txtBedNO.Text == "")
                {
                    MessageBox.Show("床号不能为空！");
                    return;
                }
                if (this.m_txtAppDept.Text == "")
                {
                    MessageBox.Show("申请科室不能为空！");
                    return;
                }
            }
            // Urine output is reset to zero on each start attempt, before any check below can
            // return early.
            this.ardData.M_dmlUrineOut = 0.0m;

            try
            {


                #region 初始化移动监护仪

                // A monitor device is created only when auto-collect is checked and no monitor is
                // held yet. Its IDs and IP are read through m_strGetMovingConfig, and its model
                // and type names are left blank.
                if (m_chkIsAutoCollect.Checked == true && m_objCurrentMonitor == null)
                {
                    m_objCurrentMonitor = new clsDevice();
                    m_objCurrentMonitor.m_strDeviceID = m_strGetMovingConfig("MonitorID");
                    m_objCurrentMonitor.m_strModelID = m_strGetMovingConfig("ModelID");
                    m_objCurrentMonitor.m_strTypeID = m_strGetMovingConfig("TypeID");
                    m_objCurrentMonitor.m_strIP = m_strGetMovingConfig("IP1");
                    m_objCurrentMonitor.m_strModelName = "";
                    m_objCurrentMonitor.m_strTypeName = "";

                }
                #endregion

                #region 检查服务器端是否已经打开了该手术
                //获取服务器当前状态
                int intStatus = Convert.ToInt32(m_cmdStart.Tag);
                long lngRes = 0;
                Inf_clsAnaParamSettingSvc svcSetting = null;

                // Recovery takes the collection, open date, room, monitor and setting from the
                // stored content. It then sets the status to 2 if collection has ended and to 1
                // otherwise, replacing the Tag value.
                if (m_blnIsRecover)
                {
                    m_objCollection = m_objStoreContent.m_objRecord;
                    m_dtmOpenDate = m_objStoreContent.m_objRecord.m_dtmOpenDate;
                    this.m_mthSetOperationRoom(m_objStoreContent.m_objRoom);
                    m_objCurrentMonitor = m_objStoreContent.m_objDevice;
                    m_strCurrentMonitorID = m_objCurrentMonitor.m_strDeviceID;
                    m_objSetting = m_objStoreContent.m_objSetting;
                    if (m_blnIsCollectionCompleted(m_objCollection.m_dtmCollectionEndDate))
                    {
                        intStatus = 2;
                    }
                    else
                    {
                        intStatus = 1;
                    }
                }
                else
                {
                    string strCurrentRoomID = string.Empty;
                    // The room state is queried only when a room ID is set; otherwise
                    // m_objCurrentState keeps whatever value it already had.
                    if (m_lblOperationRoom.Tag != null )
                    {
                        strCurrentRoomID = (string)m_lblOperationRoom.Tag;
                    }

                    if (string.IsNullOrEmpty(strCurrentRoomID) == false)
                    {
                        Inf_clsOPRoomQuerySvc svcOPQuery = clsServiceProxyFactory.Create<Inf_clsOPRoomQuerySvc>();

                        lngRes = svcOPQuery.m_lngGetOperationRoomState(strCurrentRoomID, out m_objCurrentState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }

                    // Editing is switched on here before any permission check. The block after the
                    // switch makes the form read-only again when m_bolAllowModify is false.
                    this.IsReadOnly = false;
                    this.m_ArdAnaesthesiaRecord.Enabled = true;
                    m_cmdAddParam.Enabled = true;
                    m_cmdShowGoods.Enabled = true;
                    m_cmdModifyStartTime.Enabled = true;
                    // svcSetting is created only on this branch. Cases 1 and 2 call it only when
                    // m_blnIsRecover is false, so it is never used while still null.
                    svcSetting = clsServiceProxyFactory.Create<Inf_clsAnaParamSettingSvc>();
                }
                #endregion
                // Status 1 resumes a record that is still collecting, 2 opens a finished one, and
                // 3 starts a new operation. Any other value, such as the 0 that Convert.ToInt32
                // returns for a null Tag, skips the switch and only applies the read-only settings
                // below.
                switch (intStatus)
                {
                    case 1:
                        //检查登录者是否和操作单建立者一致
                        if (m_objCollection.m_strCreateUserID != clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR)
                        {
                            string strCreatorUserName = "";
                            clsEmrEmployeeBase_VO empCreator = null;


                            // If the creator cannot be found, the message below shows an empty
                            // name.
                            lngRes = clsAneEmployeeManager.s_lngGetEmployeeByID(m_objCollection.m_strCreateUserID, out empCreator);
                            if (empCreator != null)
                                strCreatorUserName = empCreator.m_strEMPNO_CHR + "    " + empCreator.m_strLASTNAME_VCHR; 

                            clsPublic.ShowInformationMessageBox(
                               string.Format("您不是该麻醉监护记录的创建医生，只有查看的权限。\r\n\r\n【该麻醉监护记录的创建医生是：{0}】",strCreatorUserName)
                                );
                            // A user who is not the creator gets view-only access: no modify,
                            // save, complete or delete.
                            m_bolAllowModify = false;
                            this.m_blnCanSave = false;
                            this.m_cmdComplete.Enabled = false;
                            this.m_blnCanDelete = false;
                        }
                        else
                        {


                            #region 判断是否选择了手术室
                            bool blnIsSuccess = false;
                            string strCurrentRoomID = "";
                            if (m_lblOperationRoom.Tag != null)
                            {
                                strCurrentRoomID = (string)m_lblOperationRoom.Tag;
                            }

                            if (string.IsNullOrEmpty(strCurrentRoomID) == false)
                            {
                                DataTable rooms = m_cboOperRoom.DataSource as DataTable;
                                // Single quotes are doubled so that a room ID containing a quote
                                // cannot break the DataTable filter expression. The room counts as
                                // selected only if it exists in the room combo's table.
                                DataRow[] rows = rooms.Select("roomid_chr='" + strCurrentRoomID.Replace("'", "''") + "'");
                                if (rows != null && rows.Length > 0)
                                {
                                    blnIsSuccess = true;
                                }
                            }
                            if (blnIsSuccess == false)
                            {
                                // Answering No, or failing to pick a room, ends the whole start.
                                // The receiver is then not started and no permission flags are
                                // changed.
                                if (clsPublic.ShowQuestionMessageBox("没有选择手术室，需要选择手术室选是，选否取消返回", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    if (m_blnSelectOpenRoom() == false)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            #endregion
                          
                            if (m_blnIsRecover == false)
                            {
                                //判断是否存在Seeting信息
                              
                                clsRecordContentBase objContent=null;
                                // The setting is reloaded from the server only for records that
                                // were not recovered; a recovered record keeps the stored setting.
                                lngRes = svcSetting.m_lngGetRecordContent(m_intAnaesthesiaID, out objContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                                m_objSetting = (clsParamSetting)objContent;
                            }

                            // Only the creator's session starts receiving monitor data.
                            m_mthStartReceiver();
                            m_bolAllowModify = true;
                            this.m_blnCanSave = true;
                            m_cmdComplete.Enabled = true;

                        }
                        // For both creator and viewer, a resumed record is not new, so a later
                        // save goes through m_lngModify. Renew stays disabled while the record is
                        // still open.
                        m_bolIfNewRecord = false;
                        this.m_blnIsAddNew = false;
                        m_blnGetDataIsTemp = true;
                        m_cmdRenew.Enabled = false;

                        this.m_blnCanPrint = true;
                        break;
                    case 2:
                        this.m_ArdAnaesthesiaRecord.Invalidate();
                        // The end date is read before the setting reload. It is used for both the
                        // completion check and the seven-day comparison.
                        DateTime dtmCollectionEndDate = m_objCollection.m_dtmCollectionEndDate;
                        if (m_blnIsRecover == false)//不是恢复过来的数据
                        {
                            clsRecordContentBase objContent = null;
                            lngRes = svcSetting.m_lngGetRecordContent(m_intAnaesthesiaID, out objContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                            m_objSetting = (clsParamSetting)objContent;
                             m_lblDeviceStatus.Text = "尚未开始采集";
                        }
                        if (this.m_blnIsCollectionCompleted(m_objCollection.m_dtmCollectionEndDate))
                        {
                            DateTime dtmStart;
                            DateTime dtmNow = DateTime.Now;
                            // Today is cut to midnight and the cutoff is set seven days before it.
                            // A collection that ended nine days ago falls before the cutoff and
                            // sets m_blnGetDataIsTemp to false. One that ended three days ago
                            // keeps it true.
                            dtmNow = new DateTime(dtmNow.Year, dtmNow.Month, dtmNow.Day, 0, 0, 0);
                            dtmStart = dtmNow.AddDays(-7);
                            if (dtmCollectionEndDate < dtmStart)
                            {
                                this.m_blnGetDataIsTemp = false;
                            }
                            else
                            {
                                this.m_blnGetDataIsTemp = true;
                            }
                        }
                        else
                        {
                            // A collection that has not ended always reads temporary data.
                            this.m_blnGetDataIsTemp = true;
                        }
                        this.m_bolIfNewRecord = false;
                        this.m_blnIsAddNew = false;
                        this.m_blnCanPrint = true;
                        this.m_cmdComplete.Enabled = false;
                        this.m_ctlAreaPatientSelection.Enabled = true;
                        //判断是否已经过审核,根据采集状态判断
                        //先判断状态1，再判断创建医师和当前登录人是否一致
                        if (m_objCollection.m_intStatus == 1)  //如果已经审核那么则不允许做任何操作
                        {
                            // A reviewed record, with collection status 1, is locked for everyone,
                            // including its creator.
                            this.m_blnCanSave = false;
                            m_cmdRenew.Enabled = false;
                            this.m_blnCanDelete = false;
                            m_cmdCommit.Enabled = false;
                            m_bolAllowModify = false;
                        }
                        else if (m_objCollection.m_strCreateUserID != clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR)
                        {
                            // A user who is not the creator of an unreviewed record may view it
                            // but not renew, commit, save, complete or delete it.
                            m_cmdRenew.Enabled = false;
                            m_cmdCommit.Enabled = false;
                            m_bolAllowModify = false;

                            this.m_blnCanSave = false;
                            this.m_cmdComplete.Enabled = false;
                            this.m_blnCanDelete = false;
                        }
                        else
                        {
                            // Only the creator of an unreviewed record gets renew, save, commit,
                            // delete and modify.
                            m_cmdRenew.Enabled = true;
                            this.m_blnCanSave = true;
                            m_cmdCommit.Enabled = true;
                            this.m_blnCanDelete = true;
                            m_bolAllowModify = true;
                        }
                        break;
                    case 3:
                        //检查是否选择了手术间
                        bool blnSuccess = false;
                        string strRoomID = "";
                        if (m_lblOperationRoom.Tag != null)
                        {
                            strRoomID = (string)m_lblOperationRoom.Tag;
                        }

                        if (string.IsNullOrEmpty(strRoomID) == false)
                        {
                            DataTable rooms = m_cboOperRoom.DataSource as DataTable;
                            // Uses the same quote-doubled filter as case 1 to confirm that the
                            // labelled room exists in the room combo's table.
                            DataRow[] rows = rooms.Select("roomid_chr='" + strRoomID.Replace("'", "''") + "'");
                            if (rows != null && rows.Length > 0)
                            {
                                blnSuccess = true;
                            }
                        }
                        if (blnSuccess == false)
                        {
                            if (clsPublic.ShowQuestionMessageBox("没有选择手术室，需要选择手术室选是，选否取消返回", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                if (m_blnSelectOpenRoom() == false)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }

                        //判断手术间是否已经开始,如果已经开始那么提示
                        if (m_objCurrentState != null && m_objCurrentState.m_intStatus == 1)
                        {
                            // A room state with status 1 means another record in this room is
                            // still open, so the user must agree before a new one is forced.
                            if (clsPublic.ShowQuestionMessageBox("系统发现该手术室尚有麻醉监护记录仍未完成,\r\n是否强制开始新的监护记录！", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                            Inf_clsAnaesthesiaRecordModifySvc svcModify = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>();
                            // The open operation is closed on the server first. If that fails, the
                            // start is abandoned.
                            lngRes = svcModify.m_lngCloseOperation(m_objCurrentState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            if (!(lngRes>0))
                            {
                                clsMessageBox.Show("数据库出错,导致强制开始失败!");
                                return;
                            }
                        }

                        #region 开始手术
                        clsLogText objLogTest = new clsLogText();
                        if (this.m_blnCreateNew)
                        {
                            // A new record first saves a requisition. An ID of zero or less means
                            // that save failed, and the start stops here.
                            this.m_mthGenerateArrangeInfo();
                            if (m_intAnaesthesiaID <= 0)
                                return;
                        }
                        else
                        {
                            // When an existing operation is chosen, its anaesthesia ID is reused
                            // instead of creating a requisition.
                            m_intAnaesthesiaID = m_objCurrentOperation.m_intAnasthesiaID;
                        }

                        m_objSetting = m_objGetSettingFromGUI();

                        //2.构造Ana_OpRoom_CurrentState
                        clsAna_OpRoom_CurrentStateValue objOpRoomState = new clsAna_OpRoom_CurrentStateValue();
                        // The room state copies room, patient, dates, operator and register ID
                        // from the setting just built, so both describe the same operation.
                        objOpRoomState.m_strRoom_ID = m_objSetting.m_objRoom.m_strRoomID;

                        objOpRoomState.m_strInPatientID = m_objSetting.m_strInPatientID;
                        objOpRoomState.m_dtmInPatientDate = m_objSetting.m_dtmInPatientDate;
                        objOpRoomState.m_dtmOpenDate = m_objSetting.m_dtmOpenDate;
                        objOpRoomState.m_dtmCreateDate = m_objSetting.m_dtmCreateDate;
                        objOpRoomState.m_strOperatorID = m_objSetting.m_strCreateUserID;
                        objOpRoomState.m_strRegisterID = m_objSetting.m_strRegisterID;
                        objOpRoomState.m_intAnaesthesiaID = m_intAnaesthesiaID;
                        objOpRoomState.m_intStatus = 1;//monitor is opener
                        objOpRoomState.m_strMonitor_IP = m_objCurrentMonitor.m_strIP; ;
                        // The state carries whether breathing is automatic, as reported by
                        // m_intIfAutoRR.
                        objOpRoomState.m_intAutoRR = m_intIfAutoRR();
                        // m_objCurrentState is replaced before the domain save, so it holds the
                        // new state even when that save fails and the method returns.
                        m_objCurrentState = objOpRoomState;

                        //3. 调用领域服务
                        clsAnaParamSettingDomain objAnaParamSettingDomain = new clsAnaParamSettingDomain();
                        // The setting and room state are saved together through the domain; any
                        // result of zero or less ends the start with no message.
                        lngRes = objAnaParamSettingDomain.m_lngSavePatientSettingDomain(m_objSetting, objOpRoomState);


                        if (lngRes <= 0)
                          return;
                        // The saved open and create dates become the form's dates for the running
                        // record.
                        m_dtmOpenDate = m_objSetting.m_dtmOpenDate;
                        m_dtmCreateDate = m_objSetting.m_dtmCreateDate;

                        //5.开始采集数据
                        m_mthStartReceiver();
                        //设置参数锁
                        this.m_bolAllowModify = true;
                        // A newly started record is marked new, so its first save goes through
                        // m_lngAdd.
                        this.m_bolIfNewRecord = true;
                        this.m_blnIsAddNew = true;
                        this.m_blnGetDataIsTemp = true;

                        this.m_cmdComplete.Enabled = true;
                        this.m_cmdRenew.Enabled = false;
                        this.m_blnCanSave = true;
                        m_blnCanPrint = true;
                        #endregion
                        break;
                }
                // Whatever branch ran, the form's read-only state and the record control's Enabled
                // state follow m_bolAllowModify.
                if (m_bolAllowModify)
                {
                    this.IsReadOnly = false;
                    this.m_ArdAnaesthesiaRecord.Enabled = true;
                }
                else
                {
                    this.IsReadOnly = true;
                    this.m_ArdAnaesthesiaRecord.Enabled = false;

                }
                // After any start the view switches to the second tab and recording begins.
                this.tabMain.SelectedIndex = 1;
                
                m_mthStartRecord();
                
                // This applies only to the one hjalriria setting and this monitor text, and it runs
                // the selection handler with null arguments.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.HJALRIRIA_INTERFACE_lanrotro 
                    && this.m_cboSelectMonitor.Text == "1号监护仪")
                {
                    this.m_cboSelectMonitor_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception objEx)
            {
                // Any failure during start is logged in detail, and the user sees only a general
                // error message.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogDetailError(objEx, false);
                clsMessageBox.Show("系统在开始手术时发生未知异常，请联系管理员进行处理");
            }
        }


        private void m_mthGenerateArrangeInfo()
        {
            //准备数据
            clsOperationRequisition p_objInfo = new clsOperationRequisition();
            // One database time fills the create, open, modify, operation and apply dates, so they
            // are all equal on a new requisition.
            System.DateTime dtmDBDateTime = clsSystemTime.m_dtmNow;
            p_objInfo.m_dtmCreateDate = dtmDBDateTime;
            // The ID starts at zero; the service returns the real one through the ref parameter.
            p_objInfo.m_intAnaesthesiaID = 0;
            p_objInfo.m_strInPatientID = this.m_ctlInPatientNO.Text;
            p_objInfo.m_strCreateUserID = this.m_txtAppDoct.SelectedValue;
            p_objInfo.m_strDeptID = this.m_txtAppDept.SelectedValue;
            p_objInfo.m_strAppDeptName = this.m_txtAppDept.Text;
            p_objInfo.m_dtmOpenDate = dtmDBDateTime;
            p_objInfo.m_strPatientCardID = this.m_txtPatientCard.Text;
            p_objInfo.m_strPatientID = this.m_txtPatientID.Text;
            p_objInfo.m_dtmModifyDate = dtmDBDateTime;
            p_objInfo.m_dtmOperationDate = dtmDBDateTime;
            p_objInfo.m_dtmApplyOperationDate = dtmDBDateTime;
            p_objInfo.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            if (this.m_chkEmergency.Checked)
            {
                // Emergency is stored as 1 when checked and as 0 otherwise.
                p_objInfo.m_intEmergency = 1;
            }
            else
            {
                p_objInfo.m_intEmergency = 0;
            }
            p_objInfo.m_strOperationRoomID = this.m_cboOperRoom.SelectedValue.ToString();
            p_objInfo.m_strOperationRoomName = this.m_cboOperRoom.Text;
            p_objInfo.m_strDiagnose = this.m_txtInDiagnose.Text;
            // The diagnosis and operation name entered are also copied into two other text boxes
            // on the form.
            this.m_txtInHjalririaDiagnose.Text = p_objInfo.m_strDiagnose;
            p_objInfo.m_strOperationName = this.m_txtInOperationName.Text;
            this.m_txtPreOperationName.Text = p_objInfo.m_strOperationName;
            p_objInfo.m_strAnaMode = this.m_txtInAnaMode.Text;
            p_objInfo.m_intFrom_int = 0;
            p_objInfo.m_strSequence = m_txtTerracre.Text;
            p_objInfo.m_strPatientname_vchr = m_txtPatientName.Text;
            p_objInfo.m_strSex_vchr = m_cboSex.Text;
            p_objInfo.m_strBedno_vchr = m_txtBedNO.Text;
            p_objInfo.m_strAge_vchr = m_txtAge.Text;
            // An unset admission date is the minimum date. The admission lookup then fills it in,
            // or falls back to the current time.
            if (p_objInfo.m_dtmInPatientDate == DateTime.MinValue)
            {
                m_objController.m_lngGetInPatintDate(p_objInfo.m_strInPatientID, out m_InhjalririaTime, out m_strRegisterid);

                // 解决从护士站获取入院登记编号是取最新的一次
                if (m_InhjalririaTime != DateTime.MinValue)
                {
                    p_objInfo.m_dtmInPatientDate = this.m_InhjalririaTime;
                    
                }
                else
                {
                    p_objInfo.m_dtmInPatientDate = clsSystemTime.m_dtmNow;
                }
            }

            // An empty register ID is filled from the admission lookup, which runs again even if
            // it already ran for the date above.
            if (string.IsNullOrEmpty(p_objInfo.m_strRegisterID))
            {
                m_objController.m_lngGetInPatintDate(p_objInfo.m_strInPatientID, out m_InhjalririaTime, out m_strRegisterid);

                p_objInfo.m_strRegisterID = m_strRegisterid;
            }
            // New requisitions are always saved with status 5.
            p_objInfo.m_intStatus = 5;
            Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc svcRequisitionModify = clsServiceProxyFactory.Create<Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc>();

            if (svcRequisitionModify != null)
            {
                long lngAddRes = svcRequisitionModify.m_lngAddNewRecord(ref p_objInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // On failure the ID is set back to zero. m_cmdStart_Click checks for this and
                // stops the start.
                if (lngAddRes <= 0)
                {
                    m_intAnaesthesiaID = 0;
                    clsMessageBox.Show("申请单保存失败，无法开始手术!");
                    return;
                }
                // The ID assigned by the service becomes the form's anaesthesia ID.
                m_intAnaesthesiaID = p_objInfo.m_intAnaesthesiaID;
                // The new requisition is appended to the controller's application table.
                // AcceptChanges marks the row as unchanged, so it is not seen as a pending insert.
                DataRow drOneRow = m_objController.m_dtAnaApplInfo.NewRow();
                drOneRow["patientname_vchr"] = p_objInfo.m_strPatientname_vchr;
                drOneRow["operationdate_dat"] = p_objInfo.m_dtmOperationDate.ToString("yyyy-MM-dd HH:mm:ss");
                drOneRow["operationroomname"] = p_objInfo.m_strOperationRoomName;
                drOneRow["sequence_chr"] = p_objInfo.m_strSequence;
                drOneRow["anamode_chr"] = p_objInfo.m_strAnaMode;
                drOneRow["sex_vchr"] = p_objInfo.m_strSex_vchr;
                drOneRow["anaid_int"] = p_objInfo.m_intAnaesthesiaID;
                drOneRow["appdeptid"] = p_objInfo.m_strDeptID;
                drOneRow["createuserid_chr"] = p_objInfo.m_strCreateUserID;
                drOneRow["patientid_chr"] = p_objInfo.m_strPatientID;
                drOneRow["patientcardid_chr"] = p_objInfo.m_strPatientCardID;
                drOneRow["inpatientid_chr"] = p_objInfo.m_strInPatientID;
                drOneRow["age_vchr"] = p_objInfo.m_strAge_vchr;
                drOneRow["bedno_vchr"] = p_objInfo.m_strBedno_vchr;
                drOneRow["appdeptname"] = p_objInfo.m_strAppDeptName;
                this.m_objController.m_dtAnaApplInfo.Rows.Add(drOneRow);
                this.m_objController.m_dtAnaApplInfo.AcceptChanges();
                // The grid is bound to the table only if it has no data source yet; after that it
                // picks up the new row through the binding.
                if (m_dgAnaApplInfo.DataSource == null)
                {
                    m_dgAnaApplInfo.DataSource = m_objController.m_dtAnaApplInfo;
                }
                // Selects the grid's last row, the position where the appended row is expected to
                // appear.
                m_dgAnaApplInfo.Rows[m_dgAnaApplInfo.Rows.Count - 1].Selected = true;
            }
        }

        private void m_mthOnParamReceived(object sender, jalmeDor.Base.Control.Receiver.DataReceivedEventArgs e)
        {
            // Each packet updates the status label, records the time of the last packet, clears
            // the warning flag and marks the device as receiving instead of connecting.
            m_lblDeviceStatus.Text = "正在接收数据";
            m_lblDeviceStatus.ForeColor = System.Drawing.Color.Blue;
            m_datLastParamDate = System.DateTime.Now;
            this.m_blnIsWarned = false;
            this.m_blnIsReceiving = true;
            this.m_blnIsConnectingDevice = false;
            // The packet address is passed to the waveform drawer, cast to ulong, only while the
            // fifth tab is selected.
            if (tabMain.SelectedIndex == 4)
            {
                m_ctlWaveDrawer.TransMonData((ulong)e.Address);
            }
        }
    }
}
