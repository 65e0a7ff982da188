using System.Windows.Forms;
using jalmeDor.Base.Control;
using System.Drawing;
using Ins.PRIRORIX.Gui.DomainController;
namespace Ins.PRIRORIX.Gui
{
    public class frmRegiser : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlBtn;
        private Panel pnlMain;
        private Panel pnlInHos;
        private UCPanelEx ucPanelEx1;
        public UCTextBoxEx m_txttxtaae013;
        private Label label15;
        public UCTextBoxEx m_txthomeaddress;
        private Label label17;
        public UCTextBoxEx m_txtcontactpersonphone;
        private Label label18;
        public UCTextBoxEx m_txticd10diagid;
        private Label label20;
        public UCTextBoxEx m_txtmzdiagnose;
        private Label label22;
        public UCTextBoxEx m_txtcontactpersonfirstname;
        private Label label8;
        public UCTextBoxEx m_txttxtyke015;
        private Label label9;
        public UCTextBoxEx m_txtcasedoctor;
        private Label label10;
        public UCTextBoxEx m_txtoperemp;
        private Label label11;
        public UCTextBoxEx m_txtbinquname;
        private Label label12;
        public UCTextBoxEx m_txtInsSatatus;
        private Label label7;
        public UCTextBoxEx m_txtbedcode;
        private Label label6;
        public UCTextBoxEx m_txtlogindepname;
        private Label label5;
        public UCTextBoxEx m_txtrydate;
        private Label label4;
        public UCTextBoxEx m_txtInpatientid;
        private Label label3;
        private Label label2;
        private Label label1;
        private UCButtonEx btnTreatmentApproval;
        private UCButtonEx btnIdentification;
        private Panel pnlPatInsInfo;
        private UCPanelEx ucPanelEx2;
        public UCTextBoxEx m_txtPrm_aac006;
        private Label label13;
        private Label label16;
        private Label label14;
        public UCTextBoxEx m_txtPrm_aac004;
        public UCTextBoxEx m_mthPrm_aac003;
        private Label label19;
        public UCTextBoxEx m_txtPrm_aac001;
        private Label label21;
        public UCTextBoxEx m_txtPrm_aac002;
        private Label label23;
        private Label label24;
        public UCTextBoxEx m_txtPrm_aab019;
        private Label label25;
        public UCTextBoxEx m_txtPrm_aab004;
        public UCTextBoxEx m_txtPrm_ykc120;
        private Label label26;
        public UCTextBoxEx m_txtPrm_akc023;
        private Label label27;
        public UCTextBoxEx m_txtPrm_akc021;
        private Label label28;
        private Label label29;
        public UCTextBoxEx m_txtPrm_akc087;
        private Label label30;
        private Label label31;
        public UCTextBoxEx m_txtPrm_ake053;
        private Panel pnlReg;
        private UCPanelEx ucPnlReg;
        public UCTextBoxEx prm_ykd115;
        public UCTextBoxEx prm_akc023;
        private Label label42;
        public UCTextBoxEx prm_aab001;
        private Label label43;
        public UCTextBoxEx prm_aab004;
        private Label label44;
        private Label label45;
        public UCTextBoxEx prm_ykb065;
        public UCTextBoxEx prm_aac002;
        private Label label33;
        public UCTextBoxEx prm_aac003;
        private Label label39;
        public UCTextBoxEx prm_aac004;
        private Label label40;
        private Label label41;
        private Label label32;
        private Label label34;
        public UCTextBoxEx prm_aac001;
        public UCTextBoxEx prm_aka130;
        private Label label35;
        public UCTextBoxEx prm_akc190;
        private Label label36;
        public UCTextBoxEx prm_yab003;
        private Label label37;
        private Label label38;
        public UCButtonEx btnReg;
        public UCButtonEx btnBackRe;
        public UCTextBoxEx prm_yab139;
        public UCTextBoxEx prm_aac031;
        private Label label46;
        public UCTextBoxEx prm_aac066;
        private Label label47;
        public UCTextBoxEx prm_aae140;
        private Label label48;
        private Label label49;
        public UCTextBoxEx m_txtPrm_ykc281;
        private Label label64;
        public UCTextBoxEx m_txtPrm_ykc280;
        private Label label63;
        public UCTextBoxEx m_txtPrm_yab003;
        private Label label62;
        public UCTextBoxEx m_txtPrm_yae102;
        private Label label61;
        public UCTextBoxEx m_txtPrm_aac031;
        private Label label60;
        public UCTextBoxEx m_txtPrm_aab021;
        private Label label59;
        public UCTextBoxEx m_txtPrm_yab136;
        private Label label58;
        public UCTextBoxEx m_txtPrm_aab020;
        private Label label57;
        public UCTextBoxEx m_txtPrm_aab001;
        private Label label56;
        public UCTextBoxEx m_txtPrm_ykc150;
        private Label label55;
        public UCTextBoxEx m_txtPrm_ykb065;
        private Label label54;
        public UCTextBoxEx m_txtPrm_yab139;
        private Label label53;
        public UCTextBoxEx m_txtPrm_yac168;
        private Label label52;
        public UCTextBoxEx m_txtPrm_ykb109;
        private Label label50;
        public UCDateTimePickerEx dtpYBreTime;
        private Label label51;
        public UCButtonEx ucButtonEx1;

