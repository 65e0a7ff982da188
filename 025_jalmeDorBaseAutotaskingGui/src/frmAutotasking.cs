/*
 * Runs scheduled daily closings for outpatient registration, outpatient charge and inpatient
 * charge operators from a Windows Forms window. On load it reads the task list from the
 * configuration file and sets the local clock when its date differs from the database date. It
 * then lists each allowed task and binds it to a tab page holding a closing time and a start/stop
 * switch. Each switch starts a one-second timer, and when the timer sees the configured hour and
 * minute it starts that task's background worker once for that minute. The worker takes the
 * configured operator IDs, asks a query service which of them are not yet closed, and closes them
 * in operdate_dat order through an update service, logging any service error. The TaskList kept in
 * the list view's Tag is shared: all three workers read operator IDs from it, and the closing and
 * settings handlers check it for running tasks.
 */
namespace jalmeDor.Base.Autotasking.Gui
{
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Security.Principal;
    using System.Windows.Forms;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.Register.Rpt.Gui;
    using jalmeDor.Opd.Charge.Rpt.Gui;
    using global::Ipd.Charge.Rpt.Svc;
    using jalmeDor.Base.Global.Data;

    /// <summary>
    /// Holds three parallel task sets (registration, outpatient charge, inpatient charge). Each set
    /// is a tab page, a disabled time picker, a start/stop button, a one-second timer and a
    /// BackgroundWorker; a clock timer for the title and a tray icon complete the form.
    /// </summary>
    public class frmAutotasking : frmMDI_Ixdelio_lorbeTo
    {
        #region
        /// <summary>
        /// Container passed to the timers and the tray icon in InitializeComponent, so Dispose
        /// releases them along with it.
        /// </summary>
        private IContainer components = null;
        private GroupBox groupBox1;
        private ListView lsvTaskList;
        private ColumnHeader columnHeader1;
        private GroupBox groupBox2;
        private TabControl tabControl1;
        private TabPage tabOpdBalance;
        private Button btnOpdBalanceSwitch;
        private Label label1;
        private DateTimePicker dtpOpdBalance;
        private BackgroundWorker bgwOpdBalance;
        private Timer tmrOpdBalance;
        private Timer tmrCurrent;
        private Label lblOpdBalanceTip;
        private Label lblOpdRegReckTip;
        private DateTimePicker dtpOpdRegReck;
        private Label label3;
        private Button btnOpdRegReckSwitch;
        private BackgroundWorker bgwOpdRegReck;
        private Timer tmrOpdRegReck;
        private Panel panel1;
        private Label lblTitle;
        private NotifyIcon notifyIcon1;
        private TabPage tabIpdBalance;
        private Label lblIpdBalanceTip;
        private DateTimePicker dtpIpdBalance;
        private Label label4;
        private Button btnIpdBalanceSwitch;
        private Timer tmrIpdBalance;
        private BackgroundWorker bgwIpdBalance;
        private Button btnSetting;
        private TabPage tabOpdRegReck;
        /// <summary>
        /// Time each worker was last started by its timer. MinValue formats to a minute that no
        /// real clock reading has, so the first matching minute after startup always qualifies.
        /// Each tick handler writes only its own field.
        /// </summary>
        private DateTime dtmOpdRegReckLastStart = DateTime.MinValue;
        private DateTime dtmOpdBalanceLastStart = DateTime.MinValue;
        private DateTime dtmIpdBalanceLastStart = DateTime.MinValue;
        /// <summary>
        /// This hjalriria ID is read from the task list file. It stays empty when no list is loaded.
        /// It is passed to the registration query and to both inpatient calls.
        /// </summary>
        public string strHJALRIRIAID = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmAutotasking()
        {
            // Only builds the controls and wires their events; task loading waits for the Load
            // event, which calls m_mthInit.
            this.InitializeComponent();
        }

        /// <summary>
        ///  设置窗体标题
        /// </summary>
        private void m_mthSetText()
        {
            DateTime time = DateTime.Now;

            // Uses the local clock, which m_mthInit may have moved to the server date. It is
            // called once per second by tmrCurrent_Tick and once at each init.
            this.Text = "系统自动日结管理器【当前时间：" + time.ToString("yyyy-MM-dd HH:mm:ss") + "】";
        }

        /// <summary>
        /// 窗体加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAutotasking_Load(object sender, EventArgs e)
        {
            this.m_mthInit();
        }

