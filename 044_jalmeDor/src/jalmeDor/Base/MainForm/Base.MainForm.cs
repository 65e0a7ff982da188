/*
 * Runs the client's borderless MDI main window. Picture boxes serve as its title bar, a status
 * strip shows site, user, patient, clock and network state, and clsMainFormTool builds the menu
 * and toolbar. The constructor builds the controls and the docking manager. Load records the
 * login, builds the menus, starts System.Timers timers and, depending on system settings, loads
 * optional modules by reflection from the startup folder. MDI child activation decides whether the
 * toolbar and docked EMR content are shown. FormClosing asks frmLogout what to do, and unless the
 * close is cancelled it ends the recorded login before FormClosed stops the timers and optional
 * modules.
 */
namespace jalmeDor.Base.MainForm
{
    using Base.Global.Info;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.Gui;
    using jalmeDor.Pub.Utility;
    using Crownwood.Magic.Docking;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using jalmeDor.Base.MainForm.JieKou;
    using System.Net;

    public class frmMainForm : Form
    {
        /// <summary>
        /// Created in the constructor for this form with the IDE style; child activation, re-login
        /// and docked-content requests show or hide contents through it.
        /// </summary>
        internal DockingManager m_dkmManager;
        /// <summary>
        /// Docked EMR content. Every use in this class checks it for null, and m_mthEndLogin sets
        /// it back to null.
        /// </summary>
        internal Content m_cntEMR;
        /// <summary>
        /// Flags for ExitWindowsEx, combined with OR: EWX_LOGOFF | EWX_FORCE gives 4 and
        /// EWX_SHUTDOWN | EWX_FORCE gives 5.
        /// </summary>
        private const int EWX_FORCE = 4;
        private const int EWX_LOGOFF = 0;
        private const int EWX_REBOOT = 2;
        private const int EWX_SHUTDOWN = 1;
        /// <summary>
        /// Returns nonzero on success. The shutdown branch of FormClosing treats 0 as failure and
        /// cancels the close.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int ExitWindowsEx(int uFlags, int dwReserved);
        /// <summary>
        /// Sequential with Pack = 1, so the fields lie as a privilege count followed by one LUID
        /// and its attributes. That is the shape AdjustTokenPrivileges reads for a single
        /// privilege, and it is why Count is set to 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr ProcessHandle, int DesiredAccess, ref IntPtr TokenHandle);
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LookupPrivilegeValue(string lpSystemName, string lpName, ref long lpLuid);
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool AdjustTokenPrivileges(IntPtr TokenHandle, bool DisableAllPrivileges, ref TokPriv1Luid NewState, int BufferLength, IntPtr PreviousState, IntPtr ReturnLength);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);
        /// <summary>
        /// Enables SeShutdownPrivilege in the process token (TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY).
        /// </summary>
        private static void m_mthEnableShutdownPrivilege()
        {
            // The token is opened for adjusting and querying. If that fails the method returns
            // quietly, and the ExitWindowsEx call that follows in FormClosing runs without the
            // privilege.
            IntPtr hToken = IntPtr.Zero;
            if (!OpenProcessToken(Process.GetCurrentProcess().Handle, 0x20 | 0x8, ref hToken)) return;
            TokPriv1Luid tp;
            tp.Count = 1;
            tp.Luid = 0;
            tp.Attr = 2;
            // A failed lookup skips the adjustment, but the handle is still closed. The result of
            // AdjustTokenPrivileges is ignored, so a failure shows up only as ExitWindowsEx
            // returning 0.
            if (LookupPrivilegeValue(null, "SeShutdownPrivilege", ref tp.Luid))
            {
                AdjustTokenPrivileges(hToken, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
            }
            CloseHandle(hToken);
        }
        /// <summary>
        /// Background image that Load passes to m_mthSetMdiBgImage; if the file is absent, the MDI
        /// area keeps its default background.
        /// </summary>
        private string _strBgImagePath = (Application.StartupPath + @"\3rd\bgimage.jpg");
        /// <summary>
        /// Filled by GetHjalririaLogo in the constructor, which then loads it into pictureBox1 only
        /// if the file exists.
        /// </summary>
        private string _strDefaultLogo = "";
        private bool m_blnActivateMsgReceiving = false;
        private clsMainFormTool m_objTool = null;
        /// <summary>
        /// While true, frmMainForm_MdiChildActivate returns at once. It is raised around the
        /// child-activation shuffle and during log-off and shutdown, so closing children doesn't
        /// rebuild the toolbar.
        /// </summary>
        private bool m_blnNotActive = false;
        /// <summary>
        /// Zero-width text box that takes focus whenever docked content is hidden; see
        /// m_dkmManager_ContentHidden.
        /// </summary>
        private TextBox m_txtFocus;
        private System.Timers.Timer m_timActiveOnline;
        private System.Timers.Timer m_timDateTime;
        private System.Timers.Timer tmrReleaseMemory;
        private System.Timers.Timer tmrCheckUpdate;      
        /// <summary>
        /// Floating window built from the primary screen's width and height, each reduced by 100.
        /// Load shows it unless setting 6435 is "1", SizeChanged hides it while minimized, and
        /// m_mthRelogin recreates it if it was disposed.
        /// </summary>
        private frmXuanFu frmli = new frmXuanFu(Screen.PrimaryScreen.Bounds.Width - 100, Screen.PrimaryScreen.Bounds.Height - 100);
        /// <summary>
        /// Mouse position at the last MouseDown on pibTitle or frmname, in that control's own
        /// coordinates; pibTitle_MouseMove measures the drag from it.
        /// </summary>
        private Point mPoint;
        /// <summary>
        /// Id of the login record written by m_mthStartLogin. m_mthEndLogin stamps the exit time on
        /// that record and then resets the id to 0.
        /// </summary>
        private long m_lngLoginID = 0L;
        /// <summary>
        /// Late-bound consultation form created by ShowForm2; m_mthEndLogin closes and disposes it.
        /// </summary>
        private dynamic frmConsultation = null;

        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel m_sbpHjalririaName;
        private ToolStripStatusLabel m_sbpLoginUser;
        private ToolStripStatusLabel m_sbpCurPatient;
        private ToolStripStatusLabel m_sbpNotes;
        private ImageList imlToolbar;
        internal ImageList m_imgSmallImages;
        internal MenuStrip m_mnuMain;
        internal ToolStrip m_tlbMain;
        internal ToolStripStatusLabel m_sbpTime;
        private ImageList m_imlMenu;
        private PictureBox pibTitle;
        private PictureBox pibClose;
        private PictureBox pibMax;
        private PictureBox pibMin;
        private PictureBox pictureBox1;
        private ToolStripStatusLabel m_sbpNetSpeed;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolTip toolTip1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private Label frmname;
        private Label label1;

        
        /// <summary>
        /// The order matters. m_objTool and the docking manager need the controls made by
        /// InitializeComponent, and m_mthSetFocusWhenOlbClosed subscribes to the manager's events,
        /// so it must come after the manager is created.
        /// </summary>
        public frmMainForm()
        {
            try
            {
                this.InitializeComponent();

                // A borderless form maximizes over the whole screen by default. Limiting
                // MaximizedBounds to the working area keeps the taskbar uncovered.
                this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
                this.m_objTool = new clsMainFormTool(this);

                this.m_dkmManager = new DockingManager(this, Crownwood.Magic.Common.VisualStyle.IDE);
                this.m_dkmManager.OuterControl = this.statusStrip;
                this.m_mthSetFocusWhenOlbClosed();
                this.m_mthCheckMsgReceivingSet();

                this.m_tlbMain.ImageList = this.imlToolbar;
                // Removed right after the designer added it, so the toolbar stays off the form
                // until a MainForm-type MDI child is activated.
                this.Controls.Remove(this.m_tlbMain);

                this.GetHjalririaLogo();
                if (File.Exists(this._strDefaultLogo))
                {
                    this.pictureBox1.Image = new Bitmap(this._strDefaultLogo);
                }
                this.SetTimeFormat();
                // Runs after InitializeComponent has set IsMdiContainer, so the MdiClient it looks
                // for already exists.
                this.MDI_Set(null, null);
            }
            catch (Exception exception)
            {
                // Any failure above is shown and swallowed. The constructor still completes,
                // possibly without the docking manager, the logo or the culture settings.
                clsMessageBox.Show(exception.Message);
                return;
            }
        }

        /// <summary>
        /// Adds one style bit to the base creation parameters. These are read only when the window
        /// handle is created, so changing the value has no effect on a window that already exists.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style |= 0x20000;
                return createParams;
            }
        }

        /// <summary>
        /// Light grey used for both the one-pixel form border in OnPaint and the line under the
        /// menu in m_mnuMain_Paint.
        /// </summary>
        Color c = System.Drawing.Color.FromArgb(205, 205, 205);
        //重绘窗体
        protected override void OnPaint(PaintEventArgs e)
        {
            // The max/restore image is swapped on every paint, so it follows WindowState however
            // the state changed. The border is drawn by hand because FormBorderStyle is None.
            base.OnPaint(e);
            //窗体最大化 缩小图标变化
            if (this.WindowState == FormWindowState.Maximized)
            {
                pibMax.Image = jalmeDor.Base.MainForm.Properties.Resources.缩小窗口_透明;
            }
            else
            {
                pibMax.Image = jalmeDor.Base.MainForm.Properties.Resources.放大窗口_透明;
            }
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, c, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// DrawBorder takes left, top, right and bottom in that order. Here only the bottom width
        /// is 1, so a single grey line is drawn under the menu.
        /// </summary>
        private void m_mnuMain_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, m_mnuMain.ClientRectangle, c, 0, ButtonBorderStyle.Solid,
                c, 0, ButtonBorderStyle.Solid, c, 0, ButtonBorderStyle.Solid, c, 1, ButtonBorderStyle.Solid);
        }
        #region 设置mdi客户工作区边框
        /// <summary>
        /// Finds the MdiClient by comparing type names and passes its handle with false to
        /// SetMdiClientBorder. The loop stops at the first match, and the call does nothing if the
        /// form is not an MDI container.
        /// </summary>
        private void MDI_Set(object sender, EventArgs e)
        {
            if (this.IsMdiContainer)
            {
                foreach (Control ctl in this.Controls)
                {
                    if (ctl.GetType().ToString() == "System.Windows.Forms.MdiClient")
                    {
                        //显示mdi边框
                        UISetMdiClientBorder.SetMdiClientBorder((int)ctl.Handle, false);
                        break;
                    }

                }
            }
        }
        #endregion
        #region set Format
        /// <summary>
        /// Only the calling thread, the UI thread here, gets this culture. With these patterns the
        /// short date drops leading zeros in month and day while the long date keeps them, and both
        /// time patterns use a 24-hour hour without a leading zero.
        /// </summary>
        private void SetTimeFormat()
        {
            CultureInfo culture = new CultureInfo("zh-CN");
            culture.DateTimeFormat.FullDateTimePattern = "yyyy/MM/dd HH:mm:ss";
            culture.DateTimeFormat.LongDatePattern = "yyyy/MM/dd";
            culture.DateTimeFormat.LongTimePattern = "H:mm:ss";
            culture.DateTimeFormat.ShortDatePattern = "yyyy/M/d";
            culture.DateTimeFormat.ShortTimePattern = "H:mm";
            Thread.CurrentThread.CurrentCulture = culture;
        }
        #endregion
        #region 获取logo

        /// <summary>
        /// Called once, from the constructor. The choice is made before Load, using the hjalriria
        /// id already in clsGlobalValueTool at that time.
        /// </summary>
        private void GetHjalririaLogo()
        {

            //获取通用logo路径
            string strDefaultLogo = Application.StartupPath + @"\Logo\default.jpg";
            //判断定制logo是否存在
            if (File.Exists(Application.StartupPath + @"\Logo\" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + ".jpg"))
            {
                // The custom file "<StartupPath>\Logo\<hjalriria id>.jpg" wins. Otherwise the
                // default path is kept even when that file is missing, which the constructor
                // checks.
                this._strDefaultLogo = Application.StartupPath + @"\Logo\" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + ".jpg";
            }
            else
            {
                this._strDefaultLogo = strDefaultLogo;
            }

        }
        #endregion
        #region 解释启动参数
        /// <summary>
        /// Reads IsActivated under EMR_Reminding_Msg from the login file. A null or empty result
        /// leaves m_blnActivateMsgReceiving as it was.
        /// </summary>
        private void m_mthCheckMsgReceivingSet()
        {
            clsLoginFileXML loginInfo = new clsLoginFileXML();
            string[] strsMsgReceiving = loginInfo.m_strGetLoginInfoSetValue("EMR_Reminding_Msg", new string[] { "IsActivated" });
            loginInfo = null;

            if (strsMsgReceiving != null && strsMsgReceiving.Length > 0 && strsMsgReceiving[0] == "1")
            {
                m_blnActivateMsgReceiving = false;
            }
        }
        #endregion
        #region 避免Docking Form关闭时状态栏和工具条之间出现空隙
        /// <summary>
        /// The text box is added to Controls so that it can take focus. The handler is attached
        /// once, here in the constructor.
        /// </summary>
        private void m_mthSetFocusWhenOlbClosed()
        {
            this.m_txtFocus = new TextBox();
            this.m_txtFocus.Size = new Size(0, 21);
            this.Controls.Add(m_txtFocus);
            this.m_dkmManager.ContentHidden += new DockingManager.ContentHandler(this.m_dkmManager_ContentHidden);

        }

        /// <summary>
        /// Moving focus to a control on the main form takes focus off the content that was just
        /// hidden.
        /// </summary>
        private void m_dkmManager_ContentHidden(Content c, EventArgs cea)
        {
            this.m_txtFocus.Focus();
        }
        #endregion
        #region MDI子窗体被激活
        /// <summary>
        /// Runs when a child is activated and also when the last child closes; in that case aForm
        /// is null and neither branch below runs, so the toolbar and docking state stay as they
        /// were.
        /// </summary>
        private void frmMainForm_MdiChildActivate(object sender, EventArgs e)
        {
            if (m_blnNotActive) return;//窗口激活后可能出现的Paint事件会使工具条误显示
            Form aForm = this.ActiveMdiChild;
            if (aForm != null)
            {
                {
                    // A child with empty or null Text leaves the previous title in frmname.
                    if (aForm.Text != "" && aForm.Text != null)
                    {
                        this.frmname.Text = "- " + aForm.Text;
                    }
                }
            }
            if (aForm is frmMDI_Child_Base && ((frmMDI_Child_Base)aForm).m_EnmFormType == FormType.MainForm)
            {
                // Controls later in the collection dock first. Removing the menu, then adding
                // toolbar, menu and title bar leaves the title bar outermost at the top, the menu
                // under it and the toolbar under the menu. pibTitle, already a child, is removed
                // and added again to move it to the end of the collection (Mono leaves a control
                // that is added again where it is).
                if (!this.Controls.Contains(m_tlbMain))
                {
                    // Toolbar items are built once, on the first MainForm-type activation; later
                    // activations reuse them.
                    if (this.m_tlbMain.Items.Count == 0)
                    {
                        this.m_objTool.Build_Toolbar();
                    }
                    this.Controls.Remove(m_mnuMain);
                    this.Controls.Add(m_tlbMain);
                    this.Controls.Add(m_mnuMain);
                    this.Controls.Remove(this.pibTitle);
                    this.Controls.Add(this.pibTitle);
                }

                // Docked EMR content comes back only for MainForm-type children, and only if it
                // exists and is hidden.
                if (this.m_cntEMR != null && !this.m_cntEMR.Visible) m_dkmManager.ShowContent(this.m_cntEMR);
            }

            else if (aForm != null)
            {
                // Any other child hides the toolbar and every docked content, so the child gets
                // the space below the menu.
                if (this.Controls.Contains(m_tlbMain))
                {
                    this.Controls.Remove(m_tlbMain);
                }

                // The flag stays set across BringToFront and TopMost, so any MdiChildActivate
                // raised while they run returns at once instead of re-entering this logic.
                m_blnNotActive = true;
                this.SuspendLayout();
                m_dkmManager.HideAllContents();
                //激活的MDI Form应尽量避免显示工具条
                aForm.BringToFront();
                aForm.TopMost = true;
                this.ResumeLayout();
                m_blnNotActive = false;
            }

        }
        #endregion
        #region handle load
        private void frmMainForm_Load(object sender, EventArgs e)
        {
            //浮动图片，配置字段为6435，为1时不显示浮动图片;
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("6435", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                frmli.Hide();

            //PC客户端自检，配置字段为0098，为0不会自检，否则启动更新程序
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0098", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "0")
            {
                try
                {
                    // Starts the update tool from the startup folder with the argument check and
                    // does not wait for it. A missing executable is logged, and loading goes on.
                    Process.Start(System.Windows.Forms.Application.StartupPath + @"\尚医云手动更新工具.exe","check");

                }
                catch (System.Exception exError)
                {
                    clsLogText log = new clsLogText();
                    log.LogError(exError);
                }
            }

            //医院LOGO下载
            System.Drawing.Image p_recImage = null;
            System.IO.Stream p_resStream = null;
            // Only runs when a logo address is set. Any network, image or file error is logged,
            // and the logo loaded by the constructor stays.
            if (!string.IsNullOrEmpty(clsGlobalValueTool.m_OblGlobalHjalriria.m_strLogoAddress))
            {
                try
                {
                    System.Net.WebRequest req = (System.Net.WebRequest)System.Net.WebRequest.Create(clsGlobalValueTool.m_OblGlobalHjalriria.m_strLogoAddress);
                    p_resStream = req.GetResponse().GetResponseStream();
                    // The image is built from an in-memory copy because a GDI+ image needs its
                    // source stream kept open; the copy lets the response stream be disposed right
                    // away.
                    System.IO.MemoryStream msLogo = new System.IO.MemoryStream();
                    p_resStream.CopyTo(msLogo);
                    p_recImage = System.Drawing.Image.FromStream(msLogo);
                    p_resStream.Dispose();
                    this.pictureBox1.Image = p_recImage;
                    this.pictureBox1.BackColor = this.pibTitle.BackColor;
                    // Relative paths resolve against the process's current directory, which need
                    // not equal the Application.StartupPath used by GetHjalririaLogo.
                    if (!Directory.Exists(@"Logo"))
                    {
                        Directory.CreateDirectory(@"Logo");
                    }
                    // The logo folder is created if needed, then the image is saved there with no
                    // format argument, so the file gets the image's own format whatever its
                    // extension says.
                    this.pictureBox1.Image.Save(@"Logo\MainLogo.ico");
                }
                catch (Exception ex)
                {
                    clsLogText log = new clsLogText();
                    log.LogError(ex);
                }
            }

            //弹窗提示
            string strOverDue = clsGlobalParameterSettingTool.s_strGetSysConfigValue("LoginInfo", "OverDue", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The overdue notice is shown only when its text is set. A nonzero WaitingTime wins,
            // then WaitingDate; otherwise a plain box appears.
            if (!string.IsNullOrEmpty(strOverDue))
            {
                string strWaitingDate = clsGlobalParameterSettingTool.s_strGetSysConfigValue("LoginInfo", "WaitingDate", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string strWaitingTime = clsGlobalParameterSettingTool.s_strGetSysConfigValue("LoginInfo", "WaitingTime", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (!string.IsNullOrWhiteSpace(strWaitingTime) && strWaitingTime.Trim() != "0")
                {
                    // int.Parse throws on text that isn't a whole number, and nothing in Load
                    // catches it here.
                    int iWaitTime = int.Parse(strWaitingTime);
                    jalmeDor.Base.Control.UCMessageBoxEx.Show(strOverDue, iWaitTime, "", "");
                }
                else if (!string.IsNullOrWhiteSpace(strWaitingDate))
                {
                    // Example: a date 45 days back gives 45 / 30.0 = 1.5, which rounds up to 2, so
                    // 2 * 3 * 60 = 360 is passed to the box. A date 10 days ahead gives -0.33,
                    // which rounds up to 0. DateTime.Parse follows the culture set by
                    // SetTimeFormat.
                    DateTime dtmWaitingDate = DateTime.Parse(strWaitingDate);
                    var iDays = (DateTime.Now - dtmWaitingDate).Days;
                    double iCount = iDays / 30.0;
                    var iMonth = (int)Math.Ceiling(iCount);
                    iMonth = iMonth * 3 * 60;
                    jalmeDor.Base.Control.UCMessageBoxEx.Show(strOverDue, iMonth, "", "");
                }
                else
                {
                    jalmeDor.Base.Control.UCMessageBoxEx.Show(strOverDue, "温馨提示", null);
                }

            }
            //顶栏创建病区通知，配置字段为9719
            string strNotice = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9719", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strNotice == "1")
            {
                // Parameter 0205 fills the notice label; if 9719 isn't "1", the label keeps its
                // empty designer text.
                string strNoticeTitle = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0205", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                this.m_sbpNotes.Text = strNoticeTitle;
            }

            // m_mthStartLogin runs before the menu is built, so the login record and the global
            // s_frmMDIParent exist before clsMainFormTool starts.
            this.m_mthStartLogin();
            this.m_mnuMain.CanOverflow = true;
            this.m_objTool.m_mthInit(this.m_mnuMain);
            this.m_objTool.m_mthCreateMDIListItem();
            // Example: hjalriria name "A" and organ code "B" give "A（B） ", with full-width brackets
            // and a trailing space. An empty code gives "A" alone. The provincial block below may
            // replace both texts.
            this.m_sbpHjalririaName.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR + (String.IsNullOrEmpty(clsGlobalValueTool.m_OblGlobalHjalriria.m_strOrganCode) ? "" : "（" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strOrganCode + "） ");
            // Same pattern as the line above but without the trailing space: last name "A" and
            // national code "N" give "A（N）".
            this.m_sbpLoginUser.Text = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + (String.IsNullOrEmpty(clsGlobalValueTool.m_ObjGlobalEmployee.m_strNationalcode) ? "" : "（" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strNationalcode + "）");

            this.m_mthSetMdiBgImage(this._strBgImagePath);//设置mdi背景
            // Each top-level menu whose text ends in the nursing-form suffix gets its sub-items
            // from the EMR module through CreateCustomFormList.
            foreach (ToolStripItem item in m_mnuMain.Items)
            {
                if (item.Text != null && item.Text.EndsWith("护理表单")) // Mono's MDI window items have no Text
                {
                    this.CreateCustomFormList(item);
                }
            }

            //病区药房表格报警
            this.m_mthStartMedicine();



            // frmli is created by its field initializer, so this only matters if something has set
            // it to null.
            if (frmli == null) frmli = new frmXuanFu(Screen.PrimaryScreen.Bounds.Width - 100, Screen.PrimaryScreen.Bounds.Height - 100);
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("6435", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
                frmli.Show();

            //在线激活活动定时器
            this.m_timActiveOnline = new System.Timers.Timer();
            // System.Timers.Timer raises Elapsed on thread-pool threads. Handlers that touch
            // controls have to marshal to the UI thread, as m_timActiveOnline_Tick does with
            // BeginInvoke. The three timers tick every 2 s, 1 s and 60 s.
            this.m_timActiveOnline.Interval = 2000;
            this.m_timActiveOnline.Enabled = true;
            m_timActiveOnline.Elapsed += m_timActiveOnline_Tick;
            //时间更新Timer
            this.m_timDateTime = new System.Timers.Timer();
            this.m_timDateTime.Interval = 1000;
            this.m_timDateTime.Enabled = true;
            this.m_timDateTime.Elapsed += this.m_timDateTime_Tick;
            //释放内存
            this.tmrReleaseMemory = new System.Timers.Timer();
            this.tmrReleaseMemory.Interval = 60000;
            this.tmrReleaseMemory.Enabled = true;
            this.tmrReleaseMemory.Elapsed += this.tmrReleaseMemory_Tick;
            //自动更新
            string strParm = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0038", "0000000");
            if (strParm == "1")
            {
                string strDisplayTime = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0115", "0000000");
                if (!string.IsNullOrEmpty(strDisplayTime))
                {
                    // A value that isn't a number makes int.Parse throw. MinuteToMilliseconds
                    // turns minutes into milliseconds: "30" gives 1,800,000 ms.
                    int iDisplayTime = int.Parse(strDisplayTime);
                    this.tmrCheckUpdate = new System.Timers.Timer();
                    this.tmrCheckUpdate.Interval = MinuteToMilliseconds(iDisplayTime);
                    this.tmrCheckUpdate.Enabled = true;
                    tmrCheckUpdate.Elapsed += this.tmrCheckUpdate_Tick;
                    tmrCheckUpdate.Start();
                }
            }
            //启动消息监听
            jalmeDor.Base.RabbitMQMessage.Utility.clsPublic.RabbitMQListening();
            // The height works out to WorkingArea.Height: with bounds 1080 and working area 1040,
            // 1080 - (1080 - 1040) = 1040. The width is the full screen width.
            this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height - (Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height));
            //触发si医院 初始化
            this.m_thSiHomeInit();
            //省医保
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9042", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                try
                {
                    // Any load or call failure is swallowed, which leaves the status texts set
                    // above.
                    Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GZYBProvince.Gui.dll");
                    dynamic objPubliclass = assembly.CreateInstance(@"jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");
                    //获取院区信息
                    string strHosArea = null;
                    string strOperator = null;
                    objPubliclass.GetYBHostpitalInfo(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out strHosArea, out strOperator);

                    // Each label is overwritten only when its value comes back non-empty. These
                    // use half-width brackets, unlike the defaults above.
                    if (!string.IsNullOrEmpty(strHosArea))
                    {
                        this.m_sbpHjalririaName.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR + "(" + strHosArea + ")";
                    }

                    if (!string.IsNullOrEmpty(strOperator))
                    {
                        this.m_sbpLoginUser.Text = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + "(" + strOperator + ")";
                    }

                }
                catch { }

            }

        }

        /// <summary>
        /// Tries the path as given, then with ".\" in front (both relative to the current
        /// directory), then under the startup folder. Example: "Emr.Base.Gui.dll" is checked as
        /// "Emr.Base.Gui.dll", ".\Emr.Base.Gui.dll" and "&lt;StartupPath&gt;\Emr.Base.Gui.dll".
        /// Returns null if none of them exist.
        /// </summary>
        private string m_strGetValidPath(string strPath)
        {
            string str = strPath;
            if (File.Exists(str))
            {
                return str;
            }
            str = @".\" + strPath;
            if (File.Exists(str))
            {
                return str;
            }
            str = Application.StartupPath + @"\" + strPath;
            if (File.Exists(str))
            {
                return str;
            }
            return null;
        }

        /// <summary>
        /// Called once for each nursing-form menu item, so the assembly is looked up and an
        /// instance created on every call. A missing DLL or type means the item gets no entries.
        /// </summary>
        private void CreateCustomFormList(ToolStripItem p_objItem)
        {
            string assemblypath = this.m_strGetValidPath("Emr.Base.Gui.dll");

            Assembly EmrAssembly = assemblypath == null ? null : Assembly.LoadFrom(assemblypath);
            object EmrModuleTool;
            if (EmrAssembly != null)
                EmrModuleTool = EmrAssembly.CreateInstance("jalmeDor.Emr.Base.Gui.clsEmrModuleTool", true);
            else
                EmrModuleTool = null;

            Type t;
            if (EmrModuleTool != null)
                t = EmrModuleTool.GetType();
            else
                t = null;

            if (t != null)
            {
                MethodInfo SetChartEvent = t.GetMethod("m_mthSetEmrModuleMemuNew");
                // If the type has no public method of that name, GetMethod returns null and this
                // call throws to the caller. The item and this form are passed so the module can
                // add entries and open children here.
                SetChartEvent.Invoke(EmrModuleTool, new object[] { p_objItem, this });
            }

        }
        #endregion
        #region set status
        public void m_mthSetCurPatient(string p_strPatient)
        {
            this.m_sbpCurPatient.Text = p_strPatient;
        }
        #endregion
        #region 启动登录
        /// <summary>
        /// Called from Load and after a successful re-login. Both steps below swallow their
        /// exceptions, so a failed insert leaves m_lngLoginID unchanged.
        /// </summary>
        private void m_mthStartLogin()
        {
            clsLoginSetValueTool objLoginInfo = new clsLoginSetValueTool();
            try
            {
                // The time sync and s_frmMDIParent come first, so the login record and any code
                // that looks up the main window see them.
                clsLoginSetValueTool.m_mthSyncTime();

                //设置全局主窗口名称
                clsGlobalValueTool.s_frmMDIParent = this;

                //获取客户端名称
                string strCLientName = clsGlobalValueTool.m_strGetMachineName();
                //获取IP地址
                string strIPAddress = clsGlobalValueTool.m_strGetIPAddress();
                string strMacAddress = "";
                // The new record's id comes back through out m_lngLoginID. The MAC address is sent
                // as an empty string.
                string strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

                /*登录成功,开始记录登录信息.*/
                //记录用户登录信息
                long result = objLoginInfo.m_lngInsertLoginInfo(
                    strCLientName,
                    strIPAddress,
                    System.DateTime.Now,
                    strMacAddress,
                    strEmpID,
                    out m_lngLoginID);
                /*记录完毕*/
            }
            catch (Exception ex)
            {
                // Failures are dropped without logging; the reminder thread below still starts.
                String strEx = ex.Message;
            }
            finally
            {
                objLoginInfo = null;
            }


            try
            {
                // A background thread doesn't keep the process alive when the main form closes.
                Thread thrRequestMessage = new Thread(new ThreadStart(this.m_mthShowRemindMessageForm));
                thrRequestMessage.Name = "RemindMessage";
                thrRequestMessage.IsBackground = true;
                thrRequestMessage.Start();
            }
            catch (Exception ex)
            {
                String strEx = ex.Message;
            }
        }

        /// <summary>
        /// Called from FormClosing when the close goes ahead, and from m_mthRelogin. It writes the
        /// exit time for m_lngLoginID, then clears the session state this form holds. Any exception
        /// is swallowed, and the state after the throw point stays as it was.
        /// </summary>
        private void m_mthEndLogin()
        {
            clsLoginSetValueTool objLoginInfo = new clsLoginSetValueTool();
            try
            {

                clsGetCurrentTime objCurrntTm = new clsGetCurrentTime();

                //记录退出系统时间
                long result = objLoginInfo.m_lngUpdateLoginInfo(
                    m_lngLoginID,
                   objCurrntTm.m_dtmDateTimeNow());
                
                objLoginInfo = null;

                /*登录退出完成*/
                m_lngLoginID = 0;
                // Clearing m_cntEMR makes later activations and docked-content requests skip it
                // until it is assigned again.
                this.m_cntEMR = null;
                this.m_mthSetCurPatient(String.Empty);

                // frmConsultation is late-bound, so Close and Dispose are resolved when they run.
                if (frmConsultation != null)
                {
                    frmConsultation.Close();
                    frmConsultation.Dispose();
                }
            }
            catch (Exception ex)
            {
                String strEx = ex.Message;
            }
        }
        #endregion

        #region public接口
        public bool m_mthRelogin()
        {
            #region ini data
            // Globals and the menu are cleared first, so nothing opened during the re-login sees
            // the previous user.
            clsGlobalValueTool.m_ObjGlobalEmployee = null;
            frmMDI_Child_Base.CurrentLoginInfo = null;
            clsGlobalValueTool.s_objGlobalPatient = null;
            this.m_mnuMain.Items.Clear();
            #endregion
            #region 关闭所有已打开的窗体
            // Children are copied into an array before closing, so each Close is called on a fixed
            // list of forms.
            Form[] forms = new Form[this.MdiChildren.Length];
            for (int i = 0; i < forms.Length; i++)
            {
                forms[i] = this.MdiChildren[i];
            }
            for (int i = 0; i < forms.Length; i++)
            {
                forms[i].Close();
            }

            // Closing a form removes it from OpenForms. Decrementing both i and the count keeps
            // the index on the form that moved down. Example: [main, A, B]: at i = 1, A closes,
            // the list becomes [main, B] with count 2, and i goes back to 0 and then to 1, so B is
            // closed next. Forms named like this one are kept.
            int intFormCount = Application.OpenForms.Count;
            for (int i = 0; i < intFormCount; i++)
            {
                Form frm = Application.OpenForms[i];
                if (frm.Name != this.Name)
                {
                    frm.Close();
                    intFormCount--;
                    i--;
                }
            }
            #endregion
            //在登陆前保证docking窗口不会出现
            if (m_dkmManager != null) m_dkmManager.HideAllContents();
            #region endLogin
            // The old session ends after its windows are closed and before the login dialog, so
            // the exit time is recorded even if the new login is declined.
            m_mthEndLogin();
            #endregion
            // A disposed floating window is replaced here, before the settings check and before a
            // re-login can show it again.
            if(frmli.IsDisposed)frmli = new frmXuanFu(Screen.PrimaryScreen.Bounds.Width - 100, Screen.PrimaryScreen.Bounds.Height - 100);
            this.WindowState = FormWindowState.Minimized;
            //浮动图片，配置字段为6435，为1时不显示浮动图片;
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("6435", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                frmli.Hide();
            // Loads Base.Login.dll by path; a missing file or type throws out of this method to
            // FormClosing.
            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Base.Login.dll");
            dynamic iilogin = assembly.CreateInstance("jalmeDor.Base.Login.clsInitLogin");
            // True means a new user logged in. The menu is then rebuilt through the same steps as
            // Load, but the status texts use a simpler format without codes.
            if (iilogin.m_blnReLogin())
            {
                this.WindowState = FormWindowState.Maximized;
                this.m_mthStartLogin();
                //更新菜单栏
                this.m_objTool.m_mthInit(m_mnuMain);
                this.m_objTool.m_mthCreateMDIListItem();
                //更新状态栏
                this.m_sbpHjalririaName.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR;
                this.m_sbpLoginUser.Text = @"当前用户:" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                foreach (ToolStripItem item in m_mnuMain.Items)
                {
                    if (item.Text != null && item.Text.EndsWith("护理表单"))
                    {
                        this.CreateCustomFormList(item);
                    }
                }
                // Returning true makes FormClosing cancel the close, so the application keeps
                // running for the new user.
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Only "EMR" is recognized; other names, or a null m_cntEMR, do nothing.
        /// </summary>
        public void m_mthShowDocingContent(string p_strContentName)
        {
            switch (p_strContentName)
            {
                case "EMR":
                    if (this.m_cntEMR != null) m_dkmManager.ShowContent(this.m_cntEMR);
                    break;
            }
        }
        #endregion

        #region formClose
        private void frmMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {

            // m_blnActivateMsgReceiving starts false, and the constructor's settings check only
            // ever sets it to false.
            if (m_blnActivateMsgReceiving)
            {
                if (clsObjectGenerator.ltServers.Count <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("退出系统前需要释放资源，请稍候。", "eMediSys", System.Windows.Forms.MessageBoxButtons.OK);

                    this.Cursor = Cursors.WaitCursor;
                    this.Cursor = Cursors.Default;
                }
            }
            // All three timers are turned off here. tmrCheckUpdate is left running, because it is
            // stopped only in the log-off branch of FormClosing.
            if (this.m_timActiveOnline != null) this.m_timActiveOnline.Enabled = false;
            //时间更新Timer
            if (this.m_timDateTime != null) this.m_timDateTime.Enabled = false;
            //释放内存
            if (this.tmrReleaseMemory != null) this.tmrReleaseMemory.Enabled = false;

            //关闭放大镜
            string strFrmAmp = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1500", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The colposcopy module is closed only when parameter 1500 has any non-blank value;
            // load or call errors are swallowed.
            if (!string.IsNullOrWhiteSpace(strFrmAmp))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Valrilor.Colposcopy.Interface.dll");
                    dynamic iilogin = assembly.CreateInstance("Valrilor.Colposcopy.Interface.ValrilorColposcopyInterface");
                    iilogin.m_mthCloseColposcopy();
                }
                catch { }
            }


            string DeleteFiles = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0038", "0000000");
            if (DeleteFiles == "1")
            {
                try
                {
                    Process p = new Process();
                    p.StartInfo.Arguments = "MOVE_FILES";
                    // FileName is relative here, unlike the full StartupPath-based path used in
                    // tmrCheckUpdate_Tick, so it depends on the current directory. Start failures
                    // are logged.
                    p.StartInfo.FileName = "AutoUpdate.exe";
                    p.Start();
                }
                catch (System.Exception exError)
                {
                    clsLogText log = new clsLogText();
                    log.LogError(string.Format("移动更新临时文件夹下的文件时出错，详细信息：{0}", exError));
                }
            }
            // Runs last, after timers and modules are shut down. It does nothing unless setting
            // 9112 is "1".
            this.m_thSiHomeExit();
        }
        /// <summary>
        /// 处理内存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrReleaseMemory_Tick(object sender, EventArgs e)
        {
            // Runs every 60 s on a thread-pool thread.
            clsFixMemory.FlushMemory(true);
        }

        private void m_timDateTime_Tick(object sender, EventArgs e)
        {
            // Runs every second on a thread-pool thread; clsMainFormTool updates the clock label.
            this.m_objTool.m_mthSetDateTime();
        }
        /// <summary>
        /// 每次定时器调用都检查升级情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrCheckUpdate_Tick(object sender, EventArgs e)
        {
            #region 启动自动更新
            try
            {
                Process p = new Process();
                p.StartInfo.Arguments = "DOWNLOAD_FILES";
                p.StartInfo.UseShellExecute = true;
                // Each tick starts a new AutoUpdate process with DOWNLOAD_FILES and doesn't wait
                // for it, so a slow download can overlap the next tick.
                p.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + @"\AutoUpdate.exe";
                p.Start();
            }
            catch (System.Exception exError)
            {
                clsLogText log = new clsLogText();
                log.LogError(string.Format("打开自动更新出现异常，详细信息：{0}", exError));
            }
            #endregion

        }
        #endregion

        #region 关闭系统
        private void frmMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool blnDisableButton;
            // The dialog disables one of its buttons when the menu is empty, as it is after a
            // failed re-login has cleared it.
            blnDisableButton = (this.m_mnuMain.Items.Count <= 0);
            frmLogout objShowDialog = new frmLogout(blnDisableButton);
            objShowDialog.ShowDialog(this);
            // Results are 0 cancel, 1 logoff, 2 forced Windows logoff, 3 forced shutdown and 4
            // re-login. For 2, a shutdown that goes ahead and any other value, e.Cancel keeps the
            // value it came in with.
            if (objShowDialog.m_intSelectResult == 0)
            { //取消
                e.Cancel = true;
            }
            else if (objShowDialog.m_intSelectResult == 1)
            { //注销………
                this.m_mthLoginOff();
                // Log-off stops all four timers, including tmrCheckUpdate, which FormClosed leaves
                // alone.
                if (m_timActiveOnline != null) this.m_timActiveOnline.Stop();
                if (m_timDateTime != null) this.m_timDateTime.Stop();
                if (tmrReleaseMemory != null) this.tmrReleaseMemory.Stop();
                if (tmrCheckUpdate != null) tmrCheckUpdate.Stop();
                m_blnNotActive = true;
                e.Cancel = false;
            }
            else if (objShowDialog.m_intSelectResult == 2)
            { //强制注销
                // Forced log-off of Windows (flags 4). The return value isn't checked, and
                // e.Cancel keeps its incoming value.
                ExitWindowsEx(EWX_LOGOFF | EWX_FORCE, 0);
            }
            else if (objShowDialog.m_intSelectResult == 3)
            { //关机
                m_blnNotActive = true;
                // The privilege must be enabled before the call, or Windows refuses the shutdown.
                // On failure, 0 is returned, the close is cancelled and the activation guard is
                // cleared again.
                m_mthEnableShutdownPrivilege();
                if (ExitWindowsEx(EWX_SHUTDOWN | EWX_FORCE, 0) == 0)
                {
                    m_blnNotActive = false;
                    e.Cancel = true;
                    clsMessageBox.Show("关机失败。");
                }
            }
            else if (objShowDialog.m_intSelectResult == 4)
            { //重新登录
                // A successful re-login keeps the form open. A declined one lets the close
                // continue, and m_mthEndLogin below then runs again.
                if (m_mthRelogin())
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
            // Runs for every choice that lets the form close, including the forced Windows log-off
            // and a successful shutdown request.
            if (!e.Cancel)
            {
                //保存用户下线信息
                this.m_mthEndLogin();
                // 释放RabbitMQ
                jalmeDor.Base.RabbitMQMessage.Utility.clsPublic.RabbitMQDispose();
            }
        }
        #endregion

        #region handle menu
        private void m_mnuMain_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // Any item added with empty Text is hidden rather than removed (Mono's MDI window
            // items come with no Text at all).
            if (string.IsNullOrEmpty(e.Item.Text))
            {
                e.Item.Visible = false;
            }
        }

        /// <summary>
        /// An empty path skips everything. Only the first MdiClient is used, and a missing file
        /// leaves its background unchanged.
        /// </summary>
        private void m_mthSetMdiBgImage(string p_strBgImagePath)
        {
            if (p_strBgImagePath != string.Empty)
            {
                foreach (Control ctl in this.Controls)
                {
                    if (ctl.GetType().ToString() == "System.Windows.Forms.MdiClient")
                    {
                        MdiClient MDIClient = ctl as MdiClient;

                        if (File.Exists(p_strBgImagePath))
                        {
                            Image aimage = new Bitmap(p_strBgImagePath);
                            // Scaled to the working area less the menu and status strip heights.
                            // Example: a 1920 x 1040 working area with a 25-pixel menu and a
                            // 19-pixel status strip gives 1920 x 996.
                            Bitmap bimage = new Bitmap(aimage, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height - this.m_mnuMain.Height - this.statusStrip.Height);
                            
                            MDIClient.BackgroundImage = bimage;
                        }
                        break;
                    }
                }
            }
        }
        #endregion

        #region handle toolbar
        private void m_tlbMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every toolbar click goes to clsMainFormTool, which decides what each item does.
            this.m_objTool.p_mthToolbar_Click(e.ClickedItem);
        }
        #endregion

        #region Util

        /// <summary>
        /// The instance is kept in frmConsultation so m_mthEndLogin can close it later. A missing
        /// DLL, type or m_mthShow method throws to the caller.
        /// </summary>
        public void ShowForm2()
        {
            Assembly assembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\Emr.EditorTool.dll");
            Type type = assembly.GetType("Emr.Editor.frmConsultation");
            this.frmConsultation = assembly.CreateInstance("Emr.Editor.frmConsultation");
            MethodInfo printMethod = type.GetMethod("m_mthShow");
            printMethod.Invoke(this.frmConsultation, null);
        }
        //提示消息窗体
        private void m_mthShowRemindMessageForm()
        {
            // Runs on the RemindMessage thread started by m_mthStartLogin. A null or empty role
            // list leaves blnRes false.
            Boolean blnRes = false;
            //判断当前用户角色是否允许接收会诊消息
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole != null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.Length > 0)
            {
                for (Int32 i = 0; i < clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.Length; i++)
                {
                    if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole[i].m_strNAME_VCHR == "接收会诊通知")
                    {
                        blnRes = true;
                        break;
                    }
                }
            }
            if (!blnRes) return;
        }
        #endregion

        #region MainForm control event
        /// <summary>
        /// Each title-bar button first asks clsMainFormTool to close its slide-out, so it never
        /// stays open over a changed window.
        /// </summary>
        private void pibMin_Click(object sender, EventArgs e)
        {
            this.m_objTool.CloseSlideOut();
            WindowState = FormWindowState.Minimized;
        }

        private void pibMax_Click(object sender, EventArgs e)
        {
            this.m_objTool.CloseSlideOut();
            // Toggles between maximized and normal. OnPaint then swaps the button image to match.
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
            }
            else
            {
                WindowState = FormWindowState.Maximized;
            }
        }
        private void pibClose_Click(object sender, EventArgs e)
        {
            this.m_objTool.CloseSlideOut();
            // Close raises FormClosing, which shows the log-off dialog.
            Close();
        }
        private void pibMin_MouseHover(object sender, EventArgs e)
        {

        }
        #endregion

        #region NetStatus

        /// <summary>
        /// 在线激活状态
        /// </summary>
        private void m_timActiveOnline_Tick(object sender, ElapsedEventArgs e)
        {
            // The ping runs here on a thread-pool thread every 2 s. Any string other than the
            // three names maps to red.
            string strColorStatus = p_strNetStatusColor();
            Color clrStatus;
            switch (strColorStatus)
            {
                case "green":
                    clrStatus = Color.Green;
                    break;
                case "yellow":
                    clrStatus = Color.Yellow;
                    break;
                case "red":
                    clrStatus = Color.Red;
                    break;
                default:
                    clrStatus = Color.Red;
                    break;
            }
            // The label belongs to the UI thread, so the color change is posted there with
            // BeginInvoke instead of being set from the timer thread.
            this.BeginInvoke((MethodInvoker)delegate { m_sbpNetSpeed.BackColor = clrStatus; });
        }
        private void m_mthLoginOff()
        {
            // Only builds clsLoginSetValueTool; an exception from its constructor is logged and
            // not rethrown.
            clsLoginSetValueTool objLoginInfo = null;
            try
            {
                objLoginInfo = new clsLoginSetValueTool();

            }
            catch (Exception exError)
            {
                clsLogText logText = new clsLogText();
                logText.LogError(exError);
            }
        }
        /// <summary>
        /// The result starts as "red" and changes only on a successful reply: 60 ms or less gives
        /// green, 61 to 99 ms gives yellow, and 100 ms or more keeps red. Example: a 75 ms reply
        /// gives "yellow". An exception returns "red".
        /// </summary>
        public string p_strNetStatusColor()
        {
            System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
            System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions();
            //是否分段传输 
            options.DontFragment = true;
            string strStatus = "red";
            // A 33-byte ASCII payload; fragmentation is turned off, so the packet must pass
            // unsplit.
            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
            // Timeout in milliseconds for Ping.Send.
            int timeout = 5;
            System.Net.NetworkInformation.PingReply reply = null;
            try
            {
                reply = pingSender.Send("netcheck.example", timeout, buffer, options);
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    if (reply.RoundtripTime < 60 || reply.RoundtripTime == 60)
                    {
                        strStatus = "green";
                    }
                    else if (reply.RoundtripTime < 100 && reply.RoundtripTime > 60)
                    {
                        strStatus = "yellow";
                    }
                    else if (reply.RoundtripTime > 100 && reply.RoundtripTime == 100)
                    {
                        strStatus = "red";
                    }
                }
            }
            catch (Exception errorEx)
            {
                return "red";
            }
            finally
            {
                pingSender.Dispose();
                options = null;
                pingSender = null;
                reply = null;
            }
            return strStatus;
        }

        /// <summary>
        /// Shared by all three title buttons. The close button turns red under the pointer; min and
        /// max take a darker blue.
        /// </summary>
        private void pibMin_MouseMove(object sender, MouseEventArgs e)
        {
            if (((PictureBox)sender).Name == "pibClose")
            {
                this.pibClose.BackColor = Color.Red;
            }
            else
            {
                ((PictureBox)sender).BackColor = Color.FromArgb(76, 107, 129);
            }
        }

        /// <summary>
        /// Restores the title-bar blue that the designer gives all three buttons.
        /// </summary>
        private void pibMin_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackColor = Color.FromArgb(58, 151, 238);
        }
        #endregion
        #region 病区药房表格报警
        /// <summary>
        /// 病区药房表格报警
        /// </summary>
        private void m_mthStartMedicine()
        {
            // m_mthShowMedicineForm already catches and logs its own errors, so this outer catch
            // rarely sees anything.
            try
            {
                m_mthShowMedicineForm();
            }
            catch (Exception ex)
            {
                String strEx = ex.Message;
            }
        }
        /// <summary>
        /// 病区药房表格报警
        /// </summary>
        private void m_mthShowMedicineForm()
        {
            try
            {
                // Runs only when setting 1612 is "1" and the user has the stock-limit reminder
                // role. A null role array makes Count throw, and that is logged below.
                string str = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1612", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (str == "1")
                {
                    jalmeDor.Base.Global.Data.clsGlobalRoleVO[] vos = clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole;
                    if (vos.Count(k => k.m_strNAME_VCHR == "库存下限提醒权限") > 0)
                    {
                        string str2 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("5012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Med.Store.Base.Gui.dll");
                        // The local c hides the class's border-color field c inside this block.
                        // Parameter 5012 is handed to ShowDST.
                        dynamic c = assembly.CreateInstance("jalmeDor.Med.Store.Base.Gui.frmMedicineLimit");
                        c.TopMost = true;
                        c.ShowDST(str2);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex);
            }
        }
        #endregion
        /// <summary>
        /// Minimizing hides the floating window; any other size change shows it again unless
        /// setting 6435 is "1". While frmli is disposed nothing happens, until m_mthRelogin
        /// replaces it.
        /// </summary>
        private void frmMainForm_SizeChanged(object sender, EventArgs e)
        {
            if (!frmli.IsDisposed)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    if (frmli != null)
                    {
                        if (frmli.Visible) frmli.Hide();
                    }
                }
                else
                {
                    if (frmli != null)
                    {
                        //浮动图片，配置字段为6435，为1时不显示浮动图片;
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("6435", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
                        {
                            if (!frmli.Visible) frmli.Show();
                        }
                    }
                    else
                    {
                        //浮动图片，配置字段为6435，为1时不显示浮动图片;
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("6435", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
                        {
                            frmli = new frmXuanFu(Screen.PrimaryScreen.Bounds.Width - 100, Screen.PrimaryScreen.Bounds.Height - 100);
                            frmli.Show();
                        }
                    }
                }
            }
        }

        private void pibTitle_Click(object sender, EventArgs e)
        {
            this.m_objTool.CloseSlideOut();
        }

        private void pibTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // pibTitle doesn't move inside the form, so e keeps measuring from the same
                // origin. Example: pressed at (100, 10) and moved to (130, 15), the form shifts 30
                // right and 5 down. frmname shares these handlers, so dragging works on the title
                // text too.
                this.Location = new Point(Location.X + e.X - mPoint.X, Location.Y + e.Y - mPoint.Y);  
            }
        }

        private void pibTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Saved so the next left-button MouseMove can work out how far the pointer has moved.
            mPoint = new Point(e.X, e.Y);  
        }

        private const int timerInterval = 60000;

        /// <summary>
        /// Minutes to milliseconds: 5 gives 300,000. The product is an int, so values above 35,791
        /// overflow into a negative number, and the Timer.Interval setter throws on values of zero
        /// or less.
        /// </summary>
        private static int MinuteToMilliseconds(int v)
        {
            return v * timerInterval;
        }

        #region SI医院初始化
        /// <summary>
        /// Runs from Load only when setting 9112 is "1". Employee fields are wrapped in CDATA, so
        /// characters like &lt; and &amp; in them don't break the XML. Loading isn't guarded, so a
        /// missing DLL throws out of Load.
        /// </summary>
        private void m_thSiHomeInit()
        {
            int intResult;
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9112", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Valrilor.SiHome.dll");
                dynamic iilogin = assembly.CreateInstance("jalmeDor.Valrilor.SiHomePublic.clsSiHomePublic");

                StringBuilder strwrMessage = new StringBuilder(256);
                strwrMessage.Append("<Params>");
                strwrMessage.Append("<Doctor>");
                strwrMessage.Append("<UserName><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR + "]]></UserName>");
                strwrMessage.Append("<DeptCode><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID + "]]></DeptCode>");
                strwrMessage.Append("<DeptName><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDName + "]]></DeptName>");
                strwrMessage.Append("<UserCode><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR + "]]></UserCode>");
                strwrMessage.Append("<RealName><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + "]]></RealName>");
                strwrMessage.Append("<SystemType><![CDATA[住院工作站]]></SystemType>");
                strwrMessage.Append("</Doctor>");
                strwrMessage.Append("</Params>");
                // The interface is called with the InitInterface action; its integer result isn't
                // checked.
                intResult = iilogin.callSiHome("InitInterface", strwrMessage.ToString());
            }

        }
        private void m_thSiHomeExit()
        {
            //处理SI医院接口
            int intResult;
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9112", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Valrilor.SiHome.dll");
                dynamic iilogin = assembly.CreateInstance("jalmeDor.Valrilor.SiHomePublic.clsSiHomePublic");

                StringBuilder strwrMessage = new StringBuilder(256);
                strwrMessage.Append("<Params>");
                strwrMessage.Append("<Doctor>");
                strwrMessage.Append("<UserName><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR + "]]></UserName>");
                strwrMessage.Append("<DeptCode><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID + "]]></DeptCode>");
                strwrMessage.Append("<DeptName><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDName + "]]></DeptName>");
                strwrMessage.Append("<UserCode><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR + "]]></UserCode>");
                strwrMessage.Append("<RealName><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + "]]></RealName>");
                strwrMessage.Append("<SystemType><![CDATA[住院工作站]]></SystemType>");
                strwrMessage.Append("</Doctor>");
                strwrMessage.Append("</Params>");
                // Sends the same employee XML with the Dispose action, and like the init call it
                // runs only when setting 9112 is "1". Exceptions reach FormClosed.
                intResult = iilogin.callSiHome("Dispose", strwrMessage.ToString());

            }
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// components holds the tool tips and image lists; disposing it releases them along with
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking follows the order of the Controls collection. pibTitle is added last so it docks
        /// outermost at the top, and the labels and picture boxes added first sit above it in
        /// z-order, so they stay visible on the title strip. toolStripStatusLabel1 springs to fill
        /// the spare width, which pushes the network labels to the right edge. m_sbpNetSpeed has no
        /// text, and its back color shows the ping result. The image-list loops give indices 0 to
        /// 18 and 0 to 32 blank keys, and the named small-image keys start at index 33.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainForm));
            this.toolTip = new ToolTip(this.components);
            this.m_mnuMain = new MenuStrip();
            this.m_sbpTime = new ToolStripStatusLabel();
            this.statusStrip = new StatusStrip();
            this.m_sbpHjalririaName = new ToolStripStatusLabel();
            this.m_sbpLoginUser = new ToolStripStatusLabel();
            this.m_sbpCurPatient = new ToolStripStatusLabel();
            this.m_sbpNotes = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.m_sbpNetSpeed = new ToolStripStatusLabel();
            this.m_tlbMain = new ToolStrip();
            this.imlToolbar = new ImageList(this.components);
            this.m_imgSmallImages = new ImageList(this.components);
            this.m_imlMenu = new ImageList(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.frmname = new Label();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.pibMin = new PictureBox();
            this.pibMax = new PictureBox();
            this.pibClose = new PictureBox();
            this.pibTitle = new PictureBox();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pibMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pibMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pibClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pibTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // m_mnuMain
            // 
            this.m_mnuMain.BackColor = Color.FromArgb(242, 241, 241);
            this.m_mnuMain.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_mnuMain.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.m_mnuMain.Location = new Point(0, 37);
            this.m_mnuMain.Name = "m_mnuMain";
            this.m_mnuMain.Padding = new Padding(7, 2, 0, 2);
            this.m_mnuMain.Size = new Size(1026, 4);
            this.m_mnuMain.TabIndex = 10;
            this.m_mnuMain.Text = "MenuStrip";
            this.m_mnuMain.ItemAdded += new ToolStripItemEventHandler(this.m_mnuMain_ItemAdded);
            this.m_mnuMain.Paint += new PaintEventHandler(this.m_mnuMain_Paint);
            // 
            // m_sbpTime
            // 
            this.m_sbpTime.AutoSize = false;
            this.m_sbpTime.BackColor = Color.FromArgb(232, 236, 239);
            this.m_sbpTime.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.m_sbpTime.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_sbpTime.Name = "m_sbpTime";
            this.m_sbpTime.Size = new Size(150, 14);
            this.m_sbpTime.ToolTipText = "当前系统时间";
            // 
            // statusStrip
            // 
            this.statusStrip.AutoSize = false;
            this.statusStrip.BackColor = Color.FromArgb(232, 236, 239);
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.m_sbpTime,
            this.m_sbpHjalririaName,
            this.m_sbpLoginUser,
            this.m_sbpCurPatient,
            this.m_sbpNotes,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.m_sbpNetSpeed});
            this.statusStrip.Location = new Point(0, 673);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new Padding(1, 0, 16, 0);
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new Size(1026, 19);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // m_sbpHjalririaName
            // 
            this.m_sbpHjalririaName.BackColor = Color.FromArgb(232, 236, 239);
            this.m_sbpHjalririaName.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.m_sbpHjalririaName.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_sbpHjalririaName.Name = "m_sbpHjalririaName";
            this.m_sbpHjalririaName.Padding = new Padding(5, 0, 5, 0);
            this.m_sbpHjalririaName.Size = new Size(14, 14);
            this.m_sbpHjalririaName.ToolTipText = "客户名称";
            // 
            // m_sbpLoginUser
            // 
            this.m_sbpLoginUser.AutoSize = false;
            this.m_sbpLoginUser.BackColor = Color.FromArgb(232, 236, 239);
            this.m_sbpLoginUser.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.m_sbpLoginUser.Name = "m_sbpLoginUser";
            this.m_sbpLoginUser.Size = new Size(150, 14);
            this.m_sbpLoginUser.ToolTipText = "当前登录用户";
            // 
            // m_sbpCurPatient
            // 
            this.m_sbpCurPatient.AutoSize = false;
            this.m_sbpCurPatient.BackColor = Color.FromArgb(232, 236, 239);
            this.m_sbpCurPatient.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.m_sbpCurPatient.Name = "m_sbpCurPatient";
            this.m_sbpCurPatient.Size = new Size(200, 14);
            // 
            // m_sbpNotes
            // 
            this.m_sbpNotes.AutoSize = false;
            this.m_sbpNotes.BackColor = Color.FromArgb(232, 236, 239);
            this.m_sbpNotes.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.m_sbpNotes.Name = "m_sbpNotes";
            this.m_sbpNotes.Size = new Size(280, 14);
            this.m_sbpNotes.ToolTipText = "通知栏";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(124, 14);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(60, 14);
            this.toolStripStatusLabel2.Text = "网络状况";
            // 
            // m_sbpNetSpeed
            // 
            this.m_sbpNetSpeed.AutoSize = false;
            this.m_sbpNetSpeed.AutoToolTip = true;
            this.m_sbpNetSpeed.Name = "m_sbpNetSpeed";
            this.m_sbpNetSpeed.Size = new Size(10, 14);
            this.m_sbpNetSpeed.ToolTipText = "网络连接状况（绿色：优；黄色：良；红色：差）";
            // 
            // m_tlbMain
            // 
            this.m_tlbMain.BackColor = Color.FromArgb(242, 241, 241);
            this.m_tlbMain.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.m_tlbMain.Location = new Point(0, 41);
            this.m_tlbMain.Name = "m_tlbMain";
            this.m_tlbMain.Size = new Size(1026, 25);
            this.m_tlbMain.TabIndex = 1;
            this.m_tlbMain.Text = "ToolStrip";
            this.m_tlbMain.ItemClicked += new ToolStripItemClickedEventHandler(this.m_tlbMain_ItemClicked);
            // 
            // imlToolbar
            // 
            this.imlToolbar.ImageStream = ((ImageListStreamer)(resources.GetObject("imlToolbar.ImageStream")));
            this.imlToolbar.TransparentColor = Color.Transparent;
            for (int i = 0; i <= 18; i++)
            {
                this.imlToolbar.Images.SetKeyName(i, "");
            }
            this.imlToolbar.Images.SetKeyName(19, "book_addressHS.png");
            this.imlToolbar.Images.SetKeyName(20, "nurse.png");
            // 
            // m_imgSmallImages
            // 
            this.m_imgSmallImages.ImageStream = ((ImageListStreamer)(resources.GetObject("m_imgSmallImages.ImageStream")));
            this.m_imgSmallImages.TransparentColor = Color.Transparent;
            for (int i = 0; i <= 32; i++)
            {
                this.m_imgSmallImages.Images.SetKeyName(i, "");
            }
            string[] smallImageKeys = new string[] {
                "01.GIF", "00.GIF", "msnmessenger.png", "13.GIF", "17.GIF", "21.GIF", "28.GIF", "ie4.0buf.ico",
                "IE4POWER.ICO", "Messenger_01.png", "Messenger_02.png", "Messenger_03.png", "Messenger_04.png",
                "Messenger_08.png", "Messenger_09.png", "Chart5.ico", "2.ico", "11.ico", "13.ico", "14.ico",
                "16.ico", "18.GIF", "18.ico", "020.GIF", "21.ico", "22.ico", "24.ico", "26.ico", "27.GIF",
                "30.ico", "32.GIF", "33.jpg", "35.ico", "39.ico", "045.GIF", "050.GIF", "54.jpg", "74.jpg",
                "083.GIF", "084.GIF", "089.GIF", "092.GIF", "095.GIF", "95.jpg", "96.jpg", "098.GIF", "99.jpg",
                "107.jpg", "113.GIF", "116.GIF", "119.GIF", "125.GIF", "131.GIF", "134.GIF", "137.GIF",
                "143.GIF", "146.GIF", "154.GIF", "158.GIF", "178.GIF", "184.GIF", "189.GIF", "201.GIF",
                "232.GIF", "235.GIF", "242.GIF", "257.GIF", "270.GIF", "276.GIF", "282.GIF", "290.GIF",
                "b.ico", "Bookshelf.ico", "Chart5.ico", "CHEMICAL.ICO", "Chemistry.ico", "clipboard01.ico",
                "clipboard02.ico", "Clipboard.ico", "ClipMate.ico", "d.ico", "Email.ico", "f.ico",
                "GRAPH3.ICO", "GRAPH4.ICO", "GRAPH15.ICO", "HaoSc23_984_20052511435371.jpg", "Hint.ico",
                "Log File LOG.ico", "MISC2030.ICO", "MISC2031.ICO", "MISC2032.ICO", "Note.ico", "OE2.png",
                "OE.png", "Osx01.jpg", "Osx41.jpg", "Osx42.jpg", "Recycle.ico", "Text Document TXT.ico",
                "Utl Stickies.ico", "WMP_02.png", "WRITE3.ICO", "针筒2.ico", "10.ico", "s6.ico", "s16.ico",
                "s18.ico", "s20.ico", "s25.ico", "s28.ico", "s30.ico", "听筒.ico", "胸透视.ico", "血瓶.ico",
                "药瓶1.ico", "针瓶.ico", "镇痛32.png", "麻醉用药定义.png", "手术空闲32.png", "手术中32.png",
                "spliter.ico" };
            for (int i = 0; i < smallImageKeys.Length; i++)
            {
                this.m_imgSmallImages.Images.SetKeyName(33 + i, smallImageKeys[i]);
            }
            // 
            // m_imlMenu
            // 
            this.m_imlMenu.ImageStream = ((ImageListStreamer)(resources.GetObject("m_imlMenu.ImageStream")));
            this.m_imlMenu.TransparentColor = Color.Transparent;
            this.m_imlMenu.Images.SetKeyName(0, "");
            this.m_imlMenu.Images.SetKeyName(1, "");
            // 
            // frmname
            // 
            this.frmname.BackColor = Color.FromArgb(58, 151, 238);
            this.frmname.FlatStyle = FlatStyle.Popup;
            this.frmname.Font = new Font("微软雅黑", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.frmname.ForeColor = Color.White;
            this.frmname.Location = new Point(112, 8);
            this.frmname.Name = "frmname";
            this.frmname.Size = new Size(716, 22);
            this.frmname.TabIndex = 20;
            this.frmname.MouseDown += new MouseEventHandler(this.pibTitle_MouseDown);
            this.frmname.MouseMove += new MouseEventHandler(this.pibTitle_MouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(58, 151, 238);
            this.label1.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(49, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 25);
            this.label1.TabIndex = 22;
            this.label1.Text = "云HIS";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.FromArgb(58, 151, 238);
            this.pictureBox1.Image = jalmeDor.Base.MainForm.Properties.Resources.logo_白色;
            this.pictureBox1.Location = new Point(10, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(37, 37);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // pibMin
            // 
            this.pibMin.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pibMin.BackColor = Color.FromArgb(58, 151, 238);
            this.pibMin.Image = jalmeDor.Base.MainForm.Properties.Resources.缩小_透明;
            this.pibMin.Location = new Point(907, 0);
            this.pibMin.Name = "pibMin";
            this.pibMin.Size = new Size(39, 36);
            this.pibMin.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pibMin.TabIndex = 16;
            this.pibMin.TabStop = false;
            this.pibMin.Click += new EventHandler(this.pibMin_Click);
            this.pibMin.MouseLeave += new EventHandler(this.pibMin_MouseLeave);
            this.pibMin.MouseHover += new EventHandler(this.pibMin_MouseHover);
            this.pibMin.MouseMove += new MouseEventHandler(this.pibMin_MouseMove);
            // 
            // pibMax
            // 
            this.pibMax.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pibMax.BackColor = Color.FromArgb(58, 151, 238);
            this.pibMax.Image = jalmeDor.Base.MainForm.Properties.Resources.缩小窗口_透明;
            this.pibMax.Location = new Point(947, 0);
            this.pibMax.Name = "pibMax";
            this.pibMax.Size = new Size(39, 36);
            this.pibMax.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pibMax.TabIndex = 14;
            this.pibMax.TabStop = false;
            this.pibMax.Click += new EventHandler(this.pibMax_Click);
            this.pibMax.MouseLeave += new EventHandler(this.pibMin_MouseLeave);
            this.pibMax.MouseMove += new MouseEventHandler(this.pibMin_MouseMove);
            // 
            // pibClose
            // 
            this.pibClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pibClose.BackColor = Color.FromArgb(58, 151, 238);
            this.pibClose.Image = jalmeDor.Base.MainForm.Properties.Resources.关闭_透明;
            this.pibClose.Location = new Point(987, 0);
            this.pibClose.Name = "pibClose";
            this.pibClose.Size = new Size(39, 36);
            this.pibClose.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pibClose.TabIndex = 12;
            this.pibClose.TabStop = false;
            this.pibClose.Click += new EventHandler(this.pibClose_Click);
            this.pibClose.MouseLeave += new EventHandler(this.pibMin_MouseLeave);
            this.pibClose.MouseMove += new MouseEventHandler(this.pibMin_MouseMove);
            // 
            // pibTitle
            // 
            this.pibTitle.BackColor = Color.FromArgb(58, 151, 238);
            this.pibTitle.Dock = DockStyle.Top;
            this.pibTitle.Location = new Point(0, 0);
            this.pibTitle.Name = "pibTitle";
            this.pibTitle.Size = new Size(1026, 37);
            this.pibTitle.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pibTitle.TabIndex = 4;
            this.pibTitle.TabStop = false;
            this.pibTitle.Click += new EventHandler(this.pibTitle_Click);
            this.pibTitle.MouseDown += new MouseEventHandler(this.pibTitle_MouseDown);
            this.pibTitle.MouseMove += new MouseEventHandler(this.pibTitle_MouseMove);
            // 
            // frmMainForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(1026, 692);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.frmname);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pibMin);
            this.Controls.Add(this.pibMax);
            this.Controls.Add(this.pibClose);
            this.Controls.Add(this.m_tlbMain);
            this.Controls.Add(this.m_mnuMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.pibTitle);
            this.Font = new Font("宋体", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.m_mnuMain;
            this.Name = "frmMainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "云HIS";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.frmMainForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmMainForm_FormClosed);
            this.Load += new EventHandler(this.frmMainForm_Load);
            this.MdiChildActivate += new EventHandler(this.frmMainForm_MdiChildActivate);
            this.SizeChanged += new EventHandler(this.frmMainForm_SizeChanged);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pibMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pibMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pibClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pibTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
