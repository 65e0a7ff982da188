/*
 * Implements the left-hand panel of a PACS diagnostic workstation: a patient grid, series and
 * image lists, and report-editing boxes. Almost all data work is passed to the clsCtl_Pacs
 * controller that CreateController builds, which the form reaches by casting objController. The
 * constructor sets up the template client and, while IsDoubleScreen is true, a paired
 * frmPacsWSRightNew that holds a reference back to this form; it then runs an image-file cleanup
 * loaded by reflection. StratupClassByScreenControl then picks single- or double-screen mode and
 * shows the form, and Load reads system settings, starts the controller and wires change tracking.
 * Choosing a series clears the per-patient image caches when the patient changes, then asks the
 * controller for images.
 */
#region
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pacs.Opr.Doctor.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.Print.Gui;
using jalmeDor.Pacs.Base.Gui;
using System.Data;
using jalmeDor.Pub.Utility;
using System.Collections.Generic;
using System.ServiceModel;
using jalmeDor.Pub.CustomForm.Gui;
using Svc = jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using System.Reflection;

#endregion

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
	/// <summary>
	/// 诊断报告编辑窗体
	/// </summary>
	public partial class frmPacsWSLeftNew : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
		#region 变量定义
		/// <summary>
		/// 调节灰度数据集
		/// </summary>
		internal ArrayList m_arlDicomImage = null;

		/// <summary>
		/// 最后一次选中的index
		/// </summary>
		internal int m_intLastIndex = -1;

		/// <summary>
		/// 如果正在切换Serial返回true
		/// </summary>
		internal bool m_blnIsProcessingForSerial = false;

		/// <summary>
		/// 鼠标事件
		/// </summary>
		internal bool m_bMouseDown = false;

		#region 合并
		internal ArrayList m_arlCheckDate = null;
		internal ArrayList m_arlSeriesNumber = null;
		#endregion

		#region 合并
		/// <summary>
		/// 获取当前的操作(0：全部，1：未审核、2：已审核、3：阅片)
		/// </summary>
		internal int m_intCurOperation = 0;
		#endregion
        public string m_strFlagDXCT = "";
		public string m_strSendPath = "C:\\ObsaNia.bmp";

		/// <summary>
		/// 显示影像先后顺序收缩参数
		/// </summary>
		private int m_intshrinkLeft = 0;
		/// <summary>
		/// 显示影像先后顺序收缩参数
		/// </summary>
		private int m_intshrinkTop = 0;

		private decimal m_decValueTempSmall=0;
		private decimal m_decValueTempBig=0;
		private byte m_byteBig = (byte)1;
		private byte m_byteSmall = (byte)0;

		private bool m_blnMouseDownOrKeyUpSmall = false;

        /// <summary>
        /// Image caches kept for one patient at a time: lsvSerial_SelectedIndexChanged empties
        /// m_lstImage and image when the selected series row has a different patientid from
        /// m_strLastPatientID, or when no series is selected.
        /// </summary>
        public List<Image> m_lstImage = new List<Image>();
        public List<Image> m_lstSerImage = new List<Image>();
        public Dictionary<string, Image> image = new Dictionary<string, Image>();
        /// <summary>
        /// Holds the trimmed patientid of the last selected series row and is compared with each
        /// new selection to decide whether the image caches are still valid.
        /// </summary>
        public string m_strLastPatientID = "";
        public bool m_bolIsPreview = false;
        public bool m_bolIsClearPreview = true;
        public ListView m_lstCurrentImage = new ListView();
        #region PACS发送开关 2009-6-25
        
        public bool m_bolIsCompare = false;

        #endregion

        public int intWSRightNumber = 0;

        #region 双屏控制

        /// <summary>
        /// 判断是那个窗体
        /// <summary>
        private int m_flag = 0;

		/// <summary>
		/// 判断双屏
		/// </summary>
		public frmPacsWSRightNew m_objWSRight = null;

        #endregion

        #region 全局变量定义

        /// <summary>
        /// 登录用户ID
        /// </summary>
        internal string m_strLoginUserId = null;

        /// <summary>
        /// 登录用户名称
        /// </summary>
        internal string m_strLoginUserName = null;

        /// <summary>
        /// 定时器控制变量
        /// </summary>
        private int m_intTimerControl = 0;

        /// <summary>
        /// 用于判断递归调用的标识
        /// </summary>
		private bool m_isDoubleCellEventRecursion = false;

		/// <summary>
		/// 用于判断是否显示双屏子窗口
		/// </summary>
		internal bool IsDoubleScreen = true;

		/// <summary>
		/// 保存打开的诊断报告窗体列表
		/// </summary>
		internal ArrayList arrFrmPacsReport=null ;

		/// <summary>
		/// 病人查找条件
		/// </summary>
		internal clsPatientInfoQuery m_objPatientInfoQuery = null;

		/// <summary>
		/// 影像浏览窗体
		/// </summary>
		internal frmPacsWSRightNew m_frmLookImage = null;

		internal bool m_bHasPicture = false;

		/// <summary>
		/// 是否显示影像号参数
		/// </summary>
		internal string m_strIsImageNoVisible = string.Empty;

		public string m_strAdvance = string.Empty;
		public string m_strView = string.Empty;
		public string strCheckDate = "";
		public bool m_blnFirstLoad = true;
		internal string m_strHjalririaID = null;

		/// <summary>
		/// 提示描述高度
		/// </summary>
		private int m_intPromptHeight = 0;

		internal bool m_blnIsChange = false;
		private int m_intSelectedIndex = -1;
		private bool isTemplateChanged = false;
		internal bool bSaved = true;
		public ArrayList ImageIDArr_DB_Black = new ArrayList();
		public ArrayList ImageIDArr_Pacs_Black = new ArrayList();
		public ArrayList ImageIDArr_DB = new ArrayList();
		public ArrayList ImageIDArr_Pacs = new ArrayList();
		private List<string> listText = new List<string>();
		internal bool m_blnIsPartChange = false;
		private readonly DateTime m_dtmEmptyDate = new DateTime(1900, 1, 1);
		private bool m_blnIsExamineDescMax = false;
		private string[] strpath_temp = new string[1000];
		private int i = 0;
		private int intInxCheck = 0;
		private int checknum = 0;
		public bool checks = false;
		public ListView m_lvwImage1 = new ListView();
		public ListView m_lvwImage2 = new ListView();
		#endregion

		#endregion //结束变量定义

		#region 构造
		/// <summary>
		/// 构造函数
		/// </summary>
		public frmPacsWSLeftNew()
        {
            #region 初始化成员变量

			// Must run first, because the tooltip below uses this.components and the column
			// inserts further down need dgvPatientInfo to exist.
			InitializeComponent();

            #region 创建影像提示框
            // Passing the components container ties the tooltip to the form's container, so it is
            // disposed together with the form.
            this.m_ttpTextInfo = new System.Windows.Forms.ToolTip(this.components);
            #endregion 创建影像提示框
			arrFrmPacsReport = new ArrayList();
            #region 实例化报告模板

			// With a count of 4 this only creates m_arlDicomImage with an initial capacity of
			// four. A list that already exists is left as it is.
			m_mthDynamicAddDicomImageControl(4);

			//临时用户ID、科室ID
			string strEmployeeID = "0000001";
			string strDeptID = "0000001";
			// When LoginInfo is null the fixed IDs above are kept, so the template client never
			// receives null employee or department IDs.
			if( this.LoginInfo != null ) 
			{
				strEmployeeID = this.LoginInfo.m_strEmpID;
				strDeptID = this.LoginInfo.m_strDepartmentID;
			}
			this.Name = "frmPacsWSRightNew";
			isTemplateChanged = false;
			m_objTemplate = new jalmeDor.Pub.Template.Gui.clsTemplateClient(this,strEmployeeID,strDeptID);
			#endregion 实例化报告模板
			#region 调用双屏

            m_bHasPicture = false;

			// Holds its initialiser value true at this point, so the right-hand form is created
			// here. A later StratupClassByScreenControl call may set the flag to false after
			// m_objWSRight already exists.
			if ( this.IsDoubleScreen )   //如果是双屏显示
			{
				#region 双屏(这里把整个影像窗体的引用传进去在WSRightNew窗体的构造函数中就把托管窗体的引用作为WSRightNew窗体的一个字段了)
				m_objWSRight = new frmPacsWSRightNew(this);
				//主工作站窗口引用
				m_objWSRight.MainFrmControl = this;
				// m_frmLookImage and m_objWSRight now point to the same right-hand form instance.
				m_frmLookImage = m_objWSRight;
				#endregion //结束初始化双屏显示
			}
			#endregion 结束调用双屏
			#endregion 初始化成员变量
			#region 将胶片打印列插入影像列表
			// The two extra grid columns, the visible unpass button and drag-and-drop in the
			// description boxes apply only to derive version B3506806 or the ChenDongMR and HUBEI
			// hjalriria settings.
			if (clsGlobalValueTool.m_blnDeriveVersionChecking (enmDeriveVersion.B3506806) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ChenDongMR
               || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HUBEI)
			{
				DataGridViewTextBoxColumn colTextColumn = new DataGridViewTextBoxColumn ();
				colTextColumn.HeaderText = "胶片打印";
				colTextColumn.Width = 80;
				colTextColumn.MinimumWidth = 80;
				// DataPropertyName must match a column name in the grid's bound data for the cell
				// to show a value; Name is what code uses to find the column.
				colTextColumn.DataPropertyName = "IMAGEPRINTED_Msg";
				colTextColumn.ReadOnly = true;
				colTextColumn.Name = "IMAGEPRINTED_Msg";
				dgvPatientInfo.Columns.Insert (7, colTextColumn);

				DataGridViewTextBoxColumn colTextColumn1 = new DataGridViewTextBoxColumn ();
				colTextColumn1.HeaderText = "报告类型";
				colTextColumn1.Width = 80;
				colTextColumn1.MinimumWidth = 80;
				colTextColumn1.DataPropertyName = "REPORT_TYPE_Msg";
				colTextColumn1.ReadOnly = true;
				colTextColumn1.Name = "REPORT_TYPE_Msg";
				// Inserting at 2 after the insert at 7 shifts the film-print column one place
				// right. It ends at index 8, and the report-type column sits at index 2.
				dgvPatientInfo.Columns.Insert (2, colTextColumn1);

				m_cmdUnpass.Visible = true;
				m_txtExamineDesc.EnableAutoDragDrop = true;
				m_txtExaminePrompt.EnableAutoDragDrop = true;;
				
			}
			#endregion
			#region 调用影像文件管理的清理方法
			// The cleanup assembly is expected next to the running executable; its class is
			// reached only through reflection and a dynamic call, so this project has no
			// compile-time reference to it.
			string path=System.Windows.Forms.Application.StartupPath+"\\Pacs.Opr.File.Gui.dll"; 
			Assembly ta = null;
			// A failed LoadFile, CreateInstance or m_mthClearDisc call is caught and
			// logged.
			try
			{ ta=System.Reflection.Assembly.LoadFile(path);
			// If the type name is not found, CreateInstance returns null, and the dynamic call on
			// the next line then throws into the same catch block.
			dynamic tm=ta.CreateInstance("jalmeDor.Pacs.Opr.File.Gui.clsImageFileManager");
			tm.m_mthClearDisc();
			}
			catch(Exception ex){
				clsLogText objLog=new clsLogText();
				objLog.LogDetailError(ex,true);};
			#endregion

		}
		
		#endregion //结束构造

		#region 初始化控制器
		/// <summary>
		/// 初始化controller
		/// </summary>
		public override void CreateController()
		{
			// Every ((clsCtl_Pacs)objController) cast in this form relies on the controller being
			// this type; the controller receives the form so it can read and fill its controls.
			objController = new jalmeDor.Pacs.Opr.Doctor.Gui.clsCtl_Pacs(this);
		}
		#endregion

		#region 得到双屏对象及显示方式
		/// <summary>
		/// 得到双屏对象及显示方式
		/// </summary>
		public void StratupClassByScreenControl(string strDoubleScreen)
		{
			try
			{  
				//确定类的显示方式是否为双屏 true:双屏， false 单屏
				bool isDoubleScreen = false;
				// Any non-zero number means double screen, so "0" gives single screen and "1" or
				// "2" gives double. Text that is not a number throws, the catch shows the message,
				// and the form is never shown.
				if (System.Convert.ToInt32(strDoubleScreen) != 0)
				{
					isDoubleScreen = true;		// 双屏
				}
				IsDoubleScreen = isDoubleScreen;

				if(this.IsDoubleScreen) //给控制器传递双屏类
				{          
					// Removes the tab page at index 1 in double-screen mode only. In single-screen
					// mode it stays, which is why m_cmdViewImage_Click selects index 2 only when
					// IsDoubleScreen is false.
					this.tabControl1.TabPages.RemoveAt(1);
					this.cmdRepairBooking.Visible = true;			//订单修复
					this.m_cmdCompareLook.Visible = true;			//前后片对比 
					this.m_cmdModifyRecord.Visible = true;			//识别码修改
					this.m_cmdViewImage.Visible = true;				//影像浏览
					this.m_cmdWriteReport.Visible = true;			//报告编写

					this.tabControl1.SelectedIndex = 0;
				}
				else
				{
					this.cmdRepairBooking.Visible = false;			//订单修复
					this.m_cmdCompareLook.Visible = false;			//前后片对比
					this.m_cmdModifyRecord.Visible = false;			//识别码修改
					this.m_cmdViewImage.Visible = true;				//影像浏览
					this.m_cmdWriteReport.Visible = false;			//报告编写

					#region 外挂显示方式的影像工作站
					this.tabControl1.SelectedIndex = 0;
					// In single-screen mode every report action button is disabled, so the form
					// can browse images but cannot edit, audit, print or void reports.
					this.m_cmdSave.Enabled = false;
					this.m_cmdAuditing.Enabled = false;		//审核
					this.m_cmdPrintPreview.Enabled = false;		// 打印预览
					this.m_cmdPrint.Enabled = false;		//打印
					this.m_cmdCancellation.Enabled = false;   //作废
					this.m_cmdDescMenu.Enabled = false;			//常用影像描述
					this.m_cmdPromptDesc.Enabled = false;       //常用提示描述
					this.m_cmdTechnicianName.Enabled = false;   //放射技师
					#endregion
					
					#region 外挂暂不提供的功能
					// For HUBEI, registration, booking, clearing and calculator buttons are
					// disabled on top of the report buttons.
					if( clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HUBEI)
					{
                        this.buttonXP1.Enabled =false;//挂号
						this.buttonXP3.Enabled =false;//登记
						this.m_cmdSave.Enabled =false; //报告编写
						this.m_cmdAuditing.Enabled =false; //诊断报告审核
						this.m_cmdPrint.Enabled=false;// 报告打印 
						this.m_cmdPrintPreview.Enabled =false; // 报告预览
						this.m_cmdCancellation.Enabled =false;// 报告作废
						this.m_cmdClear.Enabled =false; //报告清除
						this.m_cmdRequisition.Enabled =false; //预约
						this.m_cmdCalculator.Enabled =false; //计算器
					}
					#endregion
				}

				// PatientInfoQuery sets m_flag to 2, so a form opened through a patient query is
				// shown modelessly; only a value of 1 makes it modal.
				if (m_flag == 1 )
				{
					this.ShowDialog();
				}
				else
				{
					this.Show();
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show (exc.Message.ToString());
			}
		}

        #endregion 得到双屏对象及显示方式

		#region 属性区

		#region 病人查找属性
		/// <summary>
		/// 病人查找属性
		/// </summary>
		public clsPatientInfoQuery PatientInfoQuery
		{
			get
			{
				return this.m_objPatientInfoQuery;
			}

			set
			{
				m_objPatientInfoQuery = value;
				// Setting a query also changes m_flag, so that Load runs m_cmdQuery_Click straight
				// away for this patient.
				m_flag = 2;
			}
		}
		#endregion

		#region 查询指定病人
		/// <summary>
		/// 查询指定病人
		/// </summary>
		public void m_mthQuerySpecifyPatientInfo(clsPatientInfoQuery p_obj)
		{
			((clsCtl_Pacs)this.objController).m_mthQuerySpecifyPatientInfo(p_obj);
		}
		#endregion

		#region 报告医生报告数据

		/// <summary>
		/// 报告医生报告数据
		/// </summary>
		public clsImageReportInfo ReportDataInfo
		{
			get
			{
				// The report data lives in the controller and is not stored by the form. The
				// setter passes the value to m_mthEvaluate, so what a later get returns depends on
				// that method.
				return ((clsCtl_Pacs)this.objController).IRInfo_VO;
			}
			set
			{
				((clsCtl_Pacs)objController).m_mthEvaluate(value);
			}
		}

		#region 获取，赋值 定时器控制变量
		/// <summary>
		/// 获取，赋值 定时器控制变量
		/// </summary>
		public int TimerControler
		{
			get
			{
				return m_intTimerControl;
			}
			set
			{
				m_intTimerControl = value;
			}
		}
		#endregion
		#endregion 报告医生报告数据

		#endregion

		#region 窗体加载时加载相关数据
		/// <summary>
		/// 窗体加载时加载相关数据
		/// </summary>
        private void  frmPacsWSLeftNew_Load(object sender, EventArgs e)
        {
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // Shows and checks the patient-card option, and limits the diagnosis number length to
            // the card tool's maximum, only when system setting 1711 for the global hjalriria is
            // "1".
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue ("1711", strHjalririaID) == "1") 
            {
                this.chkPatientCard.Visible = true;
                this.chkPatientCard.Checked = true;
                this.tbtDiagnoseNo.MaxLength = clsPatientCardTool.m_intGetMaxLength ();
            }
            // Taken from the login information, while the settings lookups in this method use the
            // global hjalriria ID.
            m_strHjalririaID = base.LoginInfo.m_strHjalririaId;          
            //得到影像号与是否隐藏影像号参数
            m_strIsImageNoVisible = clsGlobalParameterSettingTool.s_strGetSysSettingValue("2002", strHjalririaID);
            // When setting 2002 is "0" the image-number row is hidden and the controls below it
            // move up 24 pixels to close the gap. The grid column is hidden and the header fields
            // shift 135 pixels left.
            if (m_strIsImageNoVisible.Equals("0"))
            {
                this.label14.Visible = false;
                this.m_txtImageNo.Visible = false;
                this.label15.Top -= 24;
                this.label16.Top -= 24;               
                this.cboImageType.Top -= 24;
                this.label17.Top -= 24;
                this.tbDiseaseType.Top -= 24;
                this.label18.Top -= 24;
                this.label21.Top -= 24;                
                this.m_txtEXAMINEDESCNew.Top -= 24;

                this.dgvPatientInfo.Columns["ORDER_NO_VCHR"].Visible = false;
                this.lblPACSNo.Visible = false;
                this.txtPACSNo.Visible = false;
                this.lblPACSNo.Left -= 135;
                this.txtPACSNo.Left -= 135;
                this.lblName.Left -= 135;
                this.txtName.Left -= 135;
                this.lblSex.Left -= 135;
                this.txtSex.Left -= 135;
                this.lblAge.Left -= 135;
                this.txtAge.Left -= 135;
            }
            #region 初始化
            ((clsCtl_Pacs)this.objController).m_mthFormLoad();
            ((clsCtl_Pacs)this.objController).m_mthInitialInput();
            // The report and audit doctor fields start with the logged-in employee's name.
            this.txtAduitDoctor.Text = this.LoginInfo.m_strEmpName;
            this.txtReportDoctor.Text = this.LoginInfo.m_strEmpName;
			((clsCtl_Pacs)this.objController).mthInterfaceInit();
			// Report sending and image comments from the viewer control are routed to
			// SendReportCommonClick and m_mthHandleComment.
			this.m_ctlViewBox.SendReportEvent += new EventHandler<SendReportEventArgs>(this.SendReportCommonClick);
			this.m_ctlViewBox.CommentEvent += new EventHandler<CommentEventArgs>(m_mthHandleComment);
			#region 设置上下文菜单
			m_txtExaminePrompt.ContextMenu = this.mnuExamineDescPopup;
			m_txtExamineDesc.ContextMenu = this.mnuExamineDescPopup;
			#endregion
			#region 设置输入法为半角英文
			m_txtExamineDesc.ImeMode = ImeMode.OnHalf;
			m_txtExaminePrompt.ImeMode = ImeMode.OnHalf;
			#endregion
			#region 初始化窗位窗宽
			Inf_clsPACS_QuerySvc obiQuerySvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
			DataTable oblTable = null;
			// Window width and level presets are fetched per hjalriria and handed to the viewer
			// control.
			obiQuerySvc.m_lngGetWinWidth ( out oblTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			// Hands the viewer whatever table the service returned through its out parameter, for
			// use as its window width and level presets.
			this.m_ctlViewBox.WinWidthData = oblTable;
			#endregion
			#endregion //结束初始化（进入窗体）

			// Runs automatically for forms opened through PatientInfoQuery; the date-range check
			// in m_cmdQuery_Click still applies.
			if(this.m_flag > 0) //如果是病人查找，则打开病人的信息
			{
				m_cmdQuery_Click(null,null);
			}

			#region 注册左工作站内各个控件的数据是否被更改事件
			m_mthSetRichTextBoxAttribInControl (this);
			// Each of these calls registers handlers on the panel's direct children only, so
			// inputs nested deeper in a panel are not tracked for changes.
			m_mthSetIsChange (this.panel9);
			m_mthSetIsChange (this.m_pnlView);
			m_mthSetIsChange (this.m_plnFindings);
			m_txtExamineDesc.m_StrUserID=base.LoginInfo.m_strEmpID;
			m_txtExamineDesc.m_StrUserName=base.LoginInfo.m_strEmpName;
			m_txtExaminePrompt.m_StrUserID=base.LoginInfo.m_strEmpID;
			m_txtExaminePrompt.m_StrUserName=base.LoginInfo.m_strEmpName;

			#endregion

            #region 上下收缩提示描述高度

            // Records the starting height of m_pnlView as the reference for the prompt-description
            // shrink feature.
            this.m_intPromptHeight = this.m_pnlView.Height;

            #endregion

			// Report actions start disabled and stay so until other code enables them for a
			// selected record.
			this.m_cmdSave.Enabled=false;
            this.m_cmdHandin.Enabled=false;
            this.m_cmdAuditing.Enabled = false;
            this.m_cmdUnpass.Enabled = false;
            this.m_cmdCancellation.Enabled = false;
			this.m_cmdPrint.Enabled = false;
			this.m_cmdPrintPreview.Enabled = false; 

		}

        /// <summary>
        /// 添加影像注释
        /// </summary>
        private void m_mthHandleComment(object sender, CommentEventArgs e)
        {
            // A new service proxy is created for each comment, with the comment tagged by the
            // logged-in employee and hjalriria.
            Inf_clsDicomSvc dicomSVC = clsServiceProxyFactory.Create<Inf_clsDicomSvc>();
            // The image UID and comment text come straight from the viewer's event arguments.
            dicomSVC.m_lngAddComment(e.m_strImageUID, e.m_strComment, base.LoginInfo.m_strEmpID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///影像工作站初始化是，注册左工作站内各个控件的数据是否被更改事件
        /// </summary>
        /// <param name="p_ctl"></param>
        private void m_mthSetIsChange(System.Windows.Forms.Control p_ctl)
        {
            // Only immediate children are scanned. TextBoxBase covers both TextBox and
            // RichTextBox, CheckBox reports through CheckedChanged, and other control types are
            // ignored. Calling this twice on one panel attaches m_mthTextChange twice.
            foreach (System.Windows.Forms.Control ctl in p_ctl.Controls)
            {
                if (ctl is TextBoxBase)
                {
                    TextBoxBase txt = ctl as TextBoxBase;
                    txt.TextChanged += new EventHandler(this.m_mthTextChange);
                }

                else if (ctl is CheckBox)
                {
                    CheckBox chk = ctl as CheckBox;
                    chk.CheckedChanged += new EventHandler(this.m_mthTextChange);
                }
            }
        }

        #endregion 窗体加载时加载相关数据

		#region 函数区
		#region 按条件（数量）添加dicom图像控件
		/// <summary>
		/// 按条件（数量）添加dicom图像控件
		/// </summary>
		/// <param name="intControls"></param>
		public void m_mthDynamicAddDicomImageControl( int intControls )
		{
			//验证参数是否符合要求
			if( intControls <= 0 )
			{
				// Zero or negative counts are ignored, leaving m_arlDicomImage unchanged.
				return;
			}

			if( m_arlDicomImage == null )
			{
				// The count is only an initial ArrayList capacity, not a limit, and it is used
				// only when the list is first created.
				m_arlDicomImage = new ArrayList( intControls );	
			}
		}
		#endregion
		#endregion

		#region 事件区
        /// <summary>
        /// 选项卡切换事件
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

		#region 查询按钮事件
		/// <summary>
		/// 按日期范围查询病人影像信息
		/// </summary>
		public void m_cmdQuery_Click(object sender, EventArgs e)
		{
			// Only the date parts are compared, so From 10:00 and To 09:00 on the same day still
			// pass and the query runs.
			if (this.dtpTo.Value.Date < this.dtpFrom.Value.Date)
			{
				MessageBox.Show("起始时间必须小于或者等于终止时间!");
			}
			else
				((clsCtl_Pacs)this.objController).mthQueryPatientImageInfo();
		}
		#endregion

		#region 影像列表处选择序列事件
		public void lsvSerial_SelectedIndexChanged( object sender , EventArgs e)
		{
			// The image list is emptied before the new series is loaded, so images from the old
			// series never stay visible during the reload.
			if(m_lsvImages.Items.Count > 0)
			{
				this.m_lsvImages.Items.Clear();
			}
			try
			{
				if (m_lsvSerial.SelectedItems.Count >0)
				{
					DataRow dr = ((DataRow)(this.m_lsvSerial.SelectedItems[0].Tag));
					// Caches are kept when the new series belongs to the same patient, so
					// switching between one patient's series reuses the images already loaded.
					if (dr["patientid"].ToString().Trim() != m_strLastPatientID)
					{
						m_strLastPatientID = dr["patientid"].ToString().Trim();
						m_lstImage.Clear();
						image.Clear();
					}
					dr = null;
				}
				else
				{
					// With no series selected the caches are cleared, and the controller query
					// below still runs in both branches.
					m_lstImage.Clear();
					image.Clear();
				}
				((clsCtl_Pacs)this.objController).mthQueryImageInfo();
			}
			catch(Exception ex)
			{
				// Errors while switching series are logged, not shown, so the list stays usable
				// after a failed load.
				clsLogText objLog = new clsLogText();
				objLog.LogDetailError(ex,false);
			}

		}

		private void lsvSerial_MouseDown(object sender , MouseEventArgs e)
		{
			// m_blnIsProcessingForSerial stays true from press to release, so other code can tell
			// that a series switch is under way.
			this.m_bMouseDown = true;
			this.m_blnIsProcessingForSerial = true;

		}

		private void lsvSerial_MouseUp(object sender , MouseEventArgs e)
		{
			// Reloads only after a press on this list; the processing flag is cleared before the
			// reload so the handler runs with it already reset.
			if(this.m_bMouseDown == true)
			{
				this.m_blnIsProcessingForSerial = false;

				this.lsvSerial_SelectedIndexChanged(null,null);
				
				this.m_bMouseDown = false;
			}
		}
		#endregion

		#region 加载视图控件事件
		/// <summary>
		/// 加载视图控件事件
		/// </summary>
		public void m_cmdViewImage_Click( object sender, EventArgs e)
		{
			// The patient name is read from the current grid selection before the viewer is
			// loaded.
			m_strPatient_name = ((clsCtl_Pacs)this.objController).m_strGetPatientName(this.dgvPatientInfo);
			// The button is disabled and a wait cursor shown while the viewer loads, so repeated
			// clicks cannot start a second load; both are restored at the end.
			this.m_cmdViewImage.Enabled = false;
			System.Windows.Forms.Cursor coldCursor=this.Cursor ;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor ;
			// If another doctor is editing the report, a warning is shown but images are still
			// loaded, for viewing only.
			if (((clsCtl_Pacs)this.objController).m_thGetIsWritten() )
			{
				MessageBox.Show("当前病人的影像报告有医生正在编辑，阅片功能只提供图片浏览，不能填写报告！","温馨提示",MessageBoxButtons.OK);
			}

			
			// Called directly with null arguments to load the selected patient's images before the
			// controller records the viewing.
			this.dgvPatient_viewing(null,null);
			((clsCtl_Pacs)this.objController).m_thAddviewing();

			if (!this.IsDoubleScreen)
			{
				// Single-screen mode shows images on tab index 2 of this form; double-screen mode
				// goes back to the first tab, since images open on the right-hand form.
				this.tabControl1.SelectedIndex = 2;
			}
			else
				this.tabControl1.SelectedIndex = 0;
			this.Cursor = coldCursor; 
			this.m_cmdViewImage.Enabled = true;

		}
		#endregion

        #region 委托实现
		/// <summary>
		/// Handler for the viewer's send-report event; it forwards the image carried in the event
		/// to the controller's m_mthSendReport.
		/// </summary>
		private void SendReportCommonClick(object sender, SendReportEventArgs e)
        {
			((clsCtl_Pacs)this.objController).m_mthSendReport(e.SendImage);
        }
		#endregion

		private void lsvImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change in image selection re-enables the view button, including a change that
            // leaves nothing selected.
            this.m_cmdViewImage.Enabled = true;
        }
		#endregion //结束事件区
    }
}