        /// <summary>
        /// 窗体初始化界面的加载
        /// </summary>
        private void m_mthInit()
        {
            // When no configuration file exists, a new one is marked and the settings dialog is
            // shown. btnSetting_Click calls m_mthInit itself after the dialog closes, so the load
            // runs inside that call and the steps below then run again once this call continues.
            if (!File.Exists(ConfigManager.FilePath)) //检查配置文件是否存在
            {
                //如果标记配置文件成功，否则退出当前窗体
                if (ConfigManager.m_blnMarkConfigFile())
                {
                    //闪出配置窗体
                    this.btnSetting_Click(null, null);
                }
                else
                {
                    this.Close();
                }
            }

            // The designer leaves all four timers enabled, so they are stopped here first. The
            // task timers then stay stopped until their switch is pressed, and only tmrCurrent is
            // restarted at the end.
            this.m_mthStopTimer();     //先关所有的Timer

            //从数据库获取服务器时间，并更新本机时间
            DateTime time = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();
            // Only the date is compared: the local clock is set to the database time when the days
            // differ, and a same-day offset is left as it is. The same server time supplies the
            // date part of each picker default below.
            if (time.Date != DateTime.Now.Date)
            {                
                SystemLocalTimeManager.m_mthSetLocalTime(time);
            }            

            this.m_mthSetText();    //刷新窗体标题，显示时间
            // Clears the previous load, including the TaskList kept in Tag, so a reload from the
            // settings button starts empty.
            this.lblTitle.Text = "";
            this.tabControl1.SelectedTab = null;
            this.lsvTaskList.Tag = null;
            this.lsvTaskList.Items.Clear();
            // BeginUpdate is matched by EndUpdate in both branches below, so the list repaints
            // once after all items are added.
            this.lsvTaskList.BeginUpdate();

            TaskList list = ConfigManager.m_objGetTaskList();   //加载配置文件
            // A null list leaves the task list empty and Tag null. The busy checks then report
            // false, and the workers receive no operator IDs.
            if (list != null)
            {
                this.strHJALRIRIAID = list.strHJALRIRIAID;                

                // Tasks appear in the order of TaskList.GetNames(), skipping names the loaded list
                // lacks and nodes that are not allowed. Each item keeps its node in Tag for the
                // selection handler.
                foreach (string str in TaskList.GetNames())
                {
                    TaskNode node = list.Get(str);
                    if ((node != null) && node.IsAllow)
                    {
                        //把任务加载到列表上
                        ListViewItem item = new ListViewItem(node.Text);
                        item.Tag = node;
                        this.lsvTaskList.Items.Add(item);
                        
                        ////////设置默认日结时间，绑定任务节点和对应的TabPage////////////
                        switch (node.Name)
                        {
                            // Only these three names bind a tab page and set a picker. Any other
                            // allowed name is listed but has no page, so selecting it shows no
                            // tab.
                            case "OpdRegister":       //门诊挂号退号日结
                                // The picker text is the server date, a space, DefaultBalanceTime
                                // and ":00"; the tick handler later reads only its hour and
                                // minute. The pickers are disabled in the designer, so this
                                // default is the daily closing time until the configuration
                                // changes.
                                this.dtpOpdRegReck.Text = time.ToString("yyyy-MM-dd") + " " + (node as TaskNode).DefaultBalanceTime + ":00";
                                node.BindTabPage(this.tabOpdRegReck);
                                // Text for the running label, which stays hidden until the
                                // worker's first progress report.
                                this.lblOpdRegReckTip.Text = "正在做" + node.Text + "...";
                                break;
                            case "OpdCharge":         //门诊收费日结
                                this.dtpOpdBalance.Text = time.ToString("yyyy-MM-dd") + " " + (node as TaskNode).DefaultBalanceTime + ":00";
                                //任务节点和频道页建立绑定关系                                
                                node.BindTabPage(this.tabOpdBalance);
                                this.lblOpdBalanceTip.Text = "正在做" + node.Text + "...";
                                break;
                            case "IpdCharge":          //住院自动日结结算
                                this.dtpIpdBalance.Text = time.ToString("yyyy-MM-dd") + " " + (node as TaskNode).DefaultBalanceTime + ":00";
                                node.BindTabPage(this.tabIpdBalance);
                                this.lblIpdBalanceTip.Text = "正在做" + node.Text + "...";
                                break;
                        }
                    }
                }

                // The three timers and three workers are handed to the list after the loop, so all
                // six are added even when a task is not allowed.
                list.AddTimer(this.tmrOpdRegReck);
                list.AddTimer(this.tmrOpdBalance);
                list.AddTimer(this.tmrIpdBalance);
                list.AddBgWorker(this.bgwOpdRegReck);
                list.AddBgWorker(this.bgwOpdBalance);
                list.AddBgWorker(this.bgwIpdBalance);
                
                this.lsvTaskList.EndUpdate();

                // Selecting the first item raises SelectedIndexChanged, which shows that item's
                // bound tab. Tag is assigned only afterwards, which that handler does not need
                // because it reads the item's own Tag.
                if (this.lsvTaskList.Items.Count > 0) {this.lsvTaskList.Items[0].Selected = true;}
                this.lsvTaskList.Tag = list;
            }
            else
            {
                this.lsvTaskList.EndUpdate();
            }

            // Started last, after the stop at the top, so the title clock keeps running through
            // every reload.
            this.tmrCurrent.Start();    //最后启动主Timer，用于刷新时间
        }

        /// <summary>
        /// 停用所有的Timer
        /// </summary>
        private void m_mthStopTimer()
        {
            this.tmrCurrent.Stop();
            this.tmrIpdBalance.Stop();
            this.tmrOpdRegReck.Stop();
            this.tmrOpdBalance.Stop();
        }

        /// <summary>
        /// 是否存在正在启动的任务
        /// </summary>
        /// <returns></returns>
        private bool m_blnIsExistsTaskStarting()
        {
            // False when no task list is loaded; otherwise the answer comes from the TaskList in
            // lsvTaskList.Tag. btnSetting_Click uses it to refuse configuration.
            bool flag = false;
            if (this.lsvTaskList.Tag != null)
            {
                flag = (this.lsvTaskList.Tag as TaskList).IsExistsTaskStarting();
            }
            return flag;
        }

        /// <summary>
        /// 是否存在正在处理的任务
        /// </summary>
        /// <returns></returns>
        private bool m_blnIsExistsTaskHandling()
        {
            // Same pattern as m_blnIsExistsTaskStarting; this check blocks both closing the form
            // and opening the settings.
            bool flag = false;
            if (this.lsvTaskList.Tag != null)
            {
                flag = (this.lsvTaskList.Tag as TaskList).IsExistsTaskHandling();
            }
            return flag;
        }

        /// <summary>
        /// 刷新窗体标题，显示时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrCurrent_Tick(object sender, EventArgs e)
        {
            this.m_mthSetText();    //刷新窗体标题，显示时间
        }

        /// <summary>
        /// 更新频道页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvTaskList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the page first, so an empty selection, an item without a node, or a node with
            // no bound page leaves no tab shown and an empty title.
            this.tabControl1.SelectedTab = null;
            this.lblTitle.Text = "";

            if (this.lsvTaskList.SelectedItems.Count > 0)
            {
                TaskNode tag = this.lsvTaskList.SelectedItems[0].Tag as TaskNode;
                if (tag != null)
                {
                    TabPage bindingTabPage = tag.GetBindingTabPage();
                    if (bindingTabPage != null)
                    {
                        // The designer gives the tab strip a fixed item size of zero by one pixel,
                        // so pages are switched through this list rather than by tab headers.
                        this.tabControl1.SelectedTab = bindingTabPage;
                        this.lblTitle.Text = tag.Text;
                    }
                }
            }
        }

