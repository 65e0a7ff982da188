/*
 * Nurse-station bed explorer form. It lists the departments or nursing units an employee may view
 * in a toolbar combo, loads the chosen unit's beds and patients into a list view through
 * clsHjalririaManagerDomain, and shows status and nursing-level counts in the status strip. Which
 * combo is shown depends on the employee's technical level and on the on-duty check made on load.
 * The combo handlers act only once their m_blnCanSeachEventTakePlace flags are set, so each list
 * is filled first and selected afterwards. A BackgroundWorker counts consultation records for the
 * listed department IDs and starts the blinking consultation icon when any are still within the
 * configured hours. After each bed load, timer2 starts a thread that reads record-writing prompts
 * into DataTables, which drive bed icons and hover tooltips; clicking a bed stores it as the
 * current patient in static and global state.
 */
using System;
using System.Threading;//For Thread.
using System.Data;//使用DataTable.
using System.Collections;//For Arraylist.
using System.IO;//For FileStream and FileNotFoundException.
using System.Collections.Generic;//
using System.ComponentModel;//For BackgroundWorker.
using System.Reflection;//For Assembly

using System.Windows.Forms;//For Form.
using System.Drawing;//For Bitmap..

using jalmeDor.Base.Gui;
using jalmeDor.Base.Control ;//For clsViewSortController class .
using jalmeDor.Base.Global.Data;//For clsGlobalPatientBaseInfo_VO.
using jalmeDor.Base.ValueObject.SystemModule;//For clsEmrModule_VO and clsEmrModuleNode_VO.
using jalmeDor.Base.Global.Info ;//For clsGlobalParameterSettingTool
using jalmeDor.Emr.ValueObject;//For
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.PatientManage.Gui
{
/// <summary>
/// frmHRPExplorer , 护士站病人资料表Form类
/// </summary>
	public class frmHRPExplorer : frmMDI_Child_Base
    {
        #region//界面控件

        /// <summary>
        /// Bed list. An occupied bed's item carries its clsEmrInBedPatient_VO in Tag, and the
        /// handlers treat a null Tag as an empty bed. The list's own Tag is read as a
        /// ListViewItem[] by Display All and is reset to null after every load or refresh.
        /// </summary>
        public System.Windows.Forms.ListView lsvExplorerMid;
        /// <summary>
        /// Large and small bed images are both keyed by m_arrGetBedPicKeys, so an image index means
        /// the same key in either view.
        /// </summary>
        private System.Windows.Forms.ImageList m_imgBedPicL;
        private System.Windows.Forms.ToolTip m_ttpBed;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// Runs every 500 ms to alternate the consultation icon. It is enabled only when the
        /// consultation worker last counted at least one record, and its Enabled state also gates
        /// opening the consultation window.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox m_cboDept;
        private System.Windows.Forms.ToolStripLabel lblArea;
        private System.Windows.Forms.ToolStripComboBox m_cboArea;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem m_mniLarge;
        private System.Windows.Forms.ToolStripMenuItem m_mniSmall;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton2;
        private System.Windows.Forms.ToolStripMenuItem m_mniShowTerminalIll;
        private System.Windows.Forms.ToolStripMenuItem m_mniShowNuresIll;
        private System.Windows.Forms.ToolStripMenuItem m_mniDisplayAll;
        /// <summary>
        /// Auto-refresh timer. It is started by each bed load and switched off again by
        /// m_mthDispalyTodayMessage after one message read.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem m_mniShowEdit;
        private System.Windows.Forms.ToolStripLabel m_lblConsultation;
        private System.Windows.Forms.ImageList m_imgBedPicS;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel m_lblDanger;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel m_lblUrgent;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel m_lblSuper;
        private System.Windows.Forms.ToolStripStatusLabel m_lblFirst;
        private System.Windows.Forms.ToolStripStatusLabel m_lblSecond;
        private System.Windows.Forms.ToolStripStatusLabel m_lblThird;
        private System.Windows.Forms.ToolStripStatusLabel m_lblNormol;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel m_lblOther;
        private System.Windows.Forms.ToolStripSplitButton m_tssbRange;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiDept;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiArea;
        /// <summary>
        /// Counts consultations on a worker thread for the IDs in DeptIDArr. The result is applied
        /// to timer1 and the label tooltip in RunWorkerCompleted.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_bgwConsultation;
        private System.Windows.Forms.ToolStripButton m_cmdRefresh;

        #endregion//界面控件

        /// <summary>
        /// Gates m_cboDept_SelectedIndexChanged. It is kept false while the department list is
        /// filled and set true just before the first selection, so the beds load once through the
        /// handler.
        /// </summary>
        protected bool m_blnCanSeachEventTakePlaceDept = false;
        /// <summary>
        /// Same gate for the nursing-unit combo. Load's finally sets it true even when Load returns
        /// early.
        /// </summary>
        protected bool m_blnCanSeachEventTakePlaceArea = false;
        /// <summary>
        /// Prompt rows per patient, matched by REGISTERID_CHR. The constructor gives it 15 string
        /// columns, but m_mthReadMessage2 replaces it with the table returned by the message
        /// domain, and it is null between release and replacement.
        /// </summary>
        protected DataTable dtbPatientMessages = new DataTable();
        /// <summary>
        /// Death-record prompt rows, filled and released together with dtbPatientMessages.
        /// </summary>
        protected DataTable m_dtbDeadRecordMessages=null;
		/// <summary>
		/// Whether timer2 may read prompts. Load sets it from setting 3005, and m_thOpenForm sets
		/// it from its argument.
		/// </summary>
		protected bool blnCanDisplayTodayMessage = false;
        /// <summary>
        /// IDs of every department or unit last put into the visible combo, in list order. This is
        /// the argument of each consultation worker run.
        /// </summary>
        private string[] DeptIDArr=null;
        private Dictionary<string, DateTime> m_dicDeadOrder;
        private DateTime m_dtmRefresh = DateTime.Now;// 记录自动刷新按钮最后一次刷新病床的时间
        /// <summary>
        /// Set on Load from the domain's on-duty check. For level-5 employees it picks the
        /// nursing-unit view when true and the department view when false.
        /// </summary>
        private bool m_blnIsOnDuty = false;

        /// <summary>
        /// 当前选择的科室,病区
        /// </summary>
        public static clsEmrDept_VO objpCurrentDepartment=null;
        /// <summary>
        /// Static, so every instance shares the last department and unit chosen. The handlers
        /// compare a new selection with these by Equals, m_intStoredIndex matches them by ID, and
        /// each range-switch handler clears the other one.
        /// </summary>
        public static clsEmrDept_VO objpCurrentArea = null;

		/// <summary>
		/// 当前打开的会诊窗口
		/// </summary>
		private Form CurrentForm = null;
      

        /// <summary>
        /// 显示今日信息所用的线程.
        /// </summary>
		protected Thread thdMessage;
        /// <summary>
        /// 护士登录号
        /// </summary>
        protected string strGEmployeeID;
        /// <summary>
        /// 主窗口句柄
        /// </summary>
        protected System.Windows.Forms.Form frmMain;

		/// <summary>
		/// Hour window for counting consultations, reloaded from setting 3008 before each count.
		/// When it is 0, every record dated in the past counts as timed out.
		/// </summary>
		private int m_intCanQreryTime = 0;

		/// <summary>
		/// Module opened on double-click. It is static and found only once per process, by the form
		/// description held in setting 3001, and is then reused by every instance.
		/// </summary>
		private static jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO s_objDoubleClickShowForm = null;

		/// <summary>
		/// Which of the two consultation images is showing: 0 or 1, flipped by timer1.
		/// </summary>
		private int m_intConsultationImgIndex = 0;

		/// <summary>
		/// Backing field of the public static m_BlnHasInit property.
		/// </summary>
		private static bool m_blnHasInit = false;


		#region//构造函数


		/// <summary>
		/// Builds the controls, a placeholder message table and the list columns. The
		/// three-argument constructor runs this first, and Load later overrides several of the
		/// values set here.
		/// </summary>
		public frmHRPExplorer()
		{
			InitializeComponent();

			m_dicDeadOrder = new Dictionary<string, DateTime>(3);
			
			// Creates fifteen string columns named "0" to "14". The table is swapped for the
			// domain's table on the first message read.
			for (int i = 0; i < 15; i++)
			{
				DataColumn col = new DataColumn();
				col.ColumnName = i.ToString().Trim();
				col.DataType = Type.GetType("System.String");
				this.dtbPatientMessages.Columns.Add(col);
			}
			// Moved five minutes into the past, so the first timer2 tick after the first load
			// already sees more than a minute elapsed and reads prompts at once.
			this.m_dtmRefresh = DateTime.Now.AddMinutes(-5);

			// Default employee ID from the login. The overloaded constructor replaces it.
			this.strGEmployeeID = base.LoginInfo.m_strEmpID;

			clsHjalririaManagerDomain objDomain = new clsHjalririaManagerDomain();
			// The domain adds the list-view columns, with mode 0.
			objDomain.m_mthCreatedColumns(this.lsvExplorerMid, 0);
		}

		/// <summary>
		/// 初始化窗体信息
		/// </summary>
		/// <param name="blnTodayMessage">是否显示今日新病人信息</param>
		/// <param name="strInEmployeeID">护士登录号</param>
		/// <param name="frmInMain">父窗口句柄</param>
		public frmHRPExplorer(bool blnTodayMessage, string strInEmployeeID, Form frmInMain) : this()
		{
			// These assignments run after this(), so they override its defaults. Load still
			// overwrites blnCanDisplayTodayMessage from setting 3005 and frmMain from MdiParent.
			this.blnCanDisplayTodayMessage = blnTodayMessage;
			this.strGEmployeeID = strInEmployeeID;
			this.frmMain = frmInMain;
		}

		#endregion //构造函数

		#region//基本属性

		/// <summary>
		/// Returns the zero value of FormType.
		/// </summary>
		public override FormType m_EnmFormType
		{
			get
			{
				return default(FormType);
			}
		}

		#endregion   //基本属性

		#region//窗体设计器生成的代码

		/// <summary>
		/// Layout of all controls and event wiring. For both bed image lists, key i from
		/// m_arrGetBedPicKeys names image i of the resource stream, so the key order must follow
		/// the order of the images stored in the resources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHRPExplorer));
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.lsvExplorerMid = new System.Windows.Forms.ListView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_mniShowEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.m_imgBedPicL = new System.Windows.Forms.ImageList(this.components);
			this.m_imgBedPicS = new System.Windows.Forms.ImageList(this.components);
			this.m_ttpBed = new System.Windows.Forms.ToolTip(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_tssbRange = new System.Windows.Forms.ToolStripSplitButton();
			this.m_tsmiDept = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmiArea = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.m_cboDept = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.lblArea = new System.Windows.Forms.ToolStripLabel();
			this.m_cboArea = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.m_cmdRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
			this.m_mniLarge = new System.Windows.Forms.ToolStripMenuItem();
			this.m_mniSmall = new System.Windows.Forms.ToolStripMenuItem();
			this.m_lblConsultation = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
			this.m_mniShowTerminalIll = new System.Windows.Forms.ToolStripMenuItem();
			this.m_mniShowNuresIll = new System.Windows.Forms.ToolStripMenuItem();
			this.m_mniDisplayAll = new System.Windows.Forms.ToolStripMenuItem();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_lblDanger = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_lblUrgent = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_lblSuper = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_lblFirst = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_lblSecond = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_lblThird = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_lblNormol = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_lblOther = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_bgwConsultation = new System.ComponentModel.BackgroundWorker();
			this.contextMenuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "Consultation1.ico");
			this.imageList2.Images.SetKeyName(1, "Consultation2.ico");
			// 
			// lsvExplorerMid
			// 
			this.lsvExplorerMid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lsvExplorerMid.BackColor = System.Drawing.Color.FromArgb(215, 223, 237);
			this.lsvExplorerMid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lsvExplorerMid.ContextMenuStrip = this.contextMenuStrip1;
			this.lsvExplorerMid.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lsvExplorerMid.ForeColor = System.Drawing.Color.Black;
			this.lsvExplorerMid.FullRowSelect = true;
			this.lsvExplorerMid.GridLines = true;
			this.lsvExplorerMid.LargeImageList = this.m_imgBedPicL;
			this.lsvExplorerMid.Location = new System.Drawing.Point(0, 41);
			this.lsvExplorerMid.MultiSelect = false;
			this.lsvExplorerMid.Name = "lsvExplorerMid";
			this.lsvExplorerMid.ShowItemToolTips = true;
			this.lsvExplorerMid.Size = new System.Drawing.Size(850, 396);
			this.lsvExplorerMid.SmallImageList = this.m_imgBedPicS;
			this.lsvExplorerMid.TabIndex = 9;
			this.lsvExplorerMid.UseCompatibleStateImageBehavior = false;
			this.lsvExplorerMid.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lsvExplorerMid_ItemMouseHover);
			this.lsvExplorerMid.DoubleClick += new System.EventHandler(this.lsvExplorerMid_DoubleClick);
			this.lsvExplorerMid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lsvExplorerMid_MouseClick);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_mniShowEdit});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// m_mniShowEdit
			// 
			this.m_mniShowEdit.Name = "m_mniShowEdit";
			this.m_mniShowEdit.Size = new System.Drawing.Size(124, 22);
			this.m_mniShowEdit.Text = "病人资料";
			this.m_mniShowEdit.Click += new System.EventHandler(this.menuShowEdit_Click);
			// 
			// m_imgBedPicL
			// 
			string[] arrBedPicKeys = m_arrGetBedPicKeys();
			this.m_imgBedPicL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgBedPicL.ImageStream")));
			this.m_imgBedPicL.TransparentColor = System.Drawing.Color.Transparent;
			for (int i = 0; i < arrBedPicKeys.Length; i++)
			{
				this.m_imgBedPicL.Images.SetKeyName(i, arrBedPicKeys[i]);
			}
			// 
			// m_imgBedPicS
			// 
			this.m_imgBedPicS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgBedPicS.ImageStream")));
			this.m_imgBedPicS.TransparentColor = System.Drawing.Color.Transparent;
			for (int i = 0; i < arrBedPicKeys.Length; i++)
			{
				this.m_imgBedPicS.Images.SetKeyName(i, arrBedPicKeys[i]);
			}
			// 
			// m_ttpBed
			// 
			this.m_ttpBed.AutomaticDelay = 1000;
			this.m_ttpBed.AutoPopDelay = 10000;
			this.m_ttpBed.InitialDelay = 1000;
			this.m_ttpBed.IsBalloon = true;
			this.m_ttpBed.ReshowDelay = 2000;
			this.m_ttpBed.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.m_ttpBed.ToolTipTitle = "当前床位信息";
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.CanOverflow = false;
			this.toolStrip1.Font = new System.Drawing.Font("SimSun", 10.5F);
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripSeparator1,
			this.m_tssbRange,
			this.toolStripLabel1,
			this.m_cboDept,
			this.toolStripSeparator2,
			this.lblArea,
			this.m_cboArea,
			this.toolStripSeparator3,
			this.m_cmdRefresh,
			this.toolStripSeparator4,
			this.toolStripSeparator5,
			this.toolStripSplitButton1,
			this.m_lblConsultation,
			this.toolStripSeparator6,
			this.toolStripSeparator7,
			this.toolStripSplitButton2});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(850, 38);
			this.toolStrip1.TabIndex = 10;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
			// 
			// m_tssbRange
			// 
			this.m_tssbRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.m_tssbRange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_tsmiDept,
			this.m_tsmiArea});
			this.m_tssbRange.Image = ((System.Drawing.Image)(resources.GetObject("m_tssbRange.Image")));
			this.m_tssbRange.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_tssbRange.Name = "m_tssbRange";
			this.m_tssbRange.Size = new System.Drawing.Size(79, 35);
			this.m_tssbRange.Text = "查看范围";
			this.m_tssbRange.ButtonClick += new System.EventHandler(this.m_tssbRange_ButtonClick);
			// 
			// m_tsmiDept
			// 
			this.m_tsmiDept.Image = ((System.Drawing.Image)(resources.GetObject("m_tsmiDept.Image")));
			this.m_tsmiDept.Name = "m_tsmiDept";
			this.m_tsmiDept.Size = new System.Drawing.Size(130, 22);
			this.m_tsmiDept.Text = "科室";
			this.m_tsmiDept.Click += new System.EventHandler(this.m_tsmiDept_Click);
			// 
			// m_tsmiArea
			// 
			this.m_tsmiArea.Image = ((System.Drawing.Image)(resources.GetObject("m_tsmiArea.Image")));
			this.m_tsmiArea.Name = "m_tsmiArea";
			this.m_tsmiArea.Size = new System.Drawing.Size(130, 22);
			this.m_tsmiArea.Text = "护理单元";
			this.m_tsmiArea.Click += new System.EventHandler(this.m_tsmiArea_Click);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(42, 35);
			this.toolStripLabel1.Text = "科室:";
			// 
			// m_cboDept
			// 
			this.m_cboDept.AutoSize = false;
			this.m_cboDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboDept.Font = new System.Drawing.Font("SimSun", 10.5F);
			this.m_cboDept.Name = "m_cboDept";
			this.m_cboDept.Size = new System.Drawing.Size(227, 22);
			this.m_cboDept.SelectedIndexChanged += new System.EventHandler(this.m_cboDept_SelectedIndexChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
			// 
			// lblArea
			// 
			this.lblArea.Name = "lblArea";
			this.lblArea.Size = new System.Drawing.Size(70, 35);
			this.lblArea.Text = "护理单元:";
			// 
			// m_cboArea
			// 
			this.m_cboArea.AutoSize = false;
			this.m_cboArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboArea.Font = new System.Drawing.Font("SimSun", 10.5F);
			this.m_cboArea.Name = "m_cboArea";
			this.m_cboArea.Size = new System.Drawing.Size(227, 22);
			this.m_cboArea.SelectedIndexChanged += new System.EventHandler(this.m_cboArea_SelectedIndexChanged);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
			// 
			// m_cmdRefresh
			// 
			this.m_cmdRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.m_cmdRefresh.AutoSize = false;
			this.m_cmdRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.m_cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRefresh.Image")));
			this.m_cmdRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_cmdRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_cmdRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_cmdRefresh.Name = "m_cmdRefresh";
			this.m_cmdRefresh.Size = new System.Drawing.Size(60, 30);
			this.m_cmdRefresh.Text = "刷新";
			this.m_cmdRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.m_cmdRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 38);
			// 
			// toolStripSplitButton1
			// 
			this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_mniLarge,
			this.m_mniSmall});
			this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
			this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			this.toolStripSplitButton1.Size = new System.Drawing.Size(51, 35);
			this.toolStripSplitButton1.Text = "视图";
			this.toolStripSplitButton1.Click += new System.EventHandler(this.toolStripSplitButton1_Click);
			// 
			// m_mniLarge
			// 
			this.m_mniLarge.Checked = true;
			this.m_mniLarge.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_mniLarge.Name = "m_mniLarge";
			this.m_mniLarge.Size = new System.Drawing.Size(130, 22);
			this.m_mniLarge.Text = "大图标";
			this.m_mniLarge.Click += new System.EventHandler(this.ToolStripMenuItem_Click2);
			// 
			// m_mniSmall
			// 
			this.m_mniSmall.Name = "m_mniSmall";
			this.m_mniSmall.Size = new System.Drawing.Size(130, 22);
			this.m_mniSmall.Text = "详细资料";
			this.m_mniSmall.Click += new System.EventHandler(this.ToolStripMenuItem_Click1);
			// 
			// m_lblConsultation
			// 
			this.m_lblConsultation.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.m_lblConsultation.Image = ((System.Drawing.Image)(resources.GetObject("m_lblConsultation.Image")));
			this.m_lblConsultation.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_lblConsultation.Name = "m_lblConsultation";
			this.m_lblConsultation.Size = new System.Drawing.Size(79, 35);
			this.m_lblConsultation.Text = "会诊通知";
			this.m_lblConsultation.ToolTipText = "暂无会诊通知";
			this.m_lblConsultation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_lblConsultation_MouseDown);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 38);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 38);
			// 
			// toolStripSplitButton2
			// 
			this.toolStripSplitButton2.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripSplitButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSplitButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_mniShowTerminalIll,
			this.m_mniShowNuresIll,
			this.m_mniDisplayAll});
			this.toolStripSplitButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton2.Image")));
			this.toolStripSplitButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton2.Name = "toolStripSplitButton2";
			this.toolStripSplitButton2.Size = new System.Drawing.Size(51, 35);
			this.toolStripSplitButton2.Text = "分类";
			this.toolStripSplitButton2.ToolTipText = "按病情或护理等级分类";
			this.toolStripSplitButton2.Click += new System.EventHandler(this.toolStripSplitButton2_Click);
			// 
			// m_mniShowTerminalIll
			// 
			this.m_mniShowTerminalIll.Image = ((System.Drawing.Image)(resources.GetObject("m_mniShowTerminalIll.Image")));
			this.m_mniShowTerminalIll.Name = "m_mniShowTerminalIll";
			this.m_mniShowTerminalIll.Size = new System.Drawing.Size(158, 22);
			this.m_mniShowTerminalIll.Text = "显示危重病人";
			this.m_mniShowTerminalIll.Click += new System.EventHandler(this.m_mniShowTerminalIll_Click);
			// 
			// m_mniShowNuresIll
			// 
			this.m_mniShowNuresIll.Image = ((System.Drawing.Image)(resources.GetObject("m_mniShowNuresIll.Image")));
			this.m_mniShowNuresIll.Name = "m_mniShowNuresIll";
			this.m_mniShowNuresIll.Size = new System.Drawing.Size(158, 22);
			this.m_mniShowNuresIll.Text = "显示特护病人";
			this.m_mniShowNuresIll.Click += new System.EventHandler(this.m_mniShowNuresIll_Click);
			// 
			// m_mniDisplayAll
			// 
			this.m_mniDisplayAll.Name = "m_mniDisplayAll";
			this.m_mniDisplayAll.Size = new System.Drawing.Size(158, 22);
			this.m_mniDisplayAll.Text = "显示全部";
			this.m_mniDisplayAll.Click += new System.EventHandler(this.m_mniDisplayAll_Click);
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel2,
			this.m_lblDanger,
			this.m_lblUrgent,
			this.toolStripStatusLabel4,
			this.m_lblSuper,
			this.m_lblFirst,
			this.m_lblSecond,
			this.m_lblThird,
			this.m_lblNormol,
			this.toolStripStatusLabel1,
			this.m_lblOther});
			this.statusStrip1.Location = new System.Drawing.Point(0, 411);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(850, 26);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.Stretch = false;
			this.statusStrip1.TabIndex = 11;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.BackColor = System.Drawing.Color.White;
			this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.Blue;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(71, 21);
			this.toolStripStatusLabel2.Text = "状态及人数:";
			// 
			// m_lblDanger
			// 
			this.m_lblDanger.AutoToolTip = true;
			this.m_lblDanger.BackColor = System.Drawing.SystemColors.Control;
			this.m_lblDanger.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.m_lblDanger.Image = ((System.Drawing.Image)(resources.GetObject("m_lblDanger.Image")));
			this.m_lblDanger.Name = "m_lblDanger";
			this.m_lblDanger.Size = new System.Drawing.Size(40, 21);
			this.m_lblDanger.Text = "危";
			this.m_lblDanger.ToolTipText = "病情状态为'危'的图示和人数";
			// 
			// m_lblUrgent
			// 
			this.m_lblUrgent.AutoToolTip = true;
			this.m_lblUrgent.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.m_lblUrgent.Image = ((System.Drawing.Image)(resources.GetObject("m_lblUrgent.Image")));
			this.m_lblUrgent.Name = "m_lblUrgent";
			this.m_lblUrgent.Size = new System.Drawing.Size(40, 21);
			this.m_lblUrgent.Text = "急";
			this.m_lblUrgent.ToolTipText = "病情状态为'急'的图示和人数";
			// 
			// toolStripStatusLabel4
			// 
			this.toolStripStatusLabel4.AutoSize = false;
			this.toolStripStatusLabel4.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel4.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			this.toolStripStatusLabel4.Size = new System.Drawing.Size(20, 21);
			// 
			// m_lblSuper
			// 
			this.m_lblSuper.AutoToolTip = true;
			this.m_lblSuper.BackColor = System.Drawing.Color.Red;
			this.m_lblSuper.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.m_lblSuper.ForeColor = System.Drawing.Color.White;
			this.m_lblSuper.Name = "m_lblSuper";
			this.m_lblSuper.Size = new System.Drawing.Size(56, 21);
			this.m_lblSuper.Text = "特级护理";
			this.m_lblSuper.ToolTipText = "'特级护理'的图示颜色和人数";
			// 
			// m_lblFirst
			// 
			this.m_lblFirst.AutoToolTip = true;
			this.m_lblFirst.BackColor = System.Drawing.Color.FromArgb(228, 38, 188);
			this.m_lblFirst.ForeColor = System.Drawing.Color.White;
			this.m_lblFirst.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
			this.m_lblFirst.Name = "m_lblFirst";
			this.m_lblFirst.Size = new System.Drawing.Size(56, 21);
			this.m_lblFirst.Text = "一级护理";
			this.m_lblFirst.ToolTipText = "'一级护理'的图示颜色和人数";
			// 
			// m_lblSecond
			// 
			this.m_lblSecond.AutoToolTip = true;
			this.m_lblSecond.BackColor = System.Drawing.Color.Blue;
			this.m_lblSecond.ForeColor = System.Drawing.Color.White;
			this.m_lblSecond.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
			this.m_lblSecond.Name = "m_lblSecond";
			this.m_lblSecond.Size = new System.Drawing.Size(56, 21);
			this.m_lblSecond.Text = "二级护理";
			this.m_lblSecond.ToolTipText = "'二级护理'的图示颜色和人数";
			// 
			// m_lblThird
			// 
			this.m_lblThird.AutoToolTip = true;
			this.m_lblThird.BackColor = System.Drawing.Color.FromArgb(84, 158, 44);
			this.m_lblThird.ForeColor = System.Drawing.Color.White;
			this.m_lblThird.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
			this.m_lblThird.Name = "m_lblThird";
			this.m_lblThird.Size = new System.Drawing.Size(56, 21);
			this.m_lblThird.Text = "三级护理";
			this.m_lblThird.ToolTipText = "'三级护理'的图示颜色和人数";
			// 
			// m_lblNormol
			// 
			this.m_lblNormol.AutoToolTip = true;
			this.m_lblNormol.BackColor = System.Drawing.Color.FromArgb(134, 134, 134);
			this.m_lblNormol.ForeColor = System.Drawing.Color.White;
			this.m_lblNormol.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
			this.m_lblNormol.Name = "m_lblNormol";
			this.m_lblNormol.Size = new System.Drawing.Size(92, 21);
			this.m_lblNormol.Text = "病情一般无护理";
			this.m_lblNormol.ToolTipText = "'病情一般无护理'的图示颜色和人数";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.AutoSize = false;
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(20, 21);
			// 
			// m_lblOther
			// 
			this.m_lblOther.AutoToolTip = true;
			this.m_lblOther.Name = "m_lblOther";
			this.m_lblOther.Size = new System.Drawing.Size(0, 21);
			// 
			// m_bgwConsultation
			// 
			this.m_bgwConsultation.WorkerSupportsCancellation = true;
			this.m_bgwConsultation.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwConsultation_DoWork);
			this.m_bgwConsultation.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwConsultation_RunWorkerCompleted);
			// 
			// frmHRPExplorer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.BackColor = System.Drawing.Color.LightSlateGray;
			this.ClientSize = new System.Drawing.Size(850, 437);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.lsvExplorerMid);
			this.Font = new System.Drawing.Font("SimSun", 10.5F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmHRPExplorer";
			this.Text = "资源浏览";
			this.Load += new System.EventHandler(this.frmHRPExplorer_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 病床图标的键名:空床,然后按性别、护理级别、病情(无/急/危)和标记排列
		/// </summary>
		/// <returns></returns>
		private static string[] m_arrGetBedPicKeys()
		{
			// The loops build 1 + 2×5×3×8 = 241 keys: the empty bed first, then sex, level, state
			// and mark, with mark varying fastest.
			string[] arrSex = new string[] { "男", "女" };
			// This order is not a ranking; it only fixes where each level's images sit in the
			// list.
			string[] arrLevel = new string[] { "二", "三", "特", "无", "一" };
			string[] arrState = new string[] { "", "_急", "_危" };
			// Mark suffixes cover each combination of marks 1, 2 and 3, including none.
			string[] arrMark = new string[] { "", "_1", "_2", "_3", "_12", "_13", "_23", "_123" };

			List<string> lstKeys = new List<string>();
			// Index 0 is the empty bed.
			lstKeys.Add("床位_空.gif");
			foreach (string strSex in arrSex)
			{
				foreach (string strLevel in arrLevel)
				{
					foreach (string strState in arrState)
					{
						foreach (string strMark in arrMark)
						{
							// Index 1 is "男_二.gif", index 2 is "男_二_1.gif" and index 9 is
							// "男_二_急.gif". Female keys start at index 121, and the last key is
							// "女_一_危_123.gif".
							lstKeys.Add(strSex + "_" + strLevel + strState + strMark + ".gif");
						}
					}
				}
			}
			return lstKeys.ToArray();
		}

		#endregion//窗体设计器生成的代码

		#region//公共方法

		/// <summary>
		/// 窗体初始化.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void frmHRPExplorer_Load(object sender, EventArgs e)
		{
			// Exceptions are logged only. The finally block still enables the nursing-unit
			// handler.
			try
			{
				#region

				clsHjalririaManagerDomain objDomain =new clsHjalririaManagerDomain ();
				
				// The plain department label stays hidden in every mode; the range split button
				// shows the mode instead.
				toolStripLabel1.Visible = false;
                
				// The on-duty result matters only in the technical-level "5" branch below.
				m_blnIsOnDuty = objDomain.m_blnDoctorIsOnDuty ();

                // 管理员
				if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR.StartsWith ("5"))
				{
					//管理员值班
					if (m_blnIsOnDuty)
					{
						m_mthUIShowArea ();
					}
					else//管理员非值班
					{
						m_mthUIShowDept ();

					}
				}
                else
                {
					// Other employees get the nursing-unit label and combo, and the range button
					// and department combo are hidden.
					lblArea.Visible = true;
					m_tssbRange.Visible = false;
                    m_cboDept.Visible = false;
                }

				toolStripSeparator2.Visible = false;
				
				// Makes the bed list sortable by column.
				this.m_mthInit();

				// The MDI parent replaces any main form passed to the constructor.
				this.frmMain = base.MdiParent;

				#region//获取全局参数

				// Only the exact value "1" enables the prompt read; any other value, including
				// null, disables it.
				string strTemp = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3005", 
					jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
				
				if (strTemp != "1")
					this.blnCanDisplayTodayMessage = false;
				else
					this.blnCanDisplayTodayMessage = true;

				#endregion//获取全局参数
				
				lsvExplorerMid.Dock = DockStyle.Fill;
				lsvExplorerMid.Visible = true;

                lsvExplorerMid.View = View.LargeIcon;
				lsvExplorerMid.BringToFront();
				// Hovering selects an item, so SelectedItems follows the mouse as well as clicks.
				lsvExplorerMid.HoverSelection = true;

				// Both flags are cleared so that filling a combo cannot load beds. Each flag is
				// set again just before its combo's first selection.
				m_blnCanSeachEventTakePlaceDept = false;
				
				m_blnCanSeachEventTakePlaceArea = false;
				
				// Without an employee ID no list is queried, and the form stays empty.
				if (this.strGEmployeeID.Trim().Length == 0)
				{
					MessageBox.Show ("员工未能正确设置");
					return;
				}

				clsEmrDept_VO[] objArr = null;

				long lngRes = 0;
				
				//区分当前是可见病区下拉还是科室下拉
				if ( m_cboArea.Visible)
				{
					{
						if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR.StartsWith("5")) //管理员
						{
							lngRes = objDomain.m_lngGetAreaByDocID(this.strGEmployeeID, out objArr);
						}
					
						else
						{//非管理员
							lngRes = objDomain.m_lngGetAreaByEmp(this.strGEmployeeID, true, out objArr);
						}
					}
				}
				else
				{
					//当前是科室下拉
					lngRes = objDomain.m_lngGetDeptInfoByEmp(this.strGEmployeeID, out objArr);
				}

				//
				if (lngRes <= 0)
				{
					MessageBox.Show ("数据库连接失败!");
					return;
				}

				// Because the stored choice is static, a new instance opens at the last department
				// or unit chosen in any instance, which is selected instead of item 0.
				clsEmrDept_VO objStoredDept = objpCurrentDepartment;
				clsEmrDept_VO objStoredArea = objpCurrentArea;
				if (objArr != null)
				{
                        if (this.m_cboArea.Visible)
					{
						//给病区下拉加载全部病区
							this.m_cboArea.Items.AddRange(objArr);
							// Enabled before SelectedIndex is set, so that this selection runs the
							// handler and loads the beds.
							this.m_blnCanSeachEventTakePlaceArea = true;

							//加载后立即选择第一项 
							if ( m_cboArea.Items.Count > 0 ) m_cboArea.SelectedIndex = m_intStoredIndex(m_cboArea, objStoredArea);
						}
						else
						{
							//给科室下拉加载全部科室
							this.m_cboDept.Items.AddRange(objArr);
							this.m_blnCanSeachEventTakePlaceDept = true;

							// m_intStoredIndex falls back to 0 when the stored department is not
							// in the new list.
							if ( m_cboDept.Items.Count > 0 ) m_cboDept.SelectedIndex = m_intStoredIndex(m_cboDept, objStoredDept);
						}
				}

				// Collects the IDs of all listed items for the consultation count.
				this.DeptIDArr = new string[objArr.Length];
				for (int i = 0; i < objArr.Length;i++)
				{
					DeptIDArr[i] = objArr[i].m_strDEPTID_CHR;
				}
                // Load runs once per form, so the worker is idle here.
                this.m_bgwConsultation.RunWorkerAsync(this.DeptIDArr);
				
				//记录科室运行中的状态
				if (objStoredDept == null)
				{
					if (m_cboDept.Items.Count > 0 && m_cboDept.SelectedItem != null)
					{
						objpCurrentDepartment = (clsEmrDept_VO) m_cboDept.SelectedItem;
                    }  
				}

                //记录病区运行中的状态
				if (objStoredArea == null)
				{
					if (m_cboArea.Items.Count > 0 && m_cboArea.SelectedItem != null)
					{
						objpCurrentArea = (clsEmrDept_VO) m_cboArea.SelectedItem;
					}	
				}


				#endregion//--------------------------------------------------------
			}
			catch (Exception objEx)
			{
                // Errors are written to the log without a message box.
                new clsLogText().LogDetailError(objEx, false); ;
			}
			finally
			{
				// Set in finally, so the unit handler works even after an early return above.
				m_blnCanSeachEventTakePlaceArea = true;
			}
		}
		
		/// <summary>
		/// 显示今日消息的线程函数
		/// </summary>
		private void m_mthDispalyTodayMessage()
		{
			// Runs from timer2. When prompts are enabled, it starts m_mthTodayMessage on a thread:
			// a new thread if none exists; otherwise the old thread is aborted, an unstarted one
			// is started, and a stopped one is replaced. In other states no read starts on this
			// call. Afterwards timer2 is switched off either way, so it fires again only when the
			// next m_mthLoadBedAndPatient restarts it.
			if (this.blnCanDisplayTodayMessage)
			{
				try
				{
                    #region//异步操作
					if (null == thdMessage)
					{
						thdMessage = new Thread(new ThreadStart(m_mthTodayMessage));
						thdMessage.Start();
					}
					else
					{
						thdMessage.Abort();
						if (ThreadState.Unstarted == thdMessage.ThreadState) thdMessage.Start();
						
						if (ThreadState.Stopped == thdMessage.ThreadState)
						{
							thdMessage = new Thread(new ThreadStart(m_mthTodayMessage));
							thdMessage.Start();
						}
					}
                    #endregion
				}
				catch (Exception objEx)
				{
                    new clsLogText().LogDetailError(objEx, false); ;
				}
				finally
				{	
					// Stamped in finally, so timer2's one-minute check measures from this attempt
					// even when starting the thread failed.
					this.m_dtmRefresh = DateTime.Now;
				}
			}
            // 停止自动刷新
            this.timer2.Enabled = false;
		}

		#endregion//---------------------------------

		#region //事件

		protected virtual void m_cboDept_SelectedIndexChanged(object sender,EventArgs e)
		{
			//显示病人当前在院状态.
			if (!this.m_blnCanSeachEventTakePlaceDept)
			return;

			// Guards the cast against an empty selection or a non-department item.
			if (!(m_cboDept.SelectedItem is clsEmrDept_VO))
				return;

			clsEmrDept_VO objModify = (clsEmrDept_VO) m_cboDept.SelectedItem;

			// Reselecting the stored department does nothing. Load selects the stored department
			// from newly read objects, which are not equal to it, so its beds load once.
			if (objModify.Equals(objpCurrentDepartment))
				return;

			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Hiding and clearing the unit combo leaves its SelectedItem null, so m_mthRefresh
				// and m_mthReadMessage2 then fall back to the department selection.
				lblArea.Visible = false;
				this.m_cboArea.Visible = false;
				this.m_cboArea.Items.Clear();
				this.m_mthLoadBedAndPatient(m_cboDept.SelectedItem);

				#region//记录科室运行中的状态

				// Stored only after a successful load, so a failed load leaves the previous choice
				// in place.
				if (m_cboDept.Items.Count > 0 && m_cboDept.SelectedItem != null)
				{
					objpCurrentDepartment = (clsEmrDept_VO) m_cboDept.SelectedItem;
				}
				
				#endregion//回收点
			}
			catch (Exception objEx)
			{
				new clsLogText().LogDetailError(objEx, false); ;
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// Re-enabled in finally, whatever the load did.
				this.m_blnCanSeachEventTakePlaceDept = true;
				// Drops any item array saved for Display All, since it belongs to the previous bed
				// list.
				this.lsvExplorerMid.Tag = null;
			}
		}

		protected virtual void m_cboArea_SelectedIndexChanged(object sender,EventArgs e)
		{	
			//显示病人当前在院状态.
			if (!this.m_blnCanSeachEventTakePlaceArea)
				return;

			// Only null is screened out here; the cast below expects each item to be a
			// clsEmrDept_VO.
			if (m_cboArea.SelectedItem == null)
				return;

			clsEmrDept_VO objModify = (clsEmrDept_VO) m_cboArea.SelectedItem;

			// Reselecting the stored unit does nothing. Load and the range switch select from
			// newly read objects, which differ from the stored one, so those selections do load.
			if (objModify.Equals(objpCurrentArea))
				return;

			try
			{
				this.Cursor = Cursors.WaitCursor;

				this.m_mthLoadBedAndPatient(m_cboArea.SelectedItem);

				#region//记录病区运行中的状态

				// Stores the unit only after a successful load and while the combo has items.
				if (m_cboArea.Items.Count > 0)
				{
					objpCurrentArea = objModify;
				}

				#endregion//回收
			}

			catch (Exception objEx)
			{
				new clsLogText().LogDetailError(objEx, false); ;
			}

			finally
			{
				// The bed list is made visible in finally, whatever the load did.
				lsvExplorerMid.Visible = true;
				this.Cursor = Cursors.Default;
				this.m_blnCanSeachEventTakePlaceArea = true;
				this.lsvExplorerMid.Tag = null;
			}
		}

		protected virtual void lsvExplorerMid_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking an empty bed does nothing.
			if (this.lsvExplorerMid.SelectedItems[0].Tag == null)
			{
				return;
			}
			// Reuses the click handler, with null arguments, so that the double-clicked bed
			// becomes the current patient before the editor is asked to open.
			this.lsvExplorerMid_MouseClick(sender, null);

            // The target module is looked up once. Setting 3001 gives a form description, which is
            // searched for in the module tree; an empty tree ends the double-click without caching
            // anything.
            if (s_objDoubleClickShowForm == null)
            {
                string strValue = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3001", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (jalmeDor.Emr.Base.Gui.clsEmrModuleTool.s_objEMRModuleNode == null || jalmeDor.Emr.Base.Gui.clsEmrModuleTool.s_objEMRModuleNode.m_ArlChilds.Count == 0)
                {
                    return;
                }
                List<clsEmrModuleNode_VO> arrModules = jalmeDor.Emr.Base.Gui.clsEmrModuleTool.s_objEMRModuleNode.m_ArlChilds;
                s_objDoubleClickShowForm = this.m_objGetDoubleClickShowForm(arrModules, strValue);
			
            }

            try
            {
                // 加载病历编辑窗口所在的程序集
                Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Emr.Base.Gui.dll");
				dynamic objInstance = objAssembly.CreateInstance("jalmeDor.Emr.Base.Gui.clsEmrModuleTool");
				
				objInstance.m_mthSetEmrMenuItemClick(s_objDoubleClickShowForm);
            }
            catch (Exception ex)
            {
                new clsLogText().LogDetailError(ex, false); ;
            }
		}

		/// <summary>
		/// 刷新按钮事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			// m_mthRefresh catches its own errors, so this try only resets the cursor.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				//Raise Event.
				this.m_mthRefresh();

				// The count is re-run only when no count is in progress; otherwise the running one
				// supplies the result.
				if (!this.m_bgwConsultation.IsBusy)
				{
					this.m_bgwConsultation.RunWorkerAsync(this.DeptIDArr);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			
		}

		/// <summary>
		/// Details view. Only the matching view item stays checked.
		/// </summary>
		private void ToolStripMenuItem_Click1(object sender,EventArgs e)
		{
			this.lsvExplorerMid.View=System.Windows.Forms.View.Details;
			this.m_mniLarge.Checked = false;
			this.m_mniSmall.Checked = true;
		}

		/// <summary>
		/// Large-icon view, the checks reversed.
		/// </summary>
		private void ToolStripMenuItem_Click2(object sender,EventArgs e)
		{
			this.lsvExplorerMid.View=System.Windows.Forms.View.LargeIcon;
			this.m_mniLarge.Checked = true;
			this.m_mniSmall.Checked = false;
		}
		#region//分类显示
		/// <summary>
		/// The menu text names critical patients; the domain does the filtering, with mode 6.
		/// </summary>
		private void m_mniShowTerminalIll_Click(object sender, EventArgs e)
		{
			clsHjalririaManagerDomain objDomain =new clsHjalririaManagerDomain ();

			objDomain.m_mthFiltering(this.lsvExplorerMid, 6);
		}

		/// <summary>
		/// Same for the specially nursed patients, with mode 7.
		/// </summary>
		private void m_mniShowNuresIll_Click(object sender, EventArgs e)
		{
			clsHjalririaManagerDomain objDomain =new clsHjalririaManagerDomain ();

			objDomain.m_mthFiltering(this.lsvExplorerMid, 7);
		}

		#endregion//分类显示

		/// <summary>
		/// Elapsed time since the last prompt read. For example, a load 30 s after the last read
		/// sets the interval to 10 s and waits; once a minute has passed, the next tick reads
		/// prompts, which also stops the timer. Right after construction the stamp is five minutes
		/// old, so the first tick reads at once.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			TimeSpan Ts = DateTime.Now.Subtract(this.m_dtmRefresh);
			if (Ts.TotalMinutes < 1)
			{
				this.timer2.Interval = 10000; // 1分钟会刷新一次
			}
			else
			{
				
				this.timer2.Interval = 100;
				this.m_mthDispalyTodayMessage();
			}
		}


		#endregion

		#region//Dispose method 

		// Overrides dispose so that the component list is cleaned up.
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components and the message table and drops the main-form
			// reference before the base dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				if (dtbPatientMessages != null)
				{
					dtbPatientMessages.Clear();
					dtbPatientMessages.Dispose();
					dtbPatientMessages = null;
				}
				
				this.frmMain = null;
			}

			base.Dispose(disposing);
		}
		#endregion

		#region//修改病人按钮点击
		/// <summary>
		/// Opens the patient editor modally for the selected bed's patient ID. It depends on
		/// contextMenuStrip1_Opening having cancelled the menu on empty beds.
		/// </summary>
		private void menuShowEdit_Click(object sender, EventArgs e)
		{
			frmEditPatientBasInfo objfrmPatinetEdit = new frmEditPatientBasInfo (((clsEmrInBedPatient_VO )lsvExplorerMid.SelectedItems [0].Tag ).m_strPATIENTID_CHR.ToString().Trim());
			objfrmPatinetEdit.StartPosition = FormStartPosition.CenterScreen;
			objfrmPatinetEdit.ShowDialog ();
		}
		#endregion
		/// <summary>
		/// Hides the patient menu item, then shows it only for the m_strHJALRIRIA_NO_CHR value
		/// checked here and only when the selected bed is occupied.
		/// </summary>
		private void m_meuEdit_Popup(object sender, EventArgs e)
		{
			m_mniShowEdit.Visible = false;
			if(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NO_CHR == "440104001")	//医院编码
			{
				if(this.lsvExplorerMid.SelectedItems.Count == 0)	return;

				if(this.lsvExplorerMid.SelectedItems[0].Tag == null)	return;

				m_mniShowEdit.Visible = true;
			}
		}

		
		/// <summary>
		/// 显示工具栏菜单按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripSplitButton1_Click(object sender, EventArgs e)
		{
			// A click on the button part opens its drop-down as well.
			this.toolStripSplitButton1.ShowDropDown();
		}
		
		/// <summary>
		/// 分类下拉列表，显示分类条件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripSplitButton2_Click(object sender, EventArgs e)
		{
			this.toolStripSplitButton2.ShowDropDown();
		}

	
		/// <summary>
		/// "0" turns prompt reads off and any other string turns them on. On the form's first Show,
		/// Load then replaces this value with setting 3005.
		/// </summary>
		public virtual void m_thOpenForm(string intTodayMessage)
		{
			try
			{
				if (intTodayMessage=="0")
					this.blnCanDisplayTodayMessage = false;
				else
					this.blnCanDisplayTodayMessage = true;

				this.Show();
			}
			catch (Exception objEx)
			{
				new clsLogText().LogDetailError(objEx, false); ;
			}
		}

		private void m_mthInit()
		{
			// Column-click sorting for the bed list comes from clsSortTool.
			jalmeDor.Emr.ModuleConfig.Gui.clsSortTool listviewsort = new jalmeDor.Emr.ModuleConfig.Gui.clsSortTool();
	
			listviewsort.m_mthSetListViewSortable(this.lsvExplorerMid);
		}
		
		/// <summary>
		/// 根据科室或病区绑定病人和病床.
		/// </summary>
		/// <param name="objItem">科室或病区</param>
		private void m_mthLoadBedAndPatient (object objItem)
		{
			// The domain loads beds for the given department or unit in a display mode: 4 for the
			// unit combo or for employees below level 5, 7 for level-5 employees in department
			// mode, and 0 if neither combo is visible.
			clsHjalririaManagerDomain objDomain = new clsHjalririaManagerDomain();

			int intDisplay = 0;

			if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR.StartsWith("5"))//区分是否是管理员
			{
				if (m_cboArea.Visible)
				{
					intDisplay = 4;//是管理员,是病区下拉
				}
				else if (m_cboDept.Visible)
				{
					intDisplay = 7;//是管理员,是科室下拉
				}
			}
			else
			{
			    intDisplay = 4;
			}

			clsBedStatusCount objCount = objDomain.m_objLoadBedAndPatient(objItem,this.lsvExplorerMid, intDisplay);

			// A null result leaves the counts from the previous load on screen.
			if (objCount != null)
			{
				m_lblDanger.Text = "危:" +objCount.m_intDangerPatientCount;
				m_lblUrgent.Text = "急:"+objCount.m_intVeryUrgentPatientCount;
				m_lblSuper.Text = "特级护理:" + objCount.m_intSuperfineClassCount;
				m_lblFirst.Text = "一级护理:" +objCount.m_intFirstClassCount;
				m_lblSecond.Text = "二级护理:" +objCount.m_intsecondClassCount;
				m_lblThird.Text = "三级护理:" +objCount.m_intThirdClassCount;
				m_lblNormol.Text = "病情一般无护理:" +objCount.m_intNormalPatientCount;
				// Occupied beds are the total minus the empty ones. For example, 40 beds with 6
				// empty read "共40张病床,占床34人,空床6张", followed by the male and female counts.
				m_lblOther.Text = "共" + objCount.m_intTatolBedCount + "张病床,占床" + (objCount.m_intTatolBedCount -objCount.m_intEmptyBedCount)
					+"人,空床"+ (objCount.m_intEmptyBedCount) + "张;男" +objCount.m_intMaleCount
					+"人,女" + objCount.m_intFemaleCount + "人.";
				m_lblOther.ToolTipText = m_lblOther.Text;
			}

            // Each load restarts timer2, so a prompt read follows every load, subject to the
            // one-minute check.
            this.timer2.Enabled = true;
            this.timer2.Start();
		}
		
	
		/// <summary>
		/// 读取消息查看消息和取得消息记录.
		/// </summary>
		/// <returns></returns>
		private void  m_mthReadMessage2()
		{
			// Runs on the message thread. The domain query runs off the UI thread, while the
			// combos and tables are touched only inside Invoke.
			try
			{
				string strDeptID = null;

				// The selection is read, and the tables are released and replaced, on the UI
				// thread, where the hover and the icons read them.
				this.Invoke(new MethodInvoker(delegate
				{


				// The old tables are released first, so during the query both are null and the
				// hover handler skips prompts.
				if (this.dtbPatientMessages != null)
				{
					this.dtbPatientMessages.Clear();
					this.dtbPatientMessages.Dispose();
					this.dtbPatientMessages = null;
				}

				//解决引用后未释放的问题
				if(this.m_dtbDeadRecordMessages != null)
				{
					this.m_dtbDeadRecordMessages.Clear();
					this.m_dtbDeadRecordMessages.Dispose();
					this.m_dtbDeadRecordMessages = null;
				}

				//读消息
				if (this.m_cboArea.SelectedItem != null)
				{
					strDeptID = ((clsEmrDept_VO) this.m_cboArea.SelectedItem).m_strDEPTID_CHR.Trim ();
				}
				else if (this.m_cboDept.SelectedItem != null)
				{
					strDeptID = ((clsEmrDept_VO) this.m_cboDept.SelectedItem).m_strDEPTID_CHR.Trim ();
				}
				}));
				// With nothing selected, both tables stay null until a later read.
				if (strDeptID == null)
					return;

				DataTable dtbDeadRecordMessages = null;
				clsCaseMessageDomain objDomain = new clsCaseMessageDomain();
                // The prompts and the death-record prompts are fetched in one call.
                DataTable dtbMessages = objDomain.m_objGetMessage(strDeptID, out dtbDeadRecordMessages);
				this.Invoke(new MethodInvoker(delegate
				{
					this.dtbPatientMessages = dtbMessages;
					this.m_dtbDeadRecordMessages = dtbDeadRecordMessages;
				}));
			}
			finally
			{
				// BeginInvoke does not wait, so the thread can finish while the UI resets the
				// cursor.
				this.BeginInvoke(new MethodInvoker(delegate { this.Cursor = Cursors.Default; }));
			}
		}
		
		/// <summary>
		/// 病历书写提示显示
		/// </summary>
		private void m_mthViewMessage()
		{
			// Runs on the UI thread via Invoke. For each patient bed with at least one prompt row,
			// it parses SubItems[1].Tag as a number n and sets the icon to n + 1. With the key
			// order from m_arrGetBedPicKeys, index 1 "男_二.gif" would become index 2 "男_二_1.gif".
			try
			{
				if (this.lsvExplorerMid.Items.Count > 0 && this.dtbPatientMessages.Rows.Count > 0)
				{						
					for (int i=0;i<this.lsvExplorerMid.Items.Count;i++)
					{
						DataRow[] rows = null;

						if (this.lsvExplorerMid.Items[i].Tag is clsEmrInBedPatient_VO)
						{
							clsEmrInBedPatient_VO objPatient = (clsEmrInBedPatient_VO) this.lsvExplorerMid.Items[i].Tag;
							rows = this.dtbPatientMessages.Select("REGISTERID_CHR = '" + objPatient.m_strREGISTERID_CHR.Trim () + "'");
							if (rows.Length != 0)
							{
								int num = 0;

								if (this.lsvExplorerMid.Items[i].SubItems[1].Tag!=null)
								{
									if (int.TryParse(this.lsvExplorerMid.Items[i].SubItems[1].Tag.ToString(),out num))
										this.lsvExplorerMid.Items[i].ImageIndex = num + 1;									
								}
							}
						}
					}
				}
			}
			catch (Exception objEx)
			{
                new clsLogText().LogDetailError(objEx, false); ;
			}
		}

		/// <summary>
		/// 转化病人当前在院状态
		/// </summary>
		/// <param name="p_intState"></param>
		/// <returns></returns>
		private string m_mthStrState(int p_intState)
		{
			// Maps the codes 0 to 3 to stable, critical, serious and chronic; any other code, such
			// as -1 or 4, gives "未知".
			switch (p_intState)
			{
				default:
					return "未知";
				case 0:
					return "稳定";
				case 1:
					return "病危";
				case 2:
					return "病重";
				case 3:
					return "慢性";
			}
		}
		
		/// <summary>
		/// Thread entry: read on this thread, then update the icons on the UI thread. Any failure,
		/// including one in Invoke, is only logged.
		/// </summary>
		protected void m_mthTodayMessage()
		{
			try
			{
				this.m_mthReadMessage2();
				this.Invoke(new MethodInvoker(this.m_mthViewMessage));
			}
			catch (Exception objEx)
			{
				new clsLogText().LogDetailError(objEx, false); ;
			}
		}
		
		/// <summary>
		/// 按当前科室或病区刷新病床.
		/// </summary>
		private void m_mthRefresh()
		{
			try
			{

                    // After a department choice the unit combo is cleared, so this uses the
                    // department; otherwise the unit wins.
                    if (this.m_cboArea.SelectedItem == null)
                        this.m_mthLoadBedAndPatient(this.m_cboDept.SelectedItem);
                    else
                        this.m_mthLoadBedAndPatient(this.m_cboArea.SelectedItem);

              }

			catch (Exception objEx)
			{
               new clsLogText().LogDetailError(objEx, false); ;
			}

			finally
			{
				// The Display All snapshot no longer matches the reloaded beds.
				this.lsvExplorerMid.Tag = null;
			}
		}

		/// <summary>
		/// 获取会诊
		/// </summary>
		/// <param name="p_DeptID">科室ID</param>
		/// <param name="p_intCanQueryCount">会诊数量</param>
		private void m_mthGetConsultation(string[] p_DeptID, out int p_intCanQueryCount)
		{
			// 加载会诊所需的库
			p_intCanQueryCount = 0;
			
			// Called from DoWork, so this runs on a worker thread. The consultation library is
			// loaded from the startup folder and used late-bound.
			Assembly assembly = Assembly.LoadFrom(Application.StartupPath + "\\Emr.Doctor.Intohjalriria.Gui.Consult.dll");
			object objClass = assembly.CreateInstance("jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult.clsConsultationSearchDomain");

			clsConsultationRecordContent[] arrRecordContent = null;
			clsConsultationCPRecordContent[] arrCPRecordContent = null;		

			// Reloads the hour window before counting, so a changed setting applies on the next
			// count.
			this.m_mthGetCanQreryTime();
			
			dynamic objclsConsultationSearchDomain = objClass as dynamic;

			long lngRes = objclsConsultationSearchDomain.m_lngGetRecordContentWithServ(p_DeptID, out arrRecordContent, out arrCPRecordContent);

			int intCanQueryCount = 0;
			// Counts, from both record arrays, the records whose consultation date is within the
			// window. For example, with a 48-hour window, records 10 and 60 hours old give a count
			// of 1.
			if (lngRes > 0 && ((arrRecordContent != null && arrRecordContent.Length != 0) || (arrCPRecordContent != null && arrCPRecordContent.Length != 0)))
			{
				if (arrRecordContent != null && arrRecordContent.Length != 0)
				{
					for (int i = 0; i < arrRecordContent.Length; i++)
					{
						if (this.m_blnIsTimeOutForQrery(arrRecordContent[i].m_dtmConsultationDate ))
						{
							continue;
						}
						intCanQueryCount ++;
					}
				}

				if (arrCPRecordContent != null && arrCPRecordContent.Length != 0)
				{
					for (int i = 0; i < arrCPRecordContent.Length; i++)
					{
						if (this.m_blnIsTimeOutForQrery(arrCPRecordContent[i].m_dtmConsultationDate))
						{
							continue;
						}
						intCanQueryCount ++;
					}
				}
			}
			p_intCanQueryCount = intCanQueryCount;
		}

		/// <summary>
		/// 判断是否超过可以查看病人的时间
		/// </summary>
		/// <param name="p_dtmApplyDate">申请日期</param>
		/// <returns>true:超过时间;false:没有超过时间</returns>
		private bool m_blnIsTimeOutForQrery(DateTime p_dtmApplyDate)
		{
			// The limit is strict: a record exactly at the window edge still counts.
			if ((DateTime.Now - p_dtmApplyDate).TotalHours > this.m_intCanQreryTime)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 获取可查看小时数
		/// </summary>
		private void m_mthGetCanQreryTime()
		{
			string strValue = string.Empty;
			try
			{
				//获取可查看小时数
                m_intCanQreryTime = Convert.ToInt32(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3008", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
			}
			catch
			{
				m_intCanQreryTime = 0;
			}
		}

		/// <summary>
		/// 控制会诊图标闪烁
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Alternating every 500 ms gives a one-second blink cycle.
			if (m_intConsultationImgIndex == 0)
			{
				m_intConsultationImgIndex = 1;
				m_lblConsultation.Image = Resource.message2;
			}
			else if (m_intConsultationImgIndex == 1)
			{
				m_intConsultationImgIndex = 0;
				m_lblConsultation.Image = Resource.message1;
			}
		}

		/// <summary>
		/// 退出会诊信息窗口
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmConsultation_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Cleared when the window closes, so the next double-click opens a new one.
			CurrentForm = null;
		}

		/// <summary>
		/// 显示会诊信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_lblConsultation_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a double-click, and only while the icon is blinking, opens the list.
			if (e.Clicks == 2 && this.timer1.Enabled)
			{
				if (this.CurrentForm != null)
				{
					// An open window is brought to the front and restored instead of a second one
					// being created.
					this.CurrentForm.Activate();
					this.CurrentForm.WindowState = FormWindowState.Normal;
				}
				else
				{
					Assembly assembly = Assembly.LoadFrom(Application.StartupPath + "\\Emr.Doctor.Intohjalriria.Gui.Consult.dll");
					// If the type is not found, CreateInstance yields null and nothing opens.
					Form frm = (Form)assembly.CreateInstance("jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult.frmConsultationSearch");

                    if (frm != null)
                    {
                        // 会诊小窗口关闭事件
                        frm.FormClosed += new FormClosedEventHandler(frmConsultation_FormClosed);

                        frm.Show();
                        CurrentForm = frm;
					}

                }
			}
		}
		/// <summary>
		/// 右键菜单打开事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The patient menu is offered only for the hjalriria code checked here and only on an
			// occupied bed.
			if (this.lsvExplorerMid.SelectedItems.Count == 0 || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NO_CHR != "440104001" )
			{
				e.Cancel=true;
				return ;
			}
			// An empty bed's item has no patient, so the menu is not shown.
			if (this.lsvExplorerMid.SelectedItems[0].Tag == null)
			{
				e.Cancel=true;
			}
		}

		/// <summary>
		/// Depth-first search of the module tree for the first leaf whose form description equals
		/// the title. Nodes with children are not compared themselves, and null is returned when
		/// nothing matches.
		/// </summary>
		private  jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO m_objGetDoubleClickShowForm(List<jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO> arrModule, string p_strFormTitle)
		{
			if (arrModule == null)
			{
				return null;
			}
			jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO objEmrModule = null;
			int intLength = arrModule.Count;
			for (int intIndex = 0; intIndex < intLength; intIndex++)
			{
				jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO objNode = arrModule[intIndex] as jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO;
				if (objNode == null)
				{
					continue;
				}
				if (objNode.m_ArlChilds.Count == 0)
				{
					if (objNode.m_ObjCurrentModuleNode.m_ObjFormInfo.m_StrFormDesc == p_strFormTitle)
					{
						objEmrModule = objNode.m_ObjCurrentModuleNode;
						break;
					}
				}
				else
				{
					objEmrModule = m_objGetDoubleClickShowForm(objNode.m_ArlChilds, p_strFormTitle);
					if (objEmrModule != null)
					{
						break;
					}
				}
			}
			return objEmrModule;
		}

		private void lsvExplorerMid_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
			try
			{

				// Rebuilds the tooltip only when the mouse reaches a different patient item than
				// the last one. Moving back to an item after another rebuilds it again.
				if (e.Item != null && e.Item.Tag is clsEmrInBedPatient_VO  && !e.Item.Equals(m_lstItem))
				{
					m_lstItem = e.Item;

					clsEmrInBedPatient_VO objPatient = (clsEmrInBedPatient_VO)e.Item.Tag;
					string strMessage = "\n\r\n\r病历书写提示:";
					DataRow[] rows = null;
					int IntNo = 1;
					DataRow row=null;
					#region//got the message
					if (this.dtbPatientMessages!=null)
					{
						if (this.dtbPatientMessages.Rows.Count>0)
						{
							// Rows are sorted by cueid_int, which sets the numbering order.
							rows = this.dtbPatientMessages.Select("REGISTERID_CHR = '" + objPatient.m_strREGISTERID_CHR.Trim () + "'","cueid_int");
							if (rows.Length != 0)
							{
								int cc = 1;
								string strMsg = "";	//未完成
								string strMsg1 = "";	//需要完成
								for (int i = 0; i < rows.Length; i++)
								{	
									row = rows[i];
									// Open prompts (state 0) are checked against their deadline;
									// others go straight to the overdue list with their stored
									// text.
									if (row["CUESTATE_INT"].ToString() == "0")
									{
										//表单执行时限提示
										string str_cuemsg = row["cuemessage_vchr"].ToString() ;//需要提示语
										// Parts are split on '$'. A two-part message uses part 1
										// once overdue; otherwise part 0 is formatted with a
										// number of hours.
										string[] str_temp = str_cuemsg.Split(new char[] {'$'});

										DateTime dat_CreatedTime = DateTime.Parse(row["CREATEDTIME_DAT"].ToString()) ;	//提醒创建时间
										int int_surplushour = 0;
										// An unparsable surplus counts as 0 hours, which makes the
										// prompt due at its creation time.
										if (int.TryParse(row["surplushour_int"].ToString(),out int_surplushour) == false ) int_surplushour = 0;

										
										if (dat_CreatedTime.AddHours(int_surplushour) < DateTime.Now)//时限已到
										{
											// An overdue two-part prompt is rewritten in the table
											// as state 1 with its overdue text, so later hovers
											// take the non-zero branch and show the same text.
											if (str_temp.Length == 2)
											{
												strMsg = strMsg + System.Environment.NewLine + IntNo++ + "、" + str_temp[1];

												row.BeginEdit();
												row["CUESTATE_INT"] = 1;
												row["cuemessage_vchr"] = str_temp[1];
												row.EndEdit();
											}
											else
											{
												// An overdue prompt without a second part is kept
												// under "需要完成", formatted with the surplus plus 8.
												strMsg1 = strMsg1 + System.Environment.NewLine + cc ++ + "、" + string.Format(str_temp[0],Convert.ToString(int_surplushour + 8));
											}
										}
										else
										{
											TimeSpan ts = DateTime.Now.Subtract(dat_CreatedTime) ;		//已过时间

											// Hours left are the surplus minus whole elapsed
											// hours. For example, created at 10:00 with 24 hours
											// and hovered at 15:30: 24 − 5 = 19.
											int_surplushour = int_surplushour - (int)ts.TotalHours  ;	//距离截至时间

											strMsg1 = strMsg1 + System.Environment.NewLine + cc ++ + "、" + string.Format(str_temp[0], int_surplushour.ToString());



										}   
									}
									else
									{
										strMsg = strMsg + System.Environment.NewLine + IntNo++ + "、" + row["cuemessage_vchr"].ToString() ;
									}
								}

								if (strMsg1 != "") strMessage = strMessage + "\n\r√  需要完成的表单提示:" + strMsg1 + "\n\r";
								if (strMsg != "") strMessage = strMessage + "\n\r×  未按期完成的表单提示:" + strMsg + "\n\r";
							}
						}
					}

					//死亡记录提示(姓名/病案号 死亡记录未完成)
					if (this.m_dtbDeadRecordMessages!=null)
					{
						if (this.m_dtbDeadRecordMessages.Rows.Count>0)
						{
							// Death-record prompts continue the overdue numbering with the shared
							// counter IntNo.
							rows = this.m_dtbDeadRecordMessages.Select("REGISTERID_CHR = '" + objPatient.m_strREGISTERID_CHR.Trim () + "'","deadcueid_int");
							if (rows.Length != 0)
							{
								for (int i = 0; i < rows.Length; i++)
								{	
									row = rows[i];
									strMessage = strMessage + IntNo++ + "、" + row["cuemessage_vchr"].ToString() + "\n\r";
								}
							}
						}
					}

					// When no prompt was added, the tooltip is left unchanged.
					if (strMessage == "\n\r\n\r病历书写提示:")
						strMessage = "";
					else
					{
						// Text after the first '┈' is replaced, so repeated hovers update the
						// prompt section instead of stacking it.
						string[] strCenter = e.Item.ToolTipText.Split( new char[] { '┈' });
						e.Item.ToolTipText = strCenter[0]  + "┈" + strMessage;
					}
					#endregion
				}
			}
			catch (Exception objEx)
			{
                new clsLogText().LogDetailError(objEx, false); ;
			}
		}


		/// <summary>
		/// 将选择的病人存储到全局病人结构中
		/// </summary>
		/// <param name="p_objEmrInBedPatient_VO"></param>
        internal static void m_mthSetGlobalPatient(clsEmrInBedPatient_VO p_objEmrInBedPatient_VO)
        {
			// A null patient clears the global patient.
			if (p_objEmrInBedPatient_VO == null)
			{
			    clsGlobalValueTool.s_objGlobalPatient = null;
			    return;
			}

			clsEmrPatientSessionInfo_VO[] arrSession = p_objEmrInBedPatient_VO.m_arlSessionInfo.ToArray();
            clsGlobalPatientBaseInfo_VO objGlobalPatientBaseInfo = new clsGlobalPatientBaseInfo_VO();
			objGlobalPatientBaseInfo.m_datInPatientDate = p_objEmrInBedPatient_VO.m_dtmHISInDate;
			// With no sessions, the patient is reread by register ID and its sessions are copied
			// onto the given object.
			if (arrSession == null || arrSession.Length == 0)
			{
				clsEmrInBedPatient_VO objTempPatient = null;
				clsHjalririaManagerDomain objHjalririaManagerDomain = new clsHjalririaManagerDomain();
				long lngRes = objHjalririaManagerDomain.m_lngGetPatinetByRegisterID(p_objEmrInBedPatient_VO.m_strREGISTERID_CHR, out objTempPatient);
				objHjalririaManagerDomain = null;
				p_objEmrInBedPatient_VO.m_arlSessionInfo = objTempPatient.m_arlSessionInfo;
				arrSession = p_objEmrInBedPatient_VO.m_arlSessionInfo.ToArray();
				objTempPatient = null;
			}

			// Only a negative selected index is screened out here; the index is expected to be
			// below the session count.
			if (arrSession != null && arrSession.Length != 0 && p_objEmrInBedPatient_VO.m_intSelectedSessionIndex >= 0)
			{
				objGlobalPatientBaseInfo.m_datLeaveHjalririaDate = arrSession[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_dtmOutDate;
				objGlobalPatientBaseInfo.m_strDaptName = arrSession[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strDeptName;
				objGlobalPatientBaseInfo.m_strDeptID = arrSession[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strDeptId;
				objGlobalPatientBaseInfo.m_strAreaName = arrSession[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strAreaName;
				objGlobalPatientBaseInfo.m_strAreaID = arrSession[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strAreaId;
			}
			
			objGlobalPatientBaseInfo.m_intInPatientCount = p_objEmrInBedPatient_VO.m_intINPATIENTCOUNT_INT;
			// A missing age is computed from birth date and admission date and written back onto
			// the patient object.
			if (p_objEmrInBedPatient_VO.m_strAGELONG_CHR == null)
			{
				int intMouthValue = 0;
				p_objEmrInBedPatient_VO.m_strAGELONG_CHR =  jalmeDor.Pub.Utility.clsCalculateAge.s_strCalAge(
                    p_objEmrInBedPatient_VO.m_strBIRTH_DAT, p_objEmrInBedPatient_VO.m_dtmHISInDate, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, 
                    out intMouthValue); 
			}			
			objGlobalPatientBaseInfo.m_strAge = p_objEmrInBedPatient_VO.m_strAGELONG_CHR;
			objGlobalPatientBaseInfo.m_strBedID = p_objEmrInBedPatient_VO.m_strBEDID_CHR;
			objGlobalPatientBaseInfo.m_strBedName = p_objEmrInBedPatient_VO.m_strCODE_CHR;
			objGlobalPatientBaseInfo.m_strChargeType = p_objEmrInBedPatient_VO.m_strPayTypeID;
			objGlobalPatientBaseInfo.m_strInPatientID = p_objEmrInBedPatient_VO.m_strHISInPatientID;
			objGlobalPatientBaseInfo.m_strName = p_objEmrInBedPatient_VO.m_strLASTNAME_VCHR;
			objGlobalPatientBaseInfo.m_strPatientCardNO = p_objEmrInBedPatient_VO.m_strPatientCardID_VCHR;
			objGlobalPatientBaseInfo.m_strPatientID = p_objEmrInBedPatient_VO.m_strPATIENTID_CHR;
			objGlobalPatientBaseInfo.m_strRegisterID = p_objEmrInBedPatient_VO.m_strREGISTERID_CHR;
			objGlobalPatientBaseInfo.m_strSex = p_objEmrInBedPatient_VO.m_strSEX_CHR;
			// The global patient is replaced only after every field is filled.
			clsGlobalValueTool.s_objGlobalPatient = objGlobalPatientBaseInfo;
			
        }
		
		private static clsEmrInBedPatient_VO s_objpCurrentPatient;
		
		/// <summary>
		/// Returns the cached patient while its ID still matches the global patient; otherwise it
		/// rereads by register ID and caches the result. A null global patient clears the cache.
		/// </summary>
		private static clsEmrInBedPatient_VO m_objGetGlobalPatient()
		{
			if (clsGlobalValueTool.s_objGlobalPatient == null)
			{
				s_objpCurrentPatient = null;
				return null;
			}
			if (s_objpCurrentPatient != null && s_objpCurrentPatient.m_strPATIENTID_CHR == clsGlobalValueTool.s_objGlobalPatient.m_strPatientID)
			{
				return s_objpCurrentPatient;
			}
			clsEmrInBedPatient_VO objVO = null;
			clsHjalririaManagerDomain objDomain = new clsHjalririaManagerDomain();
			long lngRes = objDomain.m_lngGetPatinetByRegisterID(clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID, out objVO);
			objDomain = null;
			s_objpCurrentPatient = objVO;
			return objVO;
		}
        /// <summary>
        /// 当前选择的病人
        /// </summary>
        public static clsEmrInBedPatient_VO objpCurrentPatient
        {
            get
            {
                // Reads through the global patient, so a patient set elsewhere is picked up here.
                return m_objGetGlobalPatient();
            }
            set
            {
                // Caches the patient and rebuilds the global patient from it.
                s_objpCurrentPatient = value;
				m_mthSetGlobalPatient(s_objpCurrentPatient);
            }
        }


		/// <summary>
		/// 设置当前病人
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lsvExplorerMid_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// An empty bed leaves the current patient unchanged.
				if (this.lsvExplorerMid.SelectedItems[0].Tag == null) return;

				objpCurrentPatient = (clsEmrInBedPatient_VO) this.lsvExplorerMid.SelectedItems[0].Tag;

				//在主窗口显示当前病人
				Type type = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_frmMDIParent.GetType();
				// The main window's m_mthSetCurPatient is found by reflection and called with the
				// name and bed code; if it is absent, the text is skipped.
				System.Reflection.MethodInfo method = type.GetMethod("m_mthSetCurPatient");
				if (method != null)
				{
					method.Invoke(jalmeDor.Base.Global.Info.clsGlobalValueTool.s_frmMDIParent,
						new object[]{"当前病人:  " + objpCurrentPatient.m_strLASTNAME_VCHR.Trim() +  "   " + objpCurrentPatient.m_strCODE_CHR.Trim() + "床"});
				}
			}
			catch (Exception objEx)
			{
                new clsLogText().LogDetailError(objEx, false); ;
			}
		}
		
		/// <summary>
		/// Last item whose tooltip the hover handler rebuilt.
		/// </summary>
		private ListViewItem  m_lstItem;
		
		/// <summary>
		/// 按科室检索的方式
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_tsmiDept_Click(object sender, EventArgs e)
		{
			// Switches to department mode and forgets the stored unit, so a later unit view starts
			// at the first item.
			this.m_mthUIShowDept();
			objpCurrentArea = null;
			this.m_cboArea.Items.Clear();
			this.m_cboDept.Items.Clear();

			try
			{
				clsHjalririaManagerDomain objDomain =new clsHjalririaManagerDomain ();
				
				clsEmrDept_VO[] objArr = null;
				long lngRes = objDomain.m_lngGetDeptInfoByEmp(this.strGEmployeeID, out objArr);

				if (lngRes <= 0)
				{
					MessageBox.Show ("数据库连接失败!");
					return;
				}

				// Taken before the selection below overwrites it.
				clsEmrDept_VO objStoredDept = objpCurrentDepartment;
				// Change events are ignored while the list is filled, then enabled before the stored
				// department (or item 0) is selected, so its beds load once.
				this.m_blnCanSeachEventTakePlaceDept = false;
				if (objArr != null)
				{
					this.m_cboDept.Items.AddRange(objArr);

					this.m_blnCanSeachEventTakePlaceDept = true;

					if ( m_cboDept.Items.Count > 0 ) m_cboDept.SelectedIndex = m_intStoredIndex(m_cboDept, objStoredDept);
				}
				this.DeptIDArr = new string[objArr.Length];
				for (int i = 0; i < objArr.Length;i++)
				{
					DeptIDArr[i] = objArr[i].m_strDEPTID_CHR;
				}

                // When a count is still running, cancellation is requested before the new run.
                if (this.m_bgwConsultation.IsBusy)
                {
                    this.m_bgwConsultation.CancelAsync();
                }
                this.m_bgwConsultation.RunWorkerAsync(this.DeptIDArr);

				//记录科室运行中的状态
				if (objStoredDept == null)
				{
					if (m_cboDept.Items.Count > 0 && m_cboDept.SelectedItem != null)
					{
						objpCurrentDepartment = (clsEmrDept_VO) m_cboDept.SelectedItem;
					}
				}
			}
			catch (Exception objEx)
			{
                new clsLogText().LogDetailError(objEx, false); ;
			}
			finally
			{
				// Re-enabled in finally, even after an early return.
				this.m_blnCanSeachEventTakePlaceDept = true;
			}
		}

		/// <summary>
		/// 按照病区检索的方式
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_tsmiArea_Click(object sender, EventArgs e)
		{
			// Switches to unit mode and forgets the stored department.
			this.m_mthUIShowArea ();
			objpCurrentDepartment = null;
			this.m_cboArea.Items.Clear();
			this.m_cboDept.Items.Clear();

			try
			{
				clsHjalririaManagerDomain objDomain = new clsHjalririaManagerDomain();
				
				clsEmrDept_VO[] objArr = null;
                long lngRes =0;
                // Level-5 employees get units via m_lngGetAreaByDocID, others via
                // m_lngGetAreaByEmp.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR.StartsWith("5"))
                {
					lngRes = objDomain.m_lngGetAreaByDocID(this.strGEmployeeID, out objArr);
                }
                else
                {
					lngRes = objDomain.m_lngGetAreaByEmp(this.strGEmployeeID, true, out objArr);
                }
				
				if (lngRes <= 0)
				{
					MessageBox.Show ("数据库连接失败!");
					return;
				}

				clsEmrDept_VO objStoredArea = objpCurrentArea;
				// The handler is disabled while the list fills, then enabled just before the first
				// selection, so the beds load once.
				this.m_blnCanSeachEventTakePlaceArea = false;
				if (objArr != null)
				{
					
					this.m_cboArea.Items.AddRange(objArr);

					this.m_blnCanSeachEventTakePlaceArea = true;

					if ( m_cboArea.Items.Count > 0 )m_cboArea.SelectedIndex = m_intStoredIndex(m_cboArea, objStoredArea);

				}

				this.DeptIDArr = new string[objArr.Length];
				for (int i = 0; i < objArr.Length;i++)
				{
					DeptIDArr[i] = objArr[i].m_strDEPTID_CHR;
				}

                if (this.m_bgwConsultation.IsBusy)
                {
                    this.m_bgwConsultation.CancelAsync();
                }
                this.m_bgwConsultation.RunWorkerAsync(this.DeptIDArr);

				if (objStoredArea == null)
				{
					if (m_cboArea.Items.Count > 0 && m_cboArea.SelectedItem != null)
					{
						objpCurrentArea = (clsEmrDept_VO) m_cboArea.SelectedItem;
					}
				}
			}
			catch (Exception objEx)
			{
                new clsLogText().LogDetailError(objEx, false); ;
			}

			finally
			{
				this.m_blnCanSeachEventTakePlaceArea = true;
			}
		}

		/// <summary>
		/// 显示菜单
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_tssbRange_ButtonClick(object sender, EventArgs e)
		{
			this.m_tssbRange.ShowDropDown();
		}

        /// <summary>
        /// Static flag shared by all instances; only read and written through this property in this
        /// class.
        /// </summary>
        public static bool m_BlnHasInit 
		{
			set
			{
				m_blnHasInit = value;
			}
			get
			{
				return m_blnHasInit;
			}
		}
        /// <summary>
        /// Department mode: the department combo is shown, the unit combo hidden, and the range
        /// button shows the department item's text with only that item checked.
        /// </summary>
        private void m_mthUIShowDept()
        {
            m_tssbRange.Visible = true;
            lblArea.Visible = false;
            m_tsmiDept.Select();
            m_tsmiDept.CheckState = CheckState.Checked;
            m_tssbRange.Text = m_tsmiDept.Text;
            this.m_cboArea.Visible = false;
            this.m_cboDept.Visible = true;
            m_tsmiArea.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Mirror of m_mthUIShowDept for nursing units.
        /// </summary>
        private void m_mthUIShowArea()
        {
            m_tssbRange.Visible = true;
            lblArea.Visible = false;
            m_tsmiArea.Select();
            m_tsmiArea.CheckState = CheckState.Checked;
            m_tssbRange.Text = m_tsmiArea.Text;
            this.m_cboDept.Visible = false;
            this.m_cboArea.Visible = true;
            m_tsmiDept.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// The list holds newly read objects, so the stored choice is found by its ID; 0 if it is not listed.
        /// </summary>
        private static int m_intStoredIndex(ToolStripComboBox p_cbo, clsEmrDept_VO p_objStored)
        {
            // For example, if the stored unit's ID matches the third item, 2 is returned; with no
            // stored choice or no match, 0 is returned.
            if (p_objStored != null)
            {
                for (int i = 0; i < p_cbo.Items.Count; i++)
                {
                    if (((clsEmrDept_VO) p_cbo.Items[i]).m_strDEPTID_CHR == p_objStored.m_strDEPTID_CHR)
                        return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// On a thread-pool thread. A null or empty ID list gives 0 without loading the
        /// consultation library.
        /// </summary>
        private void m_bgwConsultation_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] strDeptIDs = e.Argument as string[] ;
            int intCanQueryCount = 0;
            if (strDeptIDs != null && strDeptIDs.Length != 0)
            {
                this.m_mthGetConsultation(strDeptIDs, out intCanQueryCount);
            }

            e.Result = intCanQueryCount;
        }

        /// <summary>
        /// Runs on the UI thread. After an error, the icon and tooltip keep their previous state.
        /// </summary>
        private void m_bgwConsultation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int intCount = 0;
            if (e.Error == null && int.TryParse(e.Result.ToString(), out intCount))
            {
                if (intCount > 0)
                {
                    this.timer1.Enabled = true;
                    this.m_lblConsultation.ToolTipText = "有新的会诊通知，双击图标查看";
                }
                else
                {
                    this.timer1.Enabled = false;
                    this.m_lblConsultation.ToolTipText = "暂无会诊通知";
                }
            }
        }

        #region//显示全部

		private void m_mniDisplayAll_Click(object sender, EventArgs e)
        {
            // Restores the item array saved in the list's Tag. Every load and refresh clears that
            // Tag, so afterwards this does nothing.
            if (this.lsvExplorerMid.Tag != null)
            {
                ListViewItem[] olditems = (ListViewItem[])this.lsvExplorerMid.Tag;

                this.lsvExplorerMid.BeginUpdate();
                this.lsvExplorerMid.Items.Clear();


                this.lsvExplorerMid.Items.AddRange(olditems);

                this.lsvExplorerMid.EndUpdate();

            }
        }
			#endregion //显示全部
        
    }
}