        public string strRegisteId = string.Empty;
        public int intYBstatus = -1;
        public string m_strIDCard = string.Empty;
        /// <summary>
        /// 构造方法
        /// </summary>
        public frmRegiser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法，带参数
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        public frmRegiser(string p_strRegisterId)
        {
            InitializeComponent();
            strRegisteId = p_strRegisterId;
        }
        /// <summary>  
		/// 创建主界面的Controller  
		/// </summary>  
		public override void CreateController()
        {
            objController = new clsCtl_RegiserControler();
            //订阅主界面事件，基类会根据具体Controller的重载触发相关方法
            ((clsCtl_RegiserControler)objController).Set_GUI_ApperanceEx(this);
        }
        /// <summary>  
        /// 界面加载事件
        /// </summary> 
        private void frmRegiser_Load(object sender, System.EventArgs e)
        {
            this.dtpYBreTime.Value = System.DateTime.Now;

            if (!string.IsNullOrEmpty(this.strRegisteId))
            {
                ((clsCtl_RegiserControler)this.objController).m_mthGetHisInHjalririaInfo();
                ((clsCtl_RegiserControler)this.objController).m_mthGetRegisterAllInfos();
                ((clsCtl_RegiserControler)this.objController).m_mthGetHistoryInfo();
            }
        }
        #region 事件
        /// <summary>
        /// 审批
        /// </summary>
        private void btnTreatmentApproval_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_RegiserControler)this.objController).m_mthTreatmentApproval();
        }

        /// <summary>
        /// 识别
        /// </summary>
        private void btnIdentification_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_RegiserControler)this.objController).m_mthIdentification();
        }

        /// <summary>
        /// 登记
        /// </summary>
        private void btnReg_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_RegiserControler)this.objController).m_mthInitReg();
        }

        /// <summary>
        /// 取消登记
        /// </summary>
        private void btnBackRe_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_RegiserControler)this.objController).m_mthCancelReg();
        }

        
        /// <summary>
        /// 门诊重症/组织机构/病区：获得焦点
        /// </summary>
        private void prm_akc190_Enter(object sender, System.EventArgs e)
        {
            ((clsCtl_RegiserControler)this.objController).m_ShowLis(sender);
        }

        /// <summary>
        /// 门诊重症/组织机构/病区：失去焦点
        /// </summary>
        private void prm_akc190_Leave(object sender, System.EventArgs e)
        {
            ((clsCtl_RegiserControler)this.objController).m_mthLeave();
        }

         /// <summary>
         /// 门诊重症/组织机构/病区：按键
         /// </summary>
         private void prm_akc190_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            ((clsCtl_RegiserControler)this.objController).m_mthKeyDown(sender, e);
        }

         /// <summary>
         /// 门诊重症/组织机构/病区：过滤
         /// </summary>
         private void prm_akc190_TextChanged(object sender, System.EventArgs e)
        {
            ((clsCtl_RegiserControler)this.objController).m_FindLisDep(sender);
         }
        #endregion

        private void ucButtonEx1_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_RegiserControler)this.objController).m_mthCancelReg1();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.pnlBtn = new Panel();
            this.ucButtonEx1 = new UCButtonEx();
            this.btnBackRe = new UCButtonEx();
            this.btnReg = new UCButtonEx();
            this.btnIdentification = new UCButtonEx();
            this.btnTreatmentApproval = new UCButtonEx();
            this.pnlMain = new Panel();
            this.pnlReg = new Panel();
            this.ucPnlReg = new UCPanelEx();
            this.prm_yab139 = new UCTextBoxEx();
            this.prm_aac031 = new UCTextBoxEx();
            this.label46 = new Label();
            this.prm_aac066 = new UCTextBoxEx();
            this.label47 = new Label();
            this.prm_aae140 = new UCTextBoxEx();
            this.label48 = new Label();
            this.label49 = new Label();
            this.prm_ykd115 = new UCTextBoxEx();
            this.prm_akc023 = new UCTextBoxEx();
            this.label42 = new Label();
            this.prm_aab001 = new UCTextBoxEx();
            this.label43 = new Label();
            this.prm_aab004 = new UCTextBoxEx();
            this.label44 = new Label();
            this.label45 = new Label();
            this.prm_ykb065 = new UCTextBoxEx();
            this.prm_aac002 = new UCTextBoxEx();
            this.label33 = new Label();
            this.prm_aac003 = new UCTextBoxEx();
            this.label39 = new Label();
            this.prm_aac004 = new UCTextBoxEx();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label32 = new Label();
            this.label34 = new Label();
            this.prm_aac001 = new UCTextBoxEx();
            this.prm_aka130 = new UCTextBoxEx();
            this.label35 = new Label();
            this.prm_akc190 = new UCTextBoxEx();
            this.label36 = new Label();
            this.prm_yab003 = new UCTextBoxEx();
            this.label37 = new Label();
            this.label38 = new Label();
            this.pnlPatInsInfo = new Panel();
            this.ucPanelEx2 = new UCPanelEx();
            this.m_txtPrm_ykc281 = new UCTextBoxEx();
            this.label64 = new Label();
            this.m_txtPrm_ykc280 = new UCTextBoxEx();
            this.label63 = new Label();
            this.m_txtPrm_yab003 = new UCTextBoxEx();
            this.label62 = new Label();
            this.m_txtPrm_yae102 = new UCTextBoxEx();
            this.label61 = new Label();
            this.m_txtPrm_aac031 = new UCTextBoxEx();
            this.label60 = new Label();
            this.m_txtPrm_aab021 = new UCTextBoxEx();
            this.label59 = new Label();
            this.m_txtPrm_yab136 = new UCTextBoxEx();
            this.label58 = new Label();
            this.m_txtPrm_aab020 = new UCTextBoxEx();
            this.label57 = new Label();
            this.m_txtPrm_aab001 = new UCTextBoxEx();
            this.label56 = new Label();
            this.m_txtPrm_ykc150 = new UCTextBoxEx();
            this.label55 = new Label();
            this.m_txtPrm_ykb065 = new UCTextBoxEx();
            this.label54 = new Label();
            this.m_txtPrm_yab139 = new UCTextBoxEx();
            this.label53 = new Label();
            this.m_txtPrm_yac168 = new UCTextBoxEx();
            this.label52 = new Label();
            this.m_txtPrm_ykb109 = new UCTextBoxEx();
            this.label50 = new Label();
            this.m_txtPrm_ake053 = new UCTextBoxEx();
            this.m_txtPrm_akc087 = new UCTextBoxEx();
            this.label30 = new Label();
            this.label31 = new Label();
            this.m_txtPrm_aab019 = new UCTextBoxEx();
            this.label25 = new Label();
            this.m_txtPrm_aab004 = new UCTextBoxEx();
            this.m_txtPrm_ykc120 = new UCTextBoxEx();
            this.label26 = new Label();
            this.m_txtPrm_akc023 = new UCTextBoxEx();
            this.label27 = new Label();
            this.m_txtPrm_akc021 = new UCTextBoxEx();
            this.label28 = new Label();
            this.label29 = new Label();
            this.m_txtPrm_aac006 = new UCTextBoxEx();
            this.label13 = new Label();
            this.label16 = new Label();
            this.label14 = new Label();
            this.m_txtPrm_aac004 = new UCTextBoxEx();
            this.m_mthPrm_aac003 = new UCTextBoxEx();
            this.label19 = new Label();
            this.m_txtPrm_aac001 = new UCTextBoxEx();
            this.label21 = new Label();
            this.m_txtPrm_aac002 = new UCTextBoxEx();
            this.label23 = new Label();
            this.label24 = new Label();
            this.pnlInHos = new Panel();
            this.ucPanelEx1 = new UCPanelEx();
            this.dtpYBreTime = new UCDateTimePickerEx();
            this.label51 = new Label();
            this.m_txttxtaae013 = new UCTextBoxEx();
            this.label15 = new Label();
            this.m_txthomeaddress = new UCTextBoxEx();
            this.label17 = new Label();
            this.m_txtcontactpersonphone = new UCTextBoxEx();
            this.label18 = new Label();
            this.m_txticd10diagid = new UCTextBoxEx();
            this.label20 = new Label();
            this.m_txtmzdiagnose = new UCTextBoxEx();
            this.label22 = new Label();
            this.m_txtcontactpersonfirstname = new UCTextBoxEx();
            this.label8 = new Label();
            this.m_txttxtyke015 = new UCTextBoxEx();
            this.label9 = new Label();
            this.m_txtcasedoctor = new UCTextBoxEx();
            this.label10 = new Label();
            this.m_txtoperemp = new UCTextBoxEx();
            this.label11 = new Label();
            this.m_txtbinquname = new UCTextBoxEx();
            this.label12 = new Label();
            this.m_txtInsSatatus = new UCTextBoxEx();
            this.m_txtbedcode = new UCTextBoxEx();
            this.label6 = new Label();
            this.m_txtlogindepname = new UCTextBoxEx();
            this.label5 = new Label();
            this.m_txtrydate = new UCTextBoxEx();
            this.label4 = new Label();
            this.m_txtInpatientid = new UCTextBoxEx();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label7 = new Label();
            this.pnlBtn.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlReg.SuspendLayout();
            this.ucPnlReg.SuspendLayout();
            this.pnlPatInsInfo.SuspendLayout();
            this.ucPanelEx2.SuspendLayout();
            this.pnlInHos.SuspendLayout();
            this.ucPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.ucButtonEx1);
            this.pnlBtn.Controls.Add(this.btnBackRe);
            this.pnlBtn.Controls.Add(this.btnReg);
            this.pnlBtn.Controls.Add(this.btnIdentification);
            this.pnlBtn.Controls.Add(this.btnTreatmentApproval);
            this.pnlBtn.Dock = DockStyle.Bottom;
            this.pnlBtn.Location = new Point(1, 585);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new Size(1000, 52);
            this.pnlBtn.TabIndex = 0;
            // 
            // ucButtonEx1
            // 
            this.ucButtonEx1.BackColor = Color.FromArgb(255, 255, 255);
            this.ucButtonEx1.ButtonStyle = default(UCButtonEx.ButtonStyleMenu);
            this.ucButtonEx1.ConerRadius = 5;
            this.ucButtonEx1.FlatAppearance.BorderSize = 0;
            this.ucButtonEx1.FlatAppearance.MouseDownBackColor = Color.FromArgb(30, 129, 219);
            this.ucButtonEx1.FlatAppearance.MouseOverBackColor = Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.FlatStyle = FlatStyle.Flat;
            this.ucButtonEx1.Font = new Font("微软雅黑", 10F);
            this.ucButtonEx1.ForeColor = Color.FromArgb(73, 90, 118);
            this.ucButtonEx1.ImageNameDefalut = "";
            this.ucButtonEx1.ImageNameMouseMove = "";
            this.ucButtonEx1.IsRadius = true;
            this.ucButtonEx1.IsShowRect = true;
            this.ucButtonEx1.Location = new Point(385, 8);
            this.ucButtonEx1.MouthMoveColor = Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.Name = "ucButtonEx1";
            this.ucButtonEx1.RectColor = Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.RectWidth = 1;
            this.ucButtonEx1.Size = new Size(135, 34);
            this.ucButtonEx1.TabIndex = 4;
            this.ucButtonEx1.Text = "取消登记（测试）";
            this.ucButtonEx1.UseVisualStyleBackColor = false;
            this.ucButtonEx1.Visible = false;
            this.ucButtonEx1.Click += new System.EventHandler(this.ucButtonEx1_Click);
            // 
            // btnBackRe
            // 
            this.btnBackRe.BackColor = Color.FromArgb(255, 255, 255);
            this.btnBackRe.ButtonStyle = default(UCButtonEx.ButtonStyleMenu);
            this.btnBackRe.ConerRadius = 5;
            this.btnBackRe.FlatAppearance.BorderSize = 0;
            this.btnBackRe.FlatAppearance.MouseDownBackColor = Color.FromArgb(30, 129, 219);
            this.btnBackRe.FlatAppearance.MouseOverBackColor = Color.FromArgb(58, 151, 238);
            this.btnBackRe.FlatStyle = FlatStyle.Flat;
            this.btnBackRe.Font = new Font("微软雅黑", 10F);
            this.btnBackRe.ForeColor = Color.FromArgb(73, 90, 118);
            this.btnBackRe.ImageNameDefalut = "";
            this.btnBackRe.ImageNameMouseMove = "";
            this.btnBackRe.IsRadius = true;
            this.btnBackRe.IsShowRect = true;
            this.btnBackRe.Location = new Point(890, 9);
            this.btnBackRe.MouthMoveColor = Color.FromArgb(58, 151, 238);
            this.btnBackRe.Name = "btnBackRe";
            this.btnBackRe.RectColor = Color.FromArgb(58, 151, 238);
            this.btnBackRe.RectWidth = 1;
            this.btnBackRe.Size = new Size(105, 34);
            this.btnBackRe.TabIndex = 3;
            this.btnBackRe.Text = "取消登记";
            this.btnBackRe.UseVisualStyleBackColor = false;
            this.btnBackRe.Click += new System.EventHandler(this.btnBackRe_Click);
            // 
            // btnReg
            // 
            this.btnReg.BackColor = Color.FromArgb(58, 151, 238);
            this.btnReg.ButtonStyle = UCButtonEx.ButtonStyleMenu.Blue;
            this.btnReg.ConerRadius = 5;
            this.btnReg.FlatAppearance.BorderSize = 0;
            this.btnReg.FlatAppearance.MouseDownBackColor = Color.FromArgb(58, 151, 238);
            this.btnReg.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 129, 219);
            this.btnReg.FlatStyle = FlatStyle.Flat;
            this.btnReg.Font = new Font("微软雅黑", 10F);
            this.btnReg.ForeColor = Color.White;
            this.btnReg.ImageNameDefalut = "";
            this.btnReg.ImageNameMouseMove = "";
            this.btnReg.IsRadius = true;
            this.btnReg.IsShowRect = false;
            this.btnReg.Location = new Point(776, 9);
            this.btnReg.MouthMoveColor = Color.FromArgb(30, 129, 219);
            this.btnReg.Name = "btnReg";
            this.btnReg.RectColor = Color.FromArgb(0, 124, 177);
            this.btnReg.RectWidth = 1;
            this.btnReg.Size = new Size(107, 34);
            this.btnReg.TabIndex = 2;
            this.btnReg.Text = "入院登记";
            this.btnReg.UseVisualStyleBackColor = false;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // btnIdentification
            // 
            this.btnIdentification.BackColor = Color.FromArgb(255, 255, 255);
            this.btnIdentification.ButtonStyle = default(UCButtonEx.ButtonStyleMenu);
            this.btnIdentification.ConerRadius = 5;
            this.btnIdentification.FlatAppearance.BorderSize = 0;
            this.btnIdentification.FlatAppearance.MouseDownBackColor = Color.FromArgb(30, 129, 219);
            this.btnIdentification.FlatAppearance.MouseOverBackColor = Color.FromArgb(58, 151, 238);
            this.btnIdentification.FlatStyle = FlatStyle.Flat;
            this.btnIdentification.Font = new Font("微软雅黑", 10F);
            this.btnIdentification.ForeColor = Color.FromArgb(73, 90, 118);
            this.btnIdentification.ImageNameDefalut = "";
            this.btnIdentification.ImageNameMouseMove = "";
            this.btnIdentification.IsRadius = true;
            this.btnIdentification.IsShowRect = true;
            this.btnIdentification.Location = new Point(659, 9);
            this.btnIdentification.MouthMoveColor = Color.FromArgb(58, 151, 238);
            this.btnIdentification.Name = "btnIdentification";
            this.btnIdentification.RectColor = Color.FromArgb(58, 151, 238);
            this.btnIdentification.RectWidth = 1;
            this.btnIdentification.Size = new Size(109, 34);
            this.btnIdentification.TabIndex = 1;
            this.btnIdentification.Text = "身份识别";
            this.btnIdentification.UseVisualStyleBackColor = false;
            this.btnIdentification.Click += new System.EventHandler(this.btnIdentification_Click);
            // 
            // btnTreatmentApproval
            // 
            this.btnTreatmentApproval.BackColor = Color.FromArgb(255, 255, 255);
            this.btnTreatmentApproval.ButtonStyle = default(UCButtonEx.ButtonStyleMenu);
            this.btnTreatmentApproval.ConerRadius = 5;
            this.btnTreatmentApproval.FlatAppearance.BorderSize = 0;
            this.btnTreatmentApproval.FlatAppearance.MouseDownBackColor = Color.FromArgb(30, 129, 219);
            this.btnTreatmentApproval.FlatAppearance.MouseOverBackColor = Color.FromArgb(58, 151, 238);
            this.btnTreatmentApproval.FlatStyle = FlatStyle.Flat;
            this.btnTreatmentApproval.Font = new Font("微软雅黑", 10F);
            this.btnTreatmentApproval.ForeColor = Color.FromArgb(73, 90, 118);
            this.btnTreatmentApproval.ImageNameDefalut = "";
            this.btnTreatmentApproval.ImageNameMouseMove = "";
            this.btnTreatmentApproval.IsRadius = true;
            this.btnTreatmentApproval.IsShowRect = true;
            this.btnTreatmentApproval.Location = new Point(541, 9);
            this.btnTreatmentApproval.MouthMoveColor = Color.FromArgb(58, 151, 238);
            this.btnTreatmentApproval.Name = "btnTreatmentApproval";
            this.btnTreatmentApproval.RectColor = Color.FromArgb(58, 151, 238);
            this.btnTreatmentApproval.RectWidth = 1;
            this.btnTreatmentApproval.Size = new Size(109, 34);
            this.btnTreatmentApproval.TabIndex = 0;
            this.btnTreatmentApproval.Text = "待遇审批";
            this.btnTreatmentApproval.UseVisualStyleBackColor = false;
            this.btnTreatmentApproval.Click += new System.EventHandler(this.btnTreatmentApproval_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.White;
            this.pnlMain.Controls.Add(this.pnlReg);
            this.pnlMain.Controls.Add(this.pnlPatInsInfo);
            this.pnlMain.Controls.Add(this.pnlInHos);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(1, 33);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1000, 552);
            this.pnlMain.TabIndex = 1;
            // 
            // pnlReg
            // 
            this.pnlReg.Controls.Add(this.ucPnlReg);
            this.pnlReg.Dock = DockStyle.Fill;
            this.pnlReg.Location = new Point(0, 383);
            this.pnlReg.Name = "pnlReg";
            this.pnlReg.Padding = new Padding(5, 5, 5, 1);
            this.pnlReg.Size = new Size(1000, 169);
            this.pnlReg.TabIndex = 2;
            // 
            // ucPnlReg
            // 
            this.ucPnlReg.BackColor = Color.White;
            this.ucPnlReg.BorderColor = Color.FromArgb(205, 205, 205);
            this.ucPnlReg.BorderSide = ToolStripStatusLabelBorderSides.All;
            this.ucPnlReg.Controls.Add(this.prm_yab139);
            this.ucPnlReg.Controls.Add(this.prm_aac031);
            this.ucPnlReg.Controls.Add(this.label46);
            this.ucPnlReg.Controls.Add(this.prm_aac066);
            this.ucPnlReg.Controls.Add(this.label47);
            this.ucPnlReg.Controls.Add(this.prm_aae140);
            this.ucPnlReg.Controls.Add(this.label48);
            this.ucPnlReg.Controls.Add(this.label49);
            this.ucPnlReg.Controls.Add(this.prm_ykd115);
            this.ucPnlReg.Controls.Add(this.prm_akc023);
            this.ucPnlReg.Controls.Add(this.label42);
            this.ucPnlReg.Controls.Add(this.prm_aab001);
            this.ucPnlReg.Controls.Add(this.label43);
            this.ucPnlReg.Controls.Add(this.prm_aab004);
            this.ucPnlReg.Controls.Add(this.label44);
            this.ucPnlReg.Controls.Add(this.label45);
            this.ucPnlReg.Controls.Add(this.prm_ykb065);
            this.ucPnlReg.Controls.Add(this.prm_aac002);
            this.ucPnlReg.Controls.Add(this.label33);
            this.ucPnlReg.Controls.Add(this.prm_aac003);
            this.ucPnlReg.Controls.Add(this.label39);
            this.ucPnlReg.Controls.Add(this.prm_aac004);
            this.ucPnlReg.Controls.Add(this.label40);
            this.ucPnlReg.Controls.Add(this.label41);
            this.ucPnlReg.Controls.Add(this.label32);
            this.ucPnlReg.Controls.Add(this.label34);
            this.ucPnlReg.Controls.Add(this.prm_aac001);
            this.ucPnlReg.Controls.Add(this.prm_aka130);
            this.ucPnlReg.Controls.Add(this.label35);
            this.ucPnlReg.Controls.Add(this.prm_akc190);
            this.ucPnlReg.Controls.Add(this.label36);
            this.ucPnlReg.Controls.Add(this.prm_yab003);
            this.ucPnlReg.Controls.Add(this.label37);
            this.ucPnlReg.Controls.Add(this.label38);
            this.ucPnlReg.Dock = DockStyle.Fill;
            this.ucPnlReg.Location = new Point(5, 5);
            this.ucPnlReg.Name = "ucPnlReg";
            this.ucPnlReg.Size = new Size(990, 163);
            this.ucPnlReg.TabIndex = 0;
            // 
            // prm_yab139
            // 
            this.prm_yab139.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_yab139.BorderStyle = BorderStyle.FixedSingle;
            this.prm_yab139.BorderWidth = 1;
            this.prm_yab139.EmptyTextTip = null;
            this.prm_yab139.Enabled = false;
            this.prm_yab139.Font = new Font("微软雅黑", 10F);
            this.prm_yab139.Location = new Point(839, 123);
            this.prm_yab139.Name = "prm_yab139";
            this.prm_yab139.Size = new Size(136, 25);
            this.prm_yab139.TabIndex = 80;
            // 
            // prm_aac031
            // 
            this.prm_aac031.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_aac031.BorderStyle = BorderStyle.FixedSingle;
            this.prm_aac031.BorderWidth = 1;
            this.prm_aac031.EmptyTextTip = null;
            this.prm_aac031.Enabled = false;
            this.prm_aac031.Font = new Font("微软雅黑", 10F);
            this.prm_aac031.Location = new Point(574, 123);
            this.prm_aac031.Name = "prm_aac031";
            this.prm_aac031.Size = new Size(155, 25);
            this.prm_aac031.TabIndex = 78;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new Font("微软雅黑", 10F);
            this.label46.Location = new Point(735, 125);
            this.label46.Name = "label46";
            this.label46.Size = new Size(107, 20);
            this.label46.TabIndex = 79;
            this.label46.Text = "参保所属分中心";
            // 
            // prm_aac066
            // 
            this.prm_aac066.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_aac066.BorderStyle = BorderStyle.FixedSingle;
            this.prm_aac066.BorderWidth = 1;
            this.prm_aac066.EmptyTextTip = null;
            this.prm_aac066.Enabled = false;
            this.prm_aac066.Font = new Font("微软雅黑", 10F);
            this.prm_aac066.Location = new Point(83, 124);
            this.prm_aac066.Name = "prm_aac066";
            this.prm_aac066.Size = new Size(167, 25);
            this.prm_aac066.TabIndex = 74;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new Font("微软雅黑", 10F);
            this.label47.Location = new Point(510, 124);
            this.label47.Name = "label47";
            this.label47.Size = new Size(65, 20);
            this.label47.TabIndex = 77;
            this.label47.Text = "参保状态";
            // 
            // prm_aae140
            // 
            this.prm_aae140.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_aae140.BorderStyle = BorderStyle.FixedSingle;
            this.prm_aae140.BorderWidth = 1;
            this.prm_aae140.EmptyTextTip = null;
            this.prm_aae140.Enabled = false;
            this.prm_aae140.Font = new Font("微软雅黑", 10F);
            this.prm_aae140.Location = new Point(334, 124);
            this.prm_aae140.Name = "prm_aae140";
            this.prm_aae140.Size = new Size(168, 25);
            this.prm_aae140.TabIndex = 76;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new Font("微软雅黑", 10F);
            this.label48.Location = new Point(270, 126);
            this.label48.Name = "label48";
            this.label48.Size = new Size(65, 20);
            this.label48.TabIndex = 75;
            this.label48.Text = "险种类型";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new Font("微软雅黑", 10F);
            this.label49.Location = new Point(20, 126);
            this.label49.Name = "label49";
            this.label49.Size = new Size(65, 20);
            this.label49.TabIndex = 73;
            this.label49.Text = "参保身份";
            // 
            // prm_ykd115
            // 
            this.prm_ykd115.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_ykd115.BorderStyle = BorderStyle.FixedSingle;
            this.prm_ykd115.BorderWidth = 1;
            this.prm_ykd115.EmptyTextTip = null;
            this.prm_ykd115.Enabled = false;
            this.prm_ykd115.Font = new Font("微软雅黑", 10F);
            this.prm_ykd115.Location = new Point(839, 94);
            this.prm_ykd115.Name = "prm_ykd115";
            this.prm_ykd115.Size = new Size(136, 25);
            this.prm_ykd115.TabIndex = 72;
            // 
            // prm_akc023
            // 
            this.prm_akc023.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_akc023.BorderStyle = BorderStyle.FixedSingle;
            this.prm_akc023.BorderWidth = 1;
            this.prm_akc023.EmptyTextTip = null;
            this.prm_akc023.Enabled = false;
            this.prm_akc023.Font = new Font("微软雅黑", 10F);
            this.prm_akc023.Location = new Point(574, 94);
            this.prm_akc023.Name = "prm_akc023";
            this.prm_akc023.Size = new Size(155, 25);
            this.prm_akc023.TabIndex = 70;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new Font("微软雅黑", 10F);
            this.label42.Location = new Point(774, 98);
            this.label42.Name = "label42";
            this.label42.Size = new Size(65, 20);
            this.label42.TabIndex = 71;
            this.label42.Text = "治疗方式";
            // 
            // prm_aab001
            // 
            this.prm_aab001.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_aab001.BorderStyle = BorderStyle.FixedSingle;
            this.prm_aab001.BorderWidth = 1;
            this.prm_aab001.EmptyTextTip = null;
            this.prm_aab001.Enabled = false;
            this.prm_aab001.Font = new Font("微软雅黑", 10F);
            this.prm_aab001.Location = new Point(83, 95);
            this.prm_aab001.Name = "prm_aab001";
            this.prm_aab001.Size = new Size(167, 25);
            this.prm_aab001.TabIndex = 66;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new Font("微软雅黑", 10F);
            this.label43.Location = new Point(508, 97);
            this.label43.Name = "label43";
            this.label43.Size = new Size(65, 20);
            this.label43.TabIndex = 69;
            this.label43.Text = "实足年龄";
            // 
            // prm_aab004
            // 
            this.prm_aab004.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_aab004.BorderStyle = BorderStyle.FixedSingle;
            this.prm_aab004.BorderWidth = 1;
            this.prm_aab004.EmptyTextTip = null;
            this.prm_aab004.Enabled = false;
            this.prm_aab004.Font = new Font("微软雅黑", 10F);
            this.prm_aab004.Location = new Point(334, 95);
            this.prm_aab004.Name = "prm_aab004";
            this.prm_aab004.Size = new Size(168, 25);
            this.prm_aab004.TabIndex = 68;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new Font("微软雅黑", 10F);
            this.label44.Location = new Point(269, 98);
            this.label44.Name = "label44";
            this.label44.Size = new Size(65, 20);
            this.label44.TabIndex = 67;
            this.label44.Text = "单位名称";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new Font("微软雅黑", 10F);
            this.label45.Location = new Point(19, 96);
            this.label45.Name = "label45";
            this.label45.Size = new Size(65, 20);
            this.label45.TabIndex = 65;
            this.label45.Text = "单位编号";
            // 
            // prm_ykb065
            // 
            this.prm_ykb065.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_ykb065.BorderStyle = BorderStyle.FixedSingle;
            this.prm_ykb065.BorderWidth = 1;
            this.prm_ykb065.EmptyTextTip = null;
            this.prm_ykb065.Enabled = false;
            this.prm_ykb065.Font = new Font("微软雅黑", 10F);
            this.prm_ykb065.Location = new Point(839, 66);
            this.prm_ykb065.Name = "prm_ykb065";
            this.prm_ykb065.Size = new Size(136, 25);
            this.prm_ykb065.TabIndex = 64;
            // 
            // prm_aac002
            // 
            this.prm_aac002.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_aac002.BorderStyle = BorderStyle.FixedSingle;
            this.prm_aac002.BorderWidth = 1;
            this.prm_aac002.EmptyTextTip = null;
            this.prm_aac002.Enabled = false;
            this.prm_aac002.Font = new Font("微软雅黑", 10F);
            this.prm_aac002.Location = new Point(574, 67);
            this.prm_aac002.Name = "prm_aac002";
            this.prm_aac002.Size = new Size(155, 25);
            this.prm_aac002.TabIndex = 62;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new Font("微软雅黑", 10F);
            this.label33.Location = new Point(748, 69);
            this.label33.Name = "label33";
            this.label33.Size = new Size(93, 20);
            this.label33.TabIndex = 63;
            this.label33.Text = "社会保险办法";
            // 
            // prm_aac003
            // 
            this.prm_aac003.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_aac003.BorderStyle = BorderStyle.FixedSingle;
            this.prm_aac003.BorderWidth = 1;
            this.prm_aac003.EmptyTextTip = null;
            this.prm_aac003.Enabled = false;
            this.prm_aac003.Font = new Font("微软雅黑", 10F);
            this.prm_aac003.Location = new Point(83, 67);
            this.prm_aac003.Name = "prm_aac003";
            this.prm_aac003.Size = new Size(167, 25);
            this.prm_aac003.TabIndex = 58;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new Font("微软雅黑", 10F);
            this.label39.Location = new Point(509, 69);
            this.label39.Name = "label39";
            this.label39.Size = new Size(65, 20);
            this.label39.TabIndex = 61;
            this.label39.Text = "身份号码";
            // 
            // prm_aac004
            // 
            this.prm_aac004.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_aac004.BorderStyle = BorderStyle.FixedSingle;
            this.prm_aac004.BorderWidth = 1;
            this.prm_aac004.EmptyTextTip = null;
            this.prm_aac004.Enabled = false;
            this.prm_aac004.Font = new Font("微软雅黑", 10F);
            this.prm_aac004.Location = new Point(334, 67);
            this.prm_aac004.Name = "prm_aac004";
            this.prm_aac004.Size = new Size(169, 25);
            this.prm_aac004.TabIndex = 60;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new Font("微软雅黑", 10F);
            this.label40.Location = new Point(295, 69);
            this.label40.Name = "label40";
            this.label40.Size = new Size(37, 20);
            this.label40.TabIndex = 59;
            this.label40.Text = "性别";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new Font("微软雅黑", 10F);
            this.label41.Location = new Point(48, 69);
            this.label41.Name = "label41";
            this.label41.Size = new Size(37, 20);
            this.label41.TabIndex = 57;
            this.label41.Text = "姓名";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new Font("微软雅黑", 9.5F, FontStyle.Bold);
            this.label32.Location = new Point(26, 13);
            this.label32.Name = "label32";
            this.label32.Size = new Size(113, 19);
            this.label32.TabIndex = 49;
            this.label32.Text = "入院登记反馈信息";
            // 
            // label34
            // 
            this.label34.BackColor = Color.FromArgb(255, 128, 0);
            this.label34.Location = new Point(17, 16);
            this.label34.Name = "label34";
            this.label34.Size = new Size(6, 12);
            this.label34.TabIndex = 47;
            // 
            // prm_aac001
            // 
            this.prm_aac001.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_aac001.BorderStyle = BorderStyle.FixedSingle;
            this.prm_aac001.BorderWidth = 1;
            this.prm_aac001.EmptyTextTip = null;
            this.prm_aac001.Enabled = false;
            this.prm_aac001.Font = new Font("微软雅黑", 10F);
            this.prm_aac001.Location = new Point(839, 39);
            this.prm_aac001.Name = "prm_aac001";
            this.prm_aac001.Size = new Size(136, 25);
            this.prm_aac001.TabIndex = 56;
            // 
            // prm_aka130
            // 
            this.prm_aka130.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_aka130.BorderStyle = BorderStyle.FixedSingle;
            this.prm_aka130.BorderWidth = 1;
            this.prm_aka130.EmptyTextTip = null;
            this.prm_aka130.Enabled = false;
            this.prm_aka130.Font = new Font("微软雅黑", 10F);
            this.prm_aka130.Location = new Point(574, 39);
            this.prm_aka130.Name = "prm_aka130";
            this.prm_aka130.Size = new Size(155, 25);
            this.prm_aka130.TabIndex = 54;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new Font("微软雅黑", 10F);
            this.label35.Location = new Point(774, 41);
            this.label35.Name = "label35";
            this.label35.Size = new Size(65, 20);
            this.label35.TabIndex = 55;
            this.label35.Text = "个人编号";
            // 
            // prm_akc190
            // 
            this.prm_akc190.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_akc190.BorderStyle = BorderStyle.FixedSingle;
            this.prm_akc190.BorderWidth = 1;
            this.prm_akc190.EmptyTextTip = null;
            this.prm_akc190.Font = new Font("微软雅黑", 10F);
            this.prm_akc190.Location = new Point(83, 39);
            this.prm_akc190.Name = "prm_akc190";
            this.prm_akc190.Size = new Size(167, 25);
            this.prm_akc190.TabIndex = 50;
            this.prm_akc190.TextChanged += new System.EventHandler(this.prm_akc190_TextChanged);
            this.prm_akc190.Enter += new System.EventHandler(this.prm_akc190_Enter);
            this.prm_akc190.KeyDown += new KeyEventHandler(this.prm_akc190_KeyDown);
            this.prm_akc190.Leave += new System.EventHandler(this.prm_akc190_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new Font("微软雅黑", 10F);
            this.label36.Location = new Point(509, 41);
            this.label36.Name = "label36";
            this.label36.Size = new Size(65, 20);
            this.label36.TabIndex = 53;
            this.label36.Text = "支付类别";
            // 
            // prm_yab003
            // 
            this.prm_yab003.BorderColor = Color.FromArgb(205, 205, 205);
            this.prm_yab003.BorderStyle = BorderStyle.FixedSingle;
            this.prm_yab003.BorderWidth = 1;
            this.prm_yab003.EmptyTextTip = null;
            this.prm_yab003.Enabled = false;
            this.prm_yab003.Font = new Font("微软雅黑", 10F);
            this.prm_yab003.Location = new Point(334, 39);
            this.prm_yab003.Name = "prm_yab003";
            this.prm_yab003.Size = new Size(169, 25);
            this.prm_yab003.TabIndex = 52;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new Font("微软雅黑", 10F);
            this.label37.Location = new Point(256, 41);
            this.label37.Name = "label37";
            this.label37.Size = new Size(79, 20);
            this.label37.TabIndex = 51;
            this.label37.Text = "分中心编号";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new Font("微软雅黑", 10F);
            this.label38.Location = new Point(21, 41);
            this.label38.Name = "label38";
            this.label38.Size = new Size(65, 20);
            this.label38.TabIndex = 48;
            this.label38.Text = "就诊编号";
            // 
            // pnlPatInsInfo
            // 
            this.pnlPatInsInfo.Controls.Add(this.ucPanelEx2);
            this.pnlPatInsInfo.Dock = DockStyle.Top;
            this.pnlPatInsInfo.Location = new Point(0, 161);
            this.pnlPatInsInfo.Name = "pnlPatInsInfo";
            this.pnlPatInsInfo.Padding = new Padding(5, 4, 5, 1);
            this.pnlPatInsInfo.Size = new Size(1000, 222);
            this.pnlPatInsInfo.TabIndex = 1;
            // 
            // ucPanelEx2
            // 
            this.ucPanelEx2.BackColor = Color.White;
            this.ucPanelEx2.BorderColor = Color.FromArgb(205, 205, 205);
            this.ucPanelEx2.BorderSide = ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_ykc281);
            this.ucPanelEx2.Controls.Add(this.label64);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_ykc280);
            this.ucPanelEx2.Controls.Add(this.label63);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_yab003);
            this.ucPanelEx2.Controls.Add(this.label62);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_yae102);
            this.ucPanelEx2.Controls.Add(this.label61);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_aac031);
            this.ucPanelEx2.Controls.Add(this.label60);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_aab021);
            this.ucPanelEx2.Controls.Add(this.label59);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_yab136);
            this.ucPanelEx2.Controls.Add(this.label58);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_aab020);
            this.ucPanelEx2.Controls.Add(this.label57);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_aab001);
            this.ucPanelEx2.Controls.Add(this.label56);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_ykc150);
            this.ucPanelEx2.Controls.Add(this.label55);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_ykb065);
            this.ucPanelEx2.Controls.Add(this.label54);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_yab139);
            this.ucPanelEx2.Controls.Add(this.label53);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_yac168);
            this.ucPanelEx2.Controls.Add(this.label52);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_ykb109);
            this.ucPanelEx2.Controls.Add(this.label50);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_ake053);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_akc087);
            this.ucPanelEx2.Controls.Add(this.label30);
            this.ucPanelEx2.Controls.Add(this.label31);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_aab019);
            this.ucPanelEx2.Controls.Add(this.label25);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_aab004);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_ykc120);
            this.ucPanelEx2.Controls.Add(this.label26);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_akc023);
            this.ucPanelEx2.Controls.Add(this.label27);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_akc021);
            this.ucPanelEx2.Controls.Add(this.label28);
            this.ucPanelEx2.Controls.Add(this.label29);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_aac006);
            this.ucPanelEx2.Controls.Add(this.label13);
            this.ucPanelEx2.Controls.Add(this.label16);
            this.ucPanelEx2.Controls.Add(this.label14);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_aac004);
            this.ucPanelEx2.Controls.Add(this.m_mthPrm_aac003);
            this.ucPanelEx2.Controls.Add(this.label19);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_aac001);
            this.ucPanelEx2.Controls.Add(this.label21);
            this.ucPanelEx2.Controls.Add(this.m_txtPrm_aac002);
            this.ucPanelEx2.Controls.Add(this.label23);
            this.ucPanelEx2.Controls.Add(this.label24);
            this.ucPanelEx2.Dock = DockStyle.Fill;
            this.ucPanelEx2.Location = new Point(5, 4);
            this.ucPanelEx2.Name = "ucPanelEx2";
            this.ucPanelEx2.Size = new Size(990, 217);
            this.ucPanelEx2.TabIndex = 0;
            // 
            // m_txtPrm_ykc281
            // 
            this.m_txtPrm_ykc281.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_ykc281.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_ykc281.BorderWidth = 1;
            this.m_txtPrm_ykc281.EmptyTextTip = null;
            this.m_txtPrm_ykc281.Enabled = false;
            this.m_txtPrm_ykc281.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_ykc281.Location = new Point(856, 123);
            this.m_txtPrm_ykc281.Name = "m_txtPrm_ykc281";
            this.m_txtPrm_ykc281.Size = new Size(120, 25);
            this.m_txtPrm_ykc281.TabIndex = 91;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new Font("微软雅黑", 10F);
            this.label64.Location = new Point(735, 124);
            this.label64.Name = "label64";
            this.label64.Size = new Size(121, 20);
            this.label64.TabIndex = 90;
            this.label64.Text = "居民医疗人员身份";
            // 
            // m_txtPrm_ykc280
            // 
            this.m_txtPrm_ykc280.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_ykc280.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_ykc280.BorderWidth = 1;
            this.m_txtPrm_ykc280.EmptyTextTip = null;
            this.m_txtPrm_ykc280.Enabled = false;
            this.m_txtPrm_ykc280.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_ykc280.Location = new Point(609, 123);
            this.m_txtPrm_ykc280.Name = "m_txtPrm_ykc280";
            this.m_txtPrm_ykc280.Size = new Size(126, 25);
            this.m_txtPrm_ykc280.TabIndex = 89;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new Font("微软雅黑", 10F);
            this.label63.Location = new Point(487, 125);
            this.label63.Name = "label63";
            this.label63.Size = new Size(121, 20);
            this.label63.TabIndex = 88;
            this.label63.Text = "居民医疗人员类别";
            // 
            // m_txtPrm_yab003
            // 
            this.m_txtPrm_yab003.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_yab003.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_yab003.BorderWidth = 1;
            this.m_txtPrm_yab003.EmptyTextTip = null;
            this.m_txtPrm_yab003.Enabled = false;
            this.m_txtPrm_yab003.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_yab003.Location = new Point(364, 152);
            this.m_txtPrm_yab003.Name = "m_txtPrm_yab003";
            this.m_txtPrm_yab003.Size = new Size(120, 25);
            this.m_txtPrm_yab003.TabIndex = 87;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new Font("微软雅黑", 10F);
            this.label62.Location = new Point(286, 153);
            this.label62.Name = "label62";
            this.label62.Size = new Size(79, 20);
            this.label62.TabIndex = 86;
            this.label62.Text = "分中心编号";
            // 
            // m_txtPrm_yae102
            // 
            this.m_txtPrm_yae102.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_yae102.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_yae102.BorderWidth = 1;
            this.m_txtPrm_yae102.EmptyTextTip = null;
            this.m_txtPrm_yae102.Enabled = false;
            this.m_txtPrm_yae102.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_yae102.Location = new Point(150, 152);
            this.m_txtPrm_yae102.Name = "m_txtPrm_yae102";
            this.m_txtPrm_yae102.Size = new Size(128, 25);
            this.m_txtPrm_yae102.TabIndex = 85;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new Font("微软雅黑", 10F);
            this.label61.Location = new Point(23, 153);
            this.label61.Name = "label61";
            this.label61.Size = new Size(121, 20);
            this.label61.TabIndex = 84;
            this.label61.Text = "最后一次变更时间";
            // 
            // m_txtPrm_aac031
            // 
            this.m_txtPrm_aac031.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_aac031.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_aac031.BorderWidth = 1;
            this.m_txtPrm_aac031.EmptyTextTip = null;
            this.m_txtPrm_aac031.Enabled = false;
            this.m_txtPrm_aac031.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_aac031.Location = new Point(278, 66);
            this.m_txtPrm_aac031.Name = "m_txtPrm_aac031";
            this.m_txtPrm_aac031.Size = new Size(120, 25);
            this.m_txtPrm_aac031.TabIndex = 83;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new Font("微软雅黑", 10F);
            this.label60.Location = new Point(214, 67);
            this.label60.Name = "label60";
            this.label60.Size = new Size(65, 20);
            this.label60.TabIndex = 82;
            this.label60.Text = "参保状态";
            // 
            // m_txtPrm_aab021
            // 
            this.m_txtPrm_aab021.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_aab021.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_aab021.BorderWidth = 1;
            this.m_txtPrm_aab021.EmptyTextTip = null;
            this.m_txtPrm_aab021.Enabled = false;
            this.m_txtPrm_aab021.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_aab021.Location = new Point(473, 94);
            this.m_txtPrm_aab021.Name = "m_txtPrm_aab021";
            this.m_txtPrm_aab021.Size = new Size(120, 25);
            this.m_txtPrm_aab021.TabIndex = 81;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new Font("微软雅黑", 10F);
            this.label59.Location = new Point(408, 95);
            this.label59.Name = "label59";
            this.label59.Size = new Size(65, 20);
            this.label59.TabIndex = 80;
            this.label59.Text = "隶属关系";
            // 
            // m_txtPrm_yab136
            // 
            this.m_txtPrm_yab136.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_yab136.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_yab136.BorderWidth = 1;
            this.m_txtPrm_yab136.EmptyTextTip = null;
            this.m_txtPrm_yab136.Enabled = false;
            this.m_txtPrm_yab136.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_yab136.Location = new Point(872, 94);
            this.m_txtPrm_yab136.Name = "m_txtPrm_yab136";
            this.m_txtPrm_yab136.Size = new Size(104, 25);
            this.m_txtPrm_yab136.TabIndex = 79;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new Font("微软雅黑", 10F);
            this.label58.Location = new Point(781, 96);
            this.label58.Name = "label58";
            this.label58.Size = new Size(93, 20);
            this.label58.TabIndex = 78;
            this.label58.Text = "单位管理类型";
            // 
            // m_txtPrm_aab020
            // 
            this.m_txtPrm_aab020.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_aab020.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_aab020.BorderWidth = 1;
            this.m_txtPrm_aab020.EmptyTextTip = null;
            this.m_txtPrm_aab020.Enabled = false;
            this.m_txtPrm_aab020.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_aab020.Location = new Point(658, 94);
            this.m_txtPrm_aab020.Name = "m_txtPrm_aab020";
            this.m_txtPrm_aab020.Size = new Size(120, 25);
            this.m_txtPrm_aab020.TabIndex = 77;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new Font("微软雅黑", 10F);
            this.label57.Location = new Point(593, 94);
            this.label57.Name = "label57";
            this.label57.Size = new Size(65, 20);
            this.label57.TabIndex = 76;
            this.label57.Text = "经济类型";
            // 
            // m_txtPrm_aab001
            // 
            this.m_txtPrm_aab001.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_aab001.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_aab001.BorderWidth = 1;
            this.m_txtPrm_aab001.EmptyTextTip = null;
            this.m_txtPrm_aab001.Enabled = false;
            this.m_txtPrm_aab001.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_aab001.Location = new Point(856, 66);
            this.m_txtPrm_aab001.Name = "m_txtPrm_aab001";
            this.m_txtPrm_aab001.Size = new Size(120, 25);
            this.m_txtPrm_aab001.TabIndex = 75;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new Font("微软雅黑", 10F);
            this.label56.Location = new Point(790, 68);
            this.label56.Name = "label56";
            this.label56.Size = new Size(65, 20);
            this.label56.TabIndex = 74;
            this.label56.Text = "单位编码";
            // 
            // m_txtPrm_ykc150
            // 
            this.m_txtPrm_ykc150.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_ykc150.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_ykc150.BorderWidth = 1;
            this.m_txtPrm_ykc150.EmptyTextTip = null;
            this.m_txtPrm_ykc150.Enabled = false;
            this.m_txtPrm_ykc150.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_ykc150.Location = new Point(277, 94);
            this.m_txtPrm_ykc150.Name = "m_txtPrm_ykc150";
            this.m_txtPrm_ykc150.Size = new Size(120, 25);
            this.m_txtPrm_ykc150.TabIndex = 73;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new Font("微软雅黑", 10F);
            this.label55.Location = new Point(213, 96);
            this.label55.Name = "label55";
            this.label55.Size = new Size(65, 20);
            this.label55.TabIndex = 72;
            this.label55.Text = "驻外标志";
            // 
            // m_txtPrm_ykb065
            // 
            this.m_txtPrm_ykb065.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_ykb065.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_ykb065.BorderWidth = 1;
            this.m_txtPrm_ykb065.EmptyTextTip = null;
            this.m_txtPrm_ykb065.Enabled = false;
            this.m_txtPrm_ykb065.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_ykb065.Location = new Point(856, 152);
            this.m_txtPrm_ykb065.Name = "m_txtPrm_ykb065";
            this.m_txtPrm_ykb065.Size = new Size(120, 25);
            this.m_txtPrm_ykb065.TabIndex = 71;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new Font("微软雅黑", 10F);
            this.label54.Location = new Point(735, 154);
            this.label54.Name = "label54";
            this.label54.Size = new Size(121, 20);
            this.label54.TabIndex = 70;
            this.label54.Text = "执行社会保险办法";
            // 
            // m_txtPrm_yab139
            // 
            this.m_txtPrm_yab139.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_yab139.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_yab139.BorderWidth = 1;
            this.m_txtPrm_yab139.EmptyTextTip = null;
            this.m_txtPrm_yab139.Enabled = false;
            this.m_txtPrm_yab139.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_yab139.Location = new Point(609, 152);
            this.m_txtPrm_yab139.Name = "m_txtPrm_yab139";
            this.m_txtPrm_yab139.Size = new Size(126, 25);
            this.m_txtPrm_yab139.TabIndex = 69;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new Font("微软雅黑", 10F);
            this.label53.Location = new Point(488, 154);
            this.label53.Name = "label53";
            this.label53.Size = new Size(121, 20);
            this.label53.TabIndex = 68;
            this.label53.Text = "所属社保机构编码";
            // 
            // m_txtPrm_yac168
            // 
            this.m_txtPrm_yac168.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_yac168.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_yac168.BorderWidth = 1;
            this.m_txtPrm_yac168.EmptyTextTip = null;
            this.m_txtPrm_yac168.Enabled = false;
            this.m_txtPrm_yac168.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_yac168.Location = new Point(81, 94);
            this.m_txtPrm_yac168.Name = "m_txtPrm_yac168";
            this.m_txtPrm_yac168.Size = new Size(121, 25);
            this.m_txtPrm_yac168.TabIndex = 67;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new Font("微软雅黑", 10F);
            this.label52.Location = new Point(3, 95);
            this.label52.Name = "label52";
            this.label52.Size = new Size(79, 20);
            this.label52.TabIndex = 66;
            this.label52.Text = "农民工标识";
            // 
            // m_txtPrm_ykb109
            // 
            this.m_txtPrm_ykb109.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_ykb109.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_ykb109.BorderWidth = 1;
            this.m_txtPrm_ykb109.EmptyTextTip = null;
            this.m_txtPrm_ykb109.Enabled = false;
            this.m_txtPrm_ykb109.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_ykb109.Location = new Point(180, 180);
            this.m_txtPrm_ykb109.Name = "m_txtPrm_ykb109";
            this.m_txtPrm_ykb109.Size = new Size(120, 25);
            this.m_txtPrm_ykb109.TabIndex = 63;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new Font("微软雅黑", 10F);
            this.label50.Location = new Point(19, 181);
            this.label50.Name = "label50";
            this.label50.Size = new Size(163, 20);
            this.label50.TabIndex = 62;
            this.label50.Text = "是否享受公务员统筹待遇";
            // 
            // m_txtPrm_ake053
            // 
            this.m_txtPrm_ake053.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_ake053.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_ake053.BorderWidth = 1;
            this.m_txtPrm_ake053.EmptyTextTip = null;
            this.m_txtPrm_ake053.Enabled = false;
            this.m_txtPrm_ake053.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_ake053.Location = new Point(773, 180);
            this.m_txtPrm_ake053.Name = "m_txtPrm_ake053";
            this.m_txtPrm_ake053.Size = new Size(203, 25);
            this.m_txtPrm_ake053.TabIndex = 61;
            // 
            // m_txtPrm_akc087
            // 
            this.m_txtPrm_akc087.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_akc087.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_akc087.BorderWidth = 1;
            this.m_txtPrm_akc087.EmptyTextTip = null;
            this.m_txtPrm_akc087.Enabled = false;
            this.m_txtPrm_akc087.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_akc087.Location = new Point(408, 180);
            this.m_txtPrm_akc087.Name = "m_txtPrm_akc087";
            this.m_txtPrm_akc087.Size = new Size(202, 25);
            this.m_txtPrm_akc087.TabIndex = 59;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new Font("微软雅黑", 10F);
            this.label30.Location = new Point(624, 181);
            this.label30.Name = "label30";
            this.label30.Size = new Size(149, 20);
            this.label30.TabIndex = 60;
            this.label30.Text = "本年度统筹已累计金额";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new Font("微软雅黑", 10F);
            this.label31.Location = new Point(316, 182);
            this.label31.Name = "label31";
            this.label31.Size = new Size(93, 20);
            this.label31.TabIndex = 58;
            this.label31.Text = "个人账户余额";
            // 
            // m_txtPrm_aab019
            // 
            this.m_txtPrm_aab019.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_aab019.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_aab019.BorderWidth = 1;
            this.m_txtPrm_aab019.EmptyTextTip = null;
            this.m_txtPrm_aab019.Enabled = false;
            this.m_txtPrm_aab019.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_aab019.Location = new Point(658, 66);
            this.m_txtPrm_aab019.Name = "m_txtPrm_aab019";
            this.m_txtPrm_aab019.Size = new Size(122, 25);
            this.m_txtPrm_aab019.TabIndex = 57;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font("微软雅黑", 10F);
            this.label25.Location = new Point(593, 69);
            this.label25.Name = "label25";
            this.label25.Size = new Size(65, 20);
            this.label25.TabIndex = 56;
            this.label25.Text = "单位类型";
            // 
            // m_txtPrm_aab004
            // 
            this.m_txtPrm_aab004.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_aab004.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_aab004.BorderWidth = 1;
            this.m_txtPrm_aab004.EmptyTextTip = null;
            this.m_txtPrm_aab004.Enabled = false;
            this.m_txtPrm_aab004.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_aab004.Location = new Point(473, 66);
            this.m_txtPrm_aab004.Name = "m_txtPrm_aab004";
            this.m_txtPrm_aab004.Size = new Size(120, 25);
            this.m_txtPrm_aab004.TabIndex = 55;
            // 
            // m_txtPrm_ykc120
            // 
            this.m_txtPrm_ykc120.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_ykc120.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_ykc120.BorderWidth = 1;
            this.m_txtPrm_ykc120.EmptyTextTip = null;
            this.m_txtPrm_ykc120.Enabled = false;
            this.m_txtPrm_ykc120.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_ykc120.Location = new Point(364, 123);
            this.m_txtPrm_ykc120.Name = "m_txtPrm_ykc120";
            this.m_txtPrm_ykc120.Size = new Size(120, 25);
            this.m_txtPrm_ykc120.TabIndex = 53;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new Font("微软雅黑", 10F);
            this.label26.Location = new Point(408, 69);
            this.label26.Name = "label26";
            this.label26.Size = new Size(65, 20);
            this.label26.TabIndex = 54;
            this.label26.Text = "单位名称";
            // 
            // m_txtPrm_akc023
            // 
            this.m_txtPrm_akc023.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_akc023.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_akc023.BorderWidth = 1;
            this.m_txtPrm_akc023.EmptyTextTip = null;
            this.m_txtPrm_akc023.Enabled = false;
            this.m_txtPrm_akc023.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_akc023.Location = new Point(81, 66);
            this.m_txtPrm_akc023.Name = "m_txtPrm_akc023";
            this.m_txtPrm_akc023.Size = new Size(120, 25);
            this.m_txtPrm_akc023.TabIndex = 49;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font("微软雅黑", 10F);
            this.label27.Location = new Point(243, 125);
            this.label27.Name = "label27";
            this.label27.Size = new Size(121, 20);
            this.label27.TabIndex = 52;
            this.label27.Text = "医疗照顾人员类别";
            // 
            // m_txtPrm_akc021
            // 
            this.m_txtPrm_akc021.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_akc021.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_akc021.BorderWidth = 1;
            this.m_txtPrm_akc021.EmptyTextTip = null;
            this.m_txtPrm_akc021.Enabled = false;
            this.m_txtPrm_akc021.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_akc021.Location = new Point(117, 123);
            this.m_txtPrm_akc021.Name = "m_txtPrm_akc021";
            this.m_txtPrm_akc021.Size = new Size(120, 25);
            this.m_txtPrm_akc021.TabIndex = 51;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("微软雅黑", 10F);
            this.label28.Location = new Point(25, 124);
            this.label28.Name = "label28";
            this.label28.Size = new Size(93, 20);
            this.label28.TabIndex = 50;
            this.label28.Text = "医疗人员类别";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new Font("微软雅黑", 10F);
            this.label29.Location = new Point(16, 68);
            this.label29.Name = "label29";
            this.label29.Size = new Size(65, 20);
            this.label29.TabIndex = 48;
            this.label29.Text = "实足年龄";
            // 
            // m_txtPrm_aac006
            // 
            this.m_txtPrm_aac006.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_aac006.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_aac006.BorderWidth = 1;
            this.m_txtPrm_aac006.EmptyTextTip = null;
            this.m_txtPrm_aac006.Enabled = false;
            this.m_txtPrm_aac006.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_aac006.Location = new Point(855, 38);
            this.m_txtPrm_aac006.Name = "m_txtPrm_aac006";
            this.m_txtPrm_aac006.Size = new Size(121, 25);
            this.m_txtPrm_aac006.TabIndex = 47;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("微软雅黑", 9.5F, FontStyle.Bold);
            this.label13.Location = new Point(24, 12);
            this.label13.Name = "label13";
            this.label13.Size = new Size(87, 19);
            this.label13.TabIndex = 39;
            this.label13.Text = "医保身份信息";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("微软雅黑", 10F);
            this.label16.Location = new Point(789, 40);
            this.label16.Name = "label16";
            this.label16.Size = new Size(65, 20);
            this.label16.TabIndex = 46;
            this.label16.Text = "出生日期";
            // 
            // label14
            // 
            this.label14.BackColor = Color.FromArgb(255, 128, 0);
            this.label14.Location = new Point(15, 15);
            this.label14.Name = "label14";
            this.label14.Size = new Size(6, 12);
            this.label14.TabIndex = 38;
            // 
            // m_txtPrm_aac004
            // 
            this.m_txtPrm_aac004.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_aac004.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_aac004.BorderWidth = 1;
            this.m_txtPrm_aac004.EmptyTextTip = null;
            this.m_txtPrm_aac004.Enabled = false;
            this.m_txtPrm_aac004.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_aac004.Location = new Point(658, 38);
            this.m_txtPrm_aac004.Name = "m_txtPrm_aac004";
            this.m_txtPrm_aac004.Size = new Size(122, 25);
            this.m_txtPrm_aac004.TabIndex = 45;
            // 
            // m_mthPrm_aac003
            // 
            this.m_mthPrm_aac003.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_mthPrm_aac003.BorderStyle = BorderStyle.FixedSingle;
            this.m_mthPrm_aac003.BorderWidth = 1;
            this.m_mthPrm_aac003.EmptyTextTip = null;
            this.m_mthPrm_aac003.Enabled = false;
            this.m_mthPrm_aac003.Font = new Font("微软雅黑", 10F);
            this.m_mthPrm_aac003.Location = new Point(473, 38);
            this.m_mthPrm_aac003.Name = "m_mthPrm_aac003";
            this.m_mthPrm_aac003.Size = new Size(120, 25);
            this.m_mthPrm_aac003.TabIndex = 43;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("微软雅黑", 10F);
            this.label19.Location = new Point(619, 40);
            this.label19.Name = "label19";
            this.label19.Size = new Size(37, 20);
            this.label19.TabIndex = 44;
            this.label19.Text = "性别";
            // 
            // m_txtPrm_aac001
            // 
            this.m_txtPrm_aac001.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_aac001.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_aac001.BorderWidth = 1;
            this.m_txtPrm_aac001.EmptyTextTip = null;
            this.m_txtPrm_aac001.Enabled = false;
            this.m_txtPrm_aac001.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_aac001.Location = new Point(81, 38);
            this.m_txtPrm_aac001.Name = "m_txtPrm_aac001";
            this.m_txtPrm_aac001.Size = new Size(120, 25);
            this.m_txtPrm_aac001.TabIndex = 39;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("微软雅黑", 10F);
            this.label21.Location = new Point(434, 40);
            this.label21.Name = "label21";
            this.label21.Size = new Size(37, 20);
            this.label21.TabIndex = 42;
            this.label21.Text = "姓名";
            // 
            // m_txtPrm_aac002
            // 
            this.m_txtPrm_aac002.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtPrm_aac002.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPrm_aac002.BorderWidth = 1;
            this.m_txtPrm_aac002.EmptyTextTip = null;
            this.m_txtPrm_aac002.Enabled = false;
            this.m_txtPrm_aac002.Font = new Font("微软雅黑", 10F);
            this.m_txtPrm_aac002.Location = new Point(278, 38);
            this.m_txtPrm_aac002.Name = "m_txtPrm_aac002";
            this.m_txtPrm_aac002.Size = new Size(155, 25);
            this.m_txtPrm_aac002.TabIndex = 41;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("微软雅黑", 10F);
            this.label23.Location = new Point(201, 40);
            this.label23.Name = "label23";
            this.label23.Size = new Size(79, 20);
            this.label23.TabIndex = 40;
            this.label23.Text = "身份证号码";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("微软雅黑", 10F);
            this.label24.Location = new Point(16, 40);
            this.label24.Name = "label24";
            this.label24.Size = new Size(65, 20);
            this.label24.TabIndex = 38;
            this.label24.Text = "个人编码";
            // 
            // pnlInHos
            // 
            this.pnlInHos.Controls.Add(this.ucPanelEx1);
            this.pnlInHos.Dock = DockStyle.Top;
            this.pnlInHos.Location = new Point(0, 0);
            this.pnlInHos.Name = "pnlInHos";
            this.pnlInHos.Padding = new Padding(5, 5, 5, 1);
            this.pnlInHos.Size = new Size(1000, 161);
            this.pnlInHos.TabIndex = 0;
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = Color.White;
            this.ucPanelEx1.BorderColor = Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.BorderSide = ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx1.Controls.Add(this.dtpYBreTime);
            this.ucPanelEx1.Controls.Add(this.label51);
            this.ucPanelEx1.Controls.Add(this.m_txttxtaae013);
            this.ucPanelEx1.Controls.Add(this.label15);
            this.ucPanelEx1.Controls.Add(this.m_txthomeaddress);
            this.ucPanelEx1.Controls.Add(this.label17);
            this.ucPanelEx1.Controls.Add(this.m_txtcontactpersonphone);
            this.ucPanelEx1.Controls.Add(this.m_txticd10diagid);
            this.ucPanelEx1.Controls.Add(this.label20);
            this.ucPanelEx1.Controls.Add(this.m_txtmzdiagnose);
            this.ucPanelEx1.Controls.Add(this.label22);
            this.ucPanelEx1.Controls.Add(this.m_txtcontactpersonfirstname);
            this.ucPanelEx1.Controls.Add(this.label8);
            this.ucPanelEx1.Controls.Add(this.m_txttxtyke015);
            this.ucPanelEx1.Controls.Add(this.label9);
            this.ucPanelEx1.Controls.Add(this.m_txtcasedoctor);
            this.ucPanelEx1.Controls.Add(this.label10);
            this.ucPanelEx1.Controls.Add(this.m_txtoperemp);
            this.ucPanelEx1.Controls.Add(this.label11);
            this.ucPanelEx1.Controls.Add(this.m_txtbinquname);
            this.ucPanelEx1.Controls.Add(this.label12);
            this.ucPanelEx1.Controls.Add(this.m_txtInsSatatus);
            this.ucPanelEx1.Controls.Add(this.m_txtbedcode);
            this.ucPanelEx1.Controls.Add(this.label6);
            this.ucPanelEx1.Controls.Add(this.m_txtlogindepname);
            this.ucPanelEx1.Controls.Add(this.label5);
            this.ucPanelEx1.Controls.Add(this.m_txtrydate);
            this.ucPanelEx1.Controls.Add(this.label4);
            this.ucPanelEx1.Controls.Add(this.m_txtInpatientid);
            this.ucPanelEx1.Controls.Add(this.label3);
            this.ucPanelEx1.Controls.Add(this.label2);
            this.ucPanelEx1.Controls.Add(this.label1);
            this.ucPanelEx1.Controls.Add(this.label7);
            this.ucPanelEx1.Controls.Add(this.label18);
            this.ucPanelEx1.Dock = DockStyle.Fill;
            this.ucPanelEx1.Location = new Point(5, 5);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new Size(990, 155);
            this.ucPanelEx1.TabIndex = 0;
            // 
            // dtpYBreTime
            // 
            this.dtpYBreTime.BorderColor = Color.FromArgb(205, 205, 205);
            this.dtpYBreTime.Font = new Font("微软雅黑", 10F);
            this.dtpYBreTime.Location = new Point(850, 119);
            this.dtpYBreTime.Name = "dtpYBreTime";
            this.dtpYBreTime.Size = new Size(126, 25);
            this.dtpYBreTime.TabIndex = 39;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new Font("微软雅黑", 10F);
            this.label51.Location = new Point(760, 122);
            this.label51.Name = "label51";
            this.label51.Size = new Size(93, 20);
            this.label51.TabIndex = 38;
            this.label51.Text = "医保入院时间";
            // 
            // m_txttxtaae013
            // 
            this.m_txttxtaae013.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txttxtaae013.BorderStyle = BorderStyle.FixedSingle;
            this.m_txttxtaae013.BorderWidth = 1;
            this.m_txttxtaae013.EmptyTextTip = null;
            this.m_txttxtaae013.Font = new Font("微软雅黑", 10F);
            this.m_txttxtaae013.Location = new Point(483, 120);
            this.m_txttxtaae013.Name = "m_txttxtaae013";
            this.m_txttxtaae013.Size = new Size(271, 25);
            this.m_txttxtaae013.TabIndex = 37;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("微软雅黑", 10F);
            this.label15.Location = new Point(443, 122);
            this.label15.Name = "label15";
            this.label15.Size = new Size(37, 20);
            this.label15.TabIndex = 36;
            this.label15.Text = "备注";
            // 
            // m_txthomeaddress
            // 
            this.m_txthomeaddress.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txthomeaddress.BorderStyle = BorderStyle.FixedSingle;
            this.m_txthomeaddress.BorderWidth = 1;
            this.m_txthomeaddress.EmptyTextTip = null;
            this.m_txthomeaddress.Enabled = false;
            this.m_txthomeaddress.Font = new Font("微软雅黑", 10F);
            this.m_txthomeaddress.Location = new Point(81, 120);
            this.m_txthomeaddress.Name = "m_txthomeaddress";
            this.m_txthomeaddress.Size = new Size(325, 25);
            this.m_txthomeaddress.TabIndex = 33;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("微软雅黑", 10F);
            this.label17.Location = new Point(16, 120);
            this.label17.Name = "label17";
            this.label17.Size = new Size(65, 20);
            this.label17.TabIndex = 32;
            this.label17.Text = "家庭地址";
            // 
            // m_txtcontactpersonphone
            // 
            this.m_txtcontactpersonphone.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtcontactpersonphone.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtcontactpersonphone.BorderWidth = 1;
            this.m_txtcontactpersonphone.EmptyTextTip = null;
            this.m_txtcontactpersonphone.Font = new Font("微软雅黑", 10F);
            this.m_txtcontactpersonphone.Location = new Point(850, 91);
            this.m_txtcontactpersonphone.Name = "m_txtcontactpersonphone";
            this.m_txtcontactpersonphone.Size = new Size(126, 25);
            this.m_txtcontactpersonphone.TabIndex = 31;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("微软雅黑", 10F);
            this.label18.Location = new Point(786, 93);
            this.label18.Name = "label18";
            this.label18.Size = new Size(65, 20);
            this.label18.TabIndex = 30;
            this.label18.Text = "联系号码";
            // 
            // m_txticd10diagid
            // 
            this.m_txticd10diagid.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txticd10diagid.BorderStyle = BorderStyle.FixedSingle;
            this.m_txticd10diagid.BorderWidth = 1;
            this.m_txticd10diagid.EmptyTextTip = null;
            this.m_txticd10diagid.Font = new Font("微软雅黑", 10F);
            this.m_txticd10diagid.Location = new Point(483, 92);
            this.m_txticd10diagid.Name = "m_txticd10diagid";
            this.m_txticd10diagid.Size = new Size(306, 25);
            this.m_txticd10diagid.TabIndex = 27;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("微软雅黑", 10F);
            this.label20.Location = new Point(406, 94);
            this.label20.Name = "label20";
            this.label20.Size = new Size(77, 20);
            this.label20.TabIndex = 26;
            this.label20.Text = "ICD10代码";
            // 
            // m_txtmzdiagnose
            // 
            this.m_txtmzdiagnose.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtmzdiagnose.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtmzdiagnose.BorderWidth = 1;
            this.m_txtmzdiagnose.EmptyTextTip = null;
            this.m_txtmzdiagnose.Font = new Font("微软雅黑", 10F);
            this.m_txtmzdiagnose.Location = new Point(81, 92);
            this.m_txtmzdiagnose.Name = "m_txtmzdiagnose";
            this.m_txtmzdiagnose.Size = new Size(325, 25);
            this.m_txtmzdiagnose.TabIndex = 23;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("微软雅黑", 10F);
            this.label22.Location = new Point(16, 94);
            this.label22.Name = "label22";
            this.label22.Size = new Size(65, 20);
            this.label22.TabIndex = 22;
            this.label22.Text = "入院诊断";
            // 
            // m_txtcontactpersonfirstname
            // 
            this.m_txtcontactpersonfirstname.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtcontactpersonfirstname.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtcontactpersonfirstname.BorderWidth = 1;
            this.m_txtcontactpersonfirstname.EmptyTextTip = null;
            this.m_txtcontactpersonfirstname.Font = new Font("微软雅黑", 10F);
            this.m_txtcontactpersonfirstname.Location = new Point(850, 63);
            this.m_txtcontactpersonfirstname.Name = "m_txtcontactpersonfirstname";
            this.m_txtcontactpersonfirstname.Size = new Size(126, 25);
            this.m_txtcontactpersonfirstname.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 10F);
            this.label8.Location = new Point(799, 65);
            this.label8.Name = "label8";
            this.label8.Size = new Size(51, 20);
            this.label8.TabIndex = 20;
            this.label8.Text = "联系人";
            // 
            // m_txttxtyke015
            // 
            this.m_txttxtyke015.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txttxtyke015.BorderStyle = BorderStyle.FixedSingle;
            this.m_txttxtyke015.BorderWidth = 1;
            this.m_txttxtyke015.EmptyTextTip = null;
            this.m_txttxtyke015.Font = new Font("微软雅黑", 10F);
            this.m_txttxtyke015.Location = new Point(669, 64);
            this.m_txttxtyke015.Name = "m_txttxtyke015";
            this.m_txttxtyke015.Size = new Size(120, 25);
            this.m_txttxtyke015.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("微软雅黑", 10F);
            this.label9.Location = new Point(616, 64);
            this.label9.Name = "label9";
            this.label9.Size = new Size(51, 20);
            this.label9.TabIndex = 18;
            this.label9.Text = "病历号";
            // 
            // m_txtcasedoctor
            // 
            this.m_txtcasedoctor.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtcasedoctor.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtcasedoctor.BorderWidth = 1;
            this.m_txtcasedoctor.EmptyTextTip = null;
            this.m_txtcasedoctor.Font = new Font("微软雅黑", 10F);
            this.m_txtcasedoctor.Location = new Point(483, 64);
            this.m_txtcasedoctor.Name = "m_txtcasedoctor";
            this.m_txtcasedoctor.Size = new Size(120, 25);
            this.m_txtcasedoctor.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("微软雅黑", 10F);
            this.label10.Location = new Point(418, 64);
            this.label10.Name = "label10";
            this.label10.Size = new Size(65, 20);
            this.label10.TabIndex = 16;
            this.label10.Text = "入院医生";
            // 
            // m_txtoperemp
            // 
            this.m_txtoperemp.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtoperemp.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtoperemp.BorderWidth = 1;
            this.m_txtoperemp.EmptyTextTip = null;
            this.m_txtoperemp.Font = new Font("微软雅黑", 10F);
            this.m_txtoperemp.Location = new Point(285, 64);
            this.m_txtoperemp.Name = "m_txtoperemp";
            this.m_txtoperemp.Size = new Size(120, 25);
            this.m_txtoperemp.TabIndex = 15;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("微软雅黑", 10F);
            this.label11.Location = new Point(207, 65);
            this.label11.Name = "label11";
            this.label11.Size = new Size(79, 20);
            this.label11.TabIndex = 14;
            this.label11.Text = "入院经办人";
            // 
            // m_txtbinquname
            // 
            this.m_txtbinquname.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtbinquname.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtbinquname.BorderWidth = 1;
            this.m_txtbinquname.EmptyTextTip = null;
            this.m_txtbinquname.Font = new Font("微软雅黑", 10F);
            this.m_txtbinquname.Location = new Point(81, 64);
            this.m_txtbinquname.Name = "m_txtbinquname";
            this.m_txtbinquname.Size = new Size(120, 25);
            this.m_txtbinquname.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("微软雅黑", 10F);
            this.label12.Location = new Point(16, 66);
            this.label12.Name = "label12";
            this.label12.Size = new Size(65, 20);
            this.label12.TabIndex = 12;
            this.label12.Text = "病区名称";
            // 
            // m_txtInsSatatus
            // 
            this.m_txtInsSatatus.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtInsSatatus.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtInsSatatus.BorderWidth = 1;
            this.m_txtInsSatatus.EmptyTextTip = null;
            this.m_txtInsSatatus.Enabled = false;
            this.m_txtInsSatatus.Font = new Font("微软雅黑", 10F);
            this.m_txtInsSatatus.Location = new Point(850, 35);
            this.m_txtInsSatatus.Name = "m_txtInsSatatus";
            this.m_txtInsSatatus.Size = new Size(126, 25);
            this.m_txtInsSatatus.TabIndex = 11;
            // 
            // m_txtbedcode
            // 
            this.m_txtbedcode.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtbedcode.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtbedcode.BorderWidth = 1;
            this.m_txtbedcode.EmptyTextTip = null;
            this.m_txtbedcode.Font = new Font("微软雅黑", 10F);
            this.m_txtbedcode.Location = new Point(669, 36);
            this.m_txtbedcode.Name = "m_txtbedcode";
            this.m_txtbedcode.Size = new Size(120, 25);
            this.m_txtbedcode.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 10F);
            this.label6.Location = new Point(603, 36);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 20);
            this.label6.TabIndex = 8;
            this.label6.Text = "入院床位";
            // 
            // m_txtlogindepname
            // 
            this.m_txtlogindepname.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtlogindepname.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtlogindepname.BorderWidth = 1;
            this.m_txtlogindepname.EmptyTextTip = null;
            this.m_txtlogindepname.Font = new Font("微软雅黑", 10F);
            this.m_txtlogindepname.Location = new Point(483, 36);
            this.m_txtlogindepname.Name = "m_txtlogindepname";
            this.m_txtlogindepname.Size = new Size(120, 25);
            this.m_txtlogindepname.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 10F);
            this.label5.Location = new Point(418, 37);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "入院科室";
            // 
            // m_txtrydate
            // 
            this.m_txtrydate.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtrydate.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtrydate.BorderWidth = 1;
            this.m_txtrydate.EmptyTextTip = null;
            this.m_txtrydate.Font = new Font("微软雅黑", 10F);
            this.m_txtrydate.Location = new Point(285, 36);
            this.m_txtrydate.Name = "m_txtrydate";
            this.m_txtrydate.Size = new Size(120, 25);
            this.m_txtrydate.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 10F);
            this.label4.Location = new Point(220, 36);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "入院时间";
            // 
            // m_txtInpatientid
            // 
            this.m_txtInpatientid.BorderColor = Color.FromArgb(205, 205, 205);
            this.m_txtInpatientid.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtInpatientid.BorderWidth = 1;
            this.m_txtInpatientid.EmptyTextTip = null;
            this.m_txtInpatientid.Font = new Font("微软雅黑", 10F);
            this.m_txtInpatientid.Location = new Point(81, 36);
            this.m_txtInpatientid.Name = "m_txtInpatientid";
            this.m_txtInpatientid.Size = new Size(120, 25);
            this.m_txtInpatientid.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10F);
            this.label3.Location = new Point(28, 37);
            this.label3.Name = "label3";
            this.label3.Size = new Size(51, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "住院号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9.5F, FontStyle.Bold);
            this.label2.Location = new Point(24, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "住院信息";
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(255, 128, 0);
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(6, 12);
            this.label1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 10F);
            this.label7.Location = new Point(787, 35);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "医保状态";
            // 
            // frmRegiser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1002, 638);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBtn);
            this.MaximumSize = new Size(1366, 728);
            this.MinimumSize = new Size(32, 50);
            this.Name = "frmRegiser";
            this.Padding = new Padding(0, 32, 0, 0);
            this.Text = "入院登记";
            this.Load += new System.EventHandler(this.frmRegiser_Load);
            this.pnlBtn.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlReg.ResumeLayout(false);
            this.ucPnlReg.ResumeLayout(false);
            this.ucPnlReg.PerformLayout();
            this.pnlPatInsInfo.ResumeLayout(false);
            this.ucPanelEx2.ResumeLayout(false);
            this.ucPanelEx2.PerformLayout();
            this.pnlInHos.ResumeLayout(false);
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
