/*
 * The application's main MDI window. It holds the menu, toolbar, status bar and a Crownwood
 * docking manager, and passes most menu, toolbar and clock work to clsMainController. On load it
 * records a login session with the server and syncs the local clock to it. It then initializes the
 * EMR libraries by reflection and starts threads that subscribe to reminder messages and may pop
 * up a message-detail form. Reminder events from RemindFormShow are routed by message type and the
 * user's role names, and forms are shown on the UI thread through Invoke. Closing asks frmLogout
 * for a choice: cancel, exit, log off or shut down Windows, or log in again, which tears down
 * menus and child windows and repeats the load steps.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using com.obsania.jalmeDor.ValueObject;
using com.obsania.jalmeDor.middletier.SysPower;
using com.obsania.jalmeDor.gui.SystemMenu.LeftPane;
using com.obsania.jalmeDor.gui.SystemMenu;
using com.obsania.Utility;
using com.obsania.jalmeDor.common;

using com.obsania.jalmeDor.RemindMessage;

namespace com.obsania.jalmeDor.gui
{
	/// <summary>
	/// frmMain 的摘要说明。
	/// </summary>
	public class frmMain : System.Windows.Forms.Form, iLoginInfo
	{
		#region 外部变量
        /// <summary>
        /// Created in the constructor with this form as owner. Load and relogin call m_mthInit on
        /// it before any other menu work.
        /// </summary>
        public clsMainController objController = null;
        /// <summary>
        /// Session row ID returned through the out parameter of m_lngInsertLoginInfo. m_mthEndLogin
        /// uses it to record the logout time and then resets it to 0.
        /// </summary>
        private int m_intLoginID = 0;
        /// <summary>
        /// While true, frmMain_MdiChildActivate returns at once. It is set for good when the user
        /// chooses to exit or shut down, and set briefly while docking contents are hidden, so
        /// activation events raised by that work are ignored.
        /// </summary>
        private bool m_blnNotActive = false;
        /// <summary>
        /// Filled by m_mthShowRemindMessageForm on the background reminder thread and read by the
        /// RemindFormShow handler. It stays null until that lookup has returned roles.
        /// </summary>
        public clsRole[] m_objEmpRoleArr = null;
        /// <summary>
        /// Set by the RemindFormShow handler just before it starts a thread running
        /// m_mthShowSimpleRemindForm, which parses this text.
        /// </summary>
        private string m_strRemindMessage = string.Empty;

        private Crownwood.Magic.Docking.DockingManager m_dkmManager;
        private clsEMR_RemindMessageClient m_objRemindMessageClient;
        /// <summary>
        /// One detail form, created in the constructor and reused for every detail popup. Its
        /// section flags are set before each m_blnCanShowForm check.
        /// </summary>
        private frmEMR_RemindMessageDetail frmMessageDetail;
        /// <summary>
        /// Reused simple reminder form. It is replaced under lock(this) in
        /// m_mthShowSimpleRemindForm.
        /// </summary>
        private frmEMR_SimpleRemindMessage frmRemind;
        /// <summary>
        /// Docking content for the EMR explorer pane. It is built on the first activation of an EMR
        /// child window and set back to null in m_mthEndLogin so it is rebuilt after a relogin.
        /// </summary>
        private Crownwood.Magic.Docking.Content m_cntEMR;
        /// <summary>
        /// Zero-width text box that takes the focus whenever a docked content is hidden.
        /// </summary>
        private System.Windows.Forms.TextBox m_txtFocus;
        /// <summary>
        /// Static, so the selected patient IDs are shared by every instance of this form.
        /// </summary>
        private static string m_strPatientID;
        private static string m_strExtendPatientID;

        /// <summary>
        /// Win32 logoff/shutdown call. The flag values it takes are the EWX_ constants at the end
        /// of the class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ExitWindowsEx")]
        public static extern int ExitWindowsEx(int uFlags, int dwReserved);

        #endregion

		#region System.Windows.Forms.Form 代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.MainMenu mnuMain;
		internal System.Windows.Forms.ToolBar tlbMain;
        internal System.Windows.Forms.StatusBar statusBar1;
        internal System.Windows.Forms.StatusBarPanel m_sbpTime;
        internal System.Windows.Forms.StatusBarPanel m_sbpHjalririaName;
        internal System.Windows.Forms.StatusBarPanel m_sbpLoginUser;
        private System.Windows.Forms.Timer m_timDateTime;
        internal System.Windows.Forms.StatusBarPanel m_sbpNotes;
        private System.Windows.Forms.StatusBarPanel m_sbpCurPatient;
        private System.Windows.Forms.ImageList imlToolbar;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.ImageList m_imlMenu;

		/// <summary>
		/// InitializeComponent must run first, because the docking manager is tied to statusBar1
		/// and m_mthSetFocusWhenOlbClosed needs m_dkmManager to exist.
		/// </summary>
		public frmMain()
		{            
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            m_objRemindMessageClient = clsEMR_RemindMessageClient.Instance();
            objController = new clsMainController(this);
            this.MdiChildActivate += new EventHandler(frmMain_MdiChildActivate);
            frmMessageDetail = new frmEMR_RemindMessageDetail();

            //mdi模式 支持dock模式
            m_dkmManager = new Crownwood.Magic.Docking.DockingManager(this,Crownwood.Magic.Common.VisualStyle.IDE);
            // Gives the docking manager the status bar as its outer control, so docked panes are
            // laid out relative to it.
            m_dkmManager.OuterControl = statusBar1;
            m_mthSetFocusWhenOlbClosed();
            
            try
            {
                objController.Build_Toolbar();
            }
            catch(Exception p_e)
            {
                // Any toolbar build error is discarded so the window still opens, possibly with an
                // empty toolbar.
                p_e.ToString();
            }
        }

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer components.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mnuMain = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.tlbMain = new System.Windows.Forms.ToolBar();
            this.imlToolbar = new System.Windows.Forms.ImageList(this.components);
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.m_sbpTime = new System.Windows.Forms.StatusBarPanel();
            this.m_sbpHjalririaName = new System.Windows.Forms.StatusBarPanel();
            this.m_sbpLoginUser = new System.Windows.Forms.StatusBarPanel();
            this.m_sbpCurPatient = new System.Windows.Forms.StatusBarPanel();
            this.m_sbpNotes = new System.Windows.Forms.StatusBarPanel();
            this.m_timDateTime = new System.Windows.Forms.Timer(this.components);
            this.m_imlMenu = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_sbpTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sbpHjalririaName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sbpLoginUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sbpCurPatient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sbpNotes)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "";
            // 
            // tlbMain
            // 
            this.tlbMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tlbMain.ButtonSize = new System.Drawing.Size(16, 16);
            this.tlbMain.DropDownArrows = true;
            this.tlbMain.ImageList = this.imlToolbar;
            this.tlbMain.Location = new System.Drawing.Point(0, 0);
            this.tlbMain.Name = "tlbMain";
            this.tlbMain.ShowToolTips = true;
            this.tlbMain.Size = new System.Drawing.Size(884, 22);
            this.tlbMain.TabIndex = 1;
            this.tlbMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbMain_ButtonClick);
            // 
            // imlToolbar
            // 
            this.imlToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlToolbar.ImageStream")));
            this.imlToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.imlToolbar.Images.SetKeyName(0, "");
            this.imlToolbar.Images.SetKeyName(1, "");
            this.imlToolbar.Images.SetKeyName(2, "");
            this.imlToolbar.Images.SetKeyName(3, "");
            this.imlToolbar.Images.SetKeyName(4, "");
            this.imlToolbar.Images.SetKeyName(5, "");
            this.imlToolbar.Images.SetKeyName(6, "");
            this.imlToolbar.Images.SetKeyName(7, "");
            this.imlToolbar.Images.SetKeyName(8, "");
            this.imlToolbar.Images.SetKeyName(9, "");
            this.imlToolbar.Images.SetKeyName(10, "");
            this.imlToolbar.Images.SetKeyName(11, "");
            this.imlToolbar.Images.SetKeyName(12, "");
            this.imlToolbar.Images.SetKeyName(13, "");
            this.imlToolbar.Images.SetKeyName(14, "");
            this.imlToolbar.Images.SetKeyName(15, "");
            this.imlToolbar.Images.SetKeyName(16, "");
            this.imlToolbar.Images.SetKeyName(17, "");
            this.imlToolbar.Images.SetKeyName(18, "");
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 251);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.m_sbpTime,
            this.m_sbpHjalririaName,
            this.m_sbpLoginUser,
            this.m_sbpCurPatient,
            this.m_sbpNotes});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(884, 22);
            this.statusBar1.TabIndex = 3;
            // 
            // m_sbpTime
            // 
            this.m_sbpTime.Name = "m_sbpTime";
            this.m_sbpTime.ToolTipText = "当前系统时间";
            this.m_sbpTime.Width = 160;
            // 
            // m_sbpHjalririaName
            // 
            this.m_sbpHjalririaName.Name = "m_sbpHjalririaName";
            this.m_sbpHjalririaName.ToolTipText = "客户名称";
            this.m_sbpHjalririaName.Width = 180;
            // 
            // m_sbpLoginUser
            // 
            this.m_sbpLoginUser.Name = "m_sbpLoginUser";
            this.m_sbpLoginUser.ToolTipText = "当前登陆用户";
            this.m_sbpLoginUser.Width = 150;
            // 
            // m_sbpCurPatient
            // 
            this.m_sbpCurPatient.Name = "m_sbpCurPatient";
            this.m_sbpCurPatient.Width = 300;
            // 
            // m_sbpNotes
            // 
            this.m_sbpNotes.Name = "m_sbpNotes";
            this.m_sbpNotes.ToolTipText = "通知栏";
            this.m_sbpNotes.Width = 450;
            // 
            // m_timDateTime
            // 
            this.m_timDateTime.Enabled = true;
            this.m_timDateTime.Interval = 1000;
            this.m_timDateTime.Tick += new System.EventHandler(this.m_timDateTime_Tick);
            // 
            // m_imlMenu
            // 
            this.m_imlMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imlMenu.ImageStream")));
            this.m_imlMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imlMenu.Images.SetKeyName(0, "");
            this.m_imlMenu.Images.SetKeyName(1, "");
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(884, 273);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.tlbMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.mnuMain;
            this.Name = "frmMain";
            this.Text = "示例科技医疗信息资源平台-eMediSys";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_sbpTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sbpHjalririaName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sbpLoginUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sbpCurPatient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sbpNotes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        #endregion

        #region  控件事件
        /// <summary>
        /// 加载服务端登陆管理；初始化表单显示名称；初始化菜单栏；创建mdi子菜单
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            //登陆管理
            m_mthStartLogin();
            
            // LoginInfo must already be set by the creator of the form: m_mthStartLogin, this call
            // and the status text all read it. m_mthStartLogin runs first so the session and the
            // EMR libraries are ready before menus are built.
            this.objController.m_mthInit(this.mnuMain,this.tlbMain,this.LoginInfo);
            // Builds the MDI window-list entry after the menus exist.
            this.objController.m_mthCreateMDIListItem();

            //初始化表单显示名称
            clsCommmonInfo objCommonInfo = new clsCommmonInfo();
            // The Hjalriria panel text comes from clsCommmonInfo. The user panel shows the
            // employee name.
            this.m_sbpHjalririaName.Text = objCommonInfo.m_strGetHjalririaTitle();
            this.m_sbpLoginUser.Text = "当前用户:" + this.LoginInfo.m_strEmpName;

            this.objController.m_mthSetWorkStationVisibility();
            // The handler is attached here and not in m_mthRelogin, so a relogin does not attach
            // it a second time.
            this.m_objRemindMessageClient.RemindFormShow += new ShowRemindFormHandler(m_objRemindMessageClient_RemindFormShow);
        }

        /// <summary>
        /// 工具栏按钮事件
        /// </summary>
        private void tlbMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The controller decides what each clicked button does.
            objController.p_mthToolbar_Click(e.Button);
        }

        private void m_timDateTime_Tick(object sender, System.EventArgs e)
        {
            // Runs every 1000 ms; the designer enables the timer with that interval.
            this.objController.m_mthSetDateTime();
        }

        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // True when the menu has no items, for example after a relogin cleared the menus.
            // frmLogout receives this flag.
            bool blnItemMessage = this.mnuMain.MenuItems.Count <= 0;
            frmLogout frl=new frmLogout(blnItemMessage);
            
            frl.ShowDialog(this);
            // Results handled: 0 cancel, 1 exit, 2 force logoff, 3 force shutdown, 4 log in again.
            // Any other value leaves e.Cancel as it came in.
            if( frl.m_intSelectResult==0 )
                e.Cancel=true;
            else if( frl.m_intSelectResult==1 )
            {
                // Stops activation handling while the child windows close along with this form.
                m_blnNotActive = true;
                e.Cancel=false;		
            }
            else if( frl.m_intSelectResult==2 )
                ExitWindowsEx(4,0);	//强制注销
            else if( frl.m_intSelectResult==3 )
            {
                m_blnNotActive = true;
                // 5 is EWX_SHUTDOWN (1) ORed with EWX_FORCE (4).
                ExitWindowsEx(5,0);	//强制关机
            }
            else if( frl.m_intSelectResult==4 )//重新登陆
            {
                // A successful relogin keeps the window open for the new user. A failed one lets
                // it close.
                if(this.m_mthRelogin())
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
            // The logout is recorded only when the close goes ahead. After a failed relogin this
            // is a second m_mthEndLogin call, made with m_intLoginID already 0.
            if( !e.Cancel )
                m_mthEndLogin();
        }
        #endregion

        #region ILoginInfo 成员
        private ValueObject.clsLoginInfo m_objLoginInfo;
        /// <summary>
        /// Implements iLoginInfo. It is set by whoever opens the form and replaced or cleared by
        /// m_mthRelogin.
        /// </summary>
        public ValueObject.clsLoginInfo LoginInfo
        {
            get
            {
                return this.m_objLoginInfo;
            }
            set
            {
                this.m_objLoginInfo = value;
            }
        }

        #endregion

        #region 用户状态管理
        /// <summary>
        /// 建立登陆信息
        /// </summary>
        private void m_mthStartLogin()
        {
            clsSystemLoginInfoService objSystemLoginInfoService = (clsSystemLoginInfoService)clsObjectGenerator.objCreatorObjectByType(typeof(clsSystemLoginInfoService));
            try
            {
                //同步时间
                DateTime dtmServerTime;
                // The clock is synced only when the server call returns a positive result. User
                // changes to the time are then disabled until m_mthEndLogin enables them again.
                long lngRes = objSystemLoginInfoService.m_lngGetServerDateTime(out dtmServerTime);
                if (lngRes > 0)
                {
                    clsSystemInfo.m_mthSetSystemTime(dtmServerTime);
                    clsSystemInfo.m_mthEnableModifyTime(false);
                }

                string strHostName = clsSystemInfo.m_strGetMachineName();
                string strIPAdress = clsSystemInfo.m_strGetIPAddress();
                string strLogInType = "";
                string strEmpID = this.LoginInfo.m_strEmpID;
                // The session ID comes back in m_intLoginID. lngRes is not checked.
                lngRes = objSystemLoginInfoService.m_lngInsertLoginInfo(strHostName, strIPAdress
                            , DateTime.Now, strLogInType, strEmpID, out this.m_intLoginID);

            }
            catch (Exception exp)
            {
                // Any error is dropped. The session may then go unrecorded and m_intLoginID stays
                // 0.
                string strError = exp.Message;
            }
            
            //启动emr用户管理
            try
            {                
                // The EMR libraries are initialized before the reminder threads start.
                this.m_mthInitEMRLogin();

                // Starts the reminder subscription on its own thread. Unlike thrShow, this thread
                // is not marked as background.
                Thread thrSubscibe = new Thread(new ThreadStart(m_objRemindMessageClient.m_mthSubscibeStart));
                thrSubscibe.Start();

                // A background thread that looks up the user's roles and may show the
                // message-detail form.
                Thread thrShow = new Thread(new ThreadStart(m_mthShowRemindMessageForm));
                thrShow.Name = "RemindMessage";
                thrShow.IsBackground = true;
                thrShow.Start();
            }
            catch (Exception exp)
            {
                string strError = exp.Message;
            }
        }

        /// <summary>
        /// 退出时候的登陆日志
        /// </summary>
        private void m_mthEndLogin()
        {
            clsSystemLoginInfoService objSystemLoginInfoService = (clsSystemLoginInfoService)clsObjectGenerator.objCreatorObjectByType(typeof(clsSystemLoginInfoService));
            try
            {
                //更新退出登陆用户
                long lngRes = objSystemLoginInfoService.m_lngUpdateLoginInfo(this.m_intLoginID, DateTime.Now);
                this.m_intLoginID = 0;
                // Undoes the time-change lock set in m_mthStartLogin.
                clsSystemInfo.m_mthEnableModifyTime(true);

                //由于重新登陆进来后产生了窗体显式错误，所以在这里重置。
                this.m_cntEMR = null;

                //重新登录把系统临时变量重置一下。
                string p_assemblyName = System.Windows.Forms.Application.StartupPath + @"\Emr.StaticObject.dll";
                // Loads Emr.StaticObject.dll from the start-up folder and calls s_mthReset on a
                // new clsEMR_StaticObject to clear its static state. If loading or the method
                // lookup fails, the exception is caught and the patient panel below is not
                // cleared.
                System.Reflection.Assembly newAssembly = System.Reflection.Assembly.LoadFrom(p_assemblyName);
                //调用相应的程序集。
                object objNew = newAssembly.CreateInstance("com.obsania.Emr.StaticObject.clsEMR_StaticObject");
             
                Type aType = objNew.GetType();
                //类对应的功能执行。
                System.Reflection.MethodInfo eventReset = aType.GetMethod("s_mthReset");
                object obj = eventReset.Invoke(objNew, null);
                this.m_mthSetCurPatient(string.Empty);
            }
            catch (Exception exp)
            {
                string strError = exp.Message;
            }
        }

        /// <summary>
        /// 从新建立登陆信息
        /// </summary>
        public bool m_mthRelogin()
        {
            //把一些东西清空
            this.LoginInfo = null;
            // Clears the login info shared by the MDI child base class so no child keeps the old
            // user.
            com.obsania.GUI_Base.frmMDI_Child_Base.CurrentLoginInfo = null;
            this.mnuMain.MenuItems.Clear();
            // MdiChildren is copied into an array first, so every child is closed from a list that
            // does not change while the windows close.
            Form[] arrParentForm = new Form[this.MdiChildren.Length];
            for (int intCounter = 0; intCounter < arrParentForm.Length; intCounter++)
                arrParentForm[intCounter] = this.MdiChildren[intCounter];
            for (int intCounter = 0; intCounter < arrParentForm.Length; intCounter++)
                arrParentForm[intCounter].Close();
            // Hides the EMR pane and any other docked content.
            if (m_dkmManager != null) m_dkmManager.HideAllContents();

            //建立登陆
            m_mthEndLogin();
            clsLoginInfo tmpLoginInfo = null;
            this.WindowState = FormWindowState.Minimized;
            // The window stays minimized while clsSystemInfo.m_blnLoginIn runs. On failure this
            // returns false with LoginInfo null, menus cleared and the window still minimized.
            if (clsSystemInfo.m_blnLoginIn(out tmpLoginInfo))
            {
                this.WindowState = FormWindowState.Maximized;
                this.LoginInfo = tmpLoginInfo;
                com.obsania.GUI_Base.frmMDI_Child_Base.CurrentLoginInfo = tmpLoginInfo;

                //登陆管理
                m_mthStartLogin();

                this.objController.m_mthInit(this.mnuMain, this.tlbMain, this.LoginInfo);
                this.objController.m_mthCreateMDIListItem();

                //初始化表单显示名称
                clsCommmonInfo objCommonInfo = new clsCommmonInfo();
                this.m_sbpHjalririaName.Text = objCommonInfo.m_strGetHjalririaTitle();
                this.m_sbpLoginUser.Text = "当前用户:" + this.LoginInfo.m_strEmpName;

                this.objController.m_mthSetWorkStationVisibility();

                // Clears the static department, area and patient selection of frmHRPExplorer so
                // the new user starts with none.
                emr.BEDExplorer.frmHRPExplorer.objpCurrentDepartment = null;
                emr.BEDExplorer.frmHRPExplorer.objpCurrentArea = null;
                emr.BEDExplorer.frmHRPExplorer.objpCurrentPatient = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 初始化EMR登陆信息
        /// </summary>
        private void m_mthInitEMRLogin()
        {
            // Each library has its own try block, so a failure in the first does not stop the
            // second. Failures are logged, not shown.
            try
            {
                //エムルライブラリの初期化
                string p_assemblyName = System.Windows.Forms.Application.StartupPath + @"\Emr.Initializer.dll";
                System.Reflection.Assembly newAssembly = System.Reflection.Assembly.LoadFrom(p_assemblyName);
                //调用相应的程序集。
                object objNew = newAssembly.CreateInstance("com.obsania.Emr.Initializer.clsEmrInitializer");

                Type aType = objNew.GetType();
                System.Reflection.MethodInfo eventInit = aType.GetMethod("m_mthInit");
                // Passes this form and the employee ID to clsEmrInitializer.m_mthInit.
                object obj = eventInit.Invoke(objNew, new object[] { this, this.LoginInfo.m_strEmpID });
            }
            catch (Exception ex)
            {
                // Reflection's Invoke wraps errors from the called method in a
                // TargetInvocationException. The loop below therefore appends each inner
                // exception's message and stack trace as well.
                string error = "com.obsania.Emr.Initializer.clsEmrInitializer初始化错误：" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                Exception innerEx = ex.InnerException; //里层错误
                while (innerEx != null)
                {
                    error += innerEx.Message + Environment.NewLine + innerEx.StackTrace + Environment.NewLine;
                    innerEx = innerEx.InnerException;
                }

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(error);
            }

            try
            {
                //EMR相关的登录信息同步
                string p_assemblyName = System.Windows.Forms.Application.StartupPath + @"\EMR_jalmeDorComponent.dll";
                System.Reflection.Assembly newAssembly = System.Reflection.Assembly.LoadFrom(p_assemblyName);
                //调用相应的程序集。
                object objNew = newAssembly.CreateInstance("jalmeDor.clsEMRLogin");

                Type atype = objNew.GetType();
                System.Reflection.MethodInfo eventCreate = atype.GetMethod("m_mthInit");
                // Unlike the initializer, clsEMRLogin.m_mthInit receives the whole LoginInfo.
                object objResult = eventCreate.Invoke(objNew, new object[] { this, this.LoginInfo });
            }
            catch (Exception ex)
            {
                string error = "jalmeDor.clsEMRLogin初始化错误：" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                Exception innerEx = ex.InnerException; //里层错误
                while (innerEx != null)
                {
                    error += innerEx.Message + Environment.NewLine + innerEx.StackTrace + Environment.NewLine;
                    innerEx = innerEx.InnerException;
                }

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(error);
            }
        }

        #endregion

        private void frmMain_MdiChildActivate(object sender, System.EventArgs e)
        {
            if (m_blnNotActive) return;

            Form frmActiveMdiForm = this.ActiveMdiChild ;

            // EMR child forms and the bed explorer keep the left EMR pane shown. Activating any
            // other child hides all docked contents.
            if (frmActiveMdiForm is global::jalmeDor.jalmeDorBaseForm.frmBaseForm || frmActiveMdiForm is emr.BEDExplorer.frmHRPExplorer  )//解决点击EMR模块会将左侧列表窗口隐藏的问题
            {
                //EMR界面显示
                #region
                if (this.m_cntEMR == null)
                {
                    //调用相应的程序集。
                    System.Reflection.Assembly newAssembly = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\EMR_jalmeDorComponent.dll");
                    // On first use the pane is the control returned by the m_ctlGetOutLookBar
                    // property of jalmeDor.clsMainMenuFunction. It is docked left with image 1 of
                    // m_imlMenu. Load errors here are not caught.
                    object objNew = newAssembly.CreateInstance("jalmeDor.clsMainMenuFunction");
                    System.Reflection.PropertyInfo propertyOutLookBar = objNew.GetType().GetProperty("m_ctlGetOutLookBar");
                    Control ctlOutLook = (Control)propertyOutLookBar.GetValue(objNew, null);

                    this.m_cntEMR = this.m_dkmManager.Contents.Add(ctlOutLook, "EMR - 资源管理器",
                        this.m_imlMenu, 1);

                    m_dkmManager.AddContentWithState(m_cntEMR, Crownwood.Magic.Docking.State.DockLeft);
                }
                // Brings the pane back if it was hidden earlier by a non-EMR child.
                if (!m_cntEMR.Visible)
                    m_dkmManager.ShowContent(m_cntEMR);
                #endregion
            }
            else
            {
                if (frmActiveMdiForm != null)
                {
                    // The flag blocks the activation events that HideAllContents and BringToFront
                    // can raise, so this handler does not run again inside itself.
                    this.m_blnNotActive = true;
                    base.SuspendLayout();

                    this.m_dkmManager.HideAllContents();
                    frmActiveMdiForm.BringToFront();
                    // The active non-EMR child is also made TopMost.
                    frmActiveMdiForm.TopMost = true;

                    base.ResumeLayout();
                    this.m_blnNotActive = false;
                }
            }
        }

        #region 得到与设置当前病人
        /// <summary>
        /// 设置状态变更时候设置病人名称显示
        /// </summary>
        /// <param name="p_strText"></param>
        public void m_mthSetCurPatient(string p_strText)
        {
            this.m_sbpCurPatient.Text = p_strText;
        }

        /// <summary>
        /// 根据登陆信息得到的登陆者工号
        /// </summary>
        public string m_StrLoginEmployeeID
        {
            get
            {
                // Returns the employee number (m_strEmpNo), not m_strEmpID. It throws if LoginInfo
                // is null, as it is during a relogin.
                return this.LoginInfo.m_strEmpNo;
            }
        }
        #endregion

        #region DOCKING操作
        /// <summary>
        /// 从头条菜单选择id来显示Dock界面
        /// </summary>
        /// <param name="p_strContentName"></param>
        public void m_mthShowDocingContent(String p_strContentName)
        {
            // Only "EMR" is handled; other names do nothing. m_cntEMR is null until an EMR child
            // has been activated, and again after m_mthEndLogin.
            switch (p_strContentName)
            {
                case "EMR":
                    this.m_dkmManager.ShowContent(this.m_cntEMR);
                    break;
            }
        }


        /// <summary>
        /// 当Dock关闭时候设置焦点的方法
        /// </summary>
        private void m_mthSetFocusWhenOlbClosed()
        {
            //先建立一个不可见，不可获的控件，目的是为了docking off的时候设置焦点。要不然不能制定焦点。
            this.m_txtFocus = new System.Windows.Forms.TextBox();
            // Zero width keeps the box out of sight while it can still take the focus.
            this.m_txtFocus.Size = new System.Drawing.Size(0, 21);
            this.Controls.Add(this.m_txtFocus);
            
            //自动隐藏的contant观察事件
            this.m_dkmManager.ContentHidden += new Crownwood.Magic.Docking.DockingManager.ContentHandler(m_dkmManager_ContentHidden);
        }

        /// <summary>
        /// 关闭自动隐藏的content时候设置焦点
        /// </summary>
        private void m_dkmManager_ContentHidden(Crownwood.Magic.Docking.Content c, System.EventArgs cea)
        {
            // Without a focus target, hiding a docked content leaves the focus nowhere useful.
            this.m_txtFocus.Focus();
        }

        #endregion

        #region 选择病人传值
        /// <summary>
        /// 在工作站和门诊界面中选择病人传值
        /// </summary>
        public string m_StrPatientID
        {
            get
            {
                return m_strPatientID;
            }
            set
            {
                // Non-null values are stored trimmed; null is stored as is.
                m_strPatientID = value;
                if (null != m_strPatientID)
                    m_strPatientID = m_strPatientID.Trim();
            }
        }

        /// <summary>
        /// 在工作站和门诊界面中选择病人传值
        /// </summary>
        public string m_StrExtendPatientID
        {
            get
            {
                return m_strExtendPatientID;
            }
            set
            {
                // Trims like m_StrPatientID, then pushes the ID to the EMR component.
                m_strExtendPatientID = value;
                if (null != m_strExtendPatientID)
                    m_strExtendPatientID = m_strExtendPatientID.Trim();

                // A failure to load the EMR component surfaces here, from the property setter.
                this.m_mthSetEMRPatient();

            }
        }

        /// <summary>
        /// 在EMR的查询界面中选择病人传值
        /// </summary>
        public string m_StrEmrSelectPatient
        {

            set
            {
                // Writes the same static field as m_StrExtendPatientID but does not push it to the
                // EMR component. The property has no getter.
                m_strExtendPatientID = value;
                if (null != m_strExtendPatientID)
                    m_strExtendPatientID = m_strExtendPatientID.Trim();
            }
        }

        /// <summary>
        /// 设置病历病人ID;其中m_strSetPatientByExtendIDForDeptOnly这个属性是专门为功能
        /// 从病区一览按科室后来调用,而从工作站按科室调用的
        /// 
        /// 为了不注册到EMR-GUI中，而改为从MDIParent反射得到内容
        /// </summary>
        private void m_mthSetEMRPatient()
        {
                // Loads EMR_jalmeDorComponent.dll from the start-up folder by LoadFrom on every
                // call.
                System.Reflection.Assembly newAssembly = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath+ @"\EMR_jalmeDorComponent.dll");
                // A fresh jalmeDor.MDIParent is created on each call. A failed load here is not
                // caught and reaches the setter's caller.
                object objNew = newAssembly.CreateInstance("jalmeDor.MDIParent");
                Type aType = objNew.GetType();
                // The ID is passed through the m_strSetPatientByExtendIDForDeptOnly property of
                // that MDIParent instance.
                System.Reflection.PropertyInfo propertyOutLookBar = aType.GetProperty("m_strSetPatientByExtendIDForDeptOnly");
                propertyOutLookBar.SetValue(objNew, m_strExtendPatientID, null);
        }
        #endregion

        #region EMR弹出式窗口
        /// <summary>
        /// 显示消息提示单界面线程
        /// </summary>
        private void m_mthShowRemindMessageForm()
        {
            // Runs on the background thrShow thread. It returns without showing anything when the
            // role lookup fails, finds no roles, or finds no role named exactly "医生".
            bool blnIsDoctor = false;
            clsSystemPowerService objSystemPowerService = (clsSystemPowerService)clsObjectGenerator.objCreatorObjectByType(typeof(clsSystemPowerService));
            long lngRes = objSystemPowerService.m_lngGetRoleByEmpID(this.LoginInfo.m_strEmpID, out this.m_objEmpRoleArr);

            if (lngRes < 0 || this.m_objEmpRoleArr == null || this.m_objEmpRoleArr.Length <= 0) return;

            //是医生
            for (int intCounter = 0; intCounter < this.m_objEmpRoleArr.Length; intCounter++)
            {
                if (this.m_objEmpRoleArr[intCounter].m_strRoleName == "医生")
                {
                    blnIsDoctor = true;
                    break;
                }
            }
            if (!blnIsDoctor) return;

            // At log-in both the consultation and the case-archiving approval sections are turned
            // on.
            this.frmMessageDetail.m_BlnShowConsultation = true;
            this.frmMessageDetail.m_BlnShowCaseArchivingApprove = true;

            if (this.frmMessageDetail.m_blnCanShowForm())
            {
                FormHandle objHandle = new FormHandle(this.m_mthShowAnotherThreadForm);
                // Invoke runs the show on the UI thread and blocks this thread until it has
                // returned.
                this.Invoke(objHandle, new object[] { this.frmMessageDetail });
            }
        }

        /// <summary>
        /// 显示一个窗体
        /// </summary>
        /// <param name="p_frmForm">窗体</param>
        private void m_mthShowAnotherThreadForm(Form p_frmForm)
        {
            // A null form is ignored.
            if (p_frmForm != null)
            {
                p_frmForm.StartPosition = FormStartPosition.CenterScreen;
                p_frmForm.WindowState = FormWindowState.Normal;
                p_frmForm.Show();
            }
        }

        /// <summary>
        /// 主线程结束之前，撤消子线程
        /// </summary>
        private void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The subscription is cancelled on a separate thread, so closing does not wait for it.
            Thread thrCancle = new Thread(new ThreadStart(m_objRemindMessageClient.m_mthSubscibeCancle));
            thrCancle.Start();
        }
        private void m_objRemindMessageClient_RemindFormShow(jalmeDorData.enmMessageItemType enmItemType, string p_strMessage)
        {
            this.m_strRemindMessage = p_strMessage;
            // Uses Invoke to show the detail form, so the handler can be raised on a thread other
            // than the UI thread.
            switch (enmItemType)
            {

                case jalmeDorData.enmMessageItemType.迟发医嘱审核请求:
                    // Late-order review requests are dropped while the roles are not yet loaded,
                    // or when the user has no role named "医生".
                    if (this.m_objEmpRoleArr != null && this.m_objEmpRoleArr.Length > 0)
                    {

                        bool blnIsDoctor = false;
                        for (int intCounter = 0; intCounter < this.m_objEmpRoleArr.Length; intCounter++)
                        {
                            if (this.m_objEmpRoleArr[intCounter].m_strRoleName == "医生")
                            {
                                blnIsDoctor = true;
                                break;
                            }
                        }
                        if (!blnIsDoctor) return;
                        this.frmMessageDetail.m_BlnShowConsultation = true;
                        // Only the consultation section is shown for this message type.
                        this.frmMessageDetail.m_BlnShowCaseArchivingApprove = false;
                        if (this.frmMessageDetail.m_blnCanShowForm())
                        {
                            FormHandle objHandle = new FormHandle(this.m_mthShowAnotherThreadForm);
                            this.Invoke(objHandle, new object[] { this.frmMessageDetail });
                        }
                    }
                    break;
                case jalmeDorData.enmMessageItemType.病历借阅审核请求:
                    // Case-borrowing review requests are shown without any role check.
                    this.frmMessageDetail.m_BlnShowConsultation = false;
                    this.frmMessageDetail.m_BlnShowCaseArchivingApprove = true;
                    if (this.frmMessageDetail.m_blnCanShowForm())
                    {
                        FormHandle objHandle = new FormHandle(this.m_mthShowAnotherThreadForm);
                        this.Invoke(objHandle, new object[] { this.frmMessageDetail });
                    }
                    break;
                case jalmeDorData.enmMessageItemType.病历借阅审核结果:
                    // Only m_BlnOnlyShowCaseArchivingRequest is set here. The other two flags keep
                    // whatever values earlier messages left on the shared form.
                    this.frmMessageDetail.m_BlnOnlyShowCaseArchivingRequest = true;
                    if (this.frmMessageDetail.m_blnCanShowForm())
                    {
                        FormHandle objHandle = new FormHandle(this.m_mthShowAnotherThreadForm);
                        this.Invoke(objHandle, new object[] { this.frmMessageDetail });
                    }
                    break;
                // Urgent lab results and doctor critical-illness notices open the simple reminder
                // on a new background thread, with no role check.
                case jalmeDorData.enmMessageItemType.URGENT_LAB://紧急检验弹出
                case jalmeDorData.enmMessageItemType.医生启动病危通知提示:
                    Thread thrShow = new Thread(new ThreadStart(this.m_mthShowSimpleRemindForm));
                    thrShow.IsBackground = true;
                    thrShow.Start();
                    break;
                case jalmeDorData.enmMessageItemType.启动病危通知单:
                    // Critical-illness notice forms are shown only to users with a role named
                    // "护士". They are dropped while the roles are not loaded.
                    if (m_objEmpRoleArr == null || m_objEmpRoleArr.Length <= 0) return;
                    //是护士
                    bool blnIsNurse = false;
                    for (int intCounter = 0; intCounter < this.m_objEmpRoleArr.Length; intCounter++)
                    {
                        if (this.m_objEmpRoleArr[intCounter].m_strRoleName == "护士")
                        {
                            blnIsNurse = true;
                            break;
                        }
                    }
                    if (!blnIsNurse) return;
                    Thread thrShow2 = new Thread(new ThreadStart(this.m_mthShowSimpleRemindForm));
                    thrShow2.IsBackground = true;
                    thrShow2.Start();
                    break;
            }
        }

        /// <summary>
        /// 显示提示单窗口线程
        /// </summary>
        private void m_mthShowSimpleRemindForm()
        {
            try
            {
                System.Xml.XmlParserContext objContext = new System.Xml.XmlParserContext(null, null, null, System.Xml.XmlSpace.None, System.Text.Encoding.Unicode);
                // Parses the stored message as an XML element fragment. With XmlResolver set to
                // null, no external resources are resolved.
                System.Xml.XmlTextReader objReader = new System.Xml.XmlTextReader(m_strRemindMessage, System.Xml.XmlNodeType.Element, objContext);
                objReader.XmlResolver = null;
                objReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
                string strRemark = string.Empty;
                while (objReader.Read())
                {
                    switch (objReader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            if (objReader.Name == "REMARK")
                            {
                                // Each REMARK element overwrites strRemark, so the last one wins.
                                // The text stays empty when there is none.
                                strRemark = objReader.ReadString() ;
                            }
                            break;
                    }
                }
                // One reminder form is reused; a new one is made once it has been disposed or while it is showing.
                frmEMR_SimpleRemindMessage frmShow;
                // Several reminder threads can run this method at once, so the shared form is
                // checked and swapped under the lock.
                lock (this)
                {
                    // A new form is made when none exists, it was disposed, or it is visible
                    // because another thread is showing it.
                    if (this.frmRemind == null || this.frmRemind.IsDisposed == true || this.frmRemind.Visible == true)
                    {
                        this.frmRemind = new frmEMR_SimpleRemindMessage();
                    }
                    frmShow = this.frmRemind;
                }
                frmShow.m_StrMessage = strRemark;
                // ShowDialog runs its own modal loop on this background thread and blocks until
                // the reminder is closed. The next two lines run only after that.
                frmShow.ShowDialog();
				frmShow.Activate();
                frmShow.WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            {
                // Any parse or display error is dropped without notice.
                string error = ex.Message;
            }
        }
        /// <summary>
        /// Signature used with Invoke to show a form on the UI thread.
        /// </summary>
        private delegate void FormHandle(System.Windows.Forms.Form frm);//窗体delegate

        #endregion

        #region 关机常量

        /// <summary>
        /// Flag values for ExitWindowsEx. EWX_FORCE is ORed with another flag, for example 1 | 4 =
        /// 5 for a forced shutdown.
        /// </summary>
        private const int EWX_LOGOFF = 0;
        private const int EWX_REBOOT = 2;
        private const int EWX_SHUTDOWN = 1;
        private const int EWX_FORCE = 4;

        #endregion


    }
}
