/*
 * Holds the state and setup for a WinForms screen that records an anaesthesia session, derived
 * from frmAneViewBase. The constructor builds the designer controls, disables the trend record
 * control and runs m_mthInit. m_mthInit binds the signature buttons, seeds default field text and
 * creates the domain objects. The constructor then prepares the emergency timer and creates the
 * clsCtl_AnaesthesiaRecord controller, handing it this form. The fields hold the current
 * operation, room, monitor, collected event, drug and parameter arrays, hashtables of added items,
 * and many status flags. Several values come from system settings keyed by the current hjalriria
 * ID: 6203 for emergency mode, 6204 for the print interval and 6009 for m_strSetPar.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Print.Tool;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{	
	public partial class frmAnaesthesiaRecord : Ana.Base.Gui.frmAneViewBase
	{
		/// <summary>
		/// Controller for the form, built last in the constructor with this form as its argument.
		/// It is still null while InitializeComponent and m_mthInit run, so code reached from those
		/// calls cannot use it.
		/// </summary>
		private clsCtl_AnaesthesiaRecord m_objController;
		/// <summary>
		/// List of changed items, created empty in m_mthInit and not filled anywhere in this code.
		/// </summary>
		private ArrayList m_arlCheckChangeItem;
		/// <summary>
		/// Query value object, also created in m_mthInit, so it is null only before that call.
		/// </summary>
		private clsQueryApplication_VO p_objQueryVO;
		private DateTime m_InhjalririaTime;
		private clsAna_OpRoom_CurrentStateValue m_objCurrentState;
		private bool m_bolIfNewRecord;
		private bool m_bolAllowModify;
		private clsAnaImageManageDomain objAnaEventDomain;
		private clsOperationAnaDrugDomain objDrugDomain;
		private clsOperationAnaLiquidDomain objLiquidDomain;
		private clsAnaEventInfo objEvent;
		/// <summary>
		/// Internal, so other types in the same assembly, such as the controller that receives this
		/// form, can read the setting object directly.
		/// </summary>
		internal clsParamSetting m_objSetting;
		private clsAnaParamSettingDomain m_objPSDomain;
		/// <summary>
		/// Internal for the same reason as m_objSetting; assembly-level code can reach the record
		/// collection without going through the form.
		/// </summary>
		internal clsAnaesthesiaRecord m_objCollection;
		/// <summary>
		/// The event, single-drug, continuous-drug, liquid-drug and equipment-parameter arrays are
		/// left null by this code until something assigns them. Code that reads them must handle
		/// null.
		/// </summary>
		private clsAna_Collection_EventContentValue[] m_objAnaEventArr;
		private clsAna_Collection_DrugContentValue[] m_objSingleDrug;
		private clsAna_Collection_DrugContentValue[] m_objContinueDrug;
		private clsAna_Collection_DrugContentValue[] m_objLiquidDrug;
		private clsAna_CollectionEqpParamValue[] m_objCollectionParamArr;
		private DateTime m_dtmOpenDate;
		private DateTime m_dtmCreateDate;
		/// <summary>
		/// Three frmAnaUseDrug fields share one form type and are told apart only by name: single
		/// drug, continuous drug and liquid.
		/// </summary>
		private frmAnaUseDrug frmanasingledrug;
		private frmAnaUseDrug frmanacontinuesdrug;
		private frmAnaUseDrug frmanaliquid;
		private string[] m_strCollectParamIDArr;
		/// <summary>
		/// Internal monitor ID, separate from the private m_strMonitorID further down; each is set
		/// on its own.
		/// </summary>
		internal string m_strCurrentMonitorID;
		private DateTime m_dtmEndCollectionDate;
		private clsDataProcessor m_objData;
		/// <summary>
		/// Thread handle for background work; this code never starts it, so it stays null until set
		/// elsewhere.
		/// </summary>
		private System.Threading.Thread m_thrWatchDog;
		private clsOperation m_objCurrentOperation;
		private clsOperationRoom m_objCurrentRoom;
		public clsEmergencyRecord m_objCurrentEmergency;
		private clsStoreContent m_objStoreContent;

		#region 属性
		/// <summary>
		/// Emergency mode is on only when setting 6203 for the current hjalriria is exactly "1". Any
		/// other text, or a null result, reads as off.
		/// </summary>
		private bool m_blnIsOpenEmergencyMode
		{
			// Evaluated on every read with no caching, so each access queries the settings tool
			// again and sees any change to setting 6203 at once.
			get
			{
				return clsGlobalParameterSettingTool.s_strGetSysSettingValue(
					"6203",
					clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
			}
		}

		/// <summary>
		/// Reads setting 6204 and maps it onto one of three allowed intervals, so the result is
		/// always 1, 3 or 5.
		/// </summary>
		private int m_intGetPrintInterval()
		{
			
				int intPrintInterval = 0;
				// If parsing fails (text, blank or null), TryParse leaves intPrintInterval at 0,
				// which the next branch turns into the default of 5.
				int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue(
					"6204",
					clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intPrintInterval);
				// Zero or negative, including a failed parse, falls back to 5 rather than 1, so a
				// bad setting never yields the shortest interval.
				if (intPrintInterval <= 0)
				{
					intPrintInterval = 5;
				}
				else if (intPrintInterval <= 1)
				{
					// Only an exact 1 reaches this branch, because values of 0 or less were caught
					// above.
					intPrintInterval = 1;
				}
				else if (intPrintInterval <= 3)
				{
					// Rounds up: 2 becomes 3 and 3 stays 3. For example, "2" parses to 2, fails
					// the first two tests and returns 3.
					intPrintInterval = 3;
				}
				else if (intPrintInterval <= 5)
				{
					// 4 and 5 both become 5.
					intPrintInterval = 5;
				}
				else
				{
					// Anything above 5 is capped at 5. For example, "10" returns 5, the same as an
					// unreadable setting.
					intPrintInterval = 5;
				}
				return intPrintInterval;
		}

		#endregion

		//麻醉检查签名设置
		private void m_mthInitSignTool()
		{
			// One signature tool binds six button and list pairs. The second argument is the
			// control that receives the signature, and the third is 1 for most pairs and 2 for the
			// two nurse lists.
			clsSignatureTool objSignTool = new clsSignatureTool();
			// Indexing with [0] needs both department ID arrays to hold at least one element; an
			// empty array throws here, during form construction.
			string deptAne=jalmeDor.Ana.Base.CommonInfo.clsAneEmployeeManager.s_strAnesthesiologyDeptID[0];
			string deOperationRoom = jalmeDor.Ana.Base.CommonInfo.clsAneEmployeeManager.s_strOperationRoomDeptID[0];
			// The anaesthetist pair is bound before the current employee is added at the end, so
			// that entry goes into a list that already has its binding.
			objSignTool.m_mthBind(m_cmdAnator, m_lsvAnaesthetist, 1, false);
			// The operator button binds to m_txtOperationDoctor, which is a ListView like the
			// other targets despite its prefix.
			objSignTool.m_mthBind(m_cmdOperator, m_txtOperationDoctor, 1, false);
			// Circulating and scrub nurse lists are the only bindings that use mode 2.
			objSignTool.m_mthBind(m_cmdCirculatingNurse, m_lsvCirculatingNurse, 2, false);
			objSignTool.m_mthBind(m_cmdScrubNurse, m_lsvScrubNurse, 2, false);
			objSignTool.m_mthBind(m_cmdWatchSign, m_lsvWatchSign, 1, false);
			objSignTool.m_mthBind(m_cmdBeckCaseSign, m_lsvBeckCaseSign, 1, false);
			// Puts the logged-in employee's ID into the anaesthetist list, so every new form
			// starts with the current user listed. This needs clsAneEmployeeManager.m_objEmployee
			// to be set before the form is built.
			m_lsvAnaesthetist.Items.Add(clsAneEmployeeManager.m_objEmployee.m_strEMPID_CHR);
		}

		/// <summary>
		/// Internal flag, false by default, that other assembly code can set directly.
		/// </summary>
		internal bool m_blnVoid = false;

		/// <summary>
		/// Device, parameter type, register ID, monitor object and monitor ID all start null and
		/// are filled only when a device or parameter is chosen.
		/// </summary>
		private string m_strDeviceName = null;
		private clsParamTypeInfo m_objSelectParmType = null;
		private string m_strRegisterid = null;
		private clsDevice m_objCurrentMonitor = null;
		private string m_strMonitorID = null;
		private string m_strInducementDrug=""; //用于新建时判断选择禁忌药物是否存在用 

		/// <summary>
		/// Starts true, unlike most flags here, so the first data fetch is treated as temporary
		/// until the flag is cleared.
		/// </summary>
		private Boolean m_blnGetDataIsTemp = true;

		/// <summary>
		/// Each hashtable is created per form instance by its field initializer, so every form
		/// starts with its own empty tables and none are shared between open forms.
		/// </summary>
		private Hashtable m_hasAddEvent = new Hashtable();
		private Hashtable m_hasAddEventAppliance = new Hashtable();
		private Hashtable m_hasAddMedicines = new Hashtable();
		private Hashtable m_hasAddLiquid = new Hashtable();
		private Hashtable m_hasAddVeinPress = new Hashtable();
		private Hashtable m_hasAddParams = new Hashtable();
		private Hashtable m_hasAddParamsValue = new Hashtable();

		/// <summary>
		/// The _Desc tables sit beside the medicine and liquid tables and start just as empty.
		/// </summary>
		private Hashtable m_hasAddMedicines_Desc = new Hashtable();
		private Hashtable m_hasAddLiquid_Desc = new Hashtable();
		private bool m_blnIsRecording = false;
	
		/// <summary>
		/// Five titles ordered from lead surgeon (index 0) through the first to fourth assistants
		/// (indexes 1 to 4); index order matches rank.
		/// </summary>
		private string []m_strOperationDoctorTitle = {"主刀医师","一助","二助","三助","四助"};	

		/// <summary>
		/// Created with no columns or rows; code that reads it must add its schema first.
		/// </summary>
		private DataTable m_dtbEquipmentParam = new DataTable();

		/// <summary>
		/// A field initializer, so it runs before the constructor body and even before
		/// InitializeComponent. It dereferences clsGlobalValueTool.m_OblGlobalHjalriria, so that
		/// global must be set before any instance is created or construction fails. Unlike the
		/// emergency-mode property, the value is read once and not refreshed.
		/// </summary>
		private string m_strSetPar = clsGlobalParameterSettingTool.s_strGetSysSettingValue("6009",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

		#region 字体
		/// <summary>
		/// Default value of 0 until something assigns it.
		/// </summary>
		private float m_fltDefaultRR = 0F;
		/// <summary>
		/// 是否正在输液
		/// </summary>
		private bool m_blnIsDruging = false;
		#endregion
		/// <summary>
		/// 是否记录结束
		/// </summary>
		private bool m_blnIsReadOnly = false;

		/// <summary>
		/// Collection-ended flag, separate from the read-only flag above; the two are set on their
		/// own.
		/// </summary>
		private bool m_blnCollectionIsEnd = false;

		/// <summary>
		/// Both line-ending strings start null rather than empty, so code that joins them must
		/// allow for null.
		/// </summary>
		private string c_strCr = null;
		private string c_strLf = null;

		private bool m_blnIsWaveOpened = false;

		/// <summary>
		/// Paired with objPrintTool: the flag starts false while the tool is null, and code that
		/// uses the tool must check this flag first.
		/// </summary>
		private bool m_blnHasInitPrintTool = false;

		private clsAneRecordPrintToolBase objPrintTool = null;

		/// <summary>
		/// m_blnIsAddNew starts false and m_blnCreateNew starts true, so the two new-record flags
		/// begin in opposite states.
		/// </summary>
		private bool m_blnIsAddNew = false;

		private bool m_blnCreateNew = true;

		/// <summary>
		/// Internal, so code outside the form can request a recovery by setting it.
		/// </summary>
		internal bool m_blnIsNeedRecover = false;

		private bool m_blnIsStoring = false;

		/// <summary>
		/// Save, delete and print are all off at first and must be switched on before those actions
		/// apply.
		/// </summary>
		private bool m_blnCanSave = false;
		private bool m_blnCanDelete = false;
		private bool m_blnCanPrint = false;
		private bool m_blnIsConnectingDevice = false;
		/// <summary>
		/// Set at construction, so the time since the last parameter counts from when the form was
		/// built until a real parameter arrives.
		/// </summary>
		private DateTime m_datLastParamDate = DateTime.Now;

		private bool m_blnIsWarned = false;
		private bool m_blnIsReceiving = false;
		private bool m_blnWatchRunning = false;
		private bool m_blnIsEmergency = false;
		/// <summary>
		/// 180000 ms is three minutes, kept so an interval can be put back after a change.
		/// </summary>
		private int m_intOldInterval = 180000;
		/// <summary>
		/// Created by the field initializer; a WinForms Timer starts disabled, so it does not tick
		/// until something enables it, even though the constructor sets its interval and handler.
		/// </summary>
		private System.Windows.Forms.Timer m_tmrEmergency = new System.Windows.Forms.Timer();
		private bool m_blnIsRecover = false;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Internal height value, 100 by default, that other code in the assembly can read or
		/// change.
		/// </summary>
		internal int intContolHeight = 100;

		public frmAnaesthesiaRecord()
		{
			// InitializeComponent must come first: m_ArdAnaesthesiaRecord and every control that
			// m_mthInit touches exist only after it runs.
			this.InitializeComponent();
			//控件初始化
			m_ArdAnaesthesiaRecord.Enabled = false;
			// Runs before the controller exists, so signature binding and default values are
			// already in place when clsCtl_AnaesthesiaRecord receives the form.
			this.m_mthInit();
			// Ticks every 5000 ms (five seconds) once enabled, much shorter than the 180000 ms in
			// m_intOldInterval.
			m_tmrEmergency.Interval = 5000;
			// Subscribed only in the constructor, so each form instance attaches its handler
			// exactly once.
			m_tmrEmergency.Tick += new EventHandler(m_tmrEmergency_Tick);
			// Created last, after every control and domain object is ready, so the controller sees
			// a fully set-up form.
			m_objController = new clsCtl_AnaesthesiaRecord(this);
		}

		private void m_mthInit()
		{
			//麻醉检查签名设置
			m_mthInitSignTool();
			// Patient selection stays disabled on a new form.
			m_ctlAreaPatientSelection.Enabled = false;
			// Sets default text for effect and plane; stature and blood type are cleared instead
			// of given a default.
			m_txtAnaEffect.Text = "优";
			m_txtAnaPlane.Text = "T6";
			m_txtStature.Text = "";
			m_txtBloodType.Text = "";

			// m_objDomain and the other domain objects are created fresh each time this runs,
			// replacing any earlier instances.
			m_objDomain = new clsAnaesthesiaRecordDomain();
			objAnaEventDomain = new clsAnaImageManageDomain();
			objDrugDomain = new clsOperationAnaDrugDomain();
			objLiquidDomain = new clsOperationAnaLiquidDomain();
			objEvent = new clsAnaEventInfo();
			m_objPSDomain = new clsAnaParamSettingDomain();
			// Clears the combo before adding items, so running this again does not duplicate the
			// five pain-relief choices.
			m_cboPOSEasePain.Items.Clear();
			m_cboPOSEasePain.Items.AddRange(new object[]{"无","PCEA","PCIA","PCNA","PCSA"});
			// Index 0 selects the first entry, "无" (none), so a new record defaults to no
			// post-operative pain relief.
			m_cboPOSEasePain.SelectedIndex = 0;
			// Starts the change list empty; the Clear on a newly created list has no effect.
			m_arlCheckChangeItem = new ArrayList();
			m_arlCheckChangeItem.Clear();
			// Gives p_objQueryVO a blank query object so later reads do not meet null.
			p_objQueryVO = new clsQueryApplication_VO();
		}

		#region 滚动屏幕部分
		/// <summary>
		/// Selected time on the scrolling display; it is not given a starting value here, so it
		/// begins at 0.
		/// </summary>
		float m_fltSelectedTime;
		#endregion

		#region 问题集合

		/// <summary>
		/// Writes the time straight onto the trend control with no range or null checks; the
		/// control decides what a start time means.
		/// </summary>
		public void UpdateStartDateTime(DateTime p_dtmStartTime)
		{
			m_ArdAnaesthesiaRecord.m_DtmStart = p_dtmStartTime;
		}
		 
		#endregion


		public void UpdateSpaceBetweenStartHour(DateTime p_dtmStartTime)
		{
		}

		private System.Windows.Forms.ImageList m_imgAnaPro;
		private System.Windows.Forms.ToolTip m_tipMessage;
		/// <summary>
		/// Auto-save timer set up in the designer; what it saves and when is wired up away from
		/// these declarations.
		/// </summary>
		private System.Windows.Forms.Timer m_timAutoSave;
		private System.Windows.Forms.ToolStripButton m_cmdNew;
		private System.Windows.Forms.ToolStripButton m_cmdSave;
		private System.Windows.Forms.ToolStripButton m_cmdDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton m_cmdStart;
		private System.Windows.Forms.ToolStripButton m_cmdRenew;
		private System.Windows.Forms.ToolStripButton m_cmdComplete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton m_cmdIsolatedRecover;
		private System.Windows.Forms.ToolStripButton m_cmdPrintPriview;
		private System.Windows.Forms.ToolStripButton m_cmdCommit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel m_lblDeviceTitle;
		private System.Windows.Forms.ToolStrip m_ctlMainStrip;
		private System.Windows.Forms.ToolStripButton m_cmdDeviceStatus;
		private System.Windows.Forms.ImageList m_imgStatus;
		private System.Windows.Forms.ToolStripLabel m_lblDeviceStatus;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton m_btnCorrPate;
		private System.Windows.Forms.ToolStripButton m_cmdCreateTemple;
		private System.Windows.Forms.ToolStripButton m_cmdCreatyiZhu;
		/// <summary>
		/// An ActiveX wrapper control (the Ax prefix marks a WinForms ActiveX host), so it needs
		/// its COM component registered on the machine.
		/// </summary>
		private AxP2PWaveDrawerOcxLib.AxP2PWaveDrawerOcx m_ctlWaveDrawer;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.Panel panel1;
		private PinkieControls.ButtonXP m_cmdCloseMonitor;
		private PinkieControls.ButtonXP m_cmdStartMonitor;
		private PinkieControls.ButtonXP m_cmdMonitorSetting;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBox11;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton4;
		internal System.Windows.Forms.ListView m_lsvBeckCaseSign;
		private System.Windows.Forms.ColumnHeader columnHeader54;
		private System.Windows.Forms.ColumnHeader columnHeader55;
		internal PinkieControls.ButtonXP m_cmdBeckCaseSign;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtBackCase;
		private PinkieControls.ButtonXP m_cmdBackCase;
		private System.Windows.Forms.GroupBox groupBox7;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton3;
		internal System.Windows.Forms.ListView m_lsvWatchSign;
		private System.Windows.Forms.ColumnHeader columnHeader52;
		private System.Windows.Forms.ColumnHeader columnHeader53;
		internal PinkieControls.ButtonXP m_cmdWatchSign;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtAnaWatch;
		private PinkieControls.ButtonXP m_cmdAnaWatch;
		private System.Windows.Forms.GroupBox groupBox6;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton2;
		private PinkieControls.ButtonXP m_cmdLeaveRoom;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtLeaveRoom;
		private System.Windows.Forms.GroupBox groupBox5;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton1;
		private PinkieControls.ButtonXP m_cmdOperatonAnaSummary;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtOperatonAnaSummary;
		private System.Windows.Forms.GroupBox groupBox2;
		private jalmeDor.Ana.Control.ctlImageButton m_cmdAnaSummary;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtAnaSummary;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Panel panel8;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton6;
		/// <summary>
		/// Bound to m_cmdAnator in m_mthInitSignTool, and given the logged-in employee's ID on
		/// construction.
		/// </summary>
		internal System.Windows.Forms.ListView m_lsvAnaesthetist;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private jalmeDor.Ana.Control.ctlImageButton m_cmdScrubNurse;
		private jalmeDor.Ana.Control.ctlImageButton m_cmdCirculatingNurse;
		private jalmeDor.Ana.Control.ctlImageButton m_cmdAnator;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton13;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton12;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton11;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton10;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton9;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton8;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton7;
		internal System.Windows.Forms.ListView m_lsvScrubNurse;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader51;
		internal System.Windows.Forms.ListView m_lsvCirculatingNurse;
		private System.Windows.Forms.ColumnHeader columnHeader45;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		/// <summary>
		/// Filled with five fixed choices in m_mthInit, replacing any items set in the designer.
		/// </summary>
		private System.Windows.Forms.ComboBox m_cboPOSEasePain;
		private System.Windows.Forms.Label label9;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtInducementDrug;
		private PinkieControls.ButtonXP m_cmdInducementDrug;
		internal jalmeDor.Base.Control.ctlRichTextBox m_txtASALevel;
		private System.Windows.Forms.Label m_lblSeqNumber;
		private System.Windows.Forms.Label label13;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtKeepDrug;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtAnaEffect;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtAnaInducement;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtAnaPlane;
		private System.Windows.Forms.Label label25;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtAnaNumber;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtPreAnaDrug;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtAnaMode;
		private System.Windows.Forms.GroupBox groupBox4;
		private jalmeDor.Ana.Control.ctlImageButton m_cmdOperator;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton5;
		private System.Windows.Forms.CheckBox m_chkIsRadio;
		private jalmeDor.Ana.Control.MultiInputBox m_txtOperationName;
		private jalmeDor.Ana.Control.MultiInputBox m_txtPreOperationName;
		private jalmeDor.Ana.Control.MultiInputBox m_txtAfterDiagnose;
		private jalmeDor.Ana.Control.MultiInputBox m_txtInHjalririaDiagnose;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtSpecialCase;
		private System.Windows.Forms.Label label17;
		/// <summary>
		/// A ListView despite the txt prefix; it is the target of the m_cmdOperator signature
		/// binding.
		/// </summary>
		internal System.Windows.Forms.ListView m_txtOperationDoctor;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtBodyStat;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label m_lblFlowNo;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox m_txtBloodType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label6;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtBreath;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label5;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtSBP;
		internal jalmeDor.Base.Control.ctlRichTextBox m_txtWeight;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label m_lblBloodType;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox m_txtStature;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtPulse;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtTemperature;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtDBP;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.DataGridView m_dgSelectParm;
		private System.Windows.Forms.Panel m_pnlShowModeSetting;
		private PinkieControls.ButtonXP btnModifyMonitor;
		private jalmeDor.Ana.Control.ctlImageButton m_cmdModifyStartTime;
		private jalmeDor.Ana.Control.ctlImageButton m_cmdStartEmergency;
		private jalmeDor.Ana.Control.ctlImageButton m_btnEdit;
		private jalmeDor.Ana.Control.ctlImageButton m_cmdEmergencySetting;
		private jalmeDor.Ana.Control.ctlImageButton m_cmdShowGoods;
		private jalmeDor.Ana.Control.ctlImageButton m_cmdAddParam;
		private PinkieControls.ButtonXP m_btnModifyEndDate;
		private PinkieControls.ButtonXP m_btnSelectParm;
		private System.Windows.Forms.ComboBox m_cboSelectMonitor;
		private System.Windows.Forms.GroupBox m_gpbParamSelect;
		internal System.Windows.Forms.ListView m_lsvParameterList;
		private System.Windows.Forms.ColumnHeader columnHeader33;
		private System.Windows.Forms.ColumnHeader columnHeader31;
		private System.Windows.Forms.ColumnHeader columnHeader32;
		private PinkieControls.ButtonXP m_cmdCancelDisplay;
		private PinkieControls.ButtonXP m_cmdParamClose;
		private System.Windows.Forms.GroupBox m_gpbSelectedChangeParams;
		private PinkieControls.ButtonXP m_cmdModifyParams;
		private System.Windows.Forms.DateTimePicker m_dtpParamsTime;
		internal System.Windows.Forms.TextBox m_txtParamsValue;
		private PinkieControls.ButtonXP m_cmdCancel;
		private PinkieControls.ButtonXP m_cmdDeleteParams;
		internal System.Windows.Forms.ListView m_lsvSelectedChangeParams;
		private System.Windows.Forms.ColumnHeader columnHeader34;
		private System.Windows.Forms.ColumnHeader columnHeader35;
		private System.Windows.Forms.ColumnHeader columnHeader36;
		private System.Windows.Forms.ColumnHeader columnHeader37;
		private System.Windows.Forms.ColumnHeader columnHeader38;
		private System.Windows.Forms.ColumnHeader m_clmNewParamValue;
		private System.Windows.Forms.ColumnHeader m_clmNewParamTime;
		internal System.Windows.Forms.TabControl m_tbcAnaItem;
		private System.Windows.Forms.TabPage tabPage4;
		public System.Windows.Forms.ListView m_lsvEvent;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		private System.Windows.Forms.ColumnHeader columnHeader22;
		private System.Windows.Forms.ColumnHeader columnHeader23;
		private System.Windows.Forms.TabPage tabPage5;
		internal System.Windows.Forms.ListView m_lsvSingleDrug;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.TabPage tabPage6;
		internal System.Windows.Forms.ListView m_lsvContinueDrug;
		private System.Windows.Forms.ColumnHeader clhLineSeq;
		private System.Windows.Forms.ColumnHeader clhLineShortName;
		private System.Windows.Forms.ColumnHeader clhLineEmpName;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.TabPage tabPage7;
		internal System.Windows.Forms.ListView m_lsvSupplyLiquid;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.TabPage tabPage8;
		internal System.Windows.Forms.ListView m_lsvRecycle;
		private System.Windows.Forms.ColumnHeader columnHeader24;
		private System.Windows.Forms.ColumnHeader columnHeader25;
		private System.Windows.Forms.ColumnHeader columnHeader26;
		internal System.Windows.Forms.ComboBox m_cboShowPeriod;
		private System.Windows.Forms.ComboBox m_cboCollectionPeriod;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// The trend record control; the constructor disables it, and UpdateStartDateTime writes
		/// its m_DtmStart.
		/// </summary>
		private jalmeDor.Ana.Control.Trend.ctlAnaesthesiaRecord m_ArdAnaesthesiaRecord;
		private System.Windows.Forms.TabPage tabPage0;
		private System.Windows.Forms.Panel panel7;
		internal jalmeDor.Base.Control.ctlRichTextBox m_txtInAnaMode;
		internal jalmeDor.Ana.Control.MultiInputBox m_txtInOperationName;
		internal jalmeDor.Ana.Control.MultiInputBox m_txtInDiagnose;
		internal System.Windows.Forms.DataGridView m_dgAnaApplInfo;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPatientName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDateTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn colOperRoom;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTerrace;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAnaMode;
		private System.Windows.Forms.DataGridViewTextBoxColumn colScheduledSurgery;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSex;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAge;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAnaID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAppDept;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAppDoctor;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPatientID;
		private System.Windows.Forms.GroupBox groupBox12;
		private jalmeDor.Ana.Control.ctlImageButton m_btnQuery;
		internal System.Windows.Forms.TextBox m_txtPatientID;
		private System.Windows.Forms.Label label22;
		internal System.Windows.Forms.DateTimePicker m_dtFromDate;
		internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_ctlQueryAppDept;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label30;
		internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_ctlAnaDoctor;
		internal System.Windows.Forms.DateTimePicker m_dtToDate;
		private System.Windows.Forms.Label label33;
		internal System.Windows.Forms.TextBox m_txtPateintQueryCard;
		internal System.Windows.Forms.TextBox m_txtQueryPatientName;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		internal System.Windows.Forms.TextBox m_txtInHjalririaNO;
		private System.Windows.Forms.Panel panel5;
		private jalmeDor.Ana.Control.ctlImageButton ctlImageButton14;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label39;
		internal jalmeDor.Ana.Control.Gui.ctlPatientCardTextBox m_txtPatientCard;
		/// <summary>
		/// Internal emergency checkbox, separate from the m_blnIsEmergency flag and the
		/// emergency-mode setting; nothing in this code keeps them in step.
		/// </summary>
		internal System.Windows.Forms.CheckBox m_chkEmergency;
		internal System.Windows.Forms.TextBox m_txtTerracre;
		private System.Windows.Forms.Label label35;
		internal System.Windows.Forms.TextBox m_txtPatientName;
		internal System.Windows.Forms.ComboBox m_cboMonitor;
		private System.Windows.Forms.Label label21;
		internal System.Windows.Forms.ComboBox m_cboOperRoom;
		private System.Windows.Forms.Label label20;
		internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAppDoct;
		private System.Windows.Forms.Label lblBedNo;
		internal System.Windows.Forms.Label lbApplEmp;
		internal System.Windows.Forms.TextBox m_txtBedNO;
		internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAppDept;
		internal System.Windows.Forms.Label lbApplDept;
		internal System.Windows.Forms.Label m_lblAgeTitle;
		internal System.Windows.Forms.TextBox m_txtAge;
		internal System.Windows.Forms.ComboBox m_cboSex;
		internal System.Windows.Forms.Label lbSex;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label8;
		internal jalmeDor.Ana.Control.Gui.ctlLISPatientTextBox m_ctlInPatientNO;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox10;
		internal PinkieControls.ButtonXP m_cmdRefreshOperation;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox m_cboOperationRoom;
		private System.Windows.Forms.DateTimePicker m_dtpOperationDate;
		private System.Windows.Forms.ListView m_lsvOperation;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader27;
		private System.Windows.Forms.ColumnHeader columnHeader28;
		private System.Windows.Forms.ColumnHeader columnHeader29;
		private System.Windows.Forms.ColumnHeader columnHeader30;
		private System.Windows.Forms.ColumnHeader columnHeader39;
		private System.Windows.Forms.ColumnHeader columnHeader40;
		private System.Windows.Forms.ColumnHeader columnHeader41;
		private System.Windows.Forms.ColumnHeader columnHeader42;
		private System.Windows.Forms.ColumnHeader columnHeader43;
		private System.Windows.Forms.ColumnHeader columnHeader44;
		private System.Windows.Forms.ColumnHeader columnHeader46;
		private System.Windows.Forms.ColumnHeader columnHeader47;
		private System.Windows.Forms.ColumnHeader columnHeader48;
		private System.Windows.Forms.ColumnHeader columnHeader49;
		private System.Windows.Forms.ColumnHeader columnHeader50;
		private System.Windows.Forms.GroupBox groupBox9;
		internal PinkieControls.ButtonXP m_cmdSetOperationRoom;
		private System.Windows.Forms.Label m_lblOperationRoom;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label m_lblMonitorStatus;
		private System.Windows.Forms.CheckBox m_chkIsAutoCollect;
		private System.Windows.Forms.Label lblEquipmentModel1;
		private System.Windows.Forms.Label lblEquipmentName2;
		private System.Windows.Forms.Label lblEquipmentModel2;
		private System.Windows.Forms.Label lblEquipmentName1;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.RadioButton m_rdbAutoType;
		private System.Windows.Forms.RadioButton m_rdbDefaultType;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label41;
		/// <summary>
		/// Nullable date pickers for the start and end of pain relief, internal so the controller
		/// can read them.
		/// </summary>
		internal jalmeDor.Ana.Control.Gui.ctlNullableDateTimePicker dtpPCAEnd;
		internal jalmeDor.Ana.Control.Gui.ctlNullableDateTimePicker dtpPCAStart;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.LinkLabel m_lblMonitorState;
		private System.Windows.Forms.LinkLabel label3;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParmID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParmName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParmMaxValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParmMinValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParmEnglishName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParmShortDesc;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParmColor;
		private System.Windows.Forms.Label label43;
		/// <summary>
		/// Internal operating-room combo for queries, separate from m_cboOperRoom and
		/// m_cboOperationRoom, which serve other panels.
		/// </summary>
		internal System.Windows.Forms.ComboBox m_cboOperRoom_Query;
	}
}