        /// <summary>
        /// 点击托盘图标时//恢复窗体   
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Reverses frmAutotasking_SizeChanged: the window returns to the screen and taskbar,
            // and the tray icon is hidden again.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                this.notifyIcon1.Visible = false;
                this.ShowInTaskbar = true;
                this.Show();   
            }

            //需要设下置顶。
            //用于闪出窗体显示在最上面。
            this.TopMost = true;
            this.TopMost = false;
        }

        /// <summary>
        /// 窗体最小化时隐藏窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAutotasking_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing sends the window to the tray. The icon is shown, and the form is hidden
            // from the screen and taskbar until the icon is clicked.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.notifyIcon1.Visible = true ;
                this.ShowInTaskbar = false;
                this.Hide(); 
            }
        }

        /// <summary>
        /// 关闭窗体时如果存在正在处理的任务则禁止退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAutotasking_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only when the task list reports a task being handled; with no
            // list loaded, the form closes.
            if (this.m_blnIsExistsTaskHandling())
            {
                clsMessageBox.Show("存在正在处理的自动任务，等待任务完成后才能关闭。");                
                e.Cancel = true;
            }
        }      

        #region 挂号退号用户日结开关
        private void btnOpdRegReckSwitch_Click(object sender, EventArgs e)
        {
            // The button text is the switch state, and "启动" means the timer is stopped. Changing
            // these strings in one place but not the other breaks the toggle; the other two
            // switches use the same pattern.
            if (this.btnOpdRegReckSwitch.Text == "启动")
            {
                this.btnOpdRegReckSwitch.Text = "停止";
                this.tmrOpdRegReck.Start();  //开启每秒Tick都触发的计时器
            }
            else
            {
                this.btnOpdRegReckSwitch.Text = "启动";
                this.tmrOpdRegReck.Stop();  //关掉每秒Tick都触发的计时器
            }
        }
        #endregion

        #region 创建定时器(每秒触发一次！！！)
        /// <summary>
        /// 每秒触发一次（注意异步问题！！！）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrOpdRegReck_Tick(object sender, EventArgs e)
        {
            //如果设定的时间和当前时间对应,并且线程没有占用。
            DateTime dtmCurrentDateTime = DateTime.Now;
            // A start needs the hour and minute to match the picker and no start yet in this
            // minute, so only the first free tick in the matching minute starts a run. IsBusy is checked because
            // RunWorkerAsync throws InvalidOperationException while a run is still in progress.
            if (this.dtpOpdRegReck.Value.Hour == dtmCurrentDateTime.Hour &&
                this.dtpOpdRegReck.Value.Minute == dtmCurrentDateTime.Minute &&
                dtmCurrentDateTime.ToString("yyyyMMddHHmm") != this.dtmOpdRegReckLastStart.ToString("yyyyMMddHHmm") && !this.bgwOpdRegReck.IsBusy)
            {
                // Recorded before the worker starts, so later ticks in the same minute fail the
                // minute test. Example: with the picker at 23:30, the tick at 23:30:00 starts the
                // run and stores 23:30:00. Ticks from 23:30:01 to 23:30:59 format to the same
                // minute and are skipped, so the next start is at 23:30 the following day.
                this.dtmOpdRegReckLastStart = dtmCurrentDateTime;
                // RunWorkerAsync returns at once. DoWork runs on a thread-pool thread, while
                // ProgressChanged and RunWorkerCompleted are raised back on the UI thread.
                this.bgwOpdRegReck.RunWorkerAsync();
            }
        }

        private void bgwOpdRegReck_DoWork(object sender, DoWorkEventArgs e)
        {
            //获取需要日结的操作员ID列表
            List<string> strEmpIdList = this.m_strGetEmpIdList();
            // With no configured operator IDs the run ends before ReportProgress, so the running
            // label never appears. RunWorkerCompleted still runs and leaves the label hidden and
            // the switch enabled.
            if (strEmpIdList == null || strEmpIdList.Count == 0) return;
            this.bgwOpdRegReck.ReportProgress(0);   //显示"正在做...", 停用开关, 直到 RunWorkerCompleted

            //现在时间
            DateTime dtmDateTimeNow = DateTime.Now;
            // The closing time is today's date with the picker's hour and minute and zero seconds,
            // not the exact start time. Example: a picker at 23:30 and a start at 23:30:04 give
            // today's date followed by 23:30:00, which goes to the query and to every closing
            // below.
            string strH_M_s = this.dtpOpdRegReck.Value.ToString("HH:mm:00");
            string strDate = dtmDateTimeNow.ToString("yyyy-MM-dd") + " " + strH_M_s;    //日结频道页的时间标记

            //获取Endtime为空的操作员列表(未日结的操作员)
            DataTable dtblOpdRegisterEmpList = null;

            Inf_clsSvc_RegisterReport_Query objRegisterReportQuery = null;
            try
            {
                objRegisterReportQuery = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                // Narrows the configured IDs to operators with no closing yet, passing this form's
                // strHJALRIRIAID. On any exception the error is logged and the table stays null,
                // so nothing is closed in this run.
                objRegisterReportQuery.m_lngGetChargeNoBalanceEmpList(strEmpIdList, strDate, this.strHJALRIRIAID, out dtblOpdRegisterEmpList);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsSvc_RegisterReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (objRegisterReportQuery != null) objRegisterReportQuery = null;
            }

            //按顺序日结挂号退号操作员    
            if (dtblOpdRegisterEmpList != null && dtblOpdRegisterEmpList.Rows.Count > 0)
            {
                DataView dataView = dtblOpdRegisterEmpList.DefaultView;
                // Sorting the DefaultView makes the loop run by operdate_dat ascending. The
                // returned table must therefore contain an operdate_dat column, or setting Sort
                // throws and the run ends.
                dataView.Sort = "operdate_dat asc";  //按收费时间排序，排在前面的先日结

                foreach (DataRowView  rowView in dataView)
                {
                    // The hjalriria ID comes from each row, not from strHJALRIRIAID.
                    string strHjalririaID = rowView["hjalririaid_chr"].ToString().Trim();
                    string strEmpID = rowView["operemp_chr"].ToString().Trim();
                    // Parsing strDate and formatting it again yields the same value with seconds,
                    // so every operator in the run gets the same balance time.
                    string strBalanceTime = Convert.ToDateTime(strDate).ToString("yyyy-MM-dd HH:mm:ss");

                    Inf_clsSvc_RegisterReport_Update objRegisterReportUpdate = null;
                    try
                    {
                        objRegisterReportUpdate = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Update>();

                        string strNote = "";
                        // Each operator gets its own proxy and try block, so a failure for one is
                        // logged and the loop moves on to the next. The returned note is not read.
                        objRegisterReportUpdate.m_lngCheckOut(false, strEmpID, strBalanceTime, strHjalririaID, out strNote);
                    }
                    catch (Exception ex)
                    {
                        new clsLogText().LogError("连接中间件clsSvc_RegisterReport_Update)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (objRegisterReportUpdate != null) objRegisterReportUpdate = null;
                    }
                }
            }
        }

        private void bgwOpdRegReck_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.lblOpdRegReckTip.Visible = true;
            // Runs on the UI thread after ReportProgress(0). It shows the running label and
            // disables the switch, so the timer cannot be switched off mid-run.
            this.btnOpdRegReckSwitch.Enabled = false;
        }

        private void bgwOpdRegReck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.lblOpdRegReckTip.Visible = false;
            // Runs when DoWork ends, whether it returned early, finished or threw, and restores
            // the idle state of the tab.
            this.btnOpdRegReckSwitch.Enabled = true;
        }
        #endregion

        #region 门诊收费用户日结开关
        private void btnOpdBalanceSwitch_Click(object sender, EventArgs e)
        {
            // Same text-driven toggle as the registration switch.
            if (this.btnOpdBalanceSwitch.Text == "启动")
            {
                this.btnOpdBalanceSwitch.Text = "停止";
                this.tmrOpdBalance.Start();  //开启每秒Tick都触发的计时器
            }
            else
            {
                this.btnOpdBalanceSwitch.Text = "启动";
                this.tmrOpdBalance.Stop();  //关掉每秒Tick都触发的计时器
            }
        }
        #endregion

        #region 创建定时器(每秒触发一次！！！)
        /// <summary>
        /// 每秒触发一次（注意异步问题！！！）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrOpdBalance_Tick(object sender, EventArgs e)
        {
            //如果设定的时间和当前时间对应,并且线程没有占用。
            DateTime dtmCurrentDateTime = DateTime.Now;
            // Same rule as the registration timer: one start in the matching minute, and
            // no start while the worker is busy.
            if (this.dtpOpdBalance.Value.Hour == dtmCurrentDateTime.Hour &&
                this.dtpOpdBalance.Value.Minute == dtmCurrentDateTime.Minute &&
                dtmCurrentDateTime.ToString("yyyyMMddHHmm") != this.dtmOpdBalanceLastStart.ToString("yyyyMMddHHmm") && !this.bgwOpdBalance.IsBusy)
            {
                this.dtmOpdBalanceLastStart = dtmCurrentDateTime;
                // The three timers are independent, so tasks set to the same minute run at the
                // same time on separate workers.
                this.bgwOpdBalance.RunWorkerAsync();
            }
        }

        private void bgwOpdBalance_DoWork(object sender, DoWorkEventArgs e)
        {
            //获取需要日结的操作员ID列表
            List<string> strEmpIdList = this.m_strGetEmpIdList();
            // Same early exit as the registration run. The operator IDs come from the same
            // TaskList that all three tasks share.
            if (strEmpIdList == null || strEmpIdList.Count == 0) return;
            this.bgwOpdBalance.ReportProgress(0);   //显示"正在做...", 停用开关, 直到 RunWorkerCompleted

            //现在时间
            DateTime dtmDateTimeNow = DateTime.Now;
            string strH_M_s = this.dtpOpdBalance.Value.ToString("HH:mm:00");
            // Built exactly as in the registration run, from today's date and this tab's picker.
            string strDate = dtmDateTimeNow.ToString("yyyy-MM-dd") + " " + strH_M_s;    //日结频道页的时间标记

            //获取Endtime为空的操作员列表(未日结的操作员)  
            DataTable dtblOPDayReckoningEmpList = null;
            Inf_clsSvc_ChargeReport_Query objReportQuery = null;
            try
            {
                objReportQuery = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                // This query takes no hjalriria ID. Each row still carries hjalririaid_chr, and that
                // value is used for the close.
                objReportQuery.m_lngGetChargeNoBalanceEmpList(strEmpIdList, strDate, out dtblOPDayReckoningEmpList);
            }
            catch (Exception ex)
            {
                // A failed query is logged and leaves the table null, so the closing loop below is
                // skipped.
                new clsLogText().LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (objReportQuery != null) objReportQuery = null;
            }            

            //按顺序日结门诊操作员    
            if (dtblOPDayReckoningEmpList != null && dtblOPDayReckoningEmpList.Rows.Count > 0)
            {
                DataView dataView = dtblOPDayReckoningEmpList.DefaultView;
                dataView.Sort = "operdate_dat asc";  //按收费时间排序，排在前面的先日结

                foreach (DataRowView rowView in dataView)
                {
                    string strHjalririaID = rowView["hjalririaid_chr"].ToString().Trim();
                    string strOperemp_chr = rowView["operemp_chr"].ToString().Trim();
                    string strBalanceTime = Convert.ToDateTime(strDate).ToString("yyyy-MM-dd HH:mm:ss");

                    Inf_clsSvc_ChargeReport_Update objReportUpdate = null;
                    try
                    {
                        objReportUpdate = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Update>();
                        // As in the registration closing, the first argument is false. Each call
                        // gets the row's hjalriria ID, the operator and the shared balance time,
                        // and a failure is logged before the next row.
                        objReportUpdate.m_lngOPDayReckoning(false, strHjalririaID, strOperemp_chr, strBalanceTime);
                    }
                    catch (Exception ex)
                    {
                        new clsLogText().LogError("连接中间件clsSvc_ChargeReport_Update)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (objReportUpdate != null) objReportUpdate = null;
                    }
                }
            }
        }

        private void bgwOpdBalance_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.lblOpdBalanceTip.Visible = true;
            // Same progress pattern as the registration worker, applied to this tab's label and
            // switch.
            this.btnOpdBalanceSwitch.Enabled = false;
        }

        private void bgwOpdBalance_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.lblOpdBalanceTip.Visible = false;
            // Also runs after an early return or an exception in DoWork.
            this.btnOpdBalanceSwitch.Enabled = true;
        }
        #endregion

        #region 住院日结用户日结开关
        private void btnIpdBalanceSwitch_Click(object sender, EventArgs e)
        {
            // Same text-driven toggle as the other two switches.
            if (this.btnIpdBalanceSwitch.Text == "启动")
            {
                this.btnIpdBalanceSwitch.Text = "停止";
                this.tmrIpdBalance.Start();  //开启每秒Tick都触发的计时器
            }
            else
            {
                this.btnIpdBalanceSwitch.Text = "启动";
                this.tmrIpdBalance.Stop();  //关掉每秒Tick都触发的计时器
            }
        }
        #endregion

        #region 创建定时器(每秒触发一次！！！)
        /// <summary>
        /// 每秒触发一次（注意异步问题！！！）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrIpdBalance_Tick(object sender, EventArgs e)
        {
            //如果设定的时间和当前时间对应,并且线程没有占用。
            DateTime dtmCurrentDateTime = DateTime.Now;
            // Same rule as the registration timer: one start in the matching minute, and
            // no start while the worker is busy.
            if (this.dtpIpdBalance.Value.Hour == dtmCurrentDateTime.Hour &&
                this.dtpIpdBalance.Value.Minute == dtmCurrentDateTime.Minute &&
                dtmCurrentDateTime.ToString("yyyyMMddHHmm") != this.dtmIpdBalanceLastStart.ToString("yyyyMMddHHmm") && !this.bgwIpdBalance.IsBusy)
            {
                this.dtmIpdBalanceLastStart = dtmCurrentDateTime;
                this.bgwIpdBalance.RunWorkerAsync();
            }
        }

        private void bgwIpdBalance_DoWork(object sender, DoWorkEventArgs e)
        {
            //获取需要日结的操作员ID列表
            List<string> strEmpIdList = this.m_strGetEmpIdList();
            // Same early exit as the outpatient runs.
            if (strEmpIdList == null || strEmpIdList.Count == 0) return;
            this.bgwIpdBalance.ReportProgress(0);   //显示"正在做...", 停用开关, 直到 RunWorkerCompleted

            //现在时间
            DateTime dtmDateTimeNow = DateTime.Now;
            string strH_M_s = this.dtpIpdBalance.Value.ToString("HH:mm:00");
            string strDate = dtmDateTimeNow.ToString("yyyy-MM-dd") + " " + strH_M_s; //日结频道页的时间标记

            DataTable dtbReckoningEmpList = null;
            
            global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningEmpQuerySvc objReckoningEmpSvc = null;
            try
            {
                objReckoningEmpSvc = clsServiceProxyFactory.Create<Inf_clsReckoningEmpQuerySvc>();
                // The inpatient query takes a null first argument and the form's strHJALRIRIAID
                // last. A failure is logged and leaves the table null.
                objReckoningEmpSvc.m_lngGetChargeNoBalanceEmpList(null, strEmpIdList, strDate, out dtbReckoningEmpList, this.strHJALRIRIAID);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsReckoningEmpQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objReckoningEmpSvc != null) objReckoningEmpSvc = null;
            }

            //按顺序日结门住院操作员    
            if (dtbReckoningEmpList != null && dtbReckoningEmpList.Rows.Count > 0)
            {
                DataView dataView = dtbReckoningEmpList.DefaultView;
                // Operators are closed from the earliest operdate_dat onward, as in the outpatient
                // runs.
                dataView.Sort = "operdate_dat asc";  //按收费时间排序，排在前面的先日结

                foreach (DataRowView rowView in dataView)
                {
                    // Unlike the outpatient runs, the inpatient closing uses the form's
                    // strHJALRIRIAID for every operator rather than a per-row hjalriria ID.
                    string strOperemp_chr = rowView["operemp_chr"].ToString().Trim();
                    string strBalanceTime = Convert.ToDateTime(strDate).ToString("yyyy-MM-dd HH:mm:ss");


                    global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningEmpSvc objReckoningEmp = null;
                    try
                    {
                        objReckoningEmp = clsServiceProxyFactory.Create<Inf_clsReckoningEmpSvc>();

                        int Cashier_Remittance_date = 0;
                        string strCashier = "";

                        // Called with an empty cashier, a zero remittance value and strBalanceTime
                        // passed twice. A failed call is logged, and the loop goes on to the next
                        // operator.
                        objReckoningEmp.m_lngDayReckoningUnion(null, strOperemp_chr, strBalanceTime, strCashier, Cashier_Remittance_date, strBalanceTime, enmHjalriria.SGTj7, strHJALRIRIAID);
                    }
                    catch (Exception ex)
                    {
                        new clsLogText().LogError("连接中间件clsReckoningEmpSvc)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (objReckoningEmp != null) objReckoningEmp = null;
                    }
                }
            }
        }

        private void bgwIpdBalance_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.lblIpdBalanceTip.Visible = true;
            // Disables only the inpatient switch; the other tabs' switches stay usable during this
            // run.
            this.btnIpdBalanceSwitch.Enabled = false;
        }

        private void bgwIpdBalance_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.lblIpdBalanceTip.Visible = false;
            this.btnIpdBalanceSwitch.Enabled = true;
        }
        #endregion

        /// <summary>
        /// 获取需要日结的操作员ID列表
        /// </summary>
        /// <returns></returns>
        private List<string> m_strGetEmpIdList()
        {
            // Returns null when no list is loaded, and the callers treat null and empty alike by
            // ending their run early. It is called from the worker threads and reads the TaskList
            // stored in lsvTaskList.Tag.
            List<string> strEmpIdList = null;

            if (this.lsvTaskList.Tag != null)
            {
                TaskList objTaskList = this.lsvTaskList.Tag  as TaskList;

                if (objTaskList != null)
                {
                    strEmpIdList = objTaskList.GetEmpIdList();
                }               
            }

            return strEmpIdList;
        }

        /// <summary>
        /// 配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Configuration is refused while any task is starting or handling. Otherwise the modal
            // dialog runs, and m_mthInit then reloads the task list, which also stops every task
            // timer.
            if (this.m_blnIsExistsTaskStarting())
            {
                clsMessageBox.Show("存在正在启动的自动任务，请停止所有的自动任务才能进行配置。");
                return;
            }

            if (this.m_blnIsExistsTaskHandling())
            {
                clsMessageBox.Show("存在正在处理的自动任务，等待任务完成后才能进行配置。");
                return;
            }

            //弹出配置窗体
            frmAutotaskingSetting frm = new frmAutotaskingSetting();

            // ShowDialog blocks until the settings window closes, so the reload below runs only
            // after that.
            frm.ShowDialog();

            this.m_mthInit();
        }

        /// <summary>
        /// 释放窗体资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timers and the tray icon created in InitializeComponent, so
            // disposing it releases them.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 初始化设计窗体
        /// <summary>
        /// 初始化设计窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAutotasking));
            this.lblOpdRegReckTip = new Label();
            this.dtpOpdRegReck = new DateTimePicker();
            this.label3 = new Label();
            this.btnOpdRegReckSwitch = new Button();
            this.groupBox1 = new GroupBox();
            this.lsvTaskList = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.groupBox2 = new GroupBox();
            this.tabControl1 = new TabControl();
            this.tabOpdRegReck = new TabPage();
            this.tabOpdBalance = new TabPage();
            this.lblOpdBalanceTip = new Label();
            this.dtpOpdBalance = new DateTimePicker();
            this.label1 = new Label();
            this.btnOpdBalanceSwitch = new Button();
            this.tabIpdBalance = new TabPage();
            this.lblIpdBalanceTip = new Label();
            this.dtpIpdBalance = new DateTimePicker();
            this.label4 = new Label();
            this.btnIpdBalanceSwitch = new Button();
            this.panel1 = new Panel();
            this.btnSetting = new Button();
            this.lblTitle = new Label();
            this.bgwOpdBalance = new BackgroundWorker();
            this.tmrOpdBalance = new Timer(this.components);
            this.tmrCurrent = new Timer(this.components);
            this.bgwOpdRegReck = new BackgroundWorker();
            this.tmrOpdRegReck = new Timer(this.components);
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.tmrIpdBalance = new Timer(this.components);
            this.bgwIpdBalance = new BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabOpdRegReck.SuspendLayout();
            this.tabOpdBalance.SuspendLayout();
            this.tabIpdBalance.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.lblOpdRegReckTip.AutoSize = true;
            this.lblOpdRegReckTip.Font = new System.Drawing.Font("微软雅黑", 21.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblOpdRegReckTip.ForeColor = System.Drawing.Color.Crimson;
            this.lblOpdRegReckTip.Location = new System.Drawing.Point(0x43, 0x53);
            this.lblOpdRegReckTip.Name = "lblOpdRegReckTip";
            this.lblOpdRegReckTip.Size = new System.Drawing.Size(357, 38);
            this.lblOpdRegReckTip.TabIndex = 0x18;
            this.lblOpdRegReckTip.Text = "正在做门诊挂号自动日结...";
            this.lblOpdRegReckTip.Visible = false;
            this.dtpOpdRegReck.CustomFormat = "HH:mm";
            this.dtpOpdRegReck.Enabled = false;
            this.dtpOpdRegReck.Format = DateTimePickerFormat.Custom;
            this.dtpOpdRegReck.Location = new System.Drawing.Point(282, 198);
            this.dtpOpdRegReck.Margin = new Padding(3, 4, 3, 4);
            this.dtpOpdRegReck.Name = "dtpOpdRegReck";
            this.dtpOpdRegReck.ShowUpDown = true;
            this.dtpOpdRegReck.Size = new System.Drawing.Size(58, 23);
            this.dtpOpdRegReck.TabIndex = 0x17;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(171, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 17);
            this.label3.TabIndex = 0x16;
            this.label3.Text = "日结时间：每天";
            this.btnOpdRegReckSwitch.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOpdRegReckSwitch.Location = new System.Drawing.Point(389, 330);
            this.btnOpdRegReckSwitch.Margin = new Padding(3, 4, 3, 4);
            this.btnOpdRegReckSwitch.Name = "btnOpdRegReckSwitch";
            this.btnOpdRegReckSwitch.Size = new System.Drawing.Size(95, 49);
            this.btnOpdRegReckSwitch.TabIndex = 0x15;
            this.btnOpdRegReckSwitch.Text = "启动";
            this.btnOpdRegReckSwitch.UseVisualStyleBackColor = true;
            this.btnOpdRegReckSwitch.Click += new EventHandler(this.btnOpdRegReckSwitch_Click);
            this.groupBox1.Controls.Add(this.lsvTaskList);
            this.groupBox1.Dock = DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(211, 500);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "任务列表";
            this.lsvTaskList.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.lsvTaskList.Dock = DockStyle.Fill;
            this.lsvTaskList.FullRowSelect = true;
            this.lsvTaskList.HideSelection = false;
            this.lsvTaskList.Location = new System.Drawing.Point(3, 20);
            this.lsvTaskList.Margin = new Padding(3, 4, 3, 4);
            this.lsvTaskList.MultiSelect = false;
            this.lsvTaskList.Name = "lsvTaskList";
            this.lsvTaskList.Size = new System.Drawing.Size(205, 476);
            this.lsvTaskList.TabIndex = 0;
            this.lsvTaskList.UseCompatibleStateImageBehavior = false;
            this.lsvTaskList.View = View.Details;
            this.lsvTaskList.SelectedIndexChanged += new EventHandler(this.lsvTaskList_SelectedIndexChanged);
            this.columnHeader1.Text = "任务名称";
            this.columnHeader1.Width = 200;
            this.groupBox2.Controls.Add(this.tabControl1);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(211, 0);
            this.groupBox2.Margin = new Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(524, 500);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.tabControl1.Alignment = TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabOpdRegReck);
            this.tabControl1.Controls.Add(this.tabOpdBalance);
            this.tabControl1.Controls.Add(this.tabIpdBalance);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.Location = new System.Drawing.Point(3, 73);
            this.tabControl1.Margin = new Padding(3, 4, 3, 4);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(518, 423);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabOpdRegReck.Controls.Add(this.lblOpdRegReckTip);
            this.tabOpdRegReck.Controls.Add(this.dtpOpdRegReck);
            this.tabOpdRegReck.Controls.Add(this.label3);
            this.tabOpdRegReck.Controls.Add(this.btnOpdRegReckSwitch);
            this.tabOpdRegReck.Location = new System.Drawing.Point(4, 4);
            this.tabOpdRegReck.Margin = new Padding(3, 4, 3, 4);
            this.tabOpdRegReck.Name = "tabOpdRegReck";
            this.tabOpdRegReck.Size = new System.Drawing.Size(510, 414);
            this.tabOpdRegReck.TabIndex = 0;
            this.tabOpdRegReck.Text = "挂号自动日结";
            this.tabOpdRegReck.UseVisualStyleBackColor = true;
            this.tabOpdBalance.Controls.Add(this.lblOpdBalanceTip);
            this.tabOpdBalance.Controls.Add(this.dtpOpdBalance);
            this.tabOpdBalance.Controls.Add(this.label1);
            this.tabOpdBalance.Controls.Add(this.btnOpdBalanceSwitch);
            this.tabOpdBalance.Location = new System.Drawing.Point(4, 4);
            this.tabOpdBalance.Margin = new Padding(3, 4, 3, 4);
            this.tabOpdBalance.Name = "tabOpdBalance";
            this.tabOpdBalance.Padding = new Padding(3, 4, 3, 4);
            this.tabOpdBalance.Size = new System.Drawing.Size(510, 414);
            this.tabOpdBalance.TabIndex = 1;
            this.tabOpdBalance.Text = "门诊自动日结";
            this.tabOpdBalance.UseVisualStyleBackColor = true;
            this.lblOpdBalanceTip.AutoSize = true;
            this.lblOpdBalanceTip.Font = new System.Drawing.Font("微软雅黑", 21.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblOpdBalanceTip.ForeColor = System.Drawing.Color.Crimson;
            this.lblOpdBalanceTip.Location = new System.Drawing.Point(0x43, 0x53);
            this.lblOpdBalanceTip.Name = "lblOpdBalanceTip";
            this.lblOpdBalanceTip.Size = new System.Drawing.Size(357, 38);
            this.lblOpdBalanceTip.TabIndex = 20;
            this.lblOpdBalanceTip.Text = "正在做门诊收费自动日结...";
            this.lblOpdBalanceTip.Visible = false;
            this.dtpOpdBalance.CustomFormat = "HH:mm";
            this.dtpOpdBalance.Enabled = false;
            this.dtpOpdBalance.Format = DateTimePickerFormat.Custom;
            this.dtpOpdBalance.Location = new System.Drawing.Point(282, 198);
            this.dtpOpdBalance.Margin = new Padding(3, 4, 3, 4);
            this.dtpOpdBalance.Name = "dtpOpdBalance";
            this.dtpOpdBalance.ShowUpDown = true;
            this.dtpOpdBalance.Size = new System.Drawing.Size(58, 23);
            this.dtpOpdBalance.TabIndex = 0x13;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(171, 201);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 0x12;
            this.label1.Text = "日结时间：每天";
            this.btnOpdBalanceSwitch.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOpdBalanceSwitch.Location = new System.Drawing.Point(389, 330);
            this.btnOpdBalanceSwitch.Margin = new Padding(3, 4, 3, 4);
            this.btnOpdBalanceSwitch.Name = "btnOpdBalanceSwitch";
            this.btnOpdBalanceSwitch.Size = new System.Drawing.Size(95, 49);
            this.btnOpdBalanceSwitch.TabIndex = 0x11;
            this.btnOpdBalanceSwitch.Text = "启动";
            this.btnOpdBalanceSwitch.UseVisualStyleBackColor = true;
            this.btnOpdBalanceSwitch.Click += new EventHandler(this.btnOpdBalanceSwitch_Click);
            this.tabIpdBalance.Controls.Add(this.lblIpdBalanceTip);
            this.tabIpdBalance.Controls.Add(this.dtpIpdBalance);
            this.tabIpdBalance.Controls.Add(this.label4);
            this.tabIpdBalance.Controls.Add(this.btnIpdBalanceSwitch);
            this.tabIpdBalance.Location = new System.Drawing.Point(4, 4);
            this.tabIpdBalance.Margin = new Padding(3, 4, 3, 4);
            this.tabIpdBalance.Name = "tabIpdBalance";
            this.tabIpdBalance.Size = new System.Drawing.Size(510, 414);
            this.tabIpdBalance.TabIndex = 2;
            this.tabIpdBalance.Text = "住院收费自动日结";
            this.tabIpdBalance.UseVisualStyleBackColor = true;
            this.lblIpdBalanceTip.AutoSize = true;
            this.lblIpdBalanceTip.Font = new System.Drawing.Font("微软雅黑", 21.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblIpdBalanceTip.ForeColor = System.Drawing.Color.Crimson;
            this.lblIpdBalanceTip.Location = new System.Drawing.Point(0x43, 0x59);
            this.lblIpdBalanceTip.Name = "lblIpdBalanceTip";
            this.lblIpdBalanceTip.Size = new System.Drawing.Size(357, 38);
            this.lblIpdBalanceTip.TabIndex = 0x18;
            this.lblIpdBalanceTip.Text = "正在做住院收费自动日结...";
            this.lblIpdBalanceTip.Visible = false;
            this.dtpIpdBalance.CustomFormat = "HH:mm";
            this.dtpIpdBalance.Enabled = false;
            this.dtpIpdBalance.Format = DateTimePickerFormat.Custom;
            this.dtpIpdBalance.Location = new System.Drawing.Point(282, 219);
            this.dtpIpdBalance.Margin = new Padding(3, 4, 3, 4);
            this.dtpIpdBalance.Name = "dtpIpdBalance";
            this.dtpIpdBalance.ShowUpDown = true;
            this.dtpIpdBalance.Size = new System.Drawing.Size(58, 23);
            this.dtpIpdBalance.TabIndex = 0x17;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(171, 224);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 17);
            this.label4.TabIndex = 0x16;
            this.label4.Text = "日结时间：每天";
            this.btnIpdBalanceSwitch.Location = new System.Drawing.Point(386, 349);
            this.btnIpdBalanceSwitch.Margin = new Padding(3, 4, 3, 4);
            this.btnIpdBalanceSwitch.Name = "btnIpdBalanceSwitch";
            this.btnIpdBalanceSwitch.Size = new System.Drawing.Size(95, 49);
            this.btnIpdBalanceSwitch.TabIndex = 0x15;
            this.btnIpdBalanceSwitch.Text = "启动";
            this.btnIpdBalanceSwitch.UseVisualStyleBackColor = true;
            this.btnIpdBalanceSwitch.Click += new EventHandler(this.btnIpdBalanceSwitch_Click);
            this.panel1.BackColor = SystemColors.Window;
            this.panel1.Controls.Add(this.btnSetting);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 20);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(518, 53);
            this.panel1.TabIndex = 1;            
            this.btnSetting.Location = new System.Drawing.Point(447, 5);
            this.btnSetting.Margin = new Padding(3, 4, 3, 4);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(66, 44);
            this.btnSetting.TabIndex = 0x19;
            this.btnSetting.Text = "配置";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 21.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblTitle.ForeColor = System.Drawing.Color.Crimson;
            this.lblTitle.Location = new System.Drawing.Point(4, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(433, 35);
            this.lblTitle.TabIndex = 0x19;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.bgwOpdBalance.DoWork += new DoWorkEventHandler(this.bgwOpdBalance_DoWork);
            this.bgwOpdBalance.WorkerReportsProgress = true;
            this.bgwOpdBalance.ProgressChanged += new ProgressChangedEventHandler(this.bgwOpdBalance_ProgressChanged);
            this.bgwOpdBalance.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwOpdBalance_RunWorkerCompleted);
            this.tmrOpdBalance.Enabled = true;
            this.tmrOpdBalance.Interval = 0x3e8;
            this.tmrOpdBalance.Tick += new EventHandler(this.tmrOpdBalance_Tick);
            this.tmrCurrent.Enabled = true;
            this.tmrCurrent.Interval = 0x3e8;
            this.tmrCurrent.Tick += new EventHandler(this.tmrCurrent_Tick);
            this.bgwOpdRegReck.DoWork += new DoWorkEventHandler(this.bgwOpdRegReck_DoWork);
            this.bgwOpdRegReck.WorkerReportsProgress = true;
            this.bgwOpdRegReck.ProgressChanged += new ProgressChangedEventHandler(this.bgwOpdRegReck_ProgressChanged);
            this.bgwOpdRegReck.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwOpdRegReck_RunWorkerCompleted);
            this.tmrOpdRegReck.Enabled = true;
            this.tmrOpdRegReck.Interval = 0x3e8;
            this.tmrOpdRegReck.Tick += new EventHandler(this.tmrOpdRegReck_Tick);
            this.notifyIcon1.Icon = (System.Drawing.Icon) resources.GetObject("notifyIcon1.Icon");
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new MouseEventHandler(this.notifyIcon1_MouseClick);
            this.tmrIpdBalance.Enabled = true;
            this.tmrIpdBalance.Interval = 0x3e8;
            this.tmrIpdBalance.Tick += new EventHandler(this.tmrIpdBalance_Tick);
            this.bgwIpdBalance.DoWork += new DoWorkEventHandler(this.bgwIpdBalance_DoWork);
            this.bgwIpdBalance.WorkerReportsProgress = true;
            this.bgwIpdBalance.ProgressChanged += new ProgressChangedEventHandler(this.bgwIpdBalance_ProgressChanged);
            this.bgwIpdBalance.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwIpdBalance_RunWorkerCompleted);
            base.AutoScaleDimensions = new SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(735, 500);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);            
            this.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.Name = "frmAutotasking";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统自动日结管理器";
            base.FormClosing += new FormClosingEventHandler(this.frmAutotasking_FormClosing);
            base.Load += new EventHandler(this.frmAutotasking_Load);            
            base.SizeChanged += new EventHandler(this.frmAutotasking_SizeChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabOpdRegReck.ResumeLayout(false);
            this.tabOpdRegReck.PerformLayout();
            this.tabOpdBalance.ResumeLayout(false);
            this.tabOpdBalance.PerformLayout();
            this.tabIpdBalance.ResumeLayout(false);
            this.tabIpdBalance.PerformLayout();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        #endregion
    }
}
