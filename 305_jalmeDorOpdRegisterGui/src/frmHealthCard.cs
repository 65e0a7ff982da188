/*
 * Lets an operator find a patient card, either by card type and number or by ID document type and
 * number, list the matching cards, and run one card action at a time from a tab control: replace
 * card, report lost, cancel lost report, lock, unlock, change password, reset password and cancel
 * card. The form does little work itself; CreateController builds a clsCtl_HealthCardControl as
 * objController, and each confirm button checks a few text boxes before calling one argument-free
 * controller method. The constructor calls the controller right after InitializeComponent, so
 * objController must already be set by then; CreateController is the only place shown that assigns
 * it. Selecting a list row asks the controller to fill the detail boxes, and a non-empty txtCardNo
 * is the gate for every card action. Most other handlers move focus on Enter so the whole form can
 * be worked from the keyboard.
 */
namespace jalmeDor.Opd.Register.Gui
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using jalmeDor.Base.Gui;
	using jalmeDor.Base.Global.Info;
	using jalmeDor.Opd.Register.Interface;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Opd.Control;

    /// <summary>
    /// frmHealthCard 卡管理
    /// </summary>
	public class frmHealthCard : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
        /// <summary>
        /// 查询容器
        /// </summary>
		private System.Windows.Forms.GroupBox pgbCardSearch;

        /// <summary>
        /// 卡信息容器
        /// </summary>
		private System.Windows.Forms.GroupBox gpbCardInfo;

        /// <summary>
        /// 病人信息容器
        /// </summary>
		private System.Windows.Forms.GroupBox gpbPatientInfo;

        /// <summary>
        /// tbc
        /// </summary>
		private System.Windows.Forms.TabControl tbcCardManage;

        /// <summary>
        /// tbpLostCard
        /// </summary>
		private System.Windows.Forms.TabPage tbpLostCard;

        /// <summary>
        /// tbpUnLostCard
        /// </summary>
		private System.Windows.Forms.TabPage tbpUnLostCard;

        /// <summary>
        /// tbpLockCard
        /// </summary>
		private System.Windows.Forms.TabPage tbpLockCard;

        /// <summary>
        /// tbpUnLockCard
        /// </summary>
		private System.Windows.Forms.TabPage tbpUnLockCard;

        /// <summary>
        /// tbpChangPasw
        /// </summary>
		private System.Windows.Forms.TabPage tbpChangPasw;

        /// <summary>
        /// tbpResetPasw
        /// </summary>
		private System.Windows.Forms.TabPage tbpResetPasw;

        /// <summary>
        /// tbpLogoutCard
        /// </summary>
		private System.Windows.Forms.TabPage tbpLogoutCard;

        /// <summary>
        /// txtIDCardNumber
        /// </summary>
		internal System.Windows.Forms.TextBox txtIDCardNumber;

        /// <summary>
        /// txtPatientCardNo
        /// </summary>
		internal System.Windows.Forms.TextBox txtPatientCardNo;

        /// <summary>
        /// 查询按钮
        /// </summary>
		private System.Windows.Forms.Button btnSearch;

        /// <summary>
        /// lblIDCardNO
        /// </summary>
		private System.Windows.Forms.Label lblIDCardNO;

        /// <summary>
        /// lblCardNo
        /// </summary>
		private System.Windows.Forms.Label lblCardNo;

        /// <summary>
        /// txt证件号
        /// </summary>
		internal System.Windows.Forms.TextBox txtIdCardNO;

        /// <summary>
        /// txt证件类型
        /// </summary>
        internal System.Windows.Forms.TextBox txtIdType;

        /// <summary>
        /// txt出生日期
        /// </summary>
		internal System.Windows.Forms.TextBox txtBirthDay;

        /// <summary>
        /// txt性别
        /// </summary>
		internal System.Windows.Forms.TextBox txtSex;

        /// <summary>
        /// txt卡号
        /// </summary>
		internal System.Windows.Forms.TextBox txtCardNo;

        /// <summary>
        /// txt姓名
        /// </summary>
		internal System.Windows.Forms.TextBox txtName;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label7;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label6;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label5;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label4;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label3;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label2;

        /// <summary>
        /// lblCardType
        /// </summary>
		private System.Windows.Forms.Label lblCardType;

        /// <summary>
        /// 挂失确定按钮
        /// </summary>
		private System.Windows.Forms.Button btnLostCardCertain;

        /// <summary>
        /// 解挂失确定按钮
        /// </summary>
		private System.Windows.Forms.Button btnUnLostCardCertain;

        /// <summary>
        /// 锁卡确定按钮
        /// </summary>
		private System.Windows.Forms.Button btnLockCardCertain;

        /// <summary>
        /// 锁卡人
        /// </summary>
		internal System.Windows.Forms.TextBox txtLockCardPerson;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label14;

        /// <summary>
        /// 锁卡原因Gp
        /// </summary>
		private System.Windows.Forms.GroupBox grpLockCardReason;

        /// <summary>
        /// 锁卡原因
        /// </summary>
		internal System.Windows.Forms.TextBox txtLockReason;

        /// <summary>
        /// 解锁按钮
        /// </summary>
		private System.Windows.Forms.Button btnUnLockCertain;

        /// <summary>
        /// 解锁人
        /// </summary>
		internal System.Windows.Forms.TextBox txtUnLockPerson;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label15;

        /// <summary>
        /// 解锁原因Gp
        /// </summary>
		private System.Windows.Forms.GroupBox gpbUnlockReason;

        /// <summary>
        /// 解锁原因Tp
        /// </summary>
		internal System.Windows.Forms.TextBox txtUnLockReason;

        /// <summary>
        /// 修改密码按钮
        /// </summary>
		private System.Windows.Forms.Button btnChangePwdCertain;

        /// <summary>
        /// 修改密码Gp
        /// </summary>
		private System.Windows.Forms.GroupBox gpbChangePassword;

        /// <summary>
        /// 确认密码
        /// </summary>
		internal System.Windows.Forms.TextBox txtConfirmPassword;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label18;

        /// <summary>
        /// 新密码
        /// </summary>
		internal System.Windows.Forms.TextBox txtNewPassword;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label17;

        /// <summary>
        /// 重置按钮
        /// </summary>
		private System.Windows.Forms.Button btnResetPwdCertain;

        /// <summary>
        /// 重置密码Gp
        /// </summary>
		private System.Windows.Forms.GroupBox gpbResetPassword;

        /// <summary>
        /// 确认重置密码
        /// </summary>
		internal System.Windows.Forms.TextBox txtConfirmResetPwd;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label20;

        /// <summary>
        /// 重置新密码
        /// </summary>
		internal System.Windows.Forms.TextBox txtResetNewPwd;

        /// <summary>
        /// 新密码
        /// </summary>
		private System.Windows.Forms.Label label19;

        /// <summary>
        /// 销卡按钮
        /// </summary>
		private System.Windows.Forms.Button btnCancelCardCertain;

        /// <summary>
        /// 销卡人
        /// </summary>
		internal System.Windows.Forms.TextBox txtCancelCardPerson;

        /// <summary>
        /// 容器label
        /// </summary>
		private System.Windows.Forms.Label label21;

        /// <summary>
        /// 销卡原因Gp
        /// </summary>
		private System.Windows.Forms.GroupBox gpbCancelCardReason;

        /// <summary>
        /// 销卡原因Tp
        /// </summary>
		internal System.Windows.Forms.TextBox txtCancelCardReason;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// lblIDCardType
        /// </summary>
		private System.Windows.Forms.Label lblIDCardType;

        /// <summary>
        /// 病人信息列表
        /// </summary>
        internal System.Windows.Forms.ListView lvwPatientInfo;

        /// <summary>
        /// 家庭地址
        /// </summary>
        internal System.Windows.Forms.TextBox txtHomeAddress;

        /// <summary>
        /// 家庭地址
        /// </summary>
        private System.Windows.Forms.Label lblHomeAddress;
        /// <summary>
        /// 卡状态
        /// </summary>
        internal System.Windows.Forms.TextBox txtCardStatus;

        /// <summary>
        /// 卡状态
        /// </summary>
		private System.Windows.Forms.Label lblCardStatus;

        /// <summary>
        /// 挂失原因
        /// </summary>
 		private System.Windows.Forms.GroupBox grpLostCard;

        /// <summary>
        /// 挂失
        /// </summary>
        internal System.Windows.Forms.TextBox txtLostCardReason;

        /// <summary>
        /// 卡类型
        /// </summary>
        internal System.Windows.Forms.TextBox txtCardType;

        /// <summary>
        /// 卡类型
        /// </summary>
		private System.Windows.Forms.Label label1;

        /// <summary>
        /// 解挂失原因
        /// </summary>
		private System.Windows.Forms.GroupBox grpUnLostCard;

        /// <summary>
        /// 解挂失
        /// </summary>
		internal System.Windows.Forms.TextBox txtUnLostCardReason;

        /// <summary>
        /// 医院ID
        /// </summary>
        internal System.Windows.Forms.TextBox txtHjalririaId;

        /// <summary>
        /// 挂失人
        /// </summary>
        internal System.Windows.Forms.TextBox txtLostCardPerson;

        /// <summary>
        /// lbl挂失人
        /// </summary>
        private System.Windows.Forms.Label label12;

        /// <summary>
        /// 解挂失
        /// </summary>
        internal System.Windows.Forms.TextBox txtUnLostCardPerson;

        /// <summary>
        /// 解挂失
        /// </summary>
		private System.Windows.Forms.Label label13;

        /// <summary>
        /// 验证码
        /// </summary>
        internal System.Windows.Forms.TextBox txtVerfyNO;

        /// <summary>
        /// 验证码
        /// </summary>
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Tab page for card replacement; it is page index 0, which
        /// tbcCardManage_SelectedIndexChanged relies on.
        /// </summary>
        private System.Windows.Forms.TabPage tbpChangCard;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Reason for the card replacement; frmHealthCard_Load prefills it, and btnChangeCard_Click
        /// refuses an empty or blank value.
        /// </summary>
        internal System.Windows.Forms.TextBox txtChangeCardReason;
        /// <summary>
        /// Name of the person asking for the replacement; btnChangeCard_Click requires it before
        /// calling the controller.
        /// </summary>
        internal System.Windows.Forms.TextBox txtApplyPerson;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnChangeCard;
        /// <summary>
        /// Verification code of the new card, at most 8 characters; txtNewCardNo_KeyPress fills it
        /// from the last 8 characters of a 24-character entry.
        /// </summary>
        internal System.Windows.Forms.TextBox txtVerfyNumber;
        /// <summary>
        /// New card number, at most 24 characters so that a number and its verification code can be
        /// entered together and split on Enter.
        /// </summary>
        internal System.Windows.Forms.TextBox txtNewCardNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Old password on the change-password page; no handler in this form checks its value.
        /// </summary>
        internal System.Windows.Forms.TextBox txtOldPassword;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Card type picker; the handlers compare its txtValuse with the literal type names, so
        /// those names must match what the controller loads into it.
        /// </summary>
        internal jalmeDor.Opd.Control.ctlTextBoxFind cobCardType;
        /// <summary>
        /// ID document type picker; an ID search runs only when it has a value.
        /// </summary>
        internal jalmeDor.Opd.Control.ctlTextBoxFind cobIDCardType;
        /// <summary>
        /// Clears the new card number and code and re-enables the number box after
        /// txtNewCardNo_TextChanged has disabled it.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Reads a citizen card through axSSCardCRW instead of typing the new card number.
        /// </summary>
        private System.Windows.Forms.Button btnCitizenCard;
        /// <summary>
        /// Holds the system setting value read in the constructor; it stays empty until then.
        /// </summary>
        public string strSet = string.Empty;
        /// <summary>
        /// Card reader control; the form passes it to the controller for each citizen card read.
        /// </summary>
        private AxCRWLib.AxCRW axSSCardCRW;


		#region 构造函数
		/// <summary>
		/// frmHealthCard 卡管理
		/// </summary>
		public frmHealthCard()
		{
			// Must run before the controller calls below, because those calls fill pickers such as
			// cobCardType that are created here.
			InitializeComponent();
            
            // Uses the system setting "9110" for the current hjalriria. Only the value "1", after
            // trimming, loads the extra dictionary.
            strSet = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9110", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strSet.Trim() == "1")
            {
                ((clsCtl_HealthCardControl)objController).m_mthInitPublicCSDict();      //增加新标志 “是否增加市民卡显示”
            }
            //初始化卡类型
            ((clsCtl_HealthCardControl)objController).m_lngGetCardType();
			((clsCtl_HealthCardControl)objController).m_lngGetIDCardType();
		}
		#endregion

		#region 清理所有正在使用的资源
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here, and only on an explicit dispose;
			// base.Dispose runs in either case.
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

        #region 自动生成代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHealthCard));
            this.pgbCardSearch = new System.Windows.Forms.GroupBox();
            this.cobIDCardType = new jalmeDor.Opd.Control.ctlTextBoxFind();
            this.cobCardType = new jalmeDor.Opd.Control.ctlTextBoxFind();
            this.txtIDCardNumber = new System.Windows.Forms.TextBox();
            this.lblIDCardType = new System.Windows.Forms.Label();
            this.txtPatientCardNo = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblIDCardNO = new System.Windows.Forms.Label();
            this.lblCardNo = new System.Windows.Forms.Label();
            this.lblCardType = new System.Windows.Forms.Label();
            this.gpbCardInfo = new System.Windows.Forms.GroupBox();
            this.lvwPatientInfo = new System.Windows.Forms.ListView();
            this.gpbPatientInfo = new System.Windows.Forms.GroupBox();
            this.txtHjalririaId = new System.Windows.Forms.TextBox();
            this.txtCardType = new System.Windows.Forms.TextBox();
            this.txtCardStatus = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCardStatus = new System.Windows.Forms.Label();
            this.txtHomeAddress = new System.Windows.Forms.TextBox();
            this.lblHomeAddress = new System.Windows.Forms.Label();
            this.txtIdCardNO = new System.Windows.Forms.TextBox();
            this.txtIdType = new System.Windows.Forms.TextBox();
            this.txtBirthDay = new System.Windows.Forms.TextBox();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.txtCardNo = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbcCardManage = new System.Windows.Forms.TabControl();
            this.tbpChangCard = new System.Windows.Forms.TabPage();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtChangeCardReason = new System.Windows.Forms.TextBox();
            this.txtApplyPerson = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnChangeCard = new System.Windows.Forms.Button();
            this.txtVerfyNumber = new System.Windows.Forms.TextBox();
            this.txtNewCardNo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbpLostCard = new System.Windows.Forms.TabPage();
            this.txtLostCardPerson = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.grpLostCard = new System.Windows.Forms.GroupBox();
            this.txtLostCardReason = new System.Windows.Forms.TextBox();
            this.btnLostCardCertain = new System.Windows.Forms.Button();
            this.tbpUnLostCard = new System.Windows.Forms.TabPage();
            this.txtVerfyNO = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtUnLostCardPerson = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.grpUnLostCard = new System.Windows.Forms.GroupBox();
            this.txtUnLostCardReason = new System.Windows.Forms.TextBox();
            this.btnUnLostCardCertain = new System.Windows.Forms.Button();
            this.tbpLockCard = new System.Windows.Forms.TabPage();
            this.btnLockCardCertain = new System.Windows.Forms.Button();
            this.txtLockCardPerson = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.grpLockCardReason = new System.Windows.Forms.GroupBox();
            this.txtLockReason = new System.Windows.Forms.TextBox();
            this.tbpUnLockCard = new System.Windows.Forms.TabPage();
            this.btnUnLockCertain = new System.Windows.Forms.Button();
            this.txtUnLockPerson = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.gpbUnlockReason = new System.Windows.Forms.GroupBox();
            this.txtUnLockReason = new System.Windows.Forms.TextBox();
            this.tbpChangPasw = new System.Windows.Forms.TabPage();
            this.btnChangePwdCertain = new System.Windows.Forms.Button();
            this.gpbChangePassword = new System.Windows.Forms.GroupBox();
            this.txtOldPassword = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbpResetPasw = new System.Windows.Forms.TabPage();
            this.btnResetPwdCertain = new System.Windows.Forms.Button();
            this.gpbResetPassword = new System.Windows.Forms.GroupBox();
            this.txtConfirmResetPwd = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtResetNewPwd = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbpLogoutCard = new System.Windows.Forms.TabPage();
            this.btnCancelCardCertain = new System.Windows.Forms.Button();
            this.txtCancelCardPerson = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.gpbCancelCardReason = new System.Windows.Forms.GroupBox();
            this.txtCancelCardReason = new System.Windows.Forms.TextBox();
            this.btnCitizenCard = new System.Windows.Forms.Button();
            this.axSSCardCRW = new AxCRWLib.AxCRW();
            this.pgbCardSearch.SuspendLayout();
            this.gpbCardInfo.SuspendLayout();
            this.gpbPatientInfo.SuspendLayout();
            this.tbcCardManage.SuspendLayout();
            this.tbpChangCard.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tbpLostCard.SuspendLayout();
            this.grpLostCard.SuspendLayout();
            this.tbpUnLostCard.SuspendLayout();
            this.grpUnLostCard.SuspendLayout();
            this.tbpLockCard.SuspendLayout();
            this.grpLockCardReason.SuspendLayout();
            this.tbpUnLockCard.SuspendLayout();
            this.gpbUnlockReason.SuspendLayout();
            this.tbpChangPasw.SuspendLayout();
            this.gpbChangePassword.SuspendLayout();
            this.tbpResetPasw.SuspendLayout();
            this.gpbResetPassword.SuspendLayout();
            this.tbpLogoutCard.SuspendLayout();
            this.gpbCancelCardReason.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axSSCardCRW)).BeginInit();
            this.SuspendLayout();
            // 
            // pgbCardSearch
            // 
            this.pgbCardSearch.Controls.Add(this.cobIDCardType);
            this.pgbCardSearch.Controls.Add(this.cobCardType);
            this.pgbCardSearch.Controls.Add(this.txtIDCardNumber);
            this.pgbCardSearch.Controls.Add(this.lblIDCardType);
            this.pgbCardSearch.Controls.Add(this.txtPatientCardNo);
            this.pgbCardSearch.Controls.Add(this.btnSearch);
            this.pgbCardSearch.Controls.Add(this.lblIDCardNO);
            this.pgbCardSearch.Controls.Add(this.lblCardNo);
            this.pgbCardSearch.Controls.Add(this.lblCardType);
            this.pgbCardSearch.Location = new System.Drawing.Point(4, 1);
            this.pgbCardSearch.Name = "pgbCardSearch";
            this.pgbCardSearch.Size = new System.Drawing.Size(1002, 50);
            this.pgbCardSearch.TabIndex = 0;
            this.pgbCardSearch.TabStop = false;
            // 
            // cobIDCardType
            // 
            this.cobIDCardType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cobIDCardType.intHeight = 200;
            this.cobIDCardType.IsEnterShow = true;
            this.cobIDCardType.isHide = 2;
            this.cobIDCardType.isTxt = 1;
            this.cobIDCardType.isUpOrDn = 0;
            this.cobIDCardType.isValuse = 1;
            this.cobIDCardType.Location = new System.Drawing.Point(533, 16);
            this.cobIDCardType.m_IsHaveParent = false;
            this.cobIDCardType.m_strParentName = "";
            this.cobIDCardType.Name = "cobIDCardType";
            this.cobIDCardType.nextCtl = null;
            this.cobIDCardType.Size = new System.Drawing.Size(110, 23);
            this.cobIDCardType.TabIndex = 3;
            this.cobIDCardType.txtValuse = "";
            this.cobIDCardType.VsLeftOrRight = 1;
            this.cobIDCardType.m_evtChange += new jalmeDor.Opd.Control.ctlTextBoxFind.txtValuseChangeEventHandle(this.cobIDCardType_m_evtChange);
            // 
            // cobCardType
            // 
            this.cobCardType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cobCardType.intHeight = 200;
            this.cobCardType.IsEnterShow = true;
            this.cobCardType.isHide = 2;
            this.cobCardType.isTxt = 1;
            this.cobCardType.isUpOrDn = 0;
            this.cobCardType.isValuse = 1;
            this.cobCardType.Location = new System.Drawing.Point(71, 17);
            this.cobCardType.m_IsHaveParent = false;
            this.cobCardType.m_strParentName = "";
            this.cobCardType.Name = "cobCardType";
            this.cobCardType.nextCtl = null;
            this.cobCardType.Size = new System.Drawing.Size(111, 23);
            this.cobCardType.TabIndex = 1;
            this.cobCardType.txtValuse = "";
            this.cobCardType.VsLeftOrRight = 1;
            this.cobCardType.m_evtChange += new jalmeDor.Opd.Control.ctlTextBoxFind.txtValuseChangeEventHandle(this.cobCardType_m_evtChange);
            // 
            // txtIDCardNumber
            // 
            this.txtIDCardNumber.Location = new System.Drawing.Point(722, 16);
            this.txtIDCardNumber.MaxLength = 18;
            this.txtIDCardNumber.Name = "txtIDCardNumber";
            this.txtIDCardNumber.Size = new System.Drawing.Size(156, 23);
            this.txtIDCardNumber.TabIndex = 4;
            this.txtIDCardNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIDCardNumber_KeyPress);
            // 
            // lblIDCardType
            // 
            this.lblIDCardType.AutoSize = true;
            this.lblIDCardType.Location = new System.Drawing.Point(463, 21);
            this.lblIDCardType.Name = "lblIDCardType";
            this.lblIDCardType.Size = new System.Drawing.Size(77, 14);
            this.lblIDCardType.TabIndex = 9;
            this.lblIDCardType.Text = "证件类型：";
            // 
            // txtPatientCardNo
            // 
            this.txtPatientCardNo.Location = new System.Drawing.Point(246, 17);
            this.txtPatientCardNo.MaxLength = 20;
            this.txtPatientCardNo.Name = "txtPatientCardNo";
            this.txtPatientCardNo.Size = new System.Drawing.Size(149, 23);
            this.txtPatientCardNo.TabIndex = 2;
            this.txtPatientCardNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientCardNo_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(899, 15);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 28);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblIDCardNO
            // 
            this.lblIDCardNO.AutoSize = true;
            this.lblIDCardNO.Location = new System.Drawing.Point(668, 20);
            this.lblIDCardNO.Name = "lblIDCardNO";
            this.lblIDCardNO.Size = new System.Drawing.Size(63, 14);
            this.lblIDCardNO.TabIndex = 5;
            this.lblIDCardNO.Text = "证件号：";
            // 
            // lblCardNo
            // 
            this.lblCardNo.AutoSize = true;
            this.lblCardNo.Location = new System.Drawing.Point(207, 22);
            this.lblCardNo.Name = "lblCardNo";
            this.lblCardNo.Size = new System.Drawing.Size(49, 14);
            this.lblCardNo.TabIndex = 4;
            this.lblCardNo.Text = "卡号：";
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Location = new System.Drawing.Point(17, 22);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(63, 14);
            this.lblCardType.TabIndex = 0;
            this.lblCardType.Text = "卡类型：";
            // 
            // gpbCardInfo
            // 
            this.gpbCardInfo.Controls.Add(this.lvwPatientInfo);
            this.gpbCardInfo.ForeColor = System.Drawing.Color.Black;
            this.gpbCardInfo.Location = new System.Drawing.Point(4, 57);
            this.gpbCardInfo.Name = "gpbCardInfo";
            this.gpbCardInfo.Size = new System.Drawing.Size(1002, 170);
            this.gpbCardInfo.TabIndex = 1;
            this.gpbCardInfo.TabStop = false;
            this.gpbCardInfo.Text = "卡信息";
            // 
            // lvwPatientInfo
            // 
            this.lvwPatientInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwPatientInfo.FullRowSelect = true;
            this.lvwPatientInfo.Location = new System.Drawing.Point(3, 19);
            this.lvwPatientInfo.MultiSelect = false;
            this.lvwPatientInfo.Name = "lvwPatientInfo";
            this.lvwPatientInfo.Size = new System.Drawing.Size(996, 148);
            this.lvwPatientInfo.TabIndex = 0;
            this.lvwPatientInfo.UseCompatibleStateImageBehavior = false;
            this.lvwPatientInfo.View = System.Windows.Forms.View.Details;
            this.lvwPatientInfo.SelectedIndexChanged += new System.EventHandler(this.lvwPatientInfo_SelectedIndexChanged);
            this.lvwPatientInfo.Click += new System.EventHandler(this.lvwPatientInfo_Click);
            // 
            // gpbPatientInfo
            // 
            this.gpbPatientInfo.Controls.Add(this.txtHjalririaId);
            this.gpbPatientInfo.Controls.Add(this.txtCardType);
            this.gpbPatientInfo.Controls.Add(this.txtCardStatus);
            this.gpbPatientInfo.Controls.Add(this.label1);
            this.gpbPatientInfo.Controls.Add(this.lblCardStatus);
            this.gpbPatientInfo.Controls.Add(this.txtHomeAddress);
            this.gpbPatientInfo.Controls.Add(this.lblHomeAddress);
            this.gpbPatientInfo.Controls.Add(this.txtIdCardNO);
            this.gpbPatientInfo.Controls.Add(this.txtIdType);
            this.gpbPatientInfo.Controls.Add(this.txtBirthDay);
            this.gpbPatientInfo.Controls.Add(this.txtSex);
            this.gpbPatientInfo.Controls.Add(this.txtCardNo);
            this.gpbPatientInfo.Controls.Add(this.txtName);
            this.gpbPatientInfo.Controls.Add(this.label7);
            this.gpbPatientInfo.Controls.Add(this.label6);
            this.gpbPatientInfo.Controls.Add(this.label5);
            this.gpbPatientInfo.Controls.Add(this.label4);
            this.gpbPatientInfo.Controls.Add(this.label3);
            this.gpbPatientInfo.Controls.Add(this.label2);
            this.gpbPatientInfo.ForeColor = System.Drawing.Color.Black;
            this.gpbPatientInfo.Location = new System.Drawing.Point(8, 233);
            this.gpbPatientInfo.Name = "gpbPatientInfo";
            this.gpbPatientInfo.Size = new System.Drawing.Size(419, 312);
            this.gpbPatientInfo.TabIndex = 2;
            this.gpbPatientInfo.TabStop = false;
            this.gpbPatientInfo.Text = "病人信息";
            // 
            // txtHjalririaId
            // 
            this.txtHjalririaId.Location = new System.Drawing.Point(254, 224);
            this.txtHjalririaId.Name = "txtHjalririaId";
            this.txtHjalririaId.Size = new System.Drawing.Size(149, 23);
            this.txtHjalririaId.TabIndex = 18;
            this.txtHjalririaId.Visible = false;
            // 
            // txtCardType
            // 
            this.txtCardType.BackColor = System.Drawing.SystemColors.Control;
            this.txtCardType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCardType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardType.Location = new System.Drawing.Point(81, 82);
            this.txtCardType.Name = "txtCardType";
            this.txtCardType.Size = new System.Drawing.Size(230, 16);
            this.txtCardType.TabIndex = 17;
            // 
            // txtCardStatus
            // 
            this.txtCardStatus.BackColor = System.Drawing.SystemColors.Control;
            this.txtCardStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCardStatus.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardStatus.Location = new System.Drawing.Point(82, 114);
            this.txtCardStatus.Name = "txtCardStatus";
            this.txtCardStatus.Size = new System.Drawing.Size(230, 16);
            this.txtCardStatus.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 16;
            this.label1.Text = "卡类型：";
            // 
            // lblCardStatus
            // 
            this.lblCardStatus.AutoSize = true;
            this.lblCardStatus.Location = new System.Drawing.Point(21, 117);
            this.lblCardStatus.Name = "lblCardStatus";
            this.lblCardStatus.Size = new System.Drawing.Size(63, 14);
            this.lblCardStatus.TabIndex = 14;
            this.lblCardStatus.Text = "卡状态：";
            // 
            // txtHomeAddress
            // 
            this.txtHomeAddress.BackColor = System.Drawing.SystemColors.Control;
            this.txtHomeAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHomeAddress.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHomeAddress.Location = new System.Drawing.Point(82, 211);
            this.txtHomeAddress.Name = "txtHomeAddress";
            this.txtHomeAddress.Size = new System.Drawing.Size(230, 16);
            this.txtHomeAddress.TabIndex = 13;
            // 
            // lblHomeAddress
            // 
            this.lblHomeAddress.AutoSize = true;
            this.lblHomeAddress.Location = new System.Drawing.Point(6, 215);
            this.lblHomeAddress.Name = "lblHomeAddress";
            this.lblHomeAddress.Size = new System.Drawing.Size(77, 14);
            this.lblHomeAddress.TabIndex = 12;
            this.lblHomeAddress.Text = "家庭地址：";
            // 
            // txtIdCardNO
            // 
            this.txtIdCardNO.BackColor = System.Drawing.SystemColors.Control;
            this.txtIdCardNO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIdCardNO.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIdCardNO.Location = new System.Drawing.Point(82, 276);
            this.txtIdCardNO.Name = "txtIdCardNO";
            this.txtIdCardNO.Size = new System.Drawing.Size(230, 16);
            this.txtIdCardNO.TabIndex = 11;
            // 
            // txtIdType
            // 
            this.txtIdType.BackColor = System.Drawing.SystemColors.Control;
            this.txtIdType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIdType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIdType.Location = new System.Drawing.Point(82, 244);
            this.txtIdType.Name = "txtIdType";
            this.txtIdType.Size = new System.Drawing.Size(230, 16);
            this.txtIdType.TabIndex = 10;
            // 
            // txtBirthDay
            // 
            this.txtBirthDay.BackColor = System.Drawing.SystemColors.Control;
            this.txtBirthDay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBirthDay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBirthDay.Location = new System.Drawing.Point(82, 180);
            this.txtBirthDay.Name = "txtBirthDay";
            this.txtBirthDay.Size = new System.Drawing.Size(230, 16);
            this.txtBirthDay.TabIndex = 9;
            // 
            // txtSex
            // 
            this.txtSex.BackColor = System.Drawing.SystemColors.Control;
            this.txtSex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSex.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSex.Location = new System.Drawing.Point(82, 149);
            this.txtSex.Name = "txtSex";
            this.txtSex.Size = new System.Drawing.Size(230, 16);
            this.txtSex.TabIndex = 8;
            // 
            // txtCardNo
            // 
            this.txtCardNo.BackColor = System.Drawing.SystemColors.Control;
            this.txtCardNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCardNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardNo.Location = new System.Drawing.Point(82, 50);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(230, 16);
            this.txtCardNo.TabIndex = 7;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.SystemColors.Control;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.Location = new System.Drawing.Point(82, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(230, 16);
            this.txtName.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 278);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 14);
            this.label7.TabIndex = 5;
            this.label7.Text = "证件号码：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 247);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 4;
            this.label6.Text = "证件类型：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 183);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 14);
            this.label5.TabIndex = 3;
            this.label5.Text = "出生日期：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "性别：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "卡号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "姓名：";
            // 
            // tbcCardManage
            // 
            this.tbcCardManage.Controls.Add(this.tbpChangCard);
            this.tbcCardManage.Controls.Add(this.tbpLostCard);
            this.tbcCardManage.Controls.Add(this.tbpUnLostCard);
            this.tbcCardManage.Controls.Add(this.tbpLockCard);
            this.tbcCardManage.Controls.Add(this.tbpUnLockCard);
            this.tbcCardManage.Controls.Add(this.tbpChangPasw);
            this.tbcCardManage.Controls.Add(this.tbpResetPasw);
            this.tbcCardManage.Controls.Add(this.tbpLogoutCard);
            this.tbcCardManage.Location = new System.Drawing.Point(429, 233);
            this.tbcCardManage.Name = "tbcCardManage";
            this.tbcCardManage.SelectedIndex = 0;
            this.tbcCardManage.Size = new System.Drawing.Size(574, 312);
            this.tbcCardManage.TabIndex = 5;
            this.tbcCardManage.SelectedIndexChanged += new System.EventHandler(this.tbcCardManage_SelectedIndexChanged);
            // 
            // tbpChangCard
            // 
            this.tbpChangCard.BackColor = System.Drawing.SystemColors.Control;
            this.tbpChangCard.Controls.Add(this.axSSCardCRW);
            this.tbpChangCard.Controls.Add(this.btnCitizenCard);
            this.tbpChangCard.Controls.Add(this.btnCancel);
            this.tbpChangCard.Controls.Add(this.groupBox1);
            this.tbpChangCard.Controls.Add(this.txtApplyPerson);
            this.tbpChangCard.Controls.Add(this.label24);
            this.tbpChangCard.Controls.Add(this.btnChangeCard);
            this.tbpChangCard.Controls.Add(this.txtVerfyNumber);
            this.tbpChangCard.Controls.Add(this.txtNewCardNo);
            this.tbpChangCard.Controls.Add(this.label10);
            this.tbpChangCard.Controls.Add(this.label9);
            this.tbpChangCard.Location = new System.Drawing.Point(4, 23);
            this.tbpChangCard.Name = "tbpChangCard";
            this.tbpChangCard.Padding = new System.Windows.Forms.Padding(3);
            this.tbpChangCard.Size = new System.Drawing.Size(566, 285);
            this.tbpChangCard.TabIndex = 0;
            this.tbpChangCard.Text = "换卡";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(362, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "撤销";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtChangeCardReason);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(130, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 105);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "换卡原因";
            // 
            // txtChangeCardReason
            // 
            this.txtChangeCardReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtChangeCardReason.Location = new System.Drawing.Point(3, 19);
            this.txtChangeCardReason.Multiline = true;
            this.txtChangeCardReason.Name = "txtChangeCardReason";
            this.txtChangeCardReason.Size = new System.Drawing.Size(298, 83);
            this.txtChangeCardReason.TabIndex = 4;
            this.txtChangeCardReason.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChangeCardReason_KeyPress);
            // 
            // txtApplyPerson
            // 
            this.txtApplyPerson.Location = new System.Drawing.Point(209, 222);
            this.txtApplyPerson.Name = "txtApplyPerson";
            this.txtApplyPerson.Size = new System.Drawing.Size(141, 23);
            this.txtApplyPerson.TabIndex = 5;
            this.txtApplyPerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtApplyPerson_KeyPress);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(125, 228);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(91, 14);
            this.label24.TabIndex = 16;
            this.label24.Text = "请求换卡人：";
            // 
            // btnChangeCard
            // 
            this.btnChangeCard.Location = new System.Drawing.Point(356, 221);
            this.btnChangeCard.Name = "btnChangeCard";
            this.btnChangeCard.Size = new System.Drawing.Size(75, 26);
            this.btnChangeCard.TabIndex = 6;
            this.btnChangeCard.Text = "确认";
            this.btnChangeCard.UseVisualStyleBackColor = true;
            this.btnChangeCard.Click += new System.EventHandler(this.btnChangeCard_Click);
            // 
            // txtVerfyNumber
            // 
            this.txtVerfyNumber.Location = new System.Drawing.Point(209, 79);
            this.txtVerfyNumber.MaxLength = 8;
            this.txtVerfyNumber.Name = "txtVerfyNumber";
            this.txtVerfyNumber.Size = new System.Drawing.Size(141, 23);
            this.txtVerfyNumber.TabIndex = 2;
            this.txtVerfyNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVerfyNumber_KeyPress);
            // 
            // txtNewCardNo
            // 
            this.txtNewCardNo.Location = new System.Drawing.Point(209, 44);
            this.txtNewCardNo.MaxLength = 24;
            this.txtNewCardNo.Name = "txtNewCardNo";
            this.txtNewCardNo.Size = new System.Drawing.Size(141, 23);
            this.txtNewCardNo.TabIndex = 1;
            this.txtNewCardNo.TextChanged += new System.EventHandler(this.txtNewCardNo_TextChanged);
            this.txtNewCardNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewCardNo_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(126, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 14);
            this.label10.TabIndex = 2;
            this.label10.Text = "新卡验证码：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(151, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "新卡号：";
            // 
            // tbpLostCard
            // 
            this.tbpLostCard.BackColor = System.Drawing.SystemColors.Control;
            this.tbpLostCard.Controls.Add(this.txtLostCardPerson);
            this.tbpLostCard.Controls.Add(this.label12);
            this.tbpLostCard.Controls.Add(this.grpLostCard);
            this.tbpLostCard.Controls.Add(this.btnLostCardCertain);
            this.tbpLostCard.Location = new System.Drawing.Point(4, 23);
            this.tbpLostCard.Name = "tbpLostCard";
            this.tbpLostCard.Padding = new System.Windows.Forms.Padding(3);
            this.tbpLostCard.Size = new System.Drawing.Size(566, 285);
            this.tbpLostCard.TabIndex = 1;
            this.tbpLostCard.Text = "挂失";
            // 
            // txtLostCardPerson
            // 
            this.txtLostCardPerson.Location = new System.Drawing.Point(159, 205);
            this.txtLostCardPerson.Name = "txtLostCardPerson";
            this.txtLostCardPerson.Size = new System.Drawing.Size(139, 23);
            this.txtLostCardPerson.TabIndex = 2;
            this.txtLostCardPerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLostCardPerson_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(74, 211);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 14);
            this.label12.TabIndex = 11;
            this.label12.Text = "请求挂失人：";
            // 
            // grpLostCard
            // 
            this.grpLostCard.Controls.Add(this.txtLostCardReason);
            this.grpLostCard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpLostCard.Location = new System.Drawing.Point(78, 57);
            this.grpLostCard.Name = "grpLostCard";
            this.grpLostCard.Size = new System.Drawing.Size(309, 135);
            this.grpLostCard.TabIndex = 0;
            this.grpLostCard.TabStop = false;
            this.grpLostCard.Text = "挂失原因";
            // 
            // txtLostCardReason
            // 
            this.txtLostCardReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLostCardReason.Location = new System.Drawing.Point(3, 17);
            this.txtLostCardReason.Multiline = true;
            this.txtLostCardReason.Name = "txtLostCardReason";
            this.txtLostCardReason.Size = new System.Drawing.Size(303, 115);
            this.txtLostCardReason.TabIndex = 1;
            this.txtLostCardReason.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLostCardReason_KeyPress);
            // 
            // btnLostCardCertain
            // 
            this.btnLostCardCertain.Location = new System.Drawing.Point(323, 201);
            this.btnLostCardCertain.Name = "btnLostCardCertain";
            this.btnLostCardCertain.Size = new System.Drawing.Size(64, 29);
            this.btnLostCardCertain.TabIndex = 3;
            this.btnLostCardCertain.Text = "确认";
            this.btnLostCardCertain.UseVisualStyleBackColor = true;
            this.btnLostCardCertain.Click += new System.EventHandler(this.btnLostCardCertain_Click);
            // 
            // tbpUnLostCard
            // 
            this.tbpUnLostCard.BackColor = System.Drawing.SystemColors.Control;
            this.tbpUnLostCard.Controls.Add(this.txtVerfyNO);
            this.tbpUnLostCard.Controls.Add(this.label22);
            this.tbpUnLostCard.Controls.Add(this.txtUnLostCardPerson);
            this.tbpUnLostCard.Controls.Add(this.label13);
            this.tbpUnLostCard.Controls.Add(this.grpUnLostCard);
            this.tbpUnLostCard.Controls.Add(this.btnUnLostCardCertain);
            this.tbpUnLostCard.Location = new System.Drawing.Point(4, 23);
            this.tbpUnLostCard.Name = "tbpUnLostCard";
            this.tbpUnLostCard.Size = new System.Drawing.Size(566, 285);
            this.tbpUnLostCard.TabIndex = 2;
            this.tbpUnLostCard.Text = "解挂失";
            // 
            // txtVerfyNO
            // 
            this.txtVerfyNO.Location = new System.Drawing.Point(193, 220);
            this.txtVerfyNO.MaxLength = 8;
            this.txtVerfyNO.Name = "txtVerfyNO";
            this.txtVerfyNO.Size = new System.Drawing.Size(139, 23);
            this.txtVerfyNO.TabIndex = 3;
            this.txtVerfyNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVerfyNO_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(136, 225);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(63, 14);
            this.label22.TabIndex = 15;
            this.label22.Text = "验证码：";
            // 
            // txtUnLostCardPerson
            // 
            this.txtUnLostCardPerson.Location = new System.Drawing.Point(193, 185);
            this.txtUnLostCardPerson.Name = "txtUnLostCardPerson";
            this.txtUnLostCardPerson.Size = new System.Drawing.Size(139, 23);
            this.txtUnLostCardPerson.TabIndex = 2;
            this.txtUnLostCardPerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnLostCardPerson_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(108, 191);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 14);
            this.label13.TabIndex = 13;
            this.label13.Text = "解除挂失人：";
            // 
            // grpUnLostCard
            // 
            this.grpUnLostCard.Controls.Add(this.txtUnLostCardReason);
            this.grpUnLostCard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpUnLostCard.Location = new System.Drawing.Point(108, 37);
            this.grpUnLostCard.Name = "grpUnLostCard";
            this.grpUnLostCard.Size = new System.Drawing.Size(296, 141);
            this.grpUnLostCard.TabIndex = 0;
            this.grpUnLostCard.TabStop = false;
            this.grpUnLostCard.Text = "解挂失原因";
            // 
            // txtUnLostCardReason
            // 
            this.txtUnLostCardReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUnLostCardReason.Location = new System.Drawing.Point(3, 17);
            this.txtUnLostCardReason.Multiline = true;
            this.txtUnLostCardReason.Name = "txtUnLostCardReason";
            this.txtUnLostCardReason.Size = new System.Drawing.Size(290, 121);
            this.txtUnLostCardReason.TabIndex = 1;
            this.txtUnLostCardReason.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnLostCardReason_KeyPress);
            // 
            // btnUnLostCardCertain
            // 
            this.btnUnLostCardCertain.Location = new System.Drawing.Point(346, 213);
            this.btnUnLostCardCertain.Name = "btnUnLostCardCertain";
            this.btnUnLostCardCertain.Size = new System.Drawing.Size(58, 30);
            this.btnUnLostCardCertain.TabIndex = 4;
            this.btnUnLostCardCertain.Text = "确认";
            this.btnUnLostCardCertain.UseVisualStyleBackColor = true;
            this.btnUnLostCardCertain.Click += new System.EventHandler(this.btnUnLostCardCertain_Click);
            // 
            // tbpLockCard
            // 
            this.tbpLockCard.BackColor = System.Drawing.SystemColors.Control;
            this.tbpLockCard.Controls.Add(this.btnLockCardCertain);
            this.tbpLockCard.Controls.Add(this.txtLockCardPerson);
            this.tbpLockCard.Controls.Add(this.label14);
            this.tbpLockCard.Controls.Add(this.grpLockCardReason);
            this.tbpLockCard.Location = new System.Drawing.Point(4, 23);
            this.tbpLockCard.Name = "tbpLockCard";
            this.tbpLockCard.Size = new System.Drawing.Size(566, 285);
            this.tbpLockCard.TabIndex = 3;
            this.tbpLockCard.Text = "锁卡";
            // 
            // btnLockCardCertain
            // 
            this.btnLockCardCertain.Location = new System.Drawing.Point(308, 201);
            this.btnLockCardCertain.Name = "btnLockCardCertain";
            this.btnLockCardCertain.Size = new System.Drawing.Size(66, 28);
            this.btnLockCardCertain.TabIndex = 2;
            this.btnLockCardCertain.Text = "确认";
            this.btnLockCardCertain.UseVisualStyleBackColor = true;
            this.btnLockCardCertain.Click += new System.EventHandler(this.btnLockCardCertain_Click);
            // 
            // txtLockCardPerson
            // 
            this.txtLockCardPerson.Location = new System.Drawing.Point(177, 203);
            this.txtLockCardPerson.Name = "txtLockCardPerson";
            this.txtLockCardPerson.Size = new System.Drawing.Size(114, 23);
            this.txtLockCardPerson.TabIndex = 1;
            this.txtLockCardPerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLockCardPerson_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(92, 209);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 14);
            this.label14.TabIndex = 8;
            this.label14.Text = "请求锁卡人：";
            // 
            // grpLockCardReason
            // 
            this.grpLockCardReason.Controls.Add(this.txtLockReason);
            this.grpLockCardReason.ForeColor = System.Drawing.Color.Black;
            this.grpLockCardReason.Location = new System.Drawing.Point(90, 41);
            this.grpLockCardReason.Name = "grpLockCardReason";
            this.grpLockCardReason.Size = new System.Drawing.Size(284, 152);
            this.grpLockCardReason.TabIndex = 0;
            this.grpLockCardReason.TabStop = false;
            this.grpLockCardReason.Text = "锁卡原因";
            // 
            // txtLockReason
            // 
            this.txtLockReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLockReason.Location = new System.Drawing.Point(3, 17);
            this.txtLockReason.Multiline = true;
            this.txtLockReason.Name = "txtLockReason";
            this.txtLockReason.Size = new System.Drawing.Size(278, 132);
            this.txtLockReason.TabIndex = 8;
            this.txtLockReason.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLockReason_KeyPress);
            // 
            // tbpUnLockCard
            // 
            this.tbpUnLockCard.BackColor = System.Drawing.SystemColors.Control;
            this.tbpUnLockCard.Controls.Add(this.btnUnLockCertain);
            this.tbpUnLockCard.Controls.Add(this.txtUnLockPerson);
            this.tbpUnLockCard.Controls.Add(this.label15);
            this.tbpUnLockCard.Controls.Add(this.gpbUnlockReason);
            this.tbpUnLockCard.Location = new System.Drawing.Point(4, 23);
            this.tbpUnLockCard.Name = "tbpUnLockCard";
            this.tbpUnLockCard.Size = new System.Drawing.Size(566, 285);
            this.tbpUnLockCard.TabIndex = 4;
            this.tbpUnLockCard.Text = "解锁";
            // 
            // btnUnLockCertain
            // 
            this.btnUnLockCertain.Location = new System.Drawing.Point(305, 217);
            this.btnUnLockCertain.Name = "btnUnLockCertain";
            this.btnUnLockCertain.Size = new System.Drawing.Size(67, 28);
            this.btnUnLockCertain.TabIndex = 2;
            this.btnUnLockCertain.Text = "确认";
            this.btnUnLockCertain.UseVisualStyleBackColor = true;
            this.btnUnLockCertain.Click += new System.EventHandler(this.btnUnLockCertain_Click);
            // 
            // txtUnLockPerson
            // 
            this.txtUnLockPerson.Location = new System.Drawing.Point(177, 219);
            this.txtUnLockPerson.Name = "txtUnLockPerson";
            this.txtUnLockPerson.Size = new System.Drawing.Size(110, 23);
            this.txtUnLockPerson.TabIndex = 1;
            this.txtUnLockPerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnLockPerson_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(97, 224);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(91, 14);
            this.label15.TabIndex = 10;
            this.label15.Text = "请求解锁人：";
            // 
            // gpbUnlockReason
            // 
            this.gpbUnlockReason.Controls.Add(this.txtUnLockReason);
            this.gpbUnlockReason.ForeColor = System.Drawing.Color.Black;
            this.gpbUnlockReason.Location = new System.Drawing.Point(94, 48);
            this.gpbUnlockReason.Name = "gpbUnlockReason";
            this.gpbUnlockReason.Size = new System.Drawing.Size(278, 157);
            this.gpbUnlockReason.TabIndex = 0;
            this.gpbUnlockReason.TabStop = false;
            this.gpbUnlockReason.Text = "解锁原因";
            // 
            // txtUnLockReason
            // 
            this.txtUnLockReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUnLockReason.Location = new System.Drawing.Point(3, 17);
            this.txtUnLockReason.Multiline = true;
            this.txtUnLockReason.Name = "txtUnLockReason";
            this.txtUnLockReason.Size = new System.Drawing.Size(272, 137);
            this.txtUnLockReason.TabIndex = 9;
            this.txtUnLockReason.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnLockReason_KeyPress);
            // 
            // tbpChangPasw
            // 
            this.tbpChangPasw.BackColor = System.Drawing.SystemColors.Control;
            this.tbpChangPasw.Controls.Add(this.btnChangePwdCertain);
            this.tbpChangPasw.Controls.Add(this.gpbChangePassword);
            this.tbpChangPasw.Location = new System.Drawing.Point(4, 23);
            this.tbpChangPasw.Name = "tbpChangPasw";
            this.tbpChangPasw.Size = new System.Drawing.Size(566, 285);
            this.tbpChangPasw.TabIndex = 5;
            this.tbpChangPasw.Text = "修改密码";
            // 
            // btnChangePwdCertain
            // 
            this.btnChangePwdCertain.Location = new System.Drawing.Point(339, 224);
            this.btnChangePwdCertain.Name = "btnChangePwdCertain";
            this.btnChangePwdCertain.Size = new System.Drawing.Size(75, 28);
            this.btnChangePwdCertain.TabIndex = 4;
            this.btnChangePwdCertain.Text = "确认";
            this.btnChangePwdCertain.UseVisualStyleBackColor = true;
            this.btnChangePwdCertain.Click += new System.EventHandler(this.btnChangePwdCertain_Click);
            // 
            // gpbChangePassword
            // 
            this.gpbChangePassword.Controls.Add(this.txtOldPassword);
            this.gpbChangePassword.Controls.Add(this.label8);
            this.gpbChangePassword.Controls.Add(this.txtConfirmPassword);
            this.gpbChangePassword.Controls.Add(this.label18);
            this.gpbChangePassword.Controls.Add(this.txtNewPassword);
            this.gpbChangePassword.Controls.Add(this.label17);
            this.gpbChangePassword.ForeColor = System.Drawing.Color.Black;
            this.gpbChangePassword.Location = new System.Drawing.Point(133, 62);
            this.gpbChangePassword.Name = "gpbChangePassword";
            this.gpbChangePassword.Size = new System.Drawing.Size(281, 156);
            this.gpbChangePassword.TabIndex = 0;
            this.gpbChangePassword.TabStop = false;
            this.gpbChangePassword.Text = "修改密码信息";
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Location = new System.Drawing.Point(93, 29);
            this.txtOldPassword.MaxLength = 20;
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.Size = new System.Drawing.Size(167, 23);
            this.txtOldPassword.TabIndex = 1;
            this.txtOldPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOldPassword_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(30, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 14;
            this.label8.Text = "旧密码：";
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new System.Drawing.Point(92, 113);
            this.txtConfirmPassword.MaxLength = 20;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(168, 23);
            this.txtConfirmPassword.TabIndex = 3;
            this.txtConfirmPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConfirmPassword_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 118);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 14);
            this.label18.TabIndex = 12;
            this.label18.Text = "确认密码：";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(92, 71);
            this.txtNewPassword.MaxLength = 20;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(168, 23);
            this.txtNewPassword.TabIndex = 2;
            this.txtNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewPassword_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(30, 76);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 14);
            this.label17.TabIndex = 10;
            this.label17.Text = "新密码：";
            // 
            // tbpResetPasw
            // 
            this.tbpResetPasw.BackColor = System.Drawing.SystemColors.Control;
            this.tbpResetPasw.Controls.Add(this.btnResetPwdCertain);
            this.tbpResetPasw.Controls.Add(this.gpbResetPassword);
            this.tbpResetPasw.Location = new System.Drawing.Point(4, 23);
            this.tbpResetPasw.Name = "tbpResetPasw";
            this.tbpResetPasw.Size = new System.Drawing.Size(566, 285);
            this.tbpResetPasw.TabIndex = 6;
            this.tbpResetPasw.Text = "重置密码";
            // 
            // btnResetPwdCertain
            // 
            this.btnResetPwdCertain.Location = new System.Drawing.Point(320, 214);
            this.btnResetPwdCertain.Name = "btnResetPwdCertain";
            this.btnResetPwdCertain.Size = new System.Drawing.Size(75, 28);
            this.btnResetPwdCertain.TabIndex = 3;
            this.btnResetPwdCertain.Text = "确认";
            this.btnResetPwdCertain.UseVisualStyleBackColor = true;
            this.btnResetPwdCertain.Click += new System.EventHandler(this.btnResetPwdCertain_Click);
            // 
            // gpbResetPassword
            // 
            this.gpbResetPassword.Controls.Add(this.txtConfirmResetPwd);
            this.gpbResetPassword.Controls.Add(this.label20);
            this.gpbResetPassword.Controls.Add(this.txtResetNewPwd);
            this.gpbResetPassword.Controls.Add(this.label19);
            this.gpbResetPassword.ForeColor = System.Drawing.Color.Black;
            this.gpbResetPassword.Location = new System.Drawing.Point(119, 67);
            this.gpbResetPassword.Name = "gpbResetPassword";
            this.gpbResetPassword.Size = new System.Drawing.Size(276, 129);
            this.gpbResetPassword.TabIndex = 0;
            this.gpbResetPassword.TabStop = false;
            this.gpbResetPassword.Text = "重置密码信息";
            // 
            // txtConfirmResetPwd
            // 
            this.txtConfirmResetPwd.Location = new System.Drawing.Point(86, 83);
            this.txtConfirmResetPwd.MaxLength = 20;
            this.txtConfirmResetPwd.Name = "txtConfirmResetPwd";
            this.txtConfirmResetPwd.PasswordChar = '*';
            this.txtConfirmResetPwd.Size = new System.Drawing.Size(169, 23);
            this.txtConfirmResetPwd.TabIndex = 2;
            this.txtConfirmResetPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConfirmResetPwd_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 88);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 14);
            this.label20.TabIndex = 10;
            this.label20.Text = "确认密码：";
            // 
            // txtResetNewPwd
            // 
            this.txtResetNewPwd.Location = new System.Drawing.Point(85, 35);
            this.txtResetNewPwd.MaxLength = 20;
            this.txtResetNewPwd.Name = "txtResetNewPwd";
            this.txtResetNewPwd.PasswordChar = '*';
            this.txtResetNewPwd.Size = new System.Drawing.Size(170, 23);
            this.txtResetNewPwd.TabIndex = 1;
            this.txtResetNewPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtResetNewPwd_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(22, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 14);
            this.label19.TabIndex = 8;
            this.label19.Text = "新密码：";
            // 
            // tbpLogoutCard
            // 
            this.tbpLogoutCard.BackColor = System.Drawing.SystemColors.Control;
            this.tbpLogoutCard.Controls.Add(this.btnCancelCardCertain);
            this.tbpLogoutCard.Controls.Add(this.txtCancelCardPerson);
            this.tbpLogoutCard.Controls.Add(this.label21);
            this.tbpLogoutCard.Controls.Add(this.gpbCancelCardReason);
            this.tbpLogoutCard.Location = new System.Drawing.Point(4, 23);
            this.tbpLogoutCard.Name = "tbpLogoutCard";
            this.tbpLogoutCard.Size = new System.Drawing.Size(566, 285);
            this.tbpLogoutCard.TabIndex = 7;
            this.tbpLogoutCard.Text = "销卡";
            // 
            // btnCancelCardCertain
            // 
            this.btnCancelCardCertain.Location = new System.Drawing.Point(345, 201);
            this.btnCancelCardCertain.Name = "btnCancelCardCertain";
            this.btnCancelCardCertain.Size = new System.Drawing.Size(63, 28);
            this.btnCancelCardCertain.TabIndex = 2;
            this.btnCancelCardCertain.Text = "确认";
            this.btnCancelCardCertain.UseVisualStyleBackColor = true;
            this.btnCancelCardCertain.Click += new System.EventHandler(this.btnCancelCardCertain_Click);
            // 
            // txtCancelCardPerson
            // 
            this.txtCancelCardPerson.Location = new System.Drawing.Point(218, 205);
            this.txtCancelCardPerson.Name = "txtCancelCardPerson";
            this.txtCancelCardPerson.Size = new System.Drawing.Size(109, 23);
            this.txtCancelCardPerson.TabIndex = 1;
            this.txtCancelCardPerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCancelCardPerson_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(132, 211);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(91, 14);
            this.label21.TabIndex = 10;
            this.label21.Text = "请求销卡人：";
            // 
            // gpbCancelCardReason
            // 
            this.gpbCancelCardReason.Controls.Add(this.txtCancelCardReason);
            this.gpbCancelCardReason.ForeColor = System.Drawing.Color.Black;
            this.gpbCancelCardReason.Location = new System.Drawing.Point(135, 57);
            this.gpbCancelCardReason.Name = "gpbCancelCardReason";
            this.gpbCancelCardReason.Size = new System.Drawing.Size(273, 138);
            this.gpbCancelCardReason.TabIndex = 0;
            this.gpbCancelCardReason.TabStop = false;
            this.gpbCancelCardReason.Text = "销卡原因";
            // 
            // txtCancelCardReason
            // 
            this.txtCancelCardReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCancelCardReason.Location = new System.Drawing.Point(3, 17);
            this.txtCancelCardReason.Multiline = true;
            this.txtCancelCardReason.Name = "txtCancelCardReason";
            this.txtCancelCardReason.Size = new System.Drawing.Size(267, 118);
            this.txtCancelCardReason.TabIndex = 10;
            this.txtCancelCardReason.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCancelCardReason_KeyPress);
            // 
            // btnCitizenCard
            // 
            this.btnCitizenCard.Location = new System.Drawing.Point(362, 44);
            this.btnCitizenCard.Name = "btnCitizenCard";
            this.btnCitizenCard.Size = new System.Drawing.Size(72, 25);
            this.btnCitizenCard.TabIndex = 18;
            this.btnCitizenCard.Text = "市民卡";
            this.btnCitizenCard.UseVisualStyleBackColor = true;
            this.btnCitizenCard.Click += new System.EventHandler(this.btnCitizenCard_Click);
            // 
            // axSSCardCRW
            // 
            this.axSSCardCRW.Enabled = true;
            this.axSSCardCRW.Location = new System.Drawing.Point(37, 50);
            this.axSSCardCRW.Name = "axSSCardCRW";
            this.axSSCardCRW.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSSCardCRW.OcxState")));
            this.axSSCardCRW.Size = new System.Drawing.Size(48, 23);
            this.axSSCardCRW.TabIndex = 86;
            // 
            // frmHealthCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1018, 568);
            this.Controls.Add(this.tbcCardManage);
            this.Controls.Add(this.gpbPatientInfo);
            this.Controls.Add(this.gpbCardInfo);
            this.Controls.Add(this.pgbCardSearch);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHealthCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "健康卡管理界面";
            this.Load += new System.EventHandler(this.frmHealthCard_Load);
            this.pgbCardSearch.ResumeLayout(false);
            this.pgbCardSearch.PerformLayout();
            this.gpbCardInfo.ResumeLayout(false);
            this.gpbPatientInfo.ResumeLayout(false);
            this.gpbPatientInfo.PerformLayout();
            this.tbcCardManage.ResumeLayout(false);
            this.tbpChangCard.ResumeLayout(false);
            this.tbpChangCard.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tbpLostCard.ResumeLayout(false);
            this.tbpLostCard.PerformLayout();
            this.grpLostCard.ResumeLayout(false);
            this.grpLostCard.PerformLayout();
            this.tbpUnLostCard.ResumeLayout(false);
            this.tbpUnLostCard.PerformLayout();
            this.grpUnLostCard.ResumeLayout(false);
            this.grpUnLostCard.PerformLayout();
            this.tbpLockCard.ResumeLayout(false);
            this.tbpLockCard.PerformLayout();
            this.grpLockCardReason.ResumeLayout(false);
            this.grpLockCardReason.PerformLayout();
            this.tbpUnLockCard.ResumeLayout(false);
            this.tbpUnLockCard.PerformLayout();
            this.gpbUnlockReason.ResumeLayout(false);
            this.gpbUnlockReason.PerformLayout();
            this.tbpChangPasw.ResumeLayout(false);
            this.gpbChangePassword.ResumeLayout(false);
            this.gpbChangePassword.PerformLayout();
            this.tbpResetPasw.ResumeLayout(false);
            this.gpbResetPassword.ResumeLayout(false);
            this.gpbResetPassword.PerformLayout();
            this.tbpLogoutCard.ResumeLayout(false);
            this.tbpLogoutCard.PerformLayout();
            this.gpbCancelCardReason.ResumeLayout(false);
            this.gpbCancelCardReason.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axSSCardCRW)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// 创建业务层接口对象
        /// </summary>
		public override void CreateController()
		{
            // Creates the controller that every handler below casts objController to; a controller
            // of another type would make those casts throw.
            objController = new jalmeDor.Opd.Register.Gui.clsCtl_HealthCardControl();
			// Hands this form to the controller; the controller methods called later take no
			// arguments, so they work on the form given here.
			objController.Set_GUI_Apperance(this);
		}
        #region 事件
        #region 查询按钮
        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">点击事件</param>
        private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// A search by card number wins, but only for the types 健康卡 and 市民卡 (mode 1); otherwise
			// both ID fields must be filled (mode 2). With type 内部就诊卡, a card number and blank ID
			// fields, nothing happens and no message is shown. Reset runs before each search so
			// the previous results don't remain.
			if (txtPatientCardNo.Text.Trim()!=""&&(cobCardType.txtValuse.Trim()=="健康卡"||cobCardType.txtValuse.Trim()=="市民卡"))
			{
                ((clsCtl_HealthCardControl)objController).Reset();
				((clsCtl_HealthCardControl)objController).m_setPatientInfoByIDCard(1);
			}
			else if(txtIDCardNumber.Text.Trim()!=""&&cobIDCardType.txtValuse.Trim()!="")
			{
                ((clsCtl_HealthCardControl)objController).Reset();
				((clsCtl_HealthCardControl)objController).m_setPatientInfoByIDCard(2);
			}
		}
        #endregion
        #region 卡号跟踪
        /// <summary>
        /// 卡号跟踪
        /// </summary>
        /// <param name="sender">文本框</param>
        /// <param name="e">KeyPress事件</param>
        private void txtPatientCardNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (int)Keys.Enter)
			{
                // A blank number leaves the current results untouched, since Reset is never
                // reached.
                if (txtPatientCardNo.Text.Trim() == "")
                {
                    return;
                }
                // Internal card numbers are converted by clsPatientCardTool and written back into
                // the box, so the lookup and the operator both see the converted number.
                if (cobCardType.txtValuse.Trim() == "内部就诊卡")
                {
                    txtPatientCardNo.Text = clsPatientCardTool.m_strGetPatientCard(txtPatientCardNo.Text.Trim());
                }
                ((clsCtl_HealthCardControl)objController).Reset();
				((clsCtl_HealthCardControl)objController).m_mthGetInfoByCardNO();
				// For 健康卡 and 市民卡 focus moves to the search button, so a second Enter runs
				// btnSearch_Click; other types rely on the lookup just done.
				if ((cobCardType.txtValuse.Trim()=="健康卡"||cobCardType.txtValuse.Trim()=="市民卡")	&&	txtPatientCardNo.Text.Trim()!="")
				{
					btnSearch.Focus();
				}
			}
		}
        #endregion
        #region 光标跳转
        /// <summary>
        /// 卡类型
        /// </summary>
        /// <param name="sender">下拉列表</param>
        /// <param name="e">KeyPress事件</param>
        private void cboCardType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (int)Keys.Enter)
			{
                // Turns Enter into a Tab key press so focus moves on in tab order.
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}
        /// <summary>
        /// 证件号跟踪
        /// </summary>
        /// <param name="sender">文本框</param>
        /// <param name="e">KeyPress事件</param>
        private void txtIDCardNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (int)Keys.Enter)
			{
                // Enter with no ID type sends the operator back to the type picker and without one
                // no ID search can run.
                if (cobIDCardType.txtValuse.Trim() == "")
                {
                    this.cobIDCardType.Focus();
                    return;
                }
                if (txtIDCardNumber.Text.Trim() == "")
                {
                    txtIDCardNumber.Focus();
                    return;
                }
                // With both fields filled, Tab moves from txtIDCardNumber (TabIndex 4) to
                // btnSearch (TabIndex 5).
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}
		/// <summary>
		/// 证件类型
		/// </summary>
		/// <param name="sender">下拉列表</param>
		/// <param name="e">KeyPress事件</param>
		private void cobIDCardType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (int)Keys.Enter)
			{
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}
        #endregion
        #region 换卡按钮
        /// <summary>
        /// 换卡按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">点击事件</param>
        private void btnChangeCard_Click(object sender, System.EventArgs e)
		{
			// Checks run in a fixed order and stop at the first failure: new card number, then
			// code, reason and applicant. The code is demanded only when the new number is exactly
			// 16 characters: a 16-character number with a blank code is refused, while a
			// 12-character number goes on without one. The controller is called only when the list
			// has rows and a card is shown in txtCardNo; otherwise nothing happens and no message
			// appears.
			if (txtNewCardNo.Text.Trim()=="")
			{
				MessageBox.Show("请输入新卡卡号！");
				txtNewCardNo.Focus();
			}
			else if(txtVerfyNumber.Text.Trim()==""&&txtNewCardNo.Text.Trim().Length==16)
			{
				MessageBox.Show("请输入新卡验证码！");
				txtNewCardNo.Focus();
			}
			else if(txtChangeCardReason.Text.Trim()=="")
			{
				MessageBox.Show("请填写换卡原因！");
				txtChangeCardReason.Focus();
			}
			else if(txtApplyPerson.Text.Trim()=="")
			{
				MessageBox.Show("请填写换卡人姓名！");
				txtApplyPerson.Focus();
			}
			else if (lvwPatientInfo.Items.Count>0&&this.txtCardNo.Text.Trim()!="")
			{
                ((clsCtl_HealthCardControl)objController).m_mthChangeNewCard();
			}
		}
        #endregion
        #region 列表单击
        /// <summary>
        /// 列表单击
        /// </summary>
        /// <param name="sender">listview</param>
        /// <param name="e">SelectedIndexChanged事件</param>
        private void lvwPatientInfo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            ((clsCtl_HealthCardControl)objController).m_mthViewPatientInfo();
		}
        /// <summary>
        /// 列表单击
        /// </summary>
        /// <param name="sender">listview</param>
        /// <param name="e">Click事件</param>
        private void lvwPatientInfo_Click(object sender, System.EventArgs e)
		{
            ((clsCtl_HealthCardControl)objController).m_mthViewPatientInfo();
		}
        #endregion

        #region 挂失确认按钮
        /// <summary>
        /// 挂失确认按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">点击事件</param>
        private void btnLostCardCertain_Click(object sender, System.EventArgs e)
		{
			// Does nothing, silently, until a card has been chosen in the list and its number
			// shown in txtCardNo.
			if (this.txtCardNo.Text.Trim()!="")
			{
                ((clsCtl_HealthCardControl)objController).m_mthLostCard();
			}
		}
        #endregion
        #region 解挂失确认按钮
        /// <summary>
        /// 解挂失确认按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">点击事件</param>
        private void btnUnLostCardCertain_Click(object sender, System.EventArgs e)
		{
			// Same gate as the other confirm buttons: a card must be shown in txtCardNo.
			if (this.txtCardNo.Text.Trim()!="")
			{
                ((clsCtl_HealthCardControl)objController).m_mthUnLostCard();
			}
		}
        #endregion
        #region 锁卡确认按钮
        /// <summary>
        /// 锁卡确认按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">点击事件</param>
        private void btnLockCardCertain_Click(object sender, System.EventArgs e)
		{
			// Same gate: without a card number shown nothing is locked and no message is shown.
			if (this.txtCardNo.Text.Trim()!="")
			{
                ((clsCtl_HealthCardControl)objController).m_mthLockCard();
			}
		}
        #endregion
        #region 加载
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender">窗体</param>
        /// <param name="e">Load事件</param>
        private void frmHealthCard_Load(object sender, System.EventArgs e)
		{
            // Sets the card number length for the default type 内部就诊卡 chosen at the end of this
            // method; cobCardType_m_evtChange sets it again whenever the type changes.
            txtPatientCardNo.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            //初始化lvwPatientInfo
			lvwPatientInfo.Columns.Add("卡号",130,HorizontalAlignment.Center);
			lvwPatientInfo.Columns.Add("卡类型",70,HorizontalAlignment.Center);
			lvwPatientInfo.Columns.Add("卡状态",80,HorizontalAlignment.Center);
			lvwPatientInfo.Columns.Add("姓名",90,HorizontalAlignment.Center);
			lvwPatientInfo.Columns.Add("性别",70,HorizontalAlignment.Center);
			lvwPatientInfo.Columns.Add("出生日期",110,HorizontalAlignment.Center);
			lvwPatientInfo.Columns.Add("证件号码",160,HorizontalAlignment.Center);
			lvwPatientInfo.Columns.Add("证件类型",100,HorizontalAlignment.Center);
			lvwPatientInfo.Columns.Add("家庭地址",200,HorizontalAlignment.Center);
			// Width 1 keeps the issuing institution code in each row while leaving the column
			// almost invisible.
			lvwPatientInfo.Columns.Add("发卡机构代码",1,HorizontalAlignment.Center);
			
			// Each reason box starts with the action's name, so an operator can confirm without
			// typing a reason; the focus handlers put the caret after this text.
			this.txtChangeCardReason.Text = "换卡";             
			this.txtLostCardReason.Text = "挂失";           
			this.txtUnLostCardReason.Text = "解挂失";       
			this.txtLockReason.Text = "锁卡";       
			this.txtUnLockReason.Text = "解锁";   
			this.txtCancelCardReason.Text = "销卡";
			//设置光标
            this.cobCardType.txtValuse = "内部就诊卡";
            // Places the cursor in the card number box so the operator can scan or type at once.
            this.txtPatientCardNo.Select();
		}
        #endregion
        #region 解锁确认按钮
        /// <summary>
        /// 解锁确认按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">点击事件</param>
        private void btnUnLockCertain_Click(object sender, System.EventArgs e)
		{
			// Same gate as the other confirm buttons: a card must be shown in txtCardNo.
			if (this.txtCardNo.Text.Trim()!="")
			{
                ((clsCtl_HealthCardControl)objController).m_mthUnLockCard();
			}
		}
        #endregion
        #region 销卡确认按钮
        /// <summary>
        /// 销卡确认按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">点击事件</param>
        private void btnCancelCardCertain_Click(object sender, System.EventArgs e)
		{
			// Same gate: without a card number shown nothing is cancelled and no message is shown.
			if (this.txtCardNo.Text.Trim()!="")
			{
                ((clsCtl_HealthCardControl)objController).m_mthLogoutCard();
			}
		}
        #endregion
        #region 修改密码确认按钮
        /// <summary>
        /// 修改密码确认按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">点击事件</param>
        private void btnChangePwdCertain_Click(object sender, System.EventArgs e)
		{
			// Checks run in order: new password present, then both entries equal, then a card
			// shown. Comparison uses trimmed text, so "abc " and "abc" count as equal. This
			// handler does not look at txtOldPassword.
			if (this.txtNewPassword.Text.Trim()=="")
			{
				MessageBox.Show("请输入新密码！");
			}
			else if (this.txtNewPassword.Text.Trim()!=this.txtConfirmPassword.Text.Trim())
			{
				MessageBox.Show("两次输入的新密码不一致!");
				this.txtConfirmPassword.Focus();
			}
			else if (this.txtCardNo.Text.Trim()!="")
			{
                ((clsCtl_HealthCardControl)objController).m_mthChangePassword();
			}
		}
        #endregion
        #region 重置密码按钮
        /// <summary>
        /// 重置密码按钮
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">点击事件</param>
        private void btnResetPwdCertain_Click(object sender, System.EventArgs e)
		{
			// Same checks as the change-password button, on the reset fields: trimmed entries must
			// be non-empty and equal, and a card must be shown.
			if (this.txtResetNewPwd.Text.Trim()=="")
			{
				MessageBox.Show("请输入新密码！");
			}
			else if (this.txtResetNewPwd.Text.Trim()!=this.txtConfirmResetPwd.Text.Trim())
			{
				MessageBox.Show("两次输入的新密码不一致!");
				this.txtConfirmResetPwd.Focus();
			}
			else if (this.txtCardNo.Text.Trim()!="")
			{
                ((clsCtl_HealthCardControl)objController).m_mthResetPassword();
			}
		}
        #endregion
        #region 卡号跟踪
        /// <summary>
        /// 卡号跟踪
        /// </summary>
        /// <param name="sender">文本框</param>
        /// <param name="e">KeyPress事件</param>
        private void txtNewCardNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (int)Keys.Enter)
            {
                // A 24-character entry is taken as card number plus verification code: the first
                // 16 characters become the number and the last 8 the code. Any other length is
                // left as it is.
                string s = txtNewCardNo.Text.Trim();
                if (s.Length == 24)
                {
                    // Writing 16 characters raises txtNewCardNo_TextChanged, which disables the
                    // box until btnCancel is pressed.
                    txtNewCardNo.Text = s.Substring(0, 16);
                    txtVerfyNumber.Text = s.Substring(16, 8);
                }
                this.txtChangeCardReason.Focus();
                // Puts the caret after the trimmed prefilled reason, for example after the two
                // characters of 换卡, so the operator can add to it.
                this.txtChangeCardReason.SelectionStart = txtChangeCardReason.Text.Trim().Length; 
            }
        }
		/// <summary>
		/// Enter after the code skips straight to the reason box, the same as after the card
		/// number.
		/// </summary>
		private void txtVerfyNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (int)Keys.Enter)
			{
				this.txtChangeCardReason.Focus();
                this.txtChangeCardReason.SelectionStart = txtChangeCardReason.Text.Trim().Length; 
			}
		}
        #endregion
        #region 光标跳转
        /// <summary>
        /// 光标跳转
        /// </summary>
        /// <param name="sender">文本框</param>
        /// <param name="e">KeyPress事件</param>
        private void txtApplyPerson_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(int)Keys.Enter)
			{
				// Enter on the applicant name moves focus to the confirm button, so the next Enter
				// triggers the replacement.
				this.btnChangeCard.Focus();
			}
		}
		/// <summary>
		/// Tab goes from the reason box to txtApplyPerson, the next control in tab order.
		/// </summary>
		private void txtChangeCardReason_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar ==(int)Keys.Enter)
			{
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// On the lost-card page Enter moves from reason to person, then to the confirm button.
		/// </summary>
		private void txtLostCardReason_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar ==(int)Keys.Enter)
			{
				this.txtLostCardPerson.Focus();
			}
		}

		private void txtLostCardPerson_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar ==(int)Keys.Enter)
			{
				this.btnLostCardCertain.Focus();
			}
		}

		/// <summary>
		/// On the lost-report cancel page Enter moves from reason to person; the two Tab handlers
		/// below then move to the code box (TabIndex 3) and the confirm button (TabIndex 4).
		/// </summary>
		private void txtUnLostCardReason_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar ==(int)Keys.Enter)
			{
				this.txtUnLostCardPerson.Focus();
			}
		}

		private void txtUnLostCardPerson_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar ==(int)Keys.Enter)
			{
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		private void txtVerfyNO_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar ==(int)Keys.Enter)
			{
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// On the lock page Enter moves from reason to person, and Tab from the person box
		/// (TabIndex 1) reaches the confirm button (TabIndex 2).
		/// </summary>
		private void txtLockReason_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar ==(int)Keys.Enter)
			{
				this.txtLockCardPerson.Focus();
			}
		}

		private void txtLockCardPerson_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar ==(int)Keys.Enter)
			{
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// On the unlock page Enter moves from reason to person, and Tab from the person box
		/// reaches the confirm button.
		/// </summary>
		private void txtUnLockReason_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(int)Keys.Enter)
			{
				this.txtUnLockPerson.Focus();
			}
		}

		private void txtUnLockPerson_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(int)Keys.Enter)
			{
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// Within the password group, Tab follows TabIndex 1, 2, 3: old, new, then confirm; the
		/// confirm box sends focus to the button.
		/// </summary>
		private void txtOldPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(int)Keys.Enter)
			{
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		private void txtNewPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(int)Keys.Enter)
			{
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		private void txtConfirmPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(int)Keys.Enter)
			{
				this.btnChangePwdCertain.Focus();
			}
		}

		/// <summary>
		/// Tab moves from the new reset password to its confirmation, whose Enter focuses the reset
		/// button.
		/// </summary>
		private void txtResetNewPwd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(int)Keys.Enter)
			{
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		private void txtConfirmResetPwd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(int)Keys.Enter)
			{
				this.btnResetPwdCertain.Focus();
			}
		}

		/// <summary>
		/// On the cancel-card page Enter moves from reason to person, and Tab from the person box
		/// reaches the confirm button.
		/// </summary>
		private void txtCancelCardReason_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(int)Keys.Enter)
			{
				this.txtCancelCardPerson.Focus();
			}
		}

		private void txtCancelCardPerson_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==(int)Keys.Enter)
			{
                System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}
        #endregion
        /// <summary>
        /// cobCardType_m_evtChange 卡类型改变
        /// </summary>
        /// <param name="sender">卡类型控件</param>
        /// <param name="e">改变事件</param>
        private void cobCardType_m_evtChange(object sender, EventArgs e)
        {
            // Internal cards use the tool's length; every other type allows 16 characters.
            // Changing MaxLength limits later typing only and does not cut text already in the
            // box.
            if (cobCardType.txtValuse.Trim() == "内部就诊卡")
            {
                txtPatientCardNo.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            }
            else
            {
                txtPatientCardNo.MaxLength = 16;
            }
            // Moves from the picker (TabIndex 1) to the card number box (TabIndex 2).
            System.Windows.Forms.SendKeys.Send("{TAB}");
        }
        /// <summary>
        /// cobIDCardType_m_evtChange 证件类型改变
        /// </summary>
        /// <param name="sender">证件类型控件</param>
        /// <param name="e">改变事件</param>
        private void cobIDCardType_m_evtChange(object sender, EventArgs e)
        {
            // After an ID type is chosen, focus goes straight to the ID number box.
            txtIDCardNumber.Focus();
        }

        private void txtNewCardNo_TextChanged(object sender, EventArgs e)
        {
            // Once 16 or more characters are present the box is disabled, locking the number;
            // btnCancel is the only shown way to enable it again.
            if (txtNewCardNo.Text.Length >= 16)
            {
                txtNewCardNo.Enabled = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears only the card number and code; reason and applicant keep their text.
            txtNewCardNo.Enabled = true;
            txtNewCardNo.Text = "";
            txtVerfyNumber.Text = "";
        }

        private void tbcCardManage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Case numbers follow the order the pages were added in InitializeComponent, 0 replace
            // card through 7 cancel card; reordering the pages needs these cases changed too.
            int tabBookmark = this.tbcCardManage.SelectedIndex;        
            switch (tabBookmark)                                       
            {
                case 0:
                    // Replacement page: focus goes to the new card number, ready for a scan.
                    this.txtNewCardNo.Focus();
                    break;
                case 1:
                    this.txtLostCardReason.Focus();
                    // Reason pages put the caret after the prefilled reason text, as in
                    // txtNewCardNo_KeyPress.
                    this.txtLostCardReason.SelectionStart = txtLostCardReason.Text.Trim().Length; 
                    break;
                case 2:
                    this.txtUnLostCardReason.Focus();
                    this.txtUnLostCardReason.SelectionStart = txtUnLostCardReason.Text.Trim().Length; 
                    break;
                case 3:
                    this.txtLockReason.Focus();
                    this.txtLockReason.SelectionStart = txtLockReason.Text.Trim().Length; 
                    break;
                case 4:
                    this.txtUnLockReason.Focus();
                    this.txtUnLockReason.SelectionStart = txtUnLockReason.Text.Trim().Length; 
                    break;
                case 5:
                    // Password pages start at the first password box; they have no prefilled text.
                    this.txtOldPassword.Focus();
                    break;
                case 6:
                    this.txtResetNewPwd.Focus();
                    break;
                case 7:
                    // Cancel-card page: caret after the prefilled reason, like the other reason
                    // pages.
                    this.txtCancelCardReason.Focus();
                    this.txtCancelCardReason.SelectionStart = txtCancelCardReason.Text.Trim().Length; 
                    break;
            }
        }

        private void btnCitizenCard_Click(object sender, EventArgs e)
        {
            string p_strRet = string.Empty; 
            string p_strCardNo = string.Empty;
            // Two reads go through the controller with the reader control: the first gives a
            // status, the second the card number.
            p_strRet = ((clsCtl_HealthCardControl)objController).strGetSSCardInfo(axSSCardCRW, "1111", "<1111>");
            p_strCardNo = ((clsCtl_HealthCardControl)objController).strGetSSCardInfo(axSSCardCRW, "1001", "<卡号>");
            // The card is accepted only when the status is exactly "00" and a card number came
            // back; any other result shows one message and leaves the form unchanged.
            if (p_strRet != "00" || string.IsNullOrEmpty(p_strCardNo))
            {
                MessageBox.Show("读卡器是否可用或读卡器上无卡或卡未正确插放，请检查！", "系统提示");
                return;
            }
            else
            {
                ((clsCtl_HealthCardControl)objController).mthSetSSCarderInfo(axSSCardCRW);
                // After the controller has taken the card data from the reader, focus moves to the
                // replacement confirm button.
                this.btnChangeCard.Focus();
                return;
            }
        }
	}
}
#endregion
