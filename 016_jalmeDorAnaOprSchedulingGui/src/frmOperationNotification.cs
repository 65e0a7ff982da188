/*
 * Lets a user fill in, save, submit, withdraw and stop an operation requisition and its scheduling
 * for the selected patient. The constructor builds the controls and then runs m_mthInit, which
 * decides whether the requisition group can be edited, adds a status label, loads rooms, signature
 * bindings and lookup lists, and finally lays out the fields for the current hjalriria.
 * m_objGetContentFromGUI turns the controls into a clsOperationRequisition, and
 * m_mthSetGUIFromContent does the reverse, sets m_objContent and sets the buttons from the record
 * status. The status label text and the commit button caption act as shared state that the commit,
 * Save and Delete paths read back. m_lstRoom and the room combo must stay aligned by index,
 * because room IDs are looked up through SelectedIndex.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Base.Control;
using System.Data;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using System.Linq;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Ana.Opr.Scheduling.Gui
{
    /// <summary>
    /// 申请单窗体
    /// </summary>
    public class frmOperationNotification : frmAneViewBase
    {
        #region 控件
        /// <summary>
        /// Created in m_mthInit rather than in the designer. Its Text also acts as state: Save and
        /// Delete refuse to run while it reads "已提交".
        /// </summary>
        private System.Windows.Forms.ToolStripLabel m_lblStatus;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox m_txtVisitor;
        internal System.Windows.Forms.TextBox m_txtWeight;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        internal jalmeDor.Base.Control.ctlRichTextBox m_txtRemark;
        internal System.Windows.Forms.CheckBox m_chkEmergency;
        internal PinkieControls.ButtonXP m_cmdApproveDoctor;
        internal PinkieControls.ButtonXP m_cmdApplyDoctor;
        internal PinkieControls.ButtonXP m_cmdOperationDoctor;
        private System.Windows.Forms.Label lblnoticedate;
        private System.Windows.Forms.Label lblOPSdate;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker m_dtpNoticeTime;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.DateTimePicker m_dtpOperationDate;
        private System.Windows.Forms.Label lbldiagnose;
        private System.Windows.Forms.Label lblopsname;
        private System.Windows.Forms.Label lblopstype;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblSpecialCase;
        internal System.Windows.Forms.TextBox m_txtSequence;
        internal jalmeDor.Base.Control.ctlRichTextBox m_txtSpecialCase;
        internal PinkieControls.ButtonXP m_cmdAnaesthetist;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.DateTimePicker m_dtpOperationTime;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DateTimePicker m_dtpArrangeDate;
        internal System.Windows.Forms.CheckBox m_chkContinuedOperation;
        internal PinkieControls.ButtonXP m_cmdCirculatingNurse;
        internal PinkieControls.ButtonXP m_cmdScrubNurse;
        internal PinkieControls.ButtonXP m_cmdAssistant3;
        internal PinkieControls.ButtonXP m_cmdAssistant2;
        internal PinkieControls.ButtonXP m_cmdAssistant1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        internal System.Windows.Forms.GroupBox m_gpbRequisition;
        internal System.Windows.Forms.GroupBox m_gpbArrange;
        internal System.Windows.Forms.ComboBox m_txtAnaMode;
        internal System.Windows.Forms.TextBox m_txtOPPart;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.ComboBox m_cboMiniInvasive;
        internal jalmeDor.Ana.Control.MultiInputBox m_txtDiagnose;
        internal jalmeDor.Ana.Control.MultiInputBox m_txtOperationName;
        internal PinkieControls.ButtonXP m_cmdChargeDoctor;
        private PinkieControls.ButtonXP m_cmdCancelOperation;
        private PinkieControls.ButtonXP m_cmdExit;
        private PinkieControls.ButtonXP m_cmdCommit;
        private PinkieControls.ButtonXP m_cmdSave;
        /// <summary>
        /// The selected index is stored as a string: 正常 "0", 放射 "1", 隔离 "2". With no selection it
        /// also becomes "0".
        /// </summary>
        private System.Windows.Forms.ComboBox m_cboIsOlation_Indicator;
        private System.Windows.Forms.ComboBox m_cboOperation_Scale;
        /// <summary>
        /// The raw SelectedIndex is stored in m_intBacterium and written back unchanged, so -1
        /// (nothing chosen) round-trips as -1.
        /// </summary>
        private System.Windows.Forms.ComboBox m_cboBacterium;
        /// <summary>
        /// Its items must mirror m_lstRoom one to one. The designer's "请选择" entry is removed when
        /// m_mthInitOperationRoom clears and refills the list.
        /// </summary>
        private System.Windows.Forms.ComboBox m_txtOperationRoom;
        private System.Windows.Forms.TextBox m_txtApproveDoctor;
        private System.Windows.Forms.TextBox m_txtApplyDoctor;
        private System.Windows.Forms.TextBox m_txtOperationDoctor;
        private System.Windows.Forms.ListView m_lsvAnaesthetist;
        private System.Windows.Forms.ListView m_lsvCirculatingNurse;
        private System.Windows.Forms.ListView m_lsvScrubNurse;
        private System.Windows.Forms.TextBox m_txtAssistant3;
        private System.Windows.Forms.TextBox m_txtAssistant2;
        private System.Windows.Forms.TextBox m_txtAssistant1;
        private System.Windows.Forms.TextBox m_txtChargeDoctor;
        internal PinkieControls.ButtonXP m_cmdArchiater;
        internal System.Windows.Forms.TextBox m_txtArchiater;
        private System.Windows.Forms.ToolStrip m_ctlMain;
        private System.Windows.Forms.ToolStripButton m_cmdNew;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton m_cmdDelete;
        private System.Windows.Forms.ToolStripButton m_cmdPrintPriview;
        private System.Windows.Forms.ToolStripButton m_cmdPrint;
        private System.Windows.Forms.ToolStripButton m_btnCorrPate;
        private System.Windows.Forms.ToolStripButton m_cmdCreateTemple;
        internal PinkieControls.ButtonXP m_btnSendPatientNurse;
        private System.Windows.Forms.ListView m_lsvSendPatientNurse;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ComboBox m_cboFrozenChecked;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Visible only for the hjalriria handled in m_mthSetGui. Its text is what gets stored as
        /// m_strEmergency.
        /// </summary>
        internal System.Windows.Forms.ComboBox m_cboOprationType;
        internal System.Windows.Forms.DateTimePicker m_dtpApprolDate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox m_cboOprationCut;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkNotSchedulingOpr;
        private System.Windows.Forms.CheckBox m_chkIsICF;
        #endregion

        #region 私有字段
        private clsPermissionDomain m_objPermissionDomain = new clsPermissionDomain();
        /// <summary>
        /// Each control listed here must pass m_blnValidate before a submit. Its
        /// AccessibleDescription names the field in the prompt.
        /// </summary>
        private List<System.Windows.Forms.Control> m_lstValidatedControl = new List<System.Windows.Forms.Control>();
        #endregion

        #region 成员字段

        /// <summary>
        /// 手术室列表。
        /// </summary>
        internal List<clsOperationRoom> m_lstRoom = new List<clsOperationRoom>();
        /// <summary>
        ///手术申请具体内容。
        /// </summary>
        private clsOperationRequisition m_objContent = new clsOperationRequisition();
        #endregion

        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first, because m_mthInit reads and repositions the
        /// designer-created controls.
        /// </summary>
        public frmOperationNotification()
        {
            this.InitializeComponent();
            this.m_mthInit();
        }
        #endregion

        #region 成员方法

        /// <summary>
        /// 初始化签名按钮
        /// </summary>
        private void m_mthInitSignTool()
        {
            // Binds each signature button to the text box or list view that shows the chosen
            // signers. The numeric third argument is passed through to the tool as is.
            clsSignatureTool SignTool = new clsSignatureTool();
            string strIP = clsAneEmployeeManager.s_strAnesthesiologyDeptID[0];
            string strIT = clsAneEmployeeManager.s_strOperationRoomDeptID[0];

            // When the logged-in employee has a default IPD ID, that ID goes to the anaesthetist,
            // circulating-nurse and scrub-nurse list views. The other bindings are identical in
            // both branches.
            if ( clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID != null && !string.IsNullOrEmpty( clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID ) )
            {
                SignTool.m_mthBind( m_cmdAnaesthetist, m_lsvAnaesthetist, 1,
                                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID, false );
                SignTool.m_mthBind( m_cmdCirculatingNurse, m_lsvCirculatingNurse, 2,
                                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID, false );
                SignTool.m_mthBind( m_cmdScrubNurse, m_lsvScrubNurse, 2,
                                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID, false );
                SignTool.m_mthBind( m_btnSendPatientNurse, m_lsvSendPatientNurse, 2,
                                   false );
                SignTool.m_mthBind( m_cmdApplyDoctor, m_txtApplyDoctor, 1, false );
                SignTool.m_mthBind( m_cmdApproveDoctor, m_txtApproveDoctor, 1, false );
                SignTool.m_mthBind( m_cmdAssistant1, m_txtAssistant1, 1, false );
                SignTool.m_mthBind( m_cmdAssistant2, m_txtAssistant2, 1, false );
                SignTool.m_mthBind( m_cmdAssistant3, m_txtAssistant3, 1, false );
                SignTool.m_mthBind( m_cmdOperationDoctor, m_txtOperationDoctor, 1, false );
                SignTool.m_mthBind( m_cmdChargeDoctor, m_txtChargeDoctor, 1, false );
            }
            else
            {
                // With no default IPD ID, every binding uses the overload without an ID.
                SignTool.m_mthBind( m_cmdAnaesthetist, m_lsvAnaesthetist, 1, false );
                SignTool.m_mthBind( m_cmdCirculatingNurse, m_lsvCirculatingNurse, 2, false );
                SignTool.m_mthBind( m_cmdScrubNurse, m_lsvScrubNurse, 2, false );
                SignTool.m_mthBind( m_btnSendPatientNurse, m_lsvSendPatientNurse, 2, false );
                SignTool.m_mthBind( m_cmdApplyDoctor, m_txtApplyDoctor, 1, false );
                SignTool.m_mthBind( m_cmdApproveDoctor, m_txtApproveDoctor, 1, false );
                SignTool.m_mthBind( m_cmdAssistant1, m_txtAssistant1, 1, false );
                SignTool.m_mthBind( m_cmdAssistant2, m_txtAssistant2, 1, false );
                SignTool.m_mthBind( m_cmdAssistant3, m_txtAssistant3, 1, false );
                SignTool.m_mthBind( m_cmdOperationDoctor, m_txtOperationDoctor, 1, false );
                SignTool.m_mthBind( m_cmdChargeDoctor, m_txtChargeDoctor, 1, false );
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void m_mthInitGUI()
        {
            // The ICD sources and anaesthesia modes load first. The operation-scale combo is then
            // filled from the domain.
            m_mthInitICDCode();
            m_mthInitAnaMode();
            DataTable dt = new DataTable();
            //
            clsAssistantDomain objAssistantDomain = clsAssistantDomain.GetInstance();

            //手术级别
            string[] strs = objAssistantDomain.m_lstGetAnaLevel();
            if ( ( strs != null ) && ( strs.Length > 0 ) )
            {
                this.m_cboOperation_Scale.Items.AddRange( strs );
            }
            else
            {
                this.m_cboOperation_Scale.Items.AddRange( new string[]{"", "I", "II", "III", "IV"} );
            }
        }

        /// <summary>
        /// 检查内容是否符合提交要求
        /// </summary>
        internal bool m_blnCheckContent()
        {
            // Stops at the first control that fails. It shows that control's AccessibleDescription
            // in the message, focuses it and returns false. With an empty list it returns true at
            // once.
            foreach ( System.Windows.Forms.Control con in m_lstValidatedControl )
            {
                if ( !m_blnValidate( con ) )
                {
                    MessageBox.Show( con.AccessibleDescription + "是必填内容，但是您尚未填写，请先补充完善再进行审核。" );
                    con.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///  初始化手术室
        /// </summary>
        private void m_mthInitOperationRoom()
        {
            // Both the combo items and m_lstRoom are cleared before the refill, so index i in the
            // combo is room i in the list. If the call throws, or leaves the array null so that
            // the foreach throws, the catch logs the error. The lists then keep only the rooms
            // added before the failure.
            Inf_clsOPRoomSvc objOPRoomSet = clsServiceProxyFactory.Create<Inf_clsOPRoomSvc>();
            try
            {
                m_txtOperationRoom.Items.Clear();
                m_lstRoom.Clear();
                clsOperationRoom[] objReturnDomainArrar = null;
                objOPRoomSet.m_lngGetAllOPRoom(out objReturnDomainArrar, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR );
                foreach ( clsOperationRoom objRoom in objReturnDomainArrar )
                {
                    m_lstRoom.Add( objRoom );
                    m_txtOperationRoom.Items.Add( objRoom.m_strRoomName );
                }
            }
            catch( Exception ex )
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError( ex ); 
            }
        }


        /// <summary>
        /// The same refill as m_mthInitOperationRoom, using the room set returned by
        /// m_lngGetAllOPRoomInThree.
        /// </summary>
        private void m_mthInitOperationRoomInThree()
        {
            Inf_clsOPRoomSvc objOPRoomSet = clsServiceProxyFactory.Create<Inf_clsOPRoomSvc>();
            try
            {
                m_txtOperationRoom.Items.Clear();
                m_lstRoom.Clear();
                clsOperationRoom[] objReturnDomainArrar = null;
                objOPRoomSet.m_lngGetAllOPRoomInThree( out objReturnDomainArrar, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR );
                foreach ( clsOperationRoom objRoom in objReturnDomainArrar )
                {
                    m_lstRoom.Add( objRoom );
                    m_txtOperationRoom.Items.Add( objRoom.m_strRoomName );
                }
            }
            catch ( Exception ex )
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError( ex );
            }
        }

        /// <summary>
        /// 初始化ICD
        /// </summary>
        private void m_mthInitICDCode()
        {
            // Binds the lookup tables and shows column 1 as text, which replaces the designer's
            // index 0. Any exception is swallowed, so the form still opens with the boxes unbound.
            clsICDCodeDomain objICDDomain = clsICDCodeDomain.GetInstance();
            try
            {
                m_txtDiagnose.DataSource = objICDDomain.m_objGetDiagnose();
                m_txtDiagnose.TextColumnIndex = 1;
                m_txtOperationName.DataSource = objICDDomain.m_objGetOperationName();
                m_txtOperationName.TextColumnIndex = 1;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// 初始化麻醉方式
        /// </summary>
        private void m_mthInitAnaMode()
        {
            // Fills the anaesthesia-mode combo through the shared domain instance.
            clsAnaModeDomain objAnaMode = clsAnaModeDomain.GetInstance();
            objAnaMode.m_mthInitAnaMode( this.m_txtAnaMode );
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 窗体Load事件
        /// </summary>
        private void frmfrmOperationNotification_Load( object sender, EventArgs e )
        {
            
        }

        /// <summary>
        /// The order matters. The status label must exist before any handler that reads it runs.
        /// m_mthSetGui runs last, so its position swaps start from the designer layout.
        /// </summary>
        private void m_mthInit()
        {
          

            // The requisition area is editable only for this enmHjalriria value when the
            // derived-version check for "手术开单员版" is false. In every other case it is read-only.
            if ( clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.第一医院 &&
                 !clsGlobalValueTool.m_blnDeriveVersionChecking( enmDeriveVersion.手术开单员版 ) )
            {
                this.m_gpbRequisition.Enabled = true;

            }
            else
            {
                this.m_gpbRequisition.Enabled = false;
            }

            // The label lives in the patient-info toolbar after a separator, not on the form. It
            // starts as "新开申请", which does not match "已提交".
            m_lblStatus = new ToolStripLabel();
            m_lblStatus.Text = "新开申请";
            m_lblStatus.ForeColor = Color.Blue;
            this.m_ctlPatientInfo.m_mthAddToolStripItem( new System.Windows.Forms.ToolStripSeparator() );
            this.m_ctlPatientInfo.m_mthAddToolStripItem( m_lblStatus );


            // Assigns the requisition domain to the inherited m_objDomain field.
            this.m_objDomain = new jalmeDor.Ana.Opr.Scheduling.Gui.clsRequisitionDocumentDomain();

            // Loads rooms before the signature and lookup setup. This fills m_lstRoom for the
            // later index lookups.
            this.m_mthInitOperationRoom();
            this.m_mthInitSignTool();
            this.m_mthInitGUI();
            this.m_mthSetGui();

        }
        /// <summary>
        /// Shows either the operation-type combo or the emergency, frozen-section, incision and
        /// unplanned controls, depending on the hjalriria. The fields shown must match the branch
        /// used in m_objGetContentFromGUI.
        /// </summary>
        private void m_mthSetGui()
        {
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.湘潭市第一医院)
            {

                this.label20.Visible = true;
                this.m_cboOprationType.Visible = true;

                this.m_chkEmergency.Visible = false;
                this.label10.Visible = false;
                this.m_cboFrozenChecked.Visible = false;
                this.label12.Visible = false;
                this.m_cboOprationCut.Visible = false;
                this.chkNotSchedulingOpr.Visible = false; 
                // The moves read the current positions, so they assume the designer layout. Label9
                // starts at 28 and label12 at 196; the mini-invasive combo starts at 107 and the
                // incision combo at 267. label20 moves 615→28, the type combo 686→107, label9
                // 28→196, and the mini-invasive combo 107→267.
                this.label20.Left = this.label9.Left;
                this.m_cboOprationType.Left = this.m_cboMiniInvasive.Left;
                this.label9.Left = this.label12.Left;
                this.m_cboMiniInvasive.Left = this.m_cboOprationCut.Left;
            }
            else
            {
                // This branch only toggles visibility and leaves every position as designed.
                label20.Visible = false;
                m_cboOprationType.Visible = false;


                m_chkEmergency.Visible = true;
                label10.Visible = true;
                m_cboFrozenChecked.Visible = true;
                label12.Visible = true;
                m_cboOprationCut.Visible = true;
                chkNotSchedulingOpr.Visible =true;
              
            }
        }

        /// <summary>
        /// 连台手术CheckedChanged事件
        /// </summary>
        private void m_chkContinuedOperation_CheckedChanged( object sender, EventArgs e )
        {
            // While the box is checked the time picker is disabled. Its last value is still
            // combined into m_dtmOperationDate.
            this.m_dtpOperationTime.Enabled = !this.m_chkContinuedOperation.Checked;
        }

        /// <summary>
        /// 设置手术室
        /// </summary>
        public void m_mthSetOperationRoom( clsOperationRoom p_obj )
        {
            // Sets only the combo's displayed text. Room IDs are later taken from m_lstRoom
            // through SelectedIndex.
            this.m_txtOperationRoom.Text = p_obj.m_strRoomName;
        }

        /// <summary>
        /// Submit and withdraw share this handler. The button caption is the state switch: a caption
        /// starting with "提交" (the designer's, with its shortcut, too) means submit, and any other
        /// caption means withdraw. Renaming the caption in one place and not the others breaks the
        /// toggle.
        /// </summary>
        private void m_cmdCommit_Click( object sender, EventArgs e )
        {
            // m_objContent is null after m_mthClearAllInfo, so after a root-node selection the
            // click does nothing until a record is loaded.
            if ( this.m_objContent == null )
            {
                return;
            }
            if ( this.m_objCurrentPatient == null )
            {
                MessageBox.Show( "请选中病人后完成申请单内容填写再审核。" );
                return;
            }
            clsScheduilingDomain objScheduilingDomain = new clsScheduilingDomain();
            List<clsOperationRequisition> lstOperationRequisition = new List<clsOperationRequisition>();
            // Replaces m_objContent with a fresh object built from the controls. That object
            // carries over the identity fields of the previous m_objContent.
            this.m_objContent = ( clsOperationRequisition )this.m_objGetContentFromGUI();
            lstOperationRequisition.Add( m_objContent );
            // StartsWith lets the designer caption "提交(&A)" and the plain "提交" both count as
            // submit.
            if ( this.m_cmdCommit.Text.StartsWith( "提交" ) )
            {
                // Only the submit path checks required fields. A withdraw goes through without
                // validation.
                if ( !m_blnCheckContent() )
                {
                    return;
                }
                // Saves through the same path as the save button before committing, so the stored
                // record matches what is submitted.
                this.m_cmdSave_Click( null, null );
                if ( objScheduilingDomain.m_blnCommit( lstOperationRequisition ) )
                {
                    // On success the caption flips so the next click withdraws. The label becomes
                    // "已提交", which Save and Delete check, and the save button is disabled.
                    this.m_cmdCommit.Text = "取消提交";
                    this.m_lblStatus.Text = "已提交";
                    this.m_lblStatus.ForeColor = Color.Red;
                    this.m_cmdSave.Enabled = false;
                }
            }
            else
            {
                // The caption, label and save button go back to the unsubmitted state after
                // m_blnUnCommit. Only the in-memory record's status is set to 已保存.
                objScheduilingDomain.m_blnUnCommit( lstOperationRequisition );
                this.m_cmdCommit.Text = "提交";
                this.m_lblStatus.Text = "未提交";
                this.m_lblStatus.ForeColor = Color.Blue;
                if ( this.m_objContent != null )
                {
                    this.m_objContent.m_intStatus = ( int )enmRecordStatus.已保存;
                }
                this.m_cmdSave.Enabled = true;
            }
        }

        private void m_dtpArrangeDate_ValueChanged( object sender, EventArgs e )
        {
            // Copies the arranged date, including its time part, into the requested-date picker.
            // That picker is disabled in the designer.
            this.m_dtpOperationDate.Value = this.m_dtpArrangeDate.Value;
        }

        private void m_dtpOperationDate_ValueChanged( object sender, EventArgs e )
        {
            // Compares day of year only, so 10 January of two different years also counts as a
            // match. This handler only sets the green colour; other code sets the colour back.
            if ( this.m_dtpArrangeDate.Value.DayOfYear == ( this.m_dtpNoticeTime.Value.DayOfYear ) )
            {
                this.m_lblStatus.ForeColor = Color.ForestGreen;
            }

        }

        /// <summary>
        /// Returns null when no patient is selected. Callers that cast the result must handle that
        /// case.
        /// </summary>
        protected override clsRecordContentBase m_objGetContentFromGUI()
        {
            if ( m_objCurrentPatient == null )
            {
                return null;
            }
            //当前时间。
            clsGetCurrentTime objCurrentTime = new clsGetCurrentTime();
            //申请单具体内容。
            clsOperationRequisition objRequisition = new clsOperationRequisition();
            // The current time comes from the database, not the local clock. It is used for the
            // modify date and for the open date of a new record.
            DateTime dtmNow = objCurrentTime.m_dtmDateTimeNowFromDB();
            objRequisition.m_dtmCreateDate = m_dtpNoticeTime.Value;
            objRequisition.m_strDiagnose = this.m_txtDiagnose.Text;
            objRequisition.m_strOperationName = this.m_txtOperationName.Text;
            objRequisition.m_strAnaMode = this.m_txtAnaMode.Text;
            objRequisition.m_strRemark = this.m_txtRemark.Text;
            objRequisition.m_strWeight = this.m_txtWeight.Text;
            objRequisition.m_strSpecialCase = this.m_txtSpecialCase.Text;
            objRequisition.m_strVisitor = this.m_txtVisitor.Text;
            objRequisition.m_intIsOperationICF = this.m_chkIsICF.Checked ? 1 : 0;
            // When a room name is shown, SelectedIndex must point at a loaded room. The ID is read
            // from m_lstRoom at that index.
            if ( !string.IsNullOrEmpty( this.m_txtOperationRoom.Text ) )
            {
                objRequisition.m_strOperationRoomName = this.m_txtOperationRoom.Text;
                objRequisition.m_strOperationRoomID = this.m_lstRoom[ m_txtOperationRoom.SelectedIndex ].m_strRoomID;
                objRequisition.m_strSequence = this.m_txtSequence.Text;
            }
            // With a loaded record, its identity, patient, print, confirmation and approval fields
            // are carried over unchanged. After m_mthClearAllInfo they come instead from the
            // current patient, the logged-in employee and the database time.
            if ( this.m_objContent != null )
            {
                objRequisition.m_strCreateUserID = this.m_objContent.m_strCreateUserID;
                objRequisition.m_strRegisterID = this.m_objContent.m_strRegisterID;
                objRequisition.m_dtmOpenDate = this.m_objContent.m_dtmOpenDate;
                objRequisition.m_intAnaesthesiaID = this.m_objContent.m_intAnaesthesiaID;
                objRequisition.m_strInPatientID = this.m_objContent.m_strInPatientID;
                objRequisition.m_dtmInPatientDate = this.m_objContent.m_dtmInPatientDate;
                objRequisition.m_strPatientID = this.m_objContent.m_strPatientID;
                objRequisition.m_strPrint_Mac_Address = m_objContent.m_strPrint_Mac_Address;
                objRequisition.m_intisprint_int = m_objContent.m_intisprint_int;
                objRequisition.m_intStatus = this.m_objContent.m_intStatus;
                objRequisition.m_strDeptID = m_objContent.m_strDeptID;
                objRequisition.m_intIscomfim_int = m_objContent.m_intIscomfim_int;
                objRequisition.m_dtConfirmdat_dat = m_objContent.m_dtConfirmdat_dat;
                objRequisition.m_strContinuedoperation_vchr = m_objContent.m_strContinuedoperation_vchr;
                objRequisition.m_strAnadeptid_chr = m_objContent.m_strAnadeptid_chr;
                objRequisition.m_intFrom_int = m_objContent.m_intFrom_int;
                objRequisition.m_strSex_vchr = m_objContent.m_strSex_vchr;
                objRequisition.m_strAge_vchr = m_objContent.m_strAge_vchr;
                objRequisition.m_strBedno_vchr = m_objContent.m_strBedno_vchr;
                objRequisition.m_strPatientname_vchr = m_objContent.m_strPatientname_vchr;
                objRequisition.m_strAnaDeptName = m_objContent.m_strAnaDeptName;
                objRequisition.m_dtApproval_date = m_objContent.m_dtApproval_date;
            }
            else
            {
                objRequisition.m_strInPatientID = this.m_objCurrentPatient.m_strInPatientID;
                objRequisition.m_dtmInPatientDate = m_objCurrentPatient.m_datInPatientDate;
                objRequisition.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objRequisition.m_strRegisterID = m_objCurrentPatient.m_strRegisterID;
                objRequisition.m_dtmOpenDate = dtmNow;
                objRequisition.m_intAnaesthesiaID = this.m_intAnaesthesiaID;
                objRequisition.m_strPatientID = this.m_objCurrentPatient.m_strPatientID;
                objRequisition.m_strDeptID = this.m_objCurrentPatient.m_strAreaID;
            }
            // The card number is always taken from the current patient, even for a loaded record.
            objRequisition.m_strPatientCardID = this.m_objCurrentPatient.m_strPatientCardNO;
            objRequisition.m_dtmModifyDate = dtmNow;
            objRequisition.m_strOperationScale = this.m_cboOperation_Scale.Text;
            if ( this.m_chkContinuedOperation.Checked )
            {
                objRequisition.m_intIsContinuedOperation = 1;
            }
            else
            {
                objRequisition.m_intIsContinuedOperation = 0;
            }
            objRequisition.m_dtmApplyOperationDate = this.m_dtpOperationDate.Value;
            // Takes the date part from the arrange picker and the hour, minute and second from the
            // time picker; milliseconds are dropped. For example, day D with time 14:30 gives D at
            // 14:30:00.
            objRequisition.m_dtmOperationDate =
                new DateTime( m_dtpArrangeDate.Value.Year, m_dtpArrangeDate.Value.Month, m_dtpArrangeDate.Value.Day, m_dtpOperationTime.Value.Hour, m_dtpOperationTime.Value.Minute, m_dtpOperationTime.Value.Second );
            objRequisition.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // The "-1 means no selection" case is folded into "0". Both an empty choice and 正常 are
            // therefore stored as "0".
            if ( this.m_cboIsOlation_Indicator.SelectedIndex == -1 )
            {
                objRequisition.m_strIsOlationIndicator = Convert.ToString( 0 );
            }
            else
            {

                objRequisition.m_strIsOlationIndicator = Convert.ToString( this.m_cboIsOlation_Indicator.SelectedIndex );
            }

            objRequisition.m_strOperationPart = this.m_txtOPPart.Text;
            // Stores 0 for 否, 1 for 是, and 0 when nothing is selected.
            if ( this.m_cboMiniInvasive.SelectedIndex == -1 )
            {
                objRequisition.m_intISMINIINVASIVE = 0;
            }
            else
            {
                objRequisition.m_intISMINIINVASIVE = this.m_cboMiniInvasive.SelectedIndex;
            }
            // Collects the signers from every signature control into objSignerArr.
            this.m_mthGetSign( objRequisition );
            // Stored unmapped, so -1 is saved when nothing is selected.
            objRequisition.m_intBacterium = this.m_cboBacterium.SelectedIndex;
            // For this enmHjalriria value, emergency is kept as the text of the operation-type
            // combo. Other hjalririas store a 0/1 flag plus frozen-section, incision and unplanned
            // fields. m_mthSetGUIFromContent must read back the same fields for each branch.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.湘潭市第一医院)
            {
                objRequisition.m_strEmergency = this.m_cboOprationType.Text ;
             
            }
            else
            {
                objRequisition.m_intEmergency = this.m_chkEmergency.Checked ? 1 : 0;
                objRequisition.m_strFrozenChecked_chr = this.m_cboFrozenChecked.Text;
                objRequisition.m_strIncisionLev_chr = this.m_cboOprationCut.Text;
                objRequisition.m_blnIsNotSchedulingOpr = this.chkNotSchedulingOpr.Checked;
            }
            return objRequisition;
        }

        /// <summary>
        /// 选中根节点清空所有信息
        /// </summary>
        protected override void m_mthSelectRootNode()
        {
            // m_mthClearAllInfo re-enables commit, so commit is disabled again after it. The stop
            // button is disabled too, and the base handler runs last.
            this.m_mthClearAllInfo();
            this.m_lblStatus.Text = "新开手术";
            this.m_lblStatus.ForeColor = Color.Blue;
            //禁止按钮的使用
            this.m_cmdCancelOperation.Enabled = false;
            this.m_cmdCommit.Enabled = false;
            base.m_mthSelectRootNode();
        }

        /// <summary>
        /// 获取签名的新对象
        /// </summary>
        private void m_mthGetSign( clsOperationRequisition objRequisition )
        {
            // The initial capacity is only a hint. Twelve controls are read in a fixed order and
            // the list grows as needed.
            List<clsEmrSigns_VO> lstEmrSign_vo = new List<clsEmrSigns_VO>( 6 );

            clsControlHelper objCotrolHelper = new clsControlHelper();
            objCotrolHelper.m_mthGetSign( this.m_txtOperationDoctor, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_txtApplyDoctor, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_txtApproveDoctor, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_txtChargeDoctor, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_txtAssistant1, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_txtAssistant2, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_txtAssistant3, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_lsvAnaesthetist, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_lsvCirculatingNurse, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_lsvScrubNurse, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_txtArchiater, lstEmrSign_vo );
            objCotrolHelper.m_mthGetSign( this.m_lsvSendPatientNurse, lstEmrSign_vo );

            objRequisition.objSignerArr = lstEmrSign_vo;
        }

        /// <summary>
        /// 清空所有信息。
        /// </summary>
        protected override void m_mthClearAllInfo()
        {
            // Commit is re-enabled here. m_mthSelectRootNode disables it again after calling this.
            this.m_cmdCommit.Enabled = true;
            this.m_dtpArrangeDate.Value = DateTime.Now;

            clsControlHelper objHelper = new clsControlHelper();
            // Both group boxes are cleared through the helper. The check boxes below are then
            // reset explicitly.
            objHelper.m_mthClearAllInfo( this.m_gpbArrange );
            objHelper.m_mthClearAllInfo( this.m_gpbRequisition );
            this.chkNotSchedulingOpr.Checked = false;
             this.m_chkIsICF.Checked = false;
            this.m_chkEmergency.Checked = false;
           
            // A null m_objContent makes m_objGetContentFromGUI take identity from the current
            // patient. It also makes the commit click return early.
            this.m_objContent = null;
        }

        /// <summary>
        /// The clear step nulls m_objContent, so the loaded record must be assigned after the
        /// clear, not before.
        /// </summary>
        protected override void m_mthSetGUIFromContent( clsRecordContentBase p_objContent )
        {
            //获取内容。
            clsOperationRequisition objRequisition = ( clsOperationRequisition )p_objContent;

            //清空所有信息
            this.m_mthClearAllInfo();

            this.m_objContent = objRequisition;
            this.m_txtDiagnose.Text = objRequisition.m_strDiagnose;
            this.m_cboOperation_Scale.Text = objRequisition.m_strOperationScale;
            this.m_txtOperationName.Text = objRequisition.m_strOperationName;
            this.m_txtAnaMode.Text = objRequisition.m_strAnaMode;
            this.m_txtVisitor.Text = objRequisition.m_strVisitor;
           
            //新加手术室
            this.m_txtOperationRoom.Text = objRequisition.m_strOperationRoomName;

            // Keeps the stored room ID on the combo's Tag. The selection handler also writes the
            // room ID there.
            m_txtOperationRoom.Tag = objRequisition.m_strOperationRoomID;
            // An unset approval date (DateTime.MinValue) falls back to the requested operation
            // date for display.
            if (objRequisition.m_dtApproval_date == DateTime.MinValue)
            {
                this.m_dtpApprolDate.Value = objRequisition.m_dtmApplyOperationDate;
            }
            else
            {
                this.m_dtpApprolDate.Value = objRequisition.m_dtApproval_date; 
            }
            // A stopped record shows "停手术" in the remark box in place of the stored remark.
            if ( objRequisition.m_intStatus == ( int )enmRecordStatus.停止 )
            {
                this.m_txtRemark.Text = "停手术";
            }
            else
            {
                this.m_txtRemark.Text = objRequisition.m_strRemark;
            }
            // Replaces the shown name with the name from m_lstRoom for the matching ID. The loop
            // does not break, so the last match wins. The sequence is restored only when a room ID
            // is present.
            if ( !string.IsNullOrEmpty( objRequisition.m_strOperationRoomID ) )
            {
                foreach ( clsOperationRoom objRoom in this.m_lstRoom )
                {
                    if ( objRoom.m_strRoomID == objRequisition.m_strOperationRoomID )
                    {
                        
                        this.m_txtOperationRoom.Text = objRoom.m_strRoomName ;
                        
                    }
                }
                this.m_txtSequence.Text = objRequisition.m_strSequence;
            }
            this.m_chkContinuedOperation.Checked = objRequisition.m_intIsContinuedOperation == 1;
            this.m_chkIsICF.Checked = ( objRequisition.m_intIsOperationICF == 1 );
            // Empty maps to index 0 (正常). Any other value must parse to 0, 1 or 2 to fit the three
            // designer items.
            if (string.IsNullOrEmpty(objRequisition.m_strIsOlationIndicator))
            {
                this.m_cboIsOlation_Indicator.SelectedIndex = 0;
            }
            else
            {
            
                this.m_cboIsOlation_Indicator.SelectedIndex = Convert.ToInt32(objRequisition.m_strIsOlationIndicator);
            }
            this.m_txtWeight.Text = objRequisition.m_strWeight;
            this.m_txtSpecialCase.Text = objRequisition.m_strSpecialCase;

            // Only 0 and 1 are shown as stored. Any other value shows index 0 (否).
            if ( objRequisition.m_intISMINIINVASIVE == 1 ||objRequisition.m_intISMINIINVASIVE ==0)
            {
                this.m_cboMiniInvasive.SelectedIndex = objRequisition.m_intISMINIINVASIVE;
            }
            else
            {
                this.m_cboMiniInvasive.SelectedIndex = 0;
            }
            this.m_txtOPPart.Text = objRequisition.m_strOperationPart;
            // All three pickers take m_dtmOperationDate. The time picker's HH:mm format shows only
            // its hour and minute.
            this.m_dtpOperationDate.Value = objRequisition.m_dtmOperationDate;
            this.m_dtpArrangeDate.Value = objRequisition.m_dtmOperationDate;
            this.m_dtpOperationTime.Value = objRequisition.m_dtmOperationDate;
            // m_objGetContentFromGUI saves this picker back as m_dtmCreateDate, not as the open
            // date.
            this.m_dtpNoticeTime.Value = objRequisition.m_dtmOpenDate;
            this.m_cmdCancelOperation.Enabled = true;
            // Only the commit handler writes "已提交" into the label. The text checks in Save and
            // Delete therefore match none of the labels set here; the save button's Enabled state
            // is what changes.
            switch ( objRequisition.m_intStatus )
            {
                case ( int ) enmRecordStatus.新开:
                    this.m_lblStatus.Text = "";
                    this.m_lblStatus.ForeColor = Color.Blue;
                    m_cmdCommit.Text = "提交";
                    this.m_cmdCommit.Enabled = true;
                    this.m_cmdSave.Enabled = true;
                    this.m_cmdCancelOperation.Enabled = true;
                    break;
                case ( int ) enmRecordStatus.已保存:
                    this.m_lblStatus.Text = "未提交";
                    this.m_lblStatus.ForeColor = Color.Red;
                    m_cmdCommit.Text = "提交";
                    this.m_cmdCommit.Enabled = true;
                    this.m_cmdSave.Enabled = true;
                    this.m_cmdCancelOperation.Enabled = true;
                    break;
                case ( int ) enmRecordStatus.已审核:
                    this.m_lblStatus.Text = "已审批";
                    this.m_lblStatus.ForeColor = Color.Red;
                    m_cmdCommit.Text = "取消提交";
                    this.m_cmdCommit.Enabled = true;
                    this.m_cmdSave.Enabled = false;
                    this.m_cmdCancelOperation.Enabled = true;
                    break;
                // A stopped record disables commit, stop and save, and leaves the commit caption
                // as it was.
                case ( int ) enmRecordStatus.停止:
                    this.m_lblStatus.Text = "停手术";
                    this.m_lblStatus.ForeColor = Color.Black;
                    this.m_cmdCommit.Enabled = false;
                    this.m_cmdCancelOperation.Enabled = false;
                    this.m_cmdSave.Enabled = false;
                    break;
            }
            // Each signature is offered to both group boxes. The helper decides which control in
            // them it belongs to.
            if ( objRequisition.objSignerArr != null )
            {
                clsControlHelper objCotrolHelper = new clsControlHelper();
                foreach ( clsEmrSigns_VO objSign in objRequisition.objSignerArr )
                {
                    objCotrolHelper.m_mthSetSign( objSign, this.m_gpbRequisition );
                    objCotrolHelper.m_mthSetSign( objSign, this.m_gpbArrange );
                }
            }
            // Restores the raw stored index. It must be -1, 0 or 1 for the two-item combo.
            m_cboBacterium.SelectedIndex = objRequisition.m_intBacterium;
            // This branch must read the same fields that m_objGetContentFromGUI writes for each
            // hjalriria.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.湘潭市第一医院)
            {
                this.m_cboOprationType.Text = objRequisition.m_strEmergency;
               
            }
            else
            {
                this.m_chkEmergency.Checked = (objRequisition.m_intEmergency == 1);
                this.m_cboFrozenChecked.Text = objRequisition.m_strFrozenChecked_chr;
                this.m_cboOprationCut.Text = objRequisition.m_strIncisionLev_chr;
                this.chkNotSchedulingOpr.Checked = objRequisition.m_blnIsNotSchedulingOpr;
            }

        }

        #endregion

        /// <summary>
        /// Proposes the next sequence number for the chosen room on the requested date.
        /// </summary>
        private void m_txtOperationRoom_SelectedIndexChanged( object sender, EventArgs e )
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            clsScheduilingDomain objSche = new clsScheduilingDomain();
            int icount = 0;
            // The bounds check against m_lstRoom stops a lookup when nothing is selected or the
            // two lists differ in length.
            if ( this.m_txtOperationRoom.SelectedIndex < 0 || this.m_txtOperationRoom.SelectedIndex >= this.m_lstRoom.Count )
            {
                return;
            }
            this.m_txtOperationRoom.Tag = this.m_lstRoom[ this.m_txtOperationRoom.SelectedIndex ].m_strRoomID;
            string stRoomid = this.m_lstRoom[ this.m_txtOperationRoom.SelectedIndex ].m_strRoomID;
            DateTime date = DateTime.MaxValue;
            try
            {
                // Parses the picker's displayed text. If parsing fails, date stays
                // DateTime.MaxValue and is passed on as it is.
                date = Convert.ToDateTime(this.m_dtpOperationDate.Text.ToString());
            }
            catch
            {
            	
            }
            objSche.m_lngGetNumDomain( stRoomid ,date, out dt );
            // The first cell of the first row is read as the current count, and the sequence is
            // that count plus one. For example, 2 gives "3"; no rows give "1".
            if ( dt.Rows.Count > 0 )
            {
                icount = Convert.ToInt32( dt.Rows[ 0 ][ 0 ] );
                m_txtSequence.Text = ( icount + 1 ).ToString();
            }
            else
            {
                m_txtSequence.Text = "1";
            }


        }

        /// <summary>
        /// Needs a loaded record. The status label and buttons are not changed here after the
        /// cancel call.
        /// </summary>
        private void m_cmdCancelOperation_Click( object sender, EventArgs e )
        {
            if ( this.m_objContent == null )
            {
                MessageBox.Show( "请选择需要停止的手术申请" );
                return;
            }
            clsScheduilingDomain objSche = new clsScheduilingDomain();
            objSche.m_blnCancel( this.m_objContent );
        }

        /// <summary>
        /// The guard compares label text only; the record's stored status is not checked.
        /// </summary>
        public override void Delete()
        {
            if ( this.m_lblStatus.Text == "已提交" )
            {
                MessageBox.Show( "已经安排并且提交确认的手术不允许删除，如果需要删除，请先取消提交" );
                return;
            }
            base.Delete();
        }

        /// <summary>
        /// The same text guard as Delete. The commit path reaches it through m_cmdSave_Click.
        /// </summary>
        public override void Save()
        {
            if ( this.m_lblStatus.Text == "已提交" )
            {
                MessageBox.Show( "已经安排并且提交确认的手术不允许保存修改，如果需要修改，请先取消提交" );
                return;
            }
            base.Save();
        }

        /// <summary>
        /// Also called by the commit handler with null arguments, so it must not use sender or e.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            this.New();
        }

        /// <summary>
        /// The toolbar save runs the same guarded Save as the bottom save button.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            this.Delete();
        }

        /// <summary>
        /// The preview and print toolbar buttons are hidden in the designer.
        /// </summary>
        private void m_cmdPrintPriview_Click(object sender, EventArgs e)
        {
            this.PrintPrivew();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            this.Print();
        }

        /// <summary>
        ///  关联模板
        /// </summary>
        private void m_btnCorrPate_Click(object sender, EventArgs e)
        {
            this.m_mthCorrelationPlate();
        }
        
        /// <summary>
        /// 生成模板
        /// </summary>
        private void m_cmdCreateTemple_Click(object sender, EventArgs e)
        {
            this.m_mthCreateTemplete();
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Beyond layout, this attaches the handlers for the continued-operation check box, room
        /// selection, commit, save, stop, the toolbar buttons and Load. The scale combo starts
        /// empty and the room combo starts with only "请选择" until m_mthInit fills them. Most
        /// requisition fields sit inside m_gpbRequisition, so disabling that group in m_mthInit
        /// locks all of them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmOperationNotification ) );
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtVisitor = new System.Windows.Forms.TextBox();
            this.m_txtWeight = new System.Windows.Forms.TextBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtRemark = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_chkEmergency = new System.Windows.Forms.CheckBox();
            this.m_cmdApproveDoctor = new PinkieControls.ButtonXP();
            this.m_txtApproveDoctor = new System.Windows.Forms.TextBox();
            this.m_cmdApplyDoctor = new PinkieControls.ButtonXP();
            this.m_txtApplyDoctor = new System.Windows.Forms.TextBox();
            this.m_cmdOperationDoctor = new PinkieControls.ButtonXP();
            this.m_txtOperationDoctor = new System.Windows.Forms.TextBox();
            this.lblnoticedate = new System.Windows.Forms.Label();
            this.m_cboIsOlation_Indicator = new System.Windows.Forms.ComboBox();
            this.lblOPSdate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cboOperation_Scale = new System.Windows.Forms.ComboBox();
            this.m_dtpNoticeTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.m_dtpOperationDate = new System.Windows.Forms.DateTimePicker();
            this.lbldiagnose = new System.Windows.Forms.Label();
            this.m_cboBacterium = new System.Windows.Forms.ComboBox();
            this.lblopsname = new System.Windows.Forms.Label();
            this.lblopstype = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblSpecialCase = new System.Windows.Forms.Label();
            this.m_txtSequence = new System.Windows.Forms.TextBox();
            this.m_lsvAnaesthetist = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.m_txtSpecialCase = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdAnaesthetist = new PinkieControls.ButtonXP();
            this.label4 = new System.Windows.Forms.Label();
            this.m_dtpOperationTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dtpArrangeDate = new System.Windows.Forms.DateTimePicker();
            this.m_chkContinuedOperation = new System.Windows.Forms.CheckBox();
            this.m_lsvCirculatingNurse = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_lsvScrubNurse = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdCirculatingNurse = new PinkieControls.ButtonXP();
            this.m_cmdScrubNurse = new PinkieControls.ButtonXP();
            this.m_cmdAssistant3 = new PinkieControls.ButtonXP();
            this.m_txtAssistant3 = new System.Windows.Forms.TextBox();
            this.m_cmdAssistant2 = new PinkieControls.ButtonXP();
            this.m_txtAssistant2 = new System.Windows.Forms.TextBox();
            this.m_cmdAssistant1 = new PinkieControls.ButtonXP();
            this.m_txtAssistant1 = new System.Windows.Forms.TextBox();
            this.m_gpbRequisition = new System.Windows.Forms.GroupBox();
            this.m_chkIsICF = new System.Windows.Forms.CheckBox();
            this.chkNotSchedulingOpr = new System.Windows.Forms.CheckBox();
            this.m_dtpApprolDate = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.m_cboOprationCut = new System.Windows.Forms.ComboBox();
            this.m_cboFrozenChecked = new System.Windows.Forms.ComboBox();
            this.m_cmdArchiater = new PinkieControls.ButtonXP();
            this.m_txtArchiater = new System.Windows.Forms.TextBox();
            this.m_txtChargeDoctor = new System.Windows.Forms.TextBox();
            this.m_cmdChargeDoctor = new PinkieControls.ButtonXP();
            this.m_txtOperationName = new jalmeDor.Ana.Control.MultiInputBox();
            this.m_txtDiagnose = new jalmeDor.Ana.Control.MultiInputBox();
            this.m_txtOPPart = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_cboMiniInvasive = new System.Windows.Forms.ComboBox();
            this.m_cboOprationType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_gpbArrange = new System.Windows.Forms.GroupBox();
            this.m_btnSendPatientNurse = new PinkieControls.ButtonXP();
            this.m_lsvSendPatientNurse = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.m_txtOperationRoom = new System.Windows.Forms.ComboBox();
            this.m_txtAnaMode = new System.Windows.Forms.ComboBox();
            this.m_cmdCancelOperation = new PinkieControls.ButtonXP();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.m_cmdCommit = new PinkieControls.ButtonXP();
            this.m_cmdSave = new PinkieControls.ButtonXP();
            this.m_ctlMain = new System.Windows.Forms.ToolStrip();
            this.m_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.m_cmdPrintPriview = new System.Windows.Forms.ToolStripButton();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.m_btnCorrPate = new System.Windows.Forms.ToolStripButton();
            this.m_cmdCreateTemple = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_pnlNewBase.SuspendLayout();
            this.m_gpbRequisition.SuspendLayout();
            this.m_gpbArrange.SuspendLayout();
            this.m_ctlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.m_trvRecordDate.LineColor = System.Drawing.Color.Black;
            this.m_trvRecordDate.Location = new System.Drawing.Point( 0, 0 );
            this.m_trvRecordDate.Size = new System.Drawing.Size( 208, 52 );
            this.m_trvRecordDate.TabIndex = 0;

            this.m_pnlNewBase.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.m_pnlNewBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlNewBase.Location = new System.Drawing.Point( 0, 27 );
            this.m_pnlNewBase.Size = new System.Drawing.Size( 790, 53 );
            this.m_pnlNewBase.TabIndex = 1;

            this.m_ctlAreaPatientSelection.Location = new System.Drawing.Point( 206, 0 );
            this.m_ctlAreaPatientSelection.Size = new System.Drawing.Size( 582, 26 );
            this.m_ctlAreaPatientSelection.TabIndex = 1;

            this.m_ctlPatientInfo.Location = new System.Drawing.Point( 206, 26 );
            this.m_ctlPatientInfo.Size = new System.Drawing.Size( 582, 26 );
            this.m_ctlPatientInfo.TabIndex = 2;

            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label6.Location = new System.Drawing.Point( 536, 248 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 59, 17 );
            this.label6.TabIndex = 49;
            this.label6.Text = "参观人员:";

            this.m_txtVisitor.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtVisitor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtVisitor.Location = new System.Drawing.Point( 614, 245 );
            this.m_txtVisitor.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtVisitor.Name = "m_txtVisitor";
            this.m_txtVisitor.Size = new System.Drawing.Size( 151, 23 );
            this.m_txtVisitor.TabIndex = 50;

            this.m_txtWeight.AccessibleDescription = "体重";
            this.m_txtWeight.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtWeight.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtWeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtWeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_txtWeight.Location = new System.Drawing.Point( 686, 79 );
            this.m_txtWeight.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtWeight.MaxLength = 6;
            this.m_txtWeight.Name = "m_txtWeight";
            this.m_txtWeight.Size = new System.Drawing.Size( 49, 23 );
            this.m_txtWeight.TabIndex = 14;

            this.lblWeight.AutoSize = true;
            this.lblWeight.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.lblWeight.Location = new System.Drawing.Point( 615, 82 );
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size( 68, 17 );
            this.lblWeight.TabIndex = 13;
            this.lblWeight.Text = "病人体重：";

            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label11.Location = new System.Drawing.Point( 738, 82 );
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size( 24, 17 );
            this.label11.TabIndex = 15;
            this.label11.Text = "Kg";

            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label5.Location = new System.Drawing.Point( 28, 283 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 51, 17 );
            this.label5.TabIndex = 51;
            this.label5.Text = "备    注:";

            this.m_txtRemark.AccessibleDescription = "附注";
            this.m_txtRemark.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtRemark.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtRemark.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtRemark.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtRemark.Location = new System.Drawing.Point( 107, 280 );
            this.m_txtRemark.m_BlnIgnoreUserInfo = true;
            this.m_txtRemark.m_BlnPartControl = false;
            this.m_txtRemark.m_BlnReadOnly = false;
            this.m_txtRemark.m_BlnUnderLineDST = false;
            this.m_txtRemark.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtRemark.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtRemark.m_IntCanModifyTime = 6;
            this.m_txtRemark.m_IntPartControlLength = 0;
            this.m_txtRemark.m_IntPartControlStartIndex = 0;
            this.m_txtRemark.m_StrUserID = "";
            this.m_txtRemark.m_StrUserName = "";
            this.m_txtRemark.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtRemark.MaxLength = 100;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.m_txtRemark.Size = new System.Drawing.Size( 658, 51 );
            this.m_txtRemark.TabIndex = 0;
            this.m_txtRemark.Text = "";

            this.m_chkEmergency.AutoSize = true;
            this.m_chkEmergency.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_chkEmergency.Location = new System.Drawing.Point( 702, 149 );
            this.m_chkEmergency.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_chkEmergency.Name = "m_chkEmergency";
            this.m_chkEmergency.Size = new System.Drawing.Size( 75, 21 );
            this.m_chkEmergency.TabIndex = 32;
            this.m_chkEmergency.Text = "是否急诊";
            this.m_chkEmergency.UseVisualStyleBackColor = true;

            this.m_cmdApproveDoctor.AccessibleDescription = "";
            this.m_cmdApproveDoctor.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdApproveDoctor.DefaultScheme = true;
            this.m_cmdApproveDoctor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdApproveDoctor.Enabled = false;
            this.m_cmdApproveDoctor.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdApproveDoctor.Hint = "";
            this.m_cmdApproveDoctor.Location = new System.Drawing.Point( 524, 177 );
            this.m_cmdApproveDoctor.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdApproveDoctor.Name = "m_cmdApproveDoctor";
            this.m_cmdApproveDoctor.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdApproveDoctor.Size = new System.Drawing.Size( 82, 25 );
            this.m_cmdApproveDoctor.TabIndex = 37;
            this.m_cmdApproveDoctor.Tag = "1";
            this.m_cmdApproveDoctor.Text = "审批医师";

            this.m_txtApproveDoctor.AccessibleDescription = "审批医师";
            this.m_txtApproveDoctor.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtApproveDoctor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtApproveDoctor.Location = new System.Drawing.Point( 613, 178 );
            this.m_txtApproveDoctor.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtApproveDoctor.Name = "m_txtApproveDoctor";
            this.m_txtApproveDoctor.ReadOnly = true;
            this.m_txtApproveDoctor.Size = new System.Drawing.Size( 152, 23 );
            this.m_txtApproveDoctor.TabIndex = 38;

            this.m_cmdApplyDoctor.AccessibleDescription = "";
            this.m_cmdApplyDoctor.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdApplyDoctor.DefaultScheme = true;
            this.m_cmdApplyDoctor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdApplyDoctor.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdApplyDoctor.Hint = "";
            this.m_cmdApplyDoctor.Location = new System.Drawing.Point( 270, 177 );
            this.m_cmdApplyDoctor.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdApplyDoctor.Name = "m_cmdApplyDoctor";
            this.m_cmdApplyDoctor.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdApplyDoctor.Size = new System.Drawing.Size( 82, 25 );
            this.m_cmdApplyDoctor.TabIndex = 35;
            this.m_cmdApplyDoctor.Tag = "1";
            this.m_cmdApplyDoctor.Text = "开单医师";

            this.m_txtApplyDoctor.AccessibleDescription = "开单医师";
            this.m_txtApplyDoctor.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtApplyDoctor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtApplyDoctor.Location = new System.Drawing.Point( 358, 178 );
            this.m_txtApplyDoctor.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtApplyDoctor.Name = "m_txtApplyDoctor";
            this.m_txtApplyDoctor.ReadOnly = true;
            this.m_txtApplyDoctor.Size = new System.Drawing.Size( 152, 23 );
            this.m_txtApplyDoctor.TabIndex = 36;

            this.m_cmdOperationDoctor.AccessibleDescription = "";
            this.m_cmdOperationDoctor.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdOperationDoctor.DefaultScheme = true;
            this.m_cmdOperationDoctor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOperationDoctor.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdOperationDoctor.Hint = "";
            this.m_cmdOperationDoctor.Location = new System.Drawing.Point( 16, 177 );
            this.m_cmdOperationDoctor.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdOperationDoctor.Name = "m_cmdOperationDoctor";
            this.m_cmdOperationDoctor.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOperationDoctor.Size = new System.Drawing.Size( 82, 25 );
            this.m_cmdOperationDoctor.TabIndex = 33;
            this.m_cmdOperationDoctor.Tag = "1";
            this.m_cmdOperationDoctor.Text = "主刀医师";

            this.m_txtOperationDoctor.AccessibleDescription = "主刀医师";
            this.m_txtOperationDoctor.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtOperationDoctor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtOperationDoctor.Location = new System.Drawing.Point( 107, 178 );
            this.m_txtOperationDoctor.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtOperationDoctor.Name = "m_txtOperationDoctor";
            this.m_txtOperationDoctor.ReadOnly = true;
            this.m_txtOperationDoctor.Size = new System.Drawing.Size( 152, 23 );
            this.m_txtOperationDoctor.TabIndex = 34;

            this.lblnoticedate.AutoSize = true;
            this.lblnoticedate.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.lblnoticedate.Location = new System.Drawing.Point( 28, 21 );
            this.lblnoticedate.Name = "lblnoticedate";
            this.lblnoticedate.Size = new System.Drawing.Size( 68, 17 );
            this.lblnoticedate.TabIndex = 0;
            this.lblnoticedate.Text = "开单日期：";

            this.m_cboIsOlation_Indicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboIsOlation_Indicator.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cboIsOlation_Indicator.Items.AddRange( new object[] {
            "正常",
            "放射",
            "隔离"} );
            this.m_cboIsOlation_Indicator.Location = new System.Drawing.Point( 267, 146 );
            this.m_cboIsOlation_Indicator.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cboIsOlation_Indicator.Name = "m_cboIsOlation_Indicator";
            this.m_cboIsOlation_Indicator.Size = new System.Drawing.Size( 73, 25 );
            this.m_cboIsOlation_Indicator.TabIndex = 27;

            this.lblOPSdate.AutoSize = true;
            this.lblOPSdate.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.lblOPSdate.Location = new System.Drawing.Point( 290, 21 );
            this.lblOPSdate.Name = "lblOPSdate";
            this.lblOPSdate.Size = new System.Drawing.Size( 92, 17 );
            this.lblOPSdate.TabIndex = 2;
            this.lblOPSdate.Text = "申请手术日期：";

            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label2.Location = new System.Drawing.Point( 196, 150 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 68, 17 );
            this.label2.TabIndex = 26;
            this.label2.Text = "是否隔离：";

            this.m_cboOperation_Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboOperation_Scale.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cboOperation_Scale.Location = new System.Drawing.Point( 107, 146 );
            this.m_cboOperation_Scale.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cboOperation_Scale.Name = "m_cboOperation_Scale";
            this.m_cboOperation_Scale.Size = new System.Drawing.Size( 73, 25 );
            this.m_cboOperation_Scale.TabIndex = 25;

            this.m_dtpNoticeTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dtpNoticeTime.Enabled = false;
            this.m_dtpNoticeTime.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_dtpNoticeTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpNoticeTime.Location = new System.Drawing.Point( 107, 18 );
            this.m_dtpNoticeTime.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_dtpNoticeTime.Name = "m_dtpNoticeTime";
            this.m_dtpNoticeTime.Size = new System.Drawing.Size( 141, 23 );
            this.m_dtpNoticeTime.TabIndex = 1;

            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point( 28, 150 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 68, 17 );
            this.label3.TabIndex = 24;
            this.label3.Text = "手术等级：";

            this.m_dtpOperationDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dtpOperationDate.Enabled = false;
            this.m_dtpOperationDate.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_dtpOperationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOperationDate.Location = new System.Drawing.Point( 387, 18 );
            this.m_dtpOperationDate.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_dtpOperationDate.Name = "m_dtpOperationDate";
            this.m_dtpOperationDate.Size = new System.Drawing.Size( 131, 23 );
            this.m_dtpOperationDate.TabIndex = 3;

            this.lbldiagnose.AutoSize = true;
            this.lbldiagnose.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.lbldiagnose.Location = new System.Drawing.Point( 28, 52 );
            this.lbldiagnose.Name = "lbldiagnose";
            this.lbldiagnose.Size = new System.Drawing.Size( 68, 17 );
            this.lbldiagnose.TabIndex = 7;
            this.lbldiagnose.Text = "术前诊断：";

            this.m_cboBacterium.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboBacterium.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cboBacterium.FormattingEnabled = true;
            this.m_cboBacterium.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cboBacterium.Items.AddRange( new object[] {
            "无",
            "有"} );
            this.m_cboBacterium.Location = new System.Drawing.Point( 432, 146 );
            this.m_cboBacterium.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cboBacterium.Name = "m_cboBacterium";
            this.m_cboBacterium.Size = new System.Drawing.Size( 73, 25 );
            this.m_cboBacterium.TabIndex = 29;

            this.lblopsname.AutoSize = true;
            this.lblopsname.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.lblopsname.Location = new System.Drawing.Point( 28, 82 );
            this.lblopsname.Name = "lblopsname";
            this.lblopsname.Size = new System.Drawing.Size( 68, 17 );
            this.lblopsname.TabIndex = 9;
            this.lblopsname.Text = "手术名称：";

            this.lblopstype.AutoSize = true;
            this.lblopstype.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.lblopstype.Location = new System.Drawing.Point( 343, 150 );
            this.lblopstype.Name = "lblopstype";
            this.lblopstype.Size = new System.Drawing.Size( 92, 17 );
            this.lblopstype.TabIndex = 28;
            this.lblopstype.Text = "有、无菌手术：";

            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label18.Location = new System.Drawing.Point( 482, 31 );
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size( 56, 17 );
            this.label18.TabIndex = 5;
            this.label18.Text = "手术室：";

            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label7.Location = new System.Drawing.Point( 28, 69 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 68, 17 );
            this.label7.TabIndex = 9;
            this.label7.Text = "麻醉方式：";

            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label15.Location = new System.Drawing.Point( 650, 31 );
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size( 35, 17 );
            this.label15.TabIndex = 7;
            this.label15.Text = "台序:";

            this.lblSpecialCase.AutoSize = true;
            this.lblSpecialCase.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.lblSpecialCase.Location = new System.Drawing.Point( 28, 191 );
            this.lblSpecialCase.Name = "lblSpecialCase";
            this.lblSpecialCase.Size = new System.Drawing.Size( 59, 17 );
            this.lblSpecialCase.TabIndex = 19;
            this.lblSpecialCase.Text = "特殊情况:";

            this.m_txtSequence.AccessibleDescription = "台序";
            this.m_txtSequence.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtSequence.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtSequence.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtSequence.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_txtSequence.Location = new System.Drawing.Point( 688, 28 );
            this.m_txtSequence.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtSequence.MaxLength = 8;
            this.m_txtSequence.Name = "m_txtSequence";
            this.m_txtSequence.Size = new System.Drawing.Size( 77, 23 );
            this.m_txtSequence.TabIndex = 8;

            this.m_lsvAnaesthetist.AccessibleDescription = "麻醉医师";
            this.m_lsvAnaesthetist.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvAnaesthetist.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3} );
            this.m_lsvAnaesthetist.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_lsvAnaesthetist.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvAnaesthetist.FullRowSelect = true;
            this.m_lsvAnaesthetist.GridLines = true;
            this.m_lsvAnaesthetist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvAnaesthetist.Location = new System.Drawing.Point( 107, 103 );
            this.m_lsvAnaesthetist.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_lsvAnaesthetist.Name = "m_lsvAnaesthetist";
            this.m_lsvAnaesthetist.Size = new System.Drawing.Size( 266, 27 );
            this.m_lsvAnaesthetist.TabIndex = 12;
            this.m_lsvAnaesthetist.UseCompatibleStateImageBehavior = false;
            this.m_lsvAnaesthetist.View = System.Windows.Forms.View.SmallIcon;

            this.columnHeader3.Width = 55;

            this.m_txtSpecialCase.AccessibleDescription = "附注2";
            this.m_txtSpecialCase.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtSpecialCase.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtSpecialCase.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtSpecialCase.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtSpecialCase.Location = new System.Drawing.Point( 107, 187 );
            this.m_txtSpecialCase.m_BlnIgnoreUserInfo = true;
            this.m_txtSpecialCase.m_BlnPartControl = false;
            this.m_txtSpecialCase.m_BlnReadOnly = false;
            this.m_txtSpecialCase.m_BlnUnderLineDST = false;
            this.m_txtSpecialCase.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtSpecialCase.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtSpecialCase.m_IntCanModifyTime = 6;
            this.m_txtSpecialCase.m_IntPartControlLength = 0;
            this.m_txtSpecialCase.m_IntPartControlStartIndex = 0;
            this.m_txtSpecialCase.m_StrUserID = "";
            this.m_txtSpecialCase.m_StrUserName = "";
            this.m_txtSpecialCase.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtSpecialCase.MaxLength = 200;
            this.m_txtSpecialCase.Name = "m_txtSpecialCase";
            this.m_txtSpecialCase.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.m_txtSpecialCase.Size = new System.Drawing.Size( 658, 51 );
            this.m_txtSpecialCase.TabIndex = 20;
            this.m_txtSpecialCase.Text = "";

            this.m_cmdAnaesthetist.AccessibleDescription = "";
            this.m_cmdAnaesthetist.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdAnaesthetist.DefaultScheme = true;
            this.m_cmdAnaesthetist.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAnaesthetist.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdAnaesthetist.Hint = "";
            this.m_cmdAnaesthetist.Location = new System.Drawing.Point( 16, 101 );
            this.m_cmdAnaesthetist.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdAnaesthetist.Name = "m_cmdAnaesthetist";
            this.m_cmdAnaesthetist.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdAnaesthetist.Size = new System.Drawing.Size( 82, 25 );
            this.m_cmdAnaesthetist.TabIndex = 11;
            this.m_cmdAnaesthetist.Tag = "1";
            this.m_cmdAnaesthetist.Text = "麻醉医师";

            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label4.Location = new System.Drawing.Point( 222, 31 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 68, 17 );
            this.label4.TabIndex = 2;
            this.label4.Text = "手术时间：";

            this.m_dtpOperationTime.CustomFormat = "HH:mm";
            this.m_dtpOperationTime.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_dtpOperationTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOperationTime.Location = new System.Drawing.Point( 293, 28 );
            this.m_dtpOperationTime.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_dtpOperationTime.Name = "m_dtpOperationTime";
            this.m_dtpOperationTime.Size = new System.Drawing.Size( 80, 23 );
            this.m_dtpOperationTime.TabIndex = 3;

            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label1.Location = new System.Drawing.Point( 28, 31 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 68, 17 );
            this.label1.TabIndex = 0;
            this.label1.Text = "手术日期：";

            this.m_dtpArrangeDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtpArrangeDate.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_dtpArrangeDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpArrangeDate.Location = new System.Drawing.Point( 107, 28 );
            this.m_dtpArrangeDate.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_dtpArrangeDate.Name = "m_dtpArrangeDate";
            this.m_dtpArrangeDate.Size = new System.Drawing.Size( 98, 23 );
            this.m_dtpArrangeDate.TabIndex = 1;

            this.m_chkContinuedOperation.AutoSize = true;
            this.m_chkContinuedOperation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkContinuedOperation.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_chkContinuedOperation.Location = new System.Drawing.Point( 393, 29 );
            this.m_chkContinuedOperation.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_chkContinuedOperation.Name = "m_chkContinuedOperation";
            this.m_chkContinuedOperation.Size = new System.Drawing.Size( 72, 21 );
            this.m_chkContinuedOperation.TabIndex = 4;
            this.m_chkContinuedOperation.Text = "连台手术";
            this.m_chkContinuedOperation.CheckedChanged += new System.EventHandler( this.m_chkContinuedOperation_CheckedChanged );

            this.m_lsvCirculatingNurse.AccessibleDescription = "巡回护士";
            this.m_lsvCirculatingNurse.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvCirculatingNurse.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2} );
            this.m_lsvCirculatingNurse.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_lsvCirculatingNurse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvCirculatingNurse.FullRowSelect = true;
            this.m_lsvCirculatingNurse.GridLines = true;
            this.m_lsvCirculatingNurse.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvCirculatingNurse.Location = new System.Drawing.Point( 107, 146 );
            this.m_lsvCirculatingNurse.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_lsvCirculatingNurse.Name = "m_lsvCirculatingNurse";
            this.m_lsvCirculatingNurse.Size = new System.Drawing.Size( 266, 27 );
            this.m_lsvCirculatingNurse.TabIndex = 16;
            this.m_lsvCirculatingNurse.UseCompatibleStateImageBehavior = false;
            this.m_lsvCirculatingNurse.View = System.Windows.Forms.View.SmallIcon;

            this.columnHeader2.Width = 55;

            this.m_lsvScrubNurse.AccessibleDescription = "洗手护士";
            this.m_lsvScrubNurse.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvScrubNurse.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1} );
            this.m_lsvScrubNurse.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_lsvScrubNurse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvScrubNurse.FullRowSelect = true;
            this.m_lsvScrubNurse.GridLines = true;
            this.m_lsvScrubNurse.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvScrubNurse.Location = new System.Drawing.Point( 488, 103 );
            this.m_lsvScrubNurse.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_lsvScrubNurse.Name = "m_lsvScrubNurse";
            this.m_lsvScrubNurse.Size = new System.Drawing.Size( 277, 27 );
            this.m_lsvScrubNurse.TabIndex = 14;
            this.m_lsvScrubNurse.UseCompatibleStateImageBehavior = false;
            this.m_lsvScrubNurse.View = System.Windows.Forms.View.SmallIcon;

            this.columnHeader1.Width = 55;

            this.m_cmdCirculatingNurse.AccessibleDescription = "";
            this.m_cmdCirculatingNurse.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdCirculatingNurse.DefaultScheme = true;
            this.m_cmdCirculatingNurse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCirculatingNurse.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdCirculatingNurse.Hint = "";
            this.m_cmdCirculatingNurse.Location = new System.Drawing.Point( 16, 146 );
            this.m_cmdCirculatingNurse.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdCirculatingNurse.Name = "m_cmdCirculatingNurse";
            this.m_cmdCirculatingNurse.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCirculatingNurse.Size = new System.Drawing.Size( 82, 25 );
            this.m_cmdCirculatingNurse.TabIndex = 15;
            this.m_cmdCirculatingNurse.Tag = "1";
            this.m_cmdCirculatingNurse.Text = "巡回护士";

            this.m_cmdScrubNurse.AccessibleDescription = "";
            this.m_cmdScrubNurse.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdScrubNurse.DefaultScheme = true;
            this.m_cmdScrubNurse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdScrubNurse.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdScrubNurse.Hint = "";
            this.m_cmdScrubNurse.Location = new System.Drawing.Point( 393, 101 );
            this.m_cmdScrubNurse.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdScrubNurse.Name = "m_cmdScrubNurse";
            this.m_cmdScrubNurse.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdScrubNurse.Size = new System.Drawing.Size( 82, 25 );
            this.m_cmdScrubNurse.TabIndex = 13;
            this.m_cmdScrubNurse.Tag = "1";
            this.m_cmdScrubNurse.Text = "洗手护士";

            this.m_cmdAssistant3.AccessibleDescription = "";
            this.m_cmdAssistant3.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdAssistant3.DefaultScheme = true;
            this.m_cmdAssistant3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAssistant3.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdAssistant3.Hint = "";
            this.m_cmdAssistant3.Location = new System.Drawing.Point( 524, 210 );
            this.m_cmdAssistant3.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdAssistant3.Name = "m_cmdAssistant3";
            this.m_cmdAssistant3.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdAssistant3.Size = new System.Drawing.Size( 82, 25 );
            this.m_cmdAssistant3.TabIndex = 43;
            this.m_cmdAssistant3.Tag = "1";
            this.m_cmdAssistant3.Text = "三助";

            this.m_txtAssistant3.AccessibleDescription = "三助";
            this.m_txtAssistant3.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtAssistant3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAssistant3.Location = new System.Drawing.Point( 613, 211 );
            this.m_txtAssistant3.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtAssistant3.Name = "m_txtAssistant3";
            this.m_txtAssistant3.ReadOnly = true;
            this.m_txtAssistant3.Size = new System.Drawing.Size( 152, 23 );
            this.m_txtAssistant3.TabIndex = 44;

            this.m_cmdAssistant2.AccessibleDescription = "";
            this.m_cmdAssistant2.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdAssistant2.DefaultScheme = true;
            this.m_cmdAssistant2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAssistant2.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdAssistant2.Hint = "";
            this.m_cmdAssistant2.Location = new System.Drawing.Point( 270, 210 );
            this.m_cmdAssistant2.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdAssistant2.Name = "m_cmdAssistant2";
            this.m_cmdAssistant2.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdAssistant2.Size = new System.Drawing.Size( 82, 25 );
            this.m_cmdAssistant2.TabIndex = 41;
            this.m_cmdAssistant2.Tag = "1";
            this.m_cmdAssistant2.Text = "二助";

            this.m_txtAssistant2.AccessibleDescription = "二助";
            this.m_txtAssistant2.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtAssistant2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAssistant2.Location = new System.Drawing.Point( 358, 211 );
            this.m_txtAssistant2.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtAssistant2.Name = "m_txtAssistant2";
            this.m_txtAssistant2.ReadOnly = true;
            this.m_txtAssistant2.Size = new System.Drawing.Size( 152, 23 );
            this.m_txtAssistant2.TabIndex = 42;

            this.m_cmdAssistant1.AccessibleDescription = "";
            this.m_cmdAssistant1.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdAssistant1.DefaultScheme = true;
            this.m_cmdAssistant1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAssistant1.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdAssistant1.Hint = "";
            this.m_cmdAssistant1.Location = new System.Drawing.Point( 16, 210 );
            this.m_cmdAssistant1.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdAssistant1.Name = "m_cmdAssistant1";
            this.m_cmdAssistant1.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdAssistant1.Size = new System.Drawing.Size( 82, 25 );
            this.m_cmdAssistant1.TabIndex = 39;
            this.m_cmdAssistant1.Tag = "1";
            this.m_cmdAssistant1.Text = "一助";

            this.m_txtAssistant1.AccessibleDescription = "一助";
            this.m_txtAssistant1.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtAssistant1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAssistant1.Location = new System.Drawing.Point( 107, 211 );
            this.m_txtAssistant1.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtAssistant1.Name = "m_txtAssistant1";
            this.m_txtAssistant1.ReadOnly = true;
            this.m_txtAssistant1.Size = new System.Drawing.Size( 152, 23 );
            this.m_txtAssistant1.TabIndex = 40;

            this.m_gpbRequisition.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_gpbRequisition.Controls.Add( this.m_chkIsICF );
            this.m_gpbRequisition.Controls.Add( this.chkNotSchedulingOpr );
            this.m_gpbRequisition.Controls.Add( this.m_dtpApprolDate );
            this.m_gpbRequisition.Controls.Add( this.label13 );
            this.m_gpbRequisition.Controls.Add( this.label20 );
            this.m_gpbRequisition.Controls.Add( this.m_cboOprationCut );
            this.m_gpbRequisition.Controls.Add( this.m_cboFrozenChecked );
            this.m_gpbRequisition.Controls.Add( this.m_cmdArchiater );
            this.m_gpbRequisition.Controls.Add( this.m_txtArchiater );
            this.m_gpbRequisition.Controls.Add( this.m_txtChargeDoctor );
            this.m_gpbRequisition.Controls.Add( this.m_cmdChargeDoctor );
            this.m_gpbRequisition.Controls.Add( this.m_txtOperationName );
            this.m_gpbRequisition.Controls.Add( this.m_txtDiagnose );
            this.m_gpbRequisition.Controls.Add( this.m_txtOPPart );
            this.m_gpbRequisition.Controls.Add( this.m_cboBacterium );
            this.m_gpbRequisition.Controls.Add( this.lblnoticedate );
            this.m_gpbRequisition.Controls.Add( this.m_cmdAssistant3 );
            this.m_gpbRequisition.Controls.Add( this.m_txtAssistant3 );
            this.m_gpbRequisition.Controls.Add( this.label8 );
            this.m_gpbRequisition.Controls.Add( this.m_cmdAssistant2 );
            this.m_gpbRequisition.Controls.Add( this.lblopsname );
            this.m_gpbRequisition.Controls.Add( this.m_txtAssistant2 );
            this.m_gpbRequisition.Controls.Add( this.m_cmdAssistant1 );
            this.m_gpbRequisition.Controls.Add( this.m_txtAssistant1 );
            this.m_gpbRequisition.Controls.Add( this.lbldiagnose );
            this.m_gpbRequisition.Controls.Add( this.m_dtpOperationDate );
            this.m_gpbRequisition.Controls.Add( this.label3 );
            this.m_gpbRequisition.Controls.Add( this.m_dtpNoticeTime );
            this.m_gpbRequisition.Controls.Add( this.m_cboOperation_Scale );
            this.m_gpbRequisition.Controls.Add( this.label2 );
            this.m_gpbRequisition.Controls.Add( this.lblOPSdate );
            this.m_gpbRequisition.Controls.Add( this.m_cboMiniInvasive );
            this.m_gpbRequisition.Controls.Add( this.m_cboIsOlation_Indicator );
            this.m_gpbRequisition.Controls.Add( this.m_txtOperationDoctor );
            this.m_gpbRequisition.Controls.Add( this.m_cmdOperationDoctor );
            this.m_gpbRequisition.Controls.Add( this.m_txtApplyDoctor );
            this.m_gpbRequisition.Controls.Add( this.m_cmdApplyDoctor );
            this.m_gpbRequisition.Controls.Add( this.m_txtApproveDoctor );
            this.m_gpbRequisition.Controls.Add( this.m_cmdApproveDoctor );
            this.m_gpbRequisition.Controls.Add( this.m_chkEmergency );
            this.m_gpbRequisition.Controls.Add( this.m_txtRemark );
            this.m_gpbRequisition.Controls.Add( this.label5 );
            this.m_gpbRequisition.Controls.Add( this.label11 );
            this.m_gpbRequisition.Controls.Add( this.lblWeight );
            this.m_gpbRequisition.Controls.Add( this.m_txtWeight );
            this.m_gpbRequisition.Controls.Add( this.m_txtVisitor );
            this.m_gpbRequisition.Controls.Add( this.label6 );
            this.m_gpbRequisition.Controls.Add( this.m_cboOprationType );
            this.m_gpbRequisition.Controls.Add( this.label12 );
            this.m_gpbRequisition.Controls.Add( this.lblopstype );
            this.m_gpbRequisition.Controls.Add( this.label10 );
            this.m_gpbRequisition.Controls.Add( this.label9 );
            this.m_gpbRequisition.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_gpbRequisition.Location = new System.Drawing.Point( 0, 80 );
            this.m_gpbRequisition.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_gpbRequisition.Name = "m_gpbRequisition";
            this.m_gpbRequisition.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_gpbRequisition.Size = new System.Drawing.Size( 790, 338 );
            this.m_gpbRequisition.TabIndex = 2;
            this.m_gpbRequisition.TabStop = false;
            this.m_gpbRequisition.Text = "申请信息";

            this.m_chkIsICF.AutoSize = true;
            this.m_chkIsICF.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_chkIsICF.ForeColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 70 ) ) ) ), ( ( int )( ( ( byte )( 70 ) ) ) ), ( ( int )( ( ( byte )( 70 ) ) ) ) );
            this.m_chkIsICF.Location = new System.Drawing.Point( 529, 149 );
            this.m_chkIsICF.Name = "m_chkIsICF";
            this.m_chkIsICF.Size = new System.Drawing.Size( 147, 21 );
            this.m_chkIsICF.TabIndex = 30;
            this.m_chkIsICF.Text = "是否签手术知情同意书";
            this.m_chkIsICF.UseVisualStyleBackColor = true;

            this.chkNotSchedulingOpr.AutoSize = true;
            this.chkNotSchedulingOpr.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.chkNotSchedulingOpr.ForeColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 70 ) ) ) ), ( ( int )( ( ( byte )( 70 ) ) ) ), ( ( int )( ( ( byte )( 70 ) ) ) ) );
            this.chkNotSchedulingOpr.Location = new System.Drawing.Point( 678, 113 );
            this.chkNotSchedulingOpr.Name = "chkNotSchedulingOpr";
            this.chkNotSchedulingOpr.Size = new System.Drawing.Size( 99, 21 );
            this.chkNotSchedulingOpr.TabIndex = 81;
            this.chkNotSchedulingOpr.Text = "非计划性手术";
            this.chkNotSchedulingOpr.UseVisualStyleBackColor = true;

            this.m_dtpApprolDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dtpApprolDate.Enabled = false;
            this.m_dtpApprolDate.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_dtpApprolDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpApprolDate.Location = new System.Drawing.Point( 634, 18 );
            this.m_dtpApprolDate.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_dtpApprolDate.Name = "m_dtpApprolDate";
            this.m_dtpApprolDate.Size = new System.Drawing.Size( 131, 23 );
            this.m_dtpApprolDate.TabIndex = 6;

            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label13.Location = new System.Drawing.Point( 564, 21 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 68, 17 );
            this.label13.TabIndex = 4;
            this.label13.Text = "审批日期：";

            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point( 615, 113 );
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size( 68, 17 );
            this.label20.TabIndex = 18;
            this.label20.Text = "手术类型：";
            this.label20.Visible = false;

            this.m_cboOprationCut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboOprationCut.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cboOprationCut.FormattingEnabled = true;
            this.m_cboOprationCut.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_cboOprationCut.Items.AddRange( new object[] {
            "",
            "Ⅰ",
            "Ⅱ",
            "Ⅲ",
            "Ⅳ"} );
            this.m_cboOprationCut.Location = new System.Drawing.Point( 267, 109 );
            this.m_cboOprationCut.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cboOprationCut.Name = "m_cboOprationCut";
            this.m_cboOprationCut.Size = new System.Drawing.Size( 73, 25 );
            this.m_cboOprationCut.TabIndex = 21;
            this.m_cboOprationCut.Visible = false;

            this.m_cboFrozenChecked.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboFrozenChecked.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cboFrozenChecked.Items.AddRange( new object[] {
            "",
            "否",
            "是"} );
            this.m_cboFrozenChecked.Location = new System.Drawing.Point( 460, 109 );
            this.m_cboFrozenChecked.Name = "m_cboFrozenChecked";
            this.m_cboFrozenChecked.Size = new System.Drawing.Size( 141, 25 );
            this.m_cboFrozenChecked.TabIndex = 23;
            this.m_cboFrozenChecked.Visible = false;

            this.m_cmdArchiater.AccessibleDescription = "";
            this.m_cmdArchiater.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdArchiater.DefaultScheme = true;
            this.m_cmdArchiater.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdArchiater.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdArchiater.Hint = "";
            this.m_cmdArchiater.Location = new System.Drawing.Point( 270, 243 );
            this.m_cmdArchiater.Name = "m_cmdArchiater";
            this.m_cmdArchiater.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdArchiater.Size = new System.Drawing.Size( 82, 26 );
            this.m_cmdArchiater.TabIndex = 47;
            this.m_cmdArchiater.Tag = "1";
            this.m_cmdArchiater.Text = "主任医师";

            this.m_txtArchiater.AccessibleDescription = "主任医师";
            this.m_txtArchiater.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtArchiater.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtArchiater.Location = new System.Drawing.Point( 358, 245 );
            this.m_txtArchiater.Name = "m_txtArchiater";
            this.m_txtArchiater.ReadOnly = true;
            this.m_txtArchiater.Size = new System.Drawing.Size( 152, 23 );
            this.m_txtArchiater.TabIndex = 48;

            this.m_txtChargeDoctor.AccessibleDescription = "主管医师";
            this.m_txtChargeDoctor.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtChargeDoctor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtChargeDoctor.Location = new System.Drawing.Point( 107, 245 );
            this.m_txtChargeDoctor.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtChargeDoctor.Name = "m_txtChargeDoctor";
            this.m_txtChargeDoctor.ReadOnly = true;
            this.m_txtChargeDoctor.Size = new System.Drawing.Size( 152, 23 );
            this.m_txtChargeDoctor.TabIndex = 46;

            this.m_cmdChargeDoctor.AccessibleDescription = "";
            this.m_cmdChargeDoctor.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_cmdChargeDoctor.DefaultScheme = true;
            this.m_cmdChargeDoctor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdChargeDoctor.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdChargeDoctor.Hint = "";
            this.m_cmdChargeDoctor.Location = new System.Drawing.Point( 16, 244 );
            this.m_cmdChargeDoctor.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdChargeDoctor.Name = "m_cmdChargeDoctor";
            this.m_cmdChargeDoctor.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdChargeDoctor.Size = new System.Drawing.Size( 82, 25 );
            this.m_cmdChargeDoctor.TabIndex = 45;
            this.m_cmdChargeDoctor.Tag = "1";
            this.m_cmdChargeDoctor.Text = "主管医师";

            this.m_txtOperationName.AccessibleDescription = "手术名称";
            this.m_txtOperationName.AccessibleName = "0";
            this.m_txtOperationName.Alignment = jalmeDor.Ana.Control.MultiInputBox.ListAlignment.Left;
            this.m_txtOperationName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtOperationName.DisplayMode = jalmeDor.Ana.Control.MultiInputBox.ListDisplayMode.DataGrid;
            this.m_txtOperationName.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtOperationName.Location = new System.Drawing.Point( 107, 79 );
            this.m_txtOperationName.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtOperationName.MaxDataGridWidth = 0;
            this.m_txtOperationName.Name = "m_txtOperationName";
            this.m_txtOperationName.Seperator = "+";
            this.m_txtOperationName.Size = new System.Drawing.Size( 237, 23 );
            this.m_txtOperationName.TabIndex = 10;
            this.m_txtOperationName.TextColumnIndex = 0;

            this.m_txtDiagnose.AccessibleDescription = "术前诊断";
            this.m_txtDiagnose.AccessibleName = "0";
            this.m_txtDiagnose.Alignment = jalmeDor.Ana.Control.MultiInputBox.ListAlignment.Left;
            this.m_txtDiagnose.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDiagnose.DisplayMode = jalmeDor.Ana.Control.MultiInputBox.ListDisplayMode.DataGrid;
            this.m_txtDiagnose.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtDiagnose.Location = new System.Drawing.Point( 107, 50 );
            this.m_txtDiagnose.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtDiagnose.MaxDataGridWidth = 0;
            this.m_txtDiagnose.Name = "m_txtDiagnose";
            this.m_txtDiagnose.Seperator = "+";
            this.m_txtDiagnose.Size = new System.Drawing.Size( 658, 23 );
            this.m_txtDiagnose.TabIndex = 8;
            this.m_txtDiagnose.TextColumnIndex = 0;

            this.m_txtOPPart.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtOPPart.Location = new System.Drawing.Point( 460, 79 );
            this.m_txtOPPart.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtOPPart.Name = "m_txtOPPart";
            this.m_txtOPPart.Size = new System.Drawing.Size( 141, 23 );
            this.m_txtOPPart.TabIndex = 12;

            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label8.Location = new System.Drawing.Point( 389, 83 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 68, 17 );
            this.label8.TabIndex = 11;
            this.label8.Text = "手术部位：";

            this.m_cboMiniInvasive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboMiniInvasive.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cboMiniInvasive.Items.AddRange( new object[] {
            "否",
            "是"} );
            this.m_cboMiniInvasive.Location = new System.Drawing.Point( 107, 109 );
            this.m_cboMiniInvasive.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cboMiniInvasive.Name = "m_cboMiniInvasive";
            this.m_cboMiniInvasive.Size = new System.Drawing.Size( 73, 25 );
            this.m_cboMiniInvasive.TabIndex = 17;

            this.m_cboOprationType.FormattingEnabled = true;
            this.m_cboOprationType.Items.AddRange( new object[] {
            "择期",
            "急诊"} );
            this.m_cboOprationType.Location = new System.Drawing.Point( 686, 112 );
            this.m_cboOprationType.Name = "m_cboOprationType";
            this.m_cboOprationType.Size = new System.Drawing.Size( 79, 20 );
            this.m_cboOprationType.TabIndex = 19;
            this.m_cboOprationType.Visible = false;

            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label12.Location = new System.Drawing.Point( 196, 114 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 68, 17 );
            this.label12.TabIndex = 20;
            this.label12.Text = "手术切口：";
            this.label12.Visible = false;

            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point( 341, 113 );
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size( 116, 17 );
            this.label10.TabIndex = 22;
            this.label10.Text = "术中冰冻病理检查：";
            this.label10.Visible = false;

            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label9.Location = new System.Drawing.Point( 28, 114 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 68, 17 );
            this.label9.TabIndex = 16;
            this.label9.Text = "是否微创：";

            this.m_gpbArrange.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_gpbArrange.Controls.Add( this.m_btnSendPatientNurse );
            this.m_gpbArrange.Controls.Add( this.m_lsvSendPatientNurse );
            this.m_gpbArrange.Controls.Add( this.m_txtOperationRoom );
            this.m_gpbArrange.Controls.Add( this.m_txtAnaMode );
            this.m_gpbArrange.Controls.Add( this.label1 );
            this.m_gpbArrange.Controls.Add( this.m_cmdScrubNurse );
            this.m_gpbArrange.Controls.Add( this.m_cmdCirculatingNurse );
            this.m_gpbArrange.Controls.Add( this.m_lsvScrubNurse );
            this.m_gpbArrange.Controls.Add( this.m_lsvCirculatingNurse );
            this.m_gpbArrange.Controls.Add( this.label18 );
            this.m_gpbArrange.Controls.Add( this.m_chkContinuedOperation );
            this.m_gpbArrange.Controls.Add( this.m_dtpArrangeDate );
            this.m_gpbArrange.Controls.Add( this.label7 );
            this.m_gpbArrange.Controls.Add( this.m_dtpOperationTime );
            this.m_gpbArrange.Controls.Add( this.label4 );
            this.m_gpbArrange.Controls.Add( this.label15 );
            this.m_gpbArrange.Controls.Add( this.m_cmdAnaesthetist );
            this.m_gpbArrange.Controls.Add( this.lblSpecialCase );
            this.m_gpbArrange.Controls.Add( this.m_txtSpecialCase );
            this.m_gpbArrange.Controls.Add( this.m_txtSequence );
            this.m_gpbArrange.Controls.Add( this.m_lsvAnaesthetist );
            this.m_gpbArrange.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_gpbArrange.Location = new System.Drawing.Point( 0, 418 );
            this.m_gpbArrange.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_gpbArrange.Name = "m_gpbArrange";
            this.m_gpbArrange.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_gpbArrange.Size = new System.Drawing.Size( 790, 245 );
            this.m_gpbArrange.TabIndex = 3;
            this.m_gpbArrange.TabStop = false;
            this.m_gpbArrange.Text = "手术安排";

            this.m_btnSendPatientNurse.AccessibleDescription = "";
            this.m_btnSendPatientNurse.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.m_btnSendPatientNurse.DefaultScheme = true;
            this.m_btnSendPatientNurse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnSendPatientNurse.Enabled = false;
            this.m_btnSendPatientNurse.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_btnSendPatientNurse.Hint = "";
            this.m_btnSendPatientNurse.Location = new System.Drawing.Point( 393, 146 );
            this.m_btnSendPatientNurse.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_btnSendPatientNurse.Name = "m_btnSendPatientNurse";
            this.m_btnSendPatientNurse.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnSendPatientNurse.Size = new System.Drawing.Size( 82, 25 );
            this.m_btnSendPatientNurse.TabIndex = 17;
            this.m_btnSendPatientNurse.Tag = "1";
            this.m_btnSendPatientNurse.Text = "送病护士";

            this.m_lsvSendPatientNurse.AccessibleDescription = "送病护士";
            this.m_lsvSendPatientNurse.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvSendPatientNurse.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4} );
            this.m_lsvSendPatientNurse.Enabled = false;
            this.m_lsvSendPatientNurse.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_lsvSendPatientNurse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvSendPatientNurse.FullRowSelect = true;
            this.m_lsvSendPatientNurse.GridLines = true;
            this.m_lsvSendPatientNurse.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvSendPatientNurse.Location = new System.Drawing.Point( 488, 146 );
            this.m_lsvSendPatientNurse.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_lsvSendPatientNurse.Name = "m_lsvSendPatientNurse";
            this.m_lsvSendPatientNurse.Size = new System.Drawing.Size( 277, 27 );
            this.m_lsvSendPatientNurse.TabIndex = 18;
            this.m_lsvSendPatientNurse.UseCompatibleStateImageBehavior = false;
            this.m_lsvSendPatientNurse.View = System.Windows.Forms.View.SmallIcon;

            this.columnHeader4.Width = 55;

            this.m_txtOperationRoom.AccessibleDescription = "手术室";
            this.m_txtOperationRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_txtOperationRoom.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtOperationRoom.FormattingEnabled = true;
            this.m_txtOperationRoom.Items.AddRange( new object[] {
            "请选择"} );
            this.m_txtOperationRoom.Location = new System.Drawing.Point( 540, 28 );
            this.m_txtOperationRoom.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtOperationRoom.Name = "m_txtOperationRoom";
            this.m_txtOperationRoom.Size = new System.Drawing.Size( 91, 25 );
            this.m_txtOperationRoom.TabIndex = 6;
            this.m_txtOperationRoom.SelectedIndexChanged += new System.EventHandler( this.m_txtOperationRoom_SelectedIndexChanged );

            this.m_txtAnaMode.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_txtAnaMode.FormattingEnabled = true;
            this.m_txtAnaMode.Location = new System.Drawing.Point( 107, 65 );
            this.m_txtAnaMode.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_txtAnaMode.Name = "m_txtAnaMode";
            this.m_txtAnaMode.Size = new System.Drawing.Size( 658, 25 );
            this.m_txtAnaMode.TabIndex = 10;

            this.m_cmdCancelOperation.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 212 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ), ( ( int )( ( ( byte )( 200 ) ) ) ) );
            this.m_cmdCancelOperation.DefaultScheme = true;
            this.m_cmdCancelOperation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancelOperation.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdCancelOperation.Hint = "";
            this.m_cmdCancelOperation.Location = new System.Drawing.Point( 262, 7 );
            this.m_cmdCancelOperation.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdCancelOperation.Name = "m_cmdCancelOperation";
            this.m_cmdCancelOperation.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancelOperation.Size = new System.Drawing.Size( 82, 30 );
            this.m_cmdCancelOperation.TabIndex = 5;
            this.m_cmdCancelOperation.Text = "停手术(&C)";
            this.m_cmdCancelOperation.Click += new System.EventHandler( this.m_cmdCancelOperation_Click );

            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 212 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ), ( ( int )( ( ( byte )( 200 ) ) ) ) );
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point( 630, 7 );
            this.m_cmdExit.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size( 82, 30 );
            this.m_cmdExit.TabIndex = 7;
            this.m_cmdExit.Text = "退出(&E)";

            this.m_cmdCommit.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 212 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ), ( ( int )( ( ( byte )( 200 ) ) ) ) );
            this.m_cmdCommit.DefaultScheme = true;
            this.m_cmdCommit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCommit.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdCommit.Hint = "";
            this.m_cmdCommit.Location = new System.Drawing.Point( 446, 7 );
            this.m_cmdCommit.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdCommit.Name = "m_cmdCommit";
            this.m_cmdCommit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCommit.Size = new System.Drawing.Size( 82, 30 );
            this.m_cmdCommit.TabIndex = 6;
            this.m_cmdCommit.Text = "提交(&A)";
            this.m_cmdCommit.Click += new System.EventHandler( this.m_cmdCommit_Click );

            this.m_cmdSave.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 212 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ), ( ( int )( ( ( byte )( 200 ) ) ) ) );
            this.m_cmdSave.DefaultScheme = true;
            this.m_cmdSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdSave.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_cmdSave.Hint = "";
            this.m_cmdSave.Location = new System.Drawing.Point( 78, 7 );
            this.m_cmdSave.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdSave.Size = new System.Drawing.Size( 82, 30 );
            this.m_cmdSave.TabIndex = 4;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.Click += new System.EventHandler( this.m_cmdSave_Click );

            this.m_ctlMain.AutoSize = false;
            this.m_ctlMain.Font = new System.Drawing.Font( "微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.m_ctlMain.ImageScalingSize = new System.Drawing.Size( 20, 20 );
            this.m_ctlMain.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdNew,
            this.toolStripButton1,
            this.m_cmdDelete,
            this.m_cmdPrintPriview,
            this.m_cmdPrint,
            this.m_btnCorrPate,
            this.m_cmdCreateTemple} );
            this.m_ctlMain.Location = new System.Drawing.Point( 0, 0 );
            this.m_ctlMain.Name = "m_ctlMain";
            this.m_ctlMain.Size = new System.Drawing.Size( 790, 27 );
            this.m_ctlMain.TabIndex = 0;

            this.m_cmdNew.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_cmdNew.Image" ) ) );
            this.m_cmdNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size( 74, 24 );
            this.m_cmdNew.Text = "新建(&N)";
            this.m_cmdNew.Click += new System.EventHandler( this.m_cmdNew_Click );

            this.toolStripButton1.Image = ( ( System.Drawing.Image )( resources.GetObject( "toolStripButton1.Image" ) ) );
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size( 71, 24 );
            this.toolStripButton1.Text = "保存(&S)";
            this.toolStripButton1.Click += new System.EventHandler( this.toolStripButton1_Click );

            this.m_cmdDelete.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_cmdDelete.Image" ) ) );
            this.m_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size( 73, 24 );
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.Click += new System.EventHandler( this.m_cmdDelete_Click );

            this.m_cmdPrintPriview.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_cmdPrintPriview.Image" ) ) );
            this.m_cmdPrintPriview.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdPrintPriview.Name = "m_cmdPrintPriview";
            this.m_cmdPrintPriview.Size = new System.Drawing.Size( 96, 24 );
            this.m_cmdPrintPriview.Text = "打印预览(&V)";
            this.m_cmdPrintPriview.ToolTipText = "打印预览";
            this.m_cmdPrintPriview.Visible = false;
            this.m_cmdPrintPriview.Click += new System.EventHandler( this.m_cmdPrintPriview_Click );

            this.m_cmdPrint.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_cmdPrint.Image" ) ) );
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size( 71, 24 );
            this.m_cmdPrint.Text = "打印(&P)";
            this.m_cmdPrint.Visible = false;
            this.m_cmdPrint.Click += new System.EventHandler( this.m_cmdPrint_Click );

            this.m_btnCorrPate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_btnCorrPate.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_btnCorrPate.Image" ) ) );
            this.m_btnCorrPate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnCorrPate.Name = "m_btnCorrPate";
            this.m_btnCorrPate.Size = new System.Drawing.Size( 60, 24 );
            this.m_btnCorrPate.Text = "关联模板";
            this.m_btnCorrPate.Click += new System.EventHandler( this.m_btnCorrPate_Click );

            this.m_cmdCreateTemple.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdCreateTemple.Image = ( ( System.Drawing.Image )( resources.GetObject( "m_cmdCreateTemple.Image" ) ) );
            this.m_cmdCreateTemple.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCreateTemple.Name = "m_cmdCreateTemple";
            this.m_cmdCreateTemple.Size = new System.Drawing.Size( 60, 24 );
            this.m_cmdCreateTemple.Text = "生成模板";
            this.m_cmdCreateTemple.Click += new System.EventHandler( this.m_cmdCreateTemple_Click );

            this.panel1.Controls.Add( this.m_cmdCancelOperation );
            this.panel1.Controls.Add( this.m_cmdSave );
            this.panel1.Controls.Add( this.m_cmdExit );
            this.panel1.Controls.Add( this.m_cmdCommit );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point( 0, 663 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 790, 45 );
            this.panel1.TabIndex = 8;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ), ( ( int )( ( ( byte )( 249 ) ) ) ) );
            this.ClientSize = new System.Drawing.Size( 790, 711 );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this.m_gpbArrange );
            this.Controls.Add( this.m_gpbRequisition );
            this.Controls.Add( this.m_ctlMain );
            this.Font = new System.Drawing.Font( "宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOperationNotification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知单";
            this.Load += new System.EventHandler( this.frmfrmOperationNotification_Load );
            this.Controls.SetChildIndex( this.m_ctlMain, 0 );
            this.Controls.SetChildIndex( this.m_pnlNewBase, 0 );
            this.Controls.SetChildIndex( this.m_gpbRequisition, 0 );
            this.Controls.SetChildIndex( this.m_gpbArrange, 0 );
            this.Controls.SetChildIndex( this.panel1, 0 );
            this.m_pnlNewBase.ResumeLayout( false );
            this.m_gpbRequisition.ResumeLayout( false );
            this.m_gpbRequisition.PerformLayout();
            this.m_gpbArrange.ResumeLayout( false );
            this.m_gpbArrange.PerformLayout();
            this.m_ctlMain.ResumeLayout( false );
            this.m_ctlMain.PerformLayout();
            this.panel1.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        #endregion

    }




}
