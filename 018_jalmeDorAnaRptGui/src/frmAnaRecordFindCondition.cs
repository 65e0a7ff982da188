/*
 * Presents a modal dialog of check boxes paired with input controls for filtering anaesthesia
 * records, and turns the chosen filters into a SQL condition string plus a report title and
 * comment. On Load, m_mthInitFindCondition registers each check box with its text box or date
 * pickers and a column name in a clsFindConditionItem. m_mthInitQuitInput then attaches pick-list
 * sources (fixed string arrays or SQL queries) to text boxes through a clsQuickInput built on the
 * hidden list view. Callers use m_blnGetConditionSQL, which shows the dialog and reads the title,
 * comment and SQL only when it closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;



namespace jalmeDor.Ana.Rpt.Gui
{
    /// 
    /// 各种查询条件设定
    /// 
    public class frmAnaRecordFindCondition : System.Windows.Forms.Form
    {	
		/// 
		/// Designer 变数.
		/// 
		private System.Windows.Forms.CheckBox chkDate;
		/// <summary>
		/// Each chk* check box switches on the condition for its matching txt* text box (or, for
		/// chkDate, the two date pickers) once they are registered together in
		/// m_mthInitFindCondition.
		/// </summary>
		private System.Windows.Forms.CheckBox chkInHjalririaNo;
		private System.Windows.Forms.CheckBox chkOffice;
		private System.Windows.Forms.CheckBox chkBedNo;
		private System.Windows.Forms.CheckBox chkAnaNo;
		private System.Windows.Forms.CheckBox chkFlowNo;
		private System.Windows.Forms.CheckBox chkName;
		private System.Windows.Forms.CheckBox chkSex;
		private System.Windows.Forms.CheckBox chkAge;
		private System.Windows.Forms.CheckBox chkStature;
		private System.Windows.Forms.CheckBox chkWeight;
		private System.Windows.Forms.CheckBox chkTemperature;
		private System.Windows.Forms.CheckBox chkBloodPressure;
		private System.Windows.Forms.CheckBox chkPulse;
		private System.Windows.Forms.CheckBox chkBloodType;
		private System.Windows.Forms.CheckBox chkAsaLevel;
		private System.Windows.Forms.CheckBox chkBreath;
		private System.Windows.Forms.TextBox txtOffice;
		private System.Windows.Forms.DateTimePicker dtpDateFrom;
		private System.Windows.Forms.DateTimePicker dtpDateTo;
		private System.Windows.Forms.TextBox txtBedNo;
		private System.Windows.Forms.TextBox txtInHjalririaNo;
		/// <summary>
		/// txtDBP and txtSBP are both registered under chkBloodPressure, so one tick enables both
		/// columns; lblBloodPress shows the "/" drawn between them.
		/// </summary>
		private System.Windows.Forms.TextBox txtDBP;
		private System.Windows.Forms.TextBox txtAsaLevel;
		private System.Windows.Forms.TextBox txtBloodType;
		private System.Windows.Forms.TextBox txtBreath;
		private System.Windows.Forms.TextBox txtPulse;
		private System.Windows.Forms.TextBox txtSBP;
		private System.Windows.Forms.TextBox txtTemperature;
		private System.Windows.Forms.TextBox txtWeight;
		private System.Windows.Forms.TextBox txtStature;
		private System.Windows.Forms.TextBox txtAge;
		private System.Windows.Forms.TextBox txtSex;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtFlowNo;
		private System.Windows.Forms.TextBox txtAnaNo;

		//新增
		private System.Windows.Forms.CheckBox chkAsaEmergency;
		/// <summary>
		/// The check boxes below cover diagnoses, operations, drugs, staff and fluid amounts;
		/// chkAsaEmergency is instead registered as a check item under chkAsaLevel.
		/// </summary>
		private System.Windows.Forms.CheckBox chkPre_Diagnose;
		private System.Windows.Forms.CheckBox chkBodyState;
		private System.Windows.Forms.CheckBox chkAfter_Diagnose;
		private System.Windows.Forms.CheckBox chkKeep_Drug;
	
		private System.Windows.Forms.CheckBox chkPre_OperationName;
		private System.Windows.Forms.CheckBox chkAnaDoctor;
		private System.Windows.Forms.CheckBox chkAfter_OperationName;
		private System.Windows.Forms.CheckBox chkInducementDrug;
		private System.Windows.Forms.CheckBox chkPre_AnaDrug;
		private System.Windows.Forms.CheckBox chkAnaMode;
		private System.Windows.Forms.CheckBox chkOperDoctor;
		private System.Windows.Forms.CheckBox chkContinue_Drug;
		private System.Windows.Forms.CheckBox chkSingle_Drug;
		private System.Windows.Forms.CheckBox chkNurse;
		private System.Windows.Forms.CheckBox chkLiquid_Drug;
		private System.Windows.Forms.CheckBox chkAnaEvent;
		private System.Windows.Forms.CheckBox chkOutNumber;
		private System.Windows.Forms.CheckBox chkInNumber;

		private System.Windows.Forms.TextBox txtAnaMode;
		private System.Windows.Forms.TextBox txtPre_OperationName;
		private System.Windows.Forms.TextBox txtPre_Diagnose;
		private System.Windows.Forms.TextBox txtBodyState;
		private System.Windows.Forms.TextBox txtAfter_OperationName;
		private System.Windows.Forms.TextBox txtAfter_Diagnose;
		private System.Windows.Forms.TextBox txtContinue_Drug;
		private System.Windows.Forms.TextBox txtInNumber;
		private System.Windows.Forms.TextBox txtOperDoctor;
		private System.Windows.Forms.TextBox txtAnaDoctor;
		private System.Windows.Forms.TextBox txtAnaEvent;
		private System.Windows.Forms.TextBox txtSingle_Drug;
		private System.Windows.Forms.TextBox txtInducementDrug;
		private System.Windows.Forms.TextBox txtPre_AnaDrug;
		private System.Windows.Forms.TextBox txtKeep_Drug;
		private System.Windows.Forms.TextBox txtLiquid_Drug;
		private System.Windows.Forms.TextBox txtOutNumber;
		private System.Windows.Forms.TextBox txtNurse;

		/// <summary>
		/// Kept hidden; m_blnGetConditionSQL writes the last built SQL string into it when the
		/// dialog closes with OK.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblBloodPress;
		/// <summary>
		/// Both buttons set DialogResult in InitializeComponent, so closing through either one ends
		/// ShowDialog with Cancel or OK respectively.
		/// </summary>
		private System.Windows.Forms.Button m_cmdCancel;
		private System.Windows.Forms.Button m_cmdOK;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Starts with a default title set in InitializeComponent; its trimmed text is copied to
		/// m_strReportTitle only on OK.
		/// </summary>
		private System.Windows.Forms.TextBox m_txtReportTitle;
		/// <summary>
		/// Hosts chkAsaEmergency docked to fill, giving the three-state box a bordered frame next
		/// to txtAsaLevel.
		/// </summary>
		private System.Windows.Forms.Panel panel1;





		/// 
		/// 必要的 Designer 变数。
		/// 
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Its trimmed text becomes m_strReportComment on OK and is overwritten from that field on
		/// Cancel.
		/// </summary>
		private System.Windows.Forms.TextBox m_txtReportComment;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Starts hidden and is handed to clsQuickInput in the constructor, so every quick-input
		/// source registered in m_mthInitQuitInput shares this one list view.
		/// </summary>
		private System.Windows.Forms.ListView m_lvwList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		/// <summary>
		/// Each "&gt;" button is paired with one text box in m_mthInitQuitInput, for example
		/// cmdOffice with txtOffice and cmdLiquid with txtLiquid_Drug.
		/// </summary>
		private System.Windows.Forms.Button cmdOffice;
		private System.Windows.Forms.Button cmdBloodType;
		private System.Windows.Forms.Button cmdSex;
		private System.Windows.Forms.Button cmdAsa;
		private System.Windows.Forms.Button cmdNurse;
		private System.Windows.Forms.Button cmdOperDoctor;
		private System.Windows.Forms.Button cmdAnaDoctor;
		private System.Windows.Forms.Button cmdAnaEvent;
		private System.Windows.Forms.Button cmdBodyState;
		private System.Windows.Forms.Button cmdAnaMode;
		private System.Windows.Forms.Button cmdSingleDrug;
		private System.Windows.Forms.Button cmdKeepDrug;
		private System.Windows.Forms.Button cmdPreDrug;
		private System.Windows.Forms.Button cmdInducementDrug;
		private System.Windows.Forms.Button cmdContinueDrug;
		private System.Windows.Forms.Button cmdLiquid;

		/// <summary>
		/// Created in the constructor and filled by m_mthInitQuitInput during Load.
		/// </summary>
		private clsQuickInput m_objInput;

		/// <summary>
		/// Null until the first Load; Load builds it only while it is null, so the condition items
		/// are registered once per form instance.
		/// </summary>
		private clsFindConditionItem m_objCondition;

		/// <summary>
		/// Last accepted title and comment, readable by the caller after m_blnGetConditionSQL
		/// returns true. On Cancel they are written back into the text boxes, so edits made since
		/// the last OK are dropped; a Cancel before any OK therefore empties the title box, because
		/// this field starts as "".
		/// </summary>
		public string m_strReportTitle = "";
		public string m_strReportComment = "";
		
		#region "构造函数"
        /// 
        /// 构造函数
        /// 
        public frmAnaRecordFindCondition()
        {
            InitializeComponent();

			// Has to follow InitializeComponent, because m_lvwList only exists after it; the
			// string ";" is passed through to clsQuickInput unchanged.
			m_objInput = new clsQuickInput(m_lvwList, ";");
        }
		#endregion 

		#region "析构函数"
        /// 
        /// 清理所有正在使用的资源。
        /// 
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit Dispose; base.Dispose runs on
            // both paths.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#endregion 

		#region Windows 窗体设计器生成的代码
        /// 
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// 
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaRecordFindCondition));
			this.chkDate = new System.Windows.Forms.CheckBox();
			this.chkInHjalririaNo = new System.Windows.Forms.CheckBox();
			this.chkOffice = new System.Windows.Forms.CheckBox();
			this.chkBedNo = new System.Windows.Forms.CheckBox();
			this.chkAnaNo = new System.Windows.Forms.CheckBox();
			this.chkFlowNo = new System.Windows.Forms.CheckBox();
			this.chkName = new System.Windows.Forms.CheckBox();
			this.chkSex = new System.Windows.Forms.CheckBox();
			this.chkAge = new System.Windows.Forms.CheckBox();
			this.chkStature = new System.Windows.Forms.CheckBox();
			this.chkWeight = new System.Windows.Forms.CheckBox();
			this.chkTemperature = new System.Windows.Forms.CheckBox();
			this.chkBloodPressure = new System.Windows.Forms.CheckBox();
			this.chkPre_Diagnose = new System.Windows.Forms.CheckBox();
			this.chkPulse = new System.Windows.Forms.CheckBox();
			this.chkBodyState = new System.Windows.Forms.CheckBox();
			this.chkAfter_Diagnose = new System.Windows.Forms.CheckBox();
			this.chkKeep_Drug = new System.Windows.Forms.CheckBox();
			this.chkPre_OperationName = new System.Windows.Forms.CheckBox();
			this.chkBloodType = new System.Windows.Forms.CheckBox();
			this.chkAnaDoctor = new System.Windows.Forms.CheckBox();
			this.chkAfter_OperationName = new System.Windows.Forms.CheckBox();
			this.chkInducementDrug = new System.Windows.Forms.CheckBox();
			this.chkPre_AnaDrug = new System.Windows.Forms.CheckBox();
			this.chkAnaMode = new System.Windows.Forms.CheckBox();
			this.chkAsaLevel = new System.Windows.Forms.CheckBox();
			this.chkBreath = new System.Windows.Forms.CheckBox();
			this.chkOperDoctor = new System.Windows.Forms.CheckBox();
			this.chkContinue_Drug = new System.Windows.Forms.CheckBox();
			this.chkSingle_Drug = new System.Windows.Forms.CheckBox();
			this.chkNurse = new System.Windows.Forms.CheckBox();
			this.chkLiquid_Drug = new System.Windows.Forms.CheckBox();
			this.chkAnaEvent = new System.Windows.Forms.CheckBox();
			this.chkOutNumber = new System.Windows.Forms.CheckBox();
			this.txtOffice = new System.Windows.Forms.TextBox();
			this.chkInNumber = new System.Windows.Forms.CheckBox();
			this.dtpDateFrom = new System.Windows.Forms.DateTimePicker();
			this.dtpDateTo = new System.Windows.Forms.DateTimePicker();
			this.txtBedNo = new System.Windows.Forms.TextBox();
			this.txtInHjalririaNo = new System.Windows.Forms.TextBox();
			this.txtAnaMode = new System.Windows.Forms.TextBox();
			this.txtPre_OperationName = new System.Windows.Forms.TextBox();
			this.txtPre_Diagnose = new System.Windows.Forms.TextBox();
			this.txtBodyState = new System.Windows.Forms.TextBox();
			this.txtAfter_OperationName = new System.Windows.Forms.TextBox();
			this.txtAfter_Diagnose = new System.Windows.Forms.TextBox();
			this.txtDBP = new System.Windows.Forms.TextBox();
			this.txtAsaLevel = new System.Windows.Forms.TextBox();
			this.txtBloodType = new System.Windows.Forms.TextBox();
			this.txtBreath = new System.Windows.Forms.TextBox();
			this.txtPulse = new System.Windows.Forms.TextBox();
			this.txtSBP = new System.Windows.Forms.TextBox();
			this.txtTemperature = new System.Windows.Forms.TextBox();
			this.txtWeight = new System.Windows.Forms.TextBox();
			this.txtStature = new System.Windows.Forms.TextBox();
			this.txtAge = new System.Windows.Forms.TextBox();
			this.txtSex = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtFlowNo = new System.Windows.Forms.TextBox();
			this.txtAnaNo = new System.Windows.Forms.TextBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.txtContinue_Drug = new System.Windows.Forms.TextBox();
			this.txtInNumber = new System.Windows.Forms.TextBox();
			this.txtOperDoctor = new System.Windows.Forms.TextBox();
			this.txtAnaDoctor = new System.Windows.Forms.TextBox();
			this.txtAnaEvent = new System.Windows.Forms.TextBox();
			this.txtSingle_Drug = new System.Windows.Forms.TextBox();
			this.txtInducementDrug = new System.Windows.Forms.TextBox();
			this.txtPre_AnaDrug = new System.Windows.Forms.TextBox();
			this.txtKeep_Drug = new System.Windows.Forms.TextBox();
			this.txtLiquid_Drug = new System.Windows.Forms.TextBox();
			this.txtOutNumber = new System.Windows.Forms.TextBox();
			this.txtNurse = new System.Windows.Forms.TextBox();
			this.lblBloodPress = new System.Windows.Forms.Label();
			this.chkAsaEmergency = new System.Windows.Forms.CheckBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.m_cmdCancel = new System.Windows.Forms.Button();
			this.m_cmdOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.m_txtReportTitle = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_txtReportComment = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.m_lvwList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.cmdOffice = new System.Windows.Forms.Button();
			this.cmdBloodType = new System.Windows.Forms.Button();
			this.cmdSex = new System.Windows.Forms.Button();
			this.cmdAsa = new System.Windows.Forms.Button();
			this.cmdNurse = new System.Windows.Forms.Button();
			this.cmdOperDoctor = new System.Windows.Forms.Button();
			this.cmdAnaDoctor = new System.Windows.Forms.Button();
			this.cmdAnaEvent = new System.Windows.Forms.Button();
			this.cmdBodyState = new System.Windows.Forms.Button();
			this.cmdAnaMode = new System.Windows.Forms.Button();
			this.cmdSingleDrug = new System.Windows.Forms.Button();
			this.cmdKeepDrug = new System.Windows.Forms.Button();
			this.cmdPreDrug = new System.Windows.Forms.Button();
			this.cmdInducementDrug = new System.Windows.Forms.Button();
			this.cmdContinueDrug = new System.Windows.Forms.Button();
			this.cmdLiquid = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkDate
			// 
			this.chkDate.Location = new System.Drawing.Point(12, 48);
			this.chkDate.Name = "chkDate";
			this.chkDate.Size = new System.Drawing.Size(48, 24);
			this.chkDate.TabIndex = 0;
			this.chkDate.Text = "日期";
			this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
			// 
			// chkInHjalririaNo
			// 
			this.chkInHjalririaNo.Location = new System.Drawing.Point(364, 48);
			this.chkInHjalririaNo.Name = "chkInHjalririaNo";
			this.chkInHjalririaNo.Size = new System.Drawing.Size(64, 24);
			this.chkInHjalririaNo.TabIndex = 1;
			this.chkInHjalririaNo.Text = "住院号";
			// 
			// chkOffice
			// 
			this.chkOffice.Location = new System.Drawing.Point(12, 80);
			this.chkOffice.Name = "chkOffice";
			this.chkOffice.Size = new System.Drawing.Size(48, 24);
			this.chkOffice.TabIndex = 2;
			this.chkOffice.Text = "科室\t";
			// 
			// chkBedNo
			// 
			this.chkBedNo.Location = new System.Drawing.Point(188, 80);
			this.chkBedNo.Name = "chkBedNo";
			this.chkBedNo.Size = new System.Drawing.Size(48, 24);
			this.chkBedNo.TabIndex = 3;
			this.chkBedNo.Text = "床号";
			// 
			// chkAnaNo
			// 
			this.chkAnaNo.Location = new System.Drawing.Point(556, 48);
			this.chkAnaNo.Name = "chkAnaNo";
			this.chkAnaNo.Size = new System.Drawing.Size(64, 24);
			this.chkAnaNo.TabIndex = 4;
			this.chkAnaNo.Text = "麻醉号";
			// 
			// chkFlowNo
			// 
			this.chkFlowNo.Location = new System.Drawing.Point(748, 48);
			this.chkFlowNo.Name = "chkFlowNo";
			this.chkFlowNo.Size = new System.Drawing.Size(64, 24);
			this.chkFlowNo.TabIndex = 5;
			this.chkFlowNo.Text = "流水号";
			// 
			// chkName
			// 
			this.chkName.Location = new System.Drawing.Point(364, 80);
			this.chkName.Name = "chkName";
			this.chkName.Size = new System.Drawing.Size(48, 24);
			this.chkName.TabIndex = 6;
			this.chkName.Text = "姓名";
			// 
			// chkSex
			// 
			this.chkSex.Location = new System.Drawing.Point(556, 80);
			this.chkSex.Name = "chkSex";
			this.chkSex.Size = new System.Drawing.Size(48, 24);
			this.chkSex.TabIndex = 7;
			this.chkSex.Text = "性别";
			// 
			// chkAge
			// 
			this.chkAge.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkAge.Location = new System.Drawing.Point(748, 80);
			this.chkAge.Name = "chkAge";
			this.chkAge.Size = new System.Drawing.Size(48, 24);
			this.chkAge.TabIndex = 8;
			this.chkAge.Text = "年龄";
			// 
			// chkStature
			// 
			this.chkStature.Location = new System.Drawing.Point(12, 112);
			this.chkStature.Name = "chkStature";
			this.chkStature.Size = new System.Drawing.Size(48, 24);
			this.chkStature.TabIndex = 9;
			this.chkStature.Text = "身高";
			// 
			// chkWeight
			// 
			this.chkWeight.Location = new System.Drawing.Point(188, 112);
			this.chkWeight.Name = "chkWeight";
			this.chkWeight.Size = new System.Drawing.Size(48, 24);
			this.chkWeight.TabIndex = 10;
			this.chkWeight.Text = "体重";
			// 
			// chkTemperature
			// 
			this.chkTemperature.Location = new System.Drawing.Point(364, 112);
			this.chkTemperature.Name = "chkTemperature";
			this.chkTemperature.Size = new System.Drawing.Size(48, 24);
			this.chkTemperature.TabIndex = 11;
			this.chkTemperature.Text = "体温";
			// 
			// chkBloodPressure
			// 
			this.chkBloodPressure.Location = new System.Drawing.Point(188, 144);
			this.chkBloodPressure.Name = "chkBloodPressure";
			this.chkBloodPressure.Size = new System.Drawing.Size(48, 24);
			this.chkBloodPressure.TabIndex = 12;
			this.chkBloodPressure.Text = "血压";
			this.chkBloodPressure.CheckedChanged += new System.EventHandler(this.chkBloodPressure_CheckedChanged);
			// 
			// chkPre_Diagnose
			// 
			this.chkPre_Diagnose.Location = new System.Drawing.Point(12, 184);
			this.chkPre_Diagnose.Name = "chkPre_Diagnose";
			this.chkPre_Diagnose.Size = new System.Drawing.Size(80, 24);
			this.chkPre_Diagnose.TabIndex = 13;
			this.chkPre_Diagnose.Text = "术前诊断";
			// 
			// chkPulse
			// 
			this.chkPulse.Location = new System.Drawing.Point(556, 112);
			this.chkPulse.Name = "chkPulse";
			this.chkPulse.Size = new System.Drawing.Size(48, 24);
			this.chkPulse.TabIndex = 14;
			this.chkPulse.Text = "脉搏";
			// 
			// chkBodyState
			// 
			this.chkBodyState.Location = new System.Drawing.Point(12, 312);
			this.chkBodyState.Name = "chkBodyState";
			this.chkBodyState.Size = new System.Drawing.Size(80, 24);
			this.chkBodyState.TabIndex = 15;
			this.chkBodyState.Text = "手术体位";
			// 
			// chkAfter_Diagnose
			// 
			this.chkAfter_Diagnose.Location = new System.Drawing.Point(12, 248);
			this.chkAfter_Diagnose.Name = "chkAfter_Diagnose";
			this.chkAfter_Diagnose.Size = new System.Drawing.Size(80, 24);
			this.chkAfter_Diagnose.TabIndex = 16;
			this.chkAfter_Diagnose.Text = "术后诊断";
			// 
			// chkKeep_Drug
			// 
			this.chkKeep_Drug.Location = new System.Drawing.Point(320, 248);
			this.chkKeep_Drug.Name = "chkKeep_Drug";
			this.chkKeep_Drug.Size = new System.Drawing.Size(104, 24);
			this.chkKeep_Drug.TabIndex = 17;
			this.chkKeep_Drug.Text = "术中维持用药";
			// 
			// chkPre_OperationName
			// 
			this.chkPre_OperationName.Location = new System.Drawing.Point(12, 216);
			this.chkPre_OperationName.Name = "chkPre_OperationName";
			this.chkPre_OperationName.Size = new System.Drawing.Size(80, 24);
			this.chkPre_OperationName.TabIndex = 18;
			this.chkPre_OperationName.Text = "拟行手术";
			// 
			// chkBloodType
			// 
			this.chkBloodType.Location = new System.Drawing.Point(12, 144);
			this.chkBloodType.Name = "chkBloodType";
			this.chkBloodType.Size = new System.Drawing.Size(48, 24);
			this.chkBloodType.TabIndex = 19;
			this.chkBloodType.Text = "血型";
			// 
			// chkAnaDoctor
			// 
			this.chkAnaDoctor.Location = new System.Drawing.Point(644, 280);
			this.chkAnaDoctor.Name = "chkAnaDoctor";
			this.chkAnaDoctor.Size = new System.Drawing.Size(76, 24);
			this.chkAnaDoctor.TabIndex = 20;
			this.chkAnaDoctor.Text = "麻醉医生";
			// 
			// chkAfter_OperationName
			// 
			this.chkAfter_OperationName.Location = new System.Drawing.Point(12, 280);
			this.chkAfter_OperationName.Name = "chkAfter_OperationName";
			this.chkAfter_OperationName.Size = new System.Drawing.Size(80, 24);
			this.chkAfter_OperationName.TabIndex = 21;
			this.chkAfter_OperationName.Text = "手术名称";
			// 
			// chkInducementDrug
			// 
			this.chkInducementDrug.Location = new System.Drawing.Point(320, 184);
			this.chkInducementDrug.Name = "chkInducementDrug";
			this.chkInducementDrug.Size = new System.Drawing.Size(80, 24);
			this.chkInducementDrug.TabIndex = 22;
			this.chkInducementDrug.Text = "诱导用药";
			// 
			// chkPre_AnaDrug
			// 
			this.chkPre_AnaDrug.Location = new System.Drawing.Point(320, 216);
			this.chkPre_AnaDrug.Name = "chkPre_AnaDrug";
			this.chkPre_AnaDrug.Size = new System.Drawing.Size(80, 24);
			this.chkPre_AnaDrug.TabIndex = 23;
			this.chkPre_AnaDrug.Text = "术前用药";
			// 
			// chkAnaMode
			// 
			this.chkAnaMode.Location = new System.Drawing.Point(12, 344);
			this.chkAnaMode.Name = "chkAnaMode";
			this.chkAnaMode.Size = new System.Drawing.Size(80, 24);
			this.chkAnaMode.TabIndex = 24;
			this.chkAnaMode.Text = "麻醉方法";
			// 
			// chkAsaLevel
			// 
			this.chkAsaLevel.Location = new System.Drawing.Point(556, 144);
			this.chkAsaLevel.Name = "chkAsaLevel";
			this.chkAsaLevel.Size = new System.Drawing.Size(72, 24);
			this.chkAsaLevel.TabIndex = 25;
			this.chkAsaLevel.Text = "ASA分级";
			// 
			// chkBreath
			// 
			this.chkBreath.Location = new System.Drawing.Point(748, 112);
			this.chkBreath.Name = "chkBreath";
			this.chkBreath.Size = new System.Drawing.Size(48, 24);
			this.chkBreath.TabIndex = 26;
			this.chkBreath.Text = "呼吸";
			// 
			// chkOperDoctor
			// 
			this.chkOperDoctor.Location = new System.Drawing.Point(644, 312);
			this.chkOperDoctor.Name = "chkOperDoctor";
			this.chkOperDoctor.Size = new System.Drawing.Size(76, 24);
			this.chkOperDoctor.TabIndex = 27;
			this.chkOperDoctor.Text = "手术医生";
			// 
			// chkContinue_Drug
			// 
			this.chkContinue_Drug.Location = new System.Drawing.Point(320, 312);
			this.chkContinue_Drug.Name = "chkContinue_Drug";
			this.chkContinue_Drug.Size = new System.Drawing.Size(80, 24);
			this.chkContinue_Drug.TabIndex = 28;
			this.chkContinue_Drug.Text = "连续用药\t";
			// 
			// chkSingle_Drug
			// 
			this.chkSingle_Drug.Location = new System.Drawing.Point(320, 280);
			this.chkSingle_Drug.Name = "chkSingle_Drug";
			this.chkSingle_Drug.Size = new System.Drawing.Size(80, 24);
			this.chkSingle_Drug.TabIndex = 29;
			this.chkSingle_Drug.Text = "单次用药";
			// 
			// chkNurse
			// 
			this.chkNurse.Location = new System.Drawing.Point(644, 344);
			this.chkNurse.Name = "chkNurse";
			this.chkNurse.Size = new System.Drawing.Size(76, 24);
			this.chkNurse.TabIndex = 30;
			this.chkNurse.Text = "护士";
			// 
			// chkLiquid_Drug
			// 
			this.chkLiquid_Drug.Location = new System.Drawing.Point(320, 344);
			this.chkLiquid_Drug.Name = "chkLiquid_Drug";
			this.chkLiquid_Drug.Size = new System.Drawing.Size(80, 24);
			this.chkLiquid_Drug.TabIndex = 31;
			this.chkLiquid_Drug.Text = "补血输液\t";
			// 
			// chkAnaEvent
			// 
			this.chkAnaEvent.Location = new System.Drawing.Point(644, 184);
			this.chkAnaEvent.Name = "chkAnaEvent";
			this.chkAnaEvent.Size = new System.Drawing.Size(76, 24);
			this.chkAnaEvent.TabIndex = 32;
			this.chkAnaEvent.Text = "麻醉事件";
			// 
			// chkOutNumber
			// 
			this.chkOutNumber.Location = new System.Drawing.Point(644, 248);
			this.chkOutNumber.Name = "chkOutNumber";
			this.chkOutNumber.Size = new System.Drawing.Size(76, 24);
			this.chkOutNumber.TabIndex = 33;
			this.chkOutNumber.Text = "出量\t";
			// 
			// txtOffice
			// 
			this.txtOffice.Location = new System.Drawing.Point(60, 82);
			this.txtOffice.Name = "txtOffice";
			this.txtOffice.Size = new System.Drawing.Size(88, 21);
			this.txtOffice.TabIndex = 34;
			// 
			// chkInNumber
			// 
			this.chkInNumber.Location = new System.Drawing.Point(644, 216);
			this.chkInNumber.Name = "chkInNumber";
			this.chkInNumber.Size = new System.Drawing.Size(76, 24);
			this.chkInNumber.TabIndex = 35;
			this.chkInNumber.Text = "入量";
			// 
			// dtpDateFrom
			// 
			this.dtpDateFrom.Location = new System.Drawing.Point(60, 50);
			this.dtpDateFrom.MaxDate = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);
			this.dtpDateFrom.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dtpDateFrom.Name = "dtpDateFrom";
			this.dtpDateFrom.Size = new System.Drawing.Size(112, 21);
			this.dtpDateFrom.TabIndex = 36;
			// 
			// dtpDateTo
			// 
			this.dtpDateTo.Location = new System.Drawing.Point(192, 50);
			this.dtpDateTo.MaxDate = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);
			this.dtpDateTo.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dtpDateTo.Name = "dtpDateTo";
			this.dtpDateTo.Size = new System.Drawing.Size(112, 21);
			this.dtpDateTo.TabIndex = 37;
			// 
			// txtBedNo
			// 
			this.txtBedNo.Location = new System.Drawing.Point(236, 82);
			this.txtBedNo.Name = "txtBedNo";
			this.txtBedNo.Size = new System.Drawing.Size(112, 21);
			this.txtBedNo.TabIndex = 38;
			// 
			// txtInHjalririaNo
			// 
			this.txtInHjalririaNo.Location = new System.Drawing.Point(428, 50);
			this.txtInHjalririaNo.Name = "txtInHjalririaNo";
			this.txtInHjalririaNo.Size = new System.Drawing.Size(112, 21);
			this.txtInHjalririaNo.TabIndex = 39;
			// 
			// txtAnaMode
			// 
			this.txtAnaMode.Location = new System.Drawing.Point(92, 346);
			this.txtAnaMode.Name = "txtAnaMode";
			this.txtAnaMode.Size = new System.Drawing.Size(188, 21);
			this.txtAnaMode.TabIndex = 40;
			// 
			// txtPre_OperationName
			// 
			this.txtPre_OperationName.Location = new System.Drawing.Point(92, 218);
			this.txtPre_OperationName.Name = "txtPre_OperationName";
			this.txtPre_OperationName.Size = new System.Drawing.Size(213, 21);
			this.txtPre_OperationName.TabIndex = 41;
			// 
			// txtPre_Diagnose
			// 
			this.txtPre_Diagnose.Location = new System.Drawing.Point(92, 186);
			this.txtPre_Diagnose.Name = "txtPre_Diagnose";
			this.txtPre_Diagnose.Size = new System.Drawing.Size(213, 21);
			this.txtPre_Diagnose.TabIndex = 42;
			// 
			// txtBodyState
			// 
			this.txtBodyState.Location = new System.Drawing.Point(92, 314);
			this.txtBodyState.Name = "txtBodyState";
			this.txtBodyState.Size = new System.Drawing.Size(188, 21);
			this.txtBodyState.TabIndex = 43;
			// 
			// txtAfter_OperationName
			// 
			this.txtAfter_OperationName.Location = new System.Drawing.Point(92, 282);
			this.txtAfter_OperationName.Name = "txtAfter_OperationName";
			this.txtAfter_OperationName.Size = new System.Drawing.Size(213, 21);
			this.txtAfter_OperationName.TabIndex = 44;
			// 
			// txtAfter_Diagnose
			// 
			this.txtAfter_Diagnose.Location = new System.Drawing.Point(92, 250);
			this.txtAfter_Diagnose.Name = "txtAfter_Diagnose";
			this.txtAfter_Diagnose.Size = new System.Drawing.Size(213, 21);
			this.txtAfter_Diagnose.TabIndex = 45;
			// 
			// txtDBP
			// 
			this.txtDBP.Location = new System.Drawing.Point(236, 146);
			this.txtDBP.Name = "txtDBP";
			this.txtDBP.Size = new System.Drawing.Size(112, 21);
			this.txtDBP.TabIndex = 46;
			// 
			// txtAsaLevel
			// 
			this.txtAsaLevel.Location = new System.Drawing.Point(620, 146);
			this.txtAsaLevel.Name = "txtAsaLevel";
			this.txtAsaLevel.Size = new System.Drawing.Size(88, 21);
			this.txtAsaLevel.TabIndex = 47;
			// 
			// txtBloodType
			// 
			this.txtBloodType.Location = new System.Drawing.Point(60, 146);
			this.txtBloodType.Name = "txtBloodType";
			this.txtBloodType.Size = new System.Drawing.Size(88, 21);
			this.txtBloodType.TabIndex = 48;
			// 
			// txtBreath
			// 
			this.txtBreath.Location = new System.Drawing.Point(812, 114);
			this.txtBreath.Name = "txtBreath";
			this.txtBreath.Size = new System.Drawing.Size(112, 21);
			this.txtBreath.TabIndex = 49;
			// 
			// txtPulse
			// 
			this.txtPulse.Location = new System.Drawing.Point(620, 114);
			this.txtPulse.Name = "txtPulse";
			this.txtPulse.Size = new System.Drawing.Size(112, 21);
			this.txtPulse.TabIndex = 50;
			// 
			// txtSBP
			// 
			this.txtSBP.Location = new System.Drawing.Point(368, 146);
			this.txtSBP.Name = "txtSBP";
			this.txtSBP.Size = new System.Drawing.Size(112, 21);
			this.txtSBP.TabIndex = 51;
			// 
			// txtTemperature
			// 
			this.txtTemperature.Location = new System.Drawing.Point(428, 114);
			this.txtTemperature.Name = "txtTemperature";
			this.txtTemperature.Size = new System.Drawing.Size(112, 21);
			this.txtTemperature.TabIndex = 52;
			// 
			// txtWeight
			// 
			this.txtWeight.Location = new System.Drawing.Point(236, 114);
			this.txtWeight.Name = "txtWeight";
			this.txtWeight.Size = new System.Drawing.Size(112, 21);
			this.txtWeight.TabIndex = 53;
			// 
			// txtStature
			// 
			this.txtStature.Location = new System.Drawing.Point(60, 114);
			this.txtStature.Name = "txtStature";
			this.txtStature.Size = new System.Drawing.Size(112, 21);
			this.txtStature.TabIndex = 54;
			// 
			// txtAge
			// 
			this.txtAge.Location = new System.Drawing.Point(812, 82);
			this.txtAge.Name = "txtAge";
			this.txtAge.Size = new System.Drawing.Size(112, 21);
			this.txtAge.TabIndex = 55;
			// 
			// txtSex
			// 
			this.txtSex.Location = new System.Drawing.Point(620, 82);
			this.txtSex.Name = "txtSex";
			this.txtSex.Size = new System.Drawing.Size(92, 21);
			this.txtSex.TabIndex = 56;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(428, 82);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(112, 21);
			this.txtName.TabIndex = 57;
			// 
			// txtFlowNo
			// 
			this.txtFlowNo.Location = new System.Drawing.Point(812, 50);
			this.txtFlowNo.Name = "txtFlowNo";
			this.txtFlowNo.Size = new System.Drawing.Size(112, 21);
			this.txtFlowNo.TabIndex = 58;
			// 
			// txtAnaNo
			// 
			this.txtAnaNo.Location = new System.Drawing.Point(620, 50);
			this.txtAnaNo.Name = "txtAnaNo";
			this.txtAnaNo.Size = new System.Drawing.Size(112, 21);
			this.txtAnaNo.TabIndex = 59;
			// 
			// lblDate
			// 
			this.lblDate.BackColor = System.Drawing.SystemColors.Control;
			this.lblDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDate.Location = new System.Drawing.Point(172, 50);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(20, 21);
			this.lblDate.TabIndex = 38;
			this.lblDate.Text = "～";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// txtContinue_Drug
			// 
			this.txtContinue_Drug.Location = new System.Drawing.Point(416, 314);
			this.txtContinue_Drug.Name = "txtContinue_Drug";
			this.txtContinue_Drug.Size = new System.Drawing.Size(188, 21);
			this.txtContinue_Drug.TabIndex = 60;
			// 
			// txtInNumber
			// 
			this.txtInNumber.Location = new System.Drawing.Point(724, 218);
			this.txtInNumber.Name = "txtInNumber";
			this.txtInNumber.Size = new System.Drawing.Size(213, 21);
			this.txtInNumber.TabIndex = 61;
			// 
			// txtOperDoctor
			// 
			this.txtOperDoctor.Location = new System.Drawing.Point(724, 314);
			this.txtOperDoctor.Name = "txtOperDoctor";
			this.txtOperDoctor.Size = new System.Drawing.Size(188, 21);
			this.txtOperDoctor.TabIndex = 62;
			// 
			// txtAnaDoctor
			// 
			this.txtAnaDoctor.Location = new System.Drawing.Point(724, 282);
			this.txtAnaDoctor.Name = "txtAnaDoctor";
			this.txtAnaDoctor.Size = new System.Drawing.Size(188, 21);
			this.txtAnaDoctor.TabIndex = 63;
			// 
			// txtAnaEvent
			// 
			this.txtAnaEvent.Location = new System.Drawing.Point(724, 186);
			this.txtAnaEvent.Name = "txtAnaEvent";
			this.txtAnaEvent.Size = new System.Drawing.Size(188, 21);
			this.txtAnaEvent.TabIndex = 64;
			// 
			// txtSingle_Drug
			// 
			this.txtSingle_Drug.Location = new System.Drawing.Point(416, 282);
			this.txtSingle_Drug.Name = "txtSingle_Drug";
			this.txtSingle_Drug.Size = new System.Drawing.Size(188, 21);
			this.txtSingle_Drug.TabIndex = 65;
			// 
			// txtInducementDrug
			// 
			this.txtInducementDrug.Location = new System.Drawing.Point(416, 186);
			this.txtInducementDrug.Name = "txtInducementDrug";
			this.txtInducementDrug.Size = new System.Drawing.Size(188, 21);
			this.txtInducementDrug.TabIndex = 66;
			// 
			// txtPre_AnaDrug
			// 
			this.txtPre_AnaDrug.Location = new System.Drawing.Point(416, 218);
			this.txtPre_AnaDrug.Name = "txtPre_AnaDrug";
			this.txtPre_AnaDrug.Size = new System.Drawing.Size(188, 21);
			this.txtPre_AnaDrug.TabIndex = 67;
			// 
			// txtKeep_Drug
			// 
			this.txtKeep_Drug.Location = new System.Drawing.Point(416, 250);
			this.txtKeep_Drug.Name = "txtKeep_Drug";
			this.txtKeep_Drug.Size = new System.Drawing.Size(188, 21);
			this.txtKeep_Drug.TabIndex = 71;
			// 
			// txtLiquid_Drug
			// 
			this.txtLiquid_Drug.Location = new System.Drawing.Point(416, 346);
			this.txtLiquid_Drug.Name = "txtLiquid_Drug";
			this.txtLiquid_Drug.Size = new System.Drawing.Size(188, 21);
			this.txtLiquid_Drug.TabIndex = 72;
			// 
			// txtOutNumber
			// 
			this.txtOutNumber.Location = new System.Drawing.Point(724, 250);
			this.txtOutNumber.Name = "txtOutNumber";
			this.txtOutNumber.Size = new System.Drawing.Size(213, 21);
			this.txtOutNumber.TabIndex = 73;
			// 
			// txtNurse
			// 
			this.txtNurse.Location = new System.Drawing.Point(724, 346);
			this.txtNurse.Name = "txtNurse";
			this.txtNurse.Size = new System.Drawing.Size(188, 21);
			this.txtNurse.TabIndex = 74;
		
			// 
			// lblBloodPress
			// 
			this.lblBloodPress.BackColor = System.Drawing.SystemColors.Control;
			this.lblBloodPress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblBloodPress.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblBloodPress.Location = new System.Drawing.Point(348, 146);
			this.lblBloodPress.Name = "lblBloodPress";
			this.lblBloodPress.Size = new System.Drawing.Size(20, 21);
			this.lblBloodPress.TabIndex = 75;
			this.lblBloodPress.Text = "/";
			this.lblBloodPress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkAsaEmergency
			// 
			this.chkAsaEmergency.BackColor = System.Drawing.Color.White;
			this.chkAsaEmergency.Checked = true;
			this.chkAsaEmergency.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkAsaEmergency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkAsaEmergency.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkAsaEmergency.Location = new System.Drawing.Point(0, 0);
			this.chkAsaEmergency.Name = "chkAsaEmergency";
			this.chkAsaEmergency.Size = new System.Drawing.Size(44, 17);
			this.chkAsaEmergency.TabIndex = 76;
			this.chkAsaEmergency.Text = "急诊";
			this.chkAsaEmergency.ThreeState = true;
			this.chkAsaEmergency.UseVisualStyleBackColor = false;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(16, 372);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(620, 44);
			this.textBox1.TabIndex = 80;
			this.textBox1.Text = "textBox1";
			this.textBox1.Visible = false;
			// 
			// m_cmdCancel
			// 
			this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cmdCancel.Location = new System.Drawing.Point(728, 388);
			this.m_cmdCancel.Name = "m_cmdCancel";
			this.m_cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.m_cmdCancel.TabIndex = 81;
			this.m_cmdCancel.Text = "取消";
			this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
			// 
			// m_cmdOK
			// 
			this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_cmdOK.Location = new System.Drawing.Point(644, 388);
			this.m_cmdOK.Name = "m_cmdOK";
			this.m_cmdOK.Size = new System.Drawing.Size(75, 23);
			this.m_cmdOK.TabIndex = 82;
			this.m_cmdOK.Text = "确定";
			this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 83;
			this.label1.Text = "报表标题:";
			// 
			// m_txtReportTitle
			// 
			this.m_txtReportTitle.Location = new System.Drawing.Point(80, 20);
			this.m_txtReportTitle.Name = "m_txtReportTitle";
			this.m_txtReportTitle.Size = new System.Drawing.Size(268, 21);
			this.m_txtReportTitle.TabIndex = 84;
			this.m_txtReportTitle.Text = "麻醉记录统计报表";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.chkAsaEmergency);
			this.panel1.Location = new System.Drawing.Point(732, 146);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(48, 21);
			this.panel1.TabIndex = 85;
			// 
			// m_txtReportComment
			// 
			this.m_txtReportComment.Location = new System.Drawing.Point(428, 20);
			this.m_txtReportComment.Name = "m_txtReportComment";
			this.m_txtReportComment.Size = new System.Drawing.Size(304, 21);
			this.m_txtReportComment.TabIndex = 87;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(364, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 86;
			this.label2.Text = "报表注释:";
			// 
			// m_lvwList
			// 
			this.m_lvwList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_lvwList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.m_lvwList.FullRowSelect = true;
			this.m_lvwList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.m_lvwList.Location = new System.Drawing.Point(164, 296);
			this.m_lvwList.Name = "m_lvwList";
			this.m_lvwList.Size = new System.Drawing.Size(148, 184);
			this.m_lvwList.TabIndex = 88;
			this.m_lvwList.UseCompatibleStateImageBehavior = false;
			this.m_lvwList.View = System.Windows.Forms.View.Details;
			this.m_lvwList.Visible = false;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 127;
			// 
			// cmdOffice
			// 
			this.cmdOffice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOffice.Location = new System.Drawing.Point(148, 82);
			this.cmdOffice.Name = "cmdOffice";
			this.cmdOffice.Size = new System.Drawing.Size(24, 21);
			this.cmdOffice.TabIndex = 89;
			this.cmdOffice.Text = ">";
			// 
			// cmdBloodType
			// 
			this.cmdBloodType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdBloodType.Location = new System.Drawing.Point(148, 146);
			this.cmdBloodType.Name = "cmdBloodType";
			this.cmdBloodType.Size = new System.Drawing.Size(24, 21);
			this.cmdBloodType.TabIndex = 90;
			this.cmdBloodType.Text = ">";
			// 
			// cmdSex
			// 
			this.cmdSex.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdSex.Location = new System.Drawing.Point(712, 82);
			this.cmdSex.Name = "cmdSex";
			this.cmdSex.Size = new System.Drawing.Size(24, 21);
			this.cmdSex.TabIndex = 91;
			this.cmdSex.Text = ">";
			// 
			// cmdAsa
			// 
			this.cmdAsa.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdAsa.Location = new System.Drawing.Point(708, 146);
			this.cmdAsa.Name = "cmdAsa";
			this.cmdAsa.Size = new System.Drawing.Size(24, 21);
			this.cmdAsa.TabIndex = 92;
			this.cmdAsa.Text = ">";
			// 
			// cmdNurse
			// 
			this.cmdNurse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdNurse.Location = new System.Drawing.Point(912, 346);
			this.cmdNurse.Name = "cmdNurse";
			this.cmdNurse.Size = new System.Drawing.Size(24, 21);
			this.cmdNurse.TabIndex = 93;
			this.cmdNurse.Text = ">";
			// 
			// cmdOperDoctor
			// 
			this.cmdOperDoctor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdOperDoctor.Location = new System.Drawing.Point(912, 314);
			this.cmdOperDoctor.Name = "cmdOperDoctor";
			this.cmdOperDoctor.Size = new System.Drawing.Size(24, 21);
			this.cmdOperDoctor.TabIndex = 94;
			this.cmdOperDoctor.Text = ">";
			// 
			// cmdAnaDoctor
			// 
			this.cmdAnaDoctor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdAnaDoctor.Location = new System.Drawing.Point(912, 282);
			this.cmdAnaDoctor.Name = "cmdAnaDoctor";
			this.cmdAnaDoctor.Size = new System.Drawing.Size(24, 21);
			this.cmdAnaDoctor.TabIndex = 95;
			this.cmdAnaDoctor.Text = ">";
			// 
			// cmdAnaEvent
			// 
			this.cmdAnaEvent.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdAnaEvent.Location = new System.Drawing.Point(912, 186);
			this.cmdAnaEvent.Name = "cmdAnaEvent";
			this.cmdAnaEvent.Size = new System.Drawing.Size(24, 21);
			this.cmdAnaEvent.TabIndex = 96;
			this.cmdAnaEvent.Text = ">";
			// 
			// cmdBodyState
			// 
			this.cmdBodyState.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdBodyState.Location = new System.Drawing.Point(281, 314);
			this.cmdBodyState.Name = "cmdBodyState";
			this.cmdBodyState.Size = new System.Drawing.Size(24, 21);
			this.cmdBodyState.TabIndex = 97;
			this.cmdBodyState.Text = ">";
			// 
			// cmdAnaMode
			// 
			this.cmdAnaMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdAnaMode.Location = new System.Drawing.Point(281, 346);
			this.cmdAnaMode.Name = "cmdAnaMode";
			this.cmdAnaMode.Size = new System.Drawing.Size(24, 21);
			this.cmdAnaMode.TabIndex = 98;
			this.cmdAnaMode.Text = ">";
			// 
			// cmdSingleDrug
			// 
			this.cmdSingleDrug.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdSingleDrug.Location = new System.Drawing.Point(604, 282);
			this.cmdSingleDrug.Name = "cmdSingleDrug";
			this.cmdSingleDrug.Size = new System.Drawing.Size(24, 21);
			this.cmdSingleDrug.TabIndex = 99;
			this.cmdSingleDrug.Text = ">";
			// 
			// cmdKeepDrug
			// 
			this.cmdKeepDrug.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdKeepDrug.Location = new System.Drawing.Point(604, 250);
			this.cmdKeepDrug.Name = "cmdKeepDrug";
			this.cmdKeepDrug.Size = new System.Drawing.Size(24, 21);
			this.cmdKeepDrug.TabIndex = 100;
			this.cmdKeepDrug.Text = ">";
			// 
			// cmdPreDrug
			// 
			this.cmdPreDrug.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdPreDrug.Location = new System.Drawing.Point(604, 218);
			this.cmdPreDrug.Name = "cmdPreDrug";
			this.cmdPreDrug.Size = new System.Drawing.Size(24, 21);
			this.cmdPreDrug.TabIndex = 101;
			this.cmdPreDrug.Text = ">";
			// 
			// cmdInducementDrug
			// 
			this.cmdInducementDrug.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdInducementDrug.Location = new System.Drawing.Point(604, 186);
			this.cmdInducementDrug.Name = "cmdInducementDrug";
			this.cmdInducementDrug.Size = new System.Drawing.Size(24, 21);
			this.cmdInducementDrug.TabIndex = 102;
			this.cmdInducementDrug.Text = ">";
			// 
			// cmdContinueDrug
			// 
			this.cmdContinueDrug.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdContinueDrug.Location = new System.Drawing.Point(604, 314);
			this.cmdContinueDrug.Name = "cmdContinueDrug";
			this.cmdContinueDrug.Size = new System.Drawing.Size(24, 21);
			this.cmdContinueDrug.TabIndex = 103;
			this.cmdContinueDrug.Text = ">";
			// 
			// cmdLiquid
			// 
			this.cmdLiquid.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdLiquid.Location = new System.Drawing.Point(604, 346);
			this.cmdLiquid.Name = "cmdLiquid";
			this.cmdLiquid.Size = new System.Drawing.Size(24, 21);
			this.cmdLiquid.TabIndex = 104;
			this.cmdLiquid.Text = ">";
			// 
			// frmAnaRecordFindCondition
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(952, 413);
			this.Controls.Add(this.m_lvwList);
			this.Controls.Add(this.cmdLiquid);
			this.Controls.Add(this.cmdContinueDrug);
			this.Controls.Add(this.cmdInducementDrug);
			this.Controls.Add(this.cmdPreDrug);
			this.Controls.Add(this.cmdKeepDrug);
			this.Controls.Add(this.cmdSingleDrug);
			this.Controls.Add(this.cmdAnaMode);
			this.Controls.Add(this.cmdBodyState);
			this.Controls.Add(this.cmdAnaEvent);
			this.Controls.Add(this.cmdAnaDoctor);
			this.Controls.Add(this.cmdOperDoctor);
			this.Controls.Add(this.cmdNurse);
			this.Controls.Add(this.cmdAsa);
			this.Controls.Add(this.cmdSex);
			this.Controls.Add(this.cmdBloodType);
			this.Controls.Add(this.cmdOffice);
			this.Controls.Add(this.m_txtReportComment);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.m_txtReportTitle);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_cmdOK);
			this.Controls.Add(this.m_cmdCancel);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.lblBloodPress);
			this.Controls.Add(this.txtNurse);
			this.Controls.Add(this.txtOutNumber);
			this.Controls.Add(this.txtLiquid_Drug);
			this.Controls.Add(this.txtKeep_Drug);
			this.Controls.Add(this.txtPre_AnaDrug);
			this.Controls.Add(this.txtInducementDrug);
			this.Controls.Add(this.txtSingle_Drug);
			this.Controls.Add(this.txtAnaEvent);
			this.Controls.Add(this.txtAnaDoctor);
			this.Controls.Add(this.txtOperDoctor);
			this.Controls.Add(this.txtInNumber);
			this.Controls.Add(this.txtContinue_Drug);
			this.Controls.Add(this.txtAnaNo);
			this.Controls.Add(this.txtFlowNo);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.txtSex);
			this.Controls.Add(this.txtAge);
			this.Controls.Add(this.txtStature);
			this.Controls.Add(this.txtWeight);
			this.Controls.Add(this.txtTemperature);
			this.Controls.Add(this.txtSBP);
			this.Controls.Add(this.txtPulse);
			this.Controls.Add(this.txtBreath);
			this.Controls.Add(this.txtBloodType);
			this.Controls.Add(this.txtAsaLevel);
			this.Controls.Add(this.txtDBP);
			this.Controls.Add(this.txtAfter_Diagnose);
			this.Controls.Add(this.txtAfter_OperationName);
			this.Controls.Add(this.txtBodyState);
			this.Controls.Add(this.txtPre_Diagnose);
			this.Controls.Add(this.txtPre_OperationName);
			this.Controls.Add(this.txtAnaMode);
			this.Controls.Add(this.txtInHjalririaNo);
			this.Controls.Add(this.txtBedNo);
			this.Controls.Add(this.chkInNumber);
			this.Controls.Add(this.txtOffice);
			this.Controls.Add(this.chkOutNumber);
			this.Controls.Add(this.chkAnaEvent);
			this.Controls.Add(this.chkLiquid_Drug);
			this.Controls.Add(this.chkNurse);
			this.Controls.Add(this.chkSingle_Drug);
			this.Controls.Add(this.chkContinue_Drug);
			this.Controls.Add(this.chkOperDoctor);
			this.Controls.Add(this.chkBreath);
			this.Controls.Add(this.chkAsaLevel);
			this.Controls.Add(this.chkAnaMode);
			this.Controls.Add(this.chkPre_AnaDrug);
			this.Controls.Add(this.chkInducementDrug);
			this.Controls.Add(this.chkAfter_OperationName);
			this.Controls.Add(this.chkAnaDoctor);
			this.Controls.Add(this.chkBloodType);
			this.Controls.Add(this.chkPre_OperationName);
			this.Controls.Add(this.chkKeep_Drug);
			this.Controls.Add(this.chkAfter_Diagnose);
			this.Controls.Add(this.chkBodyState);
			this.Controls.Add(this.chkPulse);
			this.Controls.Add(this.chkPre_Diagnose);
			this.Controls.Add(this.chkBloodPressure);
			this.Controls.Add(this.chkTemperature);
			this.Controls.Add(this.chkWeight);
			this.Controls.Add(this.chkStature);
			this.Controls.Add(this.chkAge);
			this.Controls.Add(this.chkSex);
			this.Controls.Add(this.chkName);
			this.Controls.Add(this.chkFlowNo);
			this.Controls.Add(this.chkAnaNo);
			this.Controls.Add(this.chkBedNo);
			this.Controls.Add(this.chkOffice);
			this.Controls.Add(this.chkInHjalririaNo);
			this.Controls.Add(this.chkDate);
			this.Controls.Add(this.dtpDateFrom);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.dtpDateTo);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(0, 250);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAnaRecordFindCondition";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "查询条件";
			this.Load += new System.EventHandler(this.frmAnaRecordFindCondition_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion 

		#region "Event of frmAnaRecordFindCondition"

		/// <summary>
		/// Runs when ShowDialog first displays the form, so m_objCondition exists by the time
		/// m_blnGetConditionSQL asks it for SQL.
		/// </summary>
		private void frmAnaRecordFindCondition_Load(object sender, System.EventArgs e)
		{
			// Skips re-registration if the condition object already exists, keeping each control
			// from being added twice.
			if (m_objCondition == null)
			{
				m_mthInitFindCondition();
			}

			//快速选择
			m_mthInitQuitInput();
		}

		/// <summary>
		/// Each call pairs a display caption and a column name with the input control or controls
		/// and the check box that enables them. Four kinds are used: one date range, select items
		/// for text fields, area items for measurements and numbers such as Stature, Age and BedNo,
		/// and one check item.
		/// </summary>
		private void m_mthInitFindCondition()
		{
			m_objCondition = new clsFindConditionItem();

			// Both pickers feed a single column, BeginDate, and chkDate gates the pair.
			m_objCondition.m_mthAddDateArea(
				"日期", "BeginDate", 
				this.dtpDateFrom, this.dtpDateTo,
				this.chkDate); 
			m_objCondition.m_mthAddSelectItem(
				"科室", "OfficeName", 
				this.txtOffice, this.chkOffice); 
			m_objCondition.m_mthAddAreaItem(
				"身高", "Stature",
				this.txtStature, chkStature); 
			m_objCondition.m_mthAddSelectItem(
				"血型", "BloodType", 
				this.txtBloodType, this.chkBloodType); 
			m_objCondition.m_mthAddAreaItem(
				"床号", "BedNo",
				this.txtBedNo, this.chkBedNo);  
			m_objCondition.m_mthAddAreaItem(
				"体重", "Weight",
				this.txtWeight, this.chkWeight); 
			// SBP and DBP are two separate items sharing the caption "血压" and the check box
			// chkBloodPressure.
			m_objCondition.m_mthAddAreaItem(
				"血压", "SBP",
				this.txtSBP, this.chkBloodPressure); 
			m_objCondition.m_mthAddAreaItem(
				"血压", "DBP",
				this.txtDBP, this.chkBloodPressure); 
			m_objCondition.m_mthAddSelectItem(
				"住院号", "InHjalririaNO", 
				this.txtInHjalririaNo, this.chkInHjalririaNo); 
			m_objCondition.m_mthAddSelectItem(
				"姓名", "PatientName", 
				this.txtName, this.chkName); 
			m_objCondition.m_mthAddAreaItem(
				"体温", "Temperature",
				this.txtTemperature, chkTemperature); 
			m_objCondition.m_mthAddAreaItem(
				"麻醉号", "AnaNumber",
				this.txtAnaNo, this.chkAnaNo);  
			m_objCondition.m_mthAddSelectItem(
				"性别", "Sex", 
				this.txtSex, this.chkSex); 
			m_objCondition.m_mthAddAreaItem(
				"脉搏", "Pulse",
				this.txtPulse, this.chkPulse); 

			m_objCondition.m_mthAddAreaItem(
				"ASA分级", "ASALevel",
				txtAsaLevel, chkAsaLevel); 
			// A second item under chkAsaLevel for the column ASALevelEmergency, read from the
			// three-state chkAsaEmergency, which starts Indeterminate; the strings "1" and "0" are
			// passed as its two values.
			m_objCondition.m_mthAddCheckItem(
				"ASA分级", "ASALevelEmergency",
				chkAsaEmergency, chkAsaLevel, 
				"1", "0"); 
			m_objCondition.m_mthAddAreaItem(
				"流水号", "FlowNo",
				txtFlowNo, chkFlowNo); 
			m_objCondition.m_mthAddAreaItem(
				"年龄", "Age",
				txtAge, chkAge); 
			m_objCondition.m_mthAddAreaItem(
				"呼吸", "Breath",
				txtBreath, chkBreath); 
			m_objCondition.m_mthAddSelectItem(
                "术前诊断", "Pre_Diagnose",  
				txtPre_Diagnose, chkPre_Diagnose); 
			m_objCondition.m_mthAddSelectItem(
                "拟行手术", "Pre_OperationName", 
				txtPre_OperationName, chkPre_OperationName); 
			m_objCondition.m_mthAddSelectItem(
                "术后诊断", "After_Diagnose",
				txtAfter_Diagnose, chkAfter_Diagnose);  
			m_objCondition.m_mthAddSelectItem(
                "手术名称", "After_OperationName", 
				txtAfter_OperationName, chkAfter_OperationName); 
			m_objCondition.m_mthAddSelectItem(
                "手术体位", "BodyState", 
				txtBodyState, chkBodyState); 
			m_objCondition.m_mthAddSelectItem(
                "麻醉方法", "AnaMode", 
				txtAnaMode, chkAnaMode); 
			m_objCondition.m_mthAddSelectItem(
                "诱导用药", "InducementDrug", 
				txtInducementDrug, chkInducementDrug); 
			m_objCondition.m_mthAddSelectItem(
                "术前用药", "Pre_AnaDrug",  
				txtPre_AnaDrug, chkPre_AnaDrug); 
			m_objCondition.m_mthAddSelectItem(
                "术中维持用药", "KeepDrug", 
				txtKeep_Drug, chkKeep_Drug); 
			m_objCondition.m_mthAddSelectItem(
                "单次用药", "SingleDrug",  
				txtSingle_Drug, chkSingle_Drug); 
			m_objCondition.m_mthAddSelectItem(
                "连续用药", "ContinueDrug",
				txtContinue_Drug, chkContinue_Drug);  
			m_objCondition.m_mthAddSelectItem(
                "补血输液", "LiquidDrug",
				txtLiquid_Drug, chkLiquid_Drug);  
			m_objCondition.m_mthAddSelectItem(
                "麻醉事件", "AnaEvents", 
				txtAnaEvent, chkAnaEvent); 
			m_objCondition.m_mthAddAreaItem(
                "入量", "InNumber",
				txtInNumber, chkInNumber); 
			m_objCondition.m_mthAddAreaItem(
                "出量", "OutNumber",
				txtOutNumber, chkOutNumber); 
			m_objCondition.m_mthAddSelectItem(
                "麻醉医生", "AnaDoctor", 
				txtAnaDoctor, chkAnaDoctor); 
			m_objCondition.m_mthAddSelectItem(
                "手术医生", "OperDoctor", 
				txtOperDoctor, chkOperDoctor); 
			m_objCondition.m_mthAddSelectItem(
                "护士", "Nurse", 
				txtNurse, chkNurse); 
		}

		/// <summary>
		/// A visual cue only: the "～" label between the pickers turns white while the date
		/// condition is ticked and returns to the control colour when it is cleared. The pickers
		/// stay enabled either way.
		/// </summary>
		private void chkDate_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkDate.Checked)
			{
				this.lblDate.BackColor = System.Drawing.Color.White;
			}
			else
			{
				this.lblDate.BackColor = System.Drawing.SystemColors.Control;
			}
		}
		
		/// <summary>
		/// Same cue for the "/" label between the two blood-pressure boxes.
		/// </summary>
		private void chkBloodPressure_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkBloodPressure.Checked)
			{
				this.lblBloodPress.BackColor = System.Drawing.Color.White;
			}
			else
			{
				this.lblBloodPress.BackColor = System.Drawing.SystemColors.Control;
			}
		}
		#endregion 

		/// <summary>
		/// Blocks until the dialog closes and returns true only on OK. strSQL is always assigned:
		/// it is "" after Cancel and the trimmed text from m_objCondition.m_strGetSQL after OK.
		/// </summary>
		public bool m_blnGetConditionSQL(out string strSQL)
		{
			strSQL = "";
			if (this.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				m_strReportTitle = m_txtReportTitle.Text.Trim();
				m_strReportComment = m_txtReportComment.Text.Trim();

				// Trimmed so the caller receives no leading or trailing whitespace from the
				// condition builder.
				strSQL = m_objCondition.m_strGetSQL().Trim();
				textBox1.Text = strSQL;
				
				return true;
			}
			else
			{
				// Cancel restores the values accepted at the last OK, so the next ShowDialog does
				// not show abandoned edits.
				m_txtReportTitle.Text = m_strReportTitle;
				m_txtReportComment.Text = m_strReportComment;
				return false;
			}
		}

		/// <summary>
		/// DialogResult is already OK through the button property, so Close here simply ends the
		/// modal loop with that result.
		/// </summary>
		private void m_cmdOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Ends the modal loop with the Cancel result set on the button.
		/// </summary>
		private void m_cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//快速输入初始化函数
		private void m_mthInitQuitInput()
		{
			//科室
			m_objInput.m_mthAddItem(txtOffice, cmdOffice, "select deptdesc.deptid_chr, deptdesc.deptname_vchr as inputfield\r\n" +
				"  from (select t.*\r\n" +
				"          from t_bse_deptdesc t\r\n" +
				"         where t.category_int = 0\r\n" +
				"           and t.attributeid = '0000003'\r\n" +
				"           and t.inpatientoroutpatient_int = 1\r\n" +
				"        ) deptdesc,\r\n" +
				"       (select max(modify_dat) modifydate, deptid_chr deptid\r\n" +
				"          from t_bse_deptdesc\r\n" +
				"         group by deptid_chr) deptselect\r\n" +
				" where deptdesc.deptid_chr = deptselect.deptid\r\n" +
				"   and deptdesc.modify_dat = deptselect.modifydate");

			//性别
			m_objInput.m_mthAddItem(txtSex, cmdSex, new string[]{"男", "女"});
			//ASA分级
			m_objInput.m_mthAddItem(txtAsaLevel, cmdAsa, new string[]{"1 Ⅰ", "2 Ⅱ", "3 Ⅲ", "4 Ⅳ", "5 Ⅴ"});
			//血型
			m_objInput.m_mthAddItem(txtBloodType, cmdBloodType, new string[]{"A", "B", "AB", "O"});
			//麻醉医师
			//人员
			if (jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector==0 || 
				jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector==1)
			{
				// Used when bytDatabase_Selector is 0 or 1. The query uses SQL Server-style isnull
				// and len and restricts employees to one fixed department id. Every query in this
				// method names its displayed column inputfield or InputField.
				m_objInput.m_mthAddItem(txtAnaDoctor, cmdAnaDoctor, "select v1.firstname_vchr as inputfield,\r\n" +
					"       v2.post_id,\r\n" +
					"       v2.postname,\r\n" +
					"       v2.priority\r\n" +
					"  from (select t1.deptid_chr,\r\n" +
					"               t1.empid_chr,\r\n" +
					"               t2.firstname_vchr,\r\n" +
					"               isnull(t2.shortname_chr, '') as shortname\r\n" +
					"          from t_bse_deptemp as t1, t_bse_employee as t2\r\n" +
					"         where t1.deptid_chr = '0000132'\r\n" +
					"           and t1.empid_chr = t2.empid_chr\r\n" +
					"           and (t1.end_dat = '1900-1-1' or t1.end_dat is null)\r\n" +
					"           and t2.status_int = '1') as v1\r\n" +
					"  left join v_employee_technicalpost as v2\r\n" +
					"    on v1.empid_chr = v2.employee_id\r\n" +
					" where firstname_vchr is not null\r\n" +
					"   and len(firstname_vchr) > 0\r\n" +
					" order by priority, employee_id desc");
			}
			else if (jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector==2)
			{
				// Used when the selector is 2. It returns the same columns through Oracle-style
				// nvl and to_date, but has no department filter and no check on empty names. For
				// any other selector value, txtAnaDoctor gets no source.
				m_objInput.m_mthAddItem(txtAnaDoctor, cmdAnaDoctor, "select v1.firstname inputfield, v2.post_id, v2.postname, v2.priority\r\n" +
					"\t\t\t\t\t\t\t\t\tfrom (select t1.deptid_chr deptid,\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\t\tt1.empid_chr employeeid,\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\t\tt2.firstname_vchr firstname,\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\t\tnvl(t2.shortname_chr, '') shortname\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\tfrom t_bse_deptemp t1, t_bse_employee t2\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\twhere t1.empid_chr = t2.empid_chr\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\tand (t1.end_dat = to_date('1900-1-1', 'yyyy-mm-dd hh24:mi:ss') or\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\t\tt1.end_dat is null)\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\tand t2.status_int = 1) v1\r\n" +
					"\t\t\t\t\t\t\t\t\tleft join v_employee_technicalpost v2 on v1.employeeid = v2.employee_id\r\n" +
					"\t\t\t\t\t\t\t\t\torder by priority, employeeid desc");
			}
					

			//手术医师
			//人员
			m_objInput.m_mthAddItem(txtOperDoctor, cmdOperDoctor, "select distinct de.empid_chr employeeid, ebi.firstname_vchr inputfield \r\n" +
				"\t\t\t\tfrom t_bse_deptemp de, t_bse_employee ebi\r\n" +
				"\t\t\t\twhere de.empid_chr = ebi.empid_chr\r\n" +
				"\t\t\t\tand ebi.status_int = 1\r\n" +
				"\t\t\t\t");

			//护士
			//人员
			m_objInput.m_mthAddItem(txtNurse, cmdNurse, "select distinct de.empid_chr employeeid, ebi.firstname_vchr inputfield \r\n" +
				"\t\t\t\tfrom t_bse_deptemp de, t_bse_employee ebi\r\n" +
				"\t\t\t\twhere de.empid_chr = ebi.empid_chr\r\n" +
				"\t\t\t\tand ebi.status_int = 1\r\n" +
				"\t\t\t\t");

			//麻醉方法
			m_objInput.m_mthAddItem(txtAnaMode, cmdAnaMode, "select modename as inputfield from v_anamode_desc");

			//麻醉事件
			m_objInput.m_mthAddItem(txtAnaEvent, cmdAnaEvent, "select event_desc as inputfield from anaesthesia_event order by event_id\r\n");
			
			
			//手术体位
			if(jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector==0)
			{
				// Only selector values 0 and 2 register a body-state source, so with value 1,
				// unlike the anaesthetist list, txtBodyState has none. The two queries differ only
				// in isnull versus nvl.
				m_objInput.m_mthAddItem(
					txtBodyState,
					cmdBodyState,
					"select ISNULL(CommonUseValue,'') as InputField from CommonUseValue where TypeID='10' and DeptID = '9900001' and Status=0 ORDER BY ValueIndex" );
			}
			else if(jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector==2)
			{
				m_objInput.m_mthAddItem(
					txtBodyState,
					cmdBodyState,
					"select nvl(CommonUseValue,'') as InputField from CommonUseValue where TypeID='10' and DeptID = '9900001' and Status=0 ORDER BY ValueIndex" );
			}

			//诱导用药
			string strTemp = "\r\n" +
				"select distinct DrugName as InputField from (\r\n" +
				"select DrugName ,Status from AnaDrug_Desc A\r\n" +
				"join ( select Drug_ID,Max(ModifyDate ) as ModifyDate from AnaDrug_Desc group by Drug_ID) B\r\n" +
				"on A.Drug_ID=B.Drug_ID \r\n" +
				")BB where BB.Status=0";
			// strTemp lists the distinct names of AnaDrug_Desc rows with Status 0. The same string
			// serves five text boxes: induction, pre-operative, maintenance, single-dose and
			// continuous drugs.
			m_objInput.m_mthAddItem(
				txtInducementDrug,
				cmdInducementDrug,
				strTemp);

			//术前用药
			m_objInput.m_mthAddItem(
				txtPre_AnaDrug,
				cmdPreDrug,
				strTemp);

			//术中维持用药
			m_objInput.m_mthAddItem(
				txtKeep_Drug,
				cmdKeepDrug,
				strTemp);

			//单次用药
			m_objInput.m_mthAddItem(
				txtSingle_Drug,
				cmdSingleDrug,
				strTemp);

			//连续用药
			m_objInput.m_mthAddItem(
				txtContinue_Drug,
				cmdContinueDrug,
				strTemp);

			//补血输液
			string strT2 = "select distinct DrugName as InputField from (\r\n" +
				"select DrugName ,Status ,Category_ID from AnaDrug_Desc A\r\n" +
				"join ( select Drug_ID,Max(ModifyDate ) as ModifyDate from AnaDrug_Desc group by Drug_ID) B\r\n" +
				"on A.Drug_ID=B.Drug_ID \r\n" +
				")BB where BB.Status=0 and ( BB.Category_ID='013' or  BB.Category_ID= '014') ";
			// strT2 is strTemp's query restricted further to the two Category_ID values '013' and
			// '014', and it feeds only the transfusion and infusion box.
			m_objInput.m_mthAddItem(
				txtLiquid_Drug,
				cmdLiquid,
				strT2);


		}
	}
}
