/*
 * Runs the instrument-console screen: it lists configured devices, builds a device value object
 * from the selected row, and starts up to five monitoring tasks, each shown as a ctlTaskInfo in
 * the top-right panel. Starting a task tests the FTP connection on a new thread and then creates a
 * MonitoringTask, which is started only if the test passes. Worker threads report back through
 * addLog, m_mthAddColToSuccess and m_mthAddEerrorInfo, which post to the UI thread through the
 * context captured in the constructor. Success rows get a bind button laid over the grid and kept
 * in place by the scroll handler, and dicRow lets document-manager edits update those rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// 仪器采集管理控制器
    /// </summary>
    public class clsController_PeInstrumentConsole : clsController_Base
    {
        /// <summary>
        /// Service front used to load the device list.
        /// </summary>
        private clsDomainController_PeDeviceSvc domain;

        /// <summary>
        /// Captured at construction, so the controller must be created on the UI thread; every Post
        /// from worker threads depends on it being non-null.
        /// </summary>
        private SynchronizationContext _context;

        /// <summary>
        /// 管理工作台界面
        /// </summary>
        private frmPeInstrumentConsole m_objViewer;

        /// <summary>
        /// Kept in the same order as the ctlTaskInfo controls in pnlTopRight, because
        /// ctlTask_ClosedTask removes from both by the same index.
        /// </summary>
        List<ctlTaskInfo> taskArrs = new List<ctlTaskInfo>();

        /// <summary>
        /// Bind buttons laid over dgSuccess, in the order their rows were added.
        /// </summary>
        List<Button> btnList = new List<Button>();

        /// <summary>
        /// Last vertical and horizontal scroll values, used to turn each scroll event into a delta.
        /// </summary>
        int oldH = 0, oldW = 0;

        /// <summary>
        /// 文档管理窗体
        /// </summary>
        private frmDoucmentManage frmDm;

        /// <summary>
        /// Maps a document id to its success-grid row; a repeated id makes Add throw inside
        /// m_mthAddGrid, whose catch then ends that call before the row's button is created.
        /// </summary>
        Dictionary<string, DataGridViewRow> dicRow = new Dictionary<string, DataGridViewRow>();

        public clsController_PeInstrumentConsole()
        {
            this.domain = new clsDomainController_PeDeviceSvc();
            _context = SynchronizationContext.Current;
        }

        /// <summary>
        /// 设置界面外观
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Must be called before any other member that uses m_objViewer; a form of another type
            // throws InvalidCastException here.
            this.m_objViewer = (frmPeInstrumentConsole)frmMDI_Child_Base_in;
        }

        //加载界面初始化信息

        public void LoadbaseInfo()
        {
            DataTable dtbResult;
            // On a service failure the out table stays null, which falls into the no-device
            // message below.
            this.domain.m_lngQueryyAllDeviceInfos(out dtbResult);

            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                this.m_objViewer.cmbSelectDevices.DataSource = dtbResult;
                this.m_objViewer.cmbSelectDevices.DisplayMember = "devicename_vchar";
            }
            else
            {
                MessageBox.Show("无设备信息，请先配置设备信息！");
            }
        }

        /// <summary>
        /// Converts the selected combo row into a clsPeDeviceInfoVo and parks it in btnStart.Tag,
        /// which is the only way m_mthStartTask receives the device.
        /// </summary>
        public void m_mthDevictChanged()
        {
            object obj = m_objViewer.cmbSelectDevices.SelectedItem;

            if (obj == null)
            {
                m_objViewer.btnStart.Tag = null;
                return;
            }

            // With a DataTable as DataSource, each item is a DataRowView; any other item type
            // clears the tag.
            if (obj is DataRowView)
            {
                DataRow row = ((DataRowView)obj).Row;
                clsPeDeviceInfoVo m_objDeviceInfo = new clsPeDeviceInfoVo();
                //域
                m_objDeviceInfo.m_strId = row["id_vchr"].ToString();
                m_objDeviceInfo.m_strCreatorId = row["creatorid_vchr"].ToString();

                m_objDeviceInfo.m_strFtpIp = row["ftpip_vchr"].ToString();
                // int.Parse throws FormatException on an empty or DBNull column, since
                // DBNull.ToString() returns an empty string.
                m_objDeviceInfo.m_intFtpPort = int.Parse(row["ftpport_int"].ToString());
                m_objDeviceInfo.m_strFtpLoginName = row["ftploginname_vchr"].ToString();
                m_objDeviceInfo.m_strFtpPassWord = row["ftppassword_vchr"].ToString();
                m_objDeviceInfo.m_intFtpInterval = int.Parse(row["ftpinterval_int"].ToString());
                m_objDeviceInfo.m_strCollectionComputerName = row["collectioncomputername_vchr"].ToString();
                m_objDeviceInfo.m_intUploadInterval = int.Parse(row["uploadinterval_int"].ToString());
                m_objDeviceInfo.m_strDevicename = row["devicename_vchar"].ToString();
                m_objDeviceInfo.m_strdeviceType = row["devicetype_vchr"].ToString();
                m_objDeviceInfo.m_strDeviceTypeName = row["devicetypename_vchr"].ToString();
                m_objDeviceInfo.m_strFileType = row["filetype_vchr"].ToString();
                m_objDeviceInfo.m_strhjalririaId = row["hjalririaid_chr"].ToString();
                this.m_objViewer.lblComputer.Text = m_objDeviceInfo.m_strCollectionComputerName;
                this.m_objViewer.lblFTPip.Text = m_objDeviceInfo.m_strFtpIp;
                this.m_objViewer.lblFTPport.Text = m_objDeviceInfo.m_intFtpPort.ToString();
                this.m_objViewer.lblDeviceType.Text = m_objDeviceInfo.m_strDevicename;
                this.m_objViewer.lblFileType.Text = m_objDeviceInfo.m_strFileType;

                m_objViewer.btnStart.Tag = m_objDeviceInfo;
            }
            else
            {
                m_objViewer.btnStart.Tag = null;
            }
        }

        //开始任务
        public void m_mthStartTask()
        {
            if (m_objViewer.btnStart.Tag == null)
            {
                return;
            }

            clsPeDeviceInfoVo m_objDeviceInfo = this.m_objViewer.btnStart.Tag as clsPeDeviceInfoVo;

            // A count above 4 means five tasks are already running, so a sixth is refused.
            if (taskArrs.Count > 4)
            {
                MessageBox.Show("最大支持 5 个仪器同时监听！");
                return;
            }
            // A device is identified by m_strId, so the same device cannot be listed twice.
            foreach (ctlTaskInfo ctl in taskArrs)
            {
                if (ctl.objDeviceInfo.m_strId == m_objDeviceInfo.m_strId)
                {
                    MessageBox.Show("该设备已经添加！");
                    return;
                }
            }

            #region 动态控件拼装

            ctlTaskInfo ctlTask = new ctlTaskInfo();
            //
            // ctlTask
            //
            ctlTask.Dock = DockStyle.Left;
            ctlTask.BorderStyle = BorderStyle.FixedSingle;
            ctlTask.Dock = System.Windows.Forms.DockStyle.Left;
            ctlTask.Location = new System.Drawing.Point(0, 0);
            ctlTask.Size = new System.Drawing.Size(148, 156);
            ctlTask.TabIndex = 0;

            ctlTask.objDeviceInfo = m_objDeviceInfo;


            // Closing the control calls back into ctlTask_ClosedTask to remove it from both the
            // panel and taskArrs.
            ctlTask.ClosedTask += ctlTask_ClosedTask;
            m_objViewer.pnlTopRight.Controls.Add(ctlTask);

            taskArrs.Add(ctlTask);

            #endregion

            addLog("添加设备", m_objDeviceInfo);

            //测试FTP连通性
            ParameterizedThreadStart threadStart = new ParameterizedThreadStart(s_mthIsConnect);
            Thread thrd = new Thread(threadStart);
            thrd.Start(ctlTask);
        }

        //关闭任务
        public void ctlTask_ClosedTask(object sender)
        {
            ctlTaskInfo ctlTask = sender as ctlTaskInfo;
            // Matches by device id and removes at the same index i from the panel and from
            // taskArrs, so both must hold the task controls in the same order.
            for (int i = 0; i < m_objViewer.pnlTopRight.Controls.Count; i++)
            {
                if (m_objViewer.pnlTopRight.Controls[i] is ctlTaskInfo && (m_objViewer.pnlTopRight.Controls[i] as ctlTaskInfo).objDeviceInfo.m_strId == ctlTask.objDeviceInfo.m_strId)
                {
                    m_objViewer.pnlTopRight.Controls.RemoveAt(i);
                    taskArrs.RemoveAt(i);
                    ctlTask.Dispose();
                    break;
                }
            }
        }

        /// <summary>
        /// 测试检查FTP连通性
        /// </summary>
        private void s_mthIsConnect(object obj)
        {
            // Runs on the worker thread; the empty catch keeps any exception from escaping the
            // thread, which would otherwise end the process.
            try
            {
                ctlTaskInfo ctlTask = obj as ctlTaskInfo;
                jalmeDor.Pe.ValueObject.clsPeDeviceInfoVo m_objDeviceInfo = ctlTask.objDeviceInfo;

                string strERR = string.Empty;

                if (FTPHelper.CheckFtp(m_objDeviceInfo.m_strFtpIp, m_objDeviceInfo.m_strFtpLoginName, m_objDeviceInfo.m_strFtpPassWord, out strERR, m_objDeviceInfo.m_intFtpPort, 5000))
                {
                    // On success the task is wired to stop through task_dg_StopTask and started
                    // before it is attached to the control.
                    ctlTask.bnlStatus = true;
                    addLog("连通性测试成功", m_objDeviceInfo);
                    //任务类
                    MonitoringTask task = new MonitoringTask();
                    task.m_objDeviceInfo = m_objDeviceInfo;
                    task.console = this;

                    task.controlTask = ctlTask;
                    task.dg_StopTask += new MonitoringTask.StopTaskHandle(task_dg_StopTask);

                    task.StartTask();

                    ctlTask.task = task;
                }
                else
                {
                    // On failure the task is built and attached but never started, so the control
                    // still has a task object to work with.
                    ctlTask.bnlStatus = false;
                    addLog("连通性测试失败", m_objDeviceInfo);
                    addLog(strERR, m_objDeviceInfo);
                    MonitoringTask task = new MonitoringTask();
                    task.m_objDeviceInfo = m_objDeviceInfo;
                    task.console = this;
                    task.controlTask = ctlTask;
                    task.dg_StopTask += new MonitoringTask.StopTaskHandle(task_dg_StopTask);
                    ctlTask.task = task;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Called by a MonitoringTask when it stops, so that its control can finish its own
        /// shutdown.
        /// </summary>
        public void task_dg_StopTask(ctlTaskInfo ctlTask)
        {
            if (ctlTask != null)
            {
                ctlTask.EndTask();
            }
        }

        /// <summary>
        /// 终止任务
        /// </summary>
        public void m_mthStopTask()
        {
            // Stops every listed task through its control; m_mthStopTaskWitchoutLog below does the
            // same through the call that writes no log.
            foreach (ctlTaskInfo task in taskArrs)
            {
                task.StopTask();
            }
        }

        /// <summary>
        ///关闭窗体  终止任务
        /// </summary>
        public void m_mthStopTaskWitchoutLog()
        {
            foreach (ctlTaskInfo task in taskArrs)
            {
                task.StopTaskWitchoutLog();
            }
        }

        /// <summary>
        /// 新增日志
        /// </summary>
        /// <param name="strLog"></param>
        public void addLog(string strLog, clsPeDeviceInfoVo info)
        {
            // InvariantInfo keeps the slashes and colons fixed whatever the machine culture,
            // giving for example [2024/01/05 09:30:00].
            string strDateNow = "[" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "]";
            string strInfo = strDateNow + "[" + info.m_strDeviceTypeName + ":" + info.m_strDevicename + "]" + strLog + "\n";
            // Post queues the append on the UI thread without waiting, so it can be called from
            // any worker thread.
            _context.Post(new SendOrPostCallback(AppendTextToTxtDllList), strInfo);
        }

        /// <summary>
        /// Appends the given text to rtRz and ignores any error raised while doing so.
        /// </summary>
        private void showLog(object p_strInfo)
        {
            try
            {
                string strInfo = p_strInfo as string;
                
                this.m_objViewer.rtRz.AppendText(strInfo);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread through Post; errors, for example from a disposed viewer, are
        /// swallowed.
        /// </summary>
        void AppendTextToTxtDllList(object state)
        {
            try
            {
                m_objViewer.rtRz.AppendText(state.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 新增数据到成功列表
        /// </summary>
        public void m_mthAddColToSuccess(clsPeResultDocument p_objDocument, clsPeDeviceInfoVo p_objDeviceInfo)
        {
            // Missing data is ignored without any message.
            if (p_objDocument == null || p_objDeviceInfo == null)
            {
                return;
            }

            clsOBJ obj = new clsOBJ();
            obj.m_objDeviceInfo = p_objDeviceInfo;
            obj.m_objDocument = p_objDocument;
            // SendOrPostCallback takes a single object, so the document and device travel together
            // in a clsOBJ.
            _context.Post(new SendOrPostCallback(m_mthAddGrid), obj);
        }

        public void m_mthAddGrid(object sender)
        {
            try
            {
                clsOBJ obj = sender as clsOBJ;
                // Rows.Add() returns the index of the new row, and that index is used for all of
                // the cells below.
                int i = m_objViewer.dgSuccess.Rows.Add();
                m_objViewer.dgSuccess.Rows[i].Cells["colFileName"].Value = obj.m_objDocument.m_strFilename + "." + obj.m_objDocument.m_strFileType;
                m_objViewer.dgSuccess.Rows[i].Cells["colDviceType"].Value = obj.m_objDeviceInfo.m_strDeviceTypeName;
                m_objViewer.dgSuccess.Rows[i].Cells["colDeviceName"].Value = obj.m_objDeviceInfo.m_strDevicename;

                string strDateNow = obj.m_objDocument.m_datCreatedate.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                m_objViewer.dgSuccess.Rows[i].Cells["colDateTime"].Value = strDateNow;

                m_objViewer.dgSuccess.InvalidateRow(i);
                //添加到字典中

                dicRow.Add(obj.m_objDocument.m_strId, m_objViewer.dgSuccess.Rows[i]);

                Button btn = new Button();
                btn.Name = "btnRun" + i.ToString();
                btn.Text = "绑定体检人";
                btn.Width = 99;
                btn.Height = 23;
                btn.BackColor = System.Drawing.Color.Red;
                btn.Click += new EventHandler(m_mthBindingPa);
                // The row index is stored on the document so m_mthBindingPa can find the row again
                // after the dialog closes.
                obj.m_objDocument.m_intIndex = i;
                btn.Tag = obj.m_objDocument;

                // GetCellDisplayRectangle returns an empty rectangle for a cell that is not on
                // screen, so a left and top of 0 mean column 4 of this row is scrolled out of
                // view.
                int life = m_objViewer.dgSuccess.GetCellDisplayRectangle(4, i, true).Left;
                int top = m_objViewer.dgSuccess.GetCellDisplayRectangle(4, i, true).Y;
                if (life == 0 && top == 0)
                {
                    if (btnList.Count > 0)
                    {
                        // Off-screen rows are placed 23 pixels below the last button, which
                        // matches the button height; the first button in that case keeps the
                        // default location.
                        btn.Location = new Point(btnList[btnList.Count - 1].Location.X, btnList[btnList.Count - 1].Location.Y + 23);
                    }
                }
                else
                {
                    btn.Location = new Point(life, top);
                }

                // As a child control of the grid, the button does not scroll with its row;
                // dgSuccess_Scroll moves it by hand.
                m_objViewer.dgSuccess.Controls.Add(btn);
                btnList.Add(btn);
            }
            catch
            {

            }
        }
        /// <summary>
        /// 新增数据到失败列表
        /// </summary>
        /// <param name="p_objDeviceInfo"></param>
        /// <param name="p_strFileName"></param>
        /// <param name="p_strInfo"></param>
        public void m_mthAddEerrorInfo(clsPeDeviceInfoVo p_objDeviceInfo, string p_strFileName, string p_strInfo)
        {
            string strDateNow = "[" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "]";
            // Builds a line of the form [time]type:name  [file]  message and posts it to rtErr on
            // the UI thread.
            _context.Post(new SendOrPostCallback(showErrorLog), strDateNow + p_objDeviceInfo.m_strDeviceTypeName + ":" + p_objDeviceInfo.m_strDevicename + "  [" + p_strFileName + "]  " + p_strInfo + "\n");
        }

        public void showErrorLog(object sender)
        {
            try
            {
                m_objViewer.rtErr.AppendText(sender.ToString());
            }
            catch
            {

            }
        }

        //绑定体检人
        public void m_mthBindingPa(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            clsPeResultDocument obj = btn.Tag as clsPeResultDocument;

            frmDoucmentBinding frmDb = new frmDoucmentBinding();
            frmDb.m_objDocument = obj;
            // Only a Yes result changes anything: the button turns green, takes the updated
            // document, and the patient cells are filled using the original document's stored row
            // index.
            if (frmDb.ShowDialog() == DialogResult.Yes)
            {
                btn.BackColor = Color.Green;
                btn.Text = "查看|修改";
                btn.Tag = frmDb.m_objDocument;
                m_objViewer.dgSuccess.Rows[obj.m_intIndex].Cells["colPatientName"].Value = frmDb.strSelectName;
                m_objViewer.dgSuccess.Rows[obj.m_intIndex].Cells["colTestId"].Value = frmDb.strSelectId;
            }
        }

        //dgSuccess滚动事件 
        public void dgSuccess_Scroll(object sender, ScrollEventArgs e)
        {
            // Horizontal scrolling reports pixels, so buttons shift by the pixel difference;
            // moving from 0 to 40 moves each button 40 pixels left.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                int NewValue = e.NewValue;

                for (int i = 0; i < btnList.Count(); i++)
                {
                    Button btn = btnList[i];
                    btn.Location = new Point(btn.Location.X - (NewValue - oldW), btn.Location.Y);
                }

                oldW = NewValue;
            }
            else
            {
                // Vertical scrolling reports rows, and each row is counted as 23 pixels: going
                // from row 2 to row 5 moves every button up 3 * 23 = 69 pixels.
                int NewValue = e.NewValue;

                for (int i = 0; i < btnList.Count(); i++)
                {
                    Button btn = btnList[i];
                    btn.Location = new Point(btn.Location.X, btn.Location.Y - (NewValue - oldH) * 23);
                }

                oldH = NewValue;
            }
        }

        /// <summary>
        /// 文档管理
        /// </summary>
        public void m_mthManageDocument()
        {
            // Keeps a single document-manager window, creating a new one only after the old one
            // has been disposed, and otherwise restoring and activating it.
            if (frmDm == null || frmDm.IsDisposed)
            {
                frmDm = new frmDoucmentManage();
                frmDm.DocumentBingdingChanged += new frmDoucmentManage.DocumentBingdingHandle(frmDm_DocumentBingdingHandle);
                frmDm.Show();
            }
            else
            {
                frmDm.WindowState = FormWindowState.Normal;
                frmDm.Activate();
            }
        }

        /// <summary>
        /// 文档管理更改数据后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void frmDm_DocumentBingdingHandle(object sender, DocumentBingdingEventArgs e)
        {
            clsPeResultDocument obj = e.Message;
            // Only documents shown in this session's success grid are updated; any others are
            // ignored.
            bool bRet = dicRow.Keys.Contains(obj.m_strId);

            if (bRet)
            {
                DataGridViewRow dgvr = dicRow[obj.m_strId];
                dgvr.Cells["colPatientName"].Value = obj.m_strPatientName;
                dgvr.Cells["colTestId"].Value = obj.m_strTestNum;

                m_objViewer.dgSuccess.InvalidateRow(dgvr.Index);

                // The button's tagged document is updated too, so a later click opens the binding
                // dialog with the new patient and test number.
                foreach (Button item in btnList)
                {
                    clsPeResultDocument btnDoc = null;
                    if (item.Tag is clsPeResultDocument)
                    {
                        btnDoc = item.Tag as clsPeResultDocument;
                    }

                    if (btnDoc != null)
                    {
                        if (btnDoc.m_strId == obj.m_strId)
                        {
                            btnDoc.m_strPatientName = obj.m_strPatientName;
                            btnDoc.m_strTestNum = obj.m_strTestNum;

                            item.BackColor = Color.Green;
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Carries one document and its device through a single Post call to m_mthAddGrid.
    /// </summary>
    public class clsOBJ
    {
        public clsPeResultDocument m_objDocument;
        public clsPeDeviceInfoVo m_objDeviceInfo;
    }
}
